/*
 * Prints the settings of several kinds of logging device as boxed sections on a printed page, one
 * method per parameter type. Each method draws a header rectangle with a title, then moves the
 * Graphics origin down by the header height and draws a body rectangle of a fixed height. Rows of
 * label and value text are placed at the shared column offsets, and offsetY advances by textOffset
 * for each new row. Finally the origin moves down by the body height, so the next section starts
 * right below. Because every call shifts the transform for good, the order in which these methods
 * are called sets the order of sections on the page. The methods share the class's pen, fonts,
 * brushes, offsets and heights, so changing any of these changes every section.
 */
using System;
using System.Drawing;
using System.Text;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Communications;
using System.Drawing.Printing;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Procedures;
using GARVOVAN.Profile.Utilities.DataProcess;
using System.Globalization;
using System.Resources;
using GARVOVAN.Profile.Utilities.Core;
using ComboUltrasonicParameters = GARVOVAN.Profile.Utilities.Logs.ComboUltrasonicParameters;
using DataDeliveryParameters = GARVOVAN.Profile.Utilities.Logs.DataDeliveryParameters;
using ComboUpwardUltrasonicParameters = GARVOVAN.Profile.Utilities.Logs.ComboUpwardUltrasonicParameters;
using XIOParameters = GARVOVAN.Profile.Utilities.Logs.XIOParameters;
using AnalogParameters = GARVOVAN.Profile.Utilities.Logs.AnalogParameters;
using ClockParameters = GARVOVAN.Profile.Utilities.Logs.ClockParameters;
using SamplerParameters = GARVOVAN.Profile.Utilities.Logs.SamplerParameters;
using InclinometerParameters = GARVOVAN.Profile.Utilities.Logs.InclinometerParameters;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class DrawLogs
    {
        // Print Individual Settings
        private void DrawDataDeliveryParameters(PrintPageEventArgs ev, DataDeliveryParameters par)
        {
            // draw header
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // Header text is placed relative to the current origin, which earlier sections have
            // already moved down the page.
            DrawString(ev, "Data Delivery Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin to the top of the body, so the body rectangle and text below can
            // use coordinates starting at 0.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // The body box is always parametersBorderHeight tall, whichever rows are printed
            // below, so a shorter body leaves blank space instead of moving later sections up.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            // draw body
            float offsetY = headerTextOffsetY;
            // The same string variable is reused for every row of this section.
            string name = null;

            // Interval is in seconds, as the one-hour test below shows; zero means delivery is
            // turned off.
            if (par.Interval == 0)
            {
                // With no interval, "Off" is printed instead of a number.
                name = "Interval: Off";
            }
            else if (par.Interval < 60 * 60) // if less than 1 hour.
            {
                // Intervals under 3600 seconds print in minutes, for example 1800 gives "Interval:
                // 30 min".
                name = string.Format("Interval: {0} min", par.Interval / 60);
            }
            else
            {
                // An hour or more prints in hours, for example 7200 gives "Interval: 2 hr"; if
                // Interval is an integer type, any leftover minutes are dropped by the division.
                name = string.Format("Interval: {0} hr", par.Interval / 60 / 60);
            }

            // The first row fills three columns: interval, mode and, unless the mode is Client,
            // the FTP site.
            DrawString(ev, name, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // The Client mode is shown as "FlowView"; any other mode prints its enum name as it
            // stands.
            name = (par.Mode == DataDeliveryMode.Client) ? "Mode: FlowView" : string.Format("Mode: {0}", par.Mode);
            // The mode sits in the middle column of the first row.
            DrawString(ev, name, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // FTP rows appear only for modes other than Client, and they add two more rows inside
            // the same fixed-height body.
            if (par.Mode != DataDeliveryMode.Client)
            {
                // The FTP site takes the third column of the first row.
                name = string.Format("FTP Site: {0}", par.FtpSite);
                DrawString(ev, name, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

                // Moves to the second row, which holds folder, username and password.
                offsetY += textOffset;

                // Folder, username and password fill the three columns of the second row.
                name = string.Format("FTP Folder: {0}", par.FtpFolder);
                DrawString(ev, name, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

                // The username goes in the middle column of the second row.
                name = string.Format("FTP Username: {0}", par.FtpUsername);
                DrawString(ev, name, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

                // The password value is printed as it is held in the parameters.
                name = string.Format("FTP Password: {0}", par.FtpPassword);
                DrawString(ev, name, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

                // Moves to the third row for the FTP mode.
                offsetY += textOffset;

                // The FTP mode is the only entry on the third row.
                name = string.Format("FTP Mode: {0}", par.FtpMode);
                DrawString(ev, name, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);
            }

            // Moves the origin below this section's body so the next section starts underneath it.
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }

        /// <summary>
        /// Prints the dates and hours when daylight saving starts and when standard time resumes.
        /// </summary>
        private void DrawClockParameters(PrintPageEventArgs ev, ClockParameters par)
        {
            // draw header
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // The title refers to daylight saving because every value below is a changeover
            // setting.
            DrawString(ev, "Daylight Saving Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin to the top of the body box.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // This body uses rainParametersBorderHeight, so it is two rows high like the other
            // sections that use that height.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, rainParametersBorderHeight);

            // draw body
            float offsetY = headerTextOffsetY;

            // Month names come from the current culture, so the printout follows the user's
            // language.
            string[] monthNames = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;

            // DSTMonth is taken as 1-based, so 1 reads index 0, the first month; a value of 0, or
            // one past the end of the name array, throws IndexOutOfRangeException.
            string Month_Day_Hour = string.Format("DST Month: {0}", monthNames[par.DSTMonth - 1]);
            // DST month, day and hour fill the three columns of the first row.
            DrawString(ev, Month_Day_Hour, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // The day is printed as a plain number.
            Month_Day_Hour = string.Format("DST Day: {0}", par.DSTDay);
            DrawString(ev, Month_Day_Hour, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // The hour is formatted by GetHour with its flag set to true, the same way as the
            // standard hour below.
            Month_Day_Hour = string.Format("DST Hour: {0}", GetHour(par.DSTHour, true));
            DrawString(ev, Month_Day_Hour, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

            // The second row holds the standard-time month, day and hour.
            offsetY += textOffset;

            // StandardMonth follows the same 1-based rule as DSTMonth.
            Month_Day_Hour = string.Format("Standard Month: {0}", monthNames[par.StandardMonth - 1]);
            // Month, day and hour line up in the same columns as the DST row above.
            DrawString(ev, Month_Day_Hour, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // The standard day is printed as a plain number.
            Month_Day_Hour = string.Format("Standard Day: {0}", par.StandardDay);
            DrawString(ev, Month_Day_Hour, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // The standard hour also goes through GetHour, so both hours look alike.
            Month_Day_Hour = string.Format("Standard Hour: {0}", GetHour(par.StandardHour, true));
            DrawString(ev, Month_Day_Hour, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

            // Moves past the body box using the same height it was drawn with.
            ev.Graphics.TranslateTransform(0, rainParametersBorderHeight);
        }

        /// <summary>
        /// Prints one row for each of eight Modbus analog modules.
        /// </summary>
        private void DrawAnalogParameters(PrintPageEventArgs ev, AnalogParameters par)
        {
            // draw header
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // The header carries only the title.
            DrawString(ev, "Analog Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin to the top of the body box.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // mliParametersBorderHeight must be tall enough for eight rows of textOffset each.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, mliParametersBorderHeight);

            // draw body
            float offsetY = headerTextOffsetY;

            // The loop bound is fixed at 8, so every per-module array in par must hold at least
            // eight entries or indexing throws.
            for (int i = 0; i < 8; i++)
            {
                // Module numbers print 1-based, so index 0 appears as "Module: 1".
                string moduleID = string.Format("Module: {0}", i + 1);
                // These rows use fixed X positions instead of the three shared columns, because
                // seven fields do not fit in three.
                DrawString(ev, moduleID, fontRegular, black, 0.10f, offsetY, formatNear); // Module ID.

                // The Modbus ID is printed as stored.
                moduleID = string.Format("Modbus ID: {0}", par.ModbusID[i]);
                DrawString(ev, moduleID, fontRegular, black, 0.75f, offsetY, formatNear); // Modbus Module ID.

                // A ReadWrite of 0 prints "Input" and any other value prints "Output".
                moduleID = string.Format((par.ReadWrite[i] == 0) ? "Input" : "Output");
                // The read or write direction sits in the third column.
                DrawString(ev, moduleID, fontRegular, black, 1.75f, offsetY, formatNear); // Modbus Read/Write.

                // The register number for this module is printed as stored.
                moduleID = string.Format("Register: {0}", par.ModuleRegister[i]);
                DrawString(ev, moduleID, fontRegular, black, 2.25f, offsetY, formatNear); // Module Register.

                // A Style of 1 prints "16bit" and any other value, including 0, prints "32bit".
                moduleID = string.Format((par.Style[i] == 1) ? "16bit" : "32bit");
                DrawString(ev, moduleID, fontRegular, black, 3.25f, offsetY, formatNear); // Style

                // Minimum and maximum registers take the last two columns.
                moduleID = string.Format("Min Register: {0}", par.MinimumRegister[i]);
                DrawString(ev, moduleID, fontRegular, black, 3.75f, offsetY, formatNear); // Min Register

                // The maximum register sits in the last column.
                moduleID = string.Format("Max Register: {0}", par.MaximumRegister[i]);
                DrawString(ev, moduleID, fontRegular, black, 5.25f, offsetY, formatNear); // Max Register

                // Each module takes exactly one row.
                offsetY += textOffset;
            }

            // Moves past the analog body box.
            ev.Graphics.TranslateTransform(0, mliParametersBorderHeight);
        }

        /// <summary>
        /// Prints the settings for two analog inputs, two analog outputs and two digital input and
        /// output pairs.
        /// </summary>
        private void DrawXIOParameters(PrintPageEventArgs ev, XIOParameters par)
        {
            // draw header
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // The header carries only the title.
            DrawString(ev, "XIO Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin to the top of the body box.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // The body holds 12 rows in all: three for each analog input, two for each analog
            // output and one for each digital pair. xioParametersBorderHeight must fit them.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, xioParametersBorderHeight);

            // draw body
            float offsetY = headerTextOffsetY;
            // One counter is shared by all three loops, and each loop resets it to 0.
            short i = 0;

            // The row text is rebuilt before each DrawString call.
            string xioSetting = null;

            // The first block covers the analog inputs, three rows each.
            for (i = 0; i < 2; i++)
            {
                // Input numbers print 1-based; the entity name comes from par's accessor for index
                // i.
                xioSetting = string.Format("Analog Input {0} Entity: {1}", i + 1, par.GetAnalogInputName(i));
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

                // The min and max values are passed with the input's own unit from
                // GetAnalogInputUnits to GetValueString, which builds the row text.
                xioSetting = GetValueString(par.GetAnalogInputUnits(i), string.Format("Analog Input {0} Min", i + 1), par.AnalogInputMinimum[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

                // The maximum uses the same unit as the minimum.
                xioSetting = GetValueString(par.GetAnalogInputUnits(i), string.Format("Analog Input {0} Max", i + 1), par.AnalogInputMaximum[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

                // The second row of each input holds the averaging and storage flags.
                offsetY += textOffset;

                // Average, store and store-average flags fill the second row.
                xioSetting = string.Format("Analog Input {0} Avg: {1}", i + 1, par.AnalogInputAverage[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

                // The store flag sits in the middle column.
                xioSetting = string.Format("Analog Input {0} Store: {1}", i + 1, par.AnalogInputStoreData[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

                // The store-average flag takes the third column.
                xioSetting = string.Format("Analog Input {0} Store Avg: {1}", i + 1, par.AnalogInputStoreAvg[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

                // The third row holds the store-min and store-max flags and leaves the third
                // column empty.
                offsetY += textOffset;

                // Store-min sits in the first column.
                xioSetting = string.Format("Analog Input {0} Store Min: {1}", i + 1, par.AnalogInputStoreMin[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

                // Store-max sits in the middle column.
                xioSetting = string.Format("Analog Input {0} Store Max: {1}", i + 1, par.AnalogInputStoreMax[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

                // Advances so the next input, or the first output, starts on a fresh row.
                offsetY += textOffset;
            }

            // The second block covers the analog outputs, two rows each.
            for (i = 0; i < 2; i++)
            {
                // The output entity name comes from par's accessor for index i.
                xioSetting = string.Format("Analog Output {0} Entity: {1}", i + 1, par.GetAnalogOutputName(i));
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

                // Output min and max are passed with the output's unit to GetValueString.
                xioSetting = GetValueString(par.GetAnalogOutputUnits(i), string.Format("Analog Output {0} Min", i + 1), par.AnalogOutputMinimum[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

                // The maximum uses the same unit as the minimum.
                xioSetting = GetValueString(par.GetAnalogOutputUnits(i), string.Format("Analog Output {0} Max", i + 1), par.AnalogOutputMaximum[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

                // The second row holds the manual value and its enable flag.
                offsetY += textOffset;

                // The manual value is printed in the output's unit, like min and max.
                xioSetting = GetValueString(par.GetAnalogOutputUnits(i), string.Format("Analog Output {0} Manual", i + 1), par.AnalogOutputManual[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

                // The manual enable flag takes the middle column.
                xioSetting = string.Format("Analog Output {0} Enable Manual: {1}", i + 1, par.AnalogOutputEnableManual[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

                // Advances to the next output, or to the digital block.
                offsetY += textOffset;
            }

            // The last block puts each digital input and its matching digital output on one row.
            for (i = 0; i < 2; i++)
            {
                // The digital input's entity name comes first.
                xioSetting = string.Format("Digital Input {0} Entity: {1}", i + 1, par.GetDigitalInputName(i));
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

                // The store flag for the digital input sits in the middle column.
                xioSetting = string.Format("Digital Input {0} Store: {1}", i + 1, par.DigitalInputStoreData[i]);
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

                // The digital output with the same index takes the third column.
                xioSetting = string.Format("Digital Output {0} Entity: {1}", i + 1, par.GetDigitalOutputName(i));
                DrawString(ev, xioSetting, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

                // Each digital pair takes one row.
                offsetY += textOffset;
            }


            // Moves past the XIO body box.
            ev.Graphics.TranslateTransform(0, xioParametersBorderHeight);
        }

        /// <summary>
        /// Prints nine numbered modem parameters, an APN and the debug flag, two per row and three
        /// on the last row.
        /// </summary>
        private void DrawModemSetupParameters(PrintPageEventArgs ev, ModemSetupParameters par)
        {
            // draw header
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // The header carries only the title.
            DrawString(ev, "Modem Setup Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin to the top of the body box.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // This body uses parametersBorderHeight, the same height as the data delivery section,
            // and holds five rows.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            // draw body
            float offsetY = headerTextOffsetY;

            // Parameters 1 and 2 share the first row.
            string parameters = string.Format("Param 1: {0}", par.Parameter1);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // Parameter 2 sits in the middle column.
            parameters = string.Format("Param 2: {0}", par.Parameter2);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // Rows two to four each hold the next pair of parameters.
            offsetY += textOffset;

            // Parameters 3 and 4 share the second row.
            parameters = string.Format("Param 3: {0}", par.Parameter3);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // Parameter 4 sits in the middle column.
            parameters = string.Format("Param 4: {0}", par.Parameter4);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // Advances to the third row.
            offsetY += textOffset;

            // Parameters 5 and 6 share the third row.
            parameters = string.Format("Param 5: {0}", par.Parameter5);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // Parameter 6 sits in the middle column.
            parameters = string.Format("Param 6: {0}", par.Parameter6);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // Advances to the fourth row.
            offsetY += textOffset;

            // Parameters 7 and 8 share the fourth row.
            parameters = string.Format("Param 7: {0}", par.Parameter7);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // Parameter 8 sits in the middle column.
            parameters = string.Format("Param 8: {0}", par.Parameter8);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // Advances to the fifth row.
            offsetY += textOffset;

            // Parameter 9 opens the last row.
            parameters = string.Format("Param 9: {0}", par.Parameter9);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // Parameter10 is labelled as the APN, not with its number.
            parameters = string.Format("APN: {0}", par.Parameter10);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // The debug flag is the only entry in the third column.
            parameters = string.Format("Enable Debug: {0}", par.EnableDebug);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);


            // Moves past the modem body box.
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }

        /// <summary>
        /// Prints the rain gauge settings for one monitoring point.
        /// </summary>
        private void DrawRainParameters(PrintPageEventArgs ev, EchoRainGaugeParameters par)
        {
            // draw header
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // The title sits at the left of the header.
            DrawString(ev, "Rain Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            // MonitoringPoint is zero-based, so 0 prints as "Monitoring Point: 1".
            DrawString(ev, string.Format("Monitoring Point: {0}", par.MonitoringPoint + 1), fontRegular, black, headerTextOffsetX_3, headerTextOffsetY, formatNear);

            // Moves the origin to the top of the body box.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // echoRainParametersBorderHeight is the body height here and in the sampler and
            // inclinometer sections.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, echoRainParametersBorderHeight);

            // draw body
            float offsetY = headerTextOffsetY;

            // set up string
            string parameters = GetValueString(Units.MillimetersCubic, "Rain Per Tip", par.RainPerTip);
            // The rain-per-tip value is formatted by GetValueString with the MillimetersCubic
            // unit.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // The intensity interval is printed with a fixed "min" suffix.
            parameters = string.Format("Rain Intensity Interval : {0} min", par.IntensityInterval);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // The UK intensity flag fills the third column.
            parameters = string.Format("Log UK Intensity : {0}", par.LogUKIntensity);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

            // The second row holds the intensity logging flag and the logging mode.
            offsetY += textOffset;

            // Plain concatenation prints LogIntensity with its own string form.
            parameters = "Log Intensity: " + par.LogIntensity;
            // Log intensity sits in the first column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // A LoggingMode of 0 prints "Synchronous" and any other value prints "Asynchronous".
            parameters = string.Format("Logging Mode: {0}", par.LoggingMode == 0 ? "Synchronous" : "Asynchronous");
            // The logging mode sits in the middle column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // The third row holds the alarm settings.
            offsetY += textOffset;

            // The alarm enable flag sits in the first column.
            parameters = string.Format("Alarm Enable: {0}", par.AlarmEnable);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // The threshold and return-to-normal levels use the same unit as rain per tip.
            parameters = GetValueString(Units.MillimetersCubic, "Alarm Threshold", par.AlarmThreshold);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // The return-to-normal level fills the third column.
            parameters = GetValueString(Units.MillimetersCubic, "Alarm RTN", par.AlarmReturnToNormal);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

            // Moves past the rain body box.
            ev.Graphics.TranslateTransform(0, echoRainParametersBorderHeight);
        }

        /// <summary>
        /// Prints how a sampler is triggered, picking the trigger's label and unit from the
        /// sampling type.
        /// </summary>
        private void DrawSamplerParameters(PrintPageEventArgs ev, SamplerParameters par)
        {
            // draw header
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // The header carries only the title.
            DrawString(ev, "Sampler Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin to the top of the body box.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // The sampler reuses the rain section's body height.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, echoRainParametersBorderHeight);

            // draw body
            float offsetY = headerTextOffsetY;

            // These defaults stay for any SamplingType other than 1, 2 or 3, including 0, so such
            // a trigger prints as a percentage under "Off".
            string description = "Off";
            // The default unit is Percentage.
            Units units = Units.Percentage;

            // set up string
            switch (par.SamplingType)
            {
                // Type 1 compares against depth, so the trigger is in meters.
                case 1:
                    // The label reads "Depth".
                    description = "Depth";
                    // Depth uses meters.
                    units = Units.Meters;
                    // Leaves the switch once depth is set.
                    break;
                // Type 2 uses flow rate: for example, a Trigger of 5 is passed to GetValueString
                // with LitersPerSecond.
                case 2:
                    // The label reads "Flow Rate".
                    description = "Flow Rate";
                    // Flow rate uses liters per second.
                    units = Units.LitersPerSecond;
                    // Leaves the switch once flow rate is set.
                    break;
                // Type 3 uses total flow, in liters.
                case 3:
                    // The label reads "Flow Total".
                    description = "Flow Total";
                    // Total flow uses liters.
                    units = Units.Liters;
                    // Leaves the switch once total flow is set.
                    break;
            }

            // The chosen label takes the first column.
            string parameters = string.Format("Sampling Type: {0}", description);
            // Sampling type, pulse length and samples per wakeup share the first row.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // The value printed as pulse length comes from par.Delay, with a fixed "sec" suffix.
            parameters = string.Format("Pulse Length : {0} sec", par.Delay);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // Samples per wakeup fills the third column.
            parameters = string.Format("Samples Per Wakeup : {0}", par.SamplesPerWakeup);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

            // The trigger gets a row of its own.
            offsetY += textOffset;

            // The trigger is printed in the unit chosen by the switch above.
            parameters = GetValueString(units, "Trigger", par.Trigger);
            // The trigger sits in the first column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // The final row advance has no effect on where the next section starts.
            offsetY += textOffset;

            // Moves past the sampler body box.
            ev.Graphics.TranslateTransform(0, echoRainParametersBorderHeight);
        }

        /// <summary>
        /// Prints the inclinometer's storage flag and threshold on a single row.
        /// </summary>
        private void DrawInclinometerParameters(PrintPageEventArgs ev, InclinometerParameters par)
        {
            // draw header
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // The header carries only the title.
            DrawString(ev, "Inclinometer Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin to the top of the body box.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // The body reuses the rain section's height even though only one row is printed.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, echoRainParametersBorderHeight);

            // draw body
            float offsetY = headerTextOffsetY;

            // set up string
            string parameters = string.Format("Store Data: {0}", par.StoreData);
            // The store flag sits in the first column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // The threshold is printed with a fixed angle-unit suffix.
            parameters = string.Format("Threshold : {0} degress", par.Threshold);
            // The threshold sits in the middle column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // Moves past the inclinometer body box.
            ev.Graphics.TranslateTransform(0, echoRainParametersBorderHeight);
        }

        /// <summary>
        /// Prints the settings of a downward-facing ultrasonic depth sensor; this overload is
        /// chosen when par is a ComboUltrasonicParameters.
        /// </summary>
        private void DrawUltrasonicParameters(PrintPageEventArgs ev, ComboUltrasonicParameters par)
        {
            // draw header
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // The header carries only the title.
            DrawString(ev, "Smart Depth Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin to the top of the body box.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // The body has three rows and uses parametersBorderHeight.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            // draw body
            float offsetY = headerTextOffsetY;

            // set up string
            string device = "Device: Smart Depth 3";
            // The sensor value is turned into text here and given its label further down.
            string temperatureSensor = string.Format("{0}", par.TemperatureSensor);

            // ComboDevice is cast to DeviceType; Ultrasonic1 and Ultrasonic2 print "Smart Depth",
            // and every other value keeps the default "Smart Depth 3".
            switch ((DeviceType)par.ComboDevice)
            {
                // The first model prints "Smart Depth".
                case DeviceType.Ultrasonic1:
                    // The name for Ultrasonic1.
                    device = "Device: Smart Depth";
                    // Leaves the switch.
                    break;
                // The second model prints the same name.
                case DeviceType.Ultrasonic2:
                    // The name for Ultrasonic2.
                    device = "Device: Smart Depth";
                    // Leaves the switch.
                    break;
            }

            // The device name takes the first column.
            DrawString(ev, device, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // Install height goes through GetValueString in meters.
            string parameters = GetValueString(Units.Meters, "Install Height", par.PipeHeight);
            // Install height sits in the middle column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // The second row holds the two offsets and the blanking distance.
            offsetY += textOffset;

            // The physical and electronic offsets are both in meters.
            parameters = GetValueString(Units.Meters, "Physical Offset", par.PhysicalOffset);
            // The physical offset sits in the first column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // The electronic offset is read from par.Offset.
            parameters = GetValueString(Units.Meters, "Electronic Offset", par.Offset);
            // The electronic offset sits in the middle column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // A Blanking of 0 is printed as "Auto" instead of a zero distance.
            if (par.Blanking == 0)
            {
                // No distance is printed when blanking is automatic.
                parameters = "Blanking: Auto";
            }
            else
            {
                // Any nonzero blanking is printed in meters.
                parameters = GetValueString(Units.Meters, "Blanking", par.Blanking);
            }
            // Whichever blanking text was chosen goes in the third column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

            // The third row holds mode, temperature sensor and channel.
            offsetY += textOffset;

            // set up string
            parameters = string.Format("Mode: {0}", par.Mode == 0 ? "Normal" : "High Power");
            // A Mode of 0 prints "Normal" and any other value prints "High Power".
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // Adds the label to the sensor text built near the start of the method.
            temperatureSensor = string.Format("Temperature Sensor: {0}", temperatureSensor);
            // The temperature sensor sits in the middle column.
            DrawString(ev, temperatureSensor, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // The channel fills the third column.
            parameters = string.Format("Channel: {0}", par.Channel);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_3, offsetY, formatNear);

            // Moves past the body box.
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }

        /// <summary>
        /// Overload for upward-facing ultrasonic sensors; it prints install and offset values, the
        /// flow type, the deadband and the channel in four rows.
        /// </summary>
        private void DrawUltrasonicParameters(PrintPageEventArgs ev, ComboUpwardUltrasonicParameters par)
        {
            // draw header
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // The header carries only the title.
            DrawString(ev, "Upward Ultrasonic Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin to the top of the body box.
            ev.Graphics.TranslateTransform(0, headerBorderHeight);
            // All four rows must fit within parametersBorderHeight.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);

            // draw body
            float offsetY = headerTextOffsetY;

            // set up string
            string device = "Device: ";

            // The device name is added to the "Device: " prefix according to ComboDevice cast to
            // DeviceType.
            switch ((DeviceType)par.ComboDevice)
            {
                // Upward ultrasonic first model.
                case DeviceType.UpwardsUltrasonic1:
                    // Adds the device name.
                    device += "Upward Ultrasonic 1";
                    // Leaves the switch.
                    break;
                // Upward ultrasonic second model.
                case DeviceType.UpwardsUltrasonic2:
                    // Adds the device name.
                    device += "Upward Ultrasonic 1";
                    // Leaves the switch.
                    break;
                // Upward velocity first model.
                case DeviceType.UpwardVelocity1:
                    // Adds the device name.
                    device += "Upward Ultrasonic 1";
                    // Leaves the switch.
                    break;
                // Upward velocity second model.
                case DeviceType.UpwardVelocity2:
                    // Adds the device name.
                    device += "Upward Ultrasonic 1";
                    // Leaves the switch.
                    break;
                // Any other device value.
                default:
                    // Adds the device name.
                    device += "Upward Ultrasonic 1";
                    // Leaves the switch.
                    break;
            }

            // The device name takes the first column.
            DrawString(ev, device, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // Install height goes through GetValueString in meters.
            string parameters = GetValueString(Units.Meters, "Install Height", par.PipeHeight);
            // Install height sits in the middle column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // The second row holds the two offsets.
            offsetY += textOffset;

            // The physical offset is in meters.
            parameters = GetValueString(Units.Meters, "Physical Offset", par.PhysicalOffset);
            // The physical offset sits in the first column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // This type's electronic offset is read from ElectronicOffset, not Offset.
            parameters = GetValueString(Units.Meters, "Electronic Offset", par.ElectronicOffset);
            // The electronic offset sits in the middle column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // The third row holds flow type and temperature sensor.
            offsetY += textOffset;

            // The flow-type text is found by passing the resource string strVelocityFlowType and
            // the integer FlowType to ComboBoxHelper.GetComboBoxPairsString.
            parameters = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityFlowType"), (int)par.FlowType);
            // Adds the label to the looked-up flow-type text.
            parameters = string.Format("Flow Type: {0}", parameters);
            // Flow type sits in the first column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // The temperature sensor sits in the middle column.
            parameters = string.Format("Temperature Sensor: {0}", par.TemperatureSensor);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // The fourth row holds deadband and channel.
            offsetY += textOffset;

            // A nonzero deadband is cast to float for GetValueString and printed in meters; zero
            // prints "Auto".
            if (par.Deadband != 0)
            {
                // Prints the deadband distance in meters.
                parameters = GetValueString(Units.Meters, "Deadband", (float)par.Deadband);
            }
            else
            {
                // No distance is printed when the deadband is automatic.
                parameters = "Deadband: Auto";
            }

            // Whichever deadband text was chosen goes in the first column.
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_1, offsetY, formatNear);

            // The channel sits in the middle column.
            parameters = string.Format("Channel: {0}", par.Channel);
            DrawString(ev, parameters, fontRegular, black, centerTextOffsetX_2, offsetY, formatNear);

            // Moves past the body box.
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }
    }

}
