// SamplerTime.cs
using System;
using System.Text;
using System.Resources;
using System.Reflection;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Serializable value type holding a start time and an end time, each decoded from seconds
	/// added to 1970-01-01.
	/// </summary>
	[Serializable]
	public struct SamplerTime
	{
    #region Private Members

		private DateTime				startTime;
		private DateTime				endTime;

	#endregion Private Members

    #region Constructors

		/// <summary>
		/// Reads exactly 8 bytes starting at Offset with no tag byte: start seconds at Offset and
		/// end seconds at Offset+4.
		/// </summary>
		public SamplerTime(byte[] Data, int Offset)
		{
			// Both fields are set to the base date first, both to satisfy the struct rules before
			// this.GetType() and because the decoded seconds are added to them.
			this.startTime = new DateTime(1970, 1, 1);
			this.endTime = new DateTime(1970, 1, 1);
            
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);
			if (Data != null)
			{
				if (Data.GetLength(0) >= 8)
				{
					if (Offset >= 0 && Data.GetLength(0) >= Offset + 8)
					{
						// For example, a seconds value of 3600 gives 1970-01-01 01:00 once it is
						// added to the base.
						this.startTime = this.startTime.Add(new TimeSpan(0, 0, 0, (int)YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset))));
						this.endTime = this.endTime.Add(new TimeSpan(0, 0, 0, (int)YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset + 4))));
					}
					else
					{
						// Uses the YappInvalidOffset message text, where the other readings use
						// YappInvalidArgument.
						throw new ArgumentException(rm.GetString("YappInvalidOffset"),"Offset");
					}
				}
				else
				{
					throw new ArgumentException(rm.GetString("YappArrayLength"),"Data");
				}
			}
			else
			{
				throw new ArgumentNullException("Data",rm.GetString("YappNullArgument"));
			}
        }
	#endregion Constructors
    #region Properties

		public DateTime StartTime
        {
            get { return this.startTime; }
		}

		public DateTime EndTime
        {
            get { return this.endTime; }
        }

	#endregion Properties
    } //struct SamplerTime
} //namespace GARVOVAN.Profile.Utilities.Communications.Protocol
