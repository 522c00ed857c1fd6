using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Summary description for PumpStatus.
	/// </summary>
	[Serializable]
	public class PumpStatus
	{
		/// <summary>
		/// Decoded layout is four ints, MaxPumps current states, MaxPumps previous states, then two
		/// ints: 16 ints, 64 bytes from Offset.
		/// </summary>
		int			allCurrent				= 0;
		int			timeSecs				= 0;
		int			allPrevious				= 0;
		int			timeSecsPrevious		= 0;
		int[]		current					= new int[PumpParameters.MaxPumps];
		int[]		previous				= new int[PumpParameters.MaxPumps];
		int			justChanged				= 0;
		int			qLastTimeSecs			= 0;

		/// <summary>
		/// Create a <see cref="PumpStatus"/> object.
		/// </summary>
		public PumpStatus()
		{
		}

		/// <summary>
		/// Create a <see cref="PumpStatus"/> object.
		/// </summary>
		public PumpStatus( byte[] Data, int Offset )
		{
			try
			{
				int i = Offset;

				// Bit n of this mask is pump n, per the property comment; the per-pump arrays
				// below carry the same state unpacked.
				allCurrent			= BitConverter.ToInt32( Data, i );	i += 4;
				timeSecs			= BitConverter.ToInt32( Data, i );	i += 4;
				allPrevious			= BitConverter.ToInt32( Data, i );	i += 4;
				timeSecsPrevious	= BitConverter.ToInt32( Data, i );	i += 4;

				// Current and previous blocks are each MaxPumps entries long, so changing MaxPumps
				// shifts every field after them.
				for( int j = 0; j < PumpParameters.MaxPumps; j++ )
				{
					current[j] = BitConverter.ToInt32( Data, i );
					i += 4;
				}

				for( int j = 0; j < PumpParameters.MaxPumps; j++ )
				{
					previous[j] = BitConverter.ToInt32( Data, i );
					i += 4;
				}

				justChanged		= BitConverter.ToInt32( Data, i );		i += 4;
				// Read without advancing i because it is the final field.
				qLastTimeSecs	= BitConverter.ToInt32( Data, i );
			}
			catch( Exception e )
			{
				// Any short buffer or bad offset becomes ApplicationException with the original as
				// inner exception.
				throw new ApplicationException( "Error decoding data values for pump status.", e );
			}
		}

		/// <summary>
		/// Gets a flag indicating the current on/off status of the pumps, one bit per pump, 1=ON.
		/// </summary>
		public int AllCurrent
		{
			get { return allCurrent; }
		}

		/// <summary>
		/// Gets the time, in seconds, since the current status began.
		/// </summary>
		public int TimeSeconds
		{
			get { return timeSecs; }
		}

		/// <summary>
		/// Gets the previous pump status.
		/// </summary>
		public int AllPrevious
		{
			get { return allPrevious; }
		}

		/// <summary>
		/// Gets the length of time, in seconds, since the previous status changed.
		/// </summary>
		public int TimeSecondsPrevious
		{
			get { return timeSecsPrevious; }
		}

		/// <summary>
		/// Gets the current statues of the pumps.
		/// </summary>
		public int[] Current
		{
			// Returns the live array rather than a copy.
			get { return current; }
		}

		/// <summary>
		/// Gets the previous status of the pumps.
		/// </summary>
		public int[] Previous
		{
			get { return previous; }
		}

		/// <summary>
		/// Gets a flag indicating the pumps that just changed, one bit per pump.
		/// </summary>
		public int JustChanged
		{
			get { return justChanged; }
		}

		/// <summary>
		/// Gets the length of time since the last change of flow rate into the wet well.
		/// </summary>
		public int QLastTimeSecs
		{
			get { return qLastTimeSecs; }
		}
	}
}
