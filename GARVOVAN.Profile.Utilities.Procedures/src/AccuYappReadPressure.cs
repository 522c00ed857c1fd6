using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using System;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    /// <summary>
    /// Reads 5k depth, 5k piezometer and 6k depth pressure sensors, optionally loading the stored
    /// coefficients into the device for the duration of the read.
    /// </summary>
    public class AccuYappReadPressure : AccuYappReadSensor
    {
        private SensorVariables mVariables;

        #region Events

        /// <summary>
        /// Communications status notifications.
        /// </summary>
        public override event CommunicationStatusDelegate communicationStatus;

        #endregion Events

        #region Constructors

        public AccuYappReadPressure(AccuYapp accuYappComm, int tzOffset, bool updateparams)
            : base(accuYappComm, tzOffset, updateparams)
        {

        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Pressure sensor variables that would be included with results.
        /// </summary>
        public SensorVariables Variables { get { return mVariables; } }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Reads the pressure sensor.
        /// </summary>
        /// <param name="device">Pressure device to read.</param>
        /// <returns>SensorResults object.</returns>
        public override SensorResults Read(Device device)
        {
            // Both fields are cleared first so that a failed read never leaves the previous read's
            // values visible through Results or Variables.
            mResults = null;
            mVariables = null;

            // check parameters
            if (device == null)
                throw new ArgumentNullException("Device", "Device is null");

            if (device.Description == null)
                throw new ArgumentNullException("Description", "Device description is null");

            // current time with timezone offset
            DateTime now = DateTime.Now.AddHours(timeZoneOffset);

            // read the sensor
            switch (device.Type)
            {
                case DeviceTypes.profile_5k_depth:
                case DeviceTypes.profile_5k_piezometer:
                    {
                        // pressure parameters
                        PressureParameters orgparams = null;
                        // The current parameters are read before the new ones are written, so that
                        // they can be put back afterwards.
                        if (updateParams)
                        {
                            // 5k specifiic cast
                            var desc = (Device5kPressure)device.Description;

                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Updating parameters");

                            // get parameters
                            var newparams = new PressureParameters(desc.CoeffA1, desc.CoeffA2, desc.CoeffB1, desc.CoeffB2, desc.CoeffC1, desc.CoeffC2, desc.PhysicalOffset, desc.TemperatureOffset, desc.ElectronicOffset);

                            // get current parameters so we can restore them later
                            orgparams = mComm.GetPressureParameters(true);

                            // set new pressure parameters
                            mComm.SetPressureParameters(false, newparams);
                        }

                        // notify upper layer
                        if (communicationStatus != null)
                            communicationStatus("Reading pressure sensor");

                        // get values from device
                        mVariables = mComm.GetSensorVariables(!updateParams);

                        // restore saved params
                        if (orgparams != null)
                        {
                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Restoring parameters");

                            // The restore is skipped if reading the variables throws, leaving the
                            // stored coefficients loaded in the device.
                            mComm.SetPressureParameters(false, orgparams);
                        }
                        break;
                    }

                // The same sequence as the 5k case, but the description is cast to
                // Device6kPressure.
                case DeviceTypes.profile_6k_depth:
                    {
                        // pressure parameters
                        PressureParameters orgparams = null;
                        if (updateParams)
                        {
                            // 6k specifiic cast
                            var desc = (Device6kPressure)device.Description;

                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Updating parameters");

                            // get parameters
                            var newparams = new PressureParameters(desc.CoeffA1, desc.CoeffA2, desc.CoeffB1, desc.CoeffB2, desc.CoeffC1, desc.CoeffC2, desc.PhysicalOffset, desc.TemperatureOffset, desc.ElectronicOffset);

                            // get current parameters so we can restore them later
                            orgparams = mComm.GetPressureParameters(true);

                            // set new pressure parameters
                            mComm.SetPressureParameters(false, newparams);
                        }

                        // notify upper layer
                        if (communicationStatus != null)
                            communicationStatus("Reading pressure sensor");

                        // get values from device
                        mVariables = mComm.GetSensorVariables(!updateParams);

                        // restore saved params
                        if (orgparams != null)
                        {
                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Restoring parameters");

                            mComm.SetPressureParameters(false, orgparams);
                        }
                        break;
                    }

                default:
                    // Any other device type is rejected before the device is contacted.
                    throw new ArgumentOutOfRangeException("type", device.Type, "Unsupported pressure type");
            }

            // compute measurement results
            if (mVariables != null)
                mResults = new Pressure5kResults(now, device.MonitoringPoint, mVariables.PDepthUnadjusted, mVariables.PDepth, mVariables.H2OPressure, mVariables.PressureTemperatureC, mVariables.PressureTemperatureF, mVariables.PressK);

            return mResults;
        }

        /// <summary>
        /// Reads the pressure sensor.
        /// </summary>
        /// <param name="device">Pressure device to read.</param>
        /// <returns>Measured depth of the sensor - for 5k pressure use the results for actual things like depth, BP, temperature, etc.</returns>
        public override Single ReadValue(Device device)
        {
            // Returns 0 when no variables were read; otherwise returns the measured depth, not the
            // unadjusted depth.
            Single result = 0;
            Read(device);
            if (mResults != null)
                // cast needed due to compiler confusion
                result = ((Pressure5kResults)mResults).MeasuredDepth;

            return result;
        }

        #endregion Public Methods
    }
}
