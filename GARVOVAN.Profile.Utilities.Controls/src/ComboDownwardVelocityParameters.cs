/*
 * A WinForms panel for editing downward-velocity settings. Its public properties read and write
 * the child controls directly, apart from DacGain and PingAmplitude, which live in fields. The
 * constructor builds the designer controls, loads resources, applies units information (which also
 * builds the maximum-velocity list), fills the other combo lists and then places the scrubbing
 * check box by hand. The Enable check box drives EnableParameters, which switches the editable
 * controls together. The Advanced button opens a dialog that receives the sensor and both field
 * values, and returns the values only on OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	public class ComboDownwardVelocityParameters : BaseControl
	{
		private System.Windows.Forms.GroupBox groupBoxParameters;
		private TextBoxFloat textBoxFloatCCG;
		private System.Windows.Forms.Label labelCCGain;
		/// <summary>
		/// Starts at 0 until DacGain, PingAmplitude or the Advanced dialog sets it, and the same
		/// rule holds for dacGain below.
		/// </summary>
		private int pingAmplitude = 0;
		private int dacGain = 0;
		private System.Windows.Forms.Button buttonAdvanced;
		private UnitsLabel unitsLabelMaximum;
		private System.Windows.Forms.ComboBox comboBoxMaximum;
		private System.Windows.Forms.Label labelMaximum;
		private System.Windows.Forms.CheckBox checkBoxEnable;
		private System.Windows.Forms.ComboBox comboBoxSensitivity;
		private System.Windows.Forms.ComboBox comboBoxDirection;
		private System.Windows.Forms.Label labelDirection;
		private TextBoxFloat textBoxGain;
		private System.Windows.Forms.Label labelGain;
		private System.Windows.Forms.Label labelSensitivity;
		private System.Windows.Forms.CheckBox checkBoxStoreData;
		/// <summary>
		/// This box is created here rather than in InitializeComponent, so the designer never lays
		/// it out, and the constructor positions it and adds it to the group box.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxScrubbing = new System.Windows.Forms.CheckBox();
		private System.Windows.Forms.ComboBox comboBoxDuration;
		private System.Windows.Forms.Label labelDuration;
		private System.Windows.Forms.Label labelDurationUnits;
		private System.Windows.Forms.ComboBox comboBoxFrequency;
		private System.Windows.Forms.Label labelFrequency;
		private System.Windows.Forms.Label labelCoeffA;
		private UnitsItem unitsItemCoeffA;
		private System.Windows.Forms.Label labelCoeffB;
		private TextBoxFloat textBoxFloatCoeffB;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Written only through the write-only Sensor property and read only when the Advanced
		/// dialog is opened.
		/// </summary>
		private ComboSensor sensor = ComboSensor.CbShallow;

		public ComboDownwardVelocityParameters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The resource manager must be loaded before LoadComboBoxes, which reads the list
			// strings from it.
			LoadResourceManager();

			// This runs before the combo boxes load. It also fills the maximum list, which needs
			// the velocity factor.
			LoadUnitsInformation();

			LoadComboBoxes();

			this.checkBoxScrubbing.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			// This depends on checkBoxEnable's bounds from InitializeComponent. With Enable at x=8
			// and width 136, Right is 144, so this box lands at x=160, y=16 on the same row.
			this.checkBoxScrubbing.Location = new System.Drawing.Point(this.checkBoxEnable.Right + 16, this.checkBoxEnable.Top);
			this.checkBoxScrubbing.Size = new System.Drawing.Size(136, 24);
			this.checkBoxScrubbing.Text = "Enable Scrubbing";
			// The constructor never calls EnableParameters, so every parameter control keeps its
			// designer Enabled state until Enable is set or toggled.
			this.groupBoxParameters.Controls.Add(this.checkBoxScrubbing);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on the disposing path, and base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Parameters

		public bool StoreData
		{
			get{ return checkBoxStoreData.Checked; }
			set{ checkBoxStoreData.Checked = value; }
		}

		public bool Enable
		{
			get{ return checkBoxEnable.Checked; }
			set
			{
				checkBoxEnable.Checked = value;
				// CheckedChanged does not fire when the value is unchanged, so the dependent
				// controls are updated explicitly.
				EnableParameters();
			}
		}

		public bool EnableScrubbing
		{
			get{ return checkBoxScrubbing.Checked; }
			set{ checkBoxScrubbing.Checked = value; }
		}

		public float Frequency
		{
			get
			{
				// When nothing is selected, each combo getter returns a fixed default: frequency
				// 0, sensitivity 10, direction 0, duration 1, maximum 0.
				float frequency = 0;
				if (comboBoxFrequency.SelectedValue != null)
					frequency = (float) comboBoxFrequency.SelectedValue;
				return frequency;
			}
			set{ comboBoxFrequency.SelectedValue = value; }
		}

		public float Gain
		{
			get{ return textBoxGain.Value; }
			set{ textBoxGain.Value = value; }
		}

		public int Sensitivity
		{
			get
			{
				int sensitivity = 10;
				if (comboBoxSensitivity.SelectedValue != null)
					sensitivity = (int) comboBoxSensitivity.SelectedValue;
				return sensitivity;
			}
			set{ comboBoxSensitivity.SelectedValue = value; }
		}

		public int Direction
		{
			get
			{
				int direction = 0;
				if (comboBoxDirection.SelectedValue != null)
					direction = (int) comboBoxDirection.SelectedValue;
				return direction;
			}
			set{ comboBoxDirection.SelectedValue = value; }
		}

		public int Duration
		{
			get
			{
				int duration = 1;
				if (comboBoxDuration.SelectedValue != null)
					duration = (int) comboBoxDuration.SelectedValue;
				return duration;
			}
			set{ comboBoxDuration.SelectedValue = value; }
		}

		public float MaximumVelocity
		{
			get
			{
				float maximum = 0;
				if (comboBoxMaximum.SelectedValue != null)
				{
					// A float cast is used because LoadMaximum fills this list through
					// LoadComboBoxPairsFloatNew. The value is the unscaled number, so 2 is
					// returned whatever units are shown.
					maximum = (float) comboBoxMaximum.SelectedValue;
				}
				return maximum;
			}
			set
			{
				comboBoxMaximum.SelectedValue = value;
				// The SelectedValueChanged handler is only attached in Load, so it is called
				// directly here. This keeps the units label in step when the value is set before
				// the control loads.
				comboBoxMaximum_SelectedValueChanged(null, null);
			}
		}

		/// <summary>
		/// This value and PingAmplitude are held only in fields. The user changes them through the
		/// Advanced dialog.
		/// </summary>
		public int DacGain
		{
			set{ dacGain = value; }
			get{ return dacGain; }
		}

		public int PingAmplitude
		{
			set{ pingAmplitude = value; }
			get{ return pingAmplitude; }
		}

		public float CrossCheckGain
		{
			get{ return textBoxFloatCCG.Value; }
			set{ textBoxFloatCCG.Value = value; }
		}

		public float CoefficientA
		{
			get{ return unitsItemCoeffA.Value; }
			set{ unitsItemCoeffA.Value = value; }
		}

		public float CoefficientB
		{
			get{ return textBoxFloatCoeffB.Value; }
			set{ textBoxFloatCoeffB.Value = value; }
		}

		/// <summary>
		/// Write-only, and the value is passed on to FormComboAdvancedParameters when Advanced is
		/// clicked.
		/// </summary>
		public ComboSensor Sensor
		{
			set{ sensor = value; }
		}
		#endregion

		#region Methods

		private void InitializeComponent()
		{
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			this.groupBoxParameters = new System.Windows.Forms.GroupBox();
			this.textBoxFloatCoeffB = new GARVOVAN.Profile.Utilities.Controls.TextBoxFloat();
			this.labelCoeffB = new System.Windows.Forms.Label();
			this.unitsItemCoeffA = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelCoeffA = new System.Windows.Forms.Label();
			this.labelDurationUnits = new System.Windows.Forms.Label();
			this.textBoxFloatCCG = new GARVOVAN.Profile.Utilities.Controls.TextBoxFloat();
			this.labelCCGain = new System.Windows.Forms.Label();
			this.buttonAdvanced = new System.Windows.Forms.Button();
			this.comboBoxDuration = new System.Windows.Forms.ComboBox();
			this.unitsLabelMaximum = new GARVOVAN.Profile.Utilities.Controls.UnitsLabel();
			this.comboBoxMaximum = new System.Windows.Forms.ComboBox();
			this.labelMaximum = new System.Windows.Forms.Label();
			this.labelDuration = new System.Windows.Forms.Label();
			this.checkBoxEnable = new System.Windows.Forms.CheckBox();
			this.comboBoxFrequency = new System.Windows.Forms.ComboBox();
			this.labelFrequency = new System.Windows.Forms.Label();
			this.comboBoxSensitivity = new System.Windows.Forms.ComboBox();
			this.comboBoxDirection = new System.Windows.Forms.ComboBox();
			this.labelDirection = new System.Windows.Forms.Label();
			this.textBoxGain = new GARVOVAN.Profile.Utilities.Controls.TextBoxFloat();
			this.labelGain = new System.Windows.Forms.Label();
			this.labelSensitivity = new System.Windows.Forms.Label();
			this.checkBoxStoreData = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBoxParameters.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxParameters
			// 
			this.groupBoxParameters.Controls.Add(this.textBoxFloatCoeffB);
			this.groupBoxParameters.Controls.Add(this.labelCoeffB);
			this.groupBoxParameters.Controls.Add(this.unitsItemCoeffA);
			this.groupBoxParameters.Controls.Add(this.labelCoeffA);
			this.groupBoxParameters.Controls.Add(this.labelDurationUnits);
			this.groupBoxParameters.Controls.Add(this.textBoxFloatCCG);
			this.groupBoxParameters.Controls.Add(this.labelCCGain);
			this.groupBoxParameters.Controls.Add(this.buttonAdvanced);
			this.groupBoxParameters.Controls.Add(this.comboBoxDuration);
			this.groupBoxParameters.Controls.Add(this.unitsLabelMaximum);
			this.groupBoxParameters.Controls.Add(this.comboBoxMaximum);
			this.groupBoxParameters.Controls.Add(this.labelMaximum);
			this.groupBoxParameters.Controls.Add(this.labelDuration);
			this.groupBoxParameters.Controls.Add(this.checkBoxEnable);
			this.groupBoxParameters.Controls.Add(this.comboBoxFrequency);
			this.groupBoxParameters.Controls.Add(this.labelFrequency);
			this.groupBoxParameters.Controls.Add(this.comboBoxSensitivity);
			this.groupBoxParameters.Controls.Add(this.comboBoxDirection);
			this.groupBoxParameters.Controls.Add(this.labelDirection);
			this.groupBoxParameters.Controls.Add(this.textBoxGain);
			this.groupBoxParameters.Controls.Add(this.labelGain);
			this.groupBoxParameters.Controls.Add(this.labelSensitivity);
			this.groupBoxParameters.Controls.Add(this.checkBoxStoreData);
			this.groupBoxParameters.Location = new System.Drawing.Point(8, 0);
			this.groupBoxParameters.Name = "groupBoxParameters";
			this.groupBoxParameters.Size = new System.Drawing.Size(336, 344);
			this.groupBoxParameters.TabIndex = 1;
			this.groupBoxParameters.TabStop = false;
			this.groupBoxParameters.Text = "Parameters";
			// 
			// textBoxFloatCoeffB
			// 
			this.textBoxFloatCoeffB.DecimalDigits = 2;
			this.textBoxFloatCoeffB.Description = "";
			this.textBoxFloatCoeffB.ErrorProvider = null;
			this.textBoxFloatCoeffB.Location = new System.Drawing.Point(128, 248);
			this.textBoxFloatCoeffB.Maximum = 99F;
			this.textBoxFloatCoeffB.Minimum = -99F;
			this.textBoxFloatCoeffB.Name = "textBoxFloatCoeffB";
			this.textBoxFloatCoeffB.Size = new System.Drawing.Size(56, 20);
			this.textBoxFloatCoeffB.TabIndex = 7;
			this.textBoxFloatCoeffB.Text = "1.00";
			this.textBoxFloatCoeffB.Value = 1F;
			// 
			// labelCoeffB
			// 
			this.labelCoeffB.Location = new System.Drawing.Point(8, 248);
			this.labelCoeffB.Name = "labelCoeffB";
			this.labelCoeffB.Size = new System.Drawing.Size(72, 16);
			this.labelCoeffB.TabIndex = 61;
			this.labelCoeffB.Text = "Coefficient B";
			// 
			// unitsItemCoeffA
			// 
			this.unitsItemCoeffA.ConvertUnits = true;
			this.unitsItemCoeffA.ConvertZero = false;
			this.unitsItemCoeffA.DecimalDigits = 2;
			this.unitsItemCoeffA.Location = new System.Drawing.Point(120, 208);
			this.unitsItemCoeffA.LockDecimalDigits = false;
			this.unitsItemCoeffA.Maximum = 99F;
			this.unitsItemCoeffA.Minimum = -99F;
			this.unitsItemCoeffA.Name = "unitsItemCoeffA";
			this.unitsItemCoeffA.ReadOnly = false;
			this.unitsItemCoeffA.Size = new System.Drawing.Size(104, 32);
			this.unitsItemCoeffA.TabIndex = 6;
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
"#"};
			this.unitsItemCoeffA.UnitsInformation = unitsInformation1;
			this.unitsItemCoeffA.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Velocity;
			this.unitsItemCoeffA.Value = 0F;
			// 
			// labelCoeffA
			// 
			this.labelCoeffA.Location = new System.Drawing.Point(8, 216);
			this.labelCoeffA.Name = "labelCoeffA";
			this.labelCoeffA.Size = new System.Drawing.Size(72, 16);
			this.labelCoeffA.TabIndex = 59;
			this.labelCoeffA.Text = "Coefficient A";
			// 
			// labelDurationUnits
			// 
			this.labelDurationUnits.Location = new System.Drawing.Point(240, 184);
			this.labelDurationUnits.Name = "labelDurationUnits";
			this.labelDurationUnits.Size = new System.Drawing.Size(40, 16);
			this.labelDurationUnits.TabIndex = 58;
			this.labelDurationUnits.Text = "sec";
			// 
			// textBoxFloatCCG
			// 
			this.textBoxFloatCCG.DecimalDigits = 2;
			this.textBoxFloatCCG.Description = "";
			this.textBoxFloatCCG.ErrorProvider = null;
			this.textBoxFloatCCG.Location = new System.Drawing.Point(248, 280);
			this.textBoxFloatCCG.Maximum = 100F;
			this.textBoxFloatCCG.Minimum = 0F;
			this.textBoxFloatCCG.Name = "textBoxFloatCCG";
			this.textBoxFloatCCG.Size = new System.Drawing.Size(56, 20);
			this.textBoxFloatCCG.TabIndex = 8;
			this.textBoxFloatCCG.Text = "1.00";
			this.textBoxFloatCCG.Value = 1F;
			// 
			// labelCCGain
			// 
			this.labelCCGain.Location = new System.Drawing.Point(136, 280);
			this.labelCCGain.Name = "labelCCGain";
			this.labelCCGain.Size = new System.Drawing.Size(104, 16);
			this.labelCCGain.TabIndex = 56;
			this.labelCCGain.Text = "Cross Check Gain";
			// 
			// buttonAdvanced
			// 
			this.buttonAdvanced.Location = new System.Drawing.Point(240, 312);
			this.buttonAdvanced.Name = "buttonAdvanced";
			this.buttonAdvanced.Size = new System.Drawing.Size(72, 24);
			this.buttonAdvanced.TabIndex = 10;
			this.buttonAdvanced.Text = "Advanced";
			this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
			// 
			// comboBoxDuration
			// 
			this.comboBoxDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDuration.Location = new System.Drawing.Point(128, 184);
			this.comboBoxDuration.Name = "comboBoxDuration";
			this.comboBoxDuration.Size = new System.Drawing.Size(96, 21);
			this.comboBoxDuration.TabIndex = 5;
			// 
			// unitsLabelMaximum
			// 
			this.unitsLabelMaximum.Location = new System.Drawing.Point(232, 144);
			this.unitsLabelMaximum.Name = "unitsLabelMaximum";
			this.unitsLabelMaximum.Size = new System.Drawing.Size(48, 32);
			this.unitsLabelMaximum.TabIndex = 52;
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
"#"};
			this.unitsLabelMaximum.UnitsInformation = unitsInformation2;
			this.unitsLabelMaximum.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Velocity;
			// 
			// comboBoxMaximum
			// 
			this.comboBoxMaximum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMaximum.Location = new System.Drawing.Point(128, 152);
			this.comboBoxMaximum.Name = "comboBoxMaximum";
			this.comboBoxMaximum.Size = new System.Drawing.Size(96, 21);
			this.comboBoxMaximum.TabIndex = 4;
			// 
			// labelMaximum
			// 
			this.labelMaximum.Location = new System.Drawing.Point(8, 152);
			this.labelMaximum.Name = "labelMaximum";
			this.labelMaximum.Size = new System.Drawing.Size(96, 16);
			this.labelMaximum.TabIndex = 50;
			this.labelMaximum.Text = "Maximum Velocity";
			// 
			// labelDuration
			// 
			this.labelDuration.Location = new System.Drawing.Point(8, 184);
			this.labelDuration.Name = "labelDuration";
			this.labelDuration.Size = new System.Drawing.Size(112, 16);
			this.labelDuration.TabIndex = 46;
			this.labelDuration.Text = "Duration";
			// 
			// checkBoxEnable
			// 
			this.checkBoxEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxEnable.Location = new System.Drawing.Point(8, 16);
			this.checkBoxEnable.Name = "checkBoxEnable";
			this.checkBoxEnable.Size = new System.Drawing.Size(136, 24);
			this.checkBoxEnable.TabIndex = 0;
			this.checkBoxEnable.Text = "Enable";
			this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
			// 
			// comboBoxFrequency
			// 
			this.comboBoxFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFrequency.ItemHeight = 13;
			this.comboBoxFrequency.Location = new System.Drawing.Point(128, 56);
			this.comboBoxFrequency.Name = "comboBoxFrequency";
			this.comboBoxFrequency.Size = new System.Drawing.Size(144, 21);
			this.comboBoxFrequency.TabIndex = 1;
			// 
			// labelFrequency
			// 
			this.labelFrequency.Location = new System.Drawing.Point(8, 56);
			this.labelFrequency.Name = "labelFrequency";
			this.labelFrequency.Size = new System.Drawing.Size(112, 16);
			this.labelFrequency.TabIndex = 40;
			this.labelFrequency.Text = "Transmit Frequency";
			// 
			// comboBoxSensitivity
			// 
			this.comboBoxSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSensitivity.ItemHeight = 13;
			this.comboBoxSensitivity.Location = new System.Drawing.Point(128, 88);
			this.comboBoxSensitivity.Name = "comboBoxSensitivity";
			this.comboBoxSensitivity.Size = new System.Drawing.Size(144, 21);
			this.comboBoxSensitivity.TabIndex = 2;
			// 
			// comboBoxDirection
			// 
			this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDirection.ItemHeight = 13;
			this.comboBoxDirection.Location = new System.Drawing.Point(128, 120);
			this.comboBoxDirection.Name = "comboBoxDirection";
			this.comboBoxDirection.Size = new System.Drawing.Size(144, 21);
			this.comboBoxDirection.TabIndex = 3;
			// 
			// labelDirection
			// 
			this.labelDirection.Location = new System.Drawing.Point(8, 120);
			this.labelDirection.Name = "labelDirection";
			this.labelDirection.Size = new System.Drawing.Size(96, 16);
			this.labelDirection.TabIndex = 32;
			this.labelDirection.Text = "Velocity Direction";
			// 
			// textBoxGain
			// 
			this.textBoxGain.DecimalDigits = 2;
			this.textBoxGain.Description = "";
			this.textBoxGain.ErrorProvider = null;
			this.textBoxGain.Location = new System.Drawing.Point(56, 280);
			this.textBoxGain.Maximum = 100F;
			this.textBoxGain.Minimum = 0F;
			this.textBoxGain.Name = "textBoxGain";
			this.textBoxGain.ReadOnly = true;
			this.textBoxGain.Size = new System.Drawing.Size(56, 20);
			this.textBoxGain.TabIndex = 31;
			this.textBoxGain.TabStop = false;
			this.textBoxGain.Text = "0.00";
			this.textBoxGain.Value = 0F;
			// 
			// labelGain
			// 
			this.labelGain.Location = new System.Drawing.Point(8, 280);
			this.labelGain.Name = "labelGain";
			this.labelGain.Size = new System.Drawing.Size(32, 16);
			this.labelGain.TabIndex = 30;
			this.labelGain.Text = "Gain";
			// 
			// labelSensitivity
			// 
			this.labelSensitivity.Location = new System.Drawing.Point(8, 88);
			this.labelSensitivity.Name = "labelSensitivity";
			this.labelSensitivity.Size = new System.Drawing.Size(88, 16);
			this.labelSensitivity.TabIndex = 3;
			this.labelSensitivity.Text = "Sensitivity";
			// 
			// checkBoxStoreData
			// 
			this.checkBoxStoreData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxStoreData.Location = new System.Drawing.Point(8, 312);
			this.checkBoxStoreData.Name = "checkBoxStoreData";
			this.checkBoxStoreData.Size = new System.Drawing.Size(136, 24);
			this.checkBoxStoreData.TabIndex = 9;
			this.checkBoxStoreData.Text = "Store Data";
			// 
			// ComboDownwardVelocityParameters
			// 
			this.Controls.Add(this.groupBoxParameters);
			this.Name = "ComboDownwardVelocityParameters";
			this.Size = new System.Drawing.Size(352, 352);
			this.Load += new System.EventHandler(this.ComboDownwardVelocityParameters_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBoxParameters.ResumeLayout(false);
			this.groupBoxParameters.PerformLayout();
			this.ResumeLayout(false);

		}

		#region Load

		private void LoadComboBoxes()
		{
			// The first three lists go through LoadComboBoxPairs and are read back as int. The
			// frequency list goes through the float variant, which is why Frequency casts to
			// float.
			GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairs(comboBoxDirection, mResourceManager.GetString("strDownwardVelocityDirection"));
			GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairs(comboBoxSensitivity, mResourceManager.GetString("strTritonSensitivity"));
			GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairs(comboBoxDuration, mResourceManager.GetString("strVelocityDuration"));
			GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairsFloatNew(comboBoxFrequency, mResourceManager.GetString("strDownwardVelocityFrequency"));
		}

		protected override void LoadUnitsInformation()
		{
			// The base call supplies mUnitsInformation, which is then pushed to every units-aware
			// child and used by LoadMaximum.
			base.LoadUnitsInformation();

			// Only direct children of the group box are scanned. unitsItemCoeffA and
			// unitsLabelMaximum are direct children, so the UnitsInformation the designer gave
			// them is replaced here.
			foreach (Control control in groupBoxParameters.Controls)
			{
				if (control is UnitsItem)
					((UnitsItem) control).UnitsInformation = mUnitsInformation;
				else if (control is UnitsLabel)
					((UnitsLabel) control).UnitsInformation = mUnitsInformation;
			}

			// This must follow the loop, because LoadMaximum scales its display text with the
			// factor from mUnitsInformation.
			LoadMaximum();
		}
		#endregion

		#endregion

		#region Event Handlers

		private void comboBoxMaximum_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (comboBoxMaximum.SelectedValue != null)
			{
				// Nonzero entries show the units label. For example, choosing the entry whose
				// value is 5 makes the label visible.
				float value = (float) comboBoxMaximum.SelectedValue;
				// The units label is hidden for "Auto" (0), because that choice has no velocity
				// units.
				unitsLabelMaximum.Visible = value != 0;
			}
		}

		private void LoadMaximum()
		{
			// WinForms refuses Items.Clear while a DataSource is bound, so the binding is dropped
			// first. This lets the list be rebuilt whenever the units change.
			comboBoxMaximum.DataSource = null;
			comboBoxMaximum.Items.Clear();

			// Each entry is "display|value", and entries are separated by ';'. "Auto" carries
			// value 0, which the rest of the panel treats as "no fixed maximum".
			string strFloat = "Auto|0";

			// Each entry's value stays in the base number (meters), and only the displayed text is
			// scaled. With a factor f, the 2 entry becomes "2f|2", so MaximumVelocity returns the
			// same number whatever units are shown.
			float feetToMeters = mUnitsInformation.GetFactor(Units.Velocity);
			float meters;

			meters = 2;
			// With a factor of 2, this step turns "Auto|0" into "Auto|0;4|2". string.Format uses
			// the current culture, so 7.5 is written with that culture's decimal separator.
			strFloat = string.Format("{0};{1}|{2}", strFloat, meters * feetToMeters, meters);

			meters = 3;
			strFloat = string.Format("{0};{1}|{2}", strFloat, meters * feetToMeters, meters);

			meters = 4;
			strFloat = string.Format("{0};{1}|{2}", strFloat, meters * feetToMeters, meters);

			meters = 5;
			strFloat = string.Format("{0};{1}|{2}", strFloat, meters * feetToMeters, meters);

			meters = 6;
			strFloat = string.Format("{0};{1}|{2}", strFloat, meters * feetToMeters, meters);

			meters = 7.5f;
			strFloat = string.Format("{0};{1}|{2}", strFloat, meters * feetToMeters, meters);

			meters = 10;
			strFloat = string.Format("{0};{1}|{2}", strFloat, meters * feetToMeters, meters);

			meters = 12;
			strFloat = string.Format("{0};{1}|{2}", strFloat, meters * feetToMeters, meters);

			meters = 15;
			strFloat = string.Format("{0};{1}|{2}", strFloat, meters * feetToMeters, meters);

			meters = 30;
			strFloat = string.Format("{0};{1}|{2}", strFloat, meters * feetToMeters, meters);

			// The list holds eleven entries: Auto and the ten values from 2 to 30.
			GARVOVAN.Profile.Utilities.Core.ComboBoxHelper.LoadComboBoxPairsFloatNew(comboBoxMaximum, strFloat);
			// The rebuilt list is expected to start on "Auto", which has no units, so the units
			// label starts hidden.
			unitsLabelMaximum.Visible = false;
		}

		private void buttonAdvanced_Click(object sender, System.EventArgs e)
		{
			// A new dialog is created for each click and seeded with the sensor and the current
			// field values.
			FormComboAdvancedParameters formAdvanced = new FormComboAdvancedParameters();
			formAdvanced.Sensor = sensor;
			formAdvanced.PingAmplitude = pingAmplitude;
			formAdvanced.DacGain = dacGain;

			// Values are copied back only on OK. Cancel keeps the previous amplitude and gain.
			if (formAdvanced.ShowDialog() == DialogResult.OK)
			{
				dacGain = formAdvanced.DacGain;
				pingAmplitude = formAdvanced.PingAmplitude;
			}
		}

		private void checkBoxEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableParameters();
		}

		/// <summary>
		/// The gain box is left out because it is always read-only.
		/// </summary>
		private void EnableParameters()
		{
			// The scrubbing box is included here even though it is added in the constructor
			// instead of the designer.
			bool enable = checkBoxEnable.Checked;
			comboBoxDirection.Enabled = enable;
			comboBoxFrequency.Enabled = enable;
			comboBoxDuration.Enabled = enable;
			comboBoxMaximum.Enabled = enable;
			comboBoxSensitivity.Enabled = enable;
			checkBoxStoreData.Enabled = enable;
			buttonAdvanced.Enabled = enable;
			textBoxFloatCCG.Enabled = enable;
			checkBoxScrubbing.Enabled = enable;
		}

		private void ComboDownwardVelocityParameters_Load(object sender, System.EventArgs e)
		{
			// The handler is attached here rather than in InitializeComponent, so filling the list
			// in the constructor does not run it.
			comboBoxMaximum.SelectedValueChanged += new System.EventHandler(this.comboBoxMaximum_SelectedValueChanged);
		}
		#endregion
	}
}
