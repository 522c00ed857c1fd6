using System.Globalization;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// A text box for a whole number. Text that is no whole number, or that falls outside
	/// Minimum..Maximum, is refused: the previous value is shown again and the error is shown
	/// through ErrorProvider when one is set.
	/// </summary>
	public class TextBoxInt32 : System.Windows.Forms.TextBox
	{
		private int mValue;

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public int Value
		{
			get { return mValue; }
			set { mValue = value; this.Text = value.ToString(CultureInfo.CurrentCulture); }
		}

		/// <summary>
		/// Gets or sets the lowest value accepted.
		/// </summary>
		public int Minimum { get; set; } = int.MinValue;

		/// <summary>
		/// Gets or sets the highest value accepted.
		/// </summary>
		public int Maximum { get; set; } = int.MaxValue;

		/// <summary>
		/// Gets or sets the name of the value used in the error text.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the error provider that shows a refused entry.
		/// </summary>
		public ErrorProvider ErrorProvider { get; set; }

		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			int value;
			bool valid = int.TryParse(this.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value)
				&& value >= Minimum && value <= Maximum;
			if (this.ErrorProvider != null)
			{
				this.ErrorProvider.SetError(this, valid ? string.Empty
					: string.Format("{0} must be a whole number from {1} to {2}.", Description, Minimum, Maximum).Trim());
			}
			this.Value = valid ? value : mValue;
			base.OnValidating(e);
		}
	}
}
