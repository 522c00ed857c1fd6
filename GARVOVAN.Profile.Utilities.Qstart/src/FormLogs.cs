/*
 * Shows the stored logs for one monitoring location in a dialog and lets the user print-preview or
 * display the selected entry. On load, the log-type combo box is filled from the LogType enum.
 * Each change of selection reloads the list box from files in the directory of
 * location.ConfigFile: XML communication logs, diagnostic readings filtered by result type, or
 * calibration confirmations parsed from confirm.csv. The View button routes the selected entry, by
 * the combo's current type, either to a DisplayResults window or to a print preview whose page
 * handler passes the entry to the DrawLogs renderer. The combo value, the list selection and
 * currentPage are the state these steps share, so the entry being drawn must match the type chosen
 * in the combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Controls;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Dialog that lists one location's logs by type and opens a display or print preview of the
    /// selected log entry.
    /// </summary>
    public class FormLogs : System.Windows.Forms.Form
    {
        private Button buttonClose = null;
        private Button buttonView = null;
        private ComboBox comboBoxLogType = null;
        private GroupBox groupBoxLogs = null;
        private Label labelLogType = null;
        private ListBox listBoxLogs = null;
        private ToolTip toolTip = null;
        /// <summary>
        /// Renderer for every print-preview page; built in the public constructor from monType and
        /// the non-null units, so it is null only when the private designer constructor is used.
        /// </summary>
        private DrawLogs drawLogs = null;
        /// <summary>
        /// Monitor family of the location; it decides between the Echo and Triton configuration
        /// logs. The initial value is overwritten by the public constructor.
        /// </summary>
        private MonitorType monType = MonitorType.TritonPlus;
        /// <summary>
        /// Location whose ConfigFile directory holds every log file read here and whose
        /// LocationName titles the form. The public constructor stores it unchecked, so Load and
        /// every reader assume it is non-null.
        /// </summary>
        private Location location = null;
        /// <summary>
        /// Units passed to the renderer and to the monitor-status display; never null after the
        /// public constructor.
        /// </summary>
        private global::GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation = null;

        /// <summary>
        /// Page counter shared with DrawLogs.DrawActivate and DrawCollect through a ref argument,
        /// so a multi-page log continues across PrintPage events. It is reset to 0 whenever a view
        /// or preview starts, so each preview begins at the first page.
        /// </summary>
        private int currentPage = 0;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The units are defaulted before DrawLogs is built, so the renderer never receives null
        /// units. InitializeComponent runs last and only creates controls, so it does not depend on
        /// these fields.
        /// </summary>
        public FormLogs(Location loc, MonitorType type, GARVOVAN.Profile.Utilities.Core.UnitsInformation units)
        {
            location = loc;
            monType = type;
            unitsInformation = units;
            if (unitsInformation == null)
                unitsInformation = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            drawLogs = new DrawLogs(monType, unitsInformation);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Used only so the form can be constructed without arguments; location stays null and
        /// drawLogs is not created.
        /// </summary>
        private FormLogs()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Fills the log-type combo box and loads the list for the initial selection. It runs on
        /// the form's Load event, after the constructor has set location.
        /// </summary>
        private void FormLogs_Load(object sender, System.EventArgs e)
        {
            // GetNames and GetValues return the enum members in the same order, so index i pairs a
            // name with its own value.
            string[] names = Enum.GetNames(typeof(LogType));
            Array values = Enum.GetValues(typeof(LogType));
            string val = null;

            // The form title becomes the location name followed by " - Logs".
            this.Text = string.Format("{0} - Logs", location.LocationName);

            // Builds the pair string "name,value;name,value;..." that ComboBoxHelper parses. For
            // example, two members with formatted names A and B and values 0 and 1 give "A,0;B,1".
            // The separator is added before every pair except the first, so there is no trailing
            // ";".
            for (int i = 0; i < names.Length; i++)
            {
                if (i > 0)
                    val += ";";
                // The integer value goes into the pair so that SelectedValue can later be unboxed
                // with an (int) cast and turned back into a LogType.
                val += string.Format("{0},{1}", ComboBoxHelper.FormatEnumType(names[i]), (int)values.GetValue(i));
            }

            ComboBoxHelper.LoadComboBoxPairs(comboBoxLogType, val);
            // The handler is attached only after the pairs are loaded, so any selection change
            // raised while the combo is filled is not handled. The direct call on the next line
            // then fills the list once for whatever item is selected.
            comboBoxLogType.SelectedValueChanged += new EventHandler(comboBoxLogType_SelectedValueChanged);
            comboBoxLogType_SelectedValueChanged(null, null);
            LoadToolTips();
        }

        /// <summary>
        /// Sets the tooltips of the combo box, list box and View button from string resources of
        /// the QStart resource set in this form's assembly.
        /// </summary>
        private void LoadToolTips()
        {
            System.Resources.ResourceManager m = new System.Resources.ResourceManager("GARVOVAN.Profile.Utilities.QStart.Properties.Resources", this.GetType().Assembly);
            this.toolTip.SetToolTip(this.comboBoxLogType, m.GetString("strLogsType"));
            this.toolTip.SetToolTip(this.listBoxLogs, m.GetString("strLogsList"));
            this.toolTip.SetToolTip(this.buttonView, m.GetString("strLogsView"));
        }

        /// <summary>
        /// Reloads the list box with the logs of the selected type, newest order determined by
        /// Logs.Sort followed by Reverse. Any exception from reading or parsing is shown in a
        /// message box, and the list is then left empty.
        /// </summary>
        private void comboBoxLogType_SelectedValueChanged(object sender, EventArgs e)
        {
            // The data source is cleared before Items.Clear because WinForms does not allow Items
            // to be changed while a ListBox is bound to a data source.
            listBoxLogs.DataSource = null;
            listBoxLogs.Items.Clear();
            try
            {
                if (comboBoxLogType.SelectedValue != null)
                {
                    // The combo stores the enum value as an int, so this unboxing cast matches
                    // what FormLogs_Load put in the pairs.
                    int val = (int)comboBoxLogType.SelectedValue;
                    DiagnosticReadings dr = null;
                    LogType type = (LogType)val;

                    // Unknown marks "no XML communication log to read"; the diagnostic and
                    // confirmation cases leave it Unknown and fill logs themselves instead.
                    GARVOVAN.Profile.Utilities.Logs.CommunicationLogs logType = CommunicationLogs.Unknown;
                    GARVOVAN.Profile.Utilities.Logs.Logs logs = null;

                    // Every log file for this location is looked up in the folder that contains
                    // its configuration file.
                    string dirname = Path.GetDirectoryName(location.ConfigFile);

                    switch (type)
                    {
                        case LogType.Activate:
                            logType = CommunicationLogs.ActivateMonitor;
                            break;

                        case LogType.Deactivate:
                            logType = CommunicationLogs.DeactivateMon;
                            break;

                        case LogType.Collect:
                            logType = CommunicationLogs.CollectData;
                            break;

                        case LogType.FirmwareUpgrade:
                            logType = CommunicationLogs.FirmwareDownload;
                            break;

                        case LogType.MonitorStatus:
                            logType = CommunicationLogs.MonitorStatus;
                            break;

                        case LogType.SetTime:
                            logType = CommunicationLogs.SetTime;
                            break;

                        case LogType.ModemPower:
                            logType = CommunicationLogs.ModemPowerSaving;
                            break;

                        case LogType.Configuration:
                            // Echo and RainAlertIII monitors keep their configuration in the Echo
                            // log; every other monitor type uses the Triton log. ViewLog makes the
                            // same choice when displaying the entry, so the cast there matches.
                            if (monType == MonitorType.Echo || monType == MonitorType.RainAlertIII)
                                logType = CommunicationLogs.EchoConfiguration;
                            else
                                logType = CommunicationLogs.TritonConfiguration;
                            break;

                        // All diagnostic log types read the same DiagnosticModeCollect file and
                        // keep only the readings whose Results object has the runtime type for
                        // this log type; the remaining cases differ only in that type test. If the
                        // file yields null, logs stays an empty collection, so the list is bound
                        // but shows nothing.
                        case LogType.Ultrasonic:
                            {
                                logs = new GARVOVAN.Profile.Utilities.Logs.Logs();
                                dr = (DiagnosticReadings)GARVOVAN.Profile.Utilities.Logs.ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DiagnosticModeCollect, dirname);

                                if (dr != null)
                                {
                                    foreach (DiagnosticReading dgr in dr)
                                    {
                                        if (dgr.Results is UltrasonicResults)
                                        {
                                            logs.Add(dgr);
                                        }
                                    }
                                }
                            }
                            break;

                        case LogType.UpwardUltrasonic:
                            {
                                logs = new GARVOVAN.Profile.Utilities.Logs.Logs();
                                dr = (DiagnosticReadings)GARVOVAN.Profile.Utilities.Logs.ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DiagnosticModeCollect, dirname);

                                if (dr != null)
                                {
                                    foreach (DiagnosticReading dgr in dr)
                                    {
                                        if (dgr.Results is ComboUpwardUltrasonicResults)
                                        {
                                            logs.Add(dgr);
                                        }
                                    }
                                }
                            }
                            break;

                        case LogType.SmartBat:
                            {
                                logs = new GARVOVAN.Profile.Utilities.Logs.Logs();
                                dr = (DiagnosticReadings)GARVOVAN.Profile.Utilities.Logs.ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DiagnosticModeCollect, dirname);

                                if (dr != null)
                                {
                                    foreach (DiagnosticReading dgr in dr)
                                    {
                                        // For SmartBat the readings kept are those whose Results
                                        // is a ComboUltrasonicResults.
                                        if (dgr.Results is ComboUltrasonicResults)
                                        {
                                            logs.Add(dgr);
                                        }
                                    }
                                }
                            }
                            break;

                        case LogType.Rain:
                            {
                                logs = new GARVOVAN.Profile.Utilities.Logs.Logs();
                                dr = (DiagnosticReadings)GARVOVAN.Profile.Utilities.Logs.ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DiagnosticModeCollect, dirname);

                                if (dr != null)
                                {
                                    foreach (DiagnosticReading dgr in dr)
                                    {
                                        if (dgr.Results is RainResults)
                                        {
                                            logs.Add(dgr);
                                        }
                                    }
                                }
                            }
                            break;

                        case LogType.Flow:
                            {
                                logs = new GARVOVAN.Profile.Utilities.Logs.Logs();
                                dr = (DiagnosticReadings)GARVOVAN.Profile.Utilities.Logs.ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DiagnosticModeCollect, dirname);

                                if (dr != null)
                                {
                                    foreach (DiagnosticReading dgr in dr)
                                    {
                                        if (dgr.Results is FlowResults)
                                        {
                                            logs.Add(dgr);
                                        }
                                    }
                                }
                            }
                            break;

                        case LogType.Velocity:
                            {
                                logs = new GARVOVAN.Profile.Utilities.Logs.Logs();
                                dr = (DiagnosticReadings)GARVOVAN.Profile.Utilities.Logs.ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DiagnosticModeCollect, dirname);

                                if (dr != null)
                                {
                                    foreach (DiagnosticReading dgr in dr)
                                    {
                                        if (dgr.Results is VelocityResults)
                                        {
                                            logs.Add(dgr);
                                        }
                                    }
                                }
                            }
                            break;

                        case LogType.Pressure:
                            {
                                logs = new GARVOVAN.Profile.Utilities.Logs.Logs();
                                dr = (DiagnosticReadings)GARVOVAN.Profile.Utilities.Logs.ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DiagnosticModeCollect, dirname);

                                if (dr != null)
                                {
                                    foreach (DiagnosticReading dgr in dr)
                                    {
                                        if (dgr.Results is PressureResults)
                                        {
                                            logs.Add(dgr);
                                        }
                                    }
                                }
                            }
                            break;

                        case LogType.LongRange:
                            {
                                logs = new GARVOVAN.Profile.Utilities.Logs.Logs();
                                dr = (DiagnosticReadings)GARVOVAN.Profile.Utilities.Logs.ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DiagnosticModeCollect, dirname);

                                if (dr != null)
                                {
                                    foreach (DiagnosticReading dgr in dr)
                                    {
                                        // LongRange accepts both LongRangeDepthResults and
                                        // EchoLongRangeDepthResults, so readings of either monitor
                                        // family appear in one list.
                                        if (dgr.Results is LongRangeDepthResults || dgr.Results is EchoLongRangeDepthResults)
                                        {
                                            logs.Add(dgr);
                                        }
                                    }
                                }
                            }
                            break;

                        case LogType.Accelerometer:
                            {
                                logs = new GARVOVAN.Profile.Utilities.Logs.Logs();
                                dr = (DiagnosticReadings)GARVOVAN.Profile.Utilities.Logs.ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DiagnosticModeCollect, dirname);

                                if (dr != null)
                                {
                                    foreach (DiagnosticReading dgr in dr)
                                    {
                                        if (dgr.Results is EchoAccelerometerResults)
                                        {
                                            logs.Add(dgr);
                                        }
                                    }
                                }
                            }
                            break;

                        case LogType.AnalogInput:
                            {
                                logs = new GARVOVAN.Profile.Utilities.Logs.Logs();
                                dr = (DiagnosticReadings)GARVOVAN.Profile.Utilities.Logs.ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DiagnosticModeCollect, dirname);

                                if (dr != null)
                                {
                                    foreach (DiagnosticReading dgr in dr)
                                    {
                                        if (dgr.Results is AnalogInputResults)
                                        {
                                            logs.Add(dgr);
                                        }
                                    }
                                }
                            }
                            break;

                        case LogType.Confirmation:
                            {
                                // Returns null when confirm.csv is missing or has no data rows;
                                // logType stays Unknown, so nothing is bound in that case.
                                logs = LoadConfirmations();
                            }
                            break;

                        default:
                            // A type without a case here leaves the list empty and skips binding.
                            return;
                    }

                    // Only the communication-log cases reach this read. The diagnostic and
                    // confirmation cases either already have a collection or keep logType Unknown,
                    // so they are never re-read here.
                    if (logs == null && logType != CommunicationLogs.Unknown)
                    {
                        logs = GARVOVAN.Profile.Utilities.Logs.ReadLogs.ReadAllXmlLogsFile(logType, dirname);
                    }

                    if (logs != null)
                    {
                        // Sort uses the Logs collection's own ordering and Reverse inverts it, so
                        // the list shows the reverse of the sorted order.
                        logs.Sort();
                        logs.Reverse();
                        listBoxLogs.DataSource = logs;
                        // Each item is shown by its DateTimeValue property, so every entry type
                        // placed in the list has to expose that property.
                        listBoxLogs.DisplayMember = "DateTimeValue";
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error retrieving logs: " + ex.Message);
            }
        }

        /// <summary>
        /// Parses confirm.csv in the location's folder into Calibration entries, one per data row.
        /// The first three lines form the header, and the third carries the date format in column
        /// 0, the depth unit in column 2 and the velocity unit in column 4. Data columns: 0
        /// timestamp, 1 sensor name, 2 field depth, 3 depth accuracy, 4 field velocity, 5
        /// ultrasonic depth, 6 pressure depth, 7 monitor velocity, 8 initials, 9 comment, 10
        /// air-depth type, 11 air depth, 12-21 velocity profile, 22-24 silt and final values, and
        /// 25-27 qualities. It returns null when the file is missing or has no data rows.
        /// </summary>
        private GARVOVAN.Profile.Utilities.Logs.Logs LoadConfirmations()
        {
            GARVOVAN.Profile.Utilities.Logs.Logs logs = null;
            string dir = Path.GetDirectoryName(location.ConfigFile);
            string confirmfile = string.Format("{0}\\confirm.csv", dir);

            if (File.Exists(confirmfile))
            {
                using (StreamReader reader = new StreamReader(confirmfile))
                {
                string strLine = null;

                // After this loop strLine holds the third line. If the file has fewer than three
                // lines it is null, and the Split below throws; the exception reaches the caller's
                // catch and is shown there.
                for (int i = 0; i < 3; i++)
                    strLine = reader.ReadLine();

                string[] split = strLine.Split(',');
                string dateformat = split[0];
                // Depth and velocity readings are divided by these factors, which come from the
                // unit names in the header. For example, a depth of 3.0 with a factor of 2.0 is
                // stored as 1.5.
                float depthp = UnitsInformation.GetFactor(split[2]);
                float velp = UnitsInformation.GetFactor(split[4]);
                DateTime dt;

                while ((strLine = reader.ReadLine()) != null)
                {
                    // The collection is created on the first data row, so a file with only header
                    // lines returns null rather than an empty collection.
                    if (logs == null)
                        logs = new GARVOVAN.Profile.Utilities.Logs.Logs();

                    bool hasUltra, hasPressure, hasVel;
                    float pipeHeight = 0;

                    Calibration l = new Calibration();

                    l.LocationName = location.LocationName;

                    split = strLine.Split(',');

                    string tempdt = split[0];
                    IFormatProvider format = System.Globalization.CultureInfo.InvariantCulture;
                    // Each timestamp must match the header's date format exactly under the
                    // invariant culture, or ParseExact throws and loading stops for the whole
                    // file.
                    dt = DateTime.ParseExact(tempdt, dateformat, format);
                    l.DateTimeValue = dt;

                    hasUltra = hasPressure = hasVel = true;

                    string velmeter = split[1];

                    // The out values replace the defaults set just above. They decide which of
                    // columns 5, 6 and 7 are read, and they supply the pipe height from the
                    // monitor configuration.
                    GetConfirmationMonPtInfo(velmeter, out hasUltra, out hasPressure, out hasVel, out pipeHeight);

                    FieldMeasurement f = new FieldMeasurement();

                    f.DateTimeValue = dt;
                    f.PipeHeight = pipeHeight;
                    f.Velocity1 = Convert.ToSingle(split[4], format) / velp;
                    string tempType = split[10];
                    // Checks run in the order Crown, Manhole, Bat, so a value containing more than
                    // one keyword takes the first match: Crown gives 1, Manhole 2 and Bat 0. With
                    // none of these words, AirDOFType is not assigned here.
                    if (tempType.Contains("Crown"))
                        f.AirDOFType = 1;
                    else
                        if (tempType.Contains("Manhole"))
                            f.AirDOFType = 2;
                        else
                            if (tempType.Contains("Bat"))
                                f.AirDOFType = 0;
                    f.DOF = Convert.ToSingle(split[2], format) / depthp;
                    f.DOFAccuracy = Convert.ToSingle(split[3], format) / depthp;
                    // The air-depth accuracy is copied from the field-depth accuracy in column 3;
                    // the file has no separate column for it.
                    f.AirDOFAccuracy = f.DOFAccuracy;
                    f.AirDOF = Convert.ToSingle(split[11], format) / depthp;
                    f.Initials = split[8];
                    f.VelocityMeter1 = velmeter;
                    Comment c = new Comment();
                    c.Text = split[9];
                    l.Comment = c;

                    // Rows with at least 22 columns carry the nine profile velocities (L, C, R, 1
                    // to 3) and the profile velocity in columns 12-21. Shorter rows mark only
                    // VelocityL1 and VelocityProfile with float.MinValue.
                    if (split.Length >= 22)
                    {
                        f.VelocityL1 = Convert.ToSingle(split[12], format) / velp;
                        f.VelocityL2 = Convert.ToSingle(split[13], format) / velp;
                        f.VelocityL3 = Convert.ToSingle(split[14], format) / velp;
                        f.VelocityC1 = Convert.ToSingle(split[15], format) / velp;
                        f.VelocityC2 = Convert.ToSingle(split[16], format) / velp;
                        f.VelocityC3 = Convert.ToSingle(split[17], format) / velp;
                        f.VelocityR1 = Convert.ToSingle(split[18], format) / velp;
                        f.VelocityR2 = Convert.ToSingle(split[19], format) / velp;
                        f.VelocityR3 = Convert.ToSingle(split[20], format) / velp;
                        f.VelocityProfile = Convert.ToSingle(split[21], format) / velp;
                    }
                    else
                    {
                        // float.MinValue stands for "not recorded" in these fields.
                        f.VelocityL1 = float.MinValue;
                        f.VelocityProfile = float.MinValue;
                    }

                    // Silt, final depth and final velocity come from columns 22-24 only when the
                    // row has at least 25 columns; otherwise all three are marked with
                    // float.MinValue.
                    if (split.Length >= 25)
                    {
                        f.Silt = Convert.ToSingle(split[22], format) / depthp;
                        f.DepthFinal = Convert.ToSingle(split[23], format) / depthp;
                        f.VelocityFinal = Convert.ToSingle(split[24], format) / velp;
                    }
                    else
                    {
                        f.Silt = float.MinValue;
                        f.DepthFinal = float.MinValue;
                        f.VelocityFinal = float.MinValue;
                    }

                    l.FieldMeasurementInitial = f;

                    MonitorMeasurement mm = new MonitorMeasurement();
                    UltrasonicResults u = new UltrasonicResults();

                    // Three quality values are taken from columns 25, 26 and 27 only when the row
                    // has at least 28 columns. Otherwise Qualities is left as UltrasonicResults
                    // created it.
                    if (split.Length >= 28)
                    {
                        u.Qualities = new float[3];
                        for (int j = 0; j < u.Qualities.Length; j++)
                            u.Qualities[j] = Convert.ToSingle(split[j + 25], format);
                    }
                    // A sensor without an ultrasonic part gets float.MinValue instead of column 5.
                    // The same pattern applies to pressure in column 6 and velocity in column 7
                    // below.
                    if (hasUltra == true)
                    {
                        u.AverageDepth = Convert.ToSingle(split[5], format) / depthp;
                    }
                    else
                    {
                        u.AverageDepth = float.MinValue;
                    }
                    mm.UltrasonicResults = u;

                    PressureResults pp = new PressureResults();
                    if (hasPressure == true)
                    {
                        pp.AdjustedDepth = Convert.ToSingle(split[6], format) / depthp;
                    }
                    else
                    {
                        pp.AdjustedDepth = float.MinValue;
                    }
                    mm.PressureResults = pp;

                    VelocityResults v = new VelocityResults();
                    if (hasVel == true)
                    {
                        v.Velocity = Convert.ToSingle(split[7], format) / velp;
                    }
                    else
                    {
                        v.Velocity = float.MinValue;
                    }
                    mm.VelocityResults = v;

                    l.MonitorMeasurement = mm;

                    logs.Add(l);
                }
                }
            }

            return logs;
        }

        /// <summary>
        /// Works out from the sensor name which readings a confirmation row carries and which
        /// installation's pipe height applies. It reads the monitor configuration file on every
        /// call, so each row of confirm.csv reads it once.
        /// </summary>
        private void GetConfirmationMonPtInfo(string sensor, out bool hasUltra, out bool hasPressure, out bool hasVel, out float pipeHeight)
        {
            hasUltra = hasPressure = hasVel = true;
            pipeHeight = 0;
            short installationNum = 0;
            GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor mon = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(location.ConfigFile);

            // Names starting with "MP" carry the installation number as the third character,
            // followed by letters for the sensors present. For example, "MP2UV" gives
            // installationNum 1 (2 minus 1), ustr "UV", and so hasPressure false. Only one digit
            // is read, and a non-digit there makes Convert.ToInt32 throw.
            if (sensor.StartsWith("MP"))
            {
                installationNum = (short)(Convert.ToInt32(sensor.Substring(2, 1)) - 1);

                string ustr = sensor.Substring(3);

                if (!ustr.Contains("U"))
                    hasUltra = false;

                if (!ustr.Contains("P"))
                    hasPressure = false;

                if (!ustr.Contains("V"))
                    hasVel = false;
            }
            else
            {
                // Smart Depth and Long Range sensors report depth only, so only the ultrasonic
                // value is read; a Surface Combo has no pressure value. Any other name keeps all
                // three.
                if (sensor.Contains("Smart Depth") || sensor.Contains("Long Range"))
                {
                    hasPressure = false;
                    hasVel = false;
                }
                else
                {
                    if (sensor.Contains("Surface Combo"))
                    {
                        // pressure is the only thing false
                        hasPressure = false;
                    }
                }

                // For names without the MP prefix, the installation number comes from the first
                // device in the configuration whose Name equals the sensor string exactly. If
                // there is no match, installationNum stays 0.
                List<Device> devs = XmlConfigurationHelper.GetDevices(mon);
                if (devs != null)
                {
                    foreach (Device d in devs)
                    {
                        if (d.Name == sensor)
                        {
                            installationNum = d.InstallationNumber;
                            break;
                        }
                    }
                }
            }

            // pipeHeight is set to 0 at the top and nothing above changes it, so the pipe height
            // always comes from the configuration for installationNum.
            if (pipeHeight == 0)
                pipeHeight = XmlConfigurationHelper.GetPipeHeight(mon, installationNum);
        }

        private void buttonView_Click(object sender, System.EventArgs e)
        {
            ViewLog();
        }

        /// <summary>
        /// Opens the selected log entry according to the combo's current type. Monitor status and
        /// configuration open a DisplayResults window, and every other type goes to the print
        /// preview. Nothing happens when no entry is selected, and exceptions are shown with the
        /// title "PrintPreview".
        /// </summary>
        private void ViewLog()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Reset so an Activate or Collect log starts drawing from its first page.
            currentPage = 0;

            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    int val = (int)comboBoxLogType.SelectedValue;
                    LogType type = (LogType)val;
                    switch (type)
                    {
                        case LogType.MonitorStatus:
                            DisplayMonitorStatus();
                            break;

                        case LogType.Configuration:
                            // Uses the same monitor-type test as the loader, so the SelectedItem
                            // cast inside the display method matches the kind of entry that was
                            // listed.
                            if (monType == MonitorType.Echo || monType == MonitorType.RainAlertIII)
                                DisplayEchoConfiguration();
                            else
                                DisplayTritonConfiguration();
                            break;

                        default:
                            PrintPreview();
                            break;
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, "PrintPreview");
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows a maximized print-preview dialog at 100% zoom, in portrait. The dialog raises
        /// PrintPage once per page it renders, and PrintPageHandler draws the selected entry.
        /// currentPage is reset first, so repeated previews start again at page 1.
        /// </summary>
        internal void PrintPreview()
        {
            Cursor.Current = Cursors.WaitCursor;
            currentPage = 0;

            try
            {
                PrintDocument printDocument = new PrintDocument();

                // The handler is attached to a new PrintDocument on every call, so each document
                // has exactly one handler.
                printDocument.PrintPage +=
                  new PrintPageEventHandler(this.PrintPageHandler);
                printDocument.DefaultPageSettings.Landscape = false;
                PrintPreviewDialog dlg = new PrintPreviewDialog();
                dlg.Document = printDocument;
                dlg.WindowState = FormWindowState.Maximized;
                dlg.PrintPreviewControl.Zoom = 1;
                dlg.ShowDialog();
            }
            catch (System.Drawing.Printing.InvalidPrinterException ipe)
            {
                string test = ipe.Message;
                MessageBox.Show("There is no printer available to use for print preview.  Please configure a printer");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error displaying data: " + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Draws one page of the selected entry, choosing the drawing routine from the combo's
        /// current value at the moment the page is rendered. MonitorStatus and Configuration have
        /// no case here and draw nothing, since ViewLog sends those types to DisplayResults
        /// instead. An exception shows a message box for that page.
        /// </summary>
        private void PrintPageHandler(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            try
            {
                int val = (int)comboBoxLogType.SelectedValue;
                LogType type = (LogType)val;
                switch (type)
                {
                    case LogType.Activate:
                        DrawActivate(ev);
                        break;

                    case LogType.Deactivate:
                        DrawDeactivate(ev);
                        break;

                    case LogType.Collect:
                        DrawCollect(ev);
                        break;

                    case LogType.SetTime:
                        DrawSetTime(ev);
                        break;

                    case LogType.FirmwareUpgrade:
                        DrawFirmwareDownload(ev);
                        break;

                    case LogType.ModemPower:
                        DrawPowerSaving(ev);
                        break;

                    // All diagnostic types share one routine; the type is passed on so DrawLogs
                    // can choose the layout for that reading.
                    case LogType.Accelerometer:
                    case LogType.AnalogInput:
                    case LogType.Flow:
                    case LogType.LongRange:
                    case LogType.Pressure:
                    case LogType.Rain:
                    case LogType.SmartBat:
                    case LogType.Ultrasonic:
                    case LogType.UpwardUltrasonic:
                    case LogType.Velocity:
                        DrawDiagnosticReading(type, ev);
                        break;

                    case LogType.Confirmation:
                        DrawConfirmation(ev);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the selected Triton configuration entry in a DisplayResults window. No units
        /// object is passed for configurations.
        /// </summary>
        private void DisplayTritonConfiguration()
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    // The cast succeeds only when the list holds Triton configuration logs;
                    // otherwise the InvalidCastException is shown as an error message.
                    TritonConfiguration tc = (TritonConfiguration)listBoxLogs.SelectedItem;
                    DisplayResults dr = new DisplayResults(location.LocationName, monType, null);
                    dr.DisplayTritonConfiguration(tc);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Error displaying configuration: " + ex.Message);
                }
            }
        }

        private void DisplayEchoConfiguration()
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    EchoConfiguration ec = (EchoConfiguration)listBoxLogs.SelectedItem;
                    DisplayResults dr = new DisplayResults(location.LocationName, monType, null);
                    dr.DisplayEchoConfiguration(ec);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Error displaying configuration: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Shows the monitor status stored in the selected log using this form's units. An entry
        /// without a YappMonitorStatus opens nothing.
        /// </summary>
        private void DisplayMonitorStatus()
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    MonitorStatusLog msl = (MonitorStatusLog)listBoxLogs.SelectedItem;
                    DisplayResults dr = new DisplayResults(location.LocationName, monType, unitsInformation);
                    if (msl.YappMonitorStatus != null)
                        dr.DisplayYappStatus(msl.YappMonitorStatus);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Error displaying monitor status: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The drawing methods below share one pattern: cast SelectedItem to the type loaded for
        /// the current log type, set page units to inches, shift the origin half an inch right and
        /// down as a margin, and hand off to the matching DrawLogs method. The transform is set
        /// again on every PrintPage call. A wrong entry type or a drawing error is caught and
        /// shown.
        /// </summary>
        private void DrawPowerSaving(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    PowerSavingLog log = (PowerSavingLog)listBoxLogs.SelectedItem;
                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);
                    drawLogs.DrawPowerSaving(ev, location.LocationName, log);
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("Error in DrawPowerSaving: " + e.Message);

                }
            }
        }

        /// <summary>
        /// The entry here is one of the Calibration objects built by LoadConfirmations.
        /// </summary>
        private void DrawConfirmation(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    Calibration c = (Calibration)listBoxLogs.SelectedItem;
                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);
                    drawLogs.DrawConfirmation(ev, c);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void DrawFirmwareDownload(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    FirmwareDownloadLog fdl = (FirmwareDownloadLog)listBoxLogs.SelectedItem;
                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);
                    // The monitor configuration is read from ConfigFile on every page, so the
                    // drawing uses the file's content at the time the page is rendered.
                    GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor mon = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(location.ConfigFile);
                    drawLogs.DrawFirmwareDownload(ev, mon, fdl);
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("Error in DrawFirmwareDownload: " + e.Message);
                }
            }
        }

        /// <summary>
        /// The selected item is one of the DiagnosticReading objects that the loader filtered by
        /// result type.
        /// </summary>
        private void DrawDiagnosticReading(LogType type, PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    DiagnosticReading dr = (DiagnosticReading)listBoxLogs.SelectedItem;
                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);
                    GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor mon = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(location.ConfigFile);
                    drawLogs.DrawDiagnosticReading(ev, type, mon, dr);
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("Error in DrawDiagnosticReading: " + e.Message);
                }
            }
        }

        private void DrawSetTime(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    SetTimeLog stl = (SetTimeLog)listBoxLogs.SelectedItem;
                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);
                    GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor mon = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(location.ConfigFile);
                    drawLogs.DrawSetTime(ev, mon, stl);
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("Error in DrawActivate: " + e.Message);
                }
            }
        }

        private void DrawDeactivate(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    DeactivateLog dl = (DeactivateLog)listBoxLogs.SelectedItem;
                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);
                    GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor mon = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(location.ConfigFile);
                    drawLogs.DrawDeactivate(ev, mon, dl);
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("Error in DrawActivate: " + e.Message);
                }
            }
        }

        /// <summary>
        /// currentPage is passed by ref so DrawLogs can advance it as pages are produced; the next
        /// PrintPage call then continues from where the last page stopped.
        /// </summary>
        private void DrawActivate(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    ActivateLog al = (ActivateLog)listBoxLogs.SelectedItem;
                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);
                    GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor mon = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(location.ConfigFile);
                    drawLogs.DrawActivate(ev, mon, ref currentPage, al);
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("Error in DrawActivate: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Like DrawActivate, collect logs can span pages, and currentPage carries the position
        /// between PrintPage events.
        /// </summary>
        private void DrawCollect(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    CollectLog cl = (CollectLog)listBoxLogs.SelectedItem;
                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);
                    GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor mon = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(location.ConfigFile);
                    drawLogs.DrawCollect(ev, mon, ref currentPage, cl);
                }
                catch (System.Exception e)
                {
                    MessageBox.Show("Error in DrawCollectLog: " + e.Message);
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, and with it the tooltip created on it, before the base
        /// form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonView = new System.Windows.Forms.Button();
            this.groupBoxLogs = new System.Windows.Forms.GroupBox();
            this.listBoxLogs = new System.Windows.Forms.ListBox();
            this.comboBoxLogType = new System.Windows.Forms.ComboBox();
            this.labelLogType = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxLogs.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(148, 332);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(72, 24);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "&Close";
            // 
            // buttonView
            // 
            this.buttonView.Location = new System.Drawing.Point(36, 332);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(72, 24);
            this.buttonView.TabIndex = 7;
            this.buttonView.Text = "&View";
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // groupBoxLogs
            // 
            this.groupBoxLogs.Controls.Add(this.listBoxLogs);
            this.groupBoxLogs.Location = new System.Drawing.Point(12, 44);
            this.groupBoxLogs.Name = "groupBoxLogs";
            this.groupBoxLogs.Size = new System.Drawing.Size(240, 280);
            this.groupBoxLogs.TabIndex = 6;
            this.groupBoxLogs.TabStop = false;
            this.groupBoxLogs.Text = "Logs";
            // 
            // listBoxLogs
            // 
            this.listBoxLogs.Location = new System.Drawing.Point(8, 16);
            this.listBoxLogs.Name = "listBoxLogs";
            this.listBoxLogs.Size = new System.Drawing.Size(224, 251);
            this.listBoxLogs.TabIndex = 0;
            // 
            // comboBoxLogType
            // 
            this.comboBoxLogType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogType.Location = new System.Drawing.Point(76, 12);
            this.comboBoxLogType.Name = "comboBoxLogType";
            this.comboBoxLogType.Size = new System.Drawing.Size(168, 21);
            this.comboBoxLogType.TabIndex = 5;
            // 
            // labelLogType
            // 
            this.labelLogType.Location = new System.Drawing.Point(12, 12);
            this.labelLogType.Name = "labelLogType";
            this.labelLogType.Size = new System.Drawing.Size(56, 16);
            this.labelLogType.TabIndex = 4;
            this.labelLogType.Text = "Log Type";
            // 
            // FormLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 368);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonView);
            this.Controls.Add(this.groupBoxLogs);
            this.Controls.Add(this.comboBoxLogType);
            this.Controls.Add(this.labelLogType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogs";
            this.Text = "FormLogs";
            this.Load += new System.EventHandler(this.FormLogs_Load);
            this.groupBoxLogs.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
