using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Ports = System.IO.Ports;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	/// <summary>
	/// Modem status bits that GetModemStatus returns.
	/// </summary>
	public enum ModemStatusLines : uint
	{
		MS_CTS_ON = 0x10,
		MS_DSR_ON = 0x20,
		MS_RING_ON = 0x40,
		MS_RLSD_ON = 0x80
	}

	/// <summary>
	/// A serial (COM) port over System.IO.Ports.SerialPort: port settings in the DCB form, timeouts
	/// in the COMMTIMEOUTS form (a read returns 0 bytes when its total timeout passes), DTR and
	/// modem status lines. A device without modem lines, such as a pseudo-terminal (which
	/// SerialPort cannot open), is read and written as a file: it keeps the line settings it was
	/// given (socat's raw) and reports CTS, DSR and RLSD on.
	/// </summary>
	public class SerialStream
	{
		/// <summary>
		/// The port settings that Get/SetPortSettings exchange.
		/// </summary>
		public struct DCB
		{
			public uint BaudRate;
			public uint fDtrControl;
			public uint fOutxDsrFlow;
			public uint fDsrSensitivity;
			public uint fRtsControl;
			public uint fOutxCtsFlow;
			public uint fOutX;
			public uint fInX;
			public byte XonChar;
			public byte XoffChar;
			public byte ByteSize;
			public byte Parity;
			public byte StopBits;
		}

		private Ports.SerialPort port = null;
		private FileStream input = null, output = null;
		private Task<int> pendingRead = null;
		private byte[] readBuffer = new byte[4096];
		private int readOffset = 0, readLength = 0;
		private string portName = null;
		private int readInterval = 0, readMultiplier = 0, readConstant = 0, writeMultiplier = 0, writeConstant = 0;

		/// <summary>
		/// Raised after each read (isRead true) or write; isClear tells that a purge emptied the port.
		/// </summary>
		public event SerialUpdateDelegate OnUpdateSerial;

		public SerialStream()
		{
		}

		/// <summary>
		/// Opens the named port.
		/// </summary>
		public SerialStream(string Port)
		{
			Open(Port);
		}

		public void Open(string Port)
		{
			portName = Port;
			port = new Ports.SerialPort(Port);
			try
			{
				port.Open();
			}
			catch (IOException)
			{
				port = null;
				input = new FileStream(Port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
				output = new FileStream(Port, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
			}
		}

		public void Close()
		{
			if (port != null)
			{
				port.Close();
				port = null;
			}
			if (input != null)
			{
				input.Dispose();
				output.Dispose();
				input = output = null;
			}
		}

		public bool Closed
		{
			get { return input == null && (port == null || !port.IsOpen); }
		}

		public string Port
		{
			get { return portName; }
		}

		public void GetPortSettings(out DCB Settings)
		{
			Settings = new DCB();
			Settings.XonChar = 0x11;
			Settings.XoffChar = 0x13;
			if (port == null)
			{
				return;
			}
			Settings.BaudRate = (uint)port.BaudRate;
			Settings.ByteSize = (byte)port.DataBits;
			Settings.Parity = (byte)port.Parity;
			Settings.StopBits = (byte)(port.StopBits == Ports.StopBits.Two ? 2 : port.StopBits == Ports.StopBits.OnePointFive ? 1 : 0);
			Settings.fDtrControl = port.DtrEnable ? 1u : 0u;
			Settings.fRtsControl = port.RtsEnable ? 1u : 0u;
			Settings.fOutxCtsFlow = port.Handshake == Ports.Handshake.RequestToSend ? 1u : 0u;
			Settings.fOutX = Settings.fInX = port.Handshake == Ports.Handshake.XOnXOff ? 1u : 0u;
		}

		public void SetPortSettings(DCB Settings)
		{
			if (port == null)
			{
				return;
			}
			port.BaudRate = (int)Settings.BaudRate;
			port.DataBits = Settings.ByteSize;
			port.Parity = (Ports.Parity)Settings.Parity;
			port.StopBits = Settings.StopBits == 2 ? Ports.StopBits.Two : Settings.StopBits == 1 ? Ports.StopBits.OnePointFive : Ports.StopBits.One;
			port.Handshake = Settings.fOutxCtsFlow != 0 ? Ports.Handshake.RequestToSend
				: Settings.fOutX != 0 || Settings.fInX != 0 ? Ports.Handshake.XOnXOff : Ports.Handshake.None;
			SetLine(() => port.DtrEnable = Settings.fDtrControl != 0);
			if (port.Handshake != Ports.Handshake.RequestToSend)
			{
				SetLine(() => port.RtsEnable = Settings.fRtsControl != 0);
			}
		}

		public void SetPortSettings(uint BaudRate, FlowControl Flow, Parity Parity, byte ByteSize, StopBits StopBits)
		{
			DCB dcb;
			GetPortSettings(out dcb);
			dcb.BaudRate = BaudRate;
			dcb.fOutxCtsFlow = Flow == FlowControl.Hardware ? 1u : 0u;
			dcb.fOutX = dcb.fInX = Flow == FlowControl.XOnXOff ? 1u : 0u;
			dcb.fDtrControl = dcb.fRtsControl = 1;
			dcb.Parity = (byte)Parity;
			dcb.ByteSize = ByteSize;
			dcb.StopBits = (byte)StopBits;
			SetPortSettings(dcb);
		}

		/// <summary>
		/// A read waits at most ReadTotalTimeoutConstant plus ReadTotalTimeoutMultiplier per byte (0 and
		/// 0: returns what is there); a write at most the write constant plus multiplier per byte.
		/// </summary>
		public void SetTimeouts(int ReadIntervalTimeout, int ReadTotalTimeoutMultiplier, int ReadTotalTimeoutConstant,
			int WriteTotalTimeoutMultiplier, int WriteTotalTimeoutConstant)
		{
			readInterval = ReadIntervalTimeout;
			readMultiplier = ReadTotalTimeoutMultiplier;
			readConstant = ReadTotalTimeoutConstant;
			writeMultiplier = WriteTotalTimeoutMultiplier;
			writeConstant = WriteTotalTimeoutConstant;
		}

		public void GetTimeouts(out int ReadIntervalTimeout, out int ReadTotalTimeoutMultiplier, out int ReadTotalTimeoutConstant,
			out int WriteTotalTimeoutMultiplier, out int WriteTotalTimeoutConstant)
		{
			ReadIntervalTimeout = readInterval;
			ReadTotalTimeoutMultiplier = readMultiplier;
			ReadTotalTimeoutConstant = readConstant;
			WriteTotalTimeoutMultiplier = writeMultiplier;
			WriteTotalTimeoutConstant = writeConstant;
		}

		/// <summary>
		/// Reads up to Count bytes: returns once Count bytes came or the total timeout passed, with
		/// the number read (0 on a timeout).
		/// </summary>
		public int Read(byte[] Buffer, int Offset, int Count)
		{
			int total = 0;
			int timeout = readConstant + readMultiplier * Count;
			DateTime end = DateTime.Now.AddMilliseconds(timeout);
			while (port == null && total < Count)
			{
				if (readOffset == readLength)
				{
					pendingRead = pendingRead ?? input.ReadAsync(readBuffer, 0, readBuffer.Length);
					if (!pendingRead.Wait(Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
					{
						break;
					}
					readLength = pendingRead.Result;
					readOffset = 0;
					pendingRead = null;
				}
				int n = Math.Min(Count - total, readLength - readOffset);
				Array.Copy(readBuffer, readOffset, Buffer, Offset + total, n);
				readOffset += n;
				total += n;
			}
			while (port != null && total < Count)
			{
				int left = (int)(end - DateTime.Now).TotalMilliseconds;
				if (port.BytesToRead == 0 && left <= 0)
				{
					break;
				}
				port.ReadTimeout = Math.Max(1, left);
				try
				{
					total += port.Read(Buffer, Offset + total, Count - total);
				}
				catch (TimeoutException)
				{
					break;
				}
			}
			if (OnUpdateSerial != null)
			{
				OnUpdateSerial(true, false);
			}
			return total;
		}

		public void Write(byte[] Buffer, int Offset, int Count)
		{
			if (port == null)
			{
				output.Write(Buffer, Offset, Count);
				output.Flush();
			}
			else
			{
				port.WriteTimeout = writeConstant + writeMultiplier * Count > 0 ? writeConstant + writeMultiplier * Count : Ports.SerialPort.InfiniteTimeout;
				port.Write(Buffer, Offset, Count);
			}
			if (OnUpdateSerial != null)
			{
				OnUpdateSerial(false, false);
			}
		}

		/// <summary>
		/// Writes at once and returns the number of bytes written.
		/// </summary>
		public int WriteEx(byte[] Buffer, int Offset, int Count)
		{
			Write(Buffer, Offset, Count);
			return Count;
		}

		public void PurgeRead()
		{
			if (port != null)
			{
				port.DiscardInBuffer();
			}
			else
			{
				readOffset = readLength;
				while ((pendingRead = pendingRead ?? input.ReadAsync(readBuffer, 0, readBuffer.Length)).Wait(50))
				{
					pendingRead = null;
				}
			}
			if (OnUpdateSerial != null)
			{
				OnUpdateSerial(true, true);
			}
		}

		public void Purge()
		{
			if (port != null)
			{
				port.DiscardOutBuffer();
			}
			PurgeRead();
		}

		/// <summary>
		/// The ModemStatusLines that are on.
		/// </summary>
		public uint GetModemStatus()
		{
			try
			{
				return (port.CtsHolding ? (uint)ModemStatusLines.MS_CTS_ON : 0) | (port.DsrHolding ? (uint)ModemStatusLines.MS_DSR_ON : 0)
					| (port.CDHolding ? (uint)ModemStatusLines.MS_RLSD_ON : 0);
			}
			catch (Exception)
			{
				return (uint)(ModemStatusLines.MS_CTS_ON | ModemStatusLines.MS_DSR_ON | ModemStatusLines.MS_RLSD_ON);
			}
		}

		public bool SetDtr()
		{
			return SetLine(() => port.DtrEnable = true);
		}

		public bool ClrDtr()
		{
			return SetLine(() => port.DtrEnable = false);
		}

		/// <summary>
		/// Sets a control line; false where the port has no such line.
		/// </summary>
		private static bool SetLine(ThreadStart Set)
		{
			try
			{
				Set();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
