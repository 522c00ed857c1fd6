/*
 * Edits ultrasonic sensor settings: electronic offset, mode, blanking, and the Enable and Store
 * Data flags. It also holds DAC gain and surcharge-detection values that have no on-screen control
 * and are edited through the Advanced dialog. The constructor builds the controls, shares one
 * units table with the offset field and blanking label, then fills the mode list. The Enable
 * checkbox gates the Store Data box and the offset field through EnableParameters, which runs from
 * both its CheckedChanged handler and the Enable setter. The blanking list stays empty until a
 * caller runs LoadBlanking with the current blanking and pipe height.
 */
using System;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public class ComboUltrasonicParameters : BaseControl
    {
        private System.Windows.Forms.GroupBox groupBoxParameters;
        private System.Windows.Forms.CheckBox checkBoxStoreData;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.Label labelOffset;
        private UnitsItem unitsItemOffset;
        private System.Windows.Forms.Button buttonAdvanced;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private UnitsLabel unitsLabelBlanking;
        private System.Windows.Forms.ComboBox comboBoxBlanking;
        private System.Windows.Forms.Label labelBlanking;

        /// <summary>
        /// These two values live only in fields, not in any control. 840 and false stay in place
        /// until the properties or the Advanced dialog change them.
        /// </summary>
        private int dacGain = 840;
        private bool disableSurchargeDetection = false;

        private System.ComponentModel.Container components = null;

        public ComboUltrasonicParameters()
        {
            InitializeComponent();
            LoadResourceManager();
            LoadUnitsInformation();
            LoadComboBox();
        }

        /// <summary>
        /// Hiding the Enable box slides Store Data left into its place, and showing Enable again
        /// does not move Store Data back.
        /// </summary>
        public bool DisplayEnable
        {
            get
            {
                return checkBoxEnable.Visible;
            }
            set
            {
                checkBoxEnable.Visible = value;
                if (!value)
                {
                    checkBoxStoreData.Left = checkBoxEnable.Left;
                }
            }
        }

        public bool StoreData
        {
            get
            {
                return checkBoxStoreData.Checked;
            }
            set
            {
                checkBoxStoreData.Checked = value;
            }
        }

        public bool Enable
        {
            get
            {
                return checkBoxEnable.Checked;
            }
            set
            {
                checkBoxEnable.Checked = value;
                // Setting Checked to its current value raises no CheckedChanged, so
                // EnableParameters is called directly to keep the dependent controls in step.
                EnableParameters();
            }
        }

        public float ElectronicOffset
        {
            get
            {
                return unitsItemOffset.Value;
            }
            set
            {
                unitsItemOffset.Value = value;
            }
        }

        public int DacGain
        {
            get
            {
                return dacGain;
            }
            set
            {
                dacGain = value;
            }
        }

        public bool DisableSurchargeDetection
        {
            get
            {
                return disableSurchargeDetection;
            }
            set
            {
                disableSurchargeDetection = value;
            }
        }

        /// <summary>
        /// Returns 0, the Normal entry, when nothing is selected.
        /// </summary>
        public int Mode
        {
            get
            {
                int mode = 0;
                if (comboBoxMode.SelectedValue != null)
                {
                    mode = (int)comboBoxMode.SelectedValue;
                }
                return mode;
            }
            set
            {
                comboBoxMode.SelectedValue = value;
            }
        }

        /// <summary>
        /// Has no setter, because the selection is set only through LoadBlanking. Returns 0, the
        /// Auto entry, when nothing is selected.
        /// </summary>
        public int Blanking
        {
            get
            {
                int blanking = 0;
                if (comboBoxBlanking.SelectedValue != null)
                {
                    blanking = (int)comboBoxBlanking.SelectedValue;
                }
                return blanking;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformationBlankingInstruction = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformationAlarmLevel = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.unitsLabelBlanking = new GARVOVAN.Profile.Utilities.Controls.UnitsLabel();
            this.comboBoxBlanking = new System.Windows.Forms.ComboBox();
            this.labelBlanking = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.unitsItemOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelOffset = new System.Windows.Forms.Label();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.checkBoxStoreData = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.unitsLabelBlanking);
            this.groupBoxParameters.Controls.Add(this.comboBoxBlanking);
            this.groupBoxParameters.Controls.Add(this.labelBlanking);
            this.groupBoxParameters.Controls.Add(this.comboBoxMode);
            this.groupBoxParameters.Controls.Add(this.labelMode);
            this.groupBoxParameters.Controls.Add(this.buttonAdvanced);
            this.groupBoxParameters.Controls.Add(this.unitsItemOffset);
            this.groupBoxParameters.Controls.Add(this.labelOffset);
            this.groupBoxParameters.Controls.Add(this.checkBoxEnable);
            this.groupBoxParameters.Controls.Add(this.checkBoxStoreData);
            this.groupBoxParameters.Location = new System.Drawing.Point(8, 0);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(336, 155);
            this.groupBoxParameters.TabIndex = 0;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // unitsLabelBlanking
            // 
            this.unitsLabelBlanking.Location = new System.Drawing.Point(248, 87);
            this.unitsLabelBlanking.Name = "unitsLabelBlanking";
            this.unitsLabelBlanking.Size = new System.Drawing.Size(40, 24);
            this.unitsLabelBlanking.TabIndex = 62;
            unitsInformationBlankingInstruction.Factors = new float[] {
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(9800)),
        ((float)(1)),
        ((float)(1)),
        ((float)(0)),
        ((float)(0)),
        ((float)(0)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1))};
            unitsInformationBlankingInstruction.Titles = new string[] {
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
            this.unitsLabelBlanking.UnitsInformation = unitsInformationBlankingInstruction;
            this.unitsLabelBlanking.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Imperial;
            // 
            // comboBoxBlanking
            // 
            this.comboBoxBlanking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBlanking.Location = new System.Drawing.Point(120, 90);
            this.comboBoxBlanking.Name = "comboBoxBlanking";
            this.comboBoxBlanking.Size = new System.Drawing.Size(112, 21);
            this.comboBoxBlanking.TabIndex = 60;
            // 
            // labelBlanking
            // 
            this.labelBlanking.Location = new System.Drawing.Point(8, 90);
            this.labelBlanking.Name = "labelBlanking";
            this.labelBlanking.Size = new System.Drawing.Size(88, 16);
            this.labelBlanking.TabIndex = 61;
            this.labelBlanking.Text = "Blanking";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.Location = new System.Drawing.Point(120, 57);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(112, 21);
            this.comboBoxMode.TabIndex = 2;
            // 
            // labelMode
            // 
            this.labelMode.Location = new System.Drawing.Point(8, 57);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(72, 16);
            this.labelMode.TabIndex = 59;
            this.labelMode.Text = "Mode";
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.Location = new System.Drawing.Point(248, 24);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size = new System.Drawing.Size(72, 24);
            this.buttonAdvanced.TabIndex = 1;
            this.buttonAdvanced.Text = "Advanced";
            this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // unitsItemOffset
            // 
            this.unitsItemOffset.ConvertUnits = true;
            this.unitsItemOffset.ConvertZero = true;
            this.unitsItemOffset.DecimalDigits = 2;
            this.unitsItemOffset.Location = new System.Drawing.Point(112, 16);
            this.unitsItemOffset.LockDecimalDigits = false;
            this.unitsItemOffset.Maximum = 100000;
            this.unitsItemOffset.Minimum = -100000;
            this.unitsItemOffset.Name = "unitsItemOffset";
            this.unitsItemOffset.ReadOnly = false;
            this.unitsItemOffset.Size = new System.Drawing.Size(104, 32);
            this.unitsItemOffset.TabIndex = 0;
            unitsInformationAlarmLevel.Factors = new float[] {
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(9800)),
        ((float)(1)),
        ((float)(1)),
        ((float)(0)),
        ((float)(0)),
        ((float)(0)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1))};
            unitsInformationAlarmLevel.Titles = new string[] {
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
            this.unitsItemOffset.UnitsInformation = unitsInformationAlarmLevel;
            this.unitsItemOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Imperial;
            this.unitsItemOffset.Value = ((float)(0));
            // 
            // labelOffset
            // 
            this.labelOffset.Location = new System.Drawing.Point(8, 24);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(96, 16);
            this.labelOffset.TabIndex = 56;
            this.labelOffset.Text = "Electronic Offset";
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxEnable.Location = new System.Drawing.Point(9, 123);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(128, 16);
            this.checkBoxEnable.TabIndex = 3;
            this.checkBoxEnable.Text = "Enable";
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // checkBoxStoreData
            // 
            this.checkBoxStoreData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxStoreData.Location = new System.Drawing.Point(192, 123);
            this.checkBoxStoreData.Name = "checkBoxStoreData";
            this.checkBoxStoreData.Size = new System.Drawing.Size(128, 16);
            this.checkBoxStoreData.TabIndex = 4;
            this.checkBoxStoreData.Text = "Store Data";
            // 
            // ComboUltrasonicParameters
            // 
            this.Controls.Add(this.groupBoxParameters);
            this.Name = "ComboUltrasonicParameters";
            this.Size = new System.Drawing.Size(352, 165);
            this.Load += new System.EventHandler(this.UltrasonicParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Event Handlers
        private void UltrasonicParameters_Load( object sender, System.EventArgs e )
        {
        }
        #endregion

        /// <summary>
        /// After the base call, the shared mUnitsInformation replaces the units tables assigned in
        /// InitializeComponent for the offset field and blanking label.
        /// </summary>
        protected override void LoadUnitsInformation()
        {
            base.LoadUnitsInformation();

            unitsItemOffset.UnitsInformation = mUnitsInformation;
            unitsLabelBlanking.UnitsInformation = mUnitsInformation;
        }

        #region Event Handlers
        private void checkBoxEnable_CheckedChanged( object sender, System.EventArgs e )
        {
            EnableParameters();
        }

        #endregion

        /// <summary>
        /// Only Store Data and the offset field follow the Enable checkbox; mode, blanking and
        /// Advanced stay enabled either way.
        /// </summary>
        private void EnableParameters()
        {
            bool enabled = checkBoxEnable.Checked;
            checkBoxStoreData.Enabled = enabled;
            unitsItemOffset.Enabled = enabled;
        }

        #region Event Handlers
        /// <summary>
        /// The dialog starts from the stored values. They are copied back only on OK, so Cancel
        /// leaves DacGain and DisableSurchargeDetection unchanged.
        /// </summary>
        private void buttonAdvanced_Click(object sender, EventArgs e)
        {
            FormComboAdvancedParameters form = new FormComboAdvancedParameters();
            form.Sensor = GARVOVAN.Profile.Utilities.Core.ComboSensor.Ultrasonic;
            form.DacGain = dacGain;
            form.DisableSurchargeDetection = disableSurchargeDetection;
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.dacGain = form.DacGain;
                this.disableSurchargeDetection = form.DisableSurchargeDetection;
            }
        }
        #endregion

        private void LoadComboBox()
        {
            // Entries are separated by ';', and each is written as display text, then integer
            // value.
            string pairs = "Normal,0;High Power,1";
            ComboBoxHelper.LoadComboBoxPairs(comboBoxMode, pairs);
        }

        /// <summary>
        /// Shows the units label beside numeric blanking values and hides it for Auto (0).
        /// </summary>
        private void comboBoxBlanking_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxBlanking.SelectedValue != null)
            {
                int blanking = (int)comboBoxBlanking.SelectedValue;

                unitsLabelBlanking.Visible = blanking != 0 ? true : false;
            }
        }

        /// <summary>
        /// Rebuilds the blanking choices: Auto (0) plus each whole value from 1 to 12 that is at
        /// least 5% of pipeHeight, each displayed as the value times the Imperial factor. For
        /// example, pipeHeight 40 gives a minimum of 2, so 2 to 12 are listed. A blanking of 5 is
        /// then selected, while a blanking of 1 or 13 falls back to Auto.
        /// </summary>
        public void LoadBlanking(int blanking, float pipeHeight)
        {
            // DataSource is cleared first because Windows Forms does not allow Items to change
            // while a DataSource is set.
            comboBoxBlanking.DataSource = null;
            comboBoxBlanking.Items.Clear();

            float min = pipeHeight * 0.05f;
            string pairs = "Auto,0";
            float factor = mUnitsInformation.GetFactor(Units.Imperial);
            // Becomes true only if the requested blanking is one of the listed values, meaning it
            // passed the minimum and lies within 1 to 12.
            bool include = false;
            for (int i = 1; i <= 12; i++)
            {
                if (i >= min)
                {
                    if (i == blanking)
                    {
                        include = true;
                    }
                    pairs = String.Format("{0};{1},{2}", pairs, i * factor, i);
                }
            }

            ComboBoxHelper.LoadComboBoxPairs(comboBoxBlanking, pairs);
            comboBoxBlanking.SelectedValueChanged += new EventHandler(comboBoxBlanking_SelectedValueChanged);
            comboBoxBlanking.SelectedValue = include? blanking : 0;
            // Called directly so the units label matches the final selection even when setting
            // SelectedValue raised no change event.
            comboBoxBlanking_SelectedValueChanged(null, null);
        }
    }
}
