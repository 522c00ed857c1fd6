using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Qstart
{
  /// <summary>
  /// This class creates a borderless form used for displaying a splash screen
  /// </summary>
	public partial class FormSplash : Form
  {
		/// <summary>
		/// Appearance comes entirely from the designer; there is no behaviour here.
		/// </summary>
		public FormSplash()
		{
			InitializeComponent();
		}
	}
}
