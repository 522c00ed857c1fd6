         // BasicFault.cs
using System;
using System.Resources;
using System.Reflection;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// Seven-byte fault record holding a code, a line number and a timestamp; SystemStatus parses
    /// five of them back to back.
    /// </summary>
    [Serializable]
	public struct BasicFault
	{
    #region Private Members

		private byte					faultCode;
		private ushort					lineNumber;
		private DateTime				timeStamp;

	#endregion Private Members

	#region Constructors

		/// <summary>
		/// The record starts directly at Offset with no leading tag byte: the code byte at Offset,
		/// a 16-bit line number at Offset+1, and a 32-bit seconds count at Offset+3.
		/// </summary>
		public BasicFault(byte[] Data, int Offset)
		{
			this.faultCode = 0;
			this.lineNumber = 0;
			// Serves as the base for the decoded seconds; for example, a value of 86400 yields
			// midnight on 1970-01-02.
			this.timeStamp = new DateTime(1970, 1, 1);
            
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);
			if (Data != null)
			{
				if (Data.GetLength(0) >= 7)
				{
					// Offset must leave seven bytes in the array; with a 40-byte array, the
					// largest accepted Offset is 33.
					if (Offset >= 0 && Data.GetLength(0) >= Offset + 7)
					{
						this.faultCode = Data[Offset];
						this.lineNumber = YappMessenger.ReverseShort(BitConverter.ToUInt16(Data, Offset + 1));
						// The seconds count goes through YappMessenger.ReverseLong and is cast to
						// int before the TimeSpan is built.
						TimeSpan delta = new TimeSpan(0, 0, 0, (int)YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset + 3)));
						timeStamp = timeStamp.Add(delta);
					}
					else
					{
						throw new ArgumentException(rm.GetString("YappInvalidArgument"), "Offset");
					}
				}
				else
				{
					throw new ArgumentException(rm.GetString("YappArrayLength"), "Data");
				}
			}
			else
			{
				throw new ArgumentNullException("Data", rm.GetString("YappNullArgument"));
			}
		}

	#endregion Constructors

    #region Properties

		/// <summary>
		/// Returns the stored byte widened to int, so the result is always between 0 and 255.
		/// </summary>
		public int FaultCode
        {
            get { return this.faultCode; }
		}

		public int LineNumber
        {
            get { return this.lineNumber; }
		}

		public DateTime TimeStamp
        {
            get { return this.timeStamp; }
		}

	#endregion Properties
    } //struct BasicFault
} //namespace GARVOVAN.Profile.Utilities.Communications.Protocol
