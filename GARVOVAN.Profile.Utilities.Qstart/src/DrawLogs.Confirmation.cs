/*
 * Renders printed confirmation and diagnostic report sections onto a print page as a stack of
 * bordered blocks. Each drawing method draws a rectangle at the current origin of ev.Graphics and
 * writes label and value text at fixed column offsets inside it. It then calls TranslateTransform
 * to move the origin down by that block's height, so the next block starts directly underneath.
 * Within these methods the transform only accumulates on the shared Graphics object and is never
 * reset, so the order of calls fixes where each block lands. The reading methods chain a header
 * block, a parameters block from a helper and a results block, and fields holding float.MinValue
 * are treated as absent and left off the page.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using FlowLossParameters = GARVOVAN.Profile.Utilities.Logs.FlowLossParameters;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class DrawLogs
    {
        /// <summary>
        /// Prints a long range depth reading as three stacked blocks: a header naming the monitor
        /// point with its timestamp, a parameters block from the matching helper, and a results box
        /// of ultraResultsBorderHeight. It handles two parameter types, each with its own results
        /// layout; any other parameter type draws nothing and leaves the origin where it was.
        /// </summary>
        void DrawLongRangeDepthReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
        {
            // Without both parameters and results there is nothing to lay out, so the method
            // returns before drawing and before moving the origin; the next block then starts at
            // the same place.
            if (reading.Parameters == null || reading.Results == null)
                return;
            string monitorName = null;

            // The parameter type chooses the branch, and Results is then cast to the matching
            // results type, so the two must agree or the cast throws an InvalidCastException.
            if (reading.Parameters is LongRangeDepthParameters)
            {
                LongRangeDepthParameters par = (LongRangeDepthParameters)reading.Parameters;
                LongRangeDepthResults sample = (LongRangeDepthResults)reading.Results;

                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                // Monitoring points are stored zero-based but printed one-based: a monitor named
                // "M5" at MonitoringPoint 0 prints as "M5/mp1".
                monitorName = string.Format("{0}/mp{1}", mon.Name, reading.Results.MonitoringPoint + 1);
                DrawString(ev, "Long Range Depth Reading For: " + monitorName,
                    fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                DrawString(ev, "Date/Time: " + sample.DateTimeValue, fontRegular, black,
                   4, headerTextOffsetY, formatNear);

                // Moves the origin below the header so the parameters helper can draw at (0, 0);
                // the helper moves the origin past its own block before returning.
                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                DrawLongRangeDepthParameters(ev, par);

                // The Results caption box is drawn at the origin the parameters helper left
                // behind, so it sits directly under the parameters block.
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                // The results box has a fixed height, so the four text rows below must fit inside
                // ultraResultsBorderHeight; adding a row means raising that height.
                float h = ultraResultsBorderHeight;
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, h);

                // texty is relative to the top of the results box, and each row adds textOffset;
                // the left column uses headerTextOffsetX and the right column headerTextOffsetX_3.
                float texty = headerTextOffsetY;
                monitorName = GetValueString(Utilities.Core.Units.Depth, "Depth", sample.Depth);
                DrawString(ev, monitorName, fontRegular, black, headerTextOffsetX, texty, formatNear);
                monitorName = GetValueString(Utilities.Core.Units.Depth, "Range", sample.Range);
                DrawString(ev, monitorName, fontRegular, black, headerTextOffsetX_3, texty, formatNear);
                texty += textOffset;
                float val = sample.MaximumSignal;
                DrawString(ev, "Max Signal: " + val.ToString("F2"), fontRegular, black, headerTextOffsetX, texty, formatNear);
                // Quality is scaled by 100 before printing, so a stored 0.875 prints as "Quality:
                // 87.50"; capacitance quality below is scaled the same way.
                val = sample.Quality * 100;
                DrawString(ev, "Quality: " + val.ToString("F2"), fontRegular, black, headerTextOffsetX_3, texty, formatNear);
                texty += textOffset;
                val = sample.Capacitance;
                DrawString(ev, "Capacitance: " + val.ToString("F3"), fontRegular, black, headerTextOffsetX, texty, formatNear);
                val = sample.CapacitanceQuality * 100;
                DrawString(ev, "Capacitance Quality: " + val.ToString("F2"), fontRegular, black, headerTextOffsetX_3, texty, formatNear);
                texty += textOffset;
                monitorName = GetValueString(Utilities.Core.Units.Temperature, "Temperature", sample.Temperature);
                DrawString(ev, monitorName, fontRegular, black, headerTextOffsetX, texty, formatNear);
                DrawString(ev, string.Format("AGC Gain: {0:F2}", sample.Gain), fontRegular, black, headerTextOffsetX_3, texty, formatNear);
                texty += textOffset;
                // Moves the origin past the results box so whatever is drawn next begins under
                // this reading.
                ev.Graphics.TranslateTransform(0, h);
            }
            else if (reading.Parameters is EchoLongRangeDepthParameters)
            {
                // The echo variant uses the same header and results frame but fills three columns
                // per row, adding headerTextOffsetX_5 as a third position.
                EchoLongRangeDepthParameters par = (EchoLongRangeDepthParameters)reading.Parameters;
                EchoLongRangeDepthResults sample = (EchoLongRangeDepthResults)reading.Results;

                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                monitorName = string.Format("{0}/mp{1}", mon.Name, reading.Results.MonitoringPoint + 1);
                DrawString(ev, "Long Range Depth Reading For: " + monitorName,
                    fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                DrawString(ev, "Date/Time: " + sample.DateTimeValue, fontRegular, black,
                   4, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                DrawEchoLongRangeDepthParameters(ev, par);

                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                float h = ultraResultsBorderHeight;
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, h);
                float texty = headerTextOffsetY;
                float val;
                monitorName = GetValueString(Utilities.Core.Units.Depth, "Depth", sample.Depth);
                DrawString(ev, monitorName, fontRegular, black, headerTextOffsetX, texty, formatNear);
                monitorName = GetValueString(Utilities.Core.Units.Depth, "Range", sample.Range);
                DrawString(ev, monitorName, fontRegular, black, headerTextOffsetX_3, texty, formatNear);
                val = sample.Quality * 100;
                // Quality shares the first row with depth and range in the third column, again
                // scaled by 100, so 0.5 prints as "50.00".
                DrawString(ev, "Quality: " + val.ToString("F2"), fontRegular, black, headerTextOffsetX_5, texty, formatNear);
                texty += textOffset;
                val = sample.PressureVoltage;
                DrawString(ev, "Pressure Voltage: " + val.ToString("F3"), fontRegular, black, headerTextOffsetX, texty, formatNear);
                DrawString(ev, GetValueString(Utilities.Core.Units.Depth, "Pressure Depth", sample.PressureDepth), fontRegular, black, headerTextOffsetX_3, texty, formatNear);
                // Overflow prints "True" only when the stored value is exactly 1; every other
                // value, including 2, prints "False".
                DrawString(ev, string.Format("Overflow: {0}", sample.Overflow == 1),
                    fontRegular, black, headerTextOffsetX_5, texty, formatNear);
                texty += textOffset;
                monitorName = GetValueString(Utilities.Core.Units.Temperature, "Temperature", sample.Temperature);
                DrawString(ev, monitorName, fontRegular, black, headerTextOffsetX, texty, formatNear);
                val = sample.MaximumSignal;
                DrawString(ev, string.Format("Max Signal: {0:F2}", val), fontRegular, black, headerTextOffsetX_3, texty, formatNear);
                DrawString(ev, string.Format("AGC Gain: {0:F2}", sample.Gain), fontRegular, black, headerTextOffsetX_5, texty, formatNear);
                texty += textOffset;
                // Advances past the fixed-height results box, as in the other branch, so both
                // layouts consume the same vertical space.
                ev.Graphics.TranslateTransform(0, h);
            }
        }
        /// <summary>
        /// Prints an analog input reading as a header with monitor name and time, the analog input
        /// parameters, and a single-row results box. Only AnalogInputX6Parameters is handled; other
        /// parameter types draw nothing.
        /// </summary>
        void DrawAnalogInputReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
        {
            // Returns before drawing anything, leaving the origin unchanged, when either half of
            // the reading is missing.
            if (reading.Parameters == null || reading.Results == null)
                return;

            if (reading.Parameters is AnalogInputX6Parameters)
            {
                AnalogInputX6Parameters par = (AnalogInputX6Parameters)reading.Parameters;
                AnalogInputX6Results sample = (AnalogInputX6Results)reading.Results;

                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                DrawString(ev, "Analog Input Reading For: " + mon.Name, fontRegular,
                    black, headerTextOffsetX, headerTextOffsetY, formatNear);
                DrawString(ev, "At: " + sample.DateTimeValue, fontRegular, black,
                    4, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                DrawAnalogInputParameters(ev, par);

                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                // The results box is only fieldBorderHeight tall because it holds one line of
                // text.
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, fieldBorderHeight);

                float texty = headerTextOffsetY;
                // The raw value is printed with default formatting, without a unit conversion
                // through GetValueString.
                string monitorName = string.Format("Unadjusted value: {0}", sample.Value);
                DrawString(ev, monitorName, fontRegular, black, headerTextOffsetX, texty, formatNear);
                ev.Graphics.TranslateTransform(0, fieldBorderHeight);
            }
        }
        /// <summary>
        /// Prints a flow reading as a header, the flow parameters block and a one-row results box
        /// with depth, velocity and quantity in three centered columns. Only FlowX6Parameters is
        /// handled, and Results must then be FlowResults or the cast throws.
        /// </summary>
        void DrawFlowReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
        {
            if (reading.Parameters == null || reading.Results == null)
                return;

            if (reading.Parameters is FlowX6Parameters)
            {
                FlowX6Parameters par = (FlowX6Parameters)reading.Parameters;
                FlowResults sample = (FlowResults)reading.Results;

                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                DrawString(ev, "Flow Reading For: " + mon.Name, fontRegular,
                    black, headerTextOffsetX, headerTextOffsetY, formatNear);
                DrawString(ev, "At: " + sample.DateTimeValue, fontRegular, black,
                    4, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                DrawFlowX6Parameters(ev, par);

                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                // Depth, velocity and quantity each go through GetValueString with their own unit
                // kind, so unit labels and conversion come from that shared helper.
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

                float texty = headerTextOffsetY;
                string monitorName = GetValueString(Units.Depth, "Depth", sample.Depth);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
                monitorName = GetValueString(Units.Velocity, "Velocity", sample.Velocity);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_2, texty, formatNear);
                monitorName = GetValueString(Units.FlowQuantity, "Quantity", sample.Quantity);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_3, texty, formatNear);
                
                ev.Graphics.TranslateTransform(0, resultsBorderHeight);
            }
        }
        /// <summary>
        /// Prints a calibration confirmation: a header with location and timestamp, then one box of
        /// field measurements, monitor readings and notes. Rows are skipped when their values hold
        /// float.MinValue, but the box height stays fixed at 2.25 times parametersBorderHeight. The
        /// method leaves the origin just below the header rather than below the box.
        /// </summary>
        public void DrawConfirmation(PrintPageEventArgs ev, Calibration cal)
        {
            // The timestamp pattern joins the current culture's short date and long time patterns;
            // under en-US this gives "M/d/yyyy h:mm:ss tt", so a calibration time prints like
            // "3/7/2021 2:05:09 PM".
            DateTimeFormatInfo dateFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            string fmtStr = dateFormat.ShortDatePattern + " " + dateFormat.LongTimePattern;
            string timeStr = string.Format(fmtStr);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, string.Format("Confirmation: {0} - {1}", cal.LocationName, cal.DateTimeValue.ToString(timeStr)),
                fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // This box is sized once, before its rows are known, and is not translated past at the
            // end; anything drawn after this method starts at the top of the box.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight * 2.25f);

            float texty = headerTextOffsetY;
            string monitorName = GetValueString(Units.Depth, "Field Depth", cal.FieldMeasurementInitial.DOF);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
            monitorName = GetValueString(Units.Depth, "Depth Acc", cal.FieldMeasurementInitial.DOFAccuracy);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_2, texty, formatNear);
            monitorName = GetValueString(Units.Velocity, "Field Vel", cal.FieldMeasurementInitial.Velocity1);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_3, texty, formatNear);
            texty += textOffset;
            // float.MinValue in VelocityL1 marks that no left/center/right grid was recorded, so
            // the three grid rows and the profile average row are all skipped together; VelocityL1
            // alone decides this for the whole grid.
            if (cal.FieldMeasurementInitial.VelocityL1 != float.MinValue)
            {
                monitorName = GetValueString(Units.Velocity, "L1", cal.FieldMeasurementInitial.VelocityL1);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
                monitorName = GetValueString(Units.Velocity, "C1", cal.FieldMeasurementInitial.VelocityC1);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_2, texty, formatNear);
                monitorName = GetValueString(Units.Velocity, "R1", cal.FieldMeasurementInitial.VelocityR1);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_3, texty, formatNear);
                texty += textOffset;
                monitorName = GetValueString(Units.Velocity, "L2", cal.FieldMeasurementInitial.VelocityL2);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
                monitorName = GetValueString(Units.Velocity, "C2", cal.FieldMeasurementInitial.VelocityC2);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_2, texty, formatNear);
                monitorName = GetValueString(Units.Velocity, "R2", cal.FieldMeasurementInitial.VelocityR2);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_3, texty, formatNear);
                texty += textOffset;
                monitorName = GetValueString(Units.Velocity, "L3", cal.FieldMeasurementInitial.VelocityL3);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
                monitorName = GetValueString(Units.Velocity, "C3", cal.FieldMeasurementInitial.VelocityC3);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_2, texty, formatNear);
                monitorName = GetValueString(Units.Velocity, "R3", cal.FieldMeasurementInitial.VelocityR3);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_3, texty, formatNear);
                texty += textOffset;
                monitorName = GetValueString(Units.Velocity, "Velocity Profile Average", cal.FieldMeasurementInitial.VelocityProfile);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
                // Final depth and velocity share the profile average row and print only when
                // DepthFinal is set; VelocityFinal is not checked separately.
                if (cal.FieldMeasurementInitial.DepthFinal != float.MinValue)
                {
                    monitorName = GetValueString(Units.Depth, "Final Depth", cal.FieldMeasurementInitial.DepthFinal);
                    DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_2, texty, formatNear);
                    monitorName = GetValueString(Units.Velocity, "Final Velocity", cal.FieldMeasurementInitial.VelocityFinal);
                    DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_3, texty, formatNear);
                }
                texty += textOffset;
            }
            // The crew initials row also carries the depth measurement type, whichever way the
            // test below goes.
            DrawString(ev, string.Format("Crew: {0}", cal.FieldMeasurementInitial.Initials), fontRegular, black, centerTextOffsetX_1, texty, formatNear);

            // A nonzero AirDOF means depth was taken from an air reference and is printed as a
            // range beside its reference type; zero prints the plain "Type: DOF" label with no
            // range.
            if (cal.FieldMeasurementInitial.AirDOF != 0)
            {
                string type = "Face of Bat";
                // AirDOFType is compared against the DepthMeasurementType values cast to int. Any value other
                // than crown (pipe) or manhole prints as Face of Bat.
                if (cal.FieldMeasurementInitial.AirDOFType == (int)DepthMeasurementType.AirDOFCrown)
                    type = "Crown of Pipe";
                else if (cal.FieldMeasurementInitial.AirDOFType == (int)DepthMeasurementType.AirDOFManhole)
                    type = "Manhole";
                DrawString(ev, string.Format("Type: {0}", type), fontRegular, black, centerTextOffsetX_2, texty, formatNear);
                monitorName = GetValueString(Units.Depth, "Range", cal.FieldMeasurementInitial.AirDOF);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_3, texty, formatNear);
            }
            else
            {
                DrawString(ev, "Type: DOF", fontRegular, black, centerTextOffsetX_2, texty, formatNear);
            }
            texty += textOffset;
            // Silt takes a row of its own only when recorded, so the rows after it move up by
            // textOffset when it is absent.
            if (cal.FieldMeasurementInitial.Silt != float.MinValue)
            {
                monitorName = GetValueString(Units.Depth, "Silt", cal.FieldMeasurementInitial.Silt);
                DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
                texty += textOffset;
            }
            // i counts the monitor columns already filled, so present values pack leftward: if
            // only pressure and velocity are set, pressure lands in column one and velocity in
            // column two.
            int i = 0;
            if (cal.MonitorMeasurement.UltrasonicResults.AverageDepth != float.MinValue)
            {
                monitorName = GetValueString(Units.Depth, "Monitor Ultra", cal.MonitorMeasurement.UltrasonicResults.AverageDepth);
                DrawString(ev, monitorName, fontRegular, black, GetCenterTextOffset(i++), texty, formatNear);
            }
            if (cal.MonitorMeasurement.PressureResults.AdjustedDepth != float.MinValue)
            {
                monitorName = GetValueString(Units.Depth, "Monitor Pressure", cal.MonitorMeasurement.PressureResults.AdjustedDepth);
                DrawString(ev, monitorName, fontRegular, black, GetCenterTextOffset(i++), texty, formatNear);
            }
            if (cal.MonitorMeasurement.VelocityResults.Velocity != float.MinValue)
            {
                monitorName = GetValueString(Units.Velocity, "Monitor Velocity", cal.MonitorMeasurement.VelocityResults.Velocity);
                DrawString(ev, monitorName, fontRegular, black, GetCenterTextOffset(i++), texty, formatNear);
            }
            texty += textOffset;
            // Qualities is read by fixed position, 0 for ultrasonic, 1 for pressure and 2 for
            // velocity, whatever columns print, so the array needs at least as many entries as the
            // highest index reached. Each quality prints under its reading because both rows use
            // the same conditions and restart i at 0.
            if (cal.MonitorMeasurement.UltrasonicResults.Qualities != null)
            {
                i = 0;
                if (cal.MonitorMeasurement.UltrasonicResults.AverageDepth != float.MinValue)
                {
                    monitorName = GetValueString(Units.Percent, "Ultra Quality", cal.MonitorMeasurement.UltrasonicResults.Qualities[0]);
                    DrawString(ev, monitorName, fontRegular, black, GetCenterTextOffset(i++), texty, formatNear);
                }
                if (cal.MonitorMeasurement.PressureResults.AdjustedDepth != float.MinValue)
                {
                    monitorName = GetValueString(Units.Percent, "Pressure Quality", cal.MonitorMeasurement.UltrasonicResults.Qualities[1]);
                    DrawString(ev, monitorName, fontRegular, black, GetCenterTextOffset(i++), texty, formatNear);
                }
                if (cal.MonitorMeasurement.VelocityResults.Velocity != float.MinValue)
                {
                    monitorName = GetValueString(Units.Percent, "Velocity Quality", cal.MonitorMeasurement.UltrasonicResults.Qualities[2]);
                    DrawString(ev, monitorName, fontRegular, black, GetCenterTextOffset(i++), texty, formatNear);
                }
                texty += textOffset;
            }
            // Install height and sensor always print, one row after the last optional row, so
            // their vertical position depends on how many optional rows were drawn above.
            monitorName = GetValueString(Units.Depth, "Install Height", cal.FieldMeasurementInitial.PipeHeight);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
            DrawString(ev, string.Format("Sensor: {0}", cal.FieldMeasurementInitial.VelocityMeter1), fontRegular, black, centerTextOffsetX_2, texty, formatNear);
            texty += textOffset;
            // Reads cal.Comment.Text directly, so cal.Comment must be present.
            DrawString(ev, string.Format("Comment: {0}", cal.Comment.Text), fontRegular, black, centerTextOffsetX_1, texty, formatNear);
        }
        /// <summary>
        /// Maps a packed column index to its x offset: 1 gives the second column, 2 the third, and
        /// 0 or any other value, including 3 or a negative, falls back to the first.
        /// </summary>
        float GetCenterTextOffset(int col)
        {
            float offset = this.centerTextOffsetX_1;
            switch (col)
            {
                case 1: offset = this.centerTextOffsetX_2; break;
                case 2: offset = this.centerTextOffsetX_3; break;
                default: offset = this.centerTextOffsetX_1; break;
            }
            return offset;
        }
        /// <summary>
        /// Prints a pressure parameters block with two rows of three columns, then moves the origin
        /// past parametersBorderHeight.
        /// </summary>
        void DrawPressureParameters(PrintPageEventArgs ev, ComboPressureParameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, "Pressure Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            float texty = headerTextOffsetY;
            string monitorName = "Device: Pressure 1";
            // Only ComboDevice values 234 and 239 print "Pressure 3"; every other value prints the
            // default "Pressure 1".
            if (par.ComboDevice == 234 || par.ComboDevice == 239)
            {
                monitorName = "Device: Pressure 3";
            }
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);

            monitorName = string.Format("Temperature Sensor: {0}", par.TemperatureSensor);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_2, texty, formatNear);
            DrawString(ev, string.Format("Channel: {0}", par.Channel), fontRegular, black, centerTextOffsetX_3, texty, formatNear);
            texty += textOffset;
            monitorName = GetValueString(Units.Depth, "Physical Offset", par.PhysicalOffset);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
            monitorName = GetValueString(Units.Depth, "Electronic Offset", par.ElectronicOffset);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_2, texty, formatNear);
            DrawString(ev, string.Format("Automatic Calibration: {0}", par.AutomaticCalibration), fontRegular, black, centerTextOffsetX_3, texty, formatNear);

            // Advances by the full parameters box height, not by the rows used, so the block
            // always takes the same space.
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }
        /// <summary>
        /// Turns an hour slot 0–23 into a 12-hour clock label. With on set, the slot is the hour
        /// itself; otherwise it is labeled by the hour it ends on. Out-of-range slots return "12AM"
        /// in both modes.
        /// </summary>
        string GetHour(int i, bool on)
        {
            string time = "12AM";
            // Start-of-hour labels: 0 gives "12AM", 5 gives "5AM", 12 gives "12PM", 13 gives "1PM"
            // and 23 gives "11PM".
            if (on)
            {
                if (i == 0)
                    time = "12AM";
                else if (i >= 1 && i <= 11)
                    time = string.Format("{0}AM", i);
                else if (i == 12)
                    time = "12PM";
                else if (i >= 13 && i <= 22)
                    time = string.Format("{0}PM", i - 12);
                else if (i == 23)
                    time = "11PM";
            }
            else
            {
                // End-of-hour labels are shifted one hour forward: 0 gives "1AM", 11 gives "12PM",
                // 12 gives "1PM", 22 gives "11PM" and 23 wraps to "12AM".
                if (i >= 0 && i <= 10)
                    time = string.Format("{0}AM", i + 1);
                else if (i == 11)
                    time = "12PM";
                else if (i >= 12 && i <= 22)
                    time = string.Format("{0}PM", i - 11);
                else if (i == 23)
                    time = "12AM";
            }
            return time;
        }
        /// <summary>
        /// Prints a flow parameters block holding only the store-data flag; its box reuses
        /// rainParametersBorderHeight for height, and the origin moves down by that amount
        /// afterward.
        /// </summary>
        void DrawFlowX6Parameters(PrintPageEventArgs ev, FlowX6Parameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, "Flow Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, rainParametersBorderHeight);

            float texty = headerTextOffsetY;
            string monitorName = string.Format("Store Data: {0}", par.StoreData);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);

            ev.Graphics.TranslateTransform(0, rainParametersBorderHeight);
        }
        /// <summary>
        /// Prints flow loss parameters in two rows, three values then the clear-history flag,
        /// inside a box of echoRainParametersBorderHeight, then moves the origin past it.
        /// </summary>
        void DrawFlowLossParameters(PrintPageEventArgs ev, FlowLossParameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, "Flow Loss Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, echoRainParametersBorderHeight);

            float texty = headerTextOffsetY;
            // Values are formatted with default ToString through string.Format, so enums print
            // their member names and booleans print True or False.
            string monitorName = string.Format("Type: {0}", par.FlowLossType);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
            monitorName = string.Format("Percentage: {0}", par.Percent);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_2, texty, formatNear);
            monitorName = string.Format("Sensitivity: {0}", par.Sensitivity);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_3, texty, formatNear);
            texty += textOffset;
            monitorName = string.Format("Clear pattern history: {0}", par.ClearPatternHistory);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);

            ev.Graphics.TranslateTransform(0, echoRainParametersBorderHeight);
        }
        /// <summary>
        /// Prints FTP operation settings in two rows of three columns inside a box of
        /// rainParametersBorderHeight. Every field is printed as stored, with no unit conversion.
        /// </summary>
        void DrawFtpDiagnosticParameters(PrintPageEventArgs ev, FtpDiagnosticParameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, "FTP Operations Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, rainParametersBorderHeight);

            float texty = headerTextOffsetY;
            string monitorName = string.Format("FTP Site: {0}", par.Address);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
            // Only an interval of exactly 1 uses the singular "hr"; any other value, including 0,
            // prints as "{n} hrs", for example "Interval: 6 hrs".
            if (par.Interval == 1)
                monitorName = "Interval: 1 hr";
            else
                monitorName = string.Format("Interval: {0} hrs", par.Interval);

            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_2, texty, formatNear);
            monitorName = string.Format("FTP Mode: {0}", par.FtpMode);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_3, texty, formatNear);
            texty += textOffset;

            monitorName = string.Format("FTP Folder: {0}", par.Folder);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_1, texty, formatNear);
            monitorName = string.Format("FTP Username: {0}", par.Username);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_2, texty, formatNear);
            monitorName = string.Format("FTP Password: {0}", par.Password);
            DrawString(ev, monitorName, fontRegular, black, centerTextOffsetX_3, texty, formatNear);

            // Moves the origin below the FTP box so the next block starts beneath it; the advance
            // matches the box height drawn above.
            ev.Graphics.TranslateTransform(0, rainParametersBorderHeight);
        }
    }
}
