/*
 * Shows a fixed-size dialog that holds one PipeControl and draws the pipe when the form loads.
 * Load titles the window with the location name, then passes the height, depth and chord arrays,
 * factor, description and units title stored by the constructor to PipeControl.DrawPipe. Any
 * exception from drawing is shown in a message box and does not propagate out of Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	/// <summary>
	/// Summary description for FormPipe.
	/// </summary>
	public class FormPipe : System.Windows.Forms.Form
	{
		private GARVOVAN.Profile.Utilities.Controls.PipeControl pipeControl;

		private float[]	depths = null;
		private float[]	chords = null;
		private float	factor = 1.0f;
		private float	pipeHeight = 0;
		private string	description = null;
		private string	unitsTitle = null;
		private string	locationName = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only stores the arguments and draws nothing, so the array references are read when Load
		/// runs and a caller's later changes to them before Load are drawn.
		/// </summary>
		public FormPipe(string locName, float height, float[] d, float[] c, float f, string desc, string units)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			locationName = locName;
			pipeHeight = height;
			depths = d;
			chords = c;
			factor = f;
			description = desc;
			unitsTitle = units;
		}

		private void FormPipe_Load(object sender, System.EventArgs e)
		{
			this.Text = locationName;
			DrawPipe();
		}

		private void DrawPipe()
		{
			// A drawing failure leaves the dialog open with the control undrawn, showing only the
			// exception's message.
			try
			{
				pipeControl.DrawPipe(pipeHeight, depths, chords, factor, description, unitsTitle);
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pipeControl = new GARVOVAN.Profile.Utilities.Controls.PipeControl();
			this.SuspendLayout();
			// 
			// pipeControl
			// 
			this.pipeControl.Location = new System.Drawing.Point(15, 1);
			this.pipeControl.Name = "pipeControl";
			this.pipeControl.Size = new System.Drawing.Size(572, 572);
			this.pipeControl.TabIndex = 0;
			// 
			// FormPipe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(599, 585);
			this.Controls.Add(this.pipeControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormPipe";
			this.Text = "Pipe";
			this.Load += new System.EventHandler(this.FormPipe_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
