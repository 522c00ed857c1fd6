using System;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class EchoReadLongRangeDepth : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;

        public EchoReadLongRangeDepth(Yapp yappComm, int tzOffset)
            : base(yappComm, tzOffset)
        {
        }

        public override SensorResults Read(Device device)
        {
            mResults = null;

            if (device == null)
            {
                throw new ArgumentNullException("Device is null.");
            }
            // Only the LEL and MDL long range types are accepted. This check runs before the
            // description cast and before the device is contacted.
            if (device.Type != DeviceTypes.zLongRangeLEL && device.Type != DeviceTypes.zLongRangeMDL)
            {
                throw new Exception("Device must be a long range sensor.");
            }
            if (device.Description == null)
            {
                throw new ArgumentNullException("Device description is null.");
            }

            // The description must be a Device8kSurcharge; any other description type throws
            // InvalidCastException here.
            Device8kSurcharge desc = (Device8kSurcharge)device.Description;

            GARVOVAN.Profile.Utilities.Core.ComboSensor sensor = GARVOVAN.Profile.Utilities.Core.ComboSensor.LongRange;

            if (communicationStatus != null)
            {
                communicationStatus("Reading long range depth");
            }

            // The stamp is taken before the request, so it marks when the reading started. It is
            // the local clock shifted by timeZoneOffset hours.
            DateTime results_dt = System.DateTime.Now.AddHours(timeZoneOffset);

            // The device takes the pressure switch as an integer flag: 1 when enabled, 0
            // otherwise.
            EchoLongRangeDepthReading result = mComm.EchoReadLongRangeDepth(sensor, (LongRangeWhichTemperature)desc.TemperatureSensor,
                desc.GainControl, desc.PressureEnable ? 1 : 0,
                desc.Power, desc.Blanking);

            mResults = new EchoLongRangeDepthResults(results_dt, (int)device.MonitoringPoint,
                result.Depth, result.Range, result.Quality, result.MaximumSignal,
                result.Gain, desc.ManholeDepth, desc.PhysicalOffset,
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
