/*
 * A WinForms user control that edits FTP diagnostic settings: address, folder, credentials,
 * interval and connection mode. The constructor builds the child controls, then fills both
 * drop-down lists so Interval and FtpMode can work with integer selected values. Each property
 * reads or writes its control directly, with no separate stored copy.
 */
using GARVOVAN.Profile.Utilities.Core;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public partial class FtpDiagnosticParameters : BaseControl
    {
        #region Constructor

        public FtpDiagnosticParameters()
        {
            InitializeComponent();

            // This must follow InitializeComponent, because the combo boxes it fills are created
            // there.
            LoadComboBoxes();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Ftp Remote/Target Address Parameter
        /// </summary>
        public string Address
        {
            // Only Address is trimmed; Folder, Username and Password return the text exactly as
            // typed.
            get { return textBoxAddress.Text.Trim(); }
            set { textBoxAddress.Text = value; }
        }

        /// <summary>
        /// FTP Destination Folder Parameter
        /// </summary>
        public string Folder
        {
            get { return textBoxFolder.Text; }
            set { textBoxFolder.Text = value; }
        }

        /// <summary>
        /// FTP Username Parameter
        /// </summary>
        public string Username
        {
            get { return textBoxUsername.Text; }
            set { textBoxUsername.Text = value; }
        }

        /// <summary>
        /// FTP Password Parameter
        /// </summary>
        public string Password
        {
            get { return textBoxPassword.Text; }
            set { textBoxPassword.Text = value; }
        }

        /// <summary>
        /// FTP Diagnostic Interval in Hours Parameter
        /// </summary>
        public int Interval
        {
            // The selected value comes from the pairs loaded in LoadComboBoxes, for example 12 for
            // the "12 hours" entry.
            get { return (int)comboBoxInterval.SelectedValue; }
            set { comboBoxInterval.SelectedValue = value; }
        }

        /// <summary>
        /// FTP Connection Mode Parameter
        /// </summary>
        public int FtpMode
        {
            get
            {
                // With nothing selected, FtpMode reports 0, the same number used for Active.
                int value = 0;
                if (comboBoxFtpMode.SelectedValue != null)
                {
                    value = (int)comboBoxFtpMode.SelectedValue;
                }
                return value;
            }
            set { comboBoxFtpMode.SelectedValue = value; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Load Values to comboBoxInterval source
        /// </summary>
        private void LoadComboBoxes()
        {
            //  Interval
            string source = "1 hour,1;2 hours,2;3 hours,3;4 hours,4;12 hours,12;24 hours,24";
            // Pairs are separated by semicolons, each holding display text, a comma, then the
            // value.
            ComboBoxHelper.LoadComboBoxPairs(comboBoxInterval, source);

            //  FtpModes
            source = "Active,0;Passive,1";  //Active = 0; Passive = 1;
            ComboBoxHelper.LoadComboBoxPairs(comboBoxFtpMode, source);
        }

        #endregion
    }
}
