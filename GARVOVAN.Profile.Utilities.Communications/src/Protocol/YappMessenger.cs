using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// The Yapp wire framing, defined here once; Yapp and the monitor follow it.
	/// <code>
	/// offset  size  field
	/// 0       1     Header, 0x7E
	/// 1       1     device id: the last two digits of the serial number (WhoAreYou is answered
	///               whatever the id)
	/// 2       1     messenger id (m_byMessengerId: 255, or 66 after a connect with credentials)
	/// 3       1     message id (YappMessageId)
	/// 4       2     payload length n, big-endian, at most MaxPayload
	/// 6       n     payload: values big-endian, times as seconds since 1970
	/// 6+n     2     CRC-16/CCITT (polynomial 0x1021, start 0xFFFF) of bytes 1 to 5+n, big-endian
	/// </code>
	/// The monitor answers a request with a frame of the same message id, with Ack (no payload)
	/// when nothing comes back, or with Nak and one reason byte: NakResend (the request arrived
	/// damaged: send it again), NakDoesNotExist (no such name or item), any other: refused.
	/// Names and strings in payloads are one length byte followed by ASCII.
	/// </summary>
	public class YappMessenger
	{
		public const byte Header = 0x7E;
		public const int HeaderLength = 6;
		public const int CrcLength = 2;
		public const int MaxPayload = 1024;
		public const byte NakResend = 0;
		public const byte NakDoesNotExist = 1;

		/// <summary>
		/// Messenger id sent in every frame; shared by every connection in the process.
		/// </summary>
		public static byte m_byMessengerId = 255;

		/// <summary>
		/// Builds a whole frame around Count bytes of Payload from Offset.
		/// </summary>
		public static byte[] BuildFrame(byte DeviceId, YappMessageId Id, byte[] Payload, int Offset, int Count)
		{
			if (Count < 0 || Count > MaxPayload)
			{
				throw new YappException(YappErr.MessageBuildError);
			}
			byte[] frame = new byte[HeaderLength + Count + CrcLength];
			frame[0] = Header;
			frame[1] = DeviceId;
			frame[2] = m_byMessengerId;
			frame[3] = (byte)Id;
			frame[4] = (byte)(Count >> 8);
			frame[5] = (byte)Count;
			if (Count > 0)
			{
				Array.Copy(Payload, Offset, frame, HeaderLength, Count);
			}
			ushort crc = Crc(frame, 1, HeaderLength - 1 + Count);
			frame[HeaderLength + Count] = (byte)(crc >> 8);
			frame[HeaderLength + Count + 1] = (byte)crc;
			return frame;
		}

		/// <summary>
		/// CRC-16/CCITT of Count bytes of Data from Offset.
		/// </summary>
		public static ushort Crc(byte[] Data, int Offset, int Count)
		{
			ushort crc = 0xFFFF;
			for (int i = Offset; i < Offset + Count; i++)
			{
				crc ^= (ushort)(Data[i] << 8);
				for (int bit = 0; bit < 8; bit++)
				{
					crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
				}
			}
			return crc;
		}

		/// <summary>
		/// Swaps the byte order of a value, turning the monitor's big-endian order into the PC's and back.
		/// </summary>
		public static ushort ReverseShort(ushort Value)
		{
			return (ushort)((Value >> 8) | (Value << 8));
		}

		public static short ReverseShort(short Value)
		{
			return (short)ReverseShort((ushort)Value);
		}

		public static uint ReverseLong(uint Value)
		{
			return (Value >> 24) | ((Value >> 8) & 0xFF00) | ((Value << 8) & 0xFF0000) | (Value << 24);
		}

		public static float ReverseFloat(float Value)
		{
			byte[] bytes = BitConverter.GetBytes(Value);
			Array.Reverse(bytes);
			return BitConverter.ToSingle(bytes, 0);
		}
	}
}
