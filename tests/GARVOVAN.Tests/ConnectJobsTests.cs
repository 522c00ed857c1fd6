/*
 * Runs the main window (FormConfiguration) through the LocationJobsTests helpers, sets its private
 * fields by reflection and calls its private Connect and Hangup, while a timer records and answers
 * dialogs. The tests cover the ID-mismatch prompt over a serial cable, AlwaysUseMonitorLif taking
 * the monitor's ID without asking, and the devices present after the Echo series is chosen. The
 * last test runs Yapp on StreamingComm to check that an abort during a collect leaves the link
 * usable for the next request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Qstart;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Xunit;

namespace GARVOVAN.Tests
{
	/// <summary>
	/// Connect, Abort and the series choice of the main window, against the monitor stand-in.
	/// </summary>
	public class ConnectJobsTests
	{
		/// <summary>
		/// Runs the main window with a settings file whose data path is new and whose serial port is the
		/// given one. Meanwhile FormIDMismatch is answered with "the location's ID is right" and any other
		/// dialog is closed; the texts they showed are handed to the job's check.
		/// </summary>
		static void WithMainWindow(string serialPort, Action<FormConfiguration> job, Action<FormConfiguration, string, string[]> check)
		{
			// NewConfig returns a folder, and the finally block deletes it even when an assertion
			// fails.
			string config = LocationJobsTests.NewConfig(new Settings { SerialPort = serialPort });
			try
			{
				LocationJobsTests.RunMainWindow(config, form =>
				{
					// Ticks every 200 ms while the job runs, so modal dialogs opened by the job
					// are answered from inside their own message loops.
					using (Timer timer = new Timer { Interval = 200 })
					{
						List<string> shown = new List<string>();
						timer.Tick += (s, e) =>
						{
							// Only visible forms other than the main window are handled, from a
							// snapshot, because closing forms changes Application.OpenForms.
							foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToArray())
							{
								// Records the texts of the dialog's direct controls joined by
								// spaces; this is why the expected text below joins the message
								// with the button captions.
								shown.Add(string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
								if (dialog is FormIDMismatch)
								{
									((Button)dialog.Controls["buttonLIF"]).PerformClick();
								}
								else
								{
									dialog.Close();
								}
							}
						};
						timer.Start();
						job(form);
						// The timer is stopped before the check runs, so dialogs opened during the
						// check are neither recorded nor answered.
						timer.Stop();
						check(form, LocationJobsTests.UserFolder(config, ""), shown.ToArray());
					}
				});
			}
			finally
			{
				Directory.Delete(config, true);
			}
		}

		static T Field<T>(FormConfiguration form, string name)
		{
			// GetField returns null for an unknown name, so a renamed field fails here with a
			// NullReferenceException.
			return (T)typeof(FormConfiguration).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static object Call(FormConfiguration form, string name)
		{
			// Type.EmptyTypes restricts the lookup to the parameterless overload.
			return typeof(FormConfiguration).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(form, null);
		}

		[Fact]
		public void ConnectOverASerialPortAsksWhichIdIsRightAndGivesTheMonitorTheLocations()
		{
			MonitorFixture.OnCable((dir, serial) =>
			{
				bool connected = false;
				WithMainWindow(dir + "/pc", form =>
				{
					// The location's serial number 8099 differs from the 8012 the monitor answers
					// with, which brings up FormIDMismatch.
					MonitorConfiguration monConfig = Field<MonitorConfiguration>(form, "monConfig");
					monConfig.LocationName = "SITE1";
					monConfig.SerialNumber = 8099;
					monConfig.Connect = ConnectionType.Serial;
					// Single throws unless monitoring point 1 has exactly one EchoClock.
					Field<MonitoringPointConfiguration>(form, "monPtConfig1").Devices.OfType<EchoClock>().Single().TimeZone = "Pacific/Niue";
					connected = (bool)Call(form, "Connect");
				}, (form, user, shown) =>
				{
					Assert.Equal(new[] { "The monitor answered with ID 8012,\nbut the location's serial number is 8099. Mismatch Monitor Mismatch Lif Mismatch Hangup" }, shown);
					Assert.True(connected);
					// A connect is expected to create pcBUG.TXT in the user's LOG folder.
					Assert.True(File.Exists(Path.Combine(user, "LOG", "pcBUG.TXT")));
					Call(form, "Hangup");
				});
				// After the location's ID is chosen, the monitor answers as 8099, so a new
				// Ethernet connection with that ID succeeds on the same process.
				Assert.Equal(ConnectResult.Success, new Connection().Connect(ConnectionType.Ethernet, 8000, 0, 8099, "127.0.0.1:" + serial.Port, null, true));
			});
		}

		[Fact]
		public void ConnectWithAlwaysUseMonitorLifTakesTheMonitorsSerialNumberWithoutAsking()
		{
			using (MonitorFixture monitor = new MonitorFixture())
			{
				bool connected = false;
				// /dev/null serves as the settings' serial port, since this test connects over
				// Ethernet.
				WithMainWindow("/dev/null", form =>
				{
					Field<Settings>(form, "settings").AlwaysUseMonitorLif = true;
					MonitorConfiguration monConfig = Field<MonitorConfiguration>(form, "monConfig");
					monConfig.LocationName = "SITE1";
					monConfig.SerialNumber = 8099;
					monConfig.Connect = ConnectionType.Ethernet;
					monConfig.LinkPath = "127.0.0.1:" + monitor.Port;
					Field<MonitoringPointConfiguration>(form, "monPtConfig1").Devices.OfType<EchoClock>().Single().TimeZone = "Pacific/Niue";
					connected = (bool)Call(form, "Connect");
				}, (form, user, shown) =>
				{
					Assert.Empty(shown);
					Assert.True(connected);
					// With AlwaysUseMonitorLif set, no dialog is shown and the location takes the
					// monitor's 8012 in place of 8099.
					Assert.Equal(MonitorFixture.SerialNumber, Field<MonitorConfiguration>(form, "monConfig").SerialNumber);
					Call(form, "Hangup");
				});
			}
		}

		[Fact]
		public void ChoosingTheEchoSeriesGivesItsDefaultDevices()
		{
			WithMainWindow("/dev/null", form => Field<MonitorConfiguration>(form, "monConfig").Series = (int)MonitorType.Echo,
				(form, user, shown) =>
			{
				Assert.Empty(shown);
				// Choosing the Echo series leaves five non-null devices on monitoring point 1.
				Assert.Equal(5, Field<MonitoringPointConfiguration>(form, "monPtConfig1").Devices.Count(d => d != null));
			});
		}

		[Fact]
		public void AbortStopsACollectAndTheStreamAlreadyAskedForIsNotTakenForTheNextReply()
		{
			StreamingComm comm = new StreamingComm();
			Yapp yapp = new Yapp(comm, 12, 8000) { BlocksToStream = 4 };
			int collected = 0;
			CollectResult result = CollectResult.Other;
			ArrayList blocks = yapp.CollectData(DateTime.Now.AddDays(-1), DateTime.Now, null,
				() => { if (++collected == 1) yapp.Abort = true; }, ref result);
			Assert.Equal(CollectResult.UserAbort, result);
			Assert.Single(blocks);
			// Three unread block frames are still pending in the link. The next request must still
			// get its own valid reply.
			yapp.Abort = false;
			Assert.NotNull(yapp.GetInitializationInfo(false));
		}

		/// <summary>
		/// A link to a monitor whose four collect blocks come in one stream, and whose replies are read
		/// only as fast as the program reads them (a slow modem: nothing is left over to flush).
		/// </summary>
		private class StreamingComm : IComm
		{
			private readonly List<byte> pending = new List<byte>();

			public int Send(byte[] Message, int Offset, int BytesToSend)
			{
				// Reads the message ID from the fourth byte of the request frame.
				YappMessageId id = (YappMessageId)Message[Offset + 3];
				// A block request is answered with four frames in one burst, with payloads 0, n,
				// 0xFF for n from 1 to 4. Any request other than these two gets 42 zero bytes.
				if (id == YappMessageId.SetCollectInterval) Reply(id, new byte[] { 0, 0, 0, 4 });
				else if (id == YappMessageId.CollectionDataBlockRequest) for (byte b = 1; b <= 4; b++) Reply(id, new byte[] { 0, b, 0xFF });
				else Reply(id, new byte[42]);
				return BytesToSend;
			}

			private void Reply(YappMessageId id, byte[] payload)
			{
				// Frames carry device ID 12, matching the Yapp this link is used with.
				pending.AddRange(YappMessenger.BuildFrame(12, id, payload, 0, payload.Length));
			}

			public int Receive(ref byte[] Buffer, int Offset, int BytesToReceive)
			{
				// Hands out at most the bytes asked for and removes them, so data is only consumed
				// as fast as Yapp reads it, and an empty buffer gives 0.
				int n = Math.Min(BytesToReceive, pending.Count);
				pending.CopyTo(0, Buffer, Offset, n);
				pending.RemoveRange(0, n);
				return n;
			}

			public void Connect(string connectString) { }
			public bool IsConnected { get { return true; } }
			public bool IsListening { get { return false; } }
			public void Disconnect() { }
			public void Listen(string Port, AcceptDelegate acceptDelegate) { }
			public void StopListen() { }
			/// <summary>
			/// Reports a modem link, and all its other members do nothing.
			/// </summary>
			public ConnectionType GetConnectionType() { return ConnectionType.Modem; }
			public void SetTimeouts(int ReadIntervalTimeout, int ReadTotalTimeoutMultiplier, int ReadTotalTimeoutConstant,
				int WriteTotalTimeoutMultiplier, int WriteTotalTimeoutConstant) { }
			public void GetTimeouts(out int ReadIntervalTimeout, out int ReadTotalTimeoutMultiplier, out int ReadTotalTimeoutConstant,
				out int WriteTotalTimeoutMultiplier, out int WriteTotalTimeoutConstant)
			{
				ReadIntervalTimeout = ReadTotalTimeoutMultiplier = ReadTotalTimeoutConstant = WriteTotalTimeoutMultiplier = WriteTotalTimeoutConstant = 0;
			}
			public string GetIpPort() { return ""; }
		}
	}
}
