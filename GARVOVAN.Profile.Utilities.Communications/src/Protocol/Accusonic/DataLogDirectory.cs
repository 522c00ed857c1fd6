/*
 * Turns a 76-byte device record describing the data logs into a read-only object. The byte-array
 * constructor reads every field at a fixed position from Offset, so the directory can be parsed
 * out of a larger buffer; the default constructor leaves every value zero. The main log and the
 * scratch log are each described by a block of eight words in the same order, the scratch block
 * starting 32 bytes after the main one. The properties only return what the constructor stored,
 * and no public member changes a field afterwards.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Summary description for DataLogDirectory.
	/// </summary>
	public class DataLogDirectory
	{
		/// <summary>
		/// Holds the 64-bit data file length, assembled from the two 32-bit words at Offset and
		/// Offset + 4.
		/// </summary>
		internal ulong dldDataFileLength = 0;
		internal uint  dldParamFileLength = 0;
		internal int   dldMainTotalLogRecords = 0;
		internal int   dldMainTotalLogPeriod = 0;
		internal int   dldMainTotalLogMonths = 0;
		internal int   dldMainTotalLogDays = 0;
		internal int   dldMainTotalLogHours = 0;
		internal int   dldMainCurrentLogMonths = 0;
		internal int   dldMainCurrentLogDays = 0;
		internal int   dldMainCurrentLogHours = 0;
		internal int   dldScratchTotalLogRecords = 0;
		internal int   dldScratchTotalLogPeriod = 0;
		internal int   dldScratchTotalLogMonths = 0;
		internal int   dldScratchTotalLogDays = 0;
		internal int   dldScratchTotalLogHours = 0;
		internal int   dldScratchCurrentLogMonths = 0;
		internal int   dldScratchCurrentLogDays = 0;
		internal int   dldScratchCurrentLogHours = 0;
		/// <summary>
		/// Taken from a single byte, so the value is 0 to 255 whatever the surrounding word holds.
		/// </summary>
		internal int   dldMainNumParams = 0;


		public DataLogDirectory()
		{
		}

		/// <summary>
		/// The directory is 76 bytes of 4-byte little-endian fields, except the parameter count
		/// taken from a single byte.
		/// </summary>
		public DataLogDirectory( byte[] Data, int Offset )
		{
			if( Data.Length < 76 )
				throw new ArgumentException("Invalid data array length.", "Data" );

			if( Offset < 0 || ( Data.Length + Offset ) < ( Offset + 76 ) )
				throw new ArgumentOutOfRangeException( "Offset", Offset, "Invalid offset value." );

			// This reads index 14 relative to Offset, and overlaps a byte of the main record
			// count.
			this.dldMainNumParams = Data[ Offset + 14 ];

			// The data file length spans two 32-bit words, low word first, combined into a 64-bit
			// value.
			ulong u1 = BitConverter.ToUInt32( Data, Offset );
			// Widening to ulong before the shift is needed: on a uint, C# masks the shift count to
			// five bits, so << 32 would shift by zero and add the high word unshifted.
			ulong u2 = BitConverter.ToUInt32( Data, Offset + 4 );
			// For example, low 0x10 and high 0x1 give 0x1_0000_0010.
			this.dldDataFileLength = u1 + (u2 << 32);

			// Read as unsigned, so a word of 0xFFFFFFFF gives 4294967295 rather than -1.
			this.dldParamFileLength = BitConverter.ToUInt32( Data, Offset + 8 );
			// Main-log block: eight signed words from Offset + 12 to Offset + 40. The record total
			// and period come first, then total months, days and hours, then current months, days
			// and hours.
			this.dldMainTotalLogRecords = BitConverter.ToInt32( Data, Offset + 12 );
			this.dldMainTotalLogPeriod = BitConverter.ToInt32( Data, Offset + 16 );
			this.dldMainTotalLogMonths = BitConverter.ToInt32( Data, Offset + 20 );
			this.dldMainTotalLogDays = BitConverter.ToInt32( Data, Offset + 24 );
			this.dldMainTotalLogHours = BitConverter.ToInt32( Data, Offset + 28 );
			this.dldMainCurrentLogMonths = BitConverter.ToInt32( Data, Offset + 32 );
			this.dldMainCurrentLogDays = BitConverter.ToInt32( Data, Offset + 36 );
			this.dldMainCurrentLogHours = BitConverter.ToInt32( Data, Offset + 40 );
			// Scratch-log block: the same eight fields in the same order, each 32 bytes after its
			// main-log counterpart. For example, scratch total days is at 56 and main total days
			// is at 24.
			this.dldScratchTotalLogRecords = BitConverter.ToInt32( Data, Offset + 44 );
			this.dldScratchTotalLogPeriod = BitConverter.ToInt32( Data, Offset + 48 );
			this.dldScratchTotalLogMonths = BitConverter.ToInt32( Data, Offset + 52 );
			this.dldScratchTotalLogDays = BitConverter.ToInt32( Data, Offset + 56 );
			this.dldScratchTotalLogHours = BitConverter.ToInt32( Data, Offset + 60 );
			this.dldScratchCurrentLogMonths = BitConverter.ToInt32( Data, Offset + 64 );
			this.dldScratchCurrentLogDays = BitConverter.ToInt32( Data, Offset + 68 );
			this.dldScratchCurrentLogHours = BitConverter.ToInt32( Data, Offset + 72 );
		}


		/// <summary>
		/// The directory values are read-only because they describe device state, not settings.
		/// </summary>
		public ulong DataFileLength
		{
			get
			{
				return( this.dldDataFileLength );
			}
		}

		public uint ParameterFileLength
		{
			get
			{
				return( this.dldParamFileLength );
			}
		}

		public int MainTotalLogRecords
		{
			get
			{
				return( this.dldMainTotalLogRecords );
			}
		}

		public int MainTotalLogPeriod
		{
			get
			{
				return( this.dldMainTotalLogPeriod );
			}
		}

		public int MainTotalLogMonths
		{
			get
			{
				return( this.dldMainTotalLogMonths );
			}
		}

		public int MainTotalLogDays
		{
			get
			{
				return( this.dldMainTotalLogDays );
			}
		}

		public int MainTotalLogHours
		{
			get
			{
				return( this.dldMainTotalLogHours );
			}
		}

		public int MainCurrentLogMonths
		{
			get
			{
				return( this.dldMainCurrentLogMonths );
			}
		}

		public int MainCurrentLogDays
		{
			get
			{
				return( this.dldMainCurrentLogDays );
			}
		}

		public int MainCurrentLogHours
		{
			get
			{
				return( this.dldMainCurrentLogHours );
			}
		}

		public int ScratchTotalLogRecords
		{
			get
			{
				return( this.dldScratchTotalLogRecords );
			}
		}

		public int ScratchTotalLogPeriod
		{
			get
			{
				return( this.dldScratchTotalLogPeriod );
			}
		}

		public int ScratchTotalLogMonths
		{
			get
			{
				return( this.dldScratchTotalLogMonths );
			}
		}

		public int ScratchTotalLogDays
		{
			get
			{
				return( this.dldScratchTotalLogDays );
			}
		}

		public int ScratchTotalLogHours
		{
			get
			{
				return( this.dldScratchTotalLogHours );
			}
		}

		public int ScratchCurrentLogMonths
		{
			get
			{
				return( this.dldScratchCurrentLogMonths );
			}
		}

		public int ScratchCurrentLogDays
		{
			get
			{
				return( this.dldScratchCurrentLogDays );
			}
		}

		public int ScratchCurrentLogHours
		{
			get
			{
				return( this.dldScratchCurrentLogHours );
			}
		}

		/// <summary>
		/// Always 0 to 255 when built from data, because it comes from one byte.
		/// </summary>
		public int MainNumberOfParameters
		{
			get
			{
				return( this.dldMainNumParams );
			}
		}


	}
}
