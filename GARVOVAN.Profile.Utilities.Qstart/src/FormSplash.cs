/*
 * Shows a borderless, centered splash window whose only content is a stretched background image
 * from the form's resources; it has no control box, icon or taskbar entry.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Communications;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	/// <summary>
	/// FormSplash
	/// </summary>
	public class FormSplash : System.Windows.Forms.Form
	{
		#region Class Level Variables

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs FormSplash
		/// </summary>
		public FormSplash()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion



		#region Designer


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// The image is loaded through a ComponentResourceManager keyed to this type and stretched
		/// across the fixed 696 by 265 client area.
		/// </summary>
		private void InitializeComponent()
		{

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSplash));
			this.SuspendLayout();
			// 
			// FormSplash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(696, 265);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormSplash";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}

		
		#endregion
	}
}
