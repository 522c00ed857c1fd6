         // DigitalIoReading.cs
using System;
using System.Resources;
using System.Reflection;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Serializable value type holding one raw digital byte and an optional EPROM version.
	/// </summary>
	[Serializable]
	public struct DigitalIoReading
	{
    #region Private Members

		/// <summary>
		/// Stored exactly as received; no individual bits are decoded here.
		/// </summary>
		private byte					digitalValue;
		private float					epromVersion;

	#endregion Private Members
    #region Constructors

		/// <summary>
		/// Accepts DataLength 2 (an unread byte at Offset plus the value at Offset+1) or 6 (which
		/// adds a float at Offset+2). For example, a 4-byte array with DataLength 6 fails the
		/// array-length check and names Data, before Offset is examined.
		/// </summary>
		public DigitalIoReading(byte[] Data, int Offset, int DataLength)
		{
			// Both fields must be assigned before this.GetType() is called below.
			this.digitalValue = 0;
			this.epromVersion = 0;
            
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);
			if (Data != null)
			{
				if (DataLength == 2 || DataLength == 6)
				{
					if (Data.GetLength(0) >= DataLength)
					{
						if (Offset >= 0)
						{
							if (Data.GetLength(0) - Offset >= DataLength)
							{
								this.digitalValue = Data[Offset + 1];
								// Only the 6-byte form carries a version; for 2 bytes it stays 0.
								if(DataLength > 2)
								{
									this.epromVersion = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 2));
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

		public byte DigitalValue
        {
            get { return this.digitalValue; }
        }

		public float EpromVersion
        {
            get { return this.epromVersion; }
        }

	#endregion Properties
    } //struct DigitalIoReading
} //namespace GARVOVAN.Profile.Utilities.Communications.Protocol
