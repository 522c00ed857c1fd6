/*
 * Renders diagnostic readings and long-range depth parameter sets as bordered text blocks on a
 * printed page. Each method draws a bordered header with a title, then a box of label/value rows
 * laid out in fixed column offsets. After drawing, it shifts the Graphics origin down by exactly
 * the heights it drew, so the next block can start again at local y = 0. The pen, fonts, brush,
 * offsets and border heights are fields shared by every method here. DrawUltrasonicReading picks
 * the ultrasonic layout from the runtime type of the reading's parameters.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Printing;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class DrawLogs
    {
        #region Private Functions

        /// <summary>
        /// Draws a combo velocity reading in three parts: a title header, the parameter block from
        /// DrawVelocityParameters, and a "Results" header over a three-row results box. The two
        /// casts require the reading to hold ComboVelocityParameters and ComboVelocityResults; any
        /// other type throws InvalidCastException.
        /// </summary>
        private void DrawComboVelocityReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
        {
            var par = (ComboVelocityParameters)reading.Parameters;
            var results = (ComboVelocityResults)reading.Results;

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // MonitoringPoint is printed one-based. For a monitor named "M1" with point 0, the
            // title reads "Velocity Reading: M1/mp1".
            var surchargeName = string.Format("{0}/mp{1}", mon.Name, reading.Results.MonitoringPoint + 1);
            DrawString(ev, "Velocity Reading: " + surchargeName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            // The date/time goes on the same header row as the title, at a fixed x of 4.
            DrawString(ev, "Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            // This moves the origin below the header, so the next block draws from y = 0. Without
            // it, the parameter block would overprint the header.
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);

            // The "Results" header below is drawn at y = 0, so it lands under the parameters only
            // if this call moves the origin down by the height it draws.
            DrawVelocityParameters(ev, par);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);
            // The box is drawn before its text so the rows sit inside it. resultsBorderHeight has
            // to be tall enough for the three rows written below.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

            // tempOffsetY is the local y inside the results box. Each finished row adds textOffset
            // to it.
            var tempOffsetY = headerTextOffsetY;

            var s = GetValueString(Units.VelocityLPS, "Velocity", results.Velocity);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            s = GetTemperatureString("Temperature", results.Temperature);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            // Quality is scaled by 100 and shown with two decimals, so 0.8734 prints as "Quality:
            // 87.34".
            s = string.Format("Quality: {0:F2}", results.Quality * 100);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            s = string.Format("Maximum Signal: {0}", results.MaximumSignal);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            s = string.Format("AGC Gain: {0}", results.DacGain);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);

            // The origin moves by the box height, not by tempOffsetY. The next block therefore
            // starts below the box whatever number of rows was written.
            ev.Graphics.TranslateTransform(0f, resultsBorderHeight);
        }

        /// <summary>
        /// Uses the same header and parameter layout as the combo velocity reading. Its results box
        /// uses activateBorderHeight and, after two rows of summary values, lists the gate readings
        /// three to a row. Any other parameter or result type makes the casts throw.
        /// </summary>
        private void DrawComboProfilerVelocityReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
        {
            var par = (ComboProfilerVelocityParameters)reading.Parameters;
            var results = (ComboProfilerVelocityResults)reading.Results;

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            var surchargeName = string.Format("{0}/mp{1}", mon.Name, reading.Results.MonitoringPoint + 1);
            DrawString(ev, "Velocity Reading: " + surchargeName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            DrawString(ev, "Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);

            DrawVelocityParameters(ev, par);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);
            // The box height is fixed before the gates are counted. The rows drawn for
            // results.Gates must fit in activateBorderHeight to stay inside the border.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, activateBorderHeight);

            var tempOffsetY = headerTextOffsetY;

            var s = GetValueString(Units.VelocityLPS, "Velocity", results.Velocity);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            s = GetTemperatureString("Temperature", results.Temperature);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            s = string.Format("AGC Gain: {0}", results.DacGain);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            s = string.Format("Quality: {0:F2}", results.Quality * 100);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            // This starting value is always replaced on the first pass, because cnt starts at 0.
            var offsetX = centerTextOffsetX_3;
            var cnt = 0;
            foreach (var gate in results.Gates)
            {
                // cnt cycles through 0, 1 and 2 to pick the column. With five gates, gates 1–3
                // fill the first gate row and gates 4–5 take columns 1 and 2 of the next row.
                switch (cnt)
                {
                    case 0:
                        offsetX = centerTextOffsetX_1;
                        break;
                    case 1:
                        offsetX = centerTextOffsetX_2;
                        break;
                    case 2:
                        offsetX = centerTextOffsetX_3;
                        break;
                }

                // Each gate shows its depth and its velocity, each formatted with its own unit and
                // the short labels "D" and "V".
                s = string.Format("Gate: {0},{1}",
                                  GetValueString(Units.Depth, "D", gate.Depth),
                                  GetValueString(Units.VelocityLPS, "V", gate.Velocity));
                DrawString(ev, s, fontRegular, black, offsetX, tempOffsetY, formatNear);

                // A new row starts only after the third column is filled. A part-filled last row
                // needs no advance, because the final translate uses the box height.
                if (cnt == 2)
                {
                    tempOffsetY += textOffset;
                    cnt = 0;
                } else
                    cnt++;
            }

            // This must match the activateBorderHeight box drawn above, or the next block will
            // overlap or leave a gap.
            ev.Graphics.TranslateTransform(0f, activateBorderHeight);
        }

        /// <summary>
        /// A downward combo velocity reading uses the same header, parameter block and
        /// resultsBorderHeight box as the plain velocity reading. Velocity sits alone on the first
        /// row, then temperature with quality, then maximum signal with AGC gain. Any other
        /// parameter or result type makes the casts throw.
        /// </summary>
        private void DrawComboDownwardVelocityReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
        {
            var par = (ComboDownwardVelocityParameters)reading.Parameters;
            var results = (ComboDownwardVelocityResults)reading.Results;

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            var surchargeName = string.Format("{0}/mp{1}", mon.Name, reading.Results.MonitoringPoint + 1);
            DrawString(ev, "Velocity Reading: " + surchargeName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            DrawString(ev, "Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);

            DrawVelocityParameters(ev, par);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

            var tempOffsetY = headerTextOffsetY;

            var s = GetValueString(Units.VelocityLPS, "Velocity", results.Velocity);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            s = GetTemperatureString("Temperature", results.Temperature);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            // This multiplies by a double, so Quality 0.5 prints as "Quality: 50.00", the same
            // form as the other layouts.
            s = string.Format("Quality: {0:F2}", results.Quality * 100d);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            s = string.Format("Maximum Signal: {0}", results.MaximumSignal);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            s = string.Format("AGC Gain: {0}", results.DacGain);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);

            ev.Graphics.TranslateTransform(0f, resultsBorderHeight);
        }

        /// <summary>
        /// Routes a reading to the upward or standard ultrasonic layout by the runtime type of its
        /// parameters. If Parameters or Results is null, or the parameters are neither type,
        /// nothing is drawn and the origin is not moved, so the caller's next block starts where
        /// this one would have.
        /// </summary>
        private void DrawUltrasonicReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
        {
            if (reading.Parameters != null && reading.Results != null)
            {
                if (reading.Parameters is ComboUltrasonicParameters)
                    DrawComboUltrasonicReading(ev, mon, reading);
                else if (reading.Parameters is ComboUpwardUltrasonicParameters)
                    DrawComboUpwardUltrasonicReading(ev, mon, reading);
            }
        }

        /// <summary>
        /// Draws a smart depth reading. The results box is always ultraResultsBorderHeight12Pairs
        /// tall, whatever number of depth entries it holds. The casts require
        /// ComboUltrasonicParameters and ComboUltrasonicResults.
        /// </summary>
        private void DrawComboUltrasonicReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
        {
            var par = (ComboUltrasonicParameters)reading.Parameters;
            var results = (ComboUltrasonicResults)reading.Results;

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            var surchargeName = string.Format("{0}/mp{1}", mon.Name, reading.Results.MonitoringPoint + 1);
            DrawString(ev, "Smart Depth Reading For: " + surchargeName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            DrawString(ev, "Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);

            DrawUltrasonicParameters(ev, par);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, ultraResultsBorderHeight12Pairs);

            // When Depths has exactly 1 or 4 entries, only index 0 of each result array is
            // printed, as a two-column summary. Any other length lists one row per entry after an
            // averages row. For example, a length of 2 gives the average row plus rows for entries
            // 0 and 1.
            if (results.Depths.Length == 4 || results.Depths.Length == 1)
            {
                var tempOffsetY = headerTextOffsetY;
                var s = GetValueString(Units.Depth, "Depth", results.Depths[0]);
                DrawString(ev, s, fontRegular, black, headerTextOffsetX, tempOffsetY, formatNear);
                s = GetValueString(Units.Depth, "Range", results.Ranges[0]);
                DrawString(ev, s, fontRegular, black, headerTextOffsetX_3, tempOffsetY, formatNear);
                tempOffsetY += textOffset;

                s = string.Format("Quality: {0:F2}", results.Qualities[0] * 100d);
                DrawString(ev, s, fontRegular, black, headerTextOffsetX, tempOffsetY, formatNear);
                s = GetTemperatureString("Temperature", results.AverageTemperature);
                DrawString(ev, s, fontRegular, black, headerTextOffsetX_3, tempOffsetY, formatNear);
                tempOffsetY += textOffset;

                s = string.Format("Max Signal: {0}", results.MaximumSignal[0]);
                DrawString(ev, s, fontRegular, black, headerTextOffsetX, tempOffsetY, formatNear);
                s = string.Format("AGC Gain: {0}", results.DacGain[0]);
                DrawString(ev, s, fontRegular, black, headerTextOffsetX_3, tempOffsetY, formatNear);

                // The sensor row appears only when both nullable values are set. Format specifier
                // F1 applies to the underlying double, so 2.345 prints as "2.3°".
                if (results.AccelerometerSlope.HasValue && results.AccelerometerRotation.HasValue)
                {
                    tempOffsetY += textOffset;

                    s = String.Format("Sensor Slope: {0:F1}°", results.AccelerometerSlope);
                    DrawString(ev, s, fontRegular, black, headerTextOffsetX_1, tempOffsetY, formatNear);
                    s = String.Format("Sensor Rotation: {0:F1}°", results.AccelerometerRotation);
                    DrawString(ev, s, fontRegular, black, headerTextOffsetX_3, tempOffsetY, formatNear);
                }
            } else
            {
                // In this per-entry layout, the first row shows only the average depth and the
                // average temperature.
                var tempOffsetY = headerTextOffsetY;
                var s = GetValueString(Units.Depth, "Average Depth", results.AverageDepth);
                DrawString(ev, s, fontRegular, black, headerTextOffsetX, tempOffsetY, formatNear);
                s = GetTemperatureString("Temperature", results.AverageTemperature);
                DrawString(ev, s, fontRegular, black, headerTextOffsetX_3, tempOffsetY, formatNear);
                tempOffsetY += textOffset;

                // Depths.Length bounds the loop, but the same i also indexes SelectedPairs,
                // Ranges, Qualities, MaximumSignal and DacGain. Each of those arrays must be at
                // least as long as Depths, or an IndexOutOfRangeException is thrown.
                for (var i = 0; i < results.Depths.Length; i++)
                {
                    // The label is "U" followed by the selected pair value, so a value of 3 gives
                    // "U3".
                    var pair = String.Format("U{0}", results.SelectedPairs[i]);
                    // Each value is converted directly with ApplyFactor and labelled with
                    // GetTitle, which packs a whole entry onto one line. Depth and range show
                    // three decimals and quality two, so a quality of 0.5 prints as "50.00"
                    // followed by the percent title.
                    s = String.Format("{0}: {1:F3} {2}, {3:F3} {4}, {5:F2} {6}, Max Sig {7}, AGC Gain {8}",
                                      pair,
                                      mUnitsInformation.ApplyFactor(results.Depths[i], Units.Depth),
                                      mUnitsInformation.GetTitle(Units.Depth),
                                      mUnitsInformation.ApplyFactor(results.Ranges[i], Units.Depth),
                                      mUnitsInformation.GetTitle(Units.Depth),
                                      results.Qualities[i] * 100d,
                                      mUnitsInformation.GetTitle(Units.Percent),
                                      results.MaximumSignal[i],
                                      results.DacGain[i]);
                    DrawString(ev, s, fontRegular, black, headerTextOffsetX, tempOffsetY, formatNear);
                    tempOffsetY += textOffset;
                }
            }

            // The advance uses the same fixed height as the box above, even when fewer rows were
            // written.
            ev.Graphics.TranslateTransform(0f, ultraResultsBorderHeight12Pairs);
        }

        /// <summary>
        /// Draws an upward ultrasonic reading in a resultsBorderHeight box. It shows measured and
        /// adjusted depth, quality, maximum signal, temperature and AGC gain, plus a fourth row for
        /// sensor slope and rotation when both are known. The casts require
        /// ComboUpwardUltrasonicParameters and ComboUpwardUltrasonicResults.
        /// </summary>
        private void DrawComboUpwardUltrasonicReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
        {
            var par = (ComboUpwardUltrasonicParameters)reading.Parameters;
            var results = (ComboUpwardUltrasonicResults)reading.Results;

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            var surchargeName = string.Format("{0}/mp{1}", mon.Name, reading.Results.MonitoringPoint + 1);
            DrawString(ev, "Upward Ultrasonic Reading For: " + surchargeName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            DrawString(ev, "Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);

            DrawUltrasonicParameters(ev, par);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);

            var tempOffsetY = headerTextOffsetY;

            var s = GetValueString(Units.Depth, "Measured Depth", results.AverageDepth);
            DrawString(ev, s, fontRegular, black, headerTextOffsetX, tempOffsetY, formatNear);
            s = GetValueString(Units.Depth, "Adjusted Depth", results.AdjustedDepth);
            DrawString(ev, s, fontRegular, black, headerTextOffsetX_3, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            s = string.Format("Quality: {0:F2}", results.Quality * 100);
            DrawString(ev, s, fontRegular, black, headerTextOffsetX, tempOffsetY, formatNear);
            s = string.Format("Maximum Signal: {0}", results.MaximumSignal);
            DrawString(ev, s, fontRegular, black, headerTextOffsetX_3, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            s = GetTemperatureString("Temperature", results.AverageTemperature);
            DrawString(ev, s, fontRegular, black, headerTextOffsetX_1, tempOffsetY, formatNear);
            s = string.Format("AGC Gain: {0}", results.DacGain);
            DrawString(ev, s, fontRegular, black, headerTextOffsetX_3, tempOffsetY, formatNear);
            // The row advance happens here, not inside the accelerometer check. The sensor row
            // then lands directly after the third row, and the advance does no harm when that row
            // is skipped, because the final translate uses the box height.
            tempOffsetY += textOffset;

            if (results.AccelerometerSlope.HasValue && results.AccelerometerRotation.HasValue)
            {
                s = String.Format("Sensor Slope: {0:F1}°", results.AccelerometerSlope);
                DrawString(ev, s, fontRegular, black, headerTextOffsetX_1, tempOffsetY, formatNear);
                s = String.Format("Sensor Rotation: {0:F1}°", results.AccelerometerRotation);
                DrawString(ev, s, fontRegular, black, headerTextOffsetX_3, tempOffsetY, formatNear);
            }

            ev.Graphics.TranslateTransform(0f, resultsBorderHeight);
        }

        /// <summary>
        /// Draws the parameter block for a long-range depth device: a header, then a
        /// parametersBorderHeight2 box with five three-column rows and a final channel row. It
        /// takes only the parameters, so it does not depend on any result values.
        /// </summary>
        private void DrawLongRangeDepthParameters(PrintPageEventArgs ev, LongRangeDepthParameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, "Long Range Depth Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);

            // parametersBorderHeight2 must hold the six rows written below. The final translate
            // uses the same height.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight2);

            var tempOffsetY = headerTextOffsetY;

            var str = "Device: Long Range Depth";
            DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            var s = GetValueString(Units.Depth, "Manhole Depth", par.ManholeDepth);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            DrawString(ev, string.Format("Store Data: {0}", par.StoreData), fontRegular, black, centerTextOffsetX_3, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            s = GetValueString(Units.Depth, "Physical Offset", par.PhysicalOffset);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            s = GetValueString(Units.Depth, "Electronic Offset", par.ElectronicOffset);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            s = GetValueString(Units.Depth, "Blanking", par.Blanking);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_3, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            // A Power of 0 prints as "Auto"; any other value prints as its number.
            s = string.Format("Power: {0}", par.Power == 0 ? "Auto" : par.Power.ToString());
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            // The cast to LongRangeWhichTemperature prints the enum member's name. A value with no
            // named member prints as its number.
            DrawString(ev, string.Format("Temperature Sensor: {0}", (LongRangeWhichTemperature)par.TemperatureSensor), fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            s = string.Format("Frequency: {0}", par.Frequency == 0 ? "Auto" : par.Frequency.ToString());
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_3, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            // A GainControl of exactly 840 prints as "Gain Control: Auto". Every other value is
            // formatted in decibel units by GetValueString.
            s = par.GainControl == 840 ? "Gain Control: Auto" : GetValueString(Units.Decibel, "Gain Control", par.GainControl);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            DrawString(ev, string.Format("Disable Capacitance: {0}", par.DisableCapacitance), fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            DrawString(ev, string.Format("Log Capacitance: {0}", par.LogCapacitance), fontRegular, black, centerTextOffsetX_3, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            // N0 rounds to a whole number with group separators before the literal percent sign is
            // added, so 75.6 prints as "76%".
            DrawString(ev, string.Format("Capacitance Threshold: {0:N0}%", par.SurchargeThrehold), fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            // The temperatures here carry the short labels "Mar Temp" and "Sept Temp". The echo
            // variant below spells the months out.
            DrawString(ev, GetTemperatureString("Mar Temp", par.MarchTemperature), fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            DrawString(ev, GetTemperatureString("Sept Temp", par.SeptemberTemperature), fontRegular, black, centerTextOffsetX_3, tempOffsetY, formatNear);
            tempOffsetY += textOffset;
            
            DrawString(ev, string.Format("Channel: {0}", par.Channel), fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);

            // The advance matches the parametersBorderHeight2 box drawn above. Changing one
            // without the other misaligns the next block.
            ev.Graphics.TranslateTransform(0f, parametersBorderHeight2);
        }

        /// <summary>
        /// Draws the echo long-range depth parameters under the same header title, in a
        /// parametersBorderHeight box of four three-column rows and a final pressure-store row. It
        /// has no frequency, capacitance or channel fields, and it adds Unidepth filtering and
        /// pressure store.
        /// </summary>
        private void DrawEchoLongRangeDepthParameters(PrintPageEventArgs ev, EchoLongRangeDepthParameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            DrawString(ev, "Long Range Depth Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);

            // This box uses parametersBorderHeight, not parametersBorderHeight2, because it holds
            // five rows instead of six.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            var tempOffsetY = headerTextOffsetY;

            var str = "Device: Long Range Depth";
            DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            var s = GetValueString(Units.Depth, "Manhole Depth", par.ManholeDepth);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            DrawString(ev, string.Format("Store Data: {0}", par.StoreData), fontRegular, black, centerTextOffsetX_3, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            s = GetValueString(Units.Depth, "Physical Offset", par.PhysicalOffset);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            s = GetValueString(Units.Depth, "Blanking", par.Blanking);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            s = string.Format("Power: {0}", par.Power == 0 ? "Auto" : par.Power.ToString());
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_3, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            DrawString(ev, string.Format("Temperature Sensor: {0}", (LongRangeWhichTemperature)par.TemperatureSensor), fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            s = par.GainControl == 840 ? "Gain Control: Auto" : GetValueString(Units.Decibel, "Gain Control", par.GainControl);
            DrawString(ev, s, fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            // The "Unidepth Filtering Enable" label prints the value of UnidepthHoldLastValue.
            DrawString(ev, string.Format("Unidepth Filtering Enable: {0}", par.UnidepthHoldLastValue), fontRegular, black, centerTextOffsetX_3, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            // Electronic offset is on the fourth row here, not on the second row as in the
            // non-echo layout.
            DrawString(ev, GetValueString(Units.Depth, "Electronic Offset", par.ElectronicOffset), fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);
            DrawString(ev, GetTemperatureString("March Temp", par.MarchTemperature), fontRegular, black, centerTextOffsetX_2, tempOffsetY, formatNear);
            DrawString(ev, GetTemperatureString("September Temp", par.SeptemberTemperature), fontRegular, black, centerTextOffsetX_3, tempOffsetY, formatNear);
            tempOffsetY += textOffset;

            DrawString(ev, string.Format("Pressure Store: {0}", par.PressureStore), fontRegular, black, centerTextOffsetX_1, tempOffsetY, formatNear);

            // The advance must equal the parametersBorderHeight used for the box above, so that
            // the next block begins right under it.
            ev.Graphics.TranslateTransform(0f, parametersBorderHeight);
        }

        #endregion
    }
}
