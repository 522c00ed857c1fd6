namespace GARVOVAN.Profile.Utilities.Qstart
{
	partial class FormSettings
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
			this.components = new System.ComponentModel.Container();
			this.groupBoxSettings = new System.Windows.Forms.GroupBox();
			this.buttonAdvanced = new System.Windows.Forms.Button();
			this.comboBoxBluetooth = new System.Windows.Forms.ComboBox();
			this.labelBluetooth = new System.Windows.Forms.Label();
			this.comboBoxDecimal = new System.Windows.Forms.ComboBox();
			this.labelDecimal = new System.Windows.Forms.Label();
			this.comboBoxDelimiter = new System.Windows.Forms.ComboBox();
			this.labelDelimiter = new System.Windows.Forms.Label();
			this.checkBoxMonitorLIF = new System.Windows.Forms.CheckBox();
			this.checkBoxGARVOVANDate = new System.Windows.Forms.CheckBox();
			this.textBoxDefaultLoc = new System.Windows.Forms.TextBox();
			this.labelDefaultLoc = new System.Windows.Forms.Label();
			this.comboBoxData = new System.Windows.Forms.ComboBox();
			this.labelData = new System.Windows.Forms.Label();
			this.comboBoxUnits = new System.Windows.Forms.ComboBox();
			this.labelUnits = new System.Windows.Forms.Label();
			this.comboBoxModem = new System.Windows.Forms.ComboBox();
			this.labelModem = new System.Windows.Forms.Label();
			this.comboBoxSerial = new System.Windows.Forms.ComboBox();
			this.labelSerial = new System.Windows.Forms.Label();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.textBoxPath = new System.Windows.Forms.TextBox();
			this.labelPath = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxSettings
			// 
			this.groupBoxSettings.Controls.Add(this.buttonAdvanced);
			this.groupBoxSettings.Controls.Add(this.comboBoxBluetooth);
			this.groupBoxSettings.Controls.Add(this.labelBluetooth);
			this.groupBoxSettings.Controls.Add(this.comboBoxDecimal);
			this.groupBoxSettings.Controls.Add(this.labelDecimal);
			this.groupBoxSettings.Controls.Add(this.comboBoxDelimiter);
			this.groupBoxSettings.Controls.Add(this.labelDelimiter);
			this.groupBoxSettings.Controls.Add(this.checkBoxMonitorLIF);
			this.groupBoxSettings.Controls.Add(this.checkBoxGARVOVANDate);
			this.groupBoxSettings.Controls.Add(this.textBoxDefaultLoc);
			this.groupBoxSettings.Controls.Add(this.labelDefaultLoc);
			this.groupBoxSettings.Controls.Add(this.comboBoxData);
			this.groupBoxSettings.Controls.Add(this.labelData);
			this.groupBoxSettings.Controls.Add(this.comboBoxUnits);
			this.groupBoxSettings.Controls.Add(this.labelUnits);
			this.groupBoxSettings.Controls.Add(this.comboBoxModem);
			this.groupBoxSettings.Controls.Add(this.labelModem);
			this.groupBoxSettings.Controls.Add(this.comboBoxSerial);
			this.groupBoxSettings.Controls.Add(this.labelSerial);
			this.groupBoxSettings.Controls.Add(this.buttonBrowse);
			this.groupBoxSettings.Controls.Add(this.textBoxPath);
			this.groupBoxSettings.Controls.Add(this.labelPath);
			this.groupBoxSettings.Location = new System.Drawing.Point(5, 5);
			this.groupBoxSettings.Name = "groupBoxSettings";
			this.groupBoxSettings.Size = new System.Drawing.Size(498, 257);
			this.groupBoxSettings.TabIndex = 0;
			this.groupBoxSettings.TabStop = false;
			// 
			// buttonAdvanced
			// 
			this.buttonAdvanced.Location = new System.Drawing.Point(410, 217);
			this.buttonAdvanced.Name = "buttonAdvanced";
			this.buttonAdvanced.Size = new System.Drawing.Size(75, 28);
			this.buttonAdvanced.TabIndex = 20;
			this.buttonAdvanced.Text = "Advanced";
			this.buttonAdvanced.UseVisualStyleBackColor = true;
			this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
			// 
			// comboBoxBluetooth
			// 
			this.comboBoxBluetooth.FormattingEnabled = true;
			this.comboBoxBluetooth.Location = new System.Drawing.Point(109, 80);
			this.comboBoxBluetooth.Name = "comboBoxBluetooth";
			this.comboBoxBluetooth.Size = new System.Drawing.Size(100, 21);
			this.comboBoxBluetooth.TabIndex = 18;
			// 
			// labelBluetooth
			// 
			this.labelBluetooth.AutoSize = true;
			this.labelBluetooth.Location = new System.Drawing.Point(18, 83);
			this.labelBluetooth.Name = "labelBluetooth";
			this.labelBluetooth.Size = new System.Drawing.Size(74, 13);
			this.labelBluetooth.TabIndex = 19;
			this.labelBluetooth.Text = "Bluetooth Port";
			// 
			// comboBoxDecimal
			// 
			this.comboBoxDecimal.FormattingEnabled = true;
			this.comboBoxDecimal.Location = new System.Drawing.Point(385, 188);
			this.comboBoxDecimal.Name = "comboBoxDecimal";
			this.comboBoxDecimal.Size = new System.Drawing.Size(100, 21);
			this.comboBoxDecimal.TabIndex = 16;
			// 
			// labelDecimal
			// 
			this.labelDecimal.AutoSize = true;
			this.labelDecimal.Location = new System.Drawing.Point(313, 191);
			this.labelDecimal.Name = "labelDecimal";
			this.labelDecimal.Size = new System.Drawing.Size(69, 13);
			this.labelDecimal.TabIndex = 17;
			this.labelDecimal.Text = "CSV Decimal";
			// 
			// comboBoxDelimiter
			// 
			this.comboBoxDelimiter.FormattingEnabled = true;
			this.comboBoxDelimiter.Location = new System.Drawing.Point(109, 188);
			this.comboBoxDelimiter.Name = "comboBoxDelimiter";
			this.comboBoxDelimiter.Size = new System.Drawing.Size(100, 21);
			this.comboBoxDelimiter.TabIndex = 14;
			// 
			// labelDelimiter
			// 
			this.labelDelimiter.AutoSize = true;
			this.labelDelimiter.Location = new System.Drawing.Point(18, 188);
			this.labelDelimiter.Name = "labelDelimiter";
			this.labelDelimiter.Size = new System.Drawing.Size(71, 13);
			this.labelDelimiter.TabIndex = 15;
			this.labelDelimiter.Text = "CSV Delimiter";
			// 
			// checkBoxMonitorLIF
			// 
			this.checkBoxMonitorLIF.AutoSize = true;
			this.checkBoxMonitorLIF.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxMonitorLIF.Location = new System.Drawing.Point(17, 151);
			this.checkBoxMonitorLIF.Name = "checkBoxMonitorLIF";
			this.checkBoxMonitorLIF.Size = new System.Drawing.Size(257, 17);
			this.checkBoxMonitorLIF.TabIndex = 13;
			this.checkBoxMonitorLIF.Text = "Always use monitor LIF as preferred configuration";
			this.checkBoxMonitorLIF.UseVisualStyleBackColor = true;
			// 
			// checkBoxGARVOVANDate
			// 
			this.checkBoxGARVOVANDate.AutoSize = true;
			this.checkBoxGARVOVANDate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxGARVOVANDate.Location = new System.Drawing.Point(311, 151);
			this.checkBoxGARVOVANDate.Name = "checkBoxGARVOVANDate";
			this.checkBoxGARVOVANDate.Size = new System.Drawing.Size(143, 17);
			this.checkBoxGARVOVANDate.TabIndex = 6;
			this.checkBoxGARVOVANDate.Text = "Use GARVOVAN Dates For CSV";
			this.checkBoxGARVOVANDate.UseVisualStyleBackColor = true;
			// 
			// textBoxDefaultLoc
			// 
			this.textBoxDefaultLoc.Location = new System.Drawing.Point(109, 222);
			this.textBoxDefaultLoc.Name = "textBoxDefaultLoc";
			this.textBoxDefaultLoc.ReadOnly = true;
			this.textBoxDefaultLoc.Size = new System.Drawing.Size(159, 20);
			this.textBoxDefaultLoc.TabIndex = 12;
			this.textBoxDefaultLoc.TabStop = false;
			// 
			// labelDefaultLoc
			// 
			this.labelDefaultLoc.AutoSize = true;
			this.labelDefaultLoc.Location = new System.Drawing.Point(18, 225);
			this.labelDefaultLoc.Name = "labelDefaultLoc";
			this.labelDefaultLoc.Size = new System.Drawing.Size(85, 13);
			this.labelDefaultLoc.TabIndex = 11;
			this.labelDefaultLoc.Text = "Default Location";
			// 
			// comboBoxData
			// 
			this.comboBoxData.FormattingEnabled = true;
			this.comboBoxData.Location = new System.Drawing.Point(385, 115);
			this.comboBoxData.Name = "comboBoxData";
			this.comboBoxData.Size = new System.Drawing.Size(100, 21);
			this.comboBoxData.TabIndex = 5;
			// 
			// labelData
			// 
			this.labelData.AutoSize = true;
			this.labelData.Location = new System.Drawing.Point(313, 118);
			this.labelData.Name = "labelData";
			this.labelData.Size = new System.Drawing.Size(65, 13);
			this.labelData.TabIndex = 9;
			this.labelData.Text = "Data Format";
			// 
			// comboBoxUnits
			// 
			this.comboBoxUnits.FormattingEnabled = true;
			this.comboBoxUnits.Location = new System.Drawing.Point(109, 115);
			this.comboBoxUnits.Name = "comboBoxUnits";
			this.comboBoxUnits.Size = new System.Drawing.Size(100, 21);
			this.comboBoxUnits.TabIndex = 4;
			// 
			// labelUnits
			// 
			this.labelUnits.AutoSize = true;
			this.labelUnits.Location = new System.Drawing.Point(18, 118);
			this.labelUnits.Name = "labelUnits";
			this.labelUnits.Size = new System.Drawing.Size(31, 13);
			this.labelUnits.TabIndex = 7;
			this.labelUnits.Text = "Units";
			// 
			// comboBoxModem
			// 
			this.comboBoxModem.FormattingEnabled = true;
			this.comboBoxModem.Location = new System.Drawing.Point(385, 46);
			this.comboBoxModem.Name = "comboBoxModem";
			this.comboBoxModem.Size = new System.Drawing.Size(100, 21);
			this.comboBoxModem.TabIndex = 3;
			// 
			// labelModem
			// 
			this.labelModem.AutoSize = true;
			this.labelModem.Location = new System.Drawing.Point(313, 49);
			this.labelModem.Name = "labelModem";
			this.labelModem.Size = new System.Drawing.Size(64, 13);
			this.labelModem.TabIndex = 5;
			this.labelModem.Text = "Modem Port";
			// 
			// comboBoxSerial
			// 
			this.comboBoxSerial.FormattingEnabled = true;
			this.comboBoxSerial.Location = new System.Drawing.Point(109, 46);
			this.comboBoxSerial.Name = "comboBoxSerial";
			this.comboBoxSerial.Size = new System.Drawing.Size(100, 21);
			this.comboBoxSerial.TabIndex = 2;
			// 
			// labelSerial
			// 
			this.labelSerial.AutoSize = true;
			this.labelSerial.Location = new System.Drawing.Point(18, 49);
			this.labelSerial.Name = "labelSerial";
			this.labelSerial.Size = new System.Drawing.Size(55, 13);
			this.labelSerial.TabIndex = 3;
			this.labelSerial.Text = "Serial Port";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(450, 12);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(35, 21);
			this.buttonBrowse.TabIndex = 1;
			this.buttonBrowse.Text = "...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// textBoxPath
			// 
			this.textBoxPath.Location = new System.Drawing.Point(109, 13);
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.Size = new System.Drawing.Size(329, 20);
			this.textBoxPath.TabIndex = 0;
			// 
			// labelPath
			// 
			this.labelPath.AutoSize = true;
			this.labelPath.Location = new System.Drawing.Point(18, 16);
			this.labelPath.Name = "labelPath";
			this.labelPath.Size = new System.Drawing.Size(55, 13);
			this.labelPath.TabIndex = 0;
			this.labelPath.Text = "Data Path";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(171, 270);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 28);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(263, 270);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 28);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(513, 311);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxSettings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
			this.Text = "Settings - GARVOVAN Qstart v1.9.0.4";
			this.Load += new System.EventHandler(this.FormSettings_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormSettings_HelpRequested);
			this.groupBoxSettings.ResumeLayout(false);
			this.groupBoxSettings.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxSettings;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.TextBox textBoxPath;
		private System.Windows.Forms.Label labelPath;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ComboBox comboBoxModem;
		private System.Windows.Forms.Label labelModem;
		private System.Windows.Forms.ComboBox comboBoxSerial;
		private System.Windows.Forms.Label labelSerial;
		private System.Windows.Forms.ComboBox comboBoxData;
		private System.Windows.Forms.Label labelData;
		private System.Windows.Forms.ComboBox comboBoxUnits;
		private System.Windows.Forms.Label labelUnits;
		private System.Windows.Forms.Label labelDefaultLoc;
		private System.Windows.Forms.TextBox textBoxDefaultLoc;
		private System.Windows.Forms.CheckBox checkBoxGARVOVANDate;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.CheckBox checkBoxMonitorLIF;
		private System.Windows.Forms.ComboBox comboBoxDelimiter;
		private System.Windows.Forms.Label labelDelimiter;
		private System.Windows.Forms.ComboBox comboBoxDecimal;
		private System.Windows.Forms.Label labelDecimal;
		private System.Windows.Forms.ComboBox comboBoxBluetooth;
		private System.Windows.Forms.Label labelBluetooth;
		private System.Windows.Forms.Button buttonAdvanced;
	}
}
