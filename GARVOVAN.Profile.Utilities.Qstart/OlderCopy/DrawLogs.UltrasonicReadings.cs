/*
 * Prints diagnostic readings onto a page as stacked blocks: a framed header with the location and
 * monitoring point, a parameters block, a "Results" header and a framed results box. Each block
 * draws its rectangle and text at the current origin. It then shifts ev.Graphics down with
 * TranslateTransform by its own height, so blocks are placed by call order alone and the
 * translation adds up across calls. DrawUltrasonicReading and DrawSmartBatReading pick a drawing
 * method from the runtime type of reading.Parameters. All methods share the pen, font, brush,
 * offsets and box heights held as fields of the partial class, and they format values through
 * GetValueString, GetTemperatureString and mUnitsInformation.
 */
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.FileIO;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class DrawLogs
    {
        #region print

        /// <summary>
        /// Draws a velocity reading as a header, a parameters block and a one-row results box, and
        /// leaves the origin moved down past everything it drew. The direct casts below throw
        /// InvalidCastException if the reading carries other parameter or result types.
        /// </summary>
        private void DrawVelocity5kReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            Velocity5kParameters parameters = (Velocity5kParameters)reading.Parameters;
            Velocity5kResults results = (Velocity5kResults)reading.Results;

            // Draw header

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // MonitoringPoint is stored zero-based and printed one-based, so location "A" with
            // MonitoringPoint 0 gives "A/mp1".
            string mp = string.Format("{0}/mp{1}", ((ILif)lif).LocationName, reading.Results.MonitoringPoint + 1);
            ev.Graphics.DrawString("Velocity Reading: " + mp, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            // The date/time shares the header's text line, drawn at the fixed x of 4 with the same
            // headerTextOffsetY.
            ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            // Moving the origin down by the header height lets the next block draw its rectangle
            // at (0, 0) again.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // draw parameters

            DrawVelocityParameters(ev, parameters);

            // draw results

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // The results header is drawn at whatever origin the parameters drawing leaves behind,
            // so its position depends on that call's translation.
            ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // The results frame has the fixed resultsBorderHeight, whatever the text inside it.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);
            float textOffsetY = headerTextOffsetY;
            // mp is reused here to hold the formatted value; GetValueString takes the unit, the
            // label and the raw value.
            mp = this.GetValueString(Units.CentimetersPerSecond, "Raw Velocity", results.Velocity);
            ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
            // The closing translation leaves the origin below the results box for whatever the
            // caller draws next.
            ev.Graphics.TranslateTransform(0, resultsBorderHeight);
        }

        /// <summary>
        /// Sends an ultrasonic reading to the matching drawing method by testing the runtime type
        /// of its parameters, in the order shown. Nothing is drawn, and the transform is not moved,
        /// when Parameters or Results is null or when the type matches none of the three.
        /// </summary>
        private void DrawUltrasonicReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            if (reading.Parameters != null && reading.Results != null)
            {


                if (reading.Parameters is ComboUltrasonicParameters)
                {

                    // Each target method casts Results to its own results type, so the Results
                    // object must pair with the parameter type tested here.
                    DrawComboUltrasonicReading(ev, lif, reading);
                }
                else if (reading.Parameters is ComboUpwardUltrasonicParameters)
                {
                    DrawComboUpwardUltrasonicReading(ev, lif, reading);
                }


                else if (reading.Parameters is Ultrasonic5kParameters)
                    DrawUltrasonic5kReading(ev, lif, reading);
            }
        }

        /// <summary>
        /// Draws a 5k ultrasonic reading: a header, a parameters block, then a results box with an
        /// averages row, a Fahrenheit row and one row for each selected transducer pair.
        /// </summary>
        private void DrawUltrasonic5kReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            Ultrasonic5kParameters parameters = (Ultrasonic5kParameters)reading.Parameters;
            Ultrasonic5kResults results = (Ultrasonic5kResults)reading.Results;

            // Draw header

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            string mp = string.Format("{0}/mp{1}", ((ILif)lif).LocationName, reading.Results.MonitoringPoint + 1);
            ev.Graphics.DrawString("Ultrasonic Reading For: " + mp, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // draw parameters

            DrawUltrasonicParameters(ev, parameters);

            // draw results

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, accuYappResultsBorderHeight);
            float textOffsetY = headerTextOffsetY;
            // The averages row puts depth in the left column and temperature in the column at
            // headerTextOffsetX_3.
            mp = this.GetValueString(Units.Centimeter, "Average Depth", results.AverageDepth);
            ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
            mp = this.GetTemperatureString("Average Temperature", results.AverageTemperature, false);
            ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;

            // TemperatureF is printed as stored, to two decimals. It does not go through the unit
            // conversion used for the other temperatures.
            ev.Graphics.DrawString(" Temperature F: " + results.TemperatureF.ToString("F2"), fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
            textOffsetY += textOffset;

            // The loop runs over SelectedPairs and reads Depths, Ranges and Qualities at the same
            // index. Each of them must therefore hold at least SelectedPairs.Length entries, or an
            // IndexOutOfRangeException is thrown. An empty SelectedPairs prints only the two rows
            // above.
            for (int i = 0; i < results.SelectedPairs.Length; i++)
            {
                // Row labels use the pair number itself, so SelectedPairs {2, 5} gives rows
                // starting "U2" and "U5".
                string UNum = "U" + results.SelectedPairs[i].ToString();

                mp = this.GetValueString(Units.Centimeter, UNum + " Depth", results.Depths[i]);
                ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);

                mp = this.GetValueString(Units.Centimeter, UNum + " Range", results.Ranges[i]);
                ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);

                // Qualities are fractions scaled to percent, so 0.8734 prints as "87.34".
                float quality = results.Qualities[i] * 100;
                ev.Graphics.DrawString(UNum + " Quality: " + quality.ToString("F2"), fontRegular, black, headerTextOffsetX_5, textOffsetY, formatNear);

                // Each pair row moves down by textOffset. The frame drawn above keeps its fixed
                // accuYappResultsBorderHeight, whatever the number of pairs.
                textOffsetY += textOffset;
            }
            // Translating by the fixed frame height puts the next block below the frame, not below
            // the last row.
            ev.Graphics.TranslateTransform(0, accuYappResultsBorderHeight);
        }

        /// <summary>
        /// Draws a combo (smart depth) reading, also used by DrawSmartBatReading for combo
        /// parameters. The results box switches between a compact single-result layout and a
        /// per-pair list, chosen by how many depths came back.
        /// </summary>
        private void DrawComboUltrasonicReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            ComboUltrasonicParameters parameters = (ComboUltrasonicParameters)reading.Parameters;
            ComboUltrasonicResults results = (ComboUltrasonicResults)reading.Results;

            // Draw header

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            string mp = string.Format("{0}/mp{1}", ((ILif)lif).LocationName, reading.Results.MonitoringPoint + 1);
            ev.Graphics.DrawString("Smart Depth Reading For: " + mp, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // draw parameters

            DrawUltrasonicParameters(ev, parameters);

            // draw results

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // The frame always uses the 12-pair height, in both layouts.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, ultraResultsBorderHeight12Pairs);
            
            // A length of 4 or 1 selects the compact layout, which reads only index 0 of each
            // array. Any other length, including 0 or 12, selects the per-pair list.
            if (results.Depths.Length == 4 || results.Depths.Length == 1)
            {
                // all pairs to boost resolution were successful
                float textOffsetY = headerTextOffsetY;

                mp = this.GetValueString(Units.Centimeter, "Depth", results.Depths[0]);
                ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
                mp = this.GetValueString(Units.Centimeter, "Range", results.Ranges[0]);
                ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);
                textOffsetY += textOffset;

                // Multiplying by 100d makes the percentage a double formatted to two decimals, so
                // 0.912 prints as "Quality: 91.20".
                mp = string.Format("Quality: {0:F2}", results.Qualities[0] * 100d);
                ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
                mp = this.GetTemperatureString("Temperature", results.AverageTemperature);
                ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);
                textOffsetY += textOffset;

                // MaximumSignal and DacGain are arrays in this result type and are read at index
                // 0, like Depths.
                mp = string.Format("Max Signal: {0}", results.MaximumSignal[0]);
                ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
                mp = string.Format("AGC Gain: {0}", results.DacGain[0]);
                ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);
            }
            else
            {
                // at least one pair boost resolution failed. Draw 12 pair resuls

                float textOffsetY = headerTextOffsetY;
                // The per-pair layout opens with the average depth and temperature on one row
                // before the pairs are listed.
                mp = this.GetValueString(Units.Centimeter, "Average Depth", results.AverageDepth);
                ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
                mp = this.GetTemperatureString("Temperature", results.AverageTemperature);
                ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);
                textOffsetY += textOffset;

                // Every array below is read at index i up to Depths.Length, so SelectedPairs,
                // Ranges, Qualities, MaximumSignal and DacGain must be at least that long. With 12
                // depths, this prints 12 rows under the averages row.
                for (int i = 0; i < results.Depths.Length; i++)
                {
                    string uPair = string.Format("U{0}", results.SelectedPairs[i]);

                    // The row is built inline instead of through GetValueString. ApplyFactor
                    // converts each centimetre value to the display unit and GetTitle supplies the
                    // unit label. Depth and range show three decimals and quality shows two as a
                    // percentage, so pair 3 with quality 0.5 prints "U3: ..., 50.00" followed by
                    // the percentage title, then the signal and gain.
                    mp = string.Format("{0}: {1:F3} {2}, {3:F3} {4}, {5:F2} {6}, Max Sig {7}, AGC Gain {8}",
                        uPair,
                        mUnitsInformation.ApplyFactor(results.Depths[i], Units.Centimeter),
                        mUnitsInformation.GetTitle(Units.Centimeter),
                        mUnitsInformation.ApplyFactor(results.Ranges[i], Units.Centimeter),
                        mUnitsInformation.GetTitle(Units.Centimeter),
                        results.Qualities[i] * 100d,
                        mUnitsInformation.GetTitle(Units.Percentage),
                        results.MaximumSignal[i],
                        results.DacGain[i]);

                    // The whole pair row is one string drawn from the left column, so long rows
                    // are not split into columns.
                    ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
                    
                    textOffsetY += textOffset;
                }
            }
            ev.Graphics.TranslateTransform(0, ultraResultsBorderHeight12Pairs);
        }

        /// <summary>
        /// Draws an upward-looking ultrasonic reading: a header, a parameters block, and a results
        /// box with depths, quality, signal, temperature and gain. A row of sensor slope and
        /// rotation is added when that data is present.
        /// </summary>
        private void DrawComboUpwardUltrasonicReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            ComboUpwardUltrasonicParameters parameters = (ComboUpwardUltrasonicParameters)reading.Parameters;
            ComboUpwardUltrasonicResults results = (ComboUpwardUltrasonicResults)reading.Results;

            // Draw header

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            string mp = string.Format("{0}/mp{1}", ((ILif)lif).LocationName, reading.Results.MonitoringPoint + 1);
            ev.Graphics.DrawString("Upward Ultrasonic Reading For: " + mp, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // draw parameters

            DrawUltrasonicParameters(ev, parameters);

            // draw results

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);
            float textOffsetY = headerTextOffsetY;
            // "Measured Depth" shows AverageDepth, printed next to AdjustedDepth for comparison.
            mp = this.GetValueString(Units.Centimeter, "Measured Depth", results.AverageDepth);
            ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
            mp = this.GetValueString(Units.Centimeter, "Adjusted Depth", results.AdjustedDepth);
            ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;

            // Quality, MaximumSignal and DacGain are single values here, unlike the arrays of the
            // combo results.
            mp = string.Format("Quality: {0:F2}", results.Quality * 100);
            ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
            mp = string.Format("Maximum Signal: {0}", results.MaximumSignal);
            ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;

            mp = this.GetTemperatureString("Temperature", results.AverageTemperature);
            // Temperature is placed at headerTextOffsetX_1 instead of headerTextOffsetX, and the
            // tilt row below uses the same column.
            ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_1, textOffsetY, formatNear);
            mp = string.Format("AGC Gain: {0}", results.DacGain);
            ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;
            
            // checking null to see if slope and rotation data are valid. 
            if (results.AccelerometerSlope != null)
            {
                // The tilt row is printed only when both slope and rotation are non-null. If
                // either is missing, the row stays blank but the box keeps its full
                // resultsBorderHeight.
                if (results.AccelerometerRotation != null)
                {
                    // The F1 format prints one decimal, so a slope of 2.36 prints as "Sensor
                    // Slope: 2.4°".
                    mp = string.Format("Sensor Slope: {0:F1}°", results.AccelerometerSlope);
                    ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_1, textOffsetY, formatNear);
                    mp = string.Format("Sensor Rotation: {0:F1}°", results.AccelerometerRotation);
                    ev.Graphics.DrawString(mp, fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);                   
                }
            }

            ev.Graphics.TranslateTransform(0, resultsBorderHeight);
        }

        /// <summary>
        /// Draws a Smart Bat reading for SmartBatX6 parameters, or hands combo parameters to
        /// DrawComboUltrasonicReading. Nothing is drawn when Parameters or Results is null or of
        /// any other type.
        /// </summary>
        private void DrawSmartBatReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            if (reading.Parameters != null && reading.Results != null)
            {
                // mp is declared outside the branches and reused for the header text and the
                // temperature labels.
                string mp = null;
                if (reading.Parameters is SmartBatX6Parameters)
                {
                    SmartBatX6Parameters parameters = (SmartBatX6Parameters)reading.Parameters;
                    SmartBatX6Results results = (SmartBatX6Results)reading.Results;

                    // Draw header

                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                    mp = string.Format("{0}/mp{1}", ((ILif)lif).LocationName, reading.Results.MonitoringPoint + 1);
                    ev.Graphics.DrawString("Smart Bat Reading For: " + mp, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                    ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
                    ev.Graphics.TranslateTransform(0, headerBorderHeight);

                    // draw parameters

                    DrawSmartBatParameters(ev, parameters);

                    // draw results

                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                    ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                    ev.Graphics.TranslateTransform(0, headerBorderHeight);


                    // The frame height is kept in one local so that the rectangle and the closing
                    // translation always use the same value.
                    float border = ultraResultsBorderHeight;

                    ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, border);
                    float textOffsetY = headerTextOffsetY;
                    // Depth and unadjusted range are scaled by the depthFactor field instead of
                    // GetValueString, and printed with no unit label. For example, a depth of 100
                    // with a depthFactor of 0.5 prints "Depth: 50.00".
                    float value = results.Depth * depthFactor;
                    ev.Graphics.DrawString("Depth: " + value.ToString("F2"), fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
                    value = results.UnadjustedRange * depthFactor;
                    ev.Graphics.DrawString("Unadj Range: " + value.ToString("F2"), fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);
                    textOffsetY += textOffset;

                    // The standard deviation is printed as stored, without the depthFactor scaling
                    // used for depth and range.
                    value = results.StandardDeviation;
                    ev.Graphics.DrawString("Std Dev: " + value.ToString("F2"), fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
                    value = results.Quality * 100f;
                    // Quality is a fraction scaled to percent, so 0.75 prints as "Quality: 75.00".
                    ev.Graphics.DrawString("Quality: " + value.ToString("F2"), fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);
                    textOffsetY += textOffset;

                    // Both temperature labels come from one resource string through
                    // ComboBoxHelper, entry 1 for the first sensor and entry 2 for the second.
                    // Editing that resource changes the printed labels.
                    mp = ComboBoxHelper.GetComboBoxPairsString (mUserControlsResourceManager.GetString("strUltrasonicTemperatures"), 1) + ": ";
                    // ApplyFactor converts each sensor temperature into the display unit before it
                    // is formatted to two decimals.
                    value = mUnitsInformation.ApplyFactor(results.Temperature1, Units.FahrenheitTemp);
                    ev.Graphics.DrawString(mp + value.ToString("F2"), fontRegular, black, headerTextOffsetX, textOffsetY, formatNear);
                    mp = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strUltrasonicTemperatures"), 2) + ": ";
                    value = mUnitsInformation.ApplyFactor(results.Temperature2, Units.FahrenheitTemp);
                    ev.Graphics.DrawString(mp + value.ToString("F2"), fontRegular, black, headerTextOffsetX_3, textOffsetY, formatNear);
                    textOffsetY += textOffset;

                    // Translating by the same local border keeps the next block flush with the
                    // bottom of this frame.
                    ev.Graphics.TranslateTransform(0, border);
                }
                else if (reading.Parameters is ComboUltrasonicParameters)
                {
                    // Combo parameters are printed in the combo layout, which carries its own
                    // "Smart Depth Reading For" header.
                    DrawComboUltrasonicReading(ev, lif, reading);
                }

            }
        }

        /// <summary>
        /// Draws a long-range depth parameters block: a titled header, then a frame holding a grid
        /// of three columns (centerTextOffsetX_1 to _3) and six rows. It then moves the origin
        /// below that frame by parametersBorderHeight2.
        /// </summary>
        private void DrawLongRangeDepthParameters(PrintPageEventArgs ev, LongRangeDepthParameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Long Range Depth Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight2);
            float textOffsetY = headerTextOffsetY;

            string mp = "Device: Long Range Depth";
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_1, textOffsetY, formatNear);    
            
            mp = this.GetValueString(Units.Centimeter, "Manhole Depth", par.ManholeDepth);
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_2, textOffsetY, formatNear);  
            // Boolean settings print as "True" or "False" through string.Format.
            ev.Graphics.DrawString(string.Format("Store Data: {0}", par.StoreData), fontRegular, black, centerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;

            mp = this.GetValueString(Units.Centimeter, "Physical Offset", par.PhysicalOffset);
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_1, textOffsetY, formatNear);
            mp = this.GetValueString(Units.Centimeter, "Electronic Offset", par.ElectronicOffset);
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_2, textOffsetY, formatNear);
            mp = this.GetValueString(Units.Centimeter, "Blanking", par.Blanking);
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;


            // A power of 0 prints as "Auto"; any other value prints as its number.
            mp = string.Format("Power: {0}", par.Power == 0 ? "Auto" : par.Power.ToString());
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_1, textOffsetY, formatNear);
            // Casting to LongRangeWhichTemperature prints the enum member's name, or the bare
            // number when no member has that value.
            ev.Graphics.DrawString(string.Format("Temperature Sensor: {0}", (LongRangeWhichTemperature)par.TemperatureSensor), fontRegular, black, centerTextOffsetX_2, textOffsetY, formatNear);

            // Frequency follows the same rule: 0 prints as "Auto".
            mp = string.Format("Frequency: {0}", par.Frequency == 0 ? "Auto" : par.Frequency.ToString());
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;

            // A gain of exactly 840 prints as "Gain Control: Auto"; any other value goes through
            // GetValueString in decibels.
            mp = par.GainControl == 840 ? "Gain Control: Auto" : this.GetValueString(Units.Decibel, "Gain Control", par.GainControl);
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_1, textOffsetY, formatNear);
            ev.Graphics.DrawString(string.Format("Disable Capacitance: {0}", par.DisableCapacitance), fontRegular, black, centerTextOffsetX_2, textOffsetY, formatNear);
            ev.Graphics.DrawString(string.Format("Log Capacitance: {0}", par.LogCapacitance), fontRegular, black, centerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;

            // The N0 format prints no decimals, rounding any fractional part of SurchargeThrehold
            // before the percent sign.
            ev.Graphics.DrawString(string.Format("Capacitance Threshold: {0:N0}%", par.SurchargeThrehold), fontRegular, black, centerTextOffsetX_1, textOffsetY, formatNear);
            // The two seasonal temperature settings go through GetTemperatureString so they follow
            // the same unit handling as other temperatures.
            ev.Graphics.DrawString(this.GetTemperatureString("Mar Temp", par.MarchTemperature), fontRegular, black, centerTextOffsetX_2, textOffsetY, formatNear);
            ev.Graphics.DrawString(this.GetTemperatureString("Sept Temp", par.SeptemberTemperature), fontRegular, black, centerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;

            // Channel sits alone in the first column of the sixth row.
            ev.Graphics.DrawString(string.Format("Channel: {0}", par.Channel), fontRegular, black, centerTextOffsetX_1, textOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, parametersBorderHeight2);
        }

        /// <summary>
        /// Draws the echo variant of the long-range parameters. It uses the same header and
        /// three-column grid, but has five rows, a different set of fields, and sizes its frame and
        /// translation with parametersBorderHeight.
        /// </summary>
        private void DrawEchoLongRangeDepthParameters(PrintPageEventArgs ev, EchoLongRangeDepthParameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Long Range Depth Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);
            float textOffsetY = headerTextOffsetY;

            string mp = "Device: Long Range Depth";
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_1, textOffsetY, formatNear);

            mp = this.GetValueString(Units.Centimeter, "Manhole Depth", par.ManholeDepth);
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_2, textOffsetY, formatNear);
            ev.Graphics.DrawString(string.Format("Store Data: {0}", par.StoreData), fontRegular, black, centerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;

            mp = this.GetValueString(Units.Centimeter, "Physical Offset", par.PhysicalOffset);
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_1, textOffsetY, formatNear);
            // On this row, Blanking takes the second column and Power the third, unlike the
            // long-range layout.
            mp = this.GetValueString(Units.Centimeter, "Blanking", par.Blanking);
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_2, textOffsetY, formatNear);

            // A power of 0 prints as "Auto"; any other value prints as its number.
            mp = string.Format("Power: {0}", par.Power == 0 ? "Auto" : par.Power.ToString());
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;


            // The enum cast prints a member name, or the bare number when no member matches.
            ev.Graphics.DrawString(string.Format("Temperature Sensor: {0}", (LongRangeWhichTemperature)par.TemperatureSensor), fontRegular, black, centerTextOffsetX_1, textOffsetY, formatNear);

            // A gain of exactly 840 prints as "Auto"; other values print in decibels.
            mp = par.GainControl == 840 ? "Gain Control: Auto" : this.GetValueString(Units.Decibel, "Gain Control", par.GainControl);
            ev.Graphics.DrawString(mp, fontRegular, black, centerTextOffsetX_2, textOffsetY, formatNear);

            // The value printed under this label is UnidepthHoldLastValue, shown as "True" or
            // "False".
            ev.Graphics.DrawString(string.Format("Unidepth Filtering Enable: {0}", par.UnidepthHoldLastValue), fontRegular, black, centerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;

            // Electronic Offset and the two seasonal temperatures share the fourth row here.
            ev.Graphics.DrawString(this.GetValueString(Units.Centimeter, "Electronic Offset", par.ElectronicOffset), fontRegular, black, centerTextOffsetX_1, textOffsetY, formatNear);
            ev.Graphics.DrawString(this.GetTemperatureString("March Temp", par.MarchTemperature), fontRegular, black, centerTextOffsetX_2, textOffsetY, formatNear);
            ev.Graphics.DrawString(this.GetTemperatureString("September Temp", par.SeptemberTemperature), fontRegular, black, centerTextOffsetX_3, textOffsetY, formatNear);
            textOffsetY += textOffset;

            // Pressure Store sits alone on the last row.
            ev.Graphics.DrawString(string.Format("Pressure Store: {0}", par.PressureStore), fontRegular, black, centerTextOffsetX_1, textOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }
        #endregion
    }
}
