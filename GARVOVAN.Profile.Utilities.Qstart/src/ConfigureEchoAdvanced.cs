/*
 * Describes an EchoAdvanced device as a Device whose modem, notification, temperature and battery
 * settings are each created in the constructor, so none is null after construction.
 */
using System;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class ConfigureEchoAdvanced : Device
    {
        public EchoModem Modem { get; set; }
        public EchoNotification Notification { get; set; }
        public EchoTemperature Temperature { get; set; }
        public EchoBattery Battery { get; set; }

        public ConfigureEchoAdvanced()
        {
            type = Core.DeviceType.EchoAdvanced;
            Modem = new EchoModem();
            Notification = new EchoNotification();
            Temperature = new EchoTemperature();
            Battery = new EchoBattery();
        }

        public override Core.DeviceType Type
        {
            get
            {
                return type;
            }
            set
            {
                // Any value other than EchoAdvanced throws before the inherited type field is
                // written, so the object never reports another device type.
                if (value != Core.DeviceType.EchoAdvanced)
                {
                    throw new Exception("Device must be Advanced");
                }
                type = value;
            }
        }
    }
}
