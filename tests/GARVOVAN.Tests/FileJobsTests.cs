/*
 * Tests jobs that work only on files, each done the way FormConfiguration does it. These jobs are
 * settings and location XML, pipe, flume and weir tables, zip archives, log listing, confirmation
 * CSVs and bin-file reports. NewFolder gives every test its own folder named with a GUID, so tests
 * do not collide. SaveLocation writes the standard test monitor to DataPath\SITE1\SITE1.xml.
 * WriteAndRead serializes a value to a file and reads it back with XmlSerializer.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Qstart;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Ionic.Zip;
using Xunit;
using Monitor = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor;

namespace GARVOVAN.Tests
{
	/// <summary>The Qstart jobs that work on files alone, each as FormConfiguration runs it.</summary>
	public class FileJobsTests
	{
		static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "garvovan-jobs-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>A location SITE1 saved as CheckForSave writes it: DataPath\SITE1\SITE1.xml.</summary>
		static Location SaveLocation(string dataPath)
		{
			Directory.CreateDirectory(Path.Combine(dataPath, "SITE1"));
			Location loc = new Location("SITE1", Path.Combine(dataPath, "SITE1", "SITE1.xml"));
			XmlConfigurationTests.MakeMonitor().WriteXml(loc.ConfigFile);
			return loc;
		}

		static T WriteAndRead<T>(T value, string file)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			using (StreamWriter writer = new StreamWriter(file))
				serializer.Serialize(writer, value);
			using (StreamReader reader = new StreamReader(file))
				return (T)serializer.Deserialize(reader);
		}

		static T Find<T>(Control parent) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				// A control that is itself the requested type is taken before its children are
				// searched, so the first match in tree order wins.
				T found = c as T ?? Find<T>(c);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void LocationSavedAsDefaultIsReadBackWithItsConfiguration()
		{
			string dataPath = NewFolder();
			Location loc = SaveLocation(dataPath);
			Settings settings = new Settings { DataPath = dataPath, Location = loc, DefaultLocation = loc.LocationName };

			// The settings survive an XmlSerializer round trip with their default location name
			// and an equal Location.
			Settings read = WriteAndRead(settings, Path.Combine(dataPath, "settings.xml"));
			Assert.Equal("SITE1", read.DefaultLocation);
			Assert.Equal(loc, read.Location);
			Assert.True(Monitor.Read(read.Location.ConfigFile).Equals(XmlConfigurationTests.MakeMonitor()));
			Directory.Delete(dataPath, true);
		}

		[Fact]
		public void PipeTableOfACircleHoldsItsAreaPerimeterAndWidth()
		{
			// A 12 inch circle in 5 rows: depths 0, 0.25, 0.5, 0.75 and 1 ft.
			double[] table = new CreatePipeTable().CalculatePipe(PipeType.Circle, 12, 12, 5);
			Assert.Equal(0, table[3], 4);
			// A half-full 1 ft circle has area π·0.5²/2 = π/8 ft², wetted perimeter π/2 ft and top
			// width 1 ft. The full circle's area is π/4.
			Assert.Equal(Math.PI / 8, table[9], 3);
			Assert.Equal(Math.PI / 2, table[10], 3);
			Assert.Equal(1, table[11], 3);
			Assert.Equal(Math.PI / 4, table[15], 3);
		}

		[Fact]
		public void DisplayedFlumeAndWeirTablesFollowTheirTypeAsTheSavedTablesDo()
		{
			FlumeInstallation flume = new FlumeInstallation { Range = 12f, Width = 6f, FlumeType = FlumeType.ParshallFlume1Inch };
			float[] first = Calculations.CalculateFlumeQuantities(flume).GetValueList().Cast<float>().ToArray();
			// The displayed list must equal the Q column of the saved table, and it must change
			// when the flume or weir type changes.
			Assert.Equal(Calculations.GetFlumeTable(flume).Select(q => q.Q), first);
			flume.FlumeType = FlumeType.ParshallFlume3Inch;
			Assert.NotEqual(first, Calculations.CalculateFlumeQuantities(flume).GetValueList().Cast<float>());

			WeirInstallation weir = new WeirInstallation { Range = 24f, Length = 12f, Breadth = 6f, Height = 4f, WeirType = WeirType.RectangularSuppressed };
			first = Calculations.CalculateWeirQuantities(weir).GetValueList().Cast<float>().ToArray();
			Assert.Equal(Calculations.GetWeirTable(weir).Select(q => q.Q), first);
			weir.WeirType = WeirType.RectangularWithEndContractions;
			Assert.NotEqual(first, Calculations.CalculateWeirQuantities(weir).GetValueList().Cast<float>());
		}

		[Fact]
		public void ArchiveQueuedInArchiveXmlZipsTheLocationAndItsChosenFiles()
		{
			string dataPath = NewFolder();
			Location loc = SaveLocation(dataPath);
			string bin = Path.Combine(dataPath, "SITE1", "bin.001");
			File.WriteAllBytes(bin, new byte[] { 1, 2, 3 });
			ArchiveLocation queued = new ArchiveLocation(DateTime.Now, loc.LocationName);
			queued.BinFiles.Add(bin);
			ArchiveLocations locs = new ArchiveLocations();
			locs.Add(queued);

			string zip = Path.Combine(dataPath, "GARVOVAN.zip");
			using (ZipFile zipFile = new ZipFile(zip))
			{
				// The queue is read back from archive.xml first, so the archive uses what was
				// saved. Each file is zipped under a folder named after the location.
				foreach (ArchiveLocation archLoc in WriteAndRead(locs, Path.Combine(dataPath, "archive.xml")))
				{
					zipFile.AddFile(loc.ConfigFile, archLoc.LocationName);
					foreach (string fn in archLoc.BinFiles)
						zipFile.AddFile(fn, archLoc.LocationName);
				}
				zipFile.Save();
			}
			using (ZipFile read = ZipFile.Read(zip))
				Assert.Equal(new[] { "SITE1/SITE1.xml", "SITE1/bin.001" }, read.EntryFileNames.OrderBy(n => n, StringComparer.Ordinal));
			Directory.Delete(dataPath, true);
		}

		[Fact]
		public void FormLogsListsTheLocationsLogsOfTheChosenTypeNewestFirst()
		{
			string dataPath = NewFolder();
			Location loc = SaveLocation(dataPath);
			string folder = Path.GetDirectoryName(loc.ConfigFile);
			DateTime now = DateTime.Now;
			// The first day of the month at 08:00 keeps both entries, at 08:00 and 09:00, within
			// the current month.
			DateTime time = new DateTime(now.Year, now.Month, 1, 8, 0, 0);
			WriteLogs.WriteLogsFile(CommunicationLogs.SetTime, folder, new SetTimeLog("SITE1", time, "ok"));
			WriteLogs.WriteLogsFile(CommunicationLogs.SetTime, folder, new SetTimeLog("SITE1", time.AddHours(1), "ok"));

			using (FormLogs form = new FormLogs(loc, MonitorType.TritonPlus, null))
			{
				form.Show();
				// Selecting the log type fills the list, with the 09:00 entry first because the
				// newest comes first.
				Find<ComboBox>(form).SelectedValue = (int)LogType.SetTime;
				ListBox list = Find<ListBox>(form);
				Assert.Equal(2, list.Items.Count);
				Assert.Equal(time.AddHours(1), ((Log)list.Items[0]).DateTimeValue);
			}
			Directory.Delete(dataPath, true);
		}

		[Fact]
		public void FormLogsReadsTheConfirmationCsvsPointDecimalsUnderACommaCulture()
		{
			string dataPath = NewFolder();
			Location loc = SaveLocation(dataPath);
			// The file holds the location name, a header line, a units line and one data row with
			// point decimals.
			File.WriteAllLines(Path.Combine(Path.GetDirectoryName(loc.ConfigFile), "confirm.csv"), new[] {
				"SITE1", "Timestamp,Sensor,Field Depth,Depth Acc,Field Velocity,Ultrasonic,Pressure,Velocity,Crew,Comment,Type,Range",
				"yyyy-MM-dd HH:mm:ss,,in,in,fps,in,in,fps,,,in", "2024-05-01 08:00:00,MP1UPV,12.5,0.25,1.5,12.4,12.3,1.4,AB,,Bat,0" });
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// de-DE uses a comma as its decimal separator. The values must still read as 12.5 and
			// 1.5, so the point decimals must not be parsed with the current culture.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				using (FormLogs form = new FormLogs(loc, MonitorType.TritonPlus, null))
				{
					form.Show();
					Find<ComboBox>(form).SelectedValue = (int)LogType.Confirmation;
					Calibration calibration = (Calibration)Find<ListBox>(form).Items[0];
					Assert.Equal(12.5f, calibration.FieldMeasurementInitial.DOF);
					Assert.Equal(1.5f, calibration.FieldMeasurementInitial.Velocity1);
				}
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
			Directory.Delete(dataPath, true);
		}

		[Fact]
		public void ReportOfABinFileTabulatesItsTimestamps()
		{
			ArrayList entities = DataProcessTests.MakeBinFile().Process(XmlConfigurationTests.MakeMonitor(),
				new Logicals(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sys", "logicals.dat")));
			using (FormReport form = new FormReport("SITE1", entities, new UnitsInformation()))
			{
				form.Show();
				DataGridView grid = Find<DataGridView>(form);
				// The report has one row for each of the bin file's two timestamps.
				Assert.Equal(2, grid.Rows.Count);
			}
		}
	}
}
