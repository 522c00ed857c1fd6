/*
 * Presents one monitoring point's installation settings as a Windows Forms user control: a type
 * combo box covering pipe, weir, flume and rain codes, dimension fields, gain, silt and a list of
 * attached devices. LoadMonitoringPointInfo resets its fields, reads a MonitoringPoint and a Lif,
 * picks a specific-type code and dimensions for the installation kind, writes them into the
 * controls and ends with EnableControls. The combo box's selected value is the shared state:
 * GetInstallationType derives the kind from it, and that kind drives layout, descriptions,
 * tooltips and the Display button. Device actions are not carried out here but raised as events
 * carrying the point number or a Device. Setting MonitoringPoint clears and rebuilds the combo
 * list, so InstallationSpecificType is best set after it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Controls;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public class MonitoringPointConfiguration : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each handler below checks for a subscriber before raising these, so with none attached
		/// the matching button does nothing.
		/// </summary>
		public event DisplayAvailableDevices displayAvailableDevices;
		public event ViewDevice viewDevice;
		public event ConfirmDevice confirmDevice;
		public event ReadAllDevices readAllDevices;
		/// <summary>
		/// Called during LoadMonitoringPointInfo to turn each Device of this point into a list
		/// entry; a null result drops that device, and with no subscriber the device list comes out
		/// empty.
		/// </summary>
		public event UpdateSeriesDevice updateSeriesDevice;
		public event PipeTypeChanged pipeTypeChanged;
		/// <summary>
		/// Raised only by the Display button, and only when the installation kind is Stream.
		/// </summary>
		public event DisplayLookupTable displayLookupTable;

		/// <summary>
		/// Expected to be 1 or 2. Point 1 has no None entry in the type list and defaults to code
		/// 200, a circular pipe; point 2 starts its list with None (code 0) and defaults to it.
		/// </summary>
		private short monitoringPoint = 1;
		private string locationName;
		/// <summary>
		/// Filled only for Stream installations from the Lif lookup table; reset to null at the
		/// start of every load.
		/// </summary>
		private ArrayList lookupTable;

		/// <summary>
		/// The fields from here to longitude are copied from the MonitoringPoint on load and
		/// exposed through properties; no control on this form shows or edits them.
		/// </summary>
		private string closestRainGauge = string.Empty;
		private int numOfGeneralDesc = 5;
		private string generalDesc1 = string.Empty;
		private string generalDesc2 = string.Empty;
		private string generalDesc3 = string.Empty;
		private string generalDesc4 = string.Empty;
		private string generalDesc5 = string.Empty;
		private short drainageBasinNumber = 0;
		private float elevation = 0;

		private float latitude = 0;
		private float longitude = 0;
		/// <summary>
		/// Taken from a pipe installation's friction factor table and kept within 2..3; any other
		/// value, and every non-pipe load, gives 3.
		/// </summary>
		private int frictionFactor = 3;

		#region Controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.GroupBox groupBoxMonitoringPoint;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelDevices;
		private System.Windows.Forms.ListBox listBoxDevices;
		private System.Windows.Forms.Button buttonDevices;
		private System.Windows.Forms.Button buttonEdit;
		private TextBoxFloat textBoxFloatGain;
		private System.Windows.Forms.Label labelGain;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.Label labelType;
		private UnitsItem unitsItemWidth;
		private UnitsItem unitsItemHeight;
		private System.Windows.Forms.Label labelWidth;
		private System.Windows.Forms.Label labelHeight;
		private System.Windows.Forms.Button buttonConfirm;
		private System.Windows.Forms.Button buttonDisplay;
		private System.Windows.Forms.Button buttonReadAll;
		private UnitsItem unitsItemSilt;
		private System.Windows.Forms.Label labelSilt;
		private UnitsItem unitsItemBreadth;
		private UnitsItem unitsItemWeirHeight;
		private System.Windows.Forms.Label labelBreadth;
		private System.Windows.Forms.Label labelWeirHeight;
		private UnitsItem unitsItemLength;
		private UnitsItem unitsItemCapacity;
		private System.Windows.Forms.Label labelLength;
		private System.Windows.Forms.Label labelCapacity;
		#endregion

		public MonitoringPointConfiguration()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
				if ( components != null )
					components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Gets, sets the monitoring point on the same user control.
		/// </summary>
		public short MonitoringPoint
		{
			get { return this.monitoringPoint; }
			// The list is rebuilt first because both the None entry and the default kind depend on
			// the point number, and EnableControls reads the kind from the rebuilt list.
			set 
			{
				this.monitoringPoint = value;
				this.LoadComboBox();
				this.EnableControls();
			}
		}

		/// <summary>
		/// Gets the installation type.
		/// </summary>
		public InstallationType InstallationType
		{
			get { return GetInstallationType(); }
		}

		/// <summary>
		/// Gets, sets the description.
		/// </summary>
		public string Description
		{
			get { return this.textBoxDescription.Text; }
			set { this.textBoxDescription.Text = value; }
		}

		/// <summary>
		/// Gets, sets the type of installation.
		/// </summary>
		public InstallationSpecificType InstallationSpecificType
		{
			get 
			{
				// With nothing selected this returns code 0, the same code the None entry carries.
				InstallationSpecificType specificType = (InstallationSpecificType)0; 
				if(this.comboBoxType.SelectedValue != null)
				{
					specificType = (InstallationSpecificType)((int)this.comboBoxType.SelectedValue);
				}
				return specificType; 
			}
			set 
			{ 
				// Point 1's list has no None entry, so a code of 0 is turned into 200; setting 0
				// on point 1 therefore selects the circular pipe.
				int i = (int)value;
				if(this.monitoringPoint == 1)
				{
					if(value == (InstallationSpecificType)0) i = 200;
				}
				// When the value changes, WinForms raises SelectedValueChanged, so
				// comboBoxType_SelectedValueChanged runs here and may reset PipeWidth and the
				// description.
				this.comboBoxType.SelectedValue = i; 
				this.EnableControls();
			}
		}
 
		/// <summary>
		/// Gets the devices.  Sets the devices from an arraylist.
		/// </summary>
		public ArrayList Devices
		{
			get 
			{ 
				// A new list is returned each time, so adding to or removing from the result does
				// not change the displayed entries; it is empty when no devices are bound.
				ArrayList arrayList = new ArrayList();
				if(this.listBoxDevices.DataSource != null)
				{
					// The cast relies on the data source having been set by LoadDevices with an
					// ArrayList.
					arrayList.AddRange((ArrayList)this.listBoxDevices.DataSource);
				}
				return arrayList; 
			}
			set 
			{ 
				// Goes through LoadDevices so the list box is rebound and Confirm is refreshed for
				// the new selection.
				this.LoadDevices(value);
			}
		}

		/// <summary>
		/// Sets the name of the location.
		/// </summary>
		public string LocationName
		{
			// Used only as the title passed to FormPipe by the Display button.
			set { this.locationName = value; }
		}

		/// <summary>
		/// Gets, sets the monitoring point's pipe height.
		/// </summary>
		public float PipeHeight
		{
			// The same field holds a pipe's height and a weir's or flume's maximum range;
			// EnableControls relabels it "Height" or "Range".
			get { return this.unitsItemHeight.Value; }
			set { this.unitsItemHeight.Value = value; }
		}

		/// <summary>
		/// Gets, sets the monitoring point's pipe width.
		/// </summary>
		public float PipeWidth
		{
			// Holds a pipe width, a flume width or a weir's coefficient, depending on the kind;
			// for weirs EnableControls switches it to ConstK units.
			get { return this.unitsItemWidth.Value; }
			set { this.unitsItemWidth.Value = value; }
		}

		public float Capacity
		{
			// Capacity, Length, Breadth and WeirHeight are shown for weirs; flumes show Capacity
			// alone.
			get { return this.unitsItemCapacity.Value; }
			set { this.unitsItemCapacity.Value = value; }
		}
		public float Length
		{
			get { return this.unitsItemLength.Value; }
			set { this.unitsItemLength.Value = value; }
		}
		public float Breadth
		{
			get { return this.unitsItemBreadth.Value; }
			set { this.unitsItemBreadth.Value = value; }
		}
		public float WeirHeight
		{
			get { return this.unitsItemWeirHeight.Value; }
			set { this.unitsItemWeirHeight.Value = value; }
		}

		/// <summary>
		/// Gets, sets the gain of this monitoring point.
		/// </summary>
		public float Gain
		{
			get { return this.textBoxFloatGain.Value; }
			set { this.textBoxFloatGain.Value = value; }
		}

		/// <summary>
		/// Gets, sets the silt of this monitoring point.
		/// </summary>
		public float Silt
		{
			get { return this.unitsItemSilt.Value; }
			set { this.unitsItemSilt.Value = value; }
		}
	
		public int FrictionFactor
		{
			get { return this.frictionFactor; }
		}

		/// <summary>
		/// Not read or changed by any control here; the Display button for streams only raises
		/// displayLookupTable.
		/// </summary>
		public ArrayList LookupTable
		{
			get { return lookupTable; }
			set { lookupTable = value; }
		}

		

		#region Units

		/// <summary>
		/// Also used outside the units fields, to format values and unit titles in every
		/// description string.
		/// </summary>
		private UnitsInformation unitsInformation = new UnitsInformation();
		public UnitsInformation UnitsInformation
		{
			set 
			{ 
				// The new object is pushed to all seven units fields right away, so later
				// conversions and descriptions use it.
				this.unitsInformation = value; 
				this.LoadUnitsInformation();
			}
		}
		#endregion


		#region Monitor Type

		/// <summary>
		/// The setter hides gain and silt for the three listed monitor types. EnableControls also
		/// sets those four controls' visibility, testing only for Echo, so whichever of the two
		/// runs last decides what shows.
		/// </summary>
		private MonitorType monitorType = MonitorType.TritonPlus;
		public MonitorType MonitorType
		{
			set 
			{
				this.monitorType = value;
				switch(this.monitorType)
				{
					case MonitorType.RainAlertII:
					case MonitorType.RainAlertIII:
					case MonitorType.Echo:
						this.labelSilt.Visible = false;
						this.labelGain.Visible = false;
						this.unitsItemSilt.Visible = false;
						this.textBoxFloatGain.Visible = false;
						break;
					default:
						this.labelSilt.Visible = true;
						this.labelGain.Visible = true;
						this.unitsItemSilt.Visible = true;
						this.textBoxFloatGain.Visible = true;
						break;
				}
			}
		}
		#endregion


		/// <summary>
		/// Read by EnableControls to enable Confirm and Read All; setting it reapplies the whole
		/// layout at once.
		/// </summary>
		private bool enableSensorReadings = true;
		public bool EnableSensorReadings
		{
			set { this.enableSensorReadings = value; this.EnableControls(); }
		}

		public string ClosestRainGauge
		{
			get { return this.closestRainGauge; }
			set { this.closestRainGauge = value; }
		}
		public short DrainageBasinNumber
		{
			get { return this.drainageBasinNumber; }
			set { this.drainageBasinNumber = value; }
		}
		public int NumOfGeneralDesc
		{
			get { return numOfGeneralDesc; }
			set { numOfGeneralDesc = value; }
		}
		public string GeneralDesc1
		{
			get { return generalDesc1; }
			set { generalDesc1 = value; }
		}
		public string GeneralDesc2
		{
			get { return generalDesc2; }
			set { generalDesc2 = value; }
		}
		public string GeneralDesc3
		{
			get { return generalDesc3; }
			set { generalDesc3 = value; }
		}
		public string GeneralDesc4
		{
			get { return generalDesc4; }
			set { generalDesc4 = value; }
		}
		public string GeneralDesc5
		{
			get { return generalDesc5; }
			set { generalDesc5 = value; }
		}
		
		public float Elevation
		{
			get { return elevation; }
			set { elevation = value; }
		}
		
		public float Latitude
		{
			get { return latitude; }
			set { latitude = value; }
		}
		public float Longitude
		{
			get { return longitude; }
			set { longitude = value; }
		}
		#region Events
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation gu_1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation gu_2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation gu_3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation gu_4 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation gu_5 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation gu_6 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation gu_7 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.groupBoxMonitoringPoint = new System.Windows.Forms.GroupBox();
			this.unitsItemBreadth = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.unitsItemWeirHeight = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelBreadth = new System.Windows.Forms.Label();
			this.labelWeirHeight = new System.Windows.Forms.Label();
			this.unitsItemLength = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.unitsItemCapacity = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelLength = new System.Windows.Forms.Label();
			this.labelCapacity = new System.Windows.Forms.Label();
			this.unitsItemSilt = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelSilt = new System.Windows.Forms.Label();
			this.buttonReadAll = new System.Windows.Forms.Button();
			this.buttonDisplay = new System.Windows.Forms.Button();
			this.buttonConfirm = new System.Windows.Forms.Button();
			this.unitsItemWidth = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.unitsItemHeight = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelWidth = new System.Windows.Forms.Label();
			this.labelHeight = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.labelType = new System.Windows.Forms.Label();
			this.textBoxFloatGain = new GARVOVAN.Profile.Utilities.Controls.TextBoxFloat();
			this.labelGain = new System.Windows.Forms.Label();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.buttonDevices = new System.Windows.Forms.Button();
			this.listBoxDevices = new System.Windows.Forms.ListBox();
			this.labelDevices = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxMonitoringPoint.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(88, 52);
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.ReadOnly = true;
			this.textBoxDescription.Size = new System.Drawing.Size(277, 20);
			this.textBoxDescription.TabIndex = 0;
			this.textBoxDescription.TabStop = false;
			this.textBoxDescription.Text = "None";
			// 
			// groupBoxMonitoringPoint
			// 
			this.groupBoxMonitoringPoint.Controls.Add(this.unitsItemBreadth);
			this.groupBoxMonitoringPoint.Controls.Add(this.unitsItemWeirHeight);
			this.groupBoxMonitoringPoint.Controls.Add(this.labelBreadth);
			this.groupBoxMonitoringPoint.Controls.Add(this.labelWeirHeight);
			this.groupBoxMonitoringPoint.Controls.Add(this.unitsItemLength);
			this.groupBoxMonitoringPoint.Controls.Add(this.unitsItemCapacity);
			this.groupBoxMonitoringPoint.Controls.Add(this.labelLength);
			this.groupBoxMonitoringPoint.Controls.Add(this.labelCapacity);
			this.groupBoxMonitoringPoint.Controls.Add(this.unitsItemSilt);
			this.groupBoxMonitoringPoint.Controls.Add(this.labelSilt);
			this.groupBoxMonitoringPoint.Controls.Add(this.buttonReadAll);
			this.groupBoxMonitoringPoint.Controls.Add(this.buttonDisplay);
			this.groupBoxMonitoringPoint.Controls.Add(this.buttonConfirm);
			this.groupBoxMonitoringPoint.Controls.Add(this.unitsItemWidth);
			this.groupBoxMonitoringPoint.Controls.Add(this.unitsItemHeight);
			this.groupBoxMonitoringPoint.Controls.Add(this.labelWidth);
			this.groupBoxMonitoringPoint.Controls.Add(this.labelHeight);
			this.groupBoxMonitoringPoint.Controls.Add(this.comboBoxType);
			this.groupBoxMonitoringPoint.Controls.Add(this.labelType);
			this.groupBoxMonitoringPoint.Controls.Add(this.textBoxFloatGain);
			this.groupBoxMonitoringPoint.Controls.Add(this.labelGain);
			this.groupBoxMonitoringPoint.Controls.Add(this.buttonEdit);
			this.groupBoxMonitoringPoint.Controls.Add(this.buttonDevices);
			this.groupBoxMonitoringPoint.Controls.Add(this.listBoxDevices);
			this.groupBoxMonitoringPoint.Controls.Add(this.labelDevices);
			this.groupBoxMonitoringPoint.Controls.Add(this.labelDescription);
			this.groupBoxMonitoringPoint.Controls.Add(this.textBoxDescription);
			this.groupBoxMonitoringPoint.Location = new System.Drawing.Point(0, 0);
			this.groupBoxMonitoringPoint.Name = "groupBoxMonitoringPoint";
			this.groupBoxMonitoringPoint.Size = new System.Drawing.Size(738, 198);
			this.groupBoxMonitoringPoint.TabIndex = 1;
			this.groupBoxMonitoringPoint.TabStop = false;
			// 
			// unitsItemBreadth
			// 
			this.unitsItemBreadth.ConvertUnits = true;
			this.unitsItemBreadth.ConvertZero = true;
			this.unitsItemBreadth.DecimalDigits = 2;
			this.unitsItemBreadth.Location = new System.Drawing.Point(267, 156);
			this.unitsItemBreadth.LockDecimalDigits = false;
			this.unitsItemBreadth.Maximum = 100000F;
			this.unitsItemBreadth.Minimum = 0F;
			this.unitsItemBreadth.Name = "unitsItemBreadth";
			this.unitsItemBreadth.ReadOnly = false;
			this.unitsItemBreadth.Size = new System.Drawing.Size(118, 32);
			this.unitsItemBreadth.TabIndex = 25;
			gu_1.Factors = new float[] {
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
			gu_1.Titles = new string[] {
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
			this.unitsItemBreadth.UnitsInformation = gu_1;
			this.unitsItemBreadth.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inch;
			this.unitsItemBreadth.Value = 1F;
			// 
			// unitsItemWeirHeight
			// 
			this.unitsItemWeirHeight.ConvertUnits = true;
			this.unitsItemWeirHeight.ConvertZero = true;
			this.unitsItemWeirHeight.DecimalDigits = 2;
			this.unitsItemWeirHeight.Location = new System.Drawing.Point(79, 155);
			this.unitsItemWeirHeight.LockDecimalDigits = false;
			this.unitsItemWeirHeight.Maximum = 100000F;
			this.unitsItemWeirHeight.Minimum = 0F;
			this.unitsItemWeirHeight.Name = "unitsItemWeirHeight";
			this.unitsItemWeirHeight.ReadOnly = false;
			this.unitsItemWeirHeight.Size = new System.Drawing.Size(97, 32);
			this.unitsItemWeirHeight.TabIndex = 24;
			gu_2.Factors = new float[] {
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
			gu_2.Titles = new string[] {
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
			this.unitsItemWeirHeight.UnitsInformation = gu_2;
			this.unitsItemWeirHeight.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inch;
			this.unitsItemWeirHeight.Value = 1F;
			// 
			// labelBreadth
			// 
			this.labelBreadth.Location = new System.Drawing.Point(203, 167);
			this.labelBreadth.Name = "labelBreadth";
			this.labelBreadth.Size = new System.Drawing.Size(48, 16);
			this.labelBreadth.TabIndex = 27;
			this.labelBreadth.Text = "Breadth";
			// 
			// labelWeirHeight
			// 
			this.labelWeirHeight.Location = new System.Drawing.Point(16, 165);
			this.labelWeirHeight.Name = "labelWeirHeight";
			this.labelWeirHeight.Size = new System.Drawing.Size(48, 16);
			this.labelWeirHeight.TabIndex = 26;
			this.labelWeirHeight.Text = "Height";
			// 
			// unitsItemLength
			// 
			this.unitsItemLength.ConvertUnits = true;
			this.unitsItemLength.ConvertZero = true;
			this.unitsItemLength.DecimalDigits = 2;
			this.unitsItemLength.Location = new System.Drawing.Point(268, 117);
			this.unitsItemLength.LockDecimalDigits = false;
			this.unitsItemLength.Maximum = 100000F;
			this.unitsItemLength.Minimum = 0F;
			this.unitsItemLength.Name = "unitsItemLength";
			this.unitsItemLength.ReadOnly = false;
			this.unitsItemLength.Size = new System.Drawing.Size(118, 32);
			this.unitsItemLength.TabIndex = 21;
			gu_3.Factors = new float[] {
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
			gu_3.Titles = new string[] {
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
			this.unitsItemLength.UnitsInformation = gu_3;
			this.unitsItemLength.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inch;
			this.unitsItemLength.Value = 1F;
			// 
			// unitsItemCapacity
			// 
			this.unitsItemCapacity.ConvertUnits = true;
			this.unitsItemCapacity.ConvertZero = true;
			this.unitsItemCapacity.DecimalDigits = 2;
			this.unitsItemCapacity.Location = new System.Drawing.Point(80, 116);
			this.unitsItemCapacity.LockDecimalDigits = false;
			this.unitsItemCapacity.Maximum = 100000F;
			this.unitsItemCapacity.Minimum = 0F;
			this.unitsItemCapacity.Name = "unitsItemCapacity";
			this.unitsItemCapacity.ReadOnly = false;
			this.unitsItemCapacity.Size = new System.Drawing.Size(110, 32);
			this.unitsItemCapacity.TabIndex = 20;
			gu_4.Factors = new float[] {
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
			gu_4.Titles = new string[] {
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
			this.unitsItemCapacity.UnitsInformation = gu_4;
			this.unitsItemCapacity.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.CubicFeetPerSecond;
			this.unitsItemCapacity.Value = 1F;
			// 
			// labelLength
			// 
			this.labelLength.Location = new System.Drawing.Point(204, 128);
			this.labelLength.Name = "labelLength";
			this.labelLength.Size = new System.Drawing.Size(48, 16);
			this.labelLength.TabIndex = 23;
			this.labelLength.Text = "Length";
			// 
			// labelCapacity
			// 
			this.labelCapacity.Location = new System.Drawing.Point(17, 126);
			this.labelCapacity.Name = "labelCapacity";
			this.labelCapacity.Size = new System.Drawing.Size(48, 16);
			this.labelCapacity.TabIndex = 22;
			this.labelCapacity.Text = "Capacity";
			// 
			// unitsItemSilt
			// 
			this.unitsItemSilt.ConvertUnits = true;
			this.unitsItemSilt.ConvertZero = true;
			this.unitsItemSilt.DecimalDigits = 2;
			this.unitsItemSilt.Location = new System.Drawing.Point(584, 156);
			this.unitsItemSilt.LockDecimalDigits = false;
			this.unitsItemSilt.Maximum = 100000F;
			this.unitsItemSilt.Minimum = 0F;
			this.unitsItemSilt.Name = "unitsItemSilt";
			this.unitsItemSilt.ReadOnly = false;
			this.unitsItemSilt.Size = new System.Drawing.Size(98, 32);
			this.unitsItemSilt.TabIndex = 5;
			gu_5.Factors = new float[] {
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
			gu_5.Titles = new string[] {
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
			this.unitsItemSilt.UnitsInformation = gu_5;
			this.unitsItemSilt.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inch;
			this.unitsItemSilt.Value = 0F;
			// 
			// labelSilt
			// 
			this.labelSilt.AutoSize = true;
			this.labelSilt.Location = new System.Drawing.Point(538, 167);
			this.labelSilt.Name = "labelSilt";
			this.labelSilt.Size = new System.Drawing.Size(21, 13);
			this.labelSilt.TabIndex = 19;
			this.labelSilt.Text = "Silt";
			// 
			// buttonReadAll
			// 
			this.buttonReadAll.Location = new System.Drawing.Point(654, 87);
			this.buttonReadAll.Name = "buttonReadAll";
			this.buttonReadAll.Size = new System.Drawing.Size(72, 24);
			this.buttonReadAll.TabIndex = 9;
			this.buttonReadAll.Text = "Read All";
			this.buttonReadAll.UseVisualStyleBackColor = true;
			this.buttonReadAll.Click += new System.EventHandler(this.buttonReadAll_Click);
			// 
			// buttonDisplay
			// 
			this.buttonDisplay.Location = new System.Drawing.Point(321, 19);
			this.buttonDisplay.Name = "buttonDisplay";
			this.buttonDisplay.Size = new System.Drawing.Size(69, 24);
			this.buttonDisplay.TabIndex = 1;
			this.buttonDisplay.Text = "Display";
			this.buttonDisplay.UseVisualStyleBackColor = true;
			this.buttonDisplay.Click += new System.EventHandler(this.buttonDisplay_Click);
			// 
			// buttonConfirm
			// 
			this.buttonConfirm.Location = new System.Drawing.Point(654, 120);
			this.buttonConfirm.Name = "buttonConfirm";
			this.buttonConfirm.Size = new System.Drawing.Size(72, 24);
			this.buttonConfirm.TabIndex = 10;
			this.buttonConfirm.Text = "Confirm";
			this.buttonConfirm.UseVisualStyleBackColor = true;
			this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
			// 
			// unitsItemWidth
			// 
			this.unitsItemWidth.ConvertUnits = true;
			this.unitsItemWidth.ConvertZero = true;
			this.unitsItemWidth.DecimalDigits = 2;
			this.unitsItemWidth.Location = new System.Drawing.Point(268, 78);
			this.unitsItemWidth.LockDecimalDigits = false;
			this.unitsItemWidth.Maximum = 100000F;
			this.unitsItemWidth.Minimum = 0F;
			this.unitsItemWidth.Name = "unitsItemWidth";
			this.unitsItemWidth.ReadOnly = false;
			this.unitsItemWidth.Size = new System.Drawing.Size(118, 32);
			this.unitsItemWidth.TabIndex = 3;
			gu_6.Factors = new float[] {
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
			gu_6.Titles = new string[] {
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
			this.unitsItemWidth.UnitsInformation = gu_6;
			this.unitsItemWidth.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inch;
			this.unitsItemWidth.Value = 36F;
			this.unitsItemWidth.Validated += new System.EventHandler(this.PipeDimensionValidated);
			// 
			// unitsItemHeight
			// 
			this.unitsItemHeight.ConvertUnits = true;
			this.unitsItemHeight.ConvertZero = true;
			this.unitsItemHeight.DecimalDigits = 2;
			this.unitsItemHeight.Location = new System.Drawing.Point(80, 77);
			this.unitsItemHeight.LockDecimalDigits = false;
			this.unitsItemHeight.Maximum = 100000F;
			this.unitsItemHeight.Minimum = 0F;
			this.unitsItemHeight.Name = "unitsItemHeight";
			this.unitsItemHeight.ReadOnly = false;
			this.unitsItemHeight.Size = new System.Drawing.Size(97, 32);
			this.unitsItemHeight.TabIndex = 2;
			gu_7.Factors = new float[] {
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
			gu_7.Titles = new string[] {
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
			this.unitsItemHeight.UnitsInformation = gu_7;
			this.unitsItemHeight.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inch;
			this.unitsItemHeight.Value = 36F;
			this.unitsItemHeight.Validated += new System.EventHandler(this.PipeDimensionValidated);
			// 
			// labelWidth
			// 
			this.labelWidth.Location = new System.Drawing.Point(204, 89);
			this.labelWidth.Name = "labelWidth";
			this.labelWidth.Size = new System.Drawing.Size(48, 16);
			this.labelWidth.TabIndex = 12;
			this.labelWidth.Text = "Width";
			// 
			// labelHeight
			// 
			this.labelHeight.Location = new System.Drawing.Point(17, 87);
			this.labelHeight.Name = "labelHeight";
			this.labelHeight.Size = new System.Drawing.Size(48, 16);
			this.labelHeight.TabIndex = 11;
			this.labelHeight.Text = "Height";
			// 
			// comboBoxType
			// 
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Location = new System.Drawing.Point(88, 19);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(227, 21);
			this.comboBoxType.TabIndex = 0;
			this.comboBoxType.SelectedValueChanged += new System.EventHandler(this.comboBoxType_SelectedValueChanged);
			// 
			// labelType
			// 
			this.labelType.Location = new System.Drawing.Point(16, 19);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(56, 16);
			this.labelType.TabIndex = 9;
			this.labelType.Text = "Type";
			// 
			// textBoxFloatGain
			// 
			this.textBoxFloatGain.DecimalDigits = 2;
			this.textBoxFloatGain.Description = "";
			this.textBoxFloatGain.ErrorProvider = null;
			this.textBoxFloatGain.Location = new System.Drawing.Point(454, 165);
			this.textBoxFloatGain.Maximum = 100F;
			this.textBoxFloatGain.Minimum = 0F;
			this.textBoxFloatGain.Name = "textBoxFloatGain";
			this.textBoxFloatGain.Size = new System.Drawing.Size(55, 20);
			this.textBoxFloatGain.TabIndex = 4;
			this.textBoxFloatGain.Text = "0.90";
			this.textBoxFloatGain.Value = 0.9F;
			// 
			// labelGain
			// 
			this.labelGain.AutoSize = true;
			this.labelGain.Location = new System.Drawing.Point(396, 165);
			this.labelGain.Name = "labelGain";
			this.labelGain.Size = new System.Drawing.Size(29, 13);
			this.labelGain.TabIndex = 8;
			this.labelGain.Text = "Gain";
			// 
			// buttonEdit
			// 
			this.buttonEdit.Location = new System.Drawing.Point(654, 54);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(72, 24);
			this.buttonEdit.TabIndex = 8;
			this.buttonEdit.Text = "View";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonDevices
			// 
			this.buttonDevices.Location = new System.Drawing.Point(654, 21);
			this.buttonDevices.Name = "buttonDevices";
			this.buttonDevices.Size = new System.Drawing.Size(32, 24);
			this.buttonDevices.TabIndex = 7;
			this.buttonDevices.Text = "...";
			this.buttonDevices.Click += new System.EventHandler(this.buttonDevices_Click);
			// 
			// listBoxDevices
			// 
			this.listBoxDevices.Location = new System.Drawing.Point(454, 22);
			this.listBoxDevices.Name = "listBoxDevices";
			this.listBoxDevices.Size = new System.Drawing.Size(194, 121);
			this.listBoxDevices.TabIndex = 6;
			this.listBoxDevices.SelectedValueChanged += new System.EventHandler(this.listBoxDevices_SelectedValueChanged);
			// 
			// labelDevices
			// 
			this.labelDevices.Location = new System.Drawing.Point(396, 22);
			this.labelDevices.Name = "labelDevices";
			this.labelDevices.Size = new System.Drawing.Size(52, 16);
			this.labelDevices.TabIndex = 4;
			this.labelDevices.Text = "Devices";
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(16, 52);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(64, 16);
			this.labelDescription.TabIndex = 2;
			this.labelDescription.Text = "Description";
			// 
			// MonitoringPointConfiguration
			// 
			this.Controls.Add(this.groupBoxMonitoringPoint);
			this.Name = "MonitoringPointConfiguration";
			this.Size = new System.Drawing.Size(745, 209);
			this.Load += new System.EventHandler(this.MonitoringPointConfiguration_Load);
			this.groupBoxMonitoringPoint.ResumeLayout(false);
			this.groupBoxMonitoringPoint.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#region Devices

		private void buttonDevices_Click(object sender, System.EventArgs e)
		{
			if(this.displayAvailableDevices != null)
			{
				// Passes the point number so the subscriber knows which point's device list to
				// offer.
				this.displayAvailableDevices(this.monitoringPoint);
			}
		}

		/// <summary>
		/// Rebinding can change the selection several times, so the handler is detached while the
		/// data source and members are set, then reattached and called once by hand for the final
		/// selection.
		/// </summary>
		private void LoadDevices(ArrayList devices)
		{
			this.listBoxDevices.SelectedValueChanged -= new EventHandler(this.listBoxDevices_SelectedValueChanged);
			this.ClearDevices();
			// A null or empty list leaves the box cleared instead of bound to an empty source, so
			// the Devices getter then returns an empty list.
			if(devices != null && devices.Count > 0)
			{
				this.listBoxDevices.DataSource = devices;
				// Entries must expose Description and Object; ValueMember makes SelectedValue
				// return the Device held in Object, which the Confirm and selection handlers cast.
				this.listBoxDevices.DisplayMember = "Description";
				this.listBoxDevices.ValueMember = "Object";
			}
			this.listBoxDevices.SelectedValueChanged += new EventHandler(this.listBoxDevices_SelectedValueChanged);
			// Null arguments are fine because the handler ignores them; with nothing bound
			// SelectedValue is null and Confirm keeps its current state.
			this.listBoxDevices_SelectedValueChanged(null, null);
		}
		#endregion

		#region LIF

		/// <summary>
		/// Resets every field to its default, then, when monPt is given, overwrites them from its
		/// installation description, the Lif device list and the last stored gain and silt. With
		/// monPt null, point 1 shows a 36 by 36 circular pipe and point 2 shows None.
		/// </summary>
		public void LoadMonitoringPointInfo(Lif lif, MonitoringPoint monPt, MonitorType monType, 
            string garvovanGlobFolder)
		{
			// Assigned straight to the field, so the MonitorType setter's visibility switch does
			// not run; EnableControls at the end applies its Echo checks instead.
			this.monitorType = monType;
			InstallationType installationType = InstallationType.Pipe;
			InstallationSpecificType installationSpecificType = this.monitoringPoint == 1 ? (InstallationSpecificType)200 : (InstallationSpecificType)0;
			float height = 36F;
			float width = 36F;
			// Formatted with the current UnitsInformation's inch factor and title, the same text
			// UpdatePipeDescription builds for code 200.
			string pipeDescription = string.Format("Circular ({0} {1} H)", 
				this.unitsInformation.ApplyFactor(height, Units.Inch), 
				this.unitsInformation.GetTitle(Units.Inch));
			string description = this.monitoringPoint == 1 ? pipeDescription : "None";
			float gain = 0.9f;
			float breadth = 0F;
			float length = 0F;
			float weirHeight = 0F;
			float capacity = 0F;
			// Cleared so a location name or stream table from an earlier point does not carry over
			// to this one.
			this.locationName = null;
			this.lookupTable = null;
			float silt = 0;

			this.closestRainGauge = string.Empty;
			this.drainageBasinNumber = 0;
			this.elevation = 0;
			this.numOfGeneralDesc = 5;
			this.generalDesc1 = string.Empty;
			this.generalDesc2 = string.Empty;
			this.generalDesc3 = string.Empty;
			this.generalDesc4 = string.Empty;
			this.generalDesc5 = string.Empty;
			this.latitude = 0F;
			this.longitude = 0F;
			this.frictionFactor = 3;

			// Clearing first means a point with no matching devices, or a load without a Lif,
			// shows an empty list.
			this.ClearDevices();
			if(monPt != null)
			{
				this.closestRainGauge = monPt.ClosestRainGauge;
				this.drainageBasinNumber = monPt.DrainageBasinNumber;
				this.elevation = monPt.Elevation;
				this.numOfGeneralDesc = monPt.NumOfGeneralDesc;
				this.generalDesc1 = monPt.GeneralDesc1;
				this.generalDesc2 = monPt.GeneralDesc2;
				this.generalDesc3 = monPt.GeneralDesc3;
				this.generalDesc4 = monPt.GeneralDesc4;
				this.generalDesc5 = monPt.GeneralDesc5;
				this.latitude = monPt.Latitude;
				this.longitude = monPt.Longitude;

				switch (monPt.InstallationType)
				{
					case InstallationTypes.Pipe:
					{
						installationType = InstallationType.Pipe;
						short rawDataPreCount = 0;
						short totalCount = 0;
						// The description is cast to the class matching InstallationType; weir,
						// flume and stream below do the same.
						PipeInstallation installation = (PipeInstallation)monPt.Description;
						PipeTableEntry[] pipeTable = installation.PipeTable;
						this.frictionFactor = installation.FrictionFactorTable;
						// For example a stored 0 or 5 both load as 3.
						if(this.frictionFactor < 2 || this.frictionFactor > 3)
						{
							this.frictionFactor = 3;
						}
						// The out description replaces the default text, and the Pipe branch at
						// the end shows it as it is rather than rebuilding it.
						lif.GetPipeTableInfo(monPt.monitoringPointNumber, out rawDataPreCount, out description, out totalCount);
						installationSpecificType = (InstallationSpecificType)installation.Computation;
						// Pipe codes run 200..210; anything else, such as 213, falls back to 200.
						if((int)installationSpecificType < 200 || (int)installationSpecificType > 210)
						{
							installationSpecificType = (InstallationSpecificType)200;
						}
						height = installation.Height;
						width = installation.Width;
						break;
					}
					case InstallationTypes.Weir:
					{
						installationType = InstallationType.Weir;
						WeirInstallation installation = (WeirInstallation)monPt.Description;
						// The stored weir type is 1-based while combo codes start at 300, so type
						// 1 maps to 300 and type 12 to 311; results outside that range fall back
						// to 300. GetWeirInstallation applies the reverse mapping.
						installationSpecificType = (InstallationSpecificType)(((int)installation.Type) + 300 - 1);
						if((int)installationSpecificType < 300 || (int)installationSpecificType > 311)
						{
							installationSpecificType = (InstallationSpecificType)300;
						}
						// Weir values reuse the generic fields: the range goes into Height and the
						// coefficient into Width.
						height = installation.MaximumRange;
						capacity = installation.MaximumCapacity;
						length = installation.LengthOfWeir;
						breadth = installation.BreadthOfCrest;
						weirHeight = installation.HeightOfCrest;
						width = installation.Coefficient;
						break;
					}
					case InstallationTypes.Flume:
					{
						installationType = InstallationType.Flume;
						FlumeInstallation installation = (FlumeInstallation)monPt.Description;
						// Same 1-based mapping as weirs: type 1 gives 400 and type 7 gives 406,
						// with 400 as the fallback.
						installationSpecificType = (InstallationSpecificType)(((int)installation.Type) + 400 - 1);
						if((int)installationSpecificType < 400 || (int)installationSpecificType > 406)
						{
							installationSpecificType = (InstallationSpecificType)400;
						}
						height = installation.MaximumRange;
						// Codes 400..404 get fixed widths of 1, 2, 3, 6 and 9, the same as
						// comboBoxType_SelectedValueChanged sets; 405 and 406 keep the stored
						// width.
						switch(installationSpecificType)
						{
							case (InstallationSpecificType)400:
								width = 1F;
								break;
							case (InstallationSpecificType)401:
								width = 2F;
								break;
							case (InstallationSpecificType)402:
								width = 3F;
								break;
							case (InstallationSpecificType)403:
								width = 6F;
								break;
							case (InstallationSpecificType)404:
								width = 9F;
								break;
							default:
								width = installation.Width;
								break;
						}
						capacity = installation.MaximumCapacity;
						break;
					}
					case InstallationTypes.Rain:
					{
						installationType = InstallationType.Rain;
						// Rain has no dimensions, so height and width stay at their 36 defaults
						// and EnableControls hides them.
						installationSpecificType = (InstallationSpecificType)800;
						break;
					}
					case InstallationTypes.Stream:
					{
						installationType = InstallationType.Stream;
						installationSpecificType = (InstallationSpecificType)213;
						height = ((StreamInstallation)monPt.Description).MaximumRange;
						// Each element's Depth and Quantity become a float LookupTableEntry; a
						// null array leaves lookupTable null.
						Array array = lif.GetLookupTable(monPt.monitoringPointNumber);
						if(array != null)
						{
							this.lookupTable = new ArrayList();
							foreach(LookupTableElement item in array)
							{
								this.lookupTable.Add(new LookupTableEntry((float)item.Depth, (float)item.Quantity));
							}
						}
						
						break;
					}
				}

				if(lif != null)
				{
					// Gets the location name
					this.locationName = lif.LocationName;
					ArrayList list = new ArrayList();
                    foreach (Device device in lif.Devices)
                    {
                        // Only devices assigned to this point's number are listed, each turned
                        // into an entry by the updateSeriesDevice subscriber.
                        if (device.MonitoringPoint == monPt.monitoringPointNumber)
                        {
                            if (this.updateSeriesDevice != null)
                            {
                                DisplayItem item = this.updateSeriesDevice(device);
                                if (item != null)
                                {
                                    list.Add(item);
                                }
                            }
                        }
                    }
					// Assigning through Devices rebinds the list box via LoadDevices.
					this.Devices = list;
				}

				GARVOVAN.Legacy2.DbData db = new GARVOVAN.Legacy2.DbData();
				string entity = "VGAIN";
				// For point number 1 the entity names get the -M02 suffix, giving VGAIN-M02 and
				// SILT-M02; other points use VGAIN and SILT.
				if(monPt.monitoringPointNumber == 1) entity += "-M02";
				gain = db.GetLastEntityValue(garvovanGlobFolder, lif.LocationName, entity);
				// A stored gain of 0 is read as no value and replaced by the 0.9 default; silt has
				// no such fallback and may load as 0.
				if (gain == 0f)
				{
					gain = 0.9f;
				}

				entity = "SILT";
				if (monPt.monitoringPointNumber == 1) entity += "-M02";
				silt = db.GetLastEntityValue(garvovanGlobFolder, lif.LocationName, entity);
			}
			
			// The type is set first because its change handler resets PipeWidth to type defaults
			// and rewrites the description; the loaded height and width are then written over
			// those defaults.
			this.InstallationSpecificType = installationSpecificType;
			this.PipeHeight = height;
			this.PipeWidth = width;
			
			// Weir and flume descriptions are rebuilt from the values just loaded; pipe, rain and
			// stream show the local description, which for a loaded pipe is the Lif pipe-table
			// text.
			switch(installationType)
			{
				case InstallationType.Weir:
					this.Capacity = capacity;
					this.Length = length;
					this.WeirHeight = weirHeight;
					this.Breadth = breadth;
					this.UpdateWeirDescription();
					break;
				case InstallationType.Flume:
					this.Capacity = capacity;
					this.UpdateFlumeDescription();
					break;
				case InstallationType.Pipe:
					this.textBoxDescription.Text = description;
					break;
				case InstallationType.Rain:
				{
					this.textBoxDescription.Text = description;
					break;
				}
				case InstallationType.Stream:
				{
					this.textBoxDescription.Text = description;
					break;
				}
			}
			this.textBoxFloatGain.Value = gain;
			this.unitsItemSilt.Value = silt;
		
			// Run last so visibility and enabled states match the final selection and monitor
			// type.
			this.EnableControls();
		}
		#endregion

		#region Device Controls
		/// <summary>
		/// A bound list box does not allow Items to be changed, so the data source is dropped
		/// before clearing; a box with no data source is left alone.
		/// </summary>
		private void ClearDevices()
		{
			if(this.listBoxDevices.DataSource != null)
			{
				this.listBoxDevices.DataSource = null;
				this.listBoxDevices.Items.Clear();
			}
		}
		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			if(this.listBoxDevices.SelectedItem != null && this.viewDevice != null)
			{
				// The selected entry's Object is cast to a Device, and its Name is set from the
				// displayed Description before viewDevice is raised, so the viewer gets the name
				// shown in the list.
				GARVOVAN.FileIO.Device device = (GARVOVAN.FileIO.Device)((DisplayItem)this.listBoxDevices.SelectedItem).Object;
				device.Name = ((DisplayItem)this.listBoxDevices.SelectedItem).Description;
				this.viewDevice(device);
			}
		}
		#endregion

		#region Units
		private void LoadUnitsInformation()
		{
			// All seven units fields share one UnitsInformation object, the same one the
			// descriptions use.
			this.unitsItemHeight.UnitsInformation = this.unitsInformation;
			this.unitsItemWidth.UnitsInformation = this.unitsInformation;
			this.unitsItemSilt.UnitsInformation = this.unitsInformation;
			this.unitsItemBreadth.UnitsInformation = this.unitsInformation;
			this.unitsItemCapacity.UnitsInformation = this.unitsInformation;
			this.unitsItemLength.UnitsInformation = this.unitsInformation;
			this.unitsItemWeirHeight.UnitsInformation = this.unitsInformation;
		}
		#endregion

		#region Installation Controls
		/// <summary>
		/// Sets labels, units, visibility and enabled states for the kind GetInstallationType
		/// reports. None, Pipe and Stream share one layout, with Stream hiding the width field;
		/// Rain hides every dimension, description, gain and silt control and disables Confirm and
		/// Read All. A kind with no case leaves every control as it was.
		/// </summary>
		private void EnableControls()
		{
			InstallationType installationType = this.GetInstallationType();
			switch(installationType)
			{
				case InstallationType.None:
				case InstallationType.Pipe:
				case InstallationType.Stream:
				{
					this.labelHeight.Visible = true;
					this.labelHeight.Text = "Height";
					this.unitsItemHeight.Visible = true;
					if(installationType != InstallationType.Stream)
					{
						this.labelWidth.Visible = true;
						this.labelWidth.Text = "Width";
						this.unitsItemWidth.Visible = true;
						this.unitsItemWidth.UnitsType = Units.Inch;
						// Disabled for code 200 because UpdatePipeDescription forces a circular
						// pipe's width to equal its height.
						this.unitsItemWidth.Enabled = ((int)this.InstallationSpecificType != 200);
					}
					else
					{
						this.labelWidth.Visible = false;
						this.unitsItemWidth.Visible = false;
					}
					this.labelCapacity.Visible = false;
					this.unitsItemCapacity.Visible = false;
					this.labelDescription.Visible = true;
					this.textBoxDescription.Visible = true;
					this.buttonDevices.Enabled = true;
					this.labelGain.Visible = this.monitorType != MonitorType.Echo;
					this.textBoxFloatGain.Visible = this.monitorType != MonitorType.Echo;
					this.labelSilt.Visible = this.monitorType != MonitorType.Echo;
					this.unitsItemSilt.Visible = this.monitorType != MonitorType.Echo;
					this.buttonDisplay.Visible = true;
					this.buttonEdit.Enabled = true;
					// Echo always disables Confirm; other monitor types follow
					// enableSensorReadings. Read All follows enableSensorReadings alone.
					if(this.monitorType == MonitorType.Echo)
					{
						this.buttonConfirm.Enabled = false;
					}
					else
					{
						this.buttonConfirm.Enabled = this.enableSensorReadings;
					}
					this.buttonReadAll.Enabled = this.enableSensorReadings;
	
					labelBreadth.Visible = false; unitsItemBreadth.Visible = false;
					labelWeirHeight.Visible = false; unitsItemWeirHeight.Visible = false;
					labelLength.Visible = false; unitsItemLength.Visible = false;
					break;
				}
				case InstallationType.Weir:
				{
					this.labelHeight.Visible = true;
					this.labelHeight.Text = "Range";
					this.unitsItemHeight.Visible = true;
					this.labelWidth.Visible = true;
					this.labelWidth.Text = "Const K";
					this.unitsItemWidth.Visible = true;
					// The width field holds the weir coefficient here, so it switches to ConstK
					// units; code 311 shows three decimals to match its 3.367 default.
					this.unitsItemWidth.UnitsType = Units.ConstK;
					this.unitsItemWidth.Enabled = true;
					if((int)this.InstallationSpecificType == 311)
					{
						this.unitsItemWidth.DecimalDigits = 3;
					}
					this.labelDescription.Visible = true;
					this.textBoxDescription.Visible = true;
					this.buttonDisplay.Visible = false;
					this.labelGain.Visible = this.monitorType != MonitorType.Echo;
					this.textBoxFloatGain.Visible = this.monitorType != MonitorType.Echo;
					this.labelSilt.Visible = this.monitorType != MonitorType.Echo;
					this.unitsItemSilt.Visible = this.monitorType != MonitorType.Echo;
					this.buttonDevices.Enabled = true;
					this.buttonEdit.Enabled = true;
					if(this.monitorType == MonitorType.Echo)
					{
						this.buttonConfirm.Enabled = false;
					}
					else
					{
						this.buttonConfirm.Enabled = this.enableSensorReadings;
					}
					this.buttonReadAll.Enabled = this.enableSensorReadings;

					this.labelCapacity.Visible = true;
					this.unitsItemCapacity.Visible = true;
					labelBreadth.Visible = true; unitsItemBreadth.Visible = true;
					labelWeirHeight.Visible = true; unitsItemWeirHeight.Visible = true;
					labelLength.Visible = true; unitsItemLength.Visible = true;

					break;
				}
				case InstallationType.Flume:
				{
					this.labelHeight.Visible = true;
					this.labelHeight.Text = "Range";
					this.unitsItemHeight.Visible = true;
					this.labelWidth.Visible = true;
					this.labelWidth.Text = "Width";
					this.unitsItemWidth.Visible = true;
					this.unitsItemWidth.UnitsType = Units.Inch;
					// Codes 400..404 have the fixed widths set by the change handler, so the field
					// is locked for them.
					switch(this.InstallationSpecificType)
					{
						case (InstallationSpecificType)400:
						case (InstallationSpecificType)401:
						case (InstallationSpecificType)402:
						case (InstallationSpecificType)403:
						case (InstallationSpecificType)404:
							this.unitsItemWidth.Enabled = false;
							break;
						default:
							this.unitsItemWidth.Enabled = true;
							break;
					}

					this.labelDescription.Visible = true;
					this.textBoxDescription.Visible = true;
					this.buttonDisplay.Visible = false;
					this.labelGain.Visible = this.monitorType != MonitorType.Echo;
					this.textBoxFloatGain.Visible = this.monitorType != MonitorType.Echo;
					this.labelSilt.Visible = this.monitorType != MonitorType.Echo;
					this.unitsItemSilt.Visible = this.monitorType != MonitorType.Echo;
					this.buttonDevices.Enabled = true;
					this.buttonEdit.Enabled = true;
					if(this.monitorType == MonitorType.Echo)
					{
						this.buttonConfirm.Enabled = false;
					}
					else
					{
						this.buttonConfirm.Enabled = this.enableSensorReadings;
					}
					this.buttonReadAll.Enabled = this.enableSensorReadings;

					this.labelCapacity.Visible = true;
					this.unitsItemCapacity.Visible = true;
					labelBreadth.Visible = false; unitsItemBreadth.Visible = false;
					labelWeirHeight.Visible = false; unitsItemWeirHeight.Visible = false;
					labelLength.Visible = false; unitsItemLength.Visible = false;
					break;
				}
				case InstallationType.Rain:
				{
					// Rain shows only the type, the device list and the View and device-picker
					// buttons.
					this.labelHeight.Visible = false;
					this.unitsItemHeight.Visible = false;
					this.labelWidth.Visible = false;
					this.unitsItemWidth.Visible = false;
					this.labelDescription.Visible = false;
					this.textBoxDescription.Visible = false;
					this.labelGain.Visible = false;
					this.textBoxFloatGain.Visible = false;
					this.labelSilt.Visible = false;
					this.unitsItemSilt.Visible = false;
					this.buttonDisplay.Visible = false;
					this.buttonDevices.Enabled = true;
					this.buttonEdit.Enabled = true;
					this.buttonConfirm.Enabled = false;
					this.buttonReadAll.Enabled = false;

					labelBreadth.Visible = false; unitsItemBreadth.Visible = false;
					this.labelCapacity.Visible = false;
					this.unitsItemCapacity.Visible = false;
					labelWeirHeight.Visible = false; unitsItemWeirHeight.Visible = false;
					labelLength.Visible = false; unitsItemLength.Visible = false;
					break;
				}
			}
		}
		/// <summary>
		/// Builds a "text,value;text,value" string for ComboBoxHelper.LoadComboBoxPairs. On point 1
		/// the list is still null at the first pipe entry, so no leading separator is added and the
		/// string starts "Pipe: ...,200"; point 2 starts "None,0;Pipe: ...". Pipe codes 211 and 212
		/// are left out, and Rain,800 always comes last.
		/// </summary>
		private void LoadComboBox()
		{
			try
			{
				// Detached so clearing and refilling the list does not rewrite the description or
				// raise pipeTypeChanged part way through.
				this.comboBoxType.SelectedValueChanged -= new EventHandler(this.comboBoxType_SelectedValueChanged);
				this.comboBoxType.DataSource = null; this.comboBoxType.Items.Clear();
				string list = null;
				if(this.monitoringPoint == 2)
				{
					list = "None,0";
				}

				string[] names = Enum.GetNames(typeof(PipeType));
				Array values = Enum.GetValues(typeof(PipeType));
				for (int i=0;i<names.Length;i++)
				{
					Int32 v = (Int32)values.GetValue(i);
					PipeType type = (PipeType)v;
					if((int)type != 211 && (int)type != 212)
					{
						if(list != null) list += ";";
						// Enum names are spaced for display, e.g. "StdEgg" becomes "Pipe: Std
						// Egg".
						list += string.Format("Pipe: {0},{1}", this.FormatInstallationText(names[i]), v);
					}
				}
				names = Enum.GetNames(typeof(WeirType));
				values = Enum.GetValues(typeof(WeirType));
				for (int i=0;i<names.Length;i++)
				{
					Int32 v = (Int32)values.GetValue(i);
					// The weir and flume loops always prepend a separator, so they depend on the
					// pipe entries already being in the string.
					list += ";";
					list += string.Format("Weir: {0},{1}", this.FormatInstallationText(names[i]), v);
				}
				names = Enum.GetNames(typeof(FlumeType));
				values = Enum.GetValues(typeof(FlumeType));
				for (int i=0;i<names.Length;i++)
				{
					Int32 v = (Int32)values.GetValue(i);
					list += ";";
					list += string.Format("Flume: {0},{1}", this.FormatInstallationText(names[i]), v);
				}
				list += ";Rain,800";
				ComboBoxHelper.LoadComboBoxPairs(this.comboBoxType, list);
				this.comboBoxType.SelectedValueChanged += new EventHandler(this.comboBoxType_SelectedValueChanged);
			}
			catch(Exception exc)
			{
				// Any failure while building the list is shown in a message box rather than thrown
				// to the caller.
				MessageBox.Show(exc.Message);
			}
		}

		/// <summary>
		/// Resets type-dependent defaults when the user or code picks a new type, then refreshes
		/// the layout and tooltips and raises pipeTypeChanged with the point number.
		/// </summary>
		private void comboBoxType_SelectedValueChanged(object sender, System.EventArgs e)
		{
			InstallationType installationType = this.GetInstallationType();
			switch(installationType)
			{
				case InstallationType.Pipe:
					// Refreshes the pipe text; for code 200 this also sets width equal to height.
					this.UpdatePipeDescription();
					break;
				case InstallationType.Weir:
					// PipeWidth is the weir coefficient here: 3.33 for 309 and 310, 3.367 for 311,
					// and 1 for every other weir code.
					switch (this.InstallationSpecificType)
					{
						case (InstallationSpecificType)309:
						case (InstallationSpecificType)310:
							this.PipeWidth = 3.33f;
							break;
						case (InstallationSpecificType)311:
							this.PipeWidth = 3.367f;
							break;
						default:
							this.PipeWidth = 1f;
							break;
					}
					this.UpdateWeirDescription();
					break;
				case InstallationType.Flume:
					// Standard flume widths for 400..404; 405 and 406 keep whatever width is
					// already there.
					switch (this.InstallationSpecificType)
					{
						case (InstallationSpecificType)400:
							this.PipeWidth = 1f;
							break;
						case (InstallationSpecificType)401:
							this.PipeWidth = 2f;
							break;
						case (InstallationSpecificType)402:
							this.PipeWidth = 3f;
							break;
						case (InstallationSpecificType)403:
							this.PipeWidth = 6f;
							break;
						case (InstallationSpecificType)404:
							this.PipeWidth = 9f;
							break;
					}
					this.UpdateFlumeDescription();
					break;
				default:
					// For None and Rain the description becomes the spaced enum name of the
					// selected code.
					this.textBoxDescription.Text = this.FormatInstallationText(this.InstallationSpecificType.ToString());
					break;
			}
			this.EnableControls();
			this.LoadToolTips();
			if(this.pipeTypeChanged != null)
			{
				this.pipeTypeChanged(this.monitoringPoint);
			}
		}
		private void buttonConfirm_Click(object sender, System.EventArgs e)
		{
			// SelectedValue is the Device itself because ValueMember is Object; nothing happens
			// with no selection or no subscriber.
			if(this.listBoxDevices.SelectedValue != null && this.confirmDevice != null)
			{
				GARVOVAN.FileIO.Device device = (GARVOVAN.FileIO.Device)this.listBoxDevices.SelectedValue;
				this.confirmDevice(device);
			}
		}
		private void buttonReadAll_Click(object sender, System.EventArgs e)
		{
			if(this.readAllDevices != null)
			{
				// Passes the point number so the subscriber reads every device of this point.
				this.readAllDevices(this.monitoringPoint);
			}
		}

		/// <summary>
		/// Pipes show a depth and chord profile in FormPipe, weirs and flumes show a computed
		/// quantity table, and streams hand off to displayLookupTable; rain and None do nothing.
		/// Any exception ends in a message box.
		/// </summary>
		private void buttonDisplay_Click(object sender, System.EventArgs e)
		{
			try
			{
				SortedList list = null;
				switch(this.InstallationType)
				{
					case InstallationType.Pipe:
						// 129 entries; UpdateInstallation sizes the pipe calculation from the
						// array length.
						float[] depth = new float[129];
						float[] chord = new float[129];
						this.UpdateInstallation(ref depth, ref chord);

						FormPipe form = new FormPipe(this.locationName, this.PipeHeight, depth, chord, 
							this.unitsInformation.GetFactor(Units.Inch), 
							this.textBoxDescription.Text,
							this.unitsInformation.GetTitle(Units.Inch));
						
						
							form.ShowDialog();
							break;
					case InstallationType.Weir:
						// (short)(monitoringPoint-1) gives a zero-based point index, 0 for point 1
						// and 1 for point 2.
						list = Calculations.CalculateWeirQuantities(this.GetWeirInstallation(), (short)(this.monitoringPoint-1));
						FormListView fromListView = new FormListView();
						fromListView.LoadQuantity("QWeir", list, this.unitsInformation);
						fromListView.ShowDialog();
						break;
					case InstallationType.Flume:
						list = Calculations.CalculateFlumeQuantities(this.GetFlumeInstallation(), (short)(this.monitoringPoint-1));
						FormListView fromFlumeListView = new FormListView();
						fromFlumeListView.LoadQuantity("QFlume", list, this.unitsInformation);
						fromFlumeListView.ShowDialog();
						break;
						
					case InstallationType.Stream:
						if(this.displayLookupTable != null)
						{
							this.displayLookupTable(this.monitoringPoint);
						}
						break;
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(string.Format("Error displaying installation: {0}", exc.Message));
			}
		}

		/// <summary>
		/// Builds a weir description from the current fields for the quantity calculation,
		/// reversing the load mapping: code 300 becomes type 1 and 311 becomes type 12.
		/// </summary>
		private WeirInstallation GetWeirInstallation()
		{
			WeirInstallation installation = new WeirInstallation();
			installation.MaximumRange = this.PipeHeight;
			installation.Coefficient = this.PipeWidth;
			installation.BreadthOfCrest = this.Breadth;
			installation.LengthOfWeir = this.Length;
			installation.MaximumCapacity = this.Capacity;
			installation.HeightOfCrest = this.WeirHeight;
			installation.Type = (short)(((int)this.InstallationSpecificType) - 300 + 1);
			return installation;
		}
		/// <summary>
		/// Same reverse mapping for flumes: code 400 becomes type 1 and 406 becomes type 7.
		/// </summary>
		private FlumeInstallation GetFlumeInstallation()
		{
			FlumeInstallation installation = new FlumeInstallation();
			installation.MaximumRange = this.PipeHeight;
			installation.Width = this.PipeWidth;
			installation.MaximumCapacity = this.Capacity;
			installation.Type = (short)(((int)this.InstallationSpecificType) - 400 + 1);
			return installation;
		}


		/// <summary>
		/// Works only for pipes and leaves the arrays untouched for other kinds. CalculatePipe is
		/// called with the array length as its count; its result is read in groups of three
		/// starting at index 3, and for each group one depth and one chord are written, so the
		/// arrays need at least (result length - 3) / 3 entries.
		/// </summary>
		public void UpdateInstallation(ref float[] depths, ref float[] chords)
		{
			if(this.GetInstallationType() == InstallationType.Pipe)
			{
				CreatePipeTable createPipeTable = new CreatePipeTable();
				int numItems = depths.Length;
				double[] depthItem = createPipeTable.CalculatePipe(this.InstallationSpecificType, 
					this.PipeHeight, this.PipeWidth, (short)numItems);
				int index = 0;
				// Depths are evenly spaced; with height 36 and 129 entries the interval is about
				// 0.279, so entry 2 gets a depth of about 0.558.
				float interval = this.PipeHeight / numItems;
				for(int ndx = 3; ndx < depthItem.Length; ndx += 3)
				{
					depths[index] = index * interval;
					// The chord is taken from the third value of each group, halved and multiplied
					// by 12.
					chords[index] = (float)(depthItem[ndx+2]/2) * 12;
					index++;
				}
			}
		}
		#endregion
		#region Control Events
		private void MonitoringPointConfiguration_Load(object sender, System.EventArgs e)
		{
			// Tooltips depend on the installation kind, so they are also set again on every type
			// change.
			this.LoadToolTips();
		}

		/// <summary>
		/// Only pipe, weir and flume get tooltips; other kinds return early, so the shared device,
		/// gain and silt tooltips below are skipped too, and tooltips set for an earlier kind are
		/// kept.
		/// </summary>
		private void LoadToolTips()
		{
			InstallationType installationType = this.GetInstallationType();
			switch(installationType)
			{
				case InstallationType.Pipe:
				case InstallationType.Weir:
				case InstallationType.Flume:
					this.toolTip.SetToolTip(this.comboBoxType, "Select the installation shape");
					if(installationType == InstallationType.Pipe)
					{
						this.toolTip.SetToolTip(this.unitsItemHeight, "Enter the pipe height");
						this.toolTip.SetToolTip(this.unitsItemWidth, "Enter the pipe width");
						this.toolTip.SetToolTip(this.textBoxDescription, "The pipe description");
						this.toolTip.SetToolTip(this.buttonDisplay, "Display the pipe shape");
					}
					else if(installationType == InstallationType.Weir)
					{
						this.toolTip.SetToolTip(this.unitsItemHeight, "Enter the weir range");
						this.toolTip.SetToolTip(this.unitsItemWidth, "Enter the weir coefficient");
						this.toolTip.SetToolTip(this.unitsItemBreadth, "Enter the weir breadth");
						this.toolTip.SetToolTip(this.unitsItemCapacity, "Enter the weir capacity");
						this.toolTip.SetToolTip(this.unitsItemLength, "Enter the weir length");
						this.toolTip.SetToolTip(this.unitsItemWeirHeight, "Enter the weir height");
						this.toolTip.SetToolTip(this.textBoxDescription, "The weir description");
					}
					else if(installationType == InstallationType.Flume)
					{
						this.toolTip.SetToolTip(this.unitsItemHeight, "Enter the flume height");
						this.toolTip.SetToolTip(this.unitsItemWidth, "Enter the flume width");
						this.toolTip.SetToolTip(this.unitsItemCapacity, "Enter the flume capacity");
						this.toolTip.SetToolTip(this.textBoxDescription, "The flume description");
					}
					this.toolTip.SetToolTip(this.buttonConfirm, "Enter a field confirmation");
					break;
				default:
					return;
			}
			this.toolTip.SetToolTip(this.listBoxDevices, "The active devices for this monitoring point");
			this.toolTip.SetToolTip(this.buttonDevices, "Select the active devices for this monitoring point");
			this.toolTip.SetToolTip(this.buttonEdit, "View the device parameters");
			this.toolTip.SetToolTip(this.buttonReadAll, "Read all active devices for this monitoring point");
			this.toolTip.SetToolTip(this.textBoxFloatGain, "Enter the gain to convert peak velocity into average velocity");
			this.toolTip.SetToolTip(this.unitsItemSilt, "Enter the amount of silt for the monitoring point");


		}
		/// <summary>
		/// Hooked to the Validated event of both the height and width fields, so the description
		/// follows edits once focus leaves; weir descriptions are not rebuilt here.
		/// </summary>
		private void PipeDimensionValidated(object sender, System.EventArgs e)
		{
			switch(this.InstallationType)
			{
				case InstallationType.Pipe:
					this.UpdatePipeDescription();
					break;
				case InstallationType.Flume:
					this.UpdateFlumeDescription();
					break;
			}
		}
		/// <summary>
		/// Code 200 forces width equal to height and reads "Circular (24 &lt;title&gt; H)" for a
		/// height of 24; other pipes read like "Std Egg (24 x 16 &lt;title&gt;)", with values
		/// scaled by the current inch factor.
		/// </summary>
		private void UpdatePipeDescription()
		{
			if(this.GetInstallationType() == InstallationType.Pipe)
			{
				string description = "None";
				PipeType pipe = (PipeType)this.InstallationSpecificType;
				if((int)pipe == 200)
				{
					PipeWidth = PipeHeight;
					description = string.Format("Circular ({0} {1} H)", 
						this.unitsInformation.ApplyFactor(PipeHeight, Units.Inch), 
						this.unitsInformation.GetTitle(Units.Inch));
				}
				else
				{
					description = string.Format("{0} ({1} x {2} {3})",
						this.GetPipeText((PipeType)this.InstallationSpecificType),
						this.unitsInformation.ApplyFactor(PipeHeight, Units.Inch),
						this.unitsInformation.ApplyFactor(PipeWidth, Units.Inch),
						this.unitsInformation.GetTitle(Units.Inch));
				}
				this.textBoxDescription.Text = description;
			}
		}
		/// <summary>
		/// Produces "&lt;shape&gt; (&lt;range&gt; &lt;title&gt; R, &lt;length&gt; &lt;title&gt;
		/// L)", using the spaced weir type name.
		/// </summary>
		private void UpdateWeirDescription()
		{
			if(this.GetInstallationType() == InstallationType.Weir)
			{
				string title = this.unitsInformation.GetTitle(Units.Inch);
				string list = "{0} ({1} {2} R, {3} {2} L)";
				string description = string.Format(list, this.FormatInstallationText(((WeirType)this.InstallationSpecificType).ToString()), 
					this.unitsInformation.ApplyFactor(PipeHeight, Units.Inch),title,
					this.unitsInformation.ApplyFactor(Length, Units.Inch), title);
				this.textBoxDescription.Text = description;
			}
		}
		/// <summary>
		/// Produces "&lt;shape&gt; (&lt;range&gt; &lt;title&gt; R, &lt;width&gt; &lt;title&gt; W)",
		/// using the spaced flume type name.
		/// </summary>
		private void UpdateFlumeDescription()
		{
			if(this.GetInstallationType() == InstallationType.Flume)
			{
				string title = this.unitsInformation.GetTitle(Units.Inch);
				string list = "{0} ({1} {2} R, {3} {2} W)";
				string description = string.Format(list, this.FormatInstallationText(((FlumeType)this.InstallationSpecificType).ToString()), 
					this.unitsInformation.ApplyFactor(PipeHeight, Units.Inch),title,
					this.unitsInformation.ApplyFactor(PipeWidth, Units.Inch), title);
				this.textBoxDescription.Text = description;
			}
		}
		/// <summary>
		/// Gives display names for six pipe types; any other type uses its enum name as it is, with
		/// no spaces added.
		/// </summary>
		private string GetPipeText(PipeType type)
		{
			string text = string.Empty;
			switch(type)
			{
				case PipeType.BasketHandle:
					text = "Basket Handle";
					break;
				case PipeType.OneByThreeFourOval:
					text = "1 x 3/4 Oval";
					break;
				case PipeType.ModHorseShoeI:
					text = "Mod Horseshoe I";
					break;
				case PipeType.ModHorseShoeII:
					text = "Mod Horseshoe II";
					break;
				case PipeType.StdHorseShoe:
					text = "Std Horseshoe";
					break;
				case PipeType.StdEgg:
					text = "Std Egg";
					break;
				default:
					text = string.Format("{0}", type);
					break;
			}
			return text;
		}
		/// <summary>
		/// Inserts a space before every capital except the first, e.g. "ModHorseShoeI" becomes "Mod
		/// Horse Shoe I"; any name starting with "OneBy" gets the fixed oval label, and an empty
		/// string returns null.
		/// </summary>
		private string FormatInstallationText(string shape)
		{
			string text = null;
			if(shape.StartsWith("OneBy"))
			{
				text = "1 x 3/4 Oval";
			}
			else
			{
				foreach(char ch in shape)
				{
					if(char.IsUpper(ch))
					{
						if(text != null) text += " ";
						text += ch.ToString();
					}
					else
					{
						text += ch.ToString();
					}
				}
			}
			return text;
		}

		/// <summary>
		/// Maps the selected code by range: 0 None, 200..210 Pipe, 213 Stream, 300..311 Weir,
		/// 400..406 Flume, 800 Rain. With nothing selected, or with a code outside these ranges,
		/// point 1 counts as Pipe and other points as None; for example 211 on point 1 gives Pipe.
		/// </summary>
		private InstallationType GetInstallationType()
		{
			InstallationType installationType = this.monitoringPoint == 1 ? InstallationType.Pipe : InstallationType.None;
			if(this.comboBoxType.SelectedValue != null)
			{
				InstallationSpecificType specificType = (InstallationSpecificType)((int)this.comboBoxType.SelectedValue);
				if (specificType == (InstallationSpecificType)0)
				{
					installationType = InstallationType.None;
				}
				else if ((int)specificType == 800)
				{
					installationType = InstallationType.Rain;
				}
				else if((int)specificType >= 200 && (int)specificType <= 210)
				{
					installationType = InstallationType.Pipe;
				}
				else if((int)specificType == 213)
				{
					installationType = InstallationType.Stream;
				}
				else if((int)specificType >= 300 && (int)specificType <= 311)
				{
					installationType = InstallationType.Weir;
				}
				else if((int)specificType >= 400 && (int)specificType <= 406)
				{
					installationType = InstallationType.Flume;
				}
			}
			return installationType;
		}
		#endregion

		/// <summary>
		/// Confirm is enabled only for a device that has a depth or a velocity reading; with
		/// nothing selected Confirm keeps its current state.
		/// </summary>
		private void listBoxDevices_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(this.listBoxDevices.SelectedValue != null)
			{
				GARVOVAN.FileIO.Device device = (GARVOVAN.FileIO.Device)this.listBoxDevices.SelectedValue;
				this.buttonConfirm.Enabled = LifHelper.HasDepth(device) || LifHelper.HasVelocity(device);
			}
		}

		#endregion
	}
}
