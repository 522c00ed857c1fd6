/*
 * Exposes the settings controls built in the designer as plain properties: event strings, five
 * recipients with a type each, a check-in flag and hour, and SMTP email details. The constructor
 * creates the controls and then fills the hour and recipient-type drop-downs, so the int
 * properties have items to select only after construction finishes. The string and bool properties
 * read and write the controls' Text or Checked directly. The int properties go through
 * SelectedValue and return 0 when nothing is selected. Toggling the check-in box enables or
 * disables the hour list.
 */
using System;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public partial class NotificationParameters : BaseControl
    {
        public NotificationParameters()
        {
            // Must run first, because LoadComboBoxes fills combo boxes that are created here.
            InitializeComponent();

            LoadComboBoxes();
        }

        /// <summary>
        /// Passes through to the text box. The designer's MaxLength of 14 limits typing only, not
        /// text assigned through this setter.
        /// </summary>
        public string HighLevelText
        {
            get { return textBoxHigh.Text; }
            set { textBoxHigh.Text = value; }
        }

        public string HighHighText
        {
            get { return textBoxHighHigh.Text; }
            set { textBoxHighHigh.Text = value; }
        }

        public string LowLevelText
        {
            get { return textBoxLowLevel.Text; }
            set { textBoxLowLevel.Text = value; }
        }

        public string LowFlowText
        {
            get { return textBoxLowFlow.Text; }
            set { textBoxLowFlow.Text = value; }
        }

        public string LowBatteryText
        {
            get { return textBoxLowBattery.Text; }
            set { textBoxLowBattery.Text = value; }
        }

        public string HighLevelRtnText
        {
            get { return textBoxHighRtn.Text; }
            set { textBoxHighRtn.Text = value; }
        }

        public string HighHighRtnText
        {
            get { return textBoxHighHighRtn.Text; }
            set { textBoxHighHighRtn.Text = value; }
        }

        public string LowLevelRtnText
        {
            get { return textBoxLowLevelRtn.Text; }
            set { textBoxLowLevelRtn.Text = value; }
        }

        public string LowFlowRtnText
        {
            get { return textBoxLowFlowRtn.Text; }
            set { textBoxLowFlowRtn.Text = value; }
        }

        /// <summary>
        /// Recipient text boxes have a MaxLength of 38, which limits typing only, so longer values
        /// set here are kept.
        /// </summary>
        public string Recipient1
        {
            get { return textBoxRecipient1.Text; }
            set { textBoxRecipient1.Text = value; }
        }

        public string Recipient2
        {
            get { return textBoxRecipient2.Text; }
            set { textBoxRecipient2.Text = value; }
        }

        public string Recipient3
        {
            get { return textBoxRecipient3.Text; }
            set { textBoxRecipient3.Text = value; }
        }

        public string Recipient4
        {
            get { return textBoxRecipient4.Text; }
            set { textBoxRecipient4.Text = value; }
        }

        public string Recipient5
        {
            get { return textBoxRecipient5.Text; }
            set { textBoxRecipient5.Text = value; }
        }

        public int RecipientType1
        {
            get {
                // Defaults to 0 so that a combo with no selection yields 0 rather than failing on
                // a null unbox.
                int type = 0;
                if (comboBoxRecipientType1.SelectedValue != null)
                {
                    // The cast is an unbox, so it succeeds only if the combo's values are boxed
                    // ints.
                    type = (int)comboBoxRecipientType1.SelectedValue;
                }
                return type;
            }
            // Selection works only if value matches one of the loaded item values.
            set { comboBoxRecipientType1.SelectedValue = value; }
        }

        public int RecipientType2
        {
            get
            {
                int type = 0;
                if (comboBoxRecipientType2.SelectedValue != null)
                {
                    type = (int)comboBoxRecipientType2.SelectedValue;
                }
                return type;
            }
            set { comboBoxRecipientType2.SelectedValue = value; }
        }

        public int RecipientType3
        {
            get
            {
                int type = 0;
                if (comboBoxRecipientType3.SelectedValue != null)
                {
                    type = (int)comboBoxRecipientType3.SelectedValue;
                }
                return type;
            }
            set { comboBoxRecipientType3.SelectedValue = value; }
        }

        public int RecipientType4
        {
            get
            {
                int type = 0;
                if (comboBoxRecipientType4.SelectedValue != null)
                {
                    type = (int)comboBoxRecipientType4.SelectedValue;
                }
                return type;
            }
            set { comboBoxRecipientType4.SelectedValue = value; }
        }

        public int RecipientType5
        {
            get
            {
                int type = 0;
                if (comboBoxRecipientType5.SelectedValue != null)
                {
                    type = (int)comboBoxRecipientType5.SelectedValue;
                }
                return type;
            }
            set { comboBoxRecipientType5.SelectedValue = value; }
        }

        public bool CheckInEnable
        {
            get { return checkBoxCheckIn.Checked; }
            set { checkBoxCheckIn.Checked = value; }
        }

        public int CheckInHour
        {
            get
            {
                // Returns 0 when nothing is selected, which is the same value as the 12AM item.
                int hour = 0;

                if (comboBoxCheckInHour.SelectedValue != null)
                {
                    hour = (int)comboBoxCheckInHour.SelectedValue;
                }

                return hour;
            }
            set { comboBoxCheckInHour.SelectedValue = value; }
        }

        public string SmtpServer
        {
            get { return textBoxSmtpServer.Text; }
            set { textBoxSmtpServer.Text = value; }
        }

        public string SmtpUsername
        {
            get { return textBoxSmtpUsername.Text; }
            set { textBoxSmtpUsername.Text = value; }
        }

        public string SmtpPassword
        {
            get { return textBoxSmtpPassword.Text; }
            set { textBoxSmtpPassword.Text = value; }
        }

        public string EmailAddress
        {
            get { return textBoxEmail.Text; }
            set { textBoxEmail.Text = value; }
        }

        private void checkBoxCheckIn_CheckedChanged(object sender, EventArgs e)
        {
            // Ties the hour list's enabled state to the check box, but only when the checked state
            // changes.
            comboBoxCheckInHour.Enabled = checkBoxCheckIn.Checked;
        }

        /// <summary>
        /// Builds one string of "text,value" pairs separated by semicolons and hands it to
        /// ComboBoxHelper for each drop-down.
        /// </summary>
        private void LoadComboBoxes()
        {
            // Check In Hour
            string itemString = null;
            // One pair is built for each hour 0 to 23, with 12-hour text and a 24-hour value.
            for (int i = 0; i < 24; i++)
            {
                if(i == 0)
                {
                    itemString += "12AM,0;";
                }
                else if(i >= 1 && i <= 11)
                {
                    // For example, i = 7 appends "7AM,7;".
                    itemString += string.Format("{0}AM,{1};", i, i);
                }
                else if(i == 12)
                {
                    itemString += "12PM,12;";
                }
                else if(i >= 13 && i <= 22)
                {
                    // For example, i = 15 appends "3PM,15;", so the text subtracts 12 while the
                    // value keeps 15.
                    itemString += string.Format("{0}PM,{1};", i - 12, i);
                }
                else if(i == 23)
                {
                    // Has no trailing semicolon, because it is the final pair.
                    itemString += "11PM,23";
                }
            }
            ComboBoxHelper.LoadComboBoxPairs(comboBoxCheckInHour, itemString);
            // Selects the first loaded item, which is 12AM, so CheckInHour starts at 0.
            comboBoxCheckInHour.SelectedIndex = 0;


            // Recipient Type
            itemString = null;
            string[] names = ComboBoxHelper.GetDistinctNames(typeof(NotificationType));
            // Parses each name back to its NotificationType value, keeping values index-aligned
            // with names.
            Array values = Array.ConvertAll(names, n => (NotificationType)Enum.Parse(typeof(NotificationType), n));
            for(int i = 0; i < names.Length; i++)
            {
                // Skips NONE, so it never appears as a recipient type.
                if((NotificationType)values.GetValue(i) != NotificationType.NONE)
                {
                    // Writes the member name as the display text and its numeric value, cast
                    // through short, as the item value.
                    itemString += string.Format("{0},{1}", names[i], (short)(NotificationType)values.GetValue(i));
                    // Adds a separator after every kept entry except when i is the last name
                    // index.
                    if (i < names.Length - 1)
                    {
                        itemString += ";";
                    }
                }
            }
            // All five recipient-type combos get the same item list, built once above.
            ComboBoxHelper.LoadComboBoxPairs(comboBoxRecipientType1, itemString);
            ComboBoxHelper.LoadComboBoxPairs(comboBoxRecipientType2, itemString);
            ComboBoxHelper.LoadComboBoxPairs(comboBoxRecipientType3, itemString);
            ComboBoxHelper.LoadComboBoxPairs(comboBoxRecipientType4, itemString);
            ComboBoxHelper.LoadComboBoxPairs(comboBoxRecipientType5, itemString);
        }
    }
}
