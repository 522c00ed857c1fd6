/*
 * Lets the user edit one monitor's settings: location, series, serial number, sample and fast
 * rates, connection type, link path and time zone. It also holds values that have no control of
 * their own, such as Modbus ID, response delay, baud rate and collection times. The constructor
 * builds the controls, creates the resource manager and fills the combo boxes from resource
 * strings, in that order, because the fills read resources. LoadMonitorInfo copies a Lif's monitor
 * data into the controls. Choosing a series then shows or hides controls and reloads the
 * connection list, and choosing a connection type shows or hides the link path. Changes are raised
 * to the host through the events, and the accessors read values back from the controls or fields.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	/// <summary>
	/// Configure the monitor by providing location, series, serial number, etc.
	/// </summary>
	public class MonitorConfiguration : System.Windows.Forms.UserControl
	{
		///<summary>Connection type changed event.</summary>
		public event ConnectionTypeChanged connectionTypeChanged;
		///<summary>Series changed event.</summary>
		public event SeriesChanged seriesChanged;
		///<summary>Location combo changed event.</summary>
		public event LocationChanged locationChanged;
		///<summary>Location combo changed event with the new location name.</summary>
		public event LocationNameChanged locationNameChanged;
		///<summary>Sample rate changed event.</summary>
		public event SampleRateChanged sampleRateChanged;
		
		///<summary>Monitor has communications to location.</summary>
		private bool online;
		///<summary>Automatic start time.</summary>
		private DateTime collectStart = DateTime.Now.Date;
		///<summary>Last non-zero sample rate.</summary>
		private int lastSampleRate = 300;
		///<summary>Serial com port baud rate.</summary>
		private short baudRate = 19200;
		///<summary>Modbus ID of a flow meter.</summary>
		private short modbusID;
		///<summary>Modbus response delay time.</summary>
		public short modbusResponseDelay = 10;
		///<summary>Fast rate collection rate for x600 monitors.</summary>
		private int fastRate = 300;
		///<summary>Legacy Sampler subsampling rate.</summary>
		private int samplerRate = 300;
		///<summary>Variable rate sampler base rate for x600 monitors.</summary>
		private int variableRate = 300;
		///<summary>Manual collection start time.</summary>
		private DateTime manualStart = new DateTime(1970, 1, 1);
		///<summary>Manual collection end time.</summary>
		private DateTime manualEnd = new DateTime(1970,1,1);

		/// <summary>
		/// Initiates a new instance
		/// </summary>
		public MonitorConfiguration()
		{
			// The controls must exist before anything below touches them.
			InitializeComponent();
			// The resource manager must be created before LoadComboBoxes, which reads every list
			// from resource strings.
			LoadResourceManager();
			// The series, sample and connect handlers are attached inside this call, after each
			// list is filled, so the initial fill raises none of the control's events.
			LoadComboBoxes();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; from a finalizer, only
			// the base cleanup runs.
			if( disposing )
			{
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}
				
		#region Accessors
		/// <summary>
		/// Gets/sets the location name.
		/// </summary>
		public string LocationName
		{
			get { return comboBoxLocation.Text; }
			set 
			{
				// Clearing the selection first means the new text is not tied to the item that was
				// previously selected.
				comboBoxLocation.SelectedIndex = -1;
				comboBoxLocation.Text = value;
			}
		}
		/// <summary>
		/// Gets/sets the selected location.
		/// </summary>
		public Location SelectedLocation
		{
			get
			{
				// The cast yields null when no list item is selected, for example when the list
				// was never bound or the user typed a name matching no item.
				Location location = (Location)comboBoxLocation.SelectedValue;
				if(location != null)
				{
					string newName = comboBoxLocation.Text;

					// If the user has edited the text after selecting an item, the selection is
					// not returned as it stands. Empty text gives null. Text that differs from the
					// selected location's name gives a new Location carrying only the typed name.
					// For example, with "North" selected and "North2" typed, the result is new
					// Location("North2", null).
					if(newName == null || newName == string.Empty)
						location = null;
					else if(location.LocationName != newName)
						location = new Location(newName, (string)null);
				}
				return location;
			}
			set
			{
				// Null is ignored, so the current selection cannot be cleared through this setter.
				if(value != null)
					comboBoxLocation.SelectedValue = value;
			}
		}
		/// <summary>
		/// Gets/sets the monitor's serial number.
		/// </summary>
		public int SerialNumber
		{
			// Convert.ToInt32 throws FormatException for empty or non-numeric text, and the text
			// box accepts any text, so callers must be ready for that.
			get { return Convert.ToInt32(textBoxSerialNumber.Text); }
			set { textBoxSerialNumber.Text = value.ToString(); }
		}
		/// <summary>
		/// Gets/sets the monitor series number.
		/// </summary>
		public int Series
		{
			// Unboxing needs a selected series; a null SelectedValue throws here.
			get { return (int)comboBoxSeries.SelectedValue; }
			set {comboBoxSeries.SelectedValue = value;}
		}
		/// <summary>
		/// Gets/sets the monitor's sample rate.
		/// </summary>
		public int SampleRate
		{
			get
			{
				// 300 is returned when nothing is selected, which matches the value LoadComboBoxes
				// selects by default.
				int rate = 300;
				if(comboBoxSample.SelectedValue != null)
					rate = (int)comboBoxSample.SelectedValue; 
				return rate;
			}
			set {comboBoxSample.SelectedValue = value;}
		}
		/// <summary>
		/// Gets/sets the fast rate.
		/// </summary>
		public int FastRate
		{
			get
			{
				int rate = 300;
				if(comboBoxFast.SelectedValue != null)
					rate = (int)comboBoxFast.SelectedValue; 
				return rate;
			}
			set {comboBoxFast.SelectedValue = value;}
		}
		/// <summary>
		/// Gets/sets the connection type.
		/// </summary>
		public ConnectionType Connect
		{
			get 
			{
				// Falls back to the enum's zero value when no connection type is selected.
				ConnectionType cTypey = (ConnectionType)0;
				if(comboBoxConnect.SelectedValue != null)
					cTypey = (ConnectionType)comboBoxConnect.SelectedValue;
				return cTypey;
			}
			set 
			{
				// The setter calls the handler directly because SelectedValueChanged fires only
				// when the value actually changes. The direct call refreshes the link path
				// controls and raises connectionTypeChanged even when the same type is set again.
				// The handler ignores its sender and arguments, so nulls are acceptable.
				comboBoxConnect.SelectedValue = (int)value;
				comboBoxConnect_SelectedValueChanged(null, null);
			}
		}
		/// <summary>
		/// Gets/sets the link path.
		/// </summary>
		public string LinkPath
		{
			get { return textBoxLinkPath.Text; }
			set {textBoxLinkPath.Text = value;}
		}
		/// <summary>
		/// Gets/sets the auto collection start time.
		/// </summary>
		public DateTime CollectStart 
		{
			get {return collectStart;}
			set {collectStart = value;}
		}
		/// <summary>
		/// Gets/sets the manual collection start time.
		/// </summary>
		public DateTime ManualStart
		{
			get { return manualStart; }
			set { manualStart = value; }
		}
		/// <summary>
		/// Gets/sets the manual collection end time.
		/// </summary>
		public DateTime ManualEnd
		{
			get { return manualEnd; }
			set { manualEnd = value; }
		}
		/// <summary>
		/// Gets/sets the time zone offest (in hours).
		/// </summary>
		internal int TimeZoneOffset 
		{ 
			// The setter throws ArgumentOutOfRangeException if the value lies outside the
			// NumericUpDown's Minimum and Maximum set in InitializeComponent.
			get {return (int)nudTimeZone.Value;}
			set {nudTimeZone.Value = value;}
		}
		/// <summary>
		/// Gets/sets the array list of locations.
		/// </summary>
		internal ArrayList Locations 
		{
			// Null when LoadLocations was given a null or empty list, because the data source is
			// then left unset. Otherwise it is the list of DisplayItem entries that was bound.
			get {return (ArrayList)comboBoxLocation.DataSource;}
			set {LoadLocations(value);}
		}
		/// <summary>
		/// Gets/sets the Modbus baud rate.
		/// </summary>
		public Int16 BaudRate
		{ 
			get {return baudRate;}
			set {baudRate = value;}
		}
		/// <summary>
		/// Gets/sets the modbus flowmeter ID.
		/// </summary>
		public Int16 ModbusID
		{
			get {return modbusID;}
			set {modbusID = value;}
		}
		/// <summary>
		/// Gets/sets the modbus delay response.
		/// </summary>
		public Int16 ModbusResponseDelay
		{
			get {return modbusResponseDelay;}
			set {modbusResponseDelay = value;}
		}
		/// <summary>
		/// Gets/sets the sampler rate.
		/// </summary>
		public int SamplerRate
		{
			get {return samplerRate;}
			set {samplerRate = value;}
		}
		/// <summary>
		/// Gets/sets the variable rate.
		/// </summary>
		public int VariableRate
		{
			get {return variableRate;}
			set {variableRate = value;}
		}
		/// <summary>
		/// Sets the online status.
		/// </summary>
		public bool Online
		{
			set 
			{
				// The stored flag is read later by LoadMonitorInfo to refuse switching to FTP
				// while online. The identifying controls are locked whenever online is true.
				online = value;
				comboBoxConnect.Enabled = !value;
				comboBoxLocation.Enabled = !value;
				textBoxLinkPath.Enabled = !value;
				textBoxSerialNumber.Enabled = !value;
				comboBoxSeries.Enabled = !value;
			}
		}

		/// <summary>
		/// Gets whether the location changed event has subscribers.
		/// </summary>
		public bool IsLocationChangedSubscribed
		{
			// The event field can be compared with null here because it is declared in this class.
			get { return locationChanged != null; }
		}

		/// <summary>
		/// Gets the last non-zero sample rate.
		/// </summary>
		public int LastSampleRate
		{
			get { return lastSampleRate; }
		}
		#endregion

		#region Infrastructure
		/// <summary>
		/// Creates and lays out the controls. Only the Load event, the location events and the
		/// Modbus click are wired here; the series, sample and connect handlers are attached in
		/// LoadComboBoxes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxConfiguration = new System.Windows.Forms.GroupBox();
			this.labelFastRate = new System.Windows.Forms.Label();
			this.comboBoxFast = new System.Windows.Forms.ComboBox();
			this.buttonModbus = new System.Windows.Forms.Button();
			this.nudTimeZone = new System.Windows.Forms.NumericUpDown();
			this.labelTimeZone = new System.Windows.Forms.Label();
			this.textBoxLinkPath = new System.Windows.Forms.TextBox();
			this.labelLinkPath = new System.Windows.Forms.Label();
			this.comboBoxConnect = new System.Windows.Forms.ComboBox();
			this.labelConnect = new System.Windows.Forms.Label();
			this.comboBoxLocation = new System.Windows.Forms.ComboBox();
			this.labelName = new System.Windows.Forms.Label();
			this.labelSample = new System.Windows.Forms.Label();
			this.labelSerialNumber = new System.Windows.Forms.Label();
			this.labelSeries = new System.Windows.Forms.Label();
			this.comboBoxSeries = new System.Windows.Forms.ComboBox();
			this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
			this.comboBoxSample = new System.Windows.Forms.ComboBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxConfiguration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeZone)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxConfiguration
			// 
			this.groupBoxConfiguration.Controls.Add(this.labelFastRate);
			this.groupBoxConfiguration.Controls.Add(this.comboBoxFast);
			this.groupBoxConfiguration.Controls.Add(this.buttonModbus);
			this.groupBoxConfiguration.Controls.Add(this.nudTimeZone);
			this.groupBoxConfiguration.Controls.Add(this.labelTimeZone);
			this.groupBoxConfiguration.Controls.Add(this.textBoxLinkPath);
			this.groupBoxConfiguration.Controls.Add(this.labelLinkPath);
			this.groupBoxConfiguration.Controls.Add(this.comboBoxConnect);
			this.groupBoxConfiguration.Controls.Add(this.labelConnect);
			this.groupBoxConfiguration.Controls.Add(this.comboBoxLocation);
			this.groupBoxConfiguration.Controls.Add(this.labelName);
			this.groupBoxConfiguration.Controls.Add(this.labelSample);
			this.groupBoxConfiguration.Controls.Add(this.labelSerialNumber);
			this.groupBoxConfiguration.Controls.Add(this.labelSeries);
			this.groupBoxConfiguration.Controls.Add(this.comboBoxSeries);
			this.groupBoxConfiguration.Controls.Add(this.textBoxSerialNumber);
			this.groupBoxConfiguration.Controls.Add(this.comboBoxSample);
			this.groupBoxConfiguration.Location = new System.Drawing.Point(8, 8);
			this.groupBoxConfiguration.Name = "groupBoxConfiguration";
			this.groupBoxConfiguration.Size = new System.Drawing.Size(482, 152);
			this.groupBoxConfiguration.TabIndex = 0;
			this.groupBoxConfiguration.TabStop = false;
			this.groupBoxConfiguration.Text = "Monitor";
			// 
			// labelFastRate
			// 
			this.labelFastRate.Location = new System.Drawing.Point(180, 120);
			this.labelFastRate.Name = "labelFastRate";
			this.labelFastRate.Size = new System.Drawing.Size(64, 16);
			this.labelFastRate.TabIndex = 16;
			this.labelFastRate.Text = "Fast Rate";
			// 
			// comboBoxFast
			// 
			this.comboBoxFast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFast.Location = new System.Drawing.Point(250, 117);
			this.comboBoxFast.Name = "comboBoxFast";
			this.comboBoxFast.Size = new System.Drawing.Size(72, 21);
			this.comboBoxFast.TabIndex = 15;
			// 
			// buttonModbus
			// 
			this.buttonModbus.Location = new System.Drawing.Point(410, 86);
			this.buttonModbus.Name = "buttonModbus";
			this.buttonModbus.Size = new System.Drawing.Size(58, 23);
			this.buttonModbus.TabIndex = 7;
			this.buttonModbus.Text = "Modbus";
			this.buttonModbus.UseVisualStyleBackColor = true;
			this.buttonModbus.Click += new System.EventHandler(this.buttonModbus_Click);
			// 
			// nudTimeZone
			// 
			this.nudTimeZone.Location = new System.Drawing.Point(343, 88);
			this.nudTimeZone.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.nudTimeZone.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
			this.nudTimeZone.Name = "nudTimeZone";
			this.nudTimeZone.Size = new System.Drawing.Size(57, 20);
			this.nudTimeZone.TabIndex = 6;
			// 
			// labelTimeZone
			// 
			this.labelTimeZone.Location = new System.Drawing.Point(261, 88);
			this.labelTimeZone.Name = "labelTimeZone";
			this.labelTimeZone.Size = new System.Drawing.Size(76, 31);
			this.labelTimeZone.TabIndex = 14;
			this.labelTimeZone.Text = "Time Zone Offset";
			// 
			// textBoxLinkPath
			// 
			this.textBoxLinkPath.Location = new System.Drawing.Point(343, 56);
			this.textBoxLinkPath.Name = "textBoxLinkPath";
			this.textBoxLinkPath.Size = new System.Drawing.Size(125, 20);
			this.textBoxLinkPath.TabIndex = 5;
			// 
			// labelLinkPath
			// 
			this.labelLinkPath.AutoSize = true;
			this.labelLinkPath.Location = new System.Drawing.Point(261, 56);
			this.labelLinkPath.Name = "labelLinkPath";
			this.labelLinkPath.Size = new System.Drawing.Size(52, 13);
			this.labelLinkPath.TabIndex = 11;
			this.labelLinkPath.Text = "Link Path";
			// 
			// comboBoxConnect
			// 
			this.comboBoxConnect.FormattingEnabled = true;
			this.comboBoxConnect.Location = new System.Drawing.Point(343, 24);
			this.comboBoxConnect.Name = "comboBoxConnect";
			this.comboBoxConnect.Size = new System.Drawing.Size(125, 21);
			this.comboBoxConnect.TabIndex = 4;
			// 
			// labelConnect
			// 
			this.labelConnect.AutoSize = true;
			this.labelConnect.Location = new System.Drawing.Point(261, 24);
			this.labelConnect.Name = "labelConnect";
			this.labelConnect.Size = new System.Drawing.Size(47, 13);
			this.labelConnect.TabIndex = 9;
			this.labelConnect.Text = "Connect";
			// 
			// comboBoxLocation
			// 
			this.comboBoxLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.comboBoxLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBoxLocation.FormattingEnabled = true;
			this.comboBoxLocation.Location = new System.Drawing.Point(95, 24);
			this.comboBoxLocation.MaxLength = 19;
			this.comboBoxLocation.Name = "comboBoxLocation";
			this.comboBoxLocation.Size = new System.Drawing.Size(149, 21);
			this.comboBoxLocation.TabIndex = 0;
			this.comboBoxLocation.SelectedValueChanged += new System.EventHandler(this.comboBoxLocation_SelectedValueChanged);
			this.comboBoxLocation.Validated += new System.EventHandler(this.comboBoxLocation_Validated);
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(8, 24);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(81, 16);
			this.labelName.TabIndex = 7;
			this.labelName.Text = "Location Name";
			// 
			// labelSample
			// 
			this.labelSample.Location = new System.Drawing.Point(8, 120);
			this.labelSample.Name = "labelSample";
			this.labelSample.Size = new System.Drawing.Size(73, 16);
			this.labelSample.TabIndex = 6;
			this.labelSample.Text = "Sample Rate";
			// 
			// labelSerialNumber
			// 
			this.labelSerialNumber.Location = new System.Drawing.Point(8, 88);
			this.labelSerialNumber.Name = "labelSerialNumber";
			this.labelSerialNumber.Size = new System.Drawing.Size(83, 16);
			this.labelSerialNumber.TabIndex = 5;
			this.labelSerialNumber.Text = "Serial Number";
			// 
			// labelSeries
			// 
			this.labelSeries.Location = new System.Drawing.Point(8, 56);
			this.labelSeries.Name = "labelSeries";
			this.labelSeries.Size = new System.Drawing.Size(48, 16);
			this.labelSeries.TabIndex = 4;
			this.labelSeries.Text = "Series";
			// 
			// comboBoxSeries
			// 
			this.comboBoxSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSeries.Location = new System.Drawing.Point(97, 56);
			this.comboBoxSeries.Name = "comboBoxSeries";
			this.comboBoxSeries.Size = new System.Drawing.Size(147, 21);
			this.comboBoxSeries.TabIndex = 1;
			// 
			// textBoxSerialNumber
			// 
			this.textBoxSerialNumber.Location = new System.Drawing.Point(97, 88);
			this.textBoxSerialNumber.Name = "textBoxSerialNumber";
			this.textBoxSerialNumber.Size = new System.Drawing.Size(72, 20);
			this.textBoxSerialNumber.TabIndex = 2;
			this.textBoxSerialNumber.Text = "1";
			// 
			// comboBoxSample
			// 
			this.comboBoxSample.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSample.Location = new System.Drawing.Point(95, 117);
			this.comboBoxSample.Name = "comboBoxSample";
			this.comboBoxSample.Size = new System.Drawing.Size(72, 21);
			this.comboBoxSample.TabIndex = 3;
			// 
			// MonitorConfiguration
			// 
			this.Controls.Add(this.groupBoxConfiguration);
			this.Name = "MonitorConfiguration";
			this.Size = new System.Drawing.Size(501, 168);
			this.Load += new System.EventHandler(this.MonitorConfiguration_Load);
			this.groupBoxConfiguration.ResumeLayout(false);
			this.groupBoxConfiguration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTimeZone)).EndInit();
			this.ResumeLayout(false);

		}
		private void MonitorConfiguration_Load(object sender, System.EventArgs e)
		{
			// Tooltips are set at Load time. The resource manager already exists, because the
			// constructor created it.
			LoadToolTips();
		}
		private void LoadResourceManager()
		{
			// Resources are looked up by this base name in the control's own assembly; every
			// GetString call in this class depends on this object.
			resourceManager = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", GetType().Assembly);
		}
		private void LoadToolTips()
		{	
			// Each control's tooltip text comes from a named resource string.
			toolTip.SetToolTip(this.comboBoxLocation, resourceManager.GetString("strMonConfigLocationName"));
			toolTip.SetToolTip(this.comboBoxSeries, resourceManager.GetString("strMonConfigSeries"));
			toolTip.SetToolTip(this.textBoxSerialNumber, resourceManager.GetString("strMonConfigSerialNumber"));
			toolTip.SetToolTip(this.comboBoxSample, resourceManager.GetString("strMonConfigSampleRate"));
			toolTip.SetToolTip(this.comboBoxFast, resourceManager.GetString("strMonConfigFastRate"));
			toolTip.SetToolTip(this.comboBoxConnect, resourceManager.GetString("strMonConfigCommunication"));
			toolTip.SetToolTip(this.textBoxLinkPath, resourceManager.GetString("strMonConfigConnectString"));
			toolTip.SetToolTip(this.nudTimeZone, resourceManager.GetString("strMonConfigTimeZone"));
		}
		/// <summary>
		/// Fills the four lists and attaches the change handlers only after each list is loaded, so
		/// filling the lists does not run the handlers. Any exception is rethrown unchanged to the
		/// constructor's caller.
		/// </summary>
		private void LoadComboBoxes()
		{
			try
			{
				// Load monitor series.
				string series = resourceManager.GetString("strMonitorSeries");
				ComboBoxHelper.LoadComboBoxPairs(comboBoxSeries, series);
				comboBoxSeries.SelectedValueChanged += new EventHandler(comboBoxSeries_SelectedValueChanged);
				
				// Load sample rates.
				series = resourceManager.GetString("strSampleRateValues");
				ComboBoxHelper.LoadComboBoxPairs(comboBoxSample, series);
				// The default rate is chosen before the handler is attached, so neither
				// lastSampleRate nor sampleRateChanged reacts to it.
				comboBoxSample.SelectedValue = 300;
				comboBoxSample.SelectedValueChanged += new EventHandler(comboBoxSample_SelectedValueChanged);

				// Load fast rates.
				series = resourceManager.GetString("strFastRateValues");
				ComboBoxHelper.LoadComboBoxPairs(comboBoxFast, series);
				comboBoxFast.SelectedValue = 300;
				
				// Load communication types.
				series = resourceManager.GetString("strCommunicationType");
				ComboBoxHelper.LoadComboBoxPairs(comboBoxConnect, series);
				comboBoxConnect.SelectedValueChanged += new EventHandler(comboBoxConnect_SelectedValueChanged);
			}
			catch {throw;}
		}
		/// <summary>
		/// Shows or hides the per-series controls, reloads the allowed connection types, and then
		/// tells subscribers which series was chosen.
		/// </summary>
		private void comboBoxSeries_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(comboBoxSeries.SelectedValue != null)
			{
				MonitorType monitor = (MonitorType)comboBoxSeries.SelectedValue;
				switch (monitor)
                {
					// Summary of the cases below: the time zone is hidden only for Echo and
					// RainAlertIII, the fast rate only for RainAlertIII, and the Modbus button
					// only for series outside the listed cases.
					case MonitorType.TritonIM:
					case MonitorType.TritonPlus:
						labelTimeZone.Visible = true;
						nudTimeZone.Visible = true;
						buttonModbus.Visible = true;
						labelFastRate.Visible = true;
						comboBoxFast.Visible = true;
						break;
					case MonitorType.FlowHawk:
						labelTimeZone.Visible = true;
						nudTimeZone.Visible = true;
						buttonModbus.Visible = true;
						labelFastRate.Visible = true;
						comboBoxFast.Visible = true;
						break;
					case MonitorType.FlowSharkRT:
						labelTimeZone.Visible = true;
						nudTimeZone.Visible = true;
						buttonModbus.Visible = true;
						labelFastRate.Visible = true;
						comboBoxFast.Visible = true;
						break;
                    case MonitorType.Triton:
                        labelTimeZone.Visible = true;
                        nudTimeZone.Visible = true;
                        buttonModbus.Visible = true;
						labelFastRate.Visible = true;
						comboBoxFast.Visible = true;
                        break;
                    case MonitorType.Echo:
                        labelTimeZone.Visible = false;
                        nudTimeZone.Visible = false;
                        buttonModbus.Visible = true;
						labelFastRate.Visible = true;
						comboBoxFast.Visible = true;
                        break;
                    case MonitorType.RainAlertIII:
                        labelTimeZone.Visible = false;
                        nudTimeZone.Visible = false;
                        buttonModbus.Visible = true;
						labelFastRate.Visible = false;
						comboBoxFast.Visible = false;
						break;
					default:
						labelTimeZone.Visible = true;
						nudTimeZone.Visible = true;
						buttonModbus.Visible = false;
						labelFastRate.Visible = true;
						comboBoxFast.Visible = true;
						break;
				}
				// Reloading replaces the connection list, so any earlier connection selection is
				// lost; callers must set the connection type after the series.
				LoadConnectionTypes(monitor);
				if(seriesChanged != null)
					seriesChanged(monitor);
			}
		}
		private void LoadConnectionTypes(MonitorType type)
		{
			// The handler is detached while the list is rebuilt, so clearing and rebinding raise
			// no connectionTypeChanged. It is reattached at the end. Removing with a new delegate
			// works because delegates with the same target and method compare equal.
			comboBoxConnect.SelectedValueChanged -= new EventHandler(comboBoxConnect_SelectedValueChanged);
			// The data source is cleared before Items.Clear, because WinForms does not allow Items
			// to be modified while a DataSource is set.
			comboBoxConnect.DataSource = null;
			comboBoxConnect.Items.Clear();
			string commString = resourceManager.GetString("strCommunicationType"); // Serial, Modem and TCP.
			switch(type)
			{
				case MonitorType.TritonIM:
				case MonitorType.TritonPlus:
					// TritonIM and TritonPlus get the base list with the FTP entries appended,
					// while RainAlertIII and Echo replace the base list entirely. Every other
					// series keeps only the base list.
					commString += resourceManager.GetString("strCommunicationFtp");
					break;
				case MonitorType.RainAlertIII:
					commString = resourceManager.GetString("strCommunicationRA3");
					break;
                case MonitorType.Echo:
                    commString = resourceManager.GetString("strCommunicationEcho");
                    break;

            }
			
			ComboBoxHelper.LoadComboBoxPairs(comboBoxConnect, commString);
			comboBoxConnect.SelectedValueChanged += new EventHandler(comboBoxConnect_SelectedValueChanged);
		}
		private void comboBoxLocation_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// No event is raised while no list item is selected, for example when only free text
			// has been typed.
			if(comboBoxLocation.SelectedValue != null)
			{
				if(locationChanged != null)
					locationChanged((Location)comboBoxLocation.SelectedValue);
			}
		}
		/// <summary>
		/// Rebinds the location list. With no locations, the list is left unbound and the box shows
		/// the new location prompt from resources.
		/// </summary>
		private void LoadLocations(ArrayList locs)
		{
			try
			{
				comboBoxLocation.DataSource = null;
				comboBoxLocation.Items.Clear();

				if(locs == null || locs.Count == 0)
					comboBoxLocation.Text = resourceManager.GetString("strNewLoc"); // You must select a new location for this first time.
				else
				{
					comboBoxLocation.DataSource = locs;
					comboBoxLocation.DisplayMember = "Description";
					// Each list entry must expose Description and Object; GetLocation relies on
					// the same shape.
					comboBoxLocation.ValueMember = "Object";
				}
			}
			catch {throw;}
		}
		/// <summary>
		/// Loads the configuration panel with monitor information taken from a Lif.
		/// </summary>
		public void LoadMonitorInfo(Lif lif, LocationMode mode)
		{
			// Every value starts from a default so that nothing from a previously loaded monitor
			// carries over when the Lif or its monitor or description is missing.
			string locName = resourceManager.GetString("strNewLoc");
			MonitorType monitor = MonitorType.TritonPlus;
			ConnectionType cType = (ConnectionType)0;
			string linkPath = string.Empty;
			int timeOffset = 0;
			int serialNumber = 1;
			DateTime lastStartTime = DateTime.Now.Date;
			baudRate = 19200;
			modbusID = 0;
			modbusResponseDelay = 10;
			int connPath = 300; // Sample rate.
			fastRate = 300;
			samplerRate = 300;
			variableRate = 300;

			if(lif != null)
			{
				// Default keeps whatever name is already typed, Existing takes the Lif's stored
				// name, and New keeps the new location prompt.
				switch(mode)
				{
					case LocationMode.Default:
						locName = comboBoxLocation.Text;
						break;
					case LocationMode.Existing:
						locName = lif.LocationName;
						break;
					case LocationMode.New:
						break;
				}
				timeOffset = lif.TimeZoneOffset;
				Monitor monit = LifHelper.GetMonitor(lif);
                if (monit != null)
                {
                    serialNumber = monit.SerialNumber;
                    // The text is split on every colon but only the second part is kept. For
                    // example, "TCP:host" gives type TCP and link path "host", while
                    // "TCP:host:4000" keeps only "host". If no known prefix matches, the type
                    // stays at its zero value and the link path stays empty.
                    var tempString = monit.LinkPath.Split(new char[] { ':' });
                    //Proper format is [Connection Type moniker]:[Connection Info]
                    if (monit.LinkPath.StartsWith("SERIAL"))
                    {

                        cType = ConnectionType.Serial;
                        if (tempString.Length > 1 && tempString[1] != null && tempString[1] != string.Empty)
                        {
                            linkPath = tempString[1];
                        }
                    }
                    else if (monit.LinkPath.StartsWith("TCP"))
                    {
                        cType = ConnectionType.TCP;
                        if (tempString.Length > 1) linkPath = tempString[1];
                    }
                    else if (monit.LinkPath.StartsWith("MODEM"))
                    {
                        cType = ConnectionType.Modem;
                        if (tempString.Length > 1) linkPath = tempString[1];
                    }
                    else if (monit.LinkPath.StartsWith("FTP"))
                    {
                        cType = ConnectionType.Ftp;
                        if (tempString.Length > 1 && tempString[1] != null && tempString[1] != string.Empty)
                        {
                            linkPath = tempString[1];
                        }
                    }

                    baudRate = monit.BaudRate;
                    // A stored baud rate of zero falls back to 19200.
                    if (baudRate == 0)
                        baudRate = 19200;
                    modbusID = monit.ModbusID;
                    if (monit.Description != null)
                    {
                        // The monitor description is assumed to be an x600Description; any other
                        // type makes this cast throw.
                        x600Description desc = (x600Description)monit.Description;

                        connPath = desc.NormalRate;
                        if ((LocationMode)mode != LocationMode.New)
                        {
                            // A new location keeps today's date as the auto start time rather than
                            // the stored one.
                            lastStartTime = desc.LastAutoStartTime;
                        }
                        // These two fields are set only here, so when no description is present
                        // they keep whatever was last assigned.
                        manualStart = desc.CollectStartTime;
                        manualEnd = desc.CollectEndTime;

                        fastRate = desc.FastRate;
                        samplerRate = desc.SamplerRate;
                        variableRate = desc.VariableRate;
                        modbusResponseDelay = desc.ModbusResponseDelay;
                        int limited = desc.Limited;
                        // Modbus button and fast rate visibility is set here from the series and
                        // limited values. The series handler overwrites it if assigning the series
                        // at 841 changes the selection.
                        buttonModbus.Visible = false;
						labelFastRate.Visible = true;
						comboBoxFast.Visible = true;
						switch (monit.Series)
                        {
                            // Series 5000: limited 1 maps to FlowSharkIS, limited 2 to FlowSharkRT
                            // with the Modbus button, and any other value to FlowShark.
                            case 5000:
                                switch (limited)
                                {
                                    case 1:
                                        monitor = MonitorType.FlowSharkIS;
                                        break;
                                    case 2:
                                        monitor = MonitorType.FlowSharkRT;
                                        buttonModbus.Visible = true;
                                        break;
                                    default:
                                        monitor = MonitorType.FlowShark;
                                        break;
                                }
                                break;
                            case 6000:
                                // Series 6000: limited 1 maps to RainAlertII, and anything else to
                                // FlowAlert.
                                if (limited == 1)
                                {
                                    monitor = MonitorType.RainAlertII;
                                    break;
                                }
                                monitor = MonitorType.FlowAlert;
                                break;
                            case 8000:
                                // Series 8000: limited values 0 to 3 map to the four types below.
                                // Any other value leaves the TritonPlus default in place.
                                switch (limited)
                                {
                                    case 0:
                                        monitor = MonitorType.Triton;
                                        break;
                                    case 1:
                                        monitor = MonitorType.FlowHawk;
                                        break;
                                    case 2:
                                        monitor = MonitorType.TritonIM;
                                        break;
                                    case 3:
                                        monitor = MonitorType.TritonPlus;
                                        break;
                                }
                                buttonModbus.Visible = true;
                                break;
                            case 9000:
                                // Series 9000: limited 1 is Echo, and every other value is
                                // RainAlertIII.
                                switch(limited)
                                {
                                    case 0:
                                    default:
                                        monitor = MonitorType.RainAlertIII;
                                        labelFastRate.Visible = false;
										comboBoxFast.Visible = false;
										buttonModbus.Visible = true;
                                        break;
                                    case 1:
                                        monitor = MonitorType.Echo; // Echo
                                        labelFastRate.Visible = true;
										comboBoxFast.Visible = true;
										buttonModbus.Visible = true;
                                        // An Echo stored with a serial link is shown as a Modbus
                                        // connection instead.
                                        if (cType == ConnectionType.Serial) //change to Modbus
                                        {
											cType = ConnectionType.Modbus;
                                        }
                                        break;
                                }
                                break;
                        }
                    }
                }

			}
            else if (mode == LocationMode.Default)
            {
                locName = comboBoxLocation.Text;
            }

			// The name is written and announced before the series is set, so subscribers learn the
			// name before the series change they are notified of.
			comboBoxLocation.Text = locName;
			if(locationNameChanged != null)
				locationNameChanged(locName);
			// Setting the series runs the series handler when the value changes. That handler
			// reloads the connection list, so the connection type at 860 is chosen from the list
			// matching this monitor.
			comboBoxSeries.SelectedValue = (int)monitor;
			
			string commString = resourceManager.GetString("strSampleRateValues");
			string commStringFast = resourceManager.GetString("strFastRateValues");
			// Both rate lists are reloaded before their values are set, so the saved rates are
			// picked from fresh lists.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxSample, commString);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFast, commStringFast);
			// This forces the sampling interval code on x600monitors to fix any monitor that's out of spec.  
			comboBoxSample.SelectedValueChanged -= new EventHandler(comboBoxSample_SelectedValueChanged);
			// The remove-then-add pair guarantees exactly one subscription however many times this
			// method runs. Assigning the sample rate at 851 therefore updates lastSampleRate and
			// raises sampleRateChanged when the value changes.
			comboBoxSample.SelectedValueChanged += new EventHandler(comboBoxSample_SelectedValueChanged);
			comboBoxFast.SelectedValue = fastRate;
			comboBoxSample.SelectedValue = connPath;

			// While online, a stored FTP type is not applied unless FTP is already selected. In
			// that case the user is told, and the current connection type and link path are left
			// as they are.
			if(online && cType == ConnectionType.Ftp && Connect != ConnectionType.Ftp)
			{
				// If we are exporting a -m file and this is an ftp monitor, dont change it.
				MessageBox.Show("Qstart will not change the connection type to FTP because you are currently online");
			}
			else
			{
				comboBoxConnect.SelectedValue = (int)cType;
				textBoxLinkPath.Text = linkPath;
			}
			// The stored offset must fit the NumericUpDown range, or this assignment throws.
			nudTimeZone.Value = timeOffset;
			textBoxSerialNumber.Text = string.Format("{0}", serialNumber);
			collectStart = lastStartTime;

			// A zero rate never replaces lastSampleRate. For example, after a monitor with rate 60
			// is loaded, loading one with rate 0 leaves it at 60.
			if(connPath != 0)
				lastSampleRate = connPath;			
		}
		/// <summary>
		/// Modem shows the link path labelled as a phone number, and TCP shows it labelled as an IP
		/// address; every other type hides it. Subscribers are then told the new type.
		/// </summary>
		private void comboBoxConnect_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(comboBoxConnect.SelectedValue != null)
			{
				ConnectionType cType = (ConnectionType)comboBoxConnect.SelectedValue;
				switch(cType)
				{
					case ConnectionType.Modbus:
					default:
						labelLinkPath.Visible = false;
						textBoxLinkPath.Visible = false;
						break;
					case ConnectionType.Serial:
						labelLinkPath.Visible = false;
						textBoxLinkPath.Visible = false;
						break;
					case ConnectionType.Modem:
						labelLinkPath.Visible = true;
						labelLinkPath.Text = resourceManager.GetString("strPhoneNumber");
						textBoxLinkPath.Visible = true;
						break;
					case ConnectionType.TCP:
						labelLinkPath.Visible = true;
						labelLinkPath.Text = resourceManager.GetString("strIpAddress");
						textBoxLinkPath.Visible = true;
						break;
					case ConnectionType.Ftp:
						labelLinkPath.Visible = false;
						textBoxLinkPath.Visible = false;
						break;
				}
				if(connectionTypeChanged != null)
					connectionTypeChanged(cType);
			}
		}
		/// <summary>
		/// Gets the location from the comboLocation control by name.
		/// </summary>
		public Location GetLocation(string locName)
		{
			// Searches the bound list for the first entry whose Description exactly matches the
			// name, using case-sensitive string equality, and returns its Object as a Location. It
			// returns null when the list is unbound or nothing matches. Every entry must be a
			// DisplayItem, or the foreach cast throws.
			Location location = null;
			ArrayList locsins = Locations;
			if(locsins != null)
			{
				foreach(DisplayItem item in locsins)
				{
					if(item.Description == locName)
					{
						location = (Location)item.Object;
						break;
					}
				}
			}
			return location;
		}
		private void comboBoxLocation_Validated(object sender, System.EventArgs e)
		{
			// Validated fires after the box loses focus and passes validation, so a typed name
			// that matches no list item still reaches subscribers.
			if(locationNameChanged != null)
				locationNameChanged(comboBoxLocation.Text);
		}
		private void comboBoxSample_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// The current rate is read through SampleRate, so an empty selection is reported as
			// 300.
			int sampleRate = SampleRate;
			// Subscribers still receive a zero rate, but lastSampleRate keeps the last non-zero
			// value. For example, choosing 60 and then 0 leaves it at 60.
			if(sampleRate != 0)
				lastSampleRate = sampleRate;
			if(sampleRateChanged != null)
				sampleRateChanged(sampleRate);
		}

		/// <summary>
		/// Removes all subscribers of the location changed event.
		/// </summary>
		public void UnsubscribeLocationChanged()
		{
			// Clearing the field drops every handler at once; IsLocationChangedSubscribed then
			// returns false.
			locationChanged = null;
		}
		

		#endregion

		#region Controls

        private System.Windows.Forms.Label labelFastRate;
        private System.Windows.Forms.ComboBox comboBoxFast;
		/// <summary>
		/// Created in the constructor and read by the tooltips, the list loaders, the handlers and
		/// the Modbus error message; it must not be used before LoadResourceManager runs.
		/// </summary>
		private ResourceManager resourceManager;
		#endregion

		private System.Windows.Forms.GroupBox groupBoxConfiguration;
		private System.Windows.Forms.ComboBox comboBoxSeries;
		private System.Windows.Forms.TextBox textBoxSerialNumber;
		private System.Windows.Forms.ComboBox comboBoxSample;
		private System.Windows.Forms.Label labelSeries;
		private System.Windows.Forms.Label labelSerialNumber;
		private System.Windows.Forms.Label labelSample;
		private System.Windows.Forms.Label labelName;
		
		private System.Windows.Forms.ComboBox comboBoxLocation;
		private System.Windows.Forms.TextBox textBoxLinkPath;
		private System.Windows.Forms.Label labelLinkPath;
		private System.Windows.Forms.ComboBox comboBoxConnect;
		private System.Windows.Forms.Label labelConnect;
		private System.Windows.Forms.NumericUpDown nudTimeZone;
		private System.Windows.Forms.Label labelTimeZone;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button buttonModbus;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Opens the Modbus dialog seeded with the stored ID and delay, and writes them back only
		/// when the dialog returns OK. Cancel leaves both fields unchanged.
		/// </summary>
		private void buttonModbus_Click(object sender, System.EventArgs e)
		{
			try
			{
				bool showProduct = true;
				// A series value of 4 opens the dialog with its product option turned off.
				if(Series == 4)
					showProduct = false;

				FormModbus fModbus = new FormModbus(showProduct);
				fModbus.ModbusID = modbusID;
				fModbus.ModbusDelayResponse = modbusResponseDelay;
				fModbus.StartPosition = FormStartPosition.CenterParent;
				if(fModbus.ShowDialog() == DialogResult.OK)
				{
					modbusID = (Int16)fModbus.ModbusID;
					modbusResponseDelay = (Int16)fModbus.ModbusDelayResponse;
				}
			}
			catch(Exception exception)
			{
				// Any failure, including reading Series with nothing selected, is shown to the
				// user through the formatted resource message instead of propagating.
				MessageBox.Show(string.Format(resourceManager.GetString("strErrorEditingModbus"), exception.Message));
			}
		}
	}
}
