         // AnalogIoReading.cs
using System;
using System.Resources;
using System.Reflection;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Serializable value type holding six analog channel values and an EPROM version, filled only
	/// by the byte-array constructor and exposed through read-only properties.
	/// </summary>
	[Serializable]
	public struct AnalogIoReading
	{
    #region Private Members

		private float					channel0;
		private float					channel1;
		private float					channel2;
		private float					channel3;
		private float					channel4;
		private float					channel5;
		/// <summary>
		/// Stays 0 when the 25-byte form is parsed, because only the 29-byte form carries this
		/// trailing value.
		/// </summary>
		private float					epromVersion;

	#endregion Private Members
    #region Constructors

		/// <summary>
		/// The byte at Offset is never read. The six channels follow as 4-byte floats at Offset+1
		/// through Offset+21, so 25 bytes covers the channels and 29 bytes adds a float at
		/// Offset+25. The checks run in this order: null, allowed DataLength, array length, Offset
		/// sign, then bytes remaining. For example, a 30-byte array with Offset 3 and DataLength 29
		/// leaves 27 bytes and throws ArgumentException.
		/// </summary>
		public AnalogIoReading(byte[] Data, int Offset, int DataLength)
		{
			// A struct constructor must assign every field before calling an instance member such
			// as this.GetType() below, so these zero assignments cannot be dropped.
			this.channel0 = 0;
			this.channel1 = 0;
			this.channel2 = 0;
			this.channel3 = 0;
			this.channel4 = 0;
			this.channel5 = 0;
			this.epromVersion = 0;
            
            // The resource lookup only supplies the exception message texts; it is created before
            // the checks so that every throw branch can use it.
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);
			if (Data != null)
			{
				if (DataLength == 25 || DataLength == 29)
				{
					if (Data.GetLength(0) >= DataLength)
					{
						if (Offset >= 0)
						{
							if (Data.GetLength(0) - Offset >= DataLength)
							{
								// Each raw float read by BitConverter is passed through
								// YappMessenger.ReverseFloat before it is stored.
								this.channel0 = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 1));
								this.channel1 = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 5));
								this.channel2 = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 9));
								this.channel3 = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 13));
								this.channel4 = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 17));
								this.channel5 = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 21));
								// DataLength is already limited to 25 or 29 at this point, so this
								// branch means the 29-byte form.
								if(DataLength > 25)
								{
									this.epromVersion = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 25));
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

		public float Channel0
        {
            get { return this.channel0; }
		}

		public float Channel1
        {
            get { return this.channel1; }
        }

		public float Channel2
        {
            get { return this.channel2; }
        }

		public float Channel3
        {
            get { return this.channel3; }
        }

		public float Channel4
        {
            get { return this.channel4; }
        }

		public float Channel5
        {
            get { return this.channel5; }
        }

		public float EpromVersion
        {
            get { return this.epromVersion; }
        }

	#endregion Properties
    } //struct AnalogIoReading
} //namespace GARVOVAN.Profile.Utilities.Communications.Protocol
