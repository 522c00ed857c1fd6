/*
 * Drives an advanced-settings dialog that talks to one monitor through a Connection, using its
 * YappComm or its AccuYappComm channel. The constructor sets which groups are visible and enabled
 * from the monitor type and from which channel exists, and each button handler then runs a
 * blocking read or write on the UI thread, reporting progress through SetStatus. Connection-type
 * reads cache tritonInfo or commParams, and later writes send those cached objects back.
 * Power-saving, time and configuration results are also written to log files in the folder of the
 * location's config file. The modem-firmware path gathers modem details, looks for an update, and
 * then schedules it either in a monitor array or in a task list on an FTP server.
 */
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class FormAdvanced : Form
    {
        #region Events and Delegates

        /// <summary>
        /// Raised after the clock is set, with the time read back from the monitor and the local
        /// time taken when the read finishes, so a subscriber can compare the two.
        /// </summary>
        public event UpdateMonitorTime updateMonitorTime = null;

        #endregion

        #region Variables

        /// <summary>
        /// When set, firmware updates are scheduled by editing a task list on this FTP server
        /// instead of writing to the monitor, and an update is reported as available without
        /// checking the model's update file.
        /// </summary>
        public FtpHelper FtpHelper { get; set; }

        private Connection conn = null;
        private Location location = null;
        private MonitorType monitorType = MonitorType.TritonPlus;
        /// <summary>
        /// Cached by GetConnectType and sent back, with only ConnectType changed, by
        /// SetConnectType, so a Get must run before a Set on the YappComm path.
        /// </summary>
        private TritonSystemInformation tritonInfo = null;
        /// <summary>
        /// The AccuYappComm counterpart of tritonInfo: filled by GetConnectType and written back
        /// whole by SetConnectType.
        /// </summary>
        private CommSystemParameters commParams = null;
        /// <summary>
        /// Added to the current clock when the monitor time is set; for example, an offset of -5
        /// hours with a UTC clock of 15:00 sends 10:00 on the UTC path.
        /// </summary>
        private TimeSpan timeZoneOffset = new TimeSpan(0, 0, 0);

        /// <summary>
        /// Progress counters shared by every upload step; each Total event resets currentRequest
        /// and each Individual event increments it before it is shown.
        /// </summary>
        private int currentRequest = 0;
        private int totalRequests = 0;

        #endregion

        #region Constructors

        /// <summary>
        /// Keeps the connection and location for later handlers, then adjusts the visible and
        /// enabled groups. A null connection disables every group that needs the monitor. Triton
        /// Plus, Echo and RainAlert III monitors show the modem-firmware group and keep their
        /// connection type fixed, and an AccuYapp channel hides the configuration upload, which
        /// needs YappComm.
        /// </summary>
        public FormAdvanced(Connection connection, Location loc, TimeSpan tzOffset, MonitorType type)
        {
            InitializeComponent();

            this.location = loc;
            this.conn = connection;
            this.monitorType = type;
            this.timeZoneOffset = tzOffset;

            switch (type)
            {
            case MonitorType.TritonPlus:
            case MonitorType.Echo:
            case MonitorType.RainAlertIII:
                this.groupBoxModemFirmware.Visible = true;
                break;
            default:
                this.groupBoxModemFirmware.Visible = false;
                break;
            }

            if (connection == null)
            {
                this.groupBoxConfig.Enabled = false;
                this.groupBoxConnectType.Enabled = false;
                this.groupBoxPower.Enabled = false;
                this.groupBoxTime.Enabled = false;
            }
            else
            {
                switch (this.monitorType)
                {
                case MonitorType.TritonPlus:
                case MonitorType.Echo:
                case MonitorType.RainAlertIII:
                    this.groupBoxConnectType.Enabled = false;
                    break;
                }
            }

            if (conn?.AccuYappComm != null)
            {
                this.groupBoxConfig.Visible = false;
            }
        }

        /// <summary>
        /// Only builds the controls; every field keeps its default, including a null connection and
        /// location.
        /// </summary>
        public FormAdvanced()
        {
            InitializeComponent();
        }

        #endregion

        #region Form Event Handlers

        /// <summary>
        /// Fills the connection-type list with pairs of display text and integer values; the
        /// integers are later read back through SelectedValue and cast to TritonConnectType or
        /// ModemType, so each channel needs its own table. With no channel the list stays empty.
        /// </summary>
        private void FormAdvanced_Load(object sender, EventArgs e)
        {
            if (conn?.YappComm != null)
            {
                string s = "Serial,0;Wireless,2;Landline,3";
                ComboBoxHelper.LoadComboBoxPairs(comboBoxConnectType, s);
            }
            else if (conn?.AccuYappComm != null)
            {
                string s = "Serial,-1;Landline,0;Wireless,90";
                ComboBoxHelper.LoadComboBoxPairs(comboBoxConnectType, s);
            }

            LoadToolTips();
        }

        private void buttonGetConnType_Click(object sender, EventArgs e)
        {
            GetConnectType();
        }

        private void buttonSetConnType_Click(object sender, EventArgs e)
        {
            SetConnectType();
        }

        private void buttonPower_Click(object sender, EventArgs e)
        {
            UpdatePowerSavings();
        }

        private void buttonGetConfig_Click(object sender, EventArgs e)
        {
            GetConfiguration();
        }

        private void buttonModemFirmware_Click(object sender, EventArgs e)
        {
            ShowModemInformation();
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Reads the monitor's settings and selects the matching list entry by its integer value.
        /// The settings object read here is cached for SetConnectType. A failure only shows the
        /// exception text in the status bar, and the finally block restores the cursor even then.
        /// </summary>
        private void GetConnectType()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SetStatus("Retrieving connection type");
                // YappComm takes precedence here; conn is dereferenced directly, which the
                // constructor allows only while the connection group is enabled.
                if (conn.YappComm != null)
                {
                    tritonInfo = conn.YappComm.TritonGetSystemInformation();
                    comboBoxConnectType.SelectedValue = (int)tritonInfo.ConnectType;
                }
                else
                {
                    commParams = conn.AccuYappComm.GetAllSystemParametersComm(false);
                    comboBoxConnectType.SelectedValue = (int)commParams.Modem;
                }
                SetStatus("Connection type retrieved");
            }
            catch (Exception ex)
            {
                SetStatus(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the selected connection type back using the settings cached by the last
        /// GetConnectType. Without a prior Get, the cached object is null and the resulting
        /// exception text is shown in the status bar by the catch below.
        /// </summary>
        private void SetConnectType()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (conn.YappComm != null)
                {
                    // SelectedValue holds the integer from the pairs table loaded in
                    // FormAdvanced_Load, so it converts straight to the enum.
                    TritonConnectType connectType = (TritonConnectType)comboBoxConnectType.SelectedValue;
                    tritonInfo.ConnectType = connectType;
                    SetStatus("Setting connection type");
                    conn.YappComm.TritonSetSystemInformation(tritonInfo);
                }
                else
                {
                    bool setConnectType = true;

                    // Relies on commParams from an earlier Get in the same way. Answering No to
                    // the warning skips the write to the monitor and keeps the cached type.
                    ModemType modemType = (ModemType)comboBoxConnectType.SelectedValue;
                    // The warning appears only when the type really changes to Serial; for
                    // example, with Landline cached and Serial chosen the user is asked, while
                    // picking the already cached type writes commParams unchanged without asking.
                    if (modemType != commParams.Modem)
                    {
                        if (modemType == ModemType.Serial)
                        {
                            DialogResult dialogResult =
                                MessageBox.Show(
                                "You will not be able to communicate over wireless with this flow meter if you set the communications type to serial (except between 11AM and 12PM).  Are you sure you want to do this?",
                                "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                            if (dialogResult == DialogResult.No)
                            {
                                setConnectType = false;
                            }
                        }

                        if (setConnectType)
                        {
                            commParams.Modem = modemType;
                        }
                    }

                    if (setConnectType)
                    {
                        SetStatus("Setting connection type");
                        conn.AccuYappComm.SetAllSystemParametersComm(false, commParams);
                    }
                }
                SetStatus("Connection type set");
            }
            catch (Exception ex)
            {
                SetStatus(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Update forces an immediate repaint, because every operation here runs synchronously on
        /// the UI thread and the status text would otherwise not appear until the handler returns.
        /// </summary>
        private void SetStatus(string status)
        {
            toolStripStatus.Text = status;
            this.Update();
        }

        private void LoadToolTips()
        {
            this.toolTip.SetToolTip(this.buttonGetConnType, "Get monitor connection type");
            this.toolTip.SetToolTip(this.buttonPower, "Update monitor power savings configuration");
            this.toolTip.SetToolTip(this.buttonSetConnType, "Set monitor connection type");
            this.toolTip.SetToolTip(this.buttonGetConfig, "Upload monitor hardware configuration");
            this.toolTip.SetToolTip(this.buttonTime, "Set monitor time");
        }

        /// <summary>
        /// Reads the current radio timer settings, lets the user edit them in FormPowerSaving, and
        /// writes them only if that dialog returns OK. Errors from either step arrive with a
        /// descriptive prefix and are shown in a message box before the status resets to Ready.
        /// </summary>
        private void UpdatePowerSavings()
        {
            try
            {
                RadioTimerParameters radioTimerParameters = GetPowerSaving();

                FormPowerSaving form = new FormPowerSaving(radioTimerParameters);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SetPowerSaving(form.Parameters);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                SetStatus("Ready");
            }
        }

        /// <summary>
        /// AccuYappComm is preferred here, the reverse of the connection-type code. Any failure is
        /// rethrown as a new exception carrying only a prefixed message, so UpdatePowerSavings can
        /// show one readable text.
        /// </summary>
        private RadioTimerParameters GetPowerSaving()
        {
            RadioTimerParameters radioTimerParameters = null;
            try
            {
                SetStatus("Retrieving configuration");
                if (conn.AccuYappComm != null)
                {
                    radioTimerParameters = conn.AccuYappComm.GetRadioTimerParameters(false);
                }
                else
                {
                    radioTimerParameters = conn.YappComm.TritonGetRadioTimerParameters();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Error retrieving power saving configuration: {0}", ex.Message));
            }
            return radioTimerParameters;
        }

        /// <summary>
        /// Sends the parameters to the monitor and then records a log entry. Failures are rethrown
        /// with a prefix; a failure while writing the log surfaces the same way, after the monitor
        /// has already been updated.
        /// </summary>
        private void SetPowerSaving(RadioTimerParameters radioTimerParameters)
        {
            try
            {
                if (conn.AccuYappComm != null)
                {
                    conn.AccuYappComm.SetRadioTimerParameters(false, radioTimerParameters);
                }
                else
                {
                    conn.YappComm.TritonSetRadioTimerParameters(radioTimerParameters);
                }
                SetStatus("Configuration updated");
                // The log holds exactly seven days, taken from Days[0] to Days[6], so the
                // parameters need at least seven day entries.
                PowerSavingDay[] powerSavingDays = new PowerSavingDay[7];
                for (int i = 0; i < 7; i++)
                {
                    RadioTimerDay radioTimerDay = radioTimerParameters.Days[i];
                    powerSavingDays[i] = new PowerSavingDay(
                        radioTimerDay.Mode, radioTimerDay.SpanStart, radioTimerDay.SpanEnd);
                }
                PowerSavingLog powerSavingLog = 
                    new PowerSavingLog(location.LocationName, DateTime.Now, powerSavingDays);
                // Each log goes to the folder that holds the location's config file.
                WriteLogs.WriteLogsFile(CommunicationLogs.PowerSavingLog,
                                       System.IO.Path.GetDirectoryName(location.ConfigFile),
                                       powerSavingLog);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Error setting power saving configuration: {0}", ex.Message));
            }
        }

        private void buttonTime_Click(object sender, EventArgs e)
        {
            SetTime();
        }

        /// <summary>
        /// Sets the monitor clock, optionally reads it back for the updateMonitorTime event, and
        /// then always logs the outcome. The log result is "Success" unless an exception occurred,
        /// in which case it is the exception message.
        /// </summary>
        private void SetTime()
        {
            string result = "Success";
            try
            {
                SetStatus("Setting time");
                if (conn.AccuYappComm != null)
                {
                    // The AccuYapp channel always sends local time plus the offset, whatever the
                    // monitor type.
                    conn.AccuYappComm.SetMonitorTime(false, DateTime.Now + timeZoneOffset);

                    if (updateMonitorTime != null)
                    {
                        SetStatus("Getting time");
                        updateMonitorTime(conn.AccuYappComm.GetMonitorTime(false), DateTime.Now);
                    }
                }
                else
                {
                    switch (monitorType)
                    {
                    case MonitorType.TritonPlus:
                    case MonitorType.Echo:
                    case MonitorType.RainAlertIII:
                        // These three monitor types receive UTC plus the offset; every other type
                        // on this channel gets local time plus the offset.
                        conn.YappComm.SetTime(DateTime.UtcNow + timeZoneOffset);
                        break;
                    default:
                        conn.YappComm.SetTime(DateTime.Now + timeZoneOffset);
                        break;
                    }

                    if (updateMonitorTime != null)
                    {
                        SetStatus("Getting time");
                        // The clock is read back only when someone subscribes to
                        // updateMonitorTime, saving a round trip otherwise.
                        InitializationInfo parameters = conn.YappComm.GetInitializationInfo(false);
                        updateMonitorTime(parameters.CurrentMonitorTime, DateTime.Now);
                    }
                }
                SetStatus("Time set");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Error setting time: {0}", ex.Message));
                result = ex.Message;
            }

            // Runs in its own try so a failed time set is still logged, and a logging failure is
            // reported separately without hiding the first error.
            try
            {
                DateTime timeNow = DateTime.Now;
                SetTimeLog setTimeLog = new SetTimeLog(location.LocationName, timeNow, result);
                WriteLogs.WriteLogsFile(CommunicationLogs.SetTimeLog,
                                       System.IO.Path.GetDirectoryName(location.ConfigFile), setTimeLog);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing log: " + ex.Message);
            }
        }

        /// <summary>
        /// Uploads the string array X800$ over YappComm, logs it and shows it. Echo and RainAlert
        /// III keep the entries as received. Other types trim each entry and map the first seven by
        /// position to named fields. Without a YappComm channel the method does nothing.
        /// </summary>
        private void GetConfiguration()
        {
            try
            {
                if (conn != null && conn.YappComm != null)
                {
                    SetStatus("Uploading configuration");

                    string arrayName = "X800$";
                    string[] values = conn.YappComm.UploadStringArrayValues(
                        arrayName, new UploadEventDelegate(UploadEventHandler));

                    if (monitorType == MonitorType.Echo || monitorType == MonitorType.RainAlertIII)
                    {
                        EchoConfiguration configuration = new EchoConfiguration();
                        configuration.LocationName = location.LocationName;
                        configuration.DateTimeValue = DateTime.Now;
                        configuration.Entries.AddRange(values);
                        WriteLogs.WriteLogsFile(CommunicationLogs.EchoConfigurations,
                                               System.IO.Path.GetDirectoryName(location.ConfigFile), configuration);

                        DisplayResults displayResults = new DisplayResults(location.LocationName, monitorType, null);
                        displayResults.DisplayEchoConfiguration(configuration);
                    }
                    else
                    {
                        TritonConfiguration configuration = new TritonConfiguration();
                        configuration.LocationName = location.LocationName;
                        configuration.DateTimeValue = DateTime.Now;

                        // Entries beyond index 6 are ignored, and missing entries leave their
                        // fields unset.
                        for (int i = 0; i < values.Length; i++)
                        {
                            string part = string.Empty;
                            string value = values[i];
                            // Keeps the leading run of letters, digits, punctuation and separator
                            // characters and stops at the first other character. For example,
                            // "V1.2 A\r\n" becomes "V1.2 A", because the space is a separator and
                            // the carriage return is not.
                            for (int j = 0; j < value.Length; j++)
                            {
                                char c = value[j];
                                if (Char.IsLetterOrDigit(c) || (Char.IsPunctuation(c) && (c != '\x0')) ||
                                    (Char.IsSeparator(c) && (c != '\x0')))
                                {
                                    part += c.ToString();
                                }
                                else
                                {
                                    break;
                                }
                            }

                            switch (i)
                            {
                            case 0:
                                configuration.EmbeddedSoftwareVersion = part;
                                break;
                            case 1:
                                configuration.ChannelAInformation = part;
                                break;
                            case 2:
                                configuration.ChannelBInformation = part;
                                break;
                            case 3:
                                configuration.IpAddress = part;
                                break;
                            case 4:
                                configuration.MobileNumber = part;
                                break;
                            case 5:
                                configuration.CellModel = part;
                                break;
                            case 6:
                                configuration.IMEI = part;
                                break;
                            }
                        }
                        WriteLogs.WriteLogsFile(CommunicationLogs.TritonConfigurations,
                                               System.IO.Path.GetDirectoryName(location.ConfigFile), configuration);

                        DisplayResults displayResults = new DisplayResults(location.LocationName, monitorType, null);
                        displayResults.DisplayTritonConfiguration(configuration);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Error uploading configuration: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Turns progress callbacks from the upload into status text. Total events reset the shared
        /// counters with the count passed in val. Individual events pre-increment currentRequest,
        /// so with a total of 7 the first step reads "1 of 7". Depending on the event, val carries
        /// an int count or a string name.
        /// </summary>
        private void UploadEventHandler(UploadEvent uploadEvent, object val, string message)
        {
            switch (uploadEvent)
            {
            case UploadEvent.TotalArrayNames:
                currentRequest = 0;
                totalRequests = (int)val;
                SetStatus(string.Format("Uploading {0} variables", totalRequests));
                break;
            case UploadEvent.IndividualArrayName:
                SetStatus(string.Format("Uploaded {0}, {1} of {2} variables",
                    message, ++currentRequest, totalRequests));
                break;
            case UploadEvent.TotalArrayValues:
                currentRequest = 0;
                totalRequests = (int)val;
                SetStatus(string.Format("Uploading {0} array names", totalRequests));
                break;
            case UploadEvent.IndividualArrayValue:
                SetStatus(string.Format("Uploaded {0}, {1} of {2} array names",
                    (string)val, ++currentRequest, totalRequests));
                break;
            case UploadEvent.TotalIndividualArrayValues:
                currentRequest = 0;
                totalRequests = (int)val;
                string value1 = string.Format("Uploading {0} values for array {1}", (int)val, message);
                SetStatus(value1);
                break;
            case UploadEvent.IndividualArrayValues:
                SetStatus(string.Format("Uploaded {0} of {1} values for array {2}",
                    ++currentRequest, totalRequests, message));
                break;
            case UploadEvent.TotalStringArrayNames:
                currentRequest = 0;
                totalRequests = (int)val;
                SetStatus(string.Format("Uploading {0} string array names", totalRequests));
                break;
            case UploadEvent.IndividualStringArrayName:
                SetStatus(string.Format("Uploaded {0}, {1} of {2} string array names",
                    (string)val, ++currentRequest, totalRequests));
                break;
            case UploadEvent.TotalStringArrayValues:
                currentRequest = 0;
                totalRequests = (int)val;
                string value2 =
                    string.Format("Uploading {0} values for string array {1}", totalRequests, message);
                SetStatus(value2);
                break;
            case UploadEvent.IndividualStringArrayValues:
                SetStatus(string.Format("Uploaded {0} of {1} values for string array {2}", ++currentRequest,
                    totalRequests, message));
                break;
            }
        }

        /// <summary>
        /// Gathers modem details and FOTA state into one ModemConfiguration, shows them in
        /// FormFota, and on OK schedules the update through the FTP task list when FtpHelper is
        /// set, or through the monitor array otherwise. Errors thrown by the checks or the
        /// scheduling are shown here, and the status always returns to Ready.
        /// </summary>
        private void ShowModemInformation()
        {
            try
            {
                ModemConfiguration modem = new ModemConfiguration();

                // CheckModemConfiguration can throw and skip the dialog, while
                // CheckForFotaSchedule shows its own errors and lets the flow continue.
                CheckModemConfiguration(modem);

                CheckForFotaSchedule(modem);

                if (this.FtpHelper != null)
                {
                    modem.FotaAvailable = true;
                }
                else if (modem.ModemChecked)
                {
                    CheckForFotaUpdate(modem);
                }

                FormFota formModemFirmware = new FormFota(modem);

                if (formModemFirmware.ShowDialog() == DialogResult.OK)
                {
                    if (this.FtpHelper == null)
                    {
                        SetFota();
                    }
                    else
                    {
                        SetFotaFtp();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error retrieving modem information: " + ex.Message);
            }
            finally
            {
                SetStatus("Ready");
            }
        }

        /// <summary>
        /// Labels the monitor for the update-file name, then reads X800$ and takes modem details
        /// from entries 5 and 6. Fewer than seven entries throws. Wrong word counts leave
        /// ModemChecked unset, so no update lookup follows.
        /// </summary>
        private void CheckModemConfiguration(ModemConfiguration modem)
        {
            switch (monitorType)
            {
            case MonitorType.TritonPlus:
                modem.Monitor = "TRITONPLUS";
                break;
            default:
                modem.Monitor = "ECHO";
                break;
            }

            if (conn?.YappComm != null)
            {
                string[] values = conn.YappComm.UploadStringArrayValues(
                "X800$", new UploadEventDelegate(UploadEventHandler));

                if (values.Length >= 7)
                {
                    string[] modelParts = values[5].Split(new char[] { ' ' });

                    string[] imeiParts = values[6].Split(new char[] { ' ' });

                    if (modelParts.Length == 5 && imeiParts.Length == 4)
                    {
                        modem.Model = modelParts[2];
                        modem.Revision = modelParts[4];
                        modem.IMEI = imeiParts[1];
                        modem.ICCID = imeiParts[3];
                        modem.ModemChecked = true;
                    }
                }
                else
                {
                    throw new Exception("Montior is not configured for FOTA updates");
                }
            }
        }

        /// <summary>
        /// Reads element 0 of FOTA$ and marks an update as scheduled when it equals "update" in any
        /// letter case, which includes the "UPDATE" written by SetFota. A null element is treated
        /// as unsupported. All errors are shown in a message box and are not rethrown.
        /// </summary>
        private void CheckForFotaSchedule(ModemConfiguration modem)
        {
            try
            {
                if (conn?.YappComm != null)
                {
                    string status = conn.YappComm.ReadStringArrayElement("FOTA$", 0);

                    if (status != null)
                    {
                        modem.FotaScheduled = string.Compare(status, "update", true) == 0;
                    }
                    else
                    {
                        throw new Exception("Montior is not configured for FOTA updates");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error determining FOTA status: " + ex.Message);
            }
        }

        /// <summary>
        /// Downloads the update list for this model and revision over SSL FTP into a temporary
        /// file, then scans it for the current revision. The folder is the model with hyphens
        /// turned into underscores, and the file name adds the monitor label; for example, ECHO
        /// with model AB-12 gives folder AB_12 and file ECHO_AB_12_UPDATE.csv.
        /// </summary>
        private void CheckForFotaUpdate(ModemConfiguration modem)
        {
            // GetTempFileName creates an empty file, so the later File.Exists check passes even
            // when the download fails, and the read loop then simply finds no lines.
            string localFile = Path.GetTempFileName();

            try
            {
                string folder = modem.Model.Replace('-', '_');
                string server = System.Configuration.ConfigurationManager.AppSettings["FotaServer"] ?? "203.0.113.10";
                string username = "FTP_USERNAME";
                string password = "FTP_PASSWORD";
                string filename = string.Format("{0}_{1}_UPDATE.csv",
                    modem.Monitor, folder);

                SetStatus("Checking updates for model " + folder);
                GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.EnableSSL = true;
                GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.DownloadFile(server, username, password, folder, filename, localFile, true);
            }
            catch (Exception ex)
            {
                // Reply code 550 is matched by message text; any other failure is shown, and the
                // method still goes on to read and delete the temp file.
                if (ex.Message.Contains("550"))
                {
                    // File does not exist, that's OK
                }
                else
                {
                    MessageBox.Show("Error retrieving update file: " + ex.Message);
                }
            }

            FileStream reader = null;
            try
            {
                if (File.Exists(localFile))
                {
                    reader = new FileStream(localFile, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(reader);
                    string currentRevision = null;
                    while ((currentRevision = sr.ReadLine()) != null)
                    {
                        string[] parts = currentRevision.Split(new char[] { ',' });
                        // Only lines with at least three comma-separated fields count; the first
                        // field is matched to the modem revision ignoring case, the second is the
                        // revision offered, and the first match ends the scan.
                        if (parts.Length > 2)
                        {
                            string version = parts[0].Trim();
                            if (string.Compare(version, modem.Revision, true) == 0)
                            {
                                modem.FotaRevision = parts[1].Trim();
                                modem.FotaAvailable = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error reading update file: " + ex.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            // The temp file is removed on a best-effort basis, and any deletion error is ignored.
            try
            {
                if (File.Exists(localFile))
                {
                    File.Delete(localFile);
                }
            }
            catch { }
            finally
            {
                SetStatus("Ready");
            }
        }

        /// <summary>
        /// Schedules the update by writing "UPDATE" into element 0 of FOTA$, the value
        /// CheckForFotaSchedule later recognizes. A missing channel throws to the caller, while a
        /// failed write is only shown in a message box.
        /// </summary>
        private void SetFota()
        {
            if (conn == null || conn.YappComm == null)
            {
                throw new Exception("Connection is not established");
            }

            try
            {
                conn.YappComm.UpdateStringArrayElement("FOTA$", 0, "UPDATE");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error scheduling FOTA update: " + ex.Message);
            }
        }

        /// <summary>
        /// Schedules the update by making sure the location's task list on the FTP server has a
        /// FOTA line. It downloads the list next to the config file, appends the line if it is
        /// absent, uploads the list back, and then deletes the local copy.
        /// </summary>
        private void SetFotaFtp()
        {
            if (this.FtpHelper == null)
            {
                throw new Exception("FTP operations are not supported");
            }

            string listFile = string.Format("{0}_tasklist.txt", location.LocationName);
            string localFile = string.Format(@"{0}\{1}",
                Path.GetDirectoryName(location.ConfigFile), listFile);
            string remoteFilePath = string.Format("{0}/{1}", 
                this.FtpHelper.Folder, location.LocationName);

            // Removing any old local copy first means the File.Exists check below reflects only
            // this download.
            if (File.Exists(localFile))
            {
                File.Delete(localFile);
            }

            try
            {
                SetStatus("Retrieving monitor TODO list");

                GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.EnableSSL = this.FtpHelper.UseSSL;
                GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.DownloadFile(
                    this.FtpHelper.Server, this.FtpHelper.Username, this.FtpHelper.Password, 
                    remoteFilePath, listFile, localFile, this.FtpHelper.UsePassive);
            }
            catch (Exception ex)
            {
                // A 550 reply means no task list exists yet and a new one is created below; any
                // other download error is rethrown to ShowModemInformation.
                if (ex.Message.Contains("550"))
                {
                    // File does not exist, that's OK
                }
                else
                {
                    throw;
                }
            }

            FileStream reader = null;
            try
            {
                bool found = false;
                string todoItem = "FOTA";

                if (File.Exists(localFile))
                {
                    reader = new FileStream(localFile, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(reader);
                    string currentItem = null;
                    while ((currentItem = sr.ReadLine()) != null)
                    {
                        // Only a whole line equal to FOTA, in any letter case, counts; for
                        // example, a list of "CONFIG" and "fota" is left as it is and nothing is
                        // uploaded.
                        if (string.Compare(currentItem, todoItem, true) == 0)
                        {
                            found = true;
                            break;
                        }
                    }
                    reader.Close();
                    reader = null;
                }

                if (!found)
                {
                    // Append mode also creates the file when no list was downloaded, so a new list
                    // holds just the FOTA line.
                    reader = new FileStream(localFile, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(reader);
                    sw.WriteLine(todoItem);
                    sw.Flush();
                    reader.Close();

                    SetStatus("Updating monitor TODO list");
                    GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.UploadFile(
                        this.FtpHelper.Server, this.FtpHelper.Username, this.FtpHelper.Password, 
                        remoteFilePath, localFile, listFile, this.FtpHelper.UsePassive);
                }

                // The local copy is deleted whether or not an upload happened, so it never
                // outlives this call.
                if (File.Exists(localFile))
                {
                    File.Delete(localFile);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error scheduling FOTA update: " + ex.Message);
            }
            finally
            {
                SetStatus("Ready");
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        #endregion
    }
}
