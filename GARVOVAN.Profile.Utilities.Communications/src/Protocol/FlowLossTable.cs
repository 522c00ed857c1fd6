using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Flow Loss/Leak Detection Table structure.
	/// </summary>
	[Serializable]
	public class FlowLossTable
	{
		/// <summary>
		/// Four 96-entry float arrays (384 bytes each) followed by three floats give 4 * 384 + 12 =
		/// 1548 bytes.
		/// </summary>
		float[] recordedFlowSegs		= new float[96];
		float[] filteredFlowSegs		= new float[96];
		float[] upperThresholdSegs		= new float[96];
		float[] lowerThresholdSegs		= new float[96];
		float currentSegPointer			= 0.0F;
		float primeFlag					= 0.0F;
		float currentAvgFlow			= 0.0F;

		/// <summary>
		/// Create an empty <see cref="FlowLossTable"/>.
		/// </summary>
		public FlowLossTable()
		{
		}

		/// <summary>
		/// Create a populated <see cref="FlowLossTable"/>.
		/// </summary>
		/// <param name="Data">Byte buffer containing the values for the new flow loss table.</param>
		/// <param name="Offset">Initial position in <paramref name="Data"/> from which to create the table.</param>
		public FlowLossTable( byte[] Data, int Offset )
		{
			try
			{
				if	( Data != null )
				{
					if( Data.Length >= 1548 )
					{
						// The length test above is implied by this one, which also covers the
						// offset.
						if	( ( Offset >= 0 )&&( ( Data.Length - Offset ) >= 1548 ) )
						{
							for( int i = 0; i < 96; i++ )
							{
								recordedFlowSegs[i]		= BitConverter.ToSingle( Data,		Offset		+ (	 4 * i ) );
								// Each array starts 384 bytes after the previous one: 0, 384, 768,
								// 1152.
								filteredFlowSegs[i]		= BitConverter.ToSingle( Data,		Offset + 384+ (	 4 * i ) );
								upperThresholdSegs[i]	= BitConverter.ToSingle( Data,		Offset + 768+ (	 4 * i ) );
								lowerThresholdSegs[i]	= BitConverter.ToSingle( Data,		Offset +1152+ (	 4 * i ) );
							}
							// The segment pointer is held as a float, not an integer index.
							currentSegPointer	= BitConverter.ToSingle( Data,				Offset +1536 );
							primeFlag			= BitConverter.ToSingle( Data,				Offset +1540 );
							currentAvgFlow		= BitConverter.ToSingle( Data,				Offset +1544 );
						}
						else
						{
							throw new ArgumentException( "Invalid offset value.", "Offset" );
						}
					}
					else
					{
						throw new ArgumentException( "Data array of insufficient length.", "Data" );
					}
				}
				else
				{
					throw new ArgumentNullException( "Data", "Data argument may not be null." );
				}
			}
			catch( Exception e )
			{
				// Callers always receive ApplicationException with the validation error as inner
				// exception.
				string message = String.Format( "Error creating FlowLossTable object: {0}.", e.Message );
                throw new ApplicationException( message, e );
			}
		}

		/// <summary>
		/// Get the contents of this object as a byte array that could be stored as a file blob.
		/// </summary>
		/// <returns>Byte array representation of this object.</returns>
		public byte[] GetAsByteArray()
		{
			// Only the recorded segments are written, 96 * 4 = 384 bytes; the other arrays and
			// trailing values are not, so this output cannot be fed back to the byte constructor.
			byte[] outbytes = new byte[recordedFlowSegs.Length * 4];

			for( int i = 0; i < recordedFlowSegs.Length; i++ )
			{
				Array.Copy( BitConverter.GetBytes( recordedFlowSegs[i] ), 0, outbytes, (i * 4), 4 );
			}
			return outbytes;
		}

		/// <summary>
		/// Gets or sets the 96 recorded flow segments covering a 24 hour period.
		/// </summary>
		public float[] RecordedFlowSegments
		{
			get { return recordedFlowSegs; }
            // The setter takes any array, including null or a different length, which then changes
            // the size returned by GetAsByteArray.
            set { recordedFlowSegs = value; }
		}

		/// <summary>
		/// Gets the 96 filtered flow segments covering a 24 hour period.
		/// </summary>
		public float[] FilteredFlowSegments
		{
			get { return filteredFlowSegs; }
		}

		/// <summary>
		/// Gets the 96 upper thresholds covering a 24 hour period.
		/// </summary>
		public float[] UpperThresholdSegments
		{
			get { return upperThresholdSegs; }
		}

		/// <summary>
		/// Gets the 96 lower thresholds covering a 24 hour period.
		/// </summary>
		public float[] LowerThresholdSegments
		{
			get { return lowerThresholdSegs; }
		}

		/// <summary>
		/// Gets the current segment index into this table.
		/// </summary>
		public float CurrentSegmentPointer
		{
			get { return currentSegPointer; }
		}

		/// <summary>
		/// Gets the prime flag value, indicating if the table is primed with representative data.
		/// </summary>
		public float PrimeFlag
		{
			get { return primeFlag; }
		}

		/// <summary>
		/// Gets the current average daily flow rate.
		/// </summary>
		public float CurrentAverageDailyFlow
		{
			get { return currentAvgFlow; }
		}
	}
}
