/*
 * Polls the configured devices on a worker thread and shows their readings in a list view, one row
 * per device and entity, until the form closes. Load builds the columns and starts ReadAllThread.
 * That thread puts FlowInput1/FlowInput2 devices into the ReadDevice's two flow slots. It then
 * loops: it zeroes the flow depths and velocities, reads each device with the ReadDevice method
 * for its type, and computes flows when a pipe table was given. Rows and title reach the UI
 * through UpdateResults and SetText, which marshal with Invoke. Closing sets the shared abort
 * flags and waits for the worker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Summary description for FormReadAll.
    /// </summary>
    public class FormReadAll : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button buttonClose;
		
		/// <summary>
		/// Set by the UI thread in FormClosing and read by the worker between device reads.
		/// </summary>
		private bool	   abort = false;
		private Thread	   thread = null;
		private List<Device> devices = null;
		private ReadDevice rd = null;
		private UnitsInformation unitsInformation = null;
		private Location location = null;
		private MonitorType monitorType = MonitorType.TritonPlus;
		private List<DetailedPipeTableEntry> flowPipeTable = null;
		private float flowSilt = 0f;
		private float flowGain = 1f;
 
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormReadAll(Location loc, MonitorType monType, ReadDevice read, List<Device> devs, UnitsInformation units, List<DetailedPipeTableEntry> pipeTable, float silt)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
			// A null units argument falls back to a default UnitsInformation, so UpdateResults can
			// always apply factors and titles.
			unitsInformation = units;
			if (unitsInformation == null)
			{
				unitsInformation = new UnitsInformation();
			}
			location = loc;
			monitorType = monType;
			flowPipeTable = pipeTable;
			flowSilt = silt;
            rd = read;
			rd.statusMessage += new StatusMessage(SetStatus);
			devices = devs;
        }

        private void SetStatus(string status)
        {
            toolStripStatusLabel1.Text = status;
        }
        
 		private void FormReadAll_Load(object sender, System.EventArgs e)
		{
			InitializeGrid();
			this.Text = string.Format("Read All - {0}", rd.Location.LocationName);
			// The thread is kept in a field so FormClosing can join it before the form goes away.
			thread = new Thread(new ThreadStart(ReadAllThread));
			thread.Priority = ThreadPriority.Normal;
			thread.Start();
		}

		private void InitializeGrid()
		{
			listView.Columns.Add("Device", 150, HorizontalAlignment.Left);
			listView.Columns.Add("Entity", 150, HorizontalAlignment.Left);
			listView.Columns.Add("Value", 100, HorizontalAlignment.Left);
			listView.Columns.Add("Units", 50, HorizontalAlignment.Left);
			listView.Columns.Add("Quality", 50, HorizontalAlignment.Left);
		}
        
		private void ReadAllThread()
		{
			try
			{
				// This first pass only fills the flow slots, FlowInput1 to index 0 and FlowInput2
				// to index 1; the read loop below skips those types.
				foreach (Device d in devices)
				{
					switch (d.Type)
					{
						case DeviceType.FlowInput1:		//  Triton XL Analog flow device
							rd.FlowDevices[0] = d;
							break;
						case DeviceType.FlowInput2:		//  Triton XL Analog flow device
							rd.FlowDevices[1] = d;
							break;
					}
				}

                // Declared outside the loop and never reset, so it is 0 only if the first pass got
                // no result list from any device, which triggers the warning and stop.
                int devicesExecuted = 0;
				while (!abort)
				{
					// Zeroed each pass so a depth or velocity from an earlier pass is not reused
					// when this pass's reads set none.
					rd.FlowDepths[0] = 0;
					rd.FlowDepths[1] = 0;
					rd.FlowVelocities[0] = 0;
					rd.FlowVelocities[1] = 0;
					//  Read each of the devices that we configured.
					foreach (Device d in devices)
					{
						ArrayList resultList = null;
						switch (d.Type)
						{
							case DeviceType.FlowInput1:
							case DeviceType.FlowInput2:
								break;
							case DeviceType.TritonXIO:
								resultList = rd.ReadTritonXIO(d);
								break;
							case DeviceType.TritonPlusAnalog: 
								resultList = rd.ReadTritonAnalog(d);
								break;
							case DeviceType.LongRangeDepth: 
							case DeviceType.EchoLongRangeDepth:
								// Both long-range types pick the reader by monitor type, not
								// device type: an Echo monitor uses the Echo reader even for a
								// LongRangeDepth device.
								if (monitorType == MonitorType.Echo)
								{
									resultList = rd.ReadEchoLongRangeDepth(d);
								}
								else
								{
									resultList = rd.ReadLongRangeDepth(d);
								}
								break;
							case DeviceType.PeakPlusV4: 
							case DeviceType.PeakPlusV3: 
								resultList = rd.ReadPeakCombo(d);
								break;
							case DeviceType.PeakPlusV4SL: 
							case DeviceType.PeakPlusV3SL: 
								resultList = rd.ReadPeakComboSL(d);
								break;
                            case DeviceType.ProflexSmart: 
 							case DeviceType.ProflexV3: 
								resultList = rd.ReadProfilerCombo(d);
								break;
                            case DeviceType.SurfacePlus: 
							case DeviceType.SurfaceV3: 
								resultList = rd.ReadSurfaceCombo(d);
								break;
							case DeviceType.SmartDepthV2: 
							case DeviceType.SmartDepthV1:
								resultList = rd.ReadSmartDepth(d);
								break;
							default:
								break;
						}
						// Checked after every read so a close skips the remaining devices and the
						// flow and title updates.
						if (abort)
						{
							break;
						}
						// Null means the type has no reader here (flow inputs and unlisted types),
						// so the device is neither counted nor shown.
						if (resultList != null)
						{
                            devicesExecuted++;
							UpdateResults(resultList);
						}
					}
                    if (!abort)
					{
						if (flowPipeTable != null)
						{
							UpdateFlows();
						}
						SetText();
					}
                    if (devicesExecuted == 0)
                    {
                        MessageBox.Show("Read All does not support any of the active devices", "Operation Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        abort = true;
                    }
				}
			}
			catch (ObjectDisposedException)
			{
			}
			catch (Exception exception)
			{
				// Any other failure ends the worker after one message; an ObjectDisposedException,
				// as Invoke throws on a disposed form, ends it silently.
				MessageBox.Show(string.Format("Error reading devices: {0}", exception.Message));
			}
			Debug.WriteLine("Ending thread");
		}

		void SetText()
		{
			// Re-enters itself on the UI thread through Invoke, which blocks the worker until the
			// title is set.
			if (this.InvokeRequired)
			{
				Invoke(new MethodInvoker(SetText));
			}
			else
			{
				this.Text = string.Format("Read All Devices: {0}", DateTime.Now);
			}
		}

		private void UpdateFlows()
		{
			if (rd.FlowDevices[0] != null)
			{
				CalculateFlow(0);
			}
			if (rd.FlowDevices[1] != null)
			{
				CalculateFlow(1);
			}
		}

		private void CalculateFlow(int index)
		{
            // flowGain stays 1 in this class, so the velocity passes through unchanged to
            // CalculateContinuity along with the slot's depth and the silt.
            float velocity = rd.FlowVelocities[index] * flowGain;
            float quantity = Calculations.CalculateContinuity(flowPipeTable, rd.FlowDepths[index], flowSilt, velocity);
			// The name is "Flow 1" or "Flow 2" (index + 1) with entity "Flow", so each pass
			// updates the same row rather than adding one.
			DeviceReading flowResult = new DeviceReading(string.Format("Flow {0}", index + 1), "Flow", quantity, 100, Units.CubicFeet);
			ArrayList flowResults = new ArrayList();
			flowResults.Add(flowResult);
			UpdateResults(flowResults);
			//  Write the diagnostic log file.
			Device device = rd.FlowDevices[index];
			FlowX6Parameters parameters = new FlowX6Parameters(device);
			FlowResults logResults = new FlowResults();
			logResults.DateTimeValue = DateTime.Now;
			logResults.Depth = rd.FlowDepths[index];
			logResults.Velocity = rd.FlowVelocities[index];
			logResults.Quantity = quantity;
			logResults.MonitoringPoint = (int)device.InstallationNumber;
			// Logs go to the folder holding the location's config file; the log records the
			// unscaled velocity.
			string logFilesPath = Path.GetDirectoryName(location.ConfigFile);
			WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, logFilesPath, new DiagnosticReading(location.LocationName, logResults.DateTimeValue, parameters, logResults));
        }
  		private void UpdateResults(ArrayList results)
		{
			if (this.InvokeRequired)
			{
				// Invoke blocks the worker until the rows are updated on the UI thread.
				this.Invoke(new UpdateDeviceResults(UpdateResults), new object[]{results});
			}
			else
			{
				foreach (DeviceReading r in results)
				{
					ListViewItem item = null;
					// Rows are found by a linear scan matching device and entity text. A new pair
					// adds a row: ApplyFactor output to three decimals, units title, quality to
					// one decimal. An existing row gets only new value and quality text.
					foreach (ListViewItem i in listView.Items)
					{
						if (i.SubItems[0].Text == r.Device &&
							i.SubItems[1].Text == r.Entity)
						{
							item = i;
							break;
						}
					}
					if (item == null)
					{
						item = listView.Items.Add(r.Device);
						item.SubItems.Add(r.Entity);
						item.SubItems.Add(unitsInformation.ApplyFactor(r.Value, r.Units).ToString("F3"));
						item.SubItems.Add(unitsInformation.GetTitle(r.Units));
						item.SubItems.Add(r.Quality.ToString("F1"));
					}
					else
					{
						item.SubItems[2].Text = unitsInformation.ApplyFactor(r.Value, r.Units).ToString("F3");
						item.SubItems[4].Text = r.Quality.ToString("F1");
					}
				}
			}
		}

		/// <summary>
		/// Sets both abort flags, then waits until the worker returns, so the form stays open
		/// until the current sensor read completes; the results the worker hands over meanwhile
		/// are still shown, or the worker would wait on this thread for ever.
		/// </summary>
		private void FormReadAll_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				abort = true;
				if (rd != null)
				{
					rd.Abort = true;
				}
				SetStatus("Waiting for sensor firing to complete before closing");
				if (thread != null)
				{
					// Joining in 50 ms steps and calling DoEvents between them lets queued Invoke
					// calls from the worker run while the UI thread waits.
					while (!thread.Join(50))
					{
						Application.DoEvents();
					}
				}
			}
			catch (Exception exception)
			{
				// Errors here are only written to debug output, so the close goes ahead.
				Debug.WriteLine("Error in ReadAll Close: " + exception.Message);
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listView = new System.Windows.Forms.ListView();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.Location = new System.Drawing.Point(12, 3);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(694, 328);
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
			this.statusStrip.Location = new System.Drawing.Point(0, 368);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(718, 22);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 1;
			this.statusStrip.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(38, 17);
			this.toolStripStatusLabel1.Text = "Ready";
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(326, 337);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(66, 24);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// FormReadAll
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(718, 390);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.listView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormReadAll";
			this.Text = "Read All Devices";
			this.Load += new System.EventHandler(this.FormReadAll_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReadAll_FormClosing);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
    }
}
