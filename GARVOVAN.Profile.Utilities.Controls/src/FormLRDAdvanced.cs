/*
 * A dialog for editing a set of advanced settings, most of which are exposed as properties that
 * read and write a control directly. The caller builds it with a UnitsInformation, assigns the
 * properties, shows it, and reads them back after OK or Cancel sets DialogResult. The combo boxes
 * are filled from resource strings. The temperature combo's value decides which of two group boxes
 * is shown. Gain uses 840 to mean automatic mode. On Load, the targeted-distance box is moved over
 * the temperature box so the two share one slot.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;
using System.Resources;
using System.Reflection;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public class FormLRDAdvanced : Form
    {
        private float manholeDepth;
        private float pipeHeight;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxTemperature;
        private Label labelSeptember;
        private UnitsItem unitsItemSeptember;
        private Label labelMarch;
        private UnitsItem unitsItemMarch;
        private GroupBox groupBoxGainControl;
        private UnitsItem unitsItemGain;
        private RadioButton rbAutoGain;
        private RadioButton rbManualGain;
        private GroupBox groupBoxCapacitance;
        private UnitsItem unitsItemThreshold;
        private Label labelThreshold;
        private CheckBox checkBoxDisableCapacitance;
        private CheckBox checkBoxLogCapacitance;
        private GroupBox groupBoxAdvanced;
        private ComboBox comboBoxTemperature;
        private Label labelTemperature;
        private UnitsItem unitsItemBlanking;
        private ComboBox comboBoxPower;
        private Label labelPower;
        private ComboBox comboBoxFrequency;
        private Label labelFrequency;
        private Label labelBlanking;
        private Button buttonOK;
        private Button buttonCancel;
        private GroupBox groupBoxTargetedDistance;
        private Label labelTargetedDistance;
        private UnitsItem unitsItemTargetedDistance;

        /// <summary>
        /// InitializeComponent must run first because it creates the UnitsItem controls. Five of
        /// them then get the caller's units information in place of their designer-built copies;
        /// the threshold box keeps its own. The temperature handler is attached last, inside
        /// LoadComboBoxes.
        /// </summary>
        public FormLRDAdvanced(UnitsInformation unitsInformation)
        {
            InitializeComponent();

            this.unitsItemBlanking.UnitsInformation = unitsInformation;
            this.unitsItemGain.UnitsInformation = unitsInformation;
            this.unitsItemMarch.UnitsInformation = unitsInformation;
            this.unitsItemSeptember.UnitsInformation = unitsInformation;
            this.unitsItemTargetedDistance.UnitsInformation = unitsInformation;

            this.LoadComboBoxes();
        }

        /// <summary>
        /// This builds the controls only, with no shared units and empty combo lists. Being
        /// private, outside code can construct the form only through the public constructor.
        /// </summary>
        private FormLRDAdvanced()
        {
            InitializeComponent();
        }

        public float ManholeDepth
        {
            get { return this.manholeDepth;}
            set { this.manholeDepth = value; }
        }

        public float PipeHeight
        {
            get { return this.pipeHeight; }
            set { this.pipeHeight = value; }
        }

        public float Blanking
        {
            get { return this.unitsItemBlanking.Value; }
            set { this.unitsItemBlanking.Value = value; }
        }

        /// <summary>
        /// Gets the power setting.
        /// </summary>
        public int Power
        {
            // The getter returns 0 when nothing is selected, such as when the list is empty. The
            // unboxing cast requires the combo's value member to yield an int, or it throws
            // InvalidCastException.
            get
            {
                int power = 0;
                if (this.comboBoxPower.SelectedValue != null)
                {
                    power = (int)this.comboBoxPower.SelectedValue;
                }
                return power;
            }
            set { this.comboBoxPower.SelectedValue = value; }
        }

        /// <summary>
        /// Gets the frequency.
        /// </summary>
        public int Frequency
        {
            // This follows the same null-to-0 rule as Power. The frequency combo and its label
            // start hidden, so the user cannot change this value; only the setter and the list
            // contents decide it.
            get
            {
                int freq = 0;
                if (this.comboBoxFrequency.SelectedValue != null)
                {
                    freq = (int)this.comboBoxFrequency.SelectedValue;
                }
                return freq; 
            }
            set { this.comboBoxFrequency.SelectedValue = value; }
        }

        /// <summary>
        /// This goes through GetGain and SetGain so the radio buttons, the numeric box and its
        /// enabled state stay in step.
        /// </summary>
        public int GainControl
        {
            get { return GetGain(); }
            set { this.SetGain(value); }
        }

        public bool DisableCapacitance
        {
            get { return this.checkBoxDisableCapacitance.Checked; }
            set { this.checkBoxDisableCapacitance.Checked = value; }
        }

        public int TemperatureSensor
        {
            get
            {
                int temperature = 0;
                if (this.comboBoxTemperature.SelectedValue != null)
                {
                    temperature = (int)this.comboBoxTemperature.SelectedValue;
                }
                return temperature;
            }
            // The handler is called directly so the visible group box matches the value even when
            // the assignment leaves the selection unchanged and raises no event.
            set 
            { 
                this.comboBoxTemperature.SelectedValue = value;
                this.comboBoxTemperature_SelectedValueChanged(null, null);
            }
        }

        public bool LogCapacitance
        {
            get { return this.checkBoxLogCapacitance.Checked; }
            set { this.checkBoxLogCapacitance.Checked = value; }
        }

        /// <summary>
        /// March, September and targeted distance can always be read or written, even while their
        /// group box is hidden by the current temperature choice.
        /// </summary>
        public float MarchTemperature
        {
            get { return this.unitsItemMarch.Value; }
            set { this.unitsItemMarch.Value = value; }
        }

        public float SeptemberTemperature
        {
            get { return this.unitsItemSeptember.Value; }
            set { this.unitsItemSeptember.Value = value; }
        }

        public float TemperatureTargetedDistance
        {
            get { return this.unitsItemTargetedDistance.Value; }
            set { this.unitsItemTargetedDistance.Value = value; }
        }

        /// <summary>
        /// The designer limits this box to 70 through 300 and starts it at 85.
        /// </summary>
        public float SurchargeThreshold
        {
            get { return this.unitsItemThreshold.Value; }
            set { this.unitsItemThreshold.Value = value; }
        }

        private void LoadComboBoxes()
        {
            ResourceManager resources = new ResourceManager("GARVOVAN.Profile.Utilities.Controls.Strings", Assembly.GetExecutingAssembly());
            string strValue = "";

            strValue = resources.GetString("strSurchargeFrequency");
            ComboBoxHelper.LoadComboBoxPairs(this.comboBoxFrequency, strValue);

            strValue = resources.GetString("strSurchargePower");
            ComboBoxHelper.LoadComboBoxPairs(this.comboBoxPower, strValue);

            strValue = resources.GetString("strSurchargeTemperature");
            ComboBoxHelper.LoadComboBoxPairs(this.comboBoxTemperature, strValue);

            // The handler is attached after the lists are filled, so loading them does not run it.
            // Until a selection is made, visibility stays as the designer set it.
            this.comboBoxTemperature.SelectedValueChanged += new EventHandler(comboBoxTemperature_SelectedValueChanged);
        }

        /// <summary>
        /// In auto mode the result is 840 whatever the box holds. Otherwise the box value is
        /// truncated to int; the designer range is -24 to 24 with no decimals. For example, Manual
        /// with 12 entered returns 12. The starting 840 is overwritten in both branches.
        /// </summary>
        public int GetGain()
        {
            int gain = 840;
            if (rbAutoGain.Checked)
            {
                gain = 840;
            }
            else
            {
                gain = (int)this.unitsItemGain.Value;
            }

            return gain;
        }

        /// <summary>
        /// 840 selects Auto and leaves the box value untouched. Any other number selects Manual and
        /// stores it; for example, SetGain(6) shows 6 and enables the box. CheckedChanged is called
        /// explicitly because setting Checked to its current value raises no event, and Auto starts
        /// checked.
        /// </summary>
        public void SetGain(int gain)
        {
            if (gain == 840)
            {
                this.rbAutoGain.Checked = true;
                this.CheckedChanged(this.rbAutoGain, null);
            }
            else
            {
                this.rbManualGain.Checked = true;
                this.unitsItemGain.Value = gain;
                this.CheckedChanged(this.rbManualGain, null);
            }
        }

        /// <summary>
        /// Both radios share this handler. It looks only at the sender, not its Checked state, so
        /// the explicit calls in SetGain choose the enabled state by which radio they pass.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.rbAutoGain)
            {
                this.unitsItemGain.Enabled = false;
            }
            else if (sender == this.rbManualGain)
            {
                this.unitsItemGain.Enabled = true;
            }
        }

        /// <summary>
        /// A value of 2 shows the targeted-distance box; any other value shows the March/September
        /// box. A null selection changes nothing. The sender and e arguments are never read, so
        /// null calls are allowed.
        /// </summary>
        private void comboBoxTemperature_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.comboBoxTemperature.SelectedValue != null)
            {
                int value = (int)this.comboBoxTemperature.SelectedValue;
                if (value == 2)
                {
                    groupBoxTargetedDistance.Visible = true;
                    groupBoxTemperature.Visible = false;
                }
                else
                {
                    groupBoxTargetedDistance.Visible = false;
                    groupBoxTemperature.Visible = true;
                }
            }
        }

        /// <summary>
        /// Only one of the two boxes is meant to show, so the form loses one box height (73 at
        /// design size). The targeted box moves up to the temperature box's top (396 to 315 at
        /// design size).
        /// </summary>
        private void FormLRDAdvanced_Load(object sender, EventArgs e)
        {
            //adjust the Height of the form
            this.Height -= this.groupBoxTargetedDistance.Height;

            this.groupBoxTargetedDistance.Top = this.groupBoxTemperature.Top;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer Initializes Component.
        /// </summary>
        private void InitializeComponent()
        {
            UnitsInformation unitsInformationSeptember = new UnitsInformation();
            UnitsInformation unitsInformationMarch = new UnitsInformation();
            UnitsInformation unitsInformationGain = new UnitsInformation();
            UnitsInformation unitsInformationThreshold = new UnitsInformation();
            UnitsInformation unitsInformationBlanking = new UnitsInformation();
            UnitsInformation unitsInformationTargetedDistance = new UnitsInformation();
            this.groupBoxTemperature = new System.Windows.Forms.GroupBox();
            this.labelSeptember = new System.Windows.Forms.Label();
            this.unitsItemSeptember = new UnitsItem();
            this.labelMarch = new System.Windows.Forms.Label();
            this.unitsItemMarch = new UnitsItem();
            this.groupBoxGainControl = new System.Windows.Forms.GroupBox();
            this.unitsItemGain = new UnitsItem();
            this.rbAutoGain = new System.Windows.Forms.RadioButton();
            this.rbManualGain = new System.Windows.Forms.RadioButton();
            this.groupBoxCapacitance = new System.Windows.Forms.GroupBox();
            this.unitsItemThreshold = new UnitsItem();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.checkBoxDisableCapacitance = new System.Windows.Forms.CheckBox();
            this.checkBoxLogCapacitance = new System.Windows.Forms.CheckBox();
            this.groupBoxAdvanced = new System.Windows.Forms.GroupBox();
            this.comboBoxTemperature = new System.Windows.Forms.ComboBox();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.unitsItemBlanking = new UnitsItem();
            this.comboBoxPower = new System.Windows.Forms.ComboBox();
            this.labelPower = new System.Windows.Forms.Label();
            this.comboBoxFrequency = new System.Windows.Forms.ComboBox();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.labelBlanking = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxTargetedDistance = new System.Windows.Forms.GroupBox();
            this.labelTargetedDistance = new System.Windows.Forms.Label();
            this.unitsItemTargetedDistance = new UnitsItem();
            this.groupBoxTemperature.SuspendLayout();
            this.groupBoxGainControl.SuspendLayout();
            this.groupBoxCapacitance.SuspendLayout();
            this.groupBoxAdvanced.SuspendLayout();
            this.groupBoxTargetedDistance.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTemperature
            // 
            this.groupBoxTemperature.Controls.Add(this.labelSeptember);
            this.groupBoxTemperature.Controls.Add(this.unitsItemSeptember);
            this.groupBoxTemperature.Controls.Add(this.labelMarch);
            this.groupBoxTemperature.Controls.Add(this.unitsItemMarch);
            this.groupBoxTemperature.Location = new System.Drawing.Point(16, 315);
            this.groupBoxTemperature.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxTemperature.Name = "groupBoxTemperature";
            this.groupBoxTemperature.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxTemperature.Size = new System.Drawing.Size(444, 73);
            this.groupBoxTemperature.TabIndex = 16;
            this.groupBoxTemperature.TabStop = false;
            this.groupBoxTemperature.Text = "Temperature Compensation";
            // 
            // labelSeptember
            // 
            this.labelSeptember.AutoSize = true;
            this.labelSeptember.Location = new System.Drawing.Point(212, 37);
            this.labelSeptember.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSeptember.Name = "labelSeptember";
            this.labelSeptember.Size = new System.Drawing.Size(75, 16);
            this.labelSeptember.TabIndex = 12;
            this.labelSeptember.Text = "September";
            // 
            // unitsItemSeptember
            // 
            this.unitsItemSeptember.ConvertUnits = true;
            this.unitsItemSeptember.ConvertZero = true;
            this.unitsItemSeptember.DecimalDigits = 2;
            this.unitsItemSeptember.Location = new System.Drawing.Point(297, 23);
            this.unitsItemSeptember.LockDecimalDigits = false;
            this.unitsItemSeptember.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.unitsItemSeptember.Maximum = 100000F;
            this.unitsItemSeptember.Minimum = 0F;
            this.unitsItemSeptember.Name = "unitsItemSeptember";
            this.unitsItemSeptember.ReadOnly = false;
            this.unitsItemSeptember.Size = new System.Drawing.Size(135, 39);
            this.unitsItemSeptember.TabIndex = 13;
            unitsInformationSeptember.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F,
            0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F};
            unitsInformationSeptember.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg",
            "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in",
            "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
            this.unitsItemSeptember.UnitsInformation = unitsInformationSeptember;
            this.unitsItemSeptember.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Temperature;
            this.unitsItemSeptember.Value = 0F;
            // 
            // labelMarch
            // 
            this.labelMarch.AutoSize = true;
            this.labelMarch.Location = new System.Drawing.Point(8, 37);
            this.labelMarch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMarch.Name = "labelMarch";
            this.labelMarch.Size = new System.Drawing.Size(45, 16);
            this.labelMarch.TabIndex = 0;
            this.labelMarch.Text = "March";
            // 
            // unitsItemMarch
            // 
            this.unitsItemMarch.ConvertUnits = true;
            this.unitsItemMarch.ConvertZero = true;
            this.unitsItemMarch.DecimalDigits = 2;
            this.unitsItemMarch.Location = new System.Drawing.Point(87, 23);
            this.unitsItemMarch.LockDecimalDigits = false;
            this.unitsItemMarch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.unitsItemMarch.Maximum = 100000F;
            this.unitsItemMarch.Minimum = 0F;
            this.unitsItemMarch.Name = "unitsItemMarch";
            this.unitsItemMarch.ReadOnly = false;
            this.unitsItemMarch.Size = new System.Drawing.Size(129, 39);
            this.unitsItemMarch.TabIndex = 11;
            unitsInformationMarch.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F,
            0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F};
            unitsInformationMarch.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg",
            "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in",
            "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
            this.unitsItemMarch.UnitsInformation = unitsInformationMarch;
            this.unitsItemMarch.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Temperature;
            this.unitsItemMarch.Value = 0F;
            // 
            // groupBoxGainControl
            // 
            this.groupBoxGainControl.Controls.Add(this.unitsItemGain);
            this.groupBoxGainControl.Controls.Add(this.rbAutoGain);
            this.groupBoxGainControl.Controls.Add(this.rbManualGain);
            this.groupBoxGainControl.Location = new System.Drawing.Point(16, 124);
            this.groupBoxGainControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxGainControl.Name = "groupBoxGainControl";
            this.groupBoxGainControl.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxGainControl.Size = new System.Drawing.Size(444, 68);
            this.groupBoxGainControl.TabIndex = 15;
            this.groupBoxGainControl.TabStop = false;
            this.groupBoxGainControl.Text = "Gain Control";
            // 
            // unitsItemGain
            // 
            this.unitsItemGain.ConvertUnits = true;
            this.unitsItemGain.ConvertZero = true;
            this.unitsItemGain.DecimalDigits = 0;
            this.unitsItemGain.Location = new System.Drawing.Point(220, 12);
            this.unitsItemGain.LockDecimalDigits = true;
            this.unitsItemGain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.unitsItemGain.Maximum = 24F;
            this.unitsItemGain.Minimum = -24F;
            this.unitsItemGain.Name = "unitsItemGain";
            this.unitsItemGain.ReadOnly = false;
            this.unitsItemGain.Size = new System.Drawing.Size(120, 39);
            this.unitsItemGain.TabIndex = 11;
            unitsInformationGain.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F,
            0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F};
            unitsInformationGain.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg",
            "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in",
            "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
            this.unitsItemGain.UnitsInformation = unitsInformationGain;
            this.unitsItemGain.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Gain;
            this.unitsItemGain.Value = 0F;
            // 
            // rbAutoGain
            // 
            this.rbAutoGain.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbAutoGain.Checked = true;
            this.rbAutoGain.Location = new System.Drawing.Point(8, 23);
            this.rbAutoGain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbAutoGain.Name = "rbAutoGain";
            this.rbAutoGain.Size = new System.Drawing.Size(75, 20);
            this.rbAutoGain.TabIndex = 9;
            this.rbAutoGain.TabStop = true;
            this.rbAutoGain.Text = "Auto";
            this.rbAutoGain.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rbManualGain
            // 
            this.rbManualGain.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbManualGain.Location = new System.Drawing.Point(119, 23);
            this.rbManualGain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbManualGain.Name = "rbManualGain";
            this.rbManualGain.Size = new System.Drawing.Size(85, 20);
            this.rbManualGain.TabIndex = 10;
            this.rbManualGain.Text = "Manual";
            this.rbManualGain.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // groupBoxCapacitance
            // 
            this.groupBoxCapacitance.Controls.Add(this.unitsItemThreshold);
            this.groupBoxCapacitance.Controls.Add(this.labelThreshold);
            this.groupBoxCapacitance.Controls.Add(this.checkBoxDisableCapacitance);
            this.groupBoxCapacitance.Controls.Add(this.checkBoxLogCapacitance);
            this.groupBoxCapacitance.Location = new System.Drawing.Point(16, 199);
            this.groupBoxCapacitance.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxCapacitance.Name = "groupBoxCapacitance";
            this.groupBoxCapacitance.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxCapacitance.Size = new System.Drawing.Size(444, 108);
            this.groupBoxCapacitance.TabIndex = 14;
            this.groupBoxCapacitance.TabStop = false;
            this.groupBoxCapacitance.Text = "Capacitance";
            // 
            // unitsItemThreshold
            // 
            this.unitsItemThreshold.ConvertUnits = true;
            this.unitsItemThreshold.ConvertZero = true;
            this.unitsItemThreshold.DecimalDigits = 2;
            this.unitsItemThreshold.Location = new System.Drawing.Point(92, 52);
            this.unitsItemThreshold.LockDecimalDigits = false;
            this.unitsItemThreshold.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.unitsItemThreshold.Maximum = 300F;
            this.unitsItemThreshold.Minimum = 70F;
            this.unitsItemThreshold.Name = "unitsItemThreshold";
            this.unitsItemThreshold.ReadOnly = false;
            this.unitsItemThreshold.Size = new System.Drawing.Size(131, 39);
            this.unitsItemThreshold.TabIndex = 18;
            unitsInformationThreshold.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F,
            0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F};
            unitsInformationThreshold.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg",
            "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in",
            "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
            this.unitsItemThreshold.UnitsInformation = unitsInformationThreshold;
            this.unitsItemThreshold.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Percent;
            this.unitsItemThreshold.Value = 85F;
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Location = new System.Drawing.Point(8, 63);
            this.labelThreshold.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(69, 16);
            this.labelThreshold.TabIndex = 17;
            this.labelThreshold.Text = "Threshold";
            // 
            // checkBoxDisableCapacitance
            // 
            this.checkBoxDisableCapacitance.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDisableCapacitance.Location = new System.Drawing.Point(8, 23);
            this.checkBoxDisableCapacitance.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxDisableCapacitance.Name = "checkBoxDisableCapacitance";
            this.checkBoxDisableCapacitance.Size = new System.Drawing.Size(88, 21);
            this.checkBoxDisableCapacitance.TabIndex = 13;
            this.checkBoxDisableCapacitance.Text = "Disable";
            this.checkBoxDisableCapacitance.UseVisualStyleBackColor = true;
            // 
            // checkBoxLogCapacitance
            // 
            this.checkBoxLogCapacitance.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxLogCapacitance.Location = new System.Drawing.Point(135, 23);
            this.checkBoxLogCapacitance.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxLogCapacitance.Name = "checkBoxLogCapacitance";
            this.checkBoxLogCapacitance.Size = new System.Drawing.Size(75, 21);
            this.checkBoxLogCapacitance.TabIndex = 16;
            this.checkBoxLogCapacitance.Text = "Log";
            this.checkBoxLogCapacitance.UseVisualStyleBackColor = true;
            // 
            // groupBoxAdvanced
            // 
            this.groupBoxAdvanced.Controls.Add(this.comboBoxTemperature);
            this.groupBoxAdvanced.Controls.Add(this.labelTemperature);
            this.groupBoxAdvanced.Controls.Add(this.unitsItemBlanking);
            this.groupBoxAdvanced.Controls.Add(this.comboBoxPower);
            this.groupBoxAdvanced.Controls.Add(this.labelPower);
            this.groupBoxAdvanced.Controls.Add(this.comboBoxFrequency);
            this.groupBoxAdvanced.Controls.Add(this.labelFrequency);
            this.groupBoxAdvanced.Controls.Add(this.labelBlanking);
            this.groupBoxAdvanced.Location = new System.Drawing.Point(16, 15);
            this.groupBoxAdvanced.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.groupBoxAdvanced.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBoxAdvanced.Size = new System.Drawing.Size(444, 102);
            this.groupBoxAdvanced.TabIndex = 13;
            this.groupBoxAdvanced.TabStop = false;
            // 
            // comboBoxTemperature
            // 
            this.comboBoxTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemperature.FormattingEnabled = true;
            this.comboBoxTemperature.Location = new System.Drawing.Point(301, 25);
            this.comboBoxTemperature.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxTemperature.Name = "comboBoxTemperature";
            this.comboBoxTemperature.Size = new System.Drawing.Size(133, 24);
            this.comboBoxTemperature.TabIndex = 15;
            // 
            // labelTemperature
            // 
            this.labelTemperature.AutoSize = true;
            this.labelTemperature.Location = new System.Drawing.Point(204, 30);
            this.labelTemperature.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(86, 16);
            this.labelTemperature.TabIndex = 14;
            this.labelTemperature.Text = "Temperature";
            // 
            // unitsItemBlanking
            // 
            this.unitsItemBlanking.ConvertUnits = true;
            this.unitsItemBlanking.ConvertZero = true;
            this.unitsItemBlanking.DecimalDigits = 2;
            this.unitsItemBlanking.Location = new System.Drawing.Point(79, 15);
            this.unitsItemBlanking.LockDecimalDigits = false;
            this.unitsItemBlanking.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.unitsItemBlanking.Maximum = 100000F;
            this.unitsItemBlanking.Minimum = 0F;
            this.unitsItemBlanking.Name = "unitsItemBlanking";
            this.unitsItemBlanking.ReadOnly = false;
            this.unitsItemBlanking.Size = new System.Drawing.Size(131, 39);
            this.unitsItemBlanking.TabIndex = 8;
            unitsInformationBlanking.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F,
            0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F};
            unitsInformationBlanking.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg",
            "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in",
            "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
            this.unitsItemBlanking.UnitsInformation = unitsInformationBlanking;
            this.unitsItemBlanking.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
            this.unitsItemBlanking.Value = 0F;
            // 
            // comboBoxPower
            // 
            this.comboBoxPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPower.FormattingEnabled = true;
            this.comboBoxPower.Location = new System.Drawing.Point(91, 58);
            this.comboBoxPower.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxPower.Name = "comboBoxPower";
            this.comboBoxPower.Size = new System.Drawing.Size(103, 24);
            this.comboBoxPower.TabIndex = 7;
            // 
            // labelPower
            // 
            this.labelPower.AutoSize = true;
            this.labelPower.Location = new System.Drawing.Point(8, 63);
            this.labelPower.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPower.Name = "labelPower";
            this.labelPower.Size = new System.Drawing.Size(46, 16);
            this.labelPower.TabIndex = 6;
            this.labelPower.Text = "Power";
            // 
            // comboBoxFrequency
            // 
            this.comboBoxFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrequency.FormattingEnabled = true;
            this.comboBoxFrequency.Location = new System.Drawing.Point(301, 58);
            this.comboBoxFrequency.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBoxFrequency.Name = "comboBoxFrequency";
            this.comboBoxFrequency.Size = new System.Drawing.Size(133, 24);
            this.comboBoxFrequency.TabIndex = 5;
            this.comboBoxFrequency.Visible = false;
            // 
            // labelFrequency
            // 
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Location = new System.Drawing.Point(207, 63);
            this.labelFrequency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new System.Drawing.Size(72, 16);
            this.labelFrequency.TabIndex = 4;
            this.labelFrequency.Text = "Frequency";
            this.labelFrequency.Visible = false;
            // 
            // labelBlanking
            // 
            this.labelBlanking.AutoSize = true;
            this.labelBlanking.Location = new System.Drawing.Point(8, 28);
            this.labelBlanking.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBlanking.Name = "labelBlanking";
            this.labelBlanking.Size = new System.Drawing.Size(60, 16);
            this.labelBlanking.TabIndex = 2;
            this.labelBlanking.Text = "Blanking";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(481, 23);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 28);
            this.buttonOK.TabIndex = 17;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(481, 59);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxTargetedDistance
            // 
            this.groupBoxTargetedDistance.Controls.Add(this.labelTargetedDistance);
            this.groupBoxTargetedDistance.Controls.Add(this.unitsItemTargetedDistance);
            this.groupBoxTargetedDistance.Location = new System.Drawing.Point(16, 396);
            this.groupBoxTargetedDistance.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxTargetedDistance.Name = "groupBoxTargetedDistance";
            this.groupBoxTargetedDistance.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxTargetedDistance.Size = new System.Drawing.Size(444, 73);
            this.groupBoxTargetedDistance.TabIndex = 19;
            this.groupBoxTargetedDistance.TabStop = false;
            this.groupBoxTargetedDistance.Text = "Temperature Targeted Distance";
            // 
            // labelTargetedDistance
            // 
            this.labelTargetedDistance.AutoSize = true;
            this.labelTargetedDistance.Location = new System.Drawing.Point(8, 37);
            this.labelTargetedDistance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTargetedDistance.Name = "labelTargetedDistance";
            this.labelTargetedDistance.Size = new System.Drawing.Size(49, 16);
            this.labelTargetedDistance.TabIndex = 0;
            this.labelTargetedDistance.Text = "Range";
            // 
            // unitsItemTargetedDistance
            // 
            this.unitsItemTargetedDistance.ConvertUnits = true;
            this.unitsItemTargetedDistance.ConvertZero = true;
            this.unitsItemTargetedDistance.DecimalDigits = 2;
            this.unitsItemTargetedDistance.Location = new System.Drawing.Point(87, 23);
            this.unitsItemTargetedDistance.LockDecimalDigits = false;
            this.unitsItemTargetedDistance.Margin = new System.Windows.Forms.Padding(4);
            this.unitsItemTargetedDistance.Maximum = 100000F;
            this.unitsItemTargetedDistance.Minimum = 0F;
            this.unitsItemTargetedDistance.Name = "unitsItemTargetedDistance";
            this.unitsItemTargetedDistance.ReadOnly = false;
            this.unitsItemTargetedDistance.Size = new System.Drawing.Size(129, 39);
            this.unitsItemTargetedDistance.TabIndex = 11;
            unitsInformationTargetedDistance.Factors = new float[] {
            1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F,
            0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F};
            unitsInformationTargetedDistance.Titles = new string[] {
            "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg",
            "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in",
            "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
            this.unitsItemTargetedDistance.UnitsInformation = unitsInformationTargetedDistance;
            this.unitsItemTargetedDistance.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
            this.unitsItemTargetedDistance.Value = 0F;
            // 
            // FormLRDAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 481);
            this.Controls.Add(this.groupBoxTargetedDistance);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxTemperature);
            this.Controls.Add(this.groupBoxGainControl);
            this.Controls.Add(this.groupBoxCapacitance);
            this.Controls.Add(this.groupBoxAdvanced);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FormLRDAdvanced";
            this.Text = "Advanced";
            this.Load += new System.EventHandler(this.FormLRDAdvanced_Load);
            this.groupBoxTemperature.ResumeLayout(false);
            this.groupBoxTemperature.PerformLayout();
            this.groupBoxGainControl.ResumeLayout(false);
            this.groupBoxCapacitance.ResumeLayout(false);
            this.groupBoxCapacitance.PerformLayout();
            this.groupBoxAdvanced.ResumeLayout(false);
            this.groupBoxAdvanced.PerformLayout();
            this.groupBoxTargetedDistance.ResumeLayout(false);
            this.groupBoxTargetedDistance.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
