namespace GARVOVAN.Profile.Utilities.Qstart
{
	partial class FormTimer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.groupBoxProgress = new System.Windows.Forms.GroupBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(6, 19);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(359, 23);
			this.progressBar.TabIndex = 0;
			// 
			// groupBoxProgress
			// 
			this.groupBoxProgress.Controls.Add(this.progressBar);
			this.groupBoxProgress.Location = new System.Drawing.Point(12, 12);
			this.groupBoxProgress.Name = "groupBoxProgress";
			this.groupBoxProgress.Size = new System.Drawing.Size(371, 52);
			this.groupBoxProgress.TabIndex = 1;
			this.groupBoxProgress.TabStop = false;
			this.groupBoxProgress.Text = "Cancel action";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(157, 81);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(81, 22);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// FormTimer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(395, 115);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBoxProgress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTimer";
			this.Text = "Cancel Action";
			this.Load += new System.EventHandler(this.FormTimer_Load);
			this.groupBoxProgress.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.GroupBox groupBoxProgress;
		private System.Windows.Forms.Button buttonCancel;
	}
}
