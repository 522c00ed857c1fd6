/*
 * Builds the sampler panel as labelled rows for sampling type, trigger, pulse length and samples
 * per wakeup. Changing the sampling type resets the trigger's units and enables or disables the
 * trigger. The constructor orders its steps: it loads unit information first, then fills the combo
 * box, then attaches the change handler and runs it once so the trigger matches the selection it
 * starts with. The two counts are clamped to 1..255 when set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Sampler panel: what triggers a sample (off, a depth, a flow rate or a flow total), the
	/// trigger value in the units of that choice, the pulse length in seconds and the samples
	/// taken per wakeup.
	/// </summary>
	public class SamplerParameters : BaseControl
	{
		private GroupBox groupBoxParameters = new GroupBox();
		private ComboBox comboBoxSampling = new ComboBox();
		private UnitsItem unitsItemTrigger = new UnitsItem();
		private NumericUpDown numericUpDownDelay = new NumericUpDown();
		private NumericUpDown numericUpDownSamples = new NumericUpDown();

		public SamplerParameters()
		{
			AddRow("Sampling Type", this.comboBoxSampling, 16);
			AddRow("Trigger", this.unitsItemTrigger, 48);
			AddRow("Pulse Length (sec)", this.numericUpDownDelay, 88);
			AddRow("Samples/Wakeup", this.numericUpDownSamples, 120);
			// Overrides the 144 by 21 size that AddRow gave, making the trigger 32 high; this is
			// why the next row starts 40 pixels lower instead of 32.
			this.unitsItemTrigger.Size = new Size(144, 32);
			this.unitsItemTrigger.Maximum = 1000000F;
			this.numericUpDownDelay.Minimum = 1;
			this.numericUpDownDelay.Maximum = 255;
			this.numericUpDownSamples.Minimum = 1;
			this.numericUpDownSamples.Maximum = 255;
			this.groupBoxParameters.Location = new Point(8, 0);
			this.groupBoxParameters.Size = new Size(336, 152);
			this.groupBoxParameters.Text = "Parameters";
			this.Controls.Add(this.groupBoxParameters);
			this.Name = "SamplerParameters";
			this.Size = new Size(352, 160);
			// Runs before the handler below, so the trigger already holds the unit information
			// when its UnitsType is first set.
			LoadUnitsInformation();
			// The values 0 to 3 double as indexes into the units array in the change handler.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxSampling, "Off,0;Depth,1;Flow Rate,2;Flow Total,3");
			this.comboBoxSampling.SelectedValueChanged += new EventHandler(this.comboBoxSampling_SelectedValueChanged);
			// Passes nulls because the handler uses neither argument.
			comboBoxSampling_SelectedValueChanged(null, null);
		}

		private void AddRow(string text, Control control, int top)
		{
			Label label = new Label();
			label.Location = new Point(8, top + 2);
			label.Size = new Size(112, 16);
			label.Text = text;
			if (control is ComboBox)
				((ComboBox)control).DropDownStyle = ComboBoxStyle.DropDownList;
			control.Location = new Point(128, top);
			control.Size = new Size(144, 21);
			this.groupBoxParameters.Controls.Add(label);
			this.groupBoxParameters.Controls.Add(control);
		}

		protected override void LoadUnitsInformation()
		{
			base.LoadUnitsInformation();
			// Hands the unit information filled by the base class to the trigger item, so it can
			// present values in the chosen units.
			unitsItemTrigger.UnitsInformation = mUnitsInformation;
		}

		/// <summary>
		/// The trigger is in depth, flow rate or flow total units as the sampling type says, and
		/// unused when sampling is off.
		/// </summary>
		private void comboBoxSampling_SelectedValueChanged(object sender, EventArgs e)
		{
			// Indexed by the sampling value: 1 Depth gives Meters, 2 Flow Rate gives
			// LitersPerSecond, 3 Flow Total gives Liters. 0 Off gives Percentage, and so does any
			// value out of range.
			Units[] units = { Units.Percentage, Units.Meters, Units.LitersPerSecond, Units.Liters };
			int sampling = Sampling;
			unitsItemTrigger.UnitsType = sampling >= 0 && sampling < units.Length ? units[sampling] : Units.Percentage;
			unitsItemTrigger.Enabled = sampling != 0;
		}

		public short Sampling
		{
			// The stored value is unboxed as an int and then narrowed to short; 0 is returned when
			// nothing is selected.
			get { return comboBoxSampling.SelectedValue != null ? (short)(int)comboBoxSampling.SelectedValue : (short)0; }
			set { comboBoxSampling.SelectedValue = (int)value; }
		}

		public float SamplingTrigger
		{
			get { return unitsItemTrigger.Value; }
			set { unitsItemTrigger.Value = value; }
		}

		public short SamplingDelay
		{
			get { return (short)numericUpDownDelay.Value; }
			// Clamped because NumericUpDown throws outside its range; for example 0 becomes 1 and
			// 300 becomes 255.
			set { numericUpDownDelay.Value = Math.Max(numericUpDownDelay.Minimum, Math.Min(numericUpDownDelay.Maximum, value)); }
		}

		public short SamplesPerWakeup
		{
			get { return (short)numericUpDownSamples.Value; }
			set { numericUpDownSamples.Value = Math.Max(numericUpDownSamples.Minimum, Math.Min(numericUpDownSamples.Maximum, value)); }
		}
	}
}
