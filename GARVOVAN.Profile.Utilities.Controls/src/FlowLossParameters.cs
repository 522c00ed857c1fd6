/*
 * Builds the flow loss panel as a fixed-layout group box of labelled rows, one each for loss type,
 * sensitivity and percent loss, with a check box below them, and exposes each control as a
 * property. The two combo boxes are filled with name and value pairs taken from the FlowLossType
 * and FlowLossSensitivity enum numbers, so their properties read and write those integers. Percent
 * is clamped to the control's range when it is set.
 */
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Flow loss panel: the loss type and sensitivity (their values are those of the FlowLossType
	/// and FlowLossSensitivity enums), the percent loss that raises the alarm, and whether the
	/// learnt flow pattern is cleared.
	/// </summary>
	public class FlowLossParameters : BaseControl
	{
		private GroupBox groupBoxParameters = new GroupBox();
		private ComboBox comboBoxFlowLossType = new ComboBox();
		private ComboBox comboBoxSensitivity = new ComboBox();
		private NumericUpDown numericUpDownPercent = new NumericUpDown();
		private CheckBox checkBoxClearPatternHistory = new CheckBox();

		public FlowLossParameters()
		{
			// Rows are 32 pixels apart starting at 16, and the check box at 112 continues that
			// spacing inside the 144-pixel group box.
			AddRow("Type", this.comboBoxFlowLossType, 16);
			AddRow("Sensitivity", this.comboBoxSensitivity, 48);
			AddRow("Percent Loss", this.numericUpDownPercent, 80);
			// The percent loss is held between 5 and 95, as on the MLI flow loss alarm.
			this.numericUpDownPercent.Minimum = 5;
			this.numericUpDownPercent.Maximum = 95;
			this.checkBoxClearPatternHistory.CheckAlign = ContentAlignment.MiddleRight;
			this.checkBoxClearPatternHistory.Location = new Point(8, 112);
			this.checkBoxClearPatternHistory.Size = new Size(200, 24);
			this.checkBoxClearPatternHistory.Text = "Clear Pattern History";
			this.groupBoxParameters.Controls.Add(this.checkBoxClearPatternHistory);
			this.groupBoxParameters.Location = new Point(8, 0);
			this.groupBoxParameters.Size = new Size(336, 144);
			this.groupBoxParameters.Text = "Parameters";
			this.Controls.Add(this.groupBoxParameters);
			this.Name = "FlowLossParameters";
			this.Size = new Size(352, 152);
			// The format string produces "Flow,n;Depth,n;Average,n" from the enum casts, so the
			// stored values follow whatever numbers the enums give.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFlowLossType, string.Format("Flow,{0};Depth,{1};Average,{2}", (int)Core.FlowLossType.Flow, (int)Core.FlowLossType.Depth, (int)Core.FlowLossType.Average));
			ComboBoxHelper.LoadComboBoxPairs(comboBoxSensitivity, string.Format("Low,{0};Medium,{1};High,{2}", (int)FlowLossSensitivity.Low, (int)FlowLossSensitivity.Medium, (int)FlowLossSensitivity.High));
		}

		/// <summary>
		/// Puts the label at x 8, two pixels lower than the control so the text lines up, and the
		/// control at x 128. It makes combo boxes DropDownList so only listed items can be chosen.
		/// It sizes every control 144 by 21, which a caller can change afterwards.
		/// </summary>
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

		public int FlowLossType
		{
			// Returns 0 when no item is selected; otherwise it unboxes, so SelectedValue must hold
			// an int, as the pairs loaded in the constructor give.
			get { return comboBoxFlowLossType.SelectedValue != null ? (int)comboBoxFlowLossType.SelectedValue : 0; }
			set { comboBoxFlowLossType.SelectedValue = value; }
		}

		public int Sensitivity
		{
			get { return comboBoxSensitivity.SelectedValue != null ? (int)comboBoxSensitivity.SelectedValue : 0; }
			set { comboBoxSensitivity.SelectedValue = value; }
		}

		public int Percent
		{
			get { return (int)numericUpDownPercent.Value; }
			// Clamps before assigning, because NumericUpDown throws on a value outside
			// Minimum..Maximum; for example 120 becomes 95 and 2 becomes 5.
			set { numericUpDownPercent.Value = System.Math.Max(numericUpDownPercent.Minimum, System.Math.Min(numericUpDownPercent.Maximum, value)); }
		}

		public bool ClearPatternHistory
		{
			get { return checkBoxClearPatternHistory.Checked; }
			set { checkBoxClearPatternHistory.Checked = value; }
		}
	}
}
