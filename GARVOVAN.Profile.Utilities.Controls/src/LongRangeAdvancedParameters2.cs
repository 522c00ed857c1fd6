/*
 * Exposes the settings of a designer-built panel as typed properties: blanking, power, frequency,
 * temperature sensor, gain, the capacitance flags and threshold, and the March and September
 * temperatures. Each property reads and writes its child control directly, so the controls
 * themselves hold the state. The constructor builds the controls, loads resources and units, then
 * fills the three combo boxes from text/value pairs. Gain uses 840 as an auto marker: GetGain and
 * SetGain map it to the radio buttons and the numeric field.
 */
using System;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls {
    public partial class LongRangeAdvancedParameters2 : BaseControl {
        /// <summary>
        /// Plain stored value like pipeHeight; no control on the panel shows or edits it.
        /// </summary>
        private float manholeDepth;
        private float pipeHeight;

        /// <summary>
        /// The order matters: the later calls touch controls that InitializeComponent creates.
        /// InitializeComboBoxes reads mResourceManager, so it runs after LoadResourceManager.
        /// </summary>
        public LongRangeAdvancedParameters2() {
            InitializeComponent();
            LoadResourceManager();
            LoadUnitsInformation();
            InitializeComboBoxes();
        }

        public float ManholeDepth {
            get { return manholeDepth; }
            set { manholeDepth = value; }
        }

        public float PipeHeight {
            get { return pipeHeight; }
            set { pipeHeight = value; }
        }

        public Single Blanking {
            get { return unitsItemBlanking.Value; }
            set { unitsItemBlanking.Value = value; }
        }

        public int Power {
            get {
                int power = 0;
                // With no item selected this returns 0 rather than failing. The combo box values
                // are ints loaded as pairs in InitializeComboBoxes.
                if (comboBoxPower.SelectedValue != null) {
                    power = (int)comboBoxPower.SelectedValue;
                }
                return power;
            }
            set {
                comboBoxPower.SelectedValue = value;
            }
        }

        public int Frequency {
            get {
                int frequency = 0;
                if (comboBoxFrequency.SelectedValue != null) {
                    frequency = (int)comboBoxFrequency.SelectedValue;
                }
                return frequency;
            }
            set {
                comboBoxFrequency.SelectedValue = value;
            }
        }

        public int GainControl {
            get {
                return this.GetGain();
            }
            set {
                SetGain(value);
            }
        }

        public bool DisableCapacitance {
            get {
                return checkBoxDisableCapacitance.Checked;
            }
            set {
                checkBoxDisableCapacitance.Checked = value;
            }
        }

        public int TemperatureSensor {
            get {
                int temperature = 0;
                if (comboBoxTemperature.SelectedValue != null) {
                    temperature = (int)comboBoxTemperature.SelectedValue;
                }
                return temperature;
            }
            set {
                comboBoxTemperature.SelectedValue = value;
            }
        }

        public bool LogCapacitance {
            get {
                return checkBoxLogCapacitance.Checked;
            }
            set {
                checkBoxLogCapacitance.Checked = value;
            }
        }

        public Single MarchTemperature {
            get { return unitsItemMarch.Value; }
            set { unitsItemMarch.Value = value; }
        }

        public Single SeptemberTemperature {
            get { return unitsItemSeptember.Value; }
            set { unitsItemSeptember.Value = value; }
        }

        public Single SurchargeThreshold {
            get { return unitsItemThreshold.Value; }
            set { unitsItemThreshold.Value = value; }
        }

        #region Methods

        /// <summary>
        /// The base call runs first so that mUnitsInformation is set before it is shared by the
        /// blanking, gain, March and September items.
        /// </summary>
        protected override void LoadUnitsInformation() {
            base.LoadUnitsInformation();

            unitsItemBlanking.UnitsInformation = mUnitsInformation;
            unitsItemGain.UnitsInformation = mUnitsInformation;
            unitsItemMarch.UnitsInformation = mUnitsInformation;
            unitsItemSeptember.UnitsInformation = mUnitsInformation;
        }

        private void InitializeComboBoxes() {
            // Each resource string holds the text and value pairs for one box. Power, Frequency
            // and TemperatureSensor later get and set items by those values.
            string items = mResourceManager.GetString("strSurchargeFrequency"); // with all pairs of text and value for items collection
            Core.ComboBoxHelper.LoadComboBoxPairs(comboBoxFrequency, items);

            items = mResourceManager.GetString("strSurchargePower");
            Core.ComboBoxHelper.LoadComboBoxPairs(comboBoxPower, items);

            items = mResourceManager.GetString("strSurchargeTemperature");
            Core.ComboBoxHelper.LoadComboBoxPairs(comboBoxTemperature, items);
        }

        public int GetGain() {
            // 840 marks auto gain. In manual mode the float value is cast to int, so 12.7 becomes
            // 12. The field allows -24 to 24 with no decimals.
            Int32 gain = 840;
            if (this.rbAutoGain.Checked) {
                gain = 840;
            } else {
                gain = (int)this.unitsItemGain.Value;
            }
            return gain;
        }

        /// <param name="gain">A gain of 840 means AUTO GAIN and disables the manual gain control.</param>
        public void SetGain(Int32 gain) {
            if (gain == 840) {
                this.rbAutoGain.Checked = true;
                // CheckedChanged is called directly because setting Checked raises no event when
                // the button is already checked. For example, SetGain(840) with Auto already
                // selected would otherwise leave the gain field's enabled state unchanged.
                this.CheckedChanged(rbAutoGain, null);
            } else {
                            this.rbManualGain.Checked = true;
                this.unitsItemGain.Value = gain;
                this.CheckedChanged(rbManualGain, null);
            }
        }

        /// <summary>
        /// Both radio buttons are wired here. The handler picks the enabled state from which button
        /// sent the event, not from its Checked value.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e) {
            if (sender == this.rbAutoGain) {
                unitsItemGain.Enabled = false;
            } else if (sender == this.rbManualGain) {
                unitsItemGain.Enabled = true;
            }
        }

        #endregion
    }
}
