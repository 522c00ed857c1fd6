using System.Globalization;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// A text box for a number with decimals. Text that is no number, or that falls outside
	/// Minimum..Maximum, is refused: the previous value is shown again and the error is shown
	/// through ErrorProvider when one is set.
	/// </summary>
	public class TextBoxFloat : System.Windows.Forms.TextBox
	{
		private float mValue;
		private int mDecimalDigits = 2;

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public float Value
		{
			get { return mValue; }
			set { mValue = value; this.Text = value.ToString("F" + mDecimalDigits, CultureInfo.CurrentCulture); }
		}

		/// <summary>
		/// Gets or sets the lowest value accepted.
		/// </summary>
		public float Minimum { get; set; } = float.MinValue;

		/// <summary>
		/// Gets or sets the highest value accepted.
		/// </summary>
		public float Maximum { get; set; } = float.MaxValue;

		/// <summary>
		/// Gets or sets the number of decimals shown.
		/// </summary>
		public int DecimalDigits
		{
			get { return mDecimalDigits; }
			set { mDecimalDigits = value; }
		}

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
			float value;
			bool valid = float.TryParse(this.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
				&& value >= Minimum && value <= Maximum;
			if (this.ErrorProvider != null)
			{
				this.ErrorProvider.SetError(this, valid ? string.Empty
					: string.Format("{0} must be a number from {1} to {2}.", Description, Minimum, Maximum).Trim());
			}
			this.Value = valid ? value : mValue;
			base.OnValidating(e);
		}
	}
}
