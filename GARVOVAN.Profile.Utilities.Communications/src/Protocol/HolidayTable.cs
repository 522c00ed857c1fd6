using System;
using System.Resources;
using System.Collections;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Table of up to 32 holiday dates.
	/// </summary>
	public class HolidayTable
	{
		/// <summary>
		/// Holds DateTime values; the byte constructor leaves them sorted ascending.
		/// </summary>
		internal ArrayList holidays = new ArrayList();

		/// <summary>
		/// Create an empty <see cref="HolidayTable"/>.
		/// </summary>
		public HolidayTable()
		{
		}

		/// <summary>
		/// Create a <see cref="HolidayTable"/> populated from an array of byte data.
		/// </summary>
		public HolidayTable( byte[] Data, int Offset )
		{
			try
			{
				if	( Data != null )
				{
					if( Data.Length >= 128 )
					{
						if	( ( Offset >= 0 )&&( ( Data.Length - Offset ) >= 128 ) )
						{
							// Read the 32 entry words
							for( int i = 0; i < 32; i++ )
							{
								// Entries are read from Data relative to Offset; 32 * 4 = 128
								// bytes are needed, as checked.
								uint work = BitConverter.ToUInt32( Data, Offset + ( i * 4 ) );
								// Zero and all-ones words mark empty slots and are skipped.
								if	( ( work != 0 )&&( work != uint.MaxValue ) )
								{
									// Years are 7 bits folded to 2000-2099.
									int year = ( ( (int)( work >> 25 ) & 127 ) % 100 ) + 2000;
									int month = (int)( work >> 21 ) & 15;
									int day = (int)( work >> 16 ) & 31;
									int hour = (int)( work >> 10 ) & 31;
									int minute = (int)( work >> 4 ) & 63;
									// Seconds are stored in tens, 4 bits; values above 5 are
									// capped at 50 so DateTime accepts them.
									int second = Math.Min( 50, (int)( work & 15 ) * 10 );
									// A month or day of 0, or an hour over 23, makes DateTime
									// throw and aborts the whole table.
									holidays.Add( new DateTime( year, month, day, hour, minute, second ) );
								}
							}
							holidays.Sort();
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
				string message = String.Format( "Error creating HolidayTable object: {0}.", e.Message );
                throw new ApplicationException( message, e );
			}
		}

		/// <summary>
		/// Create a <see cref="HolidayTable"/> from a list of dates.
		/// </summary>
		public HolidayTable( ArrayList Holidays )
		{
			// A null list throws NullReferenceException here; the list itself is stored, not
			// copied.
			if	( Holidays.Count <= 32 )
			{
				holidays = Holidays;
			}
			else
			{
				throw new ArgumentOutOfRangeException( "Holidays", Holidays.Count, "Holiday list too long, only 32 holidays may be defined." );
			}
		}

		/// <summary>
		/// Get the contents of this HolidayTable as a byte array that could be stored as a file blob.
		/// </summary>
		/// <returns>
		/// Byte array representation of this HolidayTable.
		/// </returns>
		public byte[] GetAsByteArray()
		{
			// 32 four-byte words fill the 128-byte buffer; unused slots stay zero, which the
			// decoder treats as empty. Entries start at index 0, as the decoder reads them.
			byte[] outbytes = new byte[ 128 ];
			int dx = 0; 

			foreach( DateTime holi in holidays )
			{
				// Example: 2015-07-04 12:30:25 packs year 15, month 7, day 4, hour 12, minute 30
				// and second 2 (tens of seconds).
				int work = ( ( holi.Year - 2000 ) & 63 ) << 25;
				work |= ( holi.Month & 15 ) << 21;
				work |= ( holi.Day & 31 ) << 16;
				work |= ( holi.Hour & 31 ) << 10;
				work |= ( holi.Minute & 63 ) << 4;
				work |= ( holi.Second / 10 ) & 15 ;

				Array.Copy( BitConverter.GetBytes( work ), 0, outbytes, dx, 4);
				dx += 4;
			}
			return outbytes;
		}

		/// <summary>
		/// Gets or sets the holidays contained in this object.
		/// </summary>
		public ArrayList Holidays
		{
			get
			{
				return holidays;
			}
			set
			{
				// A null value throws NullReferenceException here.
				if( value.Count <= 32 )
				{
					holidays = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException( "Holidays", value.Count, "Holidays list is limited to a maximum of 32 dates." );
				}
			}
		}

	}
}
