/*
 * Tests the main window's collection steps by calling its private members through reflection.
 * WithMainWindow points XDG_CONFIG_HOME at a fresh settings folder for the length of one test and
 * then restores the previous value. Call invokes a non-public method, and when that method's last
 * parameter is by-ref it returns the argument the method wrote back. The first test pulls two
 * one-hour ranges of blocks from the shared monitor fixture, passes them through ProcessData and
 * checks the bin and CSV files against the fixture's signal model. The second test serves
 * delivered files from a local FTP server and runs CollectFtpThread against it.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Qstart;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Xunit;
using Monitor = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor;

namespace GARVOVAN.Tests
{
	/// <summary>
	/// Collect: the main window's steps after the range is chosen (ProcessData for blocks from the monitor
	/// stand-in, the FTP thread for data files on Debian's FTP server on loopback).
	/// </summary>
	public class CollectJobsTests : IClassFixture<MonitorFixture>
	{
		/// <summary>
		/// The xUnit class fixture is created once and shared by every test in this class, so all
		/// tests connect to the same monitor.
		/// </summary>
		private readonly MonitorFixture monitor;

		public CollectJobsTests(MonitorFixture monitor)
		{
			this.monitor = monitor;
		}

		/// <summary>
		/// Runs the test with the main window open on its own settings (CSV with quality values, bin files kept).
		/// </summary>
		static void WithMainWindow(Action<FormConfiguration> test)
		{
			string config = LocationJobsTests.NewConfig(new Settings { CsvQualityValues = true });
			// The previous value is kept so the finally block can put it back, even if a test
			// throws.
			string appData = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
			try
			{
				using (FormConfiguration form = new FormConfiguration())
				{
					form.Show();
					// This is set after Show, so anything the window resolves against its
					// application folder is found in the test output directory.
					typeof(FormConfiguration).GetField("applicationFolder", BindingFlags.NonPublic | BindingFlags.Instance)
						.SetValue(form, AppDomain.CurrentDomain.BaseDirectory);
					test(form);
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
			}
		}

		static object Call(FormConfiguration form, string method, params object[] args)
		{
			MethodInfo info = typeof(FormConfiguration).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
			object result = info.Invoke(form, args);
			// MethodBase.Invoke writes by-ref results back into the args array, so for such a
			// method the last element holds the updated object rather than the return value.
			return info.GetParameters().Last().ParameterType.IsByRef ? args.Last() : result;
		}

		[Fact]
		public void CollectedBlocksGiveBinFilesAndCsvFilesOfTheStandInsLogWithFullQuality()
		{
			WithMainWindow(form =>
			{
				Location loc = MonitorJobsTests.MakeLocation();
				string folder = Path.GetDirectoryName(loc.ConfigFile);
				Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
				// Yesterday's date keeps both ranges, 12:00 and 18:00, wholly in the past.
				DateTime day = DateTime.Now.Date.AddDays(-1);
				// Two ranges, as the user enters them one after the other: each gives its own numbered pair of files.
				foreach (DateTime start in new[] { day.AddHours(12), day.AddHours(18) })
				{
					CollectResult result = CollectResult.Failed;
					ArrayList blocks = conn.YappComm.CollectData(start, start.AddHours(1), null, null, ref result);
					// ProcessData takes the log by ref, so Call returns the log it filled in.
					CollectLog log = (CollectLog)Call(form, "ProcessData", loc, folder, blocks, new CollectLog());
					Assert.Equal(new[] { "DEPTH, 5, 100.00", "VEL, 5, 100.00", "FLOW, 5, 100.00", "VBAT, 5, 100.00" }, log.ProcessedDatasets.Cast<string>());
					// After each range the auto-collect start moves to one second past the range
					// end. For example, a 12:00 start gives 13:00 plus 1 s, which is 13:00:01.
					Assert.Equal(start.AddHours(1).AddSeconds(1), Monitor.Read(loc.ConfigFile).Collect.AutoCollectStartTime);
				}
				conn.HangUp();
				// The second range writes the pair numbered 002, because the first range took 001.
				Assert.True(File.Exists(Path.Combine(folder, "bin.002")));
				string[] lines = File.ReadAllLines(Path.Combine(folder, "data002.csv"));
				// Row 1 is the column header: each entity has a value column and a _Quality column
				// under MP1, followed by two empty trailing fields.
				Assert.Equal("\"DateTime\",\"MP1\\DEPTH\",\"MP1\\DEPTH_Quality\",\"MP1\\VEL\",\"MP1\\VEL_Quality\",\"MP1\\FLOW\",\"MP1\\FLOW_Quality\",\"MP1\\VBAT\",\"MP1\\VBAT_Quality\",,", lines[1]);
				// The first three lines are header lines, so the remaining five lines are data
				// rows.
				Assert.Equal(8, lines.Length);
				foreach (string line in lines.Skip(3))
				{
					string[] fields = line.Split(',');
					DateTime t = DateTime.ParseExact(fields[0], "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
					// The stand-in's model: depth 5 + 2 sin(day angle), velocity 1.2 + 0.3 sin, flow depth * velocity * 0.05,
					// battery 12.6 V two days before today, down 0.01 V a day.
					double sin = Math.Sin(2 * Math.PI * t.TimeOfDay.TotalHours / 24);
					// Depth is written with three decimals, and velocity and flow with two. At
					// 12:00 the sine is 0, which gives depth "5.000", velocity "1.20" and flow 5 ×
					// 1.2 × 0.05 = "0.30".
					Assert.Equal((5 + 2 * sin).ToString("F3", CultureInfo.InvariantCulture), fields[1]);
					Assert.Equal((1.2 + 0.3 * sin).ToString("F2", CultureInfo.InvariantCulture), fields[3]);
					Assert.Equal(((5 + 2 * sin) * (1.2 + 0.3 * sin) * 0.05).ToString("F2", CultureInfo.InvariantCulture), fields[5]);
					// The ±0.006 tolerance covers rounding in the written value. At noon
					// yesterday, 1.5 days have passed since the reference, so the expected value
					// is 12.6 − 0.015 = 12.585.
					Assert.InRange(double.Parse(fields[7], CultureInfo.InvariantCulture) - (12.6 - (t - day.AddDays(-1)).TotalDays * 0.01), -0.006, 0.006);
					Assert.Equal("100.00", fields[2]);
				}
				Directory.Delete(folder, true);
			});
		}

		/// <summary>
		/// This reports whether a TCP connect to the loopback port succeeds. It is used to wait
		/// until the FTP server accepts connections.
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
		public void CollectOverFtpTakesTheLocationsDataFilesAndLogsTheirRange()
		{
			Location loc = MonitorJobsTests.MakeLocation();
			string folder = Path.GetDirectoryName(loc.ConfigFile);
			string delivered = Path.Combine(folder, "ftp", "data", "SITE1");
			Directory.CreateDirectory(delivered);
			// The files an Echo's data delivery leaves: this location's and serial number's, and another location's.
			ArrayList entities = DataProcessTests.MakeBinFile().Process(XmlConfigurationTests.MakeMonitor(), new Logicals(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sys", "logicals.dat")));
			string mine = Path.Combine(delivered, "SITE1_008012_DAT.csv");
			Export.ToCSV(entities, mine, new UnitsInformation(), ',', ".", false, false);
			// These bytes are kept so the collected copy can be compared byte for byte.
			byte[] content = File.ReadAllBytes(mine);
			File.Copy(mine, Path.Combine(delivered, "SITE2_008012_DAT.csv"));
			// Binding to port 0 lets the OS choose a free port; the listener is stopped so the FTP
			// server can bind that same port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// The -w option gives the user write access under the ftp folder, which lets the
			// collection remove the files it takes.
			using (Process ftp = MonitorFixture.Start("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -d \"{1}\" -u qstart -P secret", port, Path.Combine(folder, "ftp"))))
			{
				// The loop polls up to 100 times at 100 ms intervals, about 10 s in all, for the
				// server to start listening.
				for (int i = 0; i < 100 && !Listens(port); i++)
				{
					System.Threading.Thread.Sleep(100);
				}
				EchoDataDelivery delivery = new EchoDataDelivery();
				delivery.FtpServers[0] = new EchoFtpServer { Server = "127.0.0.1:" + port, Folder = "data", Username = "qstart", Password = "secret", EnableOperations = true };
				WithMainWindow(form =>
				{
					// The thread ends by showing the report: close it, and only it.
					Timer close = new Timer { Interval = 500 };
					// The WinForms timer ticks through the UI thread's message loop and closes
					// every open form except the main window.
					close.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray()) f.Close(); };
					close.Start();
					// CollectFtpThread is invoked directly on this thread, so it has finished
					// before the assertions run.
					Call(form, "CollectFtpThread", new FtpHelper(loc, delivery, MonitorFixture.SerialNumber, new CollectLog()));
					close.Dispose();
				});
				ftp.Kill();
			}
			// Only the other location's file remains on the server, because this location's file
			// was taken.
			Assert.Equal(new[] { "SITE2_008012_DAT.csv" }, Directory.GetFiles(delivered).Select(Path.GetFileName));
			// The downloaded file is stored beside the configuration as data001.csv, unchanged.
			Assert.Equal(content, File.ReadAllBytes(Path.Combine(folder, "data001.csv")));
			// Collect logs are read by month, using the current month and year.
			CollectLog log = (CollectLog)ReadLogs.ReadXmlLogsFile(DateTime.Now.ToString("MM-yyyy"), CommunicationLogs.Collect, folder)[0];
			Assert.Equal(CollectResult.Success, log.Result);
			// The logged range is the first and last timestamp in the delivered data.
			Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), log.CollectDataStartTime);
			Assert.Equal(new DateTime(2024, 5, 1, 10, 15, 0), log.CollectDataEndTime);
			Directory.Delete(folder, true);
		}
	}
}
