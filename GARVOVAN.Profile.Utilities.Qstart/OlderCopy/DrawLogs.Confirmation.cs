/*
 * Prints diagnostic readings (long range depth, analog input, flow), a calibration confirmation
 * and pressure sensor parameters onto a page as bordered boxes of labelled values. Each block
 * draws its rectangle at the local origin, then calls TranslateTransform on the page Graphics to
 * move the origin down by the block's height. Blocks therefore stack in the order they are called,
 * and each one depends on the transform left by the one before. The reading methods choose a
 * layout from the runtime type of the reading's parameters, draw a header, pass the parameters to
 * a parameters drawer, then draw a results box. Pens, fonts, string formats and layout offsets
 * come from instance fields shared across the partial class.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class DrawLogs
    {
        #region Long Range Depth
        /// <summary>
        /// Draw long range depth reading
        /// </summary>
        private void DrawLongRangeDepthReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {            
            // Need to have parameters and results to continue
            if (reading.Parameters == null || reading.Results == null)
                return;

            // Holds the "location/mp" caption first and then each formatted result line; it is
            // assigned before every use.
            string value = null;

            // Normal long range depth
            if (reading.Parameters is LongRangeDepthParameters)
            {
                // The layout is chosen from the parameters type alone. Results is cast directly,
                // so a reading whose results are not LongRangeDepthResults throws
                // InvalidCastException here instead of being skipped.
                LongRangeDepthParameters parameters = (LongRangeDepthParameters)reading.Parameters;
                LongRangeDepthResults results = (LongRangeDepthResults)reading.Results;

                // Border around the entire header
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

                // The stored MonitoringPoint is printed one higher. For example, location "North"
                // with MonitoringPoint 2 gives "North/mp3", and a stored 0 prints as "mp1".
                value = string.Format("{0}/mp{1}", ((ILif)lif).LocationName, reading.Results.MonitoringPoint + 1);
                ev.Graphics.DrawString("Long Range Depth Reading For: " + value, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                // Shares the header row with the caption and uses the same font and format; only
                // the x position differs.
                ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);

                // Moves the origin down past the header box so the parameters drawer can draw its
                // own box at (0,0). Without this step the two boxes would overlap.
                ev.Graphics.TranslateTransform(0, headerBorderHeight);

                // Parameters
                DrawLongRangeDepthParameters(ev, parameters);


                #region Results

                // Border around the entire header
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

                // The "Results" title box has the same size as the reading header so that both
                // line up across the page.
                ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);


                // The same local sets both the rectangle height and the later translation, so the
                // next block starts exactly at this box's bottom border.
                float resultBodyBorderHeight = ultraResultsBorderHeight;

                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultBodyBorderHeight);

                // Rows start at the header text offset inside the box and move down by textOffset
                // each time. The left column uses headerTextOffsetX and the right column uses
                // headerTextOffsetX_3.
                float textY = headerTextOffsetY;

                value = GetValueString(Units.Feet, "Depth", results.Depth);
                ev.Graphics.DrawString(value, fontRegular, black, headerTextOffsetX, textY, formatNear);

                value = GetValueString(Units.Feet, "Range", results.Range);
                ev.Graphics.DrawString(value, fontRegular, black, headerTextOffsetX_3, textY, formatNear);

                textY += textOffset;


                float val = results.MaximumSignal;
                ev.Graphics.DrawString("Max Signal: " + val.ToString("F2"), fontRegular, black, headerTextOffsetX, textY, formatNear);
                // Quality is multiplied by 100 before formatting, so 0.875 prints as "Quality:
                // 87.50". Capacitance quality below is scaled the same way.
                val = results.Quality * 100;
                ev.Graphics.DrawString("Quality: " + val.ToString("F2"), fontRegular, black, headerTextOffsetX_3, textY, formatNear);
                
                textY += textOffset;

                val = results.Capacitance;
                // Capacitance uses three decimals, so 1.23456 prints as "1.235", while the other
                // values here use two.
                ev.Graphics.DrawString("Capacitance: " + val.ToString("F3"), fontRegular, black, headerTextOffsetX, textY, formatNear);
                val = results.CapacitanceQuality * 100;
                ev.Graphics.DrawString("Capacitance Quality: " + val.ToString("F2"), fontRegular, black, headerTextOffsetX_3, textY, formatNear);

                textY += textOffset;

                value = GetValueString(Units.Fahrenheit, "Temperature", results.Temperature);
                ev.Graphics.DrawString(value, fontRegular, black, headerTextOffsetX, textY, formatNear);

                // Composite formatting with {0:F2} gives the same two decimals as ToString("F2")
                // on the lines above.
                ev.Graphics.DrawString(string.Format("AGC Gain: {0:F2}", results.Gain), fontRegular, black, headerTextOffsetX_3, textY, formatNear);

                textY += textOffset;

                // Leaves the origin at the bottom of the whole reading, ready for whatever the
                // caller draws next.
                ev.Graphics.TranslateTransform(0, resultBodyBorderHeight);

                #endregion
                // Returns here so that only one layout is drawn for each reading.
                return;
            }


            // Echo long range depth
            if (reading.Parameters is EchoLongRangeDepthParameters)
            {
                // Same cast rule as the normal variant: the results must be
                // EchoLongRangeDepthResults. This layout uses three columns (headerTextOffsetX,
                // _3, _5) and adds a pressure row.
                EchoLongRangeDepthParameters parameters = (EchoLongRangeDepthParameters)reading.Parameters;
                EchoLongRangeDepthResults results = (EchoLongRangeDepthResults)reading.Results;

                // Border around the entire header
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

                value = string.Format("{0}/mp{1}", ((ILif)lif).LocationName, reading.Results.MonitoringPoint + 1);
                ev.Graphics.DrawString("Long Range Depth Reading For: " + value, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
                
                ev.Graphics.TranslateTransform(0, headerBorderHeight);

                // Parameters
                DrawEchoLongRangeDepthParameters(ev, parameters);


                #region Results

                // Border around the entire header
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

                ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);


                float resultBodyBorderHeight = ultraResultsBorderHeight;

                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultBodyBorderHeight);

                float textY = headerTextOffsetY;

                value = GetValueString(Units.Feet, "Depth", results.Depth);
                ev.Graphics.DrawString(value, fontRegular, black, headerTextOffsetX, textY, formatNear);

                value = GetValueString(Units.Feet, "Range", results.Range);
                ev.Graphics.DrawString(value, fontRegular, black, headerTextOffsetX_3, textY, formatNear);

                float val = results.Quality * 100;
                // Quality is scaled by 100 as in the normal variant but moves to the third column,
                // because range fills the second.
                ev.Graphics.DrawString("Quality: " + val.ToString("F2"), fontRegular, black, headerTextOffsetX_5, textY, formatNear);
                

                textY += textOffset;

                val = results.PressureVoltage;
                ev.Graphics.DrawString("Pressure Voltage: " + val.ToString("F3"), fontRegular, black, headerTextOffsetX, textY, formatNear);
                ev.Graphics.DrawString(GetValueString(Units.Feet, "Pressure Depth", results.PressureDepth), fontRegular, black, headerTextOffsetX_3, textY, formatNear);
                // Overflow is printed as a boolean. A stored 1 gives "Overflow: True"; 0, 2 or any
                // other value gives "False".
                ev.Graphics.DrawString(string.Format("Overflow: {0}", results.Overflow == 1), fontRegular, black, headerTextOffsetX_5, textY, formatNear);


                textY += textOffset;

                value = GetValueString(Units.Fahrenheit, "Temperature", results.Temperature);
                ev.Graphics.DrawString(value, fontRegular, black, headerTextOffsetX, textY, formatNear);

                val = results.MaximumSignal;
                // Max Signal sits in the middle column here, while the normal variant puts it on
                // its own row at the left.
                ev.Graphics.DrawString(string.Format("Max Signal: {0:F2}", val), fontRegular, black, headerTextOffsetX_3, textY, formatNear);
                ev.Graphics.DrawString(string.Format("AGC Gain: {0:F2}", results.Gain), fontRegular, black, headerTextOffsetX_5, textY, formatNear);

                textY += textOffset;

                // Moves the origin below the results body, as the normal variant does.
                ev.Graphics.TranslateTransform(0, resultBodyBorderHeight);

                #endregion
            }
        }
        #endregion


        #region Analog Input
        /// <summary>
        /// Draw analog input reading
        /// </summary>
        private void DrawAnalogInputReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            // Need to have parameters and results to continue
            if (reading.Parameters == null || reading.Results == null)
                return;

            // 5k, 20k
            if (reading.Parameters is AnalogIn5kParameters)
            {
                // Same cast rule as above: a reading with AnalogIn5kParameters must carry
                // AnalogInputResults, or the cast throws.
                AnalogIn5kParameters parameters = (AnalogIn5kParameters)reading.Parameters;
                AnalogInputResults results = (AnalogInputResults)reading.Results;

                // Border around the entire header
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

                // The caption shows only the location name, with no monitoring point.
                ev.Graphics.DrawString("Analog Input Reading For: " + ((ILif)lif).LocationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                ev.Graphics.DrawString("At: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);

                // Parameters
                DrawAnalogInputParameters(ev, parameters);


                #region Results

                // Border around the entire header
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

                ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);


                // The results body is a single row inside a box of resultsBorderHeight.
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

                float textY = headerTextOffsetY;

                // The unit comes from the parameters through GetAnalogInputUnits rather than a
                // fixed unit, so the label follows how the input is configured.
                string value = GetValueString(parameters.GetAnalogInputUnits(), "Value", results.Value);
                ev.Graphics.DrawString(value, fontRegular, black, headerTextOffsetX, textY, formatNear);

                ev.Graphics.TranslateTransform(0, resultsBorderHeight);

                #endregion
                return;
            }

            // X6
            if (reading.Parameters is AnalogInputX6Parameters)
            {
                // The X6 variant uses the same header and parameters path as 5k, but it has its
                // own results type and a shorter results box.
                AnalogInputX6Parameters parameters = (AnalogInputX6Parameters)reading.Parameters;
                AnalogInputX6Results results = (AnalogInputX6Results)reading.Results;

                // Border around the entire header
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

                ev.Graphics.DrawString("Analog Input Reading For: " + ((ILif)lif).LocationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                ev.Graphics.DrawString("At: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);

                // Parameters
                DrawAnalogInputParameters(ev, parameters);


                #region Results

                // Border around the entire header
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

                ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);


                // The body height is fieldBorderHeight, not resultsBorderHeight. The translation
                // below uses the same value so that box and origin stay in step.
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, fieldBorderHeight);

                float textY = headerTextOffsetY;

                // The raw value is printed by default string conversion, with no unit and no fixed
                // number of decimals.
                string value = string.Format("Unadjusted value: {0}", results.Value);
                ev.Graphics.DrawString(value, fontRegular, black, headerTextOffsetX, textY, formatNear);

                // When neither analog parameters type matches, the method draws nothing and the
                // transform is left unchanged.
                ev.Graphics.TranslateTransform(0, fieldBorderHeight);

                #endregion
                return;
            }
        }
        #endregion


        #region Flow
        /// <summary>
        /// Draw flow reading
        /// </summary>
        private void DrawFlowReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            // Need to have parameters and results to continue
            if (reading.Parameters == null || reading.Results == null)
                return;

            // Only FlowX6Parameters has a layout. Any other parameters type passes the null check
            // but draws nothing and leaves the transform unchanged.
            if (reading.Parameters is FlowX6Parameters)
            {
                FlowX6Parameters parameters = (FlowX6Parameters)reading.Parameters;
                FlowResults results = (FlowResults)reading.Results;

                // Border around the entire header
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

                ev.Graphics.DrawString("Flow Reading For: " + ((ILif)lif).LocationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                ev.Graphics.DrawString("At: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);

                // Parameters
                DrawFlowX6Parameters(ev, parameters);


                #region Results

                // Border around the entire header
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

                ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);


                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

                // The three results share one row and use the centred columns centerTextOffsetX_1,
                // _2 and _3 instead of the header offsets.
                float textY = headerTextOffsetY;

                string value = GetValueString(Units.Feet, "Depth", results.Depth);
                ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_1, textY, formatNear);

                value = GetValueString(Units.FeetPerSecond, "Velocity", results.Velocity);
                ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_2, textY, formatNear);

                value = GetValueString(Units.Cfs, "Quantity", results.Quantity);
                ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, textY, formatNear);

                ev.Graphics.TranslateTransform(0, resultsBorderHeight);

                #endregion
                return;
            }


        }
        #endregion
 

        #region Confirmation

        /// <summary>
        /// Draws a calibration confirmation: a header with location and timestamp, then a body of
        /// five text rows inside a box of parametersBorderHeight. Field values come from
        /// FieldMeasurementInitial and monitor values from MonitorMeasurement.
        /// </summary>
        public void DrawConfirmation(PrintPageEventArgs ev, Calibration cal)
        {
            System.Globalization.DateTimeFormatInfo info = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;

            // Joins the current culture's short date and long time patterns. For en-US this gives
            // "M/d/yyyy h:mm:ss tt", so the timestamp follows the user's regional settings.
            string format = string.Format("{0} {1}", info.ShortDatePattern, info.LongTimePattern);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

            ev.Graphics.DrawString(string.Format("Confirmation: {0} - {1}", cal.LocationName, cal.DateTimeValue.ToString(format)), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin below the confirmation header so the body box starts at (0,0).
            ev.Graphics.TranslateTransform(0, headerBorderHeight);


            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            float textY = headerTextOffsetY;

            // Row one shows the field depth, its accuracy and the field velocity in feet and feet
            // per second.
            ev.Graphics.DrawString(GetValueString(Units.Feet, "Field Depth", cal.FieldMeasurementInitial.DOF), fontRegular, black, centerTextOffsetX_1, textY, formatNear);

            ev.Graphics.DrawString(GetValueString(Units.Feet, "Depth Acc", cal.FieldMeasurementInitial.DOFAccuracy), fontRegular, black, centerTextOffsetX_2, textY, formatNear);

            ev.Graphics.DrawString(GetValueString(Units.FeetPerSecond, "Field Vel", cal.FieldMeasurementInitial.Velocity1), fontRegular, black, centerTextOffsetX_3, textY, formatNear);

            textY += textOffset;


            ev.Graphics.DrawString(string.Format("Crew: {0}", cal.FieldMeasurementInitial.Initials), fontRegular, black, centerTextOffsetX_1, textY, formatNear);

            // An AirDOF of 0 means no air measurement: only "Type: DOF" is printed and the third
            // column stays empty. For a nonzero AirDOF, type 1 gives "Crown of Pipe", type 2 gives
            // "Manhole", and any other type keeps the default label. The AirDOF value is then
            // printed as Range.
            if (cal.FieldMeasurementInitial.AirDOF != 0)
            {
                string type = "Face of Bat";

                switch (cal.FieldMeasurementInitial.AirDOFType)
                {                   
                    case 1: type = "Crown of Pipe"; break;
                    case 2: type = "Manhole"; break;
                }

                ev.Graphics.DrawString(string.Format("Type: {0}", type), fontRegular, black, centerTextOffsetX_2, textY, formatNear);
                ev.Graphics.DrawString(GetValueString(Units.Feet, "Range", cal.FieldMeasurementInitial.AirDOF), fontRegular, black, centerTextOffsetX_3, textY, formatNear);
            }
            else
                ev.Graphics.DrawString("Type: DOF", fontRegular, black, centerTextOffsetX_2, textY, formatNear);

            textY += textOffset;


            // float.MinValue marks a missing monitor value, and col only increases when a value is
            // printed, so the values shift left. For example, with no ultrasonic depth, pressure
            // prints in column 0 and velocity in column 1.
            int col = 0;
            // Ultrasonic depth
            if (cal.MonitorMeasurement.UltrasonicResults.AverageDepth != float.MinValue)
            {
                ev.Graphics.DrawString(GetValueString(Units.Feet, "Monitor Ultra", cal.MonitorMeasurement.UltrasonicResults.AverageDepth), fontRegular, black, GetCenterTextOffset(col++), textY, formatNear);
            }

            // Pressure depth
            if (cal.MonitorMeasurement.PressureResults.AdjustedDepth != float.MinValue)
            {
                ev.Graphics.DrawString(GetValueString(Units.Feet, "Monitor Pressure", cal.MonitorMeasurement.PressureResults.AdjustedDepth), fontRegular, black, GetCenterTextOffset(col++), textY, formatNear);
            }

            // Velocity
            if (cal.MonitorMeasurement.VelocityResults.Velocity != float.MinValue)
            {
                ev.Graphics.DrawString(GetValueString(Units.FeetPerSecond, "Monitor Velocity", cal.MonitorMeasurement.VelocityResults.Velocity), fontRegular, black, GetCenterTextOffset(col++), textY, formatNear);
            }


            // The row advances even when no monitor value was printed, which leaves that row
            // blank.
            textY += textOffset;

            ev.Graphics.DrawString(GetValueString(Units.Feet, "Install Height", cal.FieldMeasurementInitial.PipeHeight), fontRegular, black, centerTextOffsetX_1, textY, formatNear);

            // The sensor value is printed by default conversion next to the install height; the
            // third column of this row stays empty.
            ev.Graphics.DrawString(string.Format("Sensor: {0}", cal.FieldMeasurementInitial.VelocityMeter1), fontRegular, black, centerTextOffsetX_2, textY, formatNear);

            textY += textOffset;

            // The comment takes the last row. The method returns without translating past the body
            // box, so afterwards the origin is still at the top of the body.
            ev.Graphics.DrawString(string.Format("Comment: {0}", cal.Comment.Text), fontRegular, black, centerTextOffsetX_1, textY, formatNear);
        }

        /// <summary>
        /// Maps a zero-based column index to a centred x offset: 1 gives _2 and 2 gives _3. The
        /// default case covers 0 and also any other value, so 3 or -1 falls back to the first
        /// column.
        /// </summary>
        float GetCenterTextOffset(int col)
        {
            switch (col)
            {
                default        : return centerTextOffsetX_1;
                case 1         : return centerTextOffsetX_2;
                case 2         : return centerTextOffsetX_3;
            }
        }
        #endregion


        /// <summary>
        /// The three DrawPressureParameters overloads are chosen at compile time from the static
        /// type of the parameters argument. This X6 version fills four rows inside a box of
        /// parametersBorderHeight.
        /// </summary>
        void DrawPressureParameters(PrintPageEventArgs ev, PressureX6Parameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

            ev.Graphics.DrawString("Pressure Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            ev.Graphics.TranslateTransform(0, headerBorderHeight);


            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            float textY = headerTextOffsetY;

            // The serial number uses the header offset, not the centred columns, so it lines up
            // with the box titles.
            ev.Graphics.DrawString("Serial Number: " + par.SerialNumber, fontRegular, black, headerTextOffsetX, textY, formatNear);

            textY += textOffset;

            // The X6 layout puts the offset and install height on the row above the coefficients;
            // the 5k and 6k layouts put offsets after them.
            string value = GetValueString(Units.Feet, "Physical Offset", par.PhysicalOffset);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_1, textY, formatNear);

            value = GetValueString(Units.Feet, "Install Height", par.PipeHeight);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_2, textY, formatNear);

            textY += textOffset;

            // Coefficients are joined with + and use default string conversion, so the number of
            // decimals depends on each value rather than a fixed format.
            ev.Graphics.DrawString("A1: " + par.CoeffA1, fontRegular, black, centerTextOffsetX_1, textY, formatNear);
            ev.Graphics.DrawString("B1: " + par.CoeffB1, fontRegular, black, centerTextOffsetX_2, textY, formatNear);
            ev.Graphics.DrawString("C1: " + par.CoeffC1, fontRegular, black, centerTextOffsetX_3, textY, formatNear);

            textY += textOffset;

            ev.Graphics.DrawString("A2: " + par.CoeffA2, fontRegular, black, centerTextOffsetX_1, textY, formatNear);
            ev.Graphics.DrawString("B2: " + par.CoeffB2, fontRegular, black, centerTextOffsetX_2, textY, formatNear);
            ev.Graphics.DrawString("C2: " + par.CoeffC2, fontRegular, black, centerTextOffsetX_3, textY, formatNear);

            // Moves the origin below the parameters body so the caller's results box follows
            // directly.
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }


        /// <summary>
        /// The 5k version takes no results and draws four rows: serial number, two coefficient
        /// rows, then offsets, inside a box of parametersBorderHeight.
        /// </summary>
        void DrawPressureParameters(PrintPageEventArgs ev, Pressure5kParameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

            ev.Graphics.DrawString("Pressure Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            ev.Graphics.TranslateTransform(0, headerBorderHeight);


            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            float textY = headerTextOffsetY;

            ev.Graphics.DrawString("Serial Number: " + par.SerialNumber, fontRegular, black, headerTextOffsetX, textY, formatNear);

            textY += textOffset;

            ev.Graphics.DrawString("A1: " + par.CoeffA1, fontRegular, black, centerTextOffsetX_1, textY, formatNear);
            ev.Graphics.DrawString("B1: " + par.CoeffB1, fontRegular, black, centerTextOffsetX_2, textY, formatNear);
            ev.Graphics.DrawString("C1: " + par.CoeffC1, fontRegular, black, centerTextOffsetX_3, textY, formatNear);

            textY += textOffset;

            ev.Graphics.DrawString("A2: " + par.CoeffA2, fontRegular, black, centerTextOffsetX_1, textY, formatNear);
            ev.Graphics.DrawString("B2: " + par.CoeffB2, fontRegular, black, centerTextOffsetX_2, textY, formatNear);
            ev.Graphics.DrawString("C2: " + par.CoeffC2, fontRegular, black, centerTextOffsetX_3, textY, formatNear);

            textY += textOffset;


            // DepthOffset is printed under the label "Physical Offset", next to the electronic
            // offset.
            string value = GetValueString(Units.Feet, "Physical Offset", par.DepthOffset);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_1, textY, formatNear);

            value = GetValueString(Units.Feet, "Electronic Offset", par.ElectronicOffset);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_2, textY, formatNear);


            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }


        /// <summary>
        /// The 6k version draws seven rows, so both the body box and the final translation use
        /// twice parametersBorderHeight. The res argument is optional and only adds the depth
        /// reading.
        /// </summary>
        void DrawPressureParameters(PrintPageEventArgs ev, Pressure6kParameters par, PressureResults res)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

            ev.Graphics.DrawString("Pressure Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            // The header row also shows the monitoring point, printed one higher than stored: a
            // stored 0 prints as 1.
            ev.Graphics.DrawString(string.Format("Monitoring Point: {0}", par.MonitoringPoint + 1), fontRegular, black, headerTextOffsetX_2, headerTextOffsetY, formatNear);

            ev.Graphics.TranslateTransform(0, headerBorderHeight);


            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight * 2);

            float textY = headerTextOffsetY;

            ev.Graphics.DrawString("Serial Number: " + par.SerialNumber, fontRegular, black, headerTextOffsetX, textY, formatNear);

            textY += textOffset;

            ev.Graphics.DrawString("A1: " + par.CoeffA1, fontRegular, black, centerTextOffsetX_1, textY, formatNear);
            ev.Graphics.DrawString("B1: " + par.CoeffB1, fontRegular, black, centerTextOffsetX_2, textY, formatNear);
            ev.Graphics.DrawString("C1: " + par.CoeffC1, fontRegular, black, centerTextOffsetX_3, textY, formatNear);

            textY += textOffset;

            ev.Graphics.DrawString("A2: " + par.CoeffA2, fontRegular, black, centerTextOffsetX_1, textY, formatNear);
            ev.Graphics.DrawString("B2: " + par.CoeffB2, fontRegular, black, centerTextOffsetX_2, textY, formatNear);
            ev.Graphics.DrawString("C2: " + par.CoeffC2, fontRegular, black, centerTextOffsetX_3, textY, formatNear);

            textY += textOffset;


            string value = GetValueString(Units.Feet, "Physical Offset", par.DepthOffset);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_1, textY, formatNear);

            value = GetValueString(Units.Feet, "Electronic Offset", par.ElectronicOffset);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_2, textY, formatNear);


            textY += textOffset;


            // The alarm rows come in the order High, High High, Low. Each row shows its enable
            // flag in column one, then its trigger and return levels in feet.
            ev.Graphics.DrawString("High Enable: " + par.HighEnable, fontRegular, black, centerTextOffsetX_1, textY, formatNear);

            value = GetValueString(Units.Feet, "High Trigger", par.HighTrigger);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_2, textY, formatNear);

            value = GetValueString(Units.Feet, "High Return", par.HighReturn);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, textY, formatNear);

            textY += textOffset;

            ev.Graphics.DrawString("High High Enable: " + par.HighHighEnable, fontRegular, black, centerTextOffsetX_1, textY, formatNear);

            value = GetValueString(Units.Feet, "High High Trigger", par.HighHighTrigger);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_2, textY, formatNear);

            value = GetValueString(Units.Feet, "High High Return", par.HighHighReturn);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, textY, formatNear);

            textY += textOffset;
            
            ev.Graphics.DrawString("Low Enable: " + par.LowEnable, fontRegular, black, centerTextOffsetX_1, textY, formatNear);

            value = GetValueString(Units.Feet, "Low Trigger", par.LowTrigger);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_2, textY, formatNear);

            value = GetValueString(Units.Feet, "Low Return", par.LowReturn);
            ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, textY, formatNear);

            textY += textOffset;

            // The last row holds the averaging count, the DMLI flag and, when results are given,
            // the depth in the third column.
            ev.Graphics.DrawString("Readings To Avg: " + par.ReadingsToAverage, fontRegular, black, centerTextOffsetX_1, textY, formatNear);

            ev.Graphics.DrawString("Store DMLI: " + par.StoreDMLI, fontRegular, black, centerTextOffsetX_2, textY, formatNear);

            // When res is null the third column of the last row is left empty; otherwise the
            // adjusted depth is printed there.
            if (res != null)
            {
                value = GetValueString(Units.Feet, "Depth", res.AdjustedDepth);
                ev.Graphics.DrawString(value, fontRegular, black, centerTextOffsetX_3, textY, formatNear);
            }

            // Uses the same doubled height as the body box, so the next block starts just below
            // it.
            ev.Graphics.TranslateTransform(0, parametersBorderHeight * 2);
        }
    }
}
