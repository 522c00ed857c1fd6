/*
 * Shows a tabbed panel of device settings: battery and temperature storage, accelerometer actions,
 * modem APN and authentication, check-in, and email and SMS notification. Each setting is exposed
 * as a property or an indexed get/set method that reads or writes its control directly, with no
 * separate model behind it. The constructor builds the controls and then fills every list: hour
 * and interval lists built in code, authentication pairs from a resource string, and APN providers
 * parsed from a wireless.txt file under the user's application data folder. Setters select combo
 * box items by value, so they rely on the lists LoadParameters filled. Choosing a provider copies
 * its username and password into the read-only boxes, and accelerometer actions are handed to the
 * owner through two delegates, with results coming back through SetAccelerometerResults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	public class EchoAdvanced : BaseControl
	{
		/// <summary>
		/// Run by the Read button click with no arguments; anything it reads appears in the list
		/// only when SetAccelerometerResults is called.
		/// </summary>
		public MethodInvoker readAccelerometer;
		/// <summary>
		/// Run by the Set button click in the same way as readAccelerometer.
		/// </summary>
		public MethodInvoker setAccelerometer;

		private System.ComponentModel.IContainer components;
		private TabControl tabControl;
		private TabPage tabPageDiagnostic;
		private TabPage tabPageModem;
		private GroupBox groupBattery;
		private GroupBox groupBoxAPN;
		private Label labelAuthentication;
		private ComboBox comboBoxAuthentication;
		private TextBox textBoxPassword;
		private TextBox textBoxUsername;
		private Label labelAPN;
		private ComboBox comboBoxAPN;
		private Label labelUsername;
		private Label labelPassword;
		private Button buttonEdit;
		private GroupBox groupBoxAccel;
		private Button buttonSetAccelerometer;
		private Button buttonReadAccelerometer;
		private TabPage tabPageNotification;
		private GroupBox groupBoxSMS;
		private ComboBox comboBoxEnd5;
		private Label labelEnd5;
		private ComboBox comboBoxStart5;
		private Label labelStart5;
		private ComboBox comboBoxEnd4;
		private Label labelEnd4;
		private ComboBox comboBoxStart4;
		private Label labelStart4;
		private ComboBox comboBoxEnd3;
		private Label labelEnd3;
		private ComboBox comboBoxStart3;
		private Label labelStart3;
		private ComboBox comboBoxEnd2;
		private Label labelEnd2;
		private ComboBox comboBoxStart2;
		private Label labeStartl2;
		private ComboBox comboBoxEnd1;
		private Label labelEnd1;
		private ComboBox comboBoxStart1;
		private Label labelStart1;
		private TextBox textBoxSms5;
		private Label labelSms5;
		private TextBox textBoxSms4;
		private Label labelSms4;
		private TextBox textBoxSms3;
		private Label labelSms3;
		private TextBox textBoxSms2;
		private Label labelSms2;
		private TextBox textBoxSms1;
		private Label labelSms1;
		private GroupBox groupBoxEmail;
		private ComboBox comboBoxEmailFast;
		private Label labelEmailFast;
		private ComboBox comboBoxEmailNormal;
		private Label labelEmailNormal;
		private Label labelEmailNote;
		private TextBox textBoxEmail5;
		private Label labelEmail5;
		private TextBox textBoxEmail4;
		private Label labeEmail4;
		private TextBox textBoxEmail3;
		private Label labelEmail3;
		private TextBox textBoxEmail2;
		private Label labelEmail2;
		private TextBox textBoxEmail1;
		private Label labelEmail1;
		private GroupBox groupBoxSmtp;
		private TextBox textBoxSmtpPassword;
		private Label labelSmtpPassword;
		private TextBox textBoxSmtpUsername;
		private Label labelSmtpUsername;
		private TextBox textBoxEmail;
		private Label labelEmail;
		private TextBox textBoxSmtpServer;
		private Label labelSmtpServer;
		private GroupBox groupBoxCheckIn;
		private ComboBox comboBoxCheckInHour;
		private Label labelCheckInHour;
		private CheckBox checkBoxCheckIn;
		private ComboBox comboBoxBattery;
		private GroupBox groupBoxTemperature;
		private CheckBox checkBoxTempStore;
		private ListBox listBoxResults;

		/// <summary>
		/// Only the accelerometer group is hidden or shown; the battery and temperature settings
		/// stay visible either way.
		/// </summary>
		public bool EnableDiagnostics
		{
			set { groupBoxAccel.Visible = value; }
		}

		public EchoAdvanced()
		{
			// Must run first, because every loading step below writes into controls that
			// InitializeComponent creates.
			InitializeComponent();

			// LoadParameters needs the resource manager it loads first, and it fills every combo
			// box before any property setter can select a value in it.
			LoadUnitsInformation();
			LoadParameters();
		}

		public int BatteryStore
		{
			get
			{
				int selectedValue = 0;

				// The direct (int) cast is an unboxing cast, so the stored values must be boxed
				// ints; a value of any other type would throw InvalidCastException here and in the
				// other int getters.
				if (comboBoxBattery.SelectedValue != null)
					selectedValue = (int)comboBoxBattery.SelectedValue;

				return selectedValue;
			}

			set { comboBoxBattery.SelectedValue = value; }
		}

		public bool TemperatureStore
		{
			get { return checkBoxTempStore.Checked; }
			set { checkBoxTempStore.Checked = value; }
		}

		public string ModemAPNProvider
		{
			get
			{
				string host = null;

				// Returns null when no provider is selected.
				if (comboBoxAPN.SelectedIndex != -1)
					host = ((APNProvider)comboBoxAPN.Items[comboBoxAPN.SelectedIndex]).Host;

				return host;
			}

			set
			{
				bool hostFound = false;
				// The comparison uses string ==, which is ordinal and case-sensitive, so "Host"
				// and "host" do not match; if a host appears twice in the file, the first entry
				// wins.
				for (int i = 0; i < comboBoxAPN.Items.Count; i++)
				{
					if (((APNProvider)comboBoxAPN.Items[i]).Host == value)
					{
						comboBoxAPN.SelectedIndex = i;
						comboBoxAPN_SelectedIndexChanged(null, null);
						hostFound = true;
						break;
					}
				}

				// An unknown or null host falls back to the first provider. The handler is called
				// directly because setting SelectedIndex to its current value raises no change
				// event, and the username and password boxes must still follow the chosen
				// provider.
				if (!hostFound)
				{
					comboBoxAPN.SelectedIndex = 0;
					comboBoxAPN_SelectedIndexChanged(null, null);
				}
			}
		}

		public string ModemUsername
		{
			get { return textBoxUsername.Text; }
			set { textBoxUsername.Text = value; }
		}

		public string ModemPassword
		{
			get { return textBoxPassword.Text; }
			set { textBoxPassword.Text = value; }
		}

		/// <summary>
		/// The values come from the strCellularAuthentication resource pairs, and 0 is returned
		/// while nothing is selected.
		/// </summary>
		public int ModemAuthenticationType
		{
			get
			{
				int selectedValue = 0;

				if (comboBoxAuthentication.SelectedValue != null)
					selectedValue = (int)comboBoxAuthentication.SelectedValue;

				return selectedValue;
			}

			set { comboBoxAuthentication.SelectedValue = value; }
		}

		public bool NotificationCheckInEnable
		{
			get { return checkBoxCheckIn.Checked; }
			set { checkBoxCheckIn.Checked = value; }
		}

		/// <summary>
		/// The value is the hour of day, 0 to 23. An empty selection also returns 0, so it cannot
		/// be told apart from 12AM.
		/// </summary>
		public int NotificationCheckInHour
		{
			get
			{
				int selectedValue = 0;

				if (comboBoxCheckInHour.SelectedValue != null)
					selectedValue = (int)comboBoxCheckInHour.SelectedValue;

				return selectedValue;
			}

			set { comboBoxCheckInHour.SelectedValue = value; }
		}

		public int NotificationEmailNormalInterval
		{
			get
			{
				// 3600 seconds (1 hr) is returned only while the combo box has no selection;
				// LoadParameters leaves these boxes without an explicit index.
				int selectedValue = 3600;

				if (comboBoxEmailNormal.SelectedValue != null)
					selectedValue = (int)comboBoxEmailNormal.SelectedValue;

				return selectedValue;
			}

			// Only the second counts listed in LoadParameters, such as 300 or 86400, match an
			// item; a value like 600 matches none.
			set { comboBoxEmailNormal.SelectedValue = value; }
		}

		public int NotificationEmailFastInterval
		{
			get
			{
				// 900 seconds (15 min) is the fallback used while nothing is selected.
				int selectedValue = 900;

				if (comboBoxEmailFast.SelectedValue != null)
					selectedValue = (int)comboBoxEmailFast.SelectedValue;

				return selectedValue;
			}

			set { comboBoxEmailFast.SelectedValue = value; }
		}

		/// <summary>
		/// MaxLength limits only what the user types, so longer text assigned through these setters
		/// is kept as given.
		/// </summary>
		public string NotificationSmtpServer
		{
			get { return textBoxSmtpServer.Text; }
			set { textBoxSmtpServer.Text = value; }
		}

		public string NotificationSmtpUsername
		{
			get { return textBoxSmtpUsername.Text; }
			set { textBoxSmtpUsername.Text = value; }
		}

		public string NotificationSmtpPassword
		{
			get { return textBoxSmtpPassword.Text; }
			set { textBoxSmtpPassword.Text = value; }
		}

		public string NotificationSmtpSenderAddress
		{
			get { return textBoxEmail.Text; }
			set { textBoxEmail.Text = value; }
		}

		/// <summary>
		/// Slots are mapped one step off from the index: index 1 reads slot 2 and so on up to index
		/// 4 reading slot 5, while any index outside 1..4 (including 0) reads slot 1. The start and
		/// end combo boxes must have a selection, because the unboxing casts throw on null;
		/// LoadParameters gives them one.
		/// </summary>
		public EchoSmsRecipient GetNotificationSmsReipient(int index)
		{
			EchoSmsRecipient recipient = null;

			// (short)(int) first unboxes the stored int and then narrows it to short; hours 0 to
			// 23 fit without loss. For example, with slot 3 set to 8AM to 5PM, index 2 yields
			// hours 8 and 17.
			if ((index < 1) || (index > 4))
				recipient = new EchoSmsRecipient(textBoxSms1.Text,
					(short)(int)comboBoxStart1.SelectedValue,
					(short)(int)comboBoxEnd1.SelectedValue);
			else if (index == 1)
				recipient = new EchoSmsRecipient(textBoxSms2.Text,
					(short)(int)comboBoxStart2.SelectedValue,
					(short)(int)comboBoxEnd2.SelectedValue);
			else if (index == 2)
				recipient = new EchoSmsRecipient(textBoxSms3.Text,
					(short)(int)comboBoxStart3.SelectedValue,
					(short)(int)comboBoxEnd3.SelectedValue);
			else if (index == 3)
				recipient = new EchoSmsRecipient(textBoxSms4.Text,
					(short)(int)comboBoxStart4.SelectedValue,
					(short)(int)comboBoxEnd4.SelectedValue);
			else if (index == 4)
				recipient = new EchoSmsRecipient(textBoxSms5.Text,
					(short)(int)comboBoxStart5.SelectedValue,
					(short)(int)comboBoxEnd5.SelectedValue);

			return recipient;
		}

		/// <summary>
		/// Uses the same mapping as GetNotificationSmsReipient, so values written at an index come
		/// back at that index. Hours are stored as an int in the combo boxes and as a short in the
		/// recipient.
		/// </summary>
		public void SetNotificationSmsRecipient(int index, EchoSmsRecipient recipient)
		{
			// A null recipient throws NullReferenceException in whichever branch runs, before any
			// control in that slot is changed. A start or end hour outside 0 to 23 matches no list
			// item.
			if ((index < 1) || (index > 4))
			{
				textBoxSms1.Text = recipient.Recipient;
				comboBoxStart1.SelectedValue = (int)recipient.StartHour;
				comboBoxEnd1.SelectedValue = (int)recipient.EndHour;
			}
			else if (index == 1)
			{
				textBoxSms2.Text = recipient.Recipient;
				comboBoxStart2.SelectedValue = (int)recipient.StartHour;
				comboBoxEnd2.SelectedValue = (int)recipient.EndHour;
			}
			else if (index == 2)
			{
				textBoxSms3.Text = recipient.Recipient;
				comboBoxStart3.SelectedValue = (int)recipient.StartHour;
				comboBoxEnd3.SelectedValue = (int)recipient.EndHour;
			}
			else if (index == 3)
			{
				textBoxSms4.Text = recipient.Recipient;
				comboBoxStart4.SelectedValue = (int)recipient.StartHour;
				comboBoxEnd4.SelectedValue = (int)recipient.EndHour;
			}
			else if (index == 4)
			{
				textBoxSms5.Text = recipient.Recipient;
				comboBoxStart5.SelectedValue = (int)recipient.StartHour;
				comboBoxEnd5.SelectedValue = (int)recipient.EndHour;
			}
		}

		/// <summary>
		/// Index 0 to 4 maps directly to slots 1 to 5, and any other index returns slot 1. This
		/// differs from the setter, where index 0 already writes slot 1 and index 1 writes slot 2.
		/// </summary>
		public string GetNotificationEmailReipient(int index)
		{
			// Starting from slot 1 is what makes any index outside 0 to 4 return slot 1. For
			// example, index 9 or -1 reads textBoxEmail1.
			var recipient = textBoxEmail1.Text;

			if (index == 0)
				recipient = textBoxEmail1.Text;
			else if (index == 1)
				recipient = textBoxEmail2.Text;
			else if (index == 2)
				recipient = textBoxEmail3.Text;
			else if (index == 3)
				recipient = textBoxEmail4.Text;
			else if (index == 4)
				recipient = textBoxEmail5.Text;

			return recipient;
		}

		/// <summary>
		/// Any index outside 1..4 writes slot 1, and index n writes slot n+1.
		/// </summary>
		public void SetNotificationEmailReipient(int index, string recipient)
		{
			// For example, index 3 writes textBoxEmail4, which GetNotificationEmailReipient(3)
			// reads back, and index 9 writes textBoxEmail1, which is also what index 9 reads.
			if ((index < 1) || (index > 4))
				textBoxEmail1.Text = recipient;
			else if (index == 1)
				textBoxEmail2.Text = recipient;
			else if (index == 2)
				textBoxEmail3.Text = recipient;
			else if (index == 3)
				textBoxEmail4.Text = recipient;
			else if (index == 4)
				textBoxEmail5.Text = recipient;
		}

		private void LoadParameters()
		{
			LoadResourceManager();

			LoadAPNParameters();

			// The authentication list and its values are taken entirely from the resource text, so
			// changing that resource changes what ModemAuthenticationType can return.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxAuthentication, mResourceManager.GetString("strCellularAuthentication"));

			// Starting from null works because string concatenation treats null as empty, so the
			// first += leaves exactly "12AM,0;".
			string itemList = null;

			// Builds "label,value;" pairs for the 24 hours, with the hour of day as the value. For
			// example, i = 13 gives "1PM,13;", while 0 and 12 are spelled out as 12AM and 12PM.
			// The last entry has no trailing separator.
			for (uint i = 0; i < 24; i++)
			{
				// i is uint, and (i - 12) is computed only for i from 13 to 22, so the subtraction
				// never wraps below zero.
				if (i == 0)
					itemList += "12AM,0;";
				else if ((i >= 1) && (i <= 11))
					itemList += string.Format("{0}AM,{1};", i, i);
				else if (i == 12)
					itemList += "12PM,12;";
				else if ((i >= 13) && (i <= 22))
					itemList += string.Format("{0}PM,{1};", (i - 12), i);
				else if (i == 23)
					itemList += "11PM,23";
			}

			ComboBoxHelper.LoadComboBoxPairs(comboBoxCheckInHour, itemList);
			// Check-in defaults to index 0, whose value 0 is 12AM.
			comboBoxCheckInHour.SelectedIndex = 0;

			// Each start box gets a selection right after loading, so the unboxing casts in
			// GetNotificationSmsReipient never meet a null SelectedValue.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxStart1, itemList);
			comboBoxStart1.SelectedIndex = 0;
			ComboBoxHelper.LoadComboBoxPairs(comboBoxStart2, itemList);
			comboBoxStart2.SelectedIndex = 0;
			ComboBoxHelper.LoadComboBoxPairs(comboBoxStart3, itemList);
			comboBoxStart3.SelectedIndex = 0;
			ComboBoxHelper.LoadComboBoxPairs(comboBoxStart4, itemList);
			comboBoxStart4.SelectedIndex = 0;
			ComboBoxHelper.LoadComboBoxPairs(comboBoxStart5, itemList);
			comboBoxStart5.SelectedIndex = 0;

			// The start boxes default to index 0 (12AM) and the end boxes to index 23 (11PM), so a
			// new SMS recipient is active all day.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxEnd1, itemList);
			comboBoxEnd1.SelectedIndex = 23;
			ComboBoxHelper.LoadComboBoxPairs(comboBoxEnd2, itemList);
			comboBoxEnd2.SelectedIndex = 23;
			ComboBoxHelper.LoadComboBoxPairs(comboBoxEnd3, itemList);
			comboBoxEnd3.SelectedIndex = 23;
			ComboBoxHelper.LoadComboBoxPairs(comboBoxEnd4, itemList);
			comboBoxEnd4.SelectedIndex = 23;
			ComboBoxHelper.LoadComboBoxPairs(comboBoxEnd5, itemList);
			comboBoxEnd5.SelectedIndex = 23;

			// Interval values are in seconds, for example "1 hr,3600" and "24 hr,86400"; a value
			// of 0 means off.
			itemList = "Off,0;5 min,300;15 min,900;1 hr,3600;2 hr,7200;3 hr,10800;4 hr,14400;6 hr,21600;8 hr,28800;12 hr,43200;24 hr,86400";
			ComboBoxHelper.LoadComboBoxPairs(comboBoxEmailNormal, itemList);
			// Normal and fast offer the same eleven choices, and both can be set to Off (0).
			ComboBoxHelper.LoadComboBoxPairs(comboBoxEmailFast, itemList);

			// The battery value is 0 to store every reading and 1 to store only at midnight; the
			// getter returns 0 when nothing is selected.
			itemList = "Store Every Reading,0;Store Only at Midnight,1";
			ComboBoxHelper.LoadComboBoxPairs(comboBoxBattery, itemList);
		}

		/// <summary>
		/// Called from the constructor before LoadParameters. It adds nothing to the base
		/// behaviour.
		/// </summary>
		protected override void LoadUnitsInformation()
		{
			base.LoadUnitsInformation();
		}

		private void ClearAPNParameters()
		{
			// Clearing is skipped on the first load, when no data source has been bound yet.
			if (comboBoxAPN.DataSource != null)
			{
				// The data source is cleared before Items.Clear, because WinForms rejects changes
				// to Items while a DataSource is bound.
				comboBoxAPN.DataSource = null;
				comboBoxAPN.Items.Clear();
				comboBoxAPN.SelectedIndexChanged -= new EventHandler(comboBoxAPN_SelectedIndexChanged);
			}
		}

		private void LoadAPNParameters()
		{
			FileStream fileStream = null;

			try
			{
				ClearAPNParameters();

				var providers = new ArrayList();

				// Builds the APN list from the per-user application data folder; only lines of the
				// form "apn:host:username:password" (keyword case-insensitive, exactly four
				// colon-separated fields) are taken, and every other line is ignored.
				string applicationDirectory = string.Format("{0}\\garvovan llc\\qstart",
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
				string apnFile = string.Format("{0}\\wireless.txt", applicationDirectory);
				if (File.Exists(apnFile))
				{
					fileStream = new FileStream(apnFile, FileMode.Open);
					StreamReader streamReader = new StreamReader(fileStream);

					string line = streamReader.ReadLine();
					while (line != null)
					{
						// For example, "apn:internet:user:pass" splits into four fields and is
						// kept. A host or password that contains a colon yields more than four
						// fields, so its line is skipped.
						string[] items = line.Split(':');
						if ((items.Length == 4) &&
							(string.Compare(items[0], "apn", true) == 0) &&
							(items[0][0] != ';'))
						{
							providers.Add(new APNProvider(items[1], items[2], items[3]));
						}

						line = streamReader.ReadLine();
					}
				}

				// An absent file or one with no valid lines still leaves exactly one provider, so
				// the combo box is never empty and selecting index 0 elsewhere stays valid.
				if (providers.Count == 0)
					providers.Add(new APNProvider("NORBEFEN.COM", "client", "garvovan"));

				// The control is bound to a new ArrayList copy, not to the local list built above.
				comboBoxAPN.DataSource = new ArrayList(providers);
				// Items display their Host, which is also the value that ModemAPNProvider gets and
				// sets.
				comboBoxAPN.DisplayMember = "Host";

				// The handler is detached in ClearAPNParameters before rebinding and attached
				// again here, so that handlers do not pile up when the list is reloaded.
				comboBoxAPN.SelectedIndexChanged += new EventHandler(comboBoxAPN_SelectedIndexChanged);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format("Error loading parameters: {0}", ex.Message));

				// A failure after binding keeps whatever list is already bound. The single default
				// provider is added only while the box is unbound, for example when
				// ClearAPNParameters has run but rebinding has not yet happened.
				if (comboBoxAPN.DataSource == null)
				{
					var fallbackProviders = new ArrayList();
					fallbackProviders.Add(new APNProvider("NORBEFEN.COM", "client", "garvovan"));
					comboBoxAPN.DataSource = fallbackProviders;
					comboBoxAPN.DisplayMember = "Host";
					comboBoxAPN.SelectedIndexChanged += new EventHandler(comboBoxAPN_SelectedIndexChanged);
				}
			}
			finally
			{
				// Closing the stream in the finally block also closes it when parsing throws,
				// because the reader wraps this same stream.
				if (fileStream != null)
					fileStream.Close();
			}
		}

		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			EditWirelessParameters();
		}

		/// <summary>
		/// Username and password always come from the selected provider, which is why both text
		/// boxes are read-only in the designer.
		/// </summary>
		private void comboBoxAPN_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// At index -1 the username and password boxes keep their previous text.
			if (comboBoxAPN.SelectedIndex != -1)
			{
				APNProvider apnProvider = (APNProvider)comboBoxAPN.Items[comboBoxAPN.SelectedIndex];
				textBoxUsername.Text = apnProvider.Username;
				textBoxPassword.Text = apnProvider.Password;
			}
		}

		private void EditWirelessParameters()
		{
			try
			{
				FormEditWireless formEditWireless = new FormEditWireless();
				// Any result other than OK leaves the provider list and its selection untouched.
				if (formEditWireless.ShowDialog() == DialogResult.OK)
				{
					// Reloading rebinds the APN list and loses the selection, so the current host
					// is kept here and selected again afterwards; if the edit removed it, the
					// setter falls back to the first entry.
					var modemApProvider = ModemAPNProvider;

					LoadAPNParameters();

					ModemAPNProvider = modemApProvider;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format("Error editing wireless parameters: {0}", ex.Message));
			}
		}

		/// <summary>
		/// Reading and setting are delegated to the owner through these delegates, and a button
		/// does nothing while its delegate is unset.
		/// </summary>
		private void buttonReadAccelerometer_Click(object sender, EventArgs e)
		{
			if (readAccelerometer != null)
				readAccelerometer.Invoke();
		}

		private void buttonSetAccelerometer_Click(object sender, EventArgs e)
		{
			if (setAccelerometer != null)
				setAccelerometer.Invoke();
		}

		/// <summary>
		/// Replaces, rather than appends to, any earlier results in the list.
		/// </summary>
		public void SetAccelerometerResults(List<string> results)
		{
			listBoxResults.Items.Clear();
			// A null list throws here, after the existing results have already been cleared.
			foreach (string result in results)
			{
				listBoxResults.Items.Add(result);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose call (disposing true),
			// following the standard dispose pattern. The base class is disposed in every case.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageDiagnostic = new System.Windows.Forms.TabPage();
			this.groupBoxTemperature = new System.Windows.Forms.GroupBox();
			this.checkBoxTempStore = new System.Windows.Forms.CheckBox();
			this.groupBoxAccel = new System.Windows.Forms.GroupBox();
			this.listBoxResults = new System.Windows.Forms.ListBox();
			this.buttonSetAccelerometer = new System.Windows.Forms.Button();
			this.buttonReadAccelerometer = new System.Windows.Forms.Button();
			this.groupBattery = new System.Windows.Forms.GroupBox();
			this.comboBoxBattery = new System.Windows.Forms.ComboBox();
			this.tabPageModem = new System.Windows.Forms.TabPage();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.groupBoxAPN = new System.Windows.Forms.GroupBox();
			this.labelAuthentication = new System.Windows.Forms.Label();
			this.comboBoxAuthentication = new System.Windows.Forms.ComboBox();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.textBoxUsername = new System.Windows.Forms.TextBox();
			this.labelAPN = new System.Windows.Forms.Label();
			this.comboBoxAPN = new System.Windows.Forms.ComboBox();
			this.labelUsername = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.tabPageNotification = new System.Windows.Forms.TabPage();
			this.groupBoxSMS = new System.Windows.Forms.GroupBox();
			this.comboBoxEnd5 = new System.Windows.Forms.ComboBox();
			this.labelEnd5 = new System.Windows.Forms.Label();
			this.comboBoxStart5 = new System.Windows.Forms.ComboBox();
			this.labelStart5 = new System.Windows.Forms.Label();
			this.comboBoxEnd4 = new System.Windows.Forms.ComboBox();
			this.labelEnd4 = new System.Windows.Forms.Label();
			this.comboBoxStart4 = new System.Windows.Forms.ComboBox();
			this.labelStart4 = new System.Windows.Forms.Label();
			this.comboBoxEnd3 = new System.Windows.Forms.ComboBox();
			this.labelEnd3 = new System.Windows.Forms.Label();
			this.comboBoxStart3 = new System.Windows.Forms.ComboBox();
			this.labelStart3 = new System.Windows.Forms.Label();
			this.comboBoxEnd2 = new System.Windows.Forms.ComboBox();
			this.labelEnd2 = new System.Windows.Forms.Label();
			this.comboBoxStart2 = new System.Windows.Forms.ComboBox();
			this.labeStartl2 = new System.Windows.Forms.Label();
			this.comboBoxEnd1 = new System.Windows.Forms.ComboBox();
			this.labelEnd1 = new System.Windows.Forms.Label();
			this.comboBoxStart1 = new System.Windows.Forms.ComboBox();
			this.labelStart1 = new System.Windows.Forms.Label();
			this.textBoxSms5 = new System.Windows.Forms.TextBox();
			this.labelSms5 = new System.Windows.Forms.Label();
			this.textBoxSms4 = new System.Windows.Forms.TextBox();
			this.labelSms4 = new System.Windows.Forms.Label();
			this.textBoxSms3 = new System.Windows.Forms.TextBox();
			this.labelSms3 = new System.Windows.Forms.Label();
			this.textBoxSms2 = new System.Windows.Forms.TextBox();
			this.labelSms2 = new System.Windows.Forms.Label();
			this.textBoxSms1 = new System.Windows.Forms.TextBox();
			this.labelSms1 = new System.Windows.Forms.Label();
			this.groupBoxEmail = new System.Windows.Forms.GroupBox();
			this.comboBoxEmailFast = new System.Windows.Forms.ComboBox();
			this.labelEmailFast = new System.Windows.Forms.Label();
			this.comboBoxEmailNormal = new System.Windows.Forms.ComboBox();
			this.labelEmailNormal = new System.Windows.Forms.Label();
			this.labelEmailNote = new System.Windows.Forms.Label();
			this.textBoxEmail5 = new System.Windows.Forms.TextBox();
			this.labelEmail5 = new System.Windows.Forms.Label();
			this.textBoxEmail4 = new System.Windows.Forms.TextBox();
			this.labeEmail4 = new System.Windows.Forms.Label();
			this.textBoxEmail3 = new System.Windows.Forms.TextBox();
			this.labelEmail3 = new System.Windows.Forms.Label();
			this.textBoxEmail2 = new System.Windows.Forms.TextBox();
			this.labelEmail2 = new System.Windows.Forms.Label();
			this.textBoxEmail1 = new System.Windows.Forms.TextBox();
			this.labelEmail1 = new System.Windows.Forms.Label();
			this.groupBoxSmtp = new System.Windows.Forms.GroupBox();
			this.textBoxSmtpPassword = new System.Windows.Forms.TextBox();
			this.labelSmtpPassword = new System.Windows.Forms.Label();
			this.textBoxSmtpUsername = new System.Windows.Forms.TextBox();
			this.labelSmtpUsername = new System.Windows.Forms.Label();
			this.textBoxEmail = new System.Windows.Forms.TextBox();
			this.labelEmail = new System.Windows.Forms.Label();
			this.textBoxSmtpServer = new System.Windows.Forms.TextBox();
			this.labelSmtpServer = new System.Windows.Forms.Label();
			this.groupBoxCheckIn = new System.Windows.Forms.GroupBox();
			this.comboBoxCheckInHour = new System.Windows.Forms.ComboBox();
			this.labelCheckInHour = new System.Windows.Forms.Label();
			this.checkBoxCheckIn = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPageDiagnostic.SuspendLayout();
			this.groupBoxTemperature.SuspendLayout();
			this.groupBoxAccel.SuspendLayout();
			this.groupBattery.SuspendLayout();
			this.tabPageModem.SuspendLayout();
			this.groupBoxAPN.SuspendLayout();
			this.tabPageNotification.SuspendLayout();
			this.groupBoxSMS.SuspendLayout();
			this.groupBoxEmail.SuspendLayout();
			this.groupBoxSmtp.SuspendLayout();
			this.groupBoxCheckIn.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageDiagnostic);
			this.tabControl.Controls.Add(this.tabPageModem);
			this.tabControl.Controls.Add(this.tabPageNotification);
			this.tabControl.Location = new System.Drawing.Point(3, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(622, 432);
			this.tabControl.TabIndex = 0;
			// 
			// tabPageDiagnostic
			// 
			this.tabPageDiagnostic.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDiagnostic.Controls.Add(this.groupBoxTemperature);
			this.tabPageDiagnostic.Controls.Add(this.groupBoxAccel);
			this.tabPageDiagnostic.Controls.Add(this.groupBattery);
			this.tabPageDiagnostic.Location = new System.Drawing.Point(4, 22);
			this.tabPageDiagnostic.Name = "tabPageDiagnostic";
			this.tabPageDiagnostic.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDiagnostic.Size = new System.Drawing.Size(614, 406);
			this.tabPageDiagnostic.TabIndex = 0;
			this.tabPageDiagnostic.Text = "Diagnostic";
			// 
			// groupBoxTemperature
			// 
			this.groupBoxTemperature.Controls.Add(this.checkBoxTempStore);
			this.groupBoxTemperature.Location = new System.Drawing.Point(6, 62);
			this.groupBoxTemperature.Name = "groupBoxTemperature";
			this.groupBoxTemperature.Size = new System.Drawing.Size(297, 47);
			this.groupBoxTemperature.TabIndex = 14;
			this.groupBoxTemperature.TabStop = false;
			this.groupBoxTemperature.Text = "Temperature";
			// 
			// checkBoxTempStore
			// 
			this.checkBoxTempStore.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxTempStore.Location = new System.Drawing.Point(9, 19);
			this.checkBoxTempStore.Name = "checkBoxTempStore";
			this.checkBoxTempStore.Size = new System.Drawing.Size(66, 17);
			this.checkBoxTempStore.TabIndex = 0;
			this.checkBoxTempStore.Text = "Store";
			this.checkBoxTempStore.UseVisualStyleBackColor = true;
			// 
			// groupBoxAccel
			// 
			this.groupBoxAccel.Controls.Add(this.listBoxResults);
			this.groupBoxAccel.Controls.Add(this.buttonSetAccelerometer);
			this.groupBoxAccel.Controls.Add(this.buttonReadAccelerometer);
			this.groupBoxAccel.Location = new System.Drawing.Point(4, 115);
			this.groupBoxAccel.Name = "groupBoxAccel";
			this.groupBoxAccel.Size = new System.Drawing.Size(299, 191);
			this.groupBoxAccel.TabIndex = 12;
			this.groupBoxAccel.TabStop = false;
			this.groupBoxAccel.Text = "Accelerometer";
			// 
			// listBoxResults
			// 
			this.listBoxResults.FormattingEnabled = true;
			this.listBoxResults.Location = new System.Drawing.Point(6, 19);
			this.listBoxResults.Name = "listBoxResults";
			this.listBoxResults.Size = new System.Drawing.Size(190, 160);
			this.listBoxResults.TabIndex = 15;
			// 
			// buttonSetAccelerometer
			// 
			this.buttonSetAccelerometer.Location = new System.Drawing.Point(213, 45);
			this.buttonSetAccelerometer.Name = "buttonSetAccelerometer";
			this.buttonSetAccelerometer.Size = new System.Drawing.Size(75, 23);
			this.buttonSetAccelerometer.TabIndex = 14;
			this.buttonSetAccelerometer.Text = "Set";
			this.buttonSetAccelerometer.UseVisualStyleBackColor = true;
			this.buttonSetAccelerometer.Click += new System.EventHandler(this.buttonSetAccelerometer_Click);
			// 
			// buttonReadAccelerometer
			// 
			this.buttonReadAccelerometer.Location = new System.Drawing.Point(213, 19);
			this.buttonReadAccelerometer.Name = "buttonReadAccelerometer";
			this.buttonReadAccelerometer.Size = new System.Drawing.Size(75, 23);
			this.buttonReadAccelerometer.TabIndex = 9;
			this.buttonReadAccelerometer.Text = "Read";
			this.buttonReadAccelerometer.UseVisualStyleBackColor = true;
			this.buttonReadAccelerometer.Click += new System.EventHandler(this.buttonReadAccelerometer_Click);
			// 
			// groupBattery
			// 
			this.groupBattery.Controls.Add(this.comboBoxBattery);
			this.groupBattery.Location = new System.Drawing.Point(6, 6);
			this.groupBattery.Name = "groupBattery";
			this.groupBattery.Size = new System.Drawing.Size(297, 50);
			this.groupBattery.TabIndex = 6;
			this.groupBattery.TabStop = false;
			this.groupBattery.Text = "Battery Voltage";
			// 
			// comboBoxBattery
			// 
			this.comboBoxBattery.FormattingEnabled = true;
			this.comboBoxBattery.Location = new System.Drawing.Point(9, 19);
			this.comboBoxBattery.Name = "comboBoxBattery";
			this.comboBoxBattery.Size = new System.Drawing.Size(185, 21);
			this.comboBoxBattery.TabIndex = 8;
			// 
			// tabPageModem
			// 
			this.tabPageModem.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageModem.Controls.Add(this.buttonEdit);
			this.tabPageModem.Controls.Add(this.groupBoxAPN);
			this.tabPageModem.Location = new System.Drawing.Point(4, 22);
			this.tabPageModem.Name = "tabPageModem";
			this.tabPageModem.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageModem.Size = new System.Drawing.Size(614, 406);
			this.tabPageModem.TabIndex = 1;
			this.tabPageModem.Text = "Modem Setup";
			// 
			// buttonEdit
			// 
			this.buttonEdit.Location = new System.Drawing.Point(111, 144);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(75, 23);
			this.buttonEdit.TabIndex = 23;
			this.buttonEdit.Text = "Edit";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// groupBoxAPN
			// 
			this.groupBoxAPN.Controls.Add(this.labelAuthentication);
			this.groupBoxAPN.Controls.Add(this.comboBoxAuthentication);
			this.groupBoxAPN.Controls.Add(this.textBoxPassword);
			this.groupBoxAPN.Controls.Add(this.textBoxUsername);
			this.groupBoxAPN.Controls.Add(this.labelAPN);
			this.groupBoxAPN.Controls.Add(this.comboBoxAPN);
			this.groupBoxAPN.Controls.Add(this.labelUsername);
			this.groupBoxAPN.Controls.Add(this.labelPassword);
			this.groupBoxAPN.Location = new System.Drawing.Point(6, 6);
			this.groupBoxAPN.Name = "groupBoxAPN";
			this.groupBoxAPN.Size = new System.Drawing.Size(287, 132);
			this.groupBoxAPN.TabIndex = 22;
			this.groupBoxAPN.TabStop = false;
			this.groupBoxAPN.Text = "APN";
			// 
			// labelAuthentication
			// 
			this.labelAuthentication.Location = new System.Drawing.Point(14, 99);
			this.labelAuthentication.Name = "labelAuthentication";
			this.labelAuthentication.Size = new System.Drawing.Size(80, 16);
			this.labelAuthentication.TabIndex = 22;
			this.labelAuthentication.Text = "Authentication";
			// 
			// comboBoxAuthentication
			// 
			this.comboBoxAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAuthentication.FormattingEnabled = true;
			this.comboBoxAuthentication.Location = new System.Drawing.Point(105, 99);
			this.comboBoxAuthentication.Name = "comboBoxAuthentication";
			this.comboBoxAuthentication.Size = new System.Drawing.Size(159, 21);
			this.comboBoxAuthentication.TabIndex = 21;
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
			// labelAPN
			// 
			this.labelAPN.Location = new System.Drawing.Point(14, 16);
			this.labelAPN.Name = "labelAPN";
			this.labelAPN.Size = new System.Drawing.Size(80, 16);
			this.labelAPN.TabIndex = 18;
			this.labelAPN.Text = "Provider";
			// 
			// comboBoxAPN
			// 
			this.comboBoxAPN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAPN.FormattingEnabled = true;
			this.comboBoxAPN.Location = new System.Drawing.Point(105, 16);
			this.comboBoxAPN.Name = "comboBoxAPN";
			this.comboBoxAPN.Size = new System.Drawing.Size(159, 21);
			this.comboBoxAPN.TabIndex = 0;
			this.comboBoxAPN.SelectedIndexChanged += new System.EventHandler(this.comboBoxAPN_SelectedIndexChanged);
			// 
			// labelUsername
			// 
			this.labelUsername.Location = new System.Drawing.Point(14, 45);
			this.labelUsername.Name = "labelUsername";
			this.labelUsername.Size = new System.Drawing.Size(80, 16);
			this.labelUsername.TabIndex = 14;
			this.labelUsername.Text = "Username";
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(14, 73);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(80, 16);
			this.labelPassword.TabIndex = 16;
			this.labelPassword.Text = "Password";
			// 
			// tabPageNotification
			// 
			this.tabPageNotification.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageNotification.Controls.Add(this.groupBoxSMS);
			this.tabPageNotification.Controls.Add(this.groupBoxEmail);
			this.tabPageNotification.Controls.Add(this.groupBoxSmtp);
			this.tabPageNotification.Controls.Add(this.groupBoxCheckIn);
			this.tabPageNotification.Location = new System.Drawing.Point(4, 22);
			this.tabPageNotification.Name = "tabPageNotification";
			this.tabPageNotification.Size = new System.Drawing.Size(614, 406);
			this.tabPageNotification.TabIndex = 2;
			this.tabPageNotification.Text = "Notification";
			// 
			// groupBoxSMS
			// 
			this.groupBoxSMS.Controls.Add(this.comboBoxEnd5);
			this.groupBoxSMS.Controls.Add(this.labelEnd5);
			this.groupBoxSMS.Controls.Add(this.comboBoxStart5);
			this.groupBoxSMS.Controls.Add(this.labelStart5);
			this.groupBoxSMS.Controls.Add(this.comboBoxEnd4);
			this.groupBoxSMS.Controls.Add(this.labelEnd4);
			this.groupBoxSMS.Controls.Add(this.comboBoxStart4);
			this.groupBoxSMS.Controls.Add(this.labelStart4);
			this.groupBoxSMS.Controls.Add(this.comboBoxEnd3);
			this.groupBoxSMS.Controls.Add(this.labelEnd3);
			this.groupBoxSMS.Controls.Add(this.comboBoxStart3);
			this.groupBoxSMS.Controls.Add(this.labelStart3);
			this.groupBoxSMS.Controls.Add(this.comboBoxEnd2);
			this.groupBoxSMS.Controls.Add(this.labelEnd2);
			this.groupBoxSMS.Controls.Add(this.comboBoxStart2);
			this.groupBoxSMS.Controls.Add(this.labeStartl2);
			this.groupBoxSMS.Controls.Add(this.comboBoxEnd1);
			this.groupBoxSMS.Controls.Add(this.labelEnd1);
			this.groupBoxSMS.Controls.Add(this.comboBoxStart1);
			this.groupBoxSMS.Controls.Add(this.labelStart1);
			this.groupBoxSMS.Controls.Add(this.textBoxSms5);
			this.groupBoxSMS.Controls.Add(this.labelSms5);
			this.groupBoxSMS.Controls.Add(this.textBoxSms4);
			this.groupBoxSMS.Controls.Add(this.labelSms4);
			this.groupBoxSMS.Controls.Add(this.textBoxSms3);
			this.groupBoxSMS.Controls.Add(this.labelSms3);
			this.groupBoxSMS.Controls.Add(this.textBoxSms2);
			this.groupBoxSMS.Controls.Add(this.labelSms2);
			this.groupBoxSMS.Controls.Add(this.textBoxSms1);
			this.groupBoxSMS.Controls.Add(this.labelSms1);
			this.groupBoxSMS.Location = new System.Drawing.Point(6, 234);
			this.groupBoxSMS.Name = "groupBoxSMS";
			this.groupBoxSMS.Size = new System.Drawing.Size(594, 161);
			this.groupBoxSMS.TabIndex = 11;
			this.groupBoxSMS.TabStop = false;
			this.groupBoxSMS.Text = "SMS";
			// 
			// comboBoxEnd5
			// 
			this.comboBoxEnd5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEnd5.FormattingEnabled = true;
			this.comboBoxEnd5.Location = new System.Drawing.Point(494, 128);
			this.comboBoxEnd5.Name = "comboBoxEnd5";
			this.comboBoxEnd5.Size = new System.Drawing.Size(60, 21);
			this.comboBoxEnd5.TabIndex = 30;
			// 
			// labelEnd5
			// 
			this.labelEnd5.AutoSize = true;
			this.labelEnd5.Location = new System.Drawing.Point(433, 131);
			this.labelEnd5.Name = "labelEnd5";
			this.labelEnd5.Size = new System.Drawing.Size(52, 13);
			this.labelEnd5.TabIndex = 29;
			this.labelEnd5.Text = "End Hour";
			// 
			// comboBoxStart5
			// 
			this.comboBoxStart5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStart5.FormattingEnabled = true;
			this.comboBoxStart5.Location = new System.Drawing.Point(358, 128);
			this.comboBoxStart5.Name = "comboBoxStart5";
			this.comboBoxStart5.Size = new System.Drawing.Size(60, 21);
			this.comboBoxStart5.TabIndex = 28;
			// 
			// labelStart5
			// 
			this.labelStart5.AutoSize = true;
			this.labelStart5.Location = new System.Drawing.Point(297, 131);
			this.labelStart5.Name = "labelStart5";
			this.labelStart5.Size = new System.Drawing.Size(55, 13);
			this.labelStart5.TabIndex = 27;
			this.labelStart5.Text = "Start Hour";
			// 
			// comboBoxEnd4
			// 
			this.comboBoxEnd4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEnd4.FormattingEnabled = true;
			this.comboBoxEnd4.Location = new System.Drawing.Point(494, 102);
			this.comboBoxEnd4.Name = "comboBoxEnd4";
			this.comboBoxEnd4.Size = new System.Drawing.Size(60, 21);
			this.comboBoxEnd4.TabIndex = 26;
			// 
			// labelEnd4
			// 
			this.labelEnd4.AutoSize = true;
			this.labelEnd4.Location = new System.Drawing.Point(433, 105);
			this.labelEnd4.Name = "labelEnd4";
			this.labelEnd4.Size = new System.Drawing.Size(52, 13);
			this.labelEnd4.TabIndex = 25;
			this.labelEnd4.Text = "End Hour";
			// 
			// comboBoxStart4
			// 
			this.comboBoxStart4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStart4.FormattingEnabled = true;
			this.comboBoxStart4.Location = new System.Drawing.Point(358, 102);
			this.comboBoxStart4.Name = "comboBoxStart4";
			this.comboBoxStart4.Size = new System.Drawing.Size(60, 21);
			this.comboBoxStart4.TabIndex = 24;
			// 
			// labelStart4
			// 
			this.labelStart4.AutoSize = true;
			this.labelStart4.Location = new System.Drawing.Point(297, 105);
			this.labelStart4.Name = "labelStart4";
			this.labelStart4.Size = new System.Drawing.Size(55, 13);
			this.labelStart4.TabIndex = 23;
			this.labelStart4.Text = "Start Hour";
			// 
			// comboBoxEnd3
			// 
			this.comboBoxEnd3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEnd3.FormattingEnabled = true;
			this.comboBoxEnd3.Location = new System.Drawing.Point(494, 76);
			this.comboBoxEnd3.Name = "comboBoxEnd3";
			this.comboBoxEnd3.Size = new System.Drawing.Size(60, 21);
			this.comboBoxEnd3.TabIndex = 22;
			// 
			// labelEnd3
			// 
			this.labelEnd3.AutoSize = true;
			this.labelEnd3.Location = new System.Drawing.Point(433, 79);
			this.labelEnd3.Name = "labelEnd3";
			this.labelEnd3.Size = new System.Drawing.Size(52, 13);
			this.labelEnd3.TabIndex = 21;
			this.labelEnd3.Text = "End Hour";
			// 
			// comboBoxStart3
			// 
			this.comboBoxStart3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStart3.FormattingEnabled = true;
			this.comboBoxStart3.Location = new System.Drawing.Point(358, 76);
			this.comboBoxStart3.Name = "comboBoxStart3";
			this.comboBoxStart3.Size = new System.Drawing.Size(60, 21);
			this.comboBoxStart3.TabIndex = 20;
			// 
			// labelStart3
			// 
			this.labelStart3.AutoSize = true;
			this.labelStart3.Location = new System.Drawing.Point(297, 79);
			this.labelStart3.Name = "labelStart3";
			this.labelStart3.Size = new System.Drawing.Size(55, 13);
			this.labelStart3.TabIndex = 19;
			this.labelStart3.Text = "Start Hour";
			// 
			// comboBoxEnd2
			// 
			this.comboBoxEnd2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEnd2.FormattingEnabled = true;
			this.comboBoxEnd2.Location = new System.Drawing.Point(494, 50);
			this.comboBoxEnd2.Name = "comboBoxEnd2";
			this.comboBoxEnd2.Size = new System.Drawing.Size(60, 21);
			this.comboBoxEnd2.TabIndex = 18;
			// 
			// labelEnd2
			// 
			this.labelEnd2.AutoSize = true;
			this.labelEnd2.Location = new System.Drawing.Point(433, 53);
			this.labelEnd2.Name = "labelEnd2";
			this.labelEnd2.Size = new System.Drawing.Size(52, 13);
			this.labelEnd2.TabIndex = 17;
			this.labelEnd2.Text = "End Hour";
			// 
			// comboBoxStart2
			// 
			this.comboBoxStart2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStart2.FormattingEnabled = true;
			this.comboBoxStart2.Location = new System.Drawing.Point(358, 50);
			this.comboBoxStart2.Name = "comboBoxStart2";
			this.comboBoxStart2.Size = new System.Drawing.Size(60, 21);
			this.comboBoxStart2.TabIndex = 16;
			// 
			// labeStartl2
			// 
			this.labeStartl2.AutoSize = true;
			this.labeStartl2.Location = new System.Drawing.Point(297, 53);
			this.labeStartl2.Name = "labeStartl2";
			this.labeStartl2.Size = new System.Drawing.Size(55, 13);
			this.labeStartl2.TabIndex = 15;
			this.labeStartl2.Text = "Start Hour";
			// 
			// comboBoxEnd1
			// 
			this.comboBoxEnd1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEnd1.FormattingEnabled = true;
			this.comboBoxEnd1.Location = new System.Drawing.Point(494, 24);
			this.comboBoxEnd1.Name = "comboBoxEnd1";
			this.comboBoxEnd1.Size = new System.Drawing.Size(60, 21);
			this.comboBoxEnd1.TabIndex = 14;
			// 
			// labelEnd1
			// 
			this.labelEnd1.AutoSize = true;
			this.labelEnd1.Location = new System.Drawing.Point(433, 27);
			this.labelEnd1.Name = "labelEnd1";
			this.labelEnd1.Size = new System.Drawing.Size(52, 13);
			this.labelEnd1.TabIndex = 13;
			this.labelEnd1.Text = "End Hour";
			// 
			// comboBoxStart1
			// 
			this.comboBoxStart1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStart1.FormattingEnabled = true;
			this.comboBoxStart1.Location = new System.Drawing.Point(358, 24);
			this.comboBoxStart1.Name = "comboBoxStart1";
			this.comboBoxStart1.Size = new System.Drawing.Size(60, 21);
			this.comboBoxStart1.TabIndex = 12;
			// 
			// labelStart1
			// 
			this.labelStart1.AutoSize = true;
			this.labelStart1.Location = new System.Drawing.Point(297, 27);
			this.labelStart1.Name = "labelStart1";
			this.labelStart1.Size = new System.Drawing.Size(55, 13);
			this.labelStart1.TabIndex = 11;
			this.labelStart1.Text = "Start Hour";
			// 
			// textBoxSms5
			// 
			this.textBoxSms5.Location = new System.Drawing.Point(96, 128);
			this.textBoxSms5.MaxLength = 38;
			this.textBoxSms5.Name = "textBoxSms5";
			this.textBoxSms5.Size = new System.Drawing.Size(184, 20);
			this.textBoxSms5.TabIndex = 9;
			// 
			// labelSms5
			// 
			this.labelSms5.Location = new System.Drawing.Point(8, 131);
			this.labelSms5.Name = "labelSms5";
			this.labelSms5.Size = new System.Drawing.Size(72, 16);
			this.labelSms5.TabIndex = 10;
			this.labelSms5.Text = "Recipient 5";
			// 
			// textBoxSms4
			// 
			this.textBoxSms4.Location = new System.Drawing.Point(96, 102);
			this.textBoxSms4.MaxLength = 38;
			this.textBoxSms4.Name = "textBoxSms4";
			this.textBoxSms4.Size = new System.Drawing.Size(184, 20);
			this.textBoxSms4.TabIndex = 6;
			// 
			// labelSms4
			// 
			this.labelSms4.Location = new System.Drawing.Point(8, 105);
			this.labelSms4.Name = "labelSms4";
			this.labelSms4.Size = new System.Drawing.Size(72, 16);
			this.labelSms4.TabIndex = 7;
			this.labelSms4.Text = "Recipient 4";
			// 
			// textBoxSms3
			// 
			this.textBoxSms3.Location = new System.Drawing.Point(96, 76);
			this.textBoxSms3.MaxLength = 38;
			this.textBoxSms3.Name = "textBoxSms3";
			this.textBoxSms3.Size = new System.Drawing.Size(184, 20);
			this.textBoxSms3.TabIndex = 4;
			// 
			// labelSms3
			// 
			this.labelSms3.Location = new System.Drawing.Point(8, 79);
			this.labelSms3.Name = "labelSms3";
			this.labelSms3.Size = new System.Drawing.Size(72, 16);
			this.labelSms3.TabIndex = 4;
			this.labelSms3.Text = "Recipient 3";
			// 
			// textBoxSms2
			// 
			this.textBoxSms2.Location = new System.Drawing.Point(96, 50);
			this.textBoxSms2.MaxLength = 38;
			this.textBoxSms2.Name = "textBoxSms2";
			this.textBoxSms2.Size = new System.Drawing.Size(184, 20);
			this.textBoxSms2.TabIndex = 2;
			// 
			// labelSms2
			// 
			this.labelSms2.Location = new System.Drawing.Point(8, 53);
			this.labelSms2.Name = "labelSms2";
			this.labelSms2.Size = new System.Drawing.Size(72, 16);
			this.labelSms2.TabIndex = 2;
			this.labelSms2.Text = "Recipient 2";
			// 
			// textBoxSms1
			// 
			this.textBoxSms1.Location = new System.Drawing.Point(96, 24);
			this.textBoxSms1.MaxLength = 38;
			this.textBoxSms1.Name = "textBoxSms1";
			this.textBoxSms1.Size = new System.Drawing.Size(184, 20);
			this.textBoxSms1.TabIndex = 0;
			// 
			// labelSms1
			// 
			this.labelSms1.Location = new System.Drawing.Point(8, 27);
			this.labelSms1.Name = "labelSms1";
			this.labelSms1.Size = new System.Drawing.Size(72, 16);
			this.labelSms1.TabIndex = 0;
			this.labelSms1.Text = "Recipient 1";
			// 
			// groupBoxEmail
			// 
			this.groupBoxEmail.Controls.Add(this.comboBoxEmailFast);
			this.groupBoxEmail.Controls.Add(this.labelEmailFast);
			this.groupBoxEmail.Controls.Add(this.comboBoxEmailNormal);
			this.groupBoxEmail.Controls.Add(this.labelEmailNormal);
			this.groupBoxEmail.Controls.Add(this.labelEmailNote);
			this.groupBoxEmail.Controls.Add(this.textBoxEmail5);
			this.groupBoxEmail.Controls.Add(this.labelEmail5);
			this.groupBoxEmail.Controls.Add(this.textBoxEmail4);
			this.groupBoxEmail.Controls.Add(this.labeEmail4);
			this.groupBoxEmail.Controls.Add(this.textBoxEmail3);
			this.groupBoxEmail.Controls.Add(this.labelEmail3);
			this.groupBoxEmail.Controls.Add(this.textBoxEmail2);
			this.groupBoxEmail.Controls.Add(this.labelEmail2);
			this.groupBoxEmail.Controls.Add(this.textBoxEmail1);
			this.groupBoxEmail.Controls.Add(this.labelEmail1);
			this.groupBoxEmail.Location = new System.Drawing.Point(306, 12);
			this.groupBoxEmail.Name = "groupBoxEmail";
			this.groupBoxEmail.Size = new System.Drawing.Size(294, 216);
			this.groupBoxEmail.TabIndex = 10;
			this.groupBoxEmail.TabStop = false;
			this.groupBoxEmail.Text = "Email";
			// 
			// comboBoxEmailFast
			// 
			this.comboBoxEmailFast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEmailFast.FormattingEnabled = true;
			this.comboBoxEmailFast.Location = new System.Drawing.Point(194, 188);
			this.comboBoxEmailFast.Name = "comboBoxEmailFast";
			this.comboBoxEmailFast.Size = new System.Drawing.Size(81, 21);
			this.comboBoxEmailFast.TabIndex = 17;
			// 
			// labelEmailFast
			// 
			this.labelEmailFast.AutoSize = true;
			this.labelEmailFast.Location = new System.Drawing.Point(158, 191);
			this.labelEmailFast.Name = "labelEmailFast";
			this.labelEmailFast.Size = new System.Drawing.Size(27, 13);
			this.labelEmailFast.TabIndex = 15;
			this.labelEmailFast.Text = "Fast";
			// 
			// comboBoxEmailNormal
			// 
			this.comboBoxEmailNormal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEmailNormal.FormattingEnabled = true;
			this.comboBoxEmailNormal.Location = new System.Drawing.Point(58, 188);
			this.comboBoxEmailNormal.Name = "comboBoxEmailNormal";
			this.comboBoxEmailNormal.Size = new System.Drawing.Size(81, 21);
			this.comboBoxEmailNormal.TabIndex = 18;
			// 
			// labelEmailNormal
			// 
			this.labelEmailNormal.AutoSize = true;
			this.labelEmailNormal.Location = new System.Drawing.Point(8, 191);
			this.labelEmailNormal.Name = "labelEmailNormal";
			this.labelEmailNormal.Size = new System.Drawing.Size(40, 13);
			this.labelEmailNormal.TabIndex = 16;
			this.labelEmailNormal.Text = "Normal";
			// 
			// labelEmailNote
			// 
			this.labelEmailNote.Location = new System.Drawing.Point(11, 151);
			this.labelEmailNote.Name = "labelEmailNote";
			this.labelEmailNote.Size = new System.Drawing.Size(264, 34);
			this.labelEmailNote.TabIndex = 11;
			this.labelEmailNote.Text = "Recipient 5 will receive data delivery on the specified intervals";
			// 
			// textBoxEmail5
			// 
			this.textBoxEmail5.Location = new System.Drawing.Point(96, 128);
			this.textBoxEmail5.MaxLength = 40;
			this.textBoxEmail5.Name = "textBoxEmail5";
			this.textBoxEmail5.Size = new System.Drawing.Size(184, 20);
			this.textBoxEmail5.TabIndex = 9;
			// 
			// labelEmail5
			// 
			this.labelEmail5.Location = new System.Drawing.Point(8, 131);
			this.labelEmail5.Name = "labelEmail5";
			this.labelEmail5.Size = new System.Drawing.Size(72, 16);
			this.labelEmail5.TabIndex = 10;
			this.labelEmail5.Text = "Recipient 5";
			// 
			// textBoxEmail4
			// 
			this.textBoxEmail4.Location = new System.Drawing.Point(96, 102);
			this.textBoxEmail4.MaxLength = 40;
			this.textBoxEmail4.Name = "textBoxEmail4";
			this.textBoxEmail4.Size = new System.Drawing.Size(184, 20);
			this.textBoxEmail4.TabIndex = 6;
			// 
			// labeEmail4
			// 
			this.labeEmail4.Location = new System.Drawing.Point(8, 105);
			this.labeEmail4.Name = "labeEmail4";
			this.labeEmail4.Size = new System.Drawing.Size(72, 16);
			this.labeEmail4.TabIndex = 7;
			this.labeEmail4.Text = "Recipient 4";
			// 
			// textBoxEmail3
			// 
			this.textBoxEmail3.Location = new System.Drawing.Point(96, 76);
			this.textBoxEmail3.MaxLength = 40;
			this.textBoxEmail3.Name = "textBoxEmail3";
			this.textBoxEmail3.Size = new System.Drawing.Size(184, 20);
			this.textBoxEmail3.TabIndex = 4;
			// 
			// labelEmail3
			// 
			this.labelEmail3.Location = new System.Drawing.Point(8, 79);
			this.labelEmail3.Name = "labelEmail3";
			this.labelEmail3.Size = new System.Drawing.Size(72, 16);
			this.labelEmail3.TabIndex = 4;
			this.labelEmail3.Text = "Recipient 3";
			// 
			// textBoxEmail2
			// 
			this.textBoxEmail2.Location = new System.Drawing.Point(96, 50);
			this.textBoxEmail2.MaxLength = 40;
			this.textBoxEmail2.Name = "textBoxEmail2";
			this.textBoxEmail2.Size = new System.Drawing.Size(184, 20);
			this.textBoxEmail2.TabIndex = 2;
			// 
			// labelEmail2
			// 
			this.labelEmail2.Location = new System.Drawing.Point(8, 53);
			this.labelEmail2.Name = "labelEmail2";
			this.labelEmail2.Size = new System.Drawing.Size(72, 16);
			this.labelEmail2.TabIndex = 2;
			this.labelEmail2.Text = "Recipient 2";
			// 
			// textBoxEmail1
			// 
			this.textBoxEmail1.Location = new System.Drawing.Point(96, 24);
			this.textBoxEmail1.MaxLength = 40;
			this.textBoxEmail1.Name = "textBoxEmail1";
			this.textBoxEmail1.Size = new System.Drawing.Size(184, 20);
			this.textBoxEmail1.TabIndex = 0;
			// 
			// labelEmail1
			// 
			this.labelEmail1.Location = new System.Drawing.Point(8, 27);
			this.labelEmail1.Name = "labelEmail1";
			this.labelEmail1.Size = new System.Drawing.Size(72, 16);
			this.labelEmail1.TabIndex = 0;
			this.labelEmail1.Text = "Recipient 1";
			// 
			// groupBoxSmtp
			// 
			this.groupBoxSmtp.Controls.Add(this.textBoxSmtpPassword);
			this.groupBoxSmtp.Controls.Add(this.labelSmtpPassword);
			this.groupBoxSmtp.Controls.Add(this.textBoxSmtpUsername);
			this.groupBoxSmtp.Controls.Add(this.labelSmtpUsername);
			this.groupBoxSmtp.Controls.Add(this.textBoxEmail);
			this.groupBoxSmtp.Controls.Add(this.labelEmail);
			this.groupBoxSmtp.Controls.Add(this.textBoxSmtpServer);
			this.groupBoxSmtp.Controls.Add(this.labelSmtpServer);
			this.groupBoxSmtp.Location = new System.Drawing.Point(6, 63);
			this.groupBoxSmtp.Name = "groupBoxSmtp";
			this.groupBoxSmtp.Size = new System.Drawing.Size(294, 165);
			this.groupBoxSmtp.TabIndex = 9;
			this.groupBoxSmtp.TabStop = false;
			this.groupBoxSmtp.Text = "SMTP Information";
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
			this.labelEmail.Size = new System.Drawing.Size(82, 13);
			this.labelEmail.TabIndex = 13;
			this.labelEmail.Text = "Sender Address";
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
			// groupBoxCheckIn
			// 
			this.groupBoxCheckIn.Controls.Add(this.comboBoxCheckInHour);
			this.groupBoxCheckIn.Controls.Add(this.labelCheckInHour);
			this.groupBoxCheckIn.Controls.Add(this.checkBoxCheckIn);
			this.groupBoxCheckIn.Location = new System.Drawing.Point(6, 6);
			this.groupBoxCheckIn.Name = "groupBoxCheckIn";
			this.groupBoxCheckIn.Size = new System.Drawing.Size(294, 51);
			this.groupBoxCheckIn.TabIndex = 8;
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
			this.checkBoxCheckIn.Size = new System.Drawing.Size(66, 16);
			this.checkBoxCheckIn.TabIndex = 5;
			this.checkBoxCheckIn.Text = "Enable";
			// 
			// EchoAdvanced
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl);
			this.Name = "EchoAdvanced";
			this.Size = new System.Drawing.Size(632, 441);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPageDiagnostic.ResumeLayout(false);
			this.groupBoxTemperature.ResumeLayout(false);
			this.groupBoxAccel.ResumeLayout(false);
			this.groupBattery.ResumeLayout(false);
			this.tabPageModem.ResumeLayout(false);
			this.groupBoxAPN.ResumeLayout(false);
			this.groupBoxAPN.PerformLayout();
			this.tabPageNotification.ResumeLayout(false);
			this.groupBoxSMS.ResumeLayout(false);
			this.groupBoxSMS.PerformLayout();
			this.groupBoxEmail.ResumeLayout(false);
			this.groupBoxEmail.PerformLayout();
			this.groupBoxSmtp.ResumeLayout(false);
			this.groupBoxSmtp.PerformLayout();
			this.groupBoxCheckIn.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
