using System;
using System.Resources;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// 'Event and Notification System' structure, used to represent an ENS alarm message state as reported by Rev 3.1 or later Continental Controller firmware.
	/// </summary>
	[Serializable]
	public class ENSMessage
	{
		/// <summary>
		/// The record is six ints, 24 bytes: timestamp, variable, on threshold, off threshold,
		/// value, tag.
		/// </summary>
		DateTime		timeStamp		= DateTime.MinValue;
		int				varPtr			= 0;
		int				varThresholdOn	= 0;
		int				varThresholdOff	= 0;
		int				varValue		= 0;
		int				varTag			= 0;

		/// <summary>
		/// Create a <see cref="ENSMessage"/> structure populated from an array of byte data.
		/// </summary>
		/// <param name="Data">An array from which to pull the values.</param>
		/// <param name="Offset">The starting point within the array.</param>
		/// <exception cref="ArgumentNullException">The provided <paramref name="Data"/> array is null.</exception>
		/// <exception cref="ArgumentException">The provided <paramref name="Data"/> array is of an insufficient length.</exception>
		/// <exception cref="ArgumentException">The provided <paramref name="Offset"/> value is invalid.</exception>
		public ENSMessage( byte[] Data, int Offset )
		{
			try
			{
				if	( Data != null )
				{
					// This length check is implied by the offset check below, which also requires
					// 24 bytes after Offset.
					if( Data.Length >= 24 )
					{
						if	( ( Offset >= 0 )&&( ( Data.Length - Offset ) >= 24 ) )
						{
							// The timestamp is stored as a packed 5K logger integer and converted
							// here.
							timeStamp = AccuYapp.FiveKToDateTime( BitConverter.ToInt32( Data, Offset ) );
							varPtr = BitConverter.ToInt32( Data, Offset + 4  );
							varThresholdOn = BitConverter.ToInt32( Data, Offset + 8  );
							varThresholdOff = BitConverter.ToInt32( Data, Offset + 12  );
							varValue = BitConverter.ToInt32( Data, Offset + 16  );
							varTag = BitConverter.ToInt32( Data, Offset + 20 );
						}
                        else
						{
							// Thrown inside the try, so callers always receive
							// ApplicationException wrapping this ArgumentException.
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
                // The inner message is copied into the outer one so it shows without unwrapping.
                string message = String.Format( "Error creating ENSMessage object: {0}.", e.Message );
                throw new ApplicationException( message, e );
			}
		}

		/// <summary>
		/// Returns the time at which the event occurred.
		/// </summary>
		public DateTime TimeStamp
		{
			get { return timeStamp; }
		}

		/// <summary>
		/// Gets an enum value representing the <see cref="SystemVariable"/> associated with this alarm.
		/// </summary>
		public SystemVariable Variable
		{
			// Enum.ToObject accepts values with no named member, so unknown variable codes pass
			// through as plain numbers.
			get { return (SystemVariable)( Enum.ToObject( typeof( SystemVariable ), varPtr ) ); }
		}

		/// <summary>
		/// Gets the threshold value at which the associated <see cref="SystemVariable"/> value should cause the ENS system to 
		/// report an alarm condition.
		/// </summary>
		public int OnThreshold
		{
			get { return varThresholdOn; }
		}

		/// <summary>
		/// Gets the threshold value at which the associated <see cref="SystemVariable"/> value should cause the ENS system to 
		/// report that its alarm condition has subsided.
		/// </summary>
		public int OffThreshold
		{
			get { return varThresholdOff; }
		}

		/// <summary>
		/// Gets the value of the associated <see cref="SystemVariable"/> at the time of this report.
		/// </summary>
		public int Value
		{
			get { return varValue; }
		}

		/// <summary>
		/// Gets an enum value representing the state reported by this alarm.
		/// </summary>
		public AlarmState State
		{
			// Unknown tag values likewise become unnamed AlarmState values rather than failing.
			get { return (AlarmState)Enum.ToObject( typeof( AlarmState ), varTag ); }
		}
	}
}
