/*
 * A WinForms panel for one float input: an enable switch, an alarm level, a debounce time in
 * seconds and an elevation trip point. LoadAlarms rebuilds the alarm list from the levels the
 * caller says are available and tries to keep the current choice. Changing the alarm choice raises
 * parameterChanged with this float's Number. The Enable box turns the other three inputs on or
 * off. On Load the elevation box takes the units information held by BaseControl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public class FloatSettings : BaseControl
    {
        /// <summary>
        /// Raised with mNumber, so one handler can serve several FloatSettings panels.
        /// </summary>
        public event ParameterChanged parameterChanged;
        /// <summary>
        /// Starts at 1 to match the designer title "Float 1".
        /// </summary>
        private int mNumber = 1;

        private GroupBox groupBoxFloat;
        private ComboBox comboBoxAlarm;
        private Label labelAlarm;
        private CheckBox checkBoxEnable;
        private Label labelDebounce;
        private NumericUpDown numericUpDownDebounce;
        private Label labelSeconds;

        private UnitsItem unitsItemElevation;
        private Label labelElevation;
        private System.ComponentModel.IContainer components;
        
        public FloatSettings()
        {
            InitializeComponent();

            LoadComboBoxes();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing); 
        }

        /// <summary>
        /// Indicate whether or not the float is connected so an alarm is
        /// generated based on this float level
        /// </summary>
        public bool FloatEnabled
        {
            get { return (checkBoxEnable.Checked); }
            set 
            { 
                checkBoxEnable.Checked = value;
                // Called directly because an unchanged Checked value raises no event, and the
                // inputs would keep their old Enabled state.
                checkBoxEnable_CheckedChanged(null, null);
            }
        }

        public Int16 Debounce
        {
            // The designer limits the spinner to 1 through 60. NumericUpDown throws
            // ArgumentOutOfRangeException when the setter gets a value outside that range.
            get { return ((Int16)numericUpDownDebounce.Value); }
            set { numericUpDownDebounce.Value = value;}
        }

        public int Alarm
        {
            get 
            {
                int value = 0;
                // No selection returns 0, the same value as "None".
                if (comboBoxAlarm.SelectedValue != null)
                {
                    value = (int)comboBoxAlarm.SelectedValue;
                }
                
                return(value); 
            }
            set { comboBoxAlarm.SelectedValue = value; }
        }

        public float Elevation
        {
            get { return (unitsItemElevation.Value); }
            set { unitsItemElevation.Value = value; }
        }

        /// <summary>
        /// 
        /// Float number for display in name "Float NNN"
        /// 
        /// </summary>
        public int Number
        {
            get { return (mNumber); }
            set 
            { 
                mNumber = value;
                // For example, Number = 3 sets the title to "Float 3".
                groupBoxFloat.Text = "Float " + mNumber.ToString();
            }
        }
        
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxFloat = new System.Windows.Forms.GroupBox();
            this.labelSeconds = new System.Windows.Forms.Label();
            this.numericUpDownDebounce = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.unitsItemElevation = new UnitsItem();
            this.labelElevation = new System.Windows.Forms.Label();
            this.comboBoxAlarm = new System.Windows.Forms.ComboBox();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.labelDebounce = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxFloat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDebounce)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxFloat
            // 
            this.groupBoxFloat.Controls.Add(this.labelSeconds);
            this.groupBoxFloat.Controls.Add(this.numericUpDownDebounce);
            this.groupBoxFloat.Controls.Add(this.checkBoxEnable);
            this.groupBoxFloat.Controls.Add(this.unitsItemElevation);
            this.groupBoxFloat.Controls.Add(this.labelElevation);
            this.groupBoxFloat.Controls.Add(this.comboBoxAlarm);
            this.groupBoxFloat.Controls.Add(this.labelAlarm);
            this.groupBoxFloat.Controls.Add(this.labelDebounce);
            this.groupBoxFloat.Location = new System.Drawing.Point(8, 0);
            this.groupBoxFloat.Name = "groupBoxFloat";
            this.groupBoxFloat.Size = new System.Drawing.Size(208, 160);
            this.groupBoxFloat.TabIndex = 1;
            this.groupBoxFloat.TabStop = false;
            this.groupBoxFloat.Text = "Float 1";
            // 
            // labelSeconds
            // 
            this.labelSeconds.Location = new System.Drawing.Point(144, 80);
            this.labelSeconds.Name = "labelSeconds";
            this.labelSeconds.Size = new System.Drawing.Size(40, 16);
            this.labelSeconds.TabIndex = 8;
            this.labelSeconds.Text = "sec";
            // 
            // numericUpDownDebounce
            // 
            this.numericUpDownDebounce.Location = new System.Drawing.Point(80, 80);
            this.numericUpDownDebounce.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownDebounce.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDebounce.Name = "numericUpDownDebounce";
            this.numericUpDownDebounce.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownDebounce.TabIndex = 2;
            this.numericUpDownDebounce.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.Location = new System.Drawing.Point(8, 24);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(64, 16);
            this.checkBoxEnable.TabIndex = 0;
            this.checkBoxEnable.Text = "Enable";
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // unitsItemElevation
            // 
            this.unitsItemElevation.ConvertUnits = true;
            this.unitsItemElevation.ConvertZero = true;
            this.unitsItemElevation.DecimalDigits = 2;
            this.unitsItemElevation.Location = new System.Drawing.Point(72, 104);
            this.unitsItemElevation.LockDecimalDigits = false;
            this.unitsItemElevation.Maximum = 1000000F;
            this.unitsItemElevation.Minimum = 0F;
            this.unitsItemElevation.Name = "unitsItemElevation";
            this.unitsItemElevation.ReadOnly = false;
            this.unitsItemElevation.Size = new System.Drawing.Size(128, 40);
            this.unitsItemElevation.TabIndex = 3;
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
            this.unitsItemElevation.UnitsInformation = unitsInformation2;
            this.unitsItemElevation.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inches;
            this.unitsItemElevation.Value = 0F;
            // 
            // labelElevation
            // 
            this.labelElevation.Location = new System.Drawing.Point(8, 112);
            this.labelElevation.Name = "labelElevation";
            this.labelElevation.Size = new System.Drawing.Size(56, 16);
            this.labelElevation.TabIndex = 4;
            this.labelElevation.Text = "Trip Point";
            // 
            // comboBoxAlarm
            // 
            this.comboBoxAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarm.Location = new System.Drawing.Point(64, 48);
            this.comboBoxAlarm.Name = "comboBoxAlarm";
            this.comboBoxAlarm.Size = new System.Drawing.Size(120, 21);
            this.comboBoxAlarm.TabIndex = 1;
            // 
            // labelAlarm
            // 
            this.labelAlarm.Location = new System.Drawing.Point(8, 48);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Size = new System.Drawing.Size(48, 16);
            this.labelAlarm.TabIndex = 2;
            this.labelAlarm.Text = "Alarm";
            // 
            // labelDebounce
            // 
            this.labelDebounce.Location = new System.Drawing.Point(8, 80);
            this.labelDebounce.Name = "labelDebounce";
            this.labelDebounce.Size = new System.Drawing.Size(56, 16);
            this.labelDebounce.TabIndex = 0;
            this.labelDebounce.Text = "Debounce";
            // 
            // FloatSettings
            // 
            this.Controls.Add(this.groupBoxFloat);
            this.Name = "FloatSettings";
            this.Size = new System.Drawing.Size(224, 168);
            this.Load += new System.EventHandler(this.FloatSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxFloat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDebounce)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        protected override void LoadUnitsInformation()
        {
            base.LoadUnitsInformation();

            // Replaces the units table set by the designer with the one loaded by the base class.
            unitsItemElevation.UnitsInformation = mUnitsInformation;
        }

        private void FloatSettings_Load(object sender, EventArgs e)
        {
            LoadUnitsInformation();
        }

        private void LoadComboBoxes()
        {
            // The first call to LoadAlarms also attaches the SelectedValueChanged handler, which
            // the designer does not wire up.
            LoadAlarms(true, true);
        }

        /// <summary>
        /// Loads the Alarm type combo box with the appropriate list.
        /// Maintains original selection index if possible
        /// </summary>
        public void LoadAlarms(bool highAvailable, bool highHighAvailable)
        {
            // Detached so that clearing and refilling the list does not raise parameterChanged.
            // The finally block always reattaches it.
            comboBoxAlarm.SelectedValueChanged -= new System.EventHandler(this.comboBoxAlarm_SelectedValueChanged);
            try
            {
                int value = 0;
                if (comboBoxAlarm.SelectedValue != null)
                {
                    value = (int)comboBoxAlarm.SelectedValue;
                }

                // WinForms will not allow Items.Clear while a DataSource is bound, so the binding
                // is removed first.
                comboBoxAlarm.DataSource = null;
                comboBoxAlarm.Items.Clear();
                // For example, highAvailable false with highHighAvailable true gives "None,0;High
                // High,2". Both true gives "None,0;High,1;High High,2".
                string alarms = "None,0";
                if (highAvailable)
                {
                    alarms += ";High,1";

                    if (highHighAvailable)
                    {
                        alarms += ";High High,2";
                    }
                }
                else if (highHighAvailable)
                {
                    alarms += ";High High,2";
                }
                ComboBoxHelper.LoadComboBoxPairs(comboBoxAlarm, alarms);

                // Tries to restore the value captured before the rebuild.
                comboBoxAlarm.SelectedValue = value;
                
            }
            catch (Exception e)
            {
                // Rethrown as a new Exception that carries only the message text.
                throw new Exception("Exception in LoadAlarms: " + e.Message);
            }
            finally
            {
                comboBoxAlarm.SelectedValueChanged += new System.EventHandler(this.comboBoxAlarm_SelectedValueChanged);
            }
        }

        private void comboBoxAlarm_SelectedValueChanged(object sender, EventArgs e)
        {
            // Skips the event when nothing is selected or no handler is attached.
            if (comboBoxAlarm.SelectedValue != null && parameterChanged != null)
            {
                parameterChanged(mNumber);
            }
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            bool click = checkBoxEnable.Checked;
            comboBoxAlarm.Enabled = click;
            unitsItemElevation.Enabled = click;
            numericUpDownDebounce.Enabled = click;
        }
    }
}
