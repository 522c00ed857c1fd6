/*
 * Edits the settings of one analog input: an entity chosen from a list, a min and max scaled
 * value, a resistor value and a minimum input. The constructor checks the input number, builds the
 * controls, loads the resource manager and fills the entity list from the resource string for that
 * input. Each change of entity, whether from the user or through the Entity setter, runs one
 * handler. That handler maps the entity to a units type and gives it to the min and max fields.
 * The properties read and write the child controls directly, so the panel holds no separate copy
 * of the values.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// Panel for one of four analog inputs; the input number picks which resource string supplies
    /// the entity list, so each input can offer its own choices.
    /// </summary>
    public class FlowSharkAnalogInputParameters : BaseControl
    {
        #region Private Members
        /// <summary>
        /// Starts at 1 and is overwritten by the public constructor; it is read only to build the
        /// resource name.
        /// </summary>
        private int mInputNumber = 1;
        #endregion

        #region Private Controls
        private System.Windows.Forms.GroupBox groupBoxParameters;
        private System.Windows.Forms.Label labelMaxScale;
        private System.Windows.Forms.Label labelMinScale;
        private System.Windows.Forms.Label labelResistor;
        private TextBoxFloat textBoxResistor;
        private TextBoxFloat textBoxMinInput;
        private System.Windows.Forms.Label labelMinInput;
        private System.Windows.Forms.ComboBox comboBoxEntity;
        private System.Windows.Forms.Label labelEntity;
        private UnitsItem unitsItemMinValue;
        private UnitsItem unitsItemMaxValue;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        public FlowSharkAnalogInputParameters(int inputNumber)
        {
            // Only inputs 1 to 4 are accepted; any other number throws before any control is
            // built.
            if (inputNumber < 1 || inputNumber > 4)
            {
                throw new ArgumentOutOfRangeException("Number", inputNumber, "Number must be between 1 and 4");
            }

            // Controls must exist before the combo box is filled, and the input number must be set
            // before the resource name is built from it.
            this.InitializeComponent();

            this.mInputNumber = inputNumber;

            // Must run before the GetString call below, which reads mResourceManager.
            this.LoadResourceManager();

            // For input 3 this gives the resource name "strAnalogInDataType3".
            string analogInputResouceName = "strAnalogInDataType" + this.mInputNumber.ToString();

            // The resource string goes straight to the helper; Entity and the handler later unbox
            // the selected value as int, so the string must yield int values.
            Core.ComboBoxHelper.LoadComboBoxPairs(comboBoxEntity, mResourceManager.GetString(analogInputResouceName));

            // The handler is attached after loading and then called once directly, so the min and
            // max fields take the units of whatever item is selected first.
            this.comboBoxEntity.SelectedValueChanged += new EventHandler(comboBoxEntity_SelectedValueChanged);
            this.comboBoxEntity_SelectedValueChanged(this, null);
        }

        /// <summary>
        /// Parameterless constructor that builds controls only; the entity list stays empty, so
        /// Entity reads 0.
        /// </summary>
        private FlowSharkAnalogInputParameters()
        {
            // No handler is attached and no list is loaded here, so a panel built this way never
            // updates the units of its min and max fields.
            InitializeComponent();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Min and max pass straight through to their units fields; any conversion and the 0 to
        /// 10000 range set in InitializeComponent are left to UnitsItem.
        /// </summary>
        public float MinimumValue
        {
            get
            {
                return unitsItemMinValue.Value;
            }
            set
            {
                unitsItemMinValue.Value = value;
            }
        }

        public float MaximumValue
        {
            get
            {
                return unitsItemMaxValue.Value;
            }
            set
            {
                unitsItemMaxValue.Value = value;
            }
        }

        /// <summary>
        /// Reads 0 when nothing is selected. The combo box values are ints, narrowed here to short.
        /// </summary>
        public short Entity
        {
            get
            {
                short retVal = 0;

                if (comboBoxEntity.SelectedValue != null)
                {
                    // Unboxing needs the stored value to be an int, and any other boxed type
                    // throws InvalidCastException; in an unchecked context a code above 32767
                    // wraps, e.g. 40000 reads as -25536.
                    retVal = (short)(int)comboBoxEntity.SelectedValue;
                }

                return retVal;
            }
            set
            {
                comboBoxEntity.SelectedValue = (int)value;
                // Called directly so the units are refreshed even when the selected value does not
                // change and no event is raised.
                comboBoxEntity_SelectedValueChanged(this, null);
            }
        }

        /// <summary>
        /// Min input and resistor are plain float boxes with two decimals and a range of -100000 to
        /// 100000, set in InitializeComponent; no units are applied to them.
        /// </summary>
        public float MinimumInput
        {
            get 
            { 
                return this.textBoxMinInput.Value; 
            }
            set
            {
                this.textBoxMinInput.Value = value;
            }
        }

        public float ResistorValue
        {
            get 
            { 
                return this.textBoxResistor.Value; 
            }
            set
            {
                this.textBoxResistor.Value = value;
            }
        }

        /// <summary>
        /// ReadOnly is derived from the entity combo box, so enabling that box alone also changes
        /// what this property returns.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return !comboBoxEntity.Enabled;
            }
            set
            {
                // Labels and the group box stay enabled; only these five editing controls are
                // switched, and always together.
                comboBoxEntity.Enabled = !value;
                this.unitsItemMinValue.Enabled = !value;
                this.unitsItemMaxValue.Enabled = !value;
                this.textBoxMinInput.Enabled = !value;
                this.textBoxResistor.Enabled = !value;
            }
        }
        #endregion

        #region Member Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true, so base cleanup is never
            // skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both units fields start with a Length units type, value 0 and their own units table,
        /// which LoadUnitsInformation swaps for the shared one when it runs; BeginInit and EndInit
        /// bracket setup of the base class's error provider.
        /// </summary>
        private void InitializeComponent()
        {
            Core.UnitsInformation unitsInformation1 = new Core.UnitsInformation();
            Core.UnitsInformation unitsInformation2 = new Core.UnitsInformation();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.unitsItemMaxValue = new UnitsItem();
            this.unitsItemMinValue = new UnitsItem();
            this.comboBoxEntity = new System.Windows.Forms.ComboBox();
            this.labelEntity = new System.Windows.Forms.Label();
            this.textBoxMinInput = new TextBoxFloat();
            this.labelMinInput = new System.Windows.Forms.Label();
            this.textBoxResistor = new TextBoxFloat();
            this.labelResistor = new System.Windows.Forms.Label();
            this.labelMaxScale = new System.Windows.Forms.Label();
            this.labelMinScale = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.unitsItemMaxValue);
            this.groupBoxParameters.Controls.Add(this.unitsItemMinValue);
            this.groupBoxParameters.Controls.Add(this.comboBoxEntity);
            this.groupBoxParameters.Controls.Add(this.labelEntity);
            this.groupBoxParameters.Controls.Add(this.textBoxMinInput);
            this.groupBoxParameters.Controls.Add(this.labelMinInput);
            this.groupBoxParameters.Controls.Add(this.textBoxResistor);
            this.groupBoxParameters.Controls.Add(this.labelResistor);
            this.groupBoxParameters.Controls.Add(this.labelMaxScale);
            this.groupBoxParameters.Controls.Add(this.labelMinScale);
            this.groupBoxParameters.Location = new System.Drawing.Point(8, 8);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(232, 184);
            this.groupBoxParameters.TabIndex = 1;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // unitsItemMaxValue
            // 
            this.unitsItemMaxValue.ConvertUnits = true;
            this.unitsItemMaxValue.ConvertZero = true;
            this.unitsItemMaxValue.DecimalDigits = 2;
            this.unitsItemMaxValue.Location = new System.Drawing.Point(88, 80);
            this.unitsItemMaxValue.LockDecimalDigits = false;
            this.unitsItemMaxValue.Maximum = 10000F;
            this.unitsItemMaxValue.Minimum = 0F;
            this.unitsItemMaxValue.Name = "unitsItemMaxValue";
            this.unitsItemMaxValue.ReadOnly = false;
            this.unitsItemMaxValue.Size = new System.Drawing.Size(112, 32);
            this.unitsItemMaxValue.TabIndex = 2;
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
            this.unitsItemMaxValue.UnitsInformation = unitsInformation1;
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
            this.unitsItemMinValue.Minimum = 0F;
            this.unitsItemMinValue.Name = "unitsItemMinValue";
            this.unitsItemMinValue.ReadOnly = false;
            this.unitsItemMinValue.Size = new System.Drawing.Size(128, 32);
            this.unitsItemMinValue.TabIndex = 1;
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
            this.unitsItemMinValue.UnitsInformation = unitsInformation2;
            this.unitsItemMinValue.UnitsType = Core.Units.Length;
            this.unitsItemMinValue.Value = 0F;
            // 
            // comboBoxEntity
            // 
            this.comboBoxEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEntity.Location = new System.Drawing.Point(96, 24);
            this.comboBoxEntity.Name = "comboBoxEntity";
            this.comboBoxEntity.Size = new System.Drawing.Size(120, 21);
            this.comboBoxEntity.TabIndex = 0;
            // 
            // labelEntity
            // 
            this.labelEntity.Location = new System.Drawing.Point(8, 24);
            this.labelEntity.Name = "labelEntity";
            this.labelEntity.Size = new System.Drawing.Size(40, 16);
            this.labelEntity.TabIndex = 13;
            this.labelEntity.Text = "Entity";
            // 
            // textBoxMinInput
            // 
            this.textBoxMinInput.DecimalDigits = 2;
            this.textBoxMinInput.Description = "";
            this.textBoxMinInput.ErrorProvider = null;
            this.textBoxMinInput.Location = new System.Drawing.Point(96, 152);
            this.textBoxMinInput.Maximum = 100000F;
            this.textBoxMinInput.Minimum = -100000F;
            this.textBoxMinInput.Name = "textBoxMinInput";
            this.textBoxMinInput.Size = new System.Drawing.Size(64, 20);
            this.textBoxMinInput.TabIndex = 4;
            this.textBoxMinInput.Text = "0.00";
            this.textBoxMinInput.Value = 0F;
            // 
            // labelMinInput
            // 
            this.labelMinInput.Location = new System.Drawing.Point(8, 152);
            this.labelMinInput.Name = "labelMinInput";
            this.labelMinInput.Size = new System.Drawing.Size(72, 16);
            this.labelMinInput.TabIndex = 11;
            this.labelMinInput.Text = "Min Input";
            // 
            // textBoxResistor
            // 
            this.textBoxResistor.DecimalDigits = 2;
            this.textBoxResistor.Description = "";
            this.textBoxResistor.ErrorProvider = null;
            this.textBoxResistor.Location = new System.Drawing.Point(96, 120);
            this.textBoxResistor.Maximum = 100000F;
            this.textBoxResistor.Minimum = -100000F;
            this.textBoxResistor.Name = "textBoxResistor";
            this.textBoxResistor.Size = new System.Drawing.Size(64, 20);
            this.textBoxResistor.TabIndex = 3;
            this.textBoxResistor.Text = "0.00";
            this.textBoxResistor.Value = 0F;
            // 
            // labelResistor
            // 
            this.labelResistor.Location = new System.Drawing.Point(8, 120);
            this.labelResistor.Name = "labelResistor";
            this.labelResistor.Size = new System.Drawing.Size(80, 16);
            this.labelResistor.TabIndex = 9;
            this.labelResistor.Text = "Resistor Value";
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
            // FlowSharkAnalogInputParameters
            // 
            this.Controls.Add(this.groupBoxParameters);
            this.Name = "FlowSharkAnalogInputParameters";
            this.Size = new System.Drawing.Size(248, 200);
            this.Load += new System.EventHandler(this.AnalogInput5kParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.ResumeLayout(false);

        }

        private void AnalogInput5kParameters_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Replaces the per-field units tables with the shared one, so both scale fields convert by
        /// the same table.
        /// </summary>
        protected override void LoadUnitsInformation()
        {
            // The base runs first, so both fields receive mUnitsInformation as the base leaves it,
            // and they share that one object.
            base.LoadUnitsInformation();

            this.unitsItemMinValue.UnitsInformation = this.mUnitsInformation;
            this.unitsItemMaxValue.UnitsInformation = this.mUnitsInformation;
        }

        /// <summary>
        /// Min and max always get the same units type, so both values stay in matching units.
        /// </summary>
        void comboBoxEntity_SelectedValueChanged(object sender, EventArgs e)
        {
            // When nothing is selected, as with an empty entity list, both units types stay as
            // they were, which is Length from InitializeComponent at first.
            if (this.comboBoxEntity.SelectedValue != null)
            {
                int dataType = (int)this.comboBoxEntity.SelectedValue;
                Core.Units unitsType = Core.Units.None;

                // The int code is cast to AnalogInputType without a range check; a code that
                // matches no case reaches default and leaves Units.None.
                switch ((Core.AnalogInputType)dataType)
                {
                    case Core.AnalogInputType.Depth:
                        unitsType = Core.Units.Length;
                        break;

                    case Core.AnalogInputType.Flow:
                        unitsType = Core.Units.Flow_Mgd;
                        break;

                    case Core.AnalogInputType.Temperature:
                        unitsType = Core.Units.Temperature;
                        break;

                    case Core.AnalogInputType.TotalizerRelay:
                        unitsType = Core.Units.Volume;
                        break;

                    case Core.AnalogInputType.UnitsPerCount:
                        unitsType = Core.Units.LengthPerCount;
                        break;

                    // Velocity gets no units mapping; like any unlisted type it leaves Units.None.
                    case Core.AnalogInputType.Velocity:
                        break;

                    default:
                        break;
                }

                // Example: choosing an entity that casts to Temperature sets both fields to
                // Units.Temperature, and one that casts to Velocity sets Units.None on both.
                this.unitsItemMinValue.UnitsType = unitsType;
                this.unitsItemMaxValue.UnitsType = unitsType;
            }
        }
        #endregion
    }
}
