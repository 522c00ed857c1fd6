/*
 * Shows the stored settings of a single device in a form and fills a panel with an editing control
 * that matches the device type. The constructor stores the device, connection, location, units,
 * monitor type, pipe height, time zone offset and resource manager. If there is no connection, or
 * diagnostics are unavailable for the device type, it hides the Read button and results box and
 * shrinks the form. When the form loads, a switch on the device type picks one Load method. Each
 * Load method casts the device description to its concrete type, copies the fields into a
 * parameter control and adds that control to panelDevice. Values passed through the setter
 * properties, such as CoefficientsFolder, are read during load, so they must be set before the
 * form is first shown.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Drawing;
	using System.Resources;
	using System.Text;
	using System.Windows.Forms;
	using GARVOVAN.FileIO;
	using GARVOVAN.Profile.Utilities.Communications;
	using GARVOVAN.Profile.Utilities.Controls;
	using GARVOVAN.Profile.Utilities.Core;
	using GARVOVAN.Profile.Utilities.Logs;

	public partial class FormDevice : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts as a fresh instance so the private constructor has something to use; the public
		/// constructor replaces it with the caller's units object.
		/// </summary>
		private GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
		private Device device;
		private Connection conn;
		/// <summary>
		/// Defaults to TritonPlus; the Load handler reads it to choose between the Echo long-range
		/// control and the surcharge control, because those two device types share one case.
		/// </summary>
		private MonitorType monitorType = MonitorType.TritonPlus;
		private System.Collections.ArrayList devices = new ArrayList();
		private InstallationType installationType = InstallationType.Flow;
        /// <summary>
        /// Zero means no pipe height was given: LoadSurcharge then leaves the control's own
        /// default, while LoadGatewayPressure passes the value on as it is.
        /// </summary>
        private float pipeHeight;
		private float[] depths;
		private float[] chords;
		private string pipeDescription;
		/// <summary>
		/// Passed to ReadDevice when the initial rain count is read for a gateway rain device.
		/// </summary>
		private int timeZoneOffset;
        private Location location;
		private float gain;
		private string coefficientsFolder;
		private ResourceManager resourceManager;
		/// <summary>
		/// Set only by LoadGatewayRain, and only when a connection exists; otherwise it stays 0.
		/// </summary>
		private float initialRain;
		private GARVOVAN.FileIO.Device secondaryDevice;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Panel panelDevice;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonRead;
		private System.Windows.Forms.GroupBox groupBoxResults;
		private System.Windows.Forms.ListBox listBoxResults;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private GARVOVAN.Profile.Utilities.Controls.PipeControl pipeControl;

        /// <summary>
        /// The caller must pass a non-null location and device, because both are read at once for
        /// the title and the diagnostics check; connection may be null, which selects the compact
        /// layout.
        /// </summary>
        public FormDevice(Device dev, Connection connection, Location loc, 
            GARVOVAN.Profile.Utilities.Core.UnitsInformation units, MonitorType type, float pipeHt, int tzOffset, 
            ResourceManager resMgr)
		{
			InitializeComponent();
			device = dev;
			conn = connection;
			unitsInformation = units;
			pipeHeight = pipeHt;
			timeZoneOffset = tzOffset;
			location = loc;
			monitorType = type;
			// The window title joins the location name and device name with " - ", e.g. location
			// "North" and device "Depth" give "North - Depth".
			this.Text = String.Format("{0} - {1}", loc.LocationName, dev.Name);
			resourceManager = resMgr;
			// The compact layout moves OK to the top-left of the hidden results box and keeps
			// Cancel the same distance below OK as in the designer layout.
			if (conn == null || !IsDiagnosticsAvailable(dev.Type))
			{
				// The gap must be measured before OK moves, because Cancel is then placed on OK's
				// new location and shifted down by it. E.g. OK at Top 40 and Cancel at 70 give
				// diff 30; if the group box Top is 20, OK goes to 30 and Cancel to 60.
				int diff = buttonCancel.Top - buttonOK.Top;
				buttonOK.Location = new Point(groupBoxResults.Left, groupBoxResults.Top + 10);
				buttonCancel.Location = buttonOK.Location;
				buttonCancel.Top += diff;
				buttonRead.Visible = false;
				groupBoxResults.Visible = false;
				// Takes away the width that the Read button and results column used.
				this.Width -= 150;
			}
			else
			{
				buttonRead.Visible = true;
				groupBoxResults.Visible = true;
			}
			// Both constructors create a default AdvancedSystemParameters, so the property is
			// non-null unless a caller sets it to null.
			AdvancedParameters = new AdvancedSystemParameters();

		}

		/// <summary>
		/// Only sets up the designer components and AdvancedParameters; device, connection and
		/// resource manager stay null.
		/// </summary>
		private FormDevice()
		{
			InitializeComponent();
			AdvancedParameters = new AdvancedSystemParameters();
		}

		public AdvancedSystemParameters AdvancedParameters { get; set; }

		/// <summary>
		/// These setters store the reference the caller passes; arrays and lists are not copied, so
		/// later changes made by the caller show through these fields.
		/// </summary>
		public float[] Depths
		{
			set { depths = value; }
		}

		public float[] Chords
		{
			set { chords = value; }
		}

		public string PipeDescription
		{
			set { pipeDescription = value; }
		}

		public Device SecondaryDevice
		{
			set { secondaryDevice = value; }
		}

		public ArrayList Devices
		{
			set { devices = value; }
		}

		public float Gain
		{
			get { return gain; }
			set { gain = value; }
		}

		/// <summary>
		/// LoadGatewayPressure reads this during form load, so a value set after the form is shown
		/// does not reach the pressure control.
		/// </summary>
		public string CoefficientsFolder
		{
			get { return coefficientsFolder; }
			set { coefficientsFolder = value; }
		}

		public InstallationType InstallationType
		{
			set { installationType = value; }
		}

		#region Form events

		/// <summary>
		/// Load happens once, when the form is first shown. The switch adds at most one parameter
		/// control (or label) to panelDevice, chosen by the device type.
		/// </summary>
		private void FormDevice_Load(object sender, System.EventArgs e)
		{
			// Any exception raised while loading is reported instead of propagating, including an
			// InvalidCastException when the description does not match the expected type or a
			// failed device read. The form still opens with whatever was added before the failure.
			try
			{
				DeviceTypes devType = device.Type;
				switch (devType)
				{
					case DeviceTypes.PeakVelocity8k:
					case DeviceTypes.PeakVelocity8kApplied:
						LoadPeakCombo();
						break;
					case DeviceTypes.PeakVelocitySl8k:
					case DeviceTypes.PeakVelocityResultsSl8k:
						LoadPeakComboSL();
						break;
					case DeviceTypes.Profiler8k:
					case DeviceTypes.ProfilerApplied8k:
						LoadProfilerCombo();
						break;
					case DeviceTypes.Surface8k:
					case DeviceTypes.SurfaceApplied8k:
						LoadSurfaceCombo();
						break;
					case DeviceTypes.SmartDepth8k:
					case DeviceTypes.SmartDepthApplied8k:
						LoadSmartDepth();
						break;
					case DeviceTypes.Modem8k:
						LoadModemSetup();
						break;
					case DeviceTypes.DataDelivery8k:
						LoadDataDelivery();
						break;
					case DeviceTypes.FtpDiagnostic8k:
						LoadFtpDiagnostic();
						break;
					case DeviceTypes.Clock8k:
						LoadClock();
						break;
					case DeviceTypes.Notification8k:
						LoadNotification();
						break;
					case DeviceTypes.Flow8k:
					case DeviceTypes.Flow8kApplied:
						LoadFlow();
						break;
					case DeviceTypes.FlowsharkUltrasonic:
					case DeviceTypes.FlowshrkUltrasonicApp:
						LoadFlowSharkUltrasonic();
						break;
					case DeviceTypes.FlowsharkVelocity25:
					case DeviceTypes.FlowsharkVelocity25App:
						LoadFlowSharkVelocity();
						break;
					case DeviceTypes.FlowsharkPressure:
					case DeviceTypes.FlowsharkPressureApp:
						LoadFlowSharkPressure();
						break;
					case DeviceTypes.FlowsharkPressure30PSI:
					case DeviceTypes.FlowsharkPressure5PSI:
					case DeviceTypes.FlowsharkPressure10PSI:
					case DeviceTypes.FlowsharkPressure15PSI:
						LoadFlowSharkAnalogInput();
						break;
					case DeviceTypes.FlowsharkOutput0:
					case DeviceTypes.FlowsharkOutput1:
					case DeviceTypes.FlowsharkOutput2:
					case DeviceTypes.FlowsharkOutput3:
						LoadFlowSharkAnalogOutput();
						break;
					case DeviceTypes.FlowSharkRain:
					case DeviceTypes.FlowSharkRainApp:
						LoadFlowSharkRain();
						break;
					case DeviceTypes.FlowsharkTemperature:
					case DeviceTypes.FlowsharkTemperatureApp:
						LoadFlowSharkTemperature();
						break;	
					// Float devices get no parameter control; the panel stays empty and only
					// Cancel is hidden.
					case DeviceTypes.FlowsharkFloat:
					case DeviceTypes.FlowsharkFloatApplied:
						buttonCancel.Visible = false;
						break;
					case DeviceTypes.Float6K:
						LoadGatewayFloat();
						break;
					case DeviceTypes.Notification6K:
						LoadGatewayNotification();
						break;
					case DeviceTypes.PressureAnalog6k:
						LoadGatewayPressure();
						break;
					case DeviceTypes.Rain6k:
						LoadGatewayRain();
						break;
					case DeviceTypes.Gsm6k:
						// GSM gateways have nothing to edit, so a fixed explanatory label as wide
						// as the panel is shown instead.
						Label label = new Label();
						label.Text = "This device enables logging of RSSI";
						label.Width = panelDevice.Width;
						panelDevice.Controls.Add(label);
						break;
					// These two device types share one branch; the monitor type passed to the
					// constructor decides which control is built.
					case DeviceTypes.EchoLongRangeDepth:
					case DeviceTypes.Surcharge8k:
						if (monitorType == MonitorType.Echo)
						{
							LoadEchoLongRangeDepth();
						}
						else
						{
							LoadSurcharge();
						}
						break;
					case DeviceTypes.EchoRain:
						LoadEchoRain();
						break;
					case DeviceTypes.EchoAdvanced:
						LoadEchoAdvanced();
						break;
					case DeviceTypes.EchoDataDelivery:
						LoadEchoDataDelivery();
						break;
					case DeviceTypes.EchoClock:
						LoadEchoClock();
						break;
					case DeviceTypes.EchoAlarm:
						LoadEchoAlarm();
						break;
				}
			}
			catch (System.Exception ex)
			{
                // The resource string is a format string whose {0} receives the exception message.
                MessageBox.Show(String.Format(resourceManager.GetString("strErrorViewingDevice"), ex.Message));
			}
		}

        /// <summary>
        /// Copies the surcharge description into a long-range parameter control. Enum-typed fields
        /// such as the sensor channel and gain control are cast to int, because the control takes
        /// plain integers.
        /// </summary>
        private void LoadSurcharge()
        {
            Device8kSurcharge surcharge = (Device8kSurcharge)device.Description;
            LongRangeParameters longRangeControl = new LongRangeParameters();
            longRangeControl.UnitsInformation = unitsInformation;
            // A zero pipe height is skipped so the control keeps its own default height.
            if (pipeHeight != 0)
            {
                longRangeControl.PipeHeight = pipeHeight;
            }
            longRangeControl.ManholeDepth = surcharge.ManholeDepth;
            longRangeControl.PhysicalOffset = surcharge.PhysicalOffset;
            longRangeControl.ElectronicOffset = surcharge.ElectronicOffset;
            longRangeControl.Channel = (int)surcharge.SensorChannel;
            longRangeControl.Blanking = surcharge.Blanking;
            longRangeControl.Power = surcharge.Power;
            longRangeControl.Frequency = surcharge.Frequency;
            longRangeControl.GainControl = (int)surcharge.GainControl;
            longRangeControl.TemperatureSensor = surcharge.TemperatureSensor;
            longRangeControl.DisableCapacitance = surcharge.DisableCapacitance;
            longRangeControl.LogCapacitance = surcharge.LogCapacitance;
            longRangeControl.MinimumCapacitance = surcharge.MinimumCapacitance;
            longRangeControl.TemperatureTargetedDistance = surcharge.MaximumCapacitance;
            longRangeControl.StoreData = surcharge.StoreData;
            longRangeControl.MaskDeadband = surcharge.MaskDeadband;
            // Reads exactly five mask levels, indexes 0 to 4, and stores them in index order in an
            // ArrayList for the control.
            ArrayList masks = new ArrayList();
            for (short i = 0; i < 5; ++i)
            {
                masks.Add(surcharge.get_MaskLevel(i));
            }
            longRangeControl.Masks = masks;
            longRangeControl.MarchTemperature = surcharge.MarchTemperature;
            longRangeControl.SeptemberTemperature = surcharge.SeptemberTemperature;
            longRangeControl.SurchargeThreshold = surcharge.SurchargeThreshold;
            panelDevice.Controls.Add(longRangeControl);
        }

        /// <summary>
        /// Copies the FTP push settings into the data delivery control; Mode and FtpMode are passed
        /// as the integer values of their enums.
        /// </summary>
        private void LoadDataDelivery()
        {
            Device8kPush deliveryPush = (Device8kPush)device.Description;
            DataDeliveryParameters dataDeliveryControl = new DataDeliveryParameters();
            dataDeliveryControl.FtpFolder = deliveryPush.FtpFolder;
            dataDeliveryControl.FtpPassword = deliveryPush.FtpPassword;
            dataDeliveryControl.FtpSite = deliveryPush.FtpSite;
            dataDeliveryControl.FtpUsername = deliveryPush.FtpUsername;
            dataDeliveryControl.Interval = deliveryPush.Interval;
            dataDeliveryControl.Mode = (int)deliveryPush.Mode;
            dataDeliveryControl.FtpMode = (int)deliveryPush.FtpMode;
            panelDevice.Controls.Add(dataDeliveryControl);
        }

        /// <summary>
        /// Same pattern as data delivery, but for the diagnostic FTP upload: the interval and FTP
        /// mode are cast to int.
        /// </summary>
        private void LoadFtpDiagnostic()
        {
            Device8kFtpDiag ftpDiagnostic = (Device8kFtpDiag)device.Description;
            FtpDiagnosticParameters diagnosticsControl = new FtpDiagnosticParameters();
            diagnosticsControl.Folder = ftpDiagnostic.Folder;
            diagnosticsControl.Password = ftpDiagnostic.Password;
            diagnosticsControl.Address = ftpDiagnostic.Address;
            diagnosticsControl.Username = ftpDiagnostic.Username;
            diagnosticsControl.Interval = (int)ftpDiagnostic.Interval;
            diagnosticsControl.FtpMode = (int)ftpDiagnostic.FtpMode;
            panelDevice.Controls.Add(diagnosticsControl);
        }

        /// <summary>
        /// Copies the daylight-saving and standard-time changeover month, day and hour, each cast
        /// to int for the control.
        /// </summary>
        private void LoadClock()
        {
            Device8kClock clock = (Device8kClock)device.Description;
            ClockParameters clockControl = new ClockParameters();
            clockControl.DSTMonth = (int)clock.DSTMonth;
            clockControl.DSTDay = (int)clock.DSTDay;
            clockControl.DSTHour = (int)clock.DSTHour;
            clockControl.StandardMonth = (int)clock.StandardMonth;
            clockControl.StandardDay = (int)clock.StandardDay;
            clockControl.StandardHour = (int)clock.StandardHour;
            panelDevice.Controls.Add(clockControl);
        }

        /// <summary>
        /// Copies the alarm and return-to-normal message texts, the five recipients with their
        /// types as ints, the check-in settings and the SMTP account into the notification control.
        /// </summary>
        private void LoadNotification()
        {
            Device8kNotification notification = (Device8kNotification)device.Description;
            NotificationParameters notificationControl = new NotificationParameters();
            notificationControl.HighLevelText = notification.HighLevelText;
            notificationControl.HighHighText = notification.HighHighText;
            notificationControl.LowLevelText = notification.LowLevelText;
            notificationControl.LowFlowText = notification.LowFlowText;
            notificationControl.LowBatteryText = notification.LowBatteryText;
            notificationControl.HighLevelRtnText = notification.HighLevelRtnText;
            notificationControl.HighHighRtnText = notification.HighHighRtnText;
            notificationControl.LowLevelRtnText = notification.LowLevelRtnText;
            notificationControl.LowFlowRtnText = notification.LowFlowRtnText;
            notificationControl.Recipient1 = notification.Recipient1;
            notificationControl.Recipient2 = notification.Recipient2;
            notificationControl.Recipient3 = notification.Recipient3;
            notificationControl.Recipient4 = notification.Recipient4;
            notificationControl.Recipient5 = notification.Recipient5;
            notificationControl.RecipientType1 = (int)notification.RecipientType1;
            notificationControl.RecipientType2 = (int)notification.RecipientType2;
            notificationControl.RecipientType3 = (int)notification.RecipientType3;
            notificationControl.RecipientType4 = (int)notification.RecipientType4;
            notificationControl.RecipientType5 = (int)notification.RecipientType5;
            notificationControl.CheckInEnable = notification.CheckInEnable;
            notificationControl.CheckInHour = (int)notification.CheckInHour;
            notificationControl.SmtpServer = notification.SmtpServer;
            notificationControl.SmtpUsername = notification.SmtpUsername;
            notificationControl.SmtpPassword = notification.SmtpPassword;
            notificationControl.EmailAddress = notification.EmailAddress;
            panelDevice.Controls.Add(notificationControl);
        }
        /// <summary>
        /// Copies the three coefficient pairs (A1/A2, B1/B2, C1/C2), the offsets, the three alarm
        /// levels with their trigger and return values, and the averaging count. Pipe height and
        /// the coefficients folder come from this form rather than from the description.
        /// </summary>
        private void LoadGatewayPressure()
        {
            Device6kPressure pressure = (Device6kPressure)device.Description;
            GatewayPressureParameters pressureControl = new GatewayPressureParameters();
            pressureControl.UnitsInformation = unitsInformation;
            pressureControl.SerialNumber = pressure.SerialNumber;
            pressureControl.A1 = pressure.CoeffA1;
            pressureControl.A2 = pressure.CoeffA2;
            pressureControl.B1 = pressure.CoeffB1;
            pressureControl.B2 = pressure.CoeffB2;
            pressureControl.C1 = pressure.CoeffC1;
            pressureControl.C2 = pressure.CoeffC2;
            pressureControl.ElectronicOffset = pressure.ElectronicOffset;
            pressureControl.PhysicalOffset = pressure.PhysicalOffset;
            pressureControl.PipeHeight = pipeHeight;
            pressureControl.HighEnable = pressure.HighEnable;
            pressureControl.HighTrigger = pressure.HighTrigger;
            pressureControl.HighReturn = pressure.HighReturn;
            pressureControl.HighHighEnable = pressure.HighHighEnable;
            pressureControl.HighHighTrigger = pressure.HighHighTrigger;
            pressureControl.HighHighReturn = pressure.HighHighReturn;
            pressureControl.LowEnable = pressure.LowEnable;
            pressureControl.LowTrigger = pressure.LowTrigger;
            pressureControl.LowReturn = pressure.LowReturn;
            pressureControl.ReadingsToAverage = (int)pressure.ReadingsToAverage;
            pressureControl.StoreDMLI = pressure.StoreDMLI;
            pressureControl.CoefficientsFolder = coefficientsFolder;
            panelDevice.Controls.Add(pressureControl);
        }
        /// <summary>
        /// Builds the gateway notification control. The recipient field may hold an IP address with
        /// an optional port, which is split into separate address and port values.
        /// </summary>
        private void LoadGatewayNotification()
        {
            Device6kNotification notification = (Device6kNotification)device.Description;
            GatewayNotificationParameters notificationControl = new GatewayNotificationParameters();
            notificationControl.UnitsInformation = unitsInformation;
            notificationControl.AlarmParameters.NotificationEnable = notification.NotificationEnable;
            notificationControl.AlarmParameters.Retries = (int)notification.AlarmRetries;
            
            // Handle IP Address and port
            string address = notification.IntelliServeRecipient;
            // Any string with exactly three dots is treated as an IP address. E.g. "a.b.c.d:p"
            // splits on '.' into four parts, then on ':' into "a.b.c.d" and "p". Any other string,
            // including its port suffix, is kept whole as the recipient.
            string[] splitAddress = address.Split(new char[] { '.' });
            if (splitAddress.Length == 4)
            {
                // Handle IP address
                splitAddress = address.Split(new char[] { ':' });
                if (splitAddress.Length >= 1)
                {
                    notificationControl.AlarmParameters.IntelliServeRecipient = splitAddress[0];
                }
                if (splitAddress.Length >= 2)
                {
                    // The port text must be numeric, or Convert.ToInt32 throws a FormatException
                    // that the Load handler catches and reports; any text after a second ':' is
                    // ignored.
                    notificationControl.AlarmParameters.Port = Convert.ToInt32(splitAddress[1]);
                }
            }
            else
            {
                notificationControl.AlarmParameters.IntelliServeRecipient = address;
            }


            // The connection type is whatever the control already holds, since this method never
            // sets it. Only for non-IntelliServe connections are the three recipients, diagnostics
            // and check-in copied over. Recipient types are converted through int to
            // NotificationType, so the numbers of the two enums must match.
            if (notificationControl.AlarmParameters.ConnectionType != ConnectionType.IntelliServe)
            {
                AlarmRecipient[] recipients = new AlarmRecipient[3];
                recipients[0] = new AlarmRecipient(notification.Recipient1,
                    (NotificationType)(int)notification.RecipientType1);
                recipients[1] = new AlarmRecipient(notification.Recipient2,
                    (NotificationType)(int)notification.RecipientType2);
                recipients[2] = new AlarmRecipient(notification.Recipient3,
                    (NotificationType)(int)notification.RecipientType3);
                notificationControl.AlarmParameters.AlarmRecipients = recipients;
                notificationControl.AlarmParameters.DiagnosticsEnable = notification.DiagnosticsEnable;

                notificationControl.AlarmParameters.CheckInEnable = notification.CheckInEnable;
                notificationControl.AlarmParameters.CheckInHour = (int)notification.CheckInHour;
            }
            panelDevice.Controls.Add(notificationControl);
        }
        /// <summary>
        /// A gateway float device has two float inputs at indexes 0 and 1, mapped to Float1 and
        /// Float2 of the control.
        /// </summary>
        private void LoadGatewayFloat()
        {
            Device6kFloat gatewayFloat = (Device6kFloat)device.Description;
            GatewayFloatParameters floatControl = new GatewayFloatParameters();
            floatControl.UnitsInformation = unitsInformation;
            floatControl.Float1.Alarm = (int)gatewayFloat.get_AlarmType(0);
            floatControl.Float1.Debounce = (int)gatewayFloat.get_Debounce(0);
            floatControl.Float1.FloatEnabled = gatewayFloat.get_FloatEnable(0);
            floatControl.Float1.Elevation = (float)gatewayFloat.get_Elevation(0);
            floatControl.Float2.Alarm = (int)gatewayFloat.get_AlarmType(1);
            floatControl.Float2.Debounce = (int)gatewayFloat.get_Debounce(1);
            floatControl.Float2.FloatEnabled = (gatewayFloat.get_FloatEnable(1));
            floatControl.Float2.Elevation = (float)gatewayFloat.get_Elevation(1);
            panelDevice.Controls.Add(floatControl);
        }
        private void LoadGatewayRain()
        {
            Device6kRain rain = (Device6kRain)device.Description;
            GatewayRainParameters rainControl = new GatewayRainParameters();
            rainControl.UnitsInformation = unitsInformation;
            rainControl.AlarmEnable = rain.AlarmEnable;
            rainControl.AlarmOn = rain.AlarmOn;
            rainControl.AlarmOff = rain.AlarmOff;
            // Scale and interval are narrowed to float and int for the control.
            rainControl.RainScale = (float)rain.Scale;
            rainControl.RainIntensityInterval = (int)rain.Interval;
            rainControl.LogUK = rain.LogUK;
            panelDevice.Controls.Add(rainControl);

            // The initial rain total is read from the device only when there is a live connection.
            // The read is synchronous and the status text is shown around it; if the read throws,
            // the Load handler reports the error and the last status stays "Reading initial rain".
            if( conn != null )
            {
                SetStatus( "Reading initial rain" );
                ReadDevice rdr = new ReadDevice( conn, location, timeZoneOffset );
                // ReadGatewayRain's result is cast to Rain5kResults, and its TotalCounts becomes
                // the starting rain count.
                Rain5kResults results = (Rain5kResults)rdr.ReadGatewayRain( device, false );
                initialRain = results.TotalCounts;
                SetStatus( "Ready" );
            }
        }
		#endregion
	}
}
