namespace GARVOVAN.Profile.Utilities.Qstart
{
    partial class FormAdvanced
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdvanced));
            this.groupBoxConnectType = new System.Windows.Forms.GroupBox();
            this.buttonGetConnType = new System.Windows.Forms.Button();
            this.comboBoxConnectType = new System.Windows.Forms.ComboBox();
            this.buttonSetConnType = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxPower = new System.Windows.Forms.GroupBox();
            this.buttonPower = new System.Windows.Forms.Button();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.buttonTime = new System.Windows.Forms.Button();
            this.groupBoxConfig = new System.Windows.Forms.GroupBox();
            this.buttonGetConfig = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxModemFirmware = new System.Windows.Forms.GroupBox();
            this.buttonModemFirmware = new System.Windows.Forms.Button();
            this.groupBoxConnectType.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.groupBoxPower.SuspendLayout();
            this.groupBoxTime.SuspendLayout();
            this.groupBoxConfig.SuspendLayout();
            this.groupBoxModemFirmware.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxConnectType
            // 
            this.groupBoxConnectType.Controls.Add(this.buttonGetConnType);
            this.groupBoxConnectType.Controls.Add(this.comboBoxConnectType);
            this.groupBoxConnectType.Controls.Add(this.buttonSetConnType);
            resources.ApplyResources(this.groupBoxConnectType, "groupBoxConnectType");
            this.groupBoxConnectType.Name = "groupBoxConnectType";
            this.groupBoxConnectType.TabStop = false;
            // 
            // buttonGetConnType
            // 
            resources.ApplyResources(this.buttonGetConnType, "buttonGetConnType");
            this.buttonGetConnType.Name = "buttonGetConnType";
            this.buttonGetConnType.UseVisualStyleBackColor = true;
            this.buttonGetConnType.Click += new System.EventHandler(this.buttonGetConnType_Click);
            // 
            // comboBoxConnectType
            // 
            this.comboBoxConnectType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxConnectType, "comboBoxConnectType");
            this.comboBoxConnectType.Name = "comboBoxConnectType";
            // 
            // buttonSetConnType
            // 
            resources.ApplyResources(this.buttonSetConnType, "buttonSetConnType");
            this.buttonSetConnType.Name = "buttonSetConnType";
            this.buttonSetConnType.UseVisualStyleBackColor = true;
            this.buttonSetConnType.Click += new System.EventHandler(this.buttonSetConnType_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatus});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.SizingGrip = false;
            // 
            // toolStripStatus
            // 
            this.toolStripStatus.Name = "toolStripStatus";
            resources.ApplyResources(this.toolStripStatus, "toolStripStatus");
            // 
            // groupBoxPower
            // 
            this.groupBoxPower.Controls.Add(this.buttonPower);
            resources.ApplyResources(this.groupBoxPower, "groupBoxPower");
            this.groupBoxPower.Name = "groupBoxPower";
            this.groupBoxPower.TabStop = false;
            // 
            // buttonPower
            // 
            resources.ApplyResources(this.buttonPower, "buttonPower");
            this.buttonPower.Name = "buttonPower";
            this.buttonPower.UseVisualStyleBackColor = true;
            this.buttonPower.Click += new System.EventHandler(this.buttonPower_Click);
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.buttonTime);
            resources.ApplyResources(this.groupBoxTime, "groupBoxTime");
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.TabStop = false;
            // 
            // buttonTime
            // 
            resources.ApplyResources(this.buttonTime, "buttonTime");
            this.buttonTime.Name = "buttonTime";
            this.buttonTime.UseVisualStyleBackColor = true;
            this.buttonTime.Click += new System.EventHandler(this.buttonTime_Click);
            // 
            // groupBoxConfig
            // 
            this.groupBoxConfig.Controls.Add(this.buttonGetConfig);
            resources.ApplyResources(this.groupBoxConfig, "groupBoxConfig");
            this.groupBoxConfig.Name = "groupBoxConfig";
            this.groupBoxConfig.TabStop = false;
            // 
            // buttonGetConfig
            // 
            resources.ApplyResources(this.buttonGetConfig, "buttonGetConfig");
            this.buttonGetConfig.Name = "buttonGetConfig";
            this.buttonGetConfig.UseVisualStyleBackColor = true;
            this.buttonGetConfig.Click += new System.EventHandler(this.buttonGetConfig_Click);
            // 
            // groupBoxModemFirmware
            // 
            this.groupBoxModemFirmware.Controls.Add(this.buttonModemFirmware);
            resources.ApplyResources(this.groupBoxModemFirmware, "groupBoxModemFirmware");
            this.groupBoxModemFirmware.Name = "groupBoxModemFirmware";
            this.groupBoxModemFirmware.TabStop = false;
            // 
            // buttonModemFirmware
            // 
            resources.ApplyResources(this.buttonModemFirmware, "buttonModemFirmware");
            this.buttonModemFirmware.Name = "buttonModemFirmware";
            this.buttonModemFirmware.UseVisualStyleBackColor = true;
            this.buttonModemFirmware.Click += new System.EventHandler(this.buttonModemFirmware_Click);
            // 
            // FormAdvanced
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxModemFirmware);
            this.Controls.Add(this.groupBoxConfig);
            this.Controls.Add(this.groupBoxTime);
            this.Controls.Add(this.groupBoxPower);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxConnectType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormAdvanced";
            this.Load += new System.EventHandler(this.FormAdvanced_Load);
            this.groupBoxConnectType.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBoxPower.ResumeLayout(false);
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxConfig.ResumeLayout(false);
            this.groupBoxModemFirmware.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxConnectType;
        private System.Windows.Forms.Button buttonGetConnType;
        private System.Windows.Forms.ComboBox comboBoxConnectType;
        private System.Windows.Forms.Button buttonSetConnType;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus;
        private System.Windows.Forms.GroupBox groupBoxPower;
        private System.Windows.Forms.Button buttonPower;
        private System.Windows.Forms.GroupBox groupBoxTime;
        private System.Windows.Forms.Button buttonTime;
        private System.Windows.Forms.GroupBox groupBoxConfig;
        private System.Windows.Forms.Button buttonGetConfig;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBoxModemFirmware;
        private System.Windows.Forms.Button buttonModemFirmware;
    }
}
