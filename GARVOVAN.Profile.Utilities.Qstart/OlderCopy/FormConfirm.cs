/*
 * Records a field check of a flow monitor. The user sees the pipe height, enters a field depth,
 * accuracy, velocity, crew and comment, and presses Read to poll the device. The readings are
 * listed, and each successful read appends a CSV row and a binary calibration record in the folder
 * of the site's configuration file. The form is built in one of two ways: with one combo device,
 * or with up to three separate sensors. Whether `combo` is null decides the path in
 * buttonRead_Click, FormConfirm_Load and GetPhysicalOffset. Each read flows from a reader method
 * to WriteConfirmation, then WriteCSV, then WriteProfile. The caller checks WroteConfirmation
 * after the dialog closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.IO;
using System.Windows.Forms;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Controls;
using DeviceType = GARVOVAN.Profile.Utilities.Core.DeviceType;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// A fixed-border dialog. buttonClose carries DialogResult.OK, so closing a modal instance
    /// through it returns OK whether or not anything was written.
    /// </summary>
    public class FormConfirm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays false until a WriteConfirmation call finishes both file writes; the caller reads
        /// it through WroteConfirmation.
        /// </summary>
        private bool wroteConfirmation = false;

        /// <summary>
        /// Passed as is to every ReadDevice created by the reader methods.
        /// </summary>
        private Connection conn;
        /// <summary>
        /// Set only by the combo constructor. When it is non-null, Read, the DOF list and the
        /// physical offset all follow the combo branches, and the three separate sensor fields stay
        /// null.
        /// </summary>
        private GARVOVAN.Profile.Utilities.XmlConfiguration.Device combo;
        /// <summary>
        /// Set only by the separate-sensor constructor, as are velocity and pressure; any of the
        /// three may be null, and a null sensor is skipped on Read.
        /// </summary>
        private Device ultrasonic;
        private Device velocity;
        private Device pressure;
        /// <summary>
        /// Holds 0 until the first Read. Each Read sets it from the combo's installation number or
        /// from the sensors. WriteProfile stores it as MPID, and the separate-sensor branch uses it
        /// in the MP label.
        /// </summary>
        private int monitoringPoint;
        /// <summary>
        /// Its ConfigFile directory decides where confirm.csv and profile_calib.pal are written,
        /// and its LocationName heads a new CSV file.
        /// </summary>
        private Location location;
        /// <summary>
        /// Hours added to DateTime.Now for record timestamps. It is also handed to each ReadDevice.
        /// </summary>
        private int timezoneOffset;
        private DataType dataType;

        /// <summary>
        /// The initializer is replaced in both constructors by the caller's instance. That instance
        /// supplies every ApplyFactor and GetTitle call in the readers and in WriteCSV.
        /// </summary>
        private UnitsInformation unitsInformation = new UnitsInformation();
        private System.Windows.Forms.GroupBox groupBoxMonPt;
        private UnitsItem unitsItemPipeHeight;
        private System.Windows.Forms.Label labelPipeHeight;
        private System.Windows.Forms.GroupBox groupBoxField;
        private UnitsItem unitsItemDepth;
        private System.Windows.Forms.Label labelFieldDepth;
        private System.Windows.Forms.ComboBox comboBoxDOF;
        private UnitsItem unitsItemFieldVelocity;
        private System.Windows.Forms.Label labelFieldVelocity;
        private UnitsItem unitsItemCalcDepth;
        private System.Windows.Forms.Label labelCalcDepth;
        private System.Windows.Forms.GroupBox groupBoxMonitor;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.TextBox textBoxCrew;
        private System.Windows.Forms.Label labelCrew;
        private UnitsItem unitsItemDepthAcc;
        private System.Windows.Forms.Label labelDepthAcc;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.TextBox textBoxComment;
        private ToolTip toolTip;
        private IContainer components;

        /// <summary>
        /// Combo-device constructor. Only `combo` is set among the device fields, so every Read
        /// goes to one of the combo reader methods.
        /// </summary>
        public FormConfirm(Connection connection, GARVOVAN.Profile.Utilities.XmlConfiguration.Device cmb, float pipeHeight, Location loc, int tzOffset, UnitsInformation units, DataType type)
        {
            conn = connection;
            combo = cmb;
            unitsInformation = units;
            location = loc;
            timezoneOffset = tzOffset;
            dataType = type;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // This must run after InitializeComponent; it replaces the designer's per-control
            // units with the caller's shared UnitsInformation.
            LoadUnitsInformation();

            float pipeHt = pipeHeight;
            DeviceType deviceType = cmb.Type;
            // Only the label changes here. Every other combo type keeps the designer's "Pipe
            // Height" text.
            switch (deviceType)
            {
                case DeviceType.doFlash:
                case DeviceType.doLatch:
                    // The caller passes the manhole depth for these types in place of the pipe
                    // height.
                    labelPipeHeight.Text = "Manhole Depth";
                    break;
            }
            // The pipe height is set after the units are loaded, so it is shown in the caller's
            // units.
            unitsItemPipeHeight.Value = pipeHt;
        }

        /// <summary>
        /// Separate-sensor constructor. `combo` stays null, so Read takes the per-sensor branch and
        /// GetPhysicalOffset looks at the ultrasonic sensor.
        /// </summary>
        public FormConfirm(Connection connection, Device ultra, Device vel, Device press, float pipeHeight, Location loc, int tzOffset, UnitsInformation units, DataType type)
        {
            conn = connection;
            ultrasonic = ultra;
            velocity = vel;
            pressure = press;
            unitsInformation = units;
            location = loc;
            timezoneOffset = tzOffset;
            dataType = type;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            LoadUnitsInformation();
            // Separate sensors never get the manhole override; the passed pipe height is used as
            // is.
            unitsItemPipeHeight.Value = pipeHeight;
        }

        /// <summary>
        /// Read-only. Nothing outside WriteConfirmation can change the flag.
        /// </summary>
        public bool WroteConfirmation
        {
            get { return wroteConfirmation; }
        }

        /// <summary>
        /// The designer gives each of the five units controls its own UnitsInformation. This points
        /// them all at the one instance that the read and write methods use for conversions and
        /// unit titles.
        /// </summary>
        private void LoadUnitsInformation()
        {
            unitsItemCalcDepth.UnitsInformation = unitsInformation;
            unitsItemDepth.UnitsInformation = unitsInformation;
            unitsItemFieldVelocity.UnitsInformation = unitsInformation;
            unitsItemPipeHeight.UnitsInformation = unitsInformation;
            unitsItemDepthAcc.UnitsInformation = unitsInformation;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released. The components container owns the tool tip
            // created in InitializeComponent.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The pipe height and calculated depth controls are read-only, and
        /// the depth, velocity and accuracy controls are editable. It wires the depth Validating
        /// handler, the Read click and the form Load. The DOF selection handler is attached later,
        /// in FormConfirm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation4 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation5 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxMonPt = new System.Windows.Forms.GroupBox();
            this.unitsItemPipeHeight = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelPipeHeight = new System.Windows.Forms.Label();
            this.groupBoxField = new System.Windows.Forms.GroupBox();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.labelComment = new System.Windows.Forms.Label();
            this.textBoxCrew = new System.Windows.Forms.TextBox();
            this.labelCrew = new System.Windows.Forms.Label();
            this.unitsItemDepthAcc = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelDepthAcc = new System.Windows.Forms.Label();
            this.unitsItemFieldVelocity = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelFieldVelocity = new System.Windows.Forms.Label();
            this.unitsItemCalcDepth = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelCalcDepth = new System.Windows.Forms.Label();
            this.unitsItemDepth = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelFieldDepth = new System.Windows.Forms.Label();
            this.comboBoxDOF = new System.Windows.Forms.ComboBox();
            this.groupBoxMonitor = new System.Windows.Forms.GroupBox();
            this.listView = new System.Windows.Forms.ListView();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxMonPt.SuspendLayout();
            this.groupBoxField.SuspendLayout();
            this.groupBoxMonitor.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMonPt
            // 
            this.groupBoxMonPt.Controls.Add(this.unitsItemPipeHeight);
            this.groupBoxMonPt.Controls.Add(this.labelPipeHeight);
            this.groupBoxMonPt.Location = new System.Drawing.Point(8, 7);
            this.groupBoxMonPt.Name = "groupBoxMonPt";
            this.groupBoxMonPt.Size = new System.Drawing.Size(579, 57);
            this.groupBoxMonPt.TabIndex = 0;
            this.groupBoxMonPt.TabStop = false;
            this.groupBoxMonPt.Text = "Monitoring Point";
            // 
            // unitsItemPipeHeight
            // 
            this.unitsItemPipeHeight.ConvertUnits = true;
            this.unitsItemPipeHeight.ConvertZero = true;
            this.unitsItemPipeHeight.DecimalDigits = 2;
            this.unitsItemPipeHeight.Location = new System.Drawing.Point(104, 13);
            this.unitsItemPipeHeight.LockDecimalDigits = false;
            this.unitsItemPipeHeight.Maximum = 10000F;
            this.unitsItemPipeHeight.Minimum = 0F;
            this.unitsItemPipeHeight.Name = "unitsItemPipeHeight";
            this.unitsItemPipeHeight.ReadOnly = true;
            this.unitsItemPipeHeight.Size = new System.Drawing.Size(128, 32);
            this.unitsItemPipeHeight.TabIndex = 2;
            unitsInformation1.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
            unitsInformation1.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#"};
            this.unitsItemPipeHeight.UnitsInformation = unitsInformation1;
            this.unitsItemPipeHeight.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inches;
            this.unitsItemPipeHeight.Value = 0F;
            // 
            // labelPipeHeight
            // 
            this.labelPipeHeight.AutoSize = true;
            this.labelPipeHeight.Location = new System.Drawing.Point(14, 23);
            this.labelPipeHeight.Name = "labelPipeHeight";
            this.labelPipeHeight.Size = new System.Drawing.Size(62, 13);
            this.labelPipeHeight.TabIndex = 1;
            this.labelPipeHeight.Text = "Pipe Height";
            // 
            // groupBoxField
            // 
            this.groupBoxField.Controls.Add(this.textBoxComment);
            this.groupBoxField.Controls.Add(this.labelComment);
            this.groupBoxField.Controls.Add(this.textBoxCrew);
            this.groupBoxField.Controls.Add(this.labelCrew);
            this.groupBoxField.Controls.Add(this.unitsItemDepthAcc);
            this.groupBoxField.Controls.Add(this.labelDepthAcc);
            this.groupBoxField.Controls.Add(this.unitsItemFieldVelocity);
            this.groupBoxField.Controls.Add(this.labelFieldVelocity);
            this.groupBoxField.Controls.Add(this.unitsItemCalcDepth);
            this.groupBoxField.Controls.Add(this.labelCalcDepth);
            this.groupBoxField.Controls.Add(this.unitsItemDepth);
            this.groupBoxField.Controls.Add(this.labelFieldDepth);
            this.groupBoxField.Controls.Add(this.comboBoxDOF);
            this.groupBoxField.Location = new System.Drawing.Point(10, 71);
            this.groupBoxField.Name = "groupBoxField";
            this.groupBoxField.Size = new System.Drawing.Size(577, 127);
            this.groupBoxField.TabIndex = 1;
            this.groupBoxField.TabStop = false;
            this.groupBoxField.Text = "Field Measurement";
            // 
            // textBoxComment
            // 
            this.textBoxComment.Location = new System.Drawing.Point(70, 99);
            this.textBoxComment.MaxLength = 50;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(468, 20);
            this.textBoxComment.TabIndex = 5;
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(8, 101);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(51, 13);
            this.labelComment.TabIndex = 13;
            this.labelComment.Text = "Comment";
            // 
            // textBoxCrew
            // 
            this.textBoxCrew.Location = new System.Drawing.Point(316, 57);
            this.textBoxCrew.MaxLength = 15;
            this.textBoxCrew.Name = "textBoxCrew";
            this.textBoxCrew.Size = new System.Drawing.Size(58, 20);
            this.textBoxCrew.TabIndex = 4;
            // 
            // labelCrew
            // 
            this.labelCrew.AutoSize = true;
            this.labelCrew.Location = new System.Drawing.Point(273, 60);
            this.labelCrew.Name = "labelCrew";
            this.labelCrew.Size = new System.Drawing.Size(31, 13);
            this.labelCrew.TabIndex = 11;
            this.labelCrew.Text = "Crew";
            // 
            // unitsItemDepthAcc
            // 
            this.unitsItemDepthAcc.ConvertUnits = true;
            this.unitsItemDepthAcc.ConvertZero = true;
            this.unitsItemDepthAcc.DecimalDigits = 2;
            this.unitsItemDepthAcc.Location = new System.Drawing.Point(309, 13);
            this.unitsItemDepthAcc.LockDecimalDigits = false;
            this.unitsItemDepthAcc.Maximum = 10000F;
            this.unitsItemDepthAcc.Minimum = 0F;
            this.unitsItemDepthAcc.Name = "unitsItemDepthAcc";
            this.unitsItemDepthAcc.ReadOnly = false;
            this.unitsItemDepthAcc.Size = new System.Drawing.Size(92, 32);
            this.unitsItemDepthAcc.TabIndex = 2;
            unitsInformation2.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
            unitsInformation2.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#"};
            this.unitsItemDepthAcc.UnitsInformation = unitsInformation2;
            this.unitsItemDepthAcc.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inches;
            this.unitsItemDepthAcc.Value = 0.13F;
            // 
            // labelDepthAcc
            // 
            this.labelDepthAcc.AutoSize = true;
            this.labelDepthAcc.Location = new System.Drawing.Point(273, 23);
            this.labelDepthAcc.Name = "labelDepthAcc";
            this.labelDepthAcc.Size = new System.Drawing.Size(21, 13);
            this.labelDepthAcc.TabIndex = 7;
            this.labelDepthAcc.Text = "+/-";
            // 
            // unitsItemFieldVelocity
            // 
            this.unitsItemFieldVelocity.ConvertUnits = true;
            this.unitsItemFieldVelocity.ConvertZero = true;
            this.unitsItemFieldVelocity.DecimalDigits = 2;
            this.unitsItemFieldVelocity.Location = new System.Drawing.Point(173, 50);
            this.unitsItemFieldVelocity.LockDecimalDigits = false;
            this.unitsItemFieldVelocity.Maximum = 10000F;
            this.unitsItemFieldVelocity.Minimum = 0F;
            this.unitsItemFieldVelocity.Name = "unitsItemFieldVelocity";
            this.unitsItemFieldVelocity.ReadOnly = false;
            this.unitsItemFieldVelocity.Size = new System.Drawing.Size(92, 32);
            this.unitsItemFieldVelocity.TabIndex = 3;
            unitsInformation3.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
            unitsInformation3.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#"};
            this.unitsItemFieldVelocity.UnitsInformation = unitsInformation3;
            this.unitsItemFieldVelocity.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.FeetPerSecond;
            this.unitsItemFieldVelocity.Value = 0F;
            // 
            // labelFieldVelocity
            // 
            this.labelFieldVelocity.AutoSize = true;
            this.labelFieldVelocity.Location = new System.Drawing.Point(125, 60);
            this.labelFieldVelocity.Name = "labelFieldVelocity";
            this.labelFieldVelocity.Size = new System.Drawing.Size(44, 13);
            this.labelFieldVelocity.TabIndex = 5;
            this.labelFieldVelocity.Text = "Velocity";
            // 
            // unitsItemCalcDepth
            // 
            this.unitsItemCalcDepth.ConvertUnits = true;
            this.unitsItemCalcDepth.ConvertZero = true;
            this.unitsItemCalcDepth.DecimalDigits = 2;
            this.unitsItemCalcDepth.Location = new System.Drawing.Point(474, 13);
            this.unitsItemCalcDepth.LockDecimalDigits = false;
            this.unitsItemCalcDepth.Maximum = 10000F;
            this.unitsItemCalcDepth.Minimum = 0F;
            this.unitsItemCalcDepth.Name = "unitsItemCalcDepth";
            this.unitsItemCalcDepth.ReadOnly = true;
            this.unitsItemCalcDepth.Size = new System.Drawing.Size(93, 32);
            this.unitsItemCalcDepth.TabIndex = 4;
            this.unitsItemCalcDepth.TabStop = false;
            unitsInformation4.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
            unitsInformation4.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#"};
            this.unitsItemCalcDepth.UnitsInformation = unitsInformation4;
            this.unitsItemCalcDepth.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inches;
            this.unitsItemCalcDepth.Value = 0F;
            // 
            // labelCalcDepth
            // 
            this.labelCalcDepth.AutoSize = true;
            this.labelCalcDepth.Location = new System.Drawing.Point(408, 23);
            this.labelCalcDepth.Name = "labelCalcDepth";
            this.labelCalcDepth.Size = new System.Drawing.Size(60, 13);
            this.labelCalcDepth.TabIndex = 3;
            this.labelCalcDepth.Text = "Calc Depth";
            // 
            // unitsItemDepth
            // 
            this.unitsItemDepth.ConvertUnits = true;
            this.unitsItemDepth.ConvertZero = true;
            this.unitsItemDepth.DecimalDigits = 2;
            this.unitsItemDepth.Location = new System.Drawing.Point(173, 13);
            this.unitsItemDepth.LockDecimalDigits = false;
            this.unitsItemDepth.Maximum = 10000F;
            this.unitsItemDepth.Minimum = 0F;
            this.unitsItemDepth.Name = "unitsItemDepth";
            this.unitsItemDepth.ReadOnly = false;
            this.unitsItemDepth.Size = new System.Drawing.Size(92, 32);
            this.unitsItemDepth.TabIndex = 1;
            unitsInformation5.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1000000F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
            unitsInformation5.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#"};
            this.unitsItemDepth.UnitsInformation = unitsInformation5;
            this.unitsItemDepth.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inches;
            this.unitsItemDepth.Value = 0F;
            this.unitsItemDepth.Validating += new System.ComponentModel.CancelEventHandler(this.unitsItemDepth_Validating);
            // 
            // labelFieldDepth
            // 
            this.labelFieldDepth.AutoSize = true;
            this.labelFieldDepth.Location = new System.Drawing.Point(125, 23);
            this.labelFieldDepth.Name = "labelFieldDepth";
            this.labelFieldDepth.Size = new System.Drawing.Size(36, 13);
            this.labelFieldDepth.TabIndex = 1;
            this.labelFieldDepth.Text = "Depth";
            // 
            // comboBoxDOF
            // 
            this.comboBoxDOF.FormattingEnabled = true;
            this.comboBoxDOF.Location = new System.Drawing.Point(11, 22);
            this.comboBoxDOF.Name = "comboBoxDOF";
            this.comboBoxDOF.Size = new System.Drawing.Size(108, 21);
            this.comboBoxDOF.TabIndex = 0;
            // 
            // groupBoxMonitor
            // 
            this.groupBoxMonitor.Controls.Add(this.listView);
            this.groupBoxMonitor.Location = new System.Drawing.Point(14, 204);
            this.groupBoxMonitor.Name = "groupBoxMonitor";
            this.groupBoxMonitor.Size = new System.Drawing.Size(573, 127);
            this.groupBoxMonitor.TabIndex = 2;
            this.groupBoxMonitor.TabStop = false;
            this.groupBoxMonitor.Text = "Monitor Measurement";
            // 
            // listView
            // 
            this.listView.Location = new System.Drawing.Point(11, 19);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(556, 102);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(14, 345);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(64, 24);
            this.buttonRead.TabIndex = 3;
            this.buttonRead.Text = "&Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(523, 345);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(64, 24);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 382);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(599, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 5;
            this.statusStrip.Text = "Ready";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(39, 17);
            this.toolStripStatusLabel.Text = "Ready";
            // 
            // FormConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 404);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.groupBoxMonitor);
            this.Controls.Add(this.groupBoxField);
            this.Controls.Add(this.groupBoxMonPt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormConfirm";
            this.Text = "Confirm Device";
            this.Load += new System.EventHandler(this.FormConfirm_Load);
            this.groupBoxMonPt.ResumeLayout(false);
            this.groupBoxMonPt.PerformLayout();
            this.groupBoxField.ResumeLayout(false);
            this.groupBoxField.PerformLayout();
            this.groupBoxMonitor.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Runs on the UI thread and blocks while the device is polled. Combo readers write a
        /// confirmation only when the device returned data, while the separate-sensor branch always
        /// writes one.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            // Each read replaces the previous results instead of adding to them.
            listView.Items.Clear();
            // The try wraps both the device reads and the file writes. A failure in either is
            // reported the same way.
            try
            {
                // A combo device is read as one unit and its reader writes its own confirmation.
                // Unlisted device types do nothing and write nothing.
                if ((combo != null))
                {
                    // For combos the installation number serves as the monitoring point. It is
                    // stored as MPID by WriteProfile.
                    monitoringPoint = combo.InstallationNumber;
                    // Paired enum members share one reader, because each reader handles both
                    // variants of a device family.
                    switch (combo.Type)
                    {
                        case DeviceType.PeakPlusV4:
                        case DeviceType.PeakPlusV3:
                            ReadPeakCombo();
                            break;

                        case DeviceType.PeakPlusV4SL:
                        case DeviceType.PeakPlusV3SL:
                            ReadPeakComboSL();
                            break;

                        case DeviceType.ProflexSmart:
                        case DeviceType.ProflexV3:
                            ReadProfilerCombo();
                            break;

                        case DeviceType.SurfacePlus:
                        case DeviceType.SurfaceV3:
                            ReadSurfaceCombo();
                            break;
                        case DeviceType.SmartDepthV2:
                        case DeviceType.SmartDepthV1:
                            ReadSmartDepth();
                            break;
                        case DeviceType.TritonLongRangeDepth:
                        case DeviceType.EchoLongRangeDepth:
                            ReadLongRangeDepth();
                            break;
                    }
                }
                else
                {
                    // Separate sensors are read one by one. A sensor that is missing or has an
                    // unlisted type contributes 0, but a confirmation is still written.
                    string sensor = string.Empty;
                    // These stay 0 unless the matching sensor is present and has a listed type.
                    float ultra = 0;
                    float vel = 0;
                    float press = 0;

                    if ((ultrasonic != null))
                    {
                        // monitoringPoint ends up as that of the last non-null sensor in the order
                        // U, P, V.
                        monitoringPoint = ultrasonic.MonitoringPoint;
                        sensor += "U";
                        // Separate sensors are typed by DeviceTypes, a different enum from the
                        // DeviceType used for combos.
                        switch (ultrasonic.Type)
                        {
                            case DeviceTypes.FlowShark_Ultra_420:
                            case DeviceTypes.FlowShark_Ultra_820:
                                ultra = ReadFlowSharkUltra();
                                break;
                        }
                    }
                    if ((pressure != null))
                    {
                        monitoringPoint = pressure.MonitoringPoint;
                        sensor += "P";
                        switch (pressure.Type)
                        {
                            case DeviceTypes.FlowShark_Press_420:
                            case DeviceTypes.FlowShark_Press_820:
                                press = ReadFlowSharkPressure();
                                break;
                        }
                    }
                    if ((velocity != null))
                    {
                        monitoringPoint = velocity.MonitoringPoint;
                        sensor += "V";
                        switch (velocity.Type)
                        {
                            case DeviceTypes.FlowShark_Velocity_420:
                            case DeviceTypes.FlowShark_Velocity_820:
                                vel = ReadFlowSharkVelocity();
                                break;
                        }
                    }
                    // The sensor label uses a one-based point number. For example, index 0 with
                    // ultrasonic and velocity gives "MP1:UV".
                    sensor = string.Format("MP{0}:{1}", monitoringPoint + 1, sensor);
                    // The arguments follow WriteConfirmation's order: ultrasonic, then pressure,
                    // then velocity.
                    WriteConfirmation(sensor, ultra, press, vel);
                }
            }
            catch (Exception ex)
            {
                // Read and write failures end up here, so a failed read leaves the dialog open for
                // another try.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs on success and failure alike, so the status never stays on a device
                // message.
                SetStatus("Ready");
            }
        }

        /// <summary>
        /// Polls a long-range depth combo. It passes the displayed pipe height to the reader and
        /// routes the reader's status messages to the status bar. An empty result lists nothing and
        /// writes nothing.
        /// </summary>
        private void ReadLongRangeDepth()
        {
            ReadDevice device = new ReadDevice(conn, location, timezoneOffset);
            device.PipeHeight = unitsItemPipeHeight.Value;
            // Each read builds a new ReadDevice and subscribes SetStatus to it, so handlers are
            // not stacked on one reader across repeated reads.
            device.statusMessage += new StatusMessage(SetStatus);

            // The list is expected to hold DeviceReading objects. The foreach cast throws
            // InvalidCastException for any other element type, and the outer catch shows that
            // message.
            ArrayList deviceData = device.ReadLongRangeDepth(combo);
            // The guard also protects the deviceData[0] access used for the sensor name below.
            if (deviceData.Count > 0)
            {
                float depth = 0;
                float pressure = 0;
                float velocity = 0;

                foreach (DeviceReading reading in deviceData)
                {
                    string entity = reading.Entity;
                    switch (entity)
                    {
                        case "Depth":
                            // Values are converted for Inches or FeetPerSecond before display and
                            // logging, so the CSV holds the converted numbers. A repeated entity
                            // overwrites the earlier value; entities not listed are ignored.
                            depth = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.Inches);

                            // The Unit column shows the title for reading.Units, while the value
                            // was converted with the Inches factor.
                            ListViewItem d = listView.Items.Add("Depth");
                            // F3 rounds to three decimals; for example, 12.3456 is shown as
                            // "12.346".
                            d.SubItems.Add(string.Format("{0:F3}", depth));
                            d.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;
                    }
                }
                // Depth-only devices log 0 for pressure and velocity. The sensor name is taken
                // from the first reading.
                WriteConfirmation(((DeviceReading)deviceData[0]).Device, depth, pressure, velocity);
            }
        }

        /// <summary>
        /// Same pattern as the long-range reader, but it matches the "SDepth" entity and lists it
        /// as "SDepth3".
        /// </summary>
        private void ReadSmartDepth()
        {
            ReadDevice device = new ReadDevice(conn, location, timezoneOffset);
            device.PipeHeight = unitsItemPipeHeight.Value;
            device.statusMessage += new StatusMessage(SetStatus);

            ArrayList deviceData = device.ReadSmartDepth(combo);
            if (deviceData.Count > 0)
            {
                float depth = 0;
                float pressure = 0;
                float velocity = 0;

                foreach (DeviceReading reading in deviceData)
                {
                    string entity = reading.Entity;
                    switch (entity)
                    {
                        case "SDepth":
                            depth = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.Inches);

                            ListViewItem d = listView.Items.Add("SDepth3");
                            d.SubItems.Add(string.Format("{0:F3}", depth));
                            d.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;
                    }
                }
                WriteConfirmation(((DeviceReading)deviceData[0]).Device, depth, pressure, velocity);
            }
        }

        /// <summary>
        /// Polls a surface combo. It keeps the surface depth and the surface velocity, converting
        /// them with the Inches and FeetPerSecond factors.
        /// </summary>
        private void ReadSurfaceCombo()
        {
            ReadDevice device = new ReadDevice(conn, location, timezoneOffset);
            device.statusMessage += new StatusMessage(SetStatus);

            device.PipeHeight = unitsItemPipeHeight.Value;
            ArrayList deviceData = device.ReadSurfaceCombo(combo);
            if (deviceData.Count > 0)
            {
                float depth = 0;
                float pressure = 0;
                float velocity = 0;

                foreach (DeviceReading reading in deviceData)
                {
                    string entity = reading.Entity;
                    switch (entity)
                    {
                        case "SDepth":
                            depth = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.Inches);

                            ListViewItem d = listView.Items.Add("SDepth3");
                            d.SubItems.Add(string.Format("{0:F3}", depth));
                            d.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;

                        case "SVelocity":
                            velocity = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.FeetPerSecond);

                            ListViewItem v = listView.Items.Add("SurfaceVel3");
                            v.SubItems.Add(string.Format("{0:F3}", velocity));
                            v.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;
                    }
                }
                // The surface depth goes into the ultrasonic column of the CSV.
                WriteConfirmation(((DeviceReading)deviceData[0]).Device, depth, pressure, velocity);
            }
        }

        /// <summary>
        /// Polls the SL variant of the peak combo. It keeps the upward depth and the peak velocity.
        /// </summary>
        private void ReadPeakComboSL()
        {
            ReadDevice device = new ReadDevice(conn, location, timezoneOffset);
            device.statusMessage += new StatusMessage(SetStatus);
            ArrayList deviceData = device.ReadPeakComboSL(combo);
            if (deviceData.Count > 0)
            {
                float ultra = 0;
                float pressure = 0;
                float velocity = 0;

                foreach (DeviceReading reading in deviceData)
                {
                    string entity = reading.Entity;
                    switch (entity)
                    {
                        case "UpDepth":
                            ultra = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.Inches);

                            ListViewItem u = listView.Items.Add("UpUltra1");
                            u.SubItems.Add(string.Format("{0:F3}", ultra));
                            u.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;
                        case "PeakVel":
                            velocity = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.FeetPerSecond);

                            ListViewItem v = listView.Items.Add("PeakVel1");
                            v.SubItems.Add(string.Format("{0:F3}", velocity));
                            v.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;
                    }
                }
                // This device type yields no pressure, so the pressure column is 0.
                WriteConfirmation(((DeviceReading)deviceData[0]).Device, ultra, pressure, velocity);
            }
        }

        /// <summary>
        /// Polls the peak combo. It keeps the upward ultrasonic depth, the peak velocity and a
        /// pressure depth. The pressure depth is converted with the Inches factor and logged in the
        /// Pressure column.
        /// </summary>
        private void ReadPeakCombo()
        {
            ReadDevice device = new ReadDevice(conn, location, timezoneOffset);
            device.statusMessage += new StatusMessage(SetStatus);
            ArrayList deviceData = device.ReadPeakCombo(combo);
            if (deviceData.Count > 0)
            {
                float ultra = 0;
                float pressure = 0;
                float velocity = 0;

                foreach (DeviceReading reading in deviceData)
                {
                    string entity = reading.Entity;
                    switch (entity)
                    {
                        case "UpDepth":
                            ultra = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.Inches);

                            ListViewItem u = listView.Items.Add("UpUltra1");
                            u.SubItems.Add(string.Format("{0:F3}", ultra));
                            u.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;
                        case "PeakVel":
                            velocity = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.FeetPerSecond);

                            ListViewItem v = listView.Items.Add("PeakVel1");
                            v.SubItems.Add(string.Format("{0:F3}", velocity));
                            v.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;
                        case "PDepth":
                            pressure = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.Inches);

                            ListViewItem p = listView.Items.Add("Pressure1");
                            p.SubItems.Add(string.Format("{0:F3}", pressure));
                            p.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;
                    }
                }
                WriteConfirmation(((DeviceReading)deviceData[0]).Device, ultra, pressure, velocity);
            }
        }

        /// <summary>
        /// Polls a profiler combo. It keeps the upward depth, the "AV|Gated" velocity entity and
        /// the pressure depth.
        /// </summary>
        private void ReadProfilerCombo()
        {
            ReadDevice device = new ReadDevice(conn, location, timezoneOffset);
            device.statusMessage += new StatusMessage(SetStatus);
            ArrayList deviceData = device.ReadProfilerCombo(combo);
            if (deviceData.Count > 0)
            {
                float ultra = 0;
                float pressure = 0;
                float velocity = 0;

                foreach (DeviceReading reading in deviceData)
                {
                    string entity = reading.Entity;
                    switch (entity)
                    {
                        case "UpDepth":
                            ultra = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.Inches);

                            ListViewItem u = listView.Items.Add("UpUltra1");
                            u.SubItems.Add(string.Format("{0:F3}", ultra));
                            u.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;
                        case "AV|Gated":
                            velocity = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.FeetPerSecond);

                            // The format yields the list label "AV|GatedVel1".
                            ListViewItem v = listView.Items.Add(string.Format("{0}Vel1", "AV|Gated"));
                            v.SubItems.Add(string.Format("{0:F3}", velocity));
                            v.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;
                        case "PDepth":
                            pressure = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.Inches);

                            ListViewItem p = listView.Items.Add("Pressure1");
                            p.SubItems.Add(string.Format("{0:F3}", pressure));
                            p.SubItems.Add(unitsInformation.GetTitle(reading.Units));
                            break;
                    }
                }
                // All three values are written even if the device sent only some of them. Missing
                // ones stay 0.
                WriteConfirmation(((DeviceReading)deviceData[0]).Device, ultra, pressure, velocity);

            }
        }

        /// <summary>
        /// Unlike the combo readers, this returns the converted value to buttonRead_Click, which
        /// writes the confirmation for all sensors together.
        /// </summary>
        private float ReadFlowSharkUltra()
        {
            float ultra = 0;
            ReadDevice device = new ReadDevice(conn, location, timezoneOffset);
            device.PipeHeight = unitsItemPipeHeight.Value;
            device.statusMessage += new StatusMessage(SetStatus);
            // The separate ultrasonic Device is passed here, not a combo configuration.
            ArrayList deviceData = device.ReadFlowSharkUltrasonic(ultrasonic);
            // With no data the method returns 0 and lists nothing. The caller still logs the 0.
            if (deviceData.Count > 0)
            {
                // Only the first reading is used.
                DeviceReading reading = (DeviceReading)deviceData[0];
                ListViewItem item = listView.Items.Add("Ultra");
                ultra = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.Inches);
                item.SubItems.Add(string.Format("{0:F3}", ultra));
                item.SubItems.Add(unitsInformation.GetTitle(reading.Units));
            }
            return ultra;
        }

        /// <summary>
        /// Pressure is converted with the Inches factor, so it is handled as a depth in the listing
        /// and in the CSV.
        /// </summary>
        private float ReadFlowSharkPressure()
        {
            float press = 0;
            ReadDevice device = new ReadDevice(conn, location, timezoneOffset);
            device.PipeHeight = unitsItemPipeHeight.Value;
            device.statusMessage += new StatusMessage(SetStatus);
            ArrayList deviceData = device.ReadFlowSharkPressure(pressure);
            if (deviceData.Count > 0)
            {
                DeviceReading reading = (DeviceReading)deviceData[0];
                ListViewItem item = listView.Items.Add("Press");
                press = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.Inches);
                item.SubItems.Add(string.Format("{0:F3}", press));
                item.SubItems.Add(unitsInformation.GetTitle(reading.Units));

            }
            return press;
        }

        /// <summary>
        /// Velocity uses the FeetPerSecond factor, matching the Velocity column's unit title in the
        /// CSV header.
        /// </summary>
        private float ReadFlowSharkVelocity()
        {
            float vel = 0;
            ReadDevice device = new ReadDevice(conn, location, timezoneOffset);
            device.PipeHeight = unitsItemPipeHeight.Value;
            device.statusMessage += new StatusMessage(SetStatus);
            ArrayList deviceData = device.ReadFlowSharkVelocity(velocity);
            if (deviceData.Count > 0)
            {
                DeviceReading reading = (DeviceReading)deviceData[0];
                ListViewItem item = listView.Items.Add("Vel");
                vel = unitsInformation.ApplyFactor(reading.Value, GARVOVAN.Profile.Utilities.Core.Units.FeetPerSecond);
                item.SubItems.Add(string.Format("{0:F3}", vel));
                item.SubItems.Add(unitsInformation.GetTitle(reading.Units));
            }
            return vel;
        }

        /// <summary>
        /// Runs once when the form first shows, after the constructor. Adding the columns here
        /// rather than on each Read means they are created only once.
        /// </summary>
        private void FormConfirm_Load(object sender, System.EventArgs e)
        {
            // The readers add three cells per row, which fill these three columns.
            listView.View = View.Details;
            listView.Columns.Add("Sensor", 100, HorizontalAlignment.Left);
            listView.Columns.Add("Value", 100, HorizontalAlignment.Left);
            listView.Columns.Add("Unit", 100, HorizontalAlignment.Left);

            // The list is "label,value" pairs separated by semicolons. Surface combos offer no bat
            // mode, and manhole devices get only DOF and the manhole mode.
            string DOFTypes = "DOF,0;Air DOF Crown,1;Air DOF Bat,2";
            // Separate-sensor dialogs skip this switch and keep all three choices.
            if (null != combo)
            {
                DeviceType deviceType = combo.Type;
                switch (deviceType)
                {
                    case DeviceType.PeakPlusV4:
                    case DeviceType.PeakPlusV3:
                        DOFTypes = "DOF,0;Air DOF Crown,1";
                        break;
                    case DeviceType.TritonLongRangeDepth:
                    case DeviceType.EchoLongRangeDepth:
                        DOFTypes = "DOF,0;Air DOF Manhole,3";
                        break;
                }
            }
            // UpdateCalculatedDepth and WriteCSV both cast SelectedValue to int, so the second
            // item of each pair must stay an integer.
            ComboBoxHelper.LoadComboBoxPairs(comboBoxDOF, DOFTypes);
            // The handler is attached after the list is loaded, so loading the pairs does not call
            // UpdateCalculatedDepth.
            comboBoxDOF.SelectedValueChanged += new EventHandler(comboBoxDOF_SelectedValueChanged);
            LoadToolTips();
        }

        /// <summary>
        /// The resources are looked up by a fixed base name in this form's assembly. A key that is
        /// not present makes GetString return null for that tool tip.
        /// </summary>
        private void LoadToolTips()
        {
            System.Resources.ResourceManager res_man = new System.Resources.ResourceManager("GARVOVAN.Profile.Utilities.QStart.Properties.Resources", this.GetType().Assembly);
            this.toolTip.SetToolTip(this.unitsItemCalcDepth, res_man.GetString("strConfirmCalcDepth"));
            this.toolTip.SetToolTip(this.unitsItemDepth, res_man.GetString("strConfirmDepth"));
            this.toolTip.SetToolTip(this.unitsItemDepthAcc, res_man.GetString("strConfirmDepthAcc"));
            this.toolTip.SetToolTip(this.comboBoxDOF, res_man.GetString("strConfirmDOF"));
            this.toolTip.SetToolTip(this.unitsItemFieldVelocity, res_man.GetString("strConfirmVelocity"));
            this.toolTip.SetToolTip(this.unitsItemPipeHeight, res_man.GetString("strConfirmPipeHeight"));
            this.toolTip.SetToolTip(this.textBoxComment, res_man.GetString("strConfirmComment"));
            this.toolTip.SetToolTip(this.textBoxCrew, res_man.GetString("strConfirmCrew"));
            this.toolTip.SetToolTip(this.buttonRead, res_man.GetString("strConfirmRead"));
            this.toolTip.SetToolTip(this.listView, res_man.GetString("strConfirmResults"));

        }

        /// <summary>
        /// Called directly and as the statusMessage handler of each ReadDevice, so device progress
        /// shows in the status bar.
        /// </summary>
        private void SetStatus(string status)
        {
            toolStripStatusLabel.Text = status;
            // DoEvents lets the status label repaint during a blocking device read. It also
            // processes pending input, so other clicks can run before the read returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Fires on user changes after Load has attached it.
        /// </summary>
        private void comboBoxDOF_SelectedValueChanged(object sender, System.EventArgs e)
        {
            UpdateCalculatedDepth();
        }

        /// <summary>
        /// The result goes into the read-only Calc Depth control, and WriteCSV logs that value as
        /// Field Depth. It is recomputed only on a DOF change or on validation of the depth entry.
        /// </summary>
        private void UpdateCalculatedDepth()
        {
            // Stays 0 for the DOF and crown modes, which have no mounting offset.
            float offset = 0;
            // With nothing selected the calculated depth is left unchanged.
            if (comboBoxDOF.SelectedValue != null)
            {
                // The combo values come from the pairs loaded in FormConfirm_Load and must match
                // DepthMeasurementType: 0 DOF, 1 crown, 2 bat, 3 manhole.
                switch ((DepthMeasurementType)(int)comboBoxDOF.SelectedValue)
                {
                    case DepthMeasurementType.DOF:
                    // Unknown values fall back to plain DOF, where the typed value already is the
                    // depth.
                    default:
                        {
                            labelFieldDepth.Text = "Depth";
                            // The typed depth is copied as is; for example, 10 gives a calculated
                            // depth of 10.
                            unitsItemCalcDepth.Value = unitsItemDepth.Value;
                        }
                        break;
                    case DepthMeasurementType.AirDOFCrown:
                        {
                            labelFieldDepth.Text = "Range";
                            // The typed range is measured down from the crown. Example: pipe
                            // height 24, range 10 gives a calculated depth of 14.
                            unitsItemCalcDepth.Value = unitsItemPipeHeight.Value - unitsItemDepth.Value;
                        }
                        break;
                    case DepthMeasurementType.AirDOFBat:
                        {
                            labelFieldDepth.Text = "Range";
                            // The bat mode also subtracts the sensor's mounting offset. Example:
                            // 24 - 10 - 2 = 12.
                            offset = GetPhysicalOffset();
                            unitsItemCalcDepth.Value = unitsItemPipeHeight.Value - unitsItemDepth.Value - offset;
                        }
                        break;
                    // Example: manhole depth 120, range 30 and offset 4 give 120 - 30 - 4 = 86.
                    case DepthMeasurementType.AirDOFManhole:
                        {
                            labelFieldDepth.Text = "Range";
                            // For manhole devices, pipe height holds the manhole depth set in the
                            // constructor, so the range is taken from that depth.
                            offset = GetPhysicalOffset();
                            unitsItemCalcDepth.Value = unitsItemPipeHeight.Value - unitsItemDepth.Value - offset;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A combo device takes precedence over a separate ultrasonic sensor. Device types not
        /// listed, including the dual combos, yield 0.
        /// </summary>
        private float GetPhysicalOffset()
        {
            // Zero is returned when neither a listed combo type nor a listed ultrasonic type is
            // present.
            float offset = 0;
            if (null != combo)
            {
                DeviceType dType = combo.Type;
                switch (dType)
                {
                    case DeviceType.SurfacePlus:
                    case DeviceType.SurfaceV3:
                    case DeviceType.SmartDepthV2:
                    case DeviceType.SmartDepthV1:
                        // Surface and smart depth combos hold the offset on the combo device.
                        offset = ((GARVOVAN.Profile.Utilities.XmlConfiguration.TritonComboDevice)combo).PhysicalOffset;
                        break;
                    case DeviceType.TritonLongRangeDepth:
                        // Each long-range type has its own configuration class, so each is cast
                        // separately.
                        offset = ((GARVOVAN.Profile.Utilities.XmlConfiguration.TritonLongRangeDepth)combo).PhysicalOffset;
                        break;
                    case DeviceType.EchoLongRangeDepth:
                        offset = ((GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth)combo).PhysicalOffset;
                        break;
                }

            }
            else if (null != ultrasonic)
            {
                DeviceTypes ultraType = ultrasonic.Type;
                if ((ultraType == DeviceTypes.FlowShark_Ultra_420) || (ultraType == DeviceTypes.FlowShark_Ultra_820))
                {
                    // For the listed ultrasonic types the offset comes from the sensor's
                    // Description object, cast to Device5kUltra.
                    Device5kUltra flowShark = (Device5kUltra)ultrasonic.Description;
                    offset = flowShark.DepthOffset;
                }
            }
            return offset;
        }

        /// <summary>
        /// e.Cancel is never set, so focus always leaves the depth entry.
        /// </summary>
        private void unitsItemDepth_Validating(object sender, CancelEventArgs e)
        {
            // The calculated depth is refreshed when the depth entry loses focus, as well as when
            // the DOF selection changes.
            UpdateCalculatedDepth();
        }

        /// <summary>
        /// The three readings come in already converted. `sensor` fills the Sensor column, for
        /// example "MP1:UV" or the device name of a combo's first reading.
        /// </summary>
        private void WriteConfirmation(string sensor, float ultra, float pressure, float velocity)
        {
            // Both records share one timestamp so the CSV row and the calibration record can be
            // matched. The device clock offset is applied to the local clock: with timezoneOffset
            // -5, 14:00 local is logged as 09:00.
            DateTime timestamp = DateTime.Now.AddHours(timezoneOffset);
            // The CSV row is written first. If it throws, no calibration record is written and
            // WroteConfirmation keeps its old value. If WriteProfile throws, the CSV row is
            // already on disk but the flag is still not set.
            WriteCSV(timestamp, sensor, ultra, pressure, velocity);
            WriteProfile(timestamp);
            // Set only after both files were written, and never cleared, so it means at least one
            // confirmation succeeded while this dialog was open.
            wroteConfirmation = true;
        }

        /// <summary>
        /// Fills one ProfileCalibration record from the form and appends it to the site's
        /// calibration file. Fields not assigned here keep the values ProfileCalibration gives
        /// them.
        /// </summary>
        private void WriteProfile(DateTime timestamp)
        {
            FileStream fs = null;
            try
            {
                ProfileCalibration pc = new ProfileCalibration();
                // Stored as an OLE Automation date, which is days since 30 December 1899 as a
                // double.
                pc.Time = timestamp.ToOADate();
                // The cast keeps only the low 8 bits, so a monitoring point index of 256 would be
                // stored as 0.
                pc.MPID = (byte)monitoringPoint;

                char[] ch;
                // ToCharArray of an empty text box gives a zero-length array, so nothing is copied
                // into Comments.
                ch = textBoxComment.Text.ToCharArray();
                // Only the typed characters are copied, and the rest of pc.Comments keeps its
                // prior content. Array.Copy throws if the text is longer than the target array.
                // The text box's MaxLength limits input to 50 characters.
                Array.Copy(ch, pc.Comments, ch.Length);

                ch = textBoxCrew.Text.ToCharArray();
                // The same rule applies here; textBoxCrew's MaxLength is 15.
                Array.Copy(ch, pc.Operator, ch.Length);

                // Every record written here is marked with "I" in the Use field.
                ch = "I".ToCharArray();
                Array.Copy(ch, pc.Use, ch.Length);

                // The raw field entry is stored, which is a range in the air DOF modes. The
                // calculated depth is not stored.
                pc.Depth = unitsItemDepth.Value;
                // The tolerance is the raw value in the accuracy control, defaulting to 0.13 from
                // the designer.
                pc.DepthTol = unitsItemDepthAcc.Value;
                pc.Vel1 = unitsItemFieldVelocity.Value;
                // The velocity tolerance is fixed at 0.1 and is not taken from any control.
                pc.Vel1Tol = 0.1F;
                // A fixed method code is stored on every record.
                pc.Method = 86;

                // The calibration file sits in the same folder as the site's LIF file.
                // FileMode.Append creates it if it is missing and adds each new record after the
                // existing ones.
                fs = new FileStream(string.Format(@"{0}\profile_calib.pal", Path.GetDirectoryName(location.ConfigFile)), FileMode.Append, FileAccess.Write);
                // The BinaryWriter is not closed itself. The finally block closes the underlying
                // stream.
                BinaryWriter writer = new BinaryWriter(fs);
                // The write order below is the binary record layout. Reordering, adding or
                // removing a Write changes the layout that readers of profile_calib.pal expect.
                writer.Write(pc.Header.Type);
                writer.Write(pc.Header.Length);
                // The time is written as an 8-byte double, followed by MPID as a single byte.
                writer.Write(pc.Time);
                writer.Write(pc.MPID);
                // BinaryWriter encodes char arrays with UTF-8 by default, so a character outside
                // ASCII takes more than one byte.
                writer.Write(pc.Operator);
                writer.Write(pc.Comments);
                writer.Write(pc.Use);
                writer.Write(pc.Roughness);
                writer.Write(pc.HC);
                writer.Write(pc.CalcQuan);
                writer.Write(pc.AverageVel);
                writer.Write(pc.Slope);
                writer.Write(pc.Method);
                writer.Write(pc.Depth);
                writer.Write(pc.DepthTol);
                writer.Write(pc.Silt);
                writer.Write(pc.SiltTol);
                writer.Write(pc.Vel1);
                writer.Write(pc.Vel1Tol);
                writer.Write(pc.Quantity);
                writer.Write(pc.QuantityTol);
            }
            catch
            {
                // Rethrows with the original stack, so the caller's message box reports the
                // failure while finally still closes the file.
                throw;
            }
            finally
            {
                // The stream is closed on both success and failure, so a failed write does not
                // hold the file open.
                if ((fs != null))
                {
                    fs.Close();
                    fs = null;
                }
            }
        }

        /// <summary>
        /// Appends one row to confirm.csv, next to the site configuration, writing a header first
        /// when the file is new. Field measurements are converted here, while device readings
        /// arrive already converted.
        /// </summary>
        private void WriteCSV(DateTime timestamp, string sensor, float ultra, float pressure, float velocity)
        {
            // The path is built with a backslash separator after the configuration file's
            // directory.
            string file = string.Format(@"{0}\confirm.csv", Path.GetDirectoryName(location.ConfigFile));
            bool writeHeader = false;
            // The header is decided before the writer opens the file, because opening with
            // append=true creates the file and would make File.Exists true.
            if (!File.Exists(file))
            {
                writeHeader = true;
            }
            StreamWriter writer = new StreamWriter(file, true);

            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            // The timestamp follows the current culture. In en-US this gives, for example,
            // "M/d/yyyy h:mm:ss tt".
            string formatString = string.Format("{0} {1}", info.ShortDatePattern, info.LongTimePattern);

            // These unit titles come from the shared UnitsInformation, so they match the units
            // used for conversion.
            string distanceUnits = unitsInformation.GetTitle(Units.Inches);
            string velocityUnits = unitsInformation.GetTitle(Units.FeetPerSecond);
            if (writeHeader)
            {
                // A new file gets three header lines: the location name, the column names, and a
                // row with the timestamp pattern and unit titles.
                writer.WriteLine(location.LocationName);
                string heading = string.Format("Timestamp,Sensor,Field Depth,Depth Acc,Field Velocity,Ultrasonic,Pressure,Velocity,Crew,Comment,Type,Range");
                writer.WriteLine(heading);
                // With "in" and "fps" in en-US this writes "M/d/yyyy h:mm:ss
                // tt,,in,in,fps,in,in,fps,,,in".
                heading = string.Format("{0},,{1},{1},{2},{1},{1},{2},,,{1}", formatString, distanceUnits, velocityUnits);
                writer.WriteLine(heading);
            }

            // The unboxing requires a selected DOF item; a null SelectedValue throws here and no
            // row is written.
            DepthMeasurementType dof = (DepthMeasurementType)((int)comboBoxDOF.SelectedValue);
            float offset = 0;
            // In the air DOF modes the typed value is a range, not a depth. It is logged in the
            // Range column, while Field Depth gets the calculated depth. Example: pipe 24 in, Air
            // DOF Crown, range 10 gives Field Depth 14.000 and Range 10.000. In DOF mode Range is
            // 0.
            if (dof != DepthMeasurementType.DOF)
            {
                // Here `offset` holds the converted typed range for the Range column, not a
                // mounting offset.
                offset = unitsInformation.ApplyFactor(unitsItemDepth.Value, Units.Inches);
            }

            // The same pattern written in the unit row is used, so the row's timestamp matches the
            // header.
            string time = timestamp.ToString(formatString);
            // Commas in free text are replaced by semicolons so crew and comment stay in their own
            // CSV columns.
            string crew = textBoxCrew.Text.Replace(',', ';');
            string comment = textBoxComment.Text.Replace(',', ';');
            // Calculated depth and readings print with three decimals, and accuracy and field
            // velocity with two. The Type column prints the enum name, such as AirDOFCrown.
            string dataRecord = string.Format("{0},{1},{2:F3},{3:F2},{4:F2},{5:F3},{6:F3},{7:F3},{8},{9},{10},{11}", time, sensor, unitsInformation.ApplyFactor(unitsItemCalcDepth.Value, Units.Inches),
                 unitsInformation.ApplyFactor(unitsItemDepthAcc.Value, Units.Inches),
                 unitsInformation.ApplyFactor(unitsItemFieldVelocity.Value, Units.FeetPerSecond),
                 ultra,
                 pressure,
                 velocity,
                 crew,
                 comment,
                 dof,
                 offset
                 );
            writer.WriteLine(dataRecord);
            // Flush then Close completes the append before the binary calibration record is
            // written.
            writer.Flush();
            writer.Close();
        }
    }
}
