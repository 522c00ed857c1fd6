using System;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class EchoReadLongRangeDepth : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;

        /// <summary>
        /// The manhole depth is not a setting of the device; it goes into every result.
        /// </summary>
        private float manholeDepth;

        public EchoReadLongRangeDepth(Yapp yappComm, int tzOffset, float manholedepth)
            : base(yappComm, tzOffset)
        {
            manholeDepth = manholedepth;
        }

        public override SensorResults Read(Device device)
        {
            mResults = null;

            if (device == null)
            {
                throw new ArgumentNullException("Device is null.");
            }
            // Only the Echo long range device is accepted. This check runs before the device is
            // contacted.
            EchoLongRangeDepth desc = device as EchoLongRangeDepth;
            if (desc == null)
            {
                throw new Exception("Device must be a long range sensor.");
            }

            GARVOVAN.Profile.Utilities.Core.ComboSensor sensor = GARVOVAN.Profile.Utilities.Core.ComboSensor.LongRange;

            if (communicationStatus != null)
            {
                communicationStatus("Reading long range depth");
            }

            // The stamp is taken before the request, so it marks when the reading started. It is
            // the UTC clock shifted by timeZoneOffset hours.
            DateTime results_dt = System.DateTime.UtcNow.AddHours(timeZoneOffset);

            // The device takes the pressure switch as an integer flag: 1 when pressure is stored,
            // 0 otherwise.
            EchoLongRangeDepthReading result = mComm.EchoReadLongRangeDepth(sensor, desc.TemperatureSensor,
                desc.GainControl, desc.PressureStore ? 1 : 0,
                desc.Power, desc.Blanking);

            mResults = new EchoLongRangeDepthResults(results_dt, device.InstallationNumber,
                result.Depth, result.Range, result.Quality, result.MaximumSignal,
                result.Gain, manholeDepth, desc.PhysicalOffset,
                desc.ElectronicOffset,
                result.Temperature, result.PressureVoltage, result.PressureDepth, result.Overflow);

            return mResults;
        }

        public override float ReadValue(Device device)
        {
            float ret = 0;

            Read(device);
            if (mResults != null)
            {
                ret = ((EchoLongRangeDepthResults)mResults).Depth;
            }

            return ret;
        }

    }
}
