/*
 * Presents the advanced echo sounder (LRD) settings as a form whose public properties read and
 * write its controls directly, so each value always reflects what is on screen. The public
 * constructor builds the controls, gives every units field the caller's units information, then
 * fills the power and temperature lists from resource strings. Gain is carried as one int in which
 * a sentinel means automatic gain. GetGain and SetGain translate between that int and the
 * Auto/Manual radio buttons plus the manual field, and CheckedChanged keeps the manual field
 * enabled only in manual mode.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using System.Resources;


namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// Echo Sounder (LRD) Advanced Properties.
    /// </summary>
    public class FormEchoLRDAdvanced : Form
    {
        System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxPressure;
        private System.Windows.Forms.CheckBox checkBoxPressureStore;
        private System.Windows.Forms.GroupBox groupBoxGainControl;
        private UnitsItem unitsItemGain;
        private System.Windows.Forms.RadioButton rbAutoGain;
        private System.Windows.Forms.RadioButton rbManualGain;
        private System.Windows.Forms.GroupBox groupBoxAdvanced;
        private UnitsItem unitsItemBlanking;
        private System.Windows.Forms.ComboBox comboBoxPower;
        private System.Windows.Forms.Label labelPower;
        private System.Windows.Forms.Label labelBlanking;
        private System.Windows.Forms.ComboBox comboBoxTemperature;
        private System.Windows.Forms.Label labelTemperature;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxCompTemp;
        private UnitsItem unitsItemCompSept;
        private UnitsItem unitsItemCompMarch;
        private System.Windows.Forms.Label labelCompSept;
        private System.Windows.Forms.Label labelCompMarch;
        private System.Windows.Forms.GroupBox groupBoxHoldLastValue;
        private System.Windows.Forms.CheckBox checkBoxHoldLastValue;
        private UnitsItem unitsItemElectronicOffset;
        private System.Windows.Forms.Label labelElectronicOffset;

        /// <summary>
        /// Sentinel gain meaning automatic mode. GetGain returns it whenever Auto is checked, and
        /// SetGain treats exactly this value as a request for Auto. The manual field itself is
        /// limited to 0 to 80.
        /// </summary>
        private const int AutoGainValue = 840;

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public FormEchoLRDAdvanced( GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation )
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the controls do not exist before it.
            // It replaces the per-control units information built by the designer code with the
            // caller's shared instance.
            unitsItemBlanking.UnitsInformation = unitsInformation;
            unitsItemGain.UnitsInformation = unitsInformation;
            unitsItemCompMarch.UnitsInformation = unitsInformation;
            unitsItemCompSept.UnitsInformation = unitsInformation;
            unitsItemElectronicOffset.UnitsInformation = unitsInformation;

            // The combo boxes are empty until this runs, so Power and TemperatureSensor can only
            // select a real entry after construction finishes.
            LoadComboBoxes();
        }

        // This private constructor block is a hack to keep VS2003 from blowing up with each form change.
        FormEchoLRDAdvanced()
        {
            // Only builds the controls. Units information is left as the designer set it and the
            // combo boxes stay empty, so Power and TemperatureSensor read back as 0.
            InitializeComponent();
        }
        #endregion

        #region Get_Set_Values
        /// <summary>
        /// Property - Temperature Sensor.
        /// </summary>
        public int TemperatureSensor
        {
            get
            {
                int value = 0;

                // SelectedValue is null when nothing is selected, including when the list is
                // empty, and the getter then returns 0. The cast assumes the loaded pairs store
                // int values.
                if ( comboBoxTemperature.SelectedValue != null )
                {
                    value = (int) comboBoxTemperature.SelectedValue;
                }
                return( value );
            }
            set
            {
                comboBoxTemperature.SelectedValue = value;
            }
        }

        /// <summary>
        /// Property - Power.
        /// </summary>
        public int Power
        {
            get
            {
                int value = 0;

                // Same rule as TemperatureSensor: no selection yields 0, so callers cannot tell
                // "nothing chosen" from a stored 0.
                if ( comboBoxPower.SelectedValue != null )
                {
                    value = (int) comboBoxPower.SelectedValue;
                }
                return( value );
            }
            set
            {
                comboBoxPower.SelectedValue = value;
            }
        }

        /// <summary>
        /// Property - Pressure Store.
        /// </summary>
        public bool PressureStore
        {
            get
            {
                return( checkBoxPressureStore.Checked );
            }
            set
            {
                checkBoxPressureStore.Checked = value;
            }
        }

        /// <summary>
        /// Property - Unidepth Hold Last Value.
        /// </summary>
        public bool UnidepthHoldLastValue
        {
            get
            {
                return( checkBoxHoldLastValue.Checked );
            }
            set
            {
                checkBoxHoldLastValue.Checked = value;
            }
        }

        /// <summary>
        /// Property - Gain Control.
        /// </summary>
        public int GainControl
        {
            get
            {
                // Delegates to GetGain and SetGain, so the AutoGainValue sentinel round-trips
                // through this property.
                return( GetGain() );
            }
            set
            {
                SetGain( value );
            }
        }

        /// <summary>
        /// Property - Blanking.
        /// </summary>
        public float Blanking
        {
            get
            {
                return( unitsItemBlanking.Value );
            }
            set
            {
                unitsItemBlanking.Value = value;
            }
        }

        /// <summary>
        /// CompensatedMarch.
        /// </summary>
        public float CompensatedMarch
        {
            get
            {
                return( unitsItemCompMarch.Value );
            }
            set
            {
                unitsItemCompMarch.Value = value;
            }
        }

        /// <summary>
        /// CompensatedSeptember.
        /// </summary>
        public float CompensatedSeptember
        {
            get
            {
                return( unitsItemCompSept.Value );
            }
            set
            {
                unitsItemCompSept.Value = value;
            }
        }

        public float ElectronicOffset
        {
            get
            {
                return (unitsItemElectronicOffset.Value);
            }
            set
            {
                unitsItemElectronicOffset.Value = value;
            }
        }
        #endregion

        /// <summary>
        /// Get current gain.
        /// </summary>
        public int GetGain()
        {
            // The starting value is overwritten on both branches below.
            int gain = AutoGainValue;   // Max, or AutoGain

            if ( this.rbAutoGain.Checked )
            {
                gain = AutoGainValue;
            }
            else
            {
                // The cast truncates toward zero. For example, a field value of 42.7 returns 42.
                gain = (int) this.unitsItemGain.Value;
            }
            return( gain );
        }

        /// <summary>
        /// Sets gain settings from integer.
        /// </summary>
        public void SetGain(int gain)
        {
            // Example: SetGain(840) checks Auto, disables the field, and leaves its old number
            // untouched. SetGain(30) checks Manual, writes 30 and enables the field.
            if ( gain == AutoGainValue )
            {
                rbAutoGain.Checked = true;
                // Called directly because setting Checked raises CheckedChanged only when the
                // state actually changes. The designer code checks Auto before attaching the
                // handler, so without this call the manual field could stay enabled while Auto is
                // selected.
                CheckedChanged( rbAutoGain, null );
                return;
            }

            rbManualGain.Checked = true;
            // The value is written whatever the field's enabled state. Values outside 0 to 80 are
            // handled by the UnitsItem control, not here.
            unitsItemGain.Value = gain;
            CheckedChanged( rbManualGain, null );
        }

        /// <summary>
        /// Fires for any checked changed event.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Decides only by which radio sent the event, not by its Checked state or e. That is
            // why SetGain can call it with a null EventArgs.
            if ( sender == rbAutoGain )
            {
                unitsItemGain.Enabled   = false;
            }
            else if ( sender == rbManualGain)
            {
                unitsItemGain.Enabled   = true;
            }
        }

        /// <summary>
        /// Loads combo boxes.
        /// </summary>
        private void LoadComboBoxes()
        {
            // The two resource strings hold the pair lists that ComboBoxHelper.LoadComboBoxPairs
            // parses, and their format is defined by that helper. Changing an entry's stored value
            // changes what Power or TemperatureSensor return.
            ResourceManager rm = new ResourceManager( "GARVOVAN.Profile.Utilities.Controls.Strings", Assembly.GetExecutingAssembly());
            string key = rm.GetString( "strSurchargePower" );

            ComboBoxHelper.LoadComboBoxPairs( comboBoxPower, key );

            key = rm.GetString( "strEchoTemperature" );

            ComboBoxHelper.LoadComboBoxPairs( comboBoxTemperature, key );
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The null check matters because InitializeComponent never creates components.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()       
        {
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation4 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation5 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxPressure = new System.Windows.Forms.GroupBox();
            this.checkBoxPressureStore = new System.Windows.Forms.CheckBox();
            this.groupBoxGainControl = new System.Windows.Forms.GroupBox();
            this.unitsItemGain = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.rbAutoGain = new System.Windows.Forms.RadioButton();
            this.rbManualGain = new System.Windows.Forms.RadioButton();
            this.groupBoxAdvanced = new System.Windows.Forms.GroupBox();
            this.unitsItemElectronicOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelElectronicOffset = new System.Windows.Forms.Label();
            this.comboBoxTemperature = new System.Windows.Forms.ComboBox();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.unitsItemBlanking = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.comboBoxPower = new System.Windows.Forms.ComboBox();
            this.labelPower = new System.Windows.Forms.Label();
            this.labelBlanking = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxCompTemp = new System.Windows.Forms.GroupBox();
            this.unitsItemCompSept = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.unitsItemCompMarch = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelCompSept = new System.Windows.Forms.Label();
            this.labelCompMarch = new System.Windows.Forms.Label();
            this.groupBoxHoldLastValue = new System.Windows.Forms.GroupBox();
            this.checkBoxHoldLastValue = new System.Windows.Forms.CheckBox();
            this.groupBoxPressure.SuspendLayout();
            this.groupBoxGainControl.SuspendLayout();
            this.groupBoxAdvanced.SuspendLayout();
            this.groupBoxCompTemp.SuspendLayout();
            this.groupBoxHoldLastValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPressure
            // 
            this.groupBoxPressure.Controls.Add(this.checkBoxPressureStore);
            this.groupBoxPressure.Location = new System.Drawing.Point(207, 166);
            this.groupBoxPressure.Name = "groupBoxPressure";
            this.groupBoxPressure.Size = new System.Drawing.Size(200, 54);
            this.groupBoxPressure.TabIndex = 17;
            this.groupBoxPressure.TabStop = false;
            this.groupBoxPressure.Text = "Pressure";
            // 
            // checkBoxPressureStore
            // 
            this.checkBoxPressureStore.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxPressureStore.Location = new System.Drawing.Point(6, 19);
            this.checkBoxPressureStore.Name = "checkBoxPressureStore";
            this.checkBoxPressureStore.Size = new System.Drawing.Size(56, 17);
            this.checkBoxPressureStore.TabIndex = 16;
            this.checkBoxPressureStore.Text = "Store";
            this.checkBoxPressureStore.UseVisualStyleBackColor = true;
            // 
            // groupBoxGainControl
            // 
            this.groupBoxGainControl.Controls.Add(this.unitsItemGain);
            this.groupBoxGainControl.Controls.Add(this.rbAutoGain);
            this.groupBoxGainControl.Controls.Add(this.rbManualGain);
            this.groupBoxGainControl.Location = new System.Drawing.Point(12, 105);
            this.groupBoxGainControl.Name = "groupBoxGainControl";
            this.groupBoxGainControl.Size = new System.Drawing.Size(395, 55);
            this.groupBoxGainControl.TabIndex = 16;
            this.groupBoxGainControl.TabStop = false;
            this.groupBoxGainControl.Text = "Gain Control";
            // 
            // unitsItemGain
            // 
            this.unitsItemGain.ConvertUnits = true;
            this.unitsItemGain.ConvertZero = true;
            this.unitsItemGain.DecimalDigits = 0;
            this.unitsItemGain.Location = new System.Drawing.Point(165, 10);
            this.unitsItemGain.LockDecimalDigits = true;
            this.unitsItemGain.Maximum = 80F;
            this.unitsItemGain.Minimum = 0F;
            this.unitsItemGain.Name = "unitsItemGain";
            this.unitsItemGain.ReadOnly = false;
            this.unitsItemGain.Size = new System.Drawing.Size(90, 32);
            this.unitsItemGain.TabIndex = 11;
            unitsInformation1.Factors = new float[] { 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F };
            unitsInformation1.Titles = new string[] { "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", "" };
            this.unitsItemGain.UnitsInformation = unitsInformation1;
            this.unitsItemGain.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.unitVoltage;
            this.unitsItemGain.Value = 0F;
            // 
            // rbAutoGain
            // 
            this.rbAutoGain.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbAutoGain.Checked = true;
            this.rbAutoGain.Location = new System.Drawing.Point(6, 19);
            this.rbAutoGain.Name = "rbAutoGain";
            this.rbAutoGain.Size = new System.Drawing.Size(56, 16);
            this.rbAutoGain.TabIndex = 9;
            this.rbAutoGain.TabStop = true;
            this.rbAutoGain.Text = "Auto";
            this.rbAutoGain.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rbManualGain
            // 
            this.rbManualGain.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbManualGain.Location = new System.Drawing.Point(89, 19);
            this.rbManualGain.Name = "rbManualGain";
            this.rbManualGain.Size = new System.Drawing.Size(64, 16);
            this.rbManualGain.TabIndex = 10;
            this.rbManualGain.Text = "Manual";
            this.rbManualGain.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // groupBoxAdvanced
            // 
            this.groupBoxAdvanced.Controls.Add(this.unitsItemElectronicOffset);
            this.groupBoxAdvanced.Controls.Add(this.labelElectronicOffset);
            this.groupBoxAdvanced.Controls.Add(this.comboBoxTemperature);
            this.groupBoxAdvanced.Controls.Add(this.labelTemperature);
            this.groupBoxAdvanced.Controls.Add(this.unitsItemBlanking);
            this.groupBoxAdvanced.Controls.Add(this.comboBoxPower);
            this.groupBoxAdvanced.Controls.Add(this.labelPower);
            this.groupBoxAdvanced.Controls.Add(this.labelBlanking);
            this.groupBoxAdvanced.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.groupBoxAdvanced.Size = new System.Drawing.Size(395, 87);
            this.groupBoxAdvanced.TabIndex = 15;
            this.groupBoxAdvanced.TabStop = false;
            this.groupBoxAdvanced.Text = "Advanced";
            // 
            // unitsItemElectronicOffset
            // 
            this.unitsItemElectronicOffset.ConvertUnits = true;
            this.unitsItemElectronicOffset.ConvertZero = true;
            this.unitsItemElectronicOffset.DecimalDigits = 2;
            this.unitsItemElectronicOffset.Location = new System.Drawing.Point(261, 43);
            this.unitsItemElectronicOffset.LockDecimalDigits = false;
            this.unitsItemElectronicOffset.Maximum = 1000000F;
            this.unitsItemElectronicOffset.Minimum = -1000000F;
            this.unitsItemElectronicOffset.Name = "unitsItemElectronicOffset";
            this.unitsItemElectronicOffset.ReadOnly = false;
            this.unitsItemElectronicOffset.Size = new System.Drawing.Size(100, 32);
            this.unitsItemElectronicOffset.TabIndex = 21;
            unitsInformation2.Factors = new float[] { 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F };
            unitsInformation2.Titles = new string[] { "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", "" };
            this.unitsItemElectronicOffset.UnitsInformation = unitsInformation2;
            this.unitsItemElectronicOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.unitInches;
            this.unitsItemElectronicOffset.Value = 0F;
            // 
            // labelElectronicOffset
            // 
            this.labelElectronicOffset.AutoSize = true;
            this.labelElectronicOffset.Location = new System.Drawing.Point(169, 53);
            this.labelElectronicOffset.Name = "labelElectronicOffset";
            this.labelElectronicOffset.Size = new System.Drawing.Size(85, 13);
            this.labelElectronicOffset.TabIndex = 20;
            this.labelElectronicOffset.Text = "Electronic Offset";
            // 
            // comboBoxTemperature
            // 
            this.comboBoxTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemperature.FormattingEnabled = true;
            this.comboBoxTemperature.Location = new System.Drawing.Point(269, 19);
            this.comboBoxTemperature.Name = "comboBoxTemperature";
            this.comboBoxTemperature.Size = new System.Drawing.Size(101, 21);
            this.comboBoxTemperature.TabIndex = 19;
            // 
            // labelTemperature
            // 
            this.labelTemperature.AutoSize = true;
            this.labelTemperature.Location = new System.Drawing.Point(170, 23);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(67, 13);
            this.labelTemperature.TabIndex = 18;
            this.labelTemperature.Text = "Temperature";
            // 
            // unitsItemBlanking
            // 
            this.unitsItemBlanking.ConvertUnits = true;
            this.unitsItemBlanking.ConvertZero = true;
            this.unitsItemBlanking.DecimalDigits = 2;
            this.unitsItemBlanking.Location = new System.Drawing.Point(62, 13);
            this.unitsItemBlanking.LockDecimalDigits = false;
            this.unitsItemBlanking.Maximum = 100000F;
            this.unitsItemBlanking.Minimum = 0F;
            this.unitsItemBlanking.Name = "unitsItemBlanking";
            this.unitsItemBlanking.ReadOnly = false;
            this.unitsItemBlanking.Size = new System.Drawing.Size(98, 32);
            this.unitsItemBlanking.TabIndex = 8;
            unitsInformation3.Factors = new float[] { 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F };
            unitsInformation3.Titles = new string[] { "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", "" };
            this.unitsItemBlanking.UnitsInformation = unitsInformation3;
            this.unitsItemBlanking.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.unitInches;
            this.unitsItemBlanking.Value = 0F;
            // 
            // comboBoxPower
            // 
            this.comboBoxPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPower.FormattingEnabled = true;
            this.comboBoxPower.Location = new System.Drawing.Point(70, 50);
            this.comboBoxPower.Name = "comboBoxPower";
            this.comboBoxPower.Size = new System.Drawing.Size(78, 21);
            this.comboBoxPower.TabIndex = 7;
            // 
            // labelPower
            // 
            this.labelPower.AutoSize = true;
            this.labelPower.Location = new System.Drawing.Point(6, 53);
            this.labelPower.Name = "labelPower";
            this.labelPower.Size = new System.Drawing.Size(37, 13);
            this.labelPower.TabIndex = 6;
            this.labelPower.Text = "Power";
            // 
            // labelBlanking
            // 
            this.labelBlanking.AutoSize = true;
            this.labelBlanking.Location = new System.Drawing.Point(6, 23);
            this.labelBlanking.Name = "labelBlanking";
            this.labelBlanking.Size = new System.Drawing.Size(48, 13);
            this.labelBlanking.TabIndex = 2;
            this.labelBlanking.Text = "Blanking";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(433, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 18;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(433, 41);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 19;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxCompTemp
            // 
            this.groupBoxCompTemp.Controls.Add(this.unitsItemCompSept);
            this.groupBoxCompTemp.Controls.Add(this.unitsItemCompMarch);
            this.groupBoxCompTemp.Controls.Add(this.labelCompSept);
            this.groupBoxCompTemp.Controls.Add(this.labelCompMarch);
            this.groupBoxCompTemp.Location = new System.Drawing.Point(12, 226);
            this.groupBoxCompTemp.Name = "groupBoxCompTemp";
            this.groupBoxCompTemp.Size = new System.Drawing.Size(395, 58);
            this.groupBoxCompTemp.TabIndex = 20;
            this.groupBoxCompTemp.TabStop = false;
            this.groupBoxCompTemp.Text = "Compensated Temperature";
            // 
            // unitsItemCompSept
            // 
            this.unitsItemCompSept.ConvertUnits = true;
            this.unitsItemCompSept.ConvertZero = true;
            this.unitsItemCompSept.DecimalDigits = 2;
            this.unitsItemCompSept.Location = new System.Drawing.Point(201, 16);
            this.unitsItemCompSept.LockDecimalDigits = false;
            this.unitsItemCompSept.Maximum = 100000F;
            this.unitsItemCompSept.Minimum = 0F;
            this.unitsItemCompSept.Name = "unitsItemCompSept";
            this.unitsItemCompSept.ReadOnly = false;
            this.unitsItemCompSept.Size = new System.Drawing.Size(90, 32);
            this.unitsItemCompSept.TabIndex = 18;
            unitsInformation4.Factors = new float[] { 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F };
            unitsInformation4.Titles = new string[] { "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", "" };
            this.unitsItemCompSept.UnitsInformation = unitsInformation4;
            this.unitsItemCompSept.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.unitCelcius;
            this.unitsItemCompSept.Value = 75F;
            // 
            // unitsItemCompMarch
            // 
            this.unitsItemCompMarch.ConvertUnits = true;
            this.unitsItemCompMarch.ConvertZero = true;
            this.unitsItemCompMarch.DecimalDigits = 2;
            this.unitsItemCompMarch.Location = new System.Drawing.Point(47, 16);
            this.unitsItemCompMarch.LockDecimalDigits = false;
            this.unitsItemCompMarch.Maximum = 100000F;
            this.unitsItemCompMarch.Minimum = 0F;
            this.unitsItemCompMarch.Name = "unitsItemCompMarch";
            this.unitsItemCompMarch.ReadOnly = false;
            this.unitsItemCompMarch.Size = new System.Drawing.Size(90, 32);
            this.unitsItemCompMarch.TabIndex = 17;
            unitsInformation5.Factors = new float[] { 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F };
            unitsInformation5.Titles = new string[] { "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", "" };
            this.unitsItemCompMarch.UnitsInformation = unitsInformation5;
            this.unitsItemCompMarch.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.unitCelcius;
            this.unitsItemCompMarch.Value = 55F;
            // 
            // labelCompSept
            // 
            this.labelCompSept.AutoSize = true;
            this.labelCompSept.Location = new System.Drawing.Point(142, 28);
            this.labelCompSept.Name = "labelCompSept";
            this.labelCompSept.Size = new System.Drawing.Size(58, 13);
            this.labelCompSept.TabIndex = 20;
            this.labelCompSept.Text = "September";
            // 
            // labelCompMarch
            // 
            this.labelCompMarch.AutoSize = true;
            this.labelCompMarch.Location = new System.Drawing.Point(9, 28);
            this.labelCompMarch.Name = "labelCompMarch";
            this.labelCompMarch.Size = new System.Drawing.Size(37, 13);
            this.labelCompMarch.TabIndex = 18;
            this.labelCompMarch.Text = "March";
            // 
            // groupBoxHoldLastValue
            // 
            this.groupBoxHoldLastValue.Controls.Add(this.checkBoxHoldLastValue);
            this.groupBoxHoldLastValue.Location = new System.Drawing.Point(12, 166);
            this.groupBoxHoldLastValue.Name = "groupBoxHoldLastValue";
            this.groupBoxHoldLastValue.Size = new System.Drawing.Size(189, 54);
            this.groupBoxHoldLastValue.TabIndex = 21;
            this.groupBoxHoldLastValue.TabStop = false;
            this.groupBoxHoldLastValue.Text = "Unidepth Filtering";
            // 
            // checkBoxHoldLastValue
            // 
            this.checkBoxHoldLastValue.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxHoldLastValue.Location = new System.Drawing.Point(6, 19);
            this.checkBoxHoldLastValue.Name = "checkBoxHoldLastValue";
            this.checkBoxHoldLastValue.Size = new System.Drawing.Size(65, 17);
            this.checkBoxHoldLastValue.TabIndex = 16;
            this.checkBoxHoldLastValue.Text = "Enable";
            this.checkBoxHoldLastValue.UseVisualStyleBackColor = true;
            // 
            // FormEchoLRDAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 293);
            this.Controls.Add(this.groupBoxHoldLastValue);
            this.Controls.Add(this.groupBoxCompTemp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxPressure);
            this.Controls.Add(this.groupBoxGainControl);
            this.Controls.Add(this.groupBoxAdvanced);
            this.Name = "FormEchoLRDAdvanced";
            this.Text = "LRD Advanced";
            this.groupBoxPressure.ResumeLayout(false);
            this.groupBoxGainControl.ResumeLayout(false);
            this.groupBoxAdvanced.ResumeLayout(false);
            this.groupBoxAdvanced.PerformLayout();
            this.groupBoxCompTemp.ResumeLayout(false);
            this.groupBoxCompTemp.PerformLayout();
            this.groupBoxHoldLastValue.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
