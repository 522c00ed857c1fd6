/*
 * Holds the settings of a notification device: nine message texts, a check-in flag and hour, an
 * email address with SMTP server and login, and five recipients, each with a NotificationType. The
 * device constructor checks the device, its description and its type, casts the description to
 * Device8kNotification, and copies every value across. The parameterless constructor leaves every
 * string null, check-in off at hour 0, and every recipient type at NotificationType.Default. The
 * properties store values as given, with no checks.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Logs
{
  public class NotificationParameters : DeviceParameters
  {
    /// <summary>
    /// Four of these texts have an Rtn counterpart below; lowBatteryText has none.
    /// </summary>
    private string highLevelText;
    private string highHighText;
    private string lowLevelText;
    private string lowFlowText;
    private string lowBatteryText;
    private string highLevelRtnText;
    private string highHighRtnText;
    private string lowLevelRtnText;
    private string lowFlowRtnText;

    private bool checkInEnable;
    private short checkInHour;

    private string emailAddress;
    private string smtpServer;
    private string smtpUsername;
    private string smtpPassword;

    /// <summary>
    /// Each recipient pairs with the recipient type of the same number, and the device constructor
    /// copies both from the matching device members.
    /// </summary>
    private string recipient1;
    private string recipient2;
    private string recipient3;
    private string recipient4;
    private string recipient5;

    /// <summary>
    /// Default stays until the device constructor or a setter replaces it.
    /// </summary>
    private NotificationType recipientType1 = NotificationType.Default;
    private NotificationType recipientType2 = NotificationType.Default;
    private NotificationType recipientType3 = NotificationType.Default;
    private NotificationType recipientType4 = NotificationType.Default;
    private NotificationType recipientType5 = NotificationType.Default;

    #region Constructors

    public NotificationParameters()
    {
    }

    public NotificationParameters(GARVOVAN.FileIO.Device device)
    {
      if (device == null)
      {
        throw new ArgumentNullException("Notification device is null");
      }

      if (device.Description == null)
      {
        throw new ArgumentNullException("Notification device description is null");
      }
      
      // Only DEVICE_8K_NOTIFICATION passes; any other type throws with device.Type as the actual
      // value.
      if (device.Type != GARVOVAN.FileIO.DeviceTypes.DEVICE_8K_NOTIFICATION)
      {
        throw new ArgumentOutOfRangeException("Type", device.Type,
          "Device type must be a notification");
      }

      // This cast has no type test of its own, so a description of another kind throws
      // InvalidCastException even though the device type check passed.
      GARVOVAN.FileIO.Device8kNotification d = (GARVOVAN.FileIO.Device8kNotification)device.Description;

      // The inherited field from DeviceParameters.
      monitoringPoint = device.MonitoringPoint;

      highLevelText = d.HighLevelText;
      highHighText = d.HighHighText;
      lowLevelText = d.LowLevelText;
      lowFlowText = d.LowFlowText;
      lowBatteryText = d.LowBatteryText;
      highLevelRtnText = d.HighLevelRtnText;
      highHighRtnText = d.HighHighRtnText;
      lowLevelRtnText = d.LowLevelRtnText;
      lowFlowRtnText = d.LowFlowRtnText;

      checkInEnable = d.CheckInEnable;
      checkInHour = d.CheckInHour;

      // Copied as given, so null or empty values from the device pass straight through.
      emailAddress = d.EmailAddress;
      smtpServer = d.SmtpServer;
      smtpUsername = d.SmtpUsername;
      smtpPassword = d.SmtpPassword;

      recipient1 = d.Recipient1;
      recipient2 = d.Recipient2;
      recipient3 = d.Recipient3;
      recipient4 = d.Recipient4;
      recipient5 = d.Recipient5;

      // The cast to NotificationType accepts any number, including one with no named member.
      recipientType1 = (NotificationType)d.RecipientType1;
      recipientType2 = (NotificationType)d.RecipientType2;
      recipientType3 = (NotificationType)d.RecipientType3;
      recipientType4 = (NotificationType)d.RecipientType4;
      recipientType5 = (NotificationType)d.RecipientType5;
    }
    #endregion

    #region Properties

    public string HighLevelText
    {
      get { return highLevelText; }
      set { highLevelText = value; }
    }

    public string HighHighText
    {
      get { return highHighText; }
      set { highHighText = value; }
    }

    public string LowLevelText
    {
      get { return lowLevelText; }
      set { lowLevelText = value; }
    }

    public string LowFlowText
    {
      get { return lowFlowText; }
      set { lowFlowText = value; }
    }

    public string LowBatteryText
    {
      get { return lowBatteryText; }
      set { lowBatteryText = value; }
    }

    public string HighLevelRtnText
    {
      get { return highLevelRtnText; }
      set { highLevelRtnText = value; }
    }

    public string HighHighRtnText
    {
      get { return highHighRtnText; }
      set { highHighRtnText = value; }
    }

    public string LowLevelRtnText
    {
      get { return lowLevelRtnText; }
      set { lowLevelRtnText = value; }
    }

    public string LowFlowRtnText
    {
      get { return lowFlowRtnText; }
      set { lowFlowRtnText = value; }
    }

    public bool CheckInEnable
    {
      get { return checkInEnable; }
      set { checkInEnable = value; }
    }

    /// <summary>
    /// No range check is made, so any short is stored.
    /// </summary>
    public short CheckInHour
    {
      get { return checkInHour; }
      set { checkInHour = value; }
    }

    public string EmailAddress
    {
      get { return emailAddress; }
      set { emailAddress = value; }
    }

    public string SmtpServer
    {
      get { return smtpServer; }
      set { smtpServer = value; }
    }

    public string SmtpUsername
    {
      get { return smtpUsername; }
      set { smtpUsername = value; }
    }

    public string SmtpPassword
    {
      get { return smtpPassword; }
      set { smtpPassword = value; }
    }

    public string Recipient1
    {
      get { return recipient1; }
      set { recipient1 = value; }
    }

    public string Recipient2
    {
      get { return recipient2; }
      set { recipient2 = value; }
    }

    public string Recipient3
    {
      get { return recipient3; }
      set { recipient3 = value; }
    }

    public string Recipient4
    {
      get { return recipient4; }
      set { recipient4 = value; }
    }

    public string Recipient5
    {
      get { return recipient5; }
      set { recipient5 = value; }
    }

    public NotificationType RecipientType1
    {
      get { return recipientType1; }
      set { recipientType1 = value; }
    }

    public NotificationType RecipientType2
    {
      get { return recipientType2; }
      set { recipientType2 = value; }
    }

    public NotificationType RecipientType3
    {
      get { return recipientType3; }
      set { recipientType3 = value; }
    }

    public NotificationType RecipientType4
    {
      get { return recipientType4; }
      set { recipientType4 = value; }
    }

    public NotificationType RecipientType5
    {
      get { return recipientType5; }
      set { recipientType5 = value; }
    }
    #endregion

  }
}
