using System;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class TritonReadLongRangeDepth : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;

        /// <summary>
        /// The manhole depth is not a setting of the device; it goes into every result.
        /// </summary>
        private float manholeDepth;

        public TritonReadLongRangeDepth(Yapp yappComm, int tzOffset, float manholedepth)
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
            TritonLongRangeDepth desc = device as TritonLongRangeDepth;
            if (desc == null)
            {
                throw new Exception("Device must be a long range sensor.");
            }

            GARVOVAN.Profile.Utilities.Core.ComboSensor sensor = GARVOVAN.Profile.Utilities.Core.ComboSensor.LongRange;

            if (communicationStatus != null)
            {
                communicationStatus("Reading long range depth");
            }

            // Always need to pass 5 level masks... The device holds no mask levels, so five zero
            // levels go with SurchargeWhichMask.None and none is applied.
            float[] lr_masks = new float[5];

            DateTime results_dt = System.DateTime.Now.AddHours(timeZoneOffset);

            // DisableCapacitance is sent as 1 when set and 0 otherwise. The channel comes from the
            // description.
            LongRangeDepthReading result = mComm.ReadLongRangeDepth(sensor, desc.TemperatureSensor,
                desc.GainControl, desc.DisableCapacitance ? 1 : 0,
                desc.Power, desc.Blanking, desc.Frequency,
                SurchargeWhichMask.None, lr_masks,
                desc.Channel);

            // No depth from the reply is passed in. The results receive the range together with
            // the manhole depth given at construction and the offsets from the device.
            mResults = new LongRangeDepthResults(results_dt, device.InstallationNumber,
                result.Range, result.Quality, result.MaximumSignal,
                result.Gain, manholeDepth, desc.PhysicalOffset,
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
