/*
 * Edits one analog output: a source variable picked from a fixed list, a min and max scaled value,
 * a manual value with its enable switch, and a hold-on-error flag. The constructor builds the
 * controls, loads resources, swaps in the shared units table and then fills the entity list. Each
 * entity change runs one handler, whether it comes from the user, the Entity setter or the first
 * load. That handler maps the variable code to a units type and applies it to all three value
 * fields. The properties read and write the child controls directly.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// Panel for an analog output: source variable, scale range, manual value with its switch, and
    /// hold-on-error.
    /// </summary>
    public class FlowSharkAnalogOutputParameters : BaseControl
    {
        #region Private Controls
        private System.Windows.Forms.GroupBox groupBoxParameters;
        private System.Windows.Forms.Label labelMaxScale;
        private System.Windows.Forms.Label labelMinScale;
        private System.Windows.Forms.Label labelManual;
        private System.Windows.Forms.Label labelEntity;
        private System.Windows.Forms.CheckBox checkBoxHoldOnError;
        private System.Windows.Forms.CheckBox checkBoxManual;
        private UnitsItem unitsItemManualValue;
        private UnitsItem unitsItemMaxValue;
        private UnitsItem unitsItemMinValue;
        private System.Windows.Forms.ComboBox comboBoxEntity;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        public FlowSharkAnalogOutputParameters()
            : base()
        {
            // Resources and units information are loaded before the combo boxes, because selecting
            // the first entity sets units on fields that must already hold the shared table.
            this.InitializeComponent();
            this.LoadResourceManager();
            this.LoadUnitsInformation();
            this.LoadComboBoxes();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The three value fields accept -100000 to 10000 with two decimals, set in
        /// InitializeComponent; these properties add no checks of their own.
        /// </summary>
        public float MinimumValue
        {
            get { return this.unitsItemMinValue.Value; }
            set { this.unitsItemMinValue.Value = value; }
        }

        public float MaximumValue
        {
            get { return this.unitsItemMaxValue.Value; }
            set { this.unitsItemMaxValue.Value = value; }
        }

        public float ManualValue
        {
            get { return this.unitsItemManualValue.Value; }
            set { this.unitsItemManualValue.Value = value; }
        }

        /// <summary>
        /// Reads 0 when nothing is selected; note that 0 is also the code for Flow in the entity
        /// list.
        /// </summary>
        public short Entity
        {
            get
            {
                short retVal = 0;

                if (this.comboBoxEntity.SelectedValue != null)
                {
                    // All codes built in LoadComboBoxes lie between 0 and 30, so narrowing to
                    // short keeps them unchanged; a value that is not a boxed int throws on
                    // unboxing.
                    retVal = (short)(int)this.comboBoxEntity.SelectedValue;
                }

                return retVal;
            }
            set
            {
                this.comboBoxEntity.SelectedValue = (int)value;
                // Called directly so the three value fields get new units even when the event is
                // not raised.
                this.comboBoxEntity_SelectedValueChanged(this, null);
            }
        }

        public bool HoldOnError
        {
            get { return this.checkBoxHoldOnError.Checked; }
            set { this.checkBoxHoldOnError.Checked = value; }
        }

        /// <summary>
        /// The two check boxes are independent of each other and of the value fields; checking
        /// Enable Manual does not enable or disable the manual value field.
        /// </summary>
        public bool ManualEnable
        {
            get { return this.checkBoxManual.Checked; }
            set { this.checkBoxManual.Checked = value; }
        }
        #endregion

        #region Member Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the panel; the manual, max and min fields each start with their own units table
        /// and Length units. The constructor then gives them the shared table, and the first
        /// handled entity sets their units type.
        /// </summary>
        private void InitializeComponent()
        {
            Core.UnitsInformation unitsInformation1 = new Core.UnitsInformation();
            Core.UnitsInformation unitsInformation2 = new Core.UnitsInformation();
            Core.UnitsInformation unitsInformation3 = new Core.UnitsInformation();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.checkBoxHoldOnError = new System.Windows.Forms.CheckBox();
            this.checkBoxManual = new System.Windows.Forms.CheckBox();
            this.unitsItemManualValue = new UnitsItem();
            this.unitsItemMaxValue = new UnitsItem();
            this.unitsItemMinValue = new UnitsItem();
            this.comboBoxEntity = new System.Windows.Forms.ComboBox();
            this.labelEntity = new System.Windows.Forms.Label();
            this.labelManual = new System.Windows.Forms.Label();
            this.labelMaxScale = new System.Windows.Forms.Label();
            this.labelMinScale = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.checkBoxHoldOnError);
            this.groupBoxParameters.Controls.Add(this.checkBoxManual);
            this.groupBoxParameters.Controls.Add(this.unitsItemManualValue);
            this.groupBoxParameters.Controls.Add(this.unitsItemMaxValue);
            this.groupBoxParameters.Controls.Add(this.unitsItemMinValue);
            this.groupBoxParameters.Controls.Add(this.comboBoxEntity);
            this.groupBoxParameters.Controls.Add(this.labelEntity);
            this.groupBoxParameters.Controls.Add(this.labelManual);
            this.groupBoxParameters.Controls.Add(this.labelMaxScale);
            this.groupBoxParameters.Controls.Add(this.labelMinScale);
            this.groupBoxParameters.Location = new System.Drawing.Point(8, 8);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(208, 216);
            this.groupBoxParameters.TabIndex = 2;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // checkBoxHoldOnError
            // 
            this.checkBoxHoldOnError.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxHoldOnError.Location = new System.Drawing.Point(8, 184);
            this.checkBoxHoldOnError.Name = "checkBoxHoldOnError";
            this.checkBoxHoldOnError.Size = new System.Drawing.Size(104, 16);
            this.checkBoxHoldOnError.TabIndex = 5;
            this.checkBoxHoldOnError.Text = "Hold On Error";
            // 
            // checkBoxManual
            // 
            this.checkBoxManual.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxManual.Location = new System.Drawing.Point(8, 152);
            this.checkBoxManual.Name = "checkBoxManual";
            this.checkBoxManual.Size = new System.Drawing.Size(104, 16);
            this.checkBoxManual.TabIndex = 4;
            this.checkBoxManual.Text = "Enable Manual";
            // 
            // unitsItemManualValue
            // 
            this.unitsItemManualValue.ConvertUnits = true;
            this.unitsItemManualValue.ConvertZero = true;
            this.unitsItemManualValue.DecimalDigits = 2;
            this.unitsItemManualValue.Location = new System.Drawing.Point(88, 112);
            this.unitsItemManualValue.LockDecimalDigits = false;
            this.unitsItemManualValue.Maximum = 10000F;
            this.unitsItemManualValue.Minimum = -100000F;
            this.unitsItemManualValue.Name = "unitsItemManualValue";
            this.unitsItemManualValue.ReadOnly = false;
            this.unitsItemManualValue.Size = new System.Drawing.Size(112, 32);
            this.unitsItemManualValue.TabIndex = 3;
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
            this.unitsItemManualValue.UnitsInformation = unitsInformation1;
            this.unitsItemManualValue.UnitsType = Core.Units.Length;
            this.unitsItemManualValue.Value = 0F;
            // 
            // unitsItemMaxValue
            // 
            this.unitsItemMaxValue.ConvertUnits = true;
            this.unitsItemMaxValue.ConvertZero = true;
            this.unitsItemMaxValue.DecimalDigits = 2;
            this.unitsItemMaxValue.Location = new System.Drawing.Point(88, 80);
            this.unitsItemMaxValue.LockDecimalDigits = false;
            this.unitsItemMaxValue.Maximum = 10000F;
            this.unitsItemMaxValue.Minimum = -100000F;
            this.unitsItemMaxValue.Name = "unitsItemMaxValue";
            this.unitsItemMaxValue.ReadOnly = false;
            this.unitsItemMaxValue.Size = new System.Drawing.Size(112, 32);
            this.unitsItemMaxValue.TabIndex = 2;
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
            this.unitsItemMaxValue.UnitsInformation = unitsInformation2;
            this.unitsItemMaxValue.UnitsType = Core.Units.Length;
            this.unitsItemMaxValue.Value = 0F;
            // 
            // unitsItemMinValue
            // 
            this.unitsItemMinValue.ConvertUnits = true;
            this.unitsItemMinValue.ConvertZero = true;
            this.unitsItemMinValue.DecimalDigits = 2;
            this.unitsItemMinValue.Location = new System.Drawing.Point(88, 48);
            this.unitsItemMinValue.LockDecimalDigits = false;
            this.unitsItemMinValue.Maximum = 10000F;
            this.unitsItemMinValue.Minimum = -100000F;
            this.unitsItemMinValue.Name = "unitsItemMinValue";
            this.unitsItemMinValue.ReadOnly = false;
            this.unitsItemMinValue.Size = new System.Drawing.Size(112, 32);
            this.unitsItemMinValue.TabIndex = 1;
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
            this.unitsItemMinValue.UnitsInformation = unitsInformation3;
            this.unitsItemMinValue.UnitsType = Core.Units.Length;
            this.unitsItemMinValue.Value = 0F;
            // 
            // comboBoxEntity
            // 
            this.comboBoxEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEntity.Location = new System.Drawing.Point(72, 24);
            this.comboBoxEntity.Name = "comboBoxEntity";
            this.comboBoxEntity.Size = new System.Drawing.Size(120, 21);
            this.comboBoxEntity.TabIndex = 0;
            // 
            // labelEntity
            // 
            this.labelEntity.Location = new System.Drawing.Point(8, 24);
            this.labelEntity.Name = "labelEntity";
            this.labelEntity.Size = new System.Drawing.Size(40, 16);
            this.labelEntity.TabIndex = 11;
            this.labelEntity.Text = "Entity";
            // 
            // labelManual
            // 
            this.labelManual.Location = new System.Drawing.Point(8, 120);
            this.labelManual.Name = "labelManual";
            this.labelManual.Size = new System.Drawing.Size(80, 16);
            this.labelManual.TabIndex = 9;
            this.labelManual.Text = "Manual Value";
            // 
            // labelMaxScale
            // 
            this.labelMaxScale.Location = new System.Drawing.Point(8, 88);
            this.labelMaxScale.Name = "labelMaxScale";
            this.labelMaxScale.Size = new System.Drawing.Size(72, 16);
            this.labelMaxScale.TabIndex = 6;
            this.labelMaxScale.Text = "Max Value";
            // 
            // labelMinScale
            // 
            this.labelMinScale.Location = new System.Drawing.Point(8, 56);
            this.labelMinScale.Name = "labelMinScale";
            this.labelMinScale.Size = new System.Drawing.Size(56, 16);
            this.labelMinScale.TabIndex = 4;
            this.labelMinScale.Text = "Min Value";
            // 
            // FlowSharkAnalogOutputParameters
            // 
            this.Controls.Add(this.groupBoxParameters);
            this.Name = "FlowSharkAnalogOutputParameters";
            this.Size = new System.Drawing.Size(224, 232);
            this.Load += new System.EventHandler(this.AnalogOutput5kParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void AnalogOutput5kParameters_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// All three value fields share one units table, so a scale range and a manual value always
        /// convert the same way.
        /// </summary>
        protected override void LoadUnitsInformation()
        {
            // The base runs first, so all three fields receive the same mUnitsInformation object
            // as the base leaves it.
            base.LoadUnitsInformation();

            this.unitsItemMinValue.UnitsInformation = this.mUnitsInformation;
            this.unitsItemMaxValue.UnitsInformation = this.mUnitsInformation;
            this.unitsItemManualValue.UnitsInformation = this.mUnitsInformation;
        }

        /// <summary>
        /// Builds "name,code;" pairs for the entity list, e.g. "QManning,16;Flow,0;". The numbers
        /// are the variable codes read back by Entity and matched in the switch below.
        /// </summary>
        private void LoadComboBoxes()
        {
            // Each AppendFormat adds one pair, and a trailing semicolon ends every pair, including
            // the last.
            StringBuilder comboBoxValues = new StringBuilder();

            comboBoxValues.AppendFormat("QColebrookWhite,{0};", 17);
            comboBoxValues.AppendFormat("QContinuity,{0};", 21);
            comboBoxValues.AppendFormat("QLookup,{0};", 20);
            comboBoxValues.AppendFormat("QManning,{0};", 16);
            comboBoxValues.AppendFormat("QWeir,{0};", 19);
            comboBoxValues.AppendFormat("Flow,{0};", 0);
            comboBoxValues.AppendFormat("Pressure Depth,{0};", 4);
            comboBoxValues.AppendFormat("Rain In Inches,{0};", 15);
            comboBoxValues.AppendFormat("Unidepth,{0};", 2);
            comboBoxValues.AppendFormat("Ultrasonic Depth,{0};", 3);
            // Code 30 reaches the handler's velocity case if it matches either the Velocity or the
            // Valocity member, since both map to velocity units.
            comboBoxValues.AppendFormat("Velocity,{0};", 30);

            // An entry added above needs a matching case in the handler, or its three value fields
            // fall back to Units.None.
            Core.ComboBoxHelper.LoadComboBoxPairs(this.comboBoxEntity, comboBoxValues.ToString());
            // The handler is attached after loading and then called once, so the first selected
            // entity sets the units straight away.
            this.comboBoxEntity.SelectedValueChanged += new EventHandler(comboBoxEntity_SelectedValueChanged);
            this.comboBoxEntity_SelectedValueChanged(this, null);
        }

        /// <summary>
        /// Maps the selected system variable to one units type and applies it to min, max and
        /// manual values alike, keeping the three comparable.
        /// </summary>
        void comboBoxEntity_SelectedValueChanged(object sender, EventArgs e)
        {
            // When nothing is selected, the three fields keep their current units type.
            if (this.comboBoxEntity.SelectedValue != null)
            {
                int entity = (int)this.comboBoxEntity.SelectedValue;
                Core.Units unitsType = Core.Units.None;

                // The code is cast to SystemVariable without checks; any code that matches no
                // listed member takes the default branch.
                switch ((Core.SystemVariable)entity)
                {
                    case Core.SystemVariable.FlowUsingLookup:
                    case Core.SystemVariable.FlowUsingManning:
                    case Core.SystemVariable.FlowUsingColebrookWhite:
                    case Core.SystemVariable.FlowUsingWeir:
                    case Core.SystemVariable.FlowUsingContinuity:
                    case Core.SystemVariable.Flow:
                        unitsType = Core.Units.Flow_Mgd;
                        break;

                    case Core.SystemVariable.Uso:
                    case Core.SystemVariable.Uni:
                    case Core.SystemVariable.Level:
                        unitsType = Core.Units.Length;
                        break;

                    case Core.SystemVariable.Rain:
                        unitsType = Core.Units.RainInch;
                        break;

                    case Core.SystemVariable.Velocity:
                    // Both enum members are mapped, so a code matching either one gets velocity
                    // units.
                    case Core.SystemVariable.Valocity:
                        unitsType = Core.Units.Velocity;
                        break;

                    // Any variable not listed falls back to Units.None.
                    default:
                        unitsType = Core.Units.None;
                        break;
                }

                // Example: a code that casts to SystemVariable.Rain sets RainInch on min, max and
                // manual together, so a range and a manual value never differ in units.
                this.unitsItemMinValue.UnitsType = unitsType;
                this.unitsItemMaxValue.UnitsType = unitsType;
                this.unitsItemManualValue.UnitsType = unitsType;
            }
        }
        #endregion
    }
}
