/*
 * Main application window for configuring and operating field monitors: Main starts the message
 * loop with this form, and its Load handler shows a splash screen while it loads resources,
 * settings and tool tips. Each button handler forwards to a single operation method, such as
 * connecting, activating, uploading, collecting or archiving. The Connect and Activate buttons
 * keep their state only in their localized captions, so handlers compare captions against strings
 * from resourceManager. resourceManager, settings and monConfig are shared by nearly every
 * handler, and resourceManager must be loaded before any caption comparison runs. Closing is
 * routed through CheckForSave, which can veto it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class FormConfiguration : System.Windows.Forms.Form
    {
        #region Fields

        /// <summary>
        /// Win32 call that converts a long file path into its short form; the caller supplies the
        /// output buffer and its length in characters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        static extern IntPtr GetShortPathName(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpszLongPath,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] StringBuilder lpszShortPath,
        uint cchBuffer);

        /// <summary>
        /// Designer-created controls; their positions, captions and Click wiring are set in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button buttonArchive;
        private System.Windows.Forms.Button buttonTest;
        private System.Windows.Forms.ToolStripStatusLabel toolStripVoltage;
        private System.Windows.Forms.ToolStripStatusLabel toolStripSampleRate;
        private System.Windows.Forms.ToolStripStatusLabel toolStripMonitorTime;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Button buttonAdvanced;
        private System.Windows.Forms.ToolStripStatusLabel toolStripSignalStrength;

        private string applicationFolder=null;
        private string userFolder=null;

        /// <summary>
        /// Monitor-level settings editor; the New and Default buttons and LoadLocations read and
        /// replace its location list.
        /// </summary>
        private MonitorConfiguration monConfig;
        private System.Windows.Forms.Button buttonActivate;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.GroupBox groupBoxCommands;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.Button buttonDefault;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus;

        private System.Windows.Forms.Button buttonUpgrade;
        private System.Windows.Forms.Button buttonCollect;
        private System.Windows.Forms.Button buttonStatus;
        private System.Windows.Forms.Button buttonUpload;

        /// <summary>
        /// Application settings; the default location and data path read by the handlers below come
        /// from here.
        /// </summary>
        private Settings settings = new Settings();

        /// <summary>
        /// Null until LoadResourceManager runs in the Load handler, so any GetString call made
        /// before that point dereferences null.
        /// </summary>
        private ResourceManager resourceManager=null;

        /// <summary>
        /// Progress counters for block transfers; abort is set to request that a running transfer
        /// stop.
        /// </summary>
        private int totalBlocks = 0;
        private int currentBlock = 0;
        private bool abort = false;

        /// <summary>
        /// Starts empty and is never replaced by the handlers shown, so it is never null.
        /// </summary>
        private List<Device> seriesDevices = new List<Device>();

        /// <summary>
        /// Null when no monitor link is open.
        /// </summary>
        private Connection conn = null;

        private UnitsInformation unitsInformation = new UnitsInformation();

        private string lastLocation = null;

        /// <summary>
        /// Starts equal to the 405-pixel width InitializeComponent gives the status label, and is
        /// refreshed from the real width once loading finishes.
        /// </summary>
        private int statusWidth = 405;

        /// <summary>
        /// Starting monitor type and download modes used until other settings replace them.
        /// </summary>
        private MonitorType lastMonType = MonitorType.TritonPlus;

        private TritonDownloadType tritonDownloadType = TritonDownloadType.Raw;
        private EchoDownloadType echoDownloadType = EchoDownloadType.UserSetting;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private MonitoringPointConfiguration monPtConfig1;
        private System.Windows.Forms.TabPage tabPage2;
        private MonitoringPointConfiguration monPtConfig2;

        /// <summary>
        /// Holds bytes gathered while a connection is being established, with connectBytesReceived
        /// counting how many are valid.
        /// </summary>
        private byte[] connectBuffer = null;
        private int connectBytesReceived = 0;

        private System.Windows.Forms.Button buttonSetDefault;

        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonData;
        private System.Windows.Forms.Button buttonLogs;
        private IContainer components;
        #endregion

        #region Main Program Methods
        /// <summary>
        /// Only builds the controls; settings, resources and locations are loaded later, when the
        /// Load event fires.
        /// </summary>
        public FormConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components such as the tool tip are released only on an explicit Dispose,
            // not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates every control, places it and attaches all Click, Load and FormClosing handlers;
        /// the two monitoring-point editors get their starting device lists from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfiguration));
            this.buttonActivate = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.groupBoxCommands = new System.Windows.Forms.GroupBox();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonTest = new System.Windows.Forms.Button();
            this.buttonArchive = new System.Windows.Forms.Button();
            this.buttonData = new System.Windows.Forms.Button();
            this.buttonLogs = new System.Windows.Forms.Button();
            this.buttonUpload = new System.Windows.Forms.Button();
            this.buttonStatus = new System.Windows.Forms.Button();
            this.buttonCollect = new System.Windows.Forms.Button();
            this.buttonUpgrade = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripVoltage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSampleRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSignalStrength = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMonitorTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.monPtConfig1 = new MonitoringPointConfiguration();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.monPtConfig2 = new MonitoringPointConfiguration();
            this.buttonSetDefault = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.monConfig = new MonitorConfiguration();
            this.groupBoxCommands.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonActivate
            // 
            this.buttonActivate.Location = new System.Drawing.Point(14, 52);
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.Size = new System.Drawing.Size(69, 24);
            this.buttonActivate.TabIndex = 1;
            this.buttonActivate.Text = "Activate";
            this.buttonActivate.UseVisualStyleBackColor = true;
            this.buttonActivate.Click += new System.EventHandler(this.buttonActivate_Click);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(14, 22);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(69, 24);
            this.buttonConnect.TabIndex = 0;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // groupBoxCommands
            // 
            this.groupBoxCommands.Controls.Add(this.buttonAdvanced);
            this.groupBoxCommands.Controls.Add(this.buttonHelp);
            this.groupBoxCommands.Controls.Add(this.buttonTest);
            this.groupBoxCommands.Controls.Add(this.buttonArchive);
            this.groupBoxCommands.Controls.Add(this.buttonData);
            this.groupBoxCommands.Controls.Add(this.buttonLogs);
            this.groupBoxCommands.Controls.Add(this.buttonUpload);
            this.groupBoxCommands.Controls.Add(this.buttonStatus);
            this.groupBoxCommands.Controls.Add(this.buttonCollect);
            this.groupBoxCommands.Controls.Add(this.buttonUpgrade);
            this.groupBoxCommands.Controls.Add(this.buttonConnect);
            this.groupBoxCommands.Controls.Add(this.buttonActivate);
            this.groupBoxCommands.Location = new System.Drawing.Point(499, 9);
            this.groupBoxCommands.Name = "groupBoxCommands";
            this.groupBoxCommands.Size = new System.Drawing.Size(248, 151);
            this.groupBoxCommands.TabIndex = 2;
            this.groupBoxCommands.TabStop = false;
            this.groupBoxCommands.Text = "Functions";
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.Enabled = false;
            this.buttonAdvanced.Location = new System.Drawing.Point(164, 52);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size = new System.Drawing.Size(69, 24);
            this.buttonAdvanced.TabIndex = 9;
            this.buttonAdvanced.Text = "Advanced";
            this.buttonAdvanced.UseVisualStyleBackColor = true;
            this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(164, 82);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(69, 24);
            this.buttonHelp.TabIndex = 10;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonTest
            // 
            this.buttonTest.Location = new System.Drawing.Point(164, 112);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(69, 24);
            this.buttonTest.TabIndex = 11;
            this.buttonTest.Text = "Test";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Visible = false;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // buttonArchive
            // 
            this.buttonArchive.Location = new System.Drawing.Point(164, 22);
            this.buttonArchive.Name = "buttonArchive";
            this.buttonArchive.Size = new System.Drawing.Size(69, 24);
            this.buttonArchive.TabIndex = 8;
            this.buttonArchive.Text = "Archive";
            this.buttonArchive.UseVisualStyleBackColor = true;
            this.buttonArchive.Click += new System.EventHandler(this.buttonArchive_Click);
            // 
            // buttonData
            // 
            this.buttonData.Location = new System.Drawing.Point(89, 112);
            this.buttonData.Name = "buttonData";
            this.buttonData.Size = new System.Drawing.Size(69, 24);
            this.buttonData.TabIndex = 7;
            this.buttonData.Text = "Data";
            this.buttonData.UseVisualStyleBackColor = true;
            this.buttonData.Click += new System.EventHandler(this.buttonData_Click);
            // 
            // buttonLogs
            // 
            this.buttonLogs.Location = new System.Drawing.Point(89, 82);
            this.buttonLogs.Name = "buttonLogs";
            this.buttonLogs.Size = new System.Drawing.Size(69, 24);
            this.buttonLogs.TabIndex = 6;
            this.buttonLogs.Text = "Logs";
            this.buttonLogs.UseVisualStyleBackColor = true;
            this.buttonLogs.Click += new System.EventHandler(this.buttonLogs_Click);
            // 
            // buttonUpload
            // 
            this.buttonUpload.Location = new System.Drawing.Point(89, 22);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(69, 24);
            this.buttonUpload.TabIndex = 4;
            this.buttonUpload.Text = "Upload";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // buttonStatus
            // 
            this.buttonStatus.Location = new System.Drawing.Point(14, 112);
            this.buttonStatus.Name = "buttonStatus";
            this.buttonStatus.Size = new System.Drawing.Size(69, 24);
            this.buttonStatus.TabIndex = 3;
            this.buttonStatus.Text = "Status";
            this.buttonStatus.UseVisualStyleBackColor = true;
            this.buttonStatus.Click += new System.EventHandler(this.buttonStatus_Click);
            // 
            // buttonCollect
            // 
            this.buttonCollect.Location = new System.Drawing.Point(14, 82);
            this.buttonCollect.Name = "buttonCollect";
            this.buttonCollect.Size = new System.Drawing.Size(69, 24);
            this.buttonCollect.TabIndex = 2;
            this.buttonCollect.Text = "Collect";
            this.buttonCollect.UseVisualStyleBackColor = true;
            this.buttonCollect.Click += new System.EventHandler(this.buttonCollect_Click);
            // 
            // buttonUpgrade
            // 
            this.buttonUpgrade.Location = new System.Drawing.Point(89, 52);
            this.buttonUpgrade.Name = "buttonUpgrade";
            this.buttonUpgrade.Size = new System.Drawing.Size(69, 24);
            this.buttonUpgrade.TabIndex = 5;
            this.buttonUpgrade.Text = "Upgrade";
            this.buttonUpgrade.UseVisualStyleBackColor = true;
            this.buttonUpgrade.Click += new System.EventHandler(this.buttonUpgrade_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Location = new System.Drawing.Point(101, 462);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(64, 24);
            this.buttonSettings.TabIndex = 3;
            this.buttonSettings.Text = "Settings";
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location = new System.Drawing.Point(445, 462);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(64, 24);
            this.buttonDefault.TabIndex = 6;
            this.buttonDefault.Text = "&Default";
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSave.Location = new System.Drawing.Point(305, 462);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(64, 24);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "&Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatus,
            this.toolStripVoltage,
            this.toolStripSampleRate,
            this.toolStripSignalStrength,
            this.toolStripMonitorTime});
            this.statusStrip.Location = new System.Drawing.Point(0, 495);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(759, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 8;
            // 
            // toolStripStatus
            // 
            this.toolStripStatus.AutoSize = false;
            this.toolStripStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatus.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatus.Name = "toolStripStatus";
            this.toolStripStatus.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripStatus.Size = new System.Drawing.Size(405, 17);
            this.toolStripStatus.Text = "Ready";
            this.toolStripStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripVoltage
            // 
            this.toolStripVoltage.AutoSize = false;
            this.toolStripVoltage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripVoltage.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripVoltage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripVoltage.Name = "toolStripVoltage";
            this.toolStripVoltage.Size = new System.Drawing.Size(50, 17);
            this.toolStripVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSampleRate
            // 
            this.toolStripSampleRate.AutoSize = false;
            this.toolStripSampleRate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripSampleRate.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripSampleRate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSampleRate.Name = "toolStripSampleRate";
            this.toolStripSampleRate.Size = new System.Drawing.Size(75, 17);
            this.toolStripSampleRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSignalStrength
            // 
            this.toolStripSignalStrength.AutoSize = false;
            this.toolStripSignalStrength.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripSignalStrength.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripSignalStrength.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSignalStrength.Name = "toolStripSignalStrength";
            this.toolStripSignalStrength.Size = new System.Drawing.Size(50, 17);
            this.toolStripSignalStrength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripMonitorTime
            // 
            this.toolStripMonitorTime.AutoSize = false;
            this.toolStripMonitorTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripMonitorTime.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripMonitorTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMonitorTime.Name = "toolStripMonitorTime";
            this.toolStripMonitorTime.Size = new System.Drawing.Size(170, 17);
            this.toolStripMonitorTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(5, 197);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(757, 257);
            this.tabControl.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.monPtConfig1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(749, 231);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Monitoring Point 1";
            // 
            // monPtConfig1
            // 
            this.monPtConfig1.BackColor = System.Drawing.Color.Transparent;
            this.monPtConfig1.Breadth = 1F;
            this.monPtConfig1.Capacity = 1F;
            this.monPtConfig1.ClosestRainGauge = null;
            this.monPtConfig1.DepthSensor = 100;
            this.monPtConfig1.Description = "None";
            this.monPtConfig1.Devices = ((System.Collections.Generic.List<GARVOVAN.Profile.Utilities.XmlConfiguration.Device>)(resources.GetObject("monPtConfig1.Devices")));
            this.monPtConfig1.DrainageBasinNumber = 0;
            this.monPtConfig1.Elevation = 0F;
            this.monPtConfig1.GeneralDesc1 = null;
            this.monPtConfig1.GeneralDesc2 = null;
            this.monPtConfig1.GeneralDesc3 = null;
            this.monPtConfig1.GeneralDesc4 = null;
            this.monPtConfig1.GeneralDesc5 = null;
            this.monPtConfig1.HC = 0F;
            this.monPtConfig1.InstallationSpecificType = GARVOVAN.Profile.Utilities.Core.InstallationSpecificType.Circular;
            this.monPtConfig1.Latitude = 0D;
            this.monPtConfig1.Length = 1F;
            this.monPtConfig1.Location = new System.Drawing.Point(0, -2);
            this.monPtConfig1.Longitude = 0D;
            this.monPtConfig1.LookupTable = null;
            this.monPtConfig1.MonitoringPoint = 1;
            this.monPtConfig1.Name = "monPtConfig1";
            this.monPtConfig1.NumOfGeneralDesc = 5;
            this.monPtConfig1.PipeHeight = 36F;
            this.monPtConfig1.PipeWidth = 36F;
            this.monPtConfig1.Silt = 0F;
            this.monPtConfig1.Size = new System.Drawing.Size(738, 228);
            this.monPtConfig1.TabIndex = 0;
            this.monPtConfig1.VelocitySensor = 100;
            this.monPtConfig1.WeirHeight = 1F;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.monPtConfig2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(749, 231);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Monitoring Point 2";
            // 
            // monPtConfig2
            // 
            this.monPtConfig2.BackColor = System.Drawing.Color.Transparent;
            this.monPtConfig2.Breadth = 1F;
            this.monPtConfig2.Capacity = 1F;
            this.monPtConfig2.ClosestRainGauge = null;
            this.monPtConfig2.DepthSensor = 100;
            this.monPtConfig2.Description = "None";
            this.monPtConfig2.Devices = ((System.Collections.Generic.List<GARVOVAN.Profile.Utilities.XmlConfiguration.Device>)(resources.GetObject("monPtConfig2.Devices")));
            this.monPtConfig2.DrainageBasinNumber = 0;
            this.monPtConfig2.Elevation = 0F;
            this.monPtConfig2.GeneralDesc1 = null;
            this.monPtConfig2.GeneralDesc2 = null;
            this.monPtConfig2.GeneralDesc3 = null;
            this.monPtConfig2.GeneralDesc4 = null;
            this.monPtConfig2.GeneralDesc5 = null;
            this.monPtConfig2.HC = 0F;
            this.monPtConfig2.InstallationSpecificType = GARVOVAN.Profile.Utilities.Core.InstallationSpecificType.None;
            this.monPtConfig2.Latitude = 0D;
            this.monPtConfig2.Length = 1F;
            this.monPtConfig2.Location = new System.Drawing.Point(0, -2);
            this.monPtConfig2.Longitude = 0D;
            this.monPtConfig2.LookupTable = null;
            this.monPtConfig2.MonitoringPoint = 2;
            this.monPtConfig2.Name = "monPtConfig2";
            this.monPtConfig2.NumOfGeneralDesc = 5;
            this.monPtConfig2.PipeHeight = 36F;
            this.monPtConfig2.PipeWidth = 36F;
            this.monPtConfig2.Silt = 0F;
            this.monPtConfig2.Size = new System.Drawing.Size(743, 227);
            this.monPtConfig2.TabIndex = 0;
            this.monPtConfig2.VelocitySensor = 100;
            this.monPtConfig2.WeirHeight = 1F;
            // 
            // buttonSetDefault
            // 
            this.buttonSetDefault.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSetDefault.Location = new System.Drawing.Point(648, 462);
            this.buttonSetDefault.Name = "buttonSetDefault";
            this.buttonSetDefault.Size = new System.Drawing.Size(99, 24);
            this.buttonSetDefault.TabIndex = 7;
            this.buttonSetDefault.Text = "Set As Default";
            this.buttonSetDefault.Click += new System.EventHandler(this.buttonSetDefault_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(375, 462);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(64, 24);
            this.buttonNew.TabIndex = 5;
            this.buttonNew.Text = "&New";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(5, 460);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(90, 35);
            this.pictureBoxLogo.TabIndex = 14;
            this.pictureBoxLogo.TabStop = false;
            // 
            // monConfig
            // 
            this.monConfig.BaudRate = 115200;
            this.monConfig.CollectStart = new System.DateTime(2011, 3, 18, 0, 0, 0, 0);
            this.monConfig.Connect = GARVOVAN.Profile.Utilities.Core.ConnectionType.Direct;
            this.monConfig.FastRate = 300;
            this.monConfig.LinkPath = "";
            this.monConfig.Location = new System.Drawing.Point(0, 0);
            this.monConfig.LocationName = "";
            this.monConfig.ManholeDepth = 0F;
            this.monConfig.ManualEnd = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.monConfig.ManualStart = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.monConfig.ModbusID = 0;
            this.monConfig.ModbusResponseDelay = 10;
            this.monConfig.Name = "monConfig";
            this.monConfig.SampleRate = 300;
            this.monConfig.SamplerRate = 300;
            this.monConfig.SelectedLocation = null;
            this.monConfig.SerialNumber = 1;
            this.monConfig.Series = 10;
            this.monConfig.Size = new System.Drawing.Size(504, 197);
            this.monConfig.TabIndex = 0;
            this.monConfig.VariableRate = 300;
            // 
            // FormConfiguration
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(759, 517);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonSetDefault);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonSettings);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBoxCommands);
            this.Controls.Add(this.monConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GARVOVAN Qstart XML";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConfiguration_FormClosing);
            this.Load += new System.EventHandler(this.FormConfiguration_Load);
            this.groupBoxCommands.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text rendering default must be set before the first form is
            // created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until this form closes, so the form's lifetime is the application's
            // lifetime.
            Application.Run(new FormConfiguration());
        }
        #endregion

        #region Control Events
        private void buttonAdvanced_Click(object sender, System.EventArgs e)
        {
            AdvancedFunctions();
        }
        private void buttonUpgrade_Click(object sender, System.EventArgs e)
        {
            UpgradeFirmware();
        }
        private void buttonActivate_Click(object sender, System.EventArgs e)
        {
            // The Activate button doubles as a toggle: its caption is compared case-insensitively
            // with the localized "activate" string, and any other caption means the monitor is
            // active and the click deactivates it.
            string strActivate = resourceManager.GetString("strActivate");
            // The third argument, true, makes the comparison ignore case, so "ACTIVATE" and
            // "Activate" both count as a match.
            if (String.Compare(buttonActivate.Text, strActivate,true)==0)
            {
                this.ActivateMonitor();
            }
            else
            {
                DeactivateMonitor();
            }
        }
        private void buttonDefault_Click(object sender, System.EventArgs e)
        {
            // Loads the default location in Default mode, unlike the New button, which loads the
            // same location in New mode after a save check.
            LoadLocationInfo(monConfig.GetLocation(settings.DefaultLocation), LocationMode.Default);
        }
        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Any exception from the save is shown in a message box rather than ending the
                // application.
                UpdateLocation();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void FormConfiguration_Load(object sender, System.EventArgs e)
        {
            // The splash screen stays up for at least two seconds from this point, however quickly
            // the loading steps below finish; the wait loop further down spins on the UI thread
            // until then.
            DateTime timeToCloseSplash = DateTime.Now.AddSeconds(2);
            FormSplash frmSplash = new FormSplash();
            frmSplash.Show();

            // The resource manager must be loaded before anything calls GetString, including the
            // status text on the next lines and every button handler that compares button
            // captions.
            LoadResourceManager();
            buttonConnect.BackColor = Color.Red;
            // Red color and the disconnected text together mark the starting state, before any
            // Connect attempt.
            SetStatus(resourceManager.GetString("strDisconnected"));
            LoadSettings();
            LoadToolTips();
            while (DateTime.Now < timeToCloseSplash) ;
            frmSplash.Close();

            // The status label width is captured only after settings and layout have loaded, so it
            // reflects the final laid-out size rather than the 405 set as the field default.
            statusWidth = toolStripStatus.Width;
        }

        private void FormConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing proceeds only when CheckForSave allows it; settings are saved and the
                // line is hung up before the form closes. If CheckForSave declines, the close is
                // cancelled and the connection stays open.
                if (CheckForSave())
                {
                    // Settings are saved before the hang-up, so a hang-up failure cannot lose
                    // them; if SaveSettings throws, Hangup is skipped.
                    SaveSettings();
                    Hangup();
                }
                else
                {
                    // Setting Cancel keeps the form open with its unsaved edits intact.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // e.Cancel is still false at this point unless CheckForSave returned false, so
                // after an exception from CheckForSave, SaveSettings or Hangup the form still
                // closes once the message is dismissed.
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonArchive_Click(object sender, System.EventArgs e)
        {
            Archive();
        }

        private void buttonConnect_Click(object sender, System.EventArgs e)
        {
            // The Connect button holds three states distinguished only by its localized caption:
            // connect, hang up, or abort. A caption matching none of them makes the click do
            // nothing.
            string connect = buttonConnect.Text;
            if (String.Compare(connect, resourceManager.GetString("strConnect"), true) == 0)
            {
                // Initial status is retrieved only when Connect reports success, so a failed
                // connection leaves the status fields untouched.
                if (Connect())
                {
                    RetrieveInitialStatus();
                }
            }
            else if (String.Compare(connect, resourceManager.GetString("strHangup"), true) == 0)
            {
                // Under the caption scheme above, a "hang up" caption means a connection is open.
                Hangup();
            }
            else if (String.Compare(connect, resourceManager.GetString("strAbort"), true) == 0)
            {
                // An "abort" caption means a transfer is in progress, and the click asks it to
                // stop.
                Abort();

            }
        }
        private void buttonSettings_Click(object sender, System.EventArgs e)
        {
            DisplaySettings();
        }
        private void buttonUpload_Click(object sender, System.EventArgs e)
        {
            UploadConfiguration();
        }
        private void buttonCollect_Click(object sender, System.EventArgs e)
        {
            CollectMonitor();
        }

        private void buttonSetDefault_Click(object sender, System.EventArgs e)
        {
            // Makes the currently edited location the one that New and Default load.
            SetDefaultLocation();
        }

        private void buttonNew_Click(object sender, System.EventArgs e)
        {
            // Starting a new location first gives CheckForSave the chance to stop it, so unsaved
            // edits are not silently replaced by the default location.
            if (CheckForSave())
                LoadLocationInfo(monConfig.GetLocation(settings.DefaultLocation), LocationMode.New);
        }

        private void buttonStatus_Click(object sender, EventArgs e)
        {
            // Unlike the Connect path, which reads only the initial status after a successful
            // connection, this asks for status on demand.
            RetrieveStatus();
        }

        private void buttonLogs_Click(object sender, EventArgs e)
        {
            DisplayLogs();
        }

        private void buttonData_Click(object sender, EventArgs e)
        {
            DisplayHistoricalData();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Builds a fresh list from the data path and assigns it whole to the monitor
        /// configuration. If loading throws, the message is shown and the previous location list is
        /// left in place.
        /// </summary>
        private void LoadLocations()
        {
            try
            {
                List<Location> locations = new List<Location>();
                // The overload fills the list it is given from the folder at settings.DataPath.
                LoadLocations(locations, settings.DataPath);
                // The new list is assigned only after the load completes, so a partial list never
                // replaces the current one.
                monConfig.Locations = locations;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        #endregion
    }
}
