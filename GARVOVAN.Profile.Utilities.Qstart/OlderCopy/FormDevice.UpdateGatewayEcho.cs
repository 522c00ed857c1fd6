/*
 * Copies the settings a user edited in the parameter control (the first child of panelDevice) into
 * the matching device description object behind device.Description, with one update method per
 * device kind. Each method casts both objects to the types it expects, so calling one while a
 * different device or control is shown throws InvalidCastException. The gateway float and pressure
 * updates work as a pair: when a secondaryDevice is set, a float alarm of type 1 or 2 clashes with
 * the pressure high or high high alarm. The user is asked to confirm before the clashing alarm on
 * the other device is switched off. UpdateGatewayPressure also stores pipeHeight, which
 * UpdateEchoAlarm later writes as the full pipe threshold, so that threshold uses the last
 * pressure value saved. IsDiagnosticsAvailable tells which device types offer diagnostics.
 */
using System;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Qstart
{
  public partial class FormDevice : Form
  {
    #region FlowShark

    /// <summary>
    /// Writes the FlowShark analog output fields one by one from the control into the description;
    /// no values are checked or converted.
    /// </summary>
    private void UpdateFlowSharkAnalogOutput()
    {
      Device5kAnalogOutput device5k = (Device5kAnalogOutput)device.Description;
      FlowSharkAnalogOutputParameters flowSharkAnalogOutput = (FlowSharkAnalogOutputParameters)panelDevice.Controls[0];
      device5k.Entity = flowSharkAnalogOutput.Entity;
      device5k.HoldOnError = flowSharkAnalogOutput.HoldOnError;
      device5k.ManualEnable = flowSharkAnalogOutput.ManualEnable;
      device5k.ManualValue = flowSharkAnalogOutput.ManualValue;
      device5k.MaximumValue = flowSharkAnalogOutput.MaximumValue;
      device5k.MinimumValue = flowSharkAnalogOutput.MinimumValue;
    }

    #endregion

    #region Gateway
    #region Float

    /// <summary>
    /// Saves both float switches. When a pressure device is paired, it first turns off pressure
    /// alarms that the floats would duplicate.
    /// </summary>
    private void UpdateGatewayFloat()
    {
      Device6kFloat device6k = (Device6kFloat)device.Description;

      GatewayFloatParameters gatewayFloat = (GatewayFloatParameters)panelDevice.Controls[0];

      // Disable high and high high alarms on the pressure object
      if (secondaryDevice != null)
      {
        Device6kPressure pressure = (Device6kPressure)secondaryDevice.Description;

        // Alarm code 1 is handled as the high alarm and 2 as high high, as the checks below show;
        // any other code causes no clash.
        short f1Alarm = (short)gatewayFloat.Float1.Alarm;
        short f2Alarm = (short)gatewayFloat.Float2.Alarm;

        // Starts as null so that "+=" gives just the appended text, and so that null still means
        // no clash after both checks. For example, Float1 = 1 and Float2 = 2 with both pressure
        // alarms on gives "High depth alarm, High High depth alarm".
        string alarmMessage = null;

        // High Alarm
        if (f1Alarm == 1 || f2Alarm == 1)
        {
          // A pressure alarm that is already off is left out of the message and is not touched
          // later.
          if (pressure.HighEnable)
          {
            alarmMessage += "High depth alarm";
          }
        }

        // High High Alarm
        if (f1Alarm == 2 || f2Alarm == 2)
        {
          if (pressure.HighHighEnable)
          {
            if (alarmMessage != null)
            {
              alarmMessage += ", ";
            }

            alarmMessage += "High High depth alarm";
          }
        }

        // The prompt appears only when at least one enabled pressure alarm would be turned off.
        if (alarmMessage != null)
        {
          DialogResult result = MessageBox.Show(String.Format(
              "The following alarms will be disabled on the pressure device: {0}.  Continue?",
              alarmMessage), "Acknowledge", MessageBoxButtons.OKCancel);

          if (result == DialogResult.Cancel)
          {
            // Cancelling returns before any float setting is written, so the description and the
            // pressure device both stay as they were.
            return;
          }

          // Disable the pressure device high alarm
          if (f1Alarm == 1 || f2Alarm == 1)
          {
            if (pressure.HighEnable)
            {
              // Changes the secondary pressure description directly. The caller is responsible for
              // sending it on.
              pressure.HighEnable = false;
            }
          }

          // Disable the pressure device high high alarm
          if (f1Alarm == 2 || f2Alarm == 2)
          {
            if (pressure.HighHighEnable)
            {
              pressure.HighHighEnable = false;
            }
          }
        }
      }

      // Index 0 holds Float1 and index 1 holds Float2. The alarm code saved here is the same value
      // checked above.
      device6k.set_FloatEnable(0, gatewayFloat.Float1.FloatEnabled);
      device6k.set_Debounce(0, gatewayFloat.Float1.Debounce);
      device6k.set_AlarmType(0, (short)gatewayFloat.Float1.Alarm);
      device6k.set_Elevation(0, gatewayFloat.Float1.Elevation);

      device6k.set_FloatEnable(1, gatewayFloat.Float2.FloatEnabled);
      device6k.set_Debounce(1, gatewayFloat.Float2.Debounce);
      device6k.set_AlarmType(1, (short)gatewayFloat.Float2.Alarm);
      device6k.set_Elevation(1, gatewayFloat.Float2.Elevation);
    }

    #endregion
    #region Rain

    private void UpdateGatewayRain()
    {
      // Copies the gateway rain gauge settings from the control.
      Device6kRain device6k = (Device6kRain)device.Description;

      GatewayRainParameters gatewayRain = (GatewayRainParameters)panelDevice.Controls[0];

      device6k.AlarmEnable = gatewayRain.AlarmEnable;
      device6k.AlarmOn = gatewayRain.AlarmOn;
      device6k.AlarmOff = gatewayRain.AlarmOff;
      device6k.Scale = gatewayRain.RainScale;
      // The interval is cast to float because the description stores it as a float.
      device6k.Interval = (float)gatewayRain.RainIntensityInterval;
      device6k.LogUK = gatewayRain.LogUK;
    }

    #endregion
    #region Notification

    private void UpdateGatewayNotification()
    {
      // Copies the notification settings. The recipient list is written only for connection types
      // other than USB.
      Device6kNotification device6k = (Device6kNotification)device.Description;

      GatewayNotificationParameters gatewayNotification = (GatewayNotificationParameters)panelDevice.Controls[0];

      device6k.NotificationEnable = gatewayNotification.AlarmParameters.NotificationEnable;
      // A text with exactly three dots (four parts) is treated as a dotted address. Only then is a
      // port added.
      string[] temp = gatewayNotification.AlarmParameters.IntelliServeRecipient.Split('.');
      // For example, "w.x.y.z" with port 80 is stored as "w.x.y.z:80". A name with a different
      // number of dots, or a port of 0, is stored unchanged.
      if (temp.Length == 4 && gatewayNotification.AlarmParameters.Port != 0)
      {
        device6k.IntelliServeRecipient = String.Format("{0}:{1}",
            gatewayNotification.AlarmParameters.IntelliServeRecipient,
            gatewayNotification.AlarmParameters.Port);
      }
      else
      {
        device6k.IntelliServeRecipient = gatewayNotification.AlarmParameters.IntelliServeRecipient;
      }
      device6k.AlarmRetries = (short)gatewayNotification.AlarmParameters.Retries;
      // Non-USB connections copy three recipient slots, so AlarmRecipients must hold at least
      // three entries or indexing fails.
      if (gatewayNotification.AlarmParameters.ConnectionType != ConnectionType.USB)
      {
        AlarmRecipient[] recipients = gatewayNotification.AlarmParameters.AlarmRecipients;
        device6k.Recipient1 = recipients[0].Recipient;
        device6k.RecipientType1 = (short)recipients[0].Type;
        device6k.Recipient2 = recipients[1].Recipient;
        device6k.RecipientType2 = (short)recipients[1].Type;
        device6k.Recipient3 = recipients[2].Recipient;
        device6k.RecipientType3 = (short)recipients[2].Type;
        device6k.DiagnosticsEnable = gatewayNotification.AlarmParameters.DiagnosticsEnable;
        device6k.CheckInEnable = gatewayNotification.AlarmParameters.CheckInEnable;
        device6k.CheckInHour = (short)gatewayNotification.AlarmParameters.CheckInHour;
      }
      else
      {
        // Over USB, every slot is cleared to an empty recipient of type 1, and diagnostics and
        // daily check-in are turned off.
        device6k.Recipient1 = "";
        device6k.RecipientType1 = 1;
        device6k.Recipient2 = "";
        device6k.RecipientType2 = 1;
        device6k.Recipient3 = "";
        device6k.RecipientType3 = 1;
        device6k.DiagnosticsEnable = false;
        device6k.CheckInEnable = false;
        device6k.CheckInHour = 0;
      }
    }

    #endregion
    #region Pressure

    private void UpdateGatewayPressure()
    {
      // The local name hides the device field, which is why the next lookups go through
      // this.device.
      Device6kPressure device = (Device6kPressure)this.device.Description;
      GatewayPressureParameters pressureParameters = (GatewayPressureParameters)panelDevice.Controls[0];

      // Disable high and high high alarms on the float object
      if (secondaryDevice != null)
      {
        // The paired float device is read here. Its alarm types are compared with the pressure
        // alarms the user wants enabled.
        Device6kFloat gatewayFloat = (Device6kFloat)secondaryDevice.Description;

        short f1Alarm = gatewayFloat.get_AlarmType(0);
        short f2Alarm = gatewayFloat.get_AlarmType(1);

        // Builds the message the same way as UpdateGatewayFloat, but it checks the enable flags on
        // the control rather than on the stored pressure device.
        string alarmMessage = null;

        // High Alarm
        if (f1Alarm == 1 || f2Alarm == 1)
        {
          if (pressureParameters.HighEnable)
          {
            alarmMessage += "High depth alarm";
          }
        }

        // High High Alarm
        if (f1Alarm == 2 || f2Alarm == 2)
        {
          if (pressureParameters.HighHighEnable)
          {
            if (alarmMessage != null)
            {
              alarmMessage += ", ";
            }

            alarmMessage += "High High depth alarm";
          }
        }

        if (alarmMessage != null)
        {
          DialogResult result = MessageBox.Show(String.Format(
              "The following alarms will be disabled on the float device: {0}.  Continue?",
              alarmMessage), "Acknowledge", MessageBoxButtons.OKCancel);

          if (result == DialogResult.Cancel)
          {
            // Cancelling leaves the pressure description unchanged, along with pipeHeight and
            // coefficientsFolder.
            return;
          }

          // Disable the gateway float high alarm
          if (f1Alarm == 1 && pressureParameters.HighEnable ||
              f1Alarm == 2 && pressureParameters.HighHighEnable)
          {
            gatewayFloat.set_AlarmType(0, (short)AlarmType.Disable);
          }
          if (f2Alarm == 1 && pressureParameters.HighEnable ||
              f2Alarm == 2 && pressureParameters.HighHighEnable)
          {
            gatewayFloat.set_AlarmType(1, (short)AlarmType.Disable);
          }
        }
      }

      // The A, B and C calibration coefficients and both offsets are copied as entered; nothing
      // here checks them.
      device.SerialNumber = pressureParameters.SerialNumber;
      device.CoeffA1 = pressureParameters.A1;
      device.CoeffA2 = pressureParameters.A2;
      device.CoeffB1 = pressureParameters.B1;
      device.CoeffB2 = pressureParameters.B2;
      device.CoeffC1 = pressureParameters.C1;
      device.CoeffC2 = pressureParameters.C2;
      device.ElectronicOffset = pressureParameters.ElectronicOffset;
      device.PhysicalOffset = pressureParameters.PhysicalOffset;
      // Kept on the form, not on the description, because UpdateEchoAlarm reads it as the full
      // pipe threshold.
      pipeHeight = pressureParameters.PipeHeight;
      device.HighEnable = pressureParameters.HighEnable;
      device.HighTrigger = pressureParameters.HighTrigger;
      device.HighReturn = pressureParameters.HighReturn;
      device.HighHighEnable = pressureParameters.HighHighEnable;
      device.HighHighTrigger = pressureParameters.HighHighTrigger;
      device.HighHighReturn = pressureParameters.HighHighReturn;
      device.LowEnable = pressureParameters.LowEnable;
      device.LowTrigger = pressureParameters.LowTrigger;
      device.LowReturn = pressureParameters.LowReturn;
      // The control returns a wider type, so the value is cast to short to fit the description
      // field.
      device.ReadingsToAverage = (short)pressureParameters.ReadingsToAverage;
      device.StoreDMLI = pressureParameters.StoreDMLI;

      // The coefficients folder is stored on the form together with the other pressure settings.
      this.coefficientsFolder = pressureParameters.CoefficientsFolder;
    }

    #endregion
    #endregion
    #region Echo
    #region Long Range Dpeth

    private void UpdateEchoLongRangeDepth()
    {
      // Copies the long range depth settings, casting power and temperature sensor to short and
      // gain to float as the description requires.
      Device8kSurcharge device8k = (Device8kSurcharge)device.Description;
      EchoLongRangeDepth echoDepth = (EchoLongRangeDepth)panelDevice.Controls[0];
      device8k.ManholeDepth = echoDepth.ManholeDepth;
      device8k.PhysicalOffset = echoDepth.PhysicalOffset;
      device8k.Blanking = echoDepth.Blanking;
      device8k.Power = (short)echoDepth.Power;
      device8k.GainControl = (float)echoDepth.GainControl;
      device8k.StoreData = echoDepth.StoreData;
      device8k.PressureStore = echoDepth.PressureStore;
      device8k.MarchTemperature = echoDepth.CompensatedMarch;
      device8k.SeptemberTemperature = echoDepth.CompensatedSeptember;
      device8k.TemperatureSensor = (short)echoDepth.TemperatureSensor;

      // To convert from the Holds Last Value checkbox to
      // the DisableCapacitance property, reverse the condition
      device8k.DisableCapacitance = !echoDepth.UnidepthHoldLastValue;

      device8k.ElectronicOffset = echoDepth.ElectronicOffset;
    }

    #endregion
    #region Data Delivery

    private void UpdateEchoDataDelievery()
    {
      // Copies the FlowView server and intervals, then the settings for two FTP targets at index 0
      // and index 1.
      Device9kDataDelivery device9k = (Device9kDataDelivery)device.Description;
      EchoDataDelivery echoDataUpload = (EchoDataDelivery)panelDevice.Controls[0];
      device9k.FlowViewServer = echoDataUpload.FlowViewServer;
      device9k.FlowViewNormalInterval = echoDataUpload.FlowViewNormalInterval;
      device9k.FlowViewFastInterval = echoDataUpload.FlowViewFastInterval;
      device9k.set_FtpCsvFormat(0, echoDataUpload.FtpCsvFormat1);
      device9k.set_FtpEnableOperations(0, echoDataUpload.FtpEnableOperations1);
      device9k.set_FtpFastInterval(0, echoDataUpload.FtpFastInterval1);
      device9k.set_FtpFolder(0, echoDataUpload.FtpFolder1);
      device9k.set_FtpMode(0, (short)echoDataUpload.FtpMode1);
      device9k.set_FtpNormalInterval(0, echoDataUpload.FtpNormalInterval1);
      device9k.set_FtpPassword(0, echoDataUpload.FtpPassword1);
      device9k.set_FtpServer(0, echoDataUpload.FtpServer1);
      device9k.set_FtpUsername(0, echoDataUpload.FtpUsername1);

      // The second FTP target gets every setting the first one gets except FtpEnableOperations.
      device9k.set_FtpCsvFormat(1, echoDataUpload.FtpCsvFormat2);
      device9k.set_FtpFastInterval(1, echoDataUpload.FtpFastInterval2);
      device9k.set_FtpFolder(1, echoDataUpload.FtpFolder2);
      device9k.set_FtpMode(1, (short)echoDataUpload.FtpMode2);
      device9k.set_FtpNormalInterval(1, echoDataUpload.FtpNormalInterval2);
      device9k.set_FtpPassword(1, echoDataUpload.FtpPassword2);
      device9k.set_FtpServer(1, echoDataUpload.FtpServer2);
      device9k.set_FtpUsername(1, echoDataUpload.FtpUsername2);

      if (monitorType == MonitorType.Echo)
      {
        device9k.set_FtpEnableOperations(0, echoDataUpload.FtpEnableOperations1);
      }
    }

    #endregion
    #region Clock

    private void UpdateEchoClock()
    {
      // Copies the time zone and daylight saving flag.
      Device9kClock device9k = (Device9kClock)device.Description;
      EchoClock echoClock = (EchoClock)panelDevice.Controls[0];
      device9k.TimeZone = echoClock.TimeZone;
      device9k.EnableDST = echoClock.EnableDST;
    }

    #endregion
    #region Alarm

    private void UpdateEchoAlarm()
    {
      // Copies each alarm enable flag and threshold pair from the control.
      Device9kAlarm device9k = (Device9kAlarm)device.Description;
      EchoAlarm echoAlarm = (EchoAlarm)panelDevice.Controls[0];
      device9k.LowLevelEnable = echoAlarm.LowLevelEnable;
      device9k.LowLevelThreshold = echoAlarm.LowLevelThreshold;
      device9k.HighLevelEnable = echoAlarm.HighLevelEnable;
      device9k.HighLevelThreshold = echoAlarm.HighLevelThreshold;
      device9k.HighHighEnable = echoAlarm.HighHighEnable;
      device9k.HighHighThreshold = echoAlarm.HighHighThreshold;
      device9k.FullPipeEnable = echoAlarm.FullPipeEnable;
      // The full pipe threshold is not taken from the alarm control. It comes from pipeHeight, so
      // it is whatever value UpdateGatewayPressure last saved (or the field's starting value).
      device9k.FullPipeThreshold = pipeHeight;
      device9k.OverflowEnable = echoAlarm.OverflowEnable;
      device9k.UnidepthsToAverage = echoAlarm.UnidepthsToAverage;
      device9k.TiltEnable = echoAlarm.TiltEnable;
      device9k.TiltThreshold = echoAlarm.TiltThreshold;
      device9k.BatteryLowEnable = echoAlarm.BatteryLowEnable;
      device9k.BatteryLowThreshold = echoAlarm.BatteryLowThreshold;
    }

    #endregion
    #region Advanced

    private void UpdateEchoAdvanced()
    {
      Device9kAdvanced device9k = (Device9kAdvanced)device.Description;
      EchoAdvanced echoAdvanced = (EchoAdvanced)panelDevice.Controls[0];

      // The control gives a number. Only a value of 1 turns on battery averaging, and any other
      // value stores plain readings.
      device9k.BatteryStoreAverage = echoAdvanced.BatteryStore == 1;
      // Battery storage and temperature channel 0 are always on, whatever the control shows. Only
      // the temperature storage mode comes from the user.
      device9k.BatteryStore = true;
      device9k.set_TemperatureStore(0, echoAdvanced.TemperatureStore);
      device9k.set_TemperatureEnable(0, true);

      device9k.NotificationCheckInEnable = echoAdvanced.NotificationCheckInEnable;
      device9k.NotificationCheckInHour = (short)echoAdvanced.NotificationCheckInHour;

      // Five notification slots, 0 to 4, are written. Each slot gets an email recipient and an SMS
      // recipient with its start and end hours.
      for (int i = 0; i < 5; i++)
      {
        device9k.set_NotificationEmailRecipients((short)i, echoAdvanced.GetNotificationEmailReipient(i));

        EchoSmsRecipient recipient = echoAdvanced.GetNotificationSmsReipient(i);
        device9k.set_NotificationSmsRecipients((short)i, recipient.Recipient);
        device9k.set_NotificationSmsStartHour((short)i, recipient.StartHour);
        device9k.set_NotificationSmsEndHour((short)i, recipient.EndHour);
      }

      // Copies the SMTP account, email intervals and modem connection settings as entered.
      device9k.NotificationSmtpPassword = echoAdvanced.NotificationSmtpPassword;
      device9k.NotificationSmtpSenderAddress = echoAdvanced.NotificationSmtpSenderAddress;
      device9k.NotificationSmtpServer = echoAdvanced.NotificationSmtpServer;
      device9k.NotificationSmtpUsername = echoAdvanced.NotificationSmtpUsername;
      device9k.NotificationEmailNormalInterval = echoAdvanced.NotificationEmailNormalInterval;
      device9k.NotificationEmailFastInterval = echoAdvanced.NotificationEmailFastInterval;
      device9k.ModemAuthenticationType = echoAdvanced.ModemAuthenticationType;
      device9k.ModemApnProvider = echoAdvanced.ModemAPNProvider;
      device9k.ModemUsername = echoAdvanced.ModemUsername;
      device9k.ModemPassword = echoAdvanced.ModemPassword;
    }

    #endregion
    #region Rain

    private void UpdateEchoRain()
    {
      // Copies the Echo rain gauge logging and alarm settings from the control.
      Device9kRain device9k = (Device9kRain)device.Description;
      EchoRainGauge echoRain = (EchoRainGauge)panelDevice.Controls[0];

      device9k.LogIntensity = echoRain.LogIntensity;
      device9k.RainPerTip = echoRain.RainPerTip;
      device9k.IntensityInterval = echoRain.RainIntensityInterval;
      device9k.LogUKIntensity = echoRain.LogUK;
      device9k.LoggingMode = echoRain.DataLoggingMode;
      device9k.AlarmEnable = echoRain.AlarmEnable;
      device9k.AlarmThreshold = echoRain.AlarmThreshold;
      device9k.AlarmReturnToNormal = echoRain.AlarmReturnToNormal;
    }

    #endregion
    #endregion

    #region Shared
    #region Clock

    private void UpdateClock()
    {
      // The DST and standard time start values are stored as short month, day and hour fields, so
      // each is cast.
      Device8kClock device8k = (Device8kClock)device.Description;
      ClockParameters clockParameters = (ClockParameters)panelDevice.Controls[0];
      device8k.DSTMonth = (short)clockParameters.DSTMonth;
      device8k.DSTDay = (short)clockParameters.DSTDay;
      device8k.DSTHour = (short)clockParameters.DSTHour;
      device8k.StandardMonth = (short)clockParameters.StandardMonth;
      device8k.StandardDay = (short)clockParameters.StandardDay;
      device8k.StandardHour = (short)clockParameters.StandardHour;
    }

    #endregion
    #endregion

    #region Device Filtering

    /// <summary>
    /// Returns true only for the types in the first group. Both the second group and any type not
    /// listed here return false.
    /// </summary>
    private bool IsDiagnosticsAvailable(DeviceTypes type)
    {
      bool Available = false;

      switch (type)
      {
        case DeviceTypes.NotificationNPC_200:
        case DeviceTypes.NotificationPaging_201:
        case DeviceTypes.NotificationEmail_202:
        case DeviceTypes.NotificationIntelliserve_203:
        case DeviceTypes.NotificationGSM_204:
        case DeviceTypes.NotificationNSR_205:
        case DeviceTypes.FlowmeterCalibration_208:
        case DeviceTypes.AlarmBattery_209:
        case DeviceTypes.AlarmTilt_210:
        case DeviceTypes.StorageMeterConfig:
        case DeviceTypes.DataDelivery_227:
        case DeviceTypes.DataDeliveryModem_228:
        case DeviceTypes.DataDeliveryHydrolog_232:
        case DeviceTypes.GatewayCommunications_233:
        case DeviceTypes.WbmsCellular_234:
        case DeviceTypes.NacsDataDelivery_235:
        case DeviceTypes.NacsCommunications_237:
        case DeviceTypes.GatewayCommunications_238:
        case DeviceTypes.FlowMeterCalibration:
        case DeviceTypes.WbmsCommunications_240:
        case DeviceTypes.WbmsCommunications_241:
        case DeviceTypes.WbmsTaskScheduler:
        case DeviceTypes.GatewayUploadAndSchedule:
        case DeviceTypes.WbmsDataUpload:
        case DeviceTypes.WbmsCommands_251:
          Available = true;
          break;
        // These types are listed so the choice is explicit. They fall through to break and keep
        // the false default.
        case DeviceTypes.GatewayDataDelivery:
        case DeviceTypes.GatewayFlowmeterCalibration:
        case DeviceTypes.GatewayEcho:
        case DeviceTypes.GatewayFloat:
        case DeviceTypes.GatewayAlarm:
        case DeviceTypes.GatewayPressure:
        case DeviceTypes.GatewayAdvanced:
        case DeviceTypes.GatewaySerialPortThree:
        case DeviceTypes.GatewayNotification:
        case DeviceTypes.WbmsRadioProfile:
        case DeviceTypes.WbmsDataRadio:
        case DeviceTypes.WbmsUsbStorage:
        case DeviceTypes.WbmsAdvanced:
        case DeviceTypes.WbmsMeter:
        case DeviceTypes.WbmsSurcharge:
        case DeviceTypes.WbmsClock:
        case DeviceTypes.WbmsSerialPortThree:
        case DeviceTypes.WbmsSampleOnPower:
        case DeviceTypes.EchoDepth:
        case DeviceTypes.EchoAdvanced:
        case DeviceTypes.EchoMeter:
        case DeviceTypes.EchoClock:
        case DeviceTypes.EchoRain:
        case DeviceTypes.EchoAlarm:
        case DeviceTypes.EchoPressure:
        case DeviceTypes.EchoPower:
        case DeviceTypes.EchoData:
        case DeviceTypes.EchoBasic:
        case DeviceTypes.EchoSerialPortThree:
        case DeviceTypes.EchoStorage:
        case DeviceTypes.FlowShark:
          break;
      }

      return Available;
    }

    #endregion
  }
}
