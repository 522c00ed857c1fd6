/*
 * Edits data delivery settings as a user control: a delivery mode, an interval, and an FTP site,
 * folder, username, password and transfer mode. Each setting is a property that reads from or
 * writes to one child control. The constructor builds the controls and then fills the three
 * drop-down lists from label,value pair strings, so the lists must be loaded before any value is
 * set. Changing the delivery mode enables or disables the whole FTP group, so the FTP fields can
 * be edited only while an FTP mode is chosen.
 */
using System.ComponentModel;
using System.Windows.Forms;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public class DataDeliveryParameters : BaseControl
    {
        #region Construction, Initialization & Properties

        public DataDeliveryParameters()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it fills the combo boxes that
            // InitializeComponent creates.
            LoadComboBoxes();
        }

        public int Interval
        {
            get
            {
                // Falls back to 0 when nothing is selected; 0 is also the value of the Off entry,
                // so an empty selection reads the same as Off.
                int interval = 0;

                if (comboBoxInterval.SelectedValue != null)
                    interval = (int) comboBoxInterval.SelectedValue;

                return interval;
            }
            // Selects the entry whose value matches, e.g. 3600 selects the 1 hr entry; the pair
            // list stores values in seconds (5 min is 300).
            set { comboBoxInterval.SelectedValue = value; }
        }

        public int Mode
        {
            get
            {
                int mode = 0;

                if (comboBoxMode.SelectedValue != null)
                    mode = (int) comboBoxMode.SelectedValue;

                return mode;
            }
            // Setting the mode goes through SelectedValue, so a change raises SelectedValueChanged
            // and updates the FTP group's enabled state.
            set { comboBoxMode.SelectedValue = value; }
        }

        public int FtpMode
        {
            get
            {
                int ftpMode = 0;

                if (comboBoxFtpMode.SelectedValue != null)
                    ftpMode = (int) comboBoxFtpMode.SelectedValue;

                return ftpMode;
            }
            set { comboBoxFtpMode.SelectedValue = value; }
        }

        public string FtpSite
        {
            // Only the site is trimmed; the folder, username and password are returned exactly as
            // typed.
            get { return textBoxFtpSite.Text.Trim(); }
            set { textBoxFtpSite.Text = value; }
        }

        public string FtpFolder
        {
            get { return textBoxFtpFolder.Text; }
            set { textBoxFtpFolder.Text = value; }
        }

        public string FtpUsername
        {
            get { return textBoxFtpUsername.Text; }
            set { textBoxFtpUsername.Text = value; }
        }

        public string FtpPassword
        {
            get { return textBoxFtpPassword.Text; }
            set { textBoxFtpPassword.Text = value; }
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Auto-Generated

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxSetup;
        private System.Windows.Forms.ComboBox comboBoxInterval;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.GroupBox groupBoxFtp;
        private System.Windows.Forms.TextBox textBoxFtpFolder;
        private System.Windows.Forms.Label labelFtpFolder;
        private System.Windows.Forms.TextBox textBoxFtpSite;
        private System.Windows.Forms.Label labelFtpSite;
        private System.Windows.Forms.TextBox textBoxFtpPassword;
        private System.Windows.Forms.Label labelFtpPassword;
        private System.Windows.Forms.TextBox textBoxFtpUsername;
        private System.Windows.Forms.Label labelFtpUsername;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.Label labelFtpNote;
        private System.Windows.Forms.ComboBox comboBoxFtpMode;
        private System.Windows.Forms.Label labelFtpMode;

        private void PushSetup_Load( object sender, System.EventArgs e )
        {
        }

        private void InitializeComponent()
        {
            this.groupBoxSetup = new System.Windows.Forms.GroupBox();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.comboBoxInterval = new System.Windows.Forms.ComboBox();
            this.labelInterval = new System.Windows.Forms.Label();
            this.groupBoxFtp = new System.Windows.Forms.GroupBox();
            this.labelFtpNote = new System.Windows.Forms.Label();
            this.textBoxFtpPassword = new System.Windows.Forms.TextBox();
            this.labelFtpPassword = new System.Windows.Forms.Label();
            this.textBoxFtpUsername = new System.Windows.Forms.TextBox();
            this.labelFtpUsername = new System.Windows.Forms.Label();
            this.textBoxFtpFolder = new System.Windows.Forms.TextBox();
            this.labelFtpFolder = new System.Windows.Forms.Label();
            this.textBoxFtpSite = new System.Windows.Forms.TextBox();
            this.labelFtpSite = new System.Windows.Forms.Label();
            this.comboBoxFtpMode = new System.Windows.Forms.ComboBox();
            this.labelFtpMode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxSetup.SuspendLayout();
            this.groupBoxFtp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSetup
            // 
            this.groupBoxSetup.Controls.Add(this.comboBoxMode);
            this.groupBoxSetup.Controls.Add(this.labelMode);
            this.groupBoxSetup.Controls.Add(this.comboBoxInterval);
            this.groupBoxSetup.Controls.Add(this.labelInterval);
            this.groupBoxSetup.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSetup.Name = "groupBoxSetup";
            this.groupBoxSetup.Size = new System.Drawing.Size(273, 79);
            this.groupBoxSetup.TabIndex = 0;
            this.groupBoxSetup.TabStop = false;
            this.groupBoxSetup.Text = "Delivery Setup";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Location = new System.Drawing.Point(68, 20);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMode.TabIndex = 3;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(6, 20);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(34, 13);
            this.labelMode.TabIndex = 2;
            this.labelMode.Text = "Mode";
            // 
            // comboBoxInterval
            // 
            this.comboBoxInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInterval.FormattingEnabled = true;
            this.comboBoxInterval.Location = new System.Drawing.Point(68, 47);
            this.comboBoxInterval.Name = "comboBoxInterval";
            this.comboBoxInterval.Size = new System.Drawing.Size(121, 21);
            this.comboBoxInterval.TabIndex = 1;
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(6, 47);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(42, 13);
            this.labelInterval.TabIndex = 0;
            this.labelInterval.Text = "Interval";
            // 
            // groupBoxFtp
            // 
            this.groupBoxFtp.Controls.Add(this.comboBoxFtpMode);
            this.groupBoxFtp.Controls.Add(this.labelFtpMode);
            this.groupBoxFtp.Controls.Add(this.labelFtpNote);
            this.groupBoxFtp.Controls.Add(this.textBoxFtpPassword);
            this.groupBoxFtp.Controls.Add(this.labelFtpPassword);
            this.groupBoxFtp.Controls.Add(this.textBoxFtpUsername);
            this.groupBoxFtp.Controls.Add(this.labelFtpUsername);
            this.groupBoxFtp.Controls.Add(this.textBoxFtpFolder);
            this.groupBoxFtp.Controls.Add(this.labelFtpFolder);
            this.groupBoxFtp.Controls.Add(this.textBoxFtpSite);
            this.groupBoxFtp.Controls.Add(this.labelFtpSite);
            this.groupBoxFtp.Location = new System.Drawing.Point(3, 88);
            this.groupBoxFtp.Name = "groupBoxFtp";
            this.groupBoxFtp.Size = new System.Drawing.Size(273, 192);
            this.groupBoxFtp.TabIndex = 1;
            this.groupBoxFtp.TabStop = false;
            this.groupBoxFtp.Text = "FTP Setup";
            // 
            // labelFtpNote
            // 
            this.labelFtpNote.ForeColor = System.Drawing.Color.Red;
            this.labelFtpNote.Location = new System.Drawing.Point(25, 155);
            this.labelFtpNote.Name = "labelFtpNote";
            this.labelFtpNote.Size = new System.Drawing.Size(223, 30);
            this.labelFtpNote.TabIndex = 8;
            this.labelFtpNote.Text = "FTP delivery will disable cryouts to FlowView";
            // 
            // textBoxFtpPassword
            // 
            this.textBoxFtpPassword.Location = new System.Drawing.Point(68, 125);
            this.textBoxFtpPassword.MaxLength = 19;
            this.textBoxFtpPassword.Name = "textBoxFtpPassword";
            this.textBoxFtpPassword.PasswordChar = '*';
            this.textBoxFtpPassword.Size = new System.Drawing.Size(186, 20);
            this.textBoxFtpPassword.TabIndex = 7;
            // 
            // labelFtpPassword
            // 
            this.labelFtpPassword.AutoSize = true;
            this.labelFtpPassword.Location = new System.Drawing.Point(6, 125);
            this.labelFtpPassword.Name = "labelFtpPassword";
            this.labelFtpPassword.Size = new System.Drawing.Size(53, 13);
            this.labelFtpPassword.TabIndex = 6;
            this.labelFtpPassword.Text = "Password";
            // 
            // textBoxFtpUsername
            // 
            this.textBoxFtpUsername.Location = new System.Drawing.Point(68, 99);
            this.textBoxFtpUsername.MaxLength = 19;
            this.textBoxFtpUsername.Name = "textBoxFtpUsername";
            this.textBoxFtpUsername.Size = new System.Drawing.Size(186, 20);
            this.textBoxFtpUsername.TabIndex = 5;
            // 
            // labelFtpUsername
            // 
            this.labelFtpUsername.AutoSize = true;
            this.labelFtpUsername.Location = new System.Drawing.Point(6, 99);
            this.labelFtpUsername.Name = "labelFtpUsername";
            this.labelFtpUsername.Size = new System.Drawing.Size(55, 13);
            this.labelFtpUsername.TabIndex = 4;
            this.labelFtpUsername.Text = "Username";
            // 
            // textBoxFtpFolder
            // 
            this.textBoxFtpFolder.Location = new System.Drawing.Point(68, 73);
            this.textBoxFtpFolder.MaxLength = 39;
            this.textBoxFtpFolder.Name = "textBoxFtpFolder";
            this.textBoxFtpFolder.Size = new System.Drawing.Size(186, 20);
            this.textBoxFtpFolder.TabIndex = 3;
            // 
            // labelFtpFolder
            // 
            this.labelFtpFolder.AutoSize = true;
            this.labelFtpFolder.Location = new System.Drawing.Point(6, 73);
            this.labelFtpFolder.Name = "labelFtpFolder";
            this.labelFtpFolder.Size = new System.Drawing.Size(36, 13);
            this.labelFtpFolder.TabIndex = 2;
            this.labelFtpFolder.Text = "Folder";
            // 
            // textBoxFtpSite
            // 
            this.textBoxFtpSite.Location = new System.Drawing.Point(68, 47);
            this.textBoxFtpSite.MaxLength = 39;
            this.textBoxFtpSite.Name = "textBoxFtpSite";
            this.textBoxFtpSite.Size = new System.Drawing.Size(186, 20);
            this.textBoxFtpSite.TabIndex = 1;
            // 
            // labelFtpSite
            // 
            this.labelFtpSite.AutoSize = true;
            this.labelFtpSite.Location = new System.Drawing.Point(6, 47);
            this.labelFtpSite.Name = "labelFtpSite";
            this.labelFtpSite.Size = new System.Drawing.Size(25, 13);
            this.labelFtpSite.TabIndex = 0;
            this.labelFtpSite.Text = "Site";
            // 
            // comboBoxFtpMode
            // 
            this.comboBoxFtpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFtpMode.FormattingEnabled = true;
            this.comboBoxFtpMode.Location = new System.Drawing.Point(68, 19);
            this.comboBoxFtpMode.Name = "comboBoxFtpMode";
            this.comboBoxFtpMode.Size = new System.Drawing.Size(121, 21);
            this.comboBoxFtpMode.TabIndex = 10;
            // 
            // labelFtpMode
            // 
            this.labelFtpMode.AutoSize = true;
            this.labelFtpMode.Location = new System.Drawing.Point(6, 19);
            this.labelFtpMode.Name = "labelFtpMode";
            this.labelFtpMode.Size = new System.Drawing.Size(34, 13);
            this.labelFtpMode.TabIndex = 9;
            this.labelFtpMode.Text = "Mode";
            // 
            // DataDeliveryParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxFtp);
            this.Controls.Add(this.groupBoxSetup);
            this.Name = "DataDeliveryParameters";
            this.Size = new System.Drawing.Size(285, 292);
            this.Load += new System.EventHandler(this.PushSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxSetup.ResumeLayout(false);
            this.groupBoxSetup.PerformLayout();
            this.groupBoxFtp.ResumeLayout(false);
            this.groupBoxFtp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region UIItems

        private void LoadComboBoxes()
        {
            //Interval
            var intervals = "Off,0;5 min,300;15 min,900;1 hr,3600;2 hr,7200;3 hr,10800;4 hr,14400;6 hr,21600;8 hr,28800;12 hr,43200;24 hr,86400";
            // Pairs are separated by ';' and each pair is written as label,value.
            ComboBoxHelper.LoadComboBoxPairs( comboBoxInterval, intervals );

            // Mode
            var modes = "FTP (all data),0;FTP (core data),2;FTP (GE CSV),101;FlowView,1";
            ComboBoxHelper.LoadComboBoxPairs( comboBoxMode, modes );
            // Attached after the list is loaded, so the handler reacts to later selection changes.
            comboBoxMode.SelectedValueChanged += comboBoxMode_SelectedValueChanged;

            // FTP Mode
            var ftpModes = "Active,0;Passive,1";
            ComboBoxHelper.LoadComboBoxPairs( comboBoxFtpMode, ftpModes );
        }

        private void comboBoxMode_SelectedValueChanged( object sender, System.EventArgs e )
        {
            // FlowView (1) disables the FTP group; the FTP modes 0, 2 and 101, and any other
            // value, enable it.
            switch (Mode)
            {
                case 1:
                    groupBoxFtp.Enabled = false;
                    break;
                case 0:
                case 2:
                default:
                    groupBoxFtp.Enabled = true;
                    break;
            }
        }

        #endregion
    }
}
