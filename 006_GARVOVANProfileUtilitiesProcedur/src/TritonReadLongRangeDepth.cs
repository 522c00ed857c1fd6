using System;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class TritonReadLongRangeDepth : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;

        public TritonReadLongRangeDepth(Yapp yappComm, int tzOffset)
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
            if (device.Type != DeviceTypes.zLongRangeLEL && device.Type != DeviceTypes.zLongRangeMDL)
            {
                throw new Exception("Device must be a long range sensor.");
            }
            if (device.Description == null)
            {
                throw new ArgumentNullException("Device description is null.");
            }

            Device8kSurcharge desc = (Device8kSurcharge)device.Description;

            GARVOVAN.Profile.Utilities.Core.ComboSensor sensor = GARVOVAN.Profile.Utilities.Core.ComboSensor.LongRange;

            if (communicationStatus != null)
            {
                communicationStatus("Reading long range depth");
            }

            // Always need to pass 5 level masks...
            float[] lr_masks = new float[5];
            // Mask levels 0 to 4 are copied in order. They go with SurchargeWhichMask.All, so all
            // five are applied.
            for (short m = 0; m < lr_masks.Length; m++)
            {
                lr_masks[m] = desc.get_MaskLevel(m);
            }

            DateTime results_dt = System.DateTime.Now.AddHours(timeZoneOffset);

            // DisableCapacitance is sent as 1 when set and 0 otherwise. The channel comes from the
            // description.
            LongRangeDepthReading result = mComm.ReadLongRangeDepth(sensor, (LongRangeWhichTemperature)desc.TemperatureSensor,
                desc.GainControl, desc.DisableCapacitance ? 1 : 0,
                desc.Power, desc.Blanking, desc.Frequency,
                SurchargeWhichMask.All, lr_masks,
                desc.SensorChannel);

            // No depth from the reply is passed in. The results receive the range together with
            // the manhole depth and offsets from the description.
            mResults = new LongRangeDepthResults(results_dt, (int)device.MonitoringPoint,
                result.Range, result.Quality, result.MaximumSignal,
                result.Gain, desc.ManholeDepth, desc.PhysicalOffset,
                desc.ElectronicOffset,
                result.Temperature, result.Capacitance, result.CapacitanceQuality,
                result.Submerged);

            return mResults;
        }

        public override float ReadValue(Device device)
        {
            float ret = 0;

            Read(device);
            if (mResults != null)
            {
                // Returns 0 when Read stored no results.
                ret = ((LongRangeDepthResults)mResults).Depth;
            }

            return ret;
        }


    }
}
