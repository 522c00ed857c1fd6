/*
 * Reads one of two analog input channels over the AccuYapp connection and wraps the value, a
 * timestamp and the device's monitoring point in an AnalogInputResults. When updateParams is set,
 * Read first saves the connection's current analog parameters. It then writes a merged set in
 * which only the selected channel's values come from the device description. After the reading it
 * writes the saved set back. ReadValue runs Read and then takes the float from the mResults field
 * that Read fills.
 */
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using System;
using System.Runtime.InteropServices;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    /// <summary>
    /// Handles only the two profile_5k analog channel types; every other device type is rejected in
    /// Read.
    /// </summary>
    [ComVisible(false)]
    public class AccuYappReadAnalogInput : AccuYappReadSensor
    {
        #region Events

        /// <summary>
        /// Communications status notifications.
        /// </summary>
        public override event CommunicationStatusDelegate communicationStatus;

        #endregion Events

        #region Constructors

        /// <summary>
        /// Passes everything to the base constructor, which throws ArgumentNullException for a null
        /// connection.
        /// </summary>
        public AccuYappReadAnalogInput(AccuYapp accuYappComm, int tzOffset, bool updateparams)
            : base(accuYappComm, tzOffset, updateparams)
        {

        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Reads the analog input sensor.
        /// </summary>
        /// <param name="device">Analog Input device to read.</param>
        /// <returns>SensorResults object.</returns>
        public override SensorResults Read(Device device)
        {
            // Cleared first so that a result from an earlier call is never left in mResults for
            // this one.
            mResults = null;

            // check parameters
            if (device == null)
                throw new ArgumentNullException("Device", "Device is null");

            // Checked even when updateParams is false and the description is not used.
            if (device.Description == null)
                throw new ArgumentNullException("Description", "Device description is null");

            // read the analog input sensor
            switch (device.Type)
            {
                // Both channels share one path; later steps pick channel 1 or 2 by comparing
                // device.Type again.
                case DeviceTypes.profile_5k_analog_channel_1:
                case DeviceTypes.profile_5k_analog_channel_2:
                    {
                        // current time with timezone offset
                        DateTime now = System.DateTime.Now.AddHours(timeZoneOffset);

                        // update params
                        AnalogInputParameters orgparams = null;
                        // When false, the reading uses whatever analog parameters the connection
                        // already holds, and nothing is written or restored.
                        if (updateParams)
                        {
                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Updating parameters");

                            // Saved before anything is written, so the same object can be written
                            // back after the reading.
                            orgparams = mComm.GetAnalogInputParameters(true);

                            // The cast throws InvalidCastException if the description is not a
                            // Device5kAnalogInput.
                            var desc = (Device5kAnalogInput)device.Description;
                            AnalogInputParameters newparams = null;
                            // The parameter set holds both channels, A fields first and then B.
                            // Reading channel 1 puts the description's values in A and copies B
                            // from the saved set; channel 2 does the reverse, so the other
                            // channel's settings stay unchanged.
                            if (device.Type == DeviceTypes.profile_5k_analog_channel_1)
                                newparams = new AnalogInputParameters(desc.MinimumValue, desc.MaximumValue, desc.ResistorValue, desc.MinimumInput, (int)desc.Entity, orgparams.Limit4mARangeB, orgparams.Limit20mARangeB, orgparams.ResistorValueB, orgparams.MinimumThresholdB, orgparams.EntityB);
                            else
                                newparams = new AnalogInputParameters(orgparams.Limit4mARangeA, orgparams.Limit20mARangeA, orgparams.ResistorValueA, orgparams.MinimumThresholdA, orgparams.EntityA, desc.MinimumValue, desc.MaximumValue, desc.ResistorValue, desc.MinimumInput, (int)desc.Entity);
                            mComm.SetAnalogInputParameters(false, newparams);
                        }

                        // notify upper layer
                        if (communicationStatus != null)
                            communicationStatus("Reading analog input");

                        // read analog values from device
                        AnalogInputVariables variables = mComm.GetAnalogInVariables(true);
                        // Channel 1 takes AnalogValue1 and any other type reaching here (channel
                        // 2) takes AnalogValue2.
                        float inputValue = (device.Type == DeviceTypes.profile_5k_analog_channel_1) ? variables.AnalogValue1 : variables.AnalogValue2;

                        // create analog result
                        mResults = new AnalogInputResults(now, device.MonitoringPoint, inputValue);

                        // restore saved params
                        if (orgparams != null)
                        {
                            // notify upper layer
                            if (communicationStatus != null)
                                communicationStatus("Restoring parameters");

                            // orgparams is non-null only when updateParams was set, so restoring
                            // happens exactly when parameters were changed.
                            mComm.SetAnalogInputParameters(false, orgparams);
                        }

                        break;
                    }

                default:
                    // Reports the unsupported type value itself in the exception.
                    throw new ArgumentOutOfRangeException("type", device.Type, "Unsupported analog input type");
            }

            return mResults;
        }

        /// <summary>
        /// Reads the analog input sensor.
        /// </summary>
        /// <param name="device">Analog Input device to read.</param>
        /// <returns>Object containing the analog input value.</returns>
        public override Single ReadValue(Device device)
        {
            // Stays 0 if Read leaves mResults null.
            Single result = 0;
            Read(device);
            if (mResults != null)
                result = ((AnalogInputResults)mResults).Value;

            return result;
        }

        #endregion Public Methods
    }
}
