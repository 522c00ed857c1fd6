/*
 * Reads one temperature from a combo device by choosing the sensor slot from the device's concrete
 * type, then reading it on the device's channel and wrapping the reading with a time-zone-adjusted
 * timestamp and installation number.
 */
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using System;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class ComboReadTemperature : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;
              
        public ComboReadTemperature(Yapp yappComm, int tzOffset)  : base(yappComm, tzOffset)
        {


        }
       
        /// <summary>
        /// Reads the temperature of any combo device: Peak and Peak slim line are combo 1,
        /// AV|Gated combo 2, Surface and Smart Bat combo 3.
        /// </summary>
        public override SensorResults Read(Device device)
        {
            // Cleared first so that a read which throws leaves no stale result from an earlier
            // call.
            mResults = null;

            if (device == null)
                throw new ArgumentNullException("Device", "Device is null");

            // Throws InvalidCastException if the device is not a TritonComboDevice.
            TritonComboDevice combo = (TritonComboDevice)device;
            ComboSensor sensor = (device is TritonSurface || device is TritonSmartBat) ? ComboSensor.Temperature3
                : (device is TritonAvGated) ? ComboSensor.Temperature2 : ComboSensor.Temperature1;

            // Local time shifted by the offset in hours; with an offset of -3, a reading at 12:00
            // is stamped 09:00.
            DateTime timestamp = DateTime.Now.AddHours(timeZoneOffset);

            communicationStatus?.Invoke("Reading temperature sensor");

            mResults = new TemperatureResults(timestamp, device.InstallationNumber, mComm.ReadComboTemperature(sensor, combo.Channel));
            return mResults;
        }

		public override float ReadValue(Device device)
		{
			float value = 0;
			// Read stores its result in mResults; the value stays 0 when nothing was stored.
			Read(device);
			if (mResults != null)
			{
				TemperatureResults tempData = (TemperatureResults) mResults;
				value = tempData.Temperature;
			}

			return value;
		}
    }
  }
