using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Pump control settings, including the wet well table.
	/// </summary>
	[Serializable]
	public class PumpParameters
	{
		/// <summary>
		/// Maximum number of pumps a Continental Controller can accommodate.
		/// </summary>
		public const int			MaxPumps				= 4;
		/// <summary>
		/// Maximum number of wet well segments.
		/// </summary>
		public const int			MaxPumpTables			= 16;
		/// <summary>
		/// Maximum number of entries in a table.
		/// </summary>
		public const int			MaxTableEntries			= 15;
		/// <summary>
		/// Size, in bytes, of the wet well table.
		/// </summary>
		internal const int			TableSizeInBytes		= 128;

		/// <summary>
		/// The wire layout is numPumps, wet-well flag, 128-byte wet well table, off level, then
		/// MaxPumps on levels, so 12 + 128 + 16 = 156 bytes in all.
		/// </summary>
		float		levelOff				= 0.0F;
		float[]		levelOn					= new float[MaxPumps];
		int			numPumps				= 0;
		bool		useWetWellLevel			= false;
		WetWellTable	wetWellTable		= new WetWellTable();

		/// <summary>
		/// Create a <see cref="PumpParameters"/> object.
		/// </summary>
		public PumpParameters()
		{
		}

		/// <summary>
		/// Create a <see cref="PumpParameters"/> object.
		/// </summary>
		public PumpParameters( int pumps, float pumpOff, float[] pumpOn, bool UseWetWellLevel, WetWellTable wetWell )
		{
			// A pumpOn array shorter than MaxPumps fills only its leading entries; the rest of
			// levelOn keep their earlier values.
			if( ( pumps < 0 )||( pumps > MaxPumps ) )
				throw new ArgumentOutOfRangeException( "Number of pumps must be between 0 and " + PumpParameters.MaxPumps + "."
				);
			// A null pumpOn throws NullReferenceException here, before the wet well check runs.
			if( pumpOn.Length > MaxPumps )
				throw new Exception( "Must provide up to " + MaxPumps + " pump on levels" );
			if( wetWell == null )
				throw new ArgumentNullException( "Wet well table is null." );

			numPumps		= pumps;
			levelOff		= pumpOff;
			useWetWellLevel	= UseWetWellLevel;
			for( int i = 0; i < pumpOn.Length; i++ )
				levelOn[i]		= pumpOn[i];

			wetWellTable	= wetWell;
		}

		/// <summary>
		/// Create a <see cref="PumpParameters"/> object.
		/// </summary>
		public PumpParameters( byte[] Data, int Offset )
		{
			try
			{
				int i = Offset;

				// Counts and flags arrive as 32-bit floats, not integers; the count is truncated
				// toward zero by the cast and is not range-checked like the setter.
				numPumps			= (int)( BitConverter.ToSingle( Data, i ) );	i += 4;
				// Any non-zero float, including negative or NaN, reads as true.
				useWetWellLevel		= ( BitConverter.ToSingle( Data, i ) == 0.0F ) ? false : true;	i += 4;
				wetWellTable		= new WetWellTable( Data, i );	i += TableSizeInBytes;
				levelOff			= BitConverter.ToSingle( Data, i );	i += 4;
				// Always reads all MaxPumps on levels regardless of numPumps, matching the
				// fixed-size record.
				for( int j = 0; j < MaxPumps; j++ )
				{
					levelOn[j]			= BitConverter.ToSingle( Data, i );
					i += 4;
				}
			}
			catch( Exception e )
			{
				// Any failure, including a buffer too short for the full 156 bytes, surfaces as
				// ApplicationException with the cause as inner exception.
				throw new ApplicationException( "Error decoding data values for pump table.", e );
			}
		}

		/// <summary>
		/// Output the contents of this table as an array of bytes.
		/// </summary>
		public byte[] GetAsByteArray()
		{
			try
			{
				int outputCount		= 0;

				// 12 + 128 + 4 * 4 = 156 bytes, mirroring the byte-array constructor so a round
				// trip keeps the same offsets.
				outputCount		= 12				// nPumps, UseWetWellLevel, levelOff
								+ TableSizeInBytes
								+ PumpParameters.MaxPumps * 4;
				byte[] result = new byte[outputCount];
				int start			= 0;

				// Number of Pumps.
				Array.Copy( BitConverter.GetBytes( (float)numPumps ), 0, result, start, 4 );
				start += 4;

				// Use Wet Well Bit Converter Boolean Value.
				int		wwprLevel		= ( useWetWellLevel ) ? ( 1 ) : ( 0 );
				// The flag is written as float 1.0 or 0.0 to match the decoder's non-zero test.
				Array.Copy( BitConverter.GetBytes( (float)wwprLevel ), 0, result, start, 4 );
				start += 4;
				// Copies exactly TableSizeInBytes; a shorter table array makes Array.Copy throw,
				// which becomes ApplicationException below.
				Array.Copy( wetWellTable.GetAsByteArray(), 0, result, start, TableSizeInBytes );

				start += TableSizeInBytes;

				// levelOff
				Array.Copy( BitConverter.GetBytes( levelOff ), 0, result, start, 4 );	
				start += 4;

				// Pump Levels
				for( int i = 0; i < MaxPumps; i++ )
				{
					Array.Copy( BitConverter.GetBytes( levelOn[i] ), 0, result, start, 4 );	
					start += 4;
				}
				return result;
			}
			catch( Exception e )
			{
				throw new ApplicationException( "Error constructing output array for pump parameters.", e );
			}
		}

		/// <summary>
		/// Get or set the number of pumps.
		/// </summary>
		public int NumPumps
		{
			get { return numPumps; }
			set { 
				if( ( value < 0 )||( value > PumpParameters.MaxPumps ) )
					throw new ArgumentOutOfRangeException( "Number of pumps must be between 0 and " + PumpParameters.MaxPumps + "." );
				numPumps = value;
			}
		}

		/// <summary>
		/// Get or set the pump turn off level.
		/// </summary>
		public float LevelOff
		{
			get { return levelOff; }
			set { levelOff = value; }
		}

		/// <summary>
		/// Get or set the pump         turn on level.
		/// </summary>
		public float[] LevelOn
		{
			// Returns the live array, so callers can change levels without going through the
			// setter's checks.
			get { return levelOn; }
			set { 
				if( value == null )
					throw new ArgumentNullException( "Pump levels on are null." );
				// Shorter arrays overwrite only the leading entries, leaving later pump levels
				// unchanged.
				if( value.Length > MaxPumps )
					throw new Exception( "Must provide up to " + MaxPumps + " pump on levels" );
				for( int i = 0; i < value.Length; i++ )
					levelOn[i] = value[i];
			}
		}

		/// <summary>
		/// Get or set the flag indicating whether or not the controller uses the wet well level to adjust pump on/off levels.
		/// </summary>
		public bool UseWetWellLevel
		{
			get { return useWetWellLevel; }
			set { useWetWellLevel = value; }
		}

		/// <summary>
		/// Get or set the <see cref="WetWellTable"/> values.
		/// </summary>
		public WetWellTable WetWell
		{
			get { return wetWellTable; }
			set { 
				if( value == null )
					throw new ArgumentNullException( "Wet well table is null." );
				wetWellTable = value;
			}
		}
	}
}
