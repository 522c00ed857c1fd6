/*
 * Presents a modal settings dialog for the data path, COM ports, data format, units, CSV options
 * and advanced accelerometer tolerances. The constructor builds the controls, fills the drop-downs
 * from the system's serial port names and fixed option lists, then creates a default
 * AdvancedParameters; tool tips are attached later in the Load handler. Callers exchange values
 * through properties that read and write the controls directly, so values set before ShowDialog
 * become the initial choices. OK closes with DialogResult.OK only when the data path exists and
 * the CSV delimiter and decimal differ; Cancel closes without checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Procedures;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	/// <summary>
	/// FormSettings  
	/// </summary>

	public class FormSettings : System.Windows.Forms.Form
	{
		/// <summary>
		/// Controls are created and laid out in InitializeComponent; the public properties below
		/// read and write them directly rather than keeping separate copies.
		/// </summary>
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
		private CheckBox checkBoxCSVQuality;
		#region Class Level Variables

		/// <summary>
		/// Holds the accelerometer tolerances; ShowAdvancedParameters changes it only when the
		/// advanced dialog returns OK, and a caller may replace the whole object.
		/// </summary>
		public AdvancedSystemParameters AdvancedParameters { get; set; }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs FormSettings 
		/// </summary>
		public FormSettings()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent, since it binds data sources to combo boxes that
			// method creates.
			LoadComboBoxes();

			AdvancedParameters = new AdvancedSystemParameters();

			// Runs after InitializeComponent, so it replaces the title the designer set with one
			// that carries the running product version.
			this.Text = "Settings - GARVOVAN Qstart XML - " + System.Windows.Forms.Application.ProductVersion;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the DataPath property. The Text property of textBoxPath is the default.
		/// </summary>
		public string DataPath
		{
			// Not checked here; the path is validated only when OK is clicked.
			get { return textBoxPath.Text; }
			set { textBoxPath.Text = value; }
		}

		/// <summary>
		/// Gets or sets the SerialPort property. The Text property of comboSerialPort is the default.
		/// </summary>
		public string SerialPort
		{
			// Returns null when nothing is selected, for example when no ports were found.
			get { return (string)comboBoxSerial.SelectedItem; }
			set { comboBoxSerial.SelectedItem = value; }
		}

		/// <summary>
		/// Gets or sets the ModemPort property. The Text property of txtModemPort is the default.
		/// </summary>
		public string ModemPort
		{
			get { return (string)comboBoxModem.SelectedItem; }
			set { comboBoxModem.SelectedItem = value; }
		}

		/// <summary>
		/// Gets or sets the BluetoothPort property. The Text property of BluetoothPort is the default.
		/// </summary>
		public string BluetoothPort
		{
			get { return (string)comboBoxBluetooth.SelectedItem; }
			set { comboBoxBluetooth.SelectedItem = value; }
		}

		/// <summary>
		/// Gets or sets the DataType property. The Selected Value of comboData is the default.
		/// </summary>
		public DataType DataType
		{
			// SelectedValue is unboxed as int before the enum conversion, and the setter stores an
			// int, so it matches the numeric values loaded into the list.
			get { return (DataType)(int)comboBoxData.SelectedValue; }
			set { comboBoxData.SelectedValue = (int)value; }
		}

		/// <summary>
		/// Gets or sets the UnitsType property. The Selected Value of comboUnits is the default.
		/// </summary>
		public UnitsType UnitsType
		{
			get { return (UnitsType)(int)comboBoxUnits.SelectedValue; }
			set { comboBoxUnits.SelectedValue = (int)value; }   
		}

		/// <summary>
		/// Gets or sets the DefaultLocation property. The Text property of textBoxDefaultLoc is the default.
		/// </summary>
		public string DefaultLocation
		{
			// The text box is read-only on screen, so this property is the only way the value
			// changes.
			get { return textBoxDefaultLoc.Text; }
			set { textBoxDefaultLoc.Text = value; }
		}

		/// <summary>
		/// Gets or sets the GARVOVANDate property. The Checked property of checkBoxGARVOVANDate is the default.
		/// </summary>
		public bool GARVOVANDate
		{
			get { return checkBoxGARVOVANDate.Checked; }
			set { checkBoxGARVOVANDate.Checked = value; }
		}

		/// <summary>
		/// Mirrors the CSV quality check box.
		/// </summary>
		public bool CsvQualityEnabled
		{
			get { return checkBoxCSVQuality.Checked; }
			set { checkBoxCSVQuality.Checked = value; }
		}

		/// <summary>
		/// Gets or sets the AlwaysUseMonitorLif property. The Checked property of checkBoxMonitorLIF is the default.
		/// </summary>
		public bool AlwaysUseMonitorLif
		{
			get { return checkBoxMonitorLIF.Checked; }
			set { checkBoxMonitorLIF.Checked = value; }
		}

		/// <summary>
		/// Gets or sets the CSV delimiter property. The SelectedValue property of comboBoxDelimiter is the default.
		/// </summary>
		public string CsvDelimiter
		{
			get { return (string)comboBoxDelimiter.SelectedValue; }
			set { comboBoxDelimiter.SelectedValue = value; }
		}

		/// <summary>
		/// Gets or sets the CSV decimal character property. The SelectedValue property of comboBoxDecimal is the default.
		/// </summary>
		public string CsvDecimal
		{
			get { return (string)comboBoxDecimal.SelectedValue; }
			set { comboBoxDecimal.SelectedValue = value; }
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Handles the Click event of the buttonBrowse control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog folderBrowserDlg = new FolderBrowserDialog();

			// The dialog opens at the current path; the text changes only on OK, so cancelling
			// leaves it as it was.
			folderBrowserDlg.SelectedPath = textBoxPath.Text;
			folderBrowserDlg.ShowNewFolderButton = true;
			if(folderBrowserDlg.ShowDialog() == DialogResult.OK)
			{
				textBoxPath.Text = folderBrowserDlg.SelectedPath;
			}
		}


		/// <summary>
		/// Handles the Click event of the buttonOK control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// check for valid path
			if ((this.textBoxPath.Text == null) || (textBoxPath.Text.Length == 0) || !Directory.Exists(this.textBoxPath.Text))
			{
				// An empty path or one that is not an existing directory shows a message and
				// leaves DialogResult unset, so the dialog stays open.
				MessageBox.Show("Please select a data path");
			}
			else if (CsvDecimal == CsvDelimiter.ToString())
			{
				// For example, comma as delimiter and comma as decimal would make numbers
				// indistinguishable from field breaks, so the dialog stays open.
				MessageBox.Show("CSV delimiter and decimal are the same.  Please select different characters.");
			}
			else
			{
				// Setting DialogResult closes the modal form and makes ShowDialog return OK; the
				// Cancel button closes through its own DialogResult without any of these checks.
				DialogResult = DialogResult.OK;
			}
		}
		
		
		#endregion

		#region Protected Functions

		private void LoadComboBoxes()
		{
			// If reading the port names fails, a message is shown and the three port lists stay
			// unbound, but units, format and CSV lists below still load.
			try
			{
				// get serial ports
				string[] portList = System.IO.Ports.SerialPort.GetPortNames();
				
				// if we have a broken portname (ie incorrectly filled strings) perform surgery
				// HTC phones are emulating COM ports, but the names are incorrect and filled with 
				// windows (embedded ?) system chars.  fix this.
				for (int i = 0; i < portList.Length; i++)
				{
					// Searches from index 3 for a NUL character and cuts the name there: for
					// "COM7" followed by NUL padding, index is 4 and the result is "COM7"; names
					// without a NUL are left alone.
					int index = portList[i].IndexOf((char)(0), 3);
					if (index > 0)
					{
						string shorter = portList[i].Substring(0, index);
						portList[i] = shorter;
					}
				}

				
				// sort ports in ascending order
				List<string> sortedList = new List<string>(portList);
				// Uses the default string comparer, so ["COM3","COM10","COM2"] becomes
				// ["COM10","COM2","COM3"].
				sortedList.Sort();

				// display serial ports in dropbox
				comboBoxSerial.DataSource = sortedList;

				// display serial ports in dropbox
				List<string> sortedList2 = new List<string>(sortedList);
				// Each combo box gets its own copy of the list; binding all three to one list
				// would share a currency position and tie their selections together.
				comboBoxModem.DataSource = sortedList2;

				// display serial ports in dropbox
				List<string> sortedList3 = new List<string>(sortedList);
				comboBoxBluetooth.DataSource = sortedList3;
			}
			catch
			{
				MessageBox.Show("No COM ports configured");
			}

			// Display Unit dropdown
			string units = "US,0;Metric,1";
			// Pairs are "name,value" entries separated by semicolons; the numeric values are what
			// UnitsType and DataType read back.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxUnits, units);

			// Display Format dropdown
			string format = "GARVOVAN,0;CSV,1;Both,2";
			ComboBoxHelper.LoadComboBoxPairs(comboBoxData, format);
			// Makes the value 2, listed as "Both", the initial format choice.
			comboBoxData.SelectedValue = 2;

			// load delimiter settings
			ArrayList delimiterOptions = new ArrayList();
			delimiterOptions.Add(new DisplayItem(", (comma)", ','));
			delimiterOptions.Add(new DisplayItem(". (period)", '.'));
			delimiterOptions.Add(new DisplayItem("; (semicolon)", ';'));

			comboBoxDelimiter.DataSource = delimiterOptions;
			comboBoxDelimiter.DisplayMember = "Description";
			comboBoxDelimiter.ValueMember = "Value";

			// load decimal settings
			ArrayList decimalOptions = new ArrayList();
			// These items carry string values, matching the string that CsvDecimal reads from
			// SelectedValue.
			decimalOptions.Add(new DisplayItem(". (period)", "."));
			decimalOptions.Add(new DisplayItem(", (comma)", ","));

			comboBoxDecimal.DataSource = decimalOptions;
			comboBoxDecimal.DisplayMember = "Description";
			comboBoxDecimal.ValueMember = "Value";
		}

		/// <summary>
		/// Looks up each tip by key in the assembly's resource set; ResourceManager.GetString
		/// returns null for a missing key, which leaves that control without visible tip text.
		/// </summary>
		private void LoadToolTips()
		{
			// Load tooltips
			ResourceManager helpTips = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Properties.Resources",
				this.GetType().Assembly);

			toolTip.SetToolTip(buttonBrowse, helpTips.GetString("strSettingsBrowse"));
			toolTip.SetToolTip(textBoxDefaultLoc, helpTips.GetString("strSettingsDefaultLoc"));
			toolTip.SetToolTip(textBoxPath, helpTips.GetString("strSettingsPath"));
			toolTip.SetToolTip(comboBoxModem, helpTips.GetString("strSettingsModem"));
			toolTip.SetToolTip(comboBoxSerial, helpTips.GetString("strSettingsSerial"));
			toolTip.SetToolTip(comboBoxData, helpTips.GetString("strSettingsData"));
			toolTip.SetToolTip(checkBoxGARVOVANDate, helpTips.GetString("strSettingsGARVOVANDate"));
			toolTip.SetToolTip(comboBoxUnits, helpTips.GetString("strSettingsUnits"));
			toolTip.SetToolTip(checkBoxMonitorLIF, helpTips.GetString("strSettingsMonitorLif"));
			toolTip.SetToolTip(comboBoxDelimiter, helpTips.GetString("strSettingsDelimiter"));
			toolTip.SetToolTip(comboBoxDecimal, helpTips.GetString("strSettingsDecimal"));
		}

		#endregion

		#region Event Handlers
		/// <summary>
		/// Tool tips are attached when the form first loads rather than in the constructor.
		/// </summary>
		private void FormSettings_Load(object sender, EventArgs e)
		{
			LoadToolTips();
		}

		private void ShowHelp()
		{
			// The compiled help file is expected in the same folder as the executable.
			string exePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			string strURL = string.Format("{0}\\GARVOVAN_Qstart_Online_Help.chm", exePath);

			Help.ShowHelp(this, strURL, HelpNavigator.Topic, "Setting_Up_the_Data_and_Communication_Parameters.htm");
		}

		/// <summary>
		/// Raised by F1 or by the title-bar help button, which HelpButton enables.
		/// </summary>
		private void FormSettings_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ShowHelp();
		}

		private void buttonAdvanced_Click(object sender, EventArgs e)
		{
			ShowAdvancedParameters();
		}
		#endregion

		#region Methods
		// Displays a form where advanced users can set certain system parameters.
		void ShowAdvancedParameters()
		{
			// Copies the current tolerances in, and writes them back only on OK, so cancelling
			// leaves AdvancedParameters unchanged.
			FormAdvancedSystem form = new FormAdvancedSystem();
			form.AccelerometerSlopeTolerance = AdvancedParameters.AccelerometerSlopeTolerance;
			form.AccelerometerRotationTolerance = AdvancedParameters.AccelerometerRotationTolerance;
			if (form.ShowDialog() == DialogResult.OK)
			{
				AdvancedParameters.AccelerometerSlopeTolerance = form.AccelerometerSlopeTolerance;
				AdvancedParameters.AccelerometerRotationTolerance = form.AccelerometerRotationTolerance;
			}
		}
		#endregion

		#region Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the tool tip, which was constructed with this container, so
				// disposing it releases the tool tip too.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Designer-generated layout; the modem label and combo box are hidden, though the modem
		/// list is still filled and readable through ModemPort.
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
			this.checkBoxCSVQuality = new System.Windows.Forms.CheckBox();
			this.groupBoxSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxSettings
			// 
			this.groupBoxSettings.Controls.Add(this.checkBoxCSVQuality);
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
			this.groupBoxSettings.Location = new System.Drawing.Point(8, 8);
			this.groupBoxSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.groupBoxSettings.Name = "groupBoxSettings";
			this.groupBoxSettings.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.groupBoxSettings.Size = new System.Drawing.Size(743, 395);
			this.groupBoxSettings.TabIndex = 1;
			this.groupBoxSettings.TabStop = false;
			// 
			// buttonAdvanced
			// 
			this.buttonAdvanced.Location = new System.Drawing.Point(611, 334);
			this.buttonAdvanced.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.buttonAdvanced.Name = "buttonAdvanced";
			this.buttonAdvanced.Size = new System.Drawing.Size(112, 43);
			this.buttonAdvanced.TabIndex = 22;
			this.buttonAdvanced.Text = "Advanced";
			this.buttonAdvanced.UseVisualStyleBackColor = true;
			this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
			// 
			// comboBoxBluetooth
			// 
			this.comboBoxBluetooth.FormattingEnabled = true;
			this.comboBoxBluetooth.Location = new System.Drawing.Point(164, 123);
			this.comboBoxBluetooth.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxBluetooth.Name = "comboBoxBluetooth";
			this.comboBoxBluetooth.Size = new System.Drawing.Size(148, 28);
			this.comboBoxBluetooth.TabIndex = 8;
			// 
			// labelBluetooth
			// 
			this.labelBluetooth.AutoSize = true;
			this.labelBluetooth.Location = new System.Drawing.Point(27, 128);
			this.labelBluetooth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelBluetooth.Name = "labelBluetooth";
			this.labelBluetooth.Size = new System.Drawing.Size(111, 20);
			this.labelBluetooth.TabIndex = 7;
			this.labelBluetooth.Text = "Bluetooth Port";
			// 
			// comboBoxDecimal
			// 
			this.comboBoxDecimal.FormattingEnabled = true;
			this.comboBoxDecimal.Location = new System.Drawing.Point(574, 289);
			this.comboBoxDecimal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxDecimal.Name = "comboBoxDecimal";
			this.comboBoxDecimal.Size = new System.Drawing.Size(148, 28);
			this.comboBoxDecimal.TabIndex = 19;
			// 
			// labelDecimal
			// 
			this.labelDecimal.AutoSize = true;
			this.labelDecimal.Location = new System.Drawing.Point(459, 294);
			this.labelDecimal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDecimal.Name = "labelDecimal";
			this.labelDecimal.Size = new System.Drawing.Size(103, 20);
			this.labelDecimal.TabIndex = 18;
			this.labelDecimal.Text = "CSV Decimal";
			// 
			// comboBoxDelimiter
			// 
			this.comboBoxDelimiter.FormattingEnabled = true;
			this.comboBoxDelimiter.Location = new System.Drawing.Point(164, 289);
			this.comboBoxDelimiter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxDelimiter.Name = "comboBoxDelimiter";
			this.comboBoxDelimiter.Size = new System.Drawing.Size(148, 28);
			this.comboBoxDelimiter.TabIndex = 17;
			// 
			// labelDelimiter
			// 
			this.labelDelimiter.AutoSize = true;
			this.labelDelimiter.Location = new System.Drawing.Point(27, 289);
			this.labelDelimiter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDelimiter.Name = "labelDelimiter";
			this.labelDelimiter.Size = new System.Drawing.Size(108, 20);
			this.labelDelimiter.TabIndex = 16;
			this.labelDelimiter.Text = "CSV Delimiter";
			// 
			// checkBoxMonitorLIF
			// 
			this.checkBoxMonitorLIF.AutoSize = true;
			this.checkBoxMonitorLIF.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxMonitorLIF.Location = new System.Drawing.Point(26, 232);
			this.checkBoxMonitorLIF.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.checkBoxMonitorLIF.Name = "checkBoxMonitorLIF";
			this.checkBoxMonitorLIF.Size = new System.Drawing.Size(394, 24);
			this.checkBoxMonitorLIF.TabIndex = 14;
			this.checkBoxMonitorLIF.Text = "Always use monitor XML as preferred configuration";
			this.checkBoxMonitorLIF.UseVisualStyleBackColor = true;
			// 
			// checkBoxGARVOVANDate
			// 
			this.checkBoxGARVOVANDate.AutoSize = true;
			this.checkBoxGARVOVANDate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxGARVOVANDate.Location = new System.Drawing.Point(508, 179);
			this.checkBoxGARVOVANDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.checkBoxGARVOVANDate.Name = "checkBoxGARVOVANDate";
			this.checkBoxGARVOVANDate.Size = new System.Drawing.Size(214, 24);
			this.checkBoxGARVOVANDate.TabIndex = 13;
			this.checkBoxGARVOVANDate.Text = "Use GARVOVAN Dates For CSV";
			this.checkBoxGARVOVANDate.UseVisualStyleBackColor = true;
			// 
			// textBoxDefaultLoc
			// 
			this.textBoxDefaultLoc.Location = new System.Drawing.Point(164, 342);
			this.textBoxDefaultLoc.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.textBoxDefaultLoc.Name = "textBoxDefaultLoc";
			this.textBoxDefaultLoc.ReadOnly = true;
			this.textBoxDefaultLoc.Size = new System.Drawing.Size(236, 26);
			this.textBoxDefaultLoc.TabIndex = 21;
			this.textBoxDefaultLoc.TabStop = false;
			// 
			// labelDefaultLoc
			// 
			this.labelDefaultLoc.AutoSize = true;
			this.labelDefaultLoc.Location = new System.Drawing.Point(27, 346);
			this.labelDefaultLoc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDefaultLoc.Name = "labelDefaultLoc";
			this.labelDefaultLoc.Size = new System.Drawing.Size(126, 20);
			this.labelDefaultLoc.TabIndex = 20;
			this.labelDefaultLoc.Text = "Default Location";
			// 
			// comboBoxData
			// 
			this.comboBoxData.FormattingEnabled = true;
			this.comboBoxData.Location = new System.Drawing.Point(574, 125);
			this.comboBoxData.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxData.Name = "comboBoxData";
			this.comboBoxData.Size = new System.Drawing.Size(148, 28);
			this.comboBoxData.TabIndex = 10;
			// 
			// labelData
			// 
			this.labelData.AutoSize = true;
			this.labelData.Location = new System.Drawing.Point(470, 128);
			this.labelData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelData.Name = "labelData";
			this.labelData.Size = new System.Drawing.Size(99, 20);
			this.labelData.TabIndex = 9;
			this.labelData.Text = "Data Format";
			// 
			// comboBoxUnits
			// 
			this.comboBoxUnits.FormattingEnabled = true;
			this.comboBoxUnits.Location = new System.Drawing.Point(164, 177);
			this.comboBoxUnits.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxUnits.Name = "comboBoxUnits";
			this.comboBoxUnits.Size = new System.Drawing.Size(148, 28);
			this.comboBoxUnits.TabIndex = 12;
			// 
			// labelUnits
			// 
			this.labelUnits.AutoSize = true;
			this.labelUnits.Location = new System.Drawing.Point(27, 182);
			this.labelUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelUnits.Name = "labelUnits";
			this.labelUnits.Size = new System.Drawing.Size(46, 20);
			this.labelUnits.TabIndex = 11;
			this.labelUnits.Text = "Units";
			// 
			// comboBoxModem
			// 
			this.comboBoxModem.FormattingEnabled = true;
			this.comboBoxModem.Location = new System.Drawing.Point(574, 71);
			this.comboBoxModem.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxModem.Name = "comboBoxModem";
			this.comboBoxModem.Size = new System.Drawing.Size(148, 28);
			this.comboBoxModem.TabIndex = 6;
			this.comboBoxModem.Visible = false;
			// 
			// labelModem
			// 
			this.labelModem.AutoSize = true;
			this.labelModem.Location = new System.Drawing.Point(470, 75);
			this.labelModem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelModem.Name = "labelModem";
			this.labelModem.Size = new System.Drawing.Size(95, 20);
			this.labelModem.TabIndex = 5;
			this.labelModem.Text = "Modem Port";
			this.labelModem.Visible = false;
			// 
			// comboBoxSerial
			// 
			this.comboBoxSerial.FormattingEnabled = true;
			this.comboBoxSerial.Location = new System.Drawing.Point(164, 71);
			this.comboBoxSerial.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxSerial.Name = "comboBoxSerial";
			this.comboBoxSerial.Size = new System.Drawing.Size(148, 28);
			this.comboBoxSerial.TabIndex = 4;
			// 
			// labelSerial
			// 
			this.labelSerial.AutoSize = true;
			this.labelSerial.Location = new System.Drawing.Point(27, 75);
			this.labelSerial.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelSerial.Name = "labelSerial";
			this.labelSerial.Size = new System.Drawing.Size(82, 20);
			this.labelSerial.TabIndex = 3;
			this.labelSerial.Text = "Serial Port";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(671, 18);
			this.buttonBrowse.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(52, 32);
			this.buttonBrowse.TabIndex = 2;
			this.buttonBrowse.Text = "...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// textBoxPath
			// 
			this.textBoxPath.Location = new System.Drawing.Point(164, 20);
			this.textBoxPath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.Size = new System.Drawing.Size(492, 26);
			this.textBoxPath.TabIndex = 1;
			// 
			// labelPath
			// 
			this.labelPath.AutoSize = true;
			this.labelPath.Location = new System.Drawing.Point(27, 25);
			this.labelPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelPath.Name = "labelPath";
			this.labelPath.Size = new System.Drawing.Size(81, 20);
			this.labelPath.TabIndex = 0;
			this.labelPath.Text = "Data Path";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(256, 415);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(112, 43);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(394, 415);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(112, 43);
			this.buttonCancel.TabIndex = 0;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// checkBoxCSVQuality
			// 
			this.checkBoxCSVQuality.AutoSize = true;
			this.checkBoxCSVQuality.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxCSVQuality.Location = new System.Drawing.Point(548, 232);
			this.checkBoxCSVQuality.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.checkBoxCSVQuality.Name = "checkBoxCSVQuality";
			this.checkBoxCSVQuality.Size = new System.Drawing.Size(174, 24);
			this.checkBoxCSVQuality.TabIndex = 15;
			this.checkBoxCSVQuality.Text = "Enable CSV Quality";
			this.checkBoxCSVQuality.UseVisualStyleBackColor = true;
			// 
			// FormSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(767, 478);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxSettings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
			this.Text = "Settings - GARVOVAN Qstart v2.0.0.1";
			this.Load += new System.EventHandler(this.FormSettings_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormSettings_HelpRequested);
			this.groupBoxSettings.ResumeLayout(false);
			this.groupBoxSettings.PerformLayout();
			this.ResumeLayout(false);

		}

		
		#endregion
		
	}
}
