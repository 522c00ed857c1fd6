/*
 * Presents a modem setup panel and exposes its selections as string properties: an APN group (a
 * host chooser plus read-only username and password boxes) and seven provider drop-downs.
 * LoadParameters fills the boxes from a colon-separated wireless.txt file under the user's
 * application data folder. It falls back to built-in entries when the file yields none. Provider
 * boxes show names and return codes. Choosing an APN host copies its username and password into
 * the text boxes. The Edit button opens an editing dialog, reloads the file and restores the
 * earlier selections by name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// Builds on BaseControl, whose errorProvider is initialised alongside these controls in
    /// InitializeComponent.
    /// </summary>
    public class ModemSetup : BaseControl
    {
        private GroupBox groupBoxProviders;
        private Label labelParameter1;
        private Label labelParameter2;
        private Label labelParameter3;
        private Label labelParameter4;
        private System.ComponentModel.IContainer components;
        private CheckBox checkBoxDebug;
        private Label labelParameter6;
        private Label labelParameter5;
        private Label labelAPN;
        private Label labelPassword;
        private Label labelUsername;
        private Label labelParameter7;
        /// <summary>
        /// comboBox1 to comboBox7 are the provider drop-downs. LoadParameters and ClearParameters
        /// find them by walking groupBoxProviders.Controls, so any ComboBox added to that group
        /// would be bound to the provider list as well.
        /// </summary>
        private ComboBox comboBox1;
        private ComboBox comboBoxAPN;
        private ComboBox comboBox7;
        private ComboBox comboBox6;
        private ComboBox comboBox5;
        private ComboBox comboBox4;
        private ComboBox comboBox3;
        private ComboBox comboBox2;
        private Button buttonEdit;
        private GroupBox groupBoxAPN;
        /// <summary>
        /// Both text boxes are read-only and are normally filled by
        /// comboBoxAPN_SelectedIndexChanged from the chosen APNProvider. The APNUsername and
        /// APNPassword setters can still overwrite them until the next selection change.
        /// </summary>
        private TextBox textBoxPassword;
        private TextBox textBoxUsername;

        public ModemSetup()
        {
            // InitializeComponent must run first, because LoadParameters reads and binds the
            // controls it creates.
            InitializeComponent();
            LoadParameters();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Public Properties

        public bool EnableDebug
        {
            get { return checkBoxDebug.Checked; }
            set { checkBoxDebug.Checked = value; }
        }

        public string Parameter1
        {
            // Because ValueMember is Code, SelectedValue yields the chosen provider's code. The
            // None entry gives an empty string and no selection gives null.
            get { return (string)comboBox1.SelectedValue; }
            set { comboBox1.SelectedValue = value; }
        }

        public string Parameter2
        {
            get { return (string)comboBox2.SelectedValue; }
            set { comboBox2.SelectedValue = value; }
        }

        public string Parameter3
        {
            get { return (string)comboBox3.SelectedValue; }
            set { comboBox3.SelectedValue = value; }
        }

        public string Parameter4
        {
            get { return (string)comboBox4.SelectedValue; }
            set { comboBox4.SelectedValue = value; }
        }

        public string Parameter5
        {
            get { return (string)comboBox5.SelectedValue; }
            set { comboBox5.SelectedValue = value; }
        }

        public string Parameter6
        {
            get { return (string)comboBox6.SelectedValue; }
            set { comboBox6.SelectedValue = value; }
        }

        public string Parameter7
        {
            get { return (string)comboBox7.SelectedValue; }
            set { comboBox7.SelectedValue = value; }
        }

        public string APNUsername
        {
            get { return textBoxUsername.Text; }
            set { textBoxUsername.Text = value; }
        }

        public string APNPassword
        {
            get { return textBoxPassword.Text; }
            set { textBoxPassword.Text = value; }
        }

        public string APNHost
        {
            get
            {
                // Returns null when nothing is selected, for example while the box is unbound.
                string host = null;
                if (comboBoxAPN.SelectedIndex != -1)
                {
                    host = ((APNProvider)comboBoxAPN.Items[comboBoxAPN.SelectedIndex]).Host;
                }
                return host;
            }
            set
            {
                // Matches the host string exactly. The handler is called directly because
                // assigning the index that is already selected raises no SelectedIndexChanged, and
                // the username and password boxes must still match the host.
                bool foundHost = false;
                for (int i = 0; i < comboBoxAPN.Items.Count; i++)
                {
                    if (((APNProvider)comboBoxAPN.Items[i]).Host == value)
                    {
                        comboBoxAPN.SelectedIndex = i;
                        comboBoxAPN_SelectedIndexChanged(null, null);
                        foundHost = true;
                        break;
                    }
                }
                // An absent host, including null, selects the first APN. LoadParameters always
                // binds at least one entry, so index 0 exists.
                if (!foundHost)
                {
                    comboBoxAPN.SelectedIndex = 0;
                    comboBoxAPN_SelectedIndexChanged(null, null);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Lays out the APN group at the top, the provider group below it, and the debug check box
        /// and Edit button at the bottom. Only the Edit button's Click is wired here;
        /// LoadParameters attaches the APN SelectedIndexChanged handler after binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxProviders = new System.Windows.Forms.GroupBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.labelParameter7 = new System.Windows.Forms.Label();
            this.labelParameter6 = new System.Windows.Forms.Label();
            this.labelParameter5 = new System.Windows.Forms.Label();
            this.labelParameter4 = new System.Windows.Forms.Label();
            this.labelParameter3 = new System.Windows.Forms.Label();
            this.labelParameter2 = new System.Windows.Forms.Label();
            this.labelParameter1 = new System.Windows.Forms.Label();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.comboBoxAPN = new System.Windows.Forms.ComboBox();
            this.checkBoxDebug = new System.Windows.Forms.CheckBox();
            this.labelAPN = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelUsername = new System.Windows.Forms.Label();
            this.groupBoxAPN = new System.Windows.Forms.GroupBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxProviders.SuspendLayout();
            this.groupBoxAPN.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxProviders
            // 
            this.groupBoxProviders.Controls.Add(this.comboBox7);
            this.groupBoxProviders.Controls.Add(this.comboBox6);
            this.groupBoxProviders.Controls.Add(this.comboBox5);
            this.groupBoxProviders.Controls.Add(this.comboBox4);
            this.groupBoxProviders.Controls.Add(this.comboBox3);
            this.groupBoxProviders.Controls.Add(this.comboBox2);
            this.groupBoxProviders.Controls.Add(this.comboBox1);
            this.groupBoxProviders.Controls.Add(this.labelParameter7);
            this.groupBoxProviders.Controls.Add(this.labelParameter6);
            this.groupBoxProviders.Controls.Add(this.labelParameter5);
            this.groupBoxProviders.Controls.Add(this.labelParameter4);
            this.groupBoxProviders.Controls.Add(this.labelParameter3);
            this.groupBoxProviders.Controls.Add(this.labelParameter2);
            this.groupBoxProviders.Controls.Add(this.labelParameter1);
            this.groupBoxProviders.Location = new System.Drawing.Point(12, 118);
            this.groupBoxProviders.Name = "groupBoxProviders";
            this.groupBoxProviders.Size = new System.Drawing.Size(287, 247);
            this.groupBoxProviders.TabIndex = 0;
            this.groupBoxProviders.TabStop = false;
            this.groupBoxProviders.Text = "Cellular Providers";
            // 
            // comboBox7
            // 
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Location = new System.Drawing.Point(105, 211);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(159, 21);
            this.comboBox7.TabIndex = 7;
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Location = new System.Drawing.Point(105, 179);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(159, 21);
            this.comboBox6.TabIndex = 6;
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new System.Drawing.Point(105, 147);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(159, 21);
            this.comboBox5.TabIndex = 5;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(105, 115);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(159, 21);
            this.comboBox4.TabIndex = 4;
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(105, 83);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(159, 21);
            this.comboBox3.TabIndex = 3;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(105, 51);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(159, 21);
            this.comboBox2.TabIndex = 2;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(105, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(159, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // labelParameter7
            // 
            this.labelParameter7.Location = new System.Drawing.Point(14, 211);
            this.labelParameter7.Name = "labelParameter7";
            this.labelParameter7.Size = new System.Drawing.Size(80, 16);
            this.labelParameter7.TabIndex = 12;
            this.labelParameter7.Text = "Provider 7";
            // 
            // labelParameter6
            // 
            this.labelParameter6.Location = new System.Drawing.Point(14, 179);
            this.labelParameter6.Name = "labelParameter6";
            this.labelParameter6.Size = new System.Drawing.Size(80, 16);
            this.labelParameter6.TabIndex = 10;
            this.labelParameter6.Text = "Provider 6";
            // 
            // labelParameter5
            // 
            this.labelParameter5.Location = new System.Drawing.Point(14, 147);
            this.labelParameter5.Name = "labelParameter5";
            this.labelParameter5.Size = new System.Drawing.Size(80, 16);
            this.labelParameter5.TabIndex = 8;
            this.labelParameter5.Text = "Provider 5";
            // 
            // labelParameter4
            // 
            this.labelParameter4.Location = new System.Drawing.Point(14, 115);
            this.labelParameter4.Name = "labelParameter4";
            this.labelParameter4.Size = new System.Drawing.Size(80, 16);
            this.labelParameter4.TabIndex = 6;
            this.labelParameter4.Text = "Provider 4";
            // 
            // labelParameter3
            // 
            this.labelParameter3.Location = new System.Drawing.Point(14, 83);
            this.labelParameter3.Name = "labelParameter3";
            this.labelParameter3.Size = new System.Drawing.Size(80, 16);
            this.labelParameter3.TabIndex = 4;
            this.labelParameter3.Text = "Provider 3";
            // 
            // labelParameter2
            // 
            this.labelParameter2.Location = new System.Drawing.Point(14, 51);
            this.labelParameter2.Name = "labelParameter2";
            this.labelParameter2.Size = new System.Drawing.Size(80, 16);
            this.labelParameter2.TabIndex = 2;
            this.labelParameter2.Text = "Provider 2";
            // 
            // labelParameter1
            // 
            this.labelParameter1.Location = new System.Drawing.Point(14, 19);
            this.labelParameter1.Name = "labelParameter1";
            this.labelParameter1.Size = new System.Drawing.Size(80, 16);
            this.labelParameter1.TabIndex = 0;
            this.labelParameter1.Text = "Provider 1";
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(201, 372);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonEdit.TabIndex = 19;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // comboBoxAPN
            // 
            this.comboBoxAPN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAPN.FormattingEnabled = true;
            this.comboBoxAPN.Location = new System.Drawing.Point(105, 16);
            this.comboBoxAPN.Name = "comboBoxAPN";
            this.comboBoxAPN.Size = new System.Drawing.Size(159, 21);
            this.comboBoxAPN.TabIndex = 0;
            // 
            // checkBoxDebug
            // 
            this.checkBoxDebug.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDebug.Location = new System.Drawing.Point(12, 371);
            this.checkBoxDebug.Name = "checkBoxDebug";
            this.checkBoxDebug.Size = new System.Drawing.Size(104, 26);
            this.checkBoxDebug.TabIndex = 10;
            this.checkBoxDebug.Text = "Enable Debug";
            // 
            // labelAPN
            // 
            this.labelAPN.Location = new System.Drawing.Point(14, 16);
            this.labelAPN.Name = "labelAPN";
            this.labelAPN.Size = new System.Drawing.Size(80, 16);
            this.labelAPN.TabIndex = 18;
            this.labelAPN.Text = "Host";
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(14, 73);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(80, 16);
            this.labelPassword.TabIndex = 16;
            this.labelPassword.Text = "Password";
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(14, 45);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(80, 16);
            this.labelUsername.TabIndex = 14;
            this.labelUsername.Text = "Username";
            // 
            // groupBoxAPN
            // 
            this.groupBoxAPN.Controls.Add(this.textBoxPassword);
            this.groupBoxAPN.Controls.Add(this.textBoxUsername);
            this.groupBoxAPN.Controls.Add(this.labelAPN);
            this.groupBoxAPN.Controls.Add(this.comboBoxAPN);
            this.groupBoxAPN.Controls.Add(this.labelUsername);
            this.groupBoxAPN.Controls.Add(this.labelPassword);
            this.groupBoxAPN.Location = new System.Drawing.Point(12, 3);
            this.groupBoxAPN.Name = "groupBoxAPN";
            this.groupBoxAPN.Size = new System.Drawing.Size(287, 109);
            this.groupBoxAPN.TabIndex = 20;
            this.groupBoxAPN.TabStop = false;
            this.groupBoxAPN.Text = "APN";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(105, 73);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.ReadOnly = true;
            this.textBoxPassword.Size = new System.Drawing.Size(159, 20);
            this.textBoxPassword.TabIndex = 20;
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(105, 45);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.ReadOnly = true;
            this.textBoxUsername.Size = new System.Drawing.Size(159, 20);
            this.textBoxUsername.TabIndex = 19;
            // 
            // ModemSetup
            // 
            this.Controls.Add(this.groupBoxAPN);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.groupBoxProviders);
            this.Controls.Add(this.checkBoxDebug);
            this.Name = "ModemSetup";
            this.Size = new System.Drawing.Size(309, 407);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxProviders.ResumeLayout(false);
            this.groupBoxAPN.ResumeLayout(false);
            this.groupBoxAPN.PerformLayout();
            this.ResumeLayout(false);

        }


        private void LoadParameters()
        {
            FileStream dataFile = null;
            StreamReader dataStreamReader;

            try
            {
                // Clearing first lets this method run again after editing without adding a second
                // SelectedIndexChanged subscription.
                ClearParameters();

                // Index 0 is always the None entry with an empty code, and SetCellularProvider
                // falls back to it when a saved name is gone.
                ArrayList providers = new ArrayList();

                // All comboBoxes shall have the None parameter
                providers.Add(new CellularProvider("None", string.Empty));

                ArrayList apns = new ArrayList();

                //  Get the settings directory below the user's application data folder
                string settingsDir = String.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "garvovan llc\\qstart");

                // A missing file is not an error; the lists then go straight to the built-in
                // defaults below.
                string fileLocPath = string.Format("{0}\\{1}", settingsDir, "wireless.txt");

                //  Read the parameter file only if it exists
                if (File.Exists(fileLocPath))
                {
                    dataFile = new FileStream(fileLocPath, FileMode.Open);
                    dataStreamReader = new StreamReader(dataFile);

                    //  Read in the first line
                    string line = dataStreamReader.ReadLine();
                    while (line != null)
                    {
                        // Each line is split on colons with no trimming: "provider:Name:CODE"
                        // gives three fields and "apn:host:user:pass" gives four. A value that
                        // itself holds a colon changes the count and the line is skipped. Other
                        // counts, blank lines and lines whose first field is not the keyword
                        // (compared ignoring case), such as those starting with ';', are ignored.
                        string[] kiosk_Parameters = line.Split(':');

                        //  Collect the data
                        switch (kiosk_Parameters.Length)
                        {
                            case 3:
                                //  three length compositions are provider,name,code parameters
                                if (string.Compare(kiosk_Parameters[0], "provider", true) == 0 &&
                                    kiosk_Parameters[0][0] != ';')
                                {
                                    providers.Add(new CellularProvider(kiosk_Parameters[1], kiosk_Parameters[2]));
                                }
                                break;
                            case 4:
                                //  four length compositions are apn,host,username,password parameters
                                if (string.Compare(kiosk_Parameters[0], "apn", true) == 0 &&
                                    kiosk_Parameters[0][0] != ';')
                                {
                                    apns.Add(new APNProvider(kiosk_Parameters[1], kiosk_Parameters[2], kiosk_Parameters[3]));
                                }
                                break;
                        }

                        line = dataStreamReader.ReadLine();
                    }
                }

                // A count of one means only the None entry exists, so no provider line was read.
                // The built-in list is used only in that case and is never merged with file
                // entries.
                if (providers.Count == 1)
                {
                    providers.Add(new CellularProvider("AT&T", "AT+COPS=1,2,\"\"310410\"\""));
                    providers.Add(new CellularProvider("Orange", "AT+COPS=1,2,\"\"23433\"\""));
                    providers.Add(new CellularProvider("O2", "AT+COPS=1,2,\"\"23410\"\""));
                    providers.Add(new CellularProvider("Vodaphone", "AT+COPS=1,2,\"\"23415\"\""));
                    providers.Add(new CellularProvider("T-Mobile", "AT+COPS=1,2,\"\"23430\"\""));
                }

                // An empty APN list gets one built-in entry, which keeps index 0 valid for the
                // APNHost setter.
                if (apns.Count == 0)
                {
                    apns.Add(new APNProvider("apn.example", "client", "<apn-password>"));
                }

                // Each box gets its own copy of the list. Binding one list instance to several
                // controls on the same BindingContext would share one currency position, so a
                // choice in one box would change all seven.
                foreach (Control control in groupBoxProviders.Controls)
                {
                    if (control is ComboBox)
                    {
                        ComboBox comboBox = (ComboBox)control;
                        comboBox.DataSource = new ArrayList(providers);
                        comboBox.DisplayMember = "Name";
                        comboBox.ValueMember = "Code";
                    }
                }

                comboBoxAPN.DataSource = new ArrayList(apns);
                comboBoxAPN.DisplayMember = "Host";
                // The handler is attached only after DataSource is set, and ClearParameters
                // removes it before the next reload.
                comboBoxAPN.SelectedIndexChanged += new EventHandler(comboBoxAPN_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown. The provider boxes may then stay cleared
                // or only partly bound; an unbound APN box gets the default APN, so the APNHost
                // setter can still fall back to index 0.
                MessageBox.Show(string.Format("Error loading parameters: {0}", ex.Message));

                if (comboBoxAPN.DataSource == null)
                {
                    ArrayList apns = new ArrayList();
                    apns.Add(new APNProvider("apn.example", "client", "<apn-password>"));
                    comboBoxAPN.DataSource = apns;
                    comboBoxAPN.DisplayMember = "Host";
                    comboBoxAPN.SelectedIndexChanged += new EventHandler(comboBoxAPN_SelectedIndexChanged);
                }
            }
            finally
            {
                // Closing the underlying stream releases the file whether the reading loop
                // finished or threw; the reader wraps this same stream.
                if (dataFile != null)
                {
                    dataFile.Close();
                }
            }
        }

        /// <summary>
        /// Unbinds the boxes before a reload. comboBox1 stands for the whole provider group because
        /// all seven are bound together. Removing the APN handler pairs with the subscription in
        /// LoadParameters, so each reload leaves exactly one.
        /// </summary>
        private void ClearParameters()
        {
            if (comboBox1.DataSource != null)
            {
                foreach (Control control in groupBoxProviders.Controls)
                {
                    if (control is ComboBox)
                    {
                        ComboBox comboBox = (ComboBox)control;
                        comboBox.DataSource = null;
                        comboBox.Items.Clear();
                    }
                }
            }
            if (comboBoxAPN.DataSource != null)
            {
                comboBoxAPN.DataSource = null;
                comboBoxAPN.Items.Clear();
                comboBoxAPN.SelectedIndexChanged -= new EventHandler(comboBoxAPN_SelectedIndexChanged);
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            EditWirelessParameters();
        }

        private void EditWirelessParameters()
        {
            try
            {
                // Create a new form to edit the providers and apn's listed in the parameter file
                FormEditWireless formEditWireless = new FormEditWireless();

                // If everything went ok, then carefully update the current selections
                if (formEditWireless.ShowDialog() == DialogResult.OK)
                {
                    // The names and the host are captured before LoadParameters clears the boxes.
                    // Names rather than codes are kept, so a provider whose code was edited stays
                    // selected. A null entry from an empty selection matches no item and falls
                    // back to index 0.
                    string[] providers = new string[]
                        {
                            GetCellularProvider(comboBox1),
                            GetCellularProvider(comboBox2),
                            GetCellularProvider(comboBox3),
                            GetCellularProvider(comboBox4),
                            GetCellularProvider(comboBox5),
                            GetCellularProvider(comboBox6),
                            GetCellularProvider(comboBox7),
                            APNHost
                        };


                    // Refresh the parameters
                    LoadParameters();

                    // Reset the selections if they still exist in the combo boxes
                    SetCellularProvider(comboBox1, providers[0]);
                    SetCellularProvider(comboBox2, providers[1]);
                    SetCellularProvider(comboBox3, providers[2]);
                    SetCellularProvider(comboBox4, providers[3]);
                    SetCellularProvider(comboBox5, providers[4]);
                    SetCellularProvider(comboBox6, providers[5]);
                    SetCellularProvider(comboBox7, providers[6]);
                    // The APNHost setter also refreshes the username and password from the
                    // reloaded entry.
                    APNHost = providers[7];
                }
            }
            catch (Exception ex)
            {
                // Let the user know that there was a problem
                MessageBox.Show(string.Format("Error editing wireless parameters: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the display name rather than the code that the Parameter properties return, or
        /// null when the box has no selection.
        /// </summary>
        private string GetCellularProvider(ComboBox comboBox)
        {
            string provider = null;
            if (comboBox.SelectedItem != null)
            {
                // Get the provider name
                provider = ((CellularProvider)comboBox.SelectedItem).Name;

            }
            return provider;
        }

        /// <summary>
        /// Selects the first item whose name matches exactly and case-sensitively, so with
        /// duplicate names the earliest wins. Otherwise it selects index 0, the None entry.
        /// </summary>
        private void SetCellularProvider(ComboBox comboBox, string provider)
        {
            bool foundProvider = false;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (((CellularProvider)comboBox.Items[i]).Name == provider)
                {
                    comboBox.SelectedIndex = i;
                    foundProvider = true;
                    break;
                }
            }
            if (!foundProvider)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        void comboBoxAPN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips an empty or cleared box; otherwise copies the chosen entry's credentials into
            // the read-only text boxes.
            if (comboBoxAPN.SelectedIndex != -1)
            {
                APNProvider apn = (APNProvider)comboBoxAPN.Items[comboBoxAPN.SelectedIndex];
                textBoxUsername.Text = apn.Username;
                textBoxPassword.Text = apn.Password;
            }
        }

        #endregion
    }

    #region Helper Classes

    /// <summary>
    /// Pairs a display name with a code and is immutable after construction. The provider boxes
    /// bind Name for display and Code for value.
    /// </summary>
    internal class CellularProvider
    {
        private string name;
        private string code;

        public CellularProvider(string provider, string providerCode)
        {
            name = provider;
            code = providerCode;
        }

        public string Name
        {
            get { return name; }
        }

        public string Code
        {
            get { return code; }
        }
    }

    /// <summary>
    /// Holds one APN entry. Host is shown in comboBoxAPN and is the key the APNHost setter matches
    /// on, while Username and Password are copied into the text boxes.
    /// </summary>
    internal class APNProvider
    {
        private string host;
        private string username;
        private string password;

        public APNProvider(string apnHost, string apnUsername, string apnPassword)
        {
            host = apnHost;
            username = apnUsername;
            password = apnPassword;
        }

        public string Host
        {
            get { return host; }
        }

        public string Username
        {
            get { return username; }
        }

        public string Password
        {
            get { return password; }
        }
    }

    #endregion
}
