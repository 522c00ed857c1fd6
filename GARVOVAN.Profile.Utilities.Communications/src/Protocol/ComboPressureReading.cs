         // ComboPressureReading.cs
using System;
using System.Resources;
using System.Reflection;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Reference type, unlike the struct readings, with settable properties so that it can also be
	/// built from values in code.
	/// </summary>
	[Serializable]
	public class ComboPressureReading
	{
    #region Private Members

		/// <summary>
		/// Both fields stay 0 when the object is made with the parameterless constructor.
		/// </summary>
		private float depth = 0.0f;
		private float quality = 0.0f;

	#endregion Private Members
    #region Constructors

        public ComboPressureReading()
		{
        }

        public ComboPressureReading(float pressureDepth, float pressureQuality)
		{
			depth		= pressureDepth;
			quality		= pressureQuality;
        }

		/// <summary>
		/// Accepts only DataLength 9: an unread byte at Offset followed by two 4-byte floats. The
		/// checks run in the same order as in the other readings: null, length, array size, Offset
		/// sign, then bytes remaining.
		/// </summary>
		public ComboPressureReading(byte[] Data, int Offset, int DataLength)
		{
			this.depth = 0;
			this.quality = 0;
            
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);
			if (Data != null)
			{
				if (DataLength == 9)
				{
					if (Data.GetLength(0) >= DataLength)
					{
						if (Offset >= 0)
						{
							// Compares the bytes left after Offset with DataLength. For example, a
							// 20-byte array with Offset 12 leaves 8 bytes, which is less than 9,
							// so it throws.
							if (Data.GetLength(0) - Offset >= DataLength)
							{
								//Combo pressure format returns "P":f4:f4
								this.depth = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 1));
								// Like depth, the quality float is passed through
								// YappMessenger.ReverseFloat after BitConverter reads it.
								this.quality = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 5));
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

		/// <summary>
		/// The setters let callers overwrite parsed values without any check.
		/// </summary>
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

	#endregion Properties
    } //class ComboPressureReading
} //namespace GARVOVAN.Profile.Utilities.Communications.Protocol
