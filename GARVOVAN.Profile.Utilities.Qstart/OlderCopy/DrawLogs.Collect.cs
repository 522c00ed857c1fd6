/*
 * Draws the printed pages for collect logs and the block for activate logs, using the shared pen,
 * fonts, brush, offsets, resource strings and monitor type held by the partial class. Each block
 * draws a bordered rectangle at the current origin, writes rows inside it at fixed column offsets,
 * and then calls TranslateTransform so the next block starts at y = 0 below it. DrawCollect runs a
 * collect page in order: header, collection info, optional monitor status, then collected data.
 * Reordering or skipping a translate makes later blocks overlap earlier ones. The sensor-info
 * methods pick a column layout from which ultrasonic and pressure results exist.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public partial class DrawLogs
	{
		/// <summary>
		/// Draws a double-height header and then a results box below it. The caller's y and
		/// pageLeft are shared by ref. The header height and the results box height come off
		/// pageLeft, and y moves down three rows (textOffset each), so the caller can place
		/// whatever follows.
		/// </summary>
		private void DrawActivateResults( System.Drawing.Printing.PrintPageEventArgs ev, Lif lif, ActivateLog log, ref float y, ref float pageLeft )
		{
			ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, headerBorderHeight * 2 );

			ev.Graphics.DrawString( string.Format( "{0}: {1}", mResourceManager.GetString( "strActivateLog" ), lif.LocationName ), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear );
			ev.Graphics.DrawString( string.Format( "{0}: {1}", mResourceManager.GetString( "strDateTime" ), log.DateTimeValue ), fontRegular, black, headerTextOffsetX_3, headerTextOffsetY, formatNear );
			ev.Graphics.DrawString( log.ConnectString, fontRegular, black, headerTextOffsetX, headerTextOffsetY + textOffset, formatNear );

			// Moves the origin past the header so the results box and its rows are placed relative
			// to the box's top edge rather than the page.
			ev.Graphics.TranslateTransform( 0, headerBorderHeight * 2 );
			pageLeft -= headerBorderHeight * 2;

			ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, activateBorderHeight );
			pageLeft -= activateBorderHeight;

			// TimeOnline is in seconds, and the TimeSpan splits it into parts. Only Minutes and
			// Seconds reach the format string, so for example 125 seconds prints as 2 and 5.
			TimeSpan t = new TimeSpan( 0, 0, log.TimeOnline );
			ev.Graphics.DrawString( string.Format( mResourceManager.GetString( "strTimeOnline" ), t.Minutes, t.Seconds ), fontRegular, black, headerTextOffsetX_1, y, formatNear );
			ev.Graphics.DrawString( string.Format( "{0}: {1}", mResourceManager.GetString( "strDevices" ), log.ActiveDevices ), fontRegular, black, headerTextOffsetX_3, y, formatNear );
			y += textOffset;

			// With monitor status, the series takes the left column and the serial number moves to
			// the third column. Without it, the serial number sits in the left column.
			if( log.MonitorStatus != null )
			{
				ev.Graphics.DrawString( string.Format( "Series: {0}", log.MonitorStatus.MonitorSeries ), fontRegular, black, headerTextOffsetX_1, y, formatNear );
				ev.Graphics.DrawString( string.Format( "{0}: {1}", mResourceManager.GetString( "strSerialNumber" ), log.SerialNumber ), fontRegular, black, headerTextOffsetX_3, y, formatNear );
			}
			else
				ev.Graphics.DrawString( string.Format( "{0}: {1}", mResourceManager.GetString( "strSerialNumber" ), log.SerialNumber ), fontRegular, black, headerTextOffsetX_1, y, formatNear );

			y += textOffset;

			ev.Graphics.DrawString( string.Format( "{0}: {1}", mResourceManager.GetString( "strResult" ), log.Result.ToString() ), fontRegular, black, headerTextOffsetX_1, y, formatNear );

            // The clear-data value is added only for FlowAlert or RainAlertII and only when the
            // log version is above 1. It goes in the fifth column of the Result row.
            if( mMonitorType == MonitorType.FlowAlert || mMonitorType == MonitorType.RainAlertII )
            {
                if( log.Version > 1 )
                    ev.Graphics.DrawString( string.Format( mResourceManager.GetString( "strClearData" ), log.ClearData ), fontRegular, black, headerTextOffsetX_5, y, formatNear );
            }

			y += textOffset;
		}

		/// <summary>
		/// Handles one print page for a collect log, with the page counter held by the caller
		/// through ref. Page 0 draws the whole log. Page 1 resets the counter to 0 and clears
		/// HasMorePages, which ends the job. Any other value draws nothing. A null lif or log
		/// returns before anything is drawn or any page state changes.
		/// </summary>
		internal void DrawCollect( System.Drawing.Printing.PrintPageEventArgs ev, Lif lif, ref int currentPage, CollectLog collectLog )
		{
			if( lif == null || collectLog == null )
				return;

			switch( currentPage )
			{
				case 0:
					// Print the detailed collection log

					ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, headerBorderHeight * 2 );

					ev.Graphics.DrawString( string.Format( mResourceManager.GetString( "strCollectLog" ), lif.LocationName ), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear );
					ev.Graphics.DrawString( string.Format( "{0}: {1}", mResourceManager.GetString( "strDateTime" ), collectLog.DateTimeValue ), fontRegular, black, headerTextOffsetX_3, headerTextOffsetY, formatNear );
					ev.Graphics.DrawString( collectLog.ConnectString, fontRegular, black, headerTextOffsetX, headerTextOffsetY + textOffset, formatNear );
					// Shifts the origin below the header so DrawCollectInfo draws its box directly
					// underneath at y = 0.
					ev.Graphics.TranslateTransform( 0, headerBorderHeight * 2 );

					DrawCollectInfo( ev, lif, collectLog );

					// The monitor status block is drawn only when the log carries one. Otherwise
					// the collected data follows the info box directly.
					if( collectLog.MonitorStatus != null )
					{
						MonitorStatus monitorStatus = collectLog.MonitorStatus;

						DrawCollectMonitorStatus( ev, lif, collectLog, monitorStatus );
					}

					DrawCollectedData( ev, collectLog );

					break;
				case 1:
					currentPage = 0;
					ev.HasMorePages = false;
					break;
			}
		}

		/// <summary>
		/// Fills the collection-info box row by row, with nextY starting at headerTextOffsetY. The
		/// rows are: serial number; time online with install sizes; collect start and end;
		/// processed start and end; result. At the end it translates the origin by the box height
		/// so the caller's next block begins below it.
		/// </summary>
		private void DrawCollectInfo( System.Drawing.Printing.PrintPageEventArgs ev, Lif lif, CollectLog collectLog )
		{
			ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, collectInfoBorderHeight );

			float nextY = headerTextOffsetY;

			ev.Graphics.DrawString( string.Format( "{0}: {1}", mResourceManager.GetString( "strSerialNumber" ), collectLog.SerialNumber ), fontRegular, black, centerTextOffsetX_1, nextY, formatNear );
			nextY += textOffset;

			TimeSpan t = new TimeSpan( 0, 0, collectLog.TimeOnline );
			ev.Graphics.DrawString( string.Format( mResourceManager.GetString( "strTimeOnline" ), t.Minutes, t.Seconds ), fontRegular, black, headerTextOffsetX_1, nextY, formatNear );

			// The number of monitoring points picks the install-size layout. For one point, the
			// sizes go on the time-online row. For two points, they go on the serial-number and
			// time-online rows. Null or any other count prints no sizes. PipeHeight and PipeWidth
			// are indexed per point, so they need at least that many entries.
			Array arr = LifHelper.GetMonitoringPoints( lif );

			if( arr != null )
			{
				if( arr.Length == 1 )
				{
					float installSize = collectLog.PipeHeight[0];
					string str = GetValueString( Units.HeightTwo, mResourceManager.GetString( "strInstallHeight" ), installSize );

					ev.Graphics.DrawString( str, fontRegular, black, centerTextOffsetX_2, nextY, formatNear );

					installSize = collectLog.PipeWidth[0];

					// A width of zero is taken to mean no width, and that column is left blank.
					if( installSize != 0 )
					{
						str = GetValueString( Units.HeightTwo, mResourceManager.GetString( "strInstallWidth" ), installSize );

						ev.Graphics.DrawString( str, fontRegular, black, centerTextOffsetX_3, nextY, formatNear );
					}
				}
				else if( arr.Length == 2 )
				{
					// Steps back to the serial-number row. Tracing with row height T from Y0: the
					// serial number is at Y0 and nextY becomes Y0+T. It then drops back to Y0 for
					// point 1 and returns to Y0+T for point 2.
					nextY -= textOffset;

					for( short n = 0; n < 2; n ++ )
					{
						float installSize = collectLog.PipeHeight[n];
						string str = GetValueString( Units.HeightTwo, string.Format( "{0} {1}", mResourceManager.GetString( "strInstallHeight" ), n + 1 ), installSize );

						ev.Graphics.DrawString( str, fontRegular, black, centerTextOffsetX_2, nextY, formatNear );

						installSize = collectLog.PipeWidth[n];

						if( installSize != 0 )
						{
							str = GetValueString( Units.HeightTwo, string.Format( "{0} {1}", mResourceManager.GetString( "strInstallWidth" ), n + 1 ), installSize );

							ev.Graphics.DrawString( str, fontRegular, black, centerTextOffsetX_3, nextY, formatNear );
						}

						// Advances only after the first point, so nextY ends on the same
						// time-online row as in the one-point case. The shared increment below
						// then lines up the remaining rows.
						if( n == 0 )
							nextY += textOffset;
					}
				}
			}

			nextY += textOffset;

			ev.Graphics.DrawString( string.Format( mResourceManager.GetString( "strCollectStart" ), collectLog.CollectDataStartTime ), fontRegular, black, centerTextOffsetX_1, nextY, formatNear );
			ev.Graphics.DrawString( string.Format( mResourceManager.GetString( "strCollectEnd" ), collectLog.CollectDataEndTime ), fontRegular, black, centerTextOffsetX_2, nextY, formatNear );
			nextY += textOffset;

			ev.Graphics.DrawString( "Processed Start: " + collectLog.ProcessedDataStartTime, fontRegular, black, centerTextOffsetX_1, nextY, formatNear );
			ev.Graphics.DrawString( "Processed End: " + collectLog.ProcessedDataEndTime, fontRegular, black, centerTextOffsetX_2, nextY, formatNear );
			nextY += textOffset;

			// A failed result appends the error message and starts further left at
			// headerTextOffsetX_1 to leave room. Other results start at centerTextOffsetX_1.
			if( collectLog.Result == CollectResult.Failure )
				ev.Graphics.DrawString( string.Format( "Result: {0}, {1}", collectLog.Result, collectLog.ErrorMessage ), fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
			else
				ev.Graphics.DrawString( "Result: " + collectLog.Result, fontRegular, black, centerTextOffsetX_1, nextY, formatNear );

			ev.Graphics.TranslateTransform( 0, collectInfoBorderHeight );
		}

		/// <summary>
		/// Draws the monitor-status box: host and monitor clocks, an optional clock-drift warning,
		/// data range, then rows chosen by monitor type. It ends with a translate by
		/// collectBorderHeight. A null status returns early without drawing or translating, so the
		/// next block then starts where this one would have.
		/// </summary>
		private void DrawCollectMonitorStatus( System.Drawing.Printing.PrintPageEventArgs ev, Lif lif, CollectLog log, MonitorStatus status )
		{
			if( status == null )
				return;

			bool internalVoltage = false;

			// The low-voltage threshold depends on the monitor series and is passed to
			// GetVoltageString for the battery rows.
			float lowVoltage = GetLowVoltage( status.MonitorSeries );
			string message = string.Empty;

			ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, collectBorderHeight );

			float nextY = headerTextOffsetY;

			ev.Graphics.DrawString( "Current Host Time: " + Log.StringToDate( status.CurrentHostTime ), fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
			ev.Graphics.DrawString( "Current Monitor Time: " + Log.StringToDate( status.CurrentMonitorTime ), fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
			nextY += textOffset;

			// The default drift is host time plus the LIF time-zone offset minus monitor time. The
			// offset is cast to int, so only whole hours count. Example: host 10:00, offset 2,
			// monitor 12:05 gives a drift of minus 5 minutes.
			TimeSpan diff = Log.StringToDate( status.CurrentHostTime ) + new TimeSpan( (int)lif.TimeZoneOffset, 0, 0 ) - Log.StringToDate( status.CurrentMonitorTime );

			// Get special delta times for ECHO
			switch( status.MonitorSeries )
			{
				// For ECHO and RainAlert III with a date-time-correction device, the host time is
				// taken to UTC and shifted by the previous and current UTC offset deltas. Drift is
				// then monitor minus that value. The sign is reversed from the default case, which
				// does not matter because only absolute parts are printed.
				case "ECHO":
				case "RainAlert III":
					var event254Device = LifHelper.GetDevice( lif, DeviceTypes.DateTimeCorrection, 0 );

					if( event254Device != null )
					{
						TimeSpan prevDeltaUtcOffset, deltaUtcOffset;
						// Both deltas start at zero so they are definitely assigned before being
						// passed by ref.
						deltaUtcOffset = prevDeltaUtcOffset = new TimeSpan();

						LifHelper.GetUtcOffsetDelta( event254Device, ref prevDeltaUtcOffset, ref deltaUtcOffset );

						var hostUTC = Log.StringToDate( status.CurrentHostTime ).ToUniversalTime();
						var hostMonitorUTC = hostUTC.AddHours( prevDeltaUtcOffset.TotalHours + deltaUtcOffset.TotalHours );

						diff = Log.StringToDate( status.CurrentMonitorTime ) - hostMonitorUTC;
					}

					break;
			};
			

			// Compares in days, where 15 minutes is about 0.0104 days. Only drifts beyond that
			// print a warning row, using absolute parts. A drift of minus 1:20:30 prints 0 d, 1 h,
			// 20 m, 30 s, and only then is a row used.
			if( Math.Abs( diff.TotalDays ) > new TimeSpan( 0, 15, 0 ).TotalDays )
			{
				message = string.Format( "Warning: Monitor and Host times are {0} d, {1} h, {2} m, {3} s apart", Math.Abs( diff.Days ), Math.Abs( diff.Hours ), Math.Abs( diff.Minutes ), Math.Abs( diff.Seconds ) );
				ev.Graphics.DrawString( message, fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
				nextY += textOffset;
			}

			ev.Graphics.DrawString( "Oldest Monitor Data: " + Log.StringToDate( status.DataStartTime ), fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
			ev.Graphics.DrawString( "Newest Monitor Data: " + Log.StringToDate( status.DataEndTime ), fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
			nextY += textOffset;

			// The FlowShark family, FlowAlert and RainAlertII get a compact layout: series,
			// version, voltages, rate, modem and log words. All other types get the detailed
			// layout with temperature, model and program status.
			switch( mMonitorType )
			{
				case MonitorType.FlowShark:
				case MonitorType.FlowSharkIS:
				case MonitorType.FlowSharkRT:
				case MonitorType.FlowAlert:
				case MonitorType.RainAlertII:
					ev.Graphics.DrawString( string.Format( "Series: {0}", status.MonitorSeries ), fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
					ev.Graphics.DrawString( "Software Version: " + status.PromVersion, fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
					nextY += textOffset;
					if( internalVoltage )
						message = GetVoltageString( "Internal Voltage", status.BatteryVoltage, lowVoltage );
					else
						message = GetVoltageString( "Battery Voltage", status.BatteryVoltage, lowVoltage, true );
					ev.Graphics.DrawString( message, fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
					message = GetValueString( Units.Seconds, "Sample Rate", status.SampleRate );
					ev.Graphics.DrawString( message, fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
					nextY += textOffset;
					if( status.TcpIpModemPresent )
					{
						message = GetVoltageString( "TCP/IP Battery Voltage", status.TcpIpModemBatteryVoltage );
						ev.Graphics.DrawString( message, fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
						message = "TCP/IP Signal Strength: ";
						// The printed strength is the raw value scaled by dBFactor to three
						// decimals. The Low warning is tested on the raw value against -95, not on
						// the scaled figure.
						message += ( status.TcpIpModemSignalStrength * dBFactor ).ToString( "F3" );
						if( status.TcpIpModemSignalStrength < -95f )
							message += " " + CollectWarnings.Low;
						ev.Graphics.DrawString( message, fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
						nextY += textOffset;
					}
					// The second data and diag word row appears only when DataVariables has
					// exactly two entries. DiagVariables is read at the same indexes.
					if( log.DataVariables != null )
					{
						ev.Graphics.DrawString( "Data Log Word 1: " + log.DataVariables[0], fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
						ev.Graphics.DrawString( "Diag Log Word 1: " + log.DiagVariables[0], fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
						if( log.DataVariables.GetLength( 0 ) == 2 )
						{
							nextY += textOffset;
							ev.Graphics.DrawString( "Data Log Word 2: " + log.DataVariables[1], fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
							ev.Graphics.DrawString( "Diag Log Word 2: " + log.DiagVariables[1], fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
						}
					}
					break;
				default:
					message = GetTemperatureString( "Monitor Temp", status.MonitorTemperature );
					ev.Graphics.DrawString( message, fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
					// Model names are compared case-insensitively. X800 reports the modem from
					// LocalCommunicationsStatus, and X900 always reports Yes. Other models read a
					// true LocalCommunicationsStatus as Error and false as OK.
					if( string.Compare( status.ModelNumber, "X800", true ) == 0 )
						ev.Graphics.DrawString( string.Format( "Multi-block Modem Attached: {0}", status.LocalCommunicationsStatus ? "Yes" : "No" ), fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
					else if( string.Compare( status.ModelNumber, "X900", true ) == 0 )
						ev.Graphics.DrawString( "Multi-block Modem Attached: Yes", fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
					else if( !status.LocalCommunicationsStatus )
						ev.Graphics.DrawString( "Local Communication Status: OK", fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
					else
						ev.Graphics.DrawString( "Local Communication Status: Error", fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
					nextY += textOffset;

					ev.Graphics.DrawString( "Series: " + status.MonitorSeries, fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
					ev.Graphics.DrawString( "Firmware Version: " + status.PromVersion, fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
					ev.Graphics.DrawString( "Model Number: " + status.ModelNumber, fontRegular, black, headerTextOffsetX_5, nextY, formatNear );
					nextY += textOffset;
					// A set BasicProgramFlag means the BASIC program is in error.
					string str = status.BasicProgramFlag ? "Error" : "OK";
					ev.Graphics.DrawString( "BASIC Code Program Status: " + str, fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
					str = status.BasicCodeProgramMessage;
					ev.Graphics.DrawString( "BASIC Code Fault: " + str, fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
					str = status.EventsPendingMessage;
					ev.Graphics.DrawString( "Event Status: " + str, fontRegular, black, headerTextOffsetX_5, nextY, formatNear );
					nextY += textOffset;
					message = GetVoltageString( "Battery Voltage", status.BatteryVoltage, lowVoltage );
					ev.Graphics.DrawString( message, fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
					// The same SampleRate value is labelled Scan Rate for Echo monitors and Sample
					// Rate otherwise.
					if( mMonitorType == MonitorType.Echo )
						message = GetValueString( Units.Seconds, "Scan Rate", status.SampleRate );
					else
						message = GetValueString( Units.Seconds, "Sample Rate", status.SampleRate );
					ev.Graphics.DrawString( message, fontRegular, black, headerTextOffsetX_3, nextY, formatNear );
					ev.Graphics.DrawString( "Abnormal Resets: " + status.NumberOfAbnormalResets, fontRegular, black, headerTextOffsetX_5, nextY, formatNear );
					nextY += textOffset;
					// In the detailed layout the signal strength row is pushed down an extra row
					// and uses default number formatting, unlike the compact layout's F3. No
					// TCP/IP battery voltage row is drawn here.
					if( status.TcpIpModemPresent )
					{
						nextY += textOffset;
						message = "TCP/IP Signal Strength: ";
						message += ( status.TcpIpModemSignalStrength * dBFactor ).ToString();
						if( status.TcpIpModemSignalStrength < -95f )
							message += " " + CollectWarnings.Low;
						ev.Graphics.DrawString( message, fontRegular, black, headerTextOffsetX_1, nextY, formatNear );
					}
					break;
			}

			// Moves the origin past the status box so the collected data block starts below it.
			ev.Graphics.TranslateTransform( 0, collectBorderHeight );
		}

		/// <summary>
		/// Returns without drawing anything, including the header, when no ultrasonic or pressure
		/// results exist. Otherwise it draws a header strip and a sensor box. Ultrasonic info goes
		/// first, and the pressure column shifts right for each ultrasonic result present: both
		/// present uses X_3, one uses X_2, none uses X_1.
		/// </summary>
		private void DrawLegacyCollectSensorInfo( System.Drawing.Printing.PrintPageEventArgs ev, CollectLog collectLog )
		{
			if( collectLog.UltrasonicResults == null && collectLog.UltrasonicResults_2 == null && collectLog.PressureResults == null && collectLog.PressureResults_2 == null )
				return;

			ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, headerBorderHeight );
			ev.Graphics.DrawString( "Sensor Information", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear );
			ev.Graphics.TranslateTransform( 0, headerBorderHeight );

			ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, sensorInfoBorderHeight );

			if( collectLog.UltrasonicResults != null || collectLog.UltrasonicResults_2 != null )
			{
				DrawLegacyCollectUltrasonicInfo( ev, collectLog );

				if( collectLog.UltrasonicResults != null && collectLog.UltrasonicResults_2 != null )
					DrawLegacyCollectPressureInfo( ev, collectLog, centerTextOffsetX_3 );
				else
					DrawLegacyCollectPressureInfo( ev, collectLog, centerTextOffsetX_2 );
			}
			else if( collectLog.PressureResults != null || collectLog.PressureResults_2 != null )
				DrawLegacyCollectPressureInfo( ev, collectLog, centerTextOffsetX_1 );

			ev.Graphics.TranslateTransform( 0, sensorInfoBorderHeight );
		}

		/// <summary>
		/// Always draws the header and sensor box, with no early return. It then draws points 0 and
		/// 1 in turn, sharing nextY by ref so point 1's rows follow point 0's. Each pressure
		/// parameter must be null or a ComboPressureParameters, since the explicit cast throws on
		/// any other type.
		/// </summary>
		private void DrawTritonCollectSensorInfo( System.Drawing.Printing.PrintPageEventArgs ev, CollectLog collectLog )
		{
			float nextY = headerTextOffsetY;

			{
				ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, headerBorderHeight );
				ev.Graphics.DrawString( "Sensor Information", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear );
				ev.Graphics.TranslateTransform( 0, headerBorderHeight );

				ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, sensorInfoBorderHeight );

				DrawTritonCollectSensorInfo( ev, 0, collectLog.UltrasonicParameters, collectLog.UltrasonicResults, ( ComboPressureParameters )collectLog.PressureParameters, collectLog.PressureResults, ref nextY );
				DrawTritonCollectSensorInfo( ev, 1, collectLog.UltrasonicParameters2, collectLog.UltrasonicResults_2, ( ComboPressureParameters )collectLog.PressureParameters2, collectLog.PressureResults_2, ref nextY );

				ev.Graphics.TranslateTransform( 0, sensorInfoBorderHeight );
			}
		}

		/// <summary>
		/// Draws one monitoring point and advances y past its rows. The -99 temperature marks that
		/// no ultrasonic results exist, so the temperature reading is printed only with both
		/// ultrasonic parameters and results. The selected sensor comes from the ultrasonic
		/// parameters, or else from the pressure parameters when pressure results exist. Nothing is
		/// drawn when both parameter sets are null.
		/// </summary>
		private void DrawTritonCollectSensorInfo( System.Drawing.Printing.PrintPageEventArgs ev, short monPt, DeviceParameters ultPars, UltrasonicResults ultRes, ComboPressureParameters pressPars, PressureResults pressRes, ref float y )
		{
			float avgTemp = -99;
			ComboWhichTemperature tempSensor = 0;

			if( ultPars != null && ultRes != null )
			{
				avgTemp = ultRes.AverageTemperature;

				if( ultPars is ComboUltrasonicParameters )
					tempSensor = ( ( ComboUltrasonicParameters )ultPars ).TemperatureSensor;
				else
					tempSensor = ( ( ComboUpwardUltrasonicParameters )ultPars ).TemperatureSensor;
			}
			else if( pressPars != null && pressRes != null )
				tempSensor = ( ( ComboParameters )pressPars ).TemperatureSensor;

			if( ultPars != null || pressPars != null )
			{
				// The point index is shown from 1. The boxed enum lets string.Format print its
				// name when the value is defined.
				string str = string.Format( "Selected Temperature {0}: {1}", ( int )( monPt + 1 ), ( object )tempSensor );

				ev.Graphics.DrawString( str, fontRegular, black, centerTextOffsetX_1, y, formatNear );

				if( avgTemp != -99 )
				{
					str = "Temperature";
					str = GetTemperatureString( str, avgTemp );
					ev.Graphics.DrawString( str, fontRegular, black, centerTextOffsetX_3, y, formatNear );
				}

				y += textOffset;

				if( ultPars != null )
				{
					if( ultPars is ComboUltrasonicParameters )
						DrawCollectUltrasonicInfo( ev, monPt, ( ComboUltrasonicParameters )ultPars, ref y );
					else
						DrawCollectUltrasonicInfo( ev, monPt, ( ComboUpwardUltrasonicParameters )ultPars, ref y );
				}

				// Called whenever either parameter set exists, so pressPars may be null here.
				DrawTritonCollectPressureInfo( ev, monPt, pressPars, ref y );
			}
		}

		/// <summary>
		/// Follows the same layout rules as the legacy version, but the sensor box and the final
		/// translate use resultsBorderHeight.
		/// </summary>
		private void DrawFlowSharkCollectSensorInfo( System.Drawing.Printing.PrintPageEventArgs ev, CollectLog collectLog )
		{
			if( collectLog.UltrasonicResults == null && collectLog.UltrasonicResults_2 == null && collectLog.PressureResults == null && collectLog.PressureResults_2 == null )
				return;

			ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, headerBorderHeight );
			ev.Graphics.DrawString( "Sensor Information", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear );
			ev.Graphics.TranslateTransform( 0, headerBorderHeight );

			ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, resultsBorderHeight );

			if( collectLog.UltrasonicResults != null || collectLog.UltrasonicResults_2 != null )
			{
				DrawFlowSharkCollectUltrasonicInfo( ev, collectLog );

				if( collectLog.UltrasonicResults != null && collectLog.UltrasonicResults_2 != null )
					DrawFlowSharkCollectPressureInfo( ev, collectLog, centerTextOffsetX_3 );
				else
					DrawFlowSharkCollectPressureInfo( ev, collectLog, centerTextOffsetX_2 );
			}
			else if( collectLog.PressureResults != null || collectLog.PressureResults_2 != null )
				DrawFlowSharkCollectPressureInfo( ev, collectLog, centerTextOffsetX_1 );

			ev.Graphics.TranslateTransform( 0, resultsBorderHeight );
		}

		/// <summary>
		/// Same structure and column choice as the FlowShark version, drawing through the Gateway
		/// ultrasonic and pressure helpers.
		/// </summary>
		private void DrawGatewayCollectSensorInfo( System.Drawing.Printing.PrintPageEventArgs ev, CollectLog collectLog )
		{
			if( collectLog.UltrasonicResults == null && collectLog.UltrasonicResults_2 == null && collectLog.PressureResults == null && collectLog.PressureResults_2 == null )
				return;

			ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, headerBorderHeight );
			ev.Graphics.DrawString( "Sensor Information", fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear );
			ev.Graphics.TranslateTransform( 0, headerBorderHeight );

			ev.Graphics.DrawRectangle( pen, 0, 0, headerBorderWidth, resultsBorderHeight );

			if( collectLog.UltrasonicResults != null || collectLog.UltrasonicResults_2 != null )
			{
				DrawGatewayCollectUltrasonicInfo( ev, collectLog );

				if( collectLog.UltrasonicResults != null && collectLog.UltrasonicResults_2 != null )
					DrawGatewayCollectPressureInfo( ev, collectLog, centerTextOffsetX_3 );
				else
					DrawGatewayCollectPressureInfo( ev, collectLog, centerTextOffsetX_2 );
			}
			else if( collectLog.PressureResults != null || collectLog.PressureResults_2 != null )
				DrawGatewayCollectPressureInfo( ev, collectLog, centerTextOffsetX_1 );

			ev.Graphics.TranslateTransform( 0, resultsBorderHeight );
		}

		/// <summary>
		/// Draws up to two pressure points in the given column. The physical offset comes from X6
		/// parameters when present, else from the log's PressureX6 object, and starts at 0. Point 1
		/// sits on the first row and point 2 two rows lower. If only point 2 exists, it takes the
		/// first row.
		/// </summary>
		private void DrawLegacyCollectPressureInfo( System.Drawing.Printing.PrintPageEventArgs ev, CollectLog log, float column )
		{
			float physicalOffset = 0;
			float nextY = headerTextOffsetY;

			if( log.PressureResults != null )
			{
				if( log.PressureParameters != null && log.PressureParameters is PressureX6Parameters )
					physicalOffset = ( ( PressureX6Parameters )log.PressureParameters ).PhysicalOffset;
				else if( log.PressureX6 != null )
					physicalOffset = log.PressureX6.PhysicalOffset;

				DrawLegacyCollectPressureInfo( ev, 0, log.PressureResults, physicalOffset, column, nextY );

				nextY += ( 2.0f * textOffset );
			}

			if( log.PressureResults_2 != null )
			{
				if( log.PressureParameters2 != null && log.PressureParameters2 is PressureX6Parameters )
					physicalOffset = ( ( PressureX6Parameters )log.PressureParameters2 ).PhysicalOffset;
				else if( log.PressureX6_2 != null )
					physicalOffset = log.PressureX6_2.PhysicalOffset;

				DrawLegacyCollectPressureInfo( ev, 1, log.PressureResults_2, physicalOffset, column, nextY );
			}
		}

		/// <summary>
		/// Takes DepthOffset as the physical offset. Non-null pressure parameters must be
		/// Pressure5kParameters, or the cast throws. When they are null, the log's Pressure5k
		/// object is used.
		/// </summary>
		private void DrawFlowSharkCollectPressureInfo( System.Drawing.Printing.PrintPageEventArgs ev, CollectLog log, float column )
		{
			float physicalOffset = 0;
			float nextY = headerTextOffsetY;

			if( log.PressureResults != null )
			{
				if( log.PressureParameters != null )
					physicalOffset = ( ( Pressure5kParameters )log.PressureParameters ).DepthOffset;
				else if( log.Pressure5k != null )
					physicalOffset = log.Pressure5k.DepthOffset;

				DrawFlowSharkCollectPressureInfo( ev, 0, log.PressureResults, physicalOffset, column, nextY );

				// Each point uses two rows, so the second point starts two text rows below the
				// first.
				nextY += ( 2.0f * textOffset );
			}

			if( log.PressureResults_2 != null )
			{
				if( log.PressureParameters2 != null )
					physicalOffset = ( ( Pressure5kParameters )log.PressureParameters2 ).DepthOffset;
				else if( log.Pressure5k_2 != null )
					physicalOffset = log.Pressure5k_2.DepthOffset;

				DrawFlowSharkCollectPressureInfo( ev, 1, log.PressureResults_2, physicalOffset, column, nextY );
			}
		}
	}
}
