/*
 * Prints activate and collect log reports page by page inside a PrintDocument page handler,
 * drawing text rows into bordered boxes with System.Drawing. DrawActivate and DrawCollect are the
 * entry points, and each uses the caller's page counter, passed by ref, to pick what to draw. On
 * the first activate page the header box, a summary box filled by a chain of section helpers and
 * the termination message are drawn, with device parameters after them; later pages draw only
 * device parameters. Each helper takes the running y position by ref and adds textOffset for every
 * row it finishes. TranslateTransform shifts the graphics origin below each finished box so the
 * next block starts from zero.
 */
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Qstart
{
  public partial class DrawLogs
  {
    /// <summary>
    /// Draws one page of an activate log. Nothing is drawn and currentPage is left unchanged when
    /// the monitor or the log is null. The currentParam field outlives each call and is set to
    /// Ultrasonic1 both when page 0 starts and when the report ends.
    /// </summary>
    internal void DrawActivate(PrintPageEventArgs ev, Monitor mon, ref int currentPage, ActivateLog log)
    {
      if (mon != null && log != null)
      {
        // PageBounds is measured in hundredths of an inch, so dividing by 100 gives the page
        // height in inches before the fixed margin is taken off. DrawActivateResults later
        // subtracts the heights of the boxes it draws from this value.
        float pageLeft = ev.PageBounds.Height / 100f - 1.1f;

        // y is the row position inside the summary box. DrawActivateResults moves the origin to
        // that box's top before these rows are drawn, so starting at the header offset places the
        // first row the same way as in the header.
        float y = headerTextOffsetY;

        switch (currentPage)
        {
          case 0:
            currentParam = ActivateLogParameters.Ultrasonic1;
            // InitializePrintedDevices runs only here, once per report, before any device
            // parameters are drawn.
            this.InitializePrintedDevices(log);
            // The section calls must stay in this order. DrawActivateResults draws the header,
            // shifts the origin and draws the summary border, and each later helper writes its
            // rows at the y left by the one before it.
            DrawActivateResults(ev, mon, log, ref y, ref pageLeft);
            DrawActivateMonitorStatus(ev, mon, log, ref y);
            DrawActivateMpDesc(ev, log, ref y);
            DrawActivateLatitudeLongitude(ev, log, ref y);

            // Only TritonPlus monitors get silt and HC rows; Echo and every other monitor type
            // skip them.
            switch (mMonitorType)
            {
              case MonitorType.Echo:
                break;

              case MonitorType.TritonPlus:
                this.DrawActivateSiltHC(ev, log, ref y);
                break;
            }

            this.DrawActivateMLISensorUsed(ev, log, ref y);
            this.DrawActivateManholeDepth(ev, log, ref y);
            this.DrawActivateModbusInfo(ev, log, ref y);

            // The termination message gets a rectangle two text lines tall, inset by the
            // horizontal text offset on both sides, at the y reached after all summary rows.
            RectangleF terminationMessage = new RectangleF(headerTextOffsetX, y, headerBorderWidth - 2 * headerTextOffsetX, 2 * textOffset);
            string sTerminationMessage = string.Format("{0}: {1}", mResourceManager.GetString("strTerminationMessage"), log.TerminationMessage);
            DrawString(ev, sTerminationMessage, this.fontRegular, black, terminationMessage);
            // Moves the origin past the summary box drawn in DrawActivateResults, so the device
            // parameters that follow on page 0 start at its bottom edge.
            ev.Graphics.TranslateTransform(0, this.activateBorderHeight);

            DrawActivateDeviceParameters(ev, log, ref currentPage, ref pageLeft);
            break;

          default:
            DrawActivateDeviceParameters(ev, log, ref currentPage, ref pageLeft);
            break;
        }

        // ev.HasMorePages, as left by the drawing above, decides whether the counter advances.
        // Once the report is finished, the counter and currentParam return to their starting
        // values so the next print starts at page 0.
        if (ev.HasMorePages) currentPage++;
        else
        {
          currentPage = 0;
          currentParam = ActivateLogParameters.Ultrasonic1;
        }
      }
    }

    /// <summary>
    /// Prints Modbus settings only for log versions above 3 that carry a monitor status, and only
    /// for the four series listed. Any other series prints nothing and leaves y unchanged.
    /// </summary>
    private void DrawActivateModbusInfo(PrintPageEventArgs ev, ActivateLog log, ref float y)
    {
      if(log.Version > 3 && log.MonitorStatus != null)
      {
        string data = null;
        switch (log.MonitorStatus.MonitorSeries)
        {
          case "Triton":
          case "ECHO":
          case "RainAlert III":
          case "TRITON+":
            // A Modbus ID of 0 means disabled: the format receives the bool log.ModbusID != 0. The
            // ID and the response delay share this row only when the ID is nonzero.
            data = string.Format(mResourceManager.GetString("strModbusEnabled"), log.ModbusID != 0);            
            DrawString(ev, data, fontRegular, black, headerTextOffsetX_1, y, formatNear);
            if (log.ModbusID != 0)
            {
              data = string.Format(mResourceManager.GetString("strModbusID"), log.ModbusID);
              DrawString(ev, data, fontRegular, black, headerTextOffsetX_3, y, formatNear);

              data = string.Format(mResourceManager.GetString("strResponseDelay"), log.ModbusResponseDelay);
              DrawString(ev, data, fontRegular, black, headerTextOffsetX_5, y, formatNear);          
            }
            y += textOffset;
            break;
        }
      }
    }

    private void DrawActivateManholeDepth(PrintPageEventArgs ev, ActivateLog log, ref float y)
    {
      // The series must be exactly ECHO or TRITON+. The comparison is case-sensitive, so any other
      // spelling prints no manhole depth.
      if (log.MonitorStatus != null && (log.MonitorStatus.MonitorSeries == "ECHO" || log.MonitorStatus.MonitorSeries == "TRITON+"))
      {
        string sData = GetValueString(Units.Distance, this.mResourceManager.GetString("strManholeDepth"), log.ManholeDepth);
        DrawString(ev, sData, this.fontRegular, black, headerTextOffsetX_1, y, formatNear);
        y += textOffset;
      }
    }

    private void DrawActivateMpDesc(PrintPageEventArgs ev, ActivateLog log, ref float y)
    {
      // Up to two descriptions share one row: the first in column 1, and the second in column 3
      // only when the array has exactly two entries. A longer array prints just its first item.
      if (log.MpDesc != null && log.MpDesc.Length > 0)
      {
        // The label is the strMpDesc resource formatted with the position number, 1 or 2.
        string sData = string.Format(mResourceManager.GetString("strMpDesc"), 1);
        DrawString(ev, string.Format("{0} {1}", sData, log.MpDesc[0]), fontRegular, black, headerTextOffsetX_1, y, formatNear);

        if (log.MpDesc.Length == 2)
        {
          sData = string.Format(mResourceManager.GetString("strMpDesc"), 2);
          DrawString(ev, string.Format("{0} {1}", sData, log.MpDesc[1]), fontRegular, black, headerTextOffsetX_3, y, formatNear);
        }
        y += textOffset;
      }
    }

    private void DrawActivateLatitudeLongitude(PrintPageEventArgs ev, ActivateLog log, ref float y)
    {
      if (log.Latitude != null && log.Latitude.Length > 0)
      {
        DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strLatitude"), log.Latitude[0]), fontRegular, black, headerTextOffsetX_1, y, formatNear);

        if (log.Latitude.Length == 2)
        {
          // The second label is the strLatitude text with the digit 2 appended directly, with no
          // space. Longitude below follows the same pattern on its own row.
          DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strLatitude") + 2, log.Latitude[1]), fontRegular, black, headerTextOffsetX_3, y, formatNear);
        }
        y += textOffset;
      }

      // Longitude
      if (log.Longitude != null && log.Longitude.Length > 0)
      {
        DrawString(ev, string.Format("{0}: {1}", this.mResourceManager.GetString("strLongitude"), log.Longitude[0]), this.fontRegular, black, headerTextOffsetX_1, y, formatNear);

        if (log.Longitude.Length == 2)
        {
          DrawString(ev, string.Format("{0}: {1}", this.mResourceManager.GetString("strLongitude") + 2, log.Longitude[1]), this.fontRegular, black, headerTextOffsetX_3, y, formatNear);
        }
        y += textOffset;
      }
    }

    private void DrawActivateMLISensorUsed(PrintPageEventArgs ev, ActivateLog log, ref float y)
    {
      if (log.DepthSensor != null && log.DepthSensor.Length > 0)
      {
        // The raw sensor value is cast to DepthDeviceType, so the enum member name is printed; a
        // value with no matching member prints as its number. The labels are fixed English text,
        // not resources.
        DrawString(ev, string.Format("{0}: {1}", "MLI Depth 1", (DepthDeviceType)log.DepthSensor[0]), this.fontRegular, black, headerTextOffsetX_1, y, formatNear);

        if (log.DepthSensor.Length == 2)
        {
          DrawString(ev, string.Format("{0}: {1}", "MLI Depth 2", (DepthDeviceType)log.DepthSensor[1]), this.fontRegular, black, headerTextOffsetX_3, y, formatNear);
        }
        y += textOffset;
      }

      // MLI Velocity Sensors
      if (log.VelocitySensor != null && log.VelocitySensor.Length > 0)
      {
        // Velocity sensors use the same one-row layout, cast to VelocityDeviceType.
        DrawString(ev, string.Format("{0}: {1}", "MLI Velocity 1", (VelocityDeviceType)log.VelocitySensor[0]), this.fontRegular, black, headerTextOffsetX_1, y, formatNear);

        if (log.VelocitySensor.Length == 2)
        {
          DrawString(ev, string.Format("{0}: {1}", "MLI Velocity 2", (VelocityDeviceType)log.VelocitySensor[1]), this.fontRegular, black, headerTextOffsetX_3, y, formatNear);
        }
        y += textOffset;
      }
    }

    /// <summary>
    /// Draws up to two silt readings on one row and up to two HC values on the next. DrawActivate
    /// calls it only for TritonPlus monitors.
    /// </summary>
    private void DrawActivateSiltHC(PrintPageEventArgs ev, ActivateLog log, ref float y)
    {
      // Silt reading
      if (log.Silts != null && log.Silts.Length > 0)
      {
        // assumes that Silt units == Distance
        string data = GetValueString(Units.Distance, mResourceManager.GetString("strSilt1"), log.Silts[0]);       
        // Silt and HC rows start at headerTextOffsetX rather than headerTextOffsetX_1, with any
        // second value in column 3.
        DrawString(ev, data, this.fontRegular, black, headerTextOffsetX, y, formatNear);

        if (log.Silts.Length == 2)
        {
          data = GetValueString(Units.Distance, mResourceManager.GetString("strSilt2"), log.Silts[1]);
          DrawString(ev, data, this.fontRegular, black, headerTextOffsetX_3, y, formatNear);
        }
        y += textOffset;
      }

      // HC
      if (log.HCs != null && log.HCs.Length > 0)
      {
        // HC values use the F2 format, two decimals, so 1.5 prints as 1.50 with the current
        // culture's separator.
        DrawString(ev, string.Format("{0}: {1}", "HC 1", log.HCs[0].ToString("F2")), this.fontRegular, black, headerTextOffsetX, y, formatNear);

        if (log.HCs.Length == 2)
        {
          DrawString(ev, string.Format("{0}: {1}", "HC 2", log.HCs[1].ToString("F2")), this.fontRegular, black, headerTextOffsetX_3, y, formatNear);
        }
      }
      // This advance sits outside the HC check, so the method always moves y down at least one
      // line, even when neither array holds data.
      y += textOffset;
    }

    /// <summary>
    /// Maps a series string to the battery threshold passed to GetVoltageString. ECHO gives 6.5 and
    /// RainAlert III gives 6; TRITON+, any other string and null all fall to the default of 7.5.
    /// </summary>
    private float GetLowVoltage(string series)
    {
      float lowVoltage = 0f;

      switch (series)
      {
        case "ECHO":
          lowVoltage = 6.5f;
          break;

        case "RainAlert III":
          lowVoltage = 6f;
          break;

        case "TRITON+":         
        default:
          lowVoltage = 7.5f;
          break;
      }

      return lowVoltage;
    }

    /// <summary>
    /// Prints host and monitor clock times, plus a warning row when they differ by more than 15
    /// minutes. It reads log.MonitorStatus without a null check, so it relies on
    /// DrawActivateMonitorStatus having checked it.
    /// </summary>
    private void DrawActivateTimeCompare(PrintPageEventArgs ev, Monitor mon, ActivateLog log, ref float y)
    {
      MonitorStatus status = log.MonitorStatus;

      // print host & monitor time, and their difference
      DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strCurrentHostTime"), Log.StringToDate(status.CurrentHostTime)), fontRegular, black, headerTextOffsetX_1, y, formatNear);
      DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strCurrentMonitorTime"), Log.StringToDate(status.CurrentMonitorTime)), fontRegular, black, headerTextOffsetX_3, y, formatNear);
      y += textOffset;

      // time comparison
      TimeSpan difference = Log.StringToDate(status.CurrentHostTime) + new TimeSpan((int)mon.TimeZoneOffset, 0, 0) - Log.StringToDate(status.CurrentMonitorTime);
      // For these three series, the first EchoClockParameters in the device list replaces that
      // estimate. If none is present the default stands, and all other series always use the
      // default.
      switch (status.MonitorSeries)
      {
        case "ECHO":
        case "RainAlert III":
        case "TRITON+":
          {
            foreach (DeviceParameters device in log.DeviceParams)
            {
              if (device is EchoClockParameters)
              {
                EchoClockParameters echo = (EchoClockParameters)device;

                TimeSpan timeUtcOffsetHost = TimeSpan.Zero;
                TimeSpan timeUtcOffsetMonitor = TimeSpan.Zero;
                // Both offsets start at zero and are passed by ref so GetUtcOffsetDelta can set
                // them from the clock parameters.
                XmlConfigurationHelper.GetUtcOffsetDelta(echo, ref timeUtcOffsetHost, ref timeUtcOffsetMonitor);

                TimeZoneInfo logTimeZone = TimeZoneInfo.Local; // sensor time zone
                // ToUniversalTime converts through the machine's local zone unless the parsed
                // value is already UTC. Adding both offsets gives the expected monitor local time.
                // The difference is then monitor minus expected, the opposite sign of the default,
                // and only its absolute value is used below.
                DateTime timeHost = Log.StringToDate(status.CurrentHostTime).ToUniversalTime();
                DateTime localTimeStampEcho = timeHost.AddHours((timeUtcOffsetMonitor + timeUtcOffsetHost).TotalHours);

                difference = Log.StringToDate(status.CurrentMonitorTime) - localTimeStampEcho;

                break;
              }
            }
          }
          break;
      }

      // The threshold is compared in days, and exactly 15 minutes does not warn. A difference of
      // -20 minutes 5 seconds prints as 0 days, 0 hours, 20 minutes, 5 seconds because each
      // component is made absolute.
      if (Math.Abs(difference.TotalDays) > new TimeSpan(0, 15, 0).TotalDays)
      {
        string sWarning = string.Format(mResourceManager.GetString("strWarningActivateTimeDifference"), Math.Abs(difference.Days), Math.Abs(difference.Hours), Math.Abs(difference.Minutes), Math.Abs(difference.Seconds));
        DrawString(ev, sWarning, this.fontRegular, black, headerTextOffsetX_1, y, formatNear);
        y += textOffset;
      }
    }

    /// <summary>
    /// Runs only when a monitor status exists. It picks the series low-voltage threshold, prints
    /// the clock comparison, then prints the status rows.
    /// </summary>
    private void DrawActivateMonitorStatus(PrintPageEventArgs ev, Monitor mon, ActivateLog log, ref float y)
    {
      if (log.MonitorStatus != null)
      {
        MonitorStatus status = log.MonitorStatus;

        float lowVoltage = this.GetLowVoltage(status.MonitorSeries);

        // time comparison
        this.DrawActivateTimeCompare(ev, mon, log, ref y);

        // Yapp X-series modem specific info
        this.DrawActivateYappInfo(ev, log, status, lowVoltage, ref y);

        // DrawActivateYappInfo leaves y on its last drawn row, so this advance moves below that
        // row.
        y += textOffset;
      }
    }

    /// <summary>
    /// Prints temperature, battery, communication, rate, version and modem rows. A model number of
    /// X800 or X900, compared case-insensitively, marks the yapp path, which changes the
    /// temperature conversion, the communication and version labels, and the TCP/IP layout.
    /// </summary>
    private void DrawActivateYappInfo(PrintPageEventArgs ev, ActivateLog log, MonitorStatus status, float lowVoltage, ref float y)
    {
      string sData = null;
      bool yapp = string.Compare(status.ModelNumber, "X800", true) == 0 ||
                  string.Compare(status.ModelNumber, "X900", true) == 0;
      
      // Temperature
      if(yapp)
      {
        // yapp models print MonitorTemperature as it is; every other model passes it through
        // ConvertCtoF first.
        sData = GetTemperatureString(mResourceManager.GetString("strMonitorTemp"), status.MonitorTemperature);          
      }
      else
      {
        sData = GetTemperatureString(mResourceManager.GetString("strMonitorTemp"), UnitsInformation.ConvertCtoF(status.MonitorTemperature));
      }

      DrawString(ev, sData, fontRegular, black, headerTextOffsetX_1, y, formatNear);

      // Yapp has additional check for X600 battery status
      bool yappPrint = (
        string.Compare(status.MonitorSeries, "3600", true) == 0 ||
        string.Compare(status.MonitorSeries, "5600", true) == 0 ||
        string.Compare(status.MonitorSeries, "Rain Alert", true) == 0
        );

      // The bit-coded battery status is used only when the series is 3600, 5600 or Rain Alert and
      // the model is X600, all compared case-insensitively. Every other monitor prints
      // BatteryVoltage against the series threshold.
      yappPrint &= string.Compare(status.ModelNumber, "X600", true) == 0;

      // Battery Voltage
      if(yappPrint)
      {
        // A PowerStatus starting with a digit is parsed as an integer, and bits 1 and 2 (mask
        // 0x06) decide the status: both set gives OK, only bit 1 gives Low, anything else gives
        // Replace. So 6 gives OK, 3 gives 3&6=2 so Low, and 4 or 0 give Replace. A non-digit first
        // character prints the raw text instead.
        if(char.IsDigit(status.PowerStatus[0]))
        {        
          string sVoltage = mResourceManager.GetString("strOK");
          int voltage = Convert.ToInt32(status.PowerStatus);
          if((voltage & 0x06) == 0x06)
          {
            sVoltage = mResourceManager.GetString("strOK");
          }          
          else if((voltage & 0x06) == 0x02)
          {
            sVoltage = mResourceManager.GetString("strLow");
          }
          else
          {
            sVoltage = mResourceManager.GetString("strReplace");
          }
          sData = string.Format(mResourceManager.GetString("strBatteryStatus"), sVoltage);
        }
        else
        {
          sData = string.Format(mResourceManager.GetString("strBatteryStatus"), status.PowerStatus);
        }  
      }
      else
      {
        sData = GetVoltageString(mResourceManager.GetString("strBatteryVoltage"), status.BatteryVoltage, lowVoltage);
      }

      DrawString(ev, sData, fontRegular, black, headerTextOffsetX_3, y, formatNear);
      y += textOffset;

      // Yapp's Psuedo modem

      if (!yapp)
      {
        // For non-yapp monitors, a true LocalCommunicationsStatus is shown as an error.
        DrawString(ev, string.Format(mResourceManager.GetString("strLocalCommunicationStatus"), (status.LocalCommunicationsStatus ? mResourceManager.GetString("strError") : mResourceManager.GetString("strOK"))), fontRegular, black, headerTextOffsetX_1, y, formatNear);
      }
      else
      {
        // For yapp models, the same flag being true or an X900 model is shown as a multi-block
        // modem.
        bool multiBlockModem = status.LocalCommunicationsStatus || string.Compare(status.ModelNumber, "X900", true) == 0;

        DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strMultiBlockModem"), multiBlockModem ? mResourceManager.GetString("strYes") : mResourceManager.GetString("strNo")), fontRegular, black, headerTextOffsetX_1, y, formatNear);
      }

      // synctick
      if (this.mMonitorType == MonitorType.Echo)
      {
        DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strScanRate"), status.SampleRate), fontRegular, black, headerTextOffsetX_3, y, formatNear);
      }
      else
      {
        DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strSampleRate"), status.SampleRate), fontRegular, black, headerTextOffsetX_3, y, formatNear);
      }


      // Fast rate appears only in logs above version 2 and shares the rate row in column 5.
      if (log.Version > 2)
      {
        DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strFastRate"), log.FastRate), fontRegular, black, headerTextOffsetX_5, y, formatNear);
      }

      y += textOffset;

      // Both labels print the same PromVersion field.
      if (!yapp)
      {
        DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strEpromVersion"), status.PromVersion), fontRegular, black, headerTextOffsetX_1, y, formatNear);
      }
      else
      {
        DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strFirmwareVersion"), status.PromVersion), fontRegular, black, headerTextOffsetX_1, y, formatNear);
      }
      
      DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strModelNumber"), status.ModelNumber), fontRegular, black, headerTextOffsetX_3, y, formatNear);   
      DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strEventsPending"), status.EventsPendingMessage), fontRegular, black, headerTextOffsetX_5, y, formatNear);
      
      // A TCP/IP modem adds one more row. Non-yapp models show the modem battery against a fixed 8
      // V threshold in column 1 and the signal in column 3; yapp models show only the signal, in
      // column 1.
      if (status.TcpIpModemPresent)
      {
        y += textOffset;
        float yap_lowVoltage = 8f;

        if (!yapp)
        {
          DrawString(ev, GetVoltageString(mResourceManager.GetString("strTcpIpBatteryVoltage"), status.TcpIpModemBatteryVoltage, yap_lowVoltage), fontRegular, black, headerTextOffsetX_1, y, formatNear);

          sData = mResourceManager.GetString("strTcpIpSignalStrength");
          sData += ": ";
          // The printed strength is multiplied by dBFactor, but the Low flag tests the raw value
          // below -95, so -96 is flagged and -95 is not.
          sData += (status.TcpIpModemSignalStrength * this.dBFactor).ToString();
         
          if (status.TcpIpModemSignalStrength < -95)
          {
            sData += " ";
            sData += mResourceManager.GetString("strLow");
          }
          DrawString(ev, sData, fontRegular, black, headerTextOffsetX_3, y, formatNear);
        }
        else
        {
          sData = mResourceManager.GetString("strTcpIpSignalStrength");
          sData += ": ";
          sData += (status.TcpIpModemSignalStrength * this.dBFactor).ToString();
          
          if (status.TcpIpModemSignalStrength < -95)
          {
            sData += " ";
            sData += mResourceManager.GetString("strLow");
          }

          DrawString(ev, sData, fontRegular, black, headerTextOffsetX_1, y, formatNear);
        }     
      }
    }

    /// <summary>
    /// Draws the header box, two header heights tall, with the monitor name, log time and connect
    /// string. It then moves the origin below that box and draws the summary border at the new
    /// origin. The summary rows start here at y and the later helpers continue inside the same
    /// border, and both box heights are taken off pageLeft.
    /// </summary>
    private void DrawActivateResults(PrintPageEventArgs ev, Monitor mon, ActivateLog log, ref float y, ref float pageLeft)
    {
      ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight * 2);
      DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strActivateLog"), mon.Name), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
      DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strDateTime"), log.DateTimeValue), fontRegular, black, headerTextOffsetX_3, headerTextOffsetY, formatNear);
      DrawString(ev, log.ConnectString, fontRegular, black, headerTextOffsetX, headerTextOffsetY + textOffset, formatNear);
      ev.Graphics.TranslateTransform(0, headerBorderHeight * 2);
      pageLeft -= headerBorderHeight * 2;

      ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, this.activateBorderHeight);
      pageLeft -= this.activateBorderHeight;

      // TimeOnline is in seconds, and only the Minutes and Seconds parts reach the format. So 3725
      // seconds (1:02:05) prints as 2 and 5.
      TimeSpan timeOnline = new TimeSpan(0, 0, log.TimeOnline);
      DrawString(ev, string.Format(mResourceManager.GetString("strTimeOnline"), timeOnline.Minutes, timeOnline.Seconds), fontRegular, black, headerTextOffsetX_1, y, formatNear);
      DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strDevices"), log.ActiveDevices), fontRegular, black, headerTextOffsetX_3, y, formatNear);
      y += textOffset;

      // With a monitor status, the series fills column 1 and the serial number moves to column 3;
      // without one, the serial number takes column 1.
      if (log.MonitorStatus != null)
      {
        DrawString(ev, string.Format("Series: {0}", log.MonitorStatus.MonitorSeries), fontRegular, black, headerTextOffsetX_1, y, formatNear);
        DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strSerialNumber"), log.SerialNumber), fontRegular, black, headerTextOffsetX_3, y, formatNear);
      }
      else
      {
        DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strSerialNumber"), log.SerialNumber), fontRegular, black, headerTextOffsetX_1, y, formatNear);
      }
      y += textOffset;

      DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strResult"), log.Result.ToString()), fontRegular, black, headerTextOffsetX_1, y, formatNear);
      y += textOffset;
    }

    /// <summary>
    /// Draws a whole collect log on page 0 and never increments currentPage itself. Page 1 resets
    /// the counter to 0 and ends printing, any other page draws nothing, and nothing happens when
    /// the monitor or log is null.
    /// </summary>
    internal void DrawCollect(PrintPageEventArgs ev, Monitor mon, ref int currentPage, CollectLog collectLog)
    {
      if (mon != null && collectLog != null)
      {
        switch (currentPage)
        {
          case 0:
            // The header box comes first, then the origin shifts below it so DrawCollectInfo draws
            // its box from zero. DrawCollectInfo shifts the origin again past its own box before
            // status and data are drawn.
            ev.Graphics.DrawRectangle(pen, 0, 0, headerBorderWidth, headerBorderHeight * 2);
            DrawString(ev, string.Format(mResourceManager.GetString("strCollectLog"), mon.Name), fontRegular, black, headerTextOffsetX, headerTextOffsetY, formatNear);
            DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strDateTime"), collectLog.DateTimeValue), fontRegular, black, headerTextOffsetX_3, headerTextOffsetY, formatNear);
            DrawString(ev, collectLog.ConnectString, fontRegular, black, headerTextOffsetX, headerTextOffsetY + textOffset, formatNear);
            ev.Graphics.TranslateTransform(0, headerBorderHeight * 2);

            this.DrawCollectInfo(ev, mon, collectLog);

            // Monitor status rows are optional and are skipped when the log has none.
            if (collectLog.MonitorStatus != null)
            {
              MonitorStatus status = collectLog.MonitorStatus;
              this.DrawCollectMonitorStatus(ev, mon, collectLog, status);
            }

            this.DrawCollectedData(ev, collectLog);
            break;

          case 1:
            currentPage = 0;
            ev.HasMorePages = false;
            break;

          default:
            break;
        }
      }
    }

    /// <summary>
    /// Draws the collect information box, a fixed collectInfoBorderHeight tall, using a local
    /// offsetY that starts at headerTextOffsetY. The rows hold the serial number, time online with
    /// installation sizes, the collect and processed time ranges, and the result.
    /// </summary>
    private void DrawCollectInfo(PrintPageEventArgs ev, Monitor monitor, CollectLog collectLog)
    {
      // draw border around collect information
      ev.Graphics.DrawRectangle(this.pen, 0, 0, this.headerBorderWidth, this.collectInfoBorderHeight);

      float offsetY = this.headerTextOffsetY;

      DrawString(ev, string.Format("{0}: {1}", mResourceManager.GetString("strSerialNumber"), collectLog.SerialNumber), this.fontRegular, this.black, this.centerTextOffsetX_1, offsetY, formatNear);
      offsetY += textOffset;

      TimeSpan timeOnline = new TimeSpan(0, 0, collectLog.TimeOnline);
      DrawString(ev, string.Format(this.mResourceManager.GetString("strTimeOnline"), timeOnline.Minutes, timeOnline.Seconds), this.fontRegular, black, headerTextOffsetX_1, offsetY, formatNear);

      // Installation sizes print only for one or two installations; a null list, zero, or more
      // than two prints none.
      if (monitor.Installations != null)
      {
        if (monitor.Installations.Count == 1)
        {
          // One installation puts its height in column 2 and, if nonzero, its width in column 3,
          // on the time-online row.
          float installSize = collectLog.PipeHeight[0];
          string strData = this.GetValueString(Units.Distance, mResourceManager.GetString("strInstallHeight"), installSize);
          DrawString(ev, strData, this.fontRegular, this.black, this.centerTextOffsetX_2, offsetY, formatNear);

          installSize = collectLog.PipeWidth[0];
          if (installSize != 0)
          {
            strData = this.GetValueString(Units.Distance, mResourceManager.GetString("strInstallWidth"), installSize);
            DrawString(ev, strData, this.fontRegular, this.black, this.centerTextOffsetX_3, offsetY, formatNear);
          }
        }
        else if (monitor.Installations.Count == 2)
        {
          // Two installations start one row higher, on the serial row. With start Y and row height
          // T, offsetY is Y+T here, goes back to Y for installation 1, then to Y+T for
          // installation 2. After the next advance both branches reach Y+2T.
          offsetY -= textOffset; // resetting it back up 1 line about

          for (short i = 0; i < 2; i++)
          {
            float installSize = collectLog.PipeHeight[i];
            string strData = this.GetValueString(Units.Distance, string.Format("{0} {1}", mResourceManager.GetString("strInstallHeight"), i + 1), installSize);
            DrawString(ev, strData, this.fontRegular, this.black, this.centerTextOffsetX_2, offsetY, formatNear);

            installSize = collectLog.PipeWidth[i];
            if (installSize != 0)
            {
              strData = this.GetValueString(Units.Distance, string.Format("{0} {1}", this.mResourceManager.GetString("strInstallWidth"), i + 1), installSize);
              DrawString(ev, strData, this.fontRegular, this.black, this.centerTextOffsetX_3, offsetY, formatNear);
            }

            // The advance happens only between the two installations, so the second lands on the
            // time-online row.
            if (i == 0)
            {
              offsetY += textOffset;
            }
          }
        }
      }

      offsetY += textOffset;
      DrawString(ev, string.Format(this.mResourceManager.GetString("strCollectStart"), collectLog.CollectDataStartTime), this.fontRegular, this.black, this.centerTextOffsetX_1, offsetY, formatNear);
      DrawString(ev, string.Format(this.mResourceManager.GetString("strCollectEnd"), collectLog.CollectDataEndTime), this.fontRegular, this.black, this.centerTextOffsetX_2, offsetY, formatNear);
      offsetY += textOffset;

      DrawString(ev, "Processed Start: " + collectLog.ProcessedDataStartTime, this.fontRegular, this.black, this.centerTextOffsetX_1, offsetY, formatNear);
      DrawString(ev, "Processed End: " + collectLog.ProcessedDataEndTime, this.fontRegular, this.black, this.centerTextOffsetX_2, offsetY, formatNear);
      offsetY += textOffset;

      // Error results add ErrorMessage and start at headerTextOffsetX_1; other results use
      // centerTextOffsetX_1.
      if (collectLog.Result == CollectResult.Error)
      {
        DrawString(ev, string.Format("Result: {0}, {1}", collectLog.Result.ToString(), collectLog.ErrorMessage), this.fontRegular, this.black, headerTextOffsetX_1, offsetY, formatNear);
      }
      else
      {
        DrawString(ev, "Result: " + collectLog.Result.ToString(), this.fontRegular, this.black, centerTextOffsetX_1, offsetY, formatNear);
      }
      // Moves the origin by the fixed box height rather than by offsetY, so following drawing
      // starts below the border however many rows were used.
      ev.Graphics.TranslateTransform(0, collectInfoBorderHeight);
    }
  }
}
