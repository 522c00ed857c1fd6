using System;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// This is the depth sounder data from the ultrasonic transducers of the
	/// Combo DVL.
	/// </summary>
	[Serializable()]
	public class ComboUltrasonicReading
	{
		#region Private member variables

		/// <summary>
		/// Distance from the ultrasonic transducer to the bottom measured in
		/// meters (m).  There are four.  Order is defined in
		/// <see cref="ComboBeam"/>.
		/// </summary>
		private float[] ranges=new float[4];

		/// <summary>
		/// Percent of samples that passed the depth quality control checks.
		/// There are four.  Order is defined in
		/// <see cref="ComboBeam"/>.
		/// </summary>
		private float[] qualities=new float[4];

		/// <summary>
		/// Current water temperature for wave speed correction.
		/// </summary>
		private float temperature=0.0f;

		/// <summary>
		/// Maximum proportion of samples acquired during the profile containing signal. 
		/// For active bins near the bottom of the measurement, this number will be close 
		/// to 100. The closer the bins are to the surface the lower the value, because 
		/// more of the samples are empty or contain noise from the shallow water 
		/// reverberation.
		/// There are four.  Order is defined in
		/// <see cref="ComboBeam"/>.
		/// </summary>
		private float[] maximumSignal=new float[4];

		/// <summary>
		/// DAC value applied to the received depth signal.  The DAC value is determined
		/// automatically and can vary as the distance to the bottom of the river changes.
		/// There are four.  Order is defined in
		/// <see cref="ComboBeam"/>.
		/// </summary>
		private float[] dacGain=new float[4];

		/// <summary>
		/// Slope of the best fit line of the accelerometer data.
		/// </summary>
		private Nullable<float> accelSlope=null;

		/// <summary>
		/// Rotation of the best fit line of the accelerometer data.
		/// </summary>
		private Nullable<float> accelRotation=null;
		#endregion
		
		#region Constructors and destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public ComboUltrasonicReading()
		{
		}

		/// <summary>
		/// This constructor copies in the arguments to the local class members
		/// </summary>
		/// <param name="ultraRanges">ranges</param>
		/// <param name="ultraQualities">qualities</param>
		/// <param name="ultraTemperature">temperature</param>
		/// <param name="ultraMaxSignal">maximum signal</param>
		/// <param name="ultraDacGain">dac gain</param>
		public ComboUltrasonicReading(float[] ultraRanges, float[] ultraQualities,
			float ultraTemperature, float[] ultraMaxSignal, float[] ultraDacGain)
		{
			// These assignments go through the properties, so a null array throws
			// ArgumentNullException. The arrays are kept by reference, so the caller's later
			// changes show through.
			Ranges=ultraRanges;
			Qualities=ultraQualities;
			temperature=ultraTemperature;
			MaximumSignal=ultraMaxSignal;
			DacGain=ultraDacGain;
		}

		/// <summary>
		/// This constructor copies in the arguments to the local class members
		/// </summary>
		/// <param name="ultraRanges">ranges</param>
		/// <param name="ultraQualities">qualities</param>
		/// <param name="ultraTemperature">temperature</param>
		/// <param name="ultraMaxSignal">maximum signal</param>
		/// <param name="ultraDacGain">dac gain</param>
		/// <param name="ultraSlope">slope of best fit line of accelerometer data</param>
		/// <param name="ultraRotation">rotation of best fit line of accelerometer data</param>
		public ComboUltrasonicReading(float[] ultraRanges, float[] ultraQualities,
			float ultraTemperature, float[] ultraMaxSignal, float[] ultraDacGain, float ultraSlope, float ultraRotation)
		{
			Ranges=ultraRanges;
			Qualities=ultraQualities;
			temperature=ultraTemperature;
			MaximumSignal=ultraMaxSignal;
			DacGain=ultraDacGain;
			// Only this overload sets the accelerometer values. The other constructors leave them
			// null, which is how a reading without slope and rotation is marked.
			accelSlope=new Nullable<float>(ultraSlope);
			accelRotation=new Nullable<float>(ultraRotation);
		}

		/// <summary>
		/// Create a depth sounder data structure from a byte array.
		/// </summary>
		/// <param name="Data">Byte array containing serialized data from the Combo DVL.</param>
		/// <param name="Offset">Index into the byte array where empirical data values 
		/// should read.</param>
		/// <param name="DataLength">Quantity of bytes to treat as the empirical data in the 
		/// converter.</param>
		public ComboUltrasonicReading(byte[] Data,int Offset,int DataLength)
		{
			// Initialize the values to prepare for parsing the data array
			ranges=new float[4];
			// The arrays are recreated here so that a failed parse never leaves values from a
			// field initializer mixed with partly read data.
			qualities=new float[4];
			temperature=0.0f;
			maximumSignal=new float[4];
			dacGain=new float[4];

			// Create a resource manager to load the localized string message
			ResourceManager MyWorkSpace=new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp",this.GetType().Assembly);

			// Parse the data array

			// Do some error checking first
			if(Data==null)
				// Null byte array passed in
				throw new ArgumentNullException("Data",MyWorkSpace.GetString("YappNullArgument"));
			// An ultrasonic packet is 69 bytes without accelerometer data: 1 leading byte + (4
			// ranges + 4 qualities + 1 temperature + 4 max signals + 4 gains) × 4 = 69. With slope
			// and rotation it is 77, which is 69 + 2 × 4.
			if(DataLength!=69 && DataLength!=77)
				// DataLength doesn't equal the size of the ultrasonic reading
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
			int i;
			// The leading byte is skipped. Each loop reads four beams in ComboBeam order, so the
			// sections must stay in this sequence: ranges, qualities, temperature, max signal,
			// gain.
			int tempOffset=Offset+1;
			for(i=0;i<4;i++)
			{
				ranges[i]=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
				tempOffset+=4;
			}
			for(i=0;i<4;i++)
			{
				qualities[i]=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
				tempOffset+=4;
			}
			// Temperature is a single float between the per-beam blocks, at Offset + 33.
			temperature=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
			tempOffset+=4;
			for(i=0;i<4;i++)
			{
				maximumSignal[i]=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
				tempOffset+=4;
			}
			for(i=0;i<4;i++)
			{
				dacGain[i]=YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset));
				tempOffset+=4;
			}
			// Slope starts at Offset + 69 and rotation at Offset + 73. The 77-byte check above
			// guarantees that both fit.
			if(DataLength==77)
			{
				accelSlope=new Nullable<float>(YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset)));
				tempOffset+=4;
				accelRotation=new Nullable<float>(YappMessenger.ReverseFloat(BitConverter.ToSingle(Data,tempOffset)));
			}
			else
			{
				// A 69-byte packet sets both values to null rather than 0, so callers can tell
				// "not sent" apart from a real zero.
				accelSlope=null;
				accelRotation=null;
			}
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Distance from the downward looking transducer to the bottom measured 
		/// in meters (m).
		/// There are four.  Order is defined in
		/// <see cref="ComboBeam"/>.
		/// </summary>
		public float[] Ranges
		{
			get { return ranges; }
			set 
			{ 
				// A null array is refused so that readers of these properties never have to check
				// for null. Array length is not checked.
				if (value==null)
					// The ranges array passed in is null
					throw new ArgumentNullException("Ultrasonic ranges are null.");
				ranges=value;
			}
		}

		/// <summary>
		/// Percent of samples that passed the depth quality control checks.
		/// There are four.  Order is defined in
		/// <see cref="ComboBeam"/>.
		/// </summary>
		public float[] Qualities
		{
			get { return qualities; }
			set 
			{ 
				if (value==null)
					// The qualities array passed in is null
					throw new ArgumentNullException("Ultrasonic qualities are null.");
				qualities=value;
			}
		}

		/// <summary>
		/// Current water temperature for wave speed correction.
		/// </summary>
		public float Temperature
		{
			get { return temperature; }
			set 
			{ 
				temperature=value;
			}
		}

		/// <summary>
		/// Maximum proportion of samples acquired during the profile containing signal. 
		/// For active bins near the bottom of the measurement, this number will be close 
		/// to 100. The closer the bins are to the surface the lower the value, because 
		/// more of the samples are empty or contain noise from the shallow water 
		/// reverberation.
		/// There are four.  Order is defined in
		/// <see cref="ComboBeam"/>.
		/// </summary>
		public float[] MaximumSignal
		{
			get { return maximumSignal; }
			set 
			{ 
				if (value==null)
					// The maximumSignals array passed in is null
					throw new ArgumentNullException("Ultrasonic maximum signals are null.");
				maximumSignal=value;
			}
		}

		/// <summary>
		/// DAC value applied to the received depth signal.  The DAC value is determined
		/// automatically and can vary as the distance to the bottom of the river changes.
		/// There are four.  Order is defined in
		/// <see cref="ComboBeam"/>.
		/// </summary>
		public float[] DacGain
		{
			get { return dacGain; }
			set 
			{ 
				if (value==null)
					// The dacGains array passed in is null
					throw new ArgumentNullException("Ultrasonic DAC gains are null.");
				dacGain=value;
			}
		}

		/// <summary>
		/// A nullable float value that told the slope of the best fit line
		/// of accelerometer data, if last result was discarded, there is no data.
		/// </summary>
		public Nullable<float> AccelerometerSlope
		{
			// Null means the packet carried no accelerometer data.
			get{return accelSlope;}
			set { accelSlope=value;}
		}

		/// <summary>
		/// A nullable float value that told the rotation angle of the best fit line
		/// of accelerometer data, if last result was discarded, there is no data.
		/// </summary>
		public Nullable<float> AccelerometerRotation
		{
			get{return accelRotation;}
			set {accelRotation=value;}
		}
		#endregion
	}
}
