/*
 * A Windows Forms user control that edits a set of velocity parameters through drop-down lists, a
 * Use Defaults check box and a read-only gain box, and exposes each setting as a typed property.
 * The constructor's order matters: resources load first because every list is filled from resource
 * strings, then units so the max-velocity choices can be scaled by the flow-velocity factor, then
 * the lists. Each property reads or writes the matching combo box's SelectedValue and falls back
 * to a fixed default when nothing is selected. Checking Use Defaults locks the lists and fills
 * them from a new Device5kVelocityClass.
 */
using System;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Summary description for FlowSharkVelocityParameters.
	/// </summary>
	public class FlowSharkVelocityParameters : BaseControl
	{
		private System.Windows.Forms.GroupBox groupBoxParameters;
		private System.Windows.Forms.CheckBox checkBoxUseDefaults;
		private System.Windows.Forms.Label labelSampleInterval;
		private System.Windows.Forms.ComboBox comboBoxSampleInterval;
		private System.Windows.Forms.Label labelSampleIntervalUnits;
		/// <summary>
		/// Read-only, two decimals, range 0 to 100 as set in InitializeComponent; only the Gain
		/// property changes it.
		/// </summary>
		private TextBoxFloat textBoxGain;
		private System.Windows.Forms.Label labelGain;
		private System.Windows.Forms.Label labelDirection;
		private System.Windows.Forms.ComboBox comboBoxDirection;
		private System.Windows.Forms.Label labelSensitivity;
		private System.Windows.Forms.ComboBox comboBoxSensitivity;
		private System.Windows.Forms.Label labelMaxVelocity;
		private System.Windows.Forms.ComboBox comboBoxMaxVelocity;
		/// <summary>
		/// Shown only while a non-zero max velocity is selected.
		/// </summary>
		private UnitsLabel unitsLabelMaxVel;
		/// <summary>
		/// Sits beside the Flow Type label and is filled from the strVelocityFlowType list;
		/// MinSignal reads and writes its value.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxMinSignal;
		private System.Windows.Forms.Label labelFlowType;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public FlowSharkVelocityParameters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
	
			// Must run before LoadComboBoxes, which reads every list definition through
			// mResourceManager.
			LoadResourceManager();
			// Besides applying units to the labels, this already builds the max-velocity list
			// once; LoadComboBoxes builds it again.
			LoadUnitsInformation();
			LoadComboBoxes();
		}

		#region Public Properties

		/// <summary>
		/// Use defaults
		/// </summary>
		public bool UseDefaults
		{
			get {return(checkBoxUseDefaults.Checked);}
			set {checkBoxUseDefaults.Checked = value;}
		}

		/// <summary>
		/// Maximum velocity
		/// </summary>
		public float MaxVelocity
		{
			get 
			{
				float maxVelocity = 0;
				if (comboBoxMaxVelocity.SelectedValue != null)
				{
					// The cast unboxes, so the stored value must be a boxed float; Auto is stored
					// as 0, so 0 means either Auto or no selection.
					maxVelocity = (float) comboBoxMaxVelocity.SelectedValue;
				}
				return(maxVelocity);
			}
			set
			{
				comboBoxMaxVelocity.SelectedValue = value;
				// The handler is called directly so the units label matches the new value; it
				// ignores its arguments, so null is passed.
				comboBoxMaxVelocity_SelectedValueChanged(null, null);
			}
		}

		/// <summary>
		/// Gain
		/// </summary>
		public float Gain
		{
			get {return(textBoxGain.Value);}
			set {textBoxGain.Value = value;}
		}

		/// <summary>
		/// Number of data samples
		/// </summary>
		public int NumDataSamples
		{
			get 
			{
				// Falls back to 16 when no item is selected; Sensitivity falls back to 8, and
				// Direction and MinSignal to 0.
				int numDataSamples = 16;
				if (comboBoxSampleInterval.SelectedValue != null)
				{
					numDataSamples = (int) comboBoxSampleInterval.SelectedValue;
				}
				return(numDataSamples);
			}
			set
			{
				comboBoxSampleInterval.SelectedValue = value;
			}
		}

		/// <summary>
		/// Sensitivity
		/// </summary>
		public int Sensitivity
		{
			get 
			{
				int sensitivity = 8;
				if (comboBoxSensitivity.SelectedValue != null)
				{
					sensitivity = (int) comboBoxSensitivity.SelectedValue;
				}
				return(sensitivity);
			}
			set
			{
				comboBoxSensitivity.SelectedValue = value;
			}
		}

		/// <summary>
		/// Direction velocity
		/// </summary>
		public int Direction
		{
			get 
			{
				int direction = 0;
				if (comboBoxDirection.SelectedValue != null)
				{
					direction = (int) comboBoxDirection.SelectedValue;
				}
				return(direction);
			}
			set
			{
				comboBoxDirection.SelectedValue = value;
			}
		}

		/// <summary>
		/// Minimum signal
		/// </summary>
		public int MinSignal
		{
			get 
			{
				int minSignal = 0;
				if (comboBoxMinSignal.SelectedValue != null)
				{
					minSignal = (int) comboBoxMinSignal.SelectedValue;
				}
				return(minSignal);
			}
			set
			{
				comboBoxMinSignal.SelectedValue = value;
			}
		}
		#endregion


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// components may be null, so it is checked before being disposed.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.comboBoxMinSignal = new System.Windows.Forms.ComboBox();
            this.labelFlowType = new System.Windows.Forms.Label();
            this.unitsLabelMaxVel = new UnitsLabel();
            this.comboBoxMaxVelocity = new System.Windows.Forms.ComboBox();
            this.labelMaxVelocity = new System.Windows.Forms.Label();
            this.comboBoxSensitivity = new System.Windows.Forms.ComboBox();
            this.comboBoxDirection = new System.Windows.Forms.ComboBox();
            this.labelDirection = new System.Windows.Forms.Label();
            this.textBoxGain = new TextBoxFloat();
            this.labelGain = new System.Windows.Forms.Label();
            this.labelSampleIntervalUnits = new System.Windows.Forms.Label();
            this.comboBoxSampleInterval = new System.Windows.Forms.ComboBox();
            this.labelSampleInterval = new System.Windows.Forms.Label();
            this.labelSensitivity = new System.Windows.Forms.Label();
            this.checkBoxUseDefaults = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.comboBoxMinSignal);
            this.groupBoxParameters.Controls.Add(this.labelFlowType);
            this.groupBoxParameters.Controls.Add(this.unitsLabelMaxVel);
            this.groupBoxParameters.Controls.Add(this.comboBoxMaxVelocity);
            this.groupBoxParameters.Controls.Add(this.labelMaxVelocity);
            this.groupBoxParameters.Controls.Add(this.comboBoxSensitivity);
            this.groupBoxParameters.Controls.Add(this.comboBoxDirection);
            this.groupBoxParameters.Controls.Add(this.labelDirection);
            this.groupBoxParameters.Controls.Add(this.textBoxGain);
            this.groupBoxParameters.Controls.Add(this.labelGain);
            this.groupBoxParameters.Controls.Add(this.labelSampleIntervalUnits);
            this.groupBoxParameters.Controls.Add(this.comboBoxSampleInterval);
            this.groupBoxParameters.Controls.Add(this.labelSampleInterval);
            this.groupBoxParameters.Controls.Add(this.labelSensitivity);
            this.groupBoxParameters.Controls.Add(this.checkBoxUseDefaults);
            this.groupBoxParameters.Location = new System.Drawing.Point(8, 0);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(272, 288);
            this.groupBoxParameters.TabIndex = 0;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // comboBoxMinSignal
            // 
            this.comboBoxMinSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinSignal.Location = new System.Drawing.Point(112, 184);
            this.comboBoxMinSignal.Name = "comboBoxMinSignal";
            this.comboBoxMinSignal.Size = new System.Drawing.Size(144, 21);
            this.comboBoxMinSignal.TabIndex = 5;
            // 
            // labelFlowType
            // 
            this.labelFlowType.Location = new System.Drawing.Point(8, 184);
            this.labelFlowType.Name = "labelFlowType";
            this.labelFlowType.Size = new System.Drawing.Size(96, 16);
            this.labelFlowType.TabIndex = 40;
            this.labelFlowType.Text = "Flow Type";
            // 
            // unitsLabelMaxVel
            // 
            this.unitsLabelMaxVel.Location = new System.Drawing.Point(192, 120);
            this.unitsLabelMaxVel.Name = "unitsLabelMaxVel";
            this.unitsLabelMaxVel.Size = new System.Drawing.Size(56, 24);
            this.unitsLabelMaxVel.TabIndex = 39;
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
            this.unitsLabelMaxVel.UnitsInformation = unitsInformation1;
            this.unitsLabelMaxVel.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.FlowVelocity;
            // 
            // comboBoxMaxVelocity
            // 
            this.comboBoxMaxVelocity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxVelocity.Location = new System.Drawing.Point(112, 120);
            this.comboBoxMaxVelocity.Name = "comboBoxMaxVelocity";
            this.comboBoxMaxVelocity.Size = new System.Drawing.Size(72, 21);
            this.comboBoxMaxVelocity.TabIndex = 3;
            // 
            // labelMaxVelocity
            // 
            this.labelMaxVelocity.Location = new System.Drawing.Point(8, 120);
            this.labelMaxVelocity.Name = "labelMaxVelocity";
            this.labelMaxVelocity.Size = new System.Drawing.Size(96, 16);
            this.labelMaxVelocity.TabIndex = 37;
            this.labelMaxVelocity.Text = "Max Velocity";
            // 
            // comboBoxSensitivity
            // 
            this.comboBoxSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSensitivity.Location = new System.Drawing.Point(112, 56);
            this.comboBoxSensitivity.Name = "comboBoxSensitivity";
            this.comboBoxSensitivity.Size = new System.Drawing.Size(144, 21);
            this.comboBoxSensitivity.TabIndex = 1;
            // 
            // comboBoxDirection
            // 
            this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDirection.Location = new System.Drawing.Point(112, 88);
            this.comboBoxDirection.Name = "comboBoxDirection";
            this.comboBoxDirection.Size = new System.Drawing.Size(144, 21);
            this.comboBoxDirection.TabIndex = 2;
            // 
            // labelDirection
            // 
            this.labelDirection.Location = new System.Drawing.Point(8, 88);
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
            this.textBoxGain.Location = new System.Drawing.Point(112, 216);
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
            this.labelGain.Location = new System.Drawing.Point(8, 216);
            this.labelGain.Name = "labelGain";
            this.labelGain.Size = new System.Drawing.Size(32, 16);
            this.labelGain.TabIndex = 30;
            this.labelGain.Text = "Gain";
            // 
            // labelSampleIntervalUnits
            // 
            this.labelSampleIntervalUnits.Location = new System.Drawing.Point(200, 160);
            this.labelSampleIntervalUnits.Name = "labelSampleIntervalUnits";
            this.labelSampleIntervalUnits.Size = new System.Drawing.Size(32, 16);
            this.labelSampleIntervalUnits.TabIndex = 16;
            this.labelSampleIntervalUnits.Text = "sec";
            // 
            // comboBoxSampleInterval
            // 
            this.comboBoxSampleInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSampleInterval.Location = new System.Drawing.Point(112, 152);
            this.comboBoxSampleInterval.Name = "comboBoxSampleInterval";
            this.comboBoxSampleInterval.Size = new System.Drawing.Size(72, 21);
            this.comboBoxSampleInterval.TabIndex = 4;
            // 
            // labelSampleInterval
            // 
            this.labelSampleInterval.Location = new System.Drawing.Point(8, 152);
            this.labelSampleInterval.Name = "labelSampleInterval";
            this.labelSampleInterval.Size = new System.Drawing.Size(96, 16);
            this.labelSampleInterval.TabIndex = 10;
            this.labelSampleInterval.Text = "Sample Duration";
            // 
            // labelSensitivity
            // 
            this.labelSensitivity.Location = new System.Drawing.Point(8, 56);
            this.labelSensitivity.Name = "labelSensitivity";
            this.labelSensitivity.Size = new System.Drawing.Size(88, 16);
            this.labelSensitivity.TabIndex = 3;
            this.labelSensitivity.Text = "Sensitivity";
            // 
            // checkBoxUseDefaults
            // 
            this.checkBoxUseDefaults.Location = new System.Drawing.Point(16, 24);
            this.checkBoxUseDefaults.Name = "checkBoxUseDefaults";
            this.checkBoxUseDefaults.Size = new System.Drawing.Size(88, 24);
            this.checkBoxUseDefaults.TabIndex = 0;
            this.checkBoxUseDefaults.Text = "Use Defaults";
            this.checkBoxUseDefaults.CheckedChanged += new System.EventHandler(this.checkBoxUseDefaults_CheckedChanged);
            // 
            // FlowSharkVelocityParameters
            // 
            this.Controls.Add(this.groupBoxParameters);
            this.Name = "FlowSharkVelocityParameters";
            this.Size = new System.Drawing.Size(288, 304);
            this.Load += new System.EventHandler(this.AccuYappVelocityParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region Private methods

		private void AccuYappVelocityParameters_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Loads the combo boxes with format items for the pair
		/// </summary>
		private void LoadComboBoxes()
		{
			ComboBoxHelper.LoadComboBoxPairs
				(comboBoxSampleInterval, 
				mResourceManager.GetString("strVelocityFftAccumulations"));
			// Each list starts at its first item so the getters have a selection to read.
			comboBoxSampleInterval.SelectedIndex = 0;

			ComboBoxHelper.LoadComboBoxPairs
				(comboBoxDirection,
				mResourceManager.GetString("strVelocityDirection"));
			comboBoxDirection.SelectedIndex = 0;

			ComboBoxHelper.LoadComboBoxPairs
				(comboBoxSensitivity,
				mResourceManager.GetString("strFlowSharkSensitivity"));
			comboBoxSensitivity.SelectedIndex = 0;

			ComboBoxHelper.LoadComboBoxPairs
				(comboBoxMinSignal,
				mResourceManager.GetString("strVelocityFlowType"));
			comboBoxMinSignal.SelectedIndex = 0;

			LoadMaxVelocity();
		}

		private void LoadMaxVelocity()
		{
			// The handler is detached while the list is cleared and rebound so it does not run
			// against a half-built list; it is reattached at the end.
			comboBoxMaxVelocity.SelectedValueChanged -= new System.EventHandler(this.comboBoxMaxVelocity_SelectedValueChanged);
			comboBoxMaxVelocity.DataSource = null;
			comboBoxMaxVelocity.Items.Clear();

			string items = "Auto|0";

			float factor = mUnitsInformation.GetFactor(Units.FlowVelocity);

			float value = 2;
			// Each step appends ";text|value": the text is the value scaled by the flow-velocity
			// factor while the stored value stays unscaled. With a factor of 1 and a dot decimal
			// separator the string ends as Auto|0;2|2;3|3;5|5;7.5|7.5;10|10;15|15;20|20;25|25.
			items = string.Format("{0};{1}|{2}", items, value * factor, value);
			value = 3;
			items = string.Format("{0};{1}|{2}", items, value * factor, value);
			value = 5;
			items = string.Format("{0};{1}|{2}", items, value * factor, value);
			value = 7.5f;
			items = string.Format("{0};{1}|{2}", items, value * factor, value);
			value = 10;
			items = string.Format("{0};{1}|{2}", items, value * factor, value);
			value = 15;
			items = string.Format("{0};{1}|{2}", items, value * factor, value);
			value = 20;
			items = string.Format("{0};{1}|{2}", items, value * factor, value);
			value = 25;
			items = string.Format("{0};{1}|{2}", items, value * factor, value);

			ComboBoxHelper.LoadComboBoxPairsFloatNew
				(comboBoxMaxVelocity, items);

			// Auto is selected and the label hidden by hand, because the handler is still detached
			// here.
			comboBoxMaxVelocity.SelectedIndex = 0;
			unitsLabelMaxVel.Visible = false;
			comboBoxMaxVelocity.SelectedValueChanged += new System.EventHandler(this.comboBoxMaxVelocity_SelectedValueChanged);
		}

		/// <summary>
		/// After the base call, gives mUnitsInformation to the units-aware children of the group
		/// box and rebuilds the max-velocity list so its text uses the current factor.
		/// </summary>
		protected override void LoadUnitsInformation()
		{
			base.LoadUnitsInformation();

			// loop through all control to apply the unit factors
			foreach (Control control in groupBoxParameters.Controls)
			{
				// Only direct children of the group box are visited, not controls nested deeper.
				if (control is UnitsItem)
				{
					((UnitsItem)control).UnitsInformation = mUnitsInformation;
				}
				else if (control is UnitsLabel)
				{
					((UnitsLabel)control).UnitsInformation = mUnitsInformation;
				}
			}

			LoadMaxVelocity();
		}

		private void checkBoxUseDefaults_CheckedChanged(object sender, System.EventArgs e)
		{
			bool useDefaults = checkBoxUseDefaults.Checked;
			// The lists are editable only while defaults are off; the gain box is read-only and is
			// left alone.
			comboBoxSensitivity.Enabled		= !useDefaults;
			comboBoxSampleInterval.Enabled	= !useDefaults;
			comboBoxDirection.Enabled		= !useDefaults;
			comboBoxMaxVelocity.Enabled		= !useDefaults;
			comboBoxMinSignal.Enabled		= !useDefaults;

			if (useDefaults)
			{
				// A fresh Device5kVelocityClass supplies the default values; setting the max
				// velocity raises SelectedValueChanged, which updates the units label.
				Device5kVelocity device = new Device5kVelocityClass();
				// Cast to int to match the integer values the getters unbox.
				comboBoxSensitivity.SelectedValue		= (int) device.Sensitivity;
				comboBoxSampleInterval.SelectedValue	= (int) device.NumDataSamples;
				comboBoxDirection.SelectedValue			= (int) device.Direction;
				comboBoxMaxVelocity.SelectedValue		= device.MaxVelocity;
				comboBoxMinSignal.SelectedValue			= (int) device.MinimumSignal;
			}
		}

		private void comboBoxMaxVelocity_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// SelectedValue is null when no item is selected; the label then keeps its current
			// visibility.
			if (comboBoxMaxVelocity.SelectedValue != null)
			{
				float selectedValue = (float) comboBoxMaxVelocity.SelectedValue;
				// Auto, stored as 0, hides the units label; any numeric limit shows it.
				unitsLabelMaxVel.Visible = selectedValue != 0;
			}
		}
		#endregion
	}
}
