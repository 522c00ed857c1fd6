/*
 * Shows live readings from combo sensor devices and opens the matching help topic for the form's
 * device. Each Read* method takes the combo control in the first slot of panelDevice, builds a
 * ReadDevice from the form's connection, location, time-zone offset and pipe settings, and reads
 * the selected component. It then casts the returned SensorResults to a type chosen by a substring
 * of the component name and writes unit-scaled lines to listBoxResults. Some branches also draw
 * the level on pipeControl or the profiler gates on the combo's own pipe control. SetStatus
 * receives ReadDevice progress messages for the status strip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class FormDevice : Form
    {
        /// <summary>
        /// Reads the discrete peak and amp combo.
        /// </summary>
        private void ReadPeakCombo()
        {
            // Results from any earlier read are cleared first. If the component matches none of
            // the branches below, the list stays empty and pipeControl keeps its previous
            // visibility.
            listBoxResults.Items.Clear();

            // The active device control must be the first child of panelDevice; any other control
            // type there makes this cast throw InvalidCastException.
            PeakCombo peakCombo = (PeakCombo)panelDevice.Controls[0];
            String component = peakCombo.SelectedComponent;

            // A new ReadDevice is built on every read, so the SetStatus subscription below belongs
            // only to this instance and is not added twice to a shared object.
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            readDevice.PipeHeight = this.pipeHeight;
            readDevice.PipeDescription = this.pipeDescription;
            // Progress messages raised during the synchronous read are shown in the status strip
            // as they happen.
            readDevice.statusMessage += SetStatus;

            SensorResults sensorResults = readDevice.ReadPeakCombo(this.device, peakCombo, component);

            // The branch order matters: Ultra is tested before Velocity, Temp and Pressure, so a
            // name containing more than one of these substrings takes the first match.
            if (component.Contains("Ultra"))
            {
                // The cast assumes the reader returned the ultrasonic combo result for this
                // component; any other result type throws here.
                ComboUpwardUltrasonicResults results =
                    (ComboUpwardUltrasonicResults)sensorResults;

                // The raw depth is scaled by the linear-feet factor of the chosen units; for
                // example a depth of 1.5 with a factor of 12 is shown as "Depth: 18.000".
                this.listBoxResults.Items.Add(String.Format("Depth: {0:F3}", results.AdjustedDepth *
                    this.unitsInformation.Factors[(int)Units.LinearFeet]));

                // Quality is shown as a percentage, so 0.87 becomes "Quality: 87.00".
                this.listBoxResults.Items.Add(
                          String.Format("Quality: {0:F2}", results.Quality * 100.0f));

                this.listBoxResults.Items.Add(
                          String.Format("Max Signal: {0}", results.MaximumSignal));

                this.listBoxResults.Items.Add(
                          String.Format("AGC Gain: {0}", results.DacGain));

                float temperature = results.AverageTemperature;
                // When the factor stored for DegreesF equals 9801f, the reading goes through
                // ConvertFtoC before display; otherwise it is shown as read.
                if (this.unitsInformation.Factors[(int)Units.DegreesF] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(String.Format("Temperature: {0:F2}", temperature));

                // The pipe drawing receives the unscaled AdjustedDepth together with the
                // linear-feet factor, so DrawPipe does its own scaling.
                this.pipeControl.Visible = true;

                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords,
                         this.unitsInformation.GetFactor(Units.LinearFeet),
                         this.pipeDescription, results.AdjustedDepth);
            }
            else if (component.Contains("Velocity"))
            {
                // Velocity readings need no pipe drawing, so this branch hides pipeControl after
                // listing its values.
                ComboVelocityResults results = (ComboVelocityResults)sensorResults;

                // The velocity is scaled by the FPS factor, for example 2.0 with a factor of
                // 0.3048 shows as "Velocity 0.610".
                this.listBoxResults.Items.Add(String.Format("Velocity {0:F3}",
                                (results as VelocityResults).Velocity *
                                this.unitsInformation.Factors[(int)Units.FPS]));

                this.listBoxResults.Items.Add(
                          String.Format("Quality: {0:F2}", results.Quality * 100.0f));

                this.listBoxResults.Items.Add(
                          String.Format("Max Signal: {0}", results.MaximumSignal));

                this.listBoxResults.Items.Add(
                          String.Format("AGC Gain: {0}", results.DacGain));

                float temperature = results.Temperature;
                if (this.unitsInformation.Factors[(int)Units.DegreesF] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(String.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
            else if (component.Contains("Temp"))
            {
                // The temperature branch lists one line only and hides the pipe drawing.
                TemperatureResults results = (TemperatureResults)sensorResults;

                float temperature = results.Temperature;
                if (this.unitsInformation.Factors[(int)Units.DegreesF] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(String.Format("Temperature {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
            else if (component.Contains("Pressure"))
            {
                // Depth scaling here reads the linear-feet factor straight from the Factors array,
                // while DrawPipe below gets it through GetFactor.
                float depthFactor = this.unitsInformation.Factors[(int)Units.LinearFeet];

                // Pressure results carry depth and quality but no signal, gain or temperature, so
                // only two lines are listed before the pipe is drawn.
                ComboPressureResults pressureResults = (ComboPressureResults)sensorResults;
                this.listBoxResults.Items.Add(String.Format("Depth: {0:F3}", pressureResults.AdjustedDepth * depthFactor));

                this.listBoxResults.Items.Add(
                          String.Format("Quality: {0:F2}", pressureResults.Quality * 100.0f));

                this.pipeControl.Visible = true;

                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords,
                         this.unitsInformation.GetFactor(Units.LinearFeet),
                         this.pipeDescription, pressureResults.AdjustedDepth);
            }
        }

        /// <summary>
        /// Reads the discrete profiler and amp combo.
        /// </summary>
        private void ReadProfilerCombo()
        {
            // Works like ReadPeakCombo, but the ultrasonic branch adds accelerometer slope and
            // rotation checks and the velocity branch lists and draws the profiler gates.
            listBoxResults.Items.Clear();

            // As in the other readers, the profiler combo must be the first child of panelDevice.
            ProfilerCombo profilerCombo = (ProfilerCombo)panelDevice.Controls[0];
            String component = profilerCombo.SelectedComponent;

            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            readDevice.PipeHeight = this.pipeHeight;
            readDevice.PipeDescription = this.pipeDescription;
            readDevice.statusMessage += SetStatus;

            SensorResults sensorResults = readDevice.ReadProfilerCombo(this.device, profilerCombo, component);

            if (component.Contains("Ultra"))
            {
                ComboUpwardUltrasonicResults results =
                    (ComboUpwardUltrasonicResults)sensorResults;

                this.listBoxResults.Items.Add(String.Format("Depth: {0:F3}", results.AdjustedDepth *
                    this.unitsInformation.Factors[(int)Units.LinearFeet]));

                this.listBoxResults.Items.Add(
                     String.Format("Quality: {0:F2}", results.Quality * 100.0f));

                this.listBoxResults.Items.Add(
                     String.Format("Max Signal: {0}", results.MaximumSignal));

                this.listBoxResults.Items.Add(
                     String.Format("AGC Gain: {0}", results.DacGain));

                // Slope and rotation
                String value = String.Format("Sensor Slope: {0:F1}°", results.AccelerometerSlope);
                // A reading is flagged only when its absolute value is strictly above the
                // tolerance from AdvancedParameters, so a slope of -3.2 against a tolerance of 2
                // shows "Sensor Slope: -3.2° (WARNING)" while exactly 2 is not flagged. Calling
                // .Value requires the slope to be present.
                if (Math.Abs(results.AccelerometerSlope.Value) > this.AdvancedParameters.AccelerometerSlopeTolerance)
                {
                    value += " (WARNING)";
                }

                this.listBoxResults.Items.Add(value);

                // Rotation uses the same rule as slope, checked against its own tolerance from
                // AdvancedParameters.
                value = String.Format("Sensor Rotation: {0:F1}°", results.AccelerometerRotation);
                if (Math.Abs(results.AccelerometerRotation.Value) > this.AdvancedParameters.AccelerometerRotationTolerance)
                {
                    value += " (WARNING)";
                }

                this.listBoxResults.Items.Add(value);

                // Temperature
                float temperature = results.AverageTemperature;
                if (this.unitsInformation.Factors[(int)Units.DegreesF] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(String.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = true;

                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords,
                         this.unitsInformation.GetFactor(Units.LinearFeet),
                         this.pipeDescription, results.AdjustedDepth);
            }
            else if (component.Contains("Velocity"))
            {
                // The profiler velocity result carries the gate list in addition to the fields
                // used by the simple velocity branch.
                ComboProfilerVelocityResults results;
                results = (ComboProfilerVelocityResults)sensorResults;

                this.listBoxResults.Items.Add(String.Format("Velocity {0:F3}",
                                (results as VelocityResults).Velocity *
                                this.unitsInformation.Factors[(int)Units.FPS]));

                this.listBoxResults.Items.Add(
                          String.Format("Quality: {0:F2}", results.Quality * 100.0f));

                this.listBoxResults.Items.Add(
                          String.Format("Max Signal: {0}", results.MaximumSignal));

                this.listBoxResults.Items.Add(
                          String.Format("AGC Gain: {0}", results.DacGain));

                float temperature = results.Temperature;
                if (this.unitsInformation.Factors[(int)Units.DegreesF] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(String.Format("Temperature: {0:F2}", temperature));

                // Gate depths and velocities
                float depthFactor = unitsInformation.GetFactor(Units.LinearFeet);
                float velocityFactor = unitsInformation.GetFactor(Units.FPS);
                // One line is added per gate in list order; with a depth factor of 1 and a
                // velocity factor of 1, a gate with index 3, depth 0.45 and velocity 1.234 reads
                // "Gate 3: Depth 0.45, Velocity 1.23". An empty gate list adds no lines.
                for (int i = 0; i < results.Gates.Count; i++)
                {
                    this.listBoxResults.Items.Add(
                        String.Format(String.Format("Gate {0}: Depth {1:F2}, Velocity {2:F2}",
                        results.Gates[i].Index,
                        results.Gates[i].Depth * depthFactor,
                        results.Gates[i].Velocity * velocityFactor)));
                }

                // The form's own pipe drawing is hidden and the gates are drawn on the pipe
                // control inside the combo's velocity panel instead, using the same factors as the
                // listed lines and the unit titles for the axes.
                this.pipeControl.Visible = false;
                profilerCombo.Velocity.PipeControl.Visible = true;

                profilerCombo.Velocity.PipeControl.DrawProfilerGates(results.Gates, depthFactor, velocityFactor,
                           unitsInformation.GetTitle(Units.LinearFeet), unitsInformation.GetTitle(Units.FPS));
            }
            else if (component.Contains("Temp"))
            {
                TemperatureResults results = (TemperatureResults)sensorResults;

                float temperature = results.Temperature;
                if (this.unitsInformation.Factors[(int)Units.DegreesF] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(String.Format("Temperature {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
            else if (component.Contains("Pressure"))
            {
                // The pressure branch repeats the one in ReadPeakCombo: scaled depth, quality as a
                // percentage, then the pipe drawing.
                float depthFactor = this.unitsInformation.Factors[(int)Units.LinearFeet];

                ComboPressureResults pressureResults = (ComboPressureResults)sensorResults;
                this.listBoxResults.Items.Add(String.Format("Depth: {0:F3}", pressureResults.AdjustedDepth * depthFactor));

                this.listBoxResults.Items.Add(
                          String.Format("Quality: {0:F2}", pressureResults.Quality * 100.0f));

                this.pipeControl.Visible = true;

                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords,
                         this.unitsInformation.GetFactor(Units.LinearFeet),
                         this.pipeDescription, pressureResults.AdjustedDepth);
            }
        }

        /// <summary>
        /// Reads the combined discrete peak and amp SL combo.
        /// </summary>
        private void ReadPeakComboSL()
        {
            // Works like ReadPeakCombo for the SL combo, with branches for Ultra, Velocity and
            // Temp only; a pressure component falls through with an empty list.
            this.listBoxResults.Items.Clear();

            // The SL combo control must be the first child of panelDevice for this cast to
            // succeed.
            PeakComboSL comboSL = (PeakComboSL)panelDevice.Controls[0];
            String component = comboSL.SelectedComponent;

            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            readDevice.PipeHeight = this.pipeHeight;
            readDevice.PipeDescription = this.pipeDescription;
            readDevice.statusMessage += SetStatus;

            SensorResults sensorResults = readDevice.ReadPeakComboSL(this.device, comboSL, component);

            // Ultra is matched before Velocity and Temp, the same order as in the other readers.
            if (component.Contains("Ultra"))
            {
                ComboUpwardUltrasonicResults results =
                (ComboUpwardUltrasonicResults)sensorResults;

                this.listBoxResults.Items.Add(String.Format("Depth: {0:F3}", results.AdjustedDepth *
                this.unitsInformation.Factors[(int)Units.LinearFeet]));

                this.listBoxResults.Items.Add(
                          String.Format("Quality: {0:F2}", results.Quality * 100.0f));

                this.listBoxResults.Items.Add(
                          String.Format("Max Signal: {0}", results.MaximumSignal));

                this.listBoxResults.Items.Add(
                          String.Format("AGC Gain: {0}", results.DacGain));

                float temperature = results.AverageTemperature;
                if (this.unitsInformation.Factors[(int)Units.DegreesF] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(String.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = true;

                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords,
                         this.unitsInformation.GetFactor(Units.LinearFeet),
                         this.pipeDescription, results.AdjustedDepth);
            }
            else if (component.Contains("Velocity"))
            {
                // Same velocity handling as the peak combo: scaled velocity, quality, signal, gain
                // and temperature, with the pipe hidden.
                ComboVelocityResults results = (ComboVelocityResults)sensorResults;

                this.listBoxResults.Items.Add(String.Format("Velocity {0:F3}",
                                (results as VelocityResults).Velocity *
                                this.unitsInformation.Factors[(int)Units.FPS]));

                this.listBoxResults.Items.Add(
                          String.Format("Quality: {0:F2}", results.Quality * 100.0f));

                this.listBoxResults.Items.Add(
                          String.Format("Max Signal: {0}", results.MaximumSignal));

                this.listBoxResults.Items.Add(
                          String.Format("AGC Gain: {0}", results.DacGain));

                float temperature = results.Temperature;
                if (this.unitsInformation.Factors[(int)Units.DegreesF] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(String.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
            else if (component.Contains("Temp"))
            {
                // Temperature only, converted when the DegreesF factor equals 9801f, and the pipe
                // drawing is hidden.
                TemperatureResults results = (TemperatureResults)sensorResults;

                float temperature = results.Temperature;
                if (this.unitsInformation.Factors[(int)Units.DegreesF] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(String.Format("Temperature {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
        }

        /// <summary>
        /// Handler for ReadDevice status messages; it sets the status label text and then lets
        /// pending window messages run.
        /// </summary>
        private void SetStatus(String status)
        {
            toolStripStatusLabel1.Text = status;
            // DoEvents lets the label repaint and the form respond while the caller is still
            // inside a synchronous read on this thread.
            Application.DoEvents();
        }

        private void ShowHelp()
        {
            // The help file is expected next to the executable; the path is the executable's
            // directory joined to the file name with a backslash.
            string path = string.Format("{0}\\{1}", Path.GetDirectoryName(Application.ExecutablePath), "GARVOVAN_Qstart_Online_Help.chm");

            // Serial and USB variants of the same device share one help topic, and any type not
            // listed opens the help file without a topic.
            switch (this.device.Type)
            {
                case DeviceTypes.PEAK_COMBO:
                case DeviceTypes.USB_PEAK_COMBO:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Peak_Combo.htm"); break;
                case DeviceTypes.PEAK_COMBO_SL:
                case DeviceTypes.USB_PEAK_COMBO_SL:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Peak_Combo_SL.htm"); break;
                case DeviceTypes.PROFILER_COMBO:
                case DeviceTypes.USB_PROFILER_COMBO:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Profiler_Combo.htm"); break;
                case DeviceTypes.SURFACE_COMBO:
                case DeviceTypes.USB_SURFACE_COMBO:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Surface_Combo.htm"); break;
                case DeviceTypes.SMART_DEPTH:
                case DeviceTypes.USB_SMART_DEPTH:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Smart_Depth.htm"); break;
                case DeviceTypes.FLOW_MONITOR_FLOWHAWK_AND_TRITON:
                case DeviceTypes.FLOW_MONITOR_4050_6000_AND_9210:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Flow_-_FlowShark_Triton_And_FlowHawk.htm"); break;
                case DeviceTypes.MODEM:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Modem_Setup.htm"); break;
                case DeviceTypes.PUSH:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Push_Setup.htm"); break;
                case DeviceTypes.FTPDIAG:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "FtpDiag_Setup.htm"); break;
                case DeviceTypes.FLOAT:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Float.htm"); break;
                case DeviceTypes.PRESSURE_FLOWALERT:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Pressure_-_FlowAlert.htm"); break;
                case DeviceTypes.NOTIFICATION:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Notification.htm"); break;
                case DeviceTypes.RAIN:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Rain.htm"); break;
                case DeviceTypes.RSSI:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "RSSI.htm"); break;
                case DeviceTypes.PEAK_ULTRASONIC:
                case DeviceTypes.USB_PEAK_ULTRASONIC:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Ultrasonic.htm"); break;
                case DeviceTypes.PLUS_VELOCITY:
                case DeviceTypes.USB_PLUS_VELOCITY:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Velocity.htm"); break;
                case DeviceTypes.LEVEL_MONITOR_FLOWSHARK:
                case DeviceTypes.USB_LEVEL_MONITOR_FLOWSHARK:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Pressure_-_FlowShark.htm"); break;
                case DeviceTypes.TEMPERATURE:
                case DeviceTypes.USB_TEMPERATURE:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Temperature.htm"); break;
                case DeviceTypes.TIPPING_BUCKET:
                case DeviceTypes.USB_TIPPING_BUCKET:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Rain_Gauge.htm"); break;
                case DeviceTypes.ANALOG_INPUT_5050:
                case DeviceTypes.USB_ANALOG_INPUT_5050:
                case DeviceTypes.ANALOG_INPUT_5060:
                case DeviceTypes.USB_ANALOG_INPUT_5060:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Analog_Input.htm"); break;
                case DeviceTypes.ANALOG_OUTPUT_5050:
                case DeviceTypes.USB_ANALOG_OUTPUT_5050:
                case DeviceTypes.ANALOG_OUTPUT_5060:
                case DeviceTypes.USB_ANALOG_OUTPUT_5060:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Analog_Output.htm"); break;
                default: Help.ShowHelp(this, path); break;
            }
        }

        /// <summary>
        /// Both the title-bar help button and F1 raise HelpRequested, which is wired to this
        /// handler in InitializeComponent.
        /// </summary>
        private void FormDevice_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp();
        }

        /// <summary>
        /// Scans the device list in order and returns the first device of the given type, or null
        /// when the list is empty or has no such type.
        /// </summary>
        private GARVOVAN.FileIO.Device GetDevice(GARVOVAN.FileIO.DeviceTypes type)
        {
            GARVOVAN.FileIO.Device device = null;
            foreach (GARVOVAN.FileIO.Device d in this.devices)
            {
                if (d.Type == type)
                {
                    device = d;
                    break;
                }
            }
            return device;
        }

        /// <summary>
        /// Clears old readings when the user picks another combo component, so results from one
        /// component are never shown under another; this happens only while a connection object is
        /// set.
        /// </summary>
        private void OnSelectedComboComponentChanged(String component)
        {            
            if (this.conn != null)
            {
                listBoxResults.Items.Clear();
                // The pipe drawing is hidden along with the list because it showed the previous
                // component's depth.
                this.pipeControl.Visible = false;
            } 
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources held in components are released, and only on an explicit
            // dispose; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog: the device panel on the left, and on the right the results
        /// list in a group box, the Read button, the pipe drawing (hidden until a depth reading
        /// shows it), OK and Cancel, with a status strip at the bottom. SuspendLayout and
        /// ResumeLayout wrap the setup so layout runs once at the end. Cancel closes through its
        /// DialogResult, and Read, OK, Load and HelpRequested are wired to handlers, the last of
        /// which calls ShowHelp.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelDevice = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonRead = new System.Windows.Forms.Button();
            this.groupBoxResults = new System.Windows.Forms.GroupBox();
            this.listBoxResults = new System.Windows.Forms.ListBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pipeControl = new GARVOVAN.Profile.Utilities.Controls.PipeControl();
            this.groupBoxResults.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(646, 523);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(64, 27);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelDevice
            // 
            this.panelDevice.Location = new System.Drawing.Point(0, 0);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(479, 594);
            this.panelDevice.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(646, 556);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(64, 27);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(646, 239);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(64, 27);
            this.buttonRead.TabIndex = 1;
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // groupBoxResults
            // 
            this.groupBoxResults.Controls.Add(this.listBoxResults);
            this.groupBoxResults.Location = new System.Drawing.Point(485, 0);
            this.groupBoxResults.Name = "groupBoxResults";
            this.groupBoxResults.Size = new System.Drawing.Size(225, 230);
            this.groupBoxResults.TabIndex = 5;
            this.groupBoxResults.TabStop = false;
            this.groupBoxResults.Text = "Results";
            // 
            // listBoxResults
            // 
            this.listBoxResults.FormattingEnabled = true;
            this.listBoxResults.Location = new System.Drawing.Point(8, 19);
            this.listBoxResults.Name = "listBoxResults";
            this.listBoxResults.Size = new System.Drawing.Size(211, 199);
            this.listBoxResults.TabIndex = 0;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip.Location = new System.Drawing.Point(0, 597);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(722, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 6;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // pipeControl
            // 
            this.pipeControl.Location = new System.Drawing.Point(485, 271);
            this.pipeControl.Name = "pipeControl";
            this.pipeControl.Size = new System.Drawing.Size(225, 225);
            this.pipeControl.TabIndex = 7;
            this.pipeControl.Visible = false;
            // 
            // FormDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 619);
            this.Controls.Add(this.pipeControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBoxResults);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panelDevice);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDevice";
            this.Text = "Device";
            this.Load += new System.EventHandler(this.FormDevice_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormDevice_HelpRequested);
            this.groupBoxResults.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
