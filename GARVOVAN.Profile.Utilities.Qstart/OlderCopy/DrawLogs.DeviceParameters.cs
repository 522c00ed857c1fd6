/*
 * Prints the device parameter sections of a log report onto a page inside a PrintPage callback.
 * Each Draw method takes the page event and one parameter object and outlines a header box with a
 * title at the current origin. It then moves the origin down with TranslateTransform, outlines a
 * body box, writes label/value text in up to three columns, and moves the origin past the body.
 * Because each method leaves the origin shifted, sections stack down the page in the order they
 * are called, and each one assumes the origin sits at the top of its section. Pens, fonts, brush,
 * offsets and box heights are shared fields of the partial class, and GetHour and GetValueString
 * format the values.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;

namespace GARVOVAN.Profile.Utilities.Qstart
{
  public partial class DrawLogs
  {
    /// <summary>
    /// Prints a two-row section for a pressure device: device label, temperature sensor and channel
    /// on the first row, then the physical and electronic offsets on the second.
    /// </summary>
    private void DrawPressureParameters(PrintPageEventArgs ev, ComboPressureParameters par)
    {
      // The header box is drawn at the current origin (0, 0), so its position on the page depends
      // entirely on the translations left by earlier sections.
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.headerBorderHeight);
      ev.Graphics.DrawString("Pressure Parameters", this.fontRegular, (Brush) this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
      // Moving the origin down by the header height lets the body box and its rows also be drawn
      // from (0, 0), without adding the header height to every y value.
      ev.Graphics.TranslateTransform(0.0f, this.headerBorderHeight);
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.parametersBorderHeight);
      // Text rows are measured from the top of the body box: the first row starts at
      // headerTextOffsetY and each later row adds textOffset. The three columns sit at
      // centerTextOffsetX_1, _2 and _3.
      float y = this.headerTextOffsetY;
      string text = "Device: Pressure 1";
      // A ComboDevice value of 234 selects the "Pressure 3" label; any other value keeps "Pressure
      // 1".
      if (par.ComboDevice == 234)
        text = "Device: Pressure 3";
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Temperature Sensor: {0}", (object) par.TemperatureSensor);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      ev.Graphics.DrawString(string.Format("Channel: {0}", (object) par.Channel), this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      // Both offsets go through GetValueString with Units.Feet_Meters, which builds the full
      // "label + value" text from the unit, the label and the raw value.
      text = this.GetValueString(Units.Feet_Meters, "Physical Offset", par.PhysicalOffset);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = this.GetValueString(Units.Feet_Meters, "Electronic Offset", par.ElectronicOffset);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      // The origin moves by the same height used for the body box above, so the next section
      // starts right under this one. If the two heights differ, sections overlap or leave a gap.
      ev.Graphics.TranslateTransform(0.0f, this.parametersBorderHeight);
    }

    /// <summary>
    /// Turns an hour index into a 12-hour label. When on is true, 0..23 maps directly: 0 gives
    /// "12AM", 12 gives "12PM" and 13 gives "1PM". When on is false, the label is one hour later: 0
    /// gives "1AM", 11 gives "12PM", 12 gives "1PM" and 23 gives "12AM". Any index outside the
    /// handled ranges falls back to "12AM".
    /// </summary>
    private string GetHour(int i, bool on)
    {
      string hour = "12AM";
      // With on true, the index is read as a 24-hour clock hour. For example, 22 falls in 13..22
      // and prints 22 - 12 = "10PM", and 11 prints "11AM". With on false, each label is shifted
      // one hour later: 5 prints 5 + 1 = "6AM", and 20 prints 20 - 11 = "9PM".
      if (on)
      {
        if (i == 0)
          hour = "12AM";
        else if (i >= 1 && i <= 11)
          hour = string.Format("{0}AM", (object) i);
        else if (i == 12)
          hour = "12PM";
        else if (i >= 13 && i <= 22)
          hour = string.Format("{0}PM", (object) (i - 12));
        else if (i == 23)
          hour = "11PM";
      }
      else if (i >= 0 && i <= 10)
        hour = string.Format("{0}AM", (object) (i + 1));
      else if (i == 11)
        hour = "12PM";
      else if (i >= 12 && i <= 22)
        hour = string.Format("{0}PM", (object) (i - 11));
      else if (i == 23)
        hour = "12AM";
      // Every caller in this file passes on as true, so the printed check-in and DST hours follow
      // the plain 24-hour mapping.
      return hour;
    }

    /// <summary>
    /// Prints four rows of three notification settings for this parameter type. It uses the same
    /// header-then-body layout as the other sections, with parametersBorderHeight as the body
    /// height.
    /// </summary>
    private void DrawNotificationParameters(PrintPageEventArgs ev, Notification6kParameters par)
    {
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.headerBorderHeight);
      ev.Graphics.DrawString("Notification Parameters", this.fontRegular, (Brush) this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.headerBorderHeight);
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.parametersBorderHeight);
      float y = this.headerTextOffsetY;
      string text = string.Format("Notification Enable: {0}", (object) par.NotificationEnable);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Check In Enable: {0}", (object) par.CheckInEnable);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      // The stored check-in hour is an hour index that GetHour turns into a 12-hour label, such as
      // 13 into "1PM".
      text = string.Format("Check In Hour: {0}", (object) this.GetHour(par.CheckInHour, true));
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("Diagnostics Enable: {0}", (object) par.DiagnosticsEnable);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Alarm Interval: {0}", (object) par.AlarmInterval);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("Alarm Retries: {0}", (object) par.AlarmRetries);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("Recipient 1: {0}", (object) par.Recipient1);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Recipient 2: {0}", (object) par.Recipient2);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("Recipient 3: {0}", (object) par.Recipient3);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("Recipient Type 1: {0}", (object) par.RecipientType1);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Recipient Type 2: {0}", (object) par.RecipientType2);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("Recipient Type 3: {0}", (object) par.RecipientType3);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("FlowView Recipient: {0}", (object) par.IntelliserveRecipient);
      ev.Graphics.TranslateTransform(0.0f, this.parametersBorderHeight);
    }

    /// <summary>
    /// Prints the fuller notification parameter set in eight rows, filled left to right across the
    /// three columns. The last row holds only the email address.
    /// </summary>
    private void DrawNotificationParameters(PrintPageEventArgs ev, NotificationParameters par)
    {
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.headerBorderHeight);
      ev.Graphics.DrawString("Notification Parameters", this.fontRegular, (Brush) this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.headerBorderHeight);
      // This section uses mliTIMParametersBorderHeight for its body, and the same field again for
      // the final translation. The two must stay equal, and the height must cover all eight rows.
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.mliTIMParametersBorderHeight);
      float y = this.headerTextOffsetY;
      string text = string.Format("High Level: {0}", (object) par.HighLevelText);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("High High: {0}", (object) par.HighHighText);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("Low Level: {0}", (object) par.LowLevelText);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("Low Flow: {0}", (object) par.LowFlowText);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Low Battery: {0}", (object) par.LowBatteryText);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("High Level RTN: {0}", (object) par.HighLevelRtnText);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("High High RTN: {0}", (object) par.HighHighRtnText);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Low Level RTN: {0}", (object) par.LowLevelRtnText);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("Low Flow RTN: {0}", (object) par.LowFlowRtnText);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("Recipient 1: {0}", (object) par.Recipient1);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Recipient 2: {0}", (object) par.Recipient2);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("Recipient 3: {0}", (object) par.Recipient3);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      // Fields are laid out strictly three per row, so recipients and recipient types wrap across
      // rows. Here Recipient 4 and 5 share a row with Recipient Type 1, and adding or removing a
      // field shifts every later field's column.
      text = string.Format("Recipient 4: {0}", (object) par.Recipient4);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Recipient 5: {0}", (object) par.Recipient5);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("Recipient Type 1: {0}", (object) par.RecipientType1);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("Recipient Type 2: {0}", (object) par.RecipientType2);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Recipient Type 3: {0}", (object) par.RecipientType3);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("Recipient Type 4: {0}", (object) par.RecipientType4);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("Recipient Type 5: {0}", (object) par.RecipientType5);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Check In Enable: {0}", (object) par.CheckInEnable);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("Check In Hour: {0}", (object) this.GetHour(par.CheckInHour, true));
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("SMTP Server: {0}", (object) par.SmtpServer);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("SMTP Username: {0}", (object) par.SmtpUsername);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("SMTP Password: {0}", (object) par.SmtpPassword);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("Email Address: {0}", (object) par.EmailAddress);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.mliTIMParametersBorderHeight);
    }

    /// <summary>
    /// Prints a one-row section with the flow, depth and velocity types, each formatted with its
    /// default string form.
    /// </summary>
    private void DrawFlowX6Parameters(PrintPageEventArgs ev, FlowX6Parameters par)
    {
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.headerBorderHeight);
      ev.Graphics.DrawString("Flow Parameters", this.fontRegular, (Brush) this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.headerBorderHeight);
      // rainParametersBorderHeight serves as the body height for several short sections in this
      // file: flow, FTP, clock and RSSI. Changing that field resizes all of them.
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.rainParametersBorderHeight);
      float y = this.headerTextOffsetY;
      string text = string.Format("Flow Type: {0}", (object) par.FlowType);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Depth Type: {0}", (object) par.DepthType);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("Velocity Type: {0}", (object) par.VelocityType);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.rainParametersBorderHeight);
    }

    /// <summary>
    /// Prints two rows of FTP settings: site, interval and mode, then folder, username and
    /// password.
    /// </summary>
    private void DrawFtpDiagnosticParameters(
      PrintPageEventArgs ev,
      FtpDiagnosticParameters par)
    {
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.headerBorderHeight);
      ev.Graphics.DrawString("FTP Operations Parameters", this.fontRegular, (Brush) this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.headerBorderHeight);
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.rainParametersBorderHeight);
      float y = this.headerTextOffsetY;
      string text = string.Format("FTP Site: {0}", (object) par.Address);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      // Only an interval of exactly 1 prints the singular "hr". Every other value, including 0,
      // prints "hrs", for example "Interval: 0 hrs" or "Interval: 6 hrs".
      text = par.Interval != 1 ? string.Format("Interval: {0} hrs", (object) par.Interval) : string.Format("Interval: {0} hr", (object) par.Interval);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("FTP Mode: {0}", (object) par.FtpMode);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("FTP Folder: {0}", (object) par.Folder);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("FTP Username: {0}", (object) par.Username);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("FTP Password: {0}", (object) par.Password);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.rainParametersBorderHeight);
    }

    /// <summary>
    /// Prints the data delivery interval and mode, and adds FTP rows when the mode is not FlowView.
    /// </summary>
    private void DrawDataDeliveryParameters(PrintPageEventArgs ev, DataDeliveryParameters par)
    {
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.headerBorderHeight);
      ev.Graphics.DrawString("Data Delivery Parameters", this.fontRegular, (Brush) this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.headerBorderHeight);
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.parametersBorderHeight);
      float y = this.headerTextOffsetY;
      string text;
      // The interval is treated as seconds and shown with integer division. 0 prints "Off", 900
      // prints 900 / 60 = "15 min", and 7200 prints 7200 / 3600 = "2 hr". Fractions are dropped,
      // so 5400 prints "1 hr" and 59 prints "0 min".
      if (par.Interval == 0)
        text = "Interval: Off";
      else if (par.Interval < 3600)
        text = string.Format("Interval: {0} min", (object) (par.Interval / 60));
      else
        text = string.Format("Interval: {0} hr", (object) (par.Interval / 3600));
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      // FlowView gets a fixed label. Other modes print their enum name through string.Format.
      text = par.Mode != DataDeliveryMode.FlowView ? string.Format("Mode: {0}", (object) par.Mode) : "Mode: FlowView";
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      // The FTP site, folder, credentials and mode are printed only for modes other than FlowView.
      // They extend the layout to three rows: site in column 3 of row 1, then folder, username and
      // password, then FTP mode.
      if (par.Mode != DataDeliveryMode.FlowView)
      {
        text = string.Format("FTP Site: {0}", (object) par.FtpSite);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
        y += this.textOffset;
        text = string.Format("FTP Folder: {0}", (object) par.FtpFolder);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
        text = string.Format("FTP Username: {0}", (object) par.FtpUsername);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
        text = string.Format("FTP Password: {0}", (object) par.FtpPassword);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
        y += this.textOffset;
        text = string.Format("FTP Mode: {0}", (object) par.FtpMode);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      }
      // The body box keeps parametersBorderHeight whether or not the FTP rows were drawn, so a
      // FlowView section still takes the full height.
      ev.Graphics.TranslateTransform(0.0f, this.parametersBorderHeight);
    }

    /// <summary>
    /// Prints two rows for daylight saving changes: the DST start month, day and hour, then the
    /// standard-time month, day and hour.
    /// </summary>
    private void DrawClockParameters(PrintPageEventArgs ev, ClockParameters par)
    {
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.headerBorderHeight);
      ev.Graphics.DrawString("Daylight Saving Parameters", this.fontRegular, (Brush) this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.headerBorderHeight);
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.rainParametersBorderHeight);
      float y = this.headerTextOffsetY;
      // Month names come from the current culture, so the printed names follow the machine's
      // locale. In .NET this array has 13 entries, and the last one is an empty string.
      string[] monthNames = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;
      // Months are stored 1-based and shifted to the 0-based array. DSTMonth 3 reads
      // monthNames[2], which is "March" in an English culture. A value of 0 or below throws
      // IndexOutOfRangeException, and 13 prints an empty name.
      string text = string.Format("DST Month: {0}", (object) monthNames[par.DSTMonth - 1]);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("DST Day: {0}", (object) par.DSTDay);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      // The DST and standard hours go through GetHour, so 2 prints "2AM" and 0 prints "12AM".
      text = string.Format("DST Hour: {0}", (object) this.GetHour(par.DSTHour, true));
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      y += this.textOffset;
      text = string.Format("Standard Month: {0}", (object) monthNames[par.StandardMonth - 1]);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      text = string.Format("Standard Day: {0}", (object) par.StandardDay);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
      text = string.Format("Standard Hour: {0}", (object) this.GetHour(par.StandardHour, true));
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.rainParametersBorderHeight);
    }

    /// <summary>
    /// Prints one row per analog module, with seven fields each. It uses fixed x positions in page
    /// units instead of the three shared columns, so the rows can fit more fields.
    /// </summary>
    private void DrawAnalogParameters(PrintPageEventArgs ev, AnalogParameters par)
    {
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.headerBorderHeight);
      ev.Graphics.DrawString("Analog Parameters", this.fontRegular, (Brush) this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.headerBorderHeight);
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.mliParametersBorderHeight);
      float y = this.headerTextOffsetY;
      // The module count is fixed at 8, so every per-module array in par must hold at least 8
      // entries, or indexing throws IndexOutOfRangeException.
      for (int index = 0; index < 8; ++index)
      {
        string text = string.Format("Module: {0}", (object) (index + 1));
        // Module numbers are printed 1-based: index 0 shows "Module: 1".
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, 0.1f, y, this.formatNear);
        text = string.Format("Modbus ID: {0}", (object) par.ModbusID[index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, 0.75f, y, this.formatNear);
        // A ReadWrite byte of 0 prints "Input", and any other value prints "Output".
        text = string.Format(par.ReadWrite[index] == (byte) 0 ? "Input" : "Output");
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, 1.75f, y, this.formatNear);
        text = string.Format("Register: {0}", (object) par.ModuleRegister[index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, 2.25f, y, this.formatNear);
        // A Style byte of exactly 1 prints "16bit", and any other value, including 0, prints
        // "32bit".
        text = string.Format(par.Style[index] == (byte) 1 ? "16bit" : "32bit");
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, 3.25f, y, this.formatNear);
        text = string.Format("Min Register: {0}", (object) par.MinimumRegister[index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, 3.75f, y, this.formatNear);
        text = string.Format("Max Register: {0}", (object) par.MaximumRegister[index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, 5.25f, y, this.formatNear);
        // Each module takes one textOffset step. mliParametersBorderHeight has to fit eight rows
        // below headerTextOffsetY for the text to stay inside the box.
        y += this.textOffset;
      }
      ev.Graphics.TranslateTransform(0.0f, this.mliParametersBorderHeight);
    }

    /// <summary>
    /// Prints the XIO section: two analog inputs, then two analog outputs, then two digital
    /// input/output pairs. All of it goes in one body box of xioParametersBorderHeight, and y keeps
    /// growing across the three loops.
    /// </summary>
    private void DrawXIOParameters(PrintPageEventArgs ev, XIOParameters par)
    {
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.headerBorderHeight);
      ev.Graphics.DrawString("XIO Parameters", this.fontRegular, (Brush) this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.headerBorderHeight);
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.xioParametersBorderHeight);
      float y = this.headerTextOffsetY;
      // A single short index is reused by all three loops. It is cast to int for array access and
      // passed as-is to the par name and unit lookups.
      short index = 0;
      string text;
      // Each analog input takes three rows: entity with min and max, then average, store and
      // store-average, then store min and max. Min and max go through GetValueString with the
      // input's own units.
      for (; index < 2; ++index)
      {
        text = string.Format("Analog Input {0} Entity: {1}", (object) (index + 1), (object) par.GetAnalogInputName(index));
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
        text = this.GetValueString(par.GetAnalogInputUnits(index), string.Format("Analog Input {0} Min", (object) (index + 1)), par.AnalogInputMinimum[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
        text = this.GetValueString(par.GetAnalogInputUnits(index), string.Format("Analog Input {0} Max", (object) (index + 1)), par.AnalogInputMaximum[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
        y += this.textOffset;
        text = string.Format("Analog Input {0} Avg: {1}", (object) (index + 1), (object) par.AnalogInputAverage[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
        text = string.Format("Analog Input {0} Store: {1}", (object) (index + 1), (object) par.AnalogInputStoreData[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
        text = string.Format("Analog Input {0} Store Avg: {1}", (object) (index + 1), (object) par.AnalogInputStoreAvg[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
        y += this.textOffset;
        text = string.Format("Analog Input {0} Store Min: {1}", (object) (index + 1), (object) par.AnalogInputStoreMin[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
        text = string.Format("Analog Input {0} Store Max: {1}", (object) (index + 1), (object) par.AnalogInputStoreMax[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
        y += this.textOffset;
      }
      // The index must be reset before each loop. Otherwise it would still be 2 from the previous
      // loop, and the next loop would draw nothing.
      index = 0;
      // Each analog output takes two rows: entity with min and max, then the manual value, which
      // is also formatted in the output's units, alongside the enable-manual flag.
      for (; index < 2; ++index)
      {
        text = string.Format("Analog Output {0} Entity: {1}", (object) (index + 1), (object) par.GetAnalogOutputName(index));
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
        text = this.GetValueString(par.GetAnalogOutputUnits(index), string.Format("Analog Output {0} Min", (object) (index + 1)), par.AnalogOutputMinimum[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
        text = this.GetValueString(par.GetAnalogOutputUnits(index), string.Format("Analog Output {0} Max", (object) (index + 1)), par.AnalogOutputMaximum[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
        y += this.textOffset;
        text = this.GetValueString(par.GetAnalogOutputUnits(index), string.Format("Analog Output {0} Manual", (object) (index + 1)), par.AnalogOutputManual[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
        text = string.Format("Analog Output {0} Enable Manual: {1}", (object) (index + 1), (object) par.AnalogOutputEnableManual[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
        y += this.textOffset;
      }
      index = 0;
      // Each digital row pairs input n's entity and store flag with output n's entity, so the two
      // digital loops together add only two rows.
      for (; index < 2; ++index)
      {
        text = string.Format("Digital Input {0} Entity: {1}", (object) (index + 1), (object) par.GetDigitalInputName(index));
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
        text = string.Format("Digital Input {0} Store: {1}", (object) (index + 1), (object) par.DigitalInputStoreData[(int) index]);
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_2, y, this.formatNear);
        text = string.Format("Digital Output {0} Entity: {1}", (object) (index + 1), (object) par.GetDigitalOutputName(index));
        ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_3, y, this.formatNear);
        y += this.textOffset;
      }
      // Rows drawn total 2×3 + 2×2 + 2×1 = 12, and xioParametersBorderHeight needs to leave room
      // for all of them.
      ev.Graphics.TranslateTransform(0.0f, this.xioParametersBorderHeight);
    }

    /// <summary>
    /// Prints a one-row section showing only the RSSI log setting in the first column.
    /// </summary>
    private void DrawRssiParameters(PrintPageEventArgs ev, RssiParameters par)
    {
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.headerBorderHeight);
      ev.Graphics.DrawString("RSSI Parameters", this.fontRegular, (Brush) this.black, this.headerTextOffsetX, this.headerTextOffsetY, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.headerBorderHeight);
      ev.Graphics.DrawRectangle(this.pen, 0.0f, 0.0f, this.headerBorderWidth, this.rainParametersBorderHeight);
      float y = this.headerTextOffsetY;
      string text = string.Format("Log: {0}", (object) par.Log);
      ev.Graphics.DrawString(text, this.fontRegular, (Brush) this.black, this.centerTextOffsetX_1, y, this.formatNear);
      ev.Graphics.TranslateTransform(0.0f, this.rainParametersBorderHeight);
    }
  }
}
