/*
 * Lets a user pick a log type for one location, loads the matching logs from the folder holding
 * the location's LIF file, and lists them by date for viewing or printing. Changing the selected
 * type rebuilds the list through one of three paths: communication logs are read directly by
 * request type, diagnostic logs are read from the shared diagnostic combo file and filtered by
 * result class, and confirmation logs are parsed from confirm.csv. The View button sends
 * configuration and monitor status logs to a DisplayResults window and every other type to a print
 * preview. The preview's page handler switches on the type again and hands drawing to DrawLogs.
 * Both steps read the combo's current value and the list's selected item at the moment they run,
 * and currentPage is reset before each view so multi-page drawers start from zero.
 */
#region Using Directives

using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;

using GARVOVAN.Profile.Utilities.Core;
using ComboBoxHelper = GARVOVAN.Profile.Utilities.Core.ComboBoxHelper;
using GARVOVAN.Profile.Utilities.Logs;
using CommunicationLogs = GARVOVAN.Profile.Utilities.Logs.CommunicationLogs;
using GARVOVAN.FileIO;
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    using Logs = GARVOVAN.Profile.Utilities.Logs.Logs;

    /// <summary>
    /// Represents the form for viewing and printing the logs of a location
    /// </summary>
    public class FormLogs : System.Windows.Forms.Form
    {
        #region Private Members

        /// <summary>
        /// Draws each log kind onto print pages; it is built once in the public constructor with
        /// the monitor type and units, so every page drawn by this form shares them.
        /// </summary>
        private DrawLogs drawLogs;

        /// <summary>
        /// Decides between the Echo-style and the other configuration log, both when the list is
        /// loaded and when a configuration is viewed.
        /// </summary>
        private MonitorType monType;
        /// <summary>
        /// Supplies the window title, the LIF file path whose directory holds every log file read
        /// here, and the location name passed to drawing and display code.
        /// </summary>
        private Location location;

        /// <summary>
        /// Never null once the public constructor has run; passed to DrawLogs and to the monitor
        /// status display.
        /// </summary>
        private UnitsInformation unitsInformation;

        /// <summary>
        /// Page counter handed by ref to the activate and collect drawers so they can continue
        /// across successive PrintPage calls; ViewLog and PrintPreview set it back to 0.
        /// </summary>
        private int currentPage;
        #endregion

        #region Private Controls
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonView;
        private System.Windows.Forms.GroupBox groupBoxLogs;
        private System.Windows.Forms.ListBox listBoxLogs;
        private System.Windows.Forms.ComboBox comboBoxLogType;
        private System.Windows.Forms.Label labelLogType;
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
  
        /// <summary>
        /// The constructor callers use: it stores the location and monitor type, replaces null
        /// units with a default UnitsInformation so later code need not check, and builds the
        /// drawer before the controls; the combo is filled later, in the Load handler.
        /// </summary>
        public FormLogs(Location loc, MonitorType type, UnitsInformation units)
        {
            location = loc;
            monType = type;
            unitsInformation = units;

            if (unitsInformation == null)
            {
                unitsInformation = new UnitsInformation();
            }

            drawLogs = new DrawLogs(monType, unitsInformation);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Builds only the controls; location, monitor type and drawLogs stay unset, so the Load
        /// handler and the drawing paths depend on the public constructor having been used.
        /// </summary>
        private FormLogs()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Sets the title, fills the log type combo from the LogType enum, then attaches the
        /// selection handler and calls it once so the list shows logs for the initially selected
        /// type.
        /// </summary>
        private void FormLogs_Load(object sender, System.EventArgs e)
        {
            this.Text = string.Format("{0} - Logs", location.LocationName);

            // The name and value arrays come back in the same order, so index i in one matches
            // index i in the other.
            string []names = Enum.GetNames(typeof(LogType));
            Array logtTypeValues = Enum.GetValues(typeof(LogType));

            // Built up as "name,value" pairs joined by semicolons, such as "<name0>,0;<name1>,1"
            // for two entries; starting from null is harmless because string concatenation treats
            // null as empty.
            string enumList = null;
            for (int i = 0; i < names.Length; i++)
            {
                // The separator goes before every pair except the first, so the string has no
                // leading or trailing semicolon.
                if (i > 0)
                {
                    enumList += ";";
                }

                // The value half is the enum's integer, which the selection handler and ViewLog
                // later cast back with (int) and then to LogType.
                enumList += string.Format("{0},{1}", ComboBoxHelper.FormatEnumType(names[i]), (int)logtTypeValues.GetValue(i));
            }

            // These pairs are what ties each combo entry to its log type for the rest of the form.
            ComboBoxHelper.LoadComboBoxPairs(comboBoxLogType, enumList);

            // Attached only after the combo is filled, so filling it does not run the handler; the
            // direct call with null arguments then loads the list for the current selection.
            comboBoxLogType.SelectedValueChanged += new EventHandler(comboBoxLogType_SelectedValueChanged);
            comboBoxLogType_SelectedValueChanged(null, null);

            //Load the tool tips
            LoadToolTips();
        }

        #region Private Methods

        /// <summary>
        /// Fetches three tooltip strings by key from the QStart resource set in this form's
        /// assembly and attaches them to the type combo, the log list and the View button.
        /// </summary>
        void LoadToolTips()
        {
            // Create a ResourceManager to retrieve the tooltip text
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("GARVOVAN.Profile.Utilities.QStart.Properties.Resources", this.GetType().Assembly);

            this.toolTip.SetToolTip(this.comboBoxLogType, resourceManager.GetString("strLogsType"));
            this.toolTip.SetToolTip(this.listBoxLogs, resourceManager.GetString("strLogsList"));
            this.toolTip.SetToolTip(this.buttonView, resourceManager.GetString("strLogsView"));
        }

        /// <summary>
        /// Rebuilds the log list for the selected type: communication types only choose a request
        /// type, diagnostic types read and filter the shared diagnostic file, and Confirmation
        /// parses the CSV; the chosen logs are then shown in reverse sort order.
        /// </summary>
        private void comboBoxLogType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // DataSource is cleared first because a ListBox's Items collection cannot be modified
            // while it is bound to a data source.
            listBoxLogs.DataSource = null;
            listBoxLogs.Items.Clear();

            try
            {
                // With nothing selected the list simply stays empty.
                if (comboBoxLogType.SelectedValue != null)
                {
                    int type = (int)comboBoxLogType.SelectedValue;

                    DiagnosticReadings reading = null;
                    LogType logType = (LogType)type;

                    // No case assigns CommHistory, so it acts as a marker meaning no request type
                    // was chosen; the check after the switch relies on that.
                    CommunicationLogs requestType = CommunicationLogs.CommHistory;

                    Logs logs = null;

                    // Every log file read here lives in the same directory as the location's LIF
                    // file.
                    string lifDir = Path.GetDirectoryName(location.LifFile);

                    switch (logType)
                    {
                        case LogType.Activate:
                            requestType = CommunicationLogs.Activate;
                            break;
                        case LogType.Deactivate:
                            requestType = CommunicationLogs.Deactivate;
                            break;
                        case LogType.Collect:
                            requestType = CommunicationLogs.Collect;
                            break;
                        case LogType.FirmwareUpgrade:
                            requestType = CommunicationLogs.FirmwareDownload;
                            break;
                        case LogType.MonitorStatus:
                            requestType = CommunicationLogs.MonitorStatus;
                            break;
                        case LogType.SetTime:
                            requestType = CommunicationLogs.SetTime;
                            break;
                        case LogType.ModemPower:
                            requestType = CommunicationLogs.ModemPower;
                            break;
                        case LogType.Configuration:
                            // Echo and RainAlertIII share the Echo configuration log; ViewLog
                            // makes the same test to pick the matching display, so the two checks
                            // have to agree.
                            if (monType == MonitorType.Echo || monType == MonitorType.RainAlertIII)
                            {
                                requestType = CommunicationLogs.EchoConfiguration;
                            }
                            else
                            {
                                requestType = CommunicationLogs.Configuration;
                            }
                            break;
                        // Each diagnostic case re-reads the whole DepthDiagnosticCombo file and
                        // keeps only the readings whose Results object is the class for that type;
                        // logs starts empty, so a type with no matches gives an empty list rather
                        // than skipping display.
                        case LogType.UpwardUltrasonic:
                            logs = new Logs();
                            // The cast assumes this request type returns a DiagnosticReadings
                            // collection; a null result leaves logs empty.
                            reading = (DiagnosticReadings)ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DepthDiagnosticCombo, lifDir);

                            if (reading != null)
                            {
                                foreach (DiagnosticReading log in reading)
                                {
                                    if (log.Results is ComboUpwardUltrasonicResults)
                                    {
                                        logs.Add(log);
                                    }
                                }
                            }
                            break;
                        // SmartBat entries include both SmartBatX6Results and
                        // ComboUltrasonicResults readings.
                        case LogType.SmartBat:
                            logs = new Logs();
                            reading = (DiagnosticReadings)ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DepthDiagnosticCombo, lifDir);

                            if (reading != null)
                            {
                                foreach (DiagnosticReading log in reading)
                                {
                                    if (log.Results is SmartBatX6Results)
                                    {
                                        logs.Add(log);
                                    }
                                    else if (log.Results is ComboUltrasonicResults)
                                    {
                                        logs.Add(log);
                                    }
                                }
                            }
                            break;
                        case LogType.Ultrasonic:
                            logs = new Logs();
                            reading = (DiagnosticReadings)ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DepthDiagnosticCombo, lifDir);

                            if (reading != null)
                            {
                                foreach (DiagnosticReading log in reading)
                                {
                                    if (log.Results is Ultrasonic5kResults)
                                    {
                                        logs.Add(log);
                                    }
                                }
                            }
                            break;
                        case LogType.Rain:
                            logs = new Logs();
                            reading = (DiagnosticReadings)ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DepthDiagnosticCombo, lifDir);

                            if (reading != null)
                            {
                                foreach (DiagnosticReading log in reading)
                                {
                                    if (log.Results is RainResults)
                                    {
                                        logs.Add(log);
                                    }
                                }
                            }
                            break;
                        case LogType.Flow:
                            logs = new Logs();
                            reading = (DiagnosticReadings)ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DepthDiagnosticCombo, lifDir);

                            if (reading != null)
                            {
                                foreach (DiagnosticReading log in reading)
                                {
                                    if (log.Results is FlowResults)
                                    {
                                        logs.Add(log);
                                    }
                                }
                            }
                            break;
                        case LogType.Velocity:
                            logs = new Logs();
                            reading = (DiagnosticReadings)ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DepthDiagnosticCombo, lifDir);

                            if (reading != null)
                            {
                                foreach (DiagnosticReading log in reading)
                                {
                                    if (log.Results is VelocityResults)
                                    {
                                        logs.Add(log);
                                    }
                                }
                            }
                            break;
                        case LogType.Pressure:
                            logs = new Logs();
                            reading = (DiagnosticReadings)ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DepthDiagnosticCombo, lifDir);

                            if (reading != null)
                            {
                                foreach (DiagnosticReading log in reading)
                                {
                                    if (log.Results is PressureResults)
                                    {
                                        logs.Add(log);
                                    }
                                }
                            }
                            break;
                        // Long range entries accept either the standard or the Echo long range
                        // result class.
                        case LogType.LongRange:
                            logs = new Logs();
                            reading = (DiagnosticReadings)ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DepthDiagnosticCombo, lifDir);

                            if (reading != null)
                            {
                                foreach (DiagnosticReading log in reading)
                                {
                                    if (log.Results is LongRangeDepthResults || log.Results is EchoLongRangeDepthResults)
                                    {
                                        logs.Add(log);
                                    }
                                }
                            }
                            break;
                        case LogType.Accelerometer:
                            logs = new Logs();
                            reading = (DiagnosticReadings)ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DepthDiagnosticCombo, lifDir);

                            if (reading != null)
                            {
                                foreach (DiagnosticReading log in reading)
                                {
                                    if (log.Results is EchoAccelerometerResults)
                                    {
                                        logs.Add(log);
                                    }
                                }
                            }
                            break;
                        case LogType.AnalogInput:
                            logs = new Logs();
                            reading = (DiagnosticReadings)ReadLogs.ReadAllXmlLogsFile(CommunicationLogs.DepthDiagnosticCombo, lifDir);

                            if (reading != null)
                            {
                                foreach (DiagnosticReading log in reading)
                                {
                                    if (log.Results is AnalogInputResults)
                                    {
                                        logs.Add(log);
                                    }
                                }
                            }
                            break;
                        // Returns null when confirm.csv is missing or has no data rows;
                        // requestType is still CommHistory, so no fallback read follows.
                        case LogType.Confirmation:
                            logs = LoadConfirmations();
                            break;
                        // Any type not handled above leaves the already-cleared list empty and
                        // skips the sort and bind steps.
                        default:
                            return;
                    }

                    // Reached with logs null only for the communication types, and for
                    // Confirmation when there was nothing to load; only the former have a request
                    // type, so only they read a log file here.
                    if (logs == null && requestType != CommunicationLogs.CommHistory)
                    {
                        logs = ReadLogs.ReadAllXmlLogsFile(requestType, lifDir);
                    }

                    if (logs != null)
                    {
                        // Sort followed by Reverse puts the last item in sort order at the top of
                        // the list.
                        logs.Sort();
                        logs.Reverse();
                        listBoxLogs.DataSource = logs;
                        // Each entry is shown by its DateTimeValue property rather than by
                        // ToString.
                        listBoxLogs.DisplayMember = "DateTimeValue";
                    }
                }
            }
            catch(Exception err)
            {
                // Any read, cast or parse failure lands here; the list stays as cleared at the
                // top.
                MessageBox.Show("Error retrieving logs: " + err.Message);
            }
        }

        /// <summary>
        /// Parses confirm.csv beside the LIF file into Calibration entries. The third line gives
        /// the date format and the units, and every later line is one confirmation. Returns null
        /// when the file is missing or has only header lines.
        /// </summary>
        private Logs LoadConfirmations()
        {
            Logs logs = null;

            string lifDir = Path.GetDirectoryName(location.LifFile);
            string confirmPath = string.Format("{0}\\confirm.csv", lifDir);
            if (File.Exists(confirmPath))
            {
                using (StreamReader sr = new StreamReader(confirmPath))
                {

                string source;

                //skip the first 2 lines, the third holds the date format and units
                source = sr.ReadLine();
                source = sr.ReadLine();
                source = sr.ReadLine();

                // In the header row, column 0 is the date format, column 2 names the depth unit
                // and column 4 the velocity unit.
                string[] split = source.Split(new Char[] { ',' });
                string dateTimeStr = split[0];
                // Every depth and velocity value below is divided by these factors; for example,
                // with a factor of 12, a CSV value of 24 is stored as 2.
                float depthConv = UnitsInformation.GetFactor(split[2]);
                float velConv = UnitsInformation.GetFactor(split[4]);

                while ((source = sr.ReadLine()) != null)
                {
                    // Created only on the first data row, so a file with just header lines returns
                    // null.
                    if (logs == null)
                    {
                        logs = new Logs();
                    }
                    Calibration calib = new Calibration();
                    calib.LocationName = location.LocationName;

                    // Data row columns: 0 date, 1 monitoring point label, 2 depth of flow, 3 its
                    // accuracy, 4 field velocity, 5 ultrasonic depth, 6 pressure depth, 7 monitor
                    // velocity, 8 initials, 9 comment, 10 air depth type, 11 air depth.
                    split = source.Split(new Char[] { ',' });

                    string dateTimeVal = split[0];

                    System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;

                    // The date must match the header's format exactly; one row that does not
                    // throws FormatException, which aborts the whole load.
                    DateTime dateTime = System.DateTime.ParseExact(dateTimeVal, dateTimeStr, provider);
                    
                    calib.DateTimeValue = dateTime;

                    // These start values are overwritten by the out parameters on the next call.
                    bool hasUltra = true;
                    bool hasPressure = true;
                    bool hasVel = true;
                    float pipeHeight = 0.0f;

                    string monPt = split[1];
                    // Works out from the label which sensor readings the row carries and the pipe
                    // height to store on the field measurement.
                    GetConfirmationMonPtInfo(monPt, out hasUltra, out hasPressure, out hasVel, out pipeHeight);

                    FieldMeasurement field = new FieldMeasurement();
                    field.DateTimeValue = dateTime;
                    field.PipeHeight = pipeHeight;
                    // Convert.ToSingle parses with the invariant culture, like the date above.
                    field.Velocity1 = Convert.ToSingle(split[4], provider) / velConv;

                    // Tested in the order Crown, Manhole, Bat by substring, so the first match
                    // wins; a value matching none leaves AirDOFType at whatever the new
                    // FieldMeasurement starts with.
                    string airDofType = split[10];
                    if (airDofType.Contains("Crown"))
                    {
                        field.AirDOFType = 1;
                    }
                    else if (airDofType.Contains("Manhole"))
                    {
                        field.AirDOFType = 2;
                    }
                    else if (airDofType.Contains("Bat"))
                    {
                        field.AirDOFType = 0;
                    }

                    field.DOF = Convert.ToSingle(split[2], provider) / depthConv;
                    field.DOFAccuracy = Convert.ToSingle(split[3], provider) / depthConv;
                    // There is no separate column for air depth accuracy, so the depth of flow
                    // accuracy is reused.
                    field.AirDOFAccuracy = field.DOFAccuracy;
                    field.AirDOF = Convert.ToSingle(split[11], provider) / depthConv;
                    field.Initials = split[8];
                    field.VelocityMeter1 = monPt;

                    Comment comment = new Comment();
                    comment.Text = split[9];

                    calib.Comment = comment;

                    calib.FieldMeasurementInitial = field;

                    MonitorMeasurement dm = new MonitorMeasurement();

                    UltrasonicResults ur = new UltrasonicResults();

                    // Columns 5, 6 and 7 are parsed only for sensors the point has; an absent
                    // sensor is recorded as float.MinValue and its column is not read.
                    if (hasUltra)
                    {
                        ur.AverageDepth = Convert.ToSingle(split[5], provider) / depthConv;
                    }
                    else
                    {
                        ur.AverageDepth = float.MinValue;
                    }

                    PressureResults pr = new PressureResults();

                    if (hasPressure)
                    {
                        pr.AdjustedDepth = Convert.ToSingle(split[6], provider) / depthConv;
                    }
                    else
                    {
                        pr.AdjustedDepth = float.MinValue;
                    }

                    VelocityResults vr = new VelocityResults();

                    if (hasVel)
                    {
                        vr.Velocity = Convert.ToSingle(split[7], provider) / velConv;
                    }
                    else
                    {
                        vr.Velocity = float.MinValue;
                    }

                    dm.UltrasonicResults = ur;
                    dm.PressureResults = pr;
                    dm.VelocityResults = vr;

                    calib.MonitorMeasurement = dm;
                    
                    // Each data row adds exactly one Calibration to the list.
                    logs.Add(calib);
                }
                }
            }

            return logs;
        }

        /// <summary>
        /// Reads the location's LIF file and decides from a confirmation label which sensors apply
        /// and what the pipe height is. A label starting with "MP" encodes the point number and
        /// sensor letters; any other label is treated as a device name and looked up in the LIF.
        /// The LIF is opened and released once per call, so once per CSV row.
        /// </summary>
        private void GetConfirmationMonPtInfo(string sensor, out bool hasUltra, out bool hasPressure, out bool hasVel, out float pipeHeight)
        {
            hasUltra = true;
            hasPressure = true;
            hasVel = true;
            pipeHeight = 0.0f;

            Int16 monPt = 0;

            Lif lif = new Lif();
            lif.Read(location.LifFile);

            if (sensor.StartsWith("MP"))
            {
                // The single character at index 2 is a 1-based point number; for "MP2UV" the point
                // becomes 1 and the letters "UV" leave hasUltra and hasVel true and hasPressure
                // false.
                monPt = (Int16)(Convert.ToInt32(sensor.Substring(2, 1)) - 1);
                string type = sensor.Substring(3);

                if (!type.Contains("U"))
                {
                    hasUltra = false;
                }
                if (!type.Contains("P"))
                {
                    hasPressure = false;
                }
                if (!type.Contains("V"))
                {
                    hasVel = false;
                }
            }
            else
            {
                // Smart Depth and Long Range devices carry only ultrasonic depth, and Surface
                // Combo has no pressure; any other name keeps all three readings.
                if (sensor.Contains("Smart Depth") || sensor.Contains("Long Range"))
                {
                    hasPressure = false;
                    hasVel = false;
                }
                else if (sensor.Contains("Surface Combo"))
                {
                    hasPressure = false;
                }

                // If no device name matches, monPt stays 0.
                Array devices = (Array)lif.Devices;

                if (devices != null)
                {
                    foreach (Device dev in devices)
                    {
                        if (dev.Name == sensor)
                        {
                            monPt = dev.MonitoringPoint;

                            if (sensor.Contains("Long Range") && dev.Description != null)
                            {
                                // For a Long Range device, the description is cast to
                                // Device8kSurcharge and its manhole depth becomes the pipe height.
                                Device8kSurcharge desc = (Device8kSurcharge)dev.Description;
                                pipeHeight = desc.ManholeDepth;
                            }

                            break;
                        }
                    }
                }
            }

            // A zero here covers both the case where no manhole depth was found and the case where
            // it was itself zero; either way the pipe height comes from the LIF for the point.
            if (pipeHeight == 0)
            {
                pipeHeight = LifHelper.GetPipeHeight(lif, monPt);
            }
            lif.ReleaseLif();
        }
        private void buttonView_Click(object sender, System.EventArgs e)
        {
            ViewLog();
        }

        /// <summary>
        /// Resets the page counter and shows the selected log: configuration and monitor status
        /// open a DisplayResults window, and every other type opens a print preview. Nothing
        /// happens without a selected item.
        /// </summary>
        private void ViewLog()
        {
            Cursor.Current = Cursors.WaitCursor;
            currentPage = 0;

            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    // The combo is read again here; this matches the listed logs because the list
                    // is rebuilt on every selection change.
                    LogType pmType = (LogType)((int)comboBoxLogType.SelectedValue);

                    if (pmType == LogType.Configuration)
                    {
                        if (monType == MonitorType.Echo || monType == MonitorType.RainAlertIII)
                        {
                            DisplayEchoConfiguration();
                        }
                        else
                        {
                            DisplayTritonConfiguration();
                        }
                    }
                    else if (pmType == LogType.MonitorStatus)
                    {
                        DisplayMonitorStatus();
                    }
                    else
                    {
                        PrintPreview();
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "PrintPreview");
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Creates a new PrintDocument wired to PrintPageHandler in portrait and shows it in a
        /// modal, maximized preview at 100% zoom; the preview calls the handler once for each page
        /// it renders.
        /// </summary>
        internal void PrintPreview()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Also reset here because this method is internal and may be called without going
            // through ViewLog.
            currentPage = 0;

            try
            {
                PrintDocument doc = new PrintDocument();
                doc.PrintPage += new PrintPageEventHandler(this.PrintPageHandler);
                doc.DefaultPageSettings.Landscape = false;

                PrintPreviewDialog printPreviewDlg = new PrintPreviewDialog();
                printPreviewDlg.Document = doc;
                printPreviewDlg.WindowState = FormWindowState.Maximized;
                printPreviewDlg.PrintPreviewControl.Zoom = 1.0;
                printPreviewDlg.ShowDialog();
            }
            catch (InvalidPrinterException)
            {
                // InvalidPrinterException is raised when no valid printer is set up, which print
                // preview needs.
                MessageBox.Show("There is no printer available to use for print preview.  Please configure a printer");
            }
            catch (Exception err)
            {
                MessageBox.Show("Error displaying data: " + err.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs once per page and draws the selected list item for the selected log type; only the
        /// activate and collect drawers receive currentPage. Configuration and MonitorStatus have
        /// no case because ViewLog sends them to DisplayResults.
        /// </summary>
        private void PrintPageHandler(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            try
            {
                LogType pmType = (LogType)((int)comboBoxLogType.SelectedValue);

                switch (pmType)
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
                    case LogType.Accelerometer:
                        DrawDiagnosticReading(LogType.Accelerometer, ev);
                        break;
                    case LogType.AnalogInput:
                        DrawDiagnosticReading(LogType.AnalogInput, ev);
                        break;
                    case LogType.Flow:
                        DrawDiagnosticReading(LogType.Flow, ev);
                        break;
                    case LogType.LongRange:
                        DrawDiagnosticReading(LogType.LongRange, ev);
                        break;
                    case LogType.Pressure:
                        DrawDiagnosticReading(LogType.Pressure, ev);
                        break;
                    case LogType.Rain:
                        DrawDiagnosticReading(LogType.Rain, ev);
                        break;
                    case LogType.SmartBat:
                        DrawDiagnosticReading(LogType.SmartBat, ev);
                        break;
                    case LogType.Ultrasonic:
                        DrawDiagnosticReading(LogType.Ultrasonic, ev);
                        break;
                    case LogType.UpwardUltrasonic:
                        DrawDiagnosticReading(LogType.UpwardUltrasonic, ev);
                        break;
                    case LogType.Velocity:
                        DrawDiagnosticReading(LogType.Velocity, ev);
                        break;
                    case LogType.Confirmation:
                        DrawConfirmation(ev);
                        break;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Casts the selected item to TritonConfiguration and shows it through DisplayResults,
        /// passing no units.
        /// </summary>
        private void DisplayTritonConfiguration()
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    TritonConfiguration config = (TritonConfiguration)listBoxLogs.SelectedItem;
                    DisplayResults disResults = new DisplayResults(location.LocationName, monType, null);
                    disResults.DisplayTritonConfiguration(config);
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error displaying configuration: " + err.Message);
                }
            }
        }

        /// <summary>
        /// Same as the Triton path but for the Echo configuration log loaded for Echo and
        /// RainAlertIII monitors.
        /// </summary>
        private void DisplayEchoConfiguration()
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    EchoConfiguration config = (EchoConfiguration)listBoxLogs.SelectedItem;
                    DisplayResults disResults = new DisplayResults(location.LocationName, monType, null);
                    disResults.DisplayEchoConfiguration(config);
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error displaying configuration: " + err.Message);
                }
            }
        }

        /// <summary>
        /// Shows the Yapp status when the log carries one and otherwise passes the whole log to the
        /// AccuYapp display, using this form's units.
        /// </summary>
        private void DisplayMonitorStatus()
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    MonitorStatusLog status = (MonitorStatusLog)listBoxLogs.SelectedItem;
                    DisplayResults disResults = new DisplayResults(location.LocationName, monType, unitsInformation);

                    if (status.YappMonitorStatus != null)
                    {
                        disResults.DisplayYappStatus(status.YappMonitorStatus);
                    }
                    else
                    {
                        disResults.DisplayAccuYappStatus(status);
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error displaying monitor status: " + err.Message);
                }
            }
        }
        /// <summary>
        /// Like the other drawers, it works in inches and offsets the page origin by half an inch
        /// on both axes before DrawLogs draws; this one needs only the location name, not the LIF.
        /// </summary>
        private void DrawPowerSaving(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    PowerSavingLog powerSaving = (PowerSavingLog)listBoxLogs.SelectedItem;

                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);

                    drawLogs.DrawPowerSaving(ev, location.LocationName, powerSaving);
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error in DrawPowerSaving: " + err.Message);
                }
            }
        }

        /// <summary>
        /// Draws a Calibration built by LoadConfirmations; no LIF is read for this type.
        /// </summary>
        private void DrawConfirmation(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                try
                {
                    Calibration calib = (Calibration)listBoxLogs.SelectedItem;

                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);

                    drawLogs.DrawConfirmation(ev, calib);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// Reads the LIF again for every page drawn and releases it in finally, including when
        /// drawing throws.
        /// </summary>
        private void DrawFirmwareDownload(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                Lif lif = null;
                try
                {
                    FirmwareDownloadLog firm = (FirmwareDownloadLog)listBoxLogs.SelectedItem;

                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);

                    lif = new Lif();
                    lif.Read(location.LifFile);

                    drawLogs.DrawFirmwareDownload(ev, lif, firm);
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error in DrawFirmwareDownload: " + err.Message);
                }
                finally
                {
                    if (lif != null)
                    {
                        lif.ReleaseLif();
                    }
                }
            }
        }

        /// <summary>
        /// The diagnostic types share this drawer; the type tells DrawLogs which result layout to
        /// use for the selected reading.
        /// </summary>
        private void DrawDiagnosticReading(LogType type, PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                Lif lif = null;
                try
                {
                    DiagnosticReading diag = (DiagnosticReading)listBoxLogs.SelectedItem;

                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);

                    lif = new Lif();
                    lif.Read(location.LifFile);

                    drawLogs.DrawDiagnosticReading(ev, type, lif, diag);
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error in DrawDiagnosticReading: " + err.Message);
                }
                finally
                {
                    if (lif != null)
                    {
                        lif.ReleaseLif();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the LIF, draws the set time log and releases the LIF in finally.
        /// </summary>
        private void DrawSetTime(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                Lif lif = null;

                try
                {
                    SetTimeLog settime = (SetTimeLog)listBoxLogs.SelectedItem;

                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);

                    lif = new Lif();
                    lif.Read(location.LifFile);

                    drawLogs.DrawSetTime(ev, lif, settime);
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error in DrawActivate: " + err.Message);
                }
                finally
                {
                    if (lif != null)
                    {
                        lif.ReleaseLif();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the set time drawer, for a deactivate log.
        /// </summary>
        private void DrawDeactivate(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                Lif lif = null;

                try
                {
                    DeactivateLog act = (DeactivateLog)listBoxLogs.SelectedItem;

                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);

                    lif = new Lif();
                    lif.Read(location.LifFile);

                    drawLogs.DrawDeactivate(ev, lif, act);
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error in DrawActivate: " + err.Message);
                }
                finally
                {
                    if (lif != null)
                    {
                        lif.ReleaseLif();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the set time drawer, for an activate log.
        /// </summary>
        private void DrawActivate(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                Lif lif = null;

                try
                {
                    ActivateLog act = (ActivateLog)listBoxLogs.SelectedItem;

                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);

                    lif = new Lif();
                    lif.Read(location.LifFile);

                    // currentPage is passed by ref so DrawLogs can move it forward and the next
                    // PrintPage call continues from there.
                    drawLogs.DrawActivate(ev, lif, ref currentPage, act);
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error in DrawActivate: " + err.Message);
                }
                finally
                {
                    if (lif != null)
                    {
                        lif.ReleaseLif();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the activate drawer, for a collect log.
        /// </summary>
        private void DrawCollect(PrintPageEventArgs ev)
        {
            if (listBoxLogs.SelectedItem != null)
            {
                Lif lif = null;

                try
                {
                    CollectLog collect = (CollectLog)listBoxLogs.SelectedItem;

                    ev.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
                    ev.Graphics.TranslateTransform(0.5f, 0.5f);

                    lif = new Lif();
                    lif.Read(location.LifFile);

                    // currentPage is shared by ref here too, so a collect log can run over several
                    // pages.
                    drawLogs.DrawCollect(ev, lif, ref currentPage, collect);
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error in DrawCollectLog: " + err.Message);
                }
                finally
                {
                    if (lif != null)
                    {
                        lif.ReleaseLif();
                    }
                }
            }
        }

        #endregion

        #region Visual Studio generated methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components, such as the tooltip in the components container, are released
            // only on an explicit dispose, not from a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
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
