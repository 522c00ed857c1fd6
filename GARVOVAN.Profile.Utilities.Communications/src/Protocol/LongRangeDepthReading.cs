using System;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// This is the data for the Topside command "DR" reading for Long Range
	/// depth sounders.
	/// </summary>
	[Serializable()]
	public class LongRangeDepthReading
	{
		#region Private member vaviables

		/// <summary>
		/// Distance from the transducer to the water in meters (m).
		/// </summary>
		private float range=0.0f;

		/// <summary>
		/// Percent of depth samples that passed the quality control checks.
		/// </summary>
		private float quality=0.0f;

		/// <summary>
		/// Water temperature in degrees Celcius (°C).
		/// </summary>
		private float temperature=0.0f;

		/// <summary>
		/// Maximum proportion of samples acquired during the depth profile
		/// containing signal.  For active bins near the bottom of the
		/// measurement, this number will near 100.  For bins near the surface
		/// it will be lower because more of the samples will be either empty
		/// or contain noise from the shallow water reverberation.
		/// </summary>
		private float maximumSignal=0.0f;

		/// <summary>
		/// DAC value applied to the received depth signal.  The DAC value is
		/// determined automatically and can vary as the distance to the
		/// water changes.
		/// </summary>
		private float gain=0.0f;

		/// <summary>
		/// Masking value for each transducer.  Returns -1 for each channel
		/// that is used in depth mask calculations.  Any value greater than or equal
		/// to 0 is the time that the depth mask was raised on that channel.
		/// </summary>
		private float[] masks=new float[10];

		/// <summary>
		/// Capacitance sensor reading value if present.  If not set to 0.0f.
		/// </summary>
		private float capacitance=0.0f;

		/// <summary>
		/// Capacitance quality value, the percentage of samples that are above the 
		/// quality thresholds.
		/// </summary>
		private float capacitanceQuality=0.0f;

		/// <summary>
		/// Value if sensor is submerged or above the water.  10=underwater, -1=above the water.
		/// </summary>
		private int submerged=0;

		#endregion

		#region Constructor and Destructors

		/// <summary>
		/// Standard empty constructor.  Sets the defaults.
		/// </summary>
		public LongRangeDepthReading()
		{
			// Mark the masks as not masked
			for(int i=0;i<10;i++)
				masks[i]=-1.0f;

		}

		/// <summary>
		/// Create a depth sounder data structure from a byte array.
		/// </summary>
		/// <param name="Data">Byte array containing serialized data from the Combo DVL.</param>
		/// <param name="Offset">Index into the byte array where empirical data values 
		/// should read.</param>
		/// <param name="DataLength">Quantity of bytes to treat as the empirical data in the 
		/// converter.</param>
		public LongRangeDepthReading(byte[] Data,int Offset,int DataLength)
		{
			// Local variables
			int i=0;

			// Initialize the values to prepare for parsing the data array
			range=0.0f;
			quality=0.0f;
			temperature=0.0f;
			maximumSignal=0.0f;
			gain=0.0f;
			capacitance=0.0f;
			capacitanceQuality=0.0f;
			submerged=0;
			// The array length sets how many mask floats the loop below reads, so changing it
			// moves every field that follows.
			masks=new float[5];
			for(i=0;i<masks.Length;i++)
				masks[i]=-1.0f;

			// Create a resource manager to load the localized string message
			ResourceManager MyWorkSpace=new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp",this.GetType().Assembly);

			// Parse the data array

			// Do some error checking first
			if(Data==null)
				// Null byte array passed in
				throw new ArgumentNullException("Data",MyWorkSpace.GetString("YappNullArgument"));
			// 53 bytes = 1 leading byte + (range, quality, temperature, max signal, gain, 5 masks,
			// capacitance, capacitance quality, submerged) × 4 = 1 + 13 × 4.
			if(DataLength!=53)
				// DataLength doesn't equal the size of the depth reading
				throw new ArgumentOutOfRangeException("DataLength",MyWorkSpace.GetString("YappInvalidArgument"));
			if(Data.GetLength(0)<DataLength)
				// Passed in byte array is too short
				throw new ArgumentException(MyWorkSpace.GetString("YappArrayLength"),"Data");
			if(Offset<0)
				// Invalid offset passed in (negative)
				throw new ArgumentOutOfRangeException("Offset",MyWorkSpace.GetString("YappInvalidArgument"));
			if((Data.GetLength(0)-Offset)<DataLength)
				// Calculated length including offset is past the end of the byte array
				throw new ArgumentException(MyWorkSpace.GetString("YappInvalidArgument"),"Offset+DataLength");

			// Traverse the byte array and pull off values.  Remember the data is sent in 
			// little endian format.  We must reverse the byte order.  There is a special 
			// reverse for floats.  The byte array has the endianness flipped within each
			// individual byte instead of the whole array, because the floats in the array
			// are byte aligned.  The reverse is applied after the conversion.
			int tempOffset=Offset+1;
			// The fields are read in wire order from Offset + 1, and each one advances the offset
			// by 4. Reordering these lines changes which value lands in which field.
			range=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			quality=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			temperature=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			maximumSignal=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			gain=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			for(i=0;i<masks.Length;i++)
			{
				masks[i]=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
				tempOffset+=4;
			}
			capacitance=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			capacitanceQuality=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			// Submerged is sent as a float and cast to int, which truncates toward zero. For
			// example, 9.9 becomes 9 and -1.0 becomes -1.
			submerged=(int)YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Distance from the transducer to the water in meters (m).
		/// </summary>
		public float Range
		{
			get { return range; }
			set { range=value; }
		}

		/// <summary>
		/// Percent of depth samples that passed the quality control checks.
		/// </summary>
		public float Quality
		{
			get { return quality; }
			set { quality=value; }
		}

		/// <summary>
		/// Water temperature in degrees Celcius (°C).
		/// </summary>
		public float Temperature
		{
			get { return temperature; }
			set { temperature=value; }
		}

		/// <summary>
		/// Maximum proportion of samples acquired during the depth profile
		/// containing signal.  For active bins near the bottom of the
		/// measurement, this number will near 100.  For bins near the surface
		/// it will be lower because more of the samples will be either empty
		/// or contain noise from the shallow water reverberation.
		/// </summary>
		public float MaximumSignal
		{
			get { return maximumSignal; }
			set { maximumSignal=value; }
		}

		/// <summary>
		/// DAC value applied to the received depth signal.  The DAC value is
		/// determined automatically and can vary as the distance to the
		/// water changes.
		/// </summary>
		public float Gain
		{
			get { return gain; }
			set { gain=value; }
		}

		/// <summary>
		/// Masking value for each transducer.  Returns -1 for each channel
		/// that is used in depth mask calculations.  Any value greater than or equal
		/// to 0 is the time that the depth mask was raised on that channel.
		/// </summary>
		public float[] Masks
		{
			get { return masks; }
			set { masks=value; }
		}

		/// <summary>
		/// Capacitance sensor reading.  If not available it is set to 0.0f.
		/// </summary>
		public float Capacitance
		{
			get { return capacitance; }
			set { capacitance=value; }
		}

		/// <summary>
		/// Capacitance quality reading.  If not available it is set to 0.0f.
		/// </summary>
		public float CapacitanceQuality
		{
			get { return capacitanceQuality; }
			set { capacitanceQuality=value; }
		}

		/// <summary>
		/// Value if transducer is submerged or above the water.  10=underwater, -1=above the water.
		/// </summary>
		public int Submerged
		{
			get { return submerged; }
			set { submerged=value; }
		}

		#endregion
	}

	/// <summary>
	/// This is the capacitance reading received from a Long Range capacitance packet.
	/// </summary>
	public class LongRangeCapacitanceReading
	{
		#region Private member vaviables

		/// <summary>
		/// Capacitance sensor reading value.
		/// </summary>
		private float capacitance=0.0f;

		/// <summary>
		/// Quality value of the capacitance data.
		/// </summary>
		private float quality=0.0f;

		#endregion

		#region Constructor and Destructors

		/// <summary>
		/// Standard empty constructor.  Sets the defaults.
		/// </summary>
		public LongRangeCapacitanceReading()
		{

		}

		/// <summary>
		/// Constructor creates the object with properties filled in
		/// </summary>
		/// <param name="capacitanceValue">capacitance value</param>
		/// <param name="qualityValue">quality value</param>
		public LongRangeCapacitanceReading(float capacitanceValue, float qualityValue)
		{
			capacitance=capacitanceValue;
			quality=qualityValue;
		}

		/// <summary>
		/// Create a Long Range data structure from a byte array.
		/// </summary>
		/// <param name="Data">Byte array containing serialized data from the Combo DVL.</param>
		/// <param name="Offset">Index into the byte array where empirical data values 
		/// should read.</param>
		/// <param name="DataLength">Quantity of bytes to treat as the empirical data in the 
		/// converter.</param>
		public LongRangeCapacitanceReading(byte[] Data,int Offset,int DataLength)
		{
			// Create a resource manager to load the localized string message
			ResourceManager MyWorkSpace=new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp",this.GetType().Assembly);

			// Parse the data array

			// Do some error checking first
			if(Data==null)
				// Null byte array passed in
				throw new ArgumentNullException("Data",MyWorkSpace.GetString("YappNullArgument"));
			// A capacitance packet is 9 bytes: one leading byte and two 4-byte floats.
			if(DataLength!=9)
				// DataLength doesn't equal the size of the capacitance reading
				throw new ArgumentOutOfRangeException("DataLength",MyWorkSpace.GetString("YappInvalidArgument"));
			if(Data.GetLength(0)<DataLength)
				// Passed in byte array is too short
				throw new ArgumentException(MyWorkSpace.GetString("YappArrayLength"),"Data");
			if(Offset<0)
				// Invalid offset passed in (negative)
				throw new ArgumentOutOfRangeException("Offset",MyWorkSpace.GetString("YappInvalidArgument"));
			if((Data.GetLength(0)-Offset)<DataLength)
				// Calculated length including offset is past the end of the byte array
				throw new ArgumentException(MyWorkSpace.GetString("YappInvalidArgument"),"Offset+DataLength");

			// Traverse the byte array and pull off values.  Remember the data is sent in 
			// little endian format.  We must reverse the byte order.  There is a special 
			// reverse for floats.  The byte array has the endianness flipped within each
			// individual byte instead of the whole array, because the floats in the array
			// are byte aligned.  The reverse is applied after the conversion.
			capacitance=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,Offset+1));
			quality=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,Offset+5));
			byte testByte=Data[Offset+6];
			System.Diagnostics.Debug.WriteLine(string.Format("Capacitance reading: {0}, quality {1}, extra {2}",capacitance,quality,testByte));
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Capacitance reading from capacitance sensor, may or may not be in pF.
		/// </summary>
		public float Capacitance
		{
			get { return capacitance; }
			set { capacitance=value; }
		}

		/// <summary>
		/// Quality value of the reading after QC check.
		/// </summary>
		public float Quality
		{
			get { return quality; }
			set { quality=value; }
		}
		#endregion
	}
	
	/// <summary>
	/// This is the data for the Topside command "DR" reading for Long Range
	/// echo depth sounders.
	/// </summary>
	[Serializable()]
	public class EchoLongRangeDepthReading
	{
		#region Private member vaviables

		/// <summary>
		/// Distance from the transducer to the water in meters (m).
		/// </summary>
		private float depth=0.0f;

		/// <summary>
		/// Distance from the transducer to the water in meters (m).
		/// </summary>
		private float range=0.0f;

		/// <summary>
		/// Percent of depth samples that passed the quality control checks.
		/// </summary>
		private float quality=0.0f;

		/// <summary>
		/// Water temperature in degrees Celcius (°C).
		/// </summary>
		private float temperature=0.0f;

		/// <summary>
		/// Maximum proportion of samples acquired during the depth profile
		/// containing signal.  For active bins near the bottom of the
		/// measurement, this number will near 100.  For bins near the surface
		/// it will be lower because more of the samples will be either empty
		/// or contain noise from the shallow water reverberation.
		/// </summary>
		private float maximumSignal=0.0f;

		/// <summary>
		/// DAC value applied to the received depth signal.  The DAC value is
		/// determined automatically and can vary as the distance to the
		/// water changes.
		/// </summary>
		private float gain=0.0f;

		/// <summary>
		/// Masking value for each transducer.  Returns -1 for each channel
		/// that is used in depth mask calculations.  Any value greater than or equal
		/// to 0 is the time that the depth mask was raised on that channel.
		/// </summary>
		private float[] masks=new float[4];

		/// <summary>
		/// Pressure sensor reading value in millivolts (mV).  If not set to 0.0f.
		/// </summary>
		private float pressureVoltage=0.0f;

		/// <summary>
		/// Pressure sensor depth value in feet (ft).  If not set to 0.0f.
		/// </summary>
		private float pressureDepth=0.0f;

		/// <summary>
		/// Value if sensor has band overflow
		/// </summary>
		private int overflow=0;

		#endregion

		#region Constructor and Destructors

		/// <summary>
		/// Standard empty constructor.  Sets the defaults.
		/// </summary>
		public EchoLongRangeDepthReading()
		{
			// Mark the masks as not masked
			for(int i=0;i<4;i++)
				masks[i]=-1.0f;
		}

		/// <summary>
		/// Create a depth sounder data structure from a byte array.
		/// </summary>
		/// <param name="Data">Byte array containing serialized data from the Combo DVL.</param>
		/// <param name="Offset">Index into the byte array where empirical data values 
		/// should read.</param>
		/// <param name="DataLength">Quantity of bytes to treat as the empirical data in the 
		/// converter.</param>
		public EchoLongRangeDepthReading(byte[] Data,int Offset,int DataLength)
		{
			// Local variables
			int i=0;

			// Initialize the values to prepare for parsing the data array
			depth=0.0f;
			range=0.0f;
			quality=0.0f;
			temperature=0.0f;
			maximumSignal=0.0f;
			gain=0.0f;
			pressureVoltage=0.0f;
			pressureDepth=0.0f;
			overflow=0;
			masks=new float[4];
			for(i=0;i<masks.Length;i++)
				masks[i]=-1.0f;

			// Create a resource manager to load the localized string message
			ResourceManager MyWorkSpace=new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp",this.GetType().Assembly);

			// Parse the data array

			// Do some error checking first
			if(Data==null)
				// Null byte array passed in
				throw new ArgumentNullException("Data",MyWorkSpace.GetString("YappNullArgument"));
			// 53 bytes = 1 leading byte + (depth, quality, temperature, max signal, gain, range, 4
			// masks, pressure voltage, pressure depth, overflow) × 4 = 1 + 13 × 4.
			if(DataLength!=53)
				// DataLength doesn't equal the size of the depth reading
				throw new ArgumentOutOfRangeException("DataLength",MyWorkSpace.GetString("YappInvalidArgument"));
			if(Data.GetLength(0)<DataLength)
				// Passed in byte array is too short
				throw new ArgumentException(MyWorkSpace.GetString("YappArrayLength"),"Data");
			if(Offset<0)
				// Invalid offset passed in (negative)
				throw new ArgumentOutOfRangeException("Offset",MyWorkSpace.GetString("YappInvalidArgument"));
			if((Data.GetLength(0)-Offset)<DataLength)
				// Calculated length including offset is past the end of the byte array
				throw new ArgumentException(MyWorkSpace.GetString("YappInvalidArgument"),"Offset+DataLength");

			// Traverse the byte array and pull off values.  Remember the data is sent in 
			// little endian format.  We must reverse the byte order.  There is a special 
			// reverse for floats.  The byte array has the endianness flipped within each
			// individual byte instead of the whole array, because the floats in the array
			// are byte aligned.  The reverse is applied after the conversion.
			int tempOffset=Offset+1;
			// In the echo layout, depth comes first and range comes after gain. This order is not
			// the same as the order in LongRangeDepthReading.
			depth=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			quality=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			temperature=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			maximumSignal=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			gain=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			range=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			for(i=0;i<masks.Length;i++)
			{
				masks[i]=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
				tempOffset+=4;
			}
			pressureVoltage=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			pressureDepth=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			// Overflow is sent as a float and truncated to int, like Submerged in the other depth
			// reading.
			overflow=(int)YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Distance from the transducer to the water in feet (ft).
		/// </summary>
		public float Depth
		{
			get { return depth; }
			set { depth=value; }
		}

		/// <summary>
		/// Distance from the transducer to the water in feet (ft).
		/// </summary>
		public float Range
		{
			get { return range; }
			set { range=value; }
		}

		/// <summary>
		/// Percent of depth samples that passed the quality control checks.
		/// </summary>
		public float Quality
		{
			get { return quality; }
			set { quality=value; }
		}

		/// <summary>
		/// Water temperature in degrees Celcius (°C).
		/// </summary>
		public float Temperature
		{
			get { return temperature; }
			set { temperature=value; }
		}

		/// <summary>
		/// Maximum proportion of samples acquired during the depth profile
		/// containing signal.  For active bins near the bottom of the
		/// measurement, this number will near 100.  For bins near the surface
		/// it will be lower because more of the samples will be either empty
		/// or contain noise from the shallow water reverberation.
		/// </summary>
		public float MaximumSignal
		{
			get { return maximumSignal; }
			set { maximumSignal=value; }
		}

		/// <summary>
		/// DAC value applied to the received depth signal.  The DAC value is
		/// determined automatically and can vary as the distance to the
		/// water changes.
		/// </summary>
		public float Gain
		{
			get { return gain; }
			set { gain=value; }
		}

		/// <summary>
		/// Value if sensor has band overflow.
		/// </summary>
		public int Overflow
		{
			get { return overflow; }
			set { overflow=value; }
		}

		/// <summary>
		/// Pressure sensor voltage reading.  If not available it is set to 0.0f.
		/// </summary>
		public float PressureVoltage
		{
			get { return pressureVoltage; }
			set { pressureVoltage=value; }
		}

		/// <summary>
		/// Pressure sensor depth reading.  If not available it is set to 0.0f.
		/// </summary>
		public float PressureDepth
		{
			get { return pressureDepth; }
			set { pressureDepth=value; }
		}
		#endregion
	}

	/// <summary>
	/// This class contains the downwards facing velocity data that is returned by the Combo II adapter.
	/// </summary>
	[Serializable()]
	public class ComboDownwardVelocityReading
	{
		#region Private member variables

		/// <summary>
		/// Velocity value in meters per second (m/s).
		/// </summary>
		private float velocity=0.0f;

		/// <summary>
		/// Percent of velocity samples that passed the quality control checks.
		/// </summary>
		private float quality=0.0f;

		/// <summary>
		/// Water temperature in degrees Celsius (°C).
		/// </summary>
		private float temperature=0.0f;

		/// <summary>
		/// Maximum proportion of samples acquired during the velocity profile containing signal. For active bins near the bottom of the measurement, this number will be close to 100. The closer the bins are to the surface the lower the value, because more of the samples are empty or contain noise from the shallow water reverberation.
		/// </summary>
		private float maximumSignal=0.0f;

		/// <summary>
		/// DAC value applied to the received velocity signal. The DAC value is determined automatically and can vary as the distance to the bottom of the river changes.
		/// </summary>
		private float dacGain=0.0f;
		#endregion

		#region Constructor and destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public ComboDownwardVelocityReading()
		{
		}

		/// <summary>
		/// Constructor that accepts the values to set.
		/// </summary>
		/// <param name="velSurface">Velocity value in meters per second (m/s).</param>
		/// <param name="velTemperature">Water temperature in degrees Celsius (°C).</param>
		/// <param name="velQuality">Percent of velocity samples that passed the quality control checks.</param>
		/// <param name="velMaxSignal">Maximum proportion of samples acquired during the velocity 
		/// profile containing signal. For active bins near the bottom of the measurement, this 
		/// number will be close to 100. The closer the bins are to the surface the lower the 
		/// value, because more of the samples are empty or contain noise from the shallow water 
		/// reverberation.</param>
		/// <param name="velDacGain">DAC value applied to the received velocity signal. The DAC 
		/// value is determined automatically and can vary as the distance to the bottom of the 
		/// river changes.</param>
		public ComboDownwardVelocityReading(float velSurface, float velTemperature, float velQuality, float velMaxSignal, float velDacGain)
		{
			velocity=velSurface;
			temperature=velTemperature;
			quality=velQuality;
			maximumSignal=velMaxSignal;
			dacGain=velDacGain;
		}

		/// <summary>
		/// Create a velocity data structure from a byte array.
		/// </summary>
		/// <param name="Data">Byte array containing serialized data from the Combo DVL.</param>
		/// <param name="Offset">Index into the byte array where empirical data values 
		/// should read.</param>
		/// <param name="DataLength">Quantity of bytes to treat as the empirical data in the 
		/// converter.</param>
		public ComboDownwardVelocityReading(byte[] Data,int Offset,int DataLength)
		{
			// Create a resource manager to load the localized string message
			ResourceManager MyWorkSpace=new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp",this.GetType().Assembly);

			// Parse the data array

			// Do some error checking first
			if(Data==null)
				// Null byte array passed in
				throw new ArgumentNullException("Data",MyWorkSpace.GetString("YappNullArgument"));
			if(DataLength!=21)
				// DataLength doesn't equal the size of the velocity reading
				throw new ArgumentOutOfRangeException("DataLength",MyWorkSpace.GetString("YappInvalidArgument"));
			if(Data.GetLength(0)<DataLength)
				// Passed in byte array is too short
				throw new ArgumentException(MyWorkSpace.GetString("YappArrayLength"),"Data");
			if(Offset<0)
				// Invalid offset passed in (negative)
				throw new ArgumentOutOfRangeException("Offset",MyWorkSpace.GetString("YappInvalidArgument"));
			if((Data.GetLength(0)-Offset)<DataLength)
				// Calculated length including offset is past the end of the byte array
				throw new ArgumentException(MyWorkSpace.GetString("YappInvalidArgument"),"Offset+DataLength");

			// Traverse the byte array and pull off values.  Remember the data is sent in 
			// little endian format.  We must reverse the byte order.  There is a special 
			// reverse for floats.  The byte array has the endianness flipped within each
			// individual byte instead of the whole array, because the floats in the array
			// are byte aligned.  The reverse is applied after the conversion.
			velocity=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,Offset+1));
			quality=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,Offset+5));
			temperature=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,Offset+9));
			maximumSignal=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,Offset+13));
			dacGain=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,Offset+17));
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Velocity value in meters per second (m/s).
		/// </summary>
		public float Velocity
		{
			get { return velocity; }
			set { velocity=value; }
		}

		/// <summary>
		/// Percent of velocity samples that passed the quality control checks.
		/// </summary>
		public float Quality
		{
			get { return quality; }
			set { quality=value; }
		}

		/// <summary>
		/// Water temperature in degrees Celsius (°C).
		/// </summary>
		public float Temperature
		{
			get { return temperature; }
			set { temperature=value; }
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
			set { maximumSignal=value; }
		}

		/// <summary>
		/// DAC value applied to the received velocity signal. The DAC value is determined 
		/// automatically and can vary as the distance to the bottom of the river changes.
		/// </summary>
		public float DacGain
		{
			get { return dacGain; }
			set { dacGain=value; }
		}
		#endregion
	}

	/// <summary>
	/// This class holds the system configuration information exchanged with the
	/// Triton.
	/// </summary>
	[Serializable()]
	public class TritonSystemInformation
	{
		#region Private member variables

		/// <summary>
		///This is the serial number of Triton 
		/// </summary>
		int serialNumber=0;
	
		/// <summary>
		/// Corresponding to 4 baudrates:9600,19200,57600,and 115200
		/// </summary>
		int baudRate = 9600;
 
		/// <summary>
		/// The way how to transmit data from DVL to Topside: Serial,GSM/CSD,GPRS,
		/// Or Landline.Corresponding to the value of TritonConnectType
		/// </summary>
		TritonConnectType connectType=TritonConnectType.Serial;
	 
		/// <summary>
		/// Debugging mode on or not.
		/// </summary>
		bool debugCPU=false;

		/// <summary>
		/// Used to indicate if the high speed serial mode is set.
		/// </summary>
		private bool highSpeedSerial = false;

		/// <summary>
		/// Used to indicate if we run in continuous mode (data collection immediately wehen DVL powered up)
		/// </summary>
		private bool continuousMode=false;
 
		/// <summary>
		/// Turn on the gsm/gprs keepalive timeout detection
		/// </summary>
		private bool timeoutEnabled = true;
		#endregion

		#region Constructor and destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public TritonSystemInformation()
		{
		}

		/// <summary>
		/// The constructor that accept the value to Triton
		/// </summary>
		/// <param name="tritonSerialNum">This is the serial number of Triton</param>
		/// <param name="tritonBaudRate">Corresponding to 4 baudrates:9600,19200,57600,and 115200</param>
		/// <param name="tritonConnectType">The way how to transmit data from DVL to Topside</param>
		/// <param name="tritonDebugCPU">Debugging mode on or not.</param>
		/// <param name="tritonTimeoutEnabled">Commuication timeout on or not.</param>
		/// <param name="tritonContinuousMode">Used to indicate if we run in continuous mode (data collection immediately wehen DVL powered up)</param>
		public TritonSystemInformation(int tritonSerialNum, int tritonBaudRate, TritonConnectType tritonConnectType,
			bool tritonDebugCPU, bool tritonTimeoutEnabled, bool tritonContinuousMode)
		{
			serialNumber=tritonSerialNum;
			// This goes through the BaudRate property, so an unsupported rate throws here and
			// never reaches GetOptionSwitch.
			BaudRate=tritonBaudRate;
			connectType=tritonConnectType;
			debugCPU=tritonDebugCPU;
			timeoutEnabled=tritonTimeoutEnabled;
			continuousMode=tritonContinuousMode;
		}

		
		/// <summary>
		/// Create a system info data structure from a byte array.
		/// </summary>
		/// <param name="Data">Byte array containing serialized data from the Triton.</param>
		/// <param name="Offset">Index into the byte array where empirical data values 
		/// should read.</param>
		/// <param name="DataLength">Quantity of bytes to treat as the empirical data in the 
		/// converter.</param>
		public TritonSystemInformation(byte[] Data,int Offset,int DataLength)
		{
			// Create a resource manager to load the localized string message
			ResourceManager MyWorkSpace=new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp",this.GetType().Assembly);

			// Parse the data array

			// Do some error checking first
			if(Data==null)
				// Null byte array passed in
				throw new ArgumentNullException("Data",MyWorkSpace.GetString("YappNullArgument"));
			// The system information is exactly 8 bytes: a 4-byte serial number at Offset and a
			// 4-byte option switch at Offset + 4. Unlike the sensor packets, there is no leading
			// byte.
			if(DataLength!=8)
				// DataLength doesn't equal the size of the system information
				throw new ArgumentOutOfRangeException("DataLength",MyWorkSpace.GetString("YappInvalidArgument"));
			if(Data.GetLength(0)<DataLength)
				// Passed in byte array is too short
				throw new ArgumentException(MyWorkSpace.GetString("YappArrayLength"),"Data");
			if(Offset<0)
				// Invalid offset passed in (negative)
				throw new ArgumentOutOfRangeException("Offset",MyWorkSpace.GetString("YappInvalidArgument"));
			if((Data.GetLength(0)-Offset)<DataLength)
				// Calculated length including offset is past the end of the byte array
				throw new ArgumentException(MyWorkSpace.GetString("YappInvalidArgument"),"Offset+DataLength");

			// Traverse the byte array and pull off values.  Remember the data is sent in 
			// little endian format.  We must reverse the byte order.
			serialNumber=(int)YappMessenger.ReverseLong(BitConverter.ToUInt32(Data,Offset));
			uint optionSwitch=YappMessenger.ReverseLong(BitConverter.ToUInt32(Data,Offset+4));
			// Every option field is decoded from this one word, so baud rate, connect type and all
			// flags are set together.
			SetOptions((int)optionSwitch);
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Return the serialized data structure as a byte array.
		/// </summary>
		/// <returns>A serialized version of the system information.</returns>
		public byte[] GetAsByteArray()
		{
			// The data cloned in is 8 bytes.  I put it in it's own array here so I can
			// flip the endianness on the bytes
			byte[] serialData=new byte[sizeof(int)*2];
			// This is the same 8-byte layout the byte-array constructor reads: the serial number
			// first, then the option switch, each byte-reversed.
			Array.Copy(BitConverter.GetBytes(YappMessenger.ReverseLong((uint)SerialNumber)),0,serialData,0,sizeof(int));
			Array.Copy(BitConverter.GetBytes(YappMessenger.ReverseLong((uint)GetOptionSwitch())),0,serialData,sizeof(int),sizeof(int));
			return serialData;
		}
		#endregion

		#region Helpers

		/// <summary>
		/// Returns the value of the option switch.
		/// </summary>
		/// <returns>Value of the options switch.</returns>
		private int GetOptionSwitch()
		{
			// Combine the various settings into an Int32.  The two low bits are the
			// baud rate, the next two bits are the connect type.
			int val=0;

			// Set the baud rate
			switch(baudRate)
			{
				// The codes do not follow the rate order: 9600 is 1 and 19200 is 0. SetOptions
				// uses the same mapping, so both switches must change together.
				case 9600:
					// Set the bits to 01
					val=val|1;
					break;
				case 19200:
					// Keep the bits at 00
					break;
				case 57600:
					// Set the bits to 10
					val=val|2;
					break;
				case 115200:
					// Set the bits to 11
					val=val|3;
					break;
			}

			// Set the Connect Type
			switch(connectType)
			{
				case TritonConnectType.Serial:
					// Serial sets no bits
					break;
				// The connect type uses bits 2–3. For example, 115200 baud over GPRS with
				// continuous mode gives 3 | 8 | 128 = 139.
				case TritonConnectType.GSMCSD:
					// GSM/CSD is a direct GSM call
					val=val|4;
					break;
				case TritonConnectType.GPRS:
					// GPRS is a packet switching call over GSM
					val=val|8;
					break;
				case TritonConnectType.LandLineModem:
					// Land line modem is an analog modem phone pair call
					val=val|12;
					break;
			}

			// Set the CPU debug selection
			if(debugCPU)
			    val=val|16;

			// Set the gsm/gprs timeout setting
			if(!timeoutEnabled)
			{
				// This bit is inverted: it is set when the timeout is disabled. The default
				// (enabled) therefore leaves it clear.
				val|=64;
			}
			
			// Set the continuous mode bit
			if(continuousMode)
				val|=128;

			// Return the value
			return val;
		}

		/// <summary>
		/// Sets all option switch values from one long int.  Laid out as a bit mask
		/// </summary>
		/// <param name="optionSwitch">value containing bits to be parsed.</param>
		private void SetOptions(int optionSwitch)
		{
			// Extract the various settings 
		
			// Set the baud rate
			switch(optionSwitch&3)
			{
				// Masking with 3 can only give 0–3, so every case is covered and baudRate is
				// always assigned.
				case 0:
					baudRate=19200;
					break;
				case 1:
					baudRate=9600;
					break;
				case 2:
					baudRate=57600;
					break;
				case 3:
					baudRate=115200;
					break;
			}

			// Set the Connect Type
			switch(optionSwitch&12)
			{
				// Masking with 12 can only give 0, 4, 8 or 12, so all four values map to a connect
				// type.
				case 0:
					connectType=TritonConnectType.Serial;
					break;
				case 4:
					connectType=TritonConnectType.GSMCSD;
					break;
				case 8:
					connectType=TritonConnectType.GPRS;
					break;
				case 12:
					connectType=TritonConnectType.LandLineModem;
					break;
			}

			// See if the debug bit is set
			if((optionSwitch&16)==16)
				debugCPU=true;
			else
				debugCPU=false;

			// Set the high speed serial switch
			if((optionSwitch&32)==32)
			{
				// Bit 32 is decoded only into this read-only flag.
				highSpeedSerial=true;
			}
			else
			{
				highSpeedSerial=false;
			}

			// Timeout disabled bit set?
			if((optionSwitch&64)==64)
			{
				// A set bit 64 means the timeout is off, matching the encoding in GetOptionSwitch.
				timeoutEnabled=false;
			}
			else
			{
				timeoutEnabled=true;
			}
			
			// See if the continuous mode bit is set
			if((optionSwitch&128)==128)
				continuousMode=true;
			else
				continuousMode=false;
		}

		#endregion

		#region Public properties
		
		/// <summary>
		/// Matching the serial number on the outside case of DVL.
		/// </summary>
		public int SerialNumber
		{
			get{return serialNumber;}
			set{serialNumber=value;}
		}
		
		/// <summary>
		/// Corresponding to 4 baudrates:9600,19200,57600,and 115200
		/// </summary>
		public int BaudRate
		{
			get
			{
				return baudRate;
			}
			set
			{
				// Only the four rates that fit the 2-bit field are accepted. Any other value
				// throws and keeps the previous rate.
				switch(value)
				{
					case 9600:
						baudRate=value;
						break;
					case 19200:
					case 57600:
					case 115200:
						baudRate=value;
						break;
					default:
						// Unsupported baud rate
						throw new Exception("Invalid baud rate.");
				}
			}
		}

		/// <summary>
		/// Use what kind of tansmit data from DVL to Topside, one of serial,GSM/CSD,GPRS,or Landline.
		/// </summary>
		public TritonConnectType ConnectType
		{
			get{return connectType;}
			set{connectType=value;}
		}
		
		/// <summary>
		/// Use the debug mode or not.
		/// </summary>
		public bool DebugCPU
		{
			get{return debugCPU;}
			set{debugCPU=value;}
		}

		/// <summary>
		/// Use the time out detection or not.
		/// </summary>
		public bool TimeoutEnabled
		{
			get{return timeoutEnabled;}
			set{timeoutEnabled=value;}
		}

		/// <summary>
		/// Use the continuous mode or not, if true, DVL directlly comes to Sampling mode when it is powered up.
		/// </summary>
		public bool ContinuousMode
		{
			get{return continuousMode;}
			set{continuousMode=value;}
		}

		/// <summary>
		/// Read from the firmware, or send to the firmware the option switch.
		/// </summary>
		public int OptionSwitch
		{
			// This is computed each time from the current fields, so it always reflects the latest
			// property values.
			get { return GetOptionSwitch(); }
			set { SetOptions(value); }
		}

		/// <summary>
		/// Read only.  Indicates if the high speed serial mode is set.
		/// </summary>
		public bool HighSpeedSerial
		{
			get { return highSpeedSerial; }
		}
		#endregion
	}

/// <summary>
/// This class holds the modem initialization strings of the Triton
/// communication configuration settings.
/// </summary>
	[Serializable()]
	public class TritonModemInformation
	{
		#region Private member variables

		/// <summary>
		/// This string stores a AT command for phone, used to configure specific 
		/// phone feature, see  AT command reference page to find what value are
		/// allowed to set depend on different phone setting.
		/// We can also call it initialization string.
		/// </summary>
		string param1=string.Empty;
	
		/// <summary>
		/// This string stores second time need to set of initialize phone, 
		/// can be the same as param1
		/// </summary>
		string param2=string.Empty;
 
		/// <summary>
		/// This string stores third time need to set of initialize phone, 
		/// can be the same as param1
		/// </summary>
		string param3=string.Empty;
	 
		/// <summary>
		/// This string stores forth time need to set of initialize phone, 
		/// can be the same as param1
		/// </summary>
		string param4=string.Empty;
	
		/// <summary>
		/// This string stores fifth time need to set of initialize phone, 
		/// can be the same as param1
		/// </summary>
		string param5=string.Empty;

		/// <summary>
		/// This string stores sixth time need to set of initialize phone, 
		/// can be the same as param1
		/// </summary>
		string param6=string.Empty;
 
		/// <summary>
		/// This string stores seventh time need to set of initialize phone, 
		/// can be the same as param1
		/// </summary>
		string param7=string.Empty;
	 
		/// <summary>
		/// This string stores eighth time need to set of initialize phone, 
		/// can be the same as param1
		/// </summary>
		string param8=string.Empty;
	
		/// <summary>
		/// This string stores ninth time need to set of initialize phone, 
		/// can be the same as param1
		/// </summary>
		string param9=string.Empty;
 
		/// <summary>
		/// This string stores tenth time need to set of initialize phone, 
		/// can be the same as param1
		/// </summary>
		string param10=string.Empty;
		#endregion

		#region Constructor and destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public TritonModemInformation()
		{
		}

		/// <summary>
		/// This constructor accepts the values to set.
		/// </summary>
		/// <param name="param1">Param 1</param>
		/// <param name="param2">Param 2</param>
		/// <param name="param3">Param 3</param>
		/// <param name="param4">Param 4</param>
		/// <param name="param5">Param 5</param>
		/// <param name="param6">Param 6</param>
		/// <param name="param7">Param 7</param>
		/// <param name="param8">Param 8</param>
		/// <param name="param9">Param 9</param>
		/// <param name="param10">Param 10</param>
		public TritonModemInformation(string param1,string param2,string param3,
			string param4,string param5,string param6,string param7,string param8,string param9,string param10)
		{
			// These assignments go through the properties, so any null argument throws
			// ArgumentNullException. Parameters before the null one are already assigned when it
			// throws.
			Param1=param1;
			Param2=param2;
			Param3=param3;
			Param4=param4;
			Param5=param5;
			Param6=param6;
			Param7=param7;
			Param8=param8;
			Param9=param9;
			Param10=param10;
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Download this string to phone to initialize it.
		/// </summary>
		public string Param1
		{
			get{return param1;}
			set 
			{ 
				// The value was null, throw a new exception
				if(value==null)
					throw new ArgumentNullException("Param1 is null.");
				param1=value;
			}
		}
		/// <summary>
		/// The same as Param1
		/// </summary>
		public string Param2
		{
			get{return param2;}
			set 
			{ 
				// The value was null, throw a new exception
				if(value==null)
					throw new ArgumentNullException("Param2 is null.");
				param2=value;
			}
		}
		/// <summary>
		/// The same as Param1
		/// </summary>
		public string Param3
		{
			get{return param3;}
			set 
			{ 
				// The value was null, throw a new exception
				if(value==null)
					throw new ArgumentNullException("Param3 is null.");
				param3=value; 
			}
		}
		/// <summary>
		/// The same as Param1
		/// </summary>
		public string Param4
		{
			get{return param4;}
			set 
			{ 
				// The value was null, throw a new exception
				if(value==null)
					throw new ArgumentNullException("Param4 is null.");
				param4=value;
			}
		}
	/// <summary>
	/// The same as Param1
	/// </summary>
	public string Param5
	{
		get{return param5;}
		set 
		{ 
			// The value was null, throw a new exception
			if(value==null)
				throw new ArgumentNullException("Param5 is null.");
			param5=value;
		}
	}
	/// <summary>
	/// The same as Param1
	/// </summary>
	public string Param6
	{
		get{return param6;}
		set 
		{ 
			// The value was null, throw a new exception
			if(value==null)
				throw new ArgumentNullException("Param6 is null.");
			param6=value; 
		}
	}
	/// <summary>
	/// The same as Param1
	/// </summary>
	public string Param7
	{
		get{return param7;}
		set 
		{ 
			// The value was null, throw a new exception
			if(value==null)
				throw new ArgumentNullException("Param7 is null.");
			param7=value;
		}
	}
	/// <summary>
	/// The same as Param1
	/// </summary>
	public string Param8
	{
		get{return param8;}
		set 
		{ 
			// The value was null, throw a new exception
			if(value==null)
				throw new ArgumentNullException("Param8 is null.");
			param8=value;
		}
	}
		/// <summary>
		/// The same as Param1
		/// </summary>
		public string Param9
		{
			get{return param9;}
			set 
			{ 
				// The value was null, throw a new exception
				if(value==null)
					throw new ArgumentNullException("Param9 is null.");
				param9=value; 
			}
		}
		/// <summary>
		/// The same as Param1
		/// </summary>
		public string Param10
		{
			get{return param10;}
			set 
			{ 
				// The value was null, throw a new exception
				if(value==null)
					throw new ArgumentNullException("Param10 is null.");
				param10=value; 
			}
		}

		#endregion
	}
}
