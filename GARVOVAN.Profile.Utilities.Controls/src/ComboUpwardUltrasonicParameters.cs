/*
 * A Windows Forms control that edits one sensor's parameters: an enable flag, a store-data flag,
 * an electronic offset, a deadband and a flow type, plus a DAC gain and ping amplitude that are
 * edited only through a modal advanced dialog. The constructor order matters: controls are built
 * first, then resources, then the shared units information (which builds the deadband list), and
 * finally the combo boxes. Clearing Enable disables every other input. Choosing a flow type raises
 * flowTypeChanged, and FlowTypeChanged lets outside code push a value back in.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.Controls {
    public class ComboUpwardUltrasonicParameters : BaseControl {
        /// <summary>
        /// Raised with the new FlowType whenever the flow-type selection changes after the
        /// constructor has finished loading the list.
        /// </summary>
        public event ParameterChanged flowTypeChanged;
        /// <summary>
        /// Kept in a field rather than a control; it changes only through DacGain or an OK from the
        /// advanced dialog.
        /// </summary>
        private int dacGain = 840;
        private int pingAmplitude;
        private GroupBox groupBoxParameters;
        private CheckBox checkBoxStoreData;
        private Label labelElectronicOffset;
        private UnitsItem unitsItemElectronicOffset;
        private CheckBox checkBoxEnable;
        private Button buttonAdvanced;
        private Label labelDeadband;
        private ComboBox comboBoxDeadband;
        private UnitsLabel unitsLabelDeadband;
        private Label labelFlowType;
        private ComboBox comboBoxFlowType;
        private System.ComponentModel.IContainer components;
        public ComboUpwardUltrasonicParameters() {
            InitializeComponent();
            LoadResourceManager();
            LoadUnitsInformation();
            LoadComboBoxes();
        }
        public float ElectronicOffset {
            get { return unitsItemElectronicOffset.Value; }
            set { unitsItemElectronicOffset.Value = value; }
        }
        public bool StoreData {
            get { return checkBoxStoreData.Checked; }
            set { checkBoxStoreData.Checked = value; }
        }
        public bool Enable {
            get { return checkBoxEnable.Checked; }
            set {
                checkBoxEnable.Checked = value;
                // Called directly as well as through CheckedChanged, so the inputs match the flag
                // even when the assignment leaves Checked unchanged and raises no event.
                EnableParameters();
            }
        }
        public int DacGain {
            get { return dacGain; }
            set { dacGain = value; }
        }
        public int PingAmplitude {
            get { return pingAmplitude; }
            set { pingAmplitude = value; }
        }

        public int Deadband {
            get {
                int deadband = 0;
                // With no selection this returns 0, the same value as the Auto entry.
                if (comboBoxDeadband.SelectedValue != null) {
                    deadband = (int)comboBoxDeadband.SelectedValue;
                }
                return deadband;
            }
            set {
                comboBoxDeadband.SelectedValue = value;
                // Calling the handler directly keeps the units label's visibility in step with the
                // value even when no change event fires.
                comboBoxDeadband_SelectedValueChanged(null, null);
            }
        }

        public int FlowType {
            get {
                int flowType = 0;
                if (comboBoxFlowType.SelectedValue != null) {
                    flowType = (int)comboBoxFlowType.SelectedValue;
                }
                return flowType;
            }
            set {
                // When the value differs, this raises SelectedValueChanged, which in turn raises
                // flowTypeChanged.
                comboBoxFlowType.SelectedValue = value;
            }
        }
        /// <summary>
        /// Release resources
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.comboBoxFlowType = new System.Windows.Forms.ComboBox();
            this.labelFlowType = new System.Windows.Forms.Label();
            this.unitsLabelDeadband = new GARVOVAN.Profile.Utilities.Controls.UnitsLabel();
            this.comboBoxDeadband = new System.Windows.Forms.ComboBox();
            this.labelDeadband = new System.Windows.Forms.Label();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.unitsItemElectronicOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelElectronicOffset = new System.Windows.Forms.Label();
            this.checkBoxStoreData = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.comboBoxFlowType);
            this.groupBoxParameters.Controls.Add(this.labelFlowType);
            this.groupBoxParameters.Controls.Add(this.unitsLabelDeadband);
            this.groupBoxParameters.Controls.Add(this.comboBoxDeadband);
            this.groupBoxParameters.Controls.Add(this.labelDeadband);
            this.groupBoxParameters.Controls.Add(this.buttonAdvanced);
            this.groupBoxParameters.Controls.Add(this.checkBoxEnable);
            this.groupBoxParameters.Controls.Add(this.unitsItemElectronicOffset);
            this.groupBoxParameters.Controls.Add(this.labelElectronicOffset);
            this.groupBoxParameters.Controls.Add(this.checkBoxStoreData);
            this.groupBoxParameters.Location = new System.Drawing.Point(8, 0);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(336, 176);
            this.groupBoxParameters.TabIndex = 0;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // comboBoxFlowType
            // 
            this.comboBoxFlowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFlowType.Location = new System.Drawing.Point(128, 56);
            this.comboBoxFlowType.Name = "comboBoxFlowType";
            this.comboBoxFlowType.Size = new System.Drawing.Size(96, 21);
            this.comboBoxFlowType.TabIndex = 2;
            // 
            // labelFlowType
            // 
            this.labelFlowType.Location = new System.Drawing.Point(8, 56);
            this.labelFlowType.Name = "labelFlowType";
            this.labelFlowType.Size = new System.Drawing.Size(72, 16);
            this.labelFlowType.TabIndex = 60;
            this.labelFlowType.Text = "Flow Type";
            // 
            // unitsLabelDeadband
            // 
            this.unitsLabelDeadband.Location = new System.Drawing.Point(232, 120);
            this.unitsLabelDeadband.Name = "unitsLabelDeadband";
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
            this.unitsLabelDeadband.UnitsInformation = unitsInformation1;
            this.unitsLabelDeadband.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.English;
            this.unitsLabelDeadband.Size = new System.Drawing.Size(40, 24);
            this.unitsLabelDeadband.TabIndex = 59;
            // 
            // comboBoxDeadband
            // 
            this.comboBoxDeadband.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeadband.Location = new System.Drawing.Point(128, 120);
            this.comboBoxDeadband.Name = "comboBoxDeadband";
            this.comboBoxDeadband.Size = new System.Drawing.Size(96, 21);
            this.comboBoxDeadband.TabIndex = 4;
            this.comboBoxDeadband.SelectedValueChanged += new System.EventHandler(this.comboBoxDeadband_SelectedValueChanged);
            // 
            // labelDeadband
            // 
            this.labelDeadband.Location = new System.Drawing.Point(8, 120);
            this.labelDeadband.Name = "labelDeadband";
            this.labelDeadband.Size = new System.Drawing.Size(88, 16);
            this.labelDeadband.TabIndex = 57;
            this.labelDeadband.Text = "Deadband";
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.Location = new System.Drawing.Point(248, 16);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size = new System.Drawing.Size(72, 24);
            this.buttonAdvanced.TabIndex = 1;
            this.buttonAdvanced.Text = "Advanced";
            this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxEnable.Location = new System.Drawing.Point(8, 24);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(136, 16);
            this.checkBoxEnable.TabIndex = 0;
            this.checkBoxEnable.Text = "Enable";
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // unitsItemElectronicOffset
            // 
            this.unitsItemElectronicOffset.ConvertUnits = true;
            this.unitsItemElectronicOffset.ConvertZero = true;
            this.unitsItemElectronicOffset.DecimalDigits = 2;
            this.unitsItemElectronicOffset.Location = new System.Drawing.Point(120, 80);
            this.unitsItemElectronicOffset.LockDecimalDigits = false;
            this.unitsItemElectronicOffset.Maximum = 100000F;
            this.unitsItemElectronicOffset.Minimum = -100000F;
            this.unitsItemElectronicOffset.Name = "unitsItemElectronicOffset";
            this.unitsItemElectronicOffset.ReadOnly = false;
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
            this.unitsItemElectronicOffset.UnitsInformation = unitsInformation2;
            this.unitsItemElectronicOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.English;
            this.unitsItemElectronicOffset.Value = 0F;
            this.unitsItemElectronicOffset.Size = new System.Drawing.Size(104, 32);
            this.unitsItemElectronicOffset.TabIndex = 3;
            // 
            // labelElectronicOffset
            // 
            this.labelElectronicOffset.Location = new System.Drawing.Point(8, 88);
            this.labelElectronicOffset.Name = "labelElectronicOffset";
            this.labelElectronicOffset.Size = new System.Drawing.Size(104, 16);
            this.labelElectronicOffset.TabIndex = 48;
            this.labelElectronicOffset.Text = "Electronic Offset";
            // 
            // checkBoxStoreData
            // 
            this.checkBoxStoreData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxStoreData.Location = new System.Drawing.Point(8, 152);
            this.checkBoxStoreData.Name = "checkBoxStoreData";
            this.checkBoxStoreData.Size = new System.Drawing.Size(136, 16);
            this.checkBoxStoreData.TabIndex = 5;
            this.checkBoxStoreData.Text = "Store Data";
            // 
            // ComboUpwardUltrasonicParameters
            // 
            this.Controls.Add(this.groupBoxParameters);
            this.Name = "ComboUpwardUltrasonicParameters";
            this.Size = new System.Drawing.Size(352, 184);
            this.Load += new System.EventHandler(this.UltrasonicParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private void UltrasonicParameters_Load(object sender, System.EventArgs e) {
        }
        private void LoadComboBoxes() {
            LoadDeadband();
            // The handler is attached only after the list is filled, so loading the items raises
            // no flowTypeChanged.
            ComboBoxHelper.LoadComboBoxPairs(comboBoxFlowType, mResourceManager.GetString("strVelocityFlowType"));
            comboBoxFlowType.SelectedValueChanged += comboBoxFlowType_SelectedValueChanged;
        }
        protected override void LoadUnitsInformation() {
            base.LoadUnitsInformation();
            // Replaces the units tables built in InitializeComponent with the shared
            // mUnitsInformation.
            unitsItemElectronicOffset.UnitsInformation = mUnitsInformation;
            unitsLabelDeadband.UnitsInformation = mUnitsInformation;

            // Rebuilt here because each deadband entry's display text depends on the English
            // factor.
            LoadDeadband();
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e) {
            EnableParameters();
        }

        private void EnableParameters() {
            bool enable = checkBoxEnable.Checked;
            checkBoxStoreData.Enabled = enable;
            unitsItemElectronicOffset.Enabled = enable;
            buttonAdvanced.Enabled = enable;
            comboBoxDeadband.Enabled = enable;
            comboBoxFlowType.Enabled = enable;
        }

        private void buttonAdvanced_Click(object sender, EventArgs e) {
            FormComboAdvancedParameters advancedParameters = new FormComboAdvancedParameters();
            // Values are copied back only on OK, so Cancel leaves dacGain and pingAmplitude
            // unchanged.
            advancedParameters.Sensor = ComboSensor.Upward;
            advancedParameters.PingAmplitude = pingAmplitude;
            advancedParameters.DacGain = dacGain;
            if (advancedParameters.ShowDialog() == DialogResult.OK) {
                dacGain = advancedParameters.DacGain;
                pingAmplitude = advancedParameters.PingAmplitude;
            }
        }

        private void comboBoxDeadband_SelectedValueChanged(object sender, EventArgs e) {
            if (comboBoxDeadband.SelectedValue != null) {
                int value = (int)comboBoxDeadband.SelectedValue;
                // Auto (0) hides the units label because it has no length. A null selection leaves
                // the label as it is.
                unitsLabelDeadband.Visible = value != 0 ? true : false;
            }
        }

        private void LoadDeadband() {
            // Detached while rebuilding so that clearing and rebinding do not run the handler on a
            // half-loaded list.
            comboBoxDeadband.SelectedValueChanged -= comboBoxDeadband_SelectedValueChanged;
            // DataSource must be cleared before Items can be modified.
            comboBoxDeadband.DataSource = null;
            comboBoxDeadband.Items.Clear();
            string pairList = "Auto,0";
            float factor = mUnitsInformation.GetFactor(Units.English);
            for (int index = 1; index < 6; index++) {
                // Each entry shows index×factor and stores index. With a factor of 2, the list
                // becomes "Auto,0;2,1;4,2;6,3;8,4;10,5".
                pairList = string.Format("{0};{1},{2}", pairList, index * factor, index); 
            }
            ComboBoxHelper.LoadComboBoxPairs(comboBoxDeadband, pairList);
            // A rebuild always resets the selection to Auto and hides the units label.
            comboBoxDeadband.SelectedIndex = 0;
            unitsLabelDeadband.Visible = false;
            comboBoxDeadband.SelectedValueChanged += comboBoxDeadband_SelectedValueChanged;
        }

        public void FlowTypeChanged(int value) {
            FlowType = value;
        }

        private void comboBoxFlowType_SelectedValueChanged(object sender, EventArgs e) {
            if (flowTypeChanged != null) flowTypeChanged(FlowType);
        }
    }
}
