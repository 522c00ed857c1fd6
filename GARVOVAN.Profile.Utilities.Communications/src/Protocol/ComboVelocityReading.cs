using System;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// This class contains the velocity data that is returned by the Combo II adapter
	/// </summary>
	public class ComboVelocityReading
	{
		#region Private member variables

		/// <summary>
		/// Velocity value in meters per second (m/s).
		/// </summary>
		private float velocity = 0.0f;

		/// <summary>
		/// Percent of velocity samples that passed the quality control checks.
		/// </summary>
		private float quality = 0.0f;

		/// <summary>
		/// Water temperature in degrees Celsius (°C).
		/// </summary>
		private float temperature = 0.0f;

		/// <summary>
		/// Maximum proportion of samples acquired during the velocity profile containing signal. For active bins near the bottom of the measurement, this number will be close to 100. The closer the bins are to the surface the lower the value, because more of the samples are empty or contain noise from the shallow water reverberation.
		/// </summary>
		private float maximumSignal = 0.0f;

		/// <summary>
		/// DAC value applied to the received velocity signal. The DAC value is determined automatically and can vary as the distance to the bottom of the river changes.
		/// </summary>
		private float dacGain = 0.0f;

		#endregion
		
		#region Constructor and destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public ComboVelocityReading()
		{
		}

		/// <summary>
		/// Constructor that accepts the values to set.
		/// </summary>
		/// <param name="velPeak">Velocity value in meters per second (m/s).</param>
		/// <param name="velQuality">Percent of velocity samples that passed the quality control checks.</param>
		/// <param name="velTemperature">Water temperature in degrees Celsius (°C).</param>
		/// <param name="velMaxSignal">Maximum proportion of samples acquired during the velocity 
		/// profile containing signal. For active bins near the bottom of the measurement, this 
		/// number will be close to 100. The closer the bins are to the surface the lower the 
		/// value, because more of the samples are empty or contain noise from the shallow water 
		/// reverberation.</param>
		/// <param name="velDacGain">DAC value applied to the received velocity signal. The DAC 
		/// value is determined automatically and can vary as the distance to the bottom of the 
		/// river changes.</param>
		public ComboVelocityReading(float velPeak, float velQuality, float velTemperature, float velMaxSignal, float velDacGain)
		{
			// The values are stored as given, with no range checks. Quality and maximum signal are
			// not clamped to 0–100.
			velocity = velPeak;
			quality = velQuality;
			temperature = velTemperature;
			maximumSignal = velMaxSignal;
			dacGain = velDacGain;
		}

		/// <summary>
		/// Create a velocity data structure from a byte array.
		/// </summary>
		/// <param name="Data">Byte array containing serialized data from the Combo DVL.</param>
		/// <param name="Offset">Index into the byte array where empirical data values 
		/// should read.</param>
		/// <param name="DataLength">Quantity of bytes to treat as the empirical data in the 
		/// converter.</param>
		public ComboVelocityReading(byte[] Data,int Offset,int DataLength)
		{
			// Create a resource manager to load the localized string message
			ResourceManager MyWorkSpace=new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp",this.GetType().Assembly);

			// Parse the data array

			// Do some error checking first
			if(Data==null)
				// Null byte array passed in
				throw new ArgumentNullException("Data",MyWorkSpace.GetString("YappNullArgument"));
			// A velocity packet is 21 bytes: one leading byte that is skipped, then five 4-byte
			// floats (1 + 5 × 4 = 21). Any other length is rejected before any bytes are read.
			if(DataLength!=21)
				// DataLength doesn't equal the size of the velocity reading
				throw new ArgumentOutOfRangeException("DataLength",MyWorkSpace.GetString("YappInvalidArgument"));
			// These checks run before any BitConverter call, so a short buffer raises a localized
			// argument exception instead of an index error from the converter.
			if(Data.GetLength(0)<DataLength)
				// Passed in byte array is too short
				throw new ArgumentException(MyWorkSpace.GetString("YappArrayLength"),"Data");
			if(Offset<0)
				// Invalid offset passed in (negative)
				throw new ArgumentOutOfRangeException("Offset",MyWorkSpace.GetString("YappInvalidArgument"));
			// This check covers the offset as well. For example, a 30-byte array with Offset 10
			// leaves 20 bytes, which is less than 21, so it throws.
			if((Data.GetLength(0)-Offset)<DataLength)
				// Calculated length including offset is past the end of the byte array
				throw new ArgumentException(MyWorkSpace.GetString("YappInvalidArgument"),"Offset+DataLength");

			// Traverse the byte array and pull off values.  Remember the data is sent in 
			// little endian format.  We must reverse the byte order.  There is a special 
			// reverse for floats.  The byte array has the endianness flipped within each
			// individual byte instead of the whole array, because the floats in the array
			// are byte aligned.  The reverse is applied after the conversion.
			velocity = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 1));
			quality = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,Offset+5));
			temperature = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,Offset+9));
			maximumSignal = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,Offset+13));
			dacGain = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,Offset+17));
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Velocity value in meters per second (m/s).
		/// </summary>
		public float Velocity
		{
			get { return velocity; }
			set { velocity = value; }
		}

		/// <summary>
		/// Percent of velocity samples that passed the quality control checks.
		/// </summary>
		public float Quality
		{
			get { return quality; }
			set { quality = value; }
		}

		/// <summary>
		/// Water temperature in degrees Celsius (°C).
		/// </summary>
		public float Temperature
		{
			get { return temperature; }
			set { temperature = value; }
		}

		/// <summary>
		/// Maximum proportion of samples acquired during the velocity profile containing
		/// signal. For active bins near the bottom of the measurement, this number will be
		/// close to 100. The closer the bins are to the surface the lower the value, because
		/// more of the samples are empty or contain noise from the shallow water reverberation.
		/// </summary>
		public float MaximumSignal
		{
			get { return maximumSignal; }
			set { maximumSignal = value; }
		}

		/// <summary>
		/// DAC value applied to the received velocity signal. The DAC value is determined 
		/// automatically and can vary as the distance to the bottom of the river changes.
		/// </summary>
		public float DacGain
		{
			get { return dacGain; }
			set { dacGain = value; }
		}
		#endregion
	}
}
