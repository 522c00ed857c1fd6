/*
 * Draws the time-zone, modem power, accelerometer and set-time sections of a printed report, and
 * builds the voltage and temperature labels shown on it. Each section method draws a header box at
 * the current Graphics origin, then moves the origin down with TranslateTransform, so its rows are
 * placed with coordinates relative to the box top. Sections stack on the page only through this
 * accumulated transform, so the order of calls sets the vertical layout. All methods share the
 * class's pen, font, brush, format and offset fields.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public partial class DrawLogs
	{
		/// <summary>
		/// Draw echo clock parameters
		/// </summary>
		private void DrawEchoClockParameters(PrintPageEventArgs ev, EchoClockParameters par)
		{
			#region Border
			ev.Graphics.DrawRectangle(pen, 0, 0, this.headerBorderWidth, this.headerBorderHeight);
			DrawString(ev, "Time Zone Parameters", fontRegular, black, this.headerTextOffsetX, this.headerTextOffsetY, formatNear);
			// Shifts the origin to the bottom of the header, so the parameters box below it starts
			// at y = 0.
			ev.Graphics.TranslateTransform(0, this.headerBorderHeight);
			ev.Graphics.DrawRectangle(pen, 0, 0, this.headerBorderWidth, this.parametersBorderHeight);
			#endregion
			#region Top
			// Rows start at the header's text offset inside the box, and each row moves y down by
			// textOffset.
			float y = this.headerTextOffsetY;
			string txt = string.Format("TimeZone: {0}", par.TimeZone);
			DrawString(ev, txt, fontRegular, black, this.centerTextOffsetX_1, y, formatNear);
			txt = string.Format("UTC Offset: {0}", par.UTCOffset);
			DrawString(ev, txt, fontRegular, black, this.centerTextOffsetX_2, y, formatNear);
			txt = string.Format("Enable DST: {0}", par.EnableDST);
			DrawString(ev, txt, fontRegular, black, this.centerTextOffsetX_3, y, formatNear);
			y += this.textOffset;
			#endregion
			// DST rows are drawn only when DST is enabled, but the box height stays
			// parametersBorderHeight either way.
			if (par.EnableDST)
			{
				#region Bottom
				DrawString(ev, string.Format("Delta: {0}", par.DSTRule.Delta), fontRegular, black, this.centerTextOffsetX_1, y, formatNear);
				DrawString(ev, string.Format("Start: {0}", par.DSTRule.Start), fontRegular, black, this.centerTextOffsetX_2, y, formatNear);
				DrawString(ev, string.Format("End: {0}", par.DSTRule.End), fontRegular, black, this.centerTextOffsetX_3, y, formatNear);
				y += this.textOffset;
				// Joins the six transition fields with commas in the order the label names, e.g.
				// month 3, week 2, day 0, hour 2, minute 0, second 0 prints as "3,2,0,2,0,0".
				string txtInner = string.Format("{0},{1},{2},{3},{4},{5}", par.DSTRule.TransitionStart.Month, par.DSTRule.TransitionStart.Week, par.DSTRule.TransitionStart.Day, par.DSTRule.TransitionStart.Hour, par.DSTRule.TransitionStart.Minute, par.DSTRule.TransitionStart.Second);
				txt = string.Format("Transition Start (M,W,D,H,M,S): {0}", txtInner);
				DrawString(ev, txt, fontRegular, black, this.centerTextOffsetX_1, y, formatNear);
				y += this.textOffset;
				txtInner = string.Format("{0},{1},{2},{3},{4},{5}", par.DSTRule.TransitionEnd.Month, par.DSTRule.TransitionEnd.Week, par.DSTRule.TransitionEnd.Day, par.DSTRule.TransitionEnd.Hour, par.DSTRule.TransitionEnd.Minute, par.DSTRule.TransitionEnd.Second);
				txt = string.Format("Transition End (M,W,D,H,M,S): {0}", txtInner);
				DrawString(ev, txt, fontRegular, black, this.centerTextOffsetX_1, y, formatNear);
				y += this.textOffset;
				#endregion
			}
			// Moves the origin below the parameters box, so the net shift for this section is
			// headerBorderHeight + parametersBorderHeight.
			ev.Graphics.TranslateTransform(0, this.parametersBorderHeight);
		}

		private string GetVoltageString(string voltageType, float voltage)
		{
			// The factor changes only the printed value, shown with one decimal and the
			// batteryVoltTitle unit.
			float conVoltage = voltage * this.batteryVoltFactor;
			return voltageType + ": " + conVoltage.ToString("F1") + " " + this.batteryVoltTitle;
		}

		private string GetVoltageString(string voltageType, float voltage, float lowVoltage)
		{
			float conVoltage = voltage * this.batteryVoltFactor;
			string txt = voltageType + ": " + conVoltage.ToString("F1") + " " + this.batteryVoltTitle;
			// The low check is inclusive and compares the raw voltage, not the converted one. For
			// example, voltage 6.5 with lowVoltage 6.5 still gets the Low suffix.
			if (voltage <= lowVoltage)
			{
				txt += " ";
				txt += CollectWarnings.Low;
			}
			return txt;
		}

		private string GetVoltageString(string voltageType, float voltage, float lowVoltage, bool checkSwap)
		{
			float conVoltage = voltage * this.batteryVoltFactor;
			string txt = voltageType + ": " + conVoltage.ToString("F1") + " " + this.batteryVoltTitle;
			if (voltage <= lowVoltage)
			{
				txt += " ";
				// Reached only when the voltage is already at or below lowVoltage. With checkSwap
				// set, a raw voltage strictly below 7.0 shows Swap instead of Low: with lowVoltage
				// 10, 6.8 shows Swap and 9.0 shows Low.
				if (checkSwap && voltage < 7.0)
				{
					txt += CollectWarnings.Swap;
				}
				else
				{
					txt += CollectWarnings.Low;
				}
			}
			return txt;
		}

		private string GetValueString(Units type, string name, float val)
		{
			// Defaults to two decimals and leaves unit handling to mUnitsInformation.
			return GetValueString(type, name, val, "F2");
		}

		private string GetValueString(Units type, string name, float val, string format)
		{
			return this.mUnitsInformation.GetValueString(type, name, val, format);
		}

		private string GetTemperatureString(string tempSensor, float temperature)
		{
			return GetTemperatureString(tempSensor, temperature, true);
		}

		private string GetTemperatureString(string tempSensor, float temperature, bool showWarnings)
		{
			// Only the printed value passes through ApplyFactor. Both warning thresholds below
			// test the raw temperature.
			float conTemp = this.mUnitsInformation.ApplyFactor(temperature, Units.Temperature);
			string txt = tempSensor + ": " + conTemp.ToString("F1") + " " + this.tempTitle;
			if (showWarnings)
			{
				// Both thresholds are inclusive and checked independently, but since 32 < 120 at
				// most one suffix is added, e.g. 32 gives Low and 120 gives High.
				if (temperature <= 32f)
				{
					txt += " ";
					txt += CollectWarnings.Low;
				}
				if (temperature >= 120.0f/*F*/)
				{
					txt += " ";
					txt += CollectWarnings.High;
				}
			}
			return txt;
		}

		internal void DrawPowerSaving(PrintPageEventArgs ev, string locName, PowerSavingLog log)
		{
			// A null log draws nothing and leaves the transform unchanged.
			if (log == null)
				return;
			#region Border
			ev.Graphics.DrawRectangle(pen, 0, 0, this.headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Modem Power Configuration: " + locName, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
			// The timestamp shares the title's baseline and is placed at x = 4.
			DrawString(ev, "Date/Time: " + log.DateTimeValue.ToString(), fontRegular, black, 4, headerTextOffsetY, formatNear);
			ev.Graphics.TranslateTransform(0, this.headerBorderHeight);
			// On return, the origin is at the top of this day box, not below it.
			ev.Graphics.DrawRectangle(pen, 0, 0, this.headerBorderWidth, powerSavingBorderHeight);
			#endregion
			#region Top
			float y = this.headerTextOffsetY;
			// One row per entry in Days, with the index mapped to a weekday name by GetDay.
			for (int i = 0; i < log.Days.Length; i++)
			{
				string day = GetDay(i);
				DrawString(ev, string.Format("{0} Mode: {1}", day, log.Days[i].Mode), fontRegular, black, this.headerTextOffsetX_1, y, formatNear);
				// GetHour gets true for the start time and false for the end time.
				DrawString(ev, string.Format("Start: {0}", GetHour(log.Days[i].On, true)), fontRegular, black, this.headerTextOffsetX_2_1, y, formatNear);
				DrawString(ev, string.Format("End: {0}", GetHour(log.Days[i].Off, false)), fontRegular, black, this.headerTextOffsetX_4, y, formatNear);
				y += this.textOffset;
			}
			#endregion
		}

		private string GetDay(int index)
		{
			// The preset value makes any index outside 0–6, including negative ones, print as
			// Sunday.
			string rVal = "Sunday";
			switch (index)
			{
				case 0:
					rVal = "Sunday";
					break;
				case 1:
					rVal = "Monday";
					break;
				case 2:
					rVal = "Tuesday";
					break;
				case 3:
					rVal = "Wednesday";
					break;
				case 4:
					rVal = "Thursday";
					break;
				case 5:
					rVal = "Friday";
					break;
				case 6:
					rVal = "Saturday";
					break;
			}
			return rVal;
		}

		private void DrawAccelerometerReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
		{
			// Returns early unless the results are accelerometer results. The parameters cast that
			// follows expects Parameters to be EchoAccelerometerParameters, and any other type
			// throws InvalidCastException.
			if (reading.Results == null || !(reading.Results is EchoAccelerometerResults))
				return;
			EchoAccelerometerParameters par = (EchoAccelerometerParameters)reading.Parameters;
			EchoAccelerometerResults res = (EchoAccelerometerResults)reading.Results;
			#region Border
			ev.Graphics.DrawRectangle(pen, 0, 0, this.headerBorderWidth, headerBorderHeight);
			// The monitoring point is zero-based in the results and printed one-based, so point 0
			// is labeled "mp1".
			string description = string.Format("{0}/mp{1}", mon.Name, reading.Results.MonitoringPoint + 1);
			DrawString(ev, string.Format("Accelerometer Reading For: {0}", description), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
			DrawString(ev, "Date/Time: " + res.DateTimeValue, fontRegular, black, 4, headerTextOffsetY, formatNear);
			ev.Graphics.TranslateTransform(0, this.headerBorderHeight);
			ev.Graphics.DrawRectangle(pen, 0, 0, this.headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
			ev.Graphics.TranslateTransform(0, this.headerBorderHeight);
			// The results box has a fixed height whether two or four rows follow, and the origin
			// is left at its top.
			float height = ultraResultsBorderHeight;
			ev.Graphics.DrawRectangle(pen, 0, 0, this.headerBorderWidth, height);
			#endregion
			#region Top
			float y = this.headerTextOffsetY;
			// The first row shows the mode. In Read mode, a row of raw axes comes before the
			// reference row and a tilt row comes after it, while Set mode shows only the
			// references.
			DrawString(ev, par.ReadAccelerometer ? "Read" : "Set", fontRegular, black, this.centerTextOffsetX_1, y, formatNear);
			y += this.textOffset;
			if (par.ReadAccelerometer)
			{
				DrawString(ev, string.Format("X: {0}", res.X), fontRegular, black, this.centerTextOffsetX_1, y, formatNear);
				DrawString(ev, string.Format("Y: {0}", res.Y), fontRegular, black, this.centerTextOffsetX_2, y, formatNear);
				DrawString(ev, string.Format("Z: {0}", res.Z), fontRegular, black, this.centerTextOffsetX_3, y, formatNear);
				y += this.textOffset;
			}
			DrawString(ev, string.Format("X Ref: {0}", res.XReference), fontRegular, black, this.centerTextOffsetX_1, y, formatNear);
			DrawString(ev, string.Format("Y Ref: {0}", res.YReference), fontRegular, black, this.centerTextOffsetX_2, y, formatNear);
			DrawString(ev, string.Format("Z Ref: {0}", res.ZReference), fontRegular, black, this.centerTextOffsetX_3, y, formatNear);
			y += this.textOffset;
			if (par.ReadAccelerometer)
			{
				DrawString(ev, string.Format("Tilt: {0}", res.Tilt), fontRegular, black, this.centerTextOffsetX_1, y, formatNear);
				DrawString(ev, string.Format("Tilt Detected: {0}", res.TiltDetected), fontRegular, black, this.centerTextOffsetX_2, y, formatNear);
				y += this.textOffset;
			}
			#endregion
		}

		internal void DrawSetTime(PrintPageEventArgs ev, Monitor mon, SetTimeLog log)
		{
			if (log == null)
				return;
			#region Border
			// Draws two stacked boxes of header height, one with the title and timestamp and one
			// with the result text. The origin ends at the top of the second box.
			ev.Graphics.DrawRectangle(pen, 0, 0, this.headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Set Time: " + mon.Name, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
			DrawString(ev, "Date/Time: " + log.DateTimeValue.ToString(), fontRegular, black, 4, headerTextOffsetY, formatNear);
			ev.Graphics.TranslateTransform(0, this.headerBorderHeight);
			ev.Graphics.DrawRectangle(pen, 0, 0, this.headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Result: " + log.Result, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
			#endregion
		}

		//draw one cell and format it a little bit
		private void DrawCell(PrintPageEventArgs ev, Pen pen, Font font, string text, Brush brush, StringFormat format, float x, float y, float width, float height)
		{
			// Passes the same rectangle to DrawString, so the text is placed within the cell
			// bounds according to format.
			RectangleF recf = new RectangleF(x, y, width, height);
			ev.Graphics.DrawRectangle(pen, x, y, width, height);
			DrawString(ev, text, font, brush, recf, format);
		}

		private void AddMonitoringPointToHeader(PrintPageEventArgs ev, int monitoringPoint, float borderHeight)
		{
			// Moves the origin up by borderHeight, writes the label into the header above the
			// current section and then restores the origin. This expects the origin to sit just
			// below a header of that height.
			ev.Graphics.TranslateTransform(0, -borderHeight);
			float y = this.headerTextOffsetY;
			DrawString(ev, string.Format("Monitoring Point: {0}", monitoringPoint + 1), fontRegular, black, this.headerTextOffsetX_3, y, formatNear);
			ev.Graphics.TranslateTransform(0, borderHeight);
		}
	}
}
