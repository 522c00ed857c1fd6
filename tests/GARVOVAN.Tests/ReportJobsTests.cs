using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Qstart;
using Gigasoft.ProEssentials;
using Xunit;

namespace GARVOVAN.Tests
{
	/// <summary>The historical report as FormConfiguration's Data button makes it from a location's bin.### file.</summary>
	public class ReportJobsTests
	{
		[Fact]
		public void ReportGraphsTheCollectedFlowOnItsQuantityAxis()
		{
			// bin.001: one timestamp, then FLOW (code 050C) of monitoring point 1, big-endian as the monitor sends it.
			byte[] seconds = BitConverter.GetBytes((int)(new DateTime(2024, 5, 1, 10, 0, 0) - new DateTime(1970, 1, 1)).TotalSeconds);
			byte[] flow = BitConverter.GetBytes(0.25f);
			Array.Reverse(seconds);
			Array.Reverse(flow);
			string file = Path.Combine(Path.GetTempPath(), "garvovan-report-" + Guid.NewGuid().ToString("N"));
			File.WriteAllBytes(file, new byte[] { 0xFF, 0 }.Concat(seconds).Concat(new byte[] { 0x50, 0xCF }).Concat(flow).ToArray());
			string sys = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sys");
			ArrayList entities = new BinDat(file) { UnitsMap = new UnitsMap(Path.Combine(sys, "units.txt")) }
				.Process(XmlConfigurationTests.MakeMonitor(), new Logicals(Path.Combine(sys, "logicals.dat")));
			File.Delete(file);

			using (FormReport form = new FormReport("SITE1", entities, new UnitsInformation()))
			{
				form.Show();
				Pesgo chart = (Pesgo)form.Controls.Find("pesgo", true).Single();
				Assert.Equal(1, chart.PeData.Subsets);
				Assert.Equal("MP1\\FLOW", chart.PeString.SubsetLabels[0]);
			}
		}

		[Fact]
		public void HistoricalIntervalHoldsOnlyTheMinutesThePickersShow()
		{
			// Hidden seconds in the start would drop the sample at the minute the user set.
			using (FormHistorical form = new FormHistorical())
			{
				Assert.Equal(0, form.StartTime.Ticks % TimeSpan.TicksPerMinute);
				Assert.Equal(0, form.EndTime.Ticks % TimeSpan.TicksPerMinute);
			}
		}
	}
}
