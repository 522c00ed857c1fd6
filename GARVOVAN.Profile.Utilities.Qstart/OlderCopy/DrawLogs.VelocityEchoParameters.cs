/*
 * Renders a device log's configuration settings onto a printed page, with one boxed section per
 * settings object: three velocity variants, SmartBat, and the echo alarm, advanced and data
 * delivery groups. Each method follows the same sequence on ev.Graphics. It outlines a header box
 * and writes its title, translates the origin down past the header, and outlines the body box. It
 * then writes label/value rows starting at headerTextOffsetY and stepping by textOffset, and
 * finally translates down past the body. Because each call leaves the transform shifted, the
 * caller stacks sections on the page just by calling these methods one after another.
 */
using System;
using System.Drawing.Printing;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public partial class DrawLogs
	{
        /// <summary>
        /// Draws the velocity section for a ComboVelocityParameters object as four rows of two
        /// columns. It assumes the Graphics origin sits at the top-left of the space for this
        /// section, and it leaves the origin lower by headerBorderHeight plus
        /// parametersBorderHeight, at the top of the next section.
        /// </summary>
        private void DrawVelocityParameters(PrintPageEventArgs ev, ComboVelocityParameters par)
        {
            // Draw the header rectangle
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            // The title uses the header's own coordinates because the translation below has not
            // happened yet; drawing it after the TranslateTransform would place it inside the body
            // box instead.
            ev.Graphics.DrawString("Velocity Parameters", fontRegular, black, centerTextOffsetX_1, headerTextOffsetY, formatNear);

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // Draw the separation line
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);
            // Row positions are relative to the translated origin, so the first body row reuses
            // the header title's vertical inset and each later row adds textOffset to it.
            float offset = headerTextOffsetY;

            // first line
            string s = "Device: Peak Velocity 1";

            // Only the exact device code 0xEA selects the second label; every other value, zero
            // included, keeps the default label set just above.
            if (par.ComboDevice == 0xEA)
                s = "Device: Peak Velocity 3";

            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("Temperature Sensor: {0}", par.TemperatureSensor);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            // next line
            offset += textOffset;

            s = string.Format("Sensitivity: {0}", par.Sensitivity);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            // The frequency is cast to int and passed with the strVelocityFrequency resource text
            // to ComboBoxHelper, which returns the text printed after the label; direction and
            // flow type below follow the same pattern, each with its own resource key.
            s = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityFrequency"), (int)par.Frequency);
            ev.Graphics.DrawString(string.Format("Frequency: {0}", s), fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            // next line
            offset += textOffset;

            // This is an exact float comparison: only a stored maximum of precisely 0 prints Auto.
            // Any other value, even 0.001, goes through GetValueString with Units.ftpersec and the
            // "F2" format, which gives two decimals.
            if (par.Maximum == 0.0f)
                s = "Max Velocity: Auto";
            else
                s = GetValueString(Units.ftpersec, "Max Velocity", par.Maximum, "F2");
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityDirection"), (int)par.Direction);
            s = string.Format("Direction: {0}", s);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            // next line
            offset += textOffset;

            // Flow type and channel form the fourth and last row, so parametersBorderHeight must
            // cover four rows for the text to stay inside the box drawn above.
            s = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityFlowType"), (int)par.FlowType);
            s = string.Format("Flow Type: {0}", s);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            ev.Graphics.DrawString(string.Format("Channel: {0}", par.Channel), fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }

        /// <summary>
        /// Overload for ComboDownwardVelocityParameters. It uses the same header, body height and
        /// translations as the ComboVelocityParameters version, but packs the values into three
        /// rows and uses a third column for the channel on the second row.
        /// </summary>
        private void DrawVelocityParameters(PrintPageEventArgs ev, ComboDownwardVelocityParameters par)
        {
            // Draw the header rectangle
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Velocity Parameters", fontRegular, black, centerTextOffsetX_1, headerTextOffsetY, formatNear);

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // Draw the separation line
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);
            float offset = headerTextOffsetY;

            // first line
            string s = "Device: Surface Velocity 3";
            // The device label is a constant here; unlike the ComboVelocityParameters overload, no
            // device code is checked.
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("Temperature Sensor: {0}", par.TemperatureSensor);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            // next line
            offset += textOffset;

            s = string.Format("Sensitivity: {0}", par.Sensitivity);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityDirection"), (int)par.Direction);
            ev.Graphics.DrawString(string.Format("Direction: {0}", s), fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            // The channel goes into the third column (centerTextOffsetX_3), which lets this row
            // carry three entries where the sibling overload spreads them over two rows.
            ev.Graphics.DrawString(string.Format("Channel: {0}", par.Channel), fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            // next line
            offset += textOffset;

            // Frequency is looked up with strDownwardVelocityFrequency rather than
            // strVelocityFrequency, so the same number can print a different label than in the
            // ComboVelocityParameters overload.
            s = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strDownwardVelocityFrequency"), (int)par.Frequency);
            ev.Graphics.DrawString(string.Format("Frequency: {0}", s), fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            // Zero again means Auto; a non-zero maximum is formatted through the mUnitsInformation
            // instance's GetValueString with Units.ftpersec and two decimals.
            if (par.Maximum == 0.0f)
                s = "Max Velocity: Auto";
            else
                s = mUnitsInformation.GetValueString(Units.ftpersec, "Max Velocity", par.Maximum, "F2");
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }

        /// <summary>
        /// Overload for Velocity5kParameters, laid out in three rows under the same header and body
        /// box sizes. The defaults flag, sensitivity and direction are printed with plain ToString
        /// output.
        /// </summary>
        private void DrawVelocityParameters(PrintPageEventArgs ev, Velocity5kParameters par)
        {
            // Draw the header rectangle
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Velocity Parameters", fontRegular, black, centerTextOffsetX_1, headerTextOffsetY, formatNear);

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // Draw the separation line
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);
            float offset = headerTextOffsetY;

            // first line

            ev.Graphics.DrawString("Use Defaults: " + par.UseDefaults.ToString(), fontRegular, black, centerTextOffsetX_1, offset, formatNear);
            // The sample count is divided by 4 as a float, so the duration can show a fraction: 10
            // samples print "2.5 secs" and 120 samples print "30 secs".
            ev.Graphics.DrawString(string.Format("Sample Duration: {0} secs", par.NumDataSamples / 4f), fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            // next line
            offset += textOffset;

            // Sensitivity and direction show whatever their ToString returns, not the
            // resource-backed direction text used by the other overloads.
            ev.Graphics.DrawString("Sensitivity: " + par.Sensitivity.ToString(), fontRegular, black, centerTextOffsetX_1, offset, formatNear);
            ev.Graphics.DrawString("Direction: " + par.Direction.ToString(), fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            // next line
            offset += textOffset;

            // s starts as null only so it is definitely assigned before the branch; both branches
            // always set it before it is drawn.
            string s = null;
            if (par.MaxVelocity == 0.0f)
                s = "Max Velocity: Auto";
            else
                s = GetValueString(Units.ftpersec, "Max Velocity", par.MaxVelocity, "F2");
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityFlowType"), (int)par.MinSignal);
            ev.Graphics.DrawString("Flow Type: " + s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            // The DSP version is optional: when it is null, the third column of this row stays
            // empty and the section height does not change.
            if (par.DspVersion != null)
                ev.Graphics.DrawString("DSP Version: " + par.DspVersion, fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, parametersBorderHeight);
        }

		/// <summary>
		/// Draws the SmartBat section in three rows. It positions columns with headerTextOffsetX
		/// and headerTextOffsetX_3 instead of the centerTextOffsetX fields, so its first column
		/// starts at the same x as its title.
		/// </summary>
		private void DrawSmartBatParameters(PrintPageEventArgs ev, SmartBatX6Parameters par)
		{
			// Draw the header rectangle
			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
			ev.Graphics.DrawString("SmartBat Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
			
			// Move the coordinates to the next section
			ev.Graphics.TranslateTransform(0, headerBorderHeight);
			
			// Draw the separation line
			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);
			float offset = headerTextOffsetY;
			
			// first line
			string s = GetValueString(Units.Distance, "Install Height", par.PipeHeight);
			// Install height and physical offset both go through GetValueString with
			// Units.Distance and no format string, unlike the velocity maximum, which passes "F2".
			ev.Graphics.DrawString(s, fontRegular, black, headerTextOffsetX, offset, formatNear);

			s = GetValueString(Units.Distance, "Physical Offset", par.PhysicalOffset);
			ev.Graphics.DrawString(s, fontRegular, black, headerTextOffsetX_3, offset, formatNear);
			
			// next line
			offset += textOffset;
			
			// Pulse command and spare 2 delay are printed with ToString and no units.
			ev.Graphics.DrawString("Pulse Command: " + par.PulseCommand.ToString(), fontRegular, black, headerTextOffsetX, offset, formatNear);
			ev.Graphics.DrawString("Spare 2 Delay: " + par.Spare2Delay.ToString(), fontRegular, black, headerTextOffsetX_3, offset, formatNear);

			// next line
			offset += textOffset;

			// The temperature sensor is passed to ComboBoxHelper without a cast, together with the
			// strUltrasonicTemperatures resource. The velocity sections, by contrast, print their
			// TemperatureSensor value directly through string.Format.
			s = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strUltrasonicTemperatures"), par.TemperatureSensor);
			ev.Graphics.DrawString("Temperature Sensor: " + s, fontRegular, black, headerTextOffsetX, offset, formatNear);

			// Move the coordinates to the next section
			ev.Graphics.TranslateTransform(0, parametersBorderHeight);
		}

        /// <summary>
        /// Draws the alarm section as seven rows, each with an enable flag in column one and, for
        /// most rows, its threshold in column two. The body box and the final translation share
        /// parametersBorderHeight3, which keeps the next section flush below this box.
        /// </summary>
        private void DrawEchoAlarmParameters(PrintPageEventArgs ev, EchoAlarmParameters par)
        {
            // Draw the header rectangle
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Alarm Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // Draw the separation line
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight3);
            float offset = headerTextOffsetY;

            ev.Graphics.DrawString(string.Format("Low Level Enable: {0}", par.LowLevelEnable), fontRegular, black, centerTextOffsetX_1, offset, formatNear);
            // Level thresholds are formatted by GetValueString with Units.Distance. The battery
            // threshold below uses Units.Voltage instead, and the tilt threshold skips the helper
            // and appends a literal percent sign.
            ev.Graphics.DrawString(GetValueString(Units.Distance, "Low Level Threshold", par.LowLevelThreshold), fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            offset += textOffset;

            ev.Graphics.DrawString(string.Format("Full Pipe Enable: {0}", par.FullPipeEnable), fontRegular, black, centerTextOffsetX_1, offset, formatNear);
            ev.Graphics.DrawString(GetValueString(Units.Distance, "Full Pipe Threshold", par.FullPipeThreshold), fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            offset += textOffset;

            ev.Graphics.DrawString(string.Format("High Level Enable: {0}", par.HighLevelEnable), fontRegular, black, centerTextOffsetX_1, offset, formatNear);
            ev.Graphics.DrawString(GetValueString(Units.Distance, "High Level Threshold", par.HighLevelThreshold), fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            offset += textOffset;

            ev.Graphics.DrawString(string.Format("High High Enable: {0}", par.HighHighEnable), fontRegular, black, centerTextOffsetX_1, offset, formatNear);
            ev.Graphics.DrawString(GetValueString(Units.Distance, "High High Threshold", par.HighHighThreshold), fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            offset += textOffset;

            // Overflow has no threshold, so this row fills only column one before the offset moves
            // on.
            ev.Graphics.DrawString(string.Format("Overflow Enable: {0}", par.OverflowEnable), fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            offset += textOffset;

            ev.Graphics.DrawString(string.Format("Tilt Enable: {0}", par.TiltEnable), fontRegular, black, centerTextOffsetX_1, offset, formatNear);
            ev.Graphics.DrawString(string.Format("Tilt Threshold: {0}%", par.TiltThreshold), fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            offset += textOffset;

            ev.Graphics.DrawString(string.Format("Battery Low Enable: {0}", par.BatteryLowEnable), fontRegular, black, centerTextOffsetX_1, offset, formatNear);
            ev.Graphics.DrawString(GetValueString(Units.Voltage, "Battery Low Threshold", par.BatteryLowThreshold), fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            offset += textOffset;

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, parametersBorderHeight3);
        }

        /// <summary>
        /// Draws the advanced section in thirteen rows: storage options, modem settings, check-in,
        /// five email recipients, five SMS recipients with their hour windows, statistics flags,
        /// SMTP settings and the email intervals. The body box and final translation use
        /// echoAdvancedParametersHeight. Both recipient lists are indexed 0 to 4 directly, so each
        /// must hold at least five entries or the indexer throws partway through the section.
        /// </summary>
        private void DrawEchoAdvancedParameters(PrintPageEventArgs ev, EchoAdvancedParameters par)
        {
            // Draw the header rectangle
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Advanced Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // Draw the separation line
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, echoAdvancedParametersHeight);
            float offset = headerTextOffsetY;

            string s = "Battery Store: Every reading";
            // The text switches to midnight only when BatteryStore and BatteryStoreAverage are
            // both true; either flag alone still prints "Every reading".
            if (par.BatteryStore && par.BatteryStoreAverage)
                s = "Battery Store: Only at midnight";
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            // Only the first element of TemperatureStore is printed; any later elements do not
            // appear on the page.
            s = string.Format("Temperature Store: {0}", par.TemperatureStore[0]);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            offset += textOffset;

            s = string.Format("Modem APN Provider: {0}", par.ModemApnProvider);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("Modem Username: {0}", par.ModemUsername);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            s = string.Format("Modem Password: {0}", par.ModemPassword);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            offset += textOffset;

            s = string.Format("Check In Enable: {0}", par.NotificationCheckInEnable);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            // The check-in hour and every SMS start and end hour pass through GetHour with true as
            // the second argument, so all hour fields in this section use one format.
            s = string.Format("Check In Hour: {0}", GetHour(par.NotificationCheckInHour, true));
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            offset += textOffset;

            // Email Recipients
            s = string.Format("Email Recipient 1: {0}", par.NotificationEmailRecipients[0].Recipient);
            // Email recipients are laid out three to a row and then two, in columns 1, 2, 3 and
            // then 1, 2, so the second email row leaves column three empty.
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("Email Recipient 2: {0}", par.NotificationEmailRecipients[1].Recipient);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            s = string.Format("Email Recipient 3: {0}", par.NotificationEmailRecipients[2].Recipient);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            offset += textOffset;

            s = string.Format("Email Recipient 4: {0}", par.NotificationEmailRecipients[3].Recipient);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("Email Recipient 5: {0}", par.NotificationEmailRecipients[4].Recipient);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            offset += textOffset;

            // SMS Recipients
            s = string.Format("SMS Recipient 1: {0}", par.NotificationSmsRecipients[0].Recipient);
            // Each SMS recipient takes a full row: the recipient in column one, and its start and
            // end hours in columns two and three.
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("Start Hour: {0}", GetHour(par.NotificationSmsRecipients[0].StartHour, true));
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            s = string.Format("End Hour: {0}", GetHour(par.NotificationSmsRecipients[0].EndHour, true));
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            offset += textOffset;

            s = string.Format("SMS Recipient 2: {0}", par.NotificationSmsRecipients[1].Recipient);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("Start Hour: {0}", GetHour(par.NotificationSmsRecipients[1].StartHour, true));
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            s = string.Format("End Hour: {0}", GetHour(par.NotificationSmsRecipients[1].EndHour, true));
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            offset += textOffset;

            s = string.Format("SMS Recipient 3: {0}", par.NotificationSmsRecipients[2].Recipient);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("Start Hour: {0}", GetHour(par.NotificationSmsRecipients[2].StartHour, true));
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            s = string.Format("End Hour: {0}", GetHour(par.NotificationSmsRecipients[2].EndHour, true));
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            offset += textOffset;

            s = string.Format("SMS Recipient 4: {0}", par.NotificationSmsRecipients[3].Recipient);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("Start Hour: {0}", GetHour(par.NotificationSmsRecipients[3].StartHour, true));
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            s = string.Format("End Hour: {0}", GetHour(par.NotificationSmsRecipients[3].EndHour, true));
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            offset += textOffset;

            s = string.Format("SMS Recipient 5: {0}", par.NotificationSmsRecipients[4].Recipient);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("Start Hour: {0}", GetHour(par.NotificationSmsRecipients[4].StartHour, true));
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            s = string.Format("End Hour: {0}", GetHour(par.NotificationSmsRecipients[4].EndHour, true));
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            offset += textOffset;


            s = string.Format("Include Device Stats: {0}", par.NotificationIncludeDeviceStatistics);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("Include Modem Stats: {0}", par.NotificationIncludeModemStatistics);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            offset += textOffset;

            // SMTP server, username and password fill one row; the sender address shares the
            // following row with the two email intervals.
            s = string.Format("SMTP Server: {0}", par.NotificationSmtpServer);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            s = string.Format("SMTP Username: {0}", par.NotificationSmtpUsername);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            s = string.Format("SMTP Password: {0}", par.NotificationSmtpPassword);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            offset += textOffset;

            s = string.Format("SMTP Sender: {0}", par.NotificationSmtpSenderAddress);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            // Intervals are taken as seconds and shown in minutes or hours using integer division,
            // which drops the remainder. So 0 prints Off, 900 prints "15 min", 90 prints "1 min",
            // 30 prints "0 min", and 3600 and 5400 both print "1 hr". A negative value falls into
            // the minute branch. The fast interval and the data delivery section repeat this same
            // three-way rule.
            if (par.NotificationEmailNormalInterval == 0)
                s = "Email Normal Interval: Off";
            else if (par.NotificationEmailNormalInterval < 3600)
                s = string.Format("Email Normal Interval: {0} min", par.NotificationEmailNormalInterval / 60);
            else
                s = string.Format("Email Normal Interval: {0} hr", par.NotificationEmailNormalInterval / 3600);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            if (par.NotificationEmailFastInterval == 0)
                s = "Email Fast Interval: Off";
            else if (par.NotificationEmailFastInterval < 3600)
                s = string.Format("Email Fast Interval: {0} min", par.NotificationEmailFastInterval / 60);
            else
                s = string.Format("Email Fast Interval: {0} hr", par.NotificationEmailFastInterval / 3600);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, echoAdvancedParametersHeight);
        }

        /// <summary>
        /// Draws the data delivery section as seven rows: one row for the FlowView server and its
        /// two intervals, then three rows for each of two FTP servers. The body is
        /// parametersBorderHeight3 tall, the same height as the alarm section.
        /// </summary>
        private void DrawEchoDataDeliveryParameters(PrintPageEventArgs ev, EchoDataDeliveryParameters par)
        {
            // Draw the header rectangle
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
            ev.Graphics.DrawString("Data Delivery Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, headerBorderHeight);

            // Draw the separation line
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight3);
            float offset = headerTextOffsetY;

            // The server value goes through string.Format, so a null FlowViewServer prints nothing
            // after the label instead of throwing.
            string s = string.Format("FlowView Server: {0}", par.FlowViewServer);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);

            if (par.FlowViewNormalInterval == 0)
                s = "FlowView Normal Interval: Off";
            else if (par.FlowViewNormalInterval < 3600)
                s = string.Format("FlowView Normal Interval: {0} min", par.FlowViewNormalInterval / 60);
            else
                s = string.Format("FlowView Normal Interval: {0} hr", par.FlowViewNormalInterval / 3600);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

            if (par.FlowViewFastInterval == 0)
                s = "FlowView Fast Interval: Off";
            else if (par.FlowViewFastInterval < 3600)
                s = string.Format("FlowView Fast Interval: {0} min", par.FlowViewFastInterval / 60);
            else
                s = string.Format("FlowView Fast Interval: {0} hr", par.FlowViewFastInterval / 3600);
            ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);

            offset += textOffset;

            // The loop count is fixed at two, so FtpServers must hold at least two entries, and
            // any entries beyond the second are not printed. offset advances three times per pass,
            // which places the second server's rows directly below the first server's.
            for (int i = 0; i < 2; i++)
            {
                // Labels number servers as i + 1, so index 0 prints as server 1.
                s = string.Format("FTP Server {0}: {1}", i + 1, par.FtpServers[i].Server);
                ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);
                s = string.Format("FTP Username {0}: {1}", i + 1, par.FtpServers[i].Username);
                ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);
                s = string.Format("FTP Password {0}: {1}", i + 1, par.FtpServers[i].Password);
                ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);
                offset += textOffset;

                s = string.Format("FTP Folder {0}: {1}", i + 1, par.FtpServers[i].Folder);
                ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);
                s = string.Format("FTP Format {0}: {1}", i + 1, par.FtpServers[i].CsvFormat);
                ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);
                // The FTP operations flag is printed only when mMonitorType is MonitorType.Echo.
                // For other monitor types that cell stays blank, but the row still advances by
                // textOffset.
                if (mMonitorType == MonitorType.Echo)
                {
                    s = string.Format("FTP Operations {0}: {1}", i + 1, par.FtpServers[i].EnableOperations);
                    ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_3, offset, formatNear);
                }
                offset += textOffset;

                // This applies the same Off/min/hr rule as the FlowView intervals, with the server
                // number inserted: a NormalInterval of 1800 on the second server prints "FTP 2
                // Normal Interval: 30 min".
                if (par.FtpServers[i].NormalInterval == 0)
                    s = string.Format("FTP {0} Normal Interval: Off", i + 1);
                else if (par.FtpServers[i].NormalInterval < 3600)
                    s = string.Format("FTP {0} Normal Interval: {1} min", i + 1, par.FtpServers[i].NormalInterval / 60);
                else
                    s = string.Format("FTP {0} Normal Interval: {1} hr", i + 1, par.FtpServers[i].NormalInterval / 3600);
                ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_1, offset, formatNear);
                if (par.FtpServers[i].FastInterval == 0)
                    s = string.Format("FTP {0} Fast Interval: Off", i + 1);
                else if (par.FtpServers[i].FastInterval < 3600)
                    s = string.Format("FTP {0} Fast Interval: {1} min", i + 1, par.FtpServers[i].FastInterval / 60);
                else
                    s = string.Format("FTP {0} Fast Interval: {1} hr", i + 1, par.FtpServers[i].FastInterval / 3600);
                ev.Graphics.DrawString(s, fontRegular, black, centerTextOffsetX_2, offset, formatNear);

                offset += textOffset;
            }

            // Move the coordinates to the next section
            ev.Graphics.TranslateTransform(0, parametersBorderHeight3);
        }
	}
}
