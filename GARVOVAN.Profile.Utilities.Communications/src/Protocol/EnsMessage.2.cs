using System;
using System.Resources;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// An editable 'Event and Notification System' alarm message.
	/// </summary>
	[Serializable]
	public class EnsMessage
	{
		/// <summary>
		/// Same 24 data fields as ENSMessage, but editable and writable back to bytes.
		/// </summary>
		internal int varValue = 0;
		internal int tag = 0;
		internal DateTime timeStamp = DateTime.MinValue;
		internal SystemVariable variable = (SystemVariable)0;
		internal int onThreshold = 0;
		internal int offThreshold = 0;

		/// <summary>
		/// Create an empty <see cref="EnsMessage"/>.
		/// </summary>
		public EnsMessage()
		{
		}

		/// <summary>
		/// Create a <see cref="EnsMessage"/> populated from an array of byte data.
		/// </summary>
		public EnsMessage( byte[] Data, int Offset )
		{
			// No length or null check here; a short buffer throws ArgumentException or
			// ArgumentOutOfRangeException directly from BitConverter.
			timeStamp = AccuYapp.FiveKToDateTime( BitConverter.ToInt32( Data, Offset ) );
			variable = (SystemVariable)Enum.ToObject( typeof( SystemVariable ), BitConverter.ToUInt32( Data, Offset + 4 ) );
			onThreshold = BitConverter.ToInt32( Data, Offset + 8 );
			offThreshold = BitConverter.ToInt32( Data, Offset + 12 );
			varValue = BitConverter.ToInt32( Data, Offset + 16 );
			tag = BitConverter.ToInt32( Data, Offset + 20 );
		}

		/// <summary>
		/// Create a populated <see cref="EnsMessage"/>.
		/// </summary>
		public EnsMessage( DateTime TimeStamp, SystemVariable Variable, int OnThreshold, int OffThreshold, int VariableValue, int Tag )
		{
			timeStamp = TimeStamp;
			variable = Variable;
			onThreshold = OnThreshold;
			offThreshold = OffThreshold;
			varValue = VariableValue;
			tag = Tag;
		}

		/// <summary>
		/// Return the contents of this message as an array of bytes.
		/// </summary>
		public byte[] GetAsByteArray()
		{
			// 32 bytes per message, matching the slot stride ENSMessageTable scans.
			byte[] outbytes = new byte[32];

			Array.Copy( BitConverter.GetBytes( DateTimeToFiveK( timeStamp ) ), 0, outbytes, 0, 4 );
			Array.Copy( BitConverter.GetBytes( (int)variable ), 0, outbytes, 4, 4 );
			Array.Copy( BitConverter.GetBytes( onThreshold ), 0, outbytes, 8, 4 );
			Array.Copy( BitConverter.GetBytes( offThreshold ), 0, outbytes, 12, 4 );
			Array.Copy( BitConverter.GetBytes( varValue ), 0, outbytes, 16, 4 );
			Array.Copy( BitConverter.GetBytes( tag ), 0, outbytes, 20, 4 );

			// Bytes 24 through 31 are unused

			return outbytes;
		}

		// Convert a Date Time object to 5K logger format
		private int DateTimeToFiveK( DateTime TimeStamp )
		{
			int raw = 0;

			// Years count from 1977 in 7 bits. The '-' binds tighter than '&', so this is (Year -
			// 1977) & 0x7f.
			raw += (TimeStamp.Year - 1977 & 0x7f) << 25;
			raw += (TimeStamp.Month & 0x0f) << 21;
			raw += (TimeStamp.Day & 0x1f) << 16;
			raw += (TimeStamp.Hour & 0x3f) << 10;
			raw += (TimeStamp.Minute & 0x3f) << 4;
			// Seconds are masked to 4 bits, not divided by ten, so values 16-59 wrap.
			raw += (TimeStamp.Second & 0x0f);

			return raw;
		}

		/// <summary>
		/// Get or set the time at which the event occurred.
		/// </summary>
		public DateTime TimeStamp
		{
			get { return timeStamp; }
			set { timeStamp = value; }
		}

		/// <summary>
		/// Get or set the <see cref="SystemVariable"/> associated with this alarm.
		/// </summary>
		public SystemVariable Variable
		{
			get { return variable; }
			set { variable = value; }
		}

		/// <summary>
		/// Get or set the alarm on threshold.
		/// </summary>
		public int OnThreshold
		{
			get { return onThreshold; }
			set { onThreshold = value; }
		}

		/// <summary>
		/// Get or set the alarm off threshold.
		/// </summary>
		public int OffThreshold
		{
			get { return offThreshold; }
			set { offThreshold = value; }
		}

		/// <summary>
		/// Get or set the value of the associated variable.
		/// </summary>
		public int VariableValue
		{
			get { return varValue; }
			set { varValue = value; }
		}

		/// <summary>
		/// Get or set the message tag.
		/// </summary>
		public int Tag
		{
			get { return tag; }
			set { tag = value; }
		}
	}
}
