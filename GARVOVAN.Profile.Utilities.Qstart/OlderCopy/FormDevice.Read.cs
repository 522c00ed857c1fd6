/*
 * Reads live values from the connected device and lists them in the results list box. The read
 * button handler picks one reader method from the device type, or from the monitor type for
 * long-range depth loggers. Each reader takes its settings from the first control in the device
 * panel, builds a ReadDevice on the form's connection, location and time zone offset, and sends
 * its status messages to SetStatus. It then scales the returned values by the current unit factors
 * and shows, redraws or hides the pipe or manhole drawing. Any exception thrown by a reader
 * reaches the handler's catch and is shown in a message box.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using GARVOVAN.FileIO;
    using GARVOVAN.Profile.Utilities.Communications;
    using GARVOVAN.Profile.Utilities.Controls;
    using GARVOVAN.Profile.Utilities.Core;
    using GARVOVAN.Profile.Utilities.Logs;
    using System.Windows.Forms;

    public partial class FormDevice : Form
    {
        /// <summary>
        /// Clears earlier results, shows the wait cursor and runs the reader that matches the
        /// device type. Paired cases such as PeakCombo and PeakComboWL share one reader. A device
        /// type with no case falls to the empty default, so the list stays empty and only the
        /// status changes. The finally block runs on every path, including the early return and any
        /// exception, so the status always returns to "Ready" and the cursor is restored.
        /// </summary>
        private void buttonRead_Click(object sender, System.EventArgs e)
        {
            this.listBoxResults.Items.Clear();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Read once here, but the catch block reads device.Type again to decide whether to
                // add the extra GatewayPressure hint.
                DeviceTypes type = this.device.Type;
                switch (type)
                {
                    case DeviceTypes.PeakCombo:
                    case DeviceTypes.PeakComboWL:
                        this.ReadPeakCombo();
                        break;
                    case DeviceTypes.PeakComboSL:
                    case DeviceTypes.PeakComboMSL:
                        this.ReadPeakComboSL();
                        break;
                    case DeviceTypes.ProfilerCombo:
                    case DeviceTypes.ProfilerComboWL:
                        this.ReadProfilerCombo();
                        break;
                    case DeviceTypes.SurfaceCombo:
                    case DeviceTypes.SurfaceComboWL:
                        this.ReadSurfaceCombo();
                        break;
                    case DeviceTypes.UltrasonicCombo:
                    case DeviceTypes.UltrasonicComboWL:
                        this.ReadSmartDepth();
                        break;
                    case DeviceTypes.GatewayPressure:
                        this.ReadGatewayPressure();
                        break;
                    case DeviceTypes.GatewayRain:
                        this.ReadGatewayRain();
                        break;
                    case DeviceTypes.FlowSharkUltrasonicArea:
                    case DeviceTypes.FlowSharkUltrasonicAreaFsInput:
                        this.ReadFlowSharkUltrasonic();
                        break;
                    case DeviceTypes.FlowSharkPressureUltraSonicArea:
                    case DeviceTypes.FlowSharkPressureUltraSonicAreaFsInput:
                        this.ReadFlowSharkPressure();
                        break;
                    case DeviceTypes.FlowSharkRangeDopplerAreaVelocity:
                    case DeviceTypes.FlowSharkRangeDopplerAreaVelocityFsInput:
                        this.ReadFlowSharkVelocity();
                        break;
                    case DeviceTypes.FlowSharkRain:
                    case DeviceTypes.FlowSharkRainFsInput:
                        this.ReadFlowSharkRain();
                        break;
                    case DeviceTypes.FlowSharkAnalogInput:
                    case DeviceTypes.FlowSharkAnalogInputAreaFsInput:
                        this.ReadFlowSharkAnalogInput();
                        break;
                    case DeviceTypes.LongRangeDepthLogger:
                    case DeviceTypes.LongRangeDepthLoggerEcho:
                        // Both long-range logger types go on to a second choice made on
                        // monitorType rather than on the device type. Echo uses the Echo reader
                        // and every other monitor type uses the plain long-range reader.
                        switch (this.monitorType)
                        {
                            case MonitorType.Echo:
                                this.ReadEchoLongRangeDepth();
                                break;
                            default:
                                this.ReadLongRangeDepth();
                                break;
                        }
                        break;
                    case DeviceTypes.RainX6:
                        this.ReadEchoRain();
                        break;
                    default:
                        break;
                }

                return;
            }
            catch (System.Exception ex)
            {
                // Every reader adds its lines only after its device read returns. A read that
                // throws therefore leaves the list empty from the earlier Clear, and the user sees
                // only this message.
                MessageBox.Show(ex.Message);
                if (this.device.Type == DeviceTypes.GatewayPressure)
                {
                    MessageBox.Show("Verify proper monitor parameters");
                }
            }
            finally
            {
                this.SetStatus("Ready");
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Reads the RainX6 gauge and shows one rain line scaled by the LongRainVolume factor, with
        /// that unit's title. The cast of the first panel control throws InvalidCastException if
        /// the panel is not an EchoRainGauge, and the click handler reports that exception. The
        /// pipe drawing is hidden because rain has no depth to draw.
        /// </summary>
        private void ReadEchoRain()
        {
            this.listBoxResults.Items.Clear();
            EchoRainGauge panel = (EchoRainGauge)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            readDevice.statusMessage += this.SetStatus;
            // The returned SensorResults is cast to RainX6Results, and that cast throws if
            // ReadEchoRain returns another result type. Unlike the FlowShark and gateway rain
            // readers, no initial-rain offset or rain scale is applied here.
            RainX6Results result = (RainX6Results)readDevice.ReadEchoRain(this.device, true);
            float factor = this.unitsInformation.GetFactor(Units.LongRainVolume);
            string title = this.unitsInformation.GetTitle(Units.LongRainVolume);
            listBoxResults.Items.Add($"Rain: {result.Rain * factor} {title}");
            pipeControl.Visible = false;
        }

        /// <summary>
        /// Reads a FlowShark ultrasonic sensor and lists its system depth, then one line per beam
        /// with depth and range, then the temperature. The ReadDevice gets the form's pipe height
        /// and description because depth results depend on the pipe.
        /// </summary>
        private void ReadFlowSharkUltrasonic()
        {
            this.listBoxResults.Items.Clear();
            FlowSharkUltrasonicParameters panel = (FlowSharkUltrasonicParameters)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset) { PipeHeight = this.pipeHeight, PipeDescription = this.pipeDescription };
            readDevice.statusMessage += this.SetStatus;
            Ultrasonic5kResults result = (Ultrasonic5kResults)readDevice.ReadFlowSharkUltrasonic(this.device, panel);
            float factor = this.unitsInformation.GetFactor(Units.LongDistance);
            listBoxResults.Items.Add($"UDEPTH: {result.SystemDepth * factor:F3}");
            // The loop count comes from Ranges.Length but the loop also indexes Depths, so Depths
            // must hold at least as many entries as Ranges. Beams are labelled from one, so a
            // result with two ranges lists U1 and U2.
            for (int i = 0; i < result.Ranges.Length; i++)
            {
                listBoxResults.Items.Add($"U{i + 1}: {result.Depths[i] * factor:F2}    Range: {result.Ranges[i] * factor:F2}");
            }
            // The BigTemperature factor is cast to a TemperatureType value. Fahrenheit shows the
            // raw average temperature, and Celsius passes it through ApplyFactor. Any other value
            // adds no temperature line.
            switch ((TemperatureType)this.unitsInformation.GetFactor(Units.BigTemperature))
            {
                case TemperatureType.Fahrenheit:
                    listBoxResults.Items.Add($"Temperature: {result.AverageTemperature:F2} F");
                    break;
                case TemperatureType.Celsius:
                    listBoxResults.Items.Add($"Temperature: {this.unitsInformation.ApplyFactor(result.AverageTemperature, Units.BigTemperature):F2} C");
                    break;
            }
            pipeControl.Visible = true;
            // The drawing uses AverageDepth, while the top line of the list shows SystemDepth.
            pipeControl.DrawPipe(
                this.pipeHeight,
                this.depths,
                this.chords,
                this.unitsInformation.GetFactor(Units.LongDistance),
                this.pipeDescription,
                result.AverageDepth);
        }

        /// <summary>
        /// Reads a FlowShark pressure sensor and lists the adjusted and raw (measured) depths to
        /// three decimals in LongDistance units. The pipe is drawn at the adjusted depth.
        /// </summary>
        private void ReadFlowSharkPressure()
        {
            this.listBoxResults.Items.Clear();
            FlowSharkPressureParameters panel = (FlowSharkPressureParameters)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset) { PipeHeight = this.pipeHeight, PipeDescription = this.pipeDescription };
            readDevice.statusMessage += this.SetStatus;
            Pressure5kResults result = (Pressure5kResults)readDevice.ReadFlowSharkPressure(this.device, panel);
            float factor = this.unitsInformation.GetFactor(Units.LongDistance);
            listBoxResults.Items.Add($"Depth: {result.AdjustedDepth * factor:F3}");
            listBoxResults.Items.Add($"Raw Depth: {result.MeasuredDepth * factor:F3}");

            // The sensor reports temperature in both scales, so this switch only picks the
            // matching field and does no conversion. A factor that casts to neither Fahrenheit nor
            // Celsius adds no line.
            switch ((TemperatureType)this.unitsInformation.GetFactor(Units.BigTemperature))
            {
                case TemperatureType.Fahrenheit:
                    listBoxResults.Items.Add($"Temperature: {result.PressureTemperatureF:F2} F");
                    break;
                case TemperatureType.Celsius:
                    listBoxResults.Items.Add($"Temperature: {result.PressureTemperatureC:F2} C");
                    break;
            }
            pipeControl.Visible = true;
            pipeControl.DrawPipe(
                this.pipeHeight,
                this.depths,
                this.chords,
                this.unitsInformation.GetFactor(Units.LongDistance),
                this.pipeDescription,
                result.AdjustedDepth);
        }

        /// <summary>
        /// Reads a FlowShark velocity sensor and shows one velocity scaled by the LongFlowVelocity
        /// factor. No pipe settings are passed to ReadDevice, and the drawing is hidden.
        /// </summary>
        private void ReadFlowSharkVelocity()
        {
            this.listBoxResults.Items.Clear();
            FlowSharkVelocityParameters panel = (FlowSharkVelocityParameters)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            readDevice.statusMessage += this.SetStatus;
            Velocity5kResults result = (Velocity5kResults)readDevice.ReadFlowSharkVelocity(this.device, panel);
            float factor = this.unitsInformation.GetFactor(Units.LongFlowVelocity);
            listBoxResults.Items.Add($"Velocity: {result.Velocity * factor:F3}");
            pipeControl.Visible = false;
        }

        /// <summary>
        /// Reads a FlowShark rain gauge and shows the rain total and the intensity in the
        /// LongRainVolume unit.
        /// </summary>
        private void ReadFlowSharkRain()
        {
            this.listBoxResults.Items.Clear();
            FlowSharkRainGaugeParameters panel = (FlowSharkRainGaugeParameters)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            readDevice.statusMessage += this.SetStatus;
            Rain5kResults result = (Rain5kResults)readDevice.ReadFlowSharkRain(this.device, panel);
            float factor = this.unitsInformation.GetFactor(Units.LongRainVolume);
            string title = this.unitsInformation.GetTitle(Units.LongRainVolume);
            // The total is counts since the initialRain baseline, times the panel's RainScale,
            // times the unit factor. For example, 150 counts with a baseline of 100, a scale of
            // 0.01 and a factor of 1 gives 0.5. The baseline is cast to int before it is
            // subtracted.
            listBoxResults.Items.Add($"Rain: {(result.TotalCounts - (int)this.initialRain) * panel.RainScale * factor} {title}");
            // Intensity is scaled by the unit factor only, not by RainScale.
            listBoxResults.Items.Add($"Rain Intensity: {result.RainIntensity * factor} {title}");
            pipeControl.Visible = false;
        }

        /// <summary>
        /// Reads a FlowShark analog input. The label depends on what the panel's Entity says the
        /// input measures, and the value is shown as returned, with no unit factor.
        /// </summary>
        private void ReadFlowSharkAnalogInput()
        {
            this.listBoxResults.Items.Clear();
            FlowSharkAnalogInputParameters panel = (FlowSharkAnalogInputParameters)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            readDevice.statusMessage += this.SetStatus;
            AnalogInputResults result = (AnalogInputResults)readDevice.ReadFlowSharkAnalogInput(this.device, panel);
            bool depth = false;
            // Stays as "Counts" for any Entity that matches none of the cases below.
            string display = "Counts: {0}";
            switch ((AnalogInputType)panel.Entity)
            {
                case AnalogInputType.Depth:
                    display = "Depth: {0}";
                    depth = true;
                    break;
                case AnalogInputType.Ph:
                    display = "pH: {0}";
                    break;
                case AnalogInputType.Flow:
                    display = "Flow: {0}";
                    break;
                case AnalogInputType.Temperature:
                    display = "Temperature: {0}";
                    break;
                case AnalogInputType.Velocity:
                    display = "Velocity: {0}";
                    break;
            }
            this.listBoxResults.Items.Add(System.String.Format(display, result.Value));
            // Only a depth input shows the pipe, and it draws the raw Value while passing the
            // LongDistance factor to DrawPipe.
            this.pipeControl.Visible = depth;
            if (depth)
            {
                this.pipeControl.DrawPipe(
                    this.pipeHeight,
                    this.depths,
                    this.chords,
                    this.unitsInformation.GetFactor(Units.LongDistance),
                    this.pipeDescription,
                    result.Value);
            }
        }

        /// <summary>
        /// Reads a gateway rain gauge. The rain and intensity arithmetic is the same as in
        /// ReadFlowSharkRain, but the panel type and the ReadDevice call are different.
        /// </summary>
        private void ReadGatewayRain()
        {
            this.listBoxResults.Items.Clear();
            GatewayRainParameters panel = (GatewayRainParameters)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            readDevice.statusMessage += this.SetStatus;
            Rain5kResults result = (Rain5kResults)readDevice.ReadGatewayRain(this.device, panel);
            float factor = this.unitsInformation.GetFactor(Units.LongRainVolume);
            string title = this.unitsInformation.GetTitle(Units.LongRainVolume);
            listBoxResults.Items.Add($"Rain: {(result.TotalCounts - (int)this.initialRain) * panel.RainScale * factor} {title}");
            listBoxResults.Items.Add($"Rain Intensity: {result.RainIntensity * factor} {title}");
            pipeControl.Visible = false;
        }

        /// <summary>
        /// Reads a gateway pressure sensor the same way as ReadFlowSharkPressure, except that
        /// depths and temperatures use default float formatting instead of fixed decimals. Failures
        /// here get the extra parameter hint in the click handler.
        /// </summary>
        private void ReadGatewayPressure()
        {
            this.listBoxResults.Items.Clear();
            GatewayPressureParameters panel = (GatewayPressureParameters)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset) { PipeHeight = this.pipeHeight, PipeDescription = this.pipeDescription };
            readDevice.statusMessage += this.SetStatus;
            Pressure5kResults result = (Pressure5kResults)readDevice.ReadGatewayPressure(this.device, panel);
            float factor = this.unitsInformation.GetFactor(Units.LongDistance);
            listBoxResults.Items.Add($"Depth: {result.AdjustedDepth * factor}");
            listBoxResults.Items.Add($"Raw Depth: {result.MeasuredDepth * factor}");

            switch ((TemperatureType)this.unitsInformation.GetFactor(Units.BigTemperature))
            {
                case TemperatureType.Fahrenheit:
                    listBoxResults.Items.Add($"Temperature: {result.PressureTemperatureF} F");
                    break;
                case TemperatureType.Celsius:
                    listBoxResults.Items.Add($"Temperature: {result.PressureTemperatureC} C");
                    break;
            }
            pipeControl.Visible = true;
            pipeControl.DrawPipe(
                this.pipeHeight,
                this.depths,
                this.chords,
                this.unitsInformation.GetFactor(Units.LongDistance),
                this.pipeDescription,
                result.AdjustedDepth);
        }

        /// <summary>
        /// Reads one component of a surface combo, chosen on the panel. The first substring test
        /// that matches the component name picks both the cast of the result and the lines shown.
        /// </summary>
        private void ReadSurfaceCombo()
        {
            this.listBoxResults.Items.Clear();
            SurfaceCombo panel = (SurfaceCombo)this.panelDevice.Controls[0];
            // The order of the tests below matters: a name containing both "Surface" and
            // "Pressure" is handled as Surface. A name matching none of the tests adds no lines
            // and leaves the pipe visibility as it was. A null name makes Contains throw, and the
            // click handler reports that exception.
            string selectedComponent = panel.SelectedComponent;
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset) { PipeHeight = this.pipeHeight, PipeDescription = this.pipeDescription };
            readDevice.statusMessage += this.SetStatus;
            SensorResults result = readDevice.ReadSurfaceCombo(this.device, panel, selectedComponent);
            // Ultrasonic depth results hold arrays, and only the first beam's range, quality,
            // signal and gain are shown.
            if (selectedComponent.Contains("Smart"))
            {
                ComboUltrasonicResults smart = (ComboUltrasonicResults)result;
                listBoxResults.Items.Add($"Depth: {smart.AverageDepth * this.unitsInformation.Factors[(int)Units.LongDistance]:F3}");
                listBoxResults.Items.Add($"Range: {smart.Ranges[0] * this.unitsInformation.Factors[(int)Units.LongDistance]:F3}");
                // Quality is multiplied by 100 for display, so 0.873 shows as 87.30.
                listBoxResults.Items.Add($"Quality: {smart.Qualities[0] * 100f:F2}");
                listBoxResults.Items.Add($"Max Signal: {smart.MaximumSignal[0]}");
                listBoxResults.Items.Add($"AGC Gain: {smart.DacGain[0]}");
                float temperature = smart.AverageTemperature;
                // A BigTemperature factor equal to 9801f is the one case that converts the
                // temperature with ConvertFtoC. Any other factor shows the value as returned, with
                // no unit label.
                if (this.unitsInformation.GetFactor(Units.BigTemperature) == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                listBoxResults.Items.Add($"Temperature: {temperature:F2}");
                pipeControl.Visible = true;
                pipeControl.DrawPipe(
                    this.pipeHeight,
                    this.depths,
                    this.chords,
                    this.unitsInformation.GetFactor(Units.LongDistance),
                    this.pipeDescription,
                    smart.AverageDepth);
            }
            else if (selectedComponent.Contains("Surface"))
            {
                // The velocity components report single values, not arrays, and they hide the pipe
                // because they give no depth.
                ComboDownwardVelocityResults surface = (ComboDownwardVelocityResults)result;
                listBoxResults.Items.Add($"Velocity {surface.Velocity * this.unitsInformation.Factors[(int)Units.LongFlowVelocity]:F3}");
                listBoxResults.Items.Add($"Quality: {surface.Quality * 100f:F2}");
                listBoxResults.Items.Add($"Max Signal: {surface.MaximumSignal}");
                listBoxResults.Items.Add($"AGC Gain: {surface.DacGain}");
                float temperature = surface.Temperature;
                if (this.unitsInformation.Factors[(int)Units.BigTemperature] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                listBoxResults.Items.Add($"Temperature: {temperature:F2}");
                pipeControl.Visible = false;
            }
            else if (selectedComponent.Contains("Peak"))
            {
                ComboVelocityResults peak = (ComboVelocityResults)result;
                listBoxResults.Items.Add($"Velocity {peak.Velocity * this.unitsInformation.Factors[(int)Units.LongFlowVelocity]:F3}");
                listBoxResults.Items.Add($"Quality: {peak.Quality * 100f:F2}");
                listBoxResults.Items.Add($"Max Signal: {peak.MaximumSignal}");
                listBoxResults.Items.Add($"AGC Gain: {peak.DacGain}");
                float temperature = peak.Temperature;
                if (this.unitsInformation.Factors[(int)Units.BigTemperature] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                listBoxResults.Items.Add($"Temperature: {temperature:F2}");
                pipeControl.Visible = false;
            }
            else if (selectedComponent.Contains("Temp"))
            {
                // This branch adds only the temperature line, with the same conversion rule as the
                // other branches.
                TemperatureResults temp = (TemperatureResults)result;
                float temperature = temp.Temperature;
                if (this.unitsInformation.Factors[(int)Units.BigTemperature] == 9801f)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                listBoxResults.Items.Add($"Temperature {temperature:F2}");
                pipeControl.Visible = false;
            }
            else if (selectedComponent.Contains("Pressure"))
            {
                // A pressure component shows the adjusted depth and its quality, and draws the
                // pipe at that depth.
                ComboPressureResults surface = (ComboPressureResults)result;
                listBoxResults.Items.Add($"Depth {surface.AdjustedDepth * this.unitsInformation.Factors[(int)Units.LongDistance]:F3}");
                listBoxResults.Items.Add($"Quality: {surface.Quality * 100f:F2}");
                pipeControl.Visible = true;
                pipeControl.DrawPipe(
                    this.pipeHeight,
                    this.depths,
                    this.chords,
                    this.unitsInformation.GetFactor(Units.LongDistance),
                    this.pipeDescription,
                    surface.AdjustedDepth);
            }
        }

        /// <summary>
        /// Reads an ultrasonic combo and lists its average depth plus the first beam's range,
        /// quality, signal and gain. The steps and the temperature rule are the same as the Smart
        /// branch of ReadSurfaceCombo, but the panel type and the ReadDevice call differ. The pipe
        /// is drawn at the average depth.
        /// </summary>
        private void ReadSmartDepth()
        {
            this.listBoxResults.Items.Clear();
            ComboUltrasonicBatParameters panel = (ComboUltrasonicBatParameters)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset) { PipeHeight = this.pipeHeight, PipeDescription = this.pipeDescription };
            readDevice.statusMessage += this.SetStatus;
            ComboUltrasonicResults result = (ComboUltrasonicResults)readDevice.ReadSmartDepth(this.device, panel);
            listBoxResults.Items.Add($"Depth: {result.AverageDepth * this.unitsInformation.Factors[(int)Units.LongDistance]:F3}");
            listBoxResults.Items.Add($"Range: {result.Ranges[0] * this.unitsInformation.Factors[(int)Units.LongDistance]:F3}");
            listBoxResults.Items.Add($"Quality: {result.Qualities[0] * 100f:F2}");
            listBoxResults.Items.Add($"Max Signal: {result.MaximumSignal[0]}");
            listBoxResults.Items.Add($"AGC Gain: {result.DacGain[0]}");
            float temperature = result.AverageTemperature;
            if (this.unitsInformation.Factors[(int)Units.BigTemperature] == 9801f)
            {
                temperature = UnitsInformation.ConvertFtoC(temperature);
            }
            listBoxResults.Items.Add($"Temperature: {temperature:F2}");
            pipeControl.Visible = true;
            pipeControl.DrawPipe(
                this.pipeHeight,
                this.depths,
                this.chords,
                this.unitsInformation.GetFactor(Units.LongDistance),
                this.pipeDescription,
                result.AverageDepth);
        }

        /// <summary>
        /// Reads a long-range depth logger and lists depth and range in LongDistance units,
        /// quality, signal, gain, temperature and the capacitance readings. A Submerged flag equal
        /// to 1 shows True and any other value shows False.
        /// </summary>
        private void ReadLongRangeDepth()
        {
            this.listBoxResults.Items.Clear();
            LongRangeParameters panel = (LongRangeParameters)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset) { PipeHeight = this.pipeHeight, PipeDescription = this.pipeDescription };
            readDevice.statusMessage += this.SetStatus;
            LongRangeDepthResults result = (LongRangeDepthResults)readDevice.ReadLongRangeDepth(this.device, panel);
            listBoxResults.Items.Add($"Depth: {result.Depth * this.unitsInformation.Factors[(int)Units.LongDistance]:F3}");
            listBoxResults.Items.Add($"Range: {result.Range * this.unitsInformation.Factors[(int)Units.LongDistance]:F3}");
            listBoxResults.Items.Add($"Quality: {result.Quality * 100f:F2}");
            listBoxResults.Items.Add($"Max Signal: {result.MaximumSignal}");
            listBoxResults.Items.Add($"AGC Gain: {result.Gain}");
            float temperature = result.Temperature;
            if (this.unitsInformation.Factors[(int)Units.BigTemperature] == 9801f)
            {
                temperature = UnitsInformation.ConvertFtoC(temperature);
            }
            listBoxResults.Items.Add($"Temperature: {temperature:F2}");
            listBoxResults.Items.Add($"Capacitance: {result.Capacitance:F3}");
            listBoxResults.Items.Add($"Cap Quality: {result.CapacitanceQuality * 100f:F2}");
            listBoxResults.Items.Add($"Submerged: {result.Submerged == 1}");
            pipeControl.Visible = true;
            // DrawManhole gets the panel's manhole depth and the unscaled depth from the result,
            // not the factor-scaled value shown in the list.
            pipeControl.DrawManhole(panel.ManholeDepth, this.pipeHeight, result.Depth);
        }

        /// <summary>
        /// Reads the Echo version of the long-range logger. Depth and range are scaled with
        /// ApplyFactor, while the pressure depth is multiplied by the LongDistance factor. Overflow
        /// shows True only when its value is 1. The manhole is drawn from the unscaled depth.
        /// </summary>
        private void ReadEchoLongRangeDepth()
        {
            this.listBoxResults.Items.Clear();
            EchoLongRangeDepth panel = (EchoLongRangeDepth)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset) { PipeHeight = this.pipeHeight, PipeDescription = this.pipeDescription };
            readDevice.statusMessage += this.SetStatus;
            EchoLongRangeDepthResults result = (EchoLongRangeDepthResults)readDevice.ReadEchoLongRangeDepth(this.device, panel);
            listBoxResults.Items.Add($"Depth: {this.unitsInformation.ApplyFactor(result.Depth, Units.LongDistance):F3}");
            listBoxResults.Items.Add($"Range: {this.unitsInformation.ApplyFactor(result.Range, Units.LongDistance):F3}");
            listBoxResults.Items.Add($"Quality: {result.Quality * 100f:F2}");
            listBoxResults.Items.Add($"Max Signal: {result.MaximumSignal}");
            listBoxResults.Items.Add($"AGC Gain: {result.Gain}");
            float temperature = result.Temperature;
            if (this.unitsInformation.Factors[(int)Units.BigTemperature] == 9801f)
            {
                temperature = UnitsInformation.ConvertFtoC(temperature);
            }
            listBoxResults.Items.Add($"Temperature: {temperature:F2}");
            listBoxResults.Items.Add($"Pressure Voltage: {result.PressureVoltage:F3}");
            listBoxResults.Items.Add($"Pressure Depth: {result.PressureDepth * this.unitsInformation.Factors[(int)Units.LongDistance]:F2}");
            listBoxResults.Items.Add($"Overflow: {result.Overflow == 1}");
            pipeControl.Visible = true;
            pipeControl.DrawManhole(panel.ManholeDepth, this.pipeHeight, result.Depth);
        }

        /// <summary>
        /// Reads only the capacitance and its quality from a long-range panel. It does not change
        /// pipeControl, so whatever drawing was shown before stays on screen.
        /// </summary>
        private void ReadLongRangeCapacitance()
        {
            this.listBoxResults.Items.Clear();
            LongRangeParameters panel = (LongRangeParameters)this.panelDevice.Controls[0];
            ReadDevice readDevice = new ReadDevice(this.conn, this.location, this.timeZoneOffset) { PipeHeight = this.pipeHeight, PipeDescription = this.pipeDescription };
            readDevice.statusMessage += this.SetStatus;
            LongRangeCapacitanceResults result = (LongRangeCapacitanceResults)readDevice.ReadLongRangeCapacitance(this.device, panel);
            listBoxResults.Items.Add($"Capacitance: {result.Capacitance:F3}");
            listBoxResults.Items.Add($"Quality: {result.Quality * 100f:F2}");
        }
    }
}
