/*
 * Builds its layout in code, then loads resources, units and list contents in that order, because
 * each step uses what the step before created. Values live in the controls and are read back
 * through typed properties, and the getters fall back to fixed defaults when a list has no
 * selection. The Maximum Velocity list is rebuilt from the current velocity factor whenever units
 * load, and its units label is hidden for Auto. Flow type changes go out through flowTypeChanged,
 * and FlowTypeChanged brings them in from outside.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Velocity page of the peak and surface combo sensors: enable, transmit frequency,
	/// sensitivity, direction, flow type, maximum velocity, scrubbing, gain and cross check gain.
	/// The flow type is shared with the ultrasonic page through flowTypeChanged and
	/// FlowTypeChanged.
	/// </summary>
	public class ComboVelocityParameters : BaseControl
	{
		private int pingAmplitude;
		private int dacGain;
		/// <summary>
		/// This default is what the Advanced dialog receives if Sensor is never set, and Sensor is
		/// write-only.
		/// </summary>
		private ComboSensor sensor = ComboSensor.Combo;
		private GroupBox groupBoxParameters;
		private CheckBox checkBoxEnable;
		private Label labelFrequency;
		private ComboBox comboBoxFrequency;
		private Label labelSensitivity;
		private ComboBox comboBoxSensitivity;
		private Label labelDirection;
		private ComboBox comboBoxDirection;
		private Label labelFlowType;
		private ComboBox comboBoxFlowType;
		private Label labelMaximum;
		private ComboBox comboBoxMaximum;
		private UnitsLabel unitsLabelMaximum;
		private CheckBox checkBoxScrubbing;
		private Label labelGain;
		private TextBoxFloat textBoxGain;
		private Label labelCCGain;
		private TextBoxFloat textBoxFloatCCG;
		private CheckBox checkBoxStoreData;
		private Button buttonAdvanced;

		/// <summary>
		/// Event generated when the flow type changes
		/// </summary>
		public event ParameterChanged flowTypeChanged;

		public ComboVelocityParameters()
		{
			InitializeComponent();
			// Order matters here. LoadComboBoxes reads mResourceManager, and LoadUnitsInformation
			// fills unitsLabelMaximum and the Maximum list, both created by InitializeComponent.
			LoadResourceManager();
			LoadUnitsInformation();
			LoadComboBoxes();
		}

		#region Parameters

		public bool StoreData
		{
			get { return checkBoxStoreData.Checked; }
			set { checkBoxStoreData.Checked = value; }
		}

		public bool Enable
		{
			get { return checkBoxEnable.Checked; }
			set
			{
				checkBoxEnable.Checked = value;
				// CheckedChanged does not fire for an unchanged value, so the dependent controls
				// are updated here as well.
				EnableParameters();
			}
		}

		public bool EnableScrubbing
		{
			get { return checkBoxScrubbing.Checked; }
			set { checkBoxScrubbing.Checked = value; }
		}

		public float Frequency
		{
			// Casting from object unboxes, so the selected value must be a boxed float, or
			// InvalidCastException is thrown. With no selection the result is 0.
			get { return comboBoxFrequency.SelectedValue != null ? (float)comboBoxFrequency.SelectedValue : 0f; }
			set { comboBoxFrequency.SelectedValue = value; }
		}

		public int Sensitivity
		{
			// With no selection this returns 10, not 0 like the other lists.
			get { return comboBoxSensitivity.SelectedValue != null ? (int)comboBoxSensitivity.SelectedValue : 10; }
			set { comboBoxSensitivity.SelectedValue = value; }
		}

		public int Direction
		{
			get { return comboBoxDirection.SelectedValue != null ? (int)comboBoxDirection.SelectedValue : 0; }
			set { comboBoxDirection.SelectedValue = value; }
		}

		public int FlowType
		{
			get { return comboBoxFlowType.SelectedValue != null ? (int)comboBoxFlowType.SelectedValue : 0; }
			set { comboBoxFlowType.SelectedValue = value; }
		}

		/// <summary>
		/// The stored maximum; 0 is Auto.
		/// </summary>
		public float MaximumVelocity
		{
			// A result of 0 means either Auto or no selection, and the two can't be told apart
			// here.
			get { return comboBoxMaximum.SelectedValue != null ? (float)comboBoxMaximum.SelectedValue : 0f; }
			set
			{
				comboBoxMaximum.SelectedValue = value;
				// Called directly because assigning the value that is already selected raises no
				// SelectedValueChanged, yet the units label must still match. For example,
				// MaximumVelocity = 0 hides it.
				comboBoxMaximum_SelectedValueChanged(null, null);
			}
		}

		public float Gain
		{
			get { return textBoxGain.Value; }
			set { textBoxGain.Value = value; }
		}

		public float CrossCheckGain
		{
			get { return textBoxFloatCCG.Value; }
			set { textBoxFloatCCG.Value = value; }
		}

		/// <summary>
		/// This value and PingAmplitude are held only in fields; the Advanced dialog edits them.
		/// </summary>
		public int DacGain
		{
			get { return dacGain; }
			set { dacGain = value; }
		}

		public int PingAmplitude
		{
			get { return pingAmplitude; }
			set { pingAmplitude = value; }
		}

		public ComboSensor Sensor
		{
			set { sensor = value; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// Rows sit 32 pixels apart starting at y = 56. The Maximum box is narrowed to 96, so
		/// starting at x = 128 it ends at 224 and leaves room for the units label at 232. The gain
		/// box is read-only and out of the tab order, while cross check gain starts at 1.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxParameters = new GroupBox();
			this.checkBoxEnable = new CheckBox();
			this.labelFrequency = new Label();
			this.comboBoxFrequency = new ComboBox();
			this.labelSensitivity = new Label();
			this.comboBoxSensitivity = new ComboBox();
			this.labelDirection = new Label();
			this.comboBoxDirection = new ComboBox();
			this.labelFlowType = new Label();
			this.comboBoxFlowType = new ComboBox();
			this.labelMaximum = new Label();
			this.comboBoxMaximum = new ComboBox();
			this.unitsLabelMaximum = new UnitsLabel();
			this.checkBoxScrubbing = new CheckBox();
			this.labelGain = new Label();
			this.textBoxGain = new TextBoxFloat();
			this.labelCCGain = new Label();
			this.textBoxFloatCCG = new TextBoxFloat();
			this.checkBoxStoreData = new CheckBox();
			this.buttonAdvanced = new Button();
			this.groupBoxParameters.SuspendLayout();
			this.SuspendLayout();

			this.checkBoxEnable.CheckAlign = ContentAlignment.MiddleRight;
			this.checkBoxEnable.Location = new Point(8, 16);
			this.checkBoxEnable.Size = new Size(136, 24);
			this.checkBoxEnable.Text = "Enable";
			this.checkBoxEnable.CheckedChanged += new EventHandler(this.checkBoxEnable_CheckedChanged);
			AddRow(this.labelFrequency, "Transmit Frequency", this.comboBoxFrequency, 56);
			AddRow(this.labelSensitivity, "Sensitivity", this.comboBoxSensitivity, 88);
			AddRow(this.labelDirection, "Velocity Direction", this.comboBoxDirection, 120);
			AddRow(this.labelFlowType, "Flow Type", this.comboBoxFlowType, 152);
			AddRow(this.labelMaximum, "Maximum Velocity", this.comboBoxMaximum, 184);
			this.comboBoxMaximum.Width = 96;
			this.unitsLabelMaximum.Location = new Point(232, 184);
			this.unitsLabelMaximum.Size = new Size(48, 24);
			this.unitsLabelMaximum.UnitsType = Units.Velocity;
			this.checkBoxScrubbing.CheckAlign = ContentAlignment.MiddleRight;
			this.checkBoxScrubbing.Location = new Point(8, 216);
			this.checkBoxScrubbing.Size = new Size(136, 24);
			this.checkBoxScrubbing.Text = "Enable Scrubbing";
			this.labelGain.Location = new Point(8, 256);
			this.labelGain.Size = new Size(32, 16);
			this.labelGain.Text = "Gain";
			this.textBoxGain.Location = new Point(56, 256);
			this.textBoxGain.Size = new Size(56, 20);
			this.textBoxGain.Maximum = 100F;
			this.textBoxGain.Minimum = 0F;
			this.textBoxGain.ReadOnly = true;
			this.textBoxGain.TabStop = false;
			this.textBoxGain.Value = 0F;
			this.labelCCGain.Location = new Point(136, 256);
			this.labelCCGain.Size = new Size(104, 16);
			this.labelCCGain.Text = "Cross Check Gain";
			this.textBoxFloatCCG.Location = new Point(248, 256);
			this.textBoxFloatCCG.Size = new Size(56, 20);
			this.textBoxFloatCCG.Maximum = 100F;
			this.textBoxFloatCCG.Minimum = 0F;
			this.textBoxFloatCCG.Value = 1F;
			this.checkBoxStoreData.CheckAlign = ContentAlignment.MiddleRight;
			this.checkBoxStoreData.Location = new Point(8, 296);
			this.checkBoxStoreData.Size = new Size(136, 24);
			this.checkBoxStoreData.Text = "Store Data";
			this.buttonAdvanced.Location = new Point(240, 296);
			this.buttonAdvanced.Size = new Size(72, 24);
			this.buttonAdvanced.Text = "Advanced";
			this.buttonAdvanced.Click += new EventHandler(this.buttonAdvanced_Click);
			this.groupBoxParameters.Controls.AddRange(new Control[] { this.checkBoxEnable, this.unitsLabelMaximum,
				this.checkBoxScrubbing, this.labelGain, this.textBoxGain, this.labelCCGain, this.textBoxFloatCCG,
				this.checkBoxStoreData, this.buttonAdvanced });
			this.groupBoxParameters.Location = new Point(8, 0);
			this.groupBoxParameters.Size = new Size(336, 328);
			this.groupBoxParameters.Text = "Parameters";

			this.Controls.Add(this.groupBoxParameters);
			this.Name = "ComboVelocityParameters";
			this.Size = new Size(352, 336);
			this.groupBoxParameters.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Puts the label at x = 8 and the list at x = 128 on the same row, both inside the group
		/// box. DropDownList limits the user to the loaded entries.
		/// </summary>
		private void AddRow(Label label, string text, ComboBox comboBox, int top)
		{
			label.Location = new Point(8, top);
			label.Size = new Size(112, 16);
			label.Text = text;
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Location = new Point(128, top);
			comboBox.Size = new Size(144, 21);
			this.groupBoxParameters.Controls.Add(label);
			this.groupBoxParameters.Controls.Add(comboBox);
		}

		private void LoadComboBoxes()
		{
			// Frequency uses the float loader, matching the float cast in its getter. The other
			// three lists use the loader whose values their getters cast to int.
			ComboBoxHelper.LoadComboBoxPairsFloatNew(comboBoxFrequency, mResourceManager.GetString("strVelocityFrequency"));
			ComboBoxHelper.LoadComboBoxPairs(comboBoxSensitivity, mResourceManager.GetString("strTritonSensitivity"));
			ComboBoxHelper.LoadComboBoxPairs(comboBoxDirection, mResourceManager.GetString("strVelocityDirection"));
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFlowType, mResourceManager.GetString("strVelocityFlowType"));
			// Attached after the list is filled, so loading it raises no flowTypeChanged.
			comboBoxFlowType.SelectedValueChanged += new EventHandler(this.comboBoxFlowType_SelectedValueChanged);
		}

		protected override void LoadUnitsInformation()
		{
			base.LoadUnitsInformation();
			unitsLabelMaximum.UnitsInformation = mUnitsInformation;
			LoadMaximum();
		}

		/// <summary>
		/// The entries keep the stored velocity as value and show it in display units; "Auto" is 0.
		/// </summary>
		private void LoadMaximum()
		{
			// Detached while the list is rebuilt and reattached at the end, so loading changes no
			// visibility, and repeated calls keep a single subscription.
			comboBoxMaximum.SelectedValueChanged -= new EventHandler(this.comboBoxMaximum_SelectedValueChanged);
			// DataSource is cleared before Items.Clear, because WinForms does not allow Items to
			// change while a data source is bound. The previous selection is not restored by this
			// method.
			comboBoxMaximum.DataSource = null;
			comboBoxMaximum.Items.Clear();
			float factor = mUnitsInformation.GetFactor(Units.Velocity);
			string pairs = "Auto|0";
			foreach (float value in new float[] { 2f, 3f, 4f, 5f, 6f, 7.5f, 10f, 12f, 15f, 30f })
			{
				// Each entry is display|stored, where display = stored × factor. With a factor of
				// 2, the string starts Auto|0;4|2;6|3, and the 7.5 entry becomes 15|7.5.
				pairs = string.Format("{0};{1}|{2}", pairs, value * factor, value);
			}
			ComboBoxHelper.LoadComboBoxPairsFloatNew(comboBoxMaximum, pairs);
			// Hidden while the handler is detached. It shows again only when a non-zero entry is
			// selected.
			unitsLabelMaximum.Visible = false;
			comboBoxMaximum.SelectedValueChanged += new EventHandler(this.comboBoxMaximum_SelectedValueChanged);
		}

		private void comboBoxMaximum_SelectedValueChanged(object sender, EventArgs e)
		{
			// With no selection, the label keeps its current visibility.
			if (comboBoxMaximum.SelectedValue != null)
			{
				unitsLabelMaximum.Visible = (float)comboBoxMaximum.SelectedValue != 0f;
			}
		}

		private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
		{
			EnableParameters();
		}

		/// <summary>
		/// The gain box is left out because it is always read-only.
		/// </summary>
		private void EnableParameters()
		{
			// unitsLabelMaximum is not included; its visibility follows only the selected maximum.
			bool enable = checkBoxEnable.Checked;
			comboBoxFrequency.Enabled = enable;
			comboBoxSensitivity.Enabled = enable;
			comboBoxDirection.Enabled = enable;
			comboBoxFlowType.Enabled = enable;
			comboBoxMaximum.Enabled = enable;
			checkBoxScrubbing.Enabled = enable;
			textBoxFloatCCG.Enabled = enable;
			checkBoxStoreData.Enabled = enable;
			buttonAdvanced.Enabled = enable;
		}

		private void buttonAdvanced_Click(object sender, EventArgs e)
		{
			// The dialog starts from the current field values and the sensor type set through
			// Sensor.
			FormComboAdvancedParameters formAdvanced = new FormComboAdvancedParameters();
			formAdvanced.Sensor = sensor;
			formAdvanced.PingAmplitude = pingAmplitude;
			formAdvanced.DacGain = dacGain;
			// Values are copied back only on OK.
			if (formAdvanced.ShowDialog() == DialogResult.OK)
			{
				dacGain = formAdvanced.DacGain;
				pingAmplitude = formAdvanced.PingAmplitude;
			}
		}

		/// <summary>
		/// Sets the flow type from another page; this raises flowTypeChanged in turn, which stops
		/// once the value is unchanged.
		/// </summary>
		public void FlowTypeChanged(int value)
		{
			FlowType = value;
		}

		private void comboBoxFlowType_SelectedValueChanged(object sender, EventArgs e)
		{
			// With no subscribers, nothing is sent. With no selection, the event carries
			// FlowType's fallback value of 0.
			if (flowTypeChanged != null)
			{
				flowTypeChanged(FlowType);
			}
		}
		#endregion
	}
}
