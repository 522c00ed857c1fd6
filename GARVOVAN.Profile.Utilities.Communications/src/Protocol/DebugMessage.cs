using System;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Formats the bytes sent to or read from a monitor for the communication log.
	/// </summary>
	public class DebugMessage
	{
		/// <summary>
		/// "Direction n bytes" followed by one line of BytesPerLine hex bytes each, lines split by "\n".
		/// </summary>
		public static string BuildByteDebug(string Direction, int BytesPerLine, ref byte[] Buffer, int Offset, int NumBytes)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("{0} {1} bytes", Direction, NumBytes);
			for (int i = 0; i < NumBytes; i++)
			{
				sb.Append(i % BytesPerLine == 0 ? "\n" : " ");
				sb.AppendFormat("{0:X2}", Buffer[Offset + i]);
			}
			return sb.ToString();
		}
	}
}
