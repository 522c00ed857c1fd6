/*
 * Prints sensor and modem setup parameters as boxed blocks on a page during a print-page event.
 * Each method draws a header rectangle with a title, shifts the Graphics origin down by the header
 * height, and draws a parameter rectangle. It fills that rectangle with label/value text in fixed
 * X columns, moving down one textOffset per row, and then shifts the origin down by the
 * rectangle's height. Each block ends with its origin just below itself, so callers can draw
 * several blocks in a row and the call order sets their top-to-bottom order. All layout values
 * (pen, font, brush, offsets, border heights) and the helpers GetValueString, mUnitsInformation
 * and mUserControlsResourceManager are state shared across the partial DrawLogs class.
 */
#region Namespaces
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Core;
using System.Resources;
using System.Drawing;
using System.Drawing.Printing;
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class DrawLogs
    {
        #region Private Methods
        /// <summary>
        /// Lays out the modem setup block as five rows. The first four rows each hold two
        /// parameters in columns one and two. The fifth row holds Parameter9, Parameter10 (labelled
        /// APN) and the debug flag, which alone uses the third column.
        /// </summary>
        private void DrawModemSetupParameters(PrintPageEventArgs ev, ModemSetupParameters par)
        {
            // Coordinates are relative to the current transform, so the header lands wherever the
            // previous block left the origin, not at the page's top-left corner.
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.headerBorderHeight);
            ev.Graphics.DrawString("Modem Setup Parameters", this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
            // From here on, Y = 0 is the top of the parameter box, directly under the header, so
            // text Y values need no header height added.
            ev.Graphics.TranslateTransform(0f, this.headerBorderHeight);
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.parametersBorderHeight);
            // num is the running text baseline inside the box, starting at the same inset as the
            // header title. Each row adds textOffset, so with an inset of 5 and a textOffset of
            // 15, the rows would sit at 5, 20, 35, 50 and 65.
            float num = this.headerTextOffsetY;
            string s = string.Format("Param 1: {0}", par.Parameter1);
            ev.Graphics.DrawString(s, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            s = string.Format("Param 2: {0}", par.Parameter2);
            ev.Graphics.DrawString(s, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            s = string.Format("Param 3: {0}", par.Parameter3);
            ev.Graphics.DrawString(s, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            s = string.Format("Param 4: {0}", par.Parameter4);
            ev.Graphics.DrawString(s, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            s = string.Format("Param 5: {0}", par.Parameter5);
            ev.Graphics.DrawString(s, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            s = string.Format("Param 6: {0}", par.Parameter6);
            ev.Graphics.DrawString(s, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            s = string.Format("Param 7: {0}", par.Parameter7);
            ev.Graphics.DrawString(s, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            s = string.Format("Param 8: {0}", par.Parameter8);
            ev.Graphics.DrawString(s, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            s = string.Format("Param 9: {0}", par.Parameter9);
            ev.Graphics.DrawString(s, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            // The tenth parameter is shown under the label APN rather than a numbered label. This
            // last row also gets a third column for the debug flag.
            s = string.Format("APN: {0}", par.Parameter10);
            ev.Graphics.DrawString(s, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            s = string.Format("Enable Debug: {0}", par.EnableDebug);
            ev.Graphics.DrawString(s, this.fontRegular, this.black, this.centerTextOffsetX_3, num, this.formatNear);
            // The shift must equal the height of the rectangle drawn above. A different value
            // would make the next block overlap this one or leave a gap.
            ev.Graphics.TranslateTransform(0f, this.parametersBorderHeight);
        }

        /// <summary>
        /// Float block: the header also shows the monitoring point. The body has two rows with the
        /// same layout, one for set A and one for set B: alarm type, debounce seconds, then trip
        /// point.
        /// </summary>
        private void DrawFloatParameters(PrintPageEventArgs ev, Float6kParameters par)
        {
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.headerBorderHeight);
            ev.Graphics.DrawString("Float Parameters", this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
            // The stored monitoring point is printed plus one, so a stored 0 appears as
            // "Monitoring Point: 1". Here it sits at headerTextOffsetX_2, whereas the rain blocks
            // use headerTextOffsetX_3.
            ev.Graphics.DrawString(string.Format("Monitoring Point: {0}", par.MonitoringPoint + 1), this.fontRegular, this.black, this.headerTextOffsetX_2, this.headerTextOffsetY, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.headerBorderHeight);
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.parametersBorderHeight);
            float num = this.headerTextOffsetY;
            // The alarm type arrives already as text (AlarmTypeStringA) and is appended without
            // any lookup or formatting.
            ev.Graphics.DrawString("Alarm Type A: " + par.AlarmTypeStringA, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            ev.Graphics.DrawString(string.Format("Debounce A: {0} secs", par.DebounceIntervalA), this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            // Trip points go through GetValueString with the Elevation category, so they are
            // labelled and formatted like the other elevation values on the page. The debounce
            // interval beside them is printed raw with a fixed "secs" suffix.
            string valueString = this.GetValueString(Units.Elevation, "Trip Point A", par.ElevationA);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_3, num, this.formatNear);
            num += this.textOffset;
            ev.Graphics.DrawString("Alarm Type B: " + par.AlarmTypeStringB, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            ev.Graphics.DrawString(string.Format("Debounce B: {0} secs", par.DebounceIntervalB), this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            valueString = this.GetValueString(Units.Elevation, "Trip Point B", par.ElevationB);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_3, num, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.parametersBorderHeight);
        }

        /// <summary>
        /// Rain6k block: two rows of three columns each. The body uses rainParametersBorderHeight
        /// rather than the general parametersBorderHeight, and the closing shift uses the same
        /// value.
        /// </summary>
        private void DrawRainParameters(PrintPageEventArgs ev, Rain6kParameters par)
        {
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.headerBorderHeight);
            ev.Graphics.DrawString("Rain Parameters", this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
            // As in the float block, the monitoring point is printed plus one, here in the
            // header's third column.
            ev.Graphics.DrawString(string.Format("Monitoring Point: {0}", par.MonitoringPoint + 1), this.fontRegular, this.black, this.headerTextOffsetX_3, this.headerTextOffsetY, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.headerBorderHeight);
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.rainParametersBorderHeight);
            float num = this.headerTextOffsetY;
            // Rain scale and both alarm levels pass through GetValueString with the RainScale
            // category. The interval is printed as a plain number with a "min" suffix and no unit
            // conversion.
            string valueString = this.GetValueString(Units.RainScale, "Rain Scale", par.RainScale);

            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            valueString = string.Format("Rain Intensity Interval : {0} min", par.AverageInterval);
            
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            valueString = string.Format("Log UK Intensity : {0}", par.LogUK);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_3, num, this.formatNear);
            num += this.textOffset;
            // The alarm flag is printed in its ToString form beside the alarm trigger and return
            // values on the second row.
            ev.Graphics.DrawString("Alarm Enable: " + par.AlarmEnable.ToString(), this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            
            valueString = this.GetValueString(Units.RainScale, "Alarm Trigger", par.AlarmTrigger);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            valueString = this.GetValueString(Units.RainScale, "Alarm Return", par.AlarmReturn);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_3, num, this.formatNear);
            // The shift matches rainParametersBorderHeight, the height used for this block's box.
            ev.Graphics.TranslateTransform(0f, this.rainParametersBorderHeight);
        }

        /// <summary>
        /// Echo rain gauge block: three rows, drawn inside echoRainParametersBorderHeight. The
        /// first row holds rain per tip, intensity interval and the UK intensity flag. The second
        /// row holds the log-intensity flag and logging mode. The third row holds the alarm enable
        /// flag, threshold and return-to-normal level.
        /// </summary>
        private void DrawRainParameters(PrintPageEventArgs ev, EchoRainGaugeParameters par)
        {
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.headerBorderHeight);
            ev.Graphics.DrawString("Rain Parameters", this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
            // The monitoring point is printed one-based, the same way as in the other rain
            // overload.
            ev.Graphics.DrawString(string.Format("Monitoring Point: {0}", par.MonitoringPoint + 1), this.fontRegular, this.black, this.headerTextOffsetX_3, this.headerTextOffsetY, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.headerBorderHeight);
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.echoRainParametersBorderHeight);
            float num = this.headerTextOffsetY;
            // Rain per tip, alarm threshold and alarm return use the RainScale category. The other
            // values are formatted directly.
            string valueString = this.GetValueString(Units.RainScale, "Rain Per Tip", par.RainPerTip);

            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            valueString = string.Format("Rain Intensity Interval : {0} min", par.IntensityInterval);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            valueString = string.Format("Log UK Intensity : {0}", par.LogUKIntensity);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_3, num, this.formatNear);
            num += this.textOffset;
            
            ev.Graphics.DrawString("Log Intensity: " + par.LogIntensity.ToString(), this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            
            // A LoggingMode of 0 prints "Synchronous". Every other value, including unexpected
            // codes, prints "Asynchronous".
            ev.Graphics.DrawString(string.Format("Logging Mode: {0}", par.LoggingMode == 0 ? "Synchronous" : "Asynchronous"), this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            valueString = string.Format("Alarm Enable: {0}", par.AlarmEnable);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
           
            valueString = this.GetValueString(Units.RainScale, "Alarm Threshold", par.AlarmThreshold);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            valueString = this.GetValueString(Units.RainScale, "Alarm RTN", par.AlarmReturnToNormal);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_3, num, this.formatNear);
            // The shift uses echoRainParametersBorderHeight, so this block can be taller than the
            // other rain blocks.
            ev.Graphics.TranslateTransform(0f, this.echoRainParametersBorderHeight);
        }

        /// <summary>
        /// RainX6 block: one line with only rain per tip, placed at the header's left X rather than
        /// a centre column. The body still reserves the full rainParametersBorderHeight, so it
        /// takes the same vertical space as the Rain6k block.
        /// </summary>
        private void DrawRainParameters(PrintPageEventArgs ev, RainX6Parameters par)
        {
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.headerBorderHeight);
            ev.Graphics.DrawString("Rain Parameters", this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.headerBorderHeight);
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.rainParametersBorderHeight);
            float num = this.headerTextOffsetY;
            string valueString = this.GetValueString(Units.RainScale, "Rain Per Tip", par.RainPerTip);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.headerTextOffsetX, num, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.rainParametersBorderHeight);
        }

        /// <summary>
        /// Rain5k block: one row with rain scale at headerTextOffsetX and the intensity interval at
        /// headerTextOffsetX_2. The height is the same as the other rain blocks that use
        /// rainParametersBorderHeight.
        /// </summary>
        private void DrawRainParameters(PrintPageEventArgs ev, Rain5kParameters par)
        {
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.headerBorderHeight);
            ev.Graphics.DrawString("Rain Parameters", this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.headerBorderHeight);
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.rainParametersBorderHeight);
            float num = this.headerTextOffsetY;
            string valueString = this.GetValueString(Units.RainScale, "Rain Scale", par.RainScale);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.headerTextOffsetX, num, this.formatNear);
            valueString = string.Format("Rain Intensity Interval : {0} min", par.AverageInterval);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.headerTextOffsetX_2, num, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.rainParametersBorderHeight);
        }

        /// <summary>
        /// Smart Depth block: three rows. The first holds the device name and install height. The
        /// second holds physical offset, electronic offset and blanking. The third holds mode,
        /// temperature sensor and channel.
        /// </summary>
        private void DrawUltrasonicParameters(PrintPageEventArgs ev, ComboUltrasonicParameters par)
        {
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.headerBorderHeight);
            ev.Graphics.DrawString("Smart Depth Parameters", this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.headerBorderHeight);
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.parametersBorderHeight);
            float num = this.headerTextOffsetY;
            // The label starts as "Smart Depth 3" and is replaced only for the two codes checked
            // below. A ComboDevice of 234 gives "Smart Depth 2" and 235 gives "Smart Depth". Any
            // other value, including 0, keeps the "Smart Depth 3" default.
            string text = "Device: Smart Depth 3";
            // The sensor value is formatted up front with string.Format, so a null value becomes
            // an empty string rather than causing an error.
            string temp_sensor_string = string.Format("{0}", par.TemperatureSensor);
            string valueString;
            short comboDevice = par.ComboDevice;
            // The negative test comes first. A code of 235 fails the 234 match, enters this branch
            // and matches the inner 235 test. A code of 234 skips to the else branch.
            if (comboDevice != 234)
            {
                if (comboDevice == 235)
                {
                    text = "Device: Smart Depth";
                }
            }
            else
            {
                text = "Device: Smart Depth 2";
            }
            ev.Graphics.DrawString(text, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            valueString = this.GetValueString(Units.Elevation, "Install Height", par.PipeHeight);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            valueString = this.GetValueString(Units.Elevation, "Physical Offset", par.PhysicalOffset);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            valueString = this.GetValueString(Units.Elevation, "Electronic Offset", par.Offset);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            // A blanking of zero is shown as "Auto". Any non-zero value is shown as an elevation
            // through GetValueString.
            if (par.Blanking == 0)
            {
                valueString = "Blanking: Auto";
            }
            else
            {
                valueString = this.GetValueString(Units.Elevation, "Blanking", par.Blanking);
            }
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_3, num, this.formatNear);
            num += this.textOffset;
            // A Mode of 0 prints "Normal". Any other value prints "High Power".
            ev.Graphics.DrawString(string.Format("Mode: {0}", par.Mode == 0 ? "Normal" : "High Power"), this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            ev.Graphics.DrawString(string.Format("Temperature Sensor: {0}", temp_sensor_string), this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            ev.Graphics.DrawString(string.Format("Channel: {0}", par.Channel), this.fontRegular, this.black, this.centerTextOffsetX_3, num, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.parametersBorderHeight);
        }

        /// <summary>
        /// Upward ultrasonic block: four rows. The first holds the device and install height, the
        /// second the two offsets, the third the flow type and temperature sensor, and the fourth
        /// the deadband and channel.
        /// </summary>
        private void DrawUltrasonicParameters(PrintPageEventArgs ev, ComboUpwardUltrasonicParameters par)
        {
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.headerBorderHeight);
            ev.Graphics.DrawString("Upward Ultrasonic Parameters", this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.headerBorderHeight);
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.parametersBorderHeight);
            float num = this.headerTextOffsetY;
            string text = "Device: ";
            // ComboDevice is cast to DeviceTypes. The two upward ultrasonic codes get fixed names.
            // Every other code derives the name from the flow type instead.
            switch ((DeviceTypes)par.ComboDevice)
            {
                case DeviceTypes.UPSTREAM_UT_1:
                    text += "Upward Ultrasonic 1";
                    break;
                case DeviceTypes.UPSTREAM_SDI_UT_1:
                    text += "SDI Upward Ultrasonic 1";
                    break;
                default:
                    // Four flow types (AreaVelocity, AreaVelocityWaves, Area and Wave) all print
                    // "Area Velocity". Depth prints "Ultrasonic Depth". Any other flow type falls
                    // back to "Velocity".
                    switch (par.FlowType)
                    {
                        case DowwardUltrasonicFlowType.AreaVelocity:
                        case DowwardUltrasonicFlowType.AreaVelocityWaves:
                        case DowwardUltrasonicFlowType.Area:
                        case DowwardUltrasonicFlowType.Wave:
                            text += "Area Velocity";
                            break;
                        case DowwardUltrasonicFlowType.Depth:
                            text += "Ultrasonic Depth";
                            break;
                        default:
                            text += "Velocity";
                            break;
                    }
                    break;
            }
            ev.Graphics.DrawString(text, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            string valueString = this.GetValueString(Units.Elevation, "Install Height", par.PipeHeight);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            valueString = this.GetValueString(Units.Elevation, "Physical Offset", par.PhysicalOffset);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            valueString = this.GetValueString(Units.Elevation, "Electronic Offset", par.ElectronicOffset);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            // The flow-type text comes from the resource string "strVelocityFlowType", passed with
            // the enum's integer value to ComboBoxHelper.GetComboBoxPairsString. The printed name
            // therefore depends on that resource list's contents.
            valueString = ComboBoxHelper.GetComboBoxPairsString(this.mUserControlsResourceManager.GetString("strVelocityFlowType"), (int)par.FlowType);
            valueString = string.Format("Flow Type: {0}", valueString);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            ev.Graphics.DrawString(string.Format("Temperature Sensor: {0}", par.TemperatureSensor), this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            // A deadband of zero prints "Auto". Otherwise the value is converted to float to fit
            // the GetValueString argument and shown as an elevation.
            if (par.Deadband != 0)
            {
                valueString = this.GetValueString(Units.Elevation, "Deadband", (float)par.Deadband);
            }
            else
            {
                valueString = "Deadband: Auto";
            }
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            ev.Graphics.DrawString(string.Format("Channel: {0}", par.Channel), this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.parametersBorderHeight);
        }

        /// <summary>
        /// Ultrasonic5k block: four rows in two columns at headerTextOffsetX and
        /// headerTextOffsetX_2_1. The right column of the last row is used only when a DSP version
        /// is present.
        /// </summary>
        private void DrawUltrasonicParameters(PrintPageEventArgs ev, Ultrasonic5kParameters par)
        {
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.headerBorderHeight);
            ev.Graphics.DrawString("Ultrasonic Parameters", this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.headerBorderHeight);
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.parametersBorderHeight);
            float num = this.headerTextOffsetY;
            ev.Graphics.DrawString("Use Defaults: " + par.UseDefaults.ToString(), this.fontRegular, this.black, this.headerTextOffsetX, num, this.formatNear);
            ev.Graphics.DrawString("Refire Enable: " + par.RefireEnable.ToString(), this.fontRegular, this.black, this.headerTextOffsetX_2_1, num, this.formatNear);
            num += this.textOffset;
            string valueString = this.GetValueString(Units.Elevation, "Depth Offset", par.DepthOffset);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.headerTextOffsetX, num, this.formatNear);
            valueString = this.GetValueString(Units.Elevation, "Scrubbing Window", par.ScrubbingWindow);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.headerTextOffsetX_2_1, num, this.formatNear);
            num += this.textOffset;
            // A temperature offset of exactly zero is printed as is. A non-zero offset is first
            // converted with mUnitsInformation.ApplyFactor for the Temperature category. Either
            // way it is printed with two decimals and followed by tempTitle, so zero always shows
            // as "0.00".
            float num2 = 0f;
            if (par.TemperatureOffset == 0f)
            {
                num2 = par.TemperatureOffset;
            }
            else
            {
                num2 = this.mUnitsInformation.ApplyFactor(par.TemperatureOffset, Units.Temperature);
            }
            valueString = string.Format("Temperature Offset: {0} {1}", num2.ToString("F2"), this.tempTitle);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.headerTextOffsetX, num, this.formatNear);
            valueString = this.GetValueString(Units.Elevation, "Install Height", par.PipeHeight);
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.headerTextOffsetX_2_1, num, this.formatNear);
            num += this.textOffset;
            // Blanking is compared after widening to double. Zero prints "Auto" and any other
            // value is shown as an elevation.
            if ((double)par.Blanking == 0.0)
            {
                valueString = "Blanking: Auto";
            }
            else
            {
                valueString = this.GetValueString(Units.Elevation, "Blanking", par.Blanking);
            }
            ev.Graphics.DrawString(valueString, this.fontRegular, this.black, this.headerTextOffsetX, num, this.formatNear);
            // When DspVersion is null, nothing is drawn in the right column of the last row and
            // that space stays blank.
            if (par.DspVersion != null)
            {
                ev.Graphics.DrawString("DSP Version: " + par.DspVersion, this.fontRegular, this.black, this.headerTextOffsetX_2_1, num, this.formatNear);
            }
            ev.Graphics.TranslateTransform(0f, this.parametersBorderHeight);
        }

        /// <summary>
        /// VelocityX6 block: four rows in the left and right header columns. The first row holds
        /// flow speed and sensitivity, the second the Hanning filter and max carrier, the third
        /// reverse and suppression, and the fourth the floor alone.
        /// </summary>
        private void DrawVelocityParameters(PrintPageEventArgs ev, VelocityX6Parameters par)
        {
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.headerBorderHeight);
            ev.Graphics.DrawString("Velocity Parameters", this.fontRegular, this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.headerBorderHeight);
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.parametersBorderHeight);
            float num = this.headerTextOffsetY;
            // A Flow value of 0 prints "Slow". Any other value prints "Fast".
            if (par.Flow == 0)
            {
                ev.Graphics.DrawString("Flow: Slow", this.fontRegular, this.black, this.headerTextOffsetX, num, this.formatNear);
            }
            else
            {
                ev.Graphics.DrawString("Flow: Fast", this.fontRegular, this.black, this.headerTextOffsetX, num, this.formatNear);
            }
            ev.Graphics.DrawString("Sensitivity: " + par.Sensitivity.ToString(), this.fontRegular, this.black, this.headerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            ev.Graphics.DrawString("Hanning Filter: " + par.HanningFilter.ToString(), this.fontRegular, this.black, this.headerTextOffsetX, num, this.formatNear);
            ev.Graphics.DrawString("Max Carrier: " + par.MaxCarrier.ToString(), this.fontRegular, this.black, this.headerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            ev.Graphics.DrawString("Reverse: " + par.Reverse.ToString(), this.fontRegular, this.black, this.headerTextOffsetX, num, this.formatNear);
            ev.Graphics.DrawString("Suppression: " + par.Suppression.ToString(), this.fontRegular, this.black, this.headerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            ev.Graphics.DrawString("Floor: " + par.Floor.ToString(), this.fontRegular, this.black, this.headerTextOffsetX, num, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.parametersBorderHeight);
        }

        /// <summary>
        /// Profiler velocity block: the title is drawn at centerTextOffsetX_1 rather than
        /// headerTextOffsetX. There are four rows in two centre columns: device and temperature
        /// sensor, min and max velocity, direction and flow type, then acquisition and channel.
        /// </summary>
        private void DrawVelocityParameters(PrintPageEventArgs ev, ComboProfilerVelocityParameters par)
        {
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.headerBorderHeight);
            ev.Graphics.DrawString("Velocity Parameters", this.fontRegular, this.black, this.centerTextOffsetX_1, this.headerTextOffsetY, this.formatNear);
            ev.Graphics.TranslateTransform(0f, this.headerBorderHeight);
            ev.Graphics.DrawRectangle(this.pen, 0f, 0f, this.headerBorderWidth, this.parametersBorderHeight);
            float num = this.headerTextOffsetY;
            // The device label is "Device: AV|Gated Velocity 1" by default. Only a ComboDevice of
            // 238 changes it to "Velocity 2".
            string text = string.Format("Device: {0} Velocity 1", "AV|Gated");
            if (par.ComboDevice == 238)
            {
                text = string.Format("Device: {0} Velocity 2", "AV|Gated");
            }
            ev.Graphics.DrawString(text, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            text = string.Format("Temperature Sensor: {0}", par.TemperatureSensor);
            ev.Graphics.DrawString(text, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            // The velocity limits use the GetValueString overload that takes a format string, here
            // "F2" for two decimals, with the Velocity category.
            text = this.GetValueString(Units.Velocity, "Min Velocity", par.Minimum, "F2");
            ev.Graphics.DrawString(text, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            // A maximum of zero prints "Auto" instead of a formatted velocity. The minimum has no
            // such case, so a zero minimum is printed as a number.
            if (par.Maximum == 0f)
            {
                text = "Max Velocity: Auto";
            }
            else
            {
                text = this.GetValueString(Units.Velocity, "Max Velocity", par.Maximum, "F2");
            }
            ev.Graphics.DrawString(text, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            // Direction, flow type and data acquisition are each turned into text by looking up
            // their code in a resource-defined list through GetComboBoxPairsString. Acquisition is
            // passed as is, while the two enums are cast to int first.
            text = ComboBoxHelper.GetComboBoxPairsString(this.mUserControlsResourceManager.GetString("strVelocityDirection"), (int)par.Direction);
            text = string.Format("Direction: {0}", text);
            ev.Graphics.DrawString(text, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            text = ComboBoxHelper.GetComboBoxPairsString(this.mUserControlsResourceManager.GetString("strVelocityFlowType"), (int)par.FlowType);
            text = string.Format("Flow Type: {0}", text);
            ev.Graphics.DrawString(text, this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            num += this.textOffset;
            text = ComboBoxHelper.GetComboBoxPairsString(this.mUserControlsResourceManager.GetString("strVelocityDataAcquisition"), par.Acquisition);
            ev.Graphics.DrawString("Data Acquistion: " + text, this.fontRegular, this.black, this.centerTextOffsetX_1, num, this.formatNear);
            ev.Graphics.DrawString(string.Format("Channel: {0}", par.Channel), this.fontRegular, this.black, this.centerTextOffsetX_2, num, this.formatNear);
            // The shift matches the parametersBorderHeight box drawn for this block, leaving the
            // origin ready for the next block.
            ev.Graphics.TranslateTransform(0f, this.parametersBorderHeight);
        }
        #endregion
    }
}
