/*
 * Prints collect-log details, parameter blocks, firing-result tables and firmware-download entries
 * onto a PrintPageEventArgs page, as part of the partial DrawLogs class. Section methods draw a
 * bordered header box and call TranslateTransform to move the graphics origin below it. They then
 * draw a body box and its text rows, and translate again so the next section starts underneath.
 * Smaller helpers only write text lines at a given column and y inside a body the caller has
 * already laid out. Dispatchers pick which of one or two monitoring points to print and which
 * parameters object feeds each, while fonts, brushes, offsets and scale factors come from shared
 * class fields.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Logs;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class DrawLogs
    {
        #region Gateway

        /// <summary>
        /// Prints the pressure offset for up to two pressure points in one column, starting at
        /// headerTextOffsetY. Point 2 goes two text rows below point 1 when point 1 was printed;
        /// otherwise point 2 takes the first row. Each offset comes from the saved parameters
        /// object when present and falls back to the Pressure5k configuration. It starts at 0 when
        /// neither source is set.
        /// </summary>
        void DrawGatewayCollectPressureInfo(PrintPageEventArgs ev, CollectLog log, float column)
        {
            float offset = 0.0F;
            float y = headerTextOffsetY;

            if (log.PressureResults != null)
            {
                // The cast requires the stored parameters to be Pressure5kParameters; any other
                // runtime type throws InvalidCastException.
                if (log.PressureParameters != null)
                    offset = ((Pressure5kParameters)log.PressureParameters).DepthOffset;
                else if (log.Pressure5k != null)
                    offset = log.Pressure5k.DepthOffset;

                // monPt 0 makes the helper label this line "Pressure1 Offset".
                DrawGatewayCollectPressureInfo(ev, 0, log.PressureResults, offset, column, y);
                // The helper writes one line but y moves two rows, so point 2's line lands one
                // blank row lower than point 1's.
                y += 2 * textOffset;
            }

            if (log.PressureResults_2 != null)
            {
                if (log.PressureParameters2 != null)
                    offset = ((Pressure5kParameters)log.PressureParameters2).DepthOffset;
                else if (log.Pressure5k_2 != null)
                    offset = log.Pressure5k_2.DepthOffset;

                // monPt 1 labels this line "Pressure2 Offset".
                DrawGatewayCollectPressureInfo(ev, 1, log.PressureResults_2, offset, column, y);
            }
        }

        /// <summary>
        /// Prints X6 ultrasonic details for up to two monitoring points. With both result sets,
        /// point 1 uses column centerTextOffsetX_1 and point 2 uses centerTextOffsetX_2. If only
        /// the second set exists, it moves into the first column but keeps its "Ultra2" labels
        /// because monPt stays 1. Saved parameters cast to UltrasonicX6Parameters take priority
        /// over UltraX6 / UltraX6_2.
        /// </summary>
        void DrawLegacyCollectUltrasonicInfo(PrintPageEventArgs ev, CollectLog log)
        {
            if (log.UltrasonicResults != null)
            {
                // Both the results and the saved parameters are cast to the X6 types, so other
                // runtime types throw InvalidCastException.
                DrawCollectUltrasonicInfo(ev, 0, (UltrasonicX6Results)log.UltrasonicResults,
                    log.UltrasonicParameters != null ? (UltrasonicX6Parameters)log.UltrasonicParameters : log.UltraX6,
                    centerTextOffsetX_1, depthFactor);

                // The second point is only considered here when the first exists, so it takes the
                // second column.
                if (log.UltrasonicResults_2 != null)
                    DrawCollectUltrasonicInfo(ev, 1, (UltrasonicX6Results)log.UltrasonicResults_2,
                        (log.UltrasonicParameters2 != null) ? (UltrasonicX6Parameters)log.UltrasonicParameters2 : log.UltraX6_2,
                        centerTextOffsetX_2, depthFactor);
            }
            else if (log.UltrasonicResults_2 != null)
            {
                // Only the second point exists, so it is drawn in the first column to avoid
                // leaving that column empty.
                DrawCollectUltrasonicInfo(ev, 1, (UltrasonicX6Results)log.UltrasonicResults_2,
                    (log.UltrasonicParameters2 != null) ? (UltrasonicX6Parameters)log.UltrasonicParameters2 : log.UltraX6_2,
                    centerTextOffsetX_1, depthFactor);
            }
        }

        /// <summary>
        /// Same column placement as the X6 dispatcher, but results and parameters are cast to the
        /// 5k types. Ultra5k / Ultra5k_2 are the fallback when no saved parameters exist.
        /// </summary>
        void DrawFlowSharkCollectUltrasonicInfo(PrintPageEventArgs ev, CollectLog log)
        {
            if (log.UltrasonicResults != null)
            {
                // This resolves to the 5k overload of DrawCollectUltrasonicInfo, which reads res
                // without a null check, so the outer test guards it.
                DrawCollectUltrasonicInfo(ev, 0, (Ultrasonic5kResults)log.UltrasonicResults,
                    log.UltrasonicParameters != null ? (Ultrasonic5kParameters)log.UltrasonicParameters : log.Ultra5k,
                    centerTextOffsetX_1, depthFactor);

                if (log.UltrasonicResults_2 != null)
                    DrawCollectUltrasonicInfo(ev, 1, (Ultrasonic5kResults)log.UltrasonicResults_2,
                        (log.UltrasonicParameters2 != null) ? (Ultrasonic5kParameters)log.UltrasonicParameters2 : log.Ultra5k_2,
                        centerTextOffsetX_2, depthFactor);
            }
            else if (log.UltrasonicResults_2 != null)
            {
                DrawCollectUltrasonicInfo(ev, 1, (Ultrasonic5kResults)log.UltrasonicResults_2,
                    (log.UltrasonicParameters2 != null) ? (Ultrasonic5kParameters)log.UltrasonicParameters2 : log.Ultra5k_2,
                    centerTextOffsetX_1, depthFactor);
            }
        }

        /// <summary>
        /// Has the same body as DrawFlowSharkCollectUltrasonicInfo: it uses 5k casts, column 1 for
        /// the first point present, and column 2 for point 2 when both exist.
        /// </summary>
        void DrawGatewayCollectUltrasonicInfo(PrintPageEventArgs ev, CollectLog log)
        {
            if (log.UltrasonicResults != null)
            {
                DrawCollectUltrasonicInfo(ev, 0, (Ultrasonic5kResults)log.UltrasonicResults,
                    log.UltrasonicParameters != null ? (Ultrasonic5kParameters)log.UltrasonicParameters : log.Ultra5k,
                    centerTextOffsetX_1, depthFactor);

                if (log.UltrasonicResults_2 != null)
                    DrawCollectUltrasonicInfo(ev, 1, (Ultrasonic5kResults)log.UltrasonicResults_2,
                        (log.UltrasonicParameters2 != null) ? (Ultrasonic5kParameters)log.UltrasonicParameters2 : log.Ultra5k_2,
                        centerTextOffsetX_2, depthFactor);
            }
            else if (log.UltrasonicResults_2 != null)
            {
                // A lone second point moves to centerTextOffsetX_1 but is still labelled "Ultra2".
                DrawCollectUltrasonicInfo(ev, 1, (Ultrasonic5kResults)log.UltrasonicResults_2,
                    (log.UltrasonicParameters2 != null) ? (Ultrasonic5kParameters)log.UltrasonicParameters2 : log.Ultra5k_2,
                    centerTextOffsetX_1, depthFactor);
            }
        }

        #region Triton

        /// <summary>
        /// Writes one "Pressure Offset N" line at centerTextOffsetX_1, with N equal to monPt + 1.
        /// It advances the caller's y through ref, so successive helpers stack their lines. Null
        /// parameters print nothing and leave y unchanged.
        /// </summary>
        void DrawTritonCollectPressureInfo(PrintPageEventArgs ev, short monPt, ComboPressureParameters par, ref float y)
        {
            if (par == null)
                return;

            // pressure offset
            string text = GetValueString(Units.NONE, String.Format("Pressure Offset {0}", monPt + 1), par.ElectronicOffset);
            ev.Graphics.DrawString(text, fontRegular, black, centerTextOffsetX_1, y, formatNear);
            y += textOffset;
        }

        #endregion

        #region FlowShark

        /// <summary>
        /// Writes two rows for one pressure point in the given column: the offset, then the sensor
        /// temperature from res. For example, monPt 0 prints "Pressure1 Offset" and "Pressure1
        /// Temp". y is passed by value, so the caller's position does not move, and res must be
        /// non-null because res.Temperature is read.
        /// </summary>
        void DrawFlowSharkCollectPressureInfo(PrintPageEventArgs ev, short monPt,
            PressureResults res, float offset, float column, float y)
        {
            string name = String.Format("Pressure{0}", monPt + 1);

            // electronic offset
            string text = GetValueString(Units.NONE, name + " Offset", offset);
            ev.Graphics.DrawString(text, fontRegular, black, column, y, formatNear);
            y += textOffset;

            // pressure temperature
            text = GetTemperatureString(name + " Temp", res.Temperature);
            ev.Graphics.DrawString(text, fontRegular, black, column, y, formatNear);
        }

        #endregion

        #endregion

        #region Legacy

        /// <summary>
        /// Writes a single "PressureN Offset" line for one point at the given column and y; the
        /// caller handles row spacing.
        /// </summary>
        void DrawGatewayCollectPressureInfo(PrintPageEventArgs ev, short monPt,
            PressureResults res, float offset, float column, float y)
        {
            string name = String.Format("Pressure{0}", monPt + 1);

            // electronic offset
            string text = GetValueString(Units.NONE, name + " Offset", offset);
            ev.Graphics.DrawString(text, fontRegular, black, column, y, formatNear);
        }

        /// <summary>
        /// Same two-row layout as the FlowShark pressure helper: the offset first, then
        /// res.Temperature one textOffset lower. res must be non-null.
        /// </summary>
        void DrawLegacyCollectPressureInfo(PrintPageEventArgs ev, short monPt,
            PressureResults res, float offset, float column, float y)
        {
            string name = String.Format("Pressure{0}", monPt + 1);
            
            // electronic offset
            string text = GetValueString(Units.NONE, name +" Offset", offset);
            ev.Graphics.DrawString(text, fontRegular, black, column, y, formatNear);
            y += textOffset;

            // pressure temperature
            text = GetTemperatureString(name + " Temp", res.Temperature);
            ev.Graphics.DrawString(text, fontRegular, black, column, y, formatNear);
        }

        #endregion

        #region Analog Parameters

        /// <summary>
        /// Draws a titled header box and shifts the origin down by headerBorderHeight. It then
        /// draws a parametersBorderHeight body holding three rows in two columns (headerTextOffsetX
        /// and headerTextOffsetX_2), and shifts the origin below the body. Min value, max value and
        /// min input are formatted with the units returned by par.GetAnalogInputUnits().
        /// </summary>
        void DrawAnalogInputParameters(PrintPageEventArgs ev, AnalogIn5kParameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Analog Input Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            // From here on, coordinates are relative to the top of the body box, so the body
            // rectangle at (0,0) sits directly under the header.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            // Row text starts at the same inset used for the header title, now measured from the
            // body's top edge.
            float y = headerTextOffsetY;

            string text = "Entity: " + par.GetAnalogInputEntity();
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX, y, formatNear);

            text = String.Format("Number: {0}", par.Number);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX_2, y, formatNear);
            y += textOffset;

            text = mUnitsInformation.GetValueString(par.GetAnalogInputUnits(), "Min Value", par.MinimumValue);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX, y, formatNear);

            text = mUnitsInformation.GetValueString(par.GetAnalogInputUnits(), "Max Value", par.MaximumValue);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX_2, y, formatNear);
            y += textOffset;

            text = mUnitsInformation.GetValueString(par.GetAnalogInputUnits(), "Min Input", par.MinimumInput);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX, y, formatNear);

            text = String.Format("Resistor Value: {0}", par.ResistorValue);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX_2, y, formatNear);

            // Leaves the origin below this section; later sections draw at (0,0) and would overlap
            // this block without the move.
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }

        /// <summary>
        /// The X6 variant puts par.Number in the title instead of a "Number" field. Its rows are
        /// entity and store-data flag, min and max scale in the input's units, and input type. It
        /// uses the same header/body translate sequence as the 5k overload.
        /// </summary>
        void DrawAnalogInputParameters(PrintPageEventArgs ev, AnalogInputX6Parameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString(String.Format("Analog Input {0} Parameters", par.Number), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            float y = headerTextOffsetY;

            string text = "Entity: " + par.GetAnalogInputEntity();
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX, y, formatNear);

            text = String.Format("Store Data: {0}", par.StoreData);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX_2, y, formatNear);
            y += textOffset;

            // MinimumScale and MaximumScale are shown under the "Min Value" / "Max Value" labels,
            // matching the wording of the 5k block.
            text = mUnitsInformation.GetValueString(par.GetAnalogInputUnits(), "Min Value", par.MinimumScale);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX, y, formatNear);

            text = mUnitsInformation.GetValueString(par.GetAnalogInputUnits(), "Max Value", par.MaximumScale);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX_2, y, formatNear);
            y += textOffset;

            text = String.Format("Input Type: {0}", par.GetAnalogInputType());
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX, y, formatNear);

            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }

        /// <summary>
        /// Prints an analog output block: entity and number, min and max values, manual enable and
        /// manual value, and hold-on-error. The layout is a header box followed by a body box, with
        /// the origin left below the body.
        /// </summary>
        void DrawAnalogOutputParameters(PrintPageEventArgs ev, AnalogOut5kParameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Analog Output Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            float y = headerTextOffsetY;

            // Entity is cast to SystemVariable so it formats through the enum's ToString and can
            // be passed to the units lookup.
            SystemVariable entity = (SystemVariable)par.Entity;
            string text = String.Format("Entity: {0}", entity);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX, y, formatNear);

            text = String.Format("Number: {0}", par.Number);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX_2, y, formatNear);
            y += textOffset;

            // One units lookup serves the min, max and manual values, so all three share the
            // entity's units.
            Units units = mUnitsInformation.GetUnitsType(entity);

            text = mUnitsInformation.GetValueString(units, "Min Value", par.MinimumValue);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX, y, formatNear);

            text = mUnitsInformation.GetValueString(units, "Max Value", par.MaximumValue);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX_2, y, formatNear);
            y += textOffset;

            text = String.Format("Manual Enable: {0}", par.ManualEnable);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX, y, formatNear);

            text = mUnitsInformation.GetValueString(units, "Manual Value", par.ManualValue);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX_2, y, formatNear);
            y += textOffset;

            text = String.Format("Hold On Error: {0}", par.HoldOnError);
            ev.Graphics.DrawString(text, fontRegular, black, headerTextOffsetX, y, formatNear);

            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }

        #endregion

        #region Collect

        /// <summary>
        /// Prints X6 ultrasonic details in one column, starting at the top of the body on every
        /// call. Null results print nothing. Only element 0 of Temperatures and Temperatures2 is
        /// shown. Without parameters, only those two temperature lines appear. With parameters, the
        /// selected temperature sensor, the physical offset and one offset line per selected pair
        /// follow.
        /// </summary>
        void DrawCollectUltrasonicInfo(PrintPageEventArgs ev, short monPt,
            UltrasonicX6Results res, UltrasonicX6Parameters par, float column, float depthFactor)
        {
            if (res == null)
                return;

            float y = headerTextOffsetY;
            string name = String.Format("Ultra{0}", monPt + 1);

            // ultrasonic temperatures
            string text = GetTemperatureString(name + " Temp 1", res.Temperatures[0]);
            ev.Graphics.DrawString(text, fontRegular, black, column, y, formatNear);
            y += textOffset;

            text = GetTemperatureString(name + " Temp 2", res.Temperatures2[0]);
            ev.Graphics.DrawString(text, fontRegular, black, column, y, formatNear);
            y += textOffset;

            if (par != null)
            {
                // selected temperature sensor
                text = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strUltrasonicTemperatures"), par.TemperatureSensor);
                ev.Graphics.DrawString(name + " Selected Temp: " + text, fontRegular, black, column, y, formatNear);
                y += textOffset;

                // physical offset
                text = GetValueString(Units.NONE, name + " P.O.", par.PhysicalOffset);
                ev.Graphics.DrawString(text, fontRegular, black, column, y, formatNear);
                y += textOffset;

                // electronic offsets of the selected pairs
                for (int index = 0; index < par.SelectedPairs.Length; index++)
                {
                    // For example, pair 7 on monPt 1 builds "U7-2", printed as "U7-2 Offset".
                    string pairName = "U" + par.SelectedPairs[index].ToString();
                    pairName += String.Format("-{0}", monPt + 1);

                    // Pair numbers not in GetElectronicOffset's table print as 0.
                    float offset = GetElectronicOffset(par, par.SelectedPairs[index]);
                    text = GetValueString(Units.NONE, pairName + " Offset", offset);
                    ev.Graphics.DrawString(text, fontRegular, black, column, y, formatNear);
                    y += textOffset;
                }
            }
        }

        /// <summary>
        /// Writes one "Smart Depth Offset N" line at centerTextOffsetX_1 and advances the caller's
        /// y by ref; null parameters skip it without moving y.
        /// </summary>
        void DrawCollectUltrasonicInfo(PrintPageEventArgs ev, short monPt, ComboUltrasonicParameters par, ref float y)
        {
            if (par == null)
                return;

            // smart depth offset
            string text = GetValueString(Units.NONE, String.Format("Smart Depth Offset {0}", monPt + 1), par.Offset);
            ev.Graphics.DrawString(text, fontRegular, black, centerTextOffsetX_1, y, formatNear);
            y += textOffset;
        }

        /// <summary>
        /// Writes one "Upward Ultra Offset N" line from ElectronicOffset. It follows the same ref-y
        /// stacking and null skip as the other Combo helpers.
        /// </summary>
        void DrawCollectUltrasonicInfo(PrintPageEventArgs ev, short monPt, ComboUpwardUltrasonicParameters par, ref float y)
        {
            if (par == null)
                return;

            // upward ultrasonic offset
            string text = GetValueString(Units.NONE, String.Format("Upward Ultra Offset {0}", monPt + 1), par.ElectronicOffset);
            ev.Graphics.DrawString(text, fontRegular, black, centerTextOffsetX_1, y, formatNear);
            y += textOffset;
        }

        /// <summary>
        /// 5k variant: prints one temperature line from element 0 of Temperatures. When parameters
        /// exist, DepthOffset follows under the "P.O." label. res is dereferenced without a check,
        /// so callers must pass non-null results.
        /// </summary>
        void DrawCollectUltrasonicInfo(PrintPageEventArgs ev, short monPt,
            Ultrasonic5kResults res, Ultrasonic5kParameters par, float column, float depthFactor)
        {
            string name = String.Format("Ultra{0}", monPt + 1);

            // ultrasonic temperature
            string text = GetTemperatureString(name + " Temp", res.Temperatures[0]);
            float y = headerTextOffsetY;
            ev.Graphics.DrawString(text, fontRegular, black, column, y, formatNear);
            y += textOffset;

            if (par != null)
            {
                // physical offset
                text = GetValueString(Units.NONE, name + " P.O.", par.DepthOffset);
                ev.Graphics.DrawString(text, fontRegular, black, column, y, formatNear);
            }
        }

        /// <summary>
        /// Prints the processed dataset list three per row under a header that also shows the data
        /// span. It draws nothing and leaves the origin unchanged when the list is null or empty.
        /// </summary>
        void DrawCollectedData(PrintPageEventArgs ev, CollectLog collectLog)
        {
            if (collectLog.ProcessedDatasets != null && collectLog.ProcessedDatasets.Count > 0)
            {
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                ev.Graphics.DrawString("Data (Entity, Number Of Points, Quality)", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

                // The start and end times are formatted with their default ToString, on the header
                // line at headerTextOffsetX_3.
                string span = String.Format("Span: {0} - {1}", collectLog.ProcessedDataStartTime, collectLog.ProcessedDataEndTime);
                ev.Graphics.DrawString(span, fontRegular, black, headerTextOffsetX_3, headerTextOffsetY, formatNear);
                ev.Graphics.TranslateTransform(0, headerBorderHeight);

                int count = collectLog.ProcessedDatasets.Count;
                // Float division makes Ceiling round up a partial row. For example, count 7 gives
                // 7 / 3f = 2.33, so rows is 3; integer division would give 2 and the box would
                // miss the last row.
                float rows = (float)Math.Ceiling(count / 3f);
                // The body box height uses headerBorderHeight per row, while text inside advances
                // by textOffset per row.
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight * rows);

                float y = headerTextOffsetY;

                // three datasets per line
                for (int index = 0; index < count; index += 3)
                {
                    // Each entry is cast to string, so the list must hold strings or the cast
                    // throws.
                    ev.Graphics.DrawString((string)collectLog.ProcessedDatasets[index], fontRegular, black, centerTextOffsetX_1, y, formatNear);

                    // The bounds checks handle a short final row. With count 7, the last pass has
                    // index 6 and draws only the first column.
                    if (index + 1 < count)
                        ev.Graphics.DrawString((string)collectLog.ProcessedDatasets[index + 1], fontRegular, black, centerTextOffsetX_2, y, formatNear);

                    if (index + 2 < count)
                        ev.Graphics.DrawString((string)collectLog.ProcessedDatasets[index + 2], fontRegular, black, centerTextOffsetX_3, y, formatNear);

                    y += textOffset;
                }

                // Moves the origin past the header box and all the body rows, so the next section
                // starts below the table.
                ev.Graphics.TranslateTransform(0, headerBorderHeight * rows);
            }
        }

        #endregion

        #region Diagnostic Readings

        /// <summary>
        /// Draws a table with 11 columns: a header row, then one row per firing result, drawn cell
        /// by cell with DrawCell. Null results draw nothing and do not move the origin.
        /// </summary>
        void DrawFiringResults(PrintPageEventArgs ev, DepthConfirmationFiringResults firingResults)
        {
            if (firingResults != null)
            {
                float x = 0;
                // The first row starts 1.5 row heights (0.375) below the current origin.
                float y = 0.25f * 1.5f;
                float h = 0.25f;
                float w = 0.7f;

                // Runs Count + 1 times because row 0 is the header and row i shows result i - 1.
                for (int index = 0; index < firingResults.Count + 1; index++)
                {
                    // Entries not filled in stay null and are passed to DrawCell as null text.
                    string[] texts = new string[11];

                    if (index == 0)
                    {
                        texts[0] = "Sensor";
                        texts[1] = "Use";
                        texts[2] = "Firing1";
                        texts[3] = "Use";
                        texts[4] = "Firing2";
                        texts[5] = "Use";
                        texts[6] = "Firing3";
                        texts[7] = "Average";
                        texts[8] = "Difference";
                        texts[9] = "Old EO";
                        texts[10] = "New EO";
                    }
                    else
                    {
                        DepthConfirmationFiringResult dcfr = (DepthConfirmationFiringResult)firingResults[index - 1];

                        texts[0] = dcfr.Sensor;

                        // Sensor must be non-empty, since indexing an empty string throws
                        // IndexOutOfRangeException.
                        char first = dcfr.Sensor[0];
                        // haveFiring is true only for sensors starting with 'U' or 'S'. It decides
                        // whether the Use marks and the Difference, Old EO and New EO columns are
                        // filled.
                        bool haveFiring = (first == 'U' || first  == 'S');
                        // Sensors starting with 'U', 'P' or 'S' scale the firing and average
                        // values by depthFactor; any other sensor uses velFactor. For example,
                        // "P1" shows depth-scaled firings with no X marks and blank EO columns.
                        bool secondColumn = (first == 'U' || first == 'P' || first == 'S');

                        if (dcfr.UseFiring1 && haveFiring)
                            texts[1] = "X";

                        // All firing values and the average are printed with two decimals after
                        // scaling.
                        if (secondColumn)
                            texts[2] = (dcfr.Firing1 * depthFactor).ToString("F2");
                        else
                            texts[2] = (dcfr.Firing1 * velFactor).ToString("F2");

                        if (dcfr.UseFiring2 && haveFiring)
                            texts[3] = "X";

                        if (secondColumn)
                            texts[4] = (dcfr.Firing2 * depthFactor).ToString("F2");
                        else
                            texts[4] = (dcfr.Firing2 * velFactor).ToString("F2");

                        if (dcfr.UseFiring3 && haveFiring)
                            texts[5] = "X";

                        if (secondColumn)
                            texts[6] = (dcfr.Firing3 * depthFactor).ToString("F2");
                        else
                            texts[6] = (dcfr.Firing3 * velFactor).ToString("F2");

                        if (secondColumn)
                            texts[7] = (dcfr.Average * depthFactor).ToString("F2");
                        else
                            texts[7] = (dcfr.Average * velFactor).ToString("F2");

                        // Difference and both EO values are always depth-scaled and only printed
                        // for 'U'/'S' sensors.
                        if (haveFiring)
                        {
                            texts[8] = (dcfr.Difference * depthFactor).ToString("F2");
                            texts[9] = (dcfr.OldEO * depthFactor).ToString("F2");
                            texts[10] = (dcfr.NewEO * depthFactor).ToString("F2");
                        }
                    }

                    // x resets so every row starts at the left edge.
                    x = 0;

                    // draw this row
                    for (int i = 0; i < 11; i++)
                    {
                        // The three "Use" columns are 0.4 wide and the other eight are 0.7 wide,
                        // so a row spans 3 × 0.4 + 8 × 0.7 = 6.8.
                        switch (i)
                        {
                            case 1:
                            case 3:
                            case 5:
                                w = 0.4f;
                                break;
                            default:
                                w = 0.7f;
                                break;
                        }

                        DrawCell(ev, pen, fontRegular, texts[i], black, formatCenter, x, y, w, h);
                        x += w;
                    }

                    // Each row is h (0.25) tall, so rows stack directly under one another.
                    y += h;
                }

                // The origin moves by the fixed fieldBorderHeight, whatever the number of rows
                // drawn.
                ev.Graphics.TranslateTransform(0, fieldBorderHeight);
            }
        }

        /// <summary>
        /// Maps a pair number to an index in pars.Offsets. Pairs 2–5 map to indices 0–3, pairs 7–10
        /// to 4–7, and pairs 12–15 to 8–11. Any other pair number, such as 1, 6 or 11, returns 0.
        /// </summary>
        private float GetElectronicOffset(UltrasonicX6Parameters pars, short pairNum)
        {
            float offset = 0;

            // Any exception, such as Offsets being null or shorter than the mapped index, is
            // swallowed and the method returns 0.
            try
            {
                switch (pairNum)
                {
                    case 2:
                        offset = pars.Offsets[0];
                        break;
                    case 3:
                        offset = pars.Offsets[1];
                        break;
                    case 4:
                        offset = pars.Offsets[2];
                        break;
                    case 5:
                        offset = pars.Offsets[3];
                        break;
                    case 7:
                        offset = pars.Offsets[4];
                        break;
                    case 8:
                        offset = pars.Offsets[5];
                        break;
                    case 9:
                        offset = pars.Offsets[6];
                        break;
                    case 10:
                        offset = pars.Offsets[7];
                        break;
                    case 12:
                        offset = pars.Offsets[8];
                        break;
                    case 13:
                        offset = pars.Offsets[9];
                        break;
                    case 14:
                        offset = pars.Offsets[10];
                        break;
                    case 15:
                        offset = pars.Offsets[11];
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }

            return offset;
        }

        #endregion

        #region Maintenance Logs

        /// <summary>
        /// Prints a firmware-download entry: a header with the location name and the log's
        /// date/time, then a body with the result and firmware details. The details depend on the
        /// mMonitorType field. A null log draws nothing. Unlike other sections, the origin is not
        /// moved past the body at the end.
        /// </summary>
        internal void DrawFirmwareDownload(PrintPageEventArgs ev, Lif lif, FirmwareDownloadLog log)
        {
            if (log != null)
            {
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                ev.Graphics.DrawString("Firmware Download: " + lif.LocationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                // The date/time shares the header line with the title, drawn at a fixed x of 4.
                ev.Graphics.DrawString("Date/Time: " + log.DateTimeValue.ToString(), fontRegular, black, 4, headerTextOffsetY, formatNear);
                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

                float y = headerTextOffsetY;

                ev.Graphics.DrawString("Result: " + log.Result, fontRegular, black, headerTextOffsetX, y, formatNear);
                y += textOffset;

                // The shown fields depend on the monitor type: the two alert types show only DSP
                // data, the three FlowShark types show comm and DSP data, and every other type
                // shows the TritonVersion/TritonFile fields.
                switch (mMonitorType)
                {
                    case MonitorType.FlowAlert:
                    case MonitorType.RainAlertII:
                        ev.Graphics.DrawString("DSP Version: " + log.DspVersion, fontRegular, black, headerTextOffsetX, y, formatNear);
                        y += textOffset;

                        ev.Graphics.DrawString("DSP File: " + log.DspFile, fontRegular, black, headerTextOffsetX, y, formatNear);
                        break;

                    case MonitorType.FlowShark:
                    case MonitorType.FlowSharkIS:
                    case MonitorType.FlowSharkRT:
                        ev.Graphics.DrawString("Comm Version: " + log.CommVersion, fontRegular, black, headerTextOffsetX, y, formatNear);
                        // Comm and DSP versions share one row, with the DSP version at
                        // headerTextOffsetX_3.
                        ev.Graphics.DrawString("DSP Version: " + log.DspVersion, fontRegular, black, headerTextOffsetX_3, y, formatNear);
                        y += textOffset;

                        ev.Graphics.DrawString("Comm File: " + log.CommFile, fontRegular, black, headerTextOffsetX, y, formatNear);
                        y += textOffset;

                        ev.Graphics.DrawString("DSP File: " + log.DspFile, fontRegular, black, headerTextOffsetX, y, formatNear);
                        break;

                    // Any monitor type not listed above falls here and prints the previous version
                    // and firmware file.
                    default:
                        ev.Graphics.DrawString("Previous Version: " + log.TritonVersion, fontRegular, black, headerTextOffsetX, y, formatNear);
                        y += textOffset;

                        ev.Graphics.DrawString("Firmware File: " + log.TritonFile, fontRegular, black, headerTextOffsetX, y, formatNear);
                        break;
                }
            }
        }

        /// <summary>
        /// Routes a diagnostic reading to the drawing method for its log type. Ultrasonic and
        /// UpwardUltrasonic share one method. Nothing is drawn when lif or reading is null.
        /// </summary>
        internal void DrawDiagnosticReading(PrintPageEventArgs ev, LogType type, Lif lif, DiagnosticReading reading)
        {
            if (lif != null && reading != null)
            {
                // LogType values without a case here draw nothing and leave the origin unchanged.
                switch (type)
                {
                    case LogType.Ultrasonic:
                    case LogType.UpwardUltrasonic:
                        DrawUltrasonicReading(ev, lif, reading);
                        break;
                    case LogType.Velocity:
                        DrawVelocityReading(ev, lif, reading);
                        break;
                    case LogType.Pressure:
                        DrawPressureReading(ev, lif, reading);
                        break;
                    case LogType.SmartBat:
                        DrawSmartBatReading(ev, lif, reading);
                        break;
                    case LogType.Rain:
                        DrawRainReading(ev, lif, reading);
                        break;
                    case LogType.AnalogInput:
                        DrawAnalogInputReading(ev, lif, reading);
                        break;
                    case LogType.Flow:
                        DrawFlowReading(ev, lif, reading);
                        break;
                    case LogType.LongRange:
                        DrawLongRangeDepthReading(ev, lif, reading);
                        break;
                    case LogType.Accelerometer:
                        DrawAccelerometerReading(ev, lif, reading);
                        break;
                }
            }
        }

        #endregion
    }
}
