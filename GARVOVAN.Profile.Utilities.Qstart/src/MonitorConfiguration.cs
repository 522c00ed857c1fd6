/*
 * Provides a Windows Forms panel for editing one monitor's setup: its location name, series,
 * serial number, sample, fast and scan rates, connection type and link path, manhole depth and
 * Modbus settings. The constructor builds the controls, then creates the resource manager and
 * fills the combo lists from localized resource strings, so that order must hold. LoadMonitorInfo
 * copies a Monitor into the controls and into the connectivity fields, and the public properties
 * read them back. A series change rebuilds the connection list and sets which fields are visible.
 * Events tell the host about location, name, series, sample rate and connection type changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class MonitorConfiguration : UserControl
    {
        #region "Private Class Variables"

        /// <summary>
        /// Only this group box is added to the control itself. Every label and input lives inside
        /// it.
        /// </summary>
        private GroupBox groupBoxConfiguration;
        /// <summary>
        /// Held so the UnitsInformation setter can hand it on to the manhole depth item.
        /// </summary>
        private UnitsInformation unitsInformation = new UnitsInformation();
        
        // Monitors Data
        private ComboBox comboBoxSeries;
        private TextBox textBoxSerialNumber;
        private ComboBox comboBoxSample;
        
        private Label labelSeries;
        private Label labelSerialNumber;
        private Label labelSample;
        private Label labelName;
        /// <summary>
        /// Starts as today's date at midnight. LoadMonitorInfo overwrites it on every call.
        /// </summary>
        private DateTime collectStart = DateTime.Now.Date;

        private ComboBox comboBoxLocation;
        /// <summary>
        /// Holds the last non-zero sample rate. Both LoadMonitorInfo and the sample combo handler
        /// update it, and LastSampleRate exposes it.
        /// </summary>
        private int lastSampleRate = 300;

        /// <summary>
        /// Written only by the Online setter. LoadMonitorInfo reads it to decide whether an FTP
        /// connection may be applied.
        /// </summary>
        private bool online = false;

        private Label label1;
        private ComboBox comboBoxScan;
        /// <summary>
        /// Stays null until the constructor calls LoadResourceManager. Every tooltip, list and
        /// message lookup depends on it.
        /// </summary>
        private ResourceManager resourceManager = null;

        #endregion

        #region "Public Class Variables"
        // Data
        private TextBox textBoxLinkPath;
        private Label labelLinkPath;
        private ComboBox comboBoxConnect;
        private Label labelConnect;
        private NumericUpDown nudTimeZone;
        private Label labelTimeZone;
        private ToolTip toolTip;
        private Button buttonModbus;
        /// <summary>
        /// None of these Modbus and baud values has a control. They are set by LoadMonitorInfo and
        /// the Modbus dialog and read through the properties below.
        /// </summary>
        private int baudRate = 115200;
        private Int16 modbusID = 0;
        /// <summary>
        /// This public field and the ModbusResponseDelay property read and write the same storage.
        /// </summary>
        public Int16 modbusResponseDelay = 10;

        #endregion
        /// <summary>
        /// Owns the tooltip and the error provider, so disposing it in Dispose releases both.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// LoadMonitorInfo replaces a stored zero with 115200, so after a load this is never zero.
        /// </summary>
        public int BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }

        public Int16 ModbusID
        {
            get { return modbusID; }
            set { modbusID = value; }
        }

        public Int16 ModbusResponseDelay
        {
            get { return modbusResponseDelay; }
            set { modbusResponseDelay = value; }
        }


        // Data
        private Label labelFastRate;
        private ComboBox comboBoxFast;
        /// <summary>
        /// Its Minimum of 0 and Maximum of 100000 are set in InitializeComponent, and its units
        /// come from the UnitsInformation setter.
        /// </summary>
        private UnitsItem unitsItemManholeDepth;
        private Label labelManholeDepth;
        /// <summary>
        /// Marks the location box when comboBoxLocation_Validating rejects a name.
        /// </summary>
        private ErrorProvider errorProvider1;

        // Connectivity data.  These tags might get displayed in the future
        private int fastRate = 300; 
        /// <summary>
        /// These three rates are reset to 300 at the start of every LoadMonitorInfo call, so a null
        /// monitor leaves them at 300.
        /// </summary>
        private int samplerRate = 300;
        private int variableRate = 300;
        /// <summary>
        /// Only a non-null monitor in LoadMonitorInfo changes these. Otherwise the 1970 value
        /// stays.
        /// </summary>
        private DateTime manualStart = new DateTime(1970, 1, 1);
        private DateTime manualEnd = new DateTime(1970, 1, 1);

        /// <summary>
        /// InitializeComponent must run first because the next two calls use the combo boxes it
        /// creates. LoadComboBoxes in turn needs the resource manager.
        /// </summary>
        public MonitorConfiguration()
        {
            InitializeComponent();
            LoadResourceManager();
            LoadComboBoxes();
        }

        // Implementation of the LocationChanged event
        public event ConnectionTypeChanged connectionTypeChanged = null;
        /// <summary>
        /// Each event is raised only after a null check, so an event with no subscriber is simply
        /// skipped.
        /// </summary>
        public event SeriesChanged seriesChanged = null;
        public event LocationChanged locationChanged = null;
        public event LocationNameChanged locationNameChanged = null;
        public event SampleRateChanged sampleRateChanged = null;
        #region "UserControl Overrides"
        /// <summary>
        /// The disposing flag separates an explicit Dispose call, which also releases the
        /// components container, from finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "Public Properties"
        /// <summary>
        /// Any text can be stored here. Checking the name is left to comboBoxLocation_Validating,
        /// which runs only when the box loses focus.
        /// </summary>
        public String LocationName // Note - we don't hold the location.  Just the name.
        {
            get { return comboBoxLocation.Text; }
            set
            {
                // The selection is cleared first. Otherwise setting Text could snap back to a list
                // item and fire the location handlers.
                comboBoxLocation.SelectedIndex = -1; 
                comboBoxLocation.Text = value;
            }
        }

        /// <summary>
        /// Merges the selected list item with the typed text. A selected item with unchanged text
        /// returns that item itself.
        /// </summary>
        public Location SelectedLocation
        {
            get
            {
                // The combo box can keep an old SelectedItem after only its text was set, so the
                // text decides the result.
                Location item = (Location)comboBoxLocation.SelectedItem;
                if (item != null)
                {
                    string text = comboBoxLocation.Text;
                    if (text == null || text == String.Empty)
                    {
                        // An empty text means no location even if an item is still selected.
                        item = null;  // This happens because the combo box seems to remember the last position if the system only selects text
                    }
                    else if (item.LocationName != text)
                    {
                        // Text that was edited away from the selected item's name yields a new
                        // unsaved Location carrying only that name.
                        item = new Location(text, null);
                    }
                }
                
                // Null is returned when no item is selected, even if the box shows typed text.
                return item;
            }
            set
            {
                // Null is ignored, so the current selection can't be cleared through this setter.
                if (value != null)
                {
                   // Selecting a different list item can raise SelectedIndexChanged and so
                   // locationChanged.
                   comboBoxLocation.SelectedItem = value;   
                }
                
            }
        }

        /// <summary>
        /// The value comes straight from the text box, so the caller gets a typed value that no
        /// validation handler has checked.
        /// </summary>
        public Int32 SerialNumber
        {
            // Throws a FormatException when the text is not a whole number, for example when it is
            // empty.
            get{ return Convert.ToInt32(textBoxSerialNumber.Text);}
            set
            {
                // For example, 42 is shown as "42". Negative numbers are accepted as well.
                textBoxSerialNumber.Text = value.ToString();
            }
        }

        public Int32 Series
        {
            // Throws if nothing is selected, because null can't be unboxed to Int32.
            get{ return (Int32)comboBoxSeries.SelectedValue;}
            // Changing the value can raise comboBoxSeries_SelectedValueChanged, which resets
            // visibility, rebuilds the connection list and raises seriesChanged.
            set{ comboBoxSeries.SelectedValue = value;}
        }

        public Int32 SampleRate
        {
            get
            {
                // 300 is returned while nothing is selected, matching the default the list is
                // given at load.
                Int32 sample = 300;
                if (comboBoxSample.SelectedValue != null)
                {
                    sample = (Int32)comboBoxSample.SelectedValue;    
                }
                return sample;
            }
            // Changing the value runs comboBoxSample_SelectedValueChanged once that handler is
            // attached, which updates lastSampleRate and raises sampleRateChanged.
            set { comboBoxSample.SelectedValue = value;}
        }
        /// <summary>
        /// Uses the same 300 fallback as SampleRate. No change handler is attached to comboBoxFast,
        /// so setting it raises no event.
        /// </summary>
        public Int32 FastRate
        {
            get
            {
                Int32 fast = 300; 
                if (comboBoxFast.SelectedValue != null)
                {
                    fast = (Int32)comboBoxFast.SelectedValue;    
                }
                return fast;
            }
            set { comboBoxFast.SelectedValue = value; }
        }

        public Int32 ScanRate
        {
            get
            {
                // Index 0 means scanning at the sample rate and index 1 at the fast rate. Any
                // other index also gives the sample rate.
                Int32 scan = SampleRate;
                if (comboBoxScan.SelectedValue != null)
                {
                    if (comboBoxScan.SelectedIndex == 1)
                    {
                        scan = FastRate;
                    }
                }
                return scan;
            }
            set
            {
                // Only "faster than sample" is kept. Example: with sample 300, setting 60 picks
                // index 1, whatever the fast rate is.
                if (value < SampleRate)
                {
                    comboBoxScan.SelectedIndex = 1;
                }
                else
                {
                    comboBoxScan.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Delegates to the units item. Values outside its Minimum and Maximum are handled by that
        /// control.
        /// </summary>
        public Single ManholeDepth
        {
            get { return unitsItemManholeDepth.Value; }
            set { unitsItemManholeDepth.Value = value; }
        }

        /// <summary>
        /// Write-only. The same object is kept in the field and given to the manhole depth item,
        /// which then uses it for conversion.
        /// </summary>
        public UnitsInformation UnitsInformation
        {
            set
            {
                unitsInformation = value;
                unitsItemManholeDepth.UnitsInformation = unitsInformation;
            }
        }

        /// <summary>
        /// Returns Directly while nothing is selected, for example right after LoadConnectionTypes
        /// clears the list.
        /// </summary>
        public ConnectionType Connect
        {
            get
            {
                ConnectionType connect = ConnectionType.Directly;
                if (comboBoxConnect.SelectedValue != null)
                {
                    // The selected value is boxed as Int32 by the combo box pairs, so it is
                    // unboxed before the enum cast.
                    connect = (ConnectionType)(Int32)comboBoxConnect.SelectedValue;
                }
                return connect;
            }
            set
            {
                comboBoxConnect.SelectedValue = (Int32)value;
                // Called directly because setting SelectedValue may not raise the event, and the
                // link path fields must follow the new type.
                comboBoxConnect_SelectedValueChanged(null, null);
            }
        }

        /// <summary>
        /// Holds the IP address or phone number, depending on the connection type chosen in
        /// comboBoxConnect_SelectedValueChanged.
        /// </summary>
        public String LinkPath
        {
            get { return textBoxLinkPath.Text; }
            set { textBoxLinkPath.Text = value; }
        }

        /// <summary>
        /// Kept only in the field, with no control showing it. LoadMonitorInfo fills it from the
        /// auto-collect start, or today's date for a new location.
        /// </summary>
        public DateTime CollectStart
        {
            get { return collectStart; }
            set { collectStart = value; }
        }

        public DateTime ManualStart
        {
            get { return manualStart; }
            set { manualStart = value; }
        }

        public DateTime ManualEnd
        {
            get { return manualEnd; }
            set { manualEnd = value; }
        }

        /// <summary>
        /// The decimal is truncated to Int32. Setting a value outside the up-down box's Minimum and
        /// Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        internal Int32 TimeZoneOffset
        {
            get{ return (Int32)nudTimeZone.Value; }
            set { nudTimeZone.Value = value;}
        }

        internal List<Location> Locations // List of known locations.  Can be bound to a datagrid view
        {
            // Returns null while no locations are loaded, because LoadLocations then leaves
            // DataSource null.
            get { return (List<Location>)comboBoxLocation.DataSource; }
            // Replacing the list rebinds the location box through LoadLocations, which may change
            // the selection.
            set { LoadLocations(value); }
        }

        /// <summary>
        /// After LoadMonitorInfo this holds the monitor's fast rate, the same value as fastRate.
        /// </summary>
        public Int32 SamplerRate
        {
            get { return samplerRate; }
            set { samplerRate = value; }
        }

        /// <summary>
        /// Holds the monitor's scan rate. LoadMonitorInfo compares it with the sample rate to pick
        /// the scan index.
        /// </summary>
        public Int32 VariableRate
        {
            get { return variableRate; }
            set { variableRate = value; }
        }
        /// <summary>
        /// Write-only. Besides locking fields, the stored flag later blocks switching to FTP in
        /// LoadMonitorInfo.
        /// </summary>
        public bool Online
        {
            set
            {
                online = value;
                // While online, the identity and connection fields are locked. Rates and Modbus
                // stay editable.
                comboBoxConnect.Enabled = !value;
                comboBoxLocation.Enabled = !value;
                textBoxLinkPath.Enabled = !value;
                textBoxSerialNumber.Enabled = !value;            
                comboBoxSeries.Enabled = !value; 
            }
        }

        /// <summary>
        /// Lets a host check whether anything listens before or after calling
        /// UnsubscribeLocationChanged.
        /// </summary>
        public bool IsLocationChangedSubscribed
        {
            get { return locationChanged != null; }
        }

        /// <summary>
        /// Read-only. It changes only through LoadMonitorInfo and the sample combo handler.
        /// </summary>
        public int LastSampleRate
        {
            get { return lastSampleRate; }
        }
        #endregion

        /// <summary>
        /// Creates and lays out the controls and wires the location, Modbus and Load handlers. The
        /// series, sample and connection handlers are attached later in code, after their lists are
        /// filled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxConfiguration = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxScan = new System.Windows.Forms.ComboBox();
            this.unitsItemManholeDepth = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelManholeDepth = new System.Windows.Forms.Label();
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
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxConfiguration
            // 
            this.groupBoxConfiguration.Controls.Add(this.label1);
            this.groupBoxConfiguration.Controls.Add(this.comboBoxScan);
            this.groupBoxConfiguration.Controls.Add(this.unitsItemManholeDepth);
            this.groupBoxConfiguration.Controls.Add(this.labelManholeDepth);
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
            this.groupBoxConfiguration.Size = new System.Drawing.Size(482, 183);
            this.groupBoxConfiguration.TabIndex = 0;
            this.groupBoxConfiguration.TabStop = false;
            this.groupBoxConfiguration.Text = "Monitor";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(333, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Scan Rate";
            // 
            // comboBoxScan
            // 
            this.comboBoxScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScan.FormattingEnabled = true;
            this.comboBoxScan.Location = new System.Drawing.Point(394, 116);
            this.comboBoxScan.Name = "comboBoxScan";
            this.comboBoxScan.Size = new System.Drawing.Size(73, 21);
            this.comboBoxScan.TabIndex = 32;
            // 
            // unitsItemManholeDepth
            // 
            this.unitsItemManholeDepth.ConvertUnits = true;
            this.unitsItemManholeDepth.ConvertZero = true;
            this.unitsItemManholeDepth.DecimalDigits = 2;
            this.unitsItemManholeDepth.Location = new System.Drawing.Point(90, 144);
            this.unitsItemManholeDepth.LockDecimalDigits = false;
            this.unitsItemManholeDepth.Maximum = 100000F;
            this.unitsItemManholeDepth.Minimum = 0F;
            this.unitsItemManholeDepth.Name = "unitsItemManholeDepth";
            this.unitsItemManholeDepth.ReadOnly = false;
            this.unitsItemManholeDepth.Size = new System.Drawing.Size(98, 32);
            this.unitsItemManholeDepth.TabIndex = 30;
            unitsInformation1.Factors = new float[] {
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1000000F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            9800F,
            1F,
            1F,
            0F,
            0F,
            0F,
            1F,
            1F,
            1000000F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F,
            1F};
            unitsInformation1.Titles = new string[] {
            "in",
            "ft",
            "in/h",
            "sqft",
            "NA",
            "NA",
            "gal",
            "MG",
            "NA",
            "fps",
            "NA",
            "NA",
            "MGD",
            "gpm",
            "mg",
            "sec",
            "NA",
            "NA",
            "F",
            "cnt",
            "NA",
            "NA",
            "NA",
            "NA",
            "TG",
            "in/m",
            "mm/V",
            "V",
            "",
            "gpd",
            "in",
            "PSI",
            "in",
            "",
            "#",
            "",
            "MGD",
            "in",
            "%",
            "dB",
            "µV",
            "#"};
            this.unitsItemManholeDepth.UnitsInformation = unitsInformation1;
            this.unitsItemManholeDepth.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.English;
            this.unitsItemManholeDepth.Value = 0F;
            // 
            // labelManholeDepth
            // 
            this.labelManholeDepth.AutoSize = true;
            this.labelManholeDepth.Location = new System.Drawing.Point(4, 155);
            this.labelManholeDepth.Name = "labelManholeDepth";
            this.labelManholeDepth.Size = new System.Drawing.Size(80, 13);
            this.labelManholeDepth.TabIndex = 31;
            this.labelManholeDepth.Text = "Manhole Depth";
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
            this.comboBoxFast.Location = new System.Drawing.Point(246, 117);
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
            this.nudTimeZone.Visible = false;
            // 
            // labelTimeZone
            // 
            this.labelTimeZone.Location = new System.Drawing.Point(261, 88);
            this.labelTimeZone.Name = "labelTimeZone";
            this.labelTimeZone.Size = new System.Drawing.Size(76, 31);
            this.labelTimeZone.TabIndex = 14;
            this.labelTimeZone.Text = "Time Zone Offset";
            this.labelTimeZone.Visible = false;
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
            this.comboBoxLocation.Location = new System.Drawing.Point(99, 24);
            this.comboBoxLocation.MaxLength = 19;
            this.comboBoxLocation.Name = "comboBoxLocation";
            this.comboBoxLocation.Size = new System.Drawing.Size(149, 21);
            this.comboBoxLocation.TabIndex = 0;
            this.comboBoxLocation.SelectedIndexChanged += new System.EventHandler(this.comboBoxLocation_SelectedIndexChanged);
            this.comboBoxLocation.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxLocation_Validating);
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
            this.comboBoxSeries.Location = new System.Drawing.Point(101, 56);
            this.comboBoxSeries.Name = "comboBoxSeries";
            this.comboBoxSeries.Size = new System.Drawing.Size(147, 21);
            this.comboBoxSeries.TabIndex = 1;
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.Location = new System.Drawing.Point(101, 88);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.Size = new System.Drawing.Size(72, 20);
            this.textBoxSerialNumber.TabIndex = 2;
            this.textBoxSerialNumber.Text = "1";
            // 
            // comboBoxSample
            // 
            this.comboBoxSample.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSample.Location = new System.Drawing.Point(99, 117);
            this.comboBoxSample.Name = "comboBoxSample";
            this.comboBoxSample.Size = new System.Drawing.Size(72, 21);
            this.comboBoxSample.TabIndex = 3;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // MonitorConfiguration
            // 
            this.Controls.Add(this.groupBoxConfiguration);
            this.Name = "MonitorConfiguration";
            this.Size = new System.Drawing.Size(501, 198);
            this.Load += new System.EventHandler(this.MonitorConfiguration_Load);
            this.groupBoxConfiguration.ResumeLayout(false);
            this.groupBoxConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Tooltips are set on Load rather than in the constructor. The resource manager already
        /// exists by then.
        /// </summary>
        private void MonitorConfiguration_Load(object sender, EventArgs e)
        {
            LoadToolTips();
        }

        private void LoadResourceManager()
        {
            // Both the tooltips and the combo box contents are read from this resource set, so it
            // must be created before LoadComboBoxes runs.
            resourceManager = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", this.GetType().Assembly);
        }

        /// <summary>
        /// Each of the nine tooltips uses its own resource key. The manhole depth item and the
        /// Modbus button get none.
        /// </summary>
        private void LoadToolTips()
        {
            toolTip.SetToolTip(comboBoxLocation, resourceManager.GetString("strMonConfigLocationName"));
            toolTip.SetToolTip(comboBoxSeries, resourceManager.GetString("strMonConfigSeries"));
            toolTip.SetToolTip(textBoxSerialNumber, resourceManager.GetString("strMonConfigSerialNumber"));
            toolTip.SetToolTip(comboBoxSample, resourceManager.GetString("strMonConfigSampleRate"));
            toolTip.SetToolTip(comboBoxFast, resourceManager.GetString("strMonConfigFastRate"));
            toolTip.SetToolTip(comboBoxConnect, resourceManager.GetString("strMonConfigCommunication"));
            toolTip.SetToolTip(textBoxLinkPath, resourceManager.GetString("strMonConfigConnectString"));
            toolTip.SetToolTip(nudTimeZone, resourceManager.GetString("strMonConfigTimeZone"));
            toolTip.SetToolTip(comboBoxScan, resourceManager.GetString("strMonConfigScanRate"));
        }

        /// <summary>
        /// The lists are filled before any handler is attached, so loading them raises no events
        /// from this control.
        /// </summary>
        private void LoadComboBoxes()
        {
            String text = resourceManager.GetString("strMonitorSeries");
            ComboBoxHelper.LoadComboBoxPairs(comboBoxSeries, text);
            // This handler is attached after the series list is loaded, so filling the list does
            // not rebuild the connection list.
            comboBoxSeries.SelectedValueChanged += new EventHandler(comboBoxSeries_SelectedValueChanged);
            text = resourceManager.GetString("strSampleRateValues");
            ComboBoxHelper.LoadComboBoxPairs(comboBoxSample, text);
            // Starts at 300 to match the SampleRate fallback. The handler is attached afterwards,
            // so this does not raise sampleRateChanged.
            comboBoxSample.SelectedValue = 300;
            comboBoxSample.SelectedValueChanged +=new EventHandler(comboBoxSample_SelectedValueChanged);

            text = resourceManager.GetString("strFastRateValues");
            ComboBoxHelper.LoadComboBoxPairs(comboBoxFast, text);
            // The fast list gets the same 300 start as the sample list.
            comboBoxFast.SelectedValue = 300;
            text = resourceManager.GetString("strScanRateValues");
            // The scan list is loaded as plain items, and the code only ever uses it by index.
            ComboBoxHelper.LoadComboBox(comboBoxScan, text);
        }
        #region "Monitor Series Handling"
        /// <summary>
        /// The selected value is unboxed as Int32 and then cast to MonitorType. A null selection
        /// does nothing.
        /// </summary>
        private void comboBoxSeries_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxSeries.SelectedValue != null)
            {
                MonitorType monitorType = (MonitorType)(Int32)comboBoxSeries.SelectedValue;
                switch (monitorType)
                {
                    // Each of the three named series shows the Modbus button and hides the time
                    // zone controls. Only the third case also hides the fast rate and manhole
                    // depth.
                    case MonitorType.TritonPlus:
                        labelTimeZone.Visible = false;
                        nudTimeZone.Visible = false;
                        buttonModbus.Visible = true;
                        labelFastRate.Visible = true;
                        comboBoxFast.Visible = true;
                        labelManholeDepth.Visible = true;
                        unitsItemManholeDepth.Visible = true;
                        break;
                        case MonitorType.Echo:
                        labelTimeZone.Visible = false;
                        nudTimeZone.Visible = false;
                        buttonModbus.Visible = true;
                        labelFastRate.Visible = true;
                        comboBoxFast.Visible = true;
                        labelManholeDepth.Visible = true;
                        unitsItemManholeDepth.Visible = true;

                        break;
                        case MonitorType.RainAlertIII:
                        labelTimeZone.Visible = false;
                        nudTimeZone.Visible = false;
                        buttonModbus.Visible = true;
                        labelFastRate.Visible = false;
                        comboBoxFast.Visible = false;
                        labelManholeDepth.Visible = false;
                        unitsItemManholeDepth.Visible = false;

                        break;
                    // Series not matched above show the time zone box but not its label, and hide
                    // Modbus.
                    default:
                        labelTimeZone.Visible = false;
                        nudTimeZone.Visible = true;
                        buttonModbus.Visible = false;
                        labelFastRate.Visible = true;
                        comboBoxFast.Visible = true;
                        labelManholeDepth.Visible = true;
                        unitsItemManholeDepth.Visible = true;
                        break;
                }
                // The connection list depends on the series, so it is rebuilt on every series
                // change.
                LoadConnectionTypes(monitorType);
                
                // Raised after visibility and the connection list are updated, so listeners see
                // the new state.
                if (seriesChanged != null)
                {
                    seriesChanged(monitorType);
                }
            }
        }

        private void LoadConnectionTypes(MonitorType type)
        {
            // Careful... Changing the combo box can trigger an event
            comboBoxConnect.SelectedValueChanged -= comboBoxConnect_SelectedValueChanged;
            // DataSource must be cleared before Items.Clear, because Items can't be modified while
            // bound.
            comboBoxConnect.DataSource = null;
            comboBoxConnect.Items.Clear();
            // The general communication list is the fallback for any series not named in the
            // switch. Two of the cases share one resource key.
            String text = resourceManager.GetString("strCommunicationType");
            switch (type)
            {
                case MonitorType.TritonPlus:
                    text = resourceManager.GetString("strCommunicationRA3");
                    break;
                case MonitorType.RainAlertIII:
                    text = resourceManager.GetString("strCommunicationRA3");
                    break;
                case MonitorType.Echo:
                    text = resourceManager.GetString("strCommunicationEcho");
                    break;
            }
            // The list is refilled while the handler is detached, so the link path fields are not
            // updated here. LoadMonitorInfo calls the handler by hand afterwards.
            ComboBoxHelper.LoadComboBoxPairs(comboBoxConnect, text);
            comboBoxConnect.SelectedValueChanged += comboBoxConnect_SelectedValueChanged;
        }

        #endregion

        #region "LocationChanged Handling"
        /// <summary>
        /// Only a non-null selection is reported. Clearing the selection, as the LocationName
        /// setter does, notifies no one.
        /// </summary>
        private void comboBoxLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxLocation.SelectedItem != null)
            {
                //  Notify the Form that something has changed
                if (locationChanged != null)
                {
                    locationChanged((Location)comboBoxLocation.SelectedItem);
                }
            }

        }

        private void LoadLocations(List<Location> locs)
        {
            try
            {
                
                // The binding is dropped before Items.Clear, because a bound combo box's Items
                // can't be changed.
                comboBoxLocation.DataSource = null;
                comboBoxLocation.Items.Clear();
                // With no locations, the box shows the localized new-location text instead of a
                // list.
                if (locs == null || locs.Count == 0)
                {
                    comboBoxLocation.Text = resourceManager.GetString("strNewLoc");
                }
                else
                {
                    // DisplayMember is set before DataSource so items show their names from the
                    // start.
                    comboBoxLocation.DisplayMember = "LocationName";
                    // Binding the list may select an item and so raise locationChanged through
                    // comboBoxLocation_SelectedIndexChanged.
                    comboBoxLocation.DataSource = locs;
                }

                
            }
            catch
            {
                // Exceptions from clearing or binding go to the caller unchanged.
                throw;
            }
            finally
            {
            }
        }
        #endregion

        /// <summary>
        /// Collects values into locals and fields with defaults first. It then applies them in
        /// order: name, series, rate lists and values, scan index, connection, time zone, serial
        /// number and collect start. Besides the controls, it also changes the connectivity fields
        /// and can write TimeZoneOffset back into mon.
        /// </summary>
        public void LoadMonitorInfo(Monitor mon, LocationMode mode)
        {
            // These default values will get hit if anything in the configuration data is null.
            String locName = resourceManager.GetString("strNewLoc");
            MonitorType monType = MonitorType.TritonPlus;
            ConnectionType monConnect = ConnectionType.Directly;
            String linkPath = String.Empty;
            Int32 timeZone = 0;
            Int32 serialNumber = 1;
            DateTime autoStart = DateTime.Now.Date;
            // These fields are reset even when mon is null, so values from an earlier monitor do
            // not carry over.
            baudRate = 115200;
            modbusID = 0;
            modbusResponseDelay = 10;
            Int32 sampleRate = 300;
            fastRate = 300;
            samplerRate = 300;
            variableRate = 300;


            if (mon != null)
            {
                // New keeps the localized new-location text, Default keeps whatever the box shows,
                // and Existing takes the monitor's name.
                switch(mode)
                {
                    case LocationMode.New:
                        break;
                    case LocationMode.Default:
                        locName = comboBoxLocation.Text;
                        break;
                    case LocationMode.Existing:
                        locName = mon.Name;
                        break;
                }
                timeZone = mon.TimeZoneOffset;
                // Any stored time zone offset is forced back to zero, and that zero is written
                // into the monitor passed in.
                if (timeZone != 0)
                {
                    timeZone = 0;
                    mon.TimeZoneOffset = Convert.ToInt16(timeZone);
                }
                serialNumber = mon.SerialNumber;
                // Unlike the other values, depth goes to its control at once instead of into a
                // local.
                ManholeDepth = mon.ManholeDepth;
                // The address is copied even for direct and FTP connections, so a direct
                // connection with an address shows it read-only.
                if (!String.IsNullOrEmpty(mon.Communication.Address))
                {
                    linkPath = mon.Communication.Address;
                }

                // IP and modem copy the address again even when it is empty. Directly and FTP keep
                // what the check above set. Any other type leaves monConnect at Directly.
                switch (mon.Communication.ConnectionType)
                {
                    case ConnectionType.Directly:
                        monConnect = ConnectionType.Directly;
                        break;
                    case ConnectionType.IP:
                        monConnect = ConnectionType.IP;
                        linkPath = mon.Communication.Address;
                        break;
                    case ConnectionType.Modem:
                        monConnect = ConnectionType.Modem;
                        linkPath = mon.Communication.Address;
                        break;
                    case ConnectionType.Ftp:
                        monConnect = ConnectionType.Ftp;
                        break;
                }
                baudRate = mon.Communication.BaudRate;
                // A stored baud rate of zero means unset and falls back to 115200.
                if (baudRate == 0)
                {
                    baudRate = 115200;
                }
                modbusID = (Int16)mon.Communication.ModbusID;
                sampleRate = mon.SampleRateNormal;

                // In New mode the auto-collect start stays at today's date, while the manual times
                // below are copied in every mode.
                if (mode != LocationMode.New)
                {
                    autoStart = mon.Collect.AutoCollectStartTime;
                }

                manualStart = mon.Collect.ManualCollectStartTime;
                manualEnd = mon.Collect.ManualCollectEndTime;

                fastRate = mon.SampleRateFast;
                // samplerRate is filled from the fast rate, not from a separate sampler value.
                samplerRate = mon.SampleRateFast;
                variableRate = mon.ScanRateNormal;
                modbusResponseDelay = mon.Communication.ModbusResponseDelay;

                // Visibility here is set before the series is selected below. The comboBoxSeries
                // handler then resets it by monitor type, so the handler has the last word.
                int model = mon.Model;
                buttonModbus.Visible = false;
                labelFastRate.Visible = true;
                comboBoxFast.Visible = true;
                // Series numbers other than 8000 and 9000 keep the default monitor type chosen at
                // the top.
                switch (mon.Series)
                {
                    case 8000:
                        // Series 8000 with any model other than 3 keeps the TritonPlus default
                        // anyway.
                        if (model == 3)
                        {
                            monType = MonitorType.TritonPlus;
                        }
                        buttonModbus.Visible = true;
                        labelManholeDepth.Visible = true;
                        unitsItemManholeDepth.Visible = true;
                        break;
                    // Model 1 maps to a type that shows the fast rate and depth. Any other model
                    // maps to a type that hides them.
                    case 9000:
                        switch (model)
                        {
                            default:
                                monType = MonitorType.RainAlertIII;
                                labelFastRate.Visible = false;
                                comboBoxFast.Visible = false;
                                buttonModbus.Visible = true;
                                labelManholeDepth.Visible = false;
                                unitsItemManholeDepth.Visible = false;
                                break;
                            case 1:
                                monType = MonitorType.Echo;
                                labelFastRate.Visible = true;
                                comboBoxFast.Visible = true;
                                buttonModbus.Visible = true;
                                labelManholeDepth.Visible = true;
                                unitsItemManholeDepth.Visible = true;
                                // An Echo read as a direct connection is shown as Modbus instead.
                                // An explicit IP, modem or FTP choice is kept.
                                if (monConnect == ConnectionType.Directly)
                                {
                                    monConnect = ConnectionType.Modbus;
                                }
                                break;
                        }
                        break;
                }
                
            }
            else
            {
                
                // With no monitor, Existing mode keeps the new-location text. Only New mode zeroes
                // the depth, and all other values stay at their defaults.
                if (mode == LocationMode.Default)
                {
                    locName = comboBoxLocation.Text;
                }
                else if (mode == LocationMode.New)
                {
                    ManholeDepth = 0.0f;
                }
            }


            // Unlike the LocationName setter, this does not clear the selection first.
            comboBoxLocation.Text = locName;
            // The same event is also raised from comboBoxLocation_Validated.
            if (locationNameChanged != null)
            {
                locationNameChanged(locName);
            }
            // Setting this can raise comboBoxSeries_SelectedValueChanged, which rebuilds the
            // connection list and raises seriesChanged.
            comboBoxSeries.SelectedValue = (Int32)monType;
            String text = resourceManager.GetString("strSampleRateValues");
            String text2 = resourceManager.GetString("strFastRateValues");
            String text3 = resourceManager.GetString("strScanRateValues");
            
            // The sample, fast and scan lists are reloaded before their values are set, so the
            // stored rates are matched against fresh lists.
            ComboBoxHelper.LoadComboBoxPairs(comboBoxSample, text);
            ComboBoxHelper.LoadComboBoxPairs(comboBoxFast, text2);
            ComboBoxHelper.LoadComboBox(comboBoxScan, text3);
            // Removing before adding keeps exactly one subscription however often this method
            // runs. It was first attached in LoadComboBoxes.
            comboBoxSample.SelectedValueChanged -= comboBoxSample_SelectedValueChanged;
            comboBoxSample.SelectedValueChanged += comboBoxSample_SelectedValueChanged;
            // Fast is set before sample, because setting the sample value can raise
            // sampleRateChanged, and listeners then already see the new fast rate.
            comboBoxFast.SelectedValue = fastRate;
            comboBoxSample.SelectedValue = sampleRate;
            // A scan rate is not stored as such. Index 0 follows the sample rate and index 1
            // follows the fast rate. Example: variableRate 60 with sampleRate 300 selects index 1.
            if (variableRate >= sampleRate)
            {
                // Example: sampleRate 300 with variableRate 300 or 600 selects index 0.
                comboBoxScan.SelectedIndex = 0;
            }
            else
            {
                comboBoxScan.SelectedIndex = 1;
            }

            
            // Special Handling - don't change the connection type if the monitor got assigned FTP connection.  
            // Because it breaks the workflow
            if (!online || monConnect != ConnectionType.Ftp || Connect == ConnectionType.Ftp)
            {
                // Example: online with the current Connect at IP and a monitor read as FTP. All
                // three tests fail, so the else branch shows the message, and the list, selection
                // and link path stay as they were.
                LoadConnectionTypes(monType);
                comboBoxConnect.SelectedValue = (Int32)monConnect;
                // The link path is filled before the handler call below, so the handler sees the
                // new text when it decides visibility.
                textBoxLinkPath.Text = linkPath;
                // The handler is detached while LoadConnectionTypes fills the list, so it is
                // called by hand here. That keeps the link path label, visibility and
                // connectionTypeChanged in step with the value just set.
                comboBoxConnect_SelectedValueChanged(null, null);
                
            }
            else
            {
                // The message is a fixed English string, not read from the resources.
                MessageBox.Show("Qstart will not change the connection type to FTP because you are currently online");
            }

            // timeZone is always zero at this point, so the offset box is reset to zero on every
            // load.
            nudTimeZone.Value = timeZone;
            // A null monitor leaves the default serial number 1.
            textBoxSerialNumber.Text = String.Format("{0}", serialNumber);
            collectStart = autoStart;
            // A zero sample rate never replaces the last non-zero rate.
            if (sampleRate != 0)
            {
                // Example: a monitor with SampleRateNormal 0 shows 0 but leaves lastSampleRate at
                // its previous value.
                lastSampleRate = sampleRate;
            }
            
        }
        #region "Connection Type Handling"
        /// <summary>
        /// Runs both from the combo box and by hand with null arguments. It reads only the combo
        /// box state, so the arguments are never used.
        /// </summary>
        private void comboBoxConnect_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxConnect.SelectedValue != null)
            {
                // The selected value is unboxed straight to the enum here, unlike the Connect
                // property, which unboxes through Int32.
                ConnectionType connectType = (ConnectionType)comboBoxConnect.SelectedValue;

                // labelLinkPath.Text is set only for IP and modem, so the direct and FTP branches
                // keep whatever caption was set last.
                switch (connectType)
                {
                    case ConnectionType.Directly:
                    // Direct and unknown types show the link path read-only, and only when it has
                    // text.
                    default:
                        if (String.IsNullOrEmpty(textBoxLinkPath.Text))
                        {
                            labelLinkPath.Visible = false;
                            textBoxLinkPath.Visible = false;
                        }
                        else
                        {
                            labelLinkPath.Visible = true;
                            textBoxLinkPath.Visible = true;
                            // Enabled is turned off here and turned back on only for IP or modem.
                            textBoxLinkPath.Enabled = false;
                        }
                        break;
                    case ConnectionType.IP:
                        labelLinkPath.Visible = true;
                        labelLinkPath.Text = resourceManager.GetString("strIpAddress");
                        textBoxLinkPath.Visible = true;
                        textBoxLinkPath.Enabled = true;
                        break;
                    case ConnectionType.Modem:
                        labelLinkPath.Visible = true;
                        labelLinkPath.Text = resourceManager.GetString("strPhoneNumber");
                        textBoxLinkPath.Visible = true;
                        textBoxLinkPath.Enabled = true;
                        break;
                    // FTP hides the link path whatever it holds, and leaves Enabled as it was.
                    case ConnectionType.Ftp:
                        labelLinkPath.Visible = false;
                        textBoxLinkPath.Visible = false;
                        break;
                }
                // Raised for every non-null selection, including the by-hand calls from
                // LoadMonitorInfo and the Connect setter.
                if (connectionTypeChanged != null)
                {
                    connectionTypeChanged(connectType);
                }

            }
        }
        #endregion

        public Location GetLocation(String locName)
        {

            Location loc = null;
            try
            {
                // Reads the bound list, so the lookup sees only the locations last passed to
                // LoadLocations.
                var locs = Locations;
                if (locs != null)
                {
                    // Names are compared exactly and case-sensitively. The first match wins, and
                    // null comes back when there is no match or no list.
                    loc = (from l in locs where l.LocationName == locName select l).FirstOrDefault();    
                }
                
            }
            catch
            {
                throw;
            }
            
            return loc;
        }

        /// <summary>
        /// Runs after comboBoxLocation_Validating accepts the name. A rejected name never reaches
        /// this handler.
        /// </summary>
        private void comboBoxLocation_Validated(object sender, EventArgs e)
        {
            if (locationNameChanged != null)
            {
                Debug.WriteLine(String.Format("Validated {0}", comboBoxLocation.Text));
                // Raised on every successful validation, even if the name did not change.
                locationNameChanged(comboBoxLocation.Text);
            }
        }

        /// <summary>
        /// Reads the value through SampleRate, so a missing selection is reported as 300.
        /// </summary>
        private void comboBoxSample_SelectedValueChanged(object sender, EventArgs e)
        {
            Int32 newSampleRate = SampleRate;
            // A rate of zero is not kept as the last sample rate, but listeners are still told
            // about it.
            if (newSampleRate != 0)
            {
                this.lastSampleRate = newSampleRate;
            }
            if (sampleRateChanged != null)
            {
                sampleRateChanged(newSampleRate);
            }
        }

        /// <summary>
        /// Clears every subscriber at once. The event is raised only while some listener is still
        /// attached.
        /// </summary>
        public void UnsubscribeLocationChanged()
        {
            // Removes every subscriber, not just one.
            this.locationChanged = null;
        }

        /// <summary>
        /// Edits the Modbus ID and response delay in a modal dialog that starts from the current
        /// field values.
        /// </summary>
        private void buttonModbus_Click(object sender, EventArgs e)
        {
            try
            {
                FormModbus editModbus = new FormModbus(true);
                editModbus.ModbusID = modbusID;
                editModbus.ModbusDelayResponse = modbusResponseDelay;
                editModbus.StartPosition = FormStartPosition.CenterParent;
                if (editModbus.ShowDialog() == DialogResult.OK)
                {
                    // The values are copied back only on OK, so Cancel keeps the old Modbus
                    // settings.
                    modbusID = (Int16)editModbus.ModbusID;
                    modbusResponseDelay = (Int16)editModbus.ModbusDelayResponse;
                }
            }
            catch (Exception ex)
            {
                // The resource text is used as a format string, with the exception message filling
                // its first slot.
                String msg = String.Format(resourceManager.GetString("strErrorEditingModbus"), ex.Message);
                MessageBox.Show(msg);
            }

        }

        /// <summary>
        /// Example: "North Yard" or "a/b" is rejected and focus stays in the box, while "NorthYard"
        /// passes. MaxLength 19 already limits how much can be typed.
        /// </summary>
        private void comboBoxLocation_Validating(object sender, CancelEventArgs e)
        {
            String errMsg = String.Empty;
            // Empty names and names with a space, a forward slash or a backslash are rejected.
            // Focus stays in the box until the name is fixed.
            if (comboBoxLocation.Text == String.Empty || comboBoxLocation.Text.Contains(" ") || comboBoxLocation.Text.Contains("/") || comboBoxLocation.Text.Contains("\\"))
            {
                // This fixed English message is used for every rejected name, including an empty
                // one.
                errMsg = "Location name cannot include spaces, / or \\ characters";
                e.Cancel = true;
            }
            // An empty message clears any earlier error mark.
            errorProvider1.SetError(comboBoxLocation, errMsg);
        }

    }
}
