using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// A label that shows the title of UnitsType from UnitsInformation.
	/// </summary>
	public class UnitsLabel : System.Windows.Forms.Label
	{
		private UnitsInformation mUnitsInformation;
		private Units mUnitsType;

		/// <summary>
		/// Gets or sets the units information that gives the title.
		/// </summary>
		public UnitsInformation UnitsInformation
		{
			get { return mUnitsInformation; }
			set { mUnitsInformation = value; ShowTitle(); }
		}

		/// <summary>
		/// Gets or sets the kind of units whose title is shown.
		/// </summary>
		public Units UnitsType
		{
			get { return mUnitsType; }
			set { mUnitsType = value; ShowTitle(); }
		}

		private void ShowTitle()
		{
			this.Text = mUnitsInformation != null ? mUnitsInformation.GetTitle(mUnitsType) : string.Empty;
		}
	}
}
