/*
 * Hosts rain gauge parameters: rain per tip, alarm threshold and return-to-normal in unit-aware
 * UnitsItem boxes, an intensity interval in minutes, logging check boxes and a data log mode list.
 * The constructor builds the controls, loads resources, and fills the log mode combo box from the
 * strDataLogMode resource string. The three unit boxes are bound to the base control's
 * mUnitsInformation only when the Load event fires; until then they keep the tables set in
 * InitializeComponent. Each public property reads or writes a child control directly and keeps no
 * copy of its own.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// EchoRainGauge
    /// </summary>
    public class EchoRainGauge : BaseControl
    {
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public EchoRainGauge()
        {
            // Initialize the control
            InitializeComponent();

            // Load the language
            LoadResourceManager();

            // Load assetless data
            GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairs(comboBoxLogMode, mResourceManager.GetString("strDataLogMode"));
        }

        #endregion

        #region Functions

        /// <summary>
        /// RainPerTip
        /// </summary>
        public float RainPerTip
        {
            // The designer limits this box to 0 through 10000 with six decimal places, starting at
            // 0.01.
            get { return unitsItemRainPerTip.Value; }
            set { unitsItemRainPerTip.Value = value; }
        }
        /// <summary>
        /// RainIntensityInterval
        /// </summary>
        public int RainIntensityInterval
        {
            // TextBoxInt32 holds this value, with limits of 0 to 1440 and a starting value of 60.
            get { return textBoxRainIntensityInterval.Value; }
            set { textBoxRainIntensityInterval.Value = value; }
        }
        /// <summary>
        /// LogUK
        /// </summary>
        public bool LogUK
        {
            get { return checkBoxLogUK.Checked; }
            set { checkBoxLogUK.Checked = value; }
        }
        /// <summary>
        /// LogIntensity
        /// </summary>
        public bool LogIntensity
        {
            get { return checkBoxLogIntensity.Checked; }
            set { checkBoxLogIntensity.Checked = value; }
        }

        /// <summary>
        /// DataLoggingMode
        /// </summary>
        public short DataLoggingMode
        {
            get
            {
                // Returns 0 when nothing is selected. Otherwise SelectedValue must hold a boxed
                // int, which is unboxed and then narrowed to short; any other boxed type throws
                // InvalidCastException.
                short dataLoggingMode = 0;
                if (comboBoxLogMode.SelectedValue != null)
                    dataLoggingMode = (short)(int)comboBoxLogMode.SelectedValue;
                return dataLoggingMode;
            }

            // The cast to int makes the assigned value compare equal to the int values that the
            // getter unboxes.
            set { comboBoxLogMode.SelectedValue = (int)value; }
        }

        /// <summary>
        /// AlarmEnable
        /// </summary>
        public bool AlarmEnable
        {
            get { return checkBoxAlarm.Checked; }
            set { checkBoxAlarm.Checked = value; }
        }
        /// <summary>
        /// AlarmThreshold
        /// </summary>
        public float AlarmThreshold
        {
            // The threshold and return-to-normal boxes both range from 0 to 100000 with six
            // decimals and start at 0. Nothing in this control checks one against the other.
            get { return unitsItemThreshold.Value; }
            set { unitsItemThreshold.Value = value; }
        }
        /// <summary>
        /// AlarmReturnToNormal
        /// </summary>
        public float AlarmReturnToNormal
        {
            get { return unitsItemReturn.Value; }
            set { unitsItemReturn.Value = value; }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Wired to Load in InitializeComponent, so unit binding happens here rather than in the
        /// constructor.
        /// </summary>
        private void EchoRainGaugeParameters_Load(object sender, EventArgs e)
        {
            // Load units
            LoadUnitsInformation();
        }

        #endregion

        #region Overriden

        /// <summary>
        /// Load Units information
        /// </summary>
        protected override void LoadUnitsInformation()
        {
            // Parent call
            base.LoadUnitsInformation();

            // Assign
            unitsItemRainPerTip.UnitsInformation = mUnitsInformation;
            // All three boxes share the one units object from the base control.
            unitsItemThreshold.UnitsInformation = mUnitsInformation;
            unitsItemReturn.UnitsInformation = mUnitsInformation;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, while base.Dispose runs in both
            // cases.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer-generated code

        /// <summary>
        /// Designer code that lays out the parameters and alarm group boxes, gives each UnitsItem
        /// its own UnitsInformation and the Precipitation units type, and hooks up the Load
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.checkBoxLogIntensity = new System.Windows.Forms.CheckBox();
            this.comboBoxLogMode = new System.Windows.Forms.ComboBox();
            this.labelLogMode = new System.Windows.Forms.Label();
            this.checkBoxLogUK = new System.Windows.Forms.CheckBox();
            this.labelInterval = new System.Windows.Forms.Label();
            this.labelRainPerTip = new System.Windows.Forms.Label();
            this.labelAverageInterval = new System.Windows.Forms.Label();
            this.unitsItemRainPerTip = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.textBoxRainIntensityInterval = new GARVOVAN.Profile.Utilities.Controls.TextBoxInt32();
            this.unitsItemThreshold = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.checkBoxAlarm = new System.Windows.Forms.CheckBox();
            this.groupBoxAlarm = new System.Windows.Forms.GroupBox();
            this.labelRTN = new System.Windows.Forms.Label();
            this.unitsItemReturn = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelThreshold = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.groupBoxAlarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.checkBoxLogIntensity);
            this.groupBoxParameters.Controls.Add(this.comboBoxLogMode);
            this.groupBoxParameters.Controls.Add(this.labelLogMode);
            this.groupBoxParameters.Controls.Add(this.checkBoxLogUK);
            this.groupBoxParameters.Controls.Add(this.labelInterval);
            this.groupBoxParameters.Controls.Add(this.labelRainPerTip);
            this.groupBoxParameters.Controls.Add(this.labelAverageInterval);
            this.groupBoxParameters.Controls.Add(this.unitsItemRainPerTip);
            this.groupBoxParameters.Controls.Add(this.textBoxRainIntensityInterval);
            this.groupBoxParameters.Location = new System.Drawing.Point(3, 3);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(432, 118);
            this.groupBoxParameters.TabIndex = 1;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // checkBoxLogIntensity
            // 
            this.checkBoxLogIntensity.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxLogIntensity.Location = new System.Drawing.Point(6, 45);
            this.checkBoxLogIntensity.Name = "checkBoxLogIntensity";
            this.checkBoxLogIntensity.Size = new System.Drawing.Size(108, 26);
            this.checkBoxLogIntensity.TabIndex = 14;
            this.checkBoxLogIntensity.Text = "Log Intensity";
            // 
            // comboBoxLogMode
            // 
            this.comboBoxLogMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogMode.FormattingEnabled = true;
            this.comboBoxLogMode.Location = new System.Drawing.Point(284, 21);
            this.comboBoxLogMode.Name = "comboBoxLogMode";
            this.comboBoxLogMode.Size = new System.Drawing.Size(114, 21);
            this.comboBoxLogMode.TabIndex = 13;
            // 
            // labelLogMode
            // 
            this.labelLogMode.AutoSize = true;
            this.labelLogMode.Location = new System.Drawing.Point(193, 24);
            this.labelLogMode.Name = "labelLogMode";
            this.labelLogMode.Size = new System.Drawing.Size(81, 13);
            this.labelLogMode.TabIndex = 12;
            this.labelLogMode.Text = "Data Log Mode";
            // 
            // checkBoxLogUK
            // 
            this.checkBoxLogUK.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxLogUK.Location = new System.Drawing.Point(6, 77);
            this.checkBoxLogUK.Name = "checkBoxLogUK";
            this.checkBoxLogUK.Size = new System.Drawing.Size(108, 26);
            this.checkBoxLogUK.TabIndex = 2;
            this.checkBoxLogUK.Text = "Log UK Intensity";
            // 
            // labelInterval
            // 
            this.labelInterval.Location = new System.Drawing.Point(377, 51);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(32, 16);
            this.labelInterval.TabIndex = 11;
            this.labelInterval.Text = "min";
            // 
            // labelRainPerTip
            // 
            this.labelRainPerTip.AutoSize = true;
            this.labelRainPerTip.Location = new System.Drawing.Point(8, 24);
            this.labelRainPerTip.Name = "labelRainPerTip";
            this.labelRainPerTip.Size = new System.Drawing.Size(66, 13);
            this.labelRainPerTip.TabIndex = 7;
            this.labelRainPerTip.Text = "Rain Per Tip";
            // 
            // labelAverageInterval
            // 
            this.labelAverageInterval.AutoSize = true;
            this.labelAverageInterval.Location = new System.Drawing.Point(193, 51);
            this.labelAverageInterval.Name = "labelAverageInterval";
            this.labelAverageInterval.Size = new System.Drawing.Size(109, 13);
            this.labelAverageInterval.TabIndex = 8;
            this.labelAverageInterval.Text = "Rain Intensity Interval";
            // 
            // unitsItemRainPerTip
            // 
            this.unitsItemRainPerTip.ConvertUnits = true;
            this.unitsItemRainPerTip.ConvertZero = true;
            this.unitsItemRainPerTip.DecimalDigits = 6;
            this.unitsItemRainPerTip.Location = new System.Drawing.Point(80, 12);
            this.unitsItemRainPerTip.LockDecimalDigits = false;
            this.unitsItemRainPerTip.Maximum = 10000F;
            this.unitsItemRainPerTip.Minimum = 0F;
            this.unitsItemRainPerTip.Name = "unitsItemRainPerTip";
            this.unitsItemRainPerTip.ReadOnly = false;
            this.unitsItemRainPerTip.Size = new System.Drawing.Size(104, 32);
            this.unitsItemRainPerTip.TabIndex = 0;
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
            this.unitsItemRainPerTip.UnitsInformation = unitsInformation1;
            this.unitsItemRainPerTip.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Precipitation;
            this.unitsItemRainPerTip.Value = 0.01F;
            // 
            // textBoxRainIntensityInterval
            // 
            this.textBoxRainIntensityInterval.Description = "";
            this.textBoxRainIntensityInterval.ErrorProvider = null;
            this.textBoxRainIntensityInterval.Location = new System.Drawing.Point(313, 51);
            this.textBoxRainIntensityInterval.Maximum = 1440;
            this.textBoxRainIntensityInterval.Minimum = 0;
            this.textBoxRainIntensityInterval.Name = "textBoxRainIntensityInterval";
            this.textBoxRainIntensityInterval.Size = new System.Drawing.Size(56, 20);
            this.textBoxRainIntensityInterval.TabIndex = 1;
            this.textBoxRainIntensityInterval.Text = "60";
            this.textBoxRainIntensityInterval.Value = 60;
            // 
            // unitsItemThreshold
            // 
            this.unitsItemThreshold.ConvertUnits = true;
            this.unitsItemThreshold.ConvertZero = true;
            this.unitsItemThreshold.DecimalDigits = 6;
            this.unitsItemThreshold.Location = new System.Drawing.Point(70, 40);
            this.unitsItemThreshold.LockDecimalDigits = false;
            this.unitsItemThreshold.Maximum = 100000F;
            this.unitsItemThreshold.Minimum = 0F;
            this.unitsItemThreshold.Name = "unitsItemThreshold";
            this.unitsItemThreshold.ReadOnly = false;
            this.unitsItemThreshold.Size = new System.Drawing.Size(92, 32);
            this.unitsItemThreshold.TabIndex = 1;
            unitsInformation2.Factors = new float[] {
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
        1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
        1F, 1F, 1F};
            unitsInformation2.Titles = new string[] {
        "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
        "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
        "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
        "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
        "µV", "#", ""};
            this.unitsItemThreshold.UnitsInformation = unitsInformation2;
            this.unitsItemThreshold.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Precipitation;
            this.unitsItemThreshold.Value = 0F;
            // 
            // checkBoxAlarm
            // 
            this.checkBoxAlarm.AutoSize = true;
            this.checkBoxAlarm.Location = new System.Drawing.Point(6, 19);
            this.checkBoxAlarm.Name = "checkBoxAlarm";
            this.checkBoxAlarm.Size = new System.Drawing.Size(59, 17);
            this.checkBoxAlarm.TabIndex = 0;
            this.checkBoxAlarm.Text = "Enable";
            this.checkBoxAlarm.UseVisualStyleBackColor = true;
            // 
            // groupBoxAlarm
            // 
            this.groupBoxAlarm.Controls.Add(this.labelRTN);
            this.groupBoxAlarm.Controls.Add(this.unitsItemReturn);
            this.groupBoxAlarm.Controls.Add(this.labelThreshold);
            this.groupBoxAlarm.Controls.Add(this.unitsItemThreshold);
            this.groupBoxAlarm.Controls.Add(this.checkBoxAlarm);
            this.groupBoxAlarm.Location = new System.Drawing.Point(3, 127);
            this.groupBoxAlarm.Name = "groupBoxAlarm";
            this.groupBoxAlarm.Size = new System.Drawing.Size(432, 75);
            this.groupBoxAlarm.TabIndex = 2;
            this.groupBoxAlarm.TabStop = false;
            this.groupBoxAlarm.Text = "Alarm";
            // 
            // labelRTN
            // 
            this.labelRTN.AutoSize = true;
            this.labelRTN.Location = new System.Drawing.Point(193, 48);
            this.labelRTN.Name = "labelRTN";
            this.labelRTN.Size = new System.Drawing.Size(91, 13);
            this.labelRTN.TabIndex = 11;
            this.labelRTN.Text = "Return To Normal";
            // 
            // unitsItemReturn
            // 
            this.unitsItemReturn.ConvertUnits = true;
            this.unitsItemReturn.ConvertZero = true;
            this.unitsItemReturn.DecimalDigits = 6;
            this.unitsItemReturn.Location = new System.Drawing.Point(295, 37);
            this.unitsItemReturn.LockDecimalDigits = false;
            this.unitsItemReturn.Maximum = 100000F;
            this.unitsItemReturn.Minimum = 0F;
            this.unitsItemReturn.Name = "unitsItemReturn";
            this.unitsItemReturn.ReadOnly = false;
            this.unitsItemReturn.Size = new System.Drawing.Size(114, 32);
            this.unitsItemReturn.TabIndex = 10;
            unitsInformation3.Factors = new float[] {
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
        1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
        1F, 1F, 1F};
            unitsInformation3.Titles = new string[] {
        "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
        "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
        "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
        "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
        "µV", "#", ""};
            this.unitsItemReturn.UnitsInformation = unitsInformation3;
            this.unitsItemReturn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Precipitation;
            this.unitsItemReturn.Value = 0F;
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Location = new System.Drawing.Point(3, 48);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(54, 13);
            this.labelThreshold.TabIndex = 9;
            this.labelThreshold.Text = "Threshold";
            // 
            // EchoRainGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxAlarm);
            this.Controls.Add(this.groupBoxParameters);
            this.Name = "EchoRainGauge";
            this.Size = new System.Drawing.Size(443, 211);
            this.Load += new System.EventHandler(this.EchoRainGaugeParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.groupBoxAlarm.ResumeLayout(false);
            this.groupBoxAlarm.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #region Variables

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBoxParameters;
        private CheckBox checkBoxLogUK;
        private Label labelInterval;
        private Label labelRainPerTip;
        private UnitsItem unitsItemRainPerTip;
        private Label labelAverageInterval;
        private TextBoxInt32 textBoxRainIntensityInterval;
        private ComboBox comboBoxLogMode;
        private Label labelLogMode;
        private CheckBox checkBoxLogIntensity;
        private UnitsItem unitsItemThreshold;
        private CheckBox checkBoxAlarm;
        private GroupBox groupBoxAlarm;
        private Label labelThreshold;
        private UnitsItem unitsItemReturn;
        private Label labelRTN;

        #endregion Class Variables
    }
}
