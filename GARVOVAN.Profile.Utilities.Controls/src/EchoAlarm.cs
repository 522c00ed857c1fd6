/*
 * The designer lays out eight stacked group boxes, and the constructor then adds a ninth, High
 * Flow, built in code from the positions of existing controls. Each property passes straight
 * through to one control, so the panel holds no values of its own. The group Enable properties
 * switch whole groups off without changing their values. LoadUnitsInformation runs after the base
 * class loads its table and gives that table to every units item, and it is the only source of a
 * table for the High Flow item.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// Settings panel for the echo sensor: how many depth readings to average, plus an enable flag
    /// and threshold for each alarm. Thresholds other than tilt go through UnitsItem so they show
    /// in the user's chosen units.
    /// </summary>
    public class EchoAlarm : BaseControl
    {
        #region Private Components

        private IContainer components;
        private GroupBox groupBoxLowLevel;
        private Label labelLowLevel;
        private CheckBox checkBoxLowLevel;
        private UnitsItem unitsItemLowLevel;
        private GroupBox groupBoxHighLevel;
        private UnitsItem unitsItemHighLevel;
        private Label labelHighLevel;
        private CheckBox checkBoxHighLevel;
        private GroupBox groupBoxHighHigh;
        private UnitsItem unitsItemHighHigh;
        private Label labelHighHigh;
        private CheckBox checkBoxHighHigh;
        private GroupBox groupBoxFullPipe;
        private UnitsItem unitsItemFullPipe;
        private Label labelFullPipe;
        private CheckBox checkBoxFullPipe;
        private GroupBox groupBoxOverflow;
        private CheckBox checkBoxOverflow;
        private GroupBox groupBoxTilt;
        private Label labelTilt;
        private CheckBox checkBoxTilt;
        private GroupBox groupBoxBatteryLow;
        private UnitsItem unitsItemBatteryLow;
        private Label labelBatteryLow;
        private CheckBox checkBoxBatteryLow;
        private TextBoxFloat textBoxFloatTilt;
        private Label labelTiltDegrees;
        private GroupBox groupBoxAveraging;
        private Label labelUnidepthAveraging;
        private NumericUpDown nudUnidepthAveraging;

        #endregion

        /// <summary>
        /// These three are built here rather than in InitializeComponent, so the designer does not
        /// manage them and the constructor lays them out.
        /// </summary>
        private GroupBox groupBoxHighFlow = new GroupBox();
        private CheckBox checkBoxHighFlow = new CheckBox();
        private UnitsItem unitsItemHighFlow = new UnitsItem();

        public EchoAlarm()
        {
            // This must run first because the High Flow layout reads positions and sizes from
            // controls that InitializeComponent creates.
            InitializeComponent();
            // The high flow alarm sits below the battery group, laid out as its siblings.
            this.checkBoxHighFlow.AutoSize = true;
            this.checkBoxHighFlow.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            // Reuses sibling positions inside a group: (6, 19) for the check box, and (152, 9) for
            // the units item with the battery item's 113 by 32 size.
            this.checkBoxHighFlow.Location = this.checkBoxTilt.Location;
            this.checkBoxHighFlow.Text = "Enable";
            this.unitsItemHighFlow.Location = this.unitsItemBatteryLow.Location;
            this.unitsItemHighFlow.Size = this.unitsItemBatteryLow.Size;
            // Only the maximum and the units type are set here. The units table arrives later
            // through LoadUnitsInformation, since this item gets none from the designer.
            this.unitsItemHighFlow.Maximum = 100000F;
            this.unitsItemHighFlow.UnitsType = Units.Flow;
            // Both children go into the group box so that its Enabled state covers them. The group
            // itself is added to this control, not nested in another group.
            this.groupBoxHighFlow.Controls.Add(this.checkBoxHighFlow);
            this.groupBoxHighFlow.Controls.Add(this.unitsItemHighFlow);
            // The battery group spans y = 395 to 445, so High Flow starts at 451, keeping the
            // designer's 6-pixel gap between groups.
            this.groupBoxHighFlow.Location = new System.Drawing.Point(this.groupBoxBatteryLow.Left, this.groupBoxBatteryLow.Bottom + 6);
            this.groupBoxHighFlow.Size = this.groupBoxBatteryLow.Size;
            this.groupBoxHighFlow.Text = "High Flow";
            this.Controls.Add(this.groupBoxHighFlow);
            // Grows the control from its designer height of 452 to 451 + 50 + 6 = 507 so the new
            // group fits.
            this.Height = this.groupBoxHighFlow.Bottom + 6;
        }

        /// <summary>
        /// The tilt alarm is for Echo monitors; others get the high flow alarm instead.
        /// </summary>
        public bool EnableTiltGroup
        {
            get { return groupBoxTilt.Enabled; }
            // Disabling a GroupBox also disables its children, but their values stay as they are,
            // so the alarm's properties still read and write.
            set { groupBoxTilt.Enabled = value; }
        }

        public bool EnableHighFlowGroup
        {
            get { return groupBoxHighFlow.Enabled; }
            set { groupBoxHighFlow.Enabled = value; }
        }

        public bool EnableBatteryLowGroup
        {
            get { return groupBoxBatteryLow.Enabled; }
            set { groupBoxBatteryLow.Enabled = value; }
        }

        public bool HighFlowEnable
        {
            get { return checkBoxHighFlow.Checked; }
            set { checkBoxHighFlow.Checked = value; }
        }

        public float HighFlowThreshold
        {
            get { return unitsItemHighFlow.Value; }
            set { unitsItemHighFlow.Value = value; }
        }

        #region Public Properties

        /// <summary>
        /// The range is 1 to 24, set on nudUnidepthAveraging in the designer, so the getter's cast
        /// to short cannot overflow.
        /// </summary>
        public short UnidepthsToAverage
        {
            get { return (short)nudUnidepthAveraging.Value; }
            // A value outside the spinner's Minimum..Maximum is replaced with 1, not clamped to
            // the nearest bound. For example, 30 becomes 1, not 24. This also keeps NumericUpDown
            // from throwing ArgumentOutOfRangeException.
            set
            {
                var num = (short)1;
                // The short is widened to decimal for both comparisons, so the bounds are compared
                // exactly.
                if ((value >= nudUnidepthAveraging.Minimum) && (value <= nudUnidepthAveraging.Maximum))
                {
                    num = value;
                }
                nudUnidepthAveraging.Value = num;
            }
        }

        public bool LowLevelEnable
        {
            get { return checkBoxLowLevel.Checked; }
            set { checkBoxLowLevel.Checked = value; }
        }

        public float LowLevelThreshold
        {
            get { return unitsItemLowLevel.Value; }
            set { unitsItemLowLevel.Value = value; }
        }

        public bool HighLevelEnable
        {
            get { return checkBoxHighLevel.Checked; }
            set { checkBoxHighLevel.Checked = value; }
        }

        public float HighLevelThreshold
        {
            get { return unitsItemHighLevel.Value; }
            set { unitsItemHighLevel.Value = value; }
        }

        public bool HighHighEnable
        {
            get { return checkBoxHighHigh.Checked; }
            set { checkBoxHighHigh.Checked = value; }
        }

        public float HighHighThreshold
        {
            get { return unitsItemHighHigh.Value; }
            set { unitsItemHighHigh.Value = value; }
        }

        public bool FullPipeEnable
        {
            get { return checkBoxFullPipe.Checked; }
            set { checkBoxFullPipe.Checked = value; }
        }

        /// <summary>
        /// The full-pipe UnitsItem is ReadOnly in the designer, so the user cannot edit it and only
        /// this setter changes it.
        /// </summary>
        public float FullPipeThreshold
        {
            get { return unitsItemFullPipe.Value; }
            set { unitsItemFullPipe.Value = value; }
        }

        public bool OverflowEnable
        {
            get { return checkBoxOverflow.Checked; }
            set { checkBoxOverflow.Checked = value; }
        }

        public bool TiltEnable
        {
            get { return checkBoxTilt.Checked; }
            set { checkBoxTilt.Checked = value; }
        }

        /// <summary>
        /// Tilt is a plain TextBoxFloat shown in degrees. It gets no unit conversion, so the value
        /// is stored exactly as entered.
        /// </summary>
        public float TiltThreshold
        {
            get { return textBoxFloatTilt.Value; }
            set { textBoxFloatTilt.Value = value; }
        }

        public bool BatteryLowEnable
        {
            get { return checkBoxBatteryLow.Checked; }
            set { checkBoxBatteryLow.Checked = value; }
        }

        /// <summary>
        /// The designer default is 5.5 with UnitsType V. The other units items start at 0 with
        /// BlankNa.
        /// </summary>
        public float BatteryLowThreshold
        {
            get { return unitsItemBatteryLow.Value; }
            set { unitsItemBatteryLow.Value = value; }
        }
        #endregion

        /// <summary>
        /// This runs after the base call, so each units item takes whatever that call leaves in
        /// mUnitsInformation, replacing the table each item got in the designer. Any new UnitsItem
        /// must be added here or it will keep that designer table. The tilt box is left out because
        /// it has no units.
        /// </summary>
        protected override void LoadUnitsInformation()
        {
            base.LoadUnitsInformation();
            unitsItemBatteryLow.UnitsInformation = mUnitsInformation;
            unitsItemFullPipe.UnitsInformation = mUnitsInformation;
            unitsItemHighHigh.UnitsInformation = mUnitsInformation;
            unitsItemHighLevel.UnitsInformation = mUnitsInformation;
            unitsItemLowLevel.UnitsInformation = mUnitsInformation;
            // The High Flow item is created in a field initializer with no designer table, so this
            // line is its only source of one.
            unitsItemHighFlow.UnitsInformation = mUnitsInformation;
        }


        #region Component Designer generated code
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer added nothing that needs it, so it is
            // checked before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout keeps a 56-pixel pitch, with each group 50 high and a 6-pixel gap. The order
        /// is Averaging at y = 3, then Low Level, Full Pipe, High Level, High High, Overflow, Tilt,
        /// and Battery Low at 395. Each units item gets its own UnitsInformation instance holding
        /// the same designer table, and LoadUnitsInformation replaces it later. The tilt box has no
        /// units item, so its degree sign is a separate label.
        /// </summary>
        private void InitializeComponent()
        {
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation4 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation5 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxLowLevel = new System.Windows.Forms.GroupBox();
            this.unitsItemLowLevel = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelLowLevel = new System.Windows.Forms.Label();
            this.checkBoxLowLevel = new System.Windows.Forms.CheckBox();
            this.groupBoxHighLevel = new System.Windows.Forms.GroupBox();
            this.unitsItemHighLevel = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelHighLevel = new System.Windows.Forms.Label();
            this.checkBoxHighLevel = new System.Windows.Forms.CheckBox();
            this.groupBoxHighHigh = new System.Windows.Forms.GroupBox();
            this.unitsItemHighHigh = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelHighHigh = new System.Windows.Forms.Label();
            this.checkBoxHighHigh = new System.Windows.Forms.CheckBox();
            this.groupBoxFullPipe = new System.Windows.Forms.GroupBox();
            this.unitsItemFullPipe = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelFullPipe = new System.Windows.Forms.Label();
            this.checkBoxFullPipe = new System.Windows.Forms.CheckBox();
            this.groupBoxOverflow = new System.Windows.Forms.GroupBox();
            this.checkBoxOverflow = new System.Windows.Forms.CheckBox();
            this.groupBoxTilt = new System.Windows.Forms.GroupBox();
            this.labelTiltDegrees = new System.Windows.Forms.Label();
            this.textBoxFloatTilt = new GARVOVAN.Profile.Utilities.Controls.TextBoxFloat();
            this.labelTilt = new System.Windows.Forms.Label();
            this.checkBoxTilt = new System.Windows.Forms.CheckBox();
            this.groupBoxBatteryLow = new System.Windows.Forms.GroupBox();
            this.unitsItemBatteryLow = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelBatteryLow = new System.Windows.Forms.Label();
            this.checkBoxBatteryLow = new System.Windows.Forms.CheckBox();
            this.groupBoxAveraging = new System.Windows.Forms.GroupBox();
            this.labelUnidepthAveraging = new System.Windows.Forms.Label();
            this.nudUnidepthAveraging = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxLowLevel.SuspendLayout();
            this.groupBoxHighLevel.SuspendLayout();
            this.groupBoxHighHigh.SuspendLayout();
            this.groupBoxFullPipe.SuspendLayout();
            this.groupBoxOverflow.SuspendLayout();
            this.groupBoxTilt.SuspendLayout();
            this.groupBoxBatteryLow.SuspendLayout();
            this.groupBoxAveraging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUnidepthAveraging)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxLowLevel
            // 
            this.groupBoxLowLevel.Controls.Add(this.unitsItemLowLevel);
            this.groupBoxLowLevel.Controls.Add(this.labelLowLevel);
            this.groupBoxLowLevel.Controls.Add(this.checkBoxLowLevel);
            this.groupBoxLowLevel.Location = new System.Drawing.Point(3, 59);
            this.groupBoxLowLevel.Name = "groupBoxLowLevel";
            this.groupBoxLowLevel.Size = new System.Drawing.Size(290, 50);
            this.groupBoxLowLevel.TabIndex = 0;
            this.groupBoxLowLevel.TabStop = false;
            this.groupBoxLowLevel.Text = "Low Level";
            // 
            // unitsItemLowLevel
            // 
            this.unitsItemLowLevel.ConvertUnits = true;
            this.unitsItemLowLevel.ConvertZero = true;
            this.unitsItemLowLevel.DecimalDigits = 2;
            this.unitsItemLowLevel.Location = new System.Drawing.Point(152, 9);
            this.unitsItemLowLevel.LockDecimalDigits = false;
            this.unitsItemLowLevel.Maximum = 100000F;
            this.unitsItemLowLevel.Minimum = 0F;
            this.unitsItemLowLevel.Name = "unitsItemLowLevel";
            this.unitsItemLowLevel.ReadOnly = false;
            this.unitsItemLowLevel.Size = new System.Drawing.Size(113, 32);
            this.unitsItemLowLevel.TabIndex = 1;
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
            "#",
            ""};
            this.unitsItemLowLevel.UnitsInformation = unitsInformation1;
            this.unitsItemLowLevel.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.BlankNa;
            this.unitsItemLowLevel.Value = 0F;
            // 
            // labelLowLevel
            // 
            this.labelLowLevel.AutoSize = true;
            this.labelLowLevel.Location = new System.Drawing.Point(92, 20);
            this.labelLowLevel.Name = "labelLowLevel";
            this.labelLowLevel.Size = new System.Drawing.Size(54, 13);
            this.labelLowLevel.TabIndex = 1;
            this.labelLowLevel.Text = "Threshold";
            // 
            // checkBoxLowLevel
            // 
            this.checkBoxLowLevel.AutoSize = true;
            this.checkBoxLowLevel.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxLowLevel.Location = new System.Drawing.Point(6, 19);
            this.checkBoxLowLevel.Name = "checkBoxLowLevel";
            this.checkBoxLowLevel.Size = new System.Drawing.Size(59, 17);
            this.checkBoxLowLevel.TabIndex = 0;
            this.checkBoxLowLevel.Text = "Enable";
            this.checkBoxLowLevel.UseVisualStyleBackColor = true;
            // 
            // groupBoxHighLevel
            // 
            this.groupBoxHighLevel.Controls.Add(this.unitsItemHighLevel);
            this.groupBoxHighLevel.Controls.Add(this.labelHighLevel);
            this.groupBoxHighLevel.Controls.Add(this.checkBoxHighLevel);
            this.groupBoxHighLevel.Location = new System.Drawing.Point(3, 171);
            this.groupBoxHighLevel.Name = "groupBoxHighLevel";
            this.groupBoxHighLevel.Size = new System.Drawing.Size(290, 50);
            this.groupBoxHighLevel.TabIndex = 1;
            this.groupBoxHighLevel.TabStop = false;
            this.groupBoxHighLevel.Text = "High Level";
            // 
            // unitsItemHighLevel
            // 
            this.unitsItemHighLevel.ConvertUnits = true;
            this.unitsItemHighLevel.ConvertZero = true;
            this.unitsItemHighLevel.DecimalDigits = 2;
            this.unitsItemHighLevel.Location = new System.Drawing.Point(152, 9);
            this.unitsItemHighLevel.LockDecimalDigits = false;
            this.unitsItemHighLevel.Maximum = 100000F;
            this.unitsItemHighLevel.Minimum = 0F;
            this.unitsItemHighLevel.Name = "unitsItemHighLevel";
            this.unitsItemHighLevel.ReadOnly = false;
            this.unitsItemHighLevel.Size = new System.Drawing.Size(113, 32);
            this.unitsItemHighLevel.TabIndex = 1;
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
            "#",
            ""};
            this.unitsItemHighLevel.UnitsInformation = unitsInformation2;
            this.unitsItemHighLevel.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.BlankNa;
            this.unitsItemHighLevel.Value = 0F;
            // 
            // labelHighLevel
            // 
            this.labelHighLevel.AutoSize = true;
            this.labelHighLevel.Location = new System.Drawing.Point(92, 20);
            this.labelHighLevel.Name = "labelHighLevel";
            this.labelHighLevel.Size = new System.Drawing.Size(54, 13);
            this.labelHighLevel.TabIndex = 1;
            this.labelHighLevel.Text = "Threshold";
            // 
            // checkBoxHighLevel
            // 
            this.checkBoxHighLevel.AutoSize = true;
            this.checkBoxHighLevel.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxHighLevel.Location = new System.Drawing.Point(6, 19);
            this.checkBoxHighLevel.Name = "checkBoxHighLevel";
            this.checkBoxHighLevel.Size = new System.Drawing.Size(59, 17);
            this.checkBoxHighLevel.TabIndex = 0;
            this.checkBoxHighLevel.Text = "Enable";
            this.checkBoxHighLevel.UseVisualStyleBackColor = true;
            // 
            // groupBoxHighHigh
            // 
            this.groupBoxHighHigh.Controls.Add(this.unitsItemHighHigh);
            this.groupBoxHighHigh.Controls.Add(this.labelHighHigh);
            this.groupBoxHighHigh.Controls.Add(this.checkBoxHighHigh);
            this.groupBoxHighHigh.Location = new System.Drawing.Point(3, 227);
            this.groupBoxHighHigh.Name = "groupBoxHighHigh";
            this.groupBoxHighHigh.Size = new System.Drawing.Size(290, 50);
            this.groupBoxHighHigh.TabIndex = 2;
            this.groupBoxHighHigh.TabStop = false;
            this.groupBoxHighHigh.Text = "High High";
            // 
            // unitsItemHighHigh
            // 
            this.unitsItemHighHigh.ConvertUnits = true;
            this.unitsItemHighHigh.ConvertZero = true;
            this.unitsItemHighHigh.DecimalDigits = 2;
            this.unitsItemHighHigh.Location = new System.Drawing.Point(152, 9);
            this.unitsItemHighHigh.LockDecimalDigits = false;
            this.unitsItemHighHigh.Maximum = 100000F;
            this.unitsItemHighHigh.Minimum = 0F;
            this.unitsItemHighHigh.Name = "unitsItemHighHigh";
            this.unitsItemHighHigh.ReadOnly = false;
            this.unitsItemHighHigh.Size = new System.Drawing.Size(113, 32);
            this.unitsItemHighHigh.TabIndex = 1;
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
            "#",
            ""};
            this.unitsItemHighHigh.UnitsInformation = unitsInformation3;
            this.unitsItemHighHigh.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.BlankNa;
            this.unitsItemHighHigh.Value = 0F;
            // 
            // labelHighHigh
            // 
            this.labelHighHigh.AutoSize = true;
            this.labelHighHigh.Location = new System.Drawing.Point(92, 20);
            this.labelHighHigh.Name = "labelHighHigh";
            this.labelHighHigh.Size = new System.Drawing.Size(54, 13);
            this.labelHighHigh.TabIndex = 1;
            this.labelHighHigh.Text = "Threshold";
            // 
            // checkBoxHighHigh
            // 
            this.checkBoxHighHigh.AutoSize = true;
            this.checkBoxHighHigh.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxHighHigh.Location = new System.Drawing.Point(6, 19);
            this.checkBoxHighHigh.Name = "checkBoxHighHigh";
            this.checkBoxHighHigh.Size = new System.Drawing.Size(59, 17);
            this.checkBoxHighHigh.TabIndex = 0;
            this.checkBoxHighHigh.Text = "Enable";
            this.checkBoxHighHigh.UseVisualStyleBackColor = true;
            // 
            // groupBoxFullPipe
            // 
            this.groupBoxFullPipe.Controls.Add(this.unitsItemFullPipe);
            this.groupBoxFullPipe.Controls.Add(this.labelFullPipe);
            this.groupBoxFullPipe.Controls.Add(this.checkBoxFullPipe);
            this.groupBoxFullPipe.Location = new System.Drawing.Point(3, 115);
            this.groupBoxFullPipe.Name = "groupBoxFullPipe";
            this.groupBoxFullPipe.Size = new System.Drawing.Size(290, 50);
            this.groupBoxFullPipe.TabIndex = 3;
            this.groupBoxFullPipe.TabStop = false;
            this.groupBoxFullPipe.Text = "Full Pipe";
            // 
            // unitsItemFullPipe
            // 
            this.unitsItemFullPipe.ConvertUnits = true;
            this.unitsItemFullPipe.ConvertZero = true;
            this.unitsItemFullPipe.DecimalDigits = 2;
            this.unitsItemFullPipe.Location = new System.Drawing.Point(152, 9);
            this.unitsItemFullPipe.LockDecimalDigits = false;
            this.unitsItemFullPipe.Maximum = 100000F;
            this.unitsItemFullPipe.Minimum = 0F;
            this.unitsItemFullPipe.Name = "unitsItemFullPipe";
            this.unitsItemFullPipe.ReadOnly = true;
            this.unitsItemFullPipe.Size = new System.Drawing.Size(113, 32);
            this.unitsItemFullPipe.TabIndex = 1;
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
            "#",
            ""};
            this.unitsItemFullPipe.UnitsInformation = unitsInformation4;
            this.unitsItemFullPipe.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.BlankNa;
            this.unitsItemFullPipe.Value = 0F;
            // 
            // labelFullPipe
            // 
            this.labelFullPipe.AutoSize = true;
            this.labelFullPipe.Location = new System.Drawing.Point(92, 20);
            this.labelFullPipe.Name = "labelFullPipe";
            this.labelFullPipe.Size = new System.Drawing.Size(54, 13);
            this.labelFullPipe.TabIndex = 1;
            this.labelFullPipe.Text = "Threshold";
            // 
            // checkBoxFullPipe
            // 
            this.checkBoxFullPipe.AutoSize = true;
            this.checkBoxFullPipe.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxFullPipe.Location = new System.Drawing.Point(6, 19);
            this.checkBoxFullPipe.Name = "checkBoxFullPipe";
            this.checkBoxFullPipe.Size = new System.Drawing.Size(59, 17);
            this.checkBoxFullPipe.TabIndex = 0;
            this.checkBoxFullPipe.Text = "Enable";
            this.checkBoxFullPipe.UseVisualStyleBackColor = true;
            // 
            // groupBoxOverflow
            // 
            this.groupBoxOverflow.Controls.Add(this.checkBoxOverflow);
            this.groupBoxOverflow.Location = new System.Drawing.Point(3, 283);
            this.groupBoxOverflow.Name = "groupBoxOverflow";
            this.groupBoxOverflow.Size = new System.Drawing.Size(290, 50);
            this.groupBoxOverflow.TabIndex = 4;
            this.groupBoxOverflow.TabStop = false;
            this.groupBoxOverflow.Text = "Overflow";
            // 
            // checkBoxOverflow
            // 
            this.checkBoxOverflow.AutoSize = true;
            this.checkBoxOverflow.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxOverflow.Location = new System.Drawing.Point(6, 19);
            this.checkBoxOverflow.Name = "checkBoxOverflow";
            this.checkBoxOverflow.Size = new System.Drawing.Size(59, 17);
            this.checkBoxOverflow.TabIndex = 0;
            this.checkBoxOverflow.Text = "Enable";
            this.checkBoxOverflow.UseVisualStyleBackColor = true;
            // 
            // groupBoxTilt
            // 
            this.groupBoxTilt.Controls.Add(this.labelTiltDegrees);
            this.groupBoxTilt.Controls.Add(this.textBoxFloatTilt);
            this.groupBoxTilt.Controls.Add(this.labelTilt);
            this.groupBoxTilt.Controls.Add(this.checkBoxTilt);
            this.groupBoxTilt.Location = new System.Drawing.Point(3, 339);
            this.groupBoxTilt.Name = "groupBoxTilt";
            this.groupBoxTilt.Size = new System.Drawing.Size(290, 50);
            this.groupBoxTilt.TabIndex = 7;
            this.groupBoxTilt.TabStop = false;
            this.groupBoxTilt.Text = "Tilt";
            // 
            // labelTiltDegrees
            // 
            this.labelTiltDegrees.AutoSize = true;
            this.labelTiltDegrees.Location = new System.Drawing.Point(223, 13);
            this.labelTiltDegrees.Name = "labelTiltDegrees";
            this.labelTiltDegrees.Size = new System.Drawing.Size(13, 13);
            this.labelTiltDegrees.TabIndex = 3;
            this.labelTiltDegrees.Text = "o";
            // 
            // textBoxFloatTilt
            // 
            this.textBoxFloatTilt.DecimalDigits = 2;
            this.textBoxFloatTilt.Description = "";
            this.textBoxFloatTilt.ErrorProvider = null;
            this.textBoxFloatTilt.Location = new System.Drawing.Point(161, 16);
            this.textBoxFloatTilt.Maximum = 100000F;
            this.textBoxFloatTilt.Minimum = 0F;
            this.textBoxFloatTilt.Name = "textBoxFloatTilt";
            this.textBoxFloatTilt.Size = new System.Drawing.Size(56, 20);
            this.textBoxFloatTilt.TabIndex = 2;
            this.textBoxFloatTilt.Text = "0.00";
            this.textBoxFloatTilt.Value = 0F;
            // 
            // labelTilt
            // 
            this.labelTilt.AutoSize = true;
            this.labelTilt.Location = new System.Drawing.Point(92, 20);
            this.labelTilt.Name = "labelTilt";
            this.labelTilt.Size = new System.Drawing.Size(54, 13);
            this.labelTilt.TabIndex = 1;
            this.labelTilt.Text = "Threshold";
            // 
            // checkBoxTilt
            // 
            this.checkBoxTilt.AutoSize = true;
            this.checkBoxTilt.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxTilt.Location = new System.Drawing.Point(6, 19);
            this.checkBoxTilt.Name = "checkBoxTilt";
            this.checkBoxTilt.Size = new System.Drawing.Size(59, 17);
            this.checkBoxTilt.TabIndex = 0;
            this.checkBoxTilt.Text = "Enable";
            this.checkBoxTilt.UseVisualStyleBackColor = true;
            // 
            // groupBoxBatteryLow
            // 
            this.groupBoxBatteryLow.Controls.Add(this.unitsItemBatteryLow);
            this.groupBoxBatteryLow.Controls.Add(this.labelBatteryLow);
            this.groupBoxBatteryLow.Controls.Add(this.checkBoxBatteryLow);
            this.groupBoxBatteryLow.Location = new System.Drawing.Point(3, 395);
            this.groupBoxBatteryLow.Name = "groupBoxBatteryLow";
            this.groupBoxBatteryLow.Size = new System.Drawing.Size(290, 50);
            this.groupBoxBatteryLow.TabIndex = 8;
            this.groupBoxBatteryLow.TabStop = false;
            this.groupBoxBatteryLow.Text = "Battery Low";
            // 
            // unitsItemBatteryLow
            // 
            this.unitsItemBatteryLow.ConvertUnits = true;
            this.unitsItemBatteryLow.ConvertZero = true;
            this.unitsItemBatteryLow.DecimalDigits = 2;
            this.unitsItemBatteryLow.Location = new System.Drawing.Point(152, 9);
            this.unitsItemBatteryLow.LockDecimalDigits = false;
            this.unitsItemBatteryLow.Maximum = 100000F;
            this.unitsItemBatteryLow.Minimum = 0F;
            this.unitsItemBatteryLow.Name = "unitsItemBatteryLow";
            this.unitsItemBatteryLow.ReadOnly = false;
            this.unitsItemBatteryLow.Size = new System.Drawing.Size(113, 32);
            this.unitsItemBatteryLow.TabIndex = 1;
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
            "#",
            ""};
            this.unitsItemBatteryLow.UnitsInformation = unitsInformation5;
            this.unitsItemBatteryLow.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.V;
            this.unitsItemBatteryLow.Value = 5.5F;
            // 
            // labelBatteryLow
            // 
            this.labelBatteryLow.AutoSize = true;
            this.labelBatteryLow.Location = new System.Drawing.Point(92, 20);
            this.labelBatteryLow.Name = "labelBatteryLow";
            this.labelBatteryLow.Size = new System.Drawing.Size(54, 13);
            this.labelBatteryLow.TabIndex = 1;
            this.labelBatteryLow.Text = "Threshold";
            // 
            // checkBoxBatteryLow
            // 
            this.checkBoxBatteryLow.AutoSize = true;
            this.checkBoxBatteryLow.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxBatteryLow.Location = new System.Drawing.Point(6, 19);
            this.checkBoxBatteryLow.Name = "checkBoxBatteryLow";
            this.checkBoxBatteryLow.Size = new System.Drawing.Size(59, 17);
            this.checkBoxBatteryLow.TabIndex = 0;
            this.checkBoxBatteryLow.Text = "Enable";
            this.checkBoxBatteryLow.UseVisualStyleBackColor = true;
            // 
            // groupBoxAveraging
            // 
            this.groupBoxAveraging.Controls.Add(this.nudUnidepthAveraging);
            this.groupBoxAveraging.Controls.Add(this.labelUnidepthAveraging);
            this.groupBoxAveraging.Location = new System.Drawing.Point(3, 3);
            this.groupBoxAveraging.Name = "groupBoxAveraging";
            this.groupBoxAveraging.Size = new System.Drawing.Size(290, 50);
            this.groupBoxAveraging.TabIndex = 9;
            this.groupBoxAveraging.TabStop = false;
            this.groupBoxAveraging.Text = "Unidepth Averaging";
            // 
            // labelUnidepthAveraging
            // 
            this.labelUnidepthAveraging.AutoSize = true;
            this.labelUnidepthAveraging.Location = new System.Drawing.Point(6, 21);
            this.labelUnidepthAveraging.Name = "labelUnidepthAveraging";
            this.labelUnidepthAveraging.Size = new System.Drawing.Size(111, 13);
            this.labelUnidepthAveraging.TabIndex = 1;
            this.labelUnidepthAveraging.Text = "Readings To Average";
            // 
            // nudUnidepthAveraging
            // 
            this.nudUnidepthAveraging.Location = new System.Drawing.Point(123, 19);
            this.nudUnidepthAveraging.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.nudUnidepthAveraging.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudUnidepthAveraging.Name = "nudUnidepthAveraging";
            this.nudUnidepthAveraging.Size = new System.Drawing.Size(49, 20);
            this.nudUnidepthAveraging.TabIndex = 2;
            this.nudUnidepthAveraging.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // EchoAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxAveraging);
            this.Controls.Add(this.groupBoxBatteryLow);
            this.Controls.Add(this.groupBoxTilt);
            this.Controls.Add(this.groupBoxOverflow);
            this.Controls.Add(this.groupBoxFullPipe);
            this.Controls.Add(this.groupBoxHighHigh);
            this.Controls.Add(this.groupBoxHighLevel);
            this.Controls.Add(this.groupBoxLowLevel);
            this.Name = "EchoAlarm";
            this.Size = new System.Drawing.Size(302, 452);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxLowLevel.ResumeLayout(false);
            this.groupBoxLowLevel.PerformLayout();
            this.groupBoxHighLevel.ResumeLayout(false);
            this.groupBoxHighLevel.PerformLayout();
            this.groupBoxHighHigh.ResumeLayout(false);
            this.groupBoxHighHigh.PerformLayout();
            this.groupBoxFullPipe.ResumeLayout(false);
            this.groupBoxFullPipe.PerformLayout();
            this.groupBoxOverflow.ResumeLayout(false);
            this.groupBoxOverflow.PerformLayout();
            this.groupBoxTilt.ResumeLayout(false);
            this.groupBoxTilt.PerformLayout();
            this.groupBoxBatteryLow.ResumeLayout(false);
            this.groupBoxBatteryLow.PerformLayout();
            this.groupBoxAveraging.ResumeLayout(false);
            this.groupBoxAveraging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUnidepthAveraging)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
