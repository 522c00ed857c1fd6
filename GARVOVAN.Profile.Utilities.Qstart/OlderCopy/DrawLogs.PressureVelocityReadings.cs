/*
 * Prints rain, pressure and velocity diagnostic readings onto a print page, one block per reading.
 * DrawRainReading, DrawPressureReading and DrawVelocityReading check that a reading has both
 * Parameters and Results. They then pick a layout from the runtime types and either draw it inline
 * or hand off to a per-type method. Every layout follows the same sequence: a bordered title row
 * with location and time, a parameters block from a shared helper, a bordered Results title row,
 * then a bordered results box. The only state carried between blocks is the ev.Graphics transform:
 * each block is drawn at the current origin, then TranslateTransform moves the origin down by that
 * block's height so the next block starts directly beneath it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class DrawLogs
    {
        /// <summary>
        /// Picks one of three rain layouts from the Parameters type. If Parameters or Results is
        /// null, or Parameters is none of the three types, nothing is drawn and the origin is left
        /// where it was, so the caller's next block takes this space.
        /// </summary>
        private void DrawRainReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            if (reading.Parameters != null && reading.Results != null)
            {
                if (reading.Parameters is Rain5kParameters)
                {
                    // The Results cast assumes a Rain5kParameters reading carries Rain5kResults;
                    // any other Results type makes it throw InvalidCastException.
                    Rain5kParameters parameters = (Rain5kParameters)reading.Parameters;
                    Rain5kResults results = (Rain5kResults)reading.Results;
                    // The border and the title text share the current origin and
                    // headerTextOffsetY. The timestamp goes on the same baseline at a fixed x of
                    // 4, converted to text by string concatenation.
                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                    ev.Graphics.DrawString("Rain Reading For: " + lif.LocationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                    ev.Graphics.DrawString("At: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
                    // Moving the origin down by the title height is what lets the parameters block
                    // start at y 0.
                    ev.Graphics.TranslateTransform(0, headerBorderHeight);

                    // The Results title below is drawn at the origin, so it sits under the
                    // parameters only if DrawRainParameters has moved the origin past what it
                    // drew.
                    DrawRainParameters(ev, parameters);

                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                    ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                    ev.Graphics.TranslateTransform(0, headerBorderHeight);
                    // This box is resultsBorderHeight tall to hold the two text rows below, while
                    // the X6 and Echo layouts use fieldBorderHeight for their single row.
                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

                    // Row positions are relative to the translated origin, so y restarts at
                    // headerTextOffsetY inside each box.
                    float y_position = headerTextOffsetY;
                    // Total rain is the raw count times the per-count scale. For example, 120
                    // counts with a RainScale of 0.2 gives 24, which is then labelled in
                    // millimetres.
                    float rainValue = results.TotalCounts * parameters.RainScale;
                    string item = GetValueString(Core.Units.Millimeter, "Rain While Online", rainValue);
                    ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
                    y_position += textOffset;

                    // Rain intensity is taken from the results as it is, with no scaling, and is
                    // labelled with the same Millimeter unit.
                    item = GetValueString(Core.Units.Millimeter, "Rain Intensity", results.RainIntensity);
                    ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
                    // Translating by the box height leaves the origin under this reading, ready
                    // for the caller's next block.
                    ev.Graphics.TranslateTransform(0, resultsBorderHeight);
                }
                else if (reading.Parameters is RainX6Parameters)
                {
                    // A RainX6Parameters reading is expected to carry RainX6Results. Unlike the 5k
                    // layout, the rain total comes ready-made in results.Rain, so no scale is
                    // applied.
                    RainX6Parameters parameters = (RainX6Parameters)reading.Parameters;
                    RainX6Results results = (RainX6Results)reading.Results;
                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                    ev.Graphics.DrawString("Rain Reading For: " + lif.LocationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                    ev.Graphics.DrawString("At: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
                    ev.Graphics.TranslateTransform(0, headerBorderHeight);

                    DrawRainParameters(ev, parameters);

                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                    ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                    ev.Graphics.TranslateTransform(0, headerBorderHeight);
                    
                    // A single-row box, sized by fieldBorderHeight, holds the one Rain While
                    // Online line.
                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, fieldBorderHeight);

                    float y_position = headerTextOffsetY;
                    string item = GetValueString(Core.Units.Millimeter, "Rain While Online", results.Rain);
                    ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);

                    ev.Graphics.TranslateTransform(0, fieldBorderHeight);
                }
                else if (reading.Parameters is EchoRainGaugeParameters)
                {
                    // The echo gauge layout reads its Results as RainX6Results, so an
                    // EchoRainGaugeParameters reading must carry that type or the cast throws
                    // InvalidCastException. The rest mirrors the X6 layout.
                    EchoRainGaugeParameters parameters = (EchoRainGaugeParameters)reading.Parameters;
                    RainX6Results results = (RainX6Results)reading.Results;
                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                    ev.Graphics.DrawString("Rain Reading For: " + lif.LocationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                    ev.Graphics.DrawString("At: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
                    ev.Graphics.TranslateTransform(0, headerBorderHeight);

                    DrawRainParameters(ev, parameters);

                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                    ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                    ev.Graphics.TranslateTransform(0, headerBorderHeight);
                    
                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, fieldBorderHeight);

                    float y_position = headerTextOffsetY;
                    string item = GetValueString(Core.Units.Millimeter, "Rain While Online", results.Rain);
                    ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);

                    ev.Graphics.TranslateTransform(0, fieldBorderHeight);
                }
            }
        }

        /// <summary>
        /// The null checks happen here, so the per-type pressure methods below assume non-null
        /// Parameters and Results and cast both without checking.
        /// </summary>
        private void DrawPressureReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            if (reading.Parameters != null && reading.Results != null)
            {
                // Pressure readings are dispatched on the Results type, while rain and velocity
                // readings are dispatched on the Parameters type. Results that are not
                // Pressure5kResults, ComboPressureResults or PressureX6Results draw nothing.
                if (reading.Results is Pressure5kResults)
                {
                    DrawPressure5kReading(ev, lif, reading);
                }
                else if (reading.Results is ComboPressureResults)
                {
                    DrawComboPressureReading(ev, lif, reading);
                }
                else if (reading.Results is PressureX6Results)
                {
                    DrawPressureX6Reading(ev, lif, reading);
                }
            }
        }

        /// <summary>
        /// Reached from DrawPressureReading once Results is a PressureX6Results. The Parameters
        /// cast still needs a matching PressureX6Parameters or it throws InvalidCastException.
        /// </summary>
        private void DrawPressureX6Reading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            PressureX6Parameters parameters = (PressureX6Parameters)reading.Parameters;
            PressureX6Results results = (PressureX6Results)reading.Results;
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

            // MonitoringPoint is shown one-based: a MonitoringPoint of 2 prints as the location
            // name followed by /mp3.
            string locationName = string.Format("{0}/mp{1}", lif.LocationName, reading.Results.MonitoringPoint + 1);
            ev.Graphics.DrawString("Pressure Reading For: " + locationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            DrawPressureParameters(ev, parameters);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

            float y_position = headerTextOffsetY;
            // Measured and adjusted depth share the first row, at headerTextOffsetX and at the
            // second column headerTextOffsetX_3, both labelled in metres.
            string item = GetValueString(Core.Units.Meter, "Measured Depth", results.MeasuredDepth);
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
            item = GetValueString(Core.Units.Meter, "Adjusted Depth", results.AdjustedDepth);
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX_3, y_position, formatNear);
            y_position += textOffset;

            // Temperature is formatted with an extra false argument, whereas the velocity layouts
            // call GetTemperatureString with only two arguments.
            item = GetTemperatureString("Temperature", results.Temperature, false);
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
            
            ev.Graphics.TranslateTransform(0, resultsBorderHeight);
        }

        /// <summary>
        /// Same layout as the X6 pressure block, except that the second results row shows Quality
        /// in place of Temperature.
        /// </summary>
        private void DrawComboPressureReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            // Both casts must match the ComboPressureResults type that DrawPressureReading tested,
            // so the Parameters object must be a ComboPressureParameters.
            ComboPressureParameters parameters = (ComboPressureParameters)reading.Parameters;
            ComboPressureResults results = (ComboPressureResults)reading.Results;
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

            string locationName = string.Format("{0}/mp{1}", lif.LocationName, reading.Results.MonitoringPoint + 1);
            ev.Graphics.DrawString("Pressure Reading For: " + locationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            DrawPressureParameters(ev, parameters);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

            float y_position = headerTextOffsetY;
            string item = GetValueString(Core.Units.Meter, "Measured Depth", results.MeasuredDepth);
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
            item = GetValueString(Core.Units.Meter, "Adjusted Depth", results.AdjustedDepth);
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX_3, y_position, formatNear);
            y_position += textOffset;

            // Quality is scaled by 100 and printed with two decimals, so a Quality of 0.8734
            // prints as Quality: 87.34 with no percent sign.
            item = string.Format("Quality: {0:F2}", results.Quality * 100);
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);

            ev.Graphics.TranslateTransform(0, resultsBorderHeight);
        }

        /// <summary>
        /// The 5k pressure block shows one value, MeasuredDepth labelled Depth, but still reserves
        /// a full resultsBorderHeight box, the same height as the other two pressure layouts.
        /// </summary>
        private void DrawPressure5kReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            Pressure5kParameters parameters = (Pressure5kParameters)reading.Parameters;
            Pressure5kResults results = (Pressure5kResults)reading.Results;
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

            string locationName = string.Format("{0}/mp{1}", lif.LocationName, reading.Results.MonitoringPoint + 1);
            ev.Graphics.DrawString("Pressure Reading For: " + locationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            DrawPressureParameters(ev, parameters);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

            float y_position = headerTextOffsetY;
            string item = GetValueString(Core.Units.Meter, "Depth", results.MeasuredDepth);
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
            ev.Graphics.TranslateTransform(0, resultsBorderHeight);
        }

        /// <summary>
        /// Each target method casts Results to its own results type, so Results must match the
        /// Parameters type that was tested here. A null Parameters or Results, or an unlisted
        /// Parameters type, draws nothing and leaves the origin unchanged.
        /// </summary>
        private void DrawVelocityReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            if (reading.Parameters != null && reading.Results != null)
            {
                if (reading.Parameters is Velocity5kParameters)
                {
                    DrawVelocity5kReading(ev, lif, reading);
                }
                else if (reading.Parameters is VelocityX6Parameters)
                {
                    DrawVelocityX6Reading(ev, lif, reading);
                }
                else if (reading.Parameters is ComboVelocityParameters)
                {
                    DrawComboVelocityReading(ev, lif, reading);
                }
                else if (reading.Parameters is ComboProfilerVelocityParameters)
                {
                    DrawComboProfilerVelocityReading(ev, lif, reading);
                }
                else if (reading.Parameters is ComboDownwardVelocityParameters)
                {
                    DrawComboDownwardVelocityReading(ev, lif, reading);
                }
            }
        }

        /// <summary>
        /// The results use the centred column positions centerTextOffsetX_1 and centerTextOffsetX_2
        /// over three rows: velocity and temperature, then quality and maximum signal, then the
        /// DacGain value labelled AGC Gain on its own.
        /// </summary>
        private void DrawComboVelocityReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            ComboVelocityParameters parameters = (ComboVelocityParameters)reading.Parameters;
            ComboVelocityResults results = (ComboVelocityResults)reading.Results;
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // MonitoringPoint is made one-based here as in the pressure layouts, so 0 prints as
            // /mp1.
            string locationName = string.Format("{0}/mp{1}", lif.LocationName, reading.Results.MonitoringPoint + 1);
            ev.Graphics.DrawString("Velocity Reading: " + locationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            DrawVelocityParameters(ev, parameters);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

            float y_position = headerTextOffsetY;
            string item = GetValueString(Core.Units.MeterPerSecond, "Velocity", results.Velocity);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_1, y_position, formatNear);
            item = GetTemperatureString("Temperature", results.Temperature);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_2, y_position, formatNear);
            y_position += textOffset;

            item = string.Format("Quality: {0:F2}", results.Quality * 100);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_1, y_position, formatNear);
            item = string.Format("Maximum Signal: {0}", results.MaximumSignal);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_2, y_position, formatNear);
            y_position += textOffset;

            item = string.Format("AGC Gain: {0}", results.DacGain);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_1, y_position, formatNear);
            ev.Graphics.TranslateTransform(0, resultsBorderHeight);
        }

        /// <summary>
        /// Like the combo velocity block, but it adds a list of profiler gates. Its results box is
        /// activateBorderHeight tall, a fixed height that does not depend on how many gates there
        /// are.
        /// </summary>
        private void DrawComboProfilerVelocityReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            ComboProfilerVelocityParameters parameters = (ComboProfilerVelocityParameters)reading.Parameters;
            ComboProfilerVelocityResults results = (ComboProfilerVelocityResults)reading.Results;
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            string locationName = string.Format("{0}/mp{1}", lif.LocationName, reading.Results.MonitoringPoint + 1);
            ev.Graphics.DrawString("Velocity Reading: " + locationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            DrawVelocityParameters(ev, parameters);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, activateBorderHeight);

            float y_position = headerTextOffsetY;
            string item = GetValueString(Core.Units.MeterPerSecond, "Velocity", results.Velocity);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_1, y_position, formatNear);
            item = GetTemperatureString("Temperature", results.Temperature);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_2, y_position, formatNear);
            y_position += textOffset;

            // In this layout AGC Gain and Quality share the second row, so gate rows start on the
            // third row.
            item = string.Format("AGC Gain: {0}", results.DacGain);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_1, y_position, formatNear);
            item = string.Format("Quality: {0:F2}", results.Quality * 100);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_2, y_position, formatNear);
            y_position += textOffset;

            // count is the column for the next gate and cycles 0, 1, 2, mapping to
            // centerTextOffsetX_1, _2 and _3; after the third column the row advances. With five
            // gates, gates one to three fill a row and gates four and five start the next row.
            int count = 0;
            foreach (Core.ProfilerGate value in results.Gates)
            {
                float x_position = centerTextOffsetX_1;
                // Column 0 keeps the centerTextOffsetX_1 default set above, which is why there is
                // no case 0.
                switch (count)
                {
                    case 1:
                        x_position = centerTextOffsetX_2;
                        break;

                    case 2:
                        x_position = centerTextOffsetX_3;
                        break;
                }

                // Each gate prints its depth in metres and its velocity in metres per second,
                // formatted by GetValueString with the short labels D and V and joined into one
                // Gate: string.
                item = string.Format("Gate: {0},{1}", GetValueString(Core.Units.Meter, "D", value.Depth), GetValueString(Core.Units.MeterPerSecond, "V", value.Velocity));
                ev.Graphics.DrawString(item, fontRegular, black, x_position, y_position, formatNear);

                // Only a finished row of three moves y down. A partial last row leaves y as it is,
                // which has no effect because y is not used after the loop.
                if (count == 2)
                {
                    y_position += textOffset;
                    count = 0;
                }
                else
                {
                    count++;
                }
            }

            // An empty Gates collection draws no gate rows, and the origin still moves down by the
            // full activateBorderHeight.
            ev.Graphics.TranslateTransform(0, activateBorderHeight);
        }

        /// <summary>
        /// The results form three rows of two centred columns: adjusted and unadjusted velocity,
        /// then temperature and quality, then maximum signal and the DacGain value labelled AGC
        /// Gain.
        /// </summary>
        private void DrawComboDownwardVelocityReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            ComboDownwardVelocityParameters parameters = (ComboDownwardVelocityParameters)reading.Parameters;
            ComboDownwardVelocityResults results = (ComboDownwardVelocityResults)reading.Results;
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            string locationName = string.Format("{0}/mp{1}", lif.LocationName, reading.Results.MonitoringPoint + 1);
            ev.Graphics.DrawString("Velocity Reading: " + locationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            DrawVelocityParameters(ev, parameters);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

            float y_position = headerTextOffsetY;
            string item = GetValueString(Core.Units.MeterPerSecond, "Velocity", results.Velocity);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_1, y_position, formatNear);
            // UnadjustedVelocity sits beside Velocity so the two can be compared on one line, both
            // in metres per second.
            item = GetValueString(Core.Units.MeterPerSecond, "Unadj Velocity", results.UnadjustedVelocity);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_2, y_position, formatNear);
            y_position += textOffset;

            item = GetTemperatureString("Temperature", results.Temperature);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_1, y_position, formatNear);
            item = string.Format("Quality: {0:F2}", results.Quality * 100);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_2, y_position, formatNear);
            y_position += textOffset;

            item = string.Format("Maximum Signal: {0}", results.MaximumSignal);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_1, y_position, formatNear);
            item = string.Format("AGC Gain: {0}", results.DacGain);
            ev.Graphics.DrawString(item, fontRegular, black, centerTextOffsetX_2, y_position, formatNear);
            ev.Graphics.TranslateTransform(0, resultsBorderHeight);
        }

        /// <summary>
        /// The X6 velocity block prints raw device diagnostics in two columns, headerTextOffsetX
        /// and headerTextOffsetX_2, over six rows inside a box of fieldBorderHeight.
        /// </summary>
        private void DrawVelocityX6Reading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            VelocityX6Parameters parameters = (VelocityX6Parameters)reading.Parameters;
            VelocityX6Results results = (VelocityX6Results)reading.Results;
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            string locationName = string.Format("{0}/mp{1}", lif.LocationName, reading.Results.MonitoringPoint + 1);
            ev.Graphics.DrawString("Velocity Reading: " + locationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            DrawVelocityParameters(ev, parameters);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, fieldBorderHeight);

            float y_position = headerTextOffsetY;
            // The first row holds only the velocity, labelled Raw Velocity, so the second column
            // starts on the next row.
            string item = GetValueString(Core.Units.MeterPerSecond, "Raw Velocity", results.Velocity);
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
            y_position += textOffset;

            // The version fields print with two decimals.
            item = "8031 Version: " + results.ProcessorEpromVersion.ToString("F2");
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
            item = "DSP Version: " + results.DspEpromVersion.ToString("F2");
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX_2, y_position, formatNear);
            y_position += textOffset;

            // Carrier, Max Signal, Noise Level and Average Energy use F0, which rounds to a whole
            // number, so a value of 412.6 prints as 413.
            item = "Carrier: " + results.Carrier.ToString("F0");
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
            item = "Max Signal: " + results.MaxSignal.ToString("F0");
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX_2, y_position, formatNear);
            y_position += textOffset;

            // Signal and Threshold keep two decimals, so they stay comparable on the same row.
            item = "Signal: " + results.Signal.ToString("F2");
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
            item = "Threshold: " + results.Threshold.ToString("F2");
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX_2, y_position, formatNear);
            y_position += textOffset;

            item = "Noise Level: " + results.NoiseLevel.ToString("F0");
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
            item = "Average Energy: " + results.AverageEnergy.ToString("F0");
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX_2, y_position, formatNear);
            y_position += textOffset;

            item = "Gain: " + results.Gain.ToString("F2");
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX, y_position, formatNear);
            // Quality uses the same times-100 scaling as the combo layouts, applied here through
            // ToString("F2") instead of a composite format string.
            item = "Quality: " + (results.Quality * 100).ToString("F2");
            ev.Graphics.DrawString(item, fontRegular, black, headerTextOffsetX_2, y_position, formatNear);
            // The origin moves by fieldBorderHeight, the same height used for the box border, so
            // the next block starts at the box's lower edge.
            ev.Graphics.TranslateTransform(0, fieldBorderHeight);
        }
    }
}
