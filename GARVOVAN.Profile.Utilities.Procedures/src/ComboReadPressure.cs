using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using System;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public partial class ComboReadPressure : YappReadDevice
    {
        /// <summary>
        /// Pipe height is supplied at construction; Read adjusts a Surface's (combo 3) pressure
        /// depth with it.
        /// </summary>
        private Single pipeHeight;

        #region Events

        /// <summary>
        /// Communications status notifications.
        /// </summary>
        public override event CommunicationStatusDelegate communicationStatus;

        #endregion Events

        #region Constructors

        public ComboReadPressure(Yapp yappComm, int tzOffset, Single pipeheight)
            : base(yappComm, tzOffset)
        {
            pipeHeight = pipeheight;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Reads the pressure sensor of a Peak (combo 1), AV|Gated (combo 2) or Surface (combo 3).
        /// </summary>
        /// <param name="device">Combo device to read.</param>
        /// <returns>ComboPressureResults, the depth adjusted by the device's offsets.</returns>
        public override SensorResults Read(Device device)
        {
            // Cleared first so that a throw below leaves no result from an earlier call for
            // ReadValue to return.
            mResults = null;

            if (device == null)
                throw new ArgumentNullException("Device", "Device is null");

            ComboSensor sensor;
            Single electronicOffset;
            switch (device)
            {
                case TritonPeak d:
                    sensor = ComboSensor.Pressure1;
                    electronicOffset = d.PressureElectronicOffset;
                    break;
                case TritonAvGated d:
                    sensor = ComboSensor.Pressure2;
                    electronicOffset = d.PressureElectronicOffset;
                    break;
                case TritonSurface d:
                    sensor = ComboSensor.Pressure3;
                    electronicOffset = d.PressureElectronicOffset;
                    break;
                default:
                    throw new ArgumentException("Device must be a Peak, AV|Gated or Surface combo.", "Device");
            }
            TritonComboDevice combo = (TritonComboDevice)device;

            DateTime timestamp = DateTime.Now.AddHours(timeZoneOffset);

            communicationStatus?.Invoke("Reading pressure sensor");

            ComboPressureReading reading = mComm.ReadComboPressure(sensor, combo.Channel);

            // A combo has no pressure K, so none is taken off the depth; a Surface's depth is
            // measured from the pipe height (the combined combo 3 rule of the results).
            mResults = new ComboPressureResults(timestamp, device.InstallationNumber,
                device is TritonSurface ? ComboSensor.Combo3SensorCombined : sensor, reading.Depth, reading.Quality,
                pipeHeight, electronicOffset, combo.PhysicalOffset, 0);
            return mResults;
        }

        /// <summary>
        /// Reads the pressure sensor.
        /// </summary>
        /// <param name="device">FlowPressure device to read.</param>
        /// <returns>Measured depth of the sensor.</returns>
        public override Single ReadValue(Device device)
        {
            // Returns 0 when no result was produced; otherwise returns the adjusted depth rather
            // than the raw one.
            Single result = 0;
            Read(device);
            if (mResults != null)
                // cast needed due to compiler confusion
                result = ((PressureResults)mResults).AdjustedDepth;

            return result;
        }

        #endregion Public Methods
    }
}
