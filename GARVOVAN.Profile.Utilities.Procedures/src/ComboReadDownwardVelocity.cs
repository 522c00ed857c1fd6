using System;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    /// <summary>
    /// Reads velocity from the downward-looking velocity sensor of a combo 3 device. pipeHeight is
    /// stored but is not used in any result.
    /// </summary>
    public class ComboReadDownwardVelocity : YappReadDevice
	{
        #region Member Variables

		private float pipeHeight = 0;
        #endregion

        #region Events

        public override event CommunicationStatusDelegate communicationStatus;

        #endregion

        #region Constructors

        public ComboReadDownwardVelocity(Yapp yappComm, int tzOffset, float pipeheight)
            : base(yappComm, tzOffset)
        {
            pipeHeight = pipeheight;
        }
        #endregion

		#region Methods

		/// <summary>
		/// Reads a downward looking velocity sensor using the YAPP communication protocol.
		/// </summary>
		/// <param name="device">TritonSurface which contains information for reading the sensor. The Dac Gain, Sensitivity, Direction and Temperature Sensor fields are important for these readings.</param>
		/// <returns>Object containing the results of the downward looking velocity sensor reading</returns>
		public override SensorResults Read(Device device)
        {
			// Cleared so that a failed read never leaves an earlier device's result in Results.
			mResults = null;

			// Only the two combo 3 (Surface) device types are accepted, matching the TritonSurface
			// cast below. A wrong type is reported as ArgumentNullException, with the message in
			// the parameter-name slot.
			if (device == null)
				throw new ArgumentNullException("Device", "Device is null");
			else if (device.Type != DeviceType.DT_TRITON_SURFACE_COMBO && device.Type != DeviceType.DT_TRITON_SURFACE_SB_COMBO)
				throw new ArgumentNullException("Device must be combo 3.");

			// These defaults are overwritten from the device before use, except the coefficients:
			// the XmlConfiguration device holds none, so they stay at A = 0, B = 1 (velocity as read).
			ComboWhichTemperature whichTemperature = ComboWhichTemperature.ServerTemp;
            ComboSensor whichCombo = ComboSensor.DownwardVelocity3;
			float downwardVelocitySensitivity = 0;
			float downwardVelocityDirection = 0;
			float downwardVelocityMaximum = 0;
			float downwardVelocityDuration = 0;
			float downwardVelocityFrequency = 0;
			float downwardVelocityDacGain = 0;
			float downwardVelocityPingAmplitude = 0;
			float coefficientA = 0;
			float coefficientB = 1;
			TritonSurface comboDescription = (TritonSurface)device;
			whichTemperature = comboDescription.TemperatureSensor;
			downwardVelocitySensitivity = comboDescription.SurfaceVelocitySensitivity;
			downwardVelocityDirection = comboDescription.SurfaceVelocityDirection;
			downwardVelocityMaximum = comboDescription.SurfaceVelocityMaximum;
			downwardVelocityDuration = comboDescription.SurfaceVelocityDuration;
			downwardVelocityFrequency = comboDescription.SurfaceVelocityFrequency;
			downwardVelocityDacGain = comboDescription.SurfaceVelocityDacGain;
			downwardVelocityPingAmplitude = comboDescription.SurfaceVelocityPingAmplitude;

			// The time-zone shifted timestamp is taken before the velocity exchange, matching the
			// ultrasonic reader.
			DateTime timestamp = DateTime.Now.AddHours(timeZoneOffset);

            communicationStatus?.Invoke("Reading velocity sensor");
			ComboDownwardVelocityReading reading = mComm.ReadComboDownwardVelocity(whichCombo, whichTemperature, downwardVelocitySensitivity, downwardVelocityDirection,
				downwardVelocityMaximum, downwardVelocityDuration, downwardVelocityFrequency,
				downwardVelocityDacGain, downwardVelocityPingAmplitude, comboDescription.Channel);

			// Coefficients A and B are passed into the result unchanged; they are never sent to
			// the device.
			mResults = new ComboDownwardVelocityResults(timestamp,
													device.InstallationNumber,
													reading.Velocity,
													reading.Quality,
													reading.MaximumSignal,
													reading.DacGain,
													reading.Temperature,
													coefficientA,
													coefficientB);


			return mResults;
		}

		/// <summary>
		/// This method reads the velocity of the specified device.
		/// </summary>
		/// <param name="device">An Device object that is used to take the reading.  This must have a Yapp supported sensor.</param>
		/// <returns>The velocity of the sensor.</returns>
		public override float ReadValue(Device device)
		{
			float velocity = 0;

			Read(device);
			// The cast to VelocityResults must succeed for the ComboDownwardVelocityResults built
			// in Read, or it throws.
			if(mResults != null)
				velocity = ((VelocityResults)mResults).Velocity;

			return velocity;
		}

        #endregion

    }   // end of class
}   // end of namespace
