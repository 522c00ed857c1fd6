/*
 * Holds the setup of one relay: a threshold, a function, a section number, a delay and an
 * energized flag. The parsing constructor reads these values from slots 64 bytes apart, starting
 * at the given offset. Only the Threshold and Delay setters enforce ranges, and both ranges are
 * inclusive.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Summary description for Relay.
	/// </summary>
	[ Serializable() ]
	public class Relay
	{
		internal float threshold = 0.0f;
		internal RelayFunction function = RelayFunction.Off;
		internal int section = 0;
		/// <summary>
		/// The default of 0 lies below the 1–999 range, because only the Delay setter enforces that
		/// range.
		/// </summary>
		internal int delay = 0;
		internal bool energized = false;

		public Relay()
		{
		}

		public Relay( byte[] Data, int Offset )
		{
			this.threshold =  BitConverter.ToSingle( Data, Offset );
			// Enum.ToObject does not validate, so an undefined function code yields an unnamed
			// RelayFunction value instead of an exception.
			this.function = (RelayFunction) Enum.ToObject( typeof(RelayFunction),
				BitConverter.ToInt32( Data, Offset + 64 ) );
			this.section =  BitConverter.ToInt32( Data, Offset + 128 );
			this.delay =  BitConverter.ToInt32( Data, Offset + 192 );
			// Energized is true only when the stored word is exactly 1.
			this.energized = (BitConverter.ToInt32( Data, Offset + 256 ) == 1);
		}

		public float Threshold
		{
			get
			{
				return( this.threshold );
			}

			set
			{
				if( value < -99999.0 || value > 999999.0 )
					throw new ArgumentOutOfRangeException( "Threshold", value, "Threshold value must be in range -99999.0 to 999999.0" );

				this.threshold = value;
			}
		}

		public RelayFunction Function
		{
			get
			{
				return( this.function );
			}
			set
			{
				function = value;
			}
		}

		public int Section
		{
			get
			{
				return( this.section );
			}
			set
			{
				this.section = value;
			}
		}

		public int Delay
		{
			get
			{
				return( this.delay );
			}
			set
			{
				if( value < 1 || value > 999 )
					throw new ArgumentOutOfRangeException( "Delay", this.delay, "Argument value must be in range 1 to 999." );

				this.delay = value;
			}

		}

		public bool Energized
		{
			get
			{
				return( this.energized );
			}
			set
			{
				this.energized = value;
			}
		}

	}
}
