/*
 * Renders the collect-log and diagnostic-reading sections of a printed report onto one
 * PrintPageEventArgs page. Each section draws its bordered box at the current origin (0,0) and
 * writes rows at a local y that steps by textOffset. Most sections then move the graphics origin
 * down with TranslateTransform, so the next section starts below them and callers must draw
 * sections in page order. The pens, fonts, column offsets, unit factors, mMonitorType and
 * mUnitsInformation are class fields shared by every method. DrawDiagnosticReading picks a
 * per-sensor drawer from the log type. The Triton sensor-info methods pass one y by ref, so both
 * monitoring points' rows stack in a single box.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Logs;
namespace GARVOVAN.Profile.Utilities.Qstart
{
	public partial class DrawLogs
	{
		#region Collect Sensor Information 

		/// <summary>
		/// Draws the monitor status box: clocks and their drift, the data span, temperature,
		/// communications, version, BASIC status, battery, rate, resets and optional TCP/IP
		/// strength. The box is drawn at the fixed collectBorderHeight before any rows, whether or
		/// not the optional warning and signal rows appear.
		/// </summary>
		private void DrawCollectMonitorStatus(PrintPageEventArgs ev, Monitor mon, CollectLog log, MonitorStatus status)
		{
			// A null status draws nothing and leaves the origin where it was.
			if(status == null) {return;}

			// low battery voltage threshold for the monitor series
			float LOW_VOLTAGE = GetLowVoltage(status.MonitorSeries);

            string msg = string.Empty;
			
			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, collectBorderHeight);
			
			float y = headerTextOffsetY;
			DrawString(ev, "Current Host Time: " + Log.StringToDate(status.CurrentHostTime), fontRegular, black, headerTextOffsetX_1, y, formatNear);
			DrawString(ev, "Current Monitor Time: " + Log.StringToDate(status.CurrentMonitorTime), fontRegular, black, headerTextOffsetX_3, y, formatNear);
			y += textOffset;

            // Default drift is host time shifted by the monitor's TimeZoneOffset hours, minus
            // monitor time. Example: host 10:00 with offset -5 gives 05:00, and a monitor reading
            // 05:00 gives zero difference.
            TimeSpan timeDifference = Log.StringToDate(status.CurrentHostTime) + new TimeSpan(mon.TimeZoneOffset, 0, 0) - Log.StringToDate(status.CurrentMonitorTime); 

			#region Check the UtcOffsetDelta
			// For ECHO and RainAlert III, when a clock device is configured, the drift is
			// recomputed from the clock's UTC offsets instead of TimeZoneOffset. The sign flips to
			// monitor minus host, but only absolute values are used below.
			if(status.MonitorSeries == "ECHO" || status.MonitorSeries == "RainAlert III")
			{
				EchoClock echoClock = (EchoClock)XmlConfigurationHelper.GetDevice(DeviceType.X0271, mon);
				if(echoClock != null)
				{
					TimeSpan utcOffsetStd = new TimeSpan(0);
					TimeSpan	utcOffsetDlt = new TimeSpan(0);

					XmlConfigurationHelper.GetUtcOffsetDelta((EchoClock)echoClock, ref utcOffsetStd, ref utcOffsetDlt);

					TimeZoneInfo localTimeZone = TimeZoneInfo.Local;

					DateTime hostDate = Log.StringToDate(status.CurrentHostTime);
					// ToUniversalTime treats a local or unspecified DateTime as machine-local
					// time, so this relies on the host time string being in this PC's zone.
					hostDate = hostDate.ToUniversalTime();
					// Example: host 14:00 on a UTC-5 PC becomes 19:00 UTC. A standard offset of -5
					// h plus a daylight delta of +1 h then gives 15:00 as the expected monitor
					// time.
					hostDate = hostDate.AddHours( utcOffsetDlt.TotalHours + utcOffsetStd.TotalHours );

					timeDifference = Log.StringToDate(status.CurrentMonitorTime).Subtract( hostDate);
				}
			}
			#endregion

			// warning
			if(Math.Abs(timeDifference.TotalDays) > new TimeSpan(0, 15, 0).TotalDays) // 15 minutes
			{
				// Reached only when the absolute drift exceeds 15 minutes. Each component is made
				// absolute because a negative TimeSpan has negative parts, so -1 h 20 m prints as
				// "0 d, 1 h, 20 m, 0 s". The extra row pushes every later row down one line.
				msg = string.Format("Warning: Monitor and Host times are {0} d, {1} h, {2} m, {3} s apart", 
					Math.Abs(timeDifference.Days),
					Math.Abs(timeDifference.Hours),
					Math.Abs(timeDifference.Minutes),
					Math.Abs(timeDifference.Seconds));
				DrawString(ev, msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
				y += textOffset;
			}

			DrawString(ev, "Oldest Monitor Data: " + Log.StringToDate(status.DataStartTime), fontRegular, black, headerTextOffsetX_1, y, formatNear);
			DrawString(ev, "Newest Monitor Data: " + Log.StringToDate(status.DataEndTime), fontRegular, black, headerTextOffsetX_3, y, formatNear);
			y += textOffset;

			msg = GetTemperatureString("Monitor Temp", status.MonitorTemperature);
			DrawString(ev, msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
			// Model numbers are compared case-insensitively. X800 reports
			// LocalCommunicationsStatus as whether the modem is attached, and X900 always prints
			// Yes. Every other model reads false as OK and true as Error.
			if(string.Compare(status.ModelNumber, "X800", true) == 0)
			{
				msg = string.Format("Multi-block Modem Attached: {0}", ((status.LocalCommunicationsStatus) ? "Yes" : "No"));
				DrawString(ev, msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
			}
			else
			if(string.Compare(status.ModelNumber, "X900", true) == 0)
			{
				msg = string.Format("Multi-block Modem Attached: Yes");
				DrawString(ev, msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
			}
			else
			{
				if(status.LocalCommunicationsStatus == false)
				{
					DrawString(ev, "Local Communication Status: OK", fontRegular, black, headerTextOffsetX_3, y, formatNear);
				}
				else
				{
					DrawString(ev, "Local Communication Status: Error", fontRegular, black, headerTextOffsetX_3, y, formatNear);
				}
			}
			y += textOffset;

			DrawString(ev, "Series: " + status.MonitorSeries, fontRegular, black, headerTextOffsetX_1, y, formatNear);
			DrawString(ev, "Firmware Version: " + status.PromVersion, fontRegular, black, headerTextOffsetX_3, y, formatNear);
			DrawString(ev, "Model Number: " + status.ModelNumber, fontRegular, black, headerTextOffsetX_5, y, formatNear);
			y += textOffset;

			// A true BasicProgramFlag means the BASIC program is in error.
			string str = (status.BasicProgramFlag == true) ? "Error" : "OK";
			DrawString(ev, "BASIC Code Program Status: " + str, fontRegular, black, headerTextOffsetX_1, y, formatNear);
			str = status.BasicCodeProgramMessage;
			DrawString(ev, "BASIC Code Fault: " + str, fontRegular, black, headerTextOffsetX_3, y, formatNear);
            str = status.EventsPendingMessage;
			DrawString(ev, "Event Status: " + str, fontRegular, black, headerTextOffsetX_5, y, formatNear);
			y += textOffset;

            msg = GetVoltageString("Battery Voltage", status.BatteryVoltage, LOW_VOLTAGE);
			DrawString(ev, msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
			// The label depends on the class-level mMonitorType, not on this status's
			// MonitorSeries.
			if(mMonitorType == MonitorType.Echo)
			{
				msg = GetValueString(Units.PerSecond, "Scan Rate", status.SampleRate);
			}
			else
			{
				msg = GetValueString(Units.PerSecond, "Sample Rate", status.SampleRate);
			}
			DrawString(ev, msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
			DrawString(ev, "Abnormal Resets: " + status.NumberOfAbnormalResets.ToString(), fontRegular, black, headerTextOffsetX_5, y, formatNear);
			y += textOffset;

			// An extra textOffset is added first, which leaves a blank line before the signal
			// strength row.
			if(status.TcpIpModemPresent == true)
			{
				y += textOffset;
				msg = "TCP/IP Signal Strength: ";
				// The printed value is scaled by dBFactor. The -95 low check below uses the raw,
				// unscaled strength.
				msg += (status.TcpIpModemSignalStrength*dBFactor).ToString();

				if(status.TcpIpModemSignalStrength < -95f)
				{
					msg += " " + CollectWarnings.Low.ToString();
				}

				DrawString(ev, msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
			}
			
			// Moves the origin past the fixed-height status box so the next section starts below
			// it.
			ev.Graphics.TranslateTransform(0, collectBorderHeight);
		}

		/// <summary>
		/// Draws the "Sensor Information" header, then one box holding rows for monitoring points 0
		/// and 1. Both calls share y by ref, so the second point's rows start where the first
		/// point's rows end. The pressure parameter objects are cast to ComboPressureParameters,
		/// and a null value passes through the cast as null.
		/// </summary>
		private void DrawTritonCollectSensorInfo(PrintPageEventArgs ev, CollectLog collectLog)
		{
			float y = headerTextOffsetY;

			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Sensor Information", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
			ev.Graphics.TranslateTransform(0, headerBorderHeight);

			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, sensorInfoBorderHeight);

			DrawTritonCollectSensorInfo(ev, 0, collectLog.UltrasonicParameters, collectLog.UltrasonicResults, (ComboPressureParameters)collectLog.PressureParameters, collectLog.PressureResults, ref y);
			DrawTritonCollectSensorInfo(ev, 1, collectLog.UltrasonicParameters2, collectLog.UltrasonicResults_2, (ComboPressureParameters)collectLog.PressureParameters2, collectLog.PressureResults_2, ref y);

			ev.Graphics.TranslateTransform(0, sensorInfoBorderHeight);
		}
		
		/// <summary>
		/// Writes one monitoring point's rows and advances y. Temperature starts at the sentinel
		/// -99. It is replaced only when both ultrasonic parameters and results exist, so a
		/// pressure-only point prints the selected sensor but no temperature value. When both
		/// parameter objects are null, nothing is drawn and y is unchanged.
		/// </summary>
		private void DrawTritonCollectSensorInfo(PrintPageEventArgs ev, short monPt, DeviceParameters ultPars, UltrasonicResults ultRes, ComboPressureParameters pressPars, PressureResults pressRes, ref float y)
		{
			float temperature = -99.0f;
			ComboWhichTemperature whichTemperature = ComboWhichTemperature.None;
			if(ultPars != null && ultRes != null) // ultrasonic
			{
				temperature = ultRes.AverageTemperature;
				// The selected temperature sensor is read through the ComboParameters base. A
				// non-combo ultrasonic type is treated as the upward-looking kind.
				if(ultPars is ComboUltrasonicParameters)
				{
					whichTemperature = ((ComboParameters)((ComboUltrasonicParameters)ultPars)).TemperatureSensor;
				}
				else
				{
					whichTemperature = ((ComboParameters)((ComboUpwardUltrasonicParameters)ultPars)).TemperatureSensor;
				}
			}
			else if(pressPars != null)// pressure
			{
				whichTemperature = ((ComboParameters)pressPars).TemperatureSensor;
			}

			if(ultPars != null || pressPars != null)
			{
            // monPt is zero-based and is printed one-based, so point 0 shows as "Selected
            // Temperature 1".
            string msg = string.Format("Selected Temperature {0}: {1}", monPt+1, whichTemperature);
            DrawString(ev, msg, fontRegular, black, centerTextOffsetX_1, y, formatNear);
            //if temp is still -99, means the selected sensor does not have a temperature sensor;
            if (temperature != -99.0f) 
            {
                msg = "Temperature";
                msg = GetTemperatureString(msg, temperature);
                DrawString(ev, msg, fontRegular, black, centerTextOffsetX_3, y, formatNear);
            }
			y += textOffset;

			// Only ultPars is checked here, so the offset row can print even when the ultrasonic
			// results were null. The cast picks the overload by type.
			if(ultPars != null)
			{
				if(ultPars is ComboUltrasonicParameters)
				{
					DrawCollectUltrasonicInfo(ev, monPt, (ComboUltrasonicParameters)ultPars, ref y);
				}
				else
				{
					DrawCollectUltrasonicInfo(ev, monPt, (ComboUpwardUltrasonicParameters)ultPars, ref y);
				}
			}
			// Called whether or not pressure parameters exist; the helper returns immediately on
			// null.
			DrawTritonCollectPressureInfo(ev, monPt, pressPars, ref y);
			}
		}
		
		/// <summary>
		/// Prints the pressure electronic offset in depth units, labelled with the one-based point
		/// number, and advances the shared y by one line.
		/// </summary>
		private void DrawTritonCollectPressureInfo(PrintPageEventArgs ev, short monPt, ComboPressureParameters par, ref float y)
		{
			if(par == null) {return;}

			string msg = GetValueString(Units.Depth, string.Format("Pressure Offset {0}", monPt+1), par.ElectronicOffset);
			DrawString(ev, msg, fontRegular, black, centerTextOffsetX_1, y, formatNear);
			y += textOffset;
		}

		#region Analog Input
		
		/// <summary>
		/// Draws the analog input parameters.
		/// 
		/// </summary>
		/// <param name="ev">The ev.</param>
		/// <param name="par">The par.</param>
		private void DrawAnalogInputParameters(System.Drawing.Printing.PrintPageEventArgs ev, AnalogInputX6Parameters par)
		{
			// Draws a header naming the input number, then a two-column parameters box. The origin
			// is moved past each box, header first, parameters last.
			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
			DrawString(ev, string.Format("Analog Input {0} Parameters", par.Number), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
			ev.Graphics.TranslateTransform(0, headerBorderHeight);
			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);
			
			// 2 sections
			float y = headerTextOffsetY;
			string msg;
			msg = string.Format("Entity: {0}", par.GetAnalogInputEntity());
			DrawString(ev, msg, fontRegular, black, headerTextOffsetX, y, formatNear);
			msg = string.Format("Store Data: {0}", par.StoreData);
			DrawString(ev, msg, fontRegular, black, headerTextOffsetX_2, y, formatNear);
			y += textOffset;

			// Min and max are formatted through mUnitsInformation using the units the parameters
			// report, not a fixed Units value.
			msg = mUnitsInformation.GetValueString(par.GetAnalogInputUnits(), "Min Value", par.MinimumScale);
			DrawString(ev, msg, fontRegular, black, headerTextOffsetX, y, formatNear);
			msg = mUnitsInformation.GetValueString(par.GetAnalogInputUnits(), "Max Value", par.MaximumScale);
			DrawString(ev, msg, fontRegular, black, headerTextOffsetX_2, y, formatNear);
			y += textOffset;

			msg = string.Format("Input Type: {0}", par.GetAnalogInputType());
			DrawString(ev, msg, fontRegular, black, headerTextOffsetX, y, formatNear);

			ev.Graphics.TranslateTransform(0, parametersBorderHeight);
		}

		#endregion // Analog Input


        /// <summary>
        /// Smart Depth variant: prints the parameters' Offset. The caller's cast decides between
        /// this and the upward overload, and each returns without drawing on null.
        /// </summary>
        private void DrawCollectUltrasonicInfo(PrintPageEventArgs ev, short monPt, ComboUltrasonicParameters par, ref float y)
		{
			if(par == null) {return;}

            string msg = GetValueString(Units.Depth, string.Format("Smart Depth Offset {0}", monPt+1), par.Offset);
            DrawString(ev, msg, fontRegular, black, centerTextOffsetX_1, y, formatNear);
            y += textOffset;
		}

		private void DrawCollectUltrasonicInfo(PrintPageEventArgs ev, short monPt, ComboUpwardUltrasonicParameters par, ref float y)
		{
			if(par == null) {return;}

            // The upward-looking variant prints ElectronicOffset rather than Offset.
            string msg = GetValueString(Units.Depth, string.Format("Upward Ultra Offset {0}", monPt+1), par.ElectronicOffset);
            DrawString(ev, msg, fontRegular, black, centerTextOffsetX_1, y, formatNear);
            y += textOffset;
		}
		#endregion // Collect Sensor Information

		/// <summary>
		/// Lists the processed dataset strings three per row beneath a header carrying the data
		/// span. A null or empty list draws nothing, including the header.
		/// </summary>
		private void DrawCollectedData(PrintPageEventArgs ev, CollectLog collectLog)
		{
			if(collectLog.ProcessedDatasets == null || collectLog.ProcessedDatasets.Count == 0) {return;}

			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Data (Entity, Number Of Points, Quality)", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);

			string msg = string.Format("Span: {0} - {1}", collectLog.ProcessedDataStartTime, collectLog.ProcessedDataEndTime);
			DrawString(ev, msg, fontRegular, black, headerTextOffsetX_3, headerTextOffsetY, formatNear);

			ev.Graphics.TranslateTransform(0, headerBorderHeight);

			int size = collectLog.ProcessedDatasets.Count;
			// Rows round up: 7 datasets give ceil(7/3) = 3 rows, namely items 0-2, 3-5 and 6
			// alone. The box is headerBorderHeight per row while the text steps by textOffset.
			float rows = (float)Math.Ceiling(size/3.0f);
			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight*rows);

			int i = 0;
			float y = headerTextOffsetY;
			// i steps by three per row. The bounds checks below skip the second and third columns
			// on a short final row.
			for(i = 0; i < size; i+=3, y+= textOffset)
			{
				DrawString(ev, (string)collectLog.ProcessedDatasets[i], fontRegular, black, centerTextOffsetX_1, y, formatNear);
				if( (i+1) < size)
				{
					DrawString(ev, (string)collectLog.ProcessedDatasets[i+1], fontRegular, black, centerTextOffsetX_2, y, formatNear);
				}
				if( (i+2) < size)
				{
					DrawString(ev, (string)collectLog.ProcessedDatasets[i+2], fontRegular, black, centerTextOffsetX_3, y, formatNear);
				}
			}
			ev.Graphics.TranslateTransform(0, headerBorderHeight*rows);
		}

		/// <summary>
		/// Draws the depth-confirmation firing table: one header row, then one row per result, each
		/// with 11 cells. A null result set draws nothing and leaves the origin unmoved.
		/// </summary>
		private void DrawFiringResults(PrintPageEventArgs ev, DepthConfirmationFiringResults firingResults)
		{
			if(firingResults != null)
			{
				float x = 0.0f;
		
				// Rows start 0.375 down and are 0.25 tall. With the widths set below, a row spans
				// 8 × 0.7 + 3 × 0.4 = 6.8.
				float y = 0.375f;
				float fieldHeight = 0.25f;
				float fieldWidth = 0.7f;

				// Count+1 iterations, because row 0 is the header and row i shows result i-1.
				for(int i = 0; i < firingResults.Count+1; i++)
				{
					string[] fields = new string[11]; //11

					switch(i)
					{
						case 0: // column headers
							fields[0] = "Sensor";
							fields[1] = "Use"; // So we can bring this in line with the printout we have Sensor, Use, F1, Use, F2, Use, F3, Avg, Diff, Old EO, New EO
							fields[2] = "Firing1";
							fields[3] = "Use";
							fields[4] = "Firing2";
							fields[5] = "Use";
							fields[6] = "Firing3";
							fields[7] = "Average";
							fields[8] = "Difference";
							fields[9] = "Old EO";
							fields[10] = "New EO";	
							break;
				
						default:
							DepthConfirmationFiringResult result = (DepthConfirmationFiringResult)firingResults[i-1];
					
							fields[0] = result.Sensor;

							// Use the sensor first character to determine 
							// the factor to display the data.
							bool displayInDepth = false;
							// The sensor name's first letter decides scaling: U, P and S use
							// depthFactor, and any other letter uses velFactor.
							switch(result.Sensor[0])
							{
								case 'U':
								case 'P':
								case 'S':
									displayInDepth = true;
									break;
								default:
									break;
							}

							bool fixedOffset = false;
							// Only U and S sensors get Use marks and the Difference, Old EO and
							// New EO columns. A P row leaves those cells null, and they are passed
							// to DrawCell as null.
							switch(result.Sensor[0])
							{
								case 'U': // Ultrasonic
								case 'S': // Smart Depth
									fixedOffset = true;
									break;
								default:
									break;
							}
					
							if(result.UseFiring1 && fixedOffset)
							{
								fields[1] = "X";
							}
							if(displayInDepth)
							{
								fields[2] = (result.Firing1 * this.depthFactor).ToString("F2");
							}
							else
							{
								fields[2] = (result.Firing1 * this.velFactor).ToString("F2");
							}
					
							if(result.UseFiring2 && fixedOffset)
							{
								fields[3] = "X";
							}
							if(displayInDepth)
							{
								fields[4] = (result.Firing2 * this.depthFactor).ToString("F2");
							}
							else
							{
								fields[4] = (result.Firing2 * this.velFactor).ToString("F2");
							}
					
							if(result.UseFiring3 && fixedOffset)
							{
								fields[5] = "X";
							}
							if(displayInDepth)
							{
								fields[6] = (result.Firing3 * this.depthFactor).ToString("F2");
							}
							else
							{
								fields[6] = (result.Firing3 * this.velFactor).ToString("F2");
							}
							if(displayInDepth)
							{
								fields[7] = (result.Average * this.depthFactor).ToString("F2");
							}
							else
							{
								fields[7] = (result.Average * this.velFactor).ToString("F2");
							}
							if(fixedOffset)
							{
								// Difference and the EO columns are always depth-scaled, because
								// only depth sensors reach this branch.
								fields[8] = (result.Difference * this.depthFactor).ToString("F2");
								fields[9] = (result.OldEO * this.depthFactor).ToString("F2");
								fields[10] = (result.NewEO * this.depthFactor).ToString("F2");	
							}
							break;
					}

					// Draw the fields
					x= 0.0f;
					for(int l = 0; l < 11; l++)
					{
						// Columns 1, 3 and 5 are the narrow Use columns; fieldWidth is reset for
						// every cell.
						switch(l)
						{
							case 1:
							case 3:
							case 5:
								fieldWidth = 0.4f;
								break;
							default:
								fieldWidth = 0.7f;
								break;
						}
						DrawCell(ev, pen, fontRegular, fields[l], black, formatCenter, x, y, fieldWidth, fieldHeight);
						x += fieldWidth;
					}

					y += fieldHeight;
				}			
				// The origin moves by the fixed fieldBorderHeight, not by the number of rows
				// drawn.
				ev.Graphics.TranslateTransform(0, fieldBorderHeight);
			}
		}
		#region Firmware Download

		#region DrawFirmwareDownload
		/// <summary>
		/// Draws a firmware download header with the monitor name and time, then a box with result,
		/// previous version and file. A null log draws nothing.
		/// </summary>
		internal void DrawFirmwareDownload(PrintPageEventArgs ev, Monitor mon, FirmwareDownloadLog log)
		{
			if(log != null)
			{
				
				ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
				DrawString(ev, "Firmware Download: " + mon.Name, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
				// The date is placed at a fixed x of 4.0 rather than a named column offset.
				DrawString(ev, "Date/Time: " + log.DateTimeValue, fontRegular, black, 4.0f, headerTextOffsetY, formatNear);
			
				ev.Graphics.TranslateTransform(0, headerBorderHeight);

				ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, parametersBorderHeight);
				float y = headerTextOffsetY;
				DrawString(ev, "Result: " + log.Result, fontRegular, black, headerTextOffsetX, y, formatNear);
				y += textOffset;
				DrawString(ev, "Previous Version: " + log.TritonVersion, fontRegular, black, headerTextOffsetX, y, formatNear);
				y += textOffset;
				DrawString(ev, "Firmware File: " + log.TritonFile, fontRegular, black, headerTextOffsetX, y, formatNear);
			}
		}
		#endregion // DrawFirmwareDownload
			
		#endregion // Firmware Download

		/// <summary>
		/// Picks the drawer from the log type. SmartBat, Ultrasonic and UpwardUltrasonic share the
		/// ultrasonic drawer. An unlisted type, a null monitor or a null reading draws nothing.
		/// </summary>
		internal void DrawDiagnosticReading(PrintPageEventArgs ev, LogType type, Monitor mon, DiagnosticReading reading)
		{
			if(mon == null || reading == null) {return;}

			switch(type)
			{
				case LogType.SmartBat:
				case LogType.Ultrasonic:
				case LogType.UpwardUltrasonic:
                    DrawUltrasonicReading(ev, mon, reading);
					break;
				case LogType.Velocity:
					DrawVelocityReading(ev, mon, reading);
					break;
				case LogType.Pressure:
					DrawPressureReading(ev, mon, reading);
					break;
				case LogType.Rain:
					DrawRainReading(ev, mon, reading);
					break;
				case LogType.AnalogInput:
					DrawAnalogInputReading(ev, mon, reading);
					break;
				case LogType.Flow:
					DrawFlowReading(ev, mon, reading);
					break;
				case LogType.LongRange:
                    DrawLongRangeDepthReading(ev, mon, reading);
					break;
				case LogType.Accelerometer:
					DrawAccelerometerReading(ev, mon, reading);
					break;
				default:
					break;
			}
		}

		#region Rain
		/// <summary>
		/// Only tipping-bucket readings with EchoRainGaugeParameters are drawn, and their results
		/// are cast to RainX6Results. Any other parameter type draws nothing.
		/// </summary>
		private void DrawRainReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
		{
			if(reading.Parameters == null || reading.Results == null) {return;}
			
			if(reading.Parameters is EchoRainGaugeParameters) // Tippin bucket
			{
				EchoRainGaugeParameters parameters = (EchoRainGaugeParameters)reading.Parameters;
				RainX6Results rainEntities = (RainX6Results)reading.Results;

				ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
				DrawString(ev, "Rain Reading For: " + mon.Name, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
				DrawString(ev, "At: " + rainEntities.DateTimeValue, fontRegular, black, 4.0f, headerTextOffsetY, formatNear);
			
				ev.Graphics.TranslateTransform(0, headerBorderHeight);

				DrawRainParameters(ev, parameters);
			
				ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
				DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
				ev.Graphics.TranslateTransform(0, headerBorderHeight);

				ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, fieldBorderHeight);
			
				float y = headerTextOffsetY;
				// The rain total is formatted in inch units.
				string msg = GetValueString(Units.Inch, "Rain While Online", rainEntities.Rain);
				DrawString(ev, msg, fontRegular, black, headerTextOffsetX, y, formatNear);

				ev.Graphics.TranslateTransform(0, fieldBorderHeight);
			}
		}
		#endregion // Rain

		#region Pressure
		/// <summary>
		/// Only ComboPressureResults are drawn. The parameters are then cast to
		/// ComboPressureParameters by the combo drawer.
		/// </summary>
		private void DrawPressureReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
		{
			if(reading.Parameters == null || reading.Results == null) {return;}

			if(reading.Results is ComboPressureResults)
			{
				DrawComboPressureReading(ev, mon, reading);
			}
		}
		private void DrawComboPressureReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
		{
			ComboPressureParameters parameters = (ComboPressureParameters)reading.Parameters;
			ComboPressureResults results = (ComboPressureResults)reading.Results;

			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);

			// The monitoring point is shown one-based, so point 0 prints as "name/mp1".
			string str = string.Format("{0}/mp{1}", mon.Name, reading.Results.MonitoringPoint + 1);
			DrawString(ev, "Pressure Reading For: " + str, fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
			DrawString(ev, "Date/Time: " + results.DateTimeValue, fontRegular, black, 4.0f, headerTextOffsetY, formatNear);

			ev.Graphics.TranslateTransform(0, headerBorderHeight);

			DrawPressureParameters(ev, parameters);
			
			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
			DrawString(ev, "Results", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
			ev.Graphics.TranslateTransform(0, headerBorderHeight);

			ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, resultsBorderHeight);
			
            float y = headerTextOffsetY;
            string msg = GetValueString(Units.Depth, "Measured Depth", results.MeasuredDepth);
			DrawString(ev, msg, fontRegular, black, headerTextOffsetX, y, formatNear);
            msg = GetValueString(Units.Depth, "Adjusted Depth", results.AdjustedDepth);
			DrawString(ev, msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
			y += textOffset;
			
			// Quality is a fraction scaled to percent with two decimals: 0.873 prints "87.30".
			str = string.Format("Quality: {0:F2}", results.Quality*100f);
			DrawString(ev, str, fontRegular, black, headerTextOffsetX, y, formatNear);

			ev.Graphics.TranslateTransform(0, resultsBorderHeight);
		}
		#endregion // Pressure

		#region Velocity
		/// <summary>
		/// Checks the parameter type in order: zero-velocity combo, then profiler, then
		/// downward-facing. Any other type draws nothing.
		/// </summary>
		private void DrawVelocityReading(PrintPageEventArgs ev, Monitor mon, DiagnosticReading reading)
		{
			if(reading.Parameters == null || reading.Results == null) {return;}

			if(reading.Parameters is ComboVelocityParameters) // zero velocity
			{
				DrawComboVelocityReading(ev, mon, reading);
			}
			else
			if(reading.Parameters is ComboProfilerVelocityParameters)
			{
				DrawComboProfilerVelocityReading(ev, mon, reading);
			}
			else
			if(reading.Parameters is ComboDownwardVelocityParameters) // downward facing
			{
				DrawComboDownwardVelocityReading(ev, mon, reading);
			}
		}
		#endregion // Velocity
	}
}
