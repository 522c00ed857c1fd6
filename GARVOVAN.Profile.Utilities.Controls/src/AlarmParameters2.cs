/*
 * A WinForms panel for alarm notification settings: an enable switch, a recipient address, a port,
 * a retry count, diagnostics, a check-in hour and up to three message recipients. The
 * ConnectionType setter shows, hides and resets controls for each link type, and
 * checkBoxEnable_CheckedChanged then enables or disables them from the Alarm Enable box. The two
 * overlap, so the last one run decides the Enabled state of the port box. The alarmRecipients
 * array holds exactly MaxRecipients entries and is edited in place by the message dialog. The hour
 * list is built once in the constructor, after InitializeComponent has created the combo box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public class AlarmParameters2 : BaseControl
    {
        ConnectionType connectionType;
        private GroupBox groupBoxAlarmNotification;
        private TextBoxInt32 textBoxPort;
        private TextBoxInt32 textBoxRetries;
        private Label labelRetries;
        private Label labelPort;
        private Button buttonSMS;
        private TextBox textBoxAlarmRecipient;
        private Label labelAlarmRecipient;
        private CheckBox checkBoxEnable;
        private CheckBox checkBoxDiagnostics;
        private CheckBox checkBoxCheckIn;
        private Label labelCheckInHour;
        private ComboBox comboBoxCheckInHour;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sized from MaxRecipients and filled by the constructor, so the message dialog can index
        /// 0 to 2 without a null check.
        /// </summary>
        private AlarmRecipient[] alarmRecipients = new AlarmRecipient[AlarmRecipient.MaxRecipients];

        public AlarmParameters2()
        {
            InitializeComponent();

            LoadComboBox();

            for (int i = 0; i < AlarmRecipient.MaxRecipients; i++)
            {
                // Each slot starts with a null Recipient and the SMS type from AlarmRecipient's
                // field initializer.
                alarmRecipients[i] = new AlarmRecipient();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ConnectionType ConnectionType
        {
            get { return (connectionType); }
            set
            {
                connectionType = value;
                // RADIO and any unknown value share the default branch. It hides the diagnostics,
                // check-in and message controls and clears their values. They are shown here
                // first so the other branches leave them visible.
                checkBoxDiagnostics.Visible = true;
                checkBoxCheckIn.Visible = true;
                labelCheckInHour.Visible = true;
                comboBoxCheckInHour.Visible = true;
                buttonSMS.Visible = true;
                switch (connectionType)
                {
                    // Example: switching from MODEM to HTTP finds the port at 0 from the MODEM
                    // branch and restores 2100. A port the user has already entered is kept. This
                    // branch enables the port box even if Alarm Enable is unchecked.
                    case ConnectionType.HTTP:
                        textBoxPort.Enabled = true;
                        if (textBoxPort.Value == 0)
                        {
                            textBoxPort.Value = 2100;
                        }
                        break;
                    case ConnectionType.MODEM:
                        textBoxPort.Enabled = false;
                        textBoxPort.Value = 0;
                        break;
                    case ConnectionType.RADIO:
                    default:
                        textBoxPort.Enabled = false;
                        textBoxPort.Value = 0;
                        checkBoxDiagnostics.Checked = false;
                        checkBoxDiagnostics.Visible = false;
                        checkBoxCheckIn.Checked = false;
                        checkBoxCheckIn.Visible = false;
                        labelCheckInHour.Visible = false;
                        comboBoxCheckInHour.Visible = false;
                        buttonSMS.Visible = false;
                        break;
                }

                // Only the label text is updated here. Setting NotificationEnable afterwards runs
                // checkBoxEnable_CheckedChanged, which applies the Enable box to these controls.
                UpdateAlarmRecipientLabel();
            }
        }

        /// <summary>
        /// Enable or disable alarm notification
        /// </summary>
        public bool NotificationEnable
        {
            get { return (checkBoxEnable.Checked); }
            set
            {
                checkBoxEnable.Checked = value;
                // Enabling with zero retries seeds 3, so a freshly enabled alarm does not start
                // with no retries. Disabling leaves the count as it is.
                if (value && textBoxRetries.Value == 0)
                {
                    textBoxRetries.Value = 3;
                }
                // Called directly because assigning an unchanged Checked value raises no
                // CheckedChanged event, and the dependent controls would keep stale Enabled
                // states.
                checkBoxEnable_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Enable or disable diagnostic messages
        /// </summary>
        public bool DiagnosticsEnable
        {
            get { return (checkBoxDiagnostics.Checked); }
            set { checkBoxDiagnostics.Checked = value; }
        }

        /// <summary>
        /// Enable or disable the check in
        /// </summary>
        public bool CheckInEnable
        {
            get { return (checkBoxCheckIn.Checked); }
            set { checkBoxCheckIn.Checked = value; }
        }

        /// <summary>
        /// Hour of the check in
        /// </summary>
        public int CheckInHour
        {
            get
            {
                int value = 0;
                // No selection returns 0, which is also the value of the 12AM entry, so the two
                // read the same.
                if (comboBoxCheckInHour.SelectedValue != null)
                {
                    value = (int)comboBoxCheckInHour.SelectedValue;
                }

                return(value); 
            }
            set { comboBoxCheckInHour.SelectedValue = value; }
        }

        public string IntelliServeRecipient
        {
            get { return (textBoxAlarmRecipient.Text); }
            set { textBoxAlarmRecipient.Text = value; }
        }

        public int Port
        {
            get { return (textBoxPort.Value); }
            set { textBoxPort.Value = value; }
        }

        /// <summary>
        /// Maximum number of alarm notification retries
        /// </summary>
        public int Retries
        {
            get { return (textBoxRetries.Value); }
            set { textBoxRetries.Value = value; }
        }

        public AlarmRecipient[] AlarmRecipients
        {
            // Returns the field itself, not a copy, so callers see later edits from the message
            // dialog.
            get { return (alarmRecipients); }
            set
            {
                // Keeps the length at MaxRecipients because buttonSMS_Click writes indices 0, 1
                // and 2 directly.
                if (value.Length != AlarmRecipient.MaxRecipients)
                {
                    throw new Exception(String.Format("Only {0} alarm recipients are allowed", AlarmRecipient.MaxRecipients));
                }
                alarmRecipients = value;
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxAlarmNotification = new System.Windows.Forms.GroupBox();
            this.comboBoxCheckInHour = new System.Windows.Forms.ComboBox();
            this.labelCheckInHour = new System.Windows.Forms.Label();
            this.checkBoxCheckIn = new System.Windows.Forms.CheckBox();
            this.checkBoxDiagnostics = new System.Windows.Forms.CheckBox();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.buttonSMS = new System.Windows.Forms.Button();
            this.textBoxPort = new TextBoxInt32();
            this.textBoxRetries = new TextBoxInt32();
            this.labelRetries = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxAlarmRecipient = new System.Windows.Forms.TextBox();
            this.labelAlarmRecipient = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxAlarmNotification.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAlarmNotification
            // 
            this.groupBoxAlarmNotification.Controls.Add(this.comboBoxCheckInHour);
            this.groupBoxAlarmNotification.Controls.Add(this.labelCheckInHour);
            this.groupBoxAlarmNotification.Controls.Add(this.checkBoxCheckIn);
            this.groupBoxAlarmNotification.Controls.Add(this.checkBoxDiagnostics);
            this.groupBoxAlarmNotification.Controls.Add(this.checkBoxEnable);
            this.groupBoxAlarmNotification.Controls.Add(this.buttonSMS);
            this.groupBoxAlarmNotification.Controls.Add(this.textBoxPort);
            this.groupBoxAlarmNotification.Controls.Add(this.textBoxRetries);
            this.groupBoxAlarmNotification.Controls.Add(this.labelRetries);
            this.groupBoxAlarmNotification.Controls.Add(this.labelPort);
            this.groupBoxAlarmNotification.Controls.Add(this.textBoxAlarmRecipient);
            this.groupBoxAlarmNotification.Controls.Add(this.labelAlarmRecipient);
            this.groupBoxAlarmNotification.Location = new System.Drawing.Point(8, 8);
            this.groupBoxAlarmNotification.Name = "groupBoxAlarmNotification";
            this.groupBoxAlarmNotification.Size = new System.Drawing.Size(271, 215);
            this.groupBoxAlarmNotification.TabIndex = 1;
            this.groupBoxAlarmNotification.TabStop = false;
            this.groupBoxAlarmNotification.Text = "Alarm Notification";
            // 
            // comboBoxCheckInHour
            // 
            this.comboBoxCheckInHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCheckInHour.Location = new System.Drawing.Point(103, 125);
            this.comboBoxCheckInHour.Name = "comboBoxCheckInHour";
            this.comboBoxCheckInHour.Size = new System.Drawing.Size(88, 21);
            this.comboBoxCheckInHour.TabIndex = 5;
            // 
            // labelCheckInHour
            // 
            this.labelCheckInHour.Location = new System.Drawing.Point(6, 125);
            this.labelCheckInHour.Name = "labelCheckInHour";
            this.labelCheckInHour.Size = new System.Drawing.Size(80, 16);
            this.labelCheckInHour.TabIndex = 14;
            this.labelCheckInHour.Text = "Check In Hour";
            // 
            // checkBoxCheckIn
            // 
            this.checkBoxCheckIn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxCheckIn.Location = new System.Drawing.Point(6, 99);
            this.checkBoxCheckIn.Name = "checkBoxCheckIn";
            this.checkBoxCheckIn.Size = new System.Drawing.Size(112, 16);
            this.checkBoxCheckIn.TabIndex = 4;
            this.checkBoxCheckIn.Text = "Check In Enable";
            // 
            // checkBoxDiagnostics
            // 
            this.checkBoxDiagnostics.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDiagnostics.Location = new System.Drawing.Point(103, 167);
            this.checkBoxDiagnostics.Name = "checkBoxDiagnostics";
            this.checkBoxDiagnostics.Size = new System.Drawing.Size(120, 17);
            this.checkBoxDiagnostics.TabIndex = 7;
            this.checkBoxDiagnostics.Text = "Diagnostics Enable";
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxEnable.Location = new System.Drawing.Point(6, 24);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(112, 16);
            this.checkBoxEnable.TabIndex = 0;
            this.checkBoxEnable.Text = "Alarm Enable";
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // buttonSMS
            // 
            this.buttonSMS.Location = new System.Drawing.Point(9, 162);
            this.buttonSMS.Name = "buttonSMS";
            this.buttonSMS.Size = new System.Drawing.Size(64, 24);
            this.buttonSMS.TabIndex = 6;
            this.buttonSMS.Text = "Message";
            this.buttonSMS.Click += new System.EventHandler(this.buttonSMS_Click);
            // 
            // textBoxPort
            // 
            this.textBoxPort.Description = "";
            this.textBoxPort.ErrorProvider = null;
            this.textBoxPort.Location = new System.Drawing.Point(47, 74);
            this.textBoxPort.Maximum = 9999;
            this.textBoxPort.Minimum = 0;
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(40, 20);
            this.textBoxPort.TabIndex = 2;
            this.textBoxPort.Text = "2100";
            this.textBoxPort.Value = 2100;
            // 
            // textBoxRetries
            // 
            this.textBoxRetries.Description = "";
            this.textBoxRetries.ErrorProvider = null;
            this.textBoxRetries.Location = new System.Drawing.Point(214, 74);
            this.textBoxRetries.Maximum = 100;
            this.textBoxRetries.Minimum = 0;
            this.textBoxRetries.Name = "textBoxRetries";
            this.textBoxRetries.Size = new System.Drawing.Size(40, 20);
            this.textBoxRetries.TabIndex = 3;
            this.textBoxRetries.Text = "0";
            this.textBoxRetries.Value = 0;
            // 
            // labelRetries
            // 
            this.labelRetries.Location = new System.Drawing.Point(128, 74);
            this.labelRetries.Name = "labelRetries";
            this.labelRetries.Size = new System.Drawing.Size(72, 16);
            this.labelRetries.TabIndex = 4;
            this.labelRetries.Text = "Max Retries";
            this.labelRetries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPort
            // 
            this.labelPort.Location = new System.Drawing.Point(6, 74);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(32, 16);
            this.labelPort.TabIndex = 2;
            this.labelPort.Text = "Port";
            this.labelPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAlarmRecipient
            // 
            this.textBoxAlarmRecipient.Location = new System.Drawing.Point(126, 49);
            this.textBoxAlarmRecipient.MaxLength = 15;
            this.textBoxAlarmRecipient.Name = "textBoxAlarmRecipient";
            this.textBoxAlarmRecipient.Size = new System.Drawing.Size(128, 20);
            this.textBoxAlarmRecipient.TabIndex = 1;
            // 
            // labelAlarmRecipient
            // 
            this.labelAlarmRecipient.Location = new System.Drawing.Point(6, 49);
            this.labelAlarmRecipient.Name = "labelAlarmRecipient";
            this.labelAlarmRecipient.Size = new System.Drawing.Size(112, 16);
            this.labelAlarmRecipient.TabIndex = 0;
            this.labelAlarmRecipient.Text = "GARVOVAN Alarm Recipient";
            this.labelAlarmRecipient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AlarmParameters2
            // 
            this.Controls.Add(this.groupBoxAlarmNotification);
            this.Name = "AlarmParameters2";
            this.Size = new System.Drawing.Size(286, 232);
            this.Load += new System.EventHandler(this.AlarmParameters2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxAlarmNotification.ResumeLayout(false);
            this.groupBoxAlarmNotification.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs on the Load event, after the constructor and any property sets made before the
        /// control is shown.
        /// </summary>
        private void AlarmParameters2_Load(object sender, EventArgs e)
        {
            LoadResourceManager();

            // The designer seeds the port with 2100. Unless ConnectionType is HTTP by load time,
            // the port is cleared so other link types carry 0.
            if (connectionType != ConnectionType.HTTP)
            {
                textBoxPort.Value = 0;
            }
        }

        /// <summary>
        /// 
        /// Handle click of the enable checkbox for Alarm Notification
        /// 
        /// </summary>
        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = checkBoxEnable.Checked;

            textBoxAlarmRecipient.Enabled = enabled;
            textBoxRetries.Enabled = enabled;

            // On RADIO the message, diagnostics and check-in controls keep their Enabled state.
            // The ConnectionType setter has already hidden them and cleared their values.
            if (connectionType != ConnectionType.RADIO)
            {
                buttonSMS.Enabled = enabled;
                checkBoxDiagnostics.Enabled = enabled;
                checkBoxCheckIn.Enabled = enabled;
                comboBoxCheckInHour.Enabled = enabled;
            }

            // The port is editable only when the link is HTTP and alarms are enabled. Every other
            // combination disables it.
            if (connectionType == ConnectionType.HTTP)
            {
                textBoxPort.Enabled = enabled;
            }
            else
            {
                textBoxPort.Enabled = false;
            }
        }

        /// <summary>
        /// 
        /// Handle click of the SMS / email alarm recipient button
        /// 
        /// </summary>
        private void buttonSMS_Click(object sender, EventArgs e)
        {
            // The dialog gets the live array. On OK the three recipients and their types are
            // copied back into the existing objects. Any other result leaves them unchanged.
            FormSMSParameters smsForm = new FormSMSParameters(alarmRecipients);
            DialogResult Result = smsForm.ShowDialog();
            if (Result == DialogResult.OK)
            {
                alarmRecipients[0].Recipient = smsForm.Recipient1;
                alarmRecipients[1].Recipient = smsForm.Recipient2;
                alarmRecipients[2].Recipient = smsForm.Recipient3;

                // RecipientType values are cast directly, so the dialog's numbering must match
                // NotificationType.
                alarmRecipients[0].Type = (NotificationType)smsForm.RecipientType1;
                alarmRecipients[1].Type = (NotificationType)smsForm.RecipientType2;
                alarmRecipients[2].Type = (NotificationType)smsForm.RecipientType3;
            }
        }

        private void UpdateAlarmRecipientLabel()
        {
            // Skips the update while mResourceManager is null, leaving the label with its current
            // text.
            if (mResourceManager != null)
            {
                if (connectionType == ConnectionType.HTTP)
                {
                    labelAlarmRecipient.Text = mResourceManager.GetString("strTCPIPAddress");
                }
                else
                {
                    labelAlarmRecipient.Text = mResourceManager.GetString("strPhoneNumber");
                }
            }
        }

        private void LoadComboBox()
        {
            // Starts as null; concatenating onto a null string in C# behaves like an empty string.
            string hours = null;

            // Builds "text,value;" pairs, where the value is the 24-hour hour. For example, hour 0
            // gives "12AM,0;", 9 gives "9AM,9;", 12 gives "12PM,12;" and 15 gives "3PM,15;".
            for (int hour = 0; hour < 24; hour ++)
            {
                if (hour == 0)
                {   
                    hours += "12AM,0;";
                }
                else if(hour >= 1 && hour <= 11)
                {
                    hours += string.Format("{0}AM,{1};", hour, hour);
                }
                else if(hour == 12)
                {
                    hours += "12PM,12;";
                }
                else if (hour >= 13 && hour <= 22)
                {
                    hours += string.Format("{0}PM,{1};", hour - 12, hour);
                }
                else if(hour == 23)
                {
                    // The last pair has no trailing semicolon, so the string does not end in an
                    // empty entry.
                    hours += "11PM,23";
                }
            }
            ComboBoxHelper.LoadComboBoxPairs(comboBoxCheckInHour, hours);
            // Selects the first entry, 12AM with value 0, so CheckInHour reads 0 until it is
            // changed.
            comboBoxCheckInHour.SelectedIndex = 0;
        }
   }

    /// <summary>
    /// Information about email or SMS alarm recipients
    /// </summary>
    public class AlarmRecipient
    {
        /// <summary>
        /// Maximum number of recipients allowed for message notification
        /// </summary>
        internal const int MaxRecipients = 3;

        string recipient;
        /// <summary>
        /// New recipients default to SMS when no type is given.
        /// </summary>
        NotificationType recipientType = NotificationType.SMS;

        /// <summary>
        /// 
        /// Empty constructor
        /// 
        /// </summary>
        public AlarmRecipient()
        {
        }

        /// <summary>
        /// 
        /// Constructor - accept email or phone recipient and recipient type
        /// 
        /// </summary>
        public AlarmRecipient(string Recipient, NotificationType type)
        {
            recipient = Recipient;
            recipientType = type;
        }

        /// <summary>
        /// 
        /// Email or phone number for the recipient
        /// 
        /// </summary>
        public string Recipient
        {
            get { return (recipient); }
            set { recipient = value; }
        }

        /// <summary>
        /// 
        /// The type of recipient
        /// 
        /// </summary>
        public NotificationType Type
        {
            get { return (recipientType); }
            set { recipientType = value; }
        }
    }
}
