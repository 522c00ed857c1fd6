namespace GARVOVAN.Profile.Utilities.Controls
{
    partial class NotificationParameters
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxEvents = new System.Windows.Forms.GroupBox();
            this.textBoxLowFlowRtn = new System.Windows.Forms.TextBox();
            this.labelLowFlowRtn = new System.Windows.Forms.Label();
            this.textBoxLowLevelRtn = new System.Windows.Forms.TextBox();
            this.labelLowLevelRTN = new System.Windows.Forms.Label();
            this.textBoxHighHighRtn = new System.Windows.Forms.TextBox();
            this.labelHighHighRtn = new System.Windows.Forms.Label();
            this.textBoxHighRtn = new System.Windows.Forms.TextBox();
            this.labelHighRtn = new System.Windows.Forms.Label();
            this.textBoxLowBattery = new System.Windows.Forms.TextBox();
            this.labelLowBattery = new System.Windows.Forms.Label();
            this.textBoxLowFlow = new System.Windows.Forms.TextBox();
            this.labelLowFlow = new System.Windows.Forms.Label();
            this.textBoxLowLevel = new System.Windows.Forms.TextBox();
            this.labelLowLevel = new System.Windows.Forms.Label();
            this.textBoxHighHigh = new System.Windows.Forms.TextBox();
            this.labelHighHigh = new System.Windows.Forms.Label();
            this.textBoxHigh = new System.Windows.Forms.TextBox();
            this.labelHigh = new System.Windows.Forms.Label();
            this.groupBoxRecipients = new System.Windows.Forms.GroupBox();
            this.comboBoxRecipientType5 = new System.Windows.Forms.ComboBox();
            this.textBoxRecipient5 = new System.Windows.Forms.TextBox();
            this.labelRecipient5 = new System.Windows.Forms.Label();
            this.comboBoxRecipientType4 = new System.Windows.Forms.ComboBox();
            this.textBoxRecipient4 = new System.Windows.Forms.TextBox();
            this.labelRecipient4 = new System.Windows.Forms.Label();
            this.comboBoxRecipientType3 = new System.Windows.Forms.ComboBox();
            this.comboBoxRecipientType2 = new System.Windows.Forms.ComboBox();
            this.comboBoxRecipientType1 = new System.Windows.Forms.ComboBox();
            this.textBoxRecipient3 = new System.Windows.Forms.TextBox();
            this.labelRecipient3 = new System.Windows.Forms.Label();
            this.textBoxRecipient2 = new System.Windows.Forms.TextBox();
            this.labelRecipient2 = new System.Windows.Forms.Label();
            this.textBoxRecipient1 = new System.Windows.Forms.TextBox();
            this.labelRecipient1 = new System.Windows.Forms.Label();
            this.groupBoxCheckIn = new System.Windows.Forms.GroupBox();
            this.comboBoxCheckInHour = new System.Windows.Forms.ComboBox();
            this.labelCheckInHour = new System.Windows.Forms.Label();
            this.checkBoxCheckIn = new System.Windows.Forms.CheckBox();
            this.groupBoxEmail = new System.Windows.Forms.GroupBox();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxSmtpServer = new System.Windows.Forms.TextBox();
            this.labelSmtpServer = new System.Windows.Forms.Label();
            this.textBoxSmtpUsername = new System.Windows.Forms.TextBox();
            this.labelSmtpUsername = new System.Windows.Forms.Label();
            this.textBoxSmtpPassword = new System.Windows.Forms.TextBox();
            this.labelSmtpPassword = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxEvents.SuspendLayout();
            this.groupBoxRecipients.SuspendLayout();
            this.groupBoxCheckIn.SuspendLayout();
            this.groupBoxEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxEvents
            // 
            this.groupBoxEvents.Controls.Add(this.textBoxLowFlowRtn);
            this.groupBoxEvents.Controls.Add(this.labelLowFlowRtn);
            this.groupBoxEvents.Controls.Add(this.textBoxLowLevelRtn);
            this.groupBoxEvents.Controls.Add(this.labelLowLevelRTN);
            this.groupBoxEvents.Controls.Add(this.textBoxHighHighRtn);
            this.groupBoxEvents.Controls.Add(this.labelHighHighRtn);
            this.groupBoxEvents.Controls.Add(this.textBoxHighRtn);
            this.groupBoxEvents.Controls.Add(this.labelHighRtn);
            this.groupBoxEvents.Controls.Add(this.textBoxLowBattery);
            this.groupBoxEvents.Controls.Add(this.labelLowBattery);
            this.groupBoxEvents.Controls.Add(this.textBoxLowFlow);
            this.groupBoxEvents.Controls.Add(this.labelLowFlow);
            this.groupBoxEvents.Controls.Add(this.textBoxLowLevel);
            this.groupBoxEvents.Controls.Add(this.labelLowLevel);
            this.groupBoxEvents.Controls.Add(this.textBoxHighHigh);
            this.groupBoxEvents.Controls.Add(this.labelHighHigh);
            this.groupBoxEvents.Controls.Add(this.textBoxHigh);
            this.groupBoxEvents.Controls.Add(this.labelHigh);
            this.groupBoxEvents.Location = new System.Drawing.Point(3, 3);
            this.groupBoxEvents.Name = "groupBoxEvents";
            this.groupBoxEvents.Size = new System.Drawing.Size(427, 153);
            this.groupBoxEvents.TabIndex = 0;
            this.groupBoxEvents.TabStop = false;
            this.groupBoxEvents.Text = "Event Strings";
            // 
            // textBoxLowFlowRtn
            // 
            this.textBoxLowFlowRtn.Location = new System.Drawing.Point(308, 94);
            this.textBoxLowFlowRtn.MaxLength = 14;
            this.textBoxLowFlowRtn.Name = "textBoxLowFlowRtn";
            this.textBoxLowFlowRtn.Size = new System.Drawing.Size(113, 20);
            this.textBoxLowFlowRtn.TabIndex = 16;
            // 
            // labelLowFlowRtn
            // 
            this.labelLowFlowRtn.AutoSize = true;
            this.labelLowFlowRtn.Location = new System.Drawing.Point(218, 97);
            this.labelLowFlowRtn.Name = "labelLowFlowRtn";
            this.labelLowFlowRtn.Size = new System.Drawing.Size(78, 13);
            this.labelLowFlowRtn.TabIndex = 17;
            this.labelLowFlowRtn.Text = "Low Flow RTN";
            // 
            // textBoxLowLevelRtn
            // 
            this.textBoxLowLevelRtn.Location = new System.Drawing.Point(308, 68);
            this.textBoxLowLevelRtn.MaxLength = 14;
            this.textBoxLowLevelRtn.Name = "textBoxLowLevelRtn";
            this.textBoxLowLevelRtn.Size = new System.Drawing.Size(113, 20);
            this.textBoxLowLevelRtn.TabIndex = 14;
            // 
            // labelLowLevelRTN
            // 
            this.labelLowLevelRTN.AutoSize = true;
            this.labelLowLevelRTN.Location = new System.Drawing.Point(218, 71);
            this.labelLowLevelRTN.Name = "labelLowLevelRTN";
            this.labelLowLevelRTN.Size = new System.Drawing.Size(82, 13);
            this.labelLowLevelRTN.TabIndex = 15;
            this.labelLowLevelRTN.Text = "Low Level RTN";
            // 
            // textBoxHighHighRtn
            // 
            this.textBoxHighHighRtn.Location = new System.Drawing.Point(308, 42);
            this.textBoxHighHighRtn.MaxLength = 14;
            this.textBoxHighHighRtn.Name = "textBoxHighHighRtn";
            this.textBoxHighHighRtn.Size = new System.Drawing.Size(113, 20);
            this.textBoxHighHighRtn.TabIndex = 12;
            // 
            // labelHighHighRtn
            // 
            this.labelHighHighRtn.AutoSize = true;
            this.labelHighHighRtn.Location = new System.Drawing.Point(218, 45);
            this.labelHighHighRtn.Name = "labelHighHighRtn";
            this.labelHighHighRtn.Size = new System.Drawing.Size(80, 13);
            this.labelHighHighRtn.TabIndex = 13;
            this.labelHighHighRtn.Text = "High High RTN";
            // 
            // textBoxHighRtn
            // 
            this.textBoxHighRtn.Location = new System.Drawing.Point(308, 16);
            this.textBoxHighRtn.MaxLength = 14;
            this.textBoxHighRtn.Name = "textBoxHighRtn";
            this.textBoxHighRtn.Size = new System.Drawing.Size(113, 20);
            this.textBoxHighRtn.TabIndex = 10;
            // 
            // labelHighRtn
            // 
            this.labelHighRtn.AutoSize = true;
            this.labelHighRtn.Location = new System.Drawing.Point(218, 19);
            this.labelHighRtn.Name = "labelHighRtn";
            this.labelHighRtn.Size = new System.Drawing.Size(84, 13);
            this.labelHighRtn.TabIndex = 11;
            this.labelHighRtn.Text = "High Level RTN";
            // 
            // textBoxLowBattery
            // 
            this.textBoxLowBattery.Location = new System.Drawing.Point(96, 120);
            this.textBoxLowBattery.MaxLength = 14;
            this.textBoxLowBattery.Name = "textBoxLowBattery";
            this.textBoxLowBattery.Size = new System.Drawing.Size(113, 20);
            this.textBoxLowBattery.TabIndex = 8;
            // 
            // labelLowBattery
            // 
            this.labelLowBattery.AutoSize = true;
            this.labelLowBattery.Location = new System.Drawing.Point(6, 123);
            this.labelLowBattery.Name = "labelLowBattery";
            this.labelLowBattery.Size = new System.Drawing.Size(63, 13);
            this.labelLowBattery.TabIndex = 9;
            this.labelLowBattery.Text = "Low Battery";
            // 
            // textBoxLowFlow
            // 
            this.textBoxLowFlow.Location = new System.Drawing.Point(96, 94);
            this.textBoxLowFlow.MaxLength = 14;
            this.textBoxLowFlow.Name = "textBoxLowFlow";
            this.textBoxLowFlow.Size = new System.Drawing.Size(113, 20);
            this.textBoxLowFlow.TabIndex = 6;
            // 
            // labelLowFlow
            // 
            this.labelLowFlow.AutoSize = true;
            this.labelLowFlow.Location = new System.Drawing.Point(6, 97);
            this.labelLowFlow.Name = "labelLowFlow";
            this.labelLowFlow.Size = new System.Drawing.Size(52, 13);
            this.labelLowFlow.TabIndex = 7;
            this.labelLowFlow.Text = "Low Flow";
            // 
            // textBoxLowLevel
            // 
            this.textBoxLowLevel.Location = new System.Drawing.Point(96, 68);
            this.textBoxLowLevel.MaxLength = 14;
            this.textBoxLowLevel.Name = "textBoxLowLevel";
            this.textBoxLowLevel.Size = new System.Drawing.Size(113, 20);
            this.textBoxLowLevel.TabIndex = 4;
            // 
            // labelLowLevel
            // 
            this.labelLowLevel.AutoSize = true;
            this.labelLowLevel.Location = new System.Drawing.Point(6, 71);
            this.labelLowLevel.Name = "labelLowLevel";
            this.labelLowLevel.Size = new System.Drawing.Size(56, 13);
            this.labelLowLevel.TabIndex = 5;
            this.labelLowLevel.Text = "Low Level";
            // 
            // textBoxHighHigh
            // 
            this.textBoxHighHigh.Location = new System.Drawing.Point(96, 42);
            this.textBoxHighHigh.MaxLength = 14;
            this.textBoxHighHigh.Name = "textBoxHighHigh";
            this.textBoxHighHigh.Size = new System.Drawing.Size(113, 20);
            this.textBoxHighHigh.TabIndex = 2;
            // 
            // labelHighHigh
            // 
            this.labelHighHigh.AutoSize = true;
            this.labelHighHigh.Location = new System.Drawing.Point(6, 45);
            this.labelHighHigh.Name = "labelHighHigh";
            this.labelHighHigh.Size = new System.Drawing.Size(54, 13);
            this.labelHighHigh.TabIndex = 3;
            this.labelHighHigh.Text = "High High";
            // 
            // textBoxHigh
            // 
            this.textBoxHigh.Location = new System.Drawing.Point(96, 16);
            this.textBoxHigh.MaxLength = 14;
            this.textBoxHigh.Name = "textBoxHigh";
            this.textBoxHigh.Size = new System.Drawing.Size(113, 20);
            this.textBoxHigh.TabIndex = 1;
            // 
            // labelHigh
            // 
            this.labelHigh.AutoSize = true;
            this.labelHigh.Location = new System.Drawing.Point(6, 19);
            this.labelHigh.Name = "labelHigh";
            this.labelHigh.Size = new System.Drawing.Size(58, 13);
            this.labelHigh.TabIndex = 1;
            this.labelHigh.Text = "High Level";
            // 
            // groupBoxRecipients
            // 
            this.groupBoxRecipients.Controls.Add(this.comboBoxRecipientType5);
            this.groupBoxRecipients.Controls.Add(this.textBoxRecipient5);
            this.groupBoxRecipients.Controls.Add(this.labelRecipient5);
            this.groupBoxRecipients.Controls.Add(this.comboBoxRecipientType4);
            this.groupBoxRecipients.Controls.Add(this.textBoxRecipient4);
            this.groupBoxRecipients.Controls.Add(this.labelRecipient4);
            this.groupBoxRecipients.Controls.Add(this.comboBoxRecipientType3);
            this.groupBoxRecipients.Controls.Add(this.comboBoxRecipientType2);
            this.groupBoxRecipients.Controls.Add(this.comboBoxRecipientType1);
            this.groupBoxRecipients.Controls.Add(this.textBoxRecipient3);
            this.groupBoxRecipients.Controls.Add(this.labelRecipient3);
            this.groupBoxRecipients.Controls.Add(this.textBoxRecipient2);
            this.groupBoxRecipients.Controls.Add(this.labelRecipient2);
            this.groupBoxRecipients.Controls.Add(this.textBoxRecipient1);
            this.groupBoxRecipients.Controls.Add(this.labelRecipient1);
            this.groupBoxRecipients.Location = new System.Drawing.Point(3, 162);
            this.groupBoxRecipients.Name = "groupBoxRecipients";
            this.groupBoxRecipients.Size = new System.Drawing.Size(427, 161);
            this.groupBoxRecipients.TabIndex = 1;
            this.groupBoxRecipients.TabStop = false;
            this.groupBoxRecipients.Text = "Recipients";
            // 
            // comboBoxRecipientType5
            // 
            this.comboBoxRecipientType5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecipientType5.Location = new System.Drawing.Point(288, 126);
            this.comboBoxRecipientType5.Name = "comboBoxRecipientType5";
            this.comboBoxRecipientType5.Size = new System.Drawing.Size(88, 21);
            this.comboBoxRecipientType5.TabIndex = 11;
            // 
            // textBoxRecipient5
            // 
            this.textBoxRecipient5.Location = new System.Drawing.Point(96, 128);
            this.textBoxRecipient5.MaxLength = 38;
            this.textBoxRecipient5.Name = "textBoxRecipient5";
            this.textBoxRecipient5.Size = new System.Drawing.Size(184, 20);
            this.textBoxRecipient5.TabIndex = 9;
            // 
            // labelRecipient5
            // 
            this.labelRecipient5.Location = new System.Drawing.Point(8, 131);
            this.labelRecipient5.Name = "labelRecipient5";
            this.labelRecipient5.Size = new System.Drawing.Size(72, 16);
            this.labelRecipient5.TabIndex = 10;
            this.labelRecipient5.Text = "Recipient 5";
            // 
            // comboBoxRecipientType4
            // 
            this.comboBoxRecipientType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecipientType4.Location = new System.Drawing.Point(288, 101);
            this.comboBoxRecipientType4.Name = "comboBoxRecipientType4";
            this.comboBoxRecipientType4.Size = new System.Drawing.Size(88, 21);
            this.comboBoxRecipientType4.TabIndex = 8;
            // 
            // textBoxRecipient4
            // 
            this.textBoxRecipient4.Location = new System.Drawing.Point(96, 102);
            this.textBoxRecipient4.MaxLength = 38;
            this.textBoxRecipient4.Name = "textBoxRecipient4";
            this.textBoxRecipient4.Size = new System.Drawing.Size(184, 20);
            this.textBoxRecipient4.TabIndex = 6;
            // 
            // labelRecipient4
            // 
            this.labelRecipient4.Location = new System.Drawing.Point(8, 105);
            this.labelRecipient4.Name = "labelRecipient4";
            this.labelRecipient4.Size = new System.Drawing.Size(72, 16);
            this.labelRecipient4.TabIndex = 7;
            this.labelRecipient4.Text = "Recipient 4";
            // 
            // comboBoxRecipientType3
            // 
            this.comboBoxRecipientType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecipientType3.Location = new System.Drawing.Point(288, 74);
            this.comboBoxRecipientType3.Name = "comboBoxRecipientType3";
            this.comboBoxRecipientType3.Size = new System.Drawing.Size(88, 21);
            this.comboBoxRecipientType3.TabIndex = 5;
            // 
            // comboBoxRecipientType2
            // 
            this.comboBoxRecipientType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecipientType2.Location = new System.Drawing.Point(288, 48);
            this.comboBoxRecipientType2.Name = "comboBoxRecipientType2";
            this.comboBoxRecipientType2.Size = new System.Drawing.Size(88, 21);
            this.comboBoxRecipientType2.TabIndex = 3;
            // 
            // comboBoxRecipientType1
            // 
            this.comboBoxRecipientType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecipientType1.Location = new System.Drawing.Point(288, 23);
            this.comboBoxRecipientType1.Name = "comboBoxRecipientType1";
            this.comboBoxRecipientType1.Size = new System.Drawing.Size(88, 21);
            this.comboBoxRecipientType1.TabIndex = 1;
            // 
            // textBoxRecipient3
            // 
            this.textBoxRecipient3.Location = new System.Drawing.Point(96, 76);
            this.textBoxRecipient3.MaxLength = 38;
            this.textBoxRecipient3.Name = "textBoxRecipient3";
            this.textBoxRecipient3.Size = new System.Drawing.Size(184, 20);
            this.textBoxRecipient3.TabIndex = 4;
            // 
            // labelRecipient3
            // 
            this.labelRecipient3.Location = new System.Drawing.Point(8, 79);
            this.labelRecipient3.Name = "labelRecipient3";
            this.labelRecipient3.Size = new System.Drawing.Size(72, 16);
            this.labelRecipient3.TabIndex = 4;
            this.labelRecipient3.Text = "Recipient 3";
            // 
            // textBoxRecipient2
            // 
            this.textBoxRecipient2.Location = new System.Drawing.Point(96, 50);
            this.textBoxRecipient2.MaxLength = 38;
            this.textBoxRecipient2.Name = "textBoxRecipient2";
            this.textBoxRecipient2.Size = new System.Drawing.Size(184, 20);
            this.textBoxRecipient2.TabIndex = 2;
            // 
            // labelRecipient2
            // 
            this.labelRecipient2.Location = new System.Drawing.Point(8, 53);
            this.labelRecipient2.Name = "labelRecipient2";
            this.labelRecipient2.Size = new System.Drawing.Size(72, 16);
            this.labelRecipient2.TabIndex = 2;
            this.labelRecipient2.Text = "Recipient 2";
            // 
            // textBoxRecipient1
            // 
            this.textBoxRecipient1.Location = new System.Drawing.Point(96, 24);
            this.textBoxRecipient1.MaxLength = 38;
            this.textBoxRecipient1.Name = "textBoxRecipient1";
            this.textBoxRecipient1.Size = new System.Drawing.Size(184, 20);
            this.textBoxRecipient1.TabIndex = 0;
            // 
            // labelRecipient1
            // 
            this.labelRecipient1.Location = new System.Drawing.Point(8, 27);
            this.labelRecipient1.Name = "labelRecipient1";
            this.labelRecipient1.Size = new System.Drawing.Size(72, 16);
            this.labelRecipient1.TabIndex = 0;
            this.labelRecipient1.Text = "Recipient 1";
            // 
            // groupBoxCheckIn
            // 
            this.groupBoxCheckIn.Controls.Add(this.comboBoxCheckInHour);
            this.groupBoxCheckIn.Controls.Add(this.labelCheckInHour);
            this.groupBoxCheckIn.Controls.Add(this.checkBoxCheckIn);
            this.groupBoxCheckIn.Location = new System.Drawing.Point(3, 461);
            this.groupBoxCheckIn.Name = "groupBoxCheckIn";
            this.groupBoxCheckIn.Size = new System.Drawing.Size(427, 51);
            this.groupBoxCheckIn.TabIndex = 2;
            this.groupBoxCheckIn.TabStop = false;
            this.groupBoxCheckIn.Text = "Check In";
            // 
            // comboBoxCheckInHour
            // 
            this.comboBoxCheckInHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCheckInHour.Location = new System.Drawing.Point(144, 17);
            this.comboBoxCheckInHour.Name = "comboBoxCheckInHour";
            this.comboBoxCheckInHour.Size = new System.Drawing.Size(88, 21);
            this.comboBoxCheckInHour.TabIndex = 15;
            // 
            // labelCheckInHour
            // 
            this.labelCheckInHour.Location = new System.Drawing.Point(108, 19);
            this.labelCheckInHour.Name = "labelCheckInHour";
            this.labelCheckInHour.Size = new System.Drawing.Size(54, 16);
            this.labelCheckInHour.TabIndex = 16;
            this.labelCheckInHour.Text = "Hour";
            // 
            // checkBoxCheckIn
            // 
            this.checkBoxCheckIn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxCheckIn.Location = new System.Drawing.Point(9, 19);
            this.checkBoxCheckIn.Name = "checkBoxCheckIn";
            this.checkBoxCheckIn.Size = new System.Drawing.Size(81, 16);
            this.checkBoxCheckIn.TabIndex = 5;
            this.checkBoxCheckIn.Text = "Enable";
            this.checkBoxCheckIn.CheckedChanged += new System.EventHandler(this.checkBoxCheckIn_CheckedChanged);
            // 
            // groupBoxEmail
            // 
            this.groupBoxEmail.Controls.Add(this.textBoxSmtpPassword);
            this.groupBoxEmail.Controls.Add(this.labelSmtpPassword);
            this.groupBoxEmail.Controls.Add(this.textBoxSmtpUsername);
            this.groupBoxEmail.Controls.Add(this.labelSmtpUsername);
            this.groupBoxEmail.Controls.Add(this.textBoxEmail);
            this.groupBoxEmail.Controls.Add(this.labelEmail);
            this.groupBoxEmail.Controls.Add(this.textBoxSmtpServer);
            this.groupBoxEmail.Controls.Add(this.labelSmtpServer);
            this.groupBoxEmail.Location = new System.Drawing.Point(3, 329);
            this.groupBoxEmail.Name = "groupBoxEmail";
            this.groupBoxEmail.Size = new System.Drawing.Size(427, 126);
            this.groupBoxEmail.TabIndex = 3;
            this.groupBoxEmail.TabStop = false;
            this.groupBoxEmail.Text = "Email Information";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(96, 94);
            this.textBoxEmail.MaxLength = 38;
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(184, 20);
            this.textBoxEmail.TabIndex = 12;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(6, 97);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(73, 13);
            this.labelEmail.TabIndex = 13;
            this.labelEmail.Text = "Email Address";
            // 
            // textBoxSmtpServer
            // 
            this.textBoxSmtpServer.Location = new System.Drawing.Point(96, 16);
            this.textBoxSmtpServer.MaxLength = 38;
            this.textBoxSmtpServer.Name = "textBoxSmtpServer";
            this.textBoxSmtpServer.Size = new System.Drawing.Size(184, 20);
            this.textBoxSmtpServer.TabIndex = 10;
            // 
            // labelSmtpServer
            // 
            this.labelSmtpServer.AutoSize = true;
            this.labelSmtpServer.Location = new System.Drawing.Point(6, 19);
            this.labelSmtpServer.Name = "labelSmtpServer";
            this.labelSmtpServer.Size = new System.Drawing.Size(71, 13);
            this.labelSmtpServer.TabIndex = 11;
            this.labelSmtpServer.Text = "SMTP Server";
            // 
            // textBoxSmtpUsername
            // 
            this.textBoxSmtpUsername.Location = new System.Drawing.Point(96, 42);
            this.textBoxSmtpUsername.MaxLength = 38;
            this.textBoxSmtpUsername.Name = "textBoxSmtpUsername";
            this.textBoxSmtpUsername.Size = new System.Drawing.Size(184, 20);
            this.textBoxSmtpUsername.TabIndex = 14;
            // 
            // labelSmtpUsername
            // 
            this.labelSmtpUsername.AutoSize = true;
            this.labelSmtpUsername.Location = new System.Drawing.Point(6, 45);
            this.labelSmtpUsername.Name = "labelSmtpUsername";
            this.labelSmtpUsername.Size = new System.Drawing.Size(88, 13);
            this.labelSmtpUsername.TabIndex = 15;
            this.labelSmtpUsername.Text = "SMTP Username";
            // 
            // textBoxSmtpPassword
            // 
            this.textBoxSmtpPassword.Location = new System.Drawing.Point(96, 68);
            this.textBoxSmtpPassword.MaxLength = 38;
            this.textBoxSmtpPassword.Name = "textBoxSmtpPassword";
            this.textBoxSmtpPassword.Size = new System.Drawing.Size(184, 20);
            this.textBoxSmtpPassword.TabIndex = 16;
            // 
            // labelSmtpPassword
            // 
            this.labelSmtpPassword.AutoSize = true;
            this.labelSmtpPassword.Location = new System.Drawing.Point(6, 71);
            this.labelSmtpPassword.Name = "labelSmtpPassword";
            this.labelSmtpPassword.Size = new System.Drawing.Size(86, 13);
            this.labelSmtpPassword.TabIndex = 17;
            this.labelSmtpPassword.Text = "SMTP Password";
            // 
            // NotificationParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxEmail);
            this.Controls.Add(this.groupBoxCheckIn);
            this.Controls.Add(this.groupBoxRecipients);
            this.Controls.Add(this.groupBoxEvents);
            this.Name = "NotificationParameters";
            this.Size = new System.Drawing.Size(439, 526);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxEvents.ResumeLayout(false);
            this.groupBoxEvents.PerformLayout();
            this.groupBoxRecipients.ResumeLayout(false);
            this.groupBoxRecipients.PerformLayout();
            this.groupBoxCheckIn.ResumeLayout(false);
            this.groupBoxEmail.ResumeLayout(false);
            this.groupBoxEmail.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxEvents;
        private System.Windows.Forms.TextBox textBoxLowFlowRtn;
        private System.Windows.Forms.Label labelLowFlowRtn;
        private System.Windows.Forms.TextBox textBoxLowLevelRtn;
        private System.Windows.Forms.Label labelLowLevelRTN;
        private System.Windows.Forms.TextBox textBoxHighHighRtn;
        private System.Windows.Forms.Label labelHighHighRtn;
        private System.Windows.Forms.TextBox textBoxHighRtn;
        private System.Windows.Forms.Label labelHighRtn;
        private System.Windows.Forms.TextBox textBoxLowBattery;
        private System.Windows.Forms.Label labelLowBattery;
        private System.Windows.Forms.TextBox textBoxLowFlow;
        private System.Windows.Forms.Label labelLowFlow;
        private System.Windows.Forms.TextBox textBoxLowLevel;
        private System.Windows.Forms.Label labelLowLevel;
        private System.Windows.Forms.TextBox textBoxHighHigh;
        private System.Windows.Forms.Label labelHighHigh;
        private System.Windows.Forms.TextBox textBoxHigh;
        private System.Windows.Forms.Label labelHigh;
        private System.Windows.Forms.GroupBox groupBoxRecipients;
        private System.Windows.Forms.ComboBox comboBoxRecipientType3;
        private System.Windows.Forms.ComboBox comboBoxRecipientType2;
        private System.Windows.Forms.ComboBox comboBoxRecipientType1;
        private System.Windows.Forms.TextBox textBoxRecipient3;
        private System.Windows.Forms.Label labelRecipient3;
        private System.Windows.Forms.TextBox textBoxRecipient2;
        private System.Windows.Forms.Label labelRecipient2;
        private System.Windows.Forms.TextBox textBoxRecipient1;
        private System.Windows.Forms.Label labelRecipient1;
        private System.Windows.Forms.GroupBox groupBoxCheckIn;
        private System.Windows.Forms.CheckBox checkBoxCheckIn;
        private System.Windows.Forms.ComboBox comboBoxCheckInHour;
        private System.Windows.Forms.Label labelCheckInHour;
        private System.Windows.Forms.ComboBox comboBoxRecipientType5;
        private System.Windows.Forms.TextBox textBoxRecipient5;
        private System.Windows.Forms.Label labelRecipient5;
        private System.Windows.Forms.ComboBox comboBoxRecipientType4;
        private System.Windows.Forms.TextBox textBoxRecipient4;
        private System.Windows.Forms.Label labelRecipient4;
        private System.Windows.Forms.GroupBox groupBoxEmail;
        private System.Windows.Forms.TextBox textBoxSmtpServer;
        private System.Windows.Forms.Label labelSmtpServer;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxSmtpPassword;
        private System.Windows.Forms.Label labelSmtpPassword;
        private System.Windows.Forms.TextBox textBoxSmtpUsername;
        private System.Windows.Forms.Label labelSmtpUsername;
    }
}
