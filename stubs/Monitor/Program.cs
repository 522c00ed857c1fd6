// Stand-in for a flow monitor (Triton series 8000, Echo series 9000): not the device's firmware, a
// small program that answers the Yapp protocol of Qstart's Communications part from its own state,
// so that the program's monitor jobs can run here. It listens on TCP 127.0.0.1 and, if given, on a
// serial device (one end of a socat pty pair stands for the cable), answers the AT commands of the
// modem and Bluetooth links there, and keeps a clock, symbols, arrays, string arrays, basic code,
// configuration files, firmware and a data log of BinDat records made from its clock.
//
//   mono Monitor.exe [--serial 8012] [--series 8000] [--model 0] [--port 2100] [--device /tmp/ttyMON]
//
// --model is the option switch that the system information reports: a series 9000 monitor answers 0 as a
// RainAlert III and 1 as an Echo (a series 8000 monitor's is not checked).
//
// Framing (as YappMessenger defines it): 0x7E, device id, messenger id, message id, length (2),
// payload, CRC-16/CCITT (2) of the bytes after 0x7E; values big-endian, times seconds since 1970.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GARVOVAN.Stubs.Monitor
{
	public class Program
	{
		public static void Main(string[] args)
		{
			int serial = 8012, series = 8000, port = 2100, model = 0;
			string device = null;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--serial": serial = int.Parse(args[i + 1]); break;
					case "--series": series = int.Parse(args[i + 1]); break;
					case "--model": model = int.Parse(args[i + 1]); break;
					case "--port": port = int.Parse(args[i + 1]); break;
					case "--device": device = args[i + 1]; break;
				}
			}
			MonitorState state = new MonitorState(serial, series);
			state.optionSwitch = model;
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("Monitor {0} (series {1}) listening on 127.0.0.1:{2}{3}", serial, series, port,
				device == null ? "" : " and " + device);
			if (device != null)
			{
				new Thread(() => ServeSerial(state, device)) { IsBackground = true }.Start();
			}
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() =>
				{
					using (client)
					{
						new Session(state, client.GetStream(), client.GetStream()).Run();
					}
				}) { IsBackground = true }.Start();
			}
		}

		/// <summary>
		/// Serves the serial device (a pseudo-terminal in raw mode: read and written as a file).
		/// </summary>
		private static void ServeSerial(MonitorState state, string device)
		{
			while (true)
			{
				try
				{
					using (FileStream input = new FileStream(device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
					using (FileStream output = new FileStream(device, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
					{
						new Session(state, input, output).Run();
					}
				}
				catch (Exception e)
				{
					Console.WriteLine("Serial: " + e.Message);
					Thread.Sleep(500);
				}
			}
		}
	}

	/// <summary>
	/// One link: reads frames and AT command lines, writes the replies.
	/// </summary>
	public class Session
	{
		private const byte Header = 0x7E, Ack = 0x59, Nak = 0x4E, WhoAreYou = 0xAA;
		private readonly MonitorState state;
		private readonly Stream stream, output;

		public Session(MonitorState state, Stream input, Stream output)
		{
			this.state = state;
			this.stream = input;
			this.output = output;
		}

		public void Run()
		{
			StringBuilder line = new StringBuilder();
			try
			{
				int b;
				while ((b = stream.ReadByte()) >= 0)
				{
					if (b == Header && line.Length == 0)
					{
						ReadFrame();
					}
					else
					{
						// Text between frames is a command line: echoed, as a modem in command mode does.
						output.WriteByte((byte)b);
						if (b == '\r' || b == '\n')
						{
							if (line.Length > 0)
							{
								Reply(AtCommand(line.ToString().Trim()));
							}
							line.Clear();
						}
						else if (line.Append((char)b).ToString() == "+++")
						{
							Reply("\r\nOK\r\n");
							line.Clear();
						}
					}
				}
			}
			catch (IOException)
			{
			}
		}

		/// <summary>
		/// The modem (Hayes) and Bluetooth adapter commands: dial, pair, hang up, settings.
		/// </summary>
		private string AtCommand(string command)
		{
			string c = command.ToUpperInvariant();
			if (!c.StartsWith("AT") && !c.StartsWith("+++"))
			{
				return null;
			}
			if (c.StartsWith("ATD"))
			{
				return "\r\nCONNECT 19200\r\n";
			}
			if (c == "ATP")
			{
				return "\r\nDATA\r\n";
			}
			if (c.StartsWith("ATC") && c.Length > 4 && !c.EndsWith(state.Serial.ToString("D6")))
			{
				return "\r\nERROR\r\n";
			}
			return "\r\nOK\r\n";
		}

		private void Reply(string text)
		{
			if (text != null)
			{
				byte[] b = Encoding.ASCII.GetBytes(text);
				output.Write(b, 0, b.Length);
				output.Flush();
			}
		}

		private byte device;

		private void ReadFrame()
		{
			byte[] head = new byte[6];
			head[0] = Header;
			ReadExact(head, 1, 5);
			// Replies carry the id the request was taken under, even when it sets a new serial number.
			device = (byte)state.DeviceId;
			int length = (head[4] << 8) | head[5];
			byte[] frame = new byte[6 + length + 2];
			Array.Copy(head, frame, 6);
			ReadExact(frame, 6, length + 2);
			byte[] payload = new byte[length];
			Array.Copy(frame, 6, payload, 0, length);
			if (Crc(frame, 1, 5 + length) != ((frame[6 + length] << 8) | frame[7 + length]))
			{
				Send(head[2], Nak, new byte[] { 0 });
				return;
			}
			if (head[1] != state.DeviceId && head[3] != WhoAreYou)
			{
				return;
			}
			List<byte[]> replies;
			byte replyId = head[3];
			lock (state)
			{
				try
				{
					replies = state.Handle(head[3], payload);
				}
				catch (MonitorState.Refused r)
				{
					replyId = Nak;
					replies = new List<byte[]> { new byte[] { r.Reason } };
				}
				catch (Exception e)
				{
					Console.WriteLine("Request {0:X2}: {1}", head[3], e.Message);
					replyId = Nak;
					replies = new List<byte[]> { new byte[] { 2 } };
				}
			}
			foreach (byte[] reply in replies)
			{
				Send(head[2], reply == null ? Ack : replyId, reply ?? new byte[0]);
			}
		}

		private void Send(byte messenger, byte id, byte[] payload)
		{
			byte[] frame = new byte[6 + payload.Length + 2];
			frame[0] = Header;
			frame[1] = device;
			frame[2] = messenger;
			frame[3] = id;
			frame[4] = (byte)(payload.Length >> 8);
			frame[5] = (byte)payload.Length;
			Array.Copy(payload, 0, frame, 6, payload.Length);
			ushort crc = Crc(frame, 1, 5 + payload.Length);
			frame[frame.Length - 2] = (byte)(crc >> 8);
			frame[frame.Length - 1] = (byte)crc;
			output.Write(frame, 0, frame.Length);
			output.Flush();
		}

		private void ReadExact(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				int n = stream.Read(buffer, offset, count);
				if (n <= 0)
				{
					throw new IOException("Link closed");
				}
				offset += n;
				count -= n;
			}
		}

		public static ushort Crc(byte[] data, int offset, int count)
		{
			int crc = 0xFFFF;
			for (int i = offset; i < offset + count; i++)
			{
				crc ^= data[i] << 8;
				for (int bit = 0; bit < 8; bit++)
				{
					crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
				}
			}
			return (ushort)crc;
		}
	}

	/// <summary>
	/// What the monitor holds, and its answer to each request (null in the list: Ack).
	/// </summary>
	public class MonitorState
	{
		public class Refused : Exception
		{
			public readonly byte Reason;
			public Refused(byte reason) { Reason = reason; }
		}

		private const int BlockSize = 256;
		private const int SampleMinutes = 15;
		private static readonly DateTime Epoch = new DateTime(1970, 1, 1);

		public int Serial;
		public readonly int Series;
		private TimeSpan clockOffset = TimeSpan.Zero;
		private DateTime logStart;
		internal int optionSwitch = 0;
		private byte[] radioTimer = new byte[96];
		private string version = "V6.50";
		private int wakeups = 0, resets = 0;
		private readonly Dictionary<string, float> symbols = new Dictionary<string, float>();
		private readonly Dictionary<string, float[]> arrays = new Dictionary<string, float[]>();
		private readonly Dictionary<string, string[]> stringArrays = new Dictionary<string, string[]>();
		private readonly Dictionary<int, byte[]> files = new Dictionary<int, byte[]>();
		private byte[] firmware = null;
		private int downloadType, downloadBlocks, downloadBlock;
		private MemoryStream download;
		private List<byte[]> upload = new List<byte[]>();
		private int uploadBlock;
		private List<byte[]> collect = new List<byte[]>();
		private int collectBlock;

		public MonitorState(int serial, int series)
		{
			Serial = serial;
			Series = series;
			DateTime now = DateTime.Now;
			logStart = now.Date.AddDays(-2);
			symbols["ANV0"] = 1.25f;
			symbols["ANV1"] = 3.5f;
			arrays["XC"] = new float[] { 4.1f, 0, 0, 4.0f, 12.2f, 0, 0, 12.0f, 1, 0 };
			for (int day = 0; day < 7; day++) radioTimer[12 + day * 12 + 11] = 23;
			stringArrays["FOTA$"] = new string[] { "", "", "", "" };
			stringArrays["MODEM$"] = new string[10];
			for (int i = 0; i < 10; i++) stringArrays["MODEM$"][i] = "";
		}

		/// <summary>
		/// A string array; X800$ reports the firmware (an Echo as "Echo_V" version "." revision, a Triton as
		/// "version" ... "revision" ...), the two channels, IP address, mobile number, modem and IMEI of the monitor.
		/// </summary>
		private string[] StringArray(string name)
		{
			if (name == "X800$")
			{
				return new string[] { Series == 9000 ? string.Format("{0} Echo_V{1}.000", Serial, version.Trim().TrimStart('V'))
					: string.Format("{0} Triton version {1} revision 0", Serial, version.Trim().TrimStart('V')),
					"Channel A: sample " + SampleMinutes + " min", "Channel B: battery " + Battery().ToString("0.00") + " V",
					"IP 127.0.0.1", "Mobile none", "Modem: Model STANDIN Revision 1.0", "IMEI: 000000000000000 ICCID: 0000000000000000000" };
			}
			if (!stringArrays.ContainsKey(name)) throw new Refused(1);
			return stringArrays[name];
		}

		public int DeviceId
		{
			get { return Serial % 100; }
		}

		private DateTime Now
		{
			get { return DateTime.Now + clockOffset; }
		}

		private DateTime Newest
		{
			get
			{
				DateTime now = Now;
				return now < logStart ? logStart : logStart.AddMinutes(Math.Floor((now - logStart).TotalMinutes / SampleMinutes) * SampleMinutes);
			}
		}

		public List<byte[]> Handle(byte id, byte[] p)
		{
			int o = 0;
			switch (id)
			{
				case 0xAA: // WhoAreYou
					return One(new byte[] { (byte)DeviceId });
				case 0x35: // TritonRequestSystemInfo
					return One(Pack(Serial, optionSwitch));
				case 0x34: // TritonUpdateSystemInfo: the serial number (and so the device id) and the option switch
					Serial = Long(p, 0);
					optionSwitch = Long(p, 4);
					return Ack();
				case 0x37: // TritonRequestRadioTimerParameters: mode, on and off minutes, seven days of mode, start and end hour
					return One(radioTimer);
				case 0x36: // TritonUpdateRadioTimerParameters
					if (p.Length != 96) throw new Refused(2);
					radioTimer = p;
					return Ack();
				case 0xAD: // SetHighSpeedSerial
					optionSwitch |= 32;
					return Ack();
				case 0x30: // CdpdUploadStatus: the TCP/IP modem's battery (tenths of a volt), signal (dBm, a signed
					// byte that drifts between -60 and -79 over the hour), outgoing IP and port, port type,
					// preference and firmware
					byte[] modem = new byte[29];
					modem[0] = (byte)(Battery() * 10);
					modem[1] = (byte)(sbyte)(-60 - Now.Minute % 20);
					Encoding.ASCII.GetBytes("127.0.0.1:2100", 0, 14, modem, 2);
					Encoding.ASCII.GetBytes("1.00", 0, 4, modem, 25);
					return One(modem);
				case 0x02: // Initialization
					return One(Initialization());
				case 0x03: // SetTime
					clockOffset = Epoch.AddSeconds((uint)Long(p, 0)) - DateTime.Now;
					return Ack();
				case 0x15: // SystemStatusMessage
					return One(Status());
				case 0x04: // SetCollectInterval
					collect = Collect(Epoch.AddSeconds((uint)Long(p, 0)), Epoch.AddSeconds((uint)Long(p, 4)));
					collectBlock = 0;
					return One(Pack(collect.Count));
				case 0x05: // CollectionDataBlockRequest: stream p[0] blocks
					List<byte[]> blocks = new List<byte[]>();
					for (int i = 0; i < Math.Max(1, (int)p[0]) && collectBlock < collect.Count; i++)
					{
						blocks.Add(Concat(Pack((short)(collectBlock + 1)), collect[collectBlock++]));
					}
					if (blocks.Count == 0) throw new Refused(2);
					return blocks;
				case 0x06: // SetDownload
					downloadType = p[0];
					downloadBlocks = (p[1] << 8) | p[2];
					downloadBlock = 0;
					download = new MemoryStream();
					if (downloadBlocks == 0) Store(downloadType, new byte[0]);
					return Ack();
				case 0x07: // DownloadDataBlock
					int block = (p[0] << 8) | p[1];
					if (download == null || block != downloadBlock + 1) throw new Refused(2);
					downloadBlock = block;
					download.Write(p, 2, p.Length - 2);
					if (block == downloadBlocks) Store(downloadType, download.ToArray());
					return Ack();
				case 0x08: // SetUploadRequest
					byte type = p[0];
					o = 1;
					upload = Split(Upload(type, Name(p, ref o)));
					uploadBlock = 0;
					return One(Pack((short)upload.Count));
				case 0x09: // UploadDataBlock
					if (uploadBlock >= upload.Count) throw new Refused(2);
					return One(Concat(Pack((short)(uploadBlock + 1)), upload[uploadBlock++]));
				case 0x99: // BurnFlash: the downloaded firmware (its head "V6.60" or "6.60 ", else one step up) becomes the running version
					if (firmware == null) throw new Refused(2);
					string head = Encoding.ASCII.GetString(firmware, 0, Math.Min(5, firmware.Length));
					double v;
					version = double.TryParse(head.TrimStart('V'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v)
						? head.PadRight(5) : "V" + (double.Parse(version.TrimStart('V'), System.Globalization.CultureInfo.InvariantCulture) + 0.01).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
					firmware = null;
					resets++;
					return Ack();
				case 0x0E: // RequestVariable
					string name = Name(p, ref o);
					if (!symbols.ContainsKey(name)) throw new Refused(1);
					return One(Pack(symbols[name]));
				case 0x0A: // UpdateVariable; CLRDATA clears the data log
					name = Name(p, ref o);
					symbols[name] = Float(p, o);
					if (name == "CLRDATA") logStart = Now;
					return Ack();
				case 0x11: // RequestArrayElement
					float[] values = Array(Name(p, ref o));
					int index = (p[o] << 8) | p[o + 1];
					if (index >= values.Length) throw new Refused(1);
					return One(Pack(values[index]));
				case 0x0F: // UpdateArrayElement
					values = Array(Name(p, ref o));
					index = (p[o] << 8) | p[o + 1];
					if (index >= values.Length) throw new Refused(1);
					values[index] = Float(p, o + 2);
					return Ack();
				case 0x12: // RequestStringArrayElement
					string[] strings = StringArray(Name(p, ref o));
					index = (p[o] << 8) | p[o + 1];
					if (index >= strings.Length) throw new Refused(1);
					return One(PackName(strings[index]));
				case 0x10: // UpdateStringArrayElement
					name = Name(p, ref o);
					index = (p[o] << 8) | p[o + 1];
					o += 2;
					if (!stringArrays.ContainsKey(name) || index >= stringArrays[name].Length) throw new Refused(1);
					stringArrays[name][index] = Name(p, ref o);
					return Ack();
				case 0x0B: // RequestSensorInformation
					return One(Reading(p));
				case 0x9B: // ResetMonitor
					resets++;
					return Ack();
				case 0xAB: case 0xAC: case 0xAE: // Authenticate, SetAuthenticationInfo, ShutDown
					return Ack();
				default:
					throw new Refused(2);
			}
		}

		#region Replies

		private byte[] Initialization()
		{
			byte[] b = new byte[42];
			Put(b, 0, Pack(Now, logStart, Newest, (short)(SampleMinutes * 60), Battery(), Temperature()));
			b[22] = 1;
			Encoding.ASCII.GetBytes(version.PadRight(5).Substring(0, 5), 0, 5, b, 23);
			Encoding.ASCII.GetBytes(Series == 8000 ? "8000" : "9000", 0, 4, b, 28);
			b[33] = (byte)(files.ContainsKey(0) || files.ContainsKey(15) ? 1 : 0);
			b[36] = (byte)resets;
			Put(b, 38, Pack(0x100000));
			return b;
		}

		private byte[] Status()
		{
			byte[] b = new byte[66];
			wakeups++;
			Put(b, 0, Pack(wakeups, Newest.AddMinutes(SampleMinutes), (short)resets));
			Put(b, 23, Pack(logStart));
			return b;
		}

		/// <summary>
		/// The data log between start and end, in blocks of whole samples: each sample is a
		/// timestamp record (0xFF, 0, time) and records of DEPTH, VEL, FLOW and VBAT (type in 12
		/// bits, quality in 4 with 15 the best, as BinDat reads it, value as a float).
		/// </summary>
		private List<byte[]> Collect(DateTime start, DateTime end)
		{
			List<byte[]> blocks = new List<byte[]>();
			MemoryStream block = new MemoryStream();
			DateTime newest = Newest;
			DateTime t = start <= logStart ? logStart : logStart.AddMinutes(Math.Ceiling((start - logStart).TotalMinutes / SampleMinutes) * SampleMinutes);
			for (; t <= end && t <= newest; t = t.AddMinutes(SampleMinutes))
			{
				double day = 2 * Math.PI * t.TimeOfDay.TotalHours / 24;
				float depth = (float)(5 + 2 * Math.Sin(day)), velocity = (float)(1.2 + 0.3 * Math.Sin(day));
				byte[] sample = Concat(new byte[] { 0xFF, 0 }, Pack(t), Record(0x500, depth), Record(0x502, velocity),
					Record(0x50C, depth * velocity * 0.05f), Record(0xDE0, Battery(t)));
				if (block.Length + sample.Length > BlockSize)
				{
					blocks.Add(block.ToArray());
					block = new MemoryStream();
				}
				block.Write(sample, 0, sample.Length);
			}
			if (block.Length > 0) blocks.Add(block.ToArray());
			return blocks;
		}

		private static byte[] Record(int type, float value)
		{
			return Concat(new byte[] { (byte)(type >> 4), (byte)(((type & 0x0F) << 4) | 15) }, Pack(value));
		}

		private float Battery()
		{
			return Battery(Now);
		}

		/// <summary>
		/// The battery at a time: 12.6 V at the start of the log, down 0.01 V a day.
		/// </summary>
		private float Battery(DateTime at)
		{
			return 12.6f - (float)(at - logStart).TotalDays * 0.01f;
		}

		private float Temperature()
		{
			return 18 + 3 * (float)Math.Sin(2 * Math.PI * Now.TimeOfDay.TotalHours / 24);
		}

		/// <summary>
		/// A sensor reading from the model: the sensor number byte, then the values.
		/// </summary>
		private byte[] Reading(byte[] p)
		{
			double day = 2 * Math.PI * Now.TimeOfDay.TotalHours / 24;
			float depth = (float)(5 + 2 * Math.Sin(day)), velocity = (float)(1.2 + 0.3 * Math.Sin(day));
			byte sensor = p.Length > 1 ? p[1] : (byte)0;
			switch (p[0])
			{
				case 1: // Ultrasonic: four ranges, four qualities, two temperatures, overranges, version
					return Pack(30 - depth, 30 - depth, 30 - depth, 30 - depth, 0.95f, 0.95f, 0.95f, 0.95f, Temperature(), Temperature(), 0f, 1f);
				case 2: // Velocity: velocity, versions, signal strength, variance, ..., 13 values
					return Concat(new byte[] { sensor }, Pack(velocity, 1.0f, 1.0f, 80f, 0.02f, 1f, 95f, 1f, 120f, 100f, 10f, 5f, 50f));
				case 3: // Pressure: depth, temperature, version
					return Concat(new byte[] { sensor }, Pack(depth, Temperature(), 1.0f));
				case 6: case 9: // battery voltage (to ground)
					return Pack(Battery());
				case 7: case 8: // external, internal temperature
					return Pack(Temperature());
				case 10: // rain gauge
					return Pack(0.0f);
				case 13: // option switch
					return Pack((float)optionSwitch);
				case 12: // id switch
					return Pack((float)DeviceId);
				case 14: case 15: case 18: case 19: // battery and voltage status flags
					return new byte[] { 1 };
				case 20: // combo temperature
					return Pack(Temperature());
				case 4: // analog input and output: six values
					return Concat(new byte[] { sensor }, Pack(4.0f + depth, 12f, 0f, 0f, 1f, 1f));
				case 5: // digital input: its state
					return new byte[] { sensor, 1 };
				case 21: // combo pressure: depth, quality
					return Concat(new byte[] { sensor }, Pack(depth, 0.95f));
				case 22: case 23: case 24: // downward, profiling, continuous velocity
					return Concat(new byte[] { sensor }, Pack(velocity, 0.95f, Temperature(), 80f, 1f));
				case 25: // upward ultrasonic depth
					return Concat(new byte[] { sensor }, Pack(depth, 0.95f, Temperature(), 80f, 1f));
				case 26: // ultrasonic pairs: four ranges, qualities, the temperature, four signals and gains
					return Concat(new byte[] { sensor }, Pack(30 - depth, 30 - depth, 30 - depth, 30 - depth, 0.95f, 0.95f, 0.95f, 0.95f,
						Temperature(), 80f, 80f, 80f, 80f, 1f, 1f, 1f, 1f));
				case 27: // long range depth: range, quality, temperature, signal, gain, five masks, capacitance and its quality, submerged
					return Concat(new byte[] { sensor }, Pack(30 - depth, 0.95f, Temperature(), 80f, 1f, 0f, 0f, 0f, 0f, 0f, 1f, 0.95f, 0f));
				case 29: // Echo long range depth: depth, quality, temperature, signal, gain, range, four masks, pressure volts and depth, overflow
					return Concat(new byte[] { sensor }, Pack(depth, 0.95f, Temperature(), 80f, 1f, 30 - depth, 0f, 0f, 0f, 0f, 1f, depth, 0f));
				case 28: // long range capacitance: capacitance, quality
					return Concat(new byte[] { sensor }, Pack(1f, 0.95f));
				case 30: // accelerometer: x, y, z, their references, tilt, tilt and tamper flags
					return Concat(new byte[] { sensor }, Pack(0f, 0f, 1f, 0f, 0f, 1f, 0f), new byte[] { 0, 0 });
				case 31: // accelerometer reference taken now
					return Concat(new byte[] { sensor }, Pack(0f, 0f, 1f));
				default:
					throw new Refused(2);
			}
		}

		#endregion

		#region Downloads and uploads

		/// <summary>
		/// Keeps a whole download by its type.
		/// </summary>
		private void Store(int type, byte[] data)
		{
			int o = 0;
			switch (type)
			{
				case 0x01: // symbols: name and value pairs
					while (o < data.Length)
					{
						string name = Name(data, ref o);
						symbols[name] = Float(data, o);
						o += 4;
					}
					break;
				case 0x02: // array: name, count, values
					string array = Name(data, ref o);
					float[] values = new float[(data[o] << 8) | data[o + 1]];
					for (int i = 0; i < values.Length; i++) values[i] = Float(data, o + 2 + i * 4);
					arrays[array] = values;
					break;
				case 0x03: // string array: name, count, strings
					string stringArray = Name(data, ref o);
					string[] strings = new string[(data[o] << 8) | data[o + 1]];
					o += 2;
					for (int i = 0; i < strings.Length; i++) strings[i] = Name(data, ref o);
					stringArrays[stringArray] = strings;
					break;
				case 0x04: case 0x05: // firmware, FPGA: burnt by BurnFlash
					firmware = data;
					break;
				default: // basic code, LIF, configuration, certificates, ...
					files[type] = data;
					break;
			}
		}

		private byte[] Upload(byte type, string name)
		{
			MemoryStream ms = new MemoryStream();
			switch (type)
			{
				case 0x01: // one symbol
					if (!symbols.ContainsKey(name)) throw new Refused(1);
					return Pack(symbols[name]);
				case 0x02: // array values
					foreach (float f in Array(name)) Write(ms, Pack(f));
					break;
				case 0x03: // string array values
					foreach (string s in StringArray(name)) Write(ms, PackName(s));
					break;
				case 0xFC: // pending events: none
					break;
				case 0xFD:
					Write(ms, PackName("X800$"));
					foreach (string s in stringArrays.Keys) Write(ms, PackName(s));
					break;
				case 0xFE:
					foreach (string s in arrays.Keys) Write(ms, PackName(s));
					break;
				case 0xFF:
					foreach (KeyValuePair<string, float> kv in symbols) Write(ms, Concat(PackName(kv.Key), Pack(kv.Value)));
					break;
				default: // the configuration file (0x0F) comes back as the monitor keeps it, closed by CR LF NUL
					byte[] file;
					if (!files.TryGetValue(type, out file)) file = new byte[0];
					return type == 0x0F && file.Length > 0 ? Concat(file, new byte[] { 13, 10, 0 }) : file;
			}
			return ms.ToArray();
		}

		private float[] Array(string name)
		{
			if (!arrays.ContainsKey(name)) throw new Refused(1);
			return arrays[name];
		}

		private static List<byte[]> Split(byte[] data)
		{
			List<byte[]> blocks = new List<byte[]>();
			for (int i = 0; i < data.Length; i += BlockSize)
			{
				byte[] b = new byte[Math.Min(BlockSize, data.Length - i)];
				System.Array.Copy(data, i, b, 0, b.Length);
				blocks.Add(b);
			}
			return blocks;
		}

		#endregion

		#region Packing

		private static List<byte[]> One(byte[] reply)
		{
			return new List<byte[]> { reply };
		}

		private static List<byte[]> Ack()
		{
			return new List<byte[]> { null };
		}

		/// <summary>
		/// Big-endian: int as 4 bytes, short 2, float 4, DateTime as seconds since 1970 in 4.
		/// </summary>
		private static byte[] Pack(params object[] values)
		{
			MemoryStream ms = new MemoryStream();
			foreach (object v in values)
			{
				byte[] b = v is short ? BitConverter.GetBytes((short)v)
					: v is float ? BitConverter.GetBytes((float)v)
					: v is DateTime ? BitConverter.GetBytes((uint)((DateTime)v - Epoch).TotalSeconds)
					: BitConverter.GetBytes((int)v);
				System.Array.Reverse(b);
				Write(ms, b);
			}
			return ms.ToArray();
		}

		private static byte[] PackName(string s)
		{
			byte[] text = Encoding.ASCII.GetBytes(s ?? "");
			return Concat(new byte[] { (byte)text.Length }, text);
		}

		private static string Name(byte[] b, ref int o)
		{
			if (o >= b.Length) return "";
			string s = Encoding.ASCII.GetString(b, o + 1, b[o]);
			o += b[o] + 1;
			return s;
		}

		private static int Long(byte[] b, int o)
		{
			return (b[o] << 24) | (b[o + 1] << 16) | (b[o + 2] << 8) | b[o + 3];
		}

		private static float Float(byte[] b, int o)
		{
			return BitConverter.ToSingle(BitConverter.GetBytes(Long(b, o)), 0);
		}

		private static void Put(byte[] target, int offset, byte[] b)
		{
			System.Array.Copy(b, 0, target, offset, b.Length);
		}

		private static void Write(MemoryStream ms, byte[] b)
		{
			ms.Write(b, 0, b.Length);
		}

		private static byte[] Concat(params byte[][] parts)
		{
			MemoryStream ms = new MemoryStream();
			foreach (byte[] b in parts) Write(ms, b);
			return ms.ToArray();
		}

		#endregion
	}
}
