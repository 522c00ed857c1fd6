/*
 * Checks the main window's start state and the device defaults for an Echo location. Also checks
 * that closing the Activate countdown stops it and that the monitor panel accepts only the
 * connections its series offers. `Find` searches a control's direct children before it descends
 * into each child in order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Qstart;
using Xunit;

namespace GARVOVAN.Tests
{
	public class QstartTests
	{
		[Fact]
		public void MainWindowStartsWithCaptionsFromTheResources()
		{
			// The user folder comes from `NewConfig`, with default settings.
			LocationJobsTests.RunMainWindow(LocationJobsTests.NewConfig(new Settings()), form =>
			{
				StatusStrip status = form.Controls.OfType<StatusStrip>().Single();
				Assert.Equal("Disconnected", status.Items[0].Text);
				Assert.True(form.Visible);

				// A new Echo location gets its default devices from the Echo series list.
				MonitorConfiguration monitor = Find<MonitorConfiguration>(form);
				// Setting the series reseeds the monitoring point's devices; both lists are sorted
				// because the test does not fix their order.
				monitor.Series = (int)MonitorType.Echo;
				DeviceType[] echo = { DeviceType.EchoAdvanced, DeviceType.TritonAlarms, DeviceType.EchoClock,
					DeviceType.TritonDataDelivery, DeviceType.TritonLongRangeDepth };
				Assert.Equal(echo.OrderBy(t => t), Find<MonitoringPointConfiguration>(form).Devices.Select(d => d.Type).OrderBy(t => t));
			});
		}

		[Fact]
		public void ClosingTheActivateCountdownMidCountLeavesItCancelled()
		{
			using (FormTimer countdown = new FormTimer("Cancel Activate", "Activate", 3))
			using (Timer close = new Timer { Interval = 1500 })
			{
				// The close box, between two ticks of the countdown.
				close.Tick += (s, e) => { close.Stop(); countdown.Close(); };
				// The close timer stops itself in its handler, so it fires once, inside the
				// dialog's modal loop.
				close.Start();
				// Closing the form through its close box yields `Cancel`.
				Assert.Equal(DialogResult.Cancel, countdown.ShowDialog());
				// A handle again, so that a late call of the worker shows here instead of throwing on its thread.
				Assert.NotEqual(IntPtr.Zero, countdown.Handle);
				ProgressBar bar = Find<ProgressBar>(countdown);
				// Messages are pumped for 2.5 s; an unchanged bar value shows the countdown no
				// longer moves after closing.
				int value = bar.Value;
				for (DateTime end = DateTime.Now.AddSeconds(2.5); DateTime.Now < end; System.Threading.Thread.Sleep(20))
					Application.DoEvents();
				Assert.Equal(value, bar.Value);
				Assert.Equal(DialogResult.Cancel, countdown.DialogResult);
			}
		}

		/// <summary>
		/// Returns the first match found, or null when no descendant is of type T.
		/// </summary>
		static T Find<T>(Control parent) where T : Control
		{
			return parent.Controls.OfType<T>().FirstOrDefault()
				?? parent.Controls.Cast<Control>().Select(c => Find<T>(c)).FirstOrDefault(c => c != null);
		}

		[Fact]
		public void MonitorPanelOffersTheConnectionsOfTheChosenSeries()
		{
			// A bare form hosts the panel so that it gets handles when shown.
			using (Form form = new Form())
			{
				MonitorConfiguration monitor = new MonitorConfiguration();
				form.Controls.Add(monitor);
				form.Show();
				Assert.Equal((int)MonitorType.TritonPlus, monitor.Series);
				Assert.Equal(300, monitor.SampleRate);

				monitor.Series = (int)MonitorType.Echo;
				monitor.Connect = ConnectionType.Ftp;
				Assert.Equal(ConnectionType.Ftp, monitor.Connect);

				monitor.Series = (int)MonitorType.TritonPlus;
				// A Triton+ refuses Ftp and keeps another value, yet accepts Ethernet.
				monitor.Connect = ConnectionType.Ftp;
				Assert.NotEqual(ConnectionType.Ftp, monitor.Connect);
				monitor.Connect = ConnectionType.Ethernet;
				Assert.Equal(ConnectionType.Ethernet, monitor.Connect);

				// An Echo saved through the direct link its list starts on reloads as that item, Modbus.
				monitor.Series = (int)MonitorType.Echo;
				GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor mon = XmlConfigurationTests.MakeMonitor();
				mon.Model = 1;
				// The connection is whatever the panel holds just after switching to Echo, which
				// the last assertion shows is Modbus.
				mon.Communication.ConnectionType = monitor.Connect;
				monitor.LoadMonitorInfo(mon, LocationMode.Existing);
				Assert.Equal(mon.Communication.ConnectionType, monitor.Connect);
				Assert.Equal(ConnectionType.Modbus, monitor.Connect);
			}
		}
	}
}
