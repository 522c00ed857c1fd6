using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Controls
{
    partial class FtpDiagnosticParameters
    {
        private IContainer components;
        private GroupBox groupBoxFtp;
        private TextBox textBoxPassword;
        private Label labelPassword;
        private TextBox textBoxUsername;
        private Label labelUsername;
        private TextBox textBoxFolder;
        private Label labelFolder;
        private TextBox textBoxAddress;
        private Label labelAddress;
        private ComboBox comboBoxInterval;
        private Label labelInterval;
        private ComboBox comboBoxFtpMode;
        private Label labelFtpMode;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxFtp = new GroupBox();
            this.comboBoxInterval = new ComboBox();
            this.labelInterval = new Label();
            this.textBoxPassword = new TextBox();
            this.labelPassword = new Label();
            this.textBoxUsername = new TextBox();
            this.labelUsername = new Label();
            this.textBoxFolder = new TextBox();
            this.labelFolder = new Label();
            this.textBoxAddress = new TextBox();
            this.labelAddress = new Label();
            this.comboBoxFtpMode = new ComboBox();
            this.labelFtpMode = new Label();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxFtp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFtp
            // 
            this.groupBoxFtp.Controls.Add(this.comboBoxFtpMode);
            this.groupBoxFtp.Controls.Add(this.labelFtpMode);
            this.groupBoxFtp.Controls.Add(this.comboBoxInterval);
            this.groupBoxFtp.Controls.Add(this.labelInterval);
            this.groupBoxFtp.Controls.Add(this.textBoxPassword);
            this.groupBoxFtp.Controls.Add(this.labelPassword);
            this.groupBoxFtp.Controls.Add(this.textBoxUsername);
            this.groupBoxFtp.Controls.Add(this.labelUsername);
            this.groupBoxFtp.Controls.Add(this.textBoxFolder);
            this.groupBoxFtp.Controls.Add(this.labelFolder);
            this.groupBoxFtp.Controls.Add(this.textBoxAddress);
            this.groupBoxFtp.Controls.Add(this.labelAddress);
            this.groupBoxFtp.Location = new Point(3, 3);
            this.groupBoxFtp.Name = "groupBoxFtp";
            this.groupBoxFtp.Size = new Size(273, 193);
            this.groupBoxFtp.TabIndex = 2;
            this.groupBoxFtp.TabStop = false;
            this.groupBoxFtp.Text = "FTP Operations Setup";
            // 
            // comboBoxInterval
            // 
            this.comboBoxInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxInterval.FormattingEnabled = true;
            this.comboBoxInterval.Location = new Point(68, 132);
            this.comboBoxInterval.Name = "comboBoxInterval";
            this.comboBoxInterval.Size = new Size(121, 21);
            this.comboBoxInterval.TabIndex = 11;
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new Point(6, 130);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new Size(42, 13);
            this.labelInterval.TabIndex = 10;
            this.labelInterval.Text = "Interval";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new Point(68, 106);
            this.textBoxPassword.MaxLength = 19;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new Size(186, 20);
            this.textBoxPassword.TabIndex = 7;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(6, 106);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new Size(53, 13);
            this.labelPassword.TabIndex = 6;
            this.labelPassword.Text = "Password";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new Point(68, 80);
            this.textBoxUsername.MaxLength = 19;
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new Size(186, 20);
            this.textBoxUsername.TabIndex = 5;
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Location = new Point(6, 80);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new Size(55, 13);
            this.labelUsername.TabIndex = 4;
            this.labelUsername.Text = "Username";
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Location = new Point(68, 54);
            this.textBoxFolder.MaxLength = 39;
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Size = new Size(186, 20);
            this.textBoxFolder.TabIndex = 3;
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new Point(6, 54);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new Size(36, 13);
            this.labelFolder.TabIndex = 2;
            this.labelFolder.Text = "Folder";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new Point(68, 28);
            this.textBoxAddress.MaxLength = 39;
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new Size(186, 20);
            this.textBoxAddress.TabIndex = 1;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new Point(6, 28);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new Size(45, 13);
            this.labelAddress.TabIndex = 0;
            this.labelAddress.Text = "Address";
            // 
            // comboBoxFtpMode
            // 
            this.comboBoxFtpMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFtpMode.FormattingEnabled = true;
            this.comboBoxFtpMode.Location = new Point(68, 159);
            this.comboBoxFtpMode.Name = "comboBoxFtpMode";
            this.comboBoxFtpMode.Size = new Size(121, 21);
            this.comboBoxFtpMode.TabIndex = 13;
            // 
            // labelFtpMode
            // 
            this.labelFtpMode.AutoSize = true;
            this.labelFtpMode.Location = new Point(6, 159);
            this.labelFtpMode.Name = "labelFtpMode";
            this.labelFtpMode.Size = new Size(34, 13);
            this.labelFtpMode.TabIndex = 12;
            this.labelFtpMode.Text = "Mode";
            // 
            // FtpDiagnosticParameters
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxFtp);
            this.Name = "FtpDiagnosticParameters";
            this.Size = new Size(285, 213);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxFtp.ResumeLayout(false);
            this.groupBoxFtp.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
