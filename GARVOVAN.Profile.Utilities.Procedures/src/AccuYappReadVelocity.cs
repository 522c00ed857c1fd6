using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using System;
using System.Runtime.InteropServices;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    /// <summary>
    /// Reads 5k low and high velocity sensors, optionally loading the stored velocity settings into
    /// the device for the duration of the read.
    /// </summary>
    [ComVisible(false)]
    public class AccuYappReadVelocity : AccuYappReadSensor
    {
        private VelocityVariables mVariables;

        #region Events

        /// <summary>
        /// Communications status notifications.
        /// </summary>
        public override event CommunicationStatusDelegate communicationStatus;

        #endregion Events

        #region Constructors

        /// <summary>
        /// Ctor; instantiates the class.
        /// </summary>
        /// <param name="accuYappComm">AccuYapp device for communicating with the velocity.</param>
        /// <param name="tzOffset">Local timezone offset</param>
        public AccuYappReadVelocity(AccuYapp accuYappComm, int tzOffset, bool updateparams)
            : base(accuYappComm, tzOffset, updateparams)
        {

        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Velocity variables that would be included with results.
        /// </summary>
        public VelocityVariables VelocityVariables { get { return mVariables; } }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Reads the velocity sensor.
        /// </summary>
        /// <param name="device">Velocity device to read.</param>
        /// <returns>SensorResults object.</returns>
        public override SensorResults Read(Device device)
        {
            // Both fields are cleared first so that a failed read never leaves the previous read's
            // values visible.
            mResults = null;
            mVariables = null;

            // check parameters
            if (device == null)
                throw new ArgumentNullException("Device", "Device is null");

            if (device.Description == null)
                throw new ArgumentNullException("Description", "Device description is null");

            // current time with timezone offset
            var now = DateTime.Now.AddHours(timeZoneOffset);

            // read the sensor
            switch (device.Type)
            {
                case DeviceTypes.profile_5k_low_vel:
                case DeviceTypes.profile_5k_high_vel:
                    {
                        // use AccuYapp protocol to read sensor
                        VelocityParameters orgparams = null;
                        // The sound-speed flag is fixed to true and the speed value to 4850,
                        // whatever the description says.
                        if (updateParams)
                        {
                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Updating parameters");

                            // 5k velocity specific cast
                            var desc = (Device5kVelocity)device.Description;

                            // get new velocity parameters
                            var newparams = new VelocityParameters(
                                desc.UseDefaults,
                                desc.MaxVelocity,
                                (float)desc.Sensitivity,
                                true, // do not specify sound speed, let device calculate
                                desc.NumDataSamples,
                                4850,
                                (VelocityDirection)desc.Direction,
                                (VelocityMinSignal)desc.MinimumSignal);

                            // get current parameters so we can restore them later
                            orgparams = mComm.GetVelocityParameters(true);

                            // set new velocity parameters
                            mComm.SetVelocityParameters(false, newparams);
                        }

                        // notify upper layer
                        if (communicationStatus != null)
                            communicationStatus("Reading velocity sensor");

                        // read values from device
                        mVariables = mComm.GetVelocityVariables(!updateParams);

                        // restore saved params
                        if (orgparams != null)
                        {
                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Restoring parameters");

                            // The restore is skipped if reading the variables throws.
                            mComm.SetVelocityParameters(false, orgparams);
                        }
                        break;
                    }

                default:
                    // Any other device type is rejected before the device is contacted.
                    throw new ArgumentOutOfRangeException("type", device.Type, "Unsupported velocity type");
            }

            // compute measurement results
            if (mVariables != null)
                mResults = new Velocity5kResults(now, device.MonitoringPoint, mVariables);

            return mResults;
        }

        /// <summary>
        /// Reads the velocity sensor.
        /// </summary>
        /// <param name="device">Velocity device to read.</param>
        /// <returns>Average velocity - for 5k velocity use the results for actual velocity, sensor type* BP, etc.</returns>
        public override Single ReadValue(Device device)
        {
            // Returns 0 when no result was produced.
            Single result = 0;
            Read(device);
            if (mResults != null)
                // cast needed due to compiler confusion
                result = ((Velocity5kResults)mResults).Velocity;

            return result;
        }

        #endregion Public Methods
    }
}
