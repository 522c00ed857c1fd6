using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Qstart;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Xunit;

namespace GARVOVAN.Tests
{
	/// <summary>The Locations and Settings jobs run through the main window, across a restart of it.</summary>
	public class LocationJobsTests
	{
		static readonly XmlSerializer SettingsXml = new XmlSerializer(typeof(Settings));

		/// <summary>A user folder under a new XDG_CONFIG_HOME whose settings.xml points at an existing data path.</summary>
		internal static string NewConfig(Settings settings)
		{
			string config = Path.Combine(Path.GetTempPath(), "garvovan-locs-" + Guid.NewGuid().ToString("N"));
			settings.DataPath = Directory.CreateDirectory(Path.Combine(config, "data")).FullName;
			using (StreamWriter writer = new StreamWriter(UserFolder(config, "settings.xml")))
				SettingsXml.Serialize(writer, settings);
			return config;
		}

		internal static string UserFolder(string config, string file)
		{
			return Path.Combine(Directory.CreateDirectory(Path.Combine(config, "garvovan llc", "qstartxml")).FullName, file);
		}

		static Settings ReadSettings(string config)
		{
			using (StreamReader reader = new StreamReader(UserFolder(config, "settings.xml")))
				return (Settings)SettingsXml.Deserialize(reader);
		}

		/// <summary>Starts the program's main window on the user folder, runs the job in it, then closes it as the user does.</summary>
		internal static void RunMainWindow(string config, Action<FormConfiguration> job)
		{
			// Mono takes %APPDATA% (SpecialFolder.ApplicationData) from XDG_CONFIG_HOME.
			string appData = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
			try
			{
				using (FormConfiguration form = new FormConfiguration())
				{
					form.Show();
					job(form);
					form.Close();
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
			}
		}

		static T Field<T>(FormConfiguration form, string name)
		{
			return (T)typeof(FormConfiguration).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static EchoClock Clock(FormConfiguration form)
		{
			return Field<MonitoringPointConfiguration>(form, "monPtConfig1").Devices.OfType<EchoClock>().Single();
		}

		[Fact]
		public void NewLocationSavedAndSetAsDefaultIsOpenedAgainAfterARestart()
		{
			string config = NewConfig(new Settings());
			RunMainWindow(config, form =>
			{
				MonitorConfiguration monitor = Field<MonitorConfiguration>(form, "monConfig");
				monitor.LocationName = "SITE2";
				monitor.SerialNumber = 8013;
				Clock(form).TimeZone = "America/Anchorage";
				// Save as buttonSave does, without its message box, so a fault fails the test.
				typeof(FormConfiguration).GetMethod("UpdateLocation", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(form, null);
				((Button)form.Controls.Find("buttonSetDefault", true).Single()).PerformClick();
			});

			Settings saved = ReadSettings(config);
			Assert.Equal("SITE2", saved.DefaultLocation);
			Assert.Equal(8013, Monitor.Read(Path.Combine(saved.DataPath, "SITE2", "SITE2.xml")).SerialNumber);
			RunMainWindow(config, form =>
			{
				MonitorConfiguration monitor = Field<MonitorConfiguration>(form, "monConfig");
				Assert.Equal("SITE2", monitor.LocationName);
				Assert.Equal(8013, monitor.SerialNumber);
				Assert.Equal("America/Anchorage", Clock(form).TimeZone);
			});
			Directory.Delete(config, true);
		}

		[Fact]
		public void SavedSettingsAreUsedAtTheNextStartAndKeptWhenItCloses()
		{
			string config = NewConfig(new Settings { UnitsType = UnitsType.Metric, CsvDelimiter = ';', AccelerometerSlopeTolerance = 7.5f });
			string data = ReadSettings(config).DataPath;

			RunMainWindow(config, form =>
			{
				// The window names the data path, and the metric units show on the monitor's values.
				Assert.Equal("GARVOVAN Qstart XML - " + data, form.Text);
				Control depth = form.Controls.Find("unitsItemManholeDepth", true).Single();
				Assert.Equal("mm", depth.Controls.OfType<Label>().Single().Text);
				File.Delete(UserFolder(config, "settings.xml"));
			});

			// Closing wrote settings.xml again from what the start had read.
			Settings kept = ReadSettings(config);
			Assert.Equal(data, kept.DataPath);
			Assert.Equal(UnitsType.Metric, kept.UnitsType);
			Assert.Equal(';', kept.CsvDelimiter);
			Assert.Equal(7.5f, kept.AccelerometerSlopeTolerance);
			Directory.Delete(config, true);
		}
	}
}
