/*
 * A Device whose Type setter accepts any DeviceType; until Type is set, it keeps the base default
 * EchoRain.
 */
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class GeneralDevice: Device
    {
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                type = value;
            }
        }
    }
}
