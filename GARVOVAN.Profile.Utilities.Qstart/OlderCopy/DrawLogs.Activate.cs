/*
 * Prints an activation log, and a short deactivation log, onto System.Drawing print pages for one
 * location. DrawActivate is the entry point for each page. On page 0 it draws the results block,
 * the monitor status (time check plus a series-specific block), silt and gain, Modbus settings and
 * the termination message, then moves on to device parameters. Later pages draw only device
 * parameters. Each block advances a shared y cursor by textOffset per row. DrawActivate keeps
 * currentPage and currentParam across PrintPage calls so that one multi-page print job can resume
 * where it stopped.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class DrawLogs {
        /// <summary>
        /// Draws up to two MLI parameter blocks while they fit in the space left on the page,
        /// subtracting each block's height from pageLeft. mMliDevicesPrinted records which of the
        /// two slots is done, so a reprint on the next page skips it. A block is drawn only if its
        /// height is strictly less than pageLeft; otherwise allPrinted is cleared. Example:
        /// pageLeft 3 and height 2 draws the block and leaves 1.
        /// </summary>
        private void DrawActivateMliDevices(PrintPageEventArgs ev, ActivateLog log, ref float pageLeft, ref bool allPrinted) {
            // Slot 1 also tests allPrinted, so once slot 0 fails to fit, slot 1 is not tried on
            // this page and the two stay in order.
            if (allPrinted && (log.MliParameters != null) && !mMliDevicesPrinted[0]) {
                float height = mliParametersBorderHeight;
                // Mli5kParameters blocks use their own border height; any other non-null parameter
                // type uses the default height.
                if (log.MliParameters is Mli5kParameters) {
                    height = mli5kParametersBorderHeight;
                }
                if (height < pageLeft) {
                    DrawMliParameters(ev, log, 0);
                    mMliDevicesPrinted[0] = true;
                    pageLeft -= height;
                } else {
                    allPrinted = false;
                }
            }
            if (allPrinted && (log.MliParameters2 != null) && !mMliDevicesPrinted[1]) {
                float height = mliParametersBorderHeight;
                if (log.MliParameters2 is Mli5kParameters) {
                    height = mli5kParametersBorderHeight;
                }
                if (height < pageLeft) {
                    DrawMliParameters(ev, log, 1);
                    mMliDevicesPrinted[1] = true;
                    pageLeft -= height;
                } else {
                    allPrinted = false;
                }
            }
        }

        /// <summary>
        /// Draws two stacked header boxes, the first with the location name and time stamp and the
        /// second with the result. Nothing is drawn for a null log.
        /// </summary>
        internal void DrawDeactivate(PrintPageEventArgs ev, Lif lif, DeactivateLog log) {
            if (log != null) {
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strDeactivate"), lif.LocationName), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
                // The time stamp is drawn at a fixed x of 4 on the same row as the location name.
                ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strDateTime"), log.DateTimeValue.ToString()), fontRegular, black, 4, headerTextOffsetY, formatNear);
                // Shifts the origin down one header height so the second box is drawn with the
                // same 0,0 coordinates. The shift stays on the Graphics object for whatever draws
                // after it.
                ev.Graphics.TranslateTransform(0, headerBorderHeight);
                ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight);
                ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strResult"), log.Result), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            }
        }

        /// <summary>
        /// Called once per PrintPage event with currentPage carried between calls. It returns
        /// without drawing, and without changing currentPage, if either lif or log is null.
        /// </summary>
        internal void DrawActivate(PrintPageEventArgs ev, Lif lif, ref int currentPage, ActivateLog log) {
            if ((lif != null) && (log != null)) {
                // PageBounds is in hundredths of an inch, so dividing by 100 gives the height in
                // inches, less a 1.1 margin. Example: a 1100 high page gives 11 - 1.1 = 9.9.
                float pageBottom = ev.PageBounds.Height / 100f - 1.1f;
                float y = headerTextOffsetY;
                switch (currentPage) {
                    // The first page draws the whole summary before the device parameters. Every
                    // later page goes straight to device parameters.
                    case 0:
                        // Resets the device-parameter cursor and the printed-device tracking so
                        // that a new print job starts from the first parameter.
                        currentParam = ActivateLogParameters.Ultrasonic1;
                        InitializePrintedDevices(log);
                        // The monitoring point count is only updated when the helper returns an
                        // array, so a null result keeps the previous mNumMonitoringPoints.
                        Array points = LifHelper.GetMonitoringPoints(lif);
                        if (points != null) {
                            mNumMonitoringPoints = points.Length;
                        }
                        DrawActivateResults(ev, lif, log, ref y, ref pageBottom);
                        DrawActivateMonitorStatus(ev, lif, log, ref y);
                        // RainAlertII and Echo monitor types get no silt/gain row, and so no extra
                        // y advance from it.
                        switch (mMonitorType) {
                            case MonitorType.RainAlertII:
                            case MonitorType.Echo:
                                break;
                            default:
                                DrawActivateSiltGain(ev, log, ref y);
                                break;
                        }
                        DrawActivateModbusInfo(ev, log, ref y);
                        // The termination message is wrapped inside a rectangle two text rows
                        // tall, inset by headerTextOffsetX on both sides.
                        RectangleF r = new RectangleF(headerTextOffsetX, y, headerBorderWidth - (2 * headerTextOffsetX), 2 * textOffset);
                        string msg = string.Format("{0}: {1}", mResourceManager.GetString("strTerminationMessage"), log.TerminationMessage);
                        ev.Graphics.DrawString(msg, fontRegular, black, r);
                        // Moves the origin past the fixed-height activate header so that device
                        // parameters begin below it, whatever y the text rows reached.
                        ev.Graphics.TranslateTransform(0, activateBorderHeight);
                        DrawActivateDeviceParameters(ev, log, ref currentPage, ref pageBottom);
                        break;
                    default:
                        DrawActivateDeviceParameters(ev, log, ref currentPage, ref pageBottom);
                        break;
                }
                // HasMorePages is read after drawing the device parameters. If it is set, the page
                // counter advances for the next call. Otherwise both counters reset so that a
                // later print starts on page 0.
                if (ev.HasMorePages) {
                    currentPage += 1;
                } else {
                    currentPage = 0;
                    currentParam = ActivateLogParameters.Ultrasonic1;
                }
            }
        }

        /// <summary>
        /// Adds one Modbus row only for log versions above 3 that have a monitor status. Series
        /// other than those listed draw nothing and leave y unchanged.
        /// </summary>
        private void DrawActivateModbusInfo(PrintPageEventArgs ev, ActivateLog log, ref float y) {
            if ((log.Version > 3) && (log.MonitorStatus != null)) {
                string msg = null;
                // FlowShark RT always shows the Modbus ID and the response delay.
                switch (log.MonitorStatus.MonitorSeries) {
                    case "FlowShark RT":
                        msg = string.Format(mResourceManager.GetString("strModbusID"), log.ModbusID);
                        ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
                        msg = string.Format(mResourceManager.GetString("strModbusResponseDelay"), log.ModbusResponseDelay);
                        ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
                        y += textOffset;
                        break;
                    // For these series a Modbus ID of 0 means disabled. The row shows the enabled
                    // flag, and adds ID and delay only when the ID is nonzero.
                    case "FlowHawk":
                    case "FS Triton":
                    case "FS Triton IM":
                    case "Triton":
                        msg = string.Format(mResourceManager.GetString("strModbusEnabled"), log.ModbusID != 0);
                        ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
                        if (log.ModbusID != 0) {
                            msg = string.Format(mResourceManager.GetString("strModbusID"), log.ModbusID);
                            ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
                            msg = string.Format(mResourceManager.GetString("strResponseDelay"), log.ModbusResponseDelay);
                            ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_5, y, formatNear);
                        }
                        y += textOffset;
                        break;
                }
            }
        }

        /// <summary>
        /// The silt row is drawn, and y advanced, only when silt values exist. The gain row always
        /// advances y, even when there are no gains, so an empty gain list leaves a blank row.
        /// </summary>
        private void DrawActivateSiltGain(PrintPageEventArgs ev, ActivateLog log, ref float y) {
            if ((log.Silts != null) && (log.Silts.Length != 0)) {
                string msg = GetValueString(Units.Feet, mResourceManager.GetString("strSilt1"), log.Silts[0]);
                ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX, y, formatNear);
                // A second value is shown only when the array length is exactly 2. A longer array
                // shows only the first value.
                if (log.Silts.Length == 2) {
                    msg = GetValueString(Units.Feet, mResourceManager.GetString("strSilt2"), log.Silts[1]);
                    ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
                }
                y += textOffset;
            }
            if ((log.Gains != null) && (log.Gains.Length != 0)) {
                // Gains are printed with two decimals, for example 1.5 becomes "1.50".
                ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strGain1"), log.Gains[0].ToString("F2")), fontRegular, black, headerTextOffsetX, y, formatNear);
                if (log.Gains.Length == 2) {
                    ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strGain2"), log.Gains[1].ToString("F2")), fontRegular, black, headerTextOffsetX_3, y, formatNear);
                }
            }
            // This advance is outside the gain check, so it runs even when no gains are drawn.
            y += textOffset;
        }

        /// <summary>
        /// Maps a monitor series name to the voltage threshold passed to GetVoltageString for the
        /// battery reading. Any unlisted name, including null, falls to the default of 7.5.
        /// </summary>
        private float GetLowVoltage(string series) {
            float lowVoltage = 0;
            switch (series) {
                case "Gateway":
                case "FlowAlert":
                case "RainAlert II":
                    lowVoltage = 5;
                    break;
                case "ECHO":
                case "RainAlert III":
                    lowVoltage = 6;
                    break;
                case "FlowShark IS":
                    lowVoltage = 6.5f;
                    break;
                case "FlowShark":
                case "FlowShark RT":
                    lowVoltage = 8;
                    break;
                default:
                    lowVoltage = 7.5f;
                    break;
            }
            return lowVoltage;
        }

        /// <summary>
        /// Prints host and monitor clock times, then a warning row when they differ by more than 15
        /// minutes. The row is skipped when they are closer.
        /// </summary>
        private void DrawActivateTimeCompare(PrintPageEventArgs ev, Lif lif, ActivateLog log, ref float y) {
            MonitorStatus status = log.MonitorStatus;
            ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strCurrentHostTime"), Log.StringToDate(status.CurrentHostTime)), fontRegular, black, headerTextOffsetX_1, y, formatNear);
            ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strCurrentMonitorTime"), Log.StringToDate(status.CurrentMonitorTime)), fontRegular, black, headerTextOffsetX_3, y, formatNear);
            y += textOffset;
            // Default comparison: host time shifted by the location's whole-hour time zone offset,
            // minus monitor time. The offset is cast to int, so a fractional offset loses its
            // fraction. Example: host 10:00 with offset -5 against monitor 05:20 gives -20
            // minutes, which triggers the warning.
            TimeSpan timeDiff = Log.StringToDate(status.CurrentHostTime) + new TimeSpan((int)lif.TimeZoneOffset, 0, 0) - Log.StringToDate(status.CurrentMonitorTime);
            // ECHO and RainAlert III recompute the difference from the first EchoClockParameters
            // in the device list. If there is none, the default difference stays.
            switch (status.MonitorSeries) {
                case "ECHO":
                case "RainAlert III":
                    foreach (DeviceParameters deviceParam in log.DeviceParams) {
                        if (deviceParam is EchoClockParameters) {
                            EchoClockParameters clock = (EchoClockParameters)deviceParam;
                            TimeSpan delta = default(TimeSpan);
                            TimeSpan utcOffset = default(TimeSpan);
                            // The delta and the offset start at zero and stay zero when the clock
                            // has no time zone.
                            GetUtcOffsetDelta(clock, ref delta, ref utcOffset);
                            DateTime currentUtcHostTime = Log.StringToDate(status.CurrentHostTime);
                            // The host time is converted to UTC and then moved by the clock's base
                            // offset plus any daylight delta. The sign here is reversed from the
                            // default case: monitor minus host.
                            currentUtcHostTime = currentUtcHostTime.ToUniversalTime();
                            DateTime currentAdjustedUtcHostTime = currentUtcHostTime.AddHours((utcOffset + delta).TotalHours);
                            timeDiff = Log.StringToDate(status.CurrentMonitorTime) - currentAdjustedUtcHostTime;
                            break;
                        }
                    }
                    break;
            }
            // The comparison uses absolute total days, so a monitor ahead and a monitor behind are
            // treated alike. The message parts are taken as absolute values because TimeSpan
            // components carry the sign.
            if (Math.Abs(timeDiff.TotalDays) > new TimeSpan(0, 15, 0).TotalDays) {
                string msg = string.Format(mResourceManager.GetString("strWarningActivateTimeDifference"), Math.Abs(timeDiff.Days), Math.Abs(timeDiff.Hours), Math.Abs(timeDiff.Minutes), Math.Abs(timeDiff.Seconds));
                ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
                y += textOffset;
            }
        }

        /// <summary>
        /// Fills utcOffset with the clock time zone's base offset. It fills delta only when DST is
        /// enabled on the clock and the zone is in daylight time. Otherwise both refs keep the
        /// values the caller passed in.
        /// </summary>
        private void GetUtcOffsetDelta(EchoClockParameters clock, ref TimeSpan delta, ref TimeSpan utcOffset) {
            TimeZoneInfo tZ = TimeZoneInfo.Local;
            DateTime dT = DateTime.UtcNow;
            if ((clock != null) && (clock.TimeZone.Length > 0)) {
                // FindSystemTimeZoneById throws when the id is not a time zone known to the
                // system, and the exception is not caught here.
                tZ = TimeZoneInfo.FindSystemTimeZoneById(clock.TimeZone);
                utcOffset = tZ.BaseUtcOffset;
                dT = DateTime.UtcNow + tZ.BaseUtcOffset;
                if (clock.EnableDST) {
                    if (tZ.IsDaylightSavingTime(dT)) {
                        DateTime today = DateTime.Now;
                        TimeZoneInfo.AdjustmentRule currentRule = null;
                        // When several adjustment rules span today, the last one in the list is
                        // the one used.
                        foreach (TimeZoneInfo.AdjustmentRule rule in tZ.GetAdjustmentRules()) {
                            if ((rule.DateStart < today) && (rule.DateEnd > today)) {
                                currentRule = rule;
                            }
                        }
                        if (currentRule != null) {
                            delta = currentRule.DaylightDelta;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the FlowShark status rows. intrinsicallySafe puts internal and external voltages
        /// on the first row and moves software version and time zone offset to a later row. The
        /// non-safe layout shows the battery voltage, version and offset first.
        /// </summary>
        private void DrawActivateFlowSharkInfo(PrintPageEventArgs ev, ActivateLog log, MonitorStatus status, bool intrinsicallySafe, float lowVoltage, ref float y) {
            string msg = null;
            if (intrinsicallySafe) {
                msg = GetVoltageString(mResourceManager.GetString("strInternalVoltage"), status.BatteryVoltage, lowVoltage);
                ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
                // The external and TCP/IP battery voltages always use a fixed threshold of 8, not
                // the series threshold.
                msg = GetVoltageString(mResourceManager.GetString("strExternalVoltage"), status.TcpIpModemBatteryVoltage, 8f);
                ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
            } else {
                msg = GetVoltageString(mResourceManager.GetString("strBatteryVoltage"), status.BatteryVoltage, lowVoltage, true);
                ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSoftwareVersion"), status.PromVersion), fontRegular, black, headerTextOffsetX_3, y, formatNear);
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strTimeZoneOffset"), log.TimeZoneOffset), fontRegular, black, headerTextOffsetX_5, y, formatNear);
            }
            y += textOffset;
            ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strModelNumber"), status.ModelNumber), fontRegular, black, headerTextOffsetX_1, y, formatNear);
            msg = GetValueString(Units.Seconds, mResourceManager.GetString("strSampleRate"), status.SampleRate);
            ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
            // The fast rate is logged only for log versions above 2.
            if (log.Version > 2) {
                msg = GetValueString(Units.Seconds, mResourceManager.GetString("strFastRate"), log.FastRate);
                ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_5, y, formatNear);
            }
            // The signal strength is scaled by dBFactor and printed with three decimals. A raw
            // value below -95 appends the Low warning text.
            if (status.TcpIpModemPresent) {
                y += textOffset;
                msg = mResourceManager.GetString("strTcpIpSignalStrength");
                msg += ": ";
                msg += (status.TcpIpModemSignalStrength * dBFactor).ToString("F3");
                if (status.TcpIpModemSignalStrength < -95f) {
                    msg += " " + CollectWarnings.Low.ToString();
                }
                ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
                // The intrinsically safe layout already showed the external voltage, so the TCP/IP
                // battery voltage is skipped.
                if (!intrinsicallySafe) {
                    msg = GetVoltageString(mResourceManager.GetString("strTcpIpBatteryVoltage"), status.TcpIpModemBatteryVoltage, 8f);
                    ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
                }
            }
            if (intrinsicallySafe) {
                y += textOffset;
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSoftwareVersion"), status.PromVersion), fontRegular, black, headerTextOffsetX_1, y, formatNear);
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strTimeZoneOffset"), log.TimeZoneOffset), fontRegular, black, headerTextOffsetX_3, y, formatNear);
            }
            // DiagVariables is indexed at the same positions as DataVariables, so it must have at
            // least as many entries. A second row is added only when exactly two entries exist.
            if (log.DataVariables != null) {
                y += textOffset;
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strDataLogWord"), 1, log.DataVariables[0]), fontRegular, black, headerTextOffsetX, y, formatNear);
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strDiagLogWord"), 1, log.DiagVariables[0]), fontRegular, black, headerTextOffsetX_3, y, formatNear);
                if (log.DataVariables.GetLength(0) == 2) {
                    y += textOffset;
                    ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strDataLogWord"), 2, log.DataVariables[1]), fontRegular, black, headerTextOffsetX, y, formatNear);
                    ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strDiagLogWord"), 2, log.DiagVariables[1]), fontRegular, black, headerTextOffsetX_3, y, formatNear);
                }
            }
        }

        /// <summary>
        /// Gateway-style layout. Battery voltage, software version and time zone offset go on the
        /// first row, then model and sample rates, then optional TCP/IP and log-word rows. It
        /// mirrors the non-safe FlowShark layout without the TCP/IP battery voltage.
        /// </summary>
        private void DrawActivateGatewayInfo(PrintPageEventArgs ev, ActivateLog log, MonitorStatus status, float lowVoltage, ref float y) {
            string msg = null;
            msg = GetVoltageString(mResourceManager.GetString("strBatteryVoltage"), status.BatteryVoltage, lowVoltage);
            ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strSoftwareVersion"), status.PromVersion), fontRegular, black, headerTextOffsetX_3, y, formatNear);
            ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strTimeZoneOffset"), log.TimeZoneOffset), fontRegular, black, headerTextOffsetX_5, y, formatNear);
            y += textOffset;
            ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strModelNumber"), status.ModelNumber), fontRegular, black, headerTextOffsetX_1, y, formatNear);
            msg = GetValueString(Units.Seconds, mResourceManager.GetString("strSampleRate"), status.SampleRate);
            ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
            if (log.Version > 2) {
                msg = GetValueString(Units.Seconds, mResourceManager.GetString("strFastRate"), log.FastRate);
                ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_5, y, formatNear);
            }
            if (status.TcpIpModemPresent) {
                y += textOffset;
                msg = mResourceManager.GetString("strTcpIpSignalStrength");
                msg += ": ";
                msg += (status.TcpIpModemSignalStrength * dBFactor).ToString("F3");
                if (status.TcpIpModemSignalStrength < -95f) {
                    msg += " " + CollectWarnings.Low.ToString();
                }
                ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
            }
            if (log.DataVariables != null) {
                y += textOffset;
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strDataLogWord"), 1, log.DataVariables[0]), fontRegular, black, headerTextOffsetX, y, formatNear);
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strDiagLogWord"), 1, log.DiagVariables[0]), fontRegular, black, headerTextOffsetX_3, y, formatNear);
                if (log.DataVariables.GetLength(0) == 2) {
                    y += textOffset;
                    ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strDataLogWord"), 2, log.DataVariables[1]), fontRegular, black, headerTextOffsetX, y, formatNear);
                    ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strDiagLogWord"), 2, log.DiagVariables[1]), fontRegular, black, headerTextOffsetX_3, y, formatNear);
                }
            }
        }

        /// <summary>
        /// Does nothing when the log has no monitor status. Otherwise it draws the time check and
        /// then the block chosen by series name. Any unlisted series, including null, takes the
        /// default branch.
        /// </summary>
        private void DrawActivateMonitorStatus(PrintPageEventArgs ev, Lif lif, ActivateLog log, ref float y) {
            if (log.MonitorStatus != null) {
                MonitorStatus status = log.MonitorStatus;
                // The low-voltage threshold is looked up once and passed to whichever series block
                // is drawn.
                float lowVoltage = GetLowVoltage(status.MonitorSeries);
                DrawActivateTimeCompare(ev, lif, log, ref y);
                switch (status.MonitorSeries) {
                    case "Gateway":
                    case "FlowAlert":
                    case "RainAlert II":
                        DrawActivateGatewayInfo(ev, log, status, lowVoltage, ref y);
                        break;
                    case "FlowShark IS":
                        DrawActivateFlowSharkInfo(ev, log, status, true, lowVoltage, ref y);
                        break;
                    case "FlowShark":
                    case "FlowShark RT":
                        DrawActivateFlowSharkInfo(ev, log, status, false, lowVoltage, ref y);
                        break;
                    default:
                        DrawActivateYappInfo(ev, log, status, lowVoltage, ref y);
                        break;
                }
                // Leaves one blank row after the status block.
                y += textOffset;
            }
        }

        /// <summary>
        /// Draws status for the series that reach the default branch. The layout is chosen by model
        /// number, compared without regard to case.
        /// </summary>
        private void DrawActivateYappInfo(PrintPageEventArgs ev, ActivateLog log, MonitorStatus status, float lowVoltage, ref float y) {
            string msg = null;
            // Only models X800 and X900 set this flag.
            bool x600 = (string.Compare(status.ModelNumber, "X800", true) == 0) || (string.Compare(status.ModelNumber, "X900", true) == 0);
            // Flagged models report temperature as-is. Others are passed through ConvertCtoF
            // before formatting.
            if (x600) {
                msg = GetTemperatureString(mResourceManager.GetString("strMonitorTemp"), status.MonitorTemperature);
            } else {
                msg = GetTemperatureString(mResourceManager.GetString("strMonitorTemp"), UnitsInformation.ConvertCtoF(status.MonitorTemperature));
            }
            ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
            // Only X600 models in the 3600, 5600 or Rain Alert series show a battery status word
            // instead of a voltage. It is taken from PowerStatus.
            if (((string.Compare(status.MonitorSeries, "3600", true) == 0) || (string.Compare(status.MonitorSeries, "5600", true) == 0) || (string.Compare(status.MonitorSeries, "Rain Alert", true) == 0)) && (string.Compare(status.ModelNumber, "X600", true) == 0)) {
                string lowBattery = null;
                // A numeric PowerStatus is decoded from bits 1 and 2: both set gives OK, only bit
                // 1 gives Low, anything else gives Replace. Examples: 7 gives 6 (OK), 3 gives 2
                // (Low), 4 gives 4 (Replace).
                if (Char.IsDigit(status.PowerStatus[0])) {
                    lowBattery = mResourceManager.GetString("strOK");
                    int power = Convert.ToInt32(status.PowerStatus);
                    if ((power & 6) == 6) {
                        lowBattery = mResourceManager.GetString("strOK");
                    } else if ((power & 6) == 2) {
                        lowBattery = mResourceManager.GetString("strLow");
                    } else {
                        lowBattery = mResourceManager.GetString("strReplace");
                    }
                    msg = string.Format(mResourceManager.GetString("strBatteryStatus"), lowBattery);
                } else {
                    // A PowerStatus that does not start with a digit is shown unchanged.
                    msg = string.Format(mResourceManager.GetString("strBatteryStatus"), status.PowerStatus);
                }
            } else {
                msg = GetVoltageString(mResourceManager.GetString("strBatteryVoltage"), status.BatteryVoltage, lowVoltage);
            }
            ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
            y += textOffset;
            // For unflagged models the local communications flag true means Error. Flagged models
            // reuse the same flag as the multi-block modem installed answer.
            if (!x600) {
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strLocalCommunicationStatus"), (status.LocalCommunicationsStatus ? mResourceManager.GetString("strError") : mResourceManager.GetString("strOK"))), fontRegular, black, headerTextOffsetX_1, y, formatNear);
            } else {
                bool isInstalled = true; //Assume true for X900
                // Any flagged model other than X900 takes the answer from
                // LocalCommunicationsStatus.
                if (string.Compare(status.ModelNumber, "X900", true) != 0) {
                    isInstalled = status.LocalCommunicationsStatus;
                }

                ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strMultiBlockModem"), (isInstalled ? mResourceManager.GetString("strYes") : mResourceManager.GetString("strNo"))), fontRegular, black, headerTextOffsetX_1, y, formatNear);
            }
            // Echo monitors label the same SampleRate value as scan rate.
            if (mMonitorType == MonitorType.Echo) {
                ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strScanRate"), status.SampleRate), fontRegular, black, headerTextOffsetX_3, y, formatNear);
            } else {
                ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strSampleRate"), status.SampleRate), fontRegular, black, headerTextOffsetX_3, y, formatNear);
            }
            if (log.Version > 2) {
                ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strFastRate"), log.FastRate), fontRegular, black, headerTextOffsetX_5, y, formatNear);
            }
            y += textOffset;
            if (!x600) {
                ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strEpromVersion"), status.PromVersion), fontRegular, black, headerTextOffsetX_1, y, formatNear);
            } else {
                ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strFirmwareVersion"), status.PromVersion), fontRegular, black, headerTextOffsetX_1, y, formatNear);
            }
            ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strModelNumber"), status.ModelNumber), fontRegular, black, headerTextOffsetX_3, y, formatNear);
            ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strEventsPending"), status.EventsPendingMessage), fontRegular, black, headerTextOffsetX_5, y, formatNear);
            y += textOffset;
            string basicCodeError = (status.BasicProgramFlag ? mResourceManager.GetString("strError") : mResourceManager.GetString("strOK"));
            ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strBasicCodeProgramStatus"), basicCodeError), fontRegular, black, headerTextOffsetX_1, y, formatNear);
            basicCodeError = status.BasicCodeProgramMessage;
            ev.Graphics.DrawString(string.Format("{0}: {1}", mResourceManager.GetString("strBasicCodeFault"), basicCodeError), fontRegular, black, headerTextOffsetX_3, y, formatNear);
            // X900 models leave the time zone offset cell empty.
            if (string.Compare(status.ModelNumber, "X900", true) != 0) {
                ev.Graphics.DrawString(string.Format(mResourceManager.GetString("strTimeZoneOffset"), log.TimeZoneOffset), fontRegular, black, headerTextOffsetX_5, y, formatNear);
            }
            // The TCP/IP row appears only with a modem. Unflagged models show the modem battery
            // voltage (threshold 8) before the signal strength. Flagged models show the signal
            // strength alone in the first column.
            if (status.TcpIpModemPresent) {
                y += textOffset;
                if (!x600) {
                    msg = GetVoltageString(mResourceManager.GetString("strTcpIpBatteryVoltage"), status.TcpIpModemBatteryVoltage, 8f);
                    ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
                    msg = mResourceManager.GetString("strTcpIpSignalStrength");
                    msg += ": ";
                    // Unlike the FlowShark and Gateway blocks, the scaled signal uses default
                    // number formatting. Its Low suffix also comes from the resource strings
                    // instead of CollectWarnings.
                    msg += (status.TcpIpModemSignalStrength * dBFactor).ToString();
                    if (status.TcpIpModemSignalStrength < -95f) {
                        msg += " " + mResourceManager.GetString("strLow");
                    }
                    ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_3, y, formatNear);
                } else {
                    msg = mResourceManager.GetString("strTcpIpSignalStrength");
                    msg += ": ";
                    msg += (status.TcpIpModemSignalStrength * dBFactor).ToString();
                    if (status.TcpIpModemSignalStrength < -95f) {
                        msg += " " + mResourceManager.GetString("strLow");
                    }
                    ev.Graphics.DrawString(msg, fontRegular, black, headerTextOffsetX_1, y, formatNear);
                }
            }
        }
    }
}
