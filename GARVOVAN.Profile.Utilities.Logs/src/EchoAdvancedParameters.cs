/*
 * Gathers the Echo advanced settings into one parameter object derived from DeviceParameters:
 * battery storage, check-in and email or SMS notification, cellular modem login and per-channel
 * temperature options. The four-argument constructor fills each group from its source device. It
 * sets the inherited monitoringPoint from the battery's installation number, so the battery is the
 * one source that must be present. The parameterless constructor, and any group whose device is
 * null, keep the field initialisers below as defaults. Every property is a plain get/set pair with
 * no checks, so callers can store null, or arrays of any length.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.Profile.Utilities.XmlConfiguration;

    public class EchoAdvancedParameters : DeviceParameters
    {
        /// <summary>
        /// Copies the Advanced settings from the Echo battery, temperature, notification and modem
        /// devices. Throws on a null battery; a null temperature, notification or modem device
        /// leaves that group at its defaults.
        /// </summary>
        public EchoAdvancedParameters (EchoBattery battery, EchoTemperature temperature, EchoNotification notification, EchoModem modem)
        {
			if (battery == null) {
				throw new ArgumentNullException ("Advanced device is null");
			}

			// The monitoring point is taken from the battery alone; the installation numbers of
			// the other three devices are not read.
			monitoringPoint = battery.InstallationNumber;
			batteryStoreAverage = battery.StoreAverage;
			batteryStore = battery.StoreData;
			// This block copies ten notification settings. NotificationIncludeModemStatistics and
			// NotificationIncludeDeviceStatistics are not among them, so after this constructor
			// they still hold their initial true.
			if (notification != null) {
				notificationCheckInEnable = notification.CheckInEnable;
				notificationCheckInHour = notification.CheckInHour;
				notificationEmailRecipients = notification.EmailRecipients;
				notificationSmsRecipients = notification.SmsRecipients;
				notificationSmtpServer = notification.SmtpServer;
				notificationSmtpUsername = notification.SmtpUsername;
				notificationSmtpSenderAddress = notification.SmtpSenderAddress;
				notificationSmtpPassword = notification.SmtpPassword;
				notificationEmailNormalInterval = notification.EmailNormalInterval;
				notificationEmailFastInterval = notification.EmailFastInterval;
			}

			if (modem != null) {
				modemApnProvider = modem.ApnProvider;
				modemAuthenticationType = modem.AuthenticationType;
				modemUsername = modem.Username;
				modemPassword = modem.Password;
			}

			// The four temperature arrays are replaced by the device's own arrays, so after this
			// their length follows the source device rather than the three-entry initialisers.
			if (temperature != null) {
				temperatureEnable = temperature.Enable;
				temperatureStore = temperature.Store;
				temperatureStoreAverage = temperature.StoreAverage;
				temperatureStoreUsingSecondary = temperature.StoreUsingSecondary;
				temperatureTargetedDistance = temperature.TargetedDistance;
				temperatureCompensatedHigh = temperature.CompensatedHigh;
				temperatureCompensatedLow = temperature.CompensatedLow;
				temperatureExternalPhysicalOffset = temperature.ExternalPhysicalOffset;
			}
        }

		public EchoAdvancedParameters ()
		{}

		#region Properties

		/// <summary>
		/// BatteryStore starts true and BatteryStoreAverage false, but the four-argument
		/// constructor always overwrites both because the battery is required.
		/// </summary>
		bool batteryStore = true;
		public bool BatteryStore
		{
			get
			{
				return batteryStore;
			}

			set
			{
				this.batteryStore = value;
			}
		}

		bool batteryStoreAverage = false;
		public bool BatteryStoreAverage
		{
			get
			{
				return batteryStoreAverage;
			}

			set
			{
				batteryStoreAverage = value;
			}
		}

		bool notificationCheckInEnable = false;
		public bool NotificationCheckInEnable
		{
			get
			{
				return notificationCheckInEnable;
			}

			set
			{
				notificationCheckInEnable = value;
			}
		}

		/// <summary>
		/// The check-in hour starts at 0, and any short value is accepted here with no range check.
		/// </summary>
		short notificationCheckInHour = 0;
		public short NotificationCheckInHour
		{
			get
			{
				return notificationCheckInHour;
			}

			set
			{
				notificationCheckInHour = value;
			}
		}

		/// <summary>
		/// The SMTP strings start null rather than empty, unlike the modem strings, so readers must
		/// allow for null when no notification device was given.
		/// </summary>
		string notificationSmtpSenderAddress;
		public string NotificationSmtpSenderAddress
		{
			get
			{
				return notificationSmtpSenderAddress;
			}

			set
			{
				notificationSmtpSenderAddress = value;
			}
		}

		string notificationSmtpServer;
		public string NotificationSmtpServer
		{
			get
			{
				return notificationSmtpServer;
			}

			set
			{
				notificationSmtpServer = value;
			}
		}

		string notificationSmtpUsername;
		public string NotificationSmtpUsername
		{
			get
			{
				return notificationSmtpUsername;
			}

			set
			{
				notificationSmtpUsername = value;
			}
		}

		string notificationSmtpPassword;
		public string NotificationSmtpPassword
		{
			get
			{
				return notificationSmtpPassword;
			}

			set
			{
				notificationSmtpPassword = value;
			}
		}

		/// <summary>
		/// Starts with five default entries; a notification device replaces the whole array with
		/// its own, whatever its length.
		/// </summary>
		EchoEmailRecipient[] notificationEmailRecipients = new EchoEmailRecipient[5];
		public EchoEmailRecipient[] NotificationEmailRecipients
		{
			get
			{
				return notificationEmailRecipients;
			}

			set
			{
				notificationEmailRecipients = value;
			}
		}

		EchoSmsRecipient[] notificationSmsRecipients = new EchoSmsRecipient[5];
		public EchoSmsRecipient[] NotificationSmsRecipients
		{
			get
			{
				return notificationSmsRecipients;
			}

			set
			{
				notificationSmsRecipients = value;
			}
		}

		bool notificationIncludeModemStatistics = true;
		public bool NotificationIncludeModemStatistics
		{
			get
			{
				return notificationIncludeModemStatistics;
			}

			set
			{
				notificationIncludeModemStatistics = value;
			}
		}

		bool notificationIncludeDeviceStatistics = true;
		public bool NotificationIncludeDeviceStatistics
		{
			get
			{
				return notificationIncludeDeviceStatistics;
			}

			set
			{
				notificationIncludeDeviceStatistics = value;
			}
		}

		/// <summary>
		/// By default the normal email interval of 3600 is four times the fast interval of 900; a
		/// notification device overwrites both.
		/// </summary>
		int notificationEmailNormalInterval = 3600;
		public int NotificationEmailNormalInterval
		{
			get
			{
				return notificationEmailNormalInterval;
			}

			set
			{
				notificationEmailNormalInterval = value;
			}
		}

		int notificationEmailFastInterval = 900;
		public int NotificationEmailFastInterval
		{
			get
			{
				return notificationEmailFastInterval;
			}

			set
			{
				notificationEmailFastInterval = value;
			}
		}

		/// <summary>
		/// These modem defaults survive only with the parameterless constructor or a null modem
		/// device; otherwise all four modem fields are overwritten.
		/// </summary>
		string modemApnProvider = "apn.example";
		public string ModemApnProvider
		{
			get
			{
				return modemApnProvider;
			}

			set
			{
				modemApnProvider = value;
			}
		}

		string modemUsername = "client";
		public string ModemUsername
		{
			get
			{
				return modemUsername;
			}

			set
			{
				modemUsername = value;
			}
		}

		string modemPassword = "<modem-password>";
		public string ModemPassword
		{
			get
			{
				return modemPassword;
			}

			set
			{
				modemPassword = value;
			}
		}

		/// <summary>
		/// Defaults to NormalModem until a modem device supplies its authentication type.
		/// </summary>
		CellularModemAuthentication modemAuthenticationType = CellularModemAuthentication.NormalModem;
		public CellularModemAuthentication ModemAuthenticationType
		{
			get
			{
				return modemAuthenticationType;
			}

			set
			{
				modemAuthenticationType = value;
			}
		}

		/// <summary>
		/// Each flag array starts with three false entries, one per index. Indexing past Length
		/// throws IndexOutOfRangeException, so code should check Length once a device array has
		/// replaced the default.
		/// </summary>
		bool[] temperatureEnable = new bool[3];
		public bool[] TemperatureEnable
		{
			get
			{
				return temperatureEnable;
			}

			set
			{
				temperatureEnable = value;
			}
		}

		bool[] temperatureStore = new bool[3];
		public bool[] TemperatureStore
		{
			get
			{
				return temperatureStore;
			}

			set
			{
				temperatureStore = value;
			}
		}

		bool[] temperatureStoreAverage = new bool[3];
		public bool[] TemperatureStoreAverage
		{
			get
			{
				return temperatureStoreAverage;
			}

			set
			{
				temperatureStoreAverage = value;
			}
		}

		bool[] temperatureStoreUsingSecondary = new bool[3];
		public bool[] TemperatureStoreUsingSecondary
		{
			get
			{
				return temperatureStoreUsingSecondary;
			}

			set
			{
				this.temperatureStoreUsingSecondary = value;
			}
		}

		/// <summary>
		/// The four float temperature settings start at 0 and stay 0 when no temperature device is
		/// given.
		/// </summary>
		float temperatureExternalPhysicalOffset;
		public float TemperatureExternalPhysicalOffset
		{
			get
			{
				return temperatureExternalPhysicalOffset;
			}

			set
			{
				temperatureExternalPhysicalOffset = value;
			}
		}

		float temperatureCompensatedHigh;
		public float TemperatureCompensatedHigh
		{
			get
			{
				return temperatureCompensatedHigh;
			}

			set
			{
				temperatureCompensatedHigh = value;
			}
		}

		float temperatureCompensatedLow;
		public float TemperatureCompensatedLow
		{
			get
			{
				return temperatureCompensatedLow;
			}

			set
			{
				temperatureCompensatedLow = value;
			}
		}

		float temperatureTargetedDistance;
		public float TemperatureTargetedDistance
		{
			get
			{
				return temperatureTargetedDistance;
			}

			set
			{
				temperatureTargetedDistance = value;
			}
		}

		#endregion
    }
}
