/*
 * A settings panel that adds depth alarm options to its base pressure parameter panel. It has
 * three alarm bands (High, High High and Low), each with an enable check box and trigger and
 * return-to-normal values in unit-converting fields, plus a count of readings to average and a
 * store-data flag. The public properties read and write the child controls directly, so the panel
 * keeps no separate copy of any value. Each enable setter also runs its band's CheckedChanged
 * handler, which keeps the band's fields enabled or disabled to match. On Load, the six alarm
 * fields drop the units tables set at design time and take the base class's mUnitsInformation
 * instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public class GatewayPressureParameters : FlowSharkPressureParameters
    {
        private GroupBox groupBoxAlarms;
        private GroupBox groupBoxHigh;
        private CheckBox checkBoxHigh;
        private Label labelHighTrigger;
        private UnitsItem unitsItemHighTrigger;
        private UnitsItem unitsItemHighReturn;
        private Label labelHighReturn;
        private GroupBox groupBoxHighHigh;
        private UnitsItem unitsItemHighHighTrigger;
        private CheckBox checkBoxHighHigh;
        private UnitsItem unitsItemHighHighReturn;
        private GroupBox groupBoxLow;
        private UnitsItem unitsItemLowTrigger;
        private CheckBox checkBoxLow;
        private UnitsItem unitsItemLowReturn;
        private Label labelLowTrigger;
        private Label labelHighHighTrigger;
        private Label labelHighHighReturn;
        private Label labelLowReturn;

        private GroupBox groupBoxReadings;
        private NumericUpDown nudReadingsToAvg;
        private CheckBox checkBoxStoreDMLI;
        private System.ComponentModel.IContainer components = null;


        #region Constructors
        public GatewayPressureParameters()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent, so the base's electronic offset option starts
            // out switched off for this panel.
            this.EnableElectronicOffset = false;
        }
        #endregion


        #region Cleanup
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion


        #region Public Properties
        public bool HighEnable
        {
            get { return checkBoxHigh.Checked; }
            // CheckedChanged fires only when the value actually changes. Calling the handler here
            // also syncs the fields when the value is unchanged, such as false on a new control.
            // The null arguments are harmless because the handler ignores them.
            set
            {
                checkBoxHigh.Checked = value;
                checkBoxHigh_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// The UnitsItem limits the value to 0 to 100000, as set in InitializeComponent. Nothing
        /// here checks the trigger against its return value.
        /// </summary>
        public float HighTrigger
        {
            get { return unitsItemHighTrigger.Value; }
            set { unitsItemHighTrigger.Value = value; }
        }

        public float HighReturn
        {
            get { return unitsItemHighReturn.Value; }
            set { unitsItemHighReturn.Value = value; }
        }

        public bool HighHighEnable
        {
            get { return checkBoxHighHigh.Checked; }
            set
            {
                checkBoxHighHigh.Checked = value;
                checkBoxHighHigh_CheckedChanged(null, null);
            }
        }

        public float HighHighTrigger
        {
            get { return unitsItemHighHighTrigger.Value; }
            set { unitsItemHighHighTrigger.Value = value; }
        }

        public float HighHighReturn
        {
            get { return unitsItemHighHighReturn.Value; }
            set { unitsItemHighHighReturn.Value = value; }
        }

        public bool LowEnable
        {
            get { return checkBoxLow.Checked; }
            set
            {
                checkBoxLow.Checked = value;
                checkBoxLow_CheckedChanged(null, null);
            }
        }

        public float LowTrigger
        {
            get { return unitsItemLowTrigger.Value; }
            set { unitsItemLowTrigger.Value = value; }
        }

        public float LowReturn
        {
            get { return unitsItemLowReturn.Value; }
            set { unitsItemLowReturn.Value = value; }
        }

        /// <summary>
        /// The spinner allows 1 to 24 and starts at 1. It uses the default of zero decimal places,
        /// so the cast to int loses nothing. Setting a value outside that range makes NumericUpDown
        /// throw.
        /// </summary>
        public int ReadingsToAverage
        {
            get { return (int)nudReadingsToAvg.Value; }
            set { nudReadingsToAvg.Value = value; }
        }

        public bool StoreDMLI
        {
            get { return checkBoxStoreDMLI.Checked; }
            set { checkBoxStoreDMLI.Checked = value; }
        }
        #endregion


        #region Component Designer Generated Code
        /// <summary>
        /// The band group boxes stack down the panel at y 16, 136, 256 and 376. Each units field
        /// gets its own Metric UnitsInformation here, but LoadUnitsInformation replaces these
        /// tables on Load.
        /// </summary>
        private void InitializeComponent()
        {
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation4 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation5 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation6 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation7 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxAlarms = new System.Windows.Forms.GroupBox();
            this.groupBoxLow = new System.Windows.Forms.GroupBox();
            this.labelLowReturn = new System.Windows.Forms.Label();
            this.unitsItemLowTrigger = new UnitsItem();
            this.labelLowTrigger = new System.Windows.Forms.Label();
            this.checkBoxLow = new System.Windows.Forms.CheckBox();
            this.unitsItemLowReturn = new UnitsItem();
            this.groupBoxHighHigh = new System.Windows.Forms.GroupBox();
            this.unitsItemHighHighTrigger = new UnitsItem();
            this.labelHighHighTrigger = new System.Windows.Forms.Label();
            this.checkBoxHighHigh = new System.Windows.Forms.CheckBox();
            this.unitsItemHighHighReturn = new UnitsItem();
            this.labelHighHighReturn = new System.Windows.Forms.Label();
            this.groupBoxHigh = new System.Windows.Forms.GroupBox();
            this.unitsItemHighTrigger = new UnitsItem();
            this.labelHighTrigger = new System.Windows.Forms.Label();
            this.checkBoxHigh = new System.Windows.Forms.CheckBox();
            this.unitsItemHighReturn = new UnitsItem();
            this.labelHighReturn = new System.Windows.Forms.Label();
            this.groupBoxReadings = new System.Windows.Forms.GroupBox();
            this.checkBoxStoreDMLI = new System.Windows.Forms.CheckBox();
            this.nudReadingsToAvg = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxAlarms.SuspendLayout();
            this.groupBoxLow.SuspendLayout();
            this.groupBoxHighHigh.SuspendLayout();
            this.groupBoxHigh.SuspendLayout();
            this.groupBoxReadings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudReadingsToAvg)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAlarms
            // 
            this.groupBoxAlarms.Controls.Add(this.groupBoxLow);
            this.groupBoxAlarms.Controls.Add(this.groupBoxHighHigh);
            this.groupBoxAlarms.Controls.Add(this.groupBoxHigh);
            this.groupBoxAlarms.Controls.Add(this.groupBoxReadings);
            this.groupBoxAlarms.Location = new System.Drawing.Point(231, 8);
            this.groupBoxAlarms.Name = "groupBoxAlarms";
            this.groupBoxAlarms.Size = new System.Drawing.Size(243, 440);
            this.groupBoxAlarms.TabIndex = 2;
            this.groupBoxAlarms.TabStop = false;
            this.groupBoxAlarms.Text = "Depth Alarms";
            // 
            // groupBoxLow
            // 
            this.groupBoxLow.Controls.Add(this.labelLowReturn);
            this.groupBoxLow.Controls.Add(this.unitsItemLowTrigger);
            this.groupBoxLow.Controls.Add(this.labelLowTrigger);
            this.groupBoxLow.Controls.Add(this.checkBoxLow);
            this.groupBoxLow.Controls.Add(this.unitsItemLowReturn);
            this.groupBoxLow.Location = new System.Drawing.Point(8, 256);
            this.groupBoxLow.Name = "groupBoxLow";
            this.groupBoxLow.Size = new System.Drawing.Size(224, 112);
            this.groupBoxLow.TabIndex = 2;
            this.groupBoxLow.TabStop = false;
            this.groupBoxLow.Text = "Low";
            // 
            // labelLowReturn
            // 
            this.labelLowReturn.Location = new System.Drawing.Point(8, 80);
            this.labelLowReturn.Name = "labelLowReturn";
            this.labelLowReturn.Size = new System.Drawing.Size(96, 16);
            this.labelLowReturn.TabIndex = 5;
            this.labelLowReturn.Text = "Return To Normal";
            // 
            // unitsItemLowTrigger
            // 
            this.unitsItemLowTrigger.ConvertUnits = true;
            this.unitsItemLowTrigger.ConvertZero = true;
            this.unitsItemLowTrigger.DecimalDigits = ((byte)(2));
            this.unitsItemLowTrigger.Location = new System.Drawing.Point(112, 40);
            this.unitsItemLowTrigger.LockDecimalDigits = false;
            this.unitsItemLowTrigger.Maximum = 100000F;
            this.unitsItemLowTrigger.Minimum = 0F;
            this.unitsItemLowTrigger.Name = "unitsItemLowTrigger";
            this.unitsItemLowTrigger.ReadOnly = false;
            this.unitsItemLowTrigger.Size = new System.Drawing.Size(100, 32);
            this.unitsItemLowTrigger.TabIndex = 1;
            unitsInformation1.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
            1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
            1F, 1F};
            unitsInformation1.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
            "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
            "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
            "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
            "µV", "#"};
            this.unitsItemLowTrigger.UnitsInformation = unitsInformation1;
            this.unitsItemLowTrigger.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Metric;
            this.unitsItemLowTrigger.Value = 0F;
            // 
            // labelLowTrigger
            // 
            this.labelLowTrigger.Location = new System.Drawing.Point(8, 48);
            this.labelLowTrigger.Name = "labelLowTrigger";
            this.labelLowTrigger.Size = new System.Drawing.Size(40, 16);
            this.labelLowTrigger.TabIndex = 1;
            this.labelLowTrigger.Text = "Trigger";
            // 
            // checkBoxLow
            // 
            this.checkBoxLow.Location = new System.Drawing.Point(8, 24);
            this.checkBoxLow.Name = "checkBoxLow";
            this.checkBoxLow.Size = new System.Drawing.Size(112, 16);
            this.checkBoxLow.TabIndex = 0;
            this.checkBoxLow.Text = "Enable";
            this.checkBoxLow.CheckedChanged += new System.EventHandler(this.checkBoxLow_CheckedChanged);
            // 
            // unitsItemLowReturn
            // 
            this.unitsItemLowReturn.ConvertUnits = true;
            this.unitsItemLowReturn.ConvertZero = true;
            this.unitsItemLowReturn.DecimalDigits = ((byte)(2));
            this.unitsItemLowReturn.Location = new System.Drawing.Point(112, 72);
            this.unitsItemLowReturn.LockDecimalDigits = false;
            this.unitsItemLowReturn.Maximum = 100000F;
            this.unitsItemLowReturn.Minimum = 0F;
            this.unitsItemLowReturn.Name = "unitsItemLowReturn";
            this.unitsItemLowReturn.ReadOnly = false;
            this.unitsItemLowReturn.Size = new System.Drawing.Size(100, 32);
            this.unitsItemLowReturn.TabIndex = 2;
            unitsInformation2.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
            1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
            1F, 1F};
            unitsInformation2.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
            "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
            "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
            "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
            "µV", "#"};
            this.unitsItemLowReturn.UnitsInformation = unitsInformation2;
            this.unitsItemLowReturn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Metric;
            this.unitsItemLowReturn.Value = 0F;
            // 
            // groupBoxHighHigh
            // 
            this.groupBoxHighHigh.Controls.Add(this.unitsItemHighHighTrigger);
            this.groupBoxHighHigh.Controls.Add(this.labelHighHighTrigger);
            this.groupBoxHighHigh.Controls.Add(this.checkBoxHighHigh);
            this.groupBoxHighHigh.Controls.Add(this.unitsItemHighHighReturn);
            this.groupBoxHighHigh.Controls.Add(this.labelHighHighReturn);
            this.groupBoxHighHigh.Location = new System.Drawing.Point(8, 136);
            this.groupBoxHighHigh.Name = "groupBoxHighHigh";
            this.groupBoxHighHigh.Size = new System.Drawing.Size(224, 112);
            this.groupBoxHighHigh.TabIndex = 1;
            this.groupBoxHighHigh.TabStop = false;
            this.groupBoxHighHigh.Text = "High High";
            // 
            // unitsItemHighHighTrigger
            // 
            this.unitsItemHighHighTrigger.ConvertUnits = true;
            this.unitsItemHighHighTrigger.ConvertZero = true;
            this.unitsItemHighHighTrigger.DecimalDigits = ((byte)(2));
            this.unitsItemHighHighTrigger.Location = new System.Drawing.Point(112, 40);
            this.unitsItemHighHighTrigger.LockDecimalDigits = false;
            this.unitsItemHighHighTrigger.Maximum = 100000F;
            this.unitsItemHighHighTrigger.Minimum = 0F;
            this.unitsItemHighHighTrigger.Name = "unitsItemHighHighTrigger";
            this.unitsItemHighHighTrigger.ReadOnly = false;
            this.unitsItemHighHighTrigger.Size = new System.Drawing.Size(100, 32);
            this.unitsItemHighHighTrigger.TabIndex = 1;
            unitsInformation3.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
            1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
            1F, 1F};
            unitsInformation3.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
            "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
            "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
            "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
            "µV", "#"};
            this.unitsItemHighHighTrigger.UnitsInformation = unitsInformation3;
            this.unitsItemHighHighTrigger.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Metric;
            this.unitsItemHighHighTrigger.Value = 0F;
            // 
            // labelHighHighTrigger
            // 
            this.labelHighHighTrigger.Location = new System.Drawing.Point(8, 48);
            this.labelHighHighTrigger.Name = "labelHighHighTrigger";
            this.labelHighHighTrigger.Size = new System.Drawing.Size(40, 16);
            this.labelHighHighTrigger.TabIndex = 1;
            this.labelHighHighTrigger.Text = "Trigger";
            // 
            // checkBoxHighHigh
            // 
            this.checkBoxHighHigh.Location = new System.Drawing.Point(8, 24);
            this.checkBoxHighHigh.Name = "checkBoxHighHigh";
            this.checkBoxHighHigh.Size = new System.Drawing.Size(112, 16);
            this.checkBoxHighHigh.TabIndex = 0;
            this.checkBoxHighHigh.Text = "Enable";
            this.checkBoxHighHigh.CheckedChanged += new System.EventHandler(this.checkBoxHighHigh_CheckedChanged);
            // 
            // unitsItemHighHighReturn
            // 
            this.unitsItemHighHighReturn.ConvertUnits = true;
            this.unitsItemHighHighReturn.ConvertZero = true;
            this.unitsItemHighHighReturn.DecimalDigits = ((byte)(2));
            this.unitsItemHighHighReturn.Location = new System.Drawing.Point(112, 72);
            this.unitsItemHighHighReturn.LockDecimalDigits = false;
            this.unitsItemHighHighReturn.Maximum = 100000F;
            this.unitsItemHighHighReturn.Minimum = 0F;
            this.unitsItemHighHighReturn.Name = "unitsItemHighHighReturn";
            this.unitsItemHighHighReturn.ReadOnly = false;
            this.unitsItemHighHighReturn.Size = new System.Drawing.Size(100, 32);
            this.unitsItemHighHighReturn.TabIndex = 2;
            unitsInformation4.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
            1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
            1F, 1F};
            unitsInformation4.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
            "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
            "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
            "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
            "µV", "#"};
            this.unitsItemHighHighReturn.UnitsInformation = unitsInformation4;
            this.unitsItemHighHighReturn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Metric;
            this.unitsItemHighHighReturn.Value = 0F;
            // 
            // labelHighHighReturn
            // 
            this.labelHighHighReturn.Location = new System.Drawing.Point(8, 80);
            this.labelHighHighReturn.Name = "labelHighHighReturn";
            this.labelHighHighReturn.Size = new System.Drawing.Size(96, 16);
            this.labelHighHighReturn.TabIndex = 3;
            this.labelHighHighReturn.Text = "Return To Normal";
            // 
            // groupBoxHigh
            // 
            this.groupBoxHigh.Controls.Add(this.unitsItemHighTrigger);
            this.groupBoxHigh.Controls.Add(this.labelHighTrigger);
            this.groupBoxHigh.Controls.Add(this.checkBoxHigh);
            this.groupBoxHigh.Controls.Add(this.unitsItemHighReturn);
            this.groupBoxHigh.Controls.Add(this.labelHighReturn);
            this.groupBoxHigh.Location = new System.Drawing.Point(8, 16);
            this.groupBoxHigh.Name = "groupBoxHigh";
            this.groupBoxHigh.Size = new System.Drawing.Size(224, 112);
            this.groupBoxHigh.TabIndex = 0;
            this.groupBoxHigh.TabStop = false;
            this.groupBoxHigh.Text = "High";
            // 
            // unitsItemHighTrigger
            // 
            this.unitsItemHighTrigger.ConvertUnits = true;
            this.unitsItemHighTrigger.ConvertZero = true;
            this.unitsItemHighTrigger.DecimalDigits = ((byte)(2));
            this.unitsItemHighTrigger.Location = new System.Drawing.Point(112, 40);
            this.unitsItemHighTrigger.LockDecimalDigits = false;
            this.unitsItemHighTrigger.Maximum = 100000F;
            this.unitsItemHighTrigger.Minimum = 0F;
            this.unitsItemHighTrigger.Name = "unitsItemHighTrigger";
            this.unitsItemHighTrigger.ReadOnly = false;
            this.unitsItemHighTrigger.Size = new System.Drawing.Size(100, 32);
            this.unitsItemHighTrigger.TabIndex = 1;
            unitsInformation5.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
            1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
            1F, 1F};
            unitsInformation5.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
            "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
            "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
            "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
            "µV", "#"};
            this.unitsItemHighTrigger.UnitsInformation = unitsInformation5;
            this.unitsItemHighTrigger.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Metric;
            this.unitsItemHighTrigger.Value = 0F;
            // 
            // labelHighTrigger
            // 
            this.labelHighTrigger.Location = new System.Drawing.Point(8, 48);
            this.labelHighTrigger.Name = "labelHighTrigger";
            this.labelHighTrigger.Size = new System.Drawing.Size(40, 16);
            this.labelHighTrigger.TabIndex = 1;
            this.labelHighTrigger.Text = "Trigger";
            // 
            // checkBoxHigh
            // 
            this.checkBoxHigh.Location = new System.Drawing.Point(8, 24);
            this.checkBoxHigh.Name = "checkBoxHigh";
            this.checkBoxHigh.Size = new System.Drawing.Size(112, 16);
            this.checkBoxHigh.TabIndex = 0;
            this.checkBoxHigh.Text = "Enable";
            this.checkBoxHigh.CheckedChanged += new System.EventHandler(this.checkBoxHigh_CheckedChanged);
            // 
            // unitsItemHighReturn
            // 
            this.unitsItemHighReturn.ConvertUnits = true;
            this.unitsItemHighReturn.ConvertZero = true;
            this.unitsItemHighReturn.DecimalDigits = ((byte)(2));
            this.unitsItemHighReturn.Location = new System.Drawing.Point(112, 72);
            this.unitsItemHighReturn.LockDecimalDigits = false;
            this.unitsItemHighReturn.Maximum = 100000F;
            this.unitsItemHighReturn.Minimum = 0F;
            this.unitsItemHighReturn.Name = "unitsItemHighReturn";
            this.unitsItemHighReturn.ReadOnly = false;
            this.unitsItemHighReturn.Size = new System.Drawing.Size(100, 32);
            this.unitsItemHighReturn.TabIndex = 2;
            unitsInformation6.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
            1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
            1F, 1F};
            unitsInformation6.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
            "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
            "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
            "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
            "µV", "#"};
            this.unitsItemHighReturn.UnitsInformation = unitsInformation6;
            this.unitsItemHighReturn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Metric;
            this.unitsItemHighReturn.Value = 0F;
            // 
            // labelHighReturn
            // 
            this.labelHighReturn.Location = new System.Drawing.Point(8, 80);
            this.labelHighReturn.Name = "labelHighReturn";
            this.labelHighReturn.Size = new System.Drawing.Size(96, 16);
            this.labelHighReturn.TabIndex = 3;
            this.labelHighReturn.Text = "Return To Normal";
            // 
            // groupBoxReadings
            // 
            this.groupBoxReadings.Controls.Add(this.checkBoxStoreDMLI);
            this.groupBoxReadings.Controls.Add(this.nudReadingsToAvg);
            this.groupBoxReadings.Location = new System.Drawing.Point(8, 376);
            this.groupBoxReadings.Name = "groupBoxReadings";
            this.groupBoxReadings.Size = new System.Drawing.Size(224, 48);
            this.groupBoxReadings.TabIndex = 3;
            this.groupBoxReadings.TabStop = false;
            this.groupBoxReadings.Text = "Readings To Average";
            // 
            // checkBoxStoreDMLI
            // 
            this.checkBoxStoreDMLI.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxStoreDMLI.Location = new System.Drawing.Point(96, 16);
            this.checkBoxStoreDMLI.Name = "checkBoxStoreDMLI";
            this.checkBoxStoreDMLI.Size = new System.Drawing.Size(80, 24);
            this.checkBoxStoreDMLI.TabIndex = 1;
            this.checkBoxStoreDMLI.Text = "Store Data";
            // 
            // nudReadingsToAvg
            // 
            this.nudReadingsToAvg.Location = new System.Drawing.Point(16, 16);
            this.nudReadingsToAvg.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.nudReadingsToAvg.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudReadingsToAvg.Name = "nudReadingsToAvg";
            this.nudReadingsToAvg.Size = new System.Drawing.Size(56, 20);
            this.nudReadingsToAvg.TabIndex = 0;
            this.nudReadingsToAvg.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // GatewayPressureParameters
            // 
            this.Controls.Add(this.groupBoxAlarms);
            this.Name = "GatewayPressureParameters";
            this.Size = new System.Drawing.Size(483, 456);
            unitsInformation7.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
            1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
            1F, 1F};
            unitsInformation7.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
            "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
            "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
            "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
            "µV", "#"};
            this.UnitsInformation = unitsInformation7;
            this.Load += new System.EventHandler(this.Pressure6kParameters_Load);
            this.Controls.SetChildIndex(this.groupBoxAlarms, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxAlarms.ResumeLayout(false);
            this.groupBoxLow.ResumeLayout(false);
            this.groupBoxHighHigh.ResumeLayout(false);
            this.groupBoxHigh.ResumeLayout(false);
            this.groupBoxReadings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudReadingsToAvg)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        #region Private Methods
        private void Pressure6kParameters_Load(object sender, EventArgs e)
        {
            LoadUnitsInformation();
        }

        /// <summary>
        /// The base method runs first. The six alarm fields are then all given mUnitsInformation,
        /// so they show the same units as the base panel's own fields.
        /// </summary>
        protected override void LoadUnitsInformation()
        {
            base.LoadUnitsInformation();

            unitsItemHighHighReturn.UnitsInformation = mUnitsInformation;
            unitsItemHighHighTrigger.UnitsInformation = mUnitsInformation;
            unitsItemHighReturn.UnitsInformation = mUnitsInformation;
            unitsItemHighTrigger.UnitsInformation = mUnitsInformation;
            unitsItemLowReturn.UnitsInformation = mUnitsInformation;
            unitsItemLowTrigger.UnitsInformation = mUnitsInformation;
        }
        #endregion


        #region Private Events
        /// <summary>
        /// Unchecking only disables the fields. Their values stay and can still be read through
        /// HighTrigger and HighReturn.
        /// </summary>
        private void checkBoxHigh_CheckedChanged(object sender, System.EventArgs e)
        {
            bool enable = checkBoxHigh.Checked;

            unitsItemHighTrigger.Enabled = enable;
            unitsItemHighReturn.Enabled = enable;
        }

        private void checkBoxHighHigh_CheckedChanged(object sender, System.EventArgs e)
        {
            bool enable = checkBoxHighHigh.Checked;

            unitsItemHighHighTrigger.Enabled = enable;
            unitsItemHighHighReturn.Enabled = enable;
        }

        private void checkBoxLow_CheckedChanged(object sender, System.EventArgs e)
        {
            bool enable = checkBoxLow.Checked;

            unitsItemLowTrigger.Enabled = enable;
            unitsItemLowReturn.Enabled = enable;
        }
        #endregion
    }
}
