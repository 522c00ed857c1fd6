/*
 * Provides the settings panel for a FlowView server and two FTP server setups. Dropdowns are
 * filled with "label,value" pairs, and typed properties read and write the designer's controls,
 * returning 0 when a dropdown has no selection. The constructor must call InitializeComponent,
 * then LoadComboBoxes, then AddFtpsRow for each FTP group, then reposition the groups. AddFtpsRow
 * puts an FTPS checkbox and three certificate buttons under each FTP group. A button click goes
 * through OnCertificateCommand, which raises RaiseCertificateEvent with the command, the server
 * number 1 or 2 and, for a send, the chosen file path.
 */
using System;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	public partial class EchoDataDelivery : BaseControl
	{
		/// <summary>
		/// AddFtpsRow reads the designer layout, and the certificate and FTPS properties index
		/// arrays that only AddFtpsRow fills, so it must run after InitializeComponent. With the
		/// designer sizes, group 1 grows to 240 high, so it ends at 319; group 2 moves to 325 and
		/// ends at 565, and the control becomes 571 high.
		/// </summary>
		public EchoDataDelivery()
		{
			InitializeComponent();
			LoadComboBoxes();
			AddFtpsRow(groupBoxFtp1, 1);
			AddFtpsRow(groupBoxFtp2, 2);
			groupBoxFtp2.Top = groupBoxFtp1.Bottom + 6;
			Height = groupBoxFtp2.Bottom + 6;
		}

		/// <summary>
		/// Raised when the user asks to read, send or delete a server's root CA certificate.
		/// </summary>
		public event EventHandler<CertificateEventArgs> RaiseCertificateEvent;

		/// <summary>
		/// Both arrays are indexed by ftpsId - 1, so index 0 is setup 1 and index 1 is setup 2.
		/// </summary>
		private CheckBox[] checkBoxFtps = new CheckBox[2];
		private Panel[] panelCerts = new Panel[2];
		private bool mEnableRootCACerts = true;

		/// <summary>
		/// Adds the FTPS switch and the root CA certificate buttons under a server's settings.
		/// </summary>
		private void AddFtpsRow(GroupBox group, int ftpsId)
		{
			// Both groups use the first group's CSV dropdown for placement, because the two groups
			// share the same inner layout. Here 179 + 21 + 6 gives a row top of 206.
			int top = comboBoxFtpCsv1.Bottom + 6;
			group.Height = top + 34;
			CheckBox checkBox = new CheckBox();
			checkBox.AutoSize = true;
			checkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			checkBox.Location = new System.Drawing.Point(6, top + 4);
			checkBox.Text = "FTPS";
			group.Controls.Add(checkBox);
			checkBoxFtps[ftpsId - 1] = checkBox;
			Panel panel = new Panel();
			// The panel lines up with the dropdown column at x 75. The three 74-wide buttons sit
			// at 0, 78 and 156, so the last one ends at 230 inside the 234-wide panel.
			panel.Location = new System.Drawing.Point(comboBoxFtpCsv1.Left, top);
			panel.Size = new System.Drawing.Size(234, 26);
			string[] commands = { "read", "send", "delete" };
			for (int i = 0; i < commands.Length; i++)
			{
				// The loop counter i is shared by every closure in a for loop. Each lambda
				// therefore captures this per-iteration copy; capturing commands[i] directly would
				// read index 3 when clicked.
				string command = commands[i];
				Button button = new Button();
				button.Location = new System.Drawing.Point(i * 78, 0);
				button.Size = new System.Drawing.Size(74, 23);
				// For example, "read" becomes "Read Cert".
				button.Text = char.ToUpper(command[0]) + command.Substring(1) + " Cert";
				button.Click += (sender, e) => OnCertificateCommand(command, ftpsId);
				panel.Controls.Add(button);
			}
			group.Controls.Add(panel);
			panelCerts[ftpsId - 1] = panel;
		}

		/// <summary>
		/// The file name stays null for read and delete. For send, cancelling the file dialog ends
		/// the command without raising the event. The event is raised only when a handler is
		/// attached.
		/// </summary>
		private void OnCertificateCommand(string command, int ftpsId)
		{
			string fileName = null;
			if (command == "send")
			{
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Filter = "PEM files (*.pem;*.crt)|*.pem;*.crt|All files (*.*)|*.*";
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				fileName = dialog.FileName;
			}
			if (RaiseCertificateEvent != null)
			{
				RaiseCertificateEvent(this, new CertificateEventArgs(command, ftpsId, fileName));
			}
		}

		/// <summary>
		/// Whether the certificate buttons can be used; the monitor's firmware and modem decide.
		/// </summary>
		public bool EnableRootCACerts
		{
			get { return mEnableRootCACerts; }
			set
			{
				// The field keeps the last value set; the setter enables or disables both panels
				// together.
				mEnableRootCACerts = value;
				panelCerts[0].Enabled = panelCerts[1].Enabled = value;
			}
		}

		/// <summary>
		/// This only sets visibility and leaves the Enabled state from EnableRootCACerts alone.
		/// </summary>
		public bool ShowRootCACerts
		{
			set { panelCerts[0].Visible = panelCerts[1].Visible = value; }
		}

		public bool FtpsEnabled1
		{
			get { return checkBoxFtps[0].Checked; }
			set { checkBoxFtps[0].Checked = value; }
		}

		public bool FtpsEnabled2
		{
			get { return checkBoxFtps[1].Checked; }
			set { checkBoxFtps[1].Checked = value; }
		}

		public string FlowViewServer
		{
			get { return textBoxFlowViewServer.Text; }
			set { textBoxFlowViewServer.Text = value; }
		}

		/// <summary>
		/// This returns 0 when nothing is selected. That is the same value as the "Off" entry, so a
		/// caller cannot tell the two apart.
		/// </summary>
		public int FlowViewNormalInterval
		{
			get
			{
				var e = 0;
				if (comboBoxFlowViewNormal.SelectedValue != null)
				{
					e = (int) comboBoxFlowViewNormal.SelectedValue;
				}

				return e;
			}
			set { comboBoxFlowViewNormal.SelectedValue = value; }
		}

		public int FlowViewFastInterval
		{
			get
			{
				var e = 0;
				if (comboBoxFlowViewFast.SelectedValue != null)
				{
					e = (int) comboBoxFlowViewFast.SelectedValue;
				}

				return e;
			}
			set { comboBoxFlowViewFast.SelectedValue = value; }
		}

		public int FtpNormalInterval1
		{
			get
			{
				var e = 0;
				if (comboBoxFtpNormal1.SelectedValue != null)
				{
					e = (int) comboBoxFtpNormal1.SelectedValue;
				}

				return e;
			}
			set { comboBoxFtpNormal1.SelectedValue = value; }
		}

		public int FtpFastInterval1
		{
			get
			{
				var e = 0;
				if (comboBoxFtpFast1.SelectedValue != null)
				{
					e = (int) comboBoxFtpFast1.SelectedValue;
				}

				return e;
			}
			set { comboBoxFtpFast1.SelectedValue = value; }
		}

		public int FtpMode1
		{
			get
			{
				var e = 0;
				if (comboBoxFtpMode1.SelectedValue != null)
				{
					e = (int) comboBoxFtpMode1.SelectedValue;
				}

				return e;
			}
			set { comboBoxFtpMode1.SelectedValue = value; }
		}

		/// <summary>
		/// This shows or hides only setup 1's operations checkbox; setup 2's checkbox keeps its
		/// designer visibility.
		/// </summary>
		public bool ShowOperations
		{
			set { checkBoxFtpOps1.Visible = value; }
		}

		public bool FtpEnableOperations1
		{
			get { return checkBoxFtpOps1.Checked; }
			set { checkBoxFtpOps1.Checked = value; }
		}

		public int FtpCsvFormat1
		{
			get
			{
				var e = 0;
				if (comboBoxFtpCsv1.SelectedValue != null)
				{
					e = (int) comboBoxFtpCsv1.SelectedValue;
				}

				return e;
			}
			set { comboBoxFtpCsv1.SelectedValue = value; }
		}

		public string FtpServer1
		{
			// Only the server name is trimmed on read; folder, username and password are returned
			// as typed.
			get { return textBoxFtpServer1.Text.Trim(); }
			set { textBoxFtpServer1.Text = value; }
		}

		public string FtpFolder1
		{
			get { return textBoxFtpFolder1.Text; }
			set { textBoxFtpFolder1.Text = value; }
		}

		public string FtpUsername1
		{
			get { return textBoxFtpUsername1.Text; }
			set { textBoxFtpUsername1.Text = value; }
		}

		public string FtpPassword1
		{
			get { return textBoxFtpPassword1.Text; }
			set { textBoxFtpPassword1.Text = value; }
		}


		public int FtpNormalInterval2
		{
			get
			{
				var e = 0;
				if (comboBoxFtpNormal2.SelectedValue != null)
				{
					e = (int) comboBoxFtpNormal2.SelectedValue;
				}

				return e;
			}
			set { comboBoxFtpNormal2.SelectedValue = value; }
		}

		public int FtpFastInterval2
		{
			get
			{
				var e = 0;
				if (comboBoxFtpFast2.SelectedValue != null)
				{
					e = (int) comboBoxFtpFast2.SelectedValue;
				}

				return e;
			}
			set { comboBoxFtpFast2.SelectedValue = value; }
		}

		public int FtpMode2
		{
			get
			{
				var e = 0;
				if (comboBoxFtpMode2.SelectedValue != null)
				{
					e = (int) comboBoxFtpMode2.SelectedValue;
				}

				return e;
			}
			set { comboBoxFtpMode2.SelectedValue = value; }
		}

		public int FtpCsvFormat2
		{
			get
			{
				var e = 0;
				if (comboBoxFtpCsv2.SelectedValue != null)
				{
					e = (int) comboBoxFtpCsv2.SelectedValue;
				}

				return e;
			}
			set { comboBoxFtpCsv2.SelectedValue = value; }
		}

		public string FtpServer2
		{
			get { return textBoxFtpServer2.Text.Trim(); }
			set { textBoxFtpServer2.Text = value; }
		}

		public string FtpFolder2
		{
			get { return textBoxFtpFolder2.Text; }
			set { textBoxFtpFolder2.Text = value; }
		}

		public string FtpUsername2
		{
			get { return textBoxFtpUsername2.Text; }
			set { textBoxFtpUsername2.Text = value; }
		}

		public string FtpPassword2
		{
			get { return textBoxFtpPassword2.Text; }
			set { textBoxFtpPassword2.Text = value; }
		}

		/// <summary>
		/// The interval pairs are "label,value" entries separated by ';', and the values are
		/// seconds. For example, "15 min,900" shows 15 min and stores 900.
		/// </summary>
		private void LoadComboBoxes()
		{
			// all have same intervals of update
			var intervals = "Off,0;5 min,300;15 min,900;1 hr,3600;2 hr,7200;3 hr,10800;4 hr,14400;6 hr,21600;8 hr,28800;12 hr,43200;24 hr,86400";
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFlowViewNormal, intervals);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFlowViewFast, intervals);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFtpNormal1, intervals);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFtpFast1, intervals);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFtpNormal2, intervals);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFtpFast2, intervals);

			// exclude manual mode
			intervals = null;
			var names = Enum.GetNames(typeof(EchoCsvFormat));
			var values = Enum.GetValues(typeof(EchoCsvFormat));
			for (var i = 0; i < names.Length; i++)
			{
				// Each EchoCsvFormat member except Manual is added, with its name as the label and
				// its integer as the value. A ';' follows each added entry unless i is the last
				// name.
				var val = (int) values.GetValue(i);
				if (val != (int) EchoCsvFormat.Manual)
				{
					intervals += string.Format("{0},{1}", names[i], val);
					if (i < (names.Length - 1))
					{
						intervals += ";";
					}
				}
			}

			ComboBoxHelper.LoadComboBoxPairs(comboBoxFtpCsv1, intervals);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFtpCsv2, intervals);

			// Mode value 0 is Active and 1 is Passive; FtpMode1 and FtpMode2 return these numbers.
			intervals = "Active,0;Passive,1";
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFtpMode1, intervals);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFtpMode2, intervals);
		}

	}
}
