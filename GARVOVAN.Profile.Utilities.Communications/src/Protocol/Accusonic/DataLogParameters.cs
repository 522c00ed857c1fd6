/*
 * Holds the data-logging setup for two logs, a main log and a scratch log, parsed from 88 bytes
 * laid out as 22 consecutive 32-bit words. Each log has append, stop and status flags, a parameter
 * count, and a variables mask and a path-section mask. Each log also has a record interval, kept
 * both as hours, minutes and seconds and as a total in seconds. The public interval setters keep
 * the two forms in step: setting the hours, minutes or seconds recomputes the total, and setting
 * the total splits it back into the three parts. The fields are internal, so code in the same
 * assembly can assign them directly and bypass that syncing.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Summary description for DataLogParameters.
	/// </summary>
	[ Serializable() ]
	public class DataLogParameters
	{
		/// <summary>
		/// By default the main log is selected, append is on for both logs, and every interval and
		/// count is zero.
		/// </summary>
		internal bool dlpMain = true;
		internal bool dlpLogParameters = false;
		internal bool dlpMainAppend = true;
		internal bool dlpMainStop = false;
		internal bool dlpMainLogStatus = false;
		internal int  dlpMainRecordSeconds = 0;
		internal int  dlpMainRecordMinutes = 0;
		internal int  dlpMainRecordHours = 0;
		/// <summary>
		/// Total record interval in seconds, equal to hours*3600 + minutes*60 + seconds whenever it
		/// was last set through a public setter. The parsing constructor reads it from its own slot
		/// and does not compare it with the three parts.
		/// </summary>
		internal int  dlpMainRecordLogInterval = 0;
		internal int  dlpMainNumberOfParameters = 0;
		internal bool dlpScratchAppend = true;
		internal bool dlpScratchStop = false;
		internal bool dlpScratchLogStatus = false;
		internal int  dlpScratchRecordSeconds = 0;
		internal int  dlpScratchRecordMinutes = 0;
		internal int  dlpScratchRecordHours = 0;
		internal int  dlpScratchRecordLogInterval = 0;
		internal int  dlpScratchNumberOfParameters = 0;
		/// <summary>
		/// The masks are stored as raw integers, and this class gives no meaning to their
		/// individual bits.
		/// </summary>
		internal int dlpMainVariablesMask = 0;
		internal int dlpMainPathSectionMask = 0;
		internal int dlpScratchVariablesMask = 0;
		internal int dlpScratchPathSectionMask = 0;

		public DataLogParameters()
		{
		}

		/// <summary>
		/// Word i of the block, for i from 0 to 21, is read from Offset + 4*i.
		/// </summary>
		public DataLogParameters( byte[] Data, int Offset )
		{
			if( Data.Length < 88 )
				throw new ArgumentException("Invalid data array length.", "Data" );

			if( Offset < 0 || ( Data.Length + Offset ) < ( Offset + 88 ) )
				throw new ArgumentOutOfRangeException( "Offset", Offset, "Invalid offset value." );


			// The first two flags treat any nonzero word as true. The append, stop and status
			// flags of both logs further down are true only when the word is exactly 1.
			this.dlpMain = (BitConverter.ToUInt32( Data, Offset ) != 0u);
			this.dlpLogParameters = (BitConverter.ToUInt32( Data, Offset + 4 ) != 0u);
			this.dlpMainAppend = (BitConverter.ToUInt32( Data, Offset + 8 ) == 1);
			this.dlpMainStop = (BitConverter.ToUInt32( Data, Offset + 12 ) == 1);
			this.dlpMainLogStatus = (BitConverter.ToUInt32( Data, Offset + 16 ) == 1);
			this.dlpMainRecordSeconds = BitConverter.ToInt32( Data, Offset + 20 );
			this.dlpMainRecordMinutes = BitConverter.ToInt32( Data, Offset + 24 );
			this.dlpMainRecordHours = BitConverter.ToInt32( Data, Offset + 28 );
			this.dlpMainRecordLogInterval = BitConverter.ToInt32( Data, Offset + 32 );
			this.dlpMainNumberOfParameters = BitConverter.ToInt32( Data, Offset + 36 );
			this.dlpScratchAppend = (BitConverter.ToInt32( Data, Offset + 40 ) == 1);
			this.dlpScratchStop = (BitConverter.ToInt32( Data, Offset + 44 ) == 1);
			this.dlpScratchLogStatus = (BitConverter.ToInt32( Data, Offset + 48 ) == 1);
			this.dlpScratchRecordSeconds = BitConverter.ToInt32( Data, Offset + 52 );
			this.dlpScratchRecordMinutes = BitConverter.ToInt32( Data, Offset + 56 );
			this.dlpScratchRecordHours = BitConverter.ToInt32( Data, Offset + 60 );
			this.dlpScratchRecordLogInterval = BitConverter.ToInt32( Data, Offset + 64 );
			this.dlpScratchNumberOfParameters = BitConverter.ToInt32( Data, Offset + 68 );
			// The four masks fill the last four words, bytes 72–87 of the block.
			this.dlpMainVariablesMask = BitConverter.ToInt32( Data, Offset + 72 );
			this.dlpMainPathSectionMask = BitConverter.ToInt32( Data, Offset + 76 );
			this.dlpScratchVariablesMask = BitConverter.ToInt32( Data, Offset + 80 );
			this.dlpScratchPathSectionMask = BitConverter.ToInt32( Data, Offset + 84 );
		}


		public bool SelectMain
		{
			get
			{
				return( this.dlpMain );
			}
			set
			{
				this.dlpMain = value;
			}
		}

		public bool LogParameters
		{
			get
			{
				return( this.dlpLogParameters );
			}
			set
			{
				this.dlpLogParameters = value;
			}
		}

		public bool MainAppend
		{
			get
			{
				return( this.dlpMainAppend );
			}
			set
			{
				this.dlpMainAppend = value;
			}
		}

		public bool MainLogStop
		{
			get
			{
				return( this.dlpMainStop );
			}
			set
			{
				this.dlpMainStop = value;
			}
		}

		public bool MainLogStatus
		{
			get
			{
				return( this.dlpMainLogStatus );
			}
			set
			{
				this.dlpMainLogStatus = value;
			}
		}

		public int MainRecordSeconds
		{
			get
			{
				return( this.dlpMainRecordSeconds );
			}
			set
			{
				// Recomputes the total from all three parts: hours 1, minutes 2 and seconds 5 give
				// 3725. The parts are not normalised, so seconds set to 75 stays 75 and adds 75 to
				// the total.
				this.dlpMainRecordSeconds = value;
				this.dlpMainRecordLogInterval = (dlpMainRecordHours * 3600) + 
					(dlpMainRecordMinutes * 60) + dlpMainRecordSeconds;
			}
		}

		public int MainRecordMinutes
		{
			get
			{
				return( this.dlpMainRecordMinutes );
			}
			set
			{
				this.dlpMainRecordMinutes = value;
				this.dlpMainRecordLogInterval = (dlpMainRecordHours * 3600) + 
					(dlpMainRecordMinutes * 60) + dlpMainRecordSeconds;
			}
		}

		public int MainRecordHours
		{
			get
			{
				return( this.dlpMainRecordHours );
			}
			set
			{
				this.dlpMainRecordHours = value;
				this.dlpMainRecordLogInterval = (dlpMainRecordHours * 3600) + 
					(dlpMainRecordMinutes * 60) + dlpMainRecordSeconds;
			}
		}

		public int MainRecordLogInterval
		{
			get
			{
				return( this.dlpMainRecordLogInterval );
			}
			set
			{
				this.dlpMainRecordLogInterval = value;
				// Splits the total: 3725 gives hours 1, minutes (3725 % 3600) / 60 = 2 and seconds
				// 3725 % 60 = 5. C# division and remainder truncate toward zero, so a negative
				// total such as -65 gives hours 0, minutes -1 and seconds -5.
				this.dlpMainRecordHours = this.dlpMainRecordLogInterval / 3600;
				this.dlpMainRecordMinutes = (this.dlpMainRecordLogInterval % 3600) / 60;
				this.dlpMainRecordSeconds = (this.dlpMainRecordLogInterval % 60);
			}
		}

		public int MainNumberOfParameters
		{
			get
			{
				return( this.dlpMainNumberOfParameters );
			}
			set
			{
				this.dlpMainNumberOfParameters = value;
			}
		}

		public bool ScratchAppend
		{
			get
			{
				return( this.dlpScratchAppend );
			}
			set
			{
				this.dlpScratchAppend = value;
			}
		}

		public bool ScratchLogStop
		{
			get
			{
				return( this.dlpScratchStop );
			}
			set
			{
				this.dlpScratchStop = value;
			}
		}

		public bool ScratchLogStatus
		{
			get
			{
				return( this.dlpScratchLogStatus );
			}
			set
			{
				this.dlpScratchLogStatus = value;
			}
		}

		public int ScratchRecordSeconds
		{
			get
			{
				return( this.dlpScratchRecordSeconds );
			}
			set
			{
				this.dlpScratchRecordSeconds = value;
				// Recomputes the scratch log's total the same way as the main log's, so hours 0,
				// minutes 10 and seconds 0 give 600.
				this.dlpScratchRecordLogInterval = (dlpScratchRecordHours * 3600) + 
					(dlpScratchRecordMinutes * 60) + dlpScratchRecordSeconds;
			}
		}

		public int ScratchRecordMinutes
		{
			get
			{
				return( this.dlpScratchRecordMinutes );
			}
			set
			{
				this.dlpScratchRecordMinutes = value;
				this.dlpScratchRecordLogInterval = (dlpScratchRecordHours * 3600) + 
					(dlpScratchRecordMinutes * 60) + dlpScratchRecordSeconds;
			}
		}

		public int ScratchRecordHours
		{
			get
			{
				return( this.dlpScratchRecordHours );
			}
			set
			{
				this.dlpScratchRecordHours = value;
				this.dlpScratchRecordLogInterval = (dlpScratchRecordHours * 3600) + 
					(dlpScratchRecordMinutes * 60) + dlpScratchRecordSeconds;
			}
		}

		public int ScratchRecordLogInterval
		{
			get
			{
				return( this.dlpScratchRecordLogInterval );
			}
			set
			{
				this.dlpScratchRecordLogInterval = value;
				// Splits the total the same way as MainRecordLogInterval does: 7200 gives 2 hours,
				// 0 minutes and 0 seconds.
				this.dlpScratchRecordHours = this.dlpScratchRecordLogInterval / 3600;
				this.dlpScratchRecordMinutes = (this.dlpScratchRecordLogInterval % 3600) / 60;
				this.dlpScratchRecordSeconds = (this.dlpScratchRecordLogInterval % 60);
			}
		}

		public int ScratchNumberOfParameters
		{
			get
			{
				return( this.dlpScratchNumberOfParameters );
			}
			set
			{
				this.dlpScratchNumberOfParameters = value;
			}
		}


		/// <summary>
		/// None of the mask setters checks its range; each value goes straight into its field.
		/// </summary>
		public int MainVariablesMask
		{
			get
			{
				return( this.dlpMainVariablesMask );
			}
			set
			{
				this.dlpMainVariablesMask = value;
			}
		}

		public int MainPathSectionMask 
		{
			get
			{
				return( this.dlpMainPathSectionMask );
			}
			set
			{
				this.dlpMainPathSectionMask = value;
			}
		}

		public int ScratchVariablesMask
		{
			get
			{
				return( this.dlpScratchVariablesMask );
			}
			set
			{
				this.dlpScratchVariablesMask = value;
			}
		}

		public int ScratchPathSectionMask
		{
			get
			{
				return( this.dlpScratchPathSectionMask );
			}
			set
			{
				this.dlpScratchPathSectionMask = value;
			}
		}



	}
}
