/*
 * Reads the upward looking ultrasonic sensor of a Triton combo device over the Yapp link and turns
 * the reply into a depth result. Read picks the sensor selector from the concrete device type and
 * sends the device's ultrasonic settings with it. It then stores the result, together with the
 * device's offsets, in mResults. ReadValue calls Read and returns the adjusted depth from that
 * stored result.
 */
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using System;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class ComboReadUpwardUltrasonic : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;

        public ComboReadUpwardUltrasonic(Yapp yappComm, int tzOffset)
            : base(yappComm, tzOffset)
        {
        }

        /// <summary>
        /// Reads the upward looking ultrasonic sensor of a Peak or Peak slim line (combo 1) or an
        /// AV|Gated (combo 2), with the device's ultrasonic settings; the depth is adjusted by its
        /// electronic and physical offsets.
        /// </summary>
        public override SensorResults Read(Device device)
        {
            mResults = null;

            if (device == null)
                throw new ArgumentNullException("Device", "Device is null");

            DateTime timestamp = DateTime.Now.AddHours(timeZoneOffset);

            // The status message goes out before the type is checked, so it is raised even for a
            // device that the switch then rejects.
            communicationStatus?.Invoke("Reading ultrasonic sensor");

            ComboUpwardUltrasonicReading reading;
            float electronicOffset;
            // The first matching case is taken. Peak and Peak slim line both send the
            // UpwardUltrasonic1 selector, and AV|Gated sends UpwardUltrasonic2.
            switch (device)
            {
                case TritonPeak d:
                    electronicOffset = d.UltrasonicElectronicOffset;
                    reading = mComm.ReadComboUpwardUltrasonic(ComboSensor.UpwardUltrasonic1, d.TemperatureSensor, d.UltrasonicDeadband,
                        d.VelocityFlowType, d.UltrasonicDacGain, d.UltrasonicPingAmplitude, d.Channel);
                    break;
                case TritonPeakSlimLine d:
                    electronicOffset = d.UltrasonicElectronicOffset;
                    reading = mComm.ReadComboUpwardUltrasonic(ComboSensor.UpwardUltrasonic1, d.TemperatureSensor, d.UltrasonicDeadband,
                        d.VelocityFlowType, d.UltrasonicDacGain, d.UltrasonicPingAmplitude, d.Channel);
                    break;
                case TritonAvGated d:
                    electronicOffset = d.UltrasonicElectronicOffset;
                    reading = mComm.ReadComboUpwardUltrasonic(ComboSensor.UpwardUltrasonic2, d.TemperatureSensor, d.UltrasonicDeadband,
                        d.VelocityFlowType, d.UltrasonicDacGain, d.UltrasonicPingAmplitude, d.Channel);
                    break;
                default:
                    throw new ArgumentException("Device must be a Peak, Peak slim line or AV|Gated combo.", "Device");
            }

            // The cast to TritonComboDevice is how PhysicalOffset is reached for all three
            // accepted types, so each must derive from it. Otherwise an InvalidCastException is
            // thrown after the reading has already been taken.
            mResults = new ComboUpwardUltrasonicResults(timestamp, device.InstallationNumber, reading.Depth, reading.Quality,
                reading.MaximumSignal, reading.Temperature, reading.DacGain, electronicOffset, ((TritonComboDevice)device).PhysicalOffset)
            {
                // The accelerometer slope and rotation from the reply are set on the results
                // through the initializer rather than through the constructor.
                AccelerometerSlope = reading.AccelerometerSlope,
                AccelerometerRotation = reading.AccelerometerRotation
            };
            return mResults;
        }

        public override float ReadValue(Device device)
        {
            float ret = 0;

            Read(device);
            if (mResults != null)
            {
                ret = ((ComboUpwardUltrasonicResults)mResults).AdjustedDepth;
            }

            return ret;
        }

    }
}
