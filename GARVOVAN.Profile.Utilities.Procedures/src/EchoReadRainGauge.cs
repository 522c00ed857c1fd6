/*
 * Reads the rain gauge of an EchoRain device over the Yapp link and returns the value as results
 * stamped with a time and the installation number. Read stores these results in mResults as well
 * as returning them. ReadValue calls Read and then takes the rain figure from mResults.
 */
using System;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class EchoReadRainGauge : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;

        public EchoReadRainGauge(Yapp yappComm, int tzOffset)
            : base(yappComm, tzOffset)
        {
        }

        public override SensorResults Read(Device device)
        {
            // Cleared first so that a throw below leaves no result from an earlier call for
            // ReadValue to return.
            mResults = null;

            if (device == null)
            {
                throw new ArgumentNullException("Device", "Device is null");
            }

            DateTime results_dt;
            float gauge;

            DeviceType type = device.Type;

            // Only EchoRain is handled. Every other type throws ArgumentOutOfRangeException
            // before the device is contacted.
            switch (type)
            {
                case DeviceType.EchoRain:
                    // The stamp here is UTC shifted by timeZoneOffset hours.
                    results_dt = System.DateTime.UtcNow.AddHours(timeZoneOffset);

                    if (communicationStatus != null)
                    {
                        communicationStatus("Reading rain sensor");
                    }

                    gauge = mComm.ReadRainGauge(false);

                    // The timestamp was taken before the request, so it marks when the reading
                    // started.
                    mResults = new RainX6Results(results_dt, device.InstallationNumber, gauge);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type", device.Type, "Unsupported rain gauge type");
            }

            return mResults;
        }

        public override float ReadValue(Device device)
        {
            float ret = 0;

            // The return value is ignored; the rain figure is read from mResults, which Read has
            // just set.
            Read(device);
            if (mResults != null)
            {
                // This relies on the stored RainX6Results also being a RainResults.
                ret = ((RainResults)mResults).Rain;
            }

            return ret;
        }
    }
}
