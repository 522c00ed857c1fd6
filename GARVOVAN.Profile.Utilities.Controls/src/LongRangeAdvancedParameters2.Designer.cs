namespace GARVOVAN.Profile.Utilities.Controls
{
    partial class LongRangeAdvancedParameters2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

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
            this.groupBoxGainControl = new System.Windows.Forms.GroupBox();
            this.unitsItemGain = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.rbAutoGain = new System.Windows.Forms.RadioButton();
            this.rbManualGain = new System.Windows.Forms.RadioButton();
            this.groupBoxCapacitance = new System.Windows.Forms.GroupBox();
            this.unitsItemThreshold = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.checkBoxDisableCapacitance = new System.Windows.Forms.CheckBox();
            this.checkBoxLogCapacitance = new System.Windows.Forms.CheckBox();
            this.groupBoxAdvanced = new System.Windows.Forms.GroupBox();
            this.comboBoxTemperature = new System.Windows.Forms.ComboBox();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.unitsItemBlanking = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.comboBoxPower = new System.Windows.Forms.ComboBox();
            this.labelPower = new System.Windows.Forms.Label();
            this.comboBoxFrequency = new System.Windows.Forms.ComboBox();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.labelBlanking = new System.Windows.Forms.Label();
            this.unitsItemMarch = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.groupBoxTemperature = new System.Windows.Forms.GroupBox();
            this.labelSeptember = new System.Windows.Forms.Label();
            this.unitsItemSeptember = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelMarch = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxGainControl.SuspendLayout();
            this.groupBoxCapacitance.SuspendLayout();
            this.groupBoxAdvanced.SuspendLayout();
            this.groupBoxTemperature.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxGainControl
            //
            this.groupBoxGainControl.Controls.Add(this.unitsItemGain);
            this.groupBoxGainControl.Controls.Add(this.rbAutoGain);
            this.groupBoxGainControl.Controls.Add(this.rbManualGain);
            this.groupBoxGainControl.Location = new System.Drawing.Point(3, 92);
            this.groupBoxGainControl.Name = "groupBoxGainControl";
            this.groupBoxGainControl.Size = new System.Drawing.Size(333, 55);
            this.groupBoxGainControl.TabIndex = 10;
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
            this.unitsItemGain.Maximum = 24F;
            this.unitsItemGain.Minimum = -24F;
            this.unitsItemGain.Name = "unitsItemGain";
            this.unitsItemGain.ReadOnly = false;
            this.unitsItemGain.Size = new System.Drawing.Size(90, 32);
            this.unitsItemGain.TabIndex = 11;
            unitsInformation1.Factors = new float[] { 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F };
            unitsInformation1.Titles = new string[] { "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", "" };
            this.unitsItemGain.UnitsInformation = unitsInformation1;
            this.unitsItemGain.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.dB;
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
            // groupBoxCapacitance
            //
            this.groupBoxCapacitance.Controls.Add(this.unitsItemThreshold);
            this.groupBoxCapacitance.Controls.Add(this.labelThreshold);
            this.groupBoxCapacitance.Controls.Add(this.checkBoxDisableCapacitance);
            this.groupBoxCapacitance.Controls.Add(this.checkBoxLogCapacitance);
            this.groupBoxCapacitance.Location = new System.Drawing.Point(3, 153);
            this.groupBoxCapacitance.Name = "groupBoxCapacitance";
            this.groupBoxCapacitance.Size = new System.Drawing.Size(333, 88);
            this.groupBoxCapacitance.TabIndex = 9;
            this.groupBoxCapacitance.TabStop = false;
            this.groupBoxCapacitance.Text = "Capacitance";
            //
            // unitsItemThreshold
            //
            this.unitsItemThreshold.ConvertUnits = true;
            this.unitsItemThreshold.ConvertZero = true;
            this.unitsItemThreshold.DecimalDigits = 2;
            this.unitsItemThreshold.Location = new System.Drawing.Point(69, 42);
            this.unitsItemThreshold.LockDecimalDigits = false;
            this.unitsItemThreshold.Maximum = 300F;
            this.unitsItemThreshold.Minimum = 70F;
            this.unitsItemThreshold.Name = "unitsItemThreshold";
            this.unitsItemThreshold.ReadOnly = false;
            this.unitsItemThreshold.Size = new System.Drawing.Size(98, 32);
            this.unitsItemThreshold.TabIndex = 18;
            unitsInformation2.Factors = new float[] { 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F };
            unitsInformation2.Titles = new string[] { "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", "" };
            this.unitsItemThreshold.UnitsInformation = unitsInformation2;
            this.unitsItemThreshold.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.pF;
            this.unitsItemThreshold.Value = 85F;
            //
            // labelThreshold
            //
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Location = new System.Drawing.Point(6, 51);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(54, 13);
            this.labelThreshold.TabIndex = 17;
            this.labelThreshold.Text = "Threshold";
            //
            // checkBoxDisableCapacitance
            //
            this.checkBoxDisableCapacitance.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDisableCapacitance.Location = new System.Drawing.Point(6, 19);
            this.checkBoxDisableCapacitance.Name = "checkBoxDisableCapacitance";
            this.checkBoxDisableCapacitance.Size = new System.Drawing.Size(66, 17);
            this.checkBoxDisableCapacitance.TabIndex = 13;
            this.checkBoxDisableCapacitance.Text = "Disable";
            this.checkBoxDisableCapacitance.UseVisualStyleBackColor = true;
            //
            // checkBoxLogCapacitance
            //
            this.checkBoxLogCapacitance.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxLogCapacitance.Location = new System.Drawing.Point(101, 19);
            this.checkBoxLogCapacitance.Name = "checkBoxLogCapacitance";
            this.checkBoxLogCapacitance.Size = new System.Drawing.Size(56, 17);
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
            this.groupBoxAdvanced.Location = new System.Drawing.Point(3, 3);
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.groupBoxAdvanced.Size = new System.Drawing.Size(333, 83);
            this.groupBoxAdvanced.TabIndex = 8;
            this.groupBoxAdvanced.TabStop = false;
            //
            // comboBoxTemperature
            //
            this.comboBoxTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemperature.FormattingEnabled = true;
            this.comboBoxTemperature.Location = new System.Drawing.Point(226, 20);
            this.comboBoxTemperature.Name = "comboBoxTemperature";
            this.comboBoxTemperature.Size = new System.Drawing.Size(101, 21);
            this.comboBoxTemperature.TabIndex = 15;
            //
            // labelTemperature
            //
            this.labelTemperature.AutoSize = true;
            this.labelTemperature.Location = new System.Drawing.Point(153, 24);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(67, 13);
            this.labelTemperature.TabIndex = 14;
            this.labelTemperature.Text = "Temperature";
            //
            // unitsItemBlanking
            //
            this.unitsItemBlanking.ConvertUnits = true;
            this.unitsItemBlanking.ConvertZero = true;
            this.unitsItemBlanking.DecimalDigits = 2;
            this.unitsItemBlanking.Location = new System.Drawing.Point(59, 12);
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
            this.unitsItemBlanking.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.in_sec;
            this.unitsItemBlanking.Value = 0F;
            //
            // comboBoxPower
            //
            this.comboBoxPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPower.FormattingEnabled = true;
            this.comboBoxPower.Location = new System.Drawing.Point(68, 47);
            this.comboBoxPower.Name = "comboBoxPower";
            this.comboBoxPower.Size = new System.Drawing.Size(78, 21);
            this.comboBoxPower.TabIndex = 7;
            //
            // labelPower
            //
            this.labelPower.AutoSize = true;
            this.labelPower.Location = new System.Drawing.Point(6, 51);
            this.labelPower.Name = "labelPower";
            this.labelPower.Size = new System.Drawing.Size(37, 13);
            this.labelPower.TabIndex = 6;
            this.labelPower.Text = "Power";
            //
            // comboBoxFrequency
            //
            this.comboBoxFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrequency.FormattingEnabled = true;
            this.comboBoxFrequency.Location = new System.Drawing.Point(226, 47);
            this.comboBoxFrequency.Name = "comboBoxFrequency";
            this.comboBoxFrequency.Size = new System.Drawing.Size(101, 21);
            this.comboBoxFrequency.TabIndex = 5;
            this.comboBoxFrequency.Visible = false;
            //
            // labelFrequency
            //
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Location = new System.Drawing.Point(155, 51);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new System.Drawing.Size(57, 13);
            this.labelFrequency.TabIndex = 4;
            this.labelFrequency.Text = "Frequency";
            this.labelFrequency.Visible = false;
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
            // unitsItemMarch
            //
            this.unitsItemMarch.ConvertUnits = true;
            this.unitsItemMarch.ConvertZero = true;
            this.unitsItemMarch.DecimalDigits = 2;
            this.unitsItemMarch.Location = new System.Drawing.Point(65, 19);
            this.unitsItemMarch.LockDecimalDigits = false;
            this.unitsItemMarch.Maximum = 100000F;
            this.unitsItemMarch.Minimum = 0F;
            this.unitsItemMarch.Name = "unitsItemMarch";
            this.unitsItemMarch.ReadOnly = false;
            this.unitsItemMarch.Size = new System.Drawing.Size(97, 32);
            this.unitsItemMarch.TabIndex = 11;
            unitsInformation4.Factors = new float[] { 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F };
            unitsInformation4.Titles = new string[] { "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", "" };
            this.unitsItemMarch.UnitsInformation = unitsInformation4;
            this.unitsItemMarch.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Temperature;
            this.unitsItemMarch.Value = 0F;
            //
            // groupBoxTemperature
            //
            this.groupBoxTemperature.Controls.Add(this.labelSeptember);
            this.groupBoxTemperature.Controls.Add(this.unitsItemSeptember);
            this.groupBoxTemperature.Controls.Add(this.labelMarch);
            this.groupBoxTemperature.Controls.Add(this.unitsItemMarch);
            this.groupBoxTemperature.Location = new System.Drawing.Point(6, 247);
            this.groupBoxTemperature.Name = "groupBoxTemperature";
            this.groupBoxTemperature.Size = new System.Drawing.Size(333, 59);
            this.groupBoxTemperature.TabIndex = 12;
            this.groupBoxTemperature.TabStop = false;
            this.groupBoxTemperature.Text = "Temperature Compensation";
            //
            // labelSeptember
            //
            this.labelSeptember.AutoSize = true;
            this.labelSeptember.Location = new System.Drawing.Point(159, 30);
            this.labelSeptember.Name = "labelSeptember";
            this.labelSeptember.Size = new System.Drawing.Size(58, 13);
            this.labelSeptember.TabIndex = 12;
            this.labelSeptember.Text = "September";
            //
            // unitsItemSeptember
            //
            this.unitsItemSeptember.ConvertUnits = true;
            this.unitsItemSeptember.ConvertZero = true;
            this.unitsItemSeptember.DecimalDigits = 2;
            this.unitsItemSeptember.Location = new System.Drawing.Point(223, 19);
            this.unitsItemSeptember.LockDecimalDigits = false;
            this.unitsItemSeptember.Maximum = 100000F;
            this.unitsItemSeptember.Minimum = 0F;
            this.unitsItemSeptember.Name = "unitsItemSeptember";
            this.unitsItemSeptember.ReadOnly = false;
            this.unitsItemSeptember.Size = new System.Drawing.Size(128, 32);
            this.unitsItemSeptember.TabIndex = 13;
            unitsInformation5.Factors = new float[] { 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F };
            unitsInformation5.Titles = new string[] { "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", "" };
            this.unitsItemSeptember.UnitsInformation = unitsInformation5;
            this.unitsItemSeptember.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Temperature;
            this.unitsItemSeptember.Value = 0F;
            //
            // labelMarch
            //
            this.labelMarch.AutoSize = true;
            this.labelMarch.Location = new System.Drawing.Point(6, 30);
            this.labelMarch.Name = "labelMarch";
            this.labelMarch.Size = new System.Drawing.Size(37, 13);
            this.labelMarch.TabIndex = 0;
            this.labelMarch.Text = "March";
            //
            // LongRangeAdvancedParameters2
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxTemperature);
            this.Controls.Add(this.groupBoxGainControl);
            this.Controls.Add(this.groupBoxCapacitance);
            this.Controls.Add(this.groupBoxAdvanced);
            this.Name = "LongRangeAdvancedParameters2";
            this.Size = new System.Drawing.Size(342, 309);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxGainControl.ResumeLayout(false);
            this.groupBoxCapacitance.ResumeLayout(false);
            this.groupBoxCapacitance.PerformLayout();
            this.groupBoxAdvanced.ResumeLayout(false);
            this.groupBoxAdvanced.PerformLayout();
            this.groupBoxTemperature.ResumeLayout(false);
            this.groupBoxTemperature.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxGainControl;
        private UnitsItem unitsItemGain;
        private System.Windows.Forms.RadioButton rbAutoGain;
        private System.Windows.Forms.RadioButton rbManualGain;
        private System.Windows.Forms.GroupBox groupBoxCapacitance;
        private System.Windows.Forms.CheckBox checkBoxDisableCapacitance;
        private System.Windows.Forms.CheckBox checkBoxLogCapacitance;
        private System.Windows.Forms.GroupBox groupBoxAdvanced;
        private System.Windows.Forms.ComboBox comboBoxTemperature;
        private System.Windows.Forms.Label labelTemperature;
        private UnitsItem unitsItemBlanking;
        private System.Windows.Forms.ComboBox comboBoxPower;
        private System.Windows.Forms.Label labelPower;
        private System.Windows.Forms.ComboBox comboBoxFrequency;
        private System.Windows.Forms.Label labelFrequency;
        private System.Windows.Forms.Label labelBlanking;
        private UnitsItem unitsItemMarch;
        private System.Windows.Forms.GroupBox groupBoxTemperature;
        private System.Windows.Forms.Label labelSeptember;
        private UnitsItem unitsItemSeptember;
        private System.Windows.Forms.Label labelMarch;
        private UnitsItem unitsItemThreshold;
        private System.Windows.Forms.Label labelThreshold;
    }
}
