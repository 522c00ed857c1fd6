using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.DataProcess;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    partial class FormConfiguration
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new  System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new  System.ComponentModel.ComponentResourceManager(typeof(FormConfiguration));
            this.buttonActivate =  new System.Windows.Forms.Button();
            this.buttonConnect =  new System.Windows.Forms.Button();
            this.groupBoxCommands =  new System.Windows.Forms.GroupBox();
            this.buttonAdvanced =  new System.Windows.Forms.Button();
            this.buttonHelp =  new System.Windows.Forms.Button();
            this.buttonTest =  new System.Windows.Forms.Button();
            this.buttonArchive =  new System.Windows.Forms.Button();
            this.buttonData =  new System.Windows.Forms.Button();
            this.buttonLogs =  new System.Windows.Forms.Button();
            this.buttonUpload =  new System.Windows.Forms.Button();
            this.buttonStatus =  new System.Windows.Forms.Button();
            this.buttonCollect =  new System.Windows.Forms.Button();
            this.buttonUpgrade =  new System.Windows.Forms.Button();
            this.buttonSettings =  new System.Windows.Forms.Button();
            this.buttonDefault =  new System.Windows.Forms.Button();
            this.buttonSave =  new System.Windows.Forms.Button();
            this.statusStrip =  new System.Windows.Forms.StatusStrip();
            this.toolStripStatus =  new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripVoltage =  new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSampleRate =  new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSignalStrength =  new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMonitorTime =  new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl =  new System.Windows.Forms.TabControl();
            this.tabPage1 =  new System.Windows.Forms.TabPage();
            this.monPtConfig1 =  new GARVOVAN.Profile.Utilities.Qstart.MonitoringPointConfiguration();
            this.tabPage2 =  new System.Windows.Forms.TabPage();
            this.monPtConfig2 =  new GARVOVAN.Profile.Utilities.Qstart.MonitoringPointConfiguration();
            this.buttonSetDefault =  new System.Windows.Forms.Button();            
            this.buttonNew =  new System.Windows.Forms.Button();
            this.toolTip =  new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxLogo =  new System.Windows.Forms.PictureBox();
            this.monConfig =  new GARVOVAN.Profile.Utilities.Qstart.MonitorConfiguration();

            this.groupBoxCommands.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonActivate
            // 
            this.buttonActivate.Location =  new System.Drawing.Point(14, 52);
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.Size =  new System.Drawing.Size(69, 24);
            this.buttonActivate.TabIndex = 1;
            this.buttonActivate.Text = "Activate";
            this.buttonActivate.UseVisualStyleBackColor = true;
            this.buttonActivate.Click +=  new System.EventHandler(this.buttonActivate_Click);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location =  new System.Drawing.Point(14, 22);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size =  new System.Drawing.Size(69, 24);
            this.buttonConnect.TabIndex = 0;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click +=  new System.EventHandler(this.buttonConnect_Click);
            // 
            // groupBoxCommands
            // 
            this.groupBoxCommands.Controls.Add(this.buttonAdvanced);
            this.groupBoxCommands.Controls.Add(this.buttonHelp);
            this.groupBoxCommands.Controls.Add(this.buttonTest);
            this.groupBoxCommands.Controls.Add(this.buttonArchive);
            this.groupBoxCommands.Controls.Add(this.buttonData);
            this.groupBoxCommands.Controls.Add(this.buttonLogs);
            this.groupBoxCommands.Controls.Add(this.buttonUpload);
            this.groupBoxCommands.Controls.Add(this.buttonStatus);
            this.groupBoxCommands.Controls.Add(this.buttonCollect);
            this.groupBoxCommands.Controls.Add(this.buttonUpgrade);
            this.groupBoxCommands.Controls.Add(this.buttonConnect);
            this.groupBoxCommands.Controls.Add(this.buttonActivate);
            this.groupBoxCommands.Location =  new System.Drawing.Point(499, 9);
            this.groupBoxCommands.Name = "groupBoxCommands";
            this.groupBoxCommands.Size =  new System.Drawing.Size(248, 151);
            this.groupBoxCommands.TabIndex = 2;
            this.groupBoxCommands.TabStop = false;
            this.groupBoxCommands.Text = "Functions";
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.Enabled = false;
            this.buttonAdvanced.Location =  new System.Drawing.Point(164, 52);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size =  new System.Drawing.Size(69, 24);
            this.buttonAdvanced.TabIndex = 9;
            this.buttonAdvanced.Text = "Advanced";
            this.buttonAdvanced.UseVisualStyleBackColor = true;
            this.buttonAdvanced.Click +=  new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location =  new System.Drawing.Point(164, 82);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size =  new System.Drawing.Size(69, 24);
            this.buttonHelp.TabIndex = 10;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click +=  new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonTest
            // 
            this.buttonTest.Location =  new System.Drawing.Point(164, 112);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size =  new System.Drawing.Size(69, 24);
            this.buttonTest.TabIndex = 11;
            this.buttonTest.Text = "Test";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Visible = false;
            this.buttonTest.Click +=  new System.EventHandler(this.buttonTest_Click);
            // 
            // buttonArchive
            // 
            this.buttonArchive.Location =  new System.Drawing.Point(164, 22);
            this.buttonArchive.Name = "buttonArchive";
            this.buttonArchive.Size =  new System.Drawing.Size(69, 24);
            this.buttonArchive.TabIndex = 8;
            this.buttonArchive.Text = "Archive";
            this.buttonArchive.UseVisualStyleBackColor = true;
            this.buttonArchive.Click +=  new System.EventHandler(this.buttonArchive_Click);
            // 
            // buttonData
            // 
            this.buttonData.Location =  new System.Drawing.Point(89, 112);
            this.buttonData.Name = "buttonData";
            this.buttonData.Size =  new System.Drawing.Size(69, 24);
            this.buttonData.TabIndex = 7;
            this.buttonData.Text = "Data";
            this.buttonData.UseVisualStyleBackColor = true;
            this.buttonData.Click +=  new System.EventHandler(this.buttonData_Click);
            // 
            // buttonLogs
            // 
            this.buttonLogs.Location =  new System.Drawing.Point(89, 82);
            this.buttonLogs.Name = "buttonLogs";
            this.buttonLogs.Size =  new System.Drawing.Size(69, 24);
            this.buttonLogs.TabIndex = 6;
            this.buttonLogs.Text = "Logs";
            this.buttonLogs.UseVisualStyleBackColor = true;
            this.buttonLogs.Click +=  new System.EventHandler(this.buttonLogs_Click);
            // 
            // buttonUpload
            // 
            this.buttonUpload.Location =  new System.Drawing.Point(89, 22);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size =  new System.Drawing.Size(69, 24);
            this.buttonUpload.TabIndex = 4;
            this.buttonUpload.Text = "Upload";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click +=  new System.EventHandler(this.buttonUpload_Click);
            // 
            // buttonStatus
            // 
            this.buttonStatus.Location =  new System.Drawing.Point(14, 112);
            this.buttonStatus.Name = "buttonStatus";
            this.buttonStatus.Size =  new System.Drawing.Size(69, 24);
            this.buttonStatus.TabIndex = 3;
            this.buttonStatus.Text = "Status";
            this.buttonStatus.UseVisualStyleBackColor = true;
            this.buttonStatus.Click +=  new System.EventHandler(this.buttonStatus_Click);
            // 
            // buttonCollect
            // 
            this.buttonCollect.Location =  new System.Drawing.Point(14, 82);
            this.buttonCollect.Name = "buttonCollect";
            this.buttonCollect.Size =  new System.Drawing.Size(69, 24);
            this.buttonCollect.TabIndex = 2;
            this.buttonCollect.Text = "Collect";
            this.buttonCollect.UseVisualStyleBackColor = true;
            this.buttonCollect.Click +=  new System.EventHandler(this.buttonCollect_Click);
            // 
            // buttonUpgrade
            // 
            this.buttonUpgrade.Location =  new System.Drawing.Point(89, 52);
            this.buttonUpgrade.Name = "buttonUpgrade";
            this.buttonUpgrade.Size =  new System.Drawing.Size(69, 24);
            this.buttonUpgrade.TabIndex = 5;
            this.buttonUpgrade.Text = "Upgrade";
            this.buttonUpgrade.UseVisualStyleBackColor = true;
            this.buttonUpgrade.Click +=  new System.EventHandler(this.buttonUpgrade_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Location =  new System.Drawing.Point(101, 400);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size =  new System.Drawing.Size(64, 24);
            this.buttonSettings.TabIndex = 3;
            this.buttonSettings.Text = "Settings";
            this.buttonSettings.Click +=  new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location =  new System.Drawing.Point(445, 400);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size =  new System.Drawing.Size(64, 24);
            this.buttonDefault.TabIndex = 6;
            this.buttonDefault.Text = "&Default";
            this.buttonDefault.Click +=  new System.EventHandler(this.buttonDefault_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.DialogResult =  System.Windows.Forms.DialogResult.OK;
            this.buttonSave.Location =  new System.Drawing.Point(305, 400);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size =  new System.Drawing.Size(64, 24);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "&Save";
            this.buttonSave.Click +=  new System.EventHandler(this.buttonSave_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatus,
            this.toolStripVoltage,
            this.toolStripSampleRate,
            this.toolStripSignalStrength,
            this.toolStripMonitorTime});
            this.statusStrip.Location =  new System.Drawing.Point(0, 438);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size =  new System.Drawing.Size(759, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 8;
            // 
            // toolStripStatus
            // 
            this.toolStripStatus.AutoSize = false;
            this.toolStripStatus.BorderSides =  System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatus.BorderStyle =  System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatus.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatus.Name = "toolStripStatus";
            this.toolStripStatus.Overflow =  System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripStatus.Size =  new System.Drawing.Size(405, 17);
            this.toolStripStatus.Text = "Ready";
            this.toolStripStatus.TextAlign =  System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripVoltage
            // 
            this.toolStripVoltage.AutoSize = false;
            this.toolStripVoltage.BorderSides =  System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripVoltage.BorderStyle =  System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripVoltage.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripVoltage.Name = "toolStripVoltage";
            this.toolStripVoltage.Size =  new System.Drawing.Size(50, 17);
            this.toolStripVoltage.TextAlign =  System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSampleRate
            // 
            this.toolStripSampleRate.AutoSize = false;
            this.toolStripSampleRate.BorderSides =  System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripSampleRate.BorderStyle =  System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripSampleRate.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSampleRate.Name = "toolStripSampleRate";
            this.toolStripSampleRate.Size =  new System.Drawing.Size(75, 17);
            this.toolStripSampleRate.TextAlign =  System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSignalStrength
            // 
            this.toolStripSignalStrength.AutoSize = false;
            this.toolStripSignalStrength.BorderSides =  System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripSignalStrength.BorderStyle =  System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripSignalStrength.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSignalStrength.Name = "toolStripSignalStrength";
            this.toolStripSignalStrength.Size =  new System.Drawing.Size(50, 17);
            this.toolStripSignalStrength.TextAlign =  System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripMonitorTime
            // 
            this.toolStripMonitorTime.AutoSize = false;
            this.toolStripMonitorTime.BorderSides =  System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripMonitorTime.BorderStyle =  System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripMonitorTime.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMonitorTime.Name = "toolStripMonitorTime";
            this.toolStripMonitorTime.Size =  new System.Drawing.Size(170, 17);
            this.toolStripMonitorTime.TextAlign =  System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location =  new System.Drawing.Point(5, 166);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size =  new System.Drawing.Size(757, 226);
            this.tabControl.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor =  System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.monPtConfig1);
            this.tabPage1.Location =  new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding =  new System.Windows.Forms.Padding(3);
            this.tabPage1.Size =  new System.Drawing.Size(749, 200);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Monitoring Point 1";
            // 
            // monPtConfig1
            // 
            this.monPtConfig1.BackColor =  System.Drawing.Color.Transparent;
            this.monPtConfig1.Breadth = 1F;
            this.monPtConfig1.Capacity = 1F;
            this.monPtConfig1.ClosestRainGauge = null;
            this.monPtConfig1.Description = "None";
            this.monPtConfig1.Devices = ((System.Collections.ArrayList)(resources.GetObject("monPtConfig1.Devices")));
            this.monPtConfig1.DrainageBasinNumber = ((byte)(0));
            this.monPtConfig1.Elevation = 0F;
            this.monPtConfig1.Gain = 0.9F;
            this.monPtConfig1.GeneralDesc1 = null;
            this.monPtConfig1.GeneralDesc2 = null;
            this.monPtConfig1.GeneralDesc3 = null;
            this.monPtConfig1.GeneralDesc4 = null;
            this.monPtConfig1.GeneralDesc5 = null;
            this.monPtConfig1.InstallationSpecificType = ((GARVOVAN.Profile.Utilities.Core.InstallationSpecificType)(0x0c8));
            this.monPtConfig1.Latitude = 0F;
            this.monPtConfig1.Length = 1F;
            this.monPtConfig1.Location =  new System.Drawing.Point(0, -2);
            this.monPtConfig1.Longitude = 0F;
            this.monPtConfig1.LookupTable = null;
            this.monPtConfig1.MonitoringPoint = ((byte)(1));
            this.monPtConfig1.Name = "monPtConfig1";
            this.monPtConfig1.NumOfGeneralDesc = ((byte)(5));
            this.monPtConfig1.PipeHeight = 36F;
            this.monPtConfig1.PipeWidth = 36F;
            this.monPtConfig1.Silt = 0F;
            this.monPtConfig1.Size =  new System.Drawing.Size(738, 202);
            this.monPtConfig1.TabIndex = 0;
            this.monPtConfig1.WeirHeight = 1F;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor =  System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.monPtConfig2);
            this.tabPage2.Location =  new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding =  new System.Windows.Forms.Padding(3);
            this.tabPage2.Size =  new System.Drawing.Size(749, 200);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Monitoring Point 2";
            // 
            // monPtConfig2
            // 
            this.monPtConfig2.BackColor =  System.Drawing.Color.Transparent;
            this.monPtConfig2.Breadth = 1F;
            this.monPtConfig2.Capacity = 1F;
            this.monPtConfig2.ClosestRainGauge = null;
            this.monPtConfig2.Description = "None";
            this.monPtConfig2.Devices = ((System.Collections.ArrayList)(resources.GetObject("monPtConfig2.Devices")));
            this.monPtConfig2.DrainageBasinNumber = ((byte)(0));
            this.monPtConfig2.Elevation = 0F;
            this.monPtConfig2.Gain = 0.9F;
            this.monPtConfig2.GeneralDesc1 = null;
            this.monPtConfig2.GeneralDesc2 = null;
            this.monPtConfig2.GeneralDesc3 = null;
            this.monPtConfig2.GeneralDesc4 = null;
            this.monPtConfig2.GeneralDesc5 = null;
            this.monPtConfig2.InstallationSpecificType = ((GARVOVAN.Profile.Utilities.Core.InstallationSpecificType)(0));
            this.monPtConfig2.Latitude = 0F;
            this.monPtConfig2.Length = 1F;
            this.monPtConfig2.Location =  new System.Drawing.Point(0, -2);
            this.monPtConfig2.Longitude = 0F;
            this.monPtConfig2.LookupTable = null;
            this.monPtConfig2.MonitoringPoint = ((byte)(2));
            this.monPtConfig2.Name = "monPtConfig2";
            this.monPtConfig2.NumOfGeneralDesc = ((byte)(5));
            this.monPtConfig2.PipeHeight = 36F;
            this.monPtConfig2.PipeWidth = 36F;
            this.monPtConfig2.Silt = 0F;
            this.monPtConfig2.Size =  new System.Drawing.Size(743, 202);
            this.monPtConfig2.TabIndex = 0;
            this.monPtConfig2.WeirHeight = 1F;
            // 
            // buttonSetDefault
            // 
            this.buttonSetDefault.DialogResult =  System.Windows.Forms.DialogResult.OK;
            this.buttonSetDefault.Location =  new System.Drawing.Point(648, 400);
            this.buttonSetDefault.Name = "buttonSetDefault";
            this.buttonSetDefault.Size =  new System.Drawing.Size(99, 24);
            this.buttonSetDefault.TabIndex = 7;
            this.buttonSetDefault.Text = "Set As Default";
            this.buttonSetDefault.Click +=  new System.EventHandler(this.buttonSetDefault_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Location =  new System.Drawing.Point(375, 400);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size =  new System.Drawing.Size(64, 24);
            this.buttonNew.TabIndex = 5;
            this.buttonNew.Text = "&New";
            this.buttonNew.Click +=  new System.EventHandler(this.buttonNew_Click);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location =  new System.Drawing.Point(5, 398);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size =  new System.Drawing.Size(90, 35);
            this.pictureBoxLogo.TabIndex = 14;
            this.pictureBoxLogo.TabStop = false;
            // 
            // monConfig
            // 
            this.monConfig.BaudRate = 19200;
            this.monConfig.CollectStart =  new System.DateTime(2011, 3, 18, 0, 0, 0, 0);
            this.monConfig.Connect = ((GARVOVAN.Profile.Utilities.Core.ConnectionType)(0));
            this.monConfig.FastRate = ((ushort)(300));
            this.monConfig.LinkPath = "";
            this.monConfig.Location =  new System.Drawing.Point(0, 0);
            this.monConfig.LocationName = "";
            this.monConfig.ManualEnd =  new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.monConfig.ManualStart =  new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.monConfig.ModbusID = 0;
            this.monConfig.ModbusResponseDelay = ((byte)(10));
            this.monConfig.Name = "monConfig";
            this.monConfig.SampleRate = ((ushort)(300));
            this.monConfig.SamplerRate = ((ushort)(300));
            this.monConfig.SelectedLocation = null;
            this.monConfig.SerialNumber = ((uint)(1));
            this.monConfig.Series = ((uint)(0));
            this.monConfig.Size =  new System.Drawing.Size(504, 160);
            this.monConfig.TabIndex = 0;
            this.monConfig.VariableRate = ((ushort)(300));
            // 
            // FormConfiguration
            // 
            this.AutoScaleBaseSize =  new System.Drawing.Size(5, 13);
            this.ClientSize =  new System.Drawing.Size(759, 460);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonSetDefault);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonSettings);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBoxCommands);            
            this.Controls.Add(this.monConfig);
            this.FormBorderStyle =  System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormConfiguration";
            this.StartPosition =  System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GARVOVAN Qstart";
            this.FormClosing +=  new System.Windows.Forms.FormClosingEventHandler(this.FormConfiguration_FormClosing);
            this.Load +=  new System.EventHandler(this.FormConfiguration_Load);
            this.groupBoxCommands.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button buttonActivate;
        private Button buttonConnect;
        private GroupBox groupBoxCommands;
        private Button buttonCollect;
        private Button buttonUpload;
        private Button buttonStatus;
        private Button buttonSettings;
        private Button buttonDefault;
        private Button buttonSave;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatus;
        private TabControl tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private MonitoringPointConfiguration monPtConfig1;
        private MonitoringPointConfiguration monPtConfig2;
        private Button buttonUpgrade;
        private Button buttonSetDefault;
        private Button buttonNew;
        private Button buttonData;
        private Button buttonLogs;
        private ToolTip toolTip;
        private Button buttonArchive;
        private Button buttonTest;
        private ToolStripStatusLabel toolStripVoltage;
        private ToolStripStatusLabel toolStripSampleRate;
        private ToolStripStatusLabel toolStripMonitorTime;
        private Button buttonHelp;
        private PictureBox pictureBoxLogo;
        private Button buttonAdvanced;
        private ToolStripStatusLabel toolStripSignalStrength;
    }
}
