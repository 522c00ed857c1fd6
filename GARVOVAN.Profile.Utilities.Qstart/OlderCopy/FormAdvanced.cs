/*
 * Runs a fixed dialog of monitor maintenance actions over an existing Connection. Each button
 * handler calls one synchronous routine that talks to the monitor through conn.YappComm or
 * conn.AccuYappComm and reports progress with SetStatus. The constructor sets which groups are
 * shown or enabled from the monitor type and from which protocol object is present, and
 * FormAdvanced_Load fills the connection-type list to match that protocol. GetConnectType caches
 * tritonInfo or commParams, and SetConnectType edits and writes back that cached object, so a get
 * must come before a set. Time, power-saving and configuration actions write log files beside
 * location.LifFile, and the modem-firmware action checks for an update over FTP and schedules it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class FormAdvanced : Form
    {
        /// <summary>
        /// Null when the form is built by the parameterless constructor or given a null connection;
        /// the constructor then disables every group that needs it except the modem-firmware group.
        /// </summary>
        private Connection conn;
        /// <summary>
        /// Supplies LocationName for log entries and FTP task-list names, and LifFile, whose
        /// directory receives every log and the local task-list copy.
        /// </summary>
        private Location location;

        /// <summary>
        /// When set, the modem-firmware action skips the update-file check and schedules FOTA by
        /// editing a task list on this FTP server instead of writing to the monitor.
        /// </summary>
        public FtpHelper FtpHelper { get; set; }

        /// <summary>
        /// Filled only by GetConnectType on the YappComm path; SetConnectType changes its
        /// ConnectType and sends the whole object back.
        /// </summary>
        private Communications.Protocol.TritonSystemInformation tritonInfo;
        /// <summary>
        /// Filled only by GetConnectType on the AccuYappComm path; SetConnectType compares against
        /// its Modem value and writes the full parameter set back.
        /// </summary>
        private CommSystemParameters commParams;
        /// <summary>
        /// Progress counters shared by UploadEventHandler: each Start event resets currentRequest
        /// and sets totalRequests, and each End event pre-increments currentRequest.
        /// </summary>
        private int currentRequest, totalRequests;
        private MonitorType monitorType = MonitorType.TritonPlus;
        /// <summary>
        /// Added to the clock value sent in SetTime; zero unless the main constructor supplies
        /// another offset.
        /// </summary>
        private TimeSpan timeZoneOffset = new TimeSpan(0, 0, 0);

        /// <summary>
        /// Raised by SetTime after a successful set with the time read back from the monitor and
        /// the local time, only when something has subscribed.
        /// </summary>
        public event UpdateMonitorTime updateMonitorTime;

        public FormAdvanced(Connection connection, Location loc, TimeSpan tzOffset, MonitorType type)
        {
            // Controls must exist before the visibility and enabled flags below are set on them.
            InitializeComponent();
            this.location = loc;
            this.conn = connection;
            this.monitorType = type;
            this.timeZoneOffset = tzOffset;
            // Only TritonPlus, RainAlertIII and Echo show the modem-firmware group; every other
            // type hides it.
            switch (type)
            {
                case MonitorType.TritonPlus:
                case MonitorType.RainAlertIII:
                case MonitorType.Echo:
                    groupBoxModemFirmware.Visible = true;
                    break;
                default:
                    groupBoxModemFirmware.Visible = false;
                    break;
            }
            // Without a connection every group that talks to the monitor is disabled, except the
            // modem-firmware group, whose checks skip their monitor reads when YappComm is null.
            if (connection == null)
            {
                groupBoxConfig.Enabled = false;
                groupBoxConnectType.Enabled = false;
                groupBoxPower.Enabled = false;
                groupBoxTime.Enabled = false;
            }
            else
            {
                // RainAlertIII and Echo keep the other groups enabled but cannot change connection
                // type here.
                switch (monitorType)
                {
                    case MonitorType.RainAlertIII:
                    case MonitorType.Echo:
                        groupBoxConnectType.Enabled = false;
                        break;
                }
            }
            // GetConfiguration only acts on YappComm, so the configuration group is hidden when
            // the AccuYappComm protocol is in use.
            if (conn?.AccuYappComm != null)
            {
                groupBoxConfig.Visible = false;
            }
        }

        public FormAdvanced()
        {
            // Leaves conn, location and the other fields at their defaults, so Load puts no items
            // in the connection-type list.
            InitializeComponent();
        }

        private void FormAdvanced_Load(object sender, EventArgs e)
        {
            // The two protocols use different numeric codes for the same choices; each number here
            // must equal the matching enum value, because GetConnectType and SetConnectType move
            // between SelectedValue and the enum by a plain int cast.
            if (this.conn?.YappComm != null)
            {
                // For example, choosing Landline gives SelectedValue 3, which SetConnectType casts
                // straight to TritonConnectType.
                string items = "Serial,0;Wireless,2;Landline,3";
                GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairs(this.comboBoxConnectType, items);
            }
            else if (this.conn?.AccuYappComm != null)
            {
                string items = "Serial,-1;Landline,0;Wireless,90";
                GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairs(this.comboBoxConnectType, items);
            }

            // Tooltips are set on every load, whether or not a list was loaded;
            // buttonModemFirmware gets none.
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

        private void GetConnectType()
        {
            try
            {
                // Every call here blocks the UI thread, so the wait cursor and the forced repaint
                // in SetStatus are the only feedback the user gets.
                Cursor.Current = Cursors.WaitCursor;

                this.SetStatus("Retrieving connection type");

                // The result is cached in a field because SetConnectType sends back this same
                // object with only the connection type changed.
                if (this.conn.YappComm != null)
                {
                    this.tritonInfo = this.conn.YappComm.TritonGetSystemInformation();
                    // If the returned value has no matching list entry, the selection does not
                    // change to it.
                    this.comboBoxConnectType.SelectedValue = (int)this.tritonInfo.ConnectType;
                }
                else
                {
                    this.commParams = this.conn.AccuYappComm.GetAllSystemParametersComm(false);
                    this.comboBoxConnectType.SelectedValue = (int)this.commParams.Modem;
                }

                this.SetStatus("Connection type retrieved");
            }
            catch (Exception ex)
            {
                // Any failure, including a null conn.AccuYappComm when neither protocol exists,
                // ends up as text in the status bar rather than a dialog.
                this.SetStatus(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void SetConnectType()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Uses the object cached by GetConnectType; if no get has run, tritonInfo or
                // commParams is still null and the resulting exception is shown in the status bar.
                if (this.conn.YappComm != null)
                {
                    // SelectedValue holds the number loaded for the chosen item, so the cast
                    // relies on those numbers matching the enum values.
                    Communications.Protocol.TritonConnectType connectType
                        = (Communications.Protocol.TritonConnectType)this.comboBoxConnectType.SelectedValue;
                    this.tritonInfo.ConnectType = connectType;

                    this.SetStatus("Setting connection type");

                    this.conn.YappComm.TritonSetSystemInformation(this.tritonInfo);
                }
                else
                {
                    // Stays true unless the user declines the serial warning, so re-saving the
                    // unchanged type still sends the parameters.
                    bool isUpdated = true;
                    ModemType modemType = (ModemType)this.comboBoxConnectType.SelectedValue;
                    if (modemType != this.commParams.Modem)
                    {
                        // Only a change to Serial needs confirmation; for example, switching from
                        // Wireless to Landline writes with no prompt.
                        if (modemType == ModemType.Serial)
                        {
                            if (MessageBox.Show(
                                "You will not be able to communicate over wireless with this flow meter if you set the communications type to serial (except between 11AM and 12PM).  Are you sure you want to do this?",
                                "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                // Declining leaves commParams.Modem unchanged and skips the write
                                // below.
                                isUpdated = false;
                            }
                        }
                        if (isUpdated)
                        {
                            this.commParams.Modem = modemType;
                        }
                    }

                    if (isUpdated)
                    {
                        this.SetStatus("Setting connection type");

                        // The whole cached parameter set is written, so any other field changed on
                        // the monitor since GetConnectType would be overwritten with the cached
                        // value.
                        this.conn.AccuYappComm.SetAllSystemParametersComm(false, this.commParams);
                    }
                }

                this.SetStatus("Connection type set");
            }
            catch (Exception ex)
            {
                this.SetStatus(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void SetStatus(string status)
        {
            this.toolStripStatus.Text = status;
            // Forces an immediate repaint so the message appears while the following blocking call
            // is still running.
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

        private void UpdatePowerSavings()
        {
            try
            {
                // GetPowerSaving runs before the dialog opens, so a read failure reaches the catch
                // below and the dialog never appears.
                FormPowerSaving formPowerSaving = new FormPowerSaving(this.GetPowerSaving());
                if (formPowerSaving.ShowDialog() == DialogResult.OK)
                {
                    // Only runs when the dialog returns OK; the object passed back is whatever the
                    // dialog exposes as Parameters.
                    this.SetPowerSaving(formPowerSaving.Parameters);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Resets the status text left behind by a failed read or write.
                SetStatus("Ready");
            }
        }

        /// <summary>
        /// Unlike GetConnectType, this checks AccuYappComm first and falls back to YappComm.
        /// </summary>
        private Communications.Protocol.RadioTimerParameters GetPowerSaving()
        {
            Communications.Protocol.RadioTimerParameters radioTimerParameters = null;

            try
            {
                this.SetStatus("Retrieving configuration");

                if (this.conn.AccuYappComm != null)
                {
                    radioTimerParameters = this.conn.AccuYappComm.GetRadioTimerParameters(false);
                }
                else
                {
                    radioTimerParameters = this.conn.YappComm.TritonGetRadioTimerParameters();
                }
            }
            catch (Exception ex)
            {
                // Wraps the error so UpdatePowerSavings can show one message naming the step that
                // failed.
                throw new Exception(string.Format("Error retrieving power saving configuration: {0}", ex.Message));
            }

            return radioTimerParameters;
        }

        /// <summary>
        /// Writes the settings to the monitor first and logs them only after that call succeeds, so
        /// a failed write leaves no log entry.
        /// </summary>
        private void SetPowerSaving(Communications.Protocol.RadioTimerParameters radioTimerParameters)
        {
            try
            {
                if (this.conn.AccuYappComm != null)
                {
                    conn.AccuYappComm.SetRadioTimerParameters(false, radioTimerParameters);
                }
                else
                {
                    conn.YappComm.TritonSetRadioTimerParameters(radioTimerParameters);
                }

                SetStatus("Configuration updated");

                // Copies one entry per day from Days; this needs at least seven entries, and any
                // further ones are ignored.
                PowerSavingDay[] days = new PowerSavingDay[7];
                for (int i = 0; i < 7; i++)
                {
                    Communications.Protocol.RadioTimerDay radioTimerDay = radioTimerParameters.Days[i];
                    days[i] = new PowerSavingDay(radioTimerDay.Mode, radioTimerDay.SpanStart, radioTimerDay.SpanEnd);
                }

                // The log is stamped with the local clock of this computer, not the monitor time.
                PowerSavingLog powerSavingLog = new PowerSavingLog(location.LocationName, DateTime.Now, days);
                // The log goes into the folder containing the location's LIF file.
                WriteLogs.WriteLogsFile(CommunicationLogs.PowerSaving, Path.GetDirectoryName(this.location.LifFile),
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
        /// Sends the clock to the monitor, optionally reads it back for subscribers, and always
        /// writes a log entry whose result is "Success" or the exception message.
        /// </summary>
        private void SetTime()
        {
            String success = "Success";
            try
            {
                SetStatus("Setting time");

                if (conn.AccuYappComm != null)
                {
                    // The AccuYappComm path always sends local time plus the offset; for example,
                    // 09:00 local with a +2 hour offset sends 11:00.
                    this.conn.AccuYappComm.SetMonitorTime(false, DateTime.Now + this.timeZoneOffset);

                    if (updateMonitorTime != null)
                    {
                        SetStatus("Getting time");
                        // The monitor time is read straight after setting it, so subscribers can
                        // compare it with the local time passed alongside.
                        updateMonitorTime.Invoke(conn.AccuYappComm.GetMonitorTime(false), DateTime.Now);
                    }
                }
                else
                {
                    // RainAlertIII and Echo take UTC as the base, other types take local time, and
                    // the offset is then added to either.
                    switch (this.monitorType)
                    {
                        case MonitorType.RainAlertIII:
                        case MonitorType.Echo:
                            // For example, with UtcNow at 15:00 and an offset of -5 hours, 10:00
                            // is sent.
                            this.conn.YappComm.SetTime(DateTime.UtcNow + this.timeZoneOffset);
                            break;
                        default:
                            this.conn.YappComm.SetTime(DateTime.Now + this.timeZoneOffset);
                            break;
                    }

                    if (updateMonitorTime != null)
                    {
                        SetStatus("Getting time");

                        // The YappComm path has no direct time read here, so the current monitor
                        // time is taken from the initialization info.
                        Communications.Protocol.InitializationInfo info
                            = conn.YappComm.GetInitializationInfo(false);
                        updateMonitorTime.Invoke(info.CurrentMonitorTime, DateTime.Now);
                    }
                }

                SetStatus("Time set");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Error setting time: {0}", ex.Message));
                // The error text replaces "Success" so the log below records the failure.
                success = ex.Message;
            }

            //Write Log
            try
            {
                // The log runs after both the success and failure paths; its own failure is shown
                // separately so it cannot hide the result of setting the time.
                DateTime dt = DateTime.Now;
                SetTimeLog setTimeLog = new SetTimeLog(location.LocationName, dt, success);
                WriteLogs.WriteLogsFile(CommunicationLogs.Settime, Path.GetDirectoryName(location.LifFile),
                    setTimeLog);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing log: " + ex.Message);
            }
        }

        /// <summary>
        /// Only acts when YappComm exists; with AccuYappComm alone it does nothing, which matches
        /// the constructor hiding this group.
        /// </summary>
        private void GetConfiguration()
        {
            try
            {
                if (this.conn != null && this.conn.YappComm != null)
                {
                    this.SetStatus("Uploading configuration");

                    string varStr = "X800$";
                    // UploadEventHandler receives the progress events for this upload and shows
                    // them in the status bar.
                    string[] config = this.conn.YappComm.UploadStringArrayValues(varStr,
                        new Communications.Protocol.UploadEventDelegate(UploadEventHandler));

                    // Echo and RainAlertIII keep the raw entries as given; other types go through
                    // the per-line cleanup below.
                    if (this.monitorType == MonitorType.Echo || this.monitorType == MonitorType.RainAlertIII)
                    {
                        //Write Log
                        EchoConfiguration echoConfiguration = new EchoConfiguration();
                        echoConfiguration.LocationName = this.location.LocationName;
                        echoConfiguration.DateTimeValue = DateTime.Now;
                        // Entries are copied unchanged, with no character filtering.
                        echoConfiguration.Entries.AddRange(config);
                        WriteLogs.WriteLogsFile(CommunicationLogs.EchoConfiguration, Path.GetDirectoryName(this.location.LifFile),
                            echoConfiguration);

                        DisplayResults dr = new DisplayResults(this.location.LocationName, this.monitorType);
                        dr.DisplayEchoConfiguration(echoConfiguration);
                    }
                    else
                    {
                        TritonConfiguration tritonConfiguration = new TritonConfiguration();
                        tritonConfiguration.LocationName = this.location.LocationName;
                        tritonConfiguration.DateTimeValue = DateTime.Now;
                        // Each entry is cut at its first character that is not a letter, digit,
                        // punctuation or separator, so trailing control characters are dropped;
                        // for example, "AB 12\r\n" becomes "AB 12".
                        for (int i = 0; i < config.Length; i++)
                        {
                            string data = string.Empty;
                            foreach (char ch in config[i])
                            {
                                if (!char.IsLetterOrDigit(ch) && !char.IsPunctuation(ch) && !char.IsSeparator(ch))
                                {
                                    break;
                                }
                                else
                                {
                                    data += ch.ToString();
                                }
                            }
                            // Position in the array decides the field: entries 0 to 6 fill the
                            // seven properties, and any entries past index 6 are read but not
                            // stored.
                            switch (i)
                            {
                                case 0:
                                    tritonConfiguration.EmbeddedSoftwareVersion = data;
                                    break;
                                case 1:
                                    tritonConfiguration.ChannelAInformation = data;
                                    break;
                                case 2:
                                    tritonConfiguration.ChannelBInformation = data;
                                    break;
                                case 3:
                                    tritonConfiguration.IpAddress = data;
                                    break;
                                case 4:
                                    tritonConfiguration.MobileNumber = data;
                                    break;
                                case 5:
                                    tritonConfiguration.CellModel = data;
                                    break;
                                case 6:
                                    tritonConfiguration.IMEI = data;
                                    break;
                            }
                        }
                        WriteLogs.WriteLogsFile(CommunicationLogs.TritonConfiguration,
                            Path.GetDirectoryName(this.location.LifFile),
                            tritonConfiguration);

                        DisplayResults dr = new DisplayResults(this.location.LocationName, this.monitorType);
                        dr.DisplayTritonConfiguration(tritonConfiguration);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Error uploading configuration: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Turns upload progress callbacks into status text; what val holds depends on the event,
        /// an int count on Start events and a name on some End events.
        /// </summary>
        private void UploadEventHandler(Communications.Protocol.UploadEvent uploadEvent, object val, string message)
        {
            switch (uploadEvent)
            {
                case Communications.Protocol.UploadEvent.StartUploadVariable:
                    // Each Start event resets the counter, so the End events that follow count
                    // from 1; for example, after a Start with val 7, End events report 1 of 7
                    // through 7 of 7.
                    this.currentRequest = 0;
                    this.totalRequests = (int)val;
                    this.SetStatus(string.Format("Uploading {0} variables", this.totalRequests));
                    break;
                case Communications.Protocol.UploadEvent.EndUploadVariable:
                    this.SetStatus(string.Format("Uploaded {0}, {1} of {2} variables",
                        message, ++this.currentRequest, this.totalRequests));
                    break;
                case Communications.Protocol.UploadEvent.StartUploadVariableArray:
                    this.currentRequest = 0;
                    this.totalRequests = (int)val;
                    this.SetStatus(string.Format("Uploading {0} array names", this.totalRequests));
                    break;
                case Communications.Protocol.UploadEvent.EndUploadVariableArray:
                    this.SetStatus(string.Format("Uploaded {0}, {1} of {2} array names",
                        (string)val, ++this.currentRequest, this.totalRequests));
                    break;
                case Communications.Protocol.UploadEvent.StartUploadVariableArrayValue:
                    this.currentRequest = 0;
                    this.totalRequests = (int)val;
                    string status = string.Format("Uploading {0} values for array {1}", (int)val, message);
                    this.SetStatus(status);
                    break;
                case Communications.Protocol.UploadEvent.EndUploadVariableArrayValue:
                    this.SetStatus(string.Format("Uploaded {0} of {1} values for array {2}",
                        ++this.currentRequest, this.totalRequests, message));
                    break;
                case Communications.Protocol.UploadEvent.StartUploadStringArray:
                    this.currentRequest = 0;
                    this.totalRequests = (int)val;
                    this.SetStatus(string.Format("Uploading {0} string array names", this.totalRequests));
                    break;
                case Communications.Protocol.UploadEvent.EndUploadStringArray:
                    this.SetStatus(string.Format("Uploaded {0}, {1} of {2} string array names",
                        (string)val, ++this.currentRequest, this.totalRequests));
                    break;
                case Communications.Protocol.UploadEvent.StartUploadStringArrayValue:
                    this.currentRequest = 0;
                    this.totalRequests = (int)val;
                    string status2 = string.Format("Uploading {0} values for string array {1}",
                        this.totalRequests, message);
                    this.SetStatus(status2);
                    break;
                case Communications.Protocol.UploadEvent.EndUploadStringArrayValue:
                    this.SetStatus(string.Format("Uploaded {0} of {1} values for string array {2}",
                        ++this.currentRequest, this.totalRequests, message));
                    break;
            }
        }

        /// <summary>
        /// Builds a ModemConfiguration from the monitor, decides whether a firmware update is
        /// available, and on OK from FormFota schedules it on the monitor or through the FTP task
        /// list.
        /// </summary>
        private void ShowModemInformation()
        {
            try
            {
                ModemConfiguration modem = new ModemConfiguration();
                // An exception here, such as a short configuration array, skips the rest and goes
                // to the catch below; CheckForFotaSchedule shows its own errors and returns
                // normally.
                CheckModemConfiguration(modem);
                CheckForFotaSchedule(modem);

                // With an FtpHelper the update is always offered, and the update-file check is
                // skipped.
                if (this.FtpHelper != null)
                {
                    modem.FotaAvailable = true;
                }
                else if (modem.ModemChecked)
                {
                    CheckForFotaUpdate(modem);
                }

                FormFota formFota = new FormFota(modem);
                if (formFota.ShowDialog() == DialogResult.OK)
                {
                    // Without an FtpHelper, scheduling is done by writing to the monitor; with
                    // one, by editing the remote task list.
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
                MessageBox.Show(string.Format("Error retrieving modem information: {0}", ex.Message));
            }
            finally
            {
                // Runs after every path so the status bar does not keep a progress or error
                // message.
                SetStatus("Ready");
            }
        }
        private void CheckModemConfiguration(ModemConfiguration modem)
        {
            // Only TritonPlus is named as such; every other type uses "ECHO", which becomes part
            // of the update file name.
            switch (this.monitorType)
            {
                case MonitorType.TritonPlus:
                    modem.Monitor = "TRITONPLUS";
                    break;
                default:
                    modem.Monitor = "ECHO";
                    break;
            }

            if (this.conn?.YappComm != null)
            {
                // Reads the same string array as GetConfiguration, with progress shown through
                // UploadEventHandler.
                string[] config = this.conn.YappComm.UploadStringArrayValues("X800$",
                    new Communications.Protocol.UploadEventDelegate(this.UploadEventHandler));

                if (config.Length >= 7)
                {
                    // Entries 5 and 6 are split on single spaces; the fields are taken by fixed
                    // position.
                    string[] cellModel = config[5].Split(' ');
                    string[] imei = config[6].Split(' ');

                    if (cellModel.Length == 5 && imei.Length == 4)
                    {
                        modem.Model = cellModel[2];
                        modem.Revision = cellModel[4];
                        modem.IMEI = imei[1];
                        modem.ICCID = imei[3];
                        modem.ModemChecked = true;
                    }
                }
                else
                {
                    // Raised only when fewer than seven entries come back; it ends
                    // ShowModemInformation through its catch.
                    throw new Exception("Montior is not configured for FOTA updates");
                }
            }
        }

        private void CheckForFotaSchedule(ModemConfiguration modem)
        {
            try
            {
                if (this.conn?.YappComm != null)
                {
                    // Only the first element of the array is read.
                    string fotaSchedule = this.conn.YappComm.ReadStringArrayElement("FOTA$", 0);
                    if (fotaSchedule != null)
                    {
                        // Any case of "update" counts as scheduled; any other text leaves
                        // FotaScheduled false.
                        modem.FotaScheduled = string.Compare(fotaSchedule, "update", true) == 0;
                    }
                    else
                    {
                        throw new Exception("Montior is not configured for FOTA updates");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown here and not rethrown, so ShowModemInformation carries on and
                // still opens FormFota.
                MessageBox.Show(string.Format("Error determining FOTA status: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Downloads a per-model CSV into a temporary file and looks for a row whose first column
        /// matches the modem revision, setting FotaRevision and FotaAvailable from it.
        /// </summary>
        private void CheckForFotaUpdate(ModemConfiguration modem)
        {
            // GetTempFileName creates an empty file, so File.Exists below is true even when the
            // download fails, and the read loop then finds no lines.
            string updateCSV = Path.GetTempFileName();

            try
            {
                // Hyphens become underscores in both the remote folder and the file name; for
                // example, Monitor "ECHO" and Model "AB-12" request "ECHO_AB_12_UPDATE.csv" from
                // folder "AB_12".
                string cellModel = modem.Model.Replace('-', '_');
                string server = "203.0.113.10";
                string username = "<ftp-username>";
                string password = "<ftp-password>";
                string filename = string.Format("{0}_{1}_UPDATE.csv", modem.Monitor, cellModel);

                this.SetStatus(string.Format("Checking updates for model {0}", cellModel));

                Communications.Protocol.FTP.DownloadFile(server, username, password, cellModel, filename, updateCSV, true);
            }
            catch (Exception ex)
            {
                // Errors whose message contains "550" are not shown; other download errors are
                // shown and the method still goes on to read the file.
                if (!ex.Message.Contains("550"))
                {
                    MessageBox.Show(string.Format("Error retrieving update file: {0}", ex.Message));
                }
            }

            FileStream fs = null;

            try
            {
                if (File.Exists(updateCSV))
                {
                    fs = new FileStream(updateCSV, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(fs);

                    string line = null;
                    while ((line = sr.ReadLine()) != null)
                    {
                        string[] update = line.Split(',');
                        // A row needs more than two columns, and its first column is compared with
                        // the revision ignoring case and surrounding spaces; for example, "R1, R2,
                        // x" with Revision "r1" sets FotaRevision to "R2".
                        if (update.Length > 2 && string.Compare(update[0].Trim(), modem.Revision, true) == 0)
                        {
                            modem.FotaRevision = update[1].Trim();
                            modem.FotaAvailable = true;
                            // Only the first matching row is used.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Error reading update file: {0}", ex.Message));
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }

            // Deleting the temporary file is best effort; any error is ignored, and the status is
            // reset either way.
            try
            {
                if (File.Exists(updateCSV))
                {
                    File.Delete(updateCSV);
                }
            }
            catch { }
            finally
            {
                this.SetStatus("Ready");
            }
        }

        private void SetFota()
        {
            // Checked before the try, so this exception is not caught here and reaches the catch
            // in ShowModemInformation.
            if (this.conn == null || this.conn.YappComm == null)
            {
                throw new Exception("Connection is not established");
            }

            try
            {
                // Writes the text into element 0 of the array that CheckForFotaSchedule reads
                // back; that check ignores case.
                this.conn.YappComm.UpdateStringArrayElement("FOTA$", 0, "UPDATE");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Error scheduling FOTA update: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Downloads the location's task list, appends the FOTA task if no line already holds it,
        /// and uploads the list again.
        /// </summary>
        private void SetFotaFtp()
        {
            if (this.FtpHelper == null)
            {
                throw new Exception("FTP operations are not supported");
            }

            string remoteFilename = string.Format("{0}_tasklist.txt", this.location.LocationName);
            // The local copy sits beside the LIF file and has the same name as the remote file;
            // for example, location "Site1" uses "Site1_tasklist.txt" in folder FtpHelper.Folder +
            // "/Site1".
            string localFilename = string.Format("{0}\\{1}", Path.GetDirectoryName(this.location.LifFile), remoteFilename);
            string remoteDirectory = string.Format("{0}/{1}", this.FtpHelper.Folder, this.location.LocationName);

            // A leftover local copy is removed first, so a failed or skipped download cannot leave
            // an older list to be edited and uploaded.
            if (File.Exists(localFilename))
            {
                File.Delete(localFilename);
            }

            // retrieve task list
            try
            {
                this.SetStatus("Retrieving monitor TODO list");
                Communications.Protocol.FTP.DownloadFile(this.FtpHelper.Server, this.FtpHelper.Username, this.FtpHelper.Password,
                    remoteDirectory, remoteFilename, localFilename, this.FtpHelper.UsePassive);
            }
            catch (Exception ex)
            {
                // Errors whose message contains "550" are tolerated and the task list is then
                // built from empty; any other download error is rethrown to ShowModemInformation.
                if (!ex.Message.Contains("550"))
                {
                    throw;
                }
            }

            // update as we see fit
            FileStream fs = null;

            try
            {
                bool containsTask = false;
                string task = "FOTA";

                // read the current task list to determine if fota is already in the list
                if (File.Exists(localFilename))
                {
                    fs = new FileStream(localFilename, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(fs);

                    string line = null;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // A line counts as the task only when it is the whole line, ignoring case;
                        // a line such as "FOTA now" does not match.
                        if (string.Compare(line, task, true) == 0)
                        {
                            containsTask = true;
                            break;
                        }
                    }

                    // The read stream is closed before the same file is reopened for append below.
                    fs.Close();
                    fs = null;
                }

                // upload the task list if necessary
                if (!containsTask)
                {
                    // Append mode creates the file when no task list was downloaded, so the
                    // uploaded list then holds only this task.
                    fs = new FileStream(localFilename, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(task);
                    sw.Flush();
                    fs.Close();

                    SetStatus("Updating monitor TODO list");
                    // The upload only happens when the task was added; an existing entry means
                    // nothing is sent.
                    Communications.Protocol.FTP.UploadFile(this.FtpHelper.Server, this.FtpHelper.Username, this.FtpHelper.Password,
                        remoteDirectory, localFilename, remoteFilename, this.FtpHelper.UsePassive);
                }

                // The local copy is removed after use so a later run starts from a fresh download.
                if (File.Exists(localFilename))
                {
                    File.Delete(localFilename);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Error scheduling FOTA update: {0}", ex.Message));
            }
            finally
            {
                this.SetStatus("Ready");

                // Closes a stream left open if an error happened between opening and closing it.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
    }
}
