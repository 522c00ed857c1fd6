/*
 * Lays out the printed page sections for echo clock settings, modem power schedules, accelerometer
 * readings and set-time results, and builds the voltage, temperature and unit value strings shown
 * in them. Each section draws a bordered band at the current origin, writes its text inside it and
 * then calls TranslateTransform to move the origin down. Because the transform accumulates on the
 * shared Graphics, the order in which callers invoke these methods sets the vertical order of the
 * sections on the page. All methods share the pen, font, brush, string format and offset fields of
 * the class.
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
        /// <summary>
        /// Draws a header band, then a parameters box of fixed height parametersBorderHeight, even
        /// when DST is off and only one row of text is written. It finishes by moving the origin
        /// past that box, so the next section starts at the same place whatever EnableDST is.
        /// </summary>
        private void DrawEchoClockParameters(PrintPageEventArgs ev, EchoClockParameters par)
        {
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Time Zone Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);
            float textY = headerTextOffsetY;
            string str = string.Format("TimeZone: {0}", par.TimeZone);
            ev.Graphics.DrawString(str, fontRegular, black, centerTextOffsetX_1, textY, formatNear);
            str = string.Format("UTC Offset: {0}", par.UTCOffset);
            ev.Graphics.DrawString(str, fontRegular, black, centerTextOffsetX_2, textY, formatNear);
            str = string.Format("Enable DST: {0}", par.EnableDST);
            ev.Graphics.DrawString(str, fontRegular, black, centerTextOffsetX_3, textY, formatNear);
            // Each row moves textY down by textOffset; with DST enabled four rows are written in
            // total, and all of them must fit inside parametersBorderHeight.
            textY += textOffset;
            if (par.EnableDST)
            {
                ev.Graphics.DrawString(string.Format("Delta: {0}", par.DSTRule.Delta), fontRegular, black, centerTextOffsetX_1, textY, formatNear);
                ev.Graphics.DrawString(string.Format("Start: {0}", par.DSTRule.Start), fontRegular, black, centerTextOffsetX_2, textY, formatNear);
                ev.Graphics.DrawString(string.Format("End: {0}", par.DSTRule.End), fontRegular, black, centerTextOffsetX_3, textY, formatNear);
                textY += textOffset;

                // The six transition fields are joined by commas in the order shown in the label,
                // for example a rule of month 3, week 2, day 0 at 02:00:00 prints as
                // "3,2,0,2,0,0".
                string data = string.Format("{0},{1},{2},{3},{4},{5}", par.DSTRule.TransitionStart.Month, par.DSTRule.TransitionStart.Week, par.DSTRule.TransitionStart.Day, par.DSTRule.TransitionStart.Hour, par.DSTRule.TransitionStart.Minute, par.DSTRule.TransitionStart.Second);
                str = string.Format("Transition Start (M,W,D,H,M,S): {0}", data);
                ev.Graphics.DrawString(str, fontRegular, black, centerTextOffsetX_1, textY, formatNear);
                textY += textOffset;

                data = string.Format("{0},{1},{2},{3},{4},{5}", par.DSTRule.TransitionEnd.Month, par.DSTRule.TransitionEnd.Week, par.DSTRule.TransitionEnd.Day, par.DSTRule.TransitionEnd.Hour, par.DSTRule.TransitionEnd.Minute, par.DSTRule.TransitionEnd.Second);
                str = string.Format("Transition End (M,W,D,H,M,S): {0}", data);
                ev.Graphics.DrawString(str, fontRegular, black, centerTextOffsetX_1, textY, formatNear);
                textY += textOffset;
            }
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }
        private string GetVoltageString(string voltageType, float voltage)
        {
            // The displayed value is the raw voltage scaled by batteryVoltFactor and rounded to
            // one decimal, for example 12.34 with factor 1 gives "12.3" followed by the unit
            // title.
            float tempVoltage = voltage * this.batteryVoltFactor;
            return voltageType + ": " + tempVoltage.ToString("F1") + " " + this.batteryVoltTitle;
        }
        private string GetVoltageString(string voltageType, float voltage, float lowVoltage)
        {
            float tempVoltage = voltage * this.batteryVoltFactor;
            string str = voltageType + ": " + tempVoltage.ToString("F1") + " " + this.batteryVoltTitle;
            // The low check compares the raw voltage, not the scaled one, so lowVoltage must be in
            // the same raw units as voltage.
            if (voltage <= lowVoltage)
            {
                str += " ";
                str += CollectWarnings.Low.ToString();
            }
            return str;
        }
        private string GetVoltageString(string voltageType, float voltage, float lowVoltage, bool checkSwap)
        {
            float tempVoltage = voltage * this.batteryVoltFactor;
            string str = voltageType + ": " + tempVoltage.ToString("F1") + " " + this.batteryVoltTitle;
            if (voltage <= lowVoltage)
            {
                str += " ";
                // At or below lowVoltage, a raw reading under 7 is flagged Swap when checkSwap is
                // set, otherwise Low. With lowVoltage 10: 6.5 gives Swap, 8 gives Low and 11 gives
                // no flag.
                if (checkSwap && voltage < 7)
                {
                    str += CollectWarnings.Swap.ToString();
                }
                else
                {
                    str += CollectWarnings.Low.ToString();
                }
            }
            return str;
        }
        private string GetValueString(Units type, string name, float val)
        {
            // Uses two decimals unless a caller passes its own numeric format string.
            return GetValueString(type, name, val, "F2");
        }
        private string GetValueString(Units type, string name, float val, string format)
        {
            return mUnitsInformation.GetValueString(type, name, val, format);
        }
        private string GetTemperatureString(string tempSensor, float temperature)
        {
            return GetTemperatureString(tempSensor, temperature, true);
        }
        private string GetTemperatureString(string tempSensor, float temperature, bool showWarnings)
        {
            // Only the displayed number goes through the units factor. The warning limits below
            // compare the raw temperature against fixed values of 32 and 120.
            float tempVal = mUnitsInformation.ApplyFactor(temperature, Units.Temperature);
            string str = tempSensor + ": " + tempVal.ToString("F1") + " " + tempTitle;
            if (showWarnings)
            {
                // Both checks are independent, but since 32 is below 120 at most one flag is
                // added. For example, a raw 30 gets Low and a raw 125 gets High.
                if (temperature <= 32)
                {
                    str += " ";
                    str += CollectWarnings.Low.ToString();
                }
                if (temperature >= 120)
                {
                    str += " ";
                    str += CollectWarnings.High.ToString();
                }
            }
            return str;
        }
        internal void DrawPowerSaving(PrintPageEventArgs ev, string locName, PowerSavingLog log)
        {
            // A null log draws nothing and leaves the origin unchanged.
            if (log != null)
            {
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                ev.Graphics.DrawString("Modem Power Configuration: " + locName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                // The date is drawn at x = 4 on the same line as the title, so the two strings
                // share the header row.
                ev.Graphics.DrawString("Date/Time: " + log.DateTimeValue.ToString(), fontRegular, black, 4, headerTextOffsetY, formatNear);

                // After this shift the power schedule box sits at the origin, and the method
                // returns without moving past it.
                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, powerSavingBorderHeight);
                float textY = headerTextOffsetY;
                // One row per entry in Days. GetDay names the row by its index, so the entries are
                // expected in Sunday-first order.
                for (int i = 0; i < log.Days.Length; i++)
                {
                    string day = GetDay(i);
                    ev.Graphics.DrawString(string.Format("{0} Mode: {1}", day, log.Days[i].Mode), fontRegular, black, headerTextOffsetX_1, textY, formatNear);
                    ev.Graphics.DrawString(string.Format("Start: {0}", GetHour(log.Days[i].On, true)), fontRegular, black, headerTextOffsetX_2_1, textY, formatNear);
                    ev.Graphics.DrawString(string.Format("End: {0}", GetHour(log.Days[i].Off, false)), fontRegular, black, headerTextOffsetX_4, textY, formatNear);
                    textY += textOffset;
                }
            }
        }
        private string GetDay(int index)
        {
            // The default returns "Sunday" for any index outside 0 to 6, so a negative index or a
            // Days array longer than seven gives extra rows labelled Sunday.
            string str = "Sunday";
            switch (index)
            {
                case 0:
                    str = "Sunday";
                    break;
                case 1:
                    str = "Monday";
                    break;
                case 2:
                    str = "Tuesday";
                    break;
                case 3:
                    str = "Wednesday";
                    break;
                case 4:
                    str = "Thursday";
                    break;
                case 5:
                    str = "Friday";
                    break;
                case 6:
                    str = "Saturday";
                    break;
            }
            return str;
        }
        private void DrawAccelerometerReading(PrintPageEventArgs ev, Lif lif, DiagnosticReading reading)
        {
            // Draws only when Results is EchoAccelerometerResults. Parameters must then be
            // EchoAccelerometerParameters, or the cast below throws.
            if (reading.Results != null && reading.Results is EchoAccelerometerResults)
            {
                EchoAccelerometerParameters par = (EchoAccelerometerParameters)reading.Parameters;
                EchoAccelerometerResults results = (EchoAccelerometerResults)reading.Results;

                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                // Monitoring points are zero-based in the data and printed one-based, so point 0
                // of location "A" shows as "A/mp1".
                string locationName = string.Format("{0}/mp{1}", lif.LocationName, reading.Results.MonitoringPoint + 1);
                ev.Graphics.DrawString(string.Format("Accelerometer Reading For: {0}", locationName), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                ev.Graphics.DrawString("Date/Time: " + results.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                ev.Graphics.DrawString("Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                ev.Graphics.TranslateTransform(0, headerBorderHeight);

                float resultsBorderHeight = ultraResultsBorderHeight;

                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);
                float textY = headerTextOffsetY;
                // The first row states the mode. In Set mode only this label and the reference row
                // are written. Read mode adds the X/Y/Z row and the tilt row.
                ev.Graphics.DrawString(par.ReadAccelerometer ? "Read" : "Set", fontRegular, black, centerTextOffsetX_1, textY, formatNear);
                textY += textOffset;

                if (par.ReadAccelerometer)
                {
                    ev.Graphics.DrawString(string.Format("X: {0}", results.X), fontRegular, black, centerTextOffsetX_1, textY, formatNear);
                    ev.Graphics.DrawString(string.Format("Y: {0}", results.Y), fontRegular, black, centerTextOffsetX_2, textY, formatNear);
                    ev.Graphics.DrawString(string.Format("Z: {0}", results.Z), fontRegular, black, centerTextOffsetX_3, textY, formatNear);
                    textY += textOffset;
                }
                ev.Graphics.DrawString(string.Format("X Ref: {0}", results.XReference), fontRegular, black, centerTextOffsetX_1, textY, formatNear);
                ev.Graphics.DrawString(string.Format("Y Ref: {0}", results.YReference), fontRegular, black, centerTextOffsetX_2, textY, formatNear);
                ev.Graphics.DrawString(string.Format("Z Ref: {0}", results.ZReference), fontRegular, black, centerTextOffsetX_3, textY, formatNear);
                textY += textOffset;

                if (par.ReadAccelerometer)
                {
                    ev.Graphics.DrawString(string.Format("Tilt: {0}", results.Tilt), fontRegular, black, centerTextOffsetX_1, textY, formatNear);
                    ev.Graphics.DrawString(string.Format("Tilt Detected: {0}", results.TiltDetected), fontRegular, black, centerTextOffsetX_2, textY, formatNear);
                    textY += textOffset;
                }
            }
        }
        internal void DrawSetTime(PrintPageEventArgs ev, Lif lif, SetTimeLog log)
        {
            if (log != null)
            {
                // Uses two bands of headerBorderHeight: the title and date row, then the result
                // row. The origin is left at the top of the second band.
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                ev.Graphics.DrawString("Set Time: " + lif.LocationName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                ev.Graphics.DrawString("Date/Time: " + log.DateTimeValue.ToString(), fontRegular, black, 4, headerTextOffsetY, formatNear);

                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                ev.Graphics.DrawString("Result: " + log.Result, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            }
        }
        private void DrawCell(PrintPageEventArgs ev, Pen pen, Font font, string text, Brush brush, StringFormat format, float x, float y, float width, float height)
        {
            // The text is laid out in the same rectangle as the border, so the given StringFormat
            // sets its alignment and clipping inside the cell. The pen parameter hides the class
            // pen field.
            RectangleF rect = new RectangleF(x, y, width, height);
            ev.Graphics.DrawRectangle(pen, x, y, width, height);
            ev.Graphics.DrawString(text, font, brush, rect, format);
        }

        private void AddMonitoringPointToHeader(PrintPageEventArgs ev, int monitoringPoint, float borderHeight)
        {
            // Expects to be called after a section has moved the origin past a header of
            // borderHeight. It steps back up so the label lands in that header row.
            ev.Graphics.TranslateTransform(0, -borderHeight);
            float textY = headerTextOffsetY;
            ev.Graphics.DrawString(string.Format("Monitoring Point: {0}", monitoringPoint + 1), fontRegular, black, headerTextOffsetX_3, textY, formatNear);
            // Restores the origin so the net transform of this method is zero; for monitoringPoint
            // 0 the label reads "Monitoring Point: 1".
            ev.Graphics.TranslateTransform(0, borderHeight);
        }
    }
}
