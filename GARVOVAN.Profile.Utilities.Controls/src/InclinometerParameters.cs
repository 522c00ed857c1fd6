/*
 * Lays out the inclinometer panel: a store-data check box and a threshold box followed by a
 * "degrees" label, all inside one group box. Both properties pass straight through to their
 * controls. The threshold is checked only when the user leaves its box, and an entry that is
 * refused is reported through the panel's errorProvider.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Inclinometer panel: whether the tilt reading is stored, and the tilt threshold in degrees
	/// (kept as entered, with no unit conversion).
	/// </summary>
	public class InclinometerParameters : BaseControl
	{
		private GroupBox groupBoxParameters = new GroupBox();
		private CheckBox checkBoxStoreData = new CheckBox();
		private Label labelThreshold = new Label();
		private TextBoxFloat textBoxThreshold = new TextBoxFloat();
		private Label labelDegrees = new Label();

		public InclinometerParameters()
		{
			this.checkBoxStoreData.CheckAlign = ContentAlignment.MiddleRight;
			this.checkBoxStoreData.Location = new Point(8, 16);
			this.checkBoxStoreData.Size = new Size(136, 24);
			this.checkBoxStoreData.Text = "Store Data";
			this.labelThreshold.Location = new Point(8, 52);
			this.labelThreshold.Size = new Size(112, 16);
			this.labelThreshold.Text = "Threshold";
			this.textBoxThreshold.Location = new Point(128, 50);
			this.textBoxThreshold.Size = new Size(56, 20);
			// Entries outside 0 to 90 are refused on validation, and the last accepted value is
			// shown again.
			this.textBoxThreshold.Minimum = 0F;
			this.textBoxThreshold.Maximum = 90F;
			this.textBoxThreshold.Description = "Threshold";
			// With Description set above, a refusal shows "Threshold must be a number from 0 to
			// 90." beside the box.
			this.textBoxThreshold.ErrorProvider = this.errorProvider;
			this.labelDegrees.Location = new Point(192, 52);
			this.labelDegrees.Size = new Size(56, 16);
			this.labelDegrees.Text = "degrees";
			this.groupBoxParameters.Controls.AddRange(new Control[] { this.checkBoxStoreData, this.labelThreshold, this.textBoxThreshold, this.labelDegrees });
			this.groupBoxParameters.Location = new Point(8, 0);
			this.groupBoxParameters.Size = new Size(336, 88);
			this.groupBoxParameters.Text = "Parameters";
			this.Controls.Add(this.groupBoxParameters);
			this.Name = "InclinometerParameters";
			this.Size = new Size(352, 96);
		}

		public bool StoreData
		{
			get { return checkBoxStoreData.Checked; }
			set { checkBoxStoreData.Checked = value; }
		}

		public float Threshold
		{
			get { return textBoxThreshold.Value; }
			// The setter applies no range check and shows the value with two decimals, for example
			// 12.5 as "12.50"; the limits apply only when typed text is validated.
			set { textBoxThreshold.Value = value; }
		}
	}
}
