/*
 * Live reading window that polls a list of devices in a loop on a worker thread and shows the
 * latest value of each device reading in a list view. Load builds the columns and starts the
 * thread; each pass zeroes the two flow depth and velocity slots held by the ReadDevice, reads
 * every device by type, merges results into the grid, and, when a pipe table was supplied,
 * computes and logs flow for the pipe flow devices. Every UI update from the worker is marshalled
 * to the UI thread. Closing sets abort flags and waits for the worker while still pumping
 * messages, because the worker blocks in Invoke until the UI thread runs its updates.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;//Aassembly, assemblyname
using System.Threading;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.DataProcess;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Form for reading all devices polled
    /// </summary>
    public class FormReadAll : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by the UI thread when the form closes; the worker checks it after each device and
        /// after each pass.
        /// </summary>
        private bool abort;
        private Thread thread;
        /// <summary>
        /// Each entry is read once per pass; the first two types found as pipe flow devices fill
        /// the flow slots instead.
        /// </summary>
        private System.Collections.ArrayList devices;
        private ReadDevice rd;
        private UnitsInformation unitsInformation;
        private Location location;
        private MonitorType monitorType;
        /// <summary>
        /// When null, no flow is calculated or logged.
        /// </summary>
        private Array flowPipeTable;
        private float flowGain = 1.0f;
        private float flowSilt;
        private System.ComponentModel.IContainer components;
        private ListView listView;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button buttonClose;

        /// <summary>
        /// Initialize a new instance of the FormReadAll class.
        /// </summary>
        /// <param name="loc">current location</param>
        /// <param name="monType">current monitoring type</param>
        /// <param name="read">ReadDevice object</param>
        /// <param name="devs">ArrayList of device objects to read</param>
        /// <param name="units">UnitsInformation object</param>
        /// <param name="pipeTable">Pipe table if needed for pipe calcs</param>
        /// <param name="gain">Gain from DAM</param>
        /// <param name="silt">Silt depth</param>
        public FormReadAll(Location loc, MonitorType monType, ReadDevice read, ArrayList devs, UnitsInformation units,
            Array pipeTable, float gain, float silt)
        {
            InitializeComponent();
            unitsInformation = units;
            // A default instance replaces null so ApplyFactor and GetTitle can be called without
            // checks.
            if (unitsInformation == null) unitsInformation = new UnitsInformation();
            location = loc;
            monitorType = monType;
            flowPipeTable = pipeTable;
            flowSilt = silt;
            flowGain = gain;
            rd = read;
            // Status messages can arrive from the worker thread; SetStatus moves them to the UI
            // thread.
            rd.statusMessage += new StatusMessage(SetStatus);
            devices = devs;
        }

        private void SetStatus(string status)
        {
            // BeginInvoke posts the update and returns at once, so a status message never blocks
            // the thread that raised it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new StatusMessage(SetStatus), new object[] { status });
                return;
            }
            toolStripStatusLabel1.Text = status;
        }

        private void FormReadAll_Load(object sender, System.EventArgs e)
        {
            InitializeGrid();
            this.Text = string.Format("Read All - {0}", rd.Location.LocationName);

            // A new Thread is a foreground thread by default, so the process cannot end until the
            // loop returns; the closing handler waits for it.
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
                // The pipe flow devices are placed in the ReadDevice's two flow slots before
                // polling starts; if several devices share a type, the last one wins.
                foreach (Device d in devices)
                {
                    switch (d.Type)
                    {
                        case DeviceTypes.PIPE_FLOW:
                            rd.FlowDevices[0] = d;
                            break;
                        case DeviceTypes.PIPE_FLOW_BACKUP:
                            rd.FlowDevices[1] = d;
                            break;
                    }
                }

                while (!abort)
                {
                    // Zeroed at the start of every pass so flow is computed from this pass's
                    // readings, not left over from the previous one.
                    rd.FlowDepths[0] = 0.0f;
                    rd.FlowDepths[1] = 0.0f;
                    rd.FlowVelocities[0] = 0.0f;
                    rd.FlowVelocities[1] = 0.0f;
                    foreach (Device d in devices)
                    {
                        ArrayList results = null;
                        switch (d.Type)
                        {
                            // Flow devices are not read directly; their flow is computed after the
                            // pass from the depth and velocity slots.
                            case DeviceTypes.PIPE_FLOW:
                            case DeviceTypes.PIPE_FLOW_BACKUP:
                                break;

                            case DeviceTypes.COMBO_INTERNAL_PEAK:
                            case DeviceTypes.COMBO_PORT_PEAK:
                                results = rd.ReadPeakCombo(d);
                                break;
                            case DeviceTypes.COMBO_RADAR_PEAK_IND:
                            case DeviceTypes.COMBO_LASER_PEAK_IND:
                                results = rd.ReadPeakComboSL(d);
                                break;
                            case DeviceTypes.COMBO_INTERNAL_PROFILER:
                            case DeviceTypes.COMBO_PORT_PROFILER:
                                results = rd.ReadProfilerCombo(d);
                                break;
                            case DeviceTypes.COMBO_INTERNAL_SURFACE_VELOCITY:
                            case DeviceTypes.COMBO_RADAR_PORT:
                                results = rd.ReadSurfaceCombo(d);
                                break;
                            case DeviceTypes.COMBO_SL1:
                            case DeviceTypes.COMBO_SL2_SMART_DEPTH:
                                results = rd.ReadSmartDepth(d);
                                break;
                            case DeviceTypes.FLOW_SHARK_PRESSURE:
                            case DeviceTypes.FLOW_SHARK_PRESSURE_BACKUP:
                                results = rd.ReadFlowSharkPressure(d);
                                break;
                            case DeviceTypes.FLOW_SHARK_ULTRASONIC:
                            case DeviceTypes.FLOW_SHARK_ULTRASONIC_BACKUP:
                                results = rd.ReadFlowSharkUltrasonic(d);
                                break;
                            case DeviceTypes.FLOW_SHARK_VELOCITY:
                            case DeviceTypes.FLOW_SHARK_VELOCITY_BACKUP:
                                results = rd.ReadFlowSharkVelocity(d);
                                break;
                            case DeviceTypes.GATEWAY_PRESSURE:
                                results = rd.ReadGatewayPressure(d);
                                break;
                            case DeviceTypes.TRITON_XIO:
                                results = rd.ReadTritonXIO(d);
                                break;
                            case DeviceTypes.TRITON_ANALOG:
                                results = rd.ReadTritonAnalog(d);
                                break;
                            case DeviceTypes.COMBO_INTERNAL_PEAK_MB7389:
                            case DeviceTypes.COMBO_PORT_PEAK_MB7389:
                                // For this device type the monitor type picks the read: Echo uses
                                // the echo long-range read, every other type uses the plain
                                // long-range read.
                                switch (monitorType)
                                {
                                    case MonitorType.Echo:
                                        results = rd.ReadEchoLongRangeDepth(d);
                                        break;
                                    default:
                                        results = rd.ReadLongRangeDepth(d);
                                        break;
                                }
                                break;
                        }

                        // Checked after each device so closing does not wait for the rest of the
                        // pass.
                        if (abort) break;
                        // Types not listed in the switch leave results null and add nothing to the
                        // grid.
                        if (results != null) UpdateResults(results);
                    }

                    if (!abort)
                    {
                        // Flow and the title timestamp are updated only after a full pass that was
                        // not aborted.
                        if (flowPipeTable != null) UpdateFlows();
                        SetText();
                    }
                }
            }
            catch (System.ObjectDisposedException)
            {
                //objects were disposed while in this thread
            }
            catch (Exception e)
            {
                // Any other exception ends the polling loop for good; the message box is shown
                // from the worker thread.
                MessageBox.Show(string.Format("Error reading devices: {0}", e.Message));
            }
        }

        /// <summary>
        /// Invoke is synchronous, so the worker waits until the title shows the time of the pass
        /// just completed.
        /// </summary>
        private void SetText()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(SetText));
                return;
            }

            this.Text = String.Format("Read All Devices: {0}", System.DateTime.Now);
        }
        
        private void UpdateFlows()
        {
            // Slot 0 is handled before slot 1, and each only when a device was assigned to it.
            if (rd.FlowDevices[0] != null) CalculateFlow(0);
            if (rd.FlowDevices[1] != null) CalculateFlow(1);
        }

        private void CalculateFlow(int index)
        {
            // Gain scales only the velocity used for flow; with a velocity of 2.0 and a gain of
            // 1.1, 2.2 goes to the continuity calculation together with depth and silt.
            float velocity = rd.FlowVelocities[index] * flowGain;
            float q = Calculations.CalculateContinuity(flowPipeTable, rd.FlowDepths[index], flowSilt, velocity);
            // The row name counts from one, so slot 0 appears as "Flow 1"; quality is always 100.
            DeviceReading dr = new DeviceReading(String.Format("Flow {0}", index + 1), "Flow", q, 100.0f, Units.Flow);
            ArrayList temp = new ArrayList();
            temp.Add(dr);
            UpdateResults(temp);

            Device d = rd.FlowDevices[index];
            DeviceParameters dp = new FlowX6Parameters(d, devices);

            FlowResults r = new FlowResults();
            r.DateTimeValue = System.DateTime.Now;
            r.Depth = rd.FlowDepths[index];
            // The logged velocity is the slot value without gain, while the logged quantity came
            // from the gained velocity.
            r.Velocity = rd.FlowVelocities[index];
            r.Quantity = q;
            r.MonitoringPoint = d.MonitoringPoint;

            // One diagnostics log entry is written per flow slot per pass, in the folder that
            // holds the location's LifFile.
            WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTICS_LOGS, Path.GetDirectoryName(location.LifFile), new DiagnosticReading(location.LocationName, r.DateTimeValue, dp, r));
        }

        /// <summary>
        /// Rows are keyed by the device and entity pair; a new pair adds a row with all five
        /// columns, while a known pair updates only the value and quality cells, so the units cell
        /// keeps its first title.
        /// </summary>
        private void UpdateResults(ArrayList results)
        {
            if (this.InvokeRequired)
            {
                object[] args = new object[] { results };
                // Invoke blocks the worker until the grid is updated, which is why the closing
                // handler must keep pumping messages while it waits.
                this.Invoke(new UpdateDeviceResults(UpdateResults), args);
                return;
            }
            foreach (DeviceReading dr in results)
            {
                ListViewItem item = null;

                foreach (ListViewItem i in listView.Items)
                {
                    if (i.SubItems[0].Text == dr.Device &&
                        i.SubItems[1].Text == dr.Entity)
                    {
                        item = i;
                        break;
                    }
                }

                if (item == null)
                {
                    item = listView.Items.Add(dr.Device);
                    item.SubItems.Add(dr.Entity);
                    // The value is converted by the unit factor and shown with three decimals, so
                    // 1.23456 becomes "1.235"; quality shows one decimal, so 100 becomes "100.0".
                    item.SubItems.Add(unitsInformation.ApplyFactor(dr.Value, dr.Units).ToString("F3"));
                    item.SubItems.Add(unitsInformation.GetTitle(dr.Units));
                    item.SubItems.Add(dr.Quality.ToString("F1"));
                }
                else
                {
                    item.SubItems[2].Text = unitsInformation.ApplyFactor(dr.Value, dr.Units).ToString("F3");
                    item.SubItems[4].Text = dr.Quality.ToString("F1");
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread before the form closes and returns only after the worker has
        /// finished.
        /// </summary>
        private void FormReadAll_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                abort = true;
                // The reader gets its own Abort flag as well, so the stop request reaches the
                // ReadDevice as well as this form's loop.
                if (rd != null) rd.Abort = true;

                // A plain Join here would block the UI thread, and the worker waiting in Invoke
                // could then never return.
                SetStatus("Waiting for sensor firing to complete before closing");
                // Waits for the worker thread to return while still processing UI messages. Any
                // exception here is swallowed so the form still closes.
                while (thread != null && !thread.Join(50)) Application.DoEvents();

            }
            catch (Exception)
            { 
                
            }
        }

        /// <summary>
        /// Override of the Form's Dispose method to dispose of objects
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method.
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
    }
}
