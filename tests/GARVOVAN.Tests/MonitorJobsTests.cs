/*
 * Runs the Qstart jobs that talk to a monitor through the program's classes against the
 * MonitorFixture, which xUnit shares across these tests: activation over a link and over FTP, the
 * status display, Read All and a single device reading. Each test opens its own Connection with
 * the fixture's serial number and hangs it up when done. MakeLocation writes
 * XmlConfigurationTests.MakeMonitor's configuration into a new temporary folder. The jobs also
 * write their logs there, so each test reads back only its own entries and then deletes the
 * folder. CloseDialogsWhenShown keeps jobs that open windows from blocking the test thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Qstart;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Xunit;
using Monitor = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor;
using PeakCombo = GARVOVAN.Profile.Utilities.Controls.PeakCombo;

namespace GARVOVAN.Tests
{
	/// <summary>
	/// The Qstart jobs that talk to a monitor, through the program's own classes, against the monitor
	/// stand-in over TCP loopback.
	/// </summary>
	public class MonitorJobsTests : IClassFixture<MonitorFixture>
	{
		private readonly MonitorFixture monitor;

		public MonitorJobsTests(MonitorFixture monitor)
		{
			this.monitor = monitor;
		}

		/// <summary>
		/// A location folder holding the configuration of XmlConfigurationTests.MakeMonitor.
		/// </summary>
		internal static Location MakeLocation()
		{
			string dir = Path.Combine(Path.GetTempPath(), "garvovan-jobs-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			// The location name and the configuration file's base name are both SITE1, which is
			// why the FTP test looks for up/SITE1/SITE1.xml.
			Location loc = new Location("SITE1", Path.Combine(dir, "SITE1.xml"));
			XmlConfigurationTests.MakeMonitor().WriteXml(loc.ConfigFile);
			return loc;
		}

		[Fact]
		public void ActivateSendsTheConfigurationAndLogsTheStatusAndDeactivateZeroesTheRates()
		{
			Location loc = MakeLocation();
			string folder = Path.GetDirectoryName(loc.ConfigFile);
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			ActivateMonitor activate = new ActivateMonitor(conn, loc, MonitorType.Echo, new UnitsInformation(), folder, folder,
				MonitorFixture.SerialNumber, "Ethernet:127.0.0.1");
			activate.Activate();
			Assert.Equal(ActivateResult.Success, activate.Result);
			// Reading the configuration back from the monitor must give the file's bytes followed
			// by CR, LF and a zero byte, so the monitor holds what was saved.
			Assert.Equal(File.ReadAllBytes(loc.ConfigFile).Concat(new byte[] { 13, 10, 0 }), conn.YappComm.EchoUploadConfiguration(null, 32));

			// Over a link that was hung up nothing is activated, and the failure is logged too.
			Connection hungUp = monitor.Connect(MonitorFixture.SerialNumber);
			// Hanging up first makes Activate fail, and the failure still adds a second entry to
			// this month's Activate log.
			hungUp.HangUp();
			ActivateMonitor failed = new ActivateMonitor(hungUp, loc, MonitorType.Echo, new UnitsInformation(), folder, folder,
				MonitorFixture.SerialNumber, null);
			failed.Activate();
			Assert.Equal(ActivateResult.Failed, failed.Result);

			// Both activations log into the same folder, success first, so the month's file holds
			// exactly two entries.
			Logs logs = ReadLogs.ReadXmlLogsFile(DateTime.Now.ToString("MM-yyyy"), CommunicationLogs.Activate, folder);
			Assert.Equal(2, logs.Count);
			ActivateLog log = (ActivateLog)logs[0];
			Assert.Equal(ActivateResult.Success, log.Result);
			Assert.Equal(MonitorFixture.SerialNumber.ToString(), log.SerialNumber);
			Assert.Equal("ECHO", log.MonitorStatus.MonitorSeries);
			Assert.Equal("8000", log.MonitorStatus.ModelNumber);
			Assert.Equal(ActivateResult.Failed, ((ActivateLog)logs[1]).Result);

			// DeactivateEcho rewrites the configuration file with zero rates and sends it again,
			// so the monitor's copy matches the new file bytes.
			new ActivateMonitor(conn, loc, new UnitsInformation(), folder).DeactivateEcho();
			Monitor mon = Monitor.Read(loc.ConfigFile);
			Assert.Equal(0, mon.SampleRateNormal);
			Assert.Equal(0, mon.ScanRateFast);
			Assert.Equal(File.ReadAllBytes(loc.ConfigFile).Concat(new byte[] { 13, 10, 0 }), conn.YappComm.EchoUploadConfiguration(null, 32));
			conn.HangUp();
			Directory.Delete(folder, true);
		}

		[Fact]
		public void ActivateOverFtpUploadsTheConfigurationAndQueuesItOnceInTheTaskList()
		{
			Location loc = MakeLocation();
			string folder = Path.GetDirectoryName(loc.ConfigFile);
			string root = Path.Combine(folder, "ftp");
			Directory.CreateDirectory(Path.Combine(root, "up", "SITE1"));
			// Binding to port 0 lets the system pick a free port, which is then released for the
			// FTP server to take.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// Debian's FTP server, with a writable anonymous login (pyenv's python may shadow /usr/bin's on PATH).
			using (Process ftp = MonitorFixture.Start("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -d \"{1}\"", port, root)))
			{
				// Polls up to 100 times at 100 ms, giving the server about ten seconds to start
				// listening.
				for (int i = 0; i < 100 && !Connects(port); i++) System.Threading.Thread.Sleep(100);
				EchoDataDelivery delivery = new EchoDataDelivery();
				delivery.FtpServers[0] = new EchoFtpServer { Server = "127.0.0.1:" + port, Folder = "up", Username = "anonymous",
					Password = "qstart@", EnableOperations = true };
				FtpHelper helper = new FtpHelper(loc, delivery, MonitorFixture.SerialNumber);
				ActivateMonitor activate = new ActivateMonitor(null, loc, MonitorType.Echo, new UnitsInformation(), folder, folder,
					MonitorFixture.SerialNumber, "FTP");
				// Activating twice uploads the file twice, yet the task list must end up with a
				// single line, while the log gets two entries.
				activate.ActivateFtp(helper);
				activate.ActivateFtp(helper);
				Assert.Equal(ActivateResult.Success, activate.Result);
				ftp.Kill();
			}
			Assert.Equal(File.ReadAllBytes(loc.ConfigFile), File.ReadAllBytes(Path.Combine(root, "up", "SITE1", "SITE1.xml")));
			Assert.Equal(new[] { "D SITE1.xml" }, File.ReadAllLines(Path.Combine(root, "up", "SITE1", "SITE1_tasklist.txt")));
			Logs logs = ReadLogs.ReadXmlLogsFile(DateTime.Now.ToString("MM-yyyy"), CommunicationLogs.Activate, folder);
			Assert.Equal(2, logs.Count);
			Assert.Equal("FTP", ((ActivateLog)logs[1]).ConnectString);
			Directory.Delete(folder, true);
		}

		static bool Connects(int port)
		{
			try
			{
				new TcpClient("127.0.0.1", port).Close();
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		[Fact]
		public void StatusShowsTheMonitorsFirmwareModelAndBattery()
		{
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			InitializationInfo info = conn.YappComm.GetInitializationInfo(false);
			conn.HangUp();
			// The fields of the status that RetrieveYappStatus builds and DisplayResults reads.
			MonitorStatus status = new MonitorStatus { CurrentHostTime = Log.DateToString(DateTime.Now),
				CurrentMonitorTime = Log.DateToString(info.CurrentMonitorTime), DataStartTime = Log.DateToString(info.OldestEntryTime),
				DataEndTime = Log.DateToString(info.NewestEntryTime), SampleRate = (int)info.SampleRate, BatteryVoltage = info.BatteryVoltage,
				MonitorTemperature = info.MonitorTemperature, PromVersion = info.PromVersion, ModelNumber = info.ModelNumber };

			DisplayResults display = new DisplayResults("SITE1", MonitorType.TritonPlus, new UnitsInformation());
			// The timer closes any window DisplayYappStatus opens so the call can return;
			// disposing the timer stops it.
			using (CloseDialogsWhenShown())
			{
				display.DisplayYappStatus(status);
			}
			// Reads the private results list and joins each item as "Description: Value" with a
			// newline after every item, the last included, so each pattern below matches a whole
			// value.
			string text = string.Join("\n", ((ArrayList)typeof(DisplayResults).GetField("results", BindingFlags.NonPublic | BindingFlags.Instance)
				.GetValue(display)).Cast<DisplayItem>().Select(item => item.Description + ": " + item.Value)) + "\n";
			Assert.Contains(": " + info.PromVersion + "\n", text);
			Assert.Contains(": 8000\n", text);
			// F1 keeps one decimal, so a battery at 12.34 volts is expected as "12.3 V".
			Assert.Contains(string.Format(": {0:F1} V", info.BatteryVoltage), text);
			Assert.Contains(": " + info.NewestEntryTime + "\n", text);
		}

		[Fact]
		public void ReadAllListsTheReadingsOfEachDevice()
		{
			Location loc = MakeLocation();
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			ReadDevice read = new ReadDevice(conn, loc, 0) { PipeHeight = 24f, ManholeDepth = 40f };
			List<Device> devices = new List<Device> { new TritonPeak { Name = "Peak", Type = DeviceType.PeakPlusV4, InstallationNumber = 1 },
				new TritonLongRangeDepth { Name = "LRD", InstallationNumber = 1 } };
			using (FormReadAll form = new FormReadAll(loc, MonitorType.TritonPlus, read, devices, null, null, 0f))
			{
				form.Show();
				ListView list = form.Controls.OfType<ListView>().Single();
				DateTime until = DateTime.Now.AddSeconds(60);
				// Pumps window messages for at most 60 seconds until the title starts with "Read
				// All Devices", which the test takes as the end of reading.
				while (DateTime.Now < until && !form.Text.StartsWith("Read All Devices"))
				{
					Application.DoEvents();
				}
				// A device can fill several rows, so the first column is cut to distinct names,
				// which must come in the order of the devices list.
				string[] rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text).Distinct().ToArray();
				Assert.Equal(new[] { "Peak", "LRD" }, rows);
				form.Close();
			}
			conn.HangUp();
			Directory.Delete(Path.GetDirectoryName(loc.ConfigFile), true);
		}

		[Fact]
		public void ADevicesReadingTakesTheEditorsSettingsAndIsLogged()
		{
			Location loc = MakeLocation();
			string folder = Path.GetDirectoryName(loc.ConfigFile);
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			ReadDevice read = new ReadDevice(conn, loc, 0) { PipeHeight = 24f };
			TritonPeak stored = new TritonPeak { Type = DeviceType.PeakPlusV4, InstallationNumber = 1, PhysicalOffset = 9f };
			using (PeakCombo editor = new PeakCombo { PhysicalOffset = 1.5f })
			{
				editor.Ultrasonic.ElectronicOffset = 0.25f;
				// The editor's offsets replace the stored device's: 1.5 physical plus 0.25
				// electronic gives 1.75, and the stored 9 plays no part.
				ComboUpwardUltrasonicResults results = (ComboUpwardUltrasonicResults)read.ReadPeakCombo(stored, editor, "Upward Ultrasonic");
				Assert.Equal(results.AverageDepth + 1.75f, results.AdjustedDepth, 3);
				// Level gives no result, and because the Diagnostic log afterwards holds a single
				// entry, this call added none.
				Assert.Null(read.ReadPeakCombo(stored, editor, "Level"));
			}
			conn.HangUp();
			Assert.Single(ReadLogs.ReadXmlLogsFile(DateTime.Now.ToString("MM-yyyy"), CommunicationLogs.Diagnostic, folder));
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Closes the modal windows (print preview, message box) that a job opens on this thread, until disposed.
		/// </summary>
		static Timer CloseDialogsWhenShown()
		{
			// A Windows Forms timer ticks on this thread's message loop, which a modal dialog
			// keeps running, so every half second every open form is closed.
			Timer timer = new Timer { Interval = 500 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				{
					form.Close();
				}
			};
			timer.Start();
			return timer;
		}
	}
}
