// SystemStatus.cs
using System;
using System.Resources;
using System.Reflection;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Serializable value type holding device counters, checksums, timestamps, a five-entry fault
	/// queue and four task-reset bytes, decoded from one of three block sizes.
	/// </summary>
	[Serializable]
	public struct SystemStatus
	{
    #region Private Members

		/// <summary>
		/// Records which of the three forms (23, 62 or 66 bytes) was parsed.
		/// </summary>
		private ushort					dataLength;
		private ulong					totalWakeups;
		private DateTime				nextScheduledWakeup;
		private ushort					totalAbnormalResets;
		private ushort					samplerWaitLeft;
		private byte					cacheSlotsUsed;
    	private ushort					lastBasicFaultLine;
    	private ushort					downloadedBasicCrc;
    	private ushort					currentBasicCrc;
		private ushort					epromChecksum;
		private ushort					postponedWakeups;
		private DateTime				lastActivate;
		/// <summary>
		/// Always holds five entries; they are filled from the block only for the 62-byte and
		/// 66-byte forms.
		/// </summary>
		private BasicFault[]			basicFaults;
		private byte[]					taskResets;

	#endregion Private Members
    #region Constructors

		/// <summary>
		/// The block starts at Offset with no tag byte. The first 23 bytes hold the counters; 62
		/// adds the last-activate seconds at +23 and five 7-byte faults from +27; 66 adds four
		/// reset bytes at +62.
		/// </summary>
		public SystemStatus(byte[] Data, int Offset, int DataLength)
		{
			this.dataLength = 0;
			this.totalWakeups = 0;
			this.nextScheduledWakeup = new DateTime(1970, 1, 1);
			this.totalAbnormalResets = 0;
			this.samplerWaitLeft = 0;
			this.cacheSlotsUsed = 0;
			this.lastBasicFaultLine = 0;
			this.downloadedBasicCrc = 0;
			this.currentBasicCrc = 0;
			this.epromChecksum = 0;
			this.postponedWakeups = 0;
			this.lastActivate = new DateTime(1970, 1, 1);
			// For the 23-byte form these stay default(BasicFault), whose timestamp is
			// DateTime.MinValue rather than 1970.
			this.basicFaults = new BasicFault[5];
			// Stays all zero unless the 66-byte form is parsed.
			this.taskResets = new byte[4];

            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);
			if (Data != null)
			{
				// An unsupported length throws ArgumentException naming DataLength, not
				// ArgumentOutOfRangeException as the reading types do.
				if(DataLength == 23 || DataLength == 62 || DataLength == 66)
				{
					if (Data.GetLength(0) >= DataLength)
					{
						if (Offset >= 0 && Data.GetLength(0) >= Offset + DataLength)
						{
							this.dataLength = (ushort)DataLength;
							this.totalWakeups = YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset));
							// The seconds value goes through ReverseLong, is cast to int and is
							// added to 1970-01-01, the same way as in BasicFault.
							this.nextScheduledWakeup = this.nextScheduledWakeup.Add(new TimeSpan(0, 0, 0, (int)YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset + 4))));
							this.totalAbnormalResets = YappMessenger.ReverseShort(BitConverter.ToUInt16(Data, Offset + 8));
							this.samplerWaitLeft = YappMessenger.ReverseShort(BitConverter.ToUInt16(Data, Offset + 10));
							this.cacheSlotsUsed = Data[Offset + 12];
							this.lastBasicFaultLine = YappMessenger.ReverseShort(BitConverter.ToUInt16(Data, Offset + 13));
							this.downloadedBasicCrc = YappMessenger.ReverseShort(BitConverter.ToUInt16(Data, Offset + 15));
							this.currentBasicCrc = YappMessenger.ReverseShort(BitConverter.ToUInt16(Data, Offset + 17));
							this.epromChecksum = YappMessenger.ReverseShort(BitConverter.ToUInt16(Data, Offset + 19));
							this.postponedWakeups = YappMessenger.ReverseShort(BitConverter.ToUInt16(Data, Offset + 21));
							// True for both 62 and 66; only 66 continues into the task-reset
							// bytes.
							if(DataLength > 23)
							{
								this.lastActivate = this.lastActivate.Add(new TimeSpan(0,
									0,
									0,
									(int)YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset + 23))));
								// Fault i starts at Offset + 27 + 7 × i, so the fifth ends at
								// Offset+62. Each BasicFault constructor checks its own seven-byte
								// range again.
								for(int i = 0; i < 5; i++)
								{
									this.basicFaults[i] = new BasicFault(Data, Offset + 27 + (i * 7));
								}
								if(DataLength == 66)
								{
									for(int i = 0; i < 4; i++)
									{
										// The reset bytes are copied one by one from Offset+62
										// through Offset+65.
										this.taskResets[i] = Data[Offset + 62 +i];
									}
								}
							}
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
					throw new ArgumentException(rm.GetString("YappArrayLength"), "DataLength");
				}
			}
			else
			{
				throw new ArgumentNullException("Data",rm.GetString("YappNullArgument"));
			}
        }

	#endregion Constructors

    #region Properties

		public int TotalWakeups
        {
            get { return (int)this.totalWakeups; }
		}

		public DateTime NextScheduledWakeup
        {
            get { return this.nextScheduledWakeup; }
		}

		public int TotalAbnormalResets
        {
            get { return (int)this.totalAbnormalResets; }
		}

		public int SamplerWaitLeft
        {
            get { return (int)this.samplerWaitLeft; }
		}

		public int CacheSlotsUsed
        {
            get { return (int)this.cacheSlotsUsed; }
		}

		public int LastBasicFaultLine
        {
            get { return (int)this.lastBasicFaultLine; }
		}

		public ushort DownloadedBasicCrc
        {
            get { return this.downloadedBasicCrc; }
		}

		public ushort CurrentBasicCrc
        {
            get { return this.currentBasicCrc; }
		}

		public ushort EpromChecksum
        {
            get { return this.epromChecksum; }
		}

		public int PostponedWakeups
        {
            get { return (int)this.postponedWakeups; }
		}

		public DateTime LastActivate
        {
            get { return this.lastActivate; }
		}

		/// <summary>
		/// Returns the stored array itself, not a copy.
		/// </summary>
		public BasicFault[] BasicFaultQueue
        {
            get { return this.basicFaults; }
		}

		public byte[] TaskResets
        {
            get { return this.taskResets; }
		}

	#endregion Properties
    } //struct SystemStatus
} //namespace GARVOVAN.Profile.Utilities.Communications.Protocol
