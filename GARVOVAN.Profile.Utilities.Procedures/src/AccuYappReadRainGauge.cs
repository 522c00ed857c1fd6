using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using System;
using System.Runtime.InteropServices;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    /// <summary>
    /// Reads 5k and 6k rain gauges, optionally loading the stored scale and interval into the
    /// device for the duration of the read.
    /// </summary>
    [ComVisible(false)]
    public class AccuYappReadRainGauge : AccuYappReadSensor
    {
        #region Events

        /// <summary>
        /// Communications status notifications.
        /// </summary>
        public override event CommunicationStatusDelegate communicationStatus;

        #endregion Events

        #region Constructors

        public AccuYappReadRainGauge(AccuYapp accuYappComm, int tzOffset, bool updateparams)
            : base(accuYappComm, tzOffset, updateparams)
        {

        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Reads the rain gauge sensor.
        /// </summary>
        /// <param name="device">Rain device to read.</param>
        /// <returns>SensorResults object.</returns>
        public override SensorResults Read(Device device)
        {
            mResults = null;

            // check parameters
            if (device == null)
                throw new ArgumentNullException("Device", "Device is null");

            if (device.Description == null)
                throw new ArgumentNullException("Description", "Device description is null");

            // read the sensor
            switch (device.Type)
            {
                case DeviceTypes.profile_5k_rainwater:
                case DeviceTypes.profile_5k_rainwater_2:
                case DeviceTypes.profile_6k_rainwater:
                    {
                        // current time with time zone offset
                        var now = DateTime.Now.AddHours(timeZoneOffset);

                        // get rain parameters
                        RainParameters orgparams = null;
                        // Both description types supply the same fields, and both always set the
                        // third argument to false and the fourth to 1.
                        if (updateParams)
                        {
                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Updating parameters");

                            // get new rain parameters
                            RainParameters newparams = null;
                            switch (device.Type)
                            {
                                case DeviceTypes.profile_6k_rainwater:
                                    {
                                        var desc = (Device6kRain)device.Description;
                                        newparams = new RainParameters(desc.Scale, desc.Interval, false, 1);
                                        break;
                                    }
                                case DeviceTypes.profile_5k_rainwater:
                                case DeviceTypes.profile_5k_rainwater_2:
                                    {
                                        var desc = (Device5kRainGauge)device.Description;
                                        newparams = new RainParameters(desc.Scale, desc.Interval, false, 1); ;
                                        break;
                                    }
                            }                           

                            // get current parameters so we can restore them later
                            orgparams = mComm.GetRainParameters(true);

                            // set new rain parameters
                            mComm.SetRainParameters(false, newparams);
                        }

                        // notify upper layer
                        if (communicationStatus != null)
                            communicationStatus("Reading rain sensor");

                        // read values from device
                        var variables = mComm.GetRainVariables(!updateParams);

                        // restore saved params
                        if (updateParams)
                        {
                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Restoring parameters");

                            // Unlike the other readers, this restore is guarded by the flag itself
                            // rather than a null check on the saved parameters.
                            mComm.SetRainParameters(false, orgparams);
                        }
                        // create rain result
                        mResults = new Rain5kResults(now, device.MonitoringPoint, variables.RainInches, (int)variables.TotalTipCounts, variables.RainIntensity);
                        break;
                    }

                default:
                    // Any other device type is rejected before the device is contacted.
                    throw new ArgumentOutOfRangeException("type", device.Type, "Unsupported rain gauge type");
            }

            return mResults;
        }

        /// <summary>
        /// Reads the rain gauge sensor.
        /// </summary>
        /// <param name="device">Rain device to read.</param>
        /// <returns>Amount rain has accumulated - for 5k rain use the results for actual rain, timestamp tips, etc.</returns>
        public override Single ReadValue(Device device)
        {
            // Returns 0 when no result was produced; the result is read through the RainResults
            // base type.
            Single result = 0;
            Read(device);
            if (mResults != null)
                // cast needed due to compiler confusion
                result = ((RainResults)mResults).Rain;

            return result;
        }

        #endregion Public Methods
    }
}
