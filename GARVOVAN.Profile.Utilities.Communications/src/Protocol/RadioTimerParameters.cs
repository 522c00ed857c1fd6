using System;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Radio transmission timer settings.
	/// </summary>
	[Serializable]
	public class RadioTimerParameters
	{
		/// <summary>
		/// Defaults give AlwaysOn mode with 1-minute on and off times.
		/// </summary>
		internal RadioTimerMode		radioMode			= RadioTimerMode.AlwaysOn;
		internal int				radioTimeOn			= 1;
		internal int				radioTimeOff		= 1;
		/// <summary>
		/// Stays null after the parameterized constructor only if given null, which it rejects, so
		/// Days is always a 7-element array once constructed.
		/// </summary>
		internal RadioTimerDay[]	radioDays			= null;

		/// <summary>
		/// Create a <see cref="RadioTimerParameters"/> object.
		/// </summary>
		public RadioTimerParameters()
		{
			radioDays = new RadioTimerDay[7];
			for(int i=0; i<7; i++)
			{
				radioDays[i] = new RadioTimerDay();
			}
		}

		/// <summary>
		/// Create a <see cref="RadioTimerParameters"/> object.
		/// </summary>
		public RadioTimerParameters( RadioTimerMode mode, int timeOn, int timeOff, RadioTimerDay [] days )
		{
			if( days == null )
				throw new ArgumentNullException( "RadioTimerParameters days are null" );
			if( days.Length != 7 )
				throw new ArgumentOutOfRangeException( "RadioTimerParameters do not specify 7 days" );
			for( int i = 0; i < 7; i++ )
				if( days[i] == null )
					throw new ArgumentOutOfRangeException( "RadioTimerParameters do not specify 7 days" );

			radioMode		= mode;
			radioTimeOn		= timeOn;
			radioTimeOff	= timeOff;
			radioDays		= days;
		}

		/// <summary>
		/// Create a <see cref="RadioTimerParameters"/> object.
		/// </summary>
		public RadioTimerParameters( byte[] Data, int Offset )
		{
			try
			{
				// This form reads values in host byte order, while the three-argument form
				// byte-reverses them.
				int m = BitConverter.ToInt32( Data, Offset );
				radioMode		= (RadioTimerMode)( m );
				radioTimeOn		= BitConverter.ToInt32( Data, Offset + 4 );
				radioTimeOff	= BitConverter.ToInt32( Data, Offset + 8 );
				radioDays = new RadioTimerDay[7];
				// Day schedules are decoded only when the whole buffer is exactly 116 bytes; other
				// lengths get seven default days and the schedule bytes are ignored.
				if( Data.Length == 116 )		// Yapp 3.0 data format
				{
					for( int i = 0; i < 7; i++ )
					{
						// Each day occupies 12 bytes after the 12-byte header, so day 6 ends at
						// Offset + 12 + 84 = Offset + 96.
						radioDays[i] = new RadioTimerDay( Data, Offset+12+(i*12), false );
					}
				}
				else							// Yapp 3.1 data format
				{
					for( int i = 0; i < 7; i++ )
					{
						radioDays[i] = new RadioTimerDay();
					}
				}
			}
			catch( Exception e )
			{
				throw new ApplicationException( "Error decoding data values.", e );
			}
		}

		/// <summary>
		/// Create a <see cref="RadioTimerParameters"/> object.
		/// </summary>
		public RadioTimerParameters( byte[] Data, int Offset, int DataLength )
		{
			// Resource strings are loaded only to build exception messages for the checks below.
			ResourceManager	errorResources = new ResourceManager( "GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", GetType().Assembly );

			if( Data != null )
			{
				// Only a 96-byte block is accepted: 12 header bytes plus 7 days of 12 bytes.
				if( DataLength == 96 )
				{
					if( Data.GetLength( 0 ) >= DataLength )
					{
						if( Offset >= 0 )
						{
							if( ( Data.GetLength( 0 ) - Offset ) >= DataLength )
							{
								// Fields in this block are byte-reversed, so they are swapped
								// before casting to int.
								int m = (int)( YappMessenger.ReverseLong( BitConverter.ToUInt32( Data, Offset ) ) );
								radioMode		= (RadioTimerMode)( m );
								radioTimeOn		= (int)( YappMessenger.ReverseLong( BitConverter.ToUInt32( Data, Offset + 4 ) ) );
								radioTimeOff	= (int)( YappMessenger.ReverseLong( BitConverter.ToUInt32( Data, Offset + 8 ) ) );

								radioDays		= new RadioTimerDay[7];
								for( int i = 0; i < 7; i++ )
								{
									// The true flag tells RadioTimerDay to reverse its values the
									// same way.
									radioDays[ i ] = new RadioTimerDay( Data, Offset + 12 + ( i * 12 ), true );
								}
							}
							else
								throw new ArgumentException( errorResources.GetString( "YappInvalidArgument" ), "Offset+DataLength" );
						}
						else
							throw new ArgumentOutOfRangeException( "Offset", errorResources.GetString( "YappInvalidArgument" ) );
					}
					else
						throw new ArgumentException( errorResources.GetString( "YappArrayLength" ), "Data" );
				}
				else
					throw new ArgumentOutOfRangeException( "DataLength", errorResources.GetString( "YappInvalidArgument" ) );
			}
			else
				throw new ArgumentNullException( "Data", errorResources.GetString( "YappNullArgument" ) );
		}

		/// <summary>
		/// Return the contents of this structure as an array of bytes.
		/// </summary>
		public byte[] GetAsByteArray()
		{
			try
			{
				// Format:  mode, tOn, tOff, ScheduleDay[7] where each ScheduleDay is
				// OnTime1, OffTime1, OnTime2, OffTime2, OnTime3, OffTime3
				byte[] result = new byte[ 4 + 4 + 4 + ( 12 * 7 ) ];

				// Radiotimer Mode.
				Array.Copy( BitConverter.GetBytes( (int)(radioMode) ), 0, result, 0, 4 );

				// TimeOn, TimeOff.
				Array.Copy( BitConverter.GetBytes( radioTimeOn ), 0, result, 4, 4 );
				Array.Copy( BitConverter.GetBytes( radioTimeOff ), 0, result, 8, 4 );				

				// Days
				for( int i = 0; i < 7; i++ )
				{
					Array.Copy( radioDays[i].GetAsByteArray(), 0, result, 12 + ( i * 12 ), 12 );
				}
				return result;
			}
			catch( Exception e )
			{
				throw new ApplicationException( "Error constructing output array.", e );
			}
		}

		/// <summary>
		/// Get or set the radio mode.
		/// </summary>
		public RadioTimerMode Mode
		{
			get { return radioMode; }
			set { radioMode = value; }
		}

		/// <summary>
		/// Get or set the length of time, in minutes (0-15), the radio transmits its license tone before sending data.
		/// Yapp 3.1 and above firmware.
		/// </summary>
		public int TimeOn
		{
			get { return radioTimeOn; }
			set { 
				// The constructors bypass this 0-15 check, so decoded values may lie outside it.
				if	( ( value < 0 )||( value > 15 ) )
					throw new ArgumentOutOfRangeException( "TimeOn must be 0 - 15 minutes" );
				radioTimeOn = value;
			}
		}

		/// <summary>
		/// Get or set the length of time, in minutes (0-15), the radio continues broadcasting after its license tone before shutting off.
		/// Yapp 3.1 and above firmware.
		/// </summary>
		public int TimeOff
		{
			get { return radioTimeOff; }
			set { 
				if	( ( value < 0 )||( value > 15 ) )
					throw new ArgumentOutOfRangeException( "TimeOff must be 0 - 15 minutes" );
				radioTimeOff = value;
			}
		}

		/// <summary>
		/// Get or set the array of <see cref="RadioTimerDay"/> objects describing each day's transmission schedule.
		/// Yapp 3.1 and above firmware.
		/// </summary>
		public RadioTimerDay[] Days
		{
			get { return radioDays; }
			set { 
				if	( value == null )
					throw new ArgumentNullException( "RadioTimerParameters days are null" );
				if	( value.Length != 7 )
					throw new ArgumentOutOfRangeException( "RadioTimerParameters do not specify 7 days" );
				for( int i = 0; i < 7; i++ )
					if( value[i] == null )
						throw new ArgumentOutOfRangeException( "RadioTimerParameters do not specify 7 days" );

				radioDays = value;
			}
		}
	}
}
