// PressureReading.cs
using System;
using System.Resources;
using System.Reflection;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Serializable value type holding a depth, a temperature and an optional EPROM version.
	/// </summary>
	[Serializable]
    public struct PressureReading
	{
    #region Private Members

		private float					depth;
		private float					temperature;
		private float					epromVersion;

	#endregion Private Members
    #region Constructors

		/// <summary>
		/// Accepts DataLength 9 (an unread byte at Offset, then floats at Offset+1 and Offset+5) or
		/// 13 (which adds a version float at Offset+9). Any other length throws
		/// ArgumentOutOfRangeException before the array is examined.
		/// </summary>
		public PressureReading(byte[] Data, int Offset, int DataLength)
		{
			// Every field must be assigned before this.GetType() is called below.
			this.depth = 0;
			this.temperature = 0;
			this.epromVersion = 0;
            
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);
			if (Data != null)
			{
				if (DataLength == 9 || DataLength == 13)
				{
					if (Data.GetLength(0) >= DataLength)
					{
						if (Offset >= 0)
						{
							// For example, a 15-byte array with Offset 4 and DataLength 13 leaves
							// 11 bytes, so it throws ArgumentException naming "Offset+DataLength".
							if (Data.GetLength(0) - Offset >= DataLength)
							{
								this.depth = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 1));
								this.temperature = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 5));
								// True only for the 13-byte form; otherwise the version stays 0.
								if(DataLength > 9)
								{
									this.epromVersion = YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 9));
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
        }

		public float Temperature
        {
            get { return this.temperature; }
        }

		public float EpromVersion
        {
            get { return this.epromVersion; }
        }

	#endregion Properties
    } //struct PressureReading
} //namespace GARVOVAN.Profile.Utilities.Communications.Protocol
