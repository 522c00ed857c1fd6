/*
 * Dialog for choosing firmware files. Each "..." button goes through BrowseFirmware, which fills
 * the matching text box from a file picker. After the dialog closes, the caller reads the chosen
 * paths back through DSPFirmware and CommFirmware. OK and Cancel carry fixed DialogResult values,
 * so a modal ShowDialog returns OK or Cancel without extra handlers. ShowComm can hide the second
 * firmware row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public class FormFirmware : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label labelDSP;
		private System.Windows.Forms.TextBox textBoxDSP;
		private System.Windows.Forms.Button buttonDSP;
		private System.Windows.Forms.Button buttonComm;
		private System.Windows.Forms.TextBox textBoxComm;
		private System.Windows.Forms.Label labelComm;
		private System.Windows.Forms.Label labelWarning;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonCancel;

		public FormFirmware()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Set after InitializeComponent because the designer gives this label placeholder
			// text.
			labelWarning.Text = "The following procedures should be followed when updating the monitor firmware:\r\n\r\n" +
				"1.  Collect monitor\r\n\r\n" +
				"2.  Download firmware\r\n\r\n" +
				"3.  Activate monitor";
		}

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
        /// Returns whatever the box holds, typed or browsed; the path is not checked here and may
        /// be empty.
        /// </summary>
        public string DSPFirmware
        {
            get { return textBoxDSP.Text; }
        }

        public string CommFirmware
        {
            get { return textBoxComm.Text; }
        }

        /// <summary>
        /// Write-only. False hides the label, text box and browse button together, while
        /// CommFirmware still returns the box text.
        /// </summary>
        public bool ShowComm
        {
            set
            {
                this.labelComm.Visible = value;
                this.textBoxComm.Visible = value;
                this.buttonComm.Visible = value;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDSP = new System.Windows.Forms.Label();
            this.textBoxDSP = new System.Windows.Forms.TextBox();
            this.buttonDSP = new System.Windows.Forms.Button();
            this.buttonComm = new System.Windows.Forms.Button();
            this.textBoxComm = new System.Windows.Forms.TextBox();
            this.labelComm = new System.Windows.Forms.Label();
            this.labelWarning = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDSP
            // 
            this.labelDSP.AutoSize = true;
            this.labelDSP.Location = new System.Drawing.Point(6, 19);
            this.labelDSP.Name = "labelDSP";
            this.labelDSP.Size = new System.Drawing.Size(74, 13);
            this.labelDSP.TabIndex = 0;
            this.labelDSP.Text = "DSP Firmware";
            // 
            // textBoxDSP
            // 
            this.textBoxDSP.Location = new System.Drawing.Point(105, 19);
            this.textBoxDSP.Name = "textBoxDSP";
            this.textBoxDSP.Size = new System.Drawing.Size(203, 20);
            this.textBoxDSP.TabIndex = 0;
            // 
            // buttonDSP
            // 
            this.buttonDSP.Location = new System.Drawing.Point(314, 16);
            this.buttonDSP.Name = "buttonDSP";
            this.buttonDSP.Size = new System.Drawing.Size(38, 23);
            this.buttonDSP.TabIndex = 1;
            this.buttonDSP.Text = "...";
            this.buttonDSP.UseVisualStyleBackColor = true;
            this.buttonDSP.Click += new System.EventHandler(this.buttonDSP_Click);
            // 
            // buttonComm
            // 
            this.buttonComm.Location = new System.Drawing.Point(314, 45);
            this.buttonComm.Name = "buttonComm";
            this.buttonComm.Size = new System.Drawing.Size(38, 23);
            this.buttonComm.TabIndex = 3;
            this.buttonComm.Text = "...";
            this.buttonComm.UseVisualStyleBackColor = true;
            this.buttonComm.Click += new System.EventHandler(this.buttonComm_Click);
            // 
            // textBoxComm
            // 
            this.textBoxComm.Location = new System.Drawing.Point(105, 45);
            this.textBoxComm.Name = "textBoxComm";
            this.textBoxComm.Size = new System.Drawing.Size(203, 20);
            this.textBoxComm.TabIndex = 2;
            // 
            // labelComm
            // 
            this.labelComm.AutoSize = true;
            this.labelComm.Location = new System.Drawing.Point(6, 45);
            this.labelComm.Name = "labelComm";
            this.labelComm.Size = new System.Drawing.Size(81, 13);
            this.labelComm.TabIndex = 3;
            this.labelComm.Text = "Comm Firmware";
            // 
            // labelWarning
            // 
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Location = new System.Drawing.Point(15, 80);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(337, 122);
            this.labelWarning.TabIndex = 6;
            this.labelWarning.Text = "label1";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(407, 17);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxDSP);
            this.groupBox1.Controls.Add(this.labelDSP);
            this.groupBox1.Controls.Add(this.labelWarning);
            this.groupBox1.Controls.Add(this.buttonDSP);
            this.groupBox1.Controls.Add(this.buttonComm);
            this.groupBox1.Controls.Add(this.labelComm);
            this.groupBox1.Controls.Add(this.textBoxComm);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(389, 219);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(407, 46);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 255);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormFirmware";
            this.Text = "Upgrade Firmware";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void buttonDSP_Click(object sender, System.EventArgs e)
        {
            BrowseFirmware(true);
        }

        private void buttonComm_Click(object sender, System.EventArgs e)
        {
            BrowseFirmware(false);
        }

        /// <summary>
        /// The flag picks which text box seeds and receives the path: true for the DSP row, false
        /// for the Comm row. The current text is preloaded so the picker opens on the previous
        /// choice.
        /// </summary>
        private void BrowseFirmware(bool dsp)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (dsp)
                ofd.FileName = this.textBoxDSP.Text;
            else
                ofd.FileName = this.textBoxComm.Text;

            ofd.Filter = "Firmware files (*.biw)|*.biw";

            // Cancelling or closing the picker leaves the text box unchanged.
            if (ofd.ShowDialog() != DialogResult.OK)
                return;

            if (dsp)
                this.textBoxDSP.Text = ofd.FileName;
            else
                this.textBoxComm.Text = ofd.FileName;
        }

	}
}
