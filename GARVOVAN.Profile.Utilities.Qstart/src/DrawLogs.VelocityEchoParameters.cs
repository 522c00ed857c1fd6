/*
 * Prints device setting sections onto a page while handling a PrintDocument page event, as part of
 * the DrawLogs partial class. Each method draws a bordered header with a title, shifts the
 * Graphics origin below it, then draws a bordered body box. Inside that box it lays out "label:
 * value" text in up to three columns, moving down by textOffset per row. It ends by shifting the
 * origin past the body, so whatever the caller draws next starts directly underneath. The pen,
 * fonts, column offsets, box heights, resource manager and monitor type come from the rest of the
 * class and are shared by every section. A zero maximum velocity prints as Auto, and a zero
 * reporting interval prints as Off.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Drawing.Printing;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Procedures;
using GARVOVAN.Profile.Utilities.Logs;
using ComboDownwardVelocityParameters = GARVOVAN.Profile.Utilities.Logs.ComboDownwardVelocityParameters;
using ComboVelocityParameters = GARVOVAN.Profile.Utilities.Logs.ComboVelocityParameters;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public partial class DrawLogs
	{
		#region DrawVelocityParameters

		/// <summary>
		/// Lays out four rows for the AV velocity parameter type: device and temperature sensor,
		/// min and max velocity, direction and flow type, then acquisition and channel.
		/// </summary>
		private void DrawVelocityParameters(PrintPageEventArgs ev, ComboProfilerVelocityParameters par)
		{
			// The header is drawn at the current origin, which is wherever the previous section
			// left the cumulative transform.
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Velocity Parameters", fontRegular, black, centerTextOffsetX_1, headerTextOffsetY, formatNear);

			// TranslateTransform accumulates on the page Graphics, so from here on y 0 means the
			// top of the body box. Without this shift the body and its text would overlap the
			// header.
			ev.Graphics.TranslateTransform(0f, headerBorderHeight);
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, parametersBorderHeight);

			//
			// The parameters are set in a manor similar to the QAWIN 2.0 program (except I reduced the left offset for a better looking display, which can be
			// viewed on test print outs). There are three columns which are currently set up a 152 pixels wide each. The Y axis is a variable amount depending
			// on the firmware device selected.
			//
			float yOffset = headerTextOffsetY;

			// Only PROFILER_VELOCITY_AV_2 selects the second device label; any other ComboDevice
			// value prints the first.
			string str = "Device: AV|Gated Velocity 1";
            if (par.ComboDevice == (int)DeviceType.PROFILER_VELOCITY_AV_2) { str = "Device: AV|Gated Velocity 2"; }
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Temperature Sensor: {0}", par.TemperatureSensor);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			// Both columns of a row share one yOffset, and only the end of the row moves it down
			// by textOffset.
			yOffset += textOffset;


			// The minimum is always formatted, under the velocity unit category with the "F2" (two
			// decimal places) format; only the maximum has the zero rule.
			str = GetValueString(Units.Velocity, "Min Velocity", par.Minimum, "F2");
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);

			// A stored maximum of 0 prints "Max Velocity: Auto" rather than a number. For example,
			// 0 gives Auto, while 1.5 is formatted by GetValueString with "F2".
			if (par.Maximum == 0)
			{
				str = "Max Velocity: Auto";
			}
			else
			{
				str = GetValueString(Units.Velocity, "Max Velocity", par.Maximum, "F2");
			}
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			// Direction is stored as an integer that the helper resolves against the pair list
			// text read from the user-controls resource manager under "strVelocityDirection". Flow
			// type and acquisition use the same lookup with their own keys.
			str = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityDirection"), par.Direction);
			str = string.Format("Direction: {0}", str);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);

			str = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityFlowType"), par.FlowType);
			str = string.Format("Flow Type: {0}", str);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			str = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityDataAcquisition"), par.Acquisition);
			DrawString(ev, "Data Acquistion: " + str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Channel: {0}", par.Channel);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);

			// The last row does not advance yOffset, because yOffset is local and the fixed
			// parametersBorderHeight alone sets where the next section begins.
			ev.Graphics.TranslateTransform(0f, parametersBorderHeight);	// Move the X and Y cursor below the drawn text and box.
		}


		/// <summary>
		/// Lays out five rows for the peak velocity parameter type. The max velocity sits in the
		/// left column here, not the right column as in the AV overload.
		/// </summary>
		private void DrawVelocityParameters(PrintPageEventArgs ev, ComboVelocityParameters par)
		{
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Velocity Parameters", fontRegular, black, centerTextOffsetX_1, headerTextOffsetY, formatNear);

			ev.Graphics.TranslateTransform(0f, headerBorderHeight);
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, parametersBorderHeight);

			//
			// The parameters are set in a manor similar to the QAWIN 2.0 program (except I reduced the left offset for a better looking display, which can be
			// viewed on test print outs). There are three columns which are currently set up a 152 pixels wide each. The Y axis is a variable amount depending
			// on the firmware device selected.
			//
			float yOffset = headerTextOffsetY;

			string str = "Device: Peak Velocity 1";
			// PEAK_2 and SURFACE_2 both select the second device label; every other ComboDevice
			// value keeps the first.
			if (par.ComboDevice == (int)DeviceType.PROFILER_VELOCITY_PEAK_2 || par.ComboDevice == (int)DeviceType.PROFILER_VELOCITY_SURFACE_2) str = "Device: Peak Velocity 3";
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Temperature Sensor: {0}", par.TemperatureSensor);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			str = string.Format("Sensitivity: {0}", par.Sensitivity);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);

			// Frequency is cast to int because the pair lookup takes an integer index into the
			// "strVelocityFrequency" list.
			str = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityFrequency"), (int)par.Frequency);
			DrawString(ev, string.Format("Frequency: {0}", str), fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			// The same zero rule applies: a maximum of 0 prints Auto; anything else is formatted
			// with "F2".
			if (par.Maximum == 0)
			{
				str = "Max Velocity: Auto";
			}
			else
			{
				str = GetValueString(Units.Velocity, "Max Velocity", par.Maximum, "F2");
			}
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);

			str = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityDirection"), par.Direction);
			str = string.Format("Direction: {0}", str);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			// Scrubbing, gain, sensitivity and channel are printed in their default string form
			// through string.Format, with no unit conversion or lookup.
			str = string.Format("Enable Scrubbing: {0}", par.EnableScrubbing);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			DrawString(ev, string.Format("Gain: {0}", par.Gain), fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			str = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityFlowType"), par.FlowType);
			str = string.Format("Flow Type: {0}", str);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			DrawString(ev, string.Format("Channel: {0}", par.Channel), fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);


			// Shifts by the fixed parametersBorderHeight, so the five rows drawn above must fit
			// inside that box.
			ev.Graphics.TranslateTransform(0f, parametersBorderHeight);	// Move the X and Y cursor below the drawn text and box.
		}

		/// <summary>
		/// Lays out three rows for the downward velocity parameter type. The device label is fixed
		/// and ComboDevice is not checked.
		/// </summary>
		private void DrawVelocityParameters(PrintPageEventArgs ev, ComboDownwardVelocityParameters par)
		{
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Velocity Parameters", fontRegular, black, centerTextOffsetX_1, headerTextOffsetY, formatNear);

			ev.Graphics.TranslateTransform(0f, headerBorderHeight);
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, parametersBorderHeight);

			//
			// The parameters are set in a manor similar to the QAWIN 2.0 program (except I reduced the left offset for a better looking display, which can be
			// viewed on test print outs). There are three columns which are currently set up a 152 pixels wide each. The Y axis is a variable amount depending
			// on the firmware device selected.
			//
			float yOffset = headerTextOffsetY;

			string str = "Device: Surface Velocity 3";
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Temperature Sensor: {0}", par.TemperatureSensor);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			str = string.Format("Sensitivity: {0}", par.Sensitivity);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strVelocityDirection"), par.Direction);
			DrawString(ev, string.Format("Direction: {0}", str), fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			// The second row uses all three columns, putting channel in the third column so the
			// section needs one row fewer.
			DrawString(ev, string.Format("Channel: {0}", par.Channel), fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
			yOffset += textOffset;

			// Frequency is resolved against "strDownwardVelocityFrequency", a different pair list
			// from the one the peak overload uses.
			str = ComboBoxHelper.GetComboBoxPairsString(mUserControlsResourceManager.GetString("strDownwardVelocityFrequency"), (int)par.Frequency);
			DrawString(ev, string.Format("Frequency: {0}", str), fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);

			if (par.Maximum == 0)
			{
				str = "Max Velocity: Auto";
			}
			else
			{
				// The maximum is formatted by mUnitsInformation.GetValueString here, while the
				// other overloads call the class's own GetValueString. A change to one formatting
				// path does not reach the other.
				str = mUnitsInformation.GetValueString(Units.Velocity, "Max Velocity", par.Maximum, "F2");
			}
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);


			// Leaves the origin below this body box for the caller's next section.
			ev.Graphics.TranslateTransform(0f, parametersBorderHeight);	// Move the X and Y cursor below the drawn text and box.
		}

		#endregion

		/// <summary>
		/// Prints five fixed alarm rows, then up to two optional rows. Each row pairs an enable
		/// flag with its threshold, and thresholds go through GetValueString under a unit category
		/// without a format string.
		/// </summary>
		private void DrawEchoAlarmParameters(PrintPageEventArgs ev, EchoAlarmParameters par)
		{
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Alarm Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

            // Moves the origin under the header so the body box and text below use coordinates
            // relative to the body's top.
            ev.Graphics.TranslateTransform(0f, headerBorderHeight);
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, parametersBorderHeight3);

			float yOffset = headerTextOffsetY;
			DrawString(ev, string.Format("Low Level Enable: {0}", par.LowLevelEnable), fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			DrawString(ev, GetValueString(Units.Level, "Low Level Threshold", par.LowLevelThreshold), fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			DrawString(ev, string.Format("Full Pipe Enable: {0}", par.FullPipeEnable), fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			DrawString(ev, GetValueString(Units.Level, "Full Pipe Threshold", par.FullPipeThreshold), fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			DrawString(ev, string.Format("High Level Enable: {0}", par.HighLevelEnable), fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			DrawString(ev, GetValueString(Units.Level, "High Level Threshold", par.HighLevelThreshold), fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			DrawString(ev, string.Format("High High Enable: {0}", par.HighHighEnable), fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			DrawString(ev, GetValueString(Units.Level, "High High Threshold", par.HighHighThreshold), fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			DrawString(ev, string.Format("Overflow Enable: {0}", par.OverflowEnable), fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
            yOffset += textOffset;

			// The tilt row is drawn only when the monitor type is Echo. Its threshold is printed
			// raw with a literal percent sign, not through unit formatting.
			if (mMonitorType == Utilities.Qstart.MonitorType.Echo)
			{
				DrawString(ev, string.Format("Tilt Enable: {0}", par.TiltEnable), fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
				DrawString(ev, string.Format("Tilt Threshold: {0}%", par.TiltThreshold), fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
				yOffset += textOffset;
			}

			// The battery row is drawn only when MonitoringPoint is 0. When tilt is skipped, this
			// row moves up into the tilt row's place.
			if (par.MonitoringPoint == 0)
			{
				DrawString(ev, string.Format("Battery Low Enable: {0}", par.BatteryLowEnable), fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
				DrawString(ev, GetValueString(Units.Battery, "Battery Low Threshold", par.BatteryLowThreshold), fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
				yOffset += textOffset;
			}

			// The box and this shift both use the fixed parametersBorderHeight3 whatever optional
			// rows were drawn. So up to seven rows must fit in it, and the next section's position
			// never depends on those rows.
			ev.Graphics.TranslateTransform(0f, parametersBorderHeight3);
		}

		#region DrawEchoAdvancedParameters

		/// <summary>
		/// Prints settings, modem, notification, recipient and SMTP rows in a box of
		/// echoAdvancedParametersHeight. Recipient indexes 0 to 4 require at least five entries in
		/// each recipient array and TemperatureStore needs at least one, or indexing throws
		/// IndexOutOfRangeException.
		/// </summary>
		private void DrawEchoAdvancedParameters(PrintPageEventArgs ev, EchoAdvancedParameters par)
		{
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Advanced Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

			ev.Graphics.TranslateTransform(0f, headerBorderHeight);
			// This section uses its own echoAdvancedParametersHeight because it has more rows than
			// the other sections.
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, echoAdvancedParametersHeight);

			float yOffset = headerTextOffsetY;

			string str = "Battery Store: Every reading";
			// "Only at midnight" needs both BatteryStore and BatteryStoreAverage to be true. If
			// either is false, including BatteryStore false, the label stays "Every reading".
			if (par.BatteryStore && par.BatteryStoreAverage) { str = "Battery Store: Only at midnight"; }
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			// Only the first TemperatureStore element is printed; any further elements are ignored
			// here.
			str = string.Format("Temperature Store: {0}", par.TemperatureStore[0]);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			str = string.Format("Modem APN Provider: {0}", par.ModemApnProvider);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Modem Username: {0}", par.ModemUsername);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			str = string.Format("Modem Password: {0}", par.ModemPassword);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
			yOffset += textOffset;

			str = string.Format("Check In Enable: {0}", par.NotificationCheckInEnable);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			// Every hour on this page (the check-in hour and each SMS start and end hour) goes
			// through GetHour with true as its second argument, so they all print in one style.
			str = string.Format("Check In Hour: {0}", GetHour(par.NotificationCheckInHour, true));
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			// Include 5 email recipients for this parameter.
			str = string.Format("Email Recipient 1: {0}", par.NotificationEmailRecipients[0].Recipient);
			// Email recipients 1 to 3 fill one row across the three columns; recipients 4 and 5
			// take the next row and leave the third column empty.
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Email Recipient 2: {0}", par.NotificationEmailRecipients[1].Recipient);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			str = string.Format("Email Recipient 3: {0}", par.NotificationEmailRecipients[2].Recipient);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
			yOffset += textOffset;

			str = string.Format("Email Recipient 4: {0}", par.NotificationEmailRecipients[3].Recipient);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Email Recipient 5: {0}", par.NotificationEmailRecipients[4].Recipient);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			// Include 5 SMS text recipients for this parameter.
			str = string.Format("SMS Recipient 1: {0}", par.NotificationSmsRecipients[0].Recipient);
			// Each SMS recipient gets its own row: recipient, start hour and end hour across the
			// three columns, for five rows in all.
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Start Hour: {0}", GetHour(par.NotificationSmsRecipients[0].StartHour, true));
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			str = string.Format("End Hour: {0}", GetHour(par.NotificationSmsRecipients[0].EndHour, true));
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
			yOffset += textOffset;

			str = string.Format("SMS Recipient 2: {0}", par.NotificationSmsRecipients[1].Recipient);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Start Hour: {0}", GetHour(par.NotificationSmsRecipients[1].StartHour, true));
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			str = string.Format("End Hour: {0}", GetHour(par.NotificationSmsRecipients[1].EndHour, true));
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
			yOffset += textOffset;

			str = string.Format("SMS Recipient 3: {0}", par.NotificationSmsRecipients[2].Recipient);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Start Hour: {0}", GetHour(par.NotificationSmsRecipients[2].StartHour, true));
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			str = string.Format("End Hour: {0}", GetHour(par.NotificationSmsRecipients[2].EndHour, true));
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
			yOffset += textOffset;

			str = string.Format("SMS Recipient 4: {0}", par.NotificationSmsRecipients[3].Recipient);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Start Hour: {0}", GetHour(par.NotificationSmsRecipients[3].StartHour, true));
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			str = string.Format("End Hour: {0}", GetHour(par.NotificationSmsRecipients[3].EndHour, true));
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
			yOffset += textOffset;

			str = string.Format("SMS Recipient 5: {0}", par.NotificationSmsRecipients[4].Recipient);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Start Hour: {0}", GetHour(par.NotificationSmsRecipients[4].StartHour, true));
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			str = string.Format("End Hour: {0}", GetHour(par.NotificationSmsRecipients[4].EndHour, true));
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
			yOffset += textOffset;

			// The statistics flags are printed in their default string form.
			str = string.Format("Include Device Stats: {0}", par.NotificationIncludeDeviceStatistics);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("Include Modem Stats: {0}", par.NotificationIncludeModemStatistics);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			yOffset += textOffset;

			str = string.Format("SMTP Server: {0}", par.NotificationSmtpServer);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
			str = string.Format("SMTP Username: {0}", par.NotificationSmtpUsername);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
			str = string.Format("SMTP Password: {0}", par.NotificationSmtpPassword);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
			yOffset += textOffset;

			str = string.Format("SMTP Sender: {0}", par.NotificationSmtpSenderAddress);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);

			// An interval of 0 prints Off. Below 3600 it is divided by 60 and shown in minutes;
			// otherwise it is divided by 3600 and shown in hours. For example 900 gives 15 min and
			// 7200 gives 2 hr. If the field is an integer type the division truncates, so 5400
			// gives 1 hr and 30 gives 0 min.
			if (par.NotificationEmailNormalInterval == 0) { str = "Email Normal Interval: Off"; }
			else if (par.NotificationEmailNormalInterval < 3600) { str = string.Format("Email Normal Interval: {0} min", par.NotificationEmailNormalInterval / 60); }
			else { str = string.Format("Email Normal Interval: {0} hr", par.NotificationEmailNormalInterval / 3600); }
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);

			// The fast interval follows the same Off, minute and hour rule as the normal interval.
			if (par.NotificationEmailFastInterval == 0) { str = "Email Fast Interval: Off"; }
			else if (par.NotificationEmailFastInterval < 3600) { str = string.Format("Email Fast Interval: {0} min", par.NotificationEmailFastInterval / 60); }
			else { str = string.Format("Email Fast Interval: {0} hr", par.NotificationEmailFastInterval / 3600); }
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);

            // The last row does not advance yOffset; the fixed box height alone moves the origin
            // to the next section.
            ev.Graphics.TranslateTransform(0f, echoAdvancedParametersHeight);
		}

		#endregion

		#region DrawEchoDataDeliveryParameters

		/// <summary>
		/// Prints one row for the data delivery server and its two intervals, then three rows for
		/// each of two FTP servers: seven rows inside the fixed parametersBorderHeight3 box.
		/// </summary>
		private void DrawEchoDataDeliveryParameters(PrintPageEventArgs ev, EchoDataDeliveryParameters par)
		{
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Data Delivery Parameters", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

			ev.Graphics.TranslateTransform(0f, headerBorderHeight);
			ev.Graphics.DrawRectangle(pen, 0f, 0f, headerBorderWidth, parametersBorderHeight3);

			float yOffset = headerTextOffsetY;

			string str = string.Format("FlowView Server: {0}", par.FlowViewServer);
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);

			// Same rule as the email intervals: 0 is Off, below 3600 is divided by 60 into
			// minutes, otherwise divided by 3600 into hours.
			if (par.FlowViewNormalInterval == 0) { str = "FlowView Normal Interval: Off"; }
			else if (par.FlowViewNormalInterval < 3600) { str = string.Format("FlowView Normal Interval: {0} min", par.FlowViewNormalInterval / 60); }
			else { str = string.Format("FlowView Normal Interval: {0} hr", par.FlowViewNormalInterval / 3600); }
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);

			if (par.FlowViewFastInterval == 0) { str = "FlowView Fast Interval: Off"; }
			else if (par.FlowViewFastInterval < 3600) { str = string.Format("FlowView Fast Interval: {0} min", par.FlowViewFastInterval / 60); }
			else { str = string.Format("FlowView Fast Interval: {0} hr", par.FlowViewFastInterval / 3600); }
			DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
			yOffset += textOffset;

			// The count of 2 is fixed, so FtpServers must hold at least two entries. r + 1 turns
			// the 0-based index into the 1-based numbers in the labels.
			for (int r = 0; r < 2; r++)
			{
				str = string.Format("FTP Server {0}: {1}", r + 1, par.FtpServers[r].Server);
				DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
				str = string.Format("FTP Username {0}: {1}", r + 1, par.FtpServers[r].Username);
				DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
				str = string.Format("FTP Password {0}: {1}", r + 1, par.FtpServers[r].Password);
				DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
				yOffset += textOffset;

				str = string.Format("FTP Folder {0}: {1}", r + 1, par.FtpServers[r].Folder);
				DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);
				str = string.Format("FTP Format {0}: {1}", r + 1, par.FtpServers[r].CsvFormat);
				DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
                // The operations flag is printed only for the Echo monitor type; for any other
                // type the third column of this row stays blank.
                if (mMonitorType == MonitorType.Echo)
                {
                    str = string.Format("FTP Operations {0}: {1}", r + 1, par.FtpServers[r].EnableOperations);
                    DrawString(ev, str, fontRegular, black, centerTextOffsetX_3, yOffset, formatNear);
                }
				yOffset += textOffset;

				// Each server's normal and fast intervals use the same Off, minute and hour rule,
				// with the server number placed in the label.
				if (par.FtpServers[r].NormalInterval == 0) { str = string.Format("FTP {0} Normal Interval: Off", r + 1); }
				else if (par.FtpServers[r].NormalInterval < 3600) { str = string.Format("FTP {0} Normal Interval: {1} min", r + 1, par.FtpServers[r].NormalInterval / 60); }
				else { str = string.Format("FTP {0} Normal Interval: {1} hr", r + 1, par.FtpServers[r].NormalInterval / 3600); }
				DrawString(ev, str, fontRegular, black, centerTextOffsetX_1, yOffset, formatNear);

				if (par.FtpServers[r].FastInterval == 0) { str = string.Format("FTP {0} Fast Interval: Off", r + 1); }
				else if (par.FtpServers[r].FastInterval < 3600) { str = string.Format("FTP {0} Fast Interval: {1} min", r + 1, par.FtpServers[r].FastInterval / 60); }
				else { str = string.Format("FTP {0} Fast Interval: {1} hr", r + 1, par.FtpServers[r].FastInterval / 3600); }
				DrawString(ev, str, fontRegular, black, centerTextOffsetX_2, yOffset, formatNear);
				yOffset += textOffset;
			}

            // Uses the same fixed parametersBorderHeight3 as the alarm section, so the seven rows
            // drawn above must fit inside it.
            ev.Graphics.TranslateTransform(0f, parametersBorderHeight3);
        }

		#endregion
	}
}
