/*
 * Checks that a Monitor written as XML reads back equal, and that Equals records each differing
 * part by name in Mismatches. MakeMonitor builds the shared sample, a pipe installation with three
 * devices and a rain installation with one, which other test classes reuse.
 */
using System.IO;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Xunit;
using Monitor = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor;

namespace GARVOVAN.Tests
{
	public class XmlConfigurationTests
	{
		internal static Monitor MakeMonitor()
		{
			Monitor mon = new Monitor { Name = "SITE1", SerialNumber = 1234, Series = 9000 };
			PipeInstallation pipe = new PipeInstallation { Number = 0, Height = 24f, Description = "Main" };
			pipe.Devices.Add(new TritonMli { Name = "MLI", HighThreshold = 10f });
			pipe.Devices.Add(new TritonFtpOperations { Name = "FTP", Address = "127.0.0.1", Folder = "up" });
			pipe.Devices.Add(new TritonClock { Name = "Clock", DstMonth = 3 });
			RainInstallation rain = new RainInstallation { Number = 1 };
			rain.Devices.Add(new EchoRain { Name = "Rain", InstallationNumber = 1, RainPerTip = 0.01f });
			mon.Installations.Add(pipe);
			mon.Installations.Add(rain);
			return mon;
		}

		[Fact]
		public void MonitorWrittenAndReadBackIsEqualAndAChangedCopyListsItsMismatches()
		{
			string file = Path.Combine(Path.GetTempPath(), "garvovan-monitor.xml");
			Monitor mon = MakeMonitor();
			mon.WriteXml(file);

			Monitor read = Monitor.Read(file);
			// Each device reads back as its own type, not as the base Device.
			Assert.IsType<TritonMli>(read.Installations[0].Devices.Find(d => d.Name == "MLI"));
			Assert.True(read.Equals(mon));
			Assert.Empty(read.Mismatches);

			Monitor changed = Monitor.Read(file);
			changed.SerialNumber = 99;
			changed.Communication.BaudRate = 9600;
			((TritonMli)changed.Installations[0].Devices.Find(d => d.Name == "MLI")).HighThreshold = 11f;
			Assert.False(changed.Equals(mon));
			// Mismatches lists the differences in this order: monitor, then communication, then
			// device parameters.
			Assert.Equal(new[] { "Monitor serial number", "Communication baud rate", "Installation MLI parameters" },
				changed.Mismatches);

			// Mismatches belongs to the monitor that Equals is called on, so after the rain
			// installation is dropped it is read's list that names the count.
			changed.Installations.RemoveAt(1);
			Assert.False(read.Equals(changed));
			Assert.Contains("Installations count", read.Mismatches);
		}

		[Fact]
		public void AChangedEchoClockSyncTimeIsAMismatch()
		{
			// As the location switch compares the edited configuration with the saved one.
			Monitor saved = MakeMonitor(), edited = MakeMonitor();
			EchoClock clock = new EchoClock { Name = "Echo Clock" };
			saved.Installations[0].Devices.Add(clock);
			// Copying DSTRule leaves SyncTime as the only setting set apart between the two
			// clocks.
			edited.Installations[0].Devices.Add(new EchoClock { Name = "Echo Clock", DSTRule = clock.DSTRule, SyncTime = false });
			Assert.False(edited.Equals(saved));
			Assert.Equal(new[] { "Installation Echo Clock parameters" }, edited.Mismatches);
		}
	}
}
