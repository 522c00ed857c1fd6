/*
 * A modal settings dialog whose public properties read and write its controls directly, so a
 * caller sets them before showing it and reads them back after it closes with OK. The constructor
 * fills every combo box first, because the port, enum and CSV properties only work once the lists
 * are bound. The OK button closes the dialog only when the data path exists and the CSV delimiter
 * and decimal differ. The Advanced button edits the AdvancedParameters object through a nested
 * dialog, and the form's Load event attaches tooltips taken from the assembly's resources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public partial class FormSettings : Form
	{
		public FormSettings()
		{
			InitializeComponent();
			// Must run after InitializeComponent because it binds the controls that method
			// creates.
			LoadComboBoxes();
			// A fresh parameters object; a caller may replace it before showing the dialog, and
			// ShowAdvancedParameters edits whichever instance is assigned.
			AdvancedParameters = new AdvancedSystemParameters();
		}

		public string DataPath
		{
			get { return textBoxPath.Text; }
			set { textBoxPath.Text = value; }
		}

		public string SerialPort
		{
			// Returns null when nothing is selected, for example when no COM ports were found and
			// the list was never bound.
			get { return (string)comboBoxSerial.SelectedItem; }
			set { comboBoxSerial.SelectedItem = value; }
		}

		public string ModemPort
		{
			get { return (string)comboBoxModem.SelectedItem; }
			set { comboBoxModem.SelectedItem = value; }
		}

		public string BluetoothPort
		{
			get { return (string)comboBoxBluetooth.SelectedItem; }
			set { comboBoxBluetooth.SelectedItem = value; }
		}

		public DataType DataType
		{
			// The double cast assumes SelectedValue holds a boxed int, matching the numbers in the
			// pair string loaded in LoadComboBoxes, such as "CSV,1" for the value 1.
			get { return (DataType)(int)comboBoxData.SelectedValue; }
			set { comboBoxData.SelectedValue = (int)value; }
		}

		public UnitsType UnitsType
		{
			get { return (UnitsType)(int)comboBoxUnits.SelectedValue; }
			set { comboBoxUnits.SelectedValue = (int)value; }
		}

		public string DefaultLocation
		{
			get { return textBoxDefaultLoc.Text; }
			set { textBoxDefaultLoc.Text = value; }
		}

		public bool GARVOVANDate
		{
			get { return checkBoxGARVOVANDate.Checked; }
			set { checkBoxGARVOVANDate.Checked = value; }
		}

		public bool AlwaysUseMonitorLif
		{
			get { return checkBoxMonitorLIF.Checked; }
			set { checkBoxMonitorLIF.Checked = value; }
		}

		public char CsvDelimiter
		{
			// Delimiter values are boxed chars while decimal values are strings, so the two
			// properties have different types.
			get { return (char)comboBoxDelimiter.SelectedValue; }
			set { comboBoxDelimiter.SelectedValue = value; }
		}

		public string CsvDecimal
		{
			get { return (string)comboBoxDecimal.SelectedValue; }
			set { comboBoxDecimal.SelectedValue = value; }
		}

		public AdvancedSystemParameters AdvancedParameters{ get; set; }

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folder = new FolderBrowserDialog();
			folder.SelectedPath = textBoxPath.Text;
			folder.ShowNewFolderButton = true;

			if (folder.ShowDialog() == DialogResult.OK)
				textBoxPath.Text = folder.SelectedPath;
		}

		/// <summary>
		/// Closes the dialog only after both checks pass, so a comma delimiter ',' with a comma
		/// decimal "," keeps it open with a message.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Directory.Exists also rejects paths typed by hand that do not exist, not just an
			// empty box.
			if (textBoxPath.Text == null || textBoxPath.Text.Length == 0 || !Directory.Exists(textBoxPath.Text))
			{
				MessageBox.Show("Please select a data path");
				return;
			}

			//check to make sure csv delimiter and decimal are different
			if (CsvDecimal == CsvDelimiter.ToString())
			{
				MessageBox.Show("CSV delimiter and decimal are the same.  Please select different characters.");
				return;
			}

			// Assigning DialogResult closes the modal dialog; each earlier return leaves it open
			// for correction.
			DialogResult = DialogResult.OK;
		}

		private void LoadComboBoxes()
		{
			string strTemp;
			ArrayList strUnits, arDecimal;

			//get the com ports
			try
			{
				// Strings sort as text, so COM10 comes before COM2.
				List<string> serialPorts = new List<string>(System.IO.Ports.SerialPort.GetPortNames());
				serialPorts.Sort();

				comboBoxSerial.DataSource = serialPorts;

				// Each combo box gets its own copy of the list; binding all three to one list
				// would let them share a single current position, so choosing a port in one box
				// would change the others.
				List<string> modemPorts = new List<string>(serialPorts);
				comboBoxModem.DataSource = modemPorts;

				List<string> bluetoothPorts = new List<string>(serialPorts);
				comboBoxBluetooth.DataSource = bluetoothPorts;
			}
			catch
			{
				// On failure the three port boxes stay unbound and their properties return null.
				MessageBox.Show("No COM ports configured");
			}

			//load the units combobox
			strTemp = "US,0;Metric,1";
			ComboBoxHelper.LoadComboBoxPairs(comboBoxUnits, strTemp);

			//load the data type combobox
			strTemp = "GARVOVAN,0;CSV,1;Both,2";
			ComboBoxHelper.LoadComboBoxPairs(comboBoxData, strTemp);

			//load the delimiter and decimal comboboxes for the CSV format
			strUnits = new ArrayList();
			strUnits.Add(new DisplayItem(", (comma)", ','));
			// Period is offered as a delimiter too; buttonOK_Click rejects it when the decimal is
			// also a period.
			strUnits.Add(new DisplayItem(". (period)", '.'));
			strUnits.Add(new DisplayItem("; (semicolon)", ';'));

			comboBoxDelimiter.DataSource = strUnits;
			comboBoxDelimiter.DisplayMember = "Description";
			comboBoxDelimiter.ValueMember = "Object";

			arDecimal = new ArrayList();
			arDecimal.Add(new DisplayItem(". (period)", "."));
			arDecimal.Add(new DisplayItem(", (comma)", ","));

			comboBoxDecimal.DataSource = arDecimal;
			comboBoxDecimal.DisplayMember = "Description";
			comboBoxDecimal.ValueMember = "Object";
		}

		private void LoadToolTips()
		{
			// ResourceManager.GetString returns null for a missing name, which leaves that control
			// without a tooltip.
			ResourceManager resources = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Properties.Resources", GetType().Assembly);

			toolTip.SetToolTip(buttonBrowse, resources.GetString("strSettingsBrowse"));
			toolTip.SetToolTip(textBoxDefaultLoc, resources.GetString("strSettingsDefaultLoc"));
			toolTip.SetToolTip(textBoxPath, resources.GetString("strSettingsPath"));
			toolTip.SetToolTip(comboBoxModem, resources.GetString("strSettingsModem"));
			toolTip.SetToolTip(comboBoxSerial, resources.GetString("strSettingsSerial"));
			toolTip.SetToolTip(comboBoxData, resources.GetString("strSettingsData"));
			toolTip.SetToolTip(checkBoxGARVOVANDate, resources.GetString("strSettingsGARVOVANDate"));
			toolTip.SetToolTip(comboBoxUnits, resources.GetString("strSettingsUnits"));
			toolTip.SetToolTip(checkBoxMonitorLIF, resources.GetString("strSettingsMonitorLif"));
			toolTip.SetToolTip(comboBoxDelimiter, resources.GetString("strSettingsDelimiter"));
			toolTip.SetToolTip(comboBoxDecimal, resources.GetString("strSettingsDecimal"));

		}

		private void FormSettings_Load(object sender, EventArgs e)
		{
			LoadToolTips();
		}

		private void ShowHelp()
		{
			// The help file is expected in the same folder as the running executable.
			string defaultString = string.Format(@"{0}\GARVOVAN_Qstart_Online_Help.chm", Path.GetDirectoryName(Application.ExecutablePath));
			Help.ShowHelp(this, defaultString, HelpNavigator.Topic, "Setting_the_Data_and_Communication_Parameters.htm");
		}

		private void FormSettings_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ShowHelp();
		}

		private void buttonAdvanced_Click(object sender, EventArgs e)
		{
			ShowAdvancedParameters();
		}

		private void ShowAdvancedParameters()
		{
			FormAdvancedSystem advanced = new FormAdvancedSystem();
			advanced.AccelerometerSlopeTolerance = AdvancedParameters.AccelerometerSlopeTolerance;
			advanced.AccelerometerRotationTolerance = AdvancedParameters.AccelerometerRotationTolerance;

			// The tolerances are copied back only on OK, so Cancel leaves AdvancedParameters
			// unchanged.
			if (advanced.ShowDialog() == DialogResult.OK)
			{
				AdvancedParameters.AccelerometerSlopeTolerance = advanced.AccelerometerSlopeTolerance;
				AdvancedParameters.AccelerometerRotationTolerance = advanced.AccelerometerRotationTolerance;
			}
		}
	}
}
