/*
 * Checks the activation log kept per month. ActivateEntry builds an ActivateLog from a Monitor's
 * first installation, WriteLogs appends it to a folder, and ReadLogs reads that month's file back
 * so each field can be compared with what was written. A second test runs a Log's time round trip
 * under a culture with another calendar. A third draws an FTP activation entry with DrawLogs onto
 * a bitmap and looks for dark pixels where the date belongs. Each test makes and removes its own
 * temporary folder or bitmap, and the culture test restores the culture it changed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Qstart;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Xunit;

namespace GARVOVAN.Tests
{
	public class LogsTests
	{
		// The activate entry as ActivateMonitor builds it from the monitor's configuration.
		static ActivateLog ActivateEntry(Monitor mon, DateTime time, int timeOnline)
		{
			// Only the first installation is read, and the cast to PipeInstallation for HC needs
			// it to be one; each array holds a single entry for that installation.
			Installation mp = mon.Installations[0];
			ActivateLog log = new ActivateLog(Log.LogType.Activate, ActivateResult.Success, "Loc", time, timeOnline, "done", "Peak");
			log.ManholeDepth = mon.ManholeDepth;
			log.Latitude = new double[] { mp.Latitude };
			log.Longitude = new double[] { mp.Longitude };
			log.MpDesc = new string[] { mp.Description };
			log.HCs = new float[] { ((PipeInstallation)mp).HC };
			// A TritonPeak fills both the ultrasonic parameters, with 24 as the pipe height, and
			// the pressure parameters; every other device adds a ClockParameters entry.
			foreach (Device device in mp.Devices)
			{
				if (device is TritonPeak)
				{
					log.UltrasonicParameters = new ComboUpwardUltrasonicParameters((TritonPeak)device, 24f);
					log.PressureParameters = new ComboPressureParameters((TritonPeak)device);
				}
				else
				{
					log.DeviceParams.Add(new ClockParameters(device));
				}
			}
			return log;
		}

		[Fact]
		public void ActivateEntryIsWrittenAndReadBackForItsMonth()
		{
			PipeInstallation mp = new PipeInstallation { Description = "MH 12", Latitude = 51.5, Longitude = -0.12 };
			mp.HC = 1.25f;
			TritonPeak peak = new TritonPeak { Channel = 2, UltrasonicDeadband = 7, UltrasonicElectronicOffset = 0.5f, PressureElectronicOffset = 0.25f };
			mp.Devices.Add(peak);
			mp.Devices.Add(new TritonClock { DstMonth = 3, DstDay = 10, StandardMonth = 11 });
			Monitor mon = new Monitor { ManholeDepth = 96f };
			mon.Installations.Add(mp);

			string dir = Path.Combine(Path.GetTempPath(), "garvovan-logs-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			// Entries go to the file of the current month, as the program writes them.
			DateTime now = DateTime.Now;
			// Dropping the milliseconds lets the time read back from the log file compare equal to
			// this value.
			DateTime time = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
			WriteLogs.WriteLogsFile(CommunicationLogs.ActivateMonitor, dir, ActivateEntry(mon, time, 42));
			WriteLogs.WriteLogsFile(CommunicationLogs.Activate, dir, ActivateEntry(mon, time, 43));

			// The test expects both writes, one under ActivateMonitor and one under Activate, in
			// the Activate file named for this month and in the order written, so the second entry
			// carries TimeOnline 43.
			Logs logs = ReadLogs.ReadXmlLogsFile(time.ToString("MM-yyyy"), CommunicationLogs.Activate, dir);
			Assert.Equal(2, logs.Count);
			Assert.Equal(43, ((ActivateLog)logs[1]).TimeOnline);
			ActivateLog log = (ActivateLog)logs[0];
			Assert.Equal(time, log.DateTimeValue);
			Assert.Equal(1, log.Version);
			Assert.Equal(ActivateResult.Success, log.Result);
			Assert.Equal(42, log.TimeOnline);
			Assert.Equal(96f, log.ManholeDepth);
			Assert.Equal(new double[] { 51.5 }, log.Latitude);
			Assert.Equal(new double[] { -0.12 }, log.Longitude);
			Assert.Equal(new string[] { "MH 12" }, log.MpDesc);
			Assert.Equal(new float[] { 1.25f }, log.HCs);

			ComboUpwardUltrasonicParameters ultra = (ComboUpwardUltrasonicParameters)log.UltrasonicParameters;
			Assert.Equal((short)DeviceType.PeakCombo1, ultra.ComboDevice);
			Assert.Equal(2, ultra.Channel);
			Assert.Equal(7, ultra.Deadband);
			Assert.Equal(0.5f, ultra.ElectronicOffset);
			Assert.Equal(24f, ultra.PipeHeight);
			Assert.Equal(0.25f, ((ComboPressureParameters)log.PressureParameters).ElectronicOffset);
			ClockParameters clock = (ClockParameters)Assert.Single(log.DeviceParams);
			Assert.Equal(3, clock.DSTMonth);
			Assert.Equal(10, clock.DSTDay);
			Assert.Equal(11, clock.StandardMonth);
			Directory.Delete(dir, true);
		}

		[Fact]
		public void LogTimeReadsBackUnderACultureWithAnotherCalendar()
		{
			// th-TH counts years in the Thai Buddhist calendar.
			CultureInfo culture = CultureInfo.CurrentCulture;
			// Restoring the culture in finally keeps a failed assert from leaving later tests
			// under the Thai culture.
			CultureInfo.CurrentCulture = new CultureInfo("th-TH");
			try
			{
				DateTime time = new DateTime(2024, 5, 13, 10, 20, 30);
				Assert.Equal(time, new Log("Loc", time).DateTimeValue);
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void FtpActivationLogIsDrawnWithItsTextInPlace()
		{
			// As ActivateMonitor.ActivateFtp writes it: no monitor status.
			ActivateLog log = new ActivateLog(Log.LogType.Activate, ActivateResult.Success, "SITE1", DateTime.Now, 0, "Success", null);
			log.ConnectString = "FTP";
			using (Bitmap page = new Bitmap(850, 1100))
			using (Graphics g = Graphics.FromImage(page))
			{
				g.Clear(Color.White);
				// Each page as FormLogs sets it up: inches, the origin half an inch in.
				g.PageUnit = GraphicsUnit.Inch;
				// With this half-inch shift, the header's 3-inch offset lands 3.5 inches from the
				// bitmap's left edge.
				g.TranslateTransform(0.5f, 0.5f);
				int currentPage = 0;
				new DrawLogs(MonitorType.Echo, new UnitsInformation()).DrawActivate(new PrintPageEventArgs(g, Rectangle.Empty, new Rectangle(0, 0, 850, 1100), null),
					new Monitor { Name = "SITE1" }, ref currentPage, log);
				// The date stands in the header's first row, 3 inches from its left edge.
				float dpi = g.DpiX;
				// Looks for a dark pixel in a band one inch wide from 3.5 inches across, 0.55 to
				// 0.75 inches down; at 96 dpi that is x 336 to 431 and y 52 to 70.
				Assert.Contains(Enumerable.Range((int)(3.5f * dpi), (int)dpi), x => Enumerable.Range((int)(0.55f * dpi), (int)(0.2f * dpi))
					.Any(y => page.GetPixel(x, y).R < 128));
			}
		}
	}
}
