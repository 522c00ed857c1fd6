/*
 * Describes an EchoRain device as a Device carrying rain and alarm settings, both created in the
 * constructor, whose Type setter throws for any value other than EchoRain, so the inherited type
 * field stays EchoRain.
 */
using System;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class ConfigureEchoRain : Device
    {
        public EchoRain Rain { get; set; }
        public EchoAlarm Alarm { get; set; }

        public ConfigureEchoRain()
        {
            type = Core.DeviceType.EchoRain;
            Rain = new EchoRain();
            Alarm = new EchoAlarm();
        }

        public override Core.DeviceType Type
        {
            get
            {
                return type;
            }
            set
            {
                if (value != Core.DeviceType.EchoRain)
                {
                    throw new Exception("Device must be Rain");
                }
                type = value;
            }
        }

    }
}
