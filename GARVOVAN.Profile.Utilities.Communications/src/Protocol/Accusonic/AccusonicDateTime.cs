/*
 * Holds a device clock reading as separate integer fields and converts it to and from a .NET
 * DateTime and a block of 32-bit integers in the machine byte order that BitConverter uses. A
 * reading can be built from a DateTime, which rejects years before 2000, or parsed from a byte
 * buffer at an offset. In that buffer each field has its own 4-byte slot, and the year is stored
 * as an offset from 2000. GetAsByteArray writes seconds through the AM/PM flag back into a 48-byte
 * block at the offsets the parser reads. GetDateTime rebuilds a DateTime, turning a 12-hour
 * reading plus its AM/PM flag into an hour from 0 to 23.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Summary description for AccusonicDateTime.
	/// </summary>
	[ Serializable() ]
	public class AccusonicDateTime
	{
		/// <summary>
		/// 0 means AM and 1 means PM, as IsAm and IsPm read it. GetDateTime applies it only when
		/// twentyFourHour is false.
		/// </summary>
		internal int amPmFlag = 0;
		internal int tensOfSeconds = 0;
		internal int seconds = 0;
		internal int minutes = 0;
		internal int hour = 0;
		/// <summary>
		/// The defaults describe 1 January 2000, which fell on a Saturday, so the default fields
		/// agree with one another.
		/// </summary>
		internal int dayOfWeek = (int)DayOfWeek.Saturday;
		internal int dayOfMonth = 1;
		internal int monthOfYear = 1;
		internal int year = 2000;
		/// <summary>
		/// Set from the wire when the mode word is 0. GetAsByteArray writes 0 for true and 1 for
		/// false, so the flag round-trips.
		/// </summary>
		internal bool twentyFourHour = false;
		/// <summary>
		/// Set by the two converting constructors and left at MinValue by the default one.
		/// GetDateTime ignores it and builds a fresh value from the separate fields.
		/// </summary>
		internal DateTime dateTime = DateTime.MinValue;


		public AccusonicDateTime()
		{
		}

		/// <summary>
		/// The hour stays in the range 0–23 and the AM/PM flag is derived from it, so 13:05 gives
		/// hour 13 and flag 1. Because twentyFourHour stays false, GetDateTime adds nothing to hour
		/// 13. tensOfSeconds stays 0.
		/// </summary>
		public AccusonicDateTime( DateTime BaseDate )
		{
			if( BaseDate.Year < 2000 )
				throw new ArgumentOutOfRangeException( "Base date", BaseDate, "Year may not be less than 2000." );

			this.amPmFlag = (BaseDate.Hour < 12) ? 0 : 1;
			this.seconds = BaseDate.Second;
			this.minutes = BaseDate.Minute;
			this.hour = BaseDate.Hour;
			this.dayOfWeek = (int) BaseDate.DayOfWeek;
			this.dayOfMonth = BaseDate.Day;
			this.monthOfYear = BaseDate.Month;
			this.year = BaseDate.Year;

			this.dateTime = BaseDate;
		}

		public AccusonicDateTime( byte[] Data, int Offset )
		{
			if( Data == null || Data.Length <= 4 )
			{
				if( Data == null )
					throw new ArgumentNullException( "Data", "Data argument may not be null." );
				else
					throw new ArgumentException( "Data array must be at least 4 bytes in length.", "Data" );
			}

			if( Offset < 0 || ( Data.Length - Offset ) < 4 )
				throw new ArgumentOutOfRangeException( "Offset", Offset, "Invalid offset value." );


			// Reads ten consecutive 32-bit slots: tens of seconds, seconds, minutes, hour, day of
			// week, day of month, month, year minus 2000, a mode word where 0 means 24-hour, and
			// the AM/PM flag.
			this.tensOfSeconds = BitConverter.ToInt32( Data, Offset + 0 );
			this.seconds       = BitConverter.ToInt32( Data, Offset + 4 );
			this.minutes       = BitConverter.ToInt32( Data, Offset + 8);
			this.hour          = BitConverter.ToInt32( Data, Offset + 12);
			this.dayOfWeek     = BitConverter.ToInt32( Data, Offset + 16);
			this.dayOfMonth    = BitConverter.ToInt32( Data, Offset + 20);
			this.monthOfYear   = BitConverter.ToInt32( Data, Offset + 24);
			// A stored 7 gives the year 2007.
			this.year          = BitConverter.ToInt32( Data, Offset + 28) + 2000;
			this.twentyFourHour= BitConverter.ToInt32( Data, Offset + 32) == 0;
			this.amPmFlag      = BitConverter.ToInt32( Data, Offset + 36);

			// Uses the raw hour without the 12-hour adjustment that GetDateTime applies. Any field
			// out of range makes the DateTime constructor throw.
			this.dateTime = new DateTime( year, monthOfYear, dayOfMonth, hour, minutes, seconds );
		}

		public byte[] GetAsByteArray()
		{
			// Bytes 0–3 and 40–47 stay zero.
			byte[] array = new byte[ 48 ];
			int i = 0;

			Array.Copy( BitConverter.GetBytes( this.seconds ), 0, array, 4, 4 );
			Array.Copy( BitConverter.GetBytes( this.minutes ), 0, array, 8, 4 );
			Array.Copy( BitConverter.GetBytes( this.hour ), 0, array, 12, 4 );
			Array.Copy( BitConverter.GetBytes( this.dayOfWeek ), 0, array, 16, 4 );
			Array.Copy( BitConverter.GetBytes( this.dayOfMonth ), 0, array, 20, 4 );
			Array.Copy( BitConverter.GetBytes( this.monthOfYear ), 0, array, 24, 4 );
			Array.Copy( BitConverter.GetBytes( this.year - 2000 ), 0, array, 28, 4 );

			i = (this.twentyFourHour ? 0 : 1);
			Array.Copy( BitConverter.GetBytes( i ), 0, array, 32, 4 );
			
			// In 24-hour mode the AM/PM slot is written as 0 whatever amPmFlag holds.
			i = (this.twentyFourHour ? 0 : this.amPmFlag);
			Array.Copy( BitConverter.GetBytes( i ), 0, array, 36, 4 );

			return ( array );
		}

		public bool IsAm()
		{
			return (this.amPmFlag == 0) ? true : false;
		}

		public bool IsPm()
		{
			return (this.amPmFlag == 1) ? true : false;
		}

		public int TensOfSeconds
		{
			get
			{
				return( this.tensOfSeconds );
			}
		}

		public int Second
		{
			get
			{
				return( this.seconds );
			}
		}

		public int Minute
		{
			get
			{
				return( this.minutes );
			}
		}

		public int Hour
		{
			get
			{
				return( this.hour );
			}
		}

		public DayOfWeek Day
		{
			get
			{
				// Enum.ToObject does not validate, so a stored value outside 0–6 gives an unnamed
				// DayOfWeek value instead of an error.
				return( (DayOfWeek) Enum.ToObject( typeof(DayOfWeek), this.dayOfWeek ) );
			}
		}

		public int Date
		{
			get
			{
				return( this.dayOfMonth );
			}
		}

		public int Month
		{
			get
			{
				return( this.monthOfYear );
			}
		}

		public int Year
		{
			get
			{
				return( this.year );
			}
		}

		public bool MilitaryMode
		{
			get
			{
				return( this.twentyFourHour );
			}
		}

		public DateTime GetDateTime()
		{
			int h = 0;

			try
			{
				// In 12-hour mode, PM adds 12 to hours 1–11, so PM 3 becomes 15 and PM 12 stays
				// 12. AM 12 becomes 0. In 24-hour mode the hour is used unchanged.
				h = (!this.twentyFourHour && this.amPmFlag == 1 && this.hour < 12)
					?this.hour + 12: this.hour;
				if( !this.twentyFourHour && this.amPmFlag == 0 && this.hour == 12 )
					h = 0;

				return new DateTime( Year, Month, Date, h, Minute, Second);
			}
			catch(Exception e)
			{
				// Any invalid component surfaces as an ApplicationException that wraps the
				// original exception.
				throw new ApplicationException("Error creaing DateTime object.", e );
			}
		}
	}
}
