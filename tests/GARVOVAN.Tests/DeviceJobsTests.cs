/*
 * Drives the device and monitoring-point dialogs as a user would: it opens a form, edits a control
 * or the grid's bound data, clicks OK, and then checks the model object. Where the model is saved,
 * it also checks the model after a round trip through the monitor XML. Find searches the control
 * tree depth first.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Qstart;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using Monitor = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor;

namespace GARVOVAN.Tests
{
	/// <summary>The monitoring point and device jobs, each through the dialogs FormConfiguration opens.</summary>
	public class DeviceJobsTests
	{
		static T Find<T>(Control parent, string name = null) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				// A control matches when it has the requested type and, if a name is given, that
				// name. Otherwise the search descends into the control's children and returns the
				// first match in tree order.
				T found = c as T != null && (name == null || c.Name == name) ? (T)c : Find<T>(c, name);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void AnalogDeviceEditedInFormAnalogIsSavedWithTheLocationAndReadBack()
		{
			TritonAnalog analog = new TritonAnalog { Name = "Analog Sensor" };
			using (FormAnalog form = new FormAnalog(analog, null))
			{
				form.Show();
				UltraGrid grid = Find<UltraGrid>(form);
				Assert.Equal("Pressure 40", grid.DisplayLayout.Bands[0].Columns["TritonRegister"].ValueList.ValueListItems.Last().DisplayText);
				// The grid is bound to a DataTable, so edits to row 1 go to index 1 of the
				// device's per-module arrays.
				DataTable modules = (DataTable)grid.DataSource;
				modules.Rows[1]["ModbusID"] = (short)3;
				modules.Rows[1]["MinRegister"] = 4;
				modules.Rows[1]["MaxRegister"] = 20;
				Find<Button>(form, "buttonOK").PerformClick();
			}

			string file = Path.Combine(Path.GetTempPath(), "garvovan-devices-" + Guid.NewGuid().ToString("N") + ".xml");
			Monitor mon = new Monitor { Name = "SITEA", Series = 8000 };
			PipeInstallation pipe = new PipeInstallation { Number = 0, Height = 24f };
			pipe.Devices.Add(analog);
			mon.Installations.Add(pipe);
			mon.WriteXml(file);
			TritonAnalog read = (TritonAnalog)Monitor.Read(file).Installations[0].Devices.Single();
			File.Delete(file);
			// Only slot 1 of the eight Modbus IDs changes, and the change survives OK, WriteXml
			// and Read.
			Assert.Equal(new short[] { 0, 3, 0, 0, 0, 0, 0, 0 }, read.ModbusID);
			Assert.Equal(4, read.MinimumRegister[1]);
			Assert.Equal(20, read.MaximumRegister[1]);
		}

		[Fact]
		public void VelocityGainEditedForASlimLinePeakIsKeptAfterOk()
		{
			TritonPeakSlimLine peak = new TritonPeakSlimLine { Name = "Peak", Type = DeviceType.TritonPeakSlimLine };
			using (FormDevice form = new FormDevice(peak, null, new Location("SITEA", "SITEA.xml"), new UnitsInformation(), MonitorType.TritonPlus, 24f, 0, null))
			{
				form.Show();
				// Setting the gain on the combo control has no effect until OK copies it to the
				// device's VelocityGain.
				Find<PeakComboSL>(form).Velocity.Gain = 1.5f;
				Find<Button>(form, "buttonOK").PerformClick();
			}
			Assert.Equal(1.5f, peak.VelocityGain);
		}

		[Fact]
		public void LookupTableEditedInFormLookupIsKeptInTheMonitoringPointsCsvBesideTheLocation()
		{
			string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garvovan-lookup-" + Guid.NewGuid().ToString("N"))).FullName;
			Location loc = new Location("SITEA", Path.Combine(dir, "SITEA.xml"));
			using (FormLookup form = new FormLookup(loc, 2, ',', ".", null) { MaximumDepth = 18 })
			{
				form.Show();
				DataGridView grid = Find<DataGridView>(form);
				// The count leaves out the grid's new-row placeholder. The last of the seven rows
				// takes the depth MaximumDepth gives it.
				Assert.Equal(7, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
				grid.Rows[6].Cells[1].Value = 2.5f;
				Find<Button>(form, "buttonOK").PerformClick();
			}
			// The table is saved beside the location's XML in a file named after monitoring point
			// 2.
			Assert.True(File.Exists(Path.Combine(dir, "mp2-lookup.csv")));

			// The second form is opened without MaximumDepth, so its last row must come from the
			// saved file.
			using (FormLookup form = new FormLookup(loc, 2, ',', ".", null))
			{
				form.Show();
				DepthQuantity last = form.Table.Last();
				Assert.Equal(18f, last.D);
				Assert.Equal(2.5f, last.Q);
			}
			Directory.Delete(dir, true);
		}

		[Fact]
		public void TypeListsGiveEachValueOnceAndTheLookupPipeIsAStreamInstallation()
		{
			using (Form form = new Form())
			{
				MonitoringPointConfiguration point = new MonitoringPointConfiguration();
				NotificationParameters notification = new NotificationParameters();
				form.Controls.Add(point);
				form.Controls.Add(notification);
				point.MonitoringPoint = 2;
				form.Show();
				foreach (ComboBox list in new[] { Find<ComboBox>(point, "comboBoxType"), Find<ComboBox>(notification, "comboBoxRecipientType1") })
				{
					int[] values = ((ArrayList)list.DataSource).Cast<ComboBoxPair>().Select(p => p.Value).ToArray();
					// This passes only if the list has no duplicate values, since Distinct keeps
					// the order of first occurrences.
					Assert.Equal(values.Distinct(), values);
				}

				// Choosing Stream selects the "Pipe: Lookup" entry and sets the installation type
				// to Stream.
				point.InstallationSpecificType = InstallationSpecificType.Stream;
				Assert.Equal("Pipe: Lookup", Find<ComboBox>(point, "comboBoxType").Text);
				Assert.Equal(InstallationType.Stream, point.InstallationType);
			}
		}
	}
}
