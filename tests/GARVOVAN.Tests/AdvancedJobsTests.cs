/*
 * Drives FormAdvanced's buttons on a shown form while a WinForms timer answers or closes the
 * dialogs each click opens, then checks the monitor's state and the monthly XML logs written next
 * to the location's configuration file. The first test sets the clock, sets a power-saving span
 * for Monday and reads the configuration, then hangs up and sets the clock again so that a failed
 * entry is logged. The second test starts an FTP server process on a free loopback port and clicks
 * the modem firmware button twice with no link. It then expects exactly one FOTA line in the
 * site's task list. Each test deletes the folder it made.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Qstart;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Xunit;
using PowerSavingDay = GARVOVAN.Profile.Utilities.Controls.PowerSavingDay;

namespace GARVOVAN.Tests
{
	/// <summary>
	/// The Advanced dialog's jobs (set time, power saving, configuration, modem firmware), clicked as the user
	/// clicks them, against the monitor stand-in and Debian's FTP server on loopback.
	/// </summary>
	public class AdvancedJobsTests : IClassFixture<MonitorFixture>
	{
		private readonly MonitorFixture monitor;

		public AdvancedJobsTests(MonitorFixture monitor)
		{
			this.monitor = monitor;
		}

		/// <summary>
		/// Clicks a button of the form; the dialogs it opens meet <paramref name="dialog"/> (the others are closed).
		/// </summary>
		static void Click(Form form, string button, Action<Form> dialog = null)
		{
			// A WinForms timer ticks only while a message loop runs, so it reaches the dialogs
			// while a modal dialog opened inside PerformClick is pumping messages. Every 300 ms it
			// handles each open form other than the clicked one.
			Timer timer = new Timer { Interval = 300 };
			timer.Tick += (s, e) =>
			{
				// ToArray takes a snapshot because closing a form changes Application.OpenForms
				// during the loop.
				foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
				{
					// Only power-saving and firmware dialogs go to the callback, and only when one
					// is given. Any other form is closed so that it cannot block the click from
					// returning.
					if (dialog != null && (open is FormPowerSaving || open is FormFota)) dialog(open);
					else open.Close();
				}
			};
			timer.Start();
			((Button)form.Controls.Find(button, true)[0]).PerformClick();
			// Disposing after the click returns stops further ticks, so they cannot touch forms
			// opened by later steps.
			timer.Dispose();
		}

		static void ClickOk(Form dialog)
		{
			// Single throws if the dialog has no buttonOK or more than one.
			dialog.Controls.Find("buttonOK", true).Cast<Button>().Single().PerformClick();
		}

		[Fact]
		public void AdvancedSetsTheClockUpdatesPowerSavingAndLogsTheConfiguration()
		{
			Location loc = MonitorJobsTests.MakeLocation();
			string folder = Path.GetDirectoryName(loc.ConfigFile);
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			DateTime reported = DateTime.MinValue;
			using (FormAdvanced form = new FormAdvanced(conn, loc, TimeSpan.FromHours(2), MonitorType.TritonPlus))
			{
				// Keeps the monitor time the form reports after it sets and reads back the clock;
				// the assertion below compares it with UTC plus the two-hour offset, within a
				// minute.
				form.updateMonitorTime += (monitorTime, localTime) => reported = monitorTime;
				form.Show();
				Click(form, "buttonTime");
				// A Triton+ is set to UTC plus the offset, and the clock read back is reported.
				Assert.InRange((reported - DateTime.UtcNow.AddHours(2)).TotalSeconds, -60, 60);

				// The callback edits the Monday control and presses OK; the values are then read
				// back from the monitor in Days[1], not from the form.
				Click(form, "buttonPower", dialog =>
				{
					PowerSavingDay monday = dialog.Controls.Find("powerSavingDayMonday", true).Cast<PowerSavingDay>().Single();
					monday.Mode = (int)RadioTimerDayMode.SpanOn;
					monday.Start = 6;
					ClickOk(dialog);
				});
				Assert.Equal(RadioTimerDayMode.SpanOn, conn.YappComm.TritonGetRadioTimerParameters().Days[1].Mode);
				Assert.Equal(6, conn.YappComm.TritonGetRadioTimerParameters().Days[1].SpanStart);

				// No assertion here: the configuration read by this click is checked later through
				// the TritonConfigurations log.
				Click(form, "buttonGetConfig");

				// On a link that is down the failure is shown and logged in place of success.
				conn.HangUp();
				Click(form, "buttonTime");
			}
			// Logs are looked up by the current local month in MM-yyyy form; March, for example,
			// gives 03, a dash and the four-digit year.
			string month = DateTime.Now.ToString("MM-yyyy");
			Logs times = ReadLogs.ReadXmlLogsFile(month, CommunicationLogs.SetTimeLog, folder);
			// Entry 0 is the clock set on the live link and entry 1 is the one made after HangUp.
			Assert.Equal("Success", ((SetTimeLog)times[0]).Result);
			Assert.NotEqual("Success", ((SetTimeLog)times[1]).Result);
			Logs power = ReadLogs.ReadXmlLogsFile(month, CommunicationLogs.PowerSavingLog, folder);
			// On holds the Start of 6 given to Monday in the dialog.
			Assert.Equal(6, ((PowerSavingLog)power[0]).Days[1].On);
			TritonConfiguration config = (TritonConfiguration)ReadLogs.ReadXmlLogsFile(month, CommunicationLogs.TritonConfigurations, folder)[0];
			Assert.StartsWith(MonitorFixture.SerialNumber + " Triton version", config.EmbeddedSoftwareVersion);
			Assert.StartsWith("Modem: Model ", config.CellModel);
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Tries a TCP connection and closes it at once. A SocketException means nothing accepts on
		/// the port yet.
		/// </summary>
		static bool Listens(int port)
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
		public void ModemFirmwareOverFtpQueuesTheUpdateOnceInTheTaskList()
		{
			Location loc = MonitorJobsTests.MakeLocation();
			string folder = Path.GetDirectoryName(loc.ConfigFile);
			string root = Path.Combine(folder, "ftp");
			Directory.CreateDirectory(Path.Combine(root, "up", "SITE1"));
			// Binding port 0 makes the system pick a free port. The listener is stopped at once so
			// that the FTP server can bind that port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// The server runs with write access and its root in the test folder, so the task list
			// it receives can be read straight from disk.
			using (Process ftp = MonitorFixture.Start("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -d \"{1}\"", port, root)))
			{
				// Polls up to 100 times at 100 ms, about 10 s, and carries on even if the server
				// never listens.
				for (int i = 0; i < 100 && !Listens(port); i++) System.Threading.Thread.Sleep(100);
				EchoDataDelivery delivery = new EchoDataDelivery();
				delivery.FtpServers[0] = new EchoFtpServer { Server = "127.0.0.1:" + port, Folder = "up", Username = "anonymous",
					Password = "qstart@", EnableOperations = true };
				// Without a link only the modem firmware group works; over FTP the update is always offered.
				using (FormAdvanced form = new FormAdvanced(null, loc, TimeSpan.Zero, MonitorType.Echo) { FtpHelper = new FtpHelper(loc, delivery, MonitorFixture.SerialNumber) })
				{
					form.Show();
					// The button is clicked twice, and the assertion below expects one FOTA line,
					// not two.
					Click(form, "buttonModemFirmware", ClickOk);
					Click(form, "buttonModemFirmware", ClickOk);
				}
				// The server is killed before the task list is read.
				ftp.Kill();
			}
			Assert.Equal(new[] { "FOTA" }, File.ReadAllLines(Path.Combine(root, "up", "SITE1", "SITE1_tasklist.txt")));
			Directory.Delete(folder, true);
		}
	}
}
