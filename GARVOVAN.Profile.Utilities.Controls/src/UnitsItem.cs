using System;
using System.Globalization;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// A value entry that shows a stored value in display units, with the units title beside it.
	/// Value, Minimum and Maximum are in stored units; the text box shows Value converted by
	/// UnitsInformation.ApplyFactor for UnitsType, and an edit is converted back with RemoveFactor.
	/// An edit that is no number, or that falls outside Minimum..Maximum, is refused and the
	/// previous value shown again.
	/// </summary>
	public class UnitsItem : System.Windows.Forms.UserControl
	{
		private TextBox textBox = new TextBox();
		private Label label = new Label();
		private UnitsInformation mUnitsInformation;
		private Units mUnitsType;
		private float mValue;
		private int mDecimalDigits = 2;
		private bool mConvertUnits = true;
		private bool mConvertZero = true;

		/// <summary>
		/// Initializes a new instance of the UnitsItem.
		/// </summary>
		public UnitsItem()
		{
			this.label.Dock = DockStyle.Right;
			this.label.Width = 40;
			this.label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.textBox.Dock = DockStyle.Fill;
			this.textBox.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.label);
			this.Height = 32;
			this.ShowValue();
		}

		#region Properties
		/// <summary>
		/// Gets or sets the units information that converts and titles the value.
		/// </summary>
		public UnitsInformation UnitsInformation
		{
			get { return mUnitsInformation; }
			set { mUnitsInformation = value; ShowValue(); }
		}

		/// <summary>
		/// Gets or sets the kind of units the value is in.
		/// </summary>
		public Units UnitsType
		{
			get { return mUnitsType; }
			set { mUnitsType = value; ShowValue(); }
		}

		/// <summary>
		/// Gets or sets the value in stored units.
		/// </summary>
		public float Value
		{
			get { return mValue; }
			set { mValue = value; ShowValue(); }
		}

		/// <summary>
		/// Gets or sets the lowest stored value accepted.
		/// </summary>
		public float Minimum { get; set; }

		/// <summary>
		/// Gets or sets the highest stored value accepted.
		/// </summary>
		public float Maximum { get; set; } = float.MaxValue;

		/// <summary>
		/// Gets or sets the number of decimals shown.
		/// </summary>
		public int DecimalDigits
		{
			get { return mDecimalDigits; }
			set { mDecimalDigits = value; ShowValue(); }
		}

		/// <summary>
		/// Gets or sets whether DecimalDigits is fixed by the designer.
		/// </summary>
		public bool LockDecimalDigits { get; set; }

		/// <summary>
		/// Gets or sets whether the value is converted to display units; otherwise it is shown as stored.
		/// </summary>
		public bool ConvertUnits
		{
			get { return mConvertUnits; }
			set { mConvertUnits = value; ShowValue(); }
		}

		/// <summary>
		/// Gets or sets whether a zero is converted too; otherwise zero is shown, and kept, as zero.
		/// </summary>
		public bool ConvertZero
		{
			get { return mConvertZero; }
			set { mConvertZero = value; ShowValue(); }
		}

		/// <summary>
		/// Gets or sets whether the value can be edited.
		/// </summary>
		public bool ReadOnly
		{
			get { return textBox.ReadOnly; }
			set { textBox.ReadOnly = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// A units table without an entry for UnitsType (the designers' tables hold 42) leaves
		/// the value as stored.
		/// </summary>
		private bool Converts(float value)
		{
			return mConvertUnits && mUnitsInformation != null && mUnitsInformation.Factors != null
				&& (int)mUnitsType < mUnitsInformation.Factors.Length && (mConvertZero || value != 0f);
		}

		private void ShowValue()
		{
			float shown = Converts(mValue) ? mUnitsInformation.ApplyFactor(mValue, mUnitsType) : mValue;
			textBox.Text = shown.ToString("F" + Math.Max(0, mDecimalDigits), CultureInfo.CurrentCulture);
			label.Text = mUnitsInformation != null ? mUnitsInformation.GetTitle(mUnitsType) : string.Empty;
		}

		private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			float shown;
			if (float.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out shown))
			{
				float stored = Converts(shown) ? mUnitsInformation.RemoveFactor(shown, mUnitsType) : shown;
				if (stored >= Minimum && stored <= Maximum)
				{
					mValue = stored;
				}
			}
			ShowValue();
		}
		#endregion
	}
}
