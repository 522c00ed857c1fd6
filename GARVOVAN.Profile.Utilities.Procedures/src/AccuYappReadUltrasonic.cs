using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using System;
using System.Runtime.InteropServices;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    /// <summary>
    /// Reads 5k ultrasonic sensors at 1 Hz or 50 Hz, optionally loading the stored offsets and
    /// blanking settings into the device for the duration of the read.
    /// </summary>
    [ComVisible(false)]
    public class AccuYappReadUltrasonic : AccuYappReadSensor
    {
        private UltrasonicVariables mVariables;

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
        /// <param name="accuYappComm">AccuYapp device for communicating with the ultrasonic.</param>
        /// <param name="tzOffset">Local timezone offset</param>
        public AccuYappReadUltrasonic(AccuYapp accuYappComm, int tzOffset, bool updateparams)
            : base(accuYappComm, tzOffset, updateparams)
        {

        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Ultrasonic variables that would be included with results.
        /// </summary>
        public UltrasonicVariables UltrasonicVariables { get { return mVariables; } }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Reads the ultrasonic sensor.
        /// </summary>
        /// <param name="device">Ultrasonic device to read.</param>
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
                case DeviceTypes.profile_5k_1hz_ultra_sonic:
                case DeviceTypes.profile_5k_50hz_ultra_sonic:
                    {
                        // use AccuYapp protocol to read sensor
                        UltrasonicParameters orgparams = null;
                        // The original parameters are fetched before the new ones are written, so
                        // that they can be put back afterwards.
                        if (updateParams)
                        {
                            // 5k ultrasonic specific cast
                            var desc = (Device5kUltra)device.Description;

                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Updating parameters");

                            // get parameters
                            var newparams = new UltrasonicParameters(desc.UseDefaults, desc.DepthOffset, desc.TemperatureOffset, desc.Blanking, desc.ScrubbingWindow, desc.RefireEnable);

                            // get current parameters so we can restore them later
                            orgparams = mComm.GetUltrasonicParameters(true);

                            // set new ultrasonic parameters
                            mComm.SetUltrasonicParameters(false, newparams);
                        }

                        // notify upper layer
                        if (communicationStatus != null)
                            communicationStatus("Reading ultrasonic sensor");

                        // get values from device
                        mVariables = mComm.GetUltrasonicVariables(!updateParams);

                        // restore saved params
                        if (orgparams != null)
                        {
                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Restoring parameters");

                            // The restore is skipped if reading the variables throws.
                            mComm.SetUltrasonicParameters(false, orgparams);
                        }
                        break;
                    }

                default:
                    // Any other device type is rejected before the device is contacted.
                    throw new ArgumentOutOfRangeException("type", device.Type, "Unsupported ultrasonic type");
            }

            // compute measurement results
            if (mVariables != null)
                mResults = new Ultrasonic5kResults(now, device.MonitoringPoint, mVariables);

            return mResults;
        }

        /// <summary>
        /// Reads the ultrasonic sensor.
        /// </summary>
        /// <param name="device">Ultrasonic device to read.</param>
        /// <returns>Average depth - for 5k ultrasonic use the results for actual depth, temperature, velocity* BP, etc.</returns>
        public override Single ReadValue(Device device)
        {
            // Returns 0 when no result was produced; otherwise returns the average depth.
            Single result = 0;
            Read(device);
            if (mResults != null)
                // cast needed due to compiler confusion
                result = ((Ultrasonic5kResults)mResults).AverageDepth;

            return result;
        }

        #endregion Public Methods
    }
}
