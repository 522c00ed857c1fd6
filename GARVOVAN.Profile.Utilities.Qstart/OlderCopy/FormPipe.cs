/*
 * Dialog that displays a pipe cross-section through a PipeControl. The constructor stores the
 * height, matching depth and chord arrays, scale factor, description and units title, and on Load
 * the form takes the location name as its title and passes all of them to the control in one
 * DrawPipe call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class FormPipe : Form
    {
        private float[] depths;
        private float[] chords;
        private float pipeHeight;
        /// <summary>
        /// Replaced by the constructor argument, so the 1.0 default never reaches DrawPipe.
        /// </summary>
        private float factor = 1.0f;
        private string description;
        private string unitsTitle;
        private string locationName;
        private System.ComponentModel.IContainer components;
        private GARVOVAN.Profile.Utilities.Controls.PipeControl pipeControl;

        public FormPipe(string locName, float height, float[] d, float[] c, float f, string desc, string units)
        {
            InitializeComponent();
            locationName = locName;
            pipeHeight = height;
            // Arrays are reference types, so the form keeps the caller's arrays rather than
            // copies.
            depths = d;
            chords = c;
            factor = f;
            description = desc;
            unitsTitle = units;
        }

        private void FormPipe_Load(object sender, EventArgs e)
        {
            this.Text = locationName;
            DrawPipe();
        }

        /// <summary>
        /// Draw lines and area for the pipe
        /// </summary>
        private void DrawPipe()
        {
            try
            {
                // Errors raised while drawing are shown in a message box instead of propagating,
                // so the form still opens.
                pipeControl.DrawPipe(pipeHeight, depths, chords, factor, description, unitsTitle);
            } 
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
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
