/*
 * MonitorFixture starts the monitor program under mono on a free loopback port, building it first
 * if its executable is missing, and optionally serves a serial device as well. It waits for the
 * program's first output line, primes it with one exchange, and kills it on Dispose. Through
 * IClassFixture, xUnit shares one instance among the tests of a class. CommunicationsTests drive
 * Connection and Yapp over TCP, over socat pseudo-terminal pairs for serial, modem and Bluetooth,
 * and through firmware and configuration transfers. They also check HolidayTable and PipeCurveData
 * on hand-built bytes. ScriptedComm feeds Yapp scripted reply frames, so each framing error code
 * can be raised without a monitor process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Devices;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using Xunit;

namespace GARVOVAN.Tests
{
	/// <summary>
	/// Starts the monitor stand-in (stubs/Monitor) on a free loopback port for the tests.
	/// </summary>
	public class MonitorFixture : IDisposable
	{
		/// <summary>
		/// The ID the started monitor answers with. Connecting with another ID, such as 8013,
		/// yields InvalidID.
		/// </summary>
		public const int SerialNumber = 8012;
		public readonly int Port;
		private readonly Process monitor;

		public MonitorFixture() : this(null)
		{
		}

		/// <param name="device">Serial device the stand-in also serves, or null.</param>
		internal MonitorFixture(string device)
		{
			// Binding port 0 makes the system pick a free port. The listener is stopped so that
			// the monitor program can bind that port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// Goes five directory levels up from the test output folder, then into stubs/Monitor.
			string stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/Monitor"));
			string exe = Path.Combine(stub, "bin/Debug/net48/Monitor.exe");
			// Builds only when the executable is missing, so an existing build is used as it is.
			if (!File.Exists(exe))
			{
				Process.Start(new ProcessStartInfo("dotnet", "build \"" + stub + "\" -v q") { UseShellExecute = false }).WaitForExit();
			}
			// --device is appended only when a serial device is given.
			monitor = Start("mono", string.Format("\"{0}\" --serial {1} --port {2}{3}", exe, SerialNumber, Port, device == null ? "" : " --device " + device));
			// Blocks until the program prints its first line, which is used here as the sign that
			// it is up.
			monitor.StandardOutput.ReadLine();
			// A first exchange with a long timeout, so that a loaded machine's start-up delay does not
			// count against the 2 s the program waits for each reply.
			using (TcpClient client = new TcpClient("127.0.0.1", Port))
			{
				client.ReceiveTimeout = 30000;
				// A WhoAreYou frame for device 0. Up to 16 reply bytes are read, and their content
				// is not checked.
				byte[] frame = YappMessenger.BuildFrame(0, YappMessageId.WhoAreYou, null, 0, 0);
				client.GetStream().Write(frame, 0, frame.Length);
				client.GetStream().Read(new byte[16], 0, 16);
			}
		}

		public static Process Start(string program, string arguments)
		{
			// Standard output is redirected so that the constructor can read the ready line.
			return Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
		}

		/// <summary>Starts a socat pseudo-terminal pair for the cable, the monitor's end dir/mon and the PC's dir/pc, and waits for the PC's end.</summary>
		public static Process StartCable(string dir)
		{
			Process socat = Start("socat", string.Format("pty,raw,echo=0,link={0}/mon pty,raw,echo=0,link={0}/pc", dir));
			// Waits up to 50 times 100 ms, about 5 s, for the PC's link to appear, and returns
			// even if it never does.
			for (int i = 0; i < 50 && !File.Exists(dir + "/pc"); i++) System.Threading.Thread.Sleep(100);
			return socat;
		}

		/// <summary>Runs body with the stand-in on a new cable (see StartCable) in a new folder, given as dir.</summary>
		public static void OnCable(Action<string, MonitorFixture> body)
		{
			// A new GUID-named folder, so concurrent calls do not share pseudo-terminal links.
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			using (Process socat = StartCable(dir))
			{
				using (MonitorFixture serial = new MonitorFixture(dir + "/mon"))
				{
					body(dir, serial);
				}
				// socat is killed only after the fixture is disposed, so the monitor process ends
				// before its serial end disappears.
				socat.Kill();
			}
			Directory.Delete(dir, true);
		}

		public Connection Connect(int serialNumber)
		{
			Connection conn = new Connection();
			// Asserting here makes a failed connect fail the calling test at once, rather than at
			// a null YappComm later.
			Assert.Equal(ConnectResult.Success, conn.Connect(ConnectionType.Ethernet, 8000, 0, serialNumber, "127.0.0.1:" + Port, null, true));
			return conn;
		}

		public void Dispose()
		{
			// Kills the process without a shutdown exchange.
			monitor.Kill();
		}
	}

	public class CommunicationsTests : IClassFixture<MonitorFixture>
	{
		private readonly MonitorFixture monitor;

		public CommunicationsTests(MonitorFixture monitor)
		{
			this.monitor = monitor;
		}

		[Fact]
		public void ConnectReadsInitializationInfoAndRefusesAnotherSerialNumber()
		{
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			InitializationInfo info = conn.YappComm.GetInitializationInfo(false);
			Assert.Equal("8000", info.ModelNumber);
			Assert.True(info.NewestEntryTime > info.OldestEntryTime);
			conn.HangUp();

			Connection other = new Connection();
			// A connect with ID 8013 against the monitor answering 8012 is refused, and YappComm
			// stays null.
			Assert.Equal(ConnectResult.InvalidID, other.Connect(ConnectionType.Ethernet, 8000, 0, 8013, "127.0.0.1:" + monitor.Port, null, true));
			Assert.Null(other.YappComm);
		}

		[Fact]
		public void SetTimeIsReadBackAndCollectReturnsBinDatBlocksUpToIt()
		{
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			// Six hours before local midnight today, so the collect window below runs from 18
			// hours before midnight to midnight.
			DateTime set = DateTime.Now.Date.AddHours(-6);
			conn.YappComm.SetTime(set);
			InitializationInfo info = conn.YappComm.GetInitializationInfo(false);
			// The clock read back may run up to 5 s past the value set, and never before it.
			Assert.InRange((info.CurrentMonitorTime - set).TotalSeconds, 0, 5);

			// With BlocksToStream at 4, a count above 4 shows that the collect asked for more than
			// one stream.
			conn.YappComm.BlocksToStream = 4;
			CollectResult result = CollectResult.Failed;
			ArrayList blocks = conn.YappComm.CollectData(set.AddHours(-12), set.AddHours(6), null, null, ref result);
			Assert.Equal(CollectResult.Success, result);
			Assert.True(blocks.Count > 4);
			byte[] last = (byte[])blocks[blocks.Count - 1];
			// The last block ends with a 30-byte record that starts with 0xFF. Bytes 2 to 5 of
			// that record are a big-endian count of seconds since the Unix epoch; bytes 00 00 0E
			// 10, for example, give 3600, one hour after the epoch.
			int stamp = last.Length - 30;
			Assert.Equal(0xFF, last[stamp]);
			uint seconds = (uint)((last[stamp + 2] << 24) | (last[stamp + 3] << 16) | (last[stamp + 4] << 8) | last[stamp + 5]);
			Assert.Equal(info.NewestEntryTime, new DateTime(1970, 1, 1).AddSeconds(seconds));
			conn.HangUp();
		}

		[Fact]
		public void ConnectsOverASerialLinkThroughAPseudoTerminalPair()
		{
			MonitorFixture.OnCable((dir, serial) =>
			{
				Connection conn = new Connection();
				// The PC opens its end of the socat pair while the monitor serves the other end.
				Assert.Equal(ConnectResult.Success, conn.Connect(ConnectionType.Serial, 8000, 0, MonitorFixture.SerialNumber, null, dir + "/pc", true));
				Assert.Equal("8000", conn.YappComm.GetInitializationInfo(false).ModelNumber);
				conn.HangUp();
			});
		}

		[Fact]
		public void ModemDialsTheNumberGivenToConnect()
		{
			MonitorFixture.OnCable((dir, serial) =>
			{
				List<string> sent = new List<string>();
				// The log callback keeps every write (isRead false) as ASCII text. The constructor
				// gets 5550100 and Connect gets 5550199, and the assertion shows that the dial
				// command uses the number given to Connect.
				DataModem modem = new DataModem(dir + "/pc", "5550100", null,
					(isRead, count, error, message) => { if (!isRead) sent.Add(System.Text.Encoding.ASCII.GetString(message, 0, count)); }, null);
				modem.ScriptFolder = dir;
				modem.Connect("5550199");
				Assert.Contains("ATDT5550199\r\n", sent);
				modem.Disconnect();
			});
		}

		[Fact]
		public void BluetoothPairingIsSentAgainWhenTheAdapterAnswersError()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			using (Process socat = MonitorFixture.StartCable(dir))
			{
				// The adapter refuses the first ATC and takes the next; ATP answers DATA, anything else OK.
				new System.Threading.Thread(() =>
				{
					try
					{
						using (FileStream input = new FileStream(dir + "/mon", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
						using (FileStream output = new FileStream(dir + "/mon", FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
						{
							string line = "";
							int b, refused = 0;
							while ((b = input.ReadByte()) >= 0)
							{
								// Bytes are gathered until CR or LF. Empty lines are skipped, so a
								// CR LF pair ends only one command.
								if (b != '\r' && b != '\n') { line += (char)b; continue; }
								if (line.Length == 0) continue;
								// refused++ == 0 is true only for the first ATC. ATC, ATC, ATP,
								// for example, get ERROR, OK, DATA.
								string reply = line.StartsWith("ATC") && refused++ == 0 ? "ERROR" : line == "ATP" ? "DATA" : "OK";
								byte[] r = System.Text.Encoding.ASCII.GetBytes("\r\n" + reply + "\r\n");
								output.Write(r, 0, r.Length);
								output.Flush();
								line = "";
							}
						}
					}
					catch (IOException)
					{
					}
				}) { IsBackground = true }.Start();
				Bluetooth bluetooth = new Bluetooth(9600, 2000, MonitorFixture.SerialNumber);
				bluetooth.Connect(dir + "/pc");
				// The connection succeeds even though the first ATC got ERROR, because the pairing
				// command is sent again.
				Assert.True(bluetooth.IsConnected);
				bluetooth.Disconnect();
				socat.Kill();
			}
			Directory.Delete(dir, true);
		}

		[Fact]
		public void FirmwareDownloadBurnsTheNewVersion()
		{
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			string firmware = Path.GetTempFileName();
			// The file is "2.15 " followed by 600 x characters. The version the monitor reports
			// afterwards is those first five characters.
			File.WriteAllText(firmware, "2.15 " + new string('x', 600));
			List<TritonEvent> events = new List<TritonEvent>();
			conn.YappComm.TritonDownloadFile(firmware, TritonDownloadType.Firmware, 32, (ev, data, count, name) => events.Add(ev));
			// The expected order is one announcement of the block count, three downloaded blocks,
			// then one erase.
			Assert.Equal(new[] { TritonEvent.BlocksToDownload, TritonEvent.BlockDownloaded, TritonEvent.BlockDownloaded,
				TritonEvent.BlockDownloaded, TritonEvent.BlockErased }, events.ToArray());
			Assert.Equal("2.15 ", conn.YappComm.GetInitializationInfo(false).PromVersion);
			conn.HangUp();
		}

		[Fact]
		public void ConfigurationUploadsAsDownloaded()
		{
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			string config = Path.GetTempFileName();
			// After a download, the upload must return the file's bytes followed by CR, LF and a
			// zero byte.
			File.WriteAllText(config, "<Monitor>" + new string('c', 700) + "</Monitor>");
			conn.YappComm.EchoDownloadFile(config, EchoDownloadType.MonitorConfiguration, 32, null);
			Assert.Equal(System.Linq.Enumerable.Concat(File.ReadAllBytes(config), new byte[] { 13, 10, 0 }), conn.YappComm.EchoUploadConfiguration(null, 32));
			conn.HangUp();
		}

		[Fact]
		public void HolidayTableReadsBackTheTableItWrites()
		{
			// A round trip through the byte form keeps both entries, including the time of day on
			// the first one.
			ArrayList days = new ArrayList { new DateTime(2015, 7, 4, 12, 30, 20), new DateTime(2015, 12, 25) };
			Assert.Equal(days, new HolidayTable(new HolidayTable(days).GetAsByteArray(), 0).Holidays);
		}

		[Fact]
		public void PipeCurveDataReadsLastAndExpectedVelocity()
		{
			// A 520-byte block with two floats in machine byte order at offsets 512 and 516,
			// decoded from offset 0.
			byte[] block = new byte[520];
			BitConverter.GetBytes(1.5f).CopyTo(block, 512);
			BitConverter.GetBytes(2.25f).CopyTo(block, 516);
			PipeCurveData curve = new PipeCurveData(block, 0);
			Assert.Equal(1.5f, curve.LastVelocity);
			Assert.Equal(2.25f, curve.ExpectedVelocity);
		}

		[Theory]
		[InlineData("crc", YappErr.BadCrc)]
		[InlineData("nak", YappErr.MaximumNak)]
		[InlineData("none", YappErr.TimeoutError)]
		[InlineData("message", YappErr.InvalidResponseId)]
		[InlineData("device", YappErr.IncorrectID)]
		public void FramingFaultsRaiseTheirYappError(string fault, YappErr expected)
		{
			// For each fault, MaxNak replies are queued. "device" frames carry ID 13 while Yapp
			// expects 12; "nak" sends Nak frames with a one-byte payload; "message" answers with a
			// SetTime ID; "crc" flips the low bit of the last byte; "none" queues nothing, so
			// every read returns 0 bytes.
			ScriptedComm comm = new ScriptedComm();
			for (int i = 0; i < Yapp.MaxNak; i++)
			{
				byte[] reply = YappMessenger.BuildFrame((byte)(fault == "device" ? 13 : 12),
					fault == "nak" ? YappMessageId.Nak : fault == "message" ? YappMessageId.SetTime : YappMessageId.Initialization,
					new byte[42], 0, fault == "nak" ? 1 : 42);
				if (fault == "crc") reply[reply.Length - 1] ^= 1;
				if (fault != "none") comm.Replies.Enqueue(reply);
			}
			YappException e = Assert.Throws<YappException>(() => new Yapp(comm, 12, 8000).GetInitializationInfo(false));
			Assert.Equal(expected, e.YappCode);
			// Only a Nak makes Yapp send again, MaxNak times in all. Every other fault ends after
			// the first request.
			Assert.Equal(fault == "nak" ? Yapp.MaxNak : 1, comm.Sent);
		}

		/// <summary>
		/// An IComm that answers each request with the next scripted frame, and reads nothing once
		/// they are spent.
		/// </summary>
		private class ScriptedComm : IComm
		{
			public readonly Queue<byte[]> Replies = new Queue<byte[]>();
			/// <summary>
			/// Counts Send calls, so the test can check how often Yapp retried.
			/// </summary>
			public int Sent;
			private byte[] current = new byte[0];
			private int position;

			public int Send(byte[] Message, int Offset, int BytesToSend)
			{
				Sent++;
				// Each request drops whatever is left of the previous reply and starts on the next
				// queued frame, or on an empty one when the queue is spent.
				current = Replies.Count > 0 ? Replies.Dequeue() : new byte[0];
				position = 0;
				return BytesToSend;
			}

			public int Receive(ref byte[] Buffer, int Offset, int BytesToReceive)
			{
				// Hands out no more than what remains of the current reply, so reads return 0 once
				// it is used up.
				int n = Math.Min(BytesToReceive, current.Length - position);
				Array.Copy(current, position, Buffer, Offset, n);
				position += n;
				return n;
			}

			/// <summary>
			/// The remaining IComm members do nothing and report a connected Ethernet link with
			/// zero timeouts.
			/// </summary>
			public void Connect(string connectString) { }
			public bool IsConnected { get { return true; } }
			public bool IsListening { get { return false; } }
			public void Disconnect() { }
			public void Listen(string Port, AcceptDelegate acceptDelegate) { }
			public void StopListen() { }
			public ConnectionType GetConnectionType() { return ConnectionType.Ethernet; }
			public void SetTimeouts(int ReadIntervalTimeout, int ReadTotalTimeoutMultiplier, int ReadTotalTimeoutConstant,
				int WriteTotalTimeoutMultiplier, int WriteTotalTimeoutConstant) { }
			public void GetTimeouts(out int ReadIntervalTimeout, out int ReadTotalTimeoutMultiplier, out int ReadTotalTimeoutConstant,
				out int WriteTotalTimeoutMultiplier, out int WriteTotalTimeoutConstant)
			{
				ReadIntervalTimeout = ReadTotalTimeoutMultiplier = ReadTotalTimeoutConstant = WriteTotalTimeoutMultiplier = WriteTotalTimeoutConstant = 0;
			}
			public string GetIpPort() { return ""; }
		}
	}
}
