/*
 * Takes one profiler velocity reading from an AV|Gated combo device over the Yapp link and wraps
 * the reply in a results object. Read clears the stored result and rejects a null device. It then
 * hands over to ReadVelocity, which checks the device type, raises a status message, sends the
 * request and builds the results, and Read keeps those results in mResults. ReadValue runs the
 * whole read and pulls only the velocity out of mResults, so it depends on Read having set that
 * field.
 */
using System;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public partial class ComboReadProfilerVelocity : YappReadDevice
    {
        /// <summary>
        /// Raised once per read, just before the request goes to the monitor, with a short text for
        /// the user.
        /// </summary>
        public override event CommunicationStatusDelegate communicationStatus;

        public ComboReadProfilerVelocity(Yapp yappComm, int tzOffset)
            : base(yappComm, tzOffset)
        {
        }

        public override SensorResults Read(Device device)
        {
            // Clearing first means a read that throws leaves no result from an earlier call behind
            // in mResults.
            mResults = null;

            if (device == null)
            {
                throw new ArgumentNullException("Device", "Device is null");
            }

            mResults = ReadVelocity(device);
            return mResults;
        }

        /// <summary>
        /// Asks the monitor for a profiler velocity reading with the velocity settings of an
        /// AV|Gated combo (combo 2); its acquisition setting goes in the transducer slot.
        /// </summary>
        private SensorResults ReadVelocity(Device device)
        {
            TritonAvGated d = device as TritonAvGated;
            if (d == null)
            {
                throw new ArgumentException("Device must be an AV|Gated combo.", "Device");
            }

            // The timestamp marks the start of the exchange, as in the other combo readers.
            DateTime timestamp = DateTime.Now.AddHours(timeZoneOffset);

            communicationStatus?.Invoke("Reading velocity sensor");

            ComboProfilerVelocityReading reading = mComm.ReadComboProfilerVelocity(ComboSensor.VelocityProfiler2, d.TemperatureSensor,
                d.VelocityAcquisition, d.VelocityDirection, d.VelocityMaximum, d.VelocityMinimum, d.VelocityFlowType,
                d.VelocityDacGain, d.VelocityPingAmplitude, d.Channel);

            return new ComboProfilerVelocityResults(timestamp, device.InstallationNumber, reading.Velocity, reading.Quality,
                reading.MaximumSignal, reading.DacGain, reading.Temperature, reading.Gates);
        }

        public override float ReadValue(Device device)
        {
            float ret = 0;

            Read(device);
            if (mResults != null)
            {
                ret = ((VelocityResults)mResults).Velocity;
            }

            return ret;
        }
    }
}
