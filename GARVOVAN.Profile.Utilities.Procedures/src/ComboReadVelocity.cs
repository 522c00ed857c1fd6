/*
 * Takes one peak velocity reading from a Triton combo device over the Yapp link and returns it as
 * a velocity result. Read clears mResults, rejects a null device and hands over to ReadVelocity.
 * ReadVelocity picks the sensor selector by device type, sends the device's velocity settings and
 * builds the result that Read stores. ReadValue runs that read and returns only the velocity from
 * mResults.
 */
using System;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public partial class ComboReadVelocity : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;

        public ComboReadVelocity(Yapp yappComm, int tzOffset)
            : base(yappComm, tzOffset)
        {
        }

        public override SensorResults Read(Device device)
        {
            // Cleared first so that a read that throws leaves no earlier result in mResults.
            mResults = null;

            if (device == null)
            {
                throw new ArgumentNullException("Device", "Device is null");
            }

            mResults = ReadVelocity(device);
            return mResults;
        }

        /// <summary>
        /// Asks the monitor for a peak velocity reading with the velocity settings of a Peak or Peak
        /// slim line (combo 1) or of the upward peak sensor of a Surface (combo 3).
        /// </summary>
        private SensorResults ReadVelocity(Device device)
        {
            // The timestamp marks the start of the exchange, as in the other combo readers.
            DateTime timestamp = DateTime.Now.AddHours(timeZoneOffset);

            // Raised before the type check, so a device that the switch rejects still produces
            // this message.
            communicationStatus?.Invoke("Reading velocity sensor");

            ComboVelocityReading reading;
            // Peak and Peak slim line both use the PeakVelocity1 selector, and Surface uses
            // PeakVelocity3. All three send the same nine settings in the same order.
            switch (device)
            {
                case TritonPeak d:
                    reading = mComm.ReadComboVelocity(ComboSensor.PeakVelocity1, d.TemperatureSensor, d.VelocitySensitivity, d.VelocityDirection,
                        d.VelocityMaximum, d.VelocityFrequency, d.VelocityFlowType, d.VelocityDacGain, d.VelocityPingAmplitude, d.Channel);
                    break;
                case TritonPeakSlimLine d:
                    reading = mComm.ReadComboVelocity(ComboSensor.PeakVelocity1, d.TemperatureSensor, d.VelocitySensitivity, d.VelocityDirection,
                        d.VelocityMaximum, d.VelocityFrequency, d.VelocityFlowType, d.VelocityDacGain, d.VelocityPingAmplitude, d.Channel);
                    break;
                case TritonSurface d:
                    reading = mComm.ReadComboVelocity(ComboSensor.PeakVelocity3, d.TemperatureSensor, d.VelocitySensitivity, d.VelocityDirection,
                        d.VelocityMaximum, d.VelocityFrequency, d.VelocityFlowType, d.VelocityDacGain, d.VelocityPingAmplitude, d.Channel);
                    break;
                default:
                    throw new ArgumentException("Device must be a Peak, Peak slim line or Surface combo.", "Device");
            }

            return new ComboVelocityResults(timestamp, device.InstallationNumber, reading.Velocity, reading.Quality,
                reading.MaximumSignal, reading.DacGain, reading.Temperature);
        }

        public override float ReadValue(Device device)
        {
            float ret = 0;

            Read(device);
            if (mResults != null)
            {
                // The cast expects the stored result to be a VelocityResults, which the
                // ComboVelocityResults built in ReadVelocity must be for this to succeed.
                ret = ((VelocityResults)mResults).Velocity;
            }

            return ret;
        }
    }
}
