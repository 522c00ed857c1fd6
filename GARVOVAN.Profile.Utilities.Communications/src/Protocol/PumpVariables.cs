using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Status variables used in control of wet well related pumps.
	/// </summary>
	[Serializable]
	public class PumpVariables
	{
		/// <summary>
		/// Decoded layout is two levels, MaxPumps rates, inflow and outflow: 8 floats, 32 bytes
		/// from Offset.
		/// </summary>
		float		wetWellLevel			= 0.0F;
		float		wetWellLevelPrevious	= 0.0F;
		float[]		pumpRateMGD				= new float[PumpParameters.MaxPumps];
		float		qWetWellIn				= 0.0F;
		float		qPumpOut				= 0.0F;

		/// <summary>
		/// Create a <see cref="PumpVariables"/> object.
		/// </summary>
		public PumpVariables()
		{
		}

		/// <summary>
		/// Create a <see cref="PumpVariables"/> object.
		/// </summary>
		public PumpVariables( byte[] Data, int Offset )
		{
			try
			{
				int i = Offset;

				wetWellLevel		= BitConverter.ToSingle( Data, i ); i+= 4;
				wetWellLevelPrevious = BitConverter.ToSingle( Data, i ); i+= 4;

				for( int j = 0; j < PumpParameters.MaxPumps; j++ )
				{
					pumpRateMGD[j] = BitConverter.ToSingle( Data, i );
					i += 4;
				}

				qWetWellIn			= BitConverter.ToSingle( Data, i );	i += 4;
				// The last field does not advance i because nothing follows it.
				qPumpOut			= BitConverter.ToSingle( Data, i );
			}
			catch( Exception e )
			{
				// A buffer shorter than 32 bytes past Offset surfaces here as
				// ApplicationException.
				throw new ApplicationException( "Error decoding data values for pump variables.", e );
			}
		}

		/// <summary>
		/// Get the current level in the wet well as a percentage.
		/// </summary>
		public float WetWellLevel
		{
			get { return wetWellLevel; }
		}

		/// <summary>
		/// Get the previous wet well level percentage.
		/// </summary>
		public float WetWellLevelPrevious
		{
			get { return wetWellLevelPrevious; }
		}

		/// <summary>
		/// Get the instantaneous pumping rates, in millions of gallons per day.
		/// </summary>
		public float[] PumpRates
		{
			// Returns the live array; changes by callers affect this object.
			get { return pumpRateMGD; }
		}

		/// <summary>
		/// Get the flow rate into the wet well from upstream wastewater systems, in millions of gallons per day.
		/// </summary>
		public float QWetWellIn
		{
			get { return qWetWellIn; }
		}

		/// <summary>
		/// Get the total flow out of the active pumps.
		/// </summary>
		public float QPumpOut
		{
			get { return qPumpOut; }
		}
	}
}
