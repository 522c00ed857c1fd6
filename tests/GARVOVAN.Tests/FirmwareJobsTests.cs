/*
 * Tests firmware upgrade and configuration upload by calling the main window's private methods
 * through reflection, against the `MonitorFixture` monitor over TCP loopback. `WithMainWindow`
 * builds a throwaway user folder. In it, it writes a location XML that points at the fixture's
 * port and a settings.xml that names that location. It then runs the window through
 * `LocationJobsTests.RunMainWindow` and calls `Hangup` once the test body has finished. The test
 * bodies reach into the window's private `conn` and `monConfig` fields to drive or inspect the
 * monitor directly. `Answer` cancels any dialog that a modal call opens and records what the
 * dialog showed. The FTP test starts a pyftpdlib server on a free port and checks the files it
 * received after the server is killed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Qstart;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Xunit;
using Monitor = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor;

namespace GARVOVAN.Tests
{
	/// <summary>
	/// Firmware upgrade and configuration upload from the main window's own methods, against the monitor stand-in over TCP loopback.
	/// </summary>
	public class FirmwareJobsTests : IClassFixture<MonitorFixture>
	{
		/// <summary>
		/// One fixture instance is shared by every test in the class and supplies the TCP port and
		/// serial number.
		/// </summary>
		private readonly MonitorFixture monitor;

		public FirmwareJobsTests(MonitorFixture monitor)
		{
			this.monitor = monitor;
		}

		/// <summary>
		/// Runs the main window over a data folder whose default location, SITE1, is a Triton+ on the stand-in
		/// unless setup changes it.
		/// </summary>
		void WithMainWindow(Action<FormConfiguration, Location> run, Action<Monitor, PipeInstallation> setup = null)
		{
			// This temp root becomes `XDG_CONFIG_HOME` inside `RunMainWindow` and also holds the
			// data folder, so deleting it in the finally block removes everything the run wrote.
			string config = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string data = Directory.CreateDirectory(Path.Combine(config, "data", "SITE1")).Parent.FullName;
			Location loc = new Location("SITE1", Path.Combine(data, "SITE1", "SITE1.xml"));
			// The location carries the fixture's serial number.
			Monitor mon = new Monitor { Name = "SITE1", SerialNumber = MonitorFixture.SerialNumber, Series = 8000, Model = 3,
				SampleRateFast = 300, ScanRateNormal = 300, ScanRateFast = 300 };
			mon.Communication.ConnectionType = ConnectionType.Ethernet;
			// The address is the fixture's loopback port, so `Connect` reaches it over TCP.
			mon.Communication.Address = "127.0.0.1:" + monitor.Port;
			mon.Communication.ModbusResponseDelay = 10;
			PipeInstallation pipe = new PipeInstallation { Number = 0, Height = 36f, Description = "Circular (36 in H)" };
			pipe.GeneralDescriptions.AddRange(new[] { "", "", "", "", "" });
			pipe.Devices.Add(new TritonPeak { Name = "Peak", Active = true });
			pipe.Devices.Add(new TritonFlow { Name = "Flow", Active = true });
			pipe.Devices.Add(new EchoClock { Name = "Clock", Active = true, TimeZone = "UTC" });
			mon.Installations.Add(pipe);
			// Setup runs after the defaults are filled in and before `WriteXml`, so its changes
			// are what the saved location holds; the FTP test uses it to change the series, the
			// connection and the devices.
			setup?.Invoke(mon, pipe);
			mon.WriteXml(loc.ConfigFile);
			using (StreamWriter writer = new StreamWriter(LocationJobsTests.UserFolder(config, "settings.xml")))
			{
				new XmlSerializer(typeof(Settings)).Serialize(writer, new Settings { DataPath = data, Location = loc });
			}
			try
			{
				// `Hangup` runs while the form is still open, before `RunMainWindow` closes it; if
				// `run` throws, `Hangup` is skipped, but the finally block still deletes the
				// folder.
				LocationJobsTests.RunMainWindow(config, form =>
				{
					run(form, loc);
					Call(form, "Hangup");
				});
			}
			finally
			{
				Directory.Delete(config, true);
			}
		}

		/// <summary>
		/// Invokes a non-public instance method by name; an exception raised inside it arrives
		/// wrapped in `TargetInvocationException`.
		/// </summary>
		static object Call(FormConfiguration form, string method, params object[] args)
		{
			return typeof(FormConfiguration).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		[Fact]
		public void UpgradeBurnsTheChosenFirmwareLogsEachTryAndRefusesAFileOfAnotherKind()
		{
			// The firmware files live in their own temp folder, outside the user folder that
			// `WithMainWindow` deletes.
			string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			string image = Path.Combine(dir, "triton_v660r01.im"), notes = Path.Combine(dir, "notes.txt");
			// The image's text begins with the version that the later assertion expects the
			// monitor to report; the .txt file begins with a different version, so the unchanged
			// result shows it was never burned.
			File.WriteAllText(image, "V6.60 " + new string('x', 600));
			File.WriteAllText(notes, "V7.00 not firmware");
			WithMainWindow((form, loc) =>
			{
				// What the Upgrade button does once the file is chosen: connect, then upgrade.
				Assert.True((bool)Call(form, "Connect"));
				Connection conn = (Connection)typeof(FormConfiguration).GetField("conn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				// Read before upgrading, to match against the version the first log entry records.
				string before = conn.YappComm.GetInitializationInfo(false).PromVersion;
				Call(form, "UpgradeEchoFirmware", image);
				Call(form, "UpgradeEchoFirmware", notes);
				Assert.Equal("V6.60", conn.YappComm.GetInitializationInfo(false).PromVersion);

				// Logs are read from the current month's file in the location's folder.
				FirmwareDownloadLog[] logs = ReadLogs.ReadXmlLogsFile(DateTime.Now.ToString("MM-yyyy"), CommunicationLogs.FirmwareDownload,
					Path.GetDirectoryName(loc.ConfigFile)).Cast<FirmwareDownloadLog>().ToArray();
				// One entry per try, in call order, including the refused one.
				Assert.Equal(new[] { "Success", "Must be a .bin or .im file" }, logs.Select(l => l.Result));
				Assert.Equal(new[] { "triton_v660r01.im", "notes.txt" }, logs.Select(l => l.TritonFile));
				Assert.Equal(before, logs[0].TritonVersion);
			});
			Directory.Delete(dir, true);
		}

		[Fact]
		public void UploadComparesTheMonitorsConfigurationWithTheLocationAndListsWhatDiffers()
		{
			WithMainWindow((form, loc) =>
			{
				Assert.True((bool)Call(form, "Connect"));
				Connection conn = (Connection)typeof(FormConfiguration).GetField("conn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				// The location as activation sends it.
				conn.YappComm.EchoDownloadFile(loc.ConfigFile, EchoDownloadType.MonitorConfiguration, 32, null);
				// With no difference, only a plain message box appears, which `Answer` records as
				// "message".
				Assert.Equal(new[] { "message" }, Answer(form, () => Call(form, "UploadConfiguration")));

				MonitorConfiguration monConfig = (MonitorConfiguration)typeof(FormConfiguration).GetField("monConfig", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				// Changing the panel's rate makes the second upload open the mismatch list.
				monConfig.SampleRate = 900;
				Assert.Equal(new[] { "Monitor normal sample rate, Monitor normal scan rate" }, Answer(form, () => Call(form, "UploadConfiguration")));
				// Cancel keeps the location's configuration.
				Assert.Equal(900, Monitor.Read(loc.ConfigFile).SampleRateNormal);
			});
		}

		/// <summary>
		/// Runs act, cancelling each window it opens over the main window: a FormLifMismatch gives its list, any other "message".
		/// </summary>
		static List<string> Answer(FormConfiguration main, Action act)
		{
			List<string> seen = new List<string>();
			// A `Windows.Forms` timer ticks on the UI thread's message loop, which a modal dialog
			// keeps running, so `Tick` fires while `act` is blocked in `ShowDialog`.
			using (Timer timer = new Timer { Interval = 200 })
			{
				timer.Tick += (s, e) =>
				{
					// The snapshot is needed because closing forms changes `OpenForms` during the
					// loop.
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray())
					{
						// `Single` throws unless the mismatch form holds exactly one `ListBox`.
						seen.Add(form is FormLifMismatch ? string.Join(", ", form.Controls.OfType<ListBox>().Single().Items.Cast<object>()) : "message");
						// Setting `DialogResult` on a modal form closes it and makes `ShowDialog`
						// return `Cancel`.
						form.DialogResult = DialogResult.Cancel;
					}
				};
				timer.Start();
				act();
			}
			// Disposing the timer at the end of the using block stops it, so no later dialog is
			// touched.
			return seen;
		}

		[Fact]
		public void UpgradeOverFtpUploadsTheEncodedFirmwareAndQueuesItOnceInTheTaskList()
		{
			// The server's root holds up/SITE1, matching the delivery's "up" folder and the
			// location name.
			string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "up", "SITE1")).Parent.Parent.FullName;
			string first = Path.Combine(root, "echo_v920.bin"), second = Path.Combine(root, "echo_v930.bin"), image = Path.Combine(root, "triton_v660.im");
			File.WriteAllText(first, "V9.20");
			File.WriteAllText(image, "V6.60");
			File.WriteAllText(second, "V9.30");
			// Binding port 0 lets the OS choose a free port, which is released for the server to
			// take.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// pyftpdlib listens on that port, serves the root with `-d` and allows writes with
			// `-w`.
			using (Process ftp = MonitorFixture.Start("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -d \"{1}\"", port, root)))
			{
				// Waits up to 100 tries of 100 ms for the server to accept a connection.
				for (int i = 0; i < 100; i++)
				{
					try
					{
						new TcpClient("127.0.0.1", port).Close();
						break;
					}
					catch (SocketException)
					{
						System.Threading.Thread.Sleep(100);
					}
				}
				WithMainWindow((form, loc) =>
				{
					// A Triton+ is offered .im files; they go up under the same name.
					Call(form, "UpgradeEchoFirmwareFtp", image);
					// The upload is stored under the location's name, not under the source file's
					// name.
					Assert.Equal("56362E3630", File.ReadAllText(Path.Combine(root, "up", "SITE1", "SITE1_bin.encode")));
					Call(form, "UpgradeEchoFirmwareFtp", first);
					Call(form, "UpgradeEchoFirmwareFtp", second);
				}, (mon, pipe) =>
				{
					// This setup switches to FTP and keeps only the clock next to a data delivery
					// whose first FTP server is the local one.
					mon.Series = 9000;
					mon.Model = 1;
					mon.Communication.ConnectionType = ConnectionType.FTP;
					EchoDataDelivery delivery = new EchoDataDelivery { Name = "Data Delivery", Active = true };
					delivery.FtpServers[0] = new EchoFtpServer { Server = "127.0.0.1:" + port, Folder = "up", Username = "anonymous",
						Password = "qstart@", EnableOperations = true };
					pipe.Devices.RemoveAll(d => !(d is EchoClock));
					pipe.Devices.Add(delivery);
				});
				// The server is killed before the final checks, which read the uploaded files
				// straight from disk.
				ftp.Kill();
			}
			// After three uploads, the encoded file holds the last one.
			Assert.Equal("56392E3330", File.ReadAllText(Path.Combine(root, "up", "SITE1", "SITE1_bin.encode")));
			// Three uploads still leave a single queued task line.
			Assert.Equal(new[] { "D SITE1_bin.encode" }, File.ReadAllLines(Path.Combine(root, "up", "SITE1", "SITE1_tasklist.txt")));
			Directory.Delete(root, true);
		}
	}
}
