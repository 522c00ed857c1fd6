         // ComboUpwardUltrasonicReading.cs
using System;
using System.Resources;
using System.Reflection;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Reference type holding five ultrasonic floats plus optional accelerometer slope and
	/// rotation.
	/// </summary>
	[Serializable]
	public class ComboUpwardUltrasonicReading
	{
    #region Private Members

		private float					depth = 0.0f;
		private float					quality = 0.0f;
		private float					temperature = 0.0f;
		private float					dacGain = 0.0f;
		private float					maximumSignal = 0.0f;
        /// <summary>
        /// Null means no accelerometer data was supplied. Both values stay null for the
        /// parameterless and five-value constructors and for the 21-byte form.
        /// </summary>
        private Nullable<float>         accelSlope = null;
        private Nullable<float>         accelRotation = null;

	#endregion Private Members
    #region Constructors

		public ComboUpwardUltrasonicReading()
		{
        }

        /// <summary>
        /// The parameter order is depth, temperature, max signal, quality, DAC gain, which differs
        /// from the byte layout (depth, quality, temperature, max signal, DAC gain), so positional
        /// callers must follow this signature.
        /// </summary>
        public ComboUpwardUltrasonicReading(float ultraDepth, float ultraTemperature, 
			float ultraMaxSignal, float ultraQuality, float ultraDacGain, float ultraSlope, 
			float ultraRotation)
		{
			depth		    = ultraDepth;
			quality		    = ultraQuality;
			temperature	    = ultraTemperature;
			maximumSignal   = ultraMaxSignal;
			dacGain		    = ultraDacGain;
            accelSlope      = ultraSlope;
            accelRotation   = ultraRotation;
        }
        
		/// <summary>
		/// Uses the same order as the seven-value constructor; the accelerometer values are left
		/// null.
		/// </summary>
		public ComboUpwardUltrasonicReading(float ultraDepth, float ultraTemperature, 
			float ultraMaxSignal, float ultraQuality, float ultraDacGain)
		{
			depth		    = ultraDepth;
			quality		    = ultraQuality;
			temperature	    = ultraTemperature;
			maximumSignal   = ultraMaxSignal;
			dacGain		    = ultraDacGain;
        }

		/// <summary>
		/// Accepts DataLength 21 or 29. Both forms start with an unread byte at Offset followed by
		/// five floats, and the 29-byte form adds slope at Offset+21 and rotation at Offset+25.
		/// </summary>
		public ComboUpwardUltrasonicReading(byte[] Data, int Offset, int DataLength)
		{
			// The accelerometer fields are not reset here, so they keep their null initializers
			// unless the 29-byte branch sets them.
			this.depth = 0;
			this.quality = 0;
			this.temperature = 0;
			this.maximumSignal = 0;
			this.dacGain = 0;
            
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);
			if (Data != null)
			{
				if (DataLength == 21 || DataLength == 29)
				{
					if (Data.GetLength(0) >= DataLength)
					{
						if (Offset >= 0)
						{
							if (Data.GetLength(0) - Offset >= DataLength)
							{
								//ComboUpwardUltrasonic format returns "U":f4:f4:f4:f4:f4
								this.depth          = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 1));
								this.quality        = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 5));
								this.temperature    = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 9));
								this.maximumSignal  = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 13));
								this.dacGain        = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 17));
                                // Only the 29-byte form has the two extra floats; for 21 bytes,
                                // reading Offset+21 could run past the checked range.
                                if (DataLength == 29)
                                {
                                    this.accelSlope     = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 21));
                                    this.accelRotation  = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 25));
                                }
							}
							else
							{
								throw new ArgumentException(rm.GetString("YappInvalidArgument"),"Offset+DataLength" );
							}
						}
						else
						{
							throw new ArgumentOutOfRangeException("Offset" ,rm.GetString("YappInvalidArgument"));
						}
					}
					else
					{
						throw new ArgumentException(rm.GetString("YappArrayLength"),"Data");
					}
				}
				else
				{
					throw new ArgumentOutOfRangeException("DataLength", rm.GetString("YappInvalidArgument"));
				}
			}
			else
			{
				throw new ArgumentNullException("Data",rm.GetString("YappNullArgument"));
			}
        }

	#endregion Constructors
    #region Properties
    
		public float Depth
		{
			get { return this.depth; }
			set { this.depth = value; }
		}
		
        public float Quality
		{
			get { return this.quality; }
			set { this.quality = value; }
        }
        
        public float Temperature
		{
			get { return this.temperature; }
			set { this.temperature = value; }
        }
        
        public float MaximumSignal
		{
			get { return this.maximumSignal; }
			set { this.maximumSignal = value; }
        }
        
        public float DacGain
		{
			get { return this.dacGain; }
			set { this.dacGain = value; }
        }
        
        /// <summary>
        /// Callers must check HasValue, because readings without accelerometer data leave this null
        /// rather than 0.
        /// </summary>
        public Nullable<float> AccelerometerSlope
		{
			get { return this.accelSlope; }
			set { this.accelSlope = value; }
        }

        public Nullable<float> AccelerometerRotation
		{
			get { return this.accelRotation; }
			set { this.accelRotation = value; }
		}

	#endregion Properties
    } //class ComboUpwardUltrasonicReading
} //namespace GARVOVAN.Profile.Utilities.Communications.Protocol
