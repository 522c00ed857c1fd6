/*
 * Dialog for editing DAC gain and ping amplitude, each set to Auto or entered manually. Each value
 * travels as one int: a sentinel (840 for gain, 0 for amplitude) means Auto, and any other number
 * is the manual value. The Set methods pick the radio button and call the shared handler so the
 * value box's enabled state matches; the Get methods read it back the same way. Setting Sensor to
 * DopCombo swaps the amplitude controls for a surcharge-detection checkbox.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	public class FormComboAdvancedParameters : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxDACGain;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemGain;
		private System.Windows.Forms.GroupBox groupBoxAmplitude;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemAmplitude;
		private System.Windows.Forms.RadioButton rbManualAmplitude;
		private System.Windows.Forms.RadioButton rbAutoAmplitude;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.RadioButton rbManualGain;
		private System.Windows.Forms.RadioButton rbAutoGain;
		private System.Windows.Forms.CheckBox checkBoxDisableSurchargeDetection;
		private System.ComponentModel.Container components = null;
		private ComboSensor sensor = ComboSensor.IQ;

		public FormComboAdvancedParameters()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only DopCombo changes the layout; any other value just stores the sensor.
		/// </summary>
		public ComboSensor Sensor
		{
			get	{return sensor;}
			set
			{
				sensor = value;
				if (sensor == ComboSensor.DopCombo)
				{
					groupBoxAmplitude.Text					= "Surcharge Detection";
					unitsItemAmplitude.Visible				= false;
					rbManualAmplitude.Visible				= false;
					rbAutoAmplitude.Visible					= false;
					// Puts the checkbox where the hidden Auto button sat.
					checkBoxDisableSurchargeDetection.Left	= rbAutoAmplitude.Left;
					checkBoxDisableSurchargeDetection.Visible = true;
				}
			}
		}

		public int DacGain
		{
			get	{return GetGain();}
			set	{SetGain(value);}
		}

		public int PingAmplitude
		{
			get	{return GetAmplitude();}
			set	{SetAmplitude(value);}
		}

		public bool DisableSurchargeDetection
		{
			get { return checkBoxDisableSurchargeDetection.Checked; }
			set { checkBoxDisableSurchargeDetection.Checked = value; }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxDACGain = new System.Windows.Forms.GroupBox();
            this.unitsItemGain = new UnitsItem();
            this.rbManualGain = new System.Windows.Forms.RadioButton();
            this.rbAutoGain = new System.Windows.Forms.RadioButton();
            this.groupBoxAmplitude = new System.Windows.Forms.GroupBox();
            this.checkBoxDisableSurchargeDetection = new System.Windows.Forms.CheckBox();
            this.unitsItemAmplitude = new UnitsItem();
            this.rbManualAmplitude = new System.Windows.Forms.RadioButton();
            this.rbAutoAmplitude = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxDACGain.SuspendLayout();
            this.groupBoxAmplitude.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDACGain
            // 
            this.groupBoxDACGain.Controls.Add(this.unitsItemGain);
            this.groupBoxDACGain.Controls.Add(this.rbManualGain);
            this.groupBoxDACGain.Controls.Add(this.rbAutoGain);
            this.groupBoxDACGain.Location = new System.Drawing.Point(8, 8);
            this.groupBoxDACGain.Name = "groupBoxDACGain";
            this.groupBoxDACGain.Size = new System.Drawing.Size(360, 64);
            this.groupBoxDACGain.TabIndex = 0;
            this.groupBoxDACGain.TabStop = false;
            this.groupBoxDACGain.Text = "DAC Gain";
            // 
            // unitsItemGain
            // 
            this.unitsItemGain.ConvertUnits = true;
            this.unitsItemGain.ConvertZero = true;
            this.unitsItemGain.DecimalDigits = 0;
            this.unitsItemGain.Location = new System.Drawing.Point(152, 16);
            this.unitsItemGain.LockDecimalDigits = true;
            this.unitsItemGain.Maximum = ((float)(24));
            this.unitsItemGain.Minimum = ((float)(-24));
            this.unitsItemGain.Name = "unitsItemGain";
            this.unitsItemGain.ReadOnly = false;
            this.unitsItemGain.Size = new System.Drawing.Size(104, 32);
            this.unitsItemGain.TabIndex = 1;
            unitsInformation1.Factors = new float[] {
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
        1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
        1F, 1F, 1F};
            unitsInformation1.Titles = new string[] {
        "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
        "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
        "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
        "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
        "µV", "#", ""};
            this.unitsItemGain.UnitsInformation = unitsInformation1;
            this.unitsItemGain.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.DB;
            this.unitsItemGain.Value = ((float)(0));
            // 
            // rbManualGain
            // 
            this.rbManualGain.Location = new System.Drawing.Point(88, 24);
            this.rbManualGain.Name = "rbManualGain";
            this.rbManualGain.Size = new System.Drawing.Size(64, 16);
            this.rbManualGain.TabIndex = 1;
            this.rbManualGain.Text = "Manual";
            this.rbManualGain.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rbAutoGain
            // 
            this.rbAutoGain.Checked = true;
            this.rbAutoGain.Location = new System.Drawing.Point(16, 24);
            this.rbAutoGain.Name = "rbAutoGain";
            this.rbAutoGain.Size = new System.Drawing.Size(56, 16);
            this.rbAutoGain.TabIndex = 0;
            this.rbAutoGain.TabStop = true;
            this.rbAutoGain.Text = "Auto";
            this.rbAutoGain.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // groupBoxAmplitude
            // 
            this.groupBoxAmplitude.Controls.Add(this.checkBoxDisableSurchargeDetection);
            this.groupBoxAmplitude.Controls.Add(this.unitsItemAmplitude);
            this.groupBoxAmplitude.Controls.Add(this.rbManualAmplitude);
            this.groupBoxAmplitude.Controls.Add(this.rbAutoAmplitude);
            this.groupBoxAmplitude.Location = new System.Drawing.Point(8, 80);
            this.groupBoxAmplitude.Name = "groupBoxAmplitude";
            this.groupBoxAmplitude.Size = new System.Drawing.Size(360, 64);
            this.groupBoxAmplitude.TabIndex = 1;
            this.groupBoxAmplitude.TabStop = false;
            this.groupBoxAmplitude.Text = "Ping Amplitude";
            // 
            // checkBoxDisableSurchargeDetection
            // 
            this.checkBoxDisableSurchargeDetection.Location = new System.Drawing.Point(264, 24);
            this.checkBoxDisableSurchargeDetection.Name = "checkBoxDisableSurchargeDetection";
            this.checkBoxDisableSurchargeDetection.Size = new System.Drawing.Size(72, 16);
            this.checkBoxDisableSurchargeDetection.TabIndex = 2;
            this.checkBoxDisableSurchargeDetection.Text = "Disable";
            this.checkBoxDisableSurchargeDetection.Visible = false;
            // 
            // unitsItemAmplitude
            // 
            this.unitsItemAmplitude.ConvertUnits = true;
            this.unitsItemAmplitude.ConvertZero = true;
            this.unitsItemAmplitude.DecimalDigits = 0;
            this.unitsItemAmplitude.Location = new System.Drawing.Point(152, 16);
            this.unitsItemAmplitude.LockDecimalDigits = true;
            this.unitsItemAmplitude.Maximum = ((float)(100));
            this.unitsItemAmplitude.Minimum = ((float)(1));
            this.unitsItemAmplitude.Name = "unitsItemAmplitude";
            this.unitsItemAmplitude.ReadOnly = false;
            this.unitsItemAmplitude.Size = new System.Drawing.Size(96, 32);
            this.unitsItemAmplitude.TabIndex = 1;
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
            this.unitsItemAmplitude.UnitsInformation = unitsInformation2;
            this.unitsItemAmplitude.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Percent;
            this.unitsItemAmplitude.Value = ((float)(1));
            // 
            // rbManualAmplitude
            // 
            this.rbManualAmplitude.Location = new System.Drawing.Point(88, 24);
            this.rbManualAmplitude.Name = "rbManualAmplitude";
            this.rbManualAmplitude.Size = new System.Drawing.Size(64, 16);
            this.rbManualAmplitude.TabIndex = 1;
            this.rbManualAmplitude.Text = "Manual";
            this.rbManualAmplitude.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // rbAutoAmplitude
            // 
            this.rbAutoAmplitude.Checked = true;
            this.rbAutoAmplitude.Location = new System.Drawing.Point(16, 24);
            this.rbAutoAmplitude.Name = "rbAutoAmplitude";
            this.rbAutoAmplitude.Size = new System.Drawing.Size(56, 16);
            this.rbAutoAmplitude.TabIndex = 0;
            this.rbAutoAmplitude.TabStop = true;
            this.rbAutoAmplitude.Text = "Auto";
            this.rbAutoAmplitude.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(116, 160);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(64, 24);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(196, 160);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(64, 24);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "&Cancel";
            // 
            // FormComboAdvancedParameters
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(376, 206);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxAmplitude);
            this.Controls.Add(this.groupBoxDACGain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormComboAdvancedParameters";
            this.Text = "Advanced Parameters";
            this.groupBoxDACGain.ResumeLayout(false);
            this.groupBoxAmplitude.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		public int GetGain()
		{
			// With Auto checked the result is 840 whatever the box holds; otherwise the box value
			// is truncated to int, so a box showing 5 returns 5.
			int gain = 840;
			if (rbAutoGain.Checked)
				gain = 840;
			else
				gain = (int)unitsItemGain.Value;
			return gain;
		}

		public void SetGain(int gain)
		{
			if (gain == 840)
			{
				rbAutoGain.Checked = true;
				// Called directly because setting Checked to a value it already has raises no
				// CheckedChanged, which would leave the box's enabled state out of step.
				CheckedChanged(rbAutoGain, null);
			}
			else
			{
				rbManualGain.Checked = true;
				unitsItemGain.Value = gain;
				CheckedChanged(rbManualGain, null);
			}
		}
		
		public int GetAmplitude()
		{
			int amp = 0;
			if (rbAutoAmplitude.Checked)
				amp = 0;
			else
				amp = (int)unitsItemAmplitude.Value;
			return amp;
		}

		public void SetAmplitude(int amp)
		{
			// Manual amplitude ranges from 1 to 100, so 0 is free to mean Auto.
			if (amp == 0)
			{
				rbAutoAmplitude.Checked = true;
				CheckedChanged(rbAutoAmplitude, null);
			}
			else
			{
				rbManualAmplitude.Checked = true;
				unitsItemAmplitude.Value = amp;
				CheckedChanged(rbManualAmplitude, null);
			}
		}

		/// <summary>
		/// Shared by all four radio buttons and by the setters; it enables the matching box for a
		/// Manual sender and disables it for an Auto sender.
		/// </summary>
		private void CheckedChanged(object sender, System.EventArgs e)
		{
			if (sender == rbAutoAmplitude)
				unitsItemAmplitude.Enabled = false;
			else if (sender == rbManualAmplitude)
				unitsItemAmplitude.Enabled = true;
			else if (sender == rbAutoGain)
				unitsItemGain.Enabled = false;
			else if (sender == rbManualGain)
				unitsItemGain.Enabled = true;
		}
	}
}
