/*
 * Edits one monitoring point of a flow monitor: its installation kind and shape, the dimensions,
 * site details, listed devices and chosen depth and velocity sensors. The type list is built only
 * when MonitoringPoint is assigned. LoadMonitoringPointInfo then resets all state and fills the
 * fields from an Installation. A type change runs comboBoxType_SelectedValueChanged, which writes
 * default widths, rebuilds the description and calls EnableControls to show only the fields that
 * kind uses. Most buttons only raise events with the point number or the selected device. Display
 * draws the pipe or lists weir and flume quantities, and the getters hand edited values back.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Edited values live in two places: child controls hold the dimensions, description, type and
    /// sensor selection, and private fields hold the site details, lookup table and friction
    /// factor. Each getter reads from whichever of the two holds its value.
    /// </summary>
    public class MonitoringPointConfiguration : UserControl
    {
        #region Private Controls

        /// <summary>
        /// Read-only and out of the tab order. Its text is written by the Update...Description
        /// methods, comboBoxType_SelectedValueChanged and LoadMonitoringPointInfo, not typed by the
        /// user.
        /// </summary>
        private TextBox textBoxDescription;
        private GroupBox groupBoxMonitoringPoint;
        private Label labelDescription;
        private Label labelDevices;
        private ListBox listBoxDevices;
        private Button buttonDevices;
        private Button buttonEdit;
        /// <summary>
        /// HC is a plain float box limited to 0 to 100 in the designer. It is not one of the units
        /// fields, so LoadUnitsInformation does not touch it.
        /// </summary>
        private TextBoxFloat textBoxFloatHC;
        private Label labelHC;
        /// <summary>
        /// Its values are InstallationSpecificType numbers. GetInstallationType maps the selected
        /// number to the broad installation kind, and that kind drives every other control.
        /// </summary>
        private ComboBox comboBoxType;
        private Label labelType;
        /// <summary>
        /// Holds the pipe width, the weir coefficient or the flume width, depending on the selected
        /// kind. PipeWidth therefore means something different per kind.
        /// </summary>
        private UnitsItem unitsItemWidth;
        /// <summary>
        /// Holds the pipe or stream height, or the range for weirs and flumes. EnableControls
        /// switches its label text between "Height" and "Range".
        /// </summary>
        private UnitsItem unitsItemHeight;
        private Label labelWidth;
        private Label labelHeight;
        private Button buttonConfirm;
        private Button buttonDisplay;
        private Button buttonReadAll;
        private ToolTip toolTip;
        private UnitsItem unitsItemSilt;
        private Label labelSilt;
        private UnitsItem unitsItemBreadth;
        private UnitsItem unitsItemWeirHeight;
        private Label labelBreadth;
        private Label labelWeirHeight;
        private UnitsItem unitsItemLength;
        private UnitsItem unitsItemCapacity;
        private Label labelLength;
        private Label labelCapacity;
        private Label labelVelocity;
        /// <summary>
        /// Filled only by LoadDepthVelocitySensors. Its items are ComboBoxPair entries whose Value
        /// is the stored velocity sensor code.
        /// </summary>
        private ComboBox comboBoxVelocity;
        private Label labelDepth;
        /// <summary>
        /// Filled only by LoadDepthVelocitySensors, like the velocity combo, but it uses depth
        /// codes, which overlap the velocity codes in number.
        /// </summary>
        private ComboBox comboBoxDepth;
        /// <summary>
        /// Owns the ToolTip, so disposing the container releases it together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;
		private Label labelLongitude;
		private Label labelLatitude;
		private TextBox textBoxLatitude;
		private TextBox textBoxLongitude;

        #endregion

        #region Public Events

        /// <summary>
        /// Raised by the devices button with the point number. The depth and velocity lists are
        /// rebuilt from Devices right after the handler returns, so any change the handler makes to
        /// Devices is picked up.
        /// </summary>
        public event DisplayAvailableDevices displayAvailableDevices = null;

        /// <summary>
        /// Raised by the View button with the Device object that is selected in the list box.
        /// </summary>
        public event ViewDevice viewDevice = null;

        /// <summary>
        /// Raised by Confirm with the selected Device object.
        /// </summary>
        public event ConfirmDevice confirmDevice = null;

        /// <summary>
        /// Raised by Read All with the point number. No device selection is involved.
        /// </summary>
        public event ReadAllDevices readAllDevices = null;

        /// <summary>
        /// Used as a callback rather than a notification. LoadMonitoringPointInfo passes each
        /// stored device and lists the device the handler returns.
        /// </summary>
        public event UpdateSeriesDevice updateSeriesDevice = null;

        /// <summary>
        /// Raised by Display for stream installations, which have no drawing or quantity list of
        /// their own in this control.
        /// </summary>
        public event DisplayLookupTable displayLookupTable = null;

        #endregion

        #region Private Attributes

        /// <summary>
        /// Starts at 1. The value decides which type entries are built, which kind counts as
        /// selected when nothing is, and whether None can be chosen.
        /// </summary>
        private short monitoringPoint = 1;
        /// <summary>
        /// Filled from the monitor name on load or through LocationName, and passed as the first
        /// argument to the pipe drawing. It stays null when no monitor is given.
        /// </summary>
        private string locationName = null;

        /// <summary>
        /// Set only for stream installations and cleared at the start of every load. The list is
        /// kept by reference, not copied.
        /// </summary>
        private List<DepthQuantity> lookupTable = null;
        /// <summary>
        /// The site details from here to longitude have no editing control here, apart from the
        /// coordinates. They are stored as given, returned by their properties and reset by
        /// LoadMonitoringPointInfo before a site is read.
        /// </summary>
        private string closestRainGauge = string.Empty;
        private short drainageBasinNumber = 0;
        private float elevation = 0.0f;
        /// <summary>
        /// Holds the count of general descriptions read from the site. Only the first five strings
        /// are kept, in the fields below.
        /// </summary>
        private int numOfGeneralDesc = 5;
        private string generalDesc1 = string.Empty;
        private string generalDesc2 = string.Empty;
        private string generalDesc3 = string.Empty;
        private string generalDesc4 = string.Empty;
        private string generalDesc5 = string.Empty;
        /// <summary>
        /// Latitude and longitude are mirrored in textBoxLatitude and textBoxLongitude. The
        /// properties set only these fields, so the boxes change only on load or when the user
        /// leaves them.
        /// </summary>
        private double latitude = 0.0;
        private double longitude = 0.0;
        /// <summary>
        /// Has no property setter. It changes only when a pipe site is loaded, and is then kept at
        /// 2 or 3.
        /// </summary>
        private int frictionFactor = 3;
        /// <summary>
        /// Read by EnableControls and LoadDepthVelocitySensors. LoadMonitoringPointInfo writes this
        /// field directly, which skips the visibility switch in the MonitorType setter.
        /// </summary>
        private MonitorType monitorType = MonitorType.TritonPlus;
        /// <summary>
        /// One object is shared by every dimension field, the description texts and the pipe
        /// drawing, so all of them use the same units.
        /// </summary>
        private UnitsInformation unitsInformation = new UnitsInformation();
        /// <summary>
        /// When false, Confirm and Read All are disabled for every installation kind, as set in
        /// EnableControls.
        /// </summary>
        private bool enableSensorReadings = true;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the child controls only. The type list stays empty until MonitoringPoint is
        /// assigned, so before that no type can be selected and GetInstallationType falls back on
        /// the point number.
        /// </summary>
        public MonitoringPointConfiguration()
        {
            InitializeComponent();
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Child controls are released by the base dispose. The container holds only the
        /// non-control parts, such as the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// LoadComboBox detaches the type handler while it rebuilds the list. The description is
        /// therefore not refreshed for whatever entry the new list selects. EnableControls runs
        /// afterwards so the visible fields match that entry.
        /// </summary>
        public short MonitoringPoint
        {
            get { return monitoringPoint; }
            set
            {
                monitoringPoint = value;
                // Reloading the type list depends on the point number, because only point 2 gets a
                // "None" entry.
                LoadComboBox();
                EnableControls();
            }
        }

        /// <summary>
        /// Derived from the selected entry on every read. It has no backing field, so it always
        /// follows the combo.
        /// </summary>
        public InstallationType InstallationType
        {
            get { return GetInstallationType(); }
        }

        public int DepthSensor
        {
            get
            {
                // 100 is the Auto value, used when no sensor is selected or the combo is empty.
                int sensor = 100;
                if (comboBoxDepth.SelectedValue != null)
                {
                    sensor = (int)comboBoxDepth.SelectedValue;
                }

                return sensor;
            }
            set
            {
                comboBoxDepth.SelectedValue = value;
            }
        }

        /// <summary>
        /// Works like DepthSensor. It reads 100, the Auto code, when the combo is empty or has no
        /// selection.
        /// </summary>
        public int VelocitySensor
        {
            get
            {
                int sensor = 100;
                if (comboBoxVelocity.SelectedValue != null)
                {
                    sensor = (int)comboBoxVelocity.SelectedValue;
                }

                return sensor;
            }
            set
            {
                comboBoxVelocity.SelectedValue = value;
            }
        }

        /// <summary>
        /// Returns the generated text. A value assigned here is overwritten the next time a
        /// description update runs for the selected kind.
        /// </summary>
        public string Description
        {
            get { return textBoxDescription.Text; }
            set { textBoxDescription.Text = value; }
        }

        /// <summary>
        /// The getter returns None when nothing is selected, even on point 1, where
        /// GetInstallationType treats no selection as a pipe.
        /// </summary>
        public InstallationSpecificType InstallationSpecificType
        {
            get
            {
                InstallationSpecificType type = InstallationSpecificType.None;

                if (comboBoxType.SelectedValue != null)
                {
                    type = (InstallationSpecificType)comboBoxType.SelectedValue;
                }

                return type;
            }
            set
            {
                int installation = (int)value;
                // Point 1 must always have an installation, so None is replaced by a circular pipe
                // there.
                if (monitoringPoint == 1 && value == InstallationSpecificType.None)
                {
                    installation = (int)InstallationSpecificType.Pipe_Circular;
                }

                comboBoxType.SelectedValue = installation;
                // EnableControls is called directly as well, so the control states follow the new
                // value even if the combo handler does not run.
                EnableControls();
            }
        }

        /// <summary>
        /// The getter copies the bound list. Because the box is bound to a List of Device, each
        /// item can be cast to Device.
        /// </summary>
        public List<Device> Devices
        {
            get
            {
                List<Device> devices = new List<Device>();
                if (listBoxDevices.DataSource != null)
                {
                    // The getter returns a new list, so changes by callers do not reach the bound
                    // list.
                    devices.AddRange((List<Device>)listBoxDevices.DataSource);
                }

                return devices;
            }
            set
            {
                // Rebinding goes through LoadDevices, which handles null and empty lists and
                // refreshes the state of Confirm.
                LoadDevices(value);
            }
        }

        /// <summary>
        /// Write-only. The name is used only as the title argument of the pipe drawing.
        /// </summary>
        public string LocationName
        {
            set { this.locationName = value; }
        }

        /// <summary>
        /// Maps to the height field. That field holds the range for weirs and flumes and the height
        /// for pipes and streams.
        /// </summary>
        public float PipeHeight
        {
            get { return unitsItemHeight.Value; }
            set { unitsItemHeight.Value = value; }
        }

        /// <summary>
        /// Maps to the width field. For most pipe shapes, UpdatePipeDescription recomputes this
        /// value from the height each time it runs.
        /// </summary>
        public float PipeWidth
        {
            get { return unitsItemWidth.Value; }
            set { unitsItemWidth.Value = value; }
        }

        /// <summary>
        /// Read from the HC box. LoadMonitoringPointInfo gives it a site value only for pipes and
        /// writes 0 for every other kind.
        /// </summary>
        public float HC
        {
            get { return textBoxFloatHC.Value; }
            set { textBoxFloatHC.Value = value; }
        }

        /// <summary>
        /// Used by weirs and flumes only. Loading assigns it only for those two kinds, and it is
        /// hidden for all others.
        /// </summary>
        public float Capacity
        {
            get { return unitsItemCapacity.Value; }
            set { unitsItemCapacity.Value = value; }
        }

        /// <summary>
        /// Weir length. It is one of the two figures in the weir description, so editing it
        /// triggers a description refresh.
        /// </summary>
        public float Length
        {
            get { return unitsItemLength.Value; }
            set { unitsItemLength.Value = value; }
        }
        public float Breadth
        {
            get { return unitsItemBreadth.Value; }
            set { unitsItemBreadth.Value = value; }
        }
        public float WeirHeight
        {
            get { return unitsItemWeirHeight.Value; }
            set { unitsItemWeirHeight.Value = value; }
        }
        /// <summary>
        /// Loaded from pipe, weir and flume sites. Every other kind gets 0 on load.
        /// </summary>
        public float Silt
        {
            get { return unitsItemSilt.Value; }
            set { unitsItemSilt.Value = value; }
        }
        public int FrictionFactor
        {
            get { return frictionFactor; }
        }
        /// <summary>
        /// Returns the same list object held in the field, so changes a caller makes reach this
        /// control's copy.
        /// </summary>
        public List<DepthQuantity> LookupTable
        {
            get { return lookupTable; }
            set { lookupTable = value; }
        }

        /// <summary>
        /// Write-only. Descriptions already shown are not rebuilt here, and they pick up the new
        /// units at the next description update.
        /// </summary>
        public UnitsInformation UnitsInformation
        {
            set
            {
                unitsInformation = value;
                // Assigning new units pushes them to every dimension field.
                LoadUnitsInformation();
            }
        }

        /// <summary>
        /// Only changes visibility. EnableControls later recomputes HC and silt visibility from the
        /// installation kind, so this switch holds only until its next call.
        /// </summary>
        public MonitorType MonitorType
        {
            set
            {
                monitorType = value;
                switch (monitorType)
                {
                    case MonitorType.TritonPlus:
                        labelSilt.Visible = true;
                        labelHC.Visible = true;
                        unitsItemSilt.Visible = true;
                        textBoxFloatHC.Visible = true;
                        comboBoxDepth.Visible = true;
                        comboBoxVelocity.Visible = true;
                        labelDepth.Visible = true;
                        labelVelocity.Visible = true;
                        break;
                    // Triton and Photon hide the HC and silt fields as well as both sensor
                    // choices.
                    case MonitorType.Triton:
                    case MonitorType.Photon:
                        labelSilt.Visible = false;
                        labelHC.Visible = false;
                        unitsItemSilt.Visible = false;
                        textBoxFloatHC.Visible = false;
                        comboBoxDepth.Visible = false;
                        comboBoxVelocity.Visible = false;
                        labelDepth.Visible = false;
                        labelVelocity.Visible = false;
                        break;
                    // Echo, and any monitor type without a case, keeps HC and silt visible but
                    // hides the sensor choices.
                    case MonitorType.Echo:
                    default:
                        labelSilt.Visible = true;
                        labelHC.Visible = true;
                        unitsItemSilt.Visible = true;
                        textBoxFloatHC.Visible = true;
                        comboBoxDepth.Visible = false;
                        comboBoxVelocity.Visible = false;
                        labelDepth.Visible = false;
                        labelVelocity.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Write-only. Re-running EnableControls applies the new value to Confirm and Read All at
        /// once.
        /// </summary>
        public bool EnableSensorReadings
        {
            set
            {
                enableSensorReadings = value;
                EnableControls();
            }
        }

        public string ClosestRainGauge
        {
            get { return closestRainGauge; }
            set { closestRainGauge = value; }
        }
        public short DrainageBasinNumber
        {
            get { return drainageBasinNumber; }
            set { drainageBasinNumber = value; }
        }
        /// <summary>
        /// Stored as given. Nothing here checks it against the five description fields.
        /// </summary>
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
        public double Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }
        public double Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation4 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation5 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation6 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation7 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.groupBoxMonitoringPoint = new System.Windows.Forms.GroupBox();
            this.textBoxLatitude = new System.Windows.Forms.TextBox();
            this.textBoxLongitude = new System.Windows.Forms.TextBox();
            this.labelLongitude = new System.Windows.Forms.Label();
            this.labelLatitude = new System.Windows.Forms.Label();
            this.labelVelocity = new System.Windows.Forms.Label();
            this.comboBoxVelocity = new System.Windows.Forms.ComboBox();
            this.labelDepth = new System.Windows.Forms.Label();
            this.comboBoxDepth = new System.Windows.Forms.ComboBox();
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
            this.textBoxFloatHC = new GARVOVAN.Profile.Utilities.Controls.TextBoxFloat();
            this.labelHC = new System.Windows.Forms.Label();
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
            this.textBoxDescription.TabIndex = 4;
            this.textBoxDescription.TabStop = false;
            this.textBoxDescription.Text = "None";
            // 
            // groupBoxMonitoringPoint
            // 
            this.groupBoxMonitoringPoint.Controls.Add(this.textBoxLatitude);
            this.groupBoxMonitoringPoint.Controls.Add(this.textBoxLongitude);
            this.groupBoxMonitoringPoint.Controls.Add(this.labelLongitude);
            this.groupBoxMonitoringPoint.Controls.Add(this.labelLatitude);
            this.groupBoxMonitoringPoint.Controls.Add(this.labelVelocity);
            this.groupBoxMonitoringPoint.Controls.Add(this.comboBoxVelocity);
            this.groupBoxMonitoringPoint.Controls.Add(this.labelDepth);
            this.groupBoxMonitoringPoint.Controls.Add(this.comboBoxDepth);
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
            this.groupBoxMonitoringPoint.Controls.Add(this.textBoxFloatHC);
            this.groupBoxMonitoringPoint.Controls.Add(this.labelHC);
            this.groupBoxMonitoringPoint.Controls.Add(this.buttonEdit);
            this.groupBoxMonitoringPoint.Controls.Add(this.buttonDevices);
            this.groupBoxMonitoringPoint.Controls.Add(this.listBoxDevices);
            this.groupBoxMonitoringPoint.Controls.Add(this.labelDevices);
            this.groupBoxMonitoringPoint.Controls.Add(this.labelDescription);
            this.groupBoxMonitoringPoint.Controls.Add(this.textBoxDescription);
            this.groupBoxMonitoringPoint.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMonitoringPoint.Name = "groupBoxMonitoringPoint";
            this.groupBoxMonitoringPoint.Size = new System.Drawing.Size(738, 224);
            this.groupBoxMonitoringPoint.TabIndex = 0;
            this.groupBoxMonitoringPoint.TabStop = false;
            // 
            // textBoxLatitude
            // 
            this.textBoxLatitude.Location = new System.Drawing.Point(79, 192);
            this.textBoxLatitude.Name = "textBoxLatitude";
            this.textBoxLatitude.Size = new System.Drawing.Size(100, 20);
            this.textBoxLatitude.TabIndex = 18;
            this.textBoxLatitude.Leave += new System.EventHandler(this.textBoxLatitude_Leave);
            // 
            // textBoxLongitude
            // 
            this.textBoxLongitude.Location = new System.Drawing.Point(268, 194);
            this.textBoxLongitude.Name = "textBoxLongitude";
            this.textBoxLongitude.Size = new System.Drawing.Size(100, 20);
            this.textBoxLongitude.TabIndex = 20;
            this.textBoxLongitude.Leave += new System.EventHandler(this.textBoxLongitude_Leave);
            // 
            // labelLongitude
            // 
            this.labelLongitude.AutoSize = true;
            this.labelLongitude.Location = new System.Drawing.Point(196, 199);
            this.labelLongitude.Name = "labelLongitude";
            this.labelLongitude.Size = new System.Drawing.Size(54, 13);
            this.labelLongitude.TabIndex = 19;
            this.labelLongitude.Text = "Longitude";
            // 
            // labelLatitude
            // 
            this.labelLatitude.AutoSize = true;
            this.labelLatitude.Location = new System.Drawing.Point(15, 195);
            this.labelLatitude.Name = "labelLatitude";
            this.labelLatitude.Size = new System.Drawing.Size(45, 13);
            this.labelLatitude.TabIndex = 17;
            this.labelLatitude.Text = "Latitude";
            // 
            // labelVelocity
            // 
            this.labelVelocity.AutoSize = true;
            this.labelVelocity.Location = new System.Drawing.Point(398, 197);
            this.labelVelocity.Name = "labelVelocity";
            this.labelVelocity.Size = new System.Drawing.Size(44, 13);
            this.labelVelocity.TabIndex = 31;
            this.labelVelocity.Text = "Velocity";
            // 
            // comboBoxVelocity
            // 
            this.comboBoxVelocity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVelocity.FormattingEnabled = true;
            this.comboBoxVelocity.Location = new System.Drawing.Point(454, 192);
            this.comboBoxVelocity.Name = "comboBoxVelocity";
            this.comboBoxVelocity.Size = new System.Drawing.Size(147, 21);
            this.comboBoxVelocity.TabIndex = 32;
            // 
            // labelDepth
            // 
            this.labelDepth.AutoSize = true;
            this.labelDepth.Location = new System.Drawing.Point(398, 165);
            this.labelDepth.Name = "labelDepth";
            this.labelDepth.Size = new System.Drawing.Size(36, 13);
            this.labelDepth.TabIndex = 27;
            this.labelDepth.Text = "Depth";
            // 
            // comboBoxDepth
            // 
            this.comboBoxDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDepth.FormattingEnabled = true;
            this.comboBoxDepth.Location = new System.Drawing.Point(454, 160);
            this.comboBoxDepth.Name = "comboBoxDepth";
            this.comboBoxDepth.Size = new System.Drawing.Size(148, 21);
            this.comboBoxDepth.TabIndex = 28;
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
            this.unitsItemBreadth.TabIndex = 16;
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
            this.unitsItemBreadth.UnitsInformation = unitsInformation1;
            this.unitsItemBreadth.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Number;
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
            this.unitsItemWeirHeight.TabIndex = 14;
            unitsInformation2.Factors = new float[] {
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
            unitsInformation2.Titles = new string[] {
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
            this.unitsItemWeirHeight.UnitsInformation = unitsInformation2;
            this.unitsItemWeirHeight.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Number;
            this.unitsItemWeirHeight.Value = 1F;
            // 
            // labelBreadth
            // 
            this.labelBreadth.Location = new System.Drawing.Point(203, 167);
            this.labelBreadth.Name = "labelBreadth";
            this.labelBreadth.Size = new System.Drawing.Size(48, 16);
            this.labelBreadth.TabIndex = 15;
            this.labelBreadth.Text = "Breadth";
            // 
            // labelWeirHeight
            // 
            this.labelWeirHeight.Location = new System.Drawing.Point(16, 165);
            this.labelWeirHeight.Name = "labelWeirHeight";
            this.labelWeirHeight.Size = new System.Drawing.Size(48, 16);
            this.labelWeirHeight.TabIndex = 13;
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
            this.unitsItemLength.TabIndex = 12;
            unitsInformation3.Factors = new float[] {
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
            unitsInformation3.Titles = new string[] {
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
            this.unitsItemLength.UnitsInformation = unitsInformation3;
            this.unitsItemLength.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Number;
            this.unitsItemLength.Value = 1F;
            this.unitsItemLength.Validated += new System.EventHandler(this.PipeDimensionValidated);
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
            this.unitsItemCapacity.TabIndex = 10;
            unitsInformation4.Factors = new float[] {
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
            unitsInformation4.Titles = new string[] {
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
            this.unitsItemCapacity.UnitsInformation = unitsInformation4;
            this.unitsItemCapacity.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Quantity;
            this.unitsItemCapacity.Value = 1F;
            // 
            // labelLength
            // 
            this.labelLength.Location = new System.Drawing.Point(204, 128);
            this.labelLength.Name = "labelLength";
            this.labelLength.Size = new System.Drawing.Size(48, 16);
            this.labelLength.TabIndex = 11;
            this.labelLength.Text = "Length";
            // 
            // labelCapacity
            // 
            this.labelCapacity.Location = new System.Drawing.Point(17, 126);
            this.labelCapacity.Name = "labelCapacity";
            this.labelCapacity.Size = new System.Drawing.Size(48, 16);
            this.labelCapacity.TabIndex = 9;
            this.labelCapacity.Text = "Capacity";
            // 
            // unitsItemSilt
            // 
            this.unitsItemSilt.ConvertUnits = true;
            this.unitsItemSilt.ConvertZero = true;
            this.unitsItemSilt.DecimalDigits = 2;
            this.unitsItemSilt.Location = new System.Drawing.Point(639, 184);
            this.unitsItemSilt.LockDecimalDigits = false;
            this.unitsItemSilt.Maximum = 100000F;
            this.unitsItemSilt.Minimum = 0F;
            this.unitsItemSilt.Name = "unitsItemSilt";
            this.unitsItemSilt.ReadOnly = false;
            this.unitsItemSilt.Size = new System.Drawing.Size(98, 32);
            this.unitsItemSilt.TabIndex = 34;
            unitsInformation5.Factors = new float[] {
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
            unitsInformation5.Titles = new string[] {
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
            this.unitsItemSilt.UnitsInformation = unitsInformation5;
            this.unitsItemSilt.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Number;
            this.unitsItemSilt.Value = 0F;
            // 
            // labelSilt
            // 
            this.labelSilt.AutoSize = true;
            this.labelSilt.Location = new System.Drawing.Point(611, 195);
            this.labelSilt.Name = "labelSilt";
            this.labelSilt.Size = new System.Drawing.Size(21, 13);
            this.labelSilt.TabIndex = 33;
            this.labelSilt.Text = "Silt";
            // 
            // buttonReadAll
            // 
            this.buttonReadAll.Location = new System.Drawing.Point(654, 87);
            this.buttonReadAll.Name = "buttonReadAll";
            this.buttonReadAll.Size = new System.Drawing.Size(72, 24);
            this.buttonReadAll.TabIndex = 25;
            this.buttonReadAll.Text = "Read All";
            this.buttonReadAll.UseVisualStyleBackColor = true;
            this.buttonReadAll.Click += new System.EventHandler(this.buttonReadAll_Click);
            // 
            // buttonDisplay
            // 
            this.buttonDisplay.Location = new System.Drawing.Point(321, 19);
            this.buttonDisplay.Name = "buttonDisplay";
            this.buttonDisplay.Size = new System.Drawing.Size(69, 24);
            this.buttonDisplay.TabIndex = 2;
            this.buttonDisplay.Text = "Display";
            this.buttonDisplay.UseVisualStyleBackColor = true;
            this.buttonDisplay.Click += new System.EventHandler(this.buttonDisplay_Click);
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Location = new System.Drawing.Point(654, 120);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(72, 24);
            this.buttonConfirm.TabIndex = 26;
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
            this.unitsItemWidth.TabIndex = 8;
            unitsInformation6.Factors = new float[] {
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
            unitsInformation6.Titles = new string[] {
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
            this.unitsItemWidth.UnitsInformation = unitsInformation6;
            this.unitsItemWidth.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Number;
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
            this.unitsItemHeight.TabIndex = 6;
            unitsInformation7.Factors = new float[] {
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
            unitsInformation7.Titles = new string[] {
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
            this.unitsItemHeight.UnitsInformation = unitsInformation7;
            this.unitsItemHeight.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Number;
            this.unitsItemHeight.Value = 36F;
            this.unitsItemHeight.Validated += new System.EventHandler(this.PipeDimensionValidated);
            // 
            // labelWidth
            // 
            this.labelWidth.Location = new System.Drawing.Point(204, 89);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(48, 16);
            this.labelWidth.TabIndex = 7;
            this.labelWidth.Text = "Width";
            // 
            // labelHeight
            // 
            this.labelHeight.Location = new System.Drawing.Point(17, 87);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(48, 16);
            this.labelHeight.TabIndex = 5;
            this.labelHeight.Text = "Height";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Location = new System.Drawing.Point(88, 19);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(227, 21);
            this.comboBoxType.TabIndex = 1;
            this.comboBoxType.SelectedValueChanged += new System.EventHandler(this.comboBoxType_SelectedValueChanged);
            // 
            // labelType
            // 
            this.labelType.Location = new System.Drawing.Point(16, 19);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(56, 16);
            this.labelType.TabIndex = 0;
            this.labelType.Text = "Type";
            // 
            // textBoxFloatHC
            // 
            this.textBoxFloatHC.DecimalDigits = 2;
            this.textBoxFloatHC.Description = "";
            this.textBoxFloatHC.ErrorProvider = null;
            this.textBoxFloatHC.Location = new System.Drawing.Point(646, 163);
            this.textBoxFloatHC.Maximum = 100F;
            this.textBoxFloatHC.Minimum = 0F;
            this.textBoxFloatHC.Name = "textBoxFloatHC";
            this.textBoxFloatHC.Size = new System.Drawing.Size(55, 20);
            this.textBoxFloatHC.TabIndex = 30;
            this.textBoxFloatHC.Text = "0.90";
            this.textBoxFloatHC.Value = 0.9F;
            // 
            // labelHC
            // 
            this.labelHC.AutoSize = true;
            this.labelHC.Location = new System.Drawing.Point(608, 166);
            this.labelHC.Name = "labelHC";
            this.labelHC.Size = new System.Drawing.Size(22, 13);
            this.labelHC.TabIndex = 29;
            this.labelHC.Text = "HC";
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(654, 54);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(72, 24);
            this.buttonEdit.TabIndex = 24;
            this.buttonEdit.Text = "View";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDevices
            // 
            this.buttonDevices.Location = new System.Drawing.Point(654, 21);
            this.buttonDevices.Name = "buttonDevices";
            this.buttonDevices.Size = new System.Drawing.Size(32, 24);
            this.buttonDevices.TabIndex = 23;
            this.buttonDevices.Text = "...";
            this.buttonDevices.Click += new System.EventHandler(this.buttonDevices_Click);
            // 
            // listBoxDevices
            // 
            this.listBoxDevices.Location = new System.Drawing.Point(454, 22);
            this.listBoxDevices.Name = "listBoxDevices";
            this.listBoxDevices.Size = new System.Drawing.Size(194, 121);
            this.listBoxDevices.Sorted = true;
            this.listBoxDevices.TabIndex = 22;
            this.listBoxDevices.SelectedValueChanged += new System.EventHandler(this.listBoxDevices_SelectedValueChanged);
            // 
            // labelDevices
            // 
            this.labelDevices.Location = new System.Drawing.Point(396, 22);
            this.labelDevices.Name = "labelDevices";
            this.labelDevices.Size = new System.Drawing.Size(52, 16);
            this.labelDevices.TabIndex = 21;
            this.labelDevices.Text = "Devices";
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(16, 52);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(64, 16);
            this.labelDescription.TabIndex = 3;
            this.labelDescription.Text = "Description";
            // 
            // MonitoringPointConfiguration
            // 
            this.Controls.Add(this.groupBoxMonitoringPoint);
            this.Name = "MonitoringPointConfiguration";
            this.Size = new System.Drawing.Size(745, 235);
            this.Load += new System.EventHandler(this.MonitoringPointConfiguration_Load);
            this.groupBoxMonitoringPoint.ResumeLayout(false);
            this.groupBoxMonitoringPoint.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Display Devices Button
        private void buttonDevices_Click(object sender, System.EventArgs e)
        {
            if (displayAvailableDevices != null)
            {
                displayAvailableDevices(monitoringPoint);

                // Sensor choices are rebuilt after the device dialog returns, so newly chosen
                // devices appear. This only happens if a handler is subscribed.
                LoadDepthVelocitySensors();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The list passed in becomes the DataSource itself, so the caller's list object and the
        /// box share items until the next rebind.
        /// </summary>
        private void LoadDevices(List<Device> devices)
        {
            // The handler is detached so rebinding does not fire it once per intermediate
            // selection. It is reattached and then called once below, after the list is in its
            // final state.
            listBoxDevices.SelectedValueChanged -= listBoxDevices_SelectedValueChanged;

            // The old list is unbound first, so a null or empty argument leaves the box empty
            // rather than still showing the previous devices.
            ClearDevices();
            if (devices != null && devices.Count > 0)
            {
                // An empty or null list leaves the box unbound, so the Devices getter then returns
                // an empty list.
                listBoxDevices.DataSource = devices;
                // Each item is shown by its Name property, and the box sorts the shown names.
                listBoxDevices.DisplayMember = "Name";
            }

            listBoxDevices.SelectedValueChanged += listBoxDevices_SelectedValueChanged;

            // Runs with null arguments to set buttonConfirm for whatever item the rebinding left
            // selected. It does nothing when the list is empty.
            listBoxDevices_SelectedValueChanged(null, null);

        }

        /// <summary>
        /// Load the Depth and Velocity Combo Boxes
        /// </summary>
        public void LoadDepthVelocitySensors()
        {
            // Both lists are rebuilt from scratch on every call, from whatever Devices holds at
            // that moment. Repeated calls therefore never add duplicate choices.
            List<ComboBoxPair> depthSensors = new List<ComboBoxPair>();
            List<ComboBoxPair> velocitySensors = new List<ComboBoxPair>();

            // The current choices are read before the combos are cleared, so that they can be
            // selected again after the rebuild.
            int selectedDepthSensor = 100;
            int selectedVelocitySensor = 100;

            if (comboBoxDepth.SelectedValue != null)
                selectedDepthSensor = (int)comboBoxDepth.SelectedValue;

            if (comboBoxVelocity.SelectedValue != null)
                selectedVelocitySensor = (int)comboBoxVelocity.SelectedValue;

            // The data source is cleared before Items.Clear, because a bound combo does not allow
            // its Items to be changed directly.
            comboBoxDepth.DataSource = null;
            comboBoxDepth.Items.Clear();

            comboBoxVelocity.DataSource = null;
            comboBoxVelocity.Items.Clear();

            // Devices returns a copy, so this loop works on a snapshot of the bound list.
            foreach (Device device in Devices)
            {
                switch (device.Type)
                {
                    // Device types without a case below add no sensor choice.
                    case DeviceType.LongRangeDepth_1:
                    case DeviceType.LongRangeDepth_2:
                        if (monitorType == MonitorType.TritonPlus)
                        {
                            // Long range depth only counts for TritonPlus. For other monitor types
                            // these devices add no depth choice.
                            TritonLongRangeDepth longRange = (TritonLongRangeDepth)device;
                            // Each depth source gets a fixed code per channel: ultrasonic 0/1,
                            // long range 2/3, surface or smart depth 4/5, pressure 6/7. Channel 1
                            // takes the lower code. These values are what is stored as the depth
                            // sensor.
                            depthSensors.Add(new ComboBoxPair(string.Format("Long Range CH{0}", longRange.Channel), longRange.Channel == 1 ? 2 : 3));
                        }
                        break;
                    // Velocity codes follow their own scheme: peak 0/1, surface velocity 2/3 and
                    // AV gated 4/5, with channel 1 on the lower code. Because depth and velocity
                    // codes overlap, a code only has meaning together with the combo it came from.
                    case DeviceType.TritonPeak_1:
                    case DeviceType.TritonPeak_2:
                        TritonPeak peak = (TritonPeak)device;

                        // A choice is offered only when its enable flag is set on the device, so a
                        // channel with every flag off adds nothing.
                        if (peak.UltrasonicEnable)
                        {
                            depthSensors.Add(new ComboBoxPair(string.Format("Upward Ultrasonic CH{0}", peak.Channel), peak.Channel == 1 ? 0 : 1));
                        }

                        if (peak.PressureEnable)
                        {
                            // For example, a peak device on channel 2 with pressure enabled adds
                            // "Pressure CH2" with code 7.
                            depthSensors.Add(new ComboBoxPair(string.Format("Pressure CH{0}", peak.Channel), peak.Channel == 1 ? 6 : 7));
                        }

                        if (peak.VelocityEnable)
                            velocitySensors.Add(new ComboBoxPair(string.Format("Peak Velocity CH{0}", peak.Channel), peak.Channel == 1 ? 0 : 1));
                        break;
                    case DeviceType.TritonAvGated_1:
                    case DeviceType.TritonAvGated_2:
                        TritonAvGated avGated = (TritonAvGated)device;

                        if (avGated.UltrasonicEnable)
                        {
                            depthSensors.Add(new ComboBoxPair(string.Format("Upward Ultrasonic CH{0}", avGated.Channel), avGated.Channel == 1 ? 0 : 1));
                        }

                        if (avGated.PressureEnable)
                        {
                            depthSensors.Add(new ComboBoxPair(string.Format("Pressure CH{0}", avGated.Channel), avGated.Channel == 1 ? 6 : 7));
                        }

                        if (avGated.VelocityEnable)
                            velocitySensors.Add(new ComboBoxPair(string.Format("{0} Velocity CH{1}", "AV|Gated", avGated.Channel), avGated.Channel == 1 ? 4 : 5));
                        break;
                    case DeviceType.TritonAdvancedSurface_1:
                    case DeviceType.TritonAdvancedSurface_2:
                        TritonSurface surface = (TritonSurface)device;

                        if (surface.UltrasonicEnable)
                        {
                            depthSensors.Add(new ComboBoxPair(string.Format("Surface Depth CH{0}", surface.Channel), surface.Channel == 1 ? 4 : 5));
                        }

                        if (surface.SurfaceVelocityEnable)
                            velocitySensors.Add(new ComboBoxPair(string.Format("Surface Velocity CH{0}", surface.Channel), surface.Channel == 1 ? 2 : 3));
                        break;
                    case DeviceType.Triton_SmartBat_1:
                    case DeviceType.Triton_SmartBat_2:
                        // These devices add only a depth choice, and they use the same 4/5 codes
                        // as surface depth.
                        TritonSmartBat smartUoft = (TritonSmartBat)device;

                        if (smartUoft.UltrasonicEnable)
                        {
                            depthSensors.Add(new ComboBoxPair(string.Format("Smart Depth CH{0}", smartUoft.Channel), smartUoft.Channel == 1 ? 4 : 5));
                        }

                        break;
                    case DeviceType.TritonPeakSlimLine_1:
                    case DeviceType.TritonPeakSlimLine_2:
                        // The slim line peak has no pressure choice, but its upward ultrasonic and
                        // velocity codes match the standard peak.
                        TritonPeakSlimLine peakSlimLine = (TritonPeakSlimLine)device;

                        if (peakSlimLine.UltrasonicEnable)
                        {
                            depthSensors.Add(new ComboBoxPair(string.Format("Upward Ultrasonic CH{0}", peakSlimLine.Channel), peakSlimLine.Channel == 1 ? 0 : 1));
                        }

                        if (peakSlimLine.VelocityEnable)
                            velocitySensors.Add(new ComboBoxPair(string.Format("Peak Velocity CH{0}", peakSlimLine.Channel), peakSlimLine.Channel == 1 ? 0 : 1));
                        break;
                }
            }

            // When no device offers depth, the combo is left unbound and empty, and DepthSensor
            // then reads 100.
            if (depthSensors.Count > 0)
            {
                // "Auto" uses value 100, the same default the DepthSensor and VelocitySensor
                // getters return when nothing is selected. This keeps an unselected combo and an
                // explicit Auto equivalent.
                depthSensors.Insert(0, new ComboBoxPair("Auto", 100));
                comboBoxDepth.DataSource = depthSensors;
                comboBoxDepth.DisplayMember = "Description";
                comboBoxDepth.ValueMember = "Value";
                // The previous selection is restored by value. If that sensor is no longer
                // offered, the combo selects nothing and the getter falls back to 100.
                comboBoxDepth.SelectedValue = selectedDepthSensor;
            }

            // Velocity follows the same rule. Each combo is handled on its own, so one can be
            // filled while the other stays empty.
            if (velocitySensors.Count > 0)
            {
                velocitySensors.Insert(0, new ComboBoxPair("Auto", 100));
                comboBoxVelocity.DataSource = velocitySensors;
                comboBoxVelocity.DisplayMember = "Description";
                comboBoxVelocity.ValueMember = "Value";
                comboBoxVelocity.SelectedValue = selectedVelocitySensor;
            }
        }

        /// <summary>
        /// Resets every value, reads the site, then applies type, dimensions, description, sensors
        /// and control states in a fixed order. A null mon skips only the device list and the
        /// location name. A null monPt keeps all the defaults. monType goes straight into the
        /// field.
        /// </summary>
        public void LoadMonitoringPointInfo(Monitor mon, Installation monPt, MonitorType monType)
        {
            monitorType = monType;
            // type drives only the description switch near the end. It stays Pipe when no site is
            // given, even on point 2. In that case UpdatePipeDescription does nothing, because the
            // selection there is None.
            InstallationType type = InstallationType.Pipe;
            // Point 1 defaults to a circular pipe. Other points default to None.
            InstallationSpecificType installationSpecificType = monitoringPoint == 1 ? InstallationSpecificType.Pipe_Circular : InstallationSpecificType.None;
            // 36 matches the designer default of both dimension fields.
            float height = 36;
            float width = 36;
            // The default description uses the default 36 height, converted to the display units.
            string defaultPipeDesc = string.Format("Circular ({0} {1} H)", unitsInformation.ApplyFactor(height, Units.Number), unitsInformation.GetTitle(Units.Number));
            string installationDesc = monitoringPoint == 1 ? defaultPipeDesc : "None";
            // These stay 0 unless the site kind sets them. For example, a weir load writes 0 into
            // HC, replacing the designer default of 0.90.
            float capacity = 0;
            float length = 0;
            float weirHeight = 0;
            float breadth = 0;
            float hc = 0;
            float silt = 0;
            // Everything is reset first so that a null monPt, or a type that does not set a field,
            // leaves defaults rather than values from the previously shown site.
            locationName = null;
            lookupTable = null;

            closestRainGauge = string.Empty;
            drainageBasinNumber = 0;
            elevation = 0.0f;
            numOfGeneralDesc = 5;
            generalDesc1 = string.Empty;
            generalDesc2 = string.Empty;
            generalDesc3 = string.Empty;
            generalDesc4 = string.Empty;
            generalDesc5 = string.Empty;
            // These go through the properties, which only set the fields. The text boxes are
            // written separately just below.
            this.Latitude = 0.0;
            this.Longitude = 0.0;
            frictionFactor=3; 
			ClearDevices();

            // The coordinate boxes are reset here and only refilled if a site is given.
            textBoxLatitude.Text = Latitude.ToString();
            textBoxLongitude.Text = Longitude.ToString();

            if (monPt != null)
            {
                // Site values are copied as they are. Only the friction factor and the stored type
                // numbers are range-checked below.
                closestRainGauge = monPt.ClosestRainGauge;
                drainageBasinNumber = monPt.DrainageBasinNumber;
                elevation = monPt.Elevation;
                // Expects at least five general descriptions. Fewer entries would make the index
                // reads below throw.
                numOfGeneralDesc = monPt.GeneralDescriptions.Count;
                generalDesc1 = monPt.GeneralDescriptions[0];
                generalDesc2 = monPt.GeneralDescriptions[1];
                generalDesc3 = monPt.GeneralDescriptions[2];
                generalDesc4 = monPt.GeneralDescriptions[3];
                generalDesc5 = monPt.GeneralDescriptions[4];
                this.Latitude = monPt.Latitude;
                textBoxLatitude.Text = Latitude.ToString();
                this.Longitude = monPt.Longitude;
                textBoxLongitude.Text = Longitude.ToString();

                // Each case casts monPt to the class that matches its Type. An object whose class
                // does not match its Type makes the cast throw InvalidCastException.
                switch (monPt.Type)
                {
                    case InstallationType.Pipe:
                        type = InstallationType.Pipe;
                        PipeInstallation pipeInstallation = (PipeInstallation)monPt;
                        frictionFactor=pipeInstallation.FrictionFactor; 
                        // Friction factor is kept to 2 or 3. Any stored value outside that range
                        // becomes 3, the same as the reset value above.
                        if((frictionFactor<2)||(frictionFactor>3))
                        {
                            frictionFactor=3; 
                        }
                        // PipeType numbers are used directly as InstallationSpecificType numbers.
                        // The range check that follows relies on that shared numbering.
                        installationSpecificType = (InstallationSpecificType)pipeInstallation.PipeType;
                        // A stored pipe type outside the pipe range falls back to circular. The
                        // same pattern follows for weir and flume.
                        if ((installationSpecificType < InstallationSpecificType.Pipe_Circular) || (installationSpecificType > InstallationSpecificType.Pipe_BasketHandle))
                            installationSpecificType = InstallationSpecificType.Pipe_Circular;

                        height = pipeInstallation.Height;
                        width = pipeInstallation.Width;
                        hc = pipeInstallation.HC;
                        silt = pipeInstallation.Silt;
                        break;
                    case InstallationType.Weir:
                        type = InstallationType.Weir;
                        WeirInstallation weir = (WeirInstallation)monPt;
                        installationSpecificType = (InstallationSpecificType)weir.WeirType;
                        if ((installationSpecificType < InstallationSpecificType.Weir_FourInchBottomSuppressed) || (installationSpecificType > InstallationSpecificType.Weir_TriangularSBV))
                            installationSpecificType = InstallationSpecificType.Weir_FourInchBottomSuppressed;

                        // The weir's range goes into the height field, and the weir's own Height
                        // goes into WeirHeight.
                        height = weir.Range;
                        capacity = weir.Capacity;
                        length = weir.Length;
                        breadth = weir.Breadth;
                        weirHeight = weir.Height;
                        // For weirs, the width field holds the weir coefficient ("Const K"), and
                        // the height field holds the range.
                        width = weir.Coefficient;
                        silt = weir.Silt;
                        break;
                    case InstallationType.Flume:
                        type = InstallationType.Flume;
                        FlumeInstallation flume = (FlumeInstallation)monPt;
                        installationSpecificType = (InstallationSpecificType)flume.FlumeType;
                        if ((installationSpecificType < InstallationSpecificType.Flume_PPRectanglar) || (installationSpecificType > InstallationSpecificType.Flume_Adjustable))
                            installationSpecificType = InstallationSpecificType.Flume_PPRectanglar;

                        // The flume's range goes into the height field. Length, breadth and weir
                        // height stay 0 and are not applied for flumes.
                        height = flume.Range;

                        switch (installationSpecificType)
                        {
                            case InstallationSpecificType.Flume_PPRectanglar:
                                // Fixed flume types use a width set by the type: 1, 2, 3, 6 or 9,
                                // matching comboBoxType_SelectedValueChanged. Only other flume
                                // types keep the stored width.
                                width = 01;
                                break;
                            case InstallationSpecificType.Flume_18x2x2ft:
                                width = 02;
                                break;
                            case InstallationSpecificType.Flume_18x3x3ft:
                                width = 03;
                                break;
                            case InstallationSpecificType.Flume_PPRRectangular6ft:
                                width = 06;
                                break;
                            case InstallationSpecificType.Flume_PPRRectangular9ft:
                                width = 09;
                                break;
                            default:
                                width = flume.Width;
                                break;
                        }
                        capacity = flume.Capacity;
                        silt = flume.Silt;
                        break;
                    case InstallationType.Rain:
                        type = InstallationType.Rain;
                        // Rain keeps every dimension at its default and has no specific shape
                        // beyond Rain itself.
                        installationSpecificType = InstallationSpecificType.Rain;
                        break;
                    case InstallationType.Stream:
                        type = InstallationType.Stream;
                        installationSpecificType = InstallationSpecificType.Stream;
                        // A stream keeps width at 36 and HC and silt at 0. Its table is kept by
                        // reference.
                        StreamInstallation stream = (StreamInstallation)monPt;
                        height = stream.Range;
                        lookupTable = stream.Table;
                        break;

                }

                if (mon != null)
                {
                    List<Device> devices = new List<Device>();

                    // The name is taken only when a monitor is given, so otherwise the pipe
                    // drawing gets a null title.
                    locationName = mon.Name;

                    foreach (Device Device in monPt.Devices)
                    {
                        if (updateSeriesDevice != null)
                        {
                            // Devices are listed only when updateSeriesDevice is subscribed and
                            // returns a non-null device. With no subscriber, the list stays empty.
                            Device dev = updateSeriesDevice(Device);

                            if (dev != null)
                            {
                                // Only the first device of each DeviceType is kept. Later devices
                                // of the same type are dropped, so each channel type appears once
                                // in the list.
                                if (devices.Where(x => x.Type == dev.Type).Count() == 0)
                                {
                                    devices.Add(dev);
                                }
                            }
                        }
                    }



                    // Assigning Devices binds the new list through LoadDevices, which also updates
                    // Confirm for the item that ends up selected.
                    Devices = devices;
                }
            }

            // Setting the type fires comboBoxType_SelectedValueChanged, which overwrites PipeWidth
            // with the default for that weir or flume. PipeWidth is set after this so the stored
            // value wins. Swapping the order would lose the saved coefficient or width.
            InstallationSpecificType = installationSpecificType;
            PipeHeight = height;
            // For pipe shapes with a fixed ratio, UpdatePipeDescription below recomputes this
            // width from the height. The stored width therefore survives only for shapes without
            // such a ratio.
            PipeWidth = width;

            switch (type)
            {
                case InstallationType.Weir:
                    // The weir fields are written before UpdateWeirDescription, because the
                    // description reads Length as well as the range.
                    Capacity = capacity;
                    Length = length;
                    WeirHeight = weirHeight;
                    Breadth = breadth;
                    UpdateWeirDescription();
                    break;
                case InstallationType.Flume:
                    // The flume description reads the range and width, both already set above.
                    Capacity = capacity;
                    UpdateFlumeDescription();
                    break;
                case InstallationType.Pipe:
                    // This also recomputes the width from the height for fixed-ratio shapes, and
                    // writes the description in the current units.
                    UpdatePipeDescription();
                    break;
                case InstallationType.Rain:
                    // Rain shows the default description text: a circular description on point 1,
                    // or "None" on other points.
                    textBoxDescription.Text = installationDesc;
                    break;
                case InstallationType.Stream:
                    textBoxDescription.Text = FormatInstallationText(InstallationSpecificType.ToString());
                    break;

            }
            // HC and silt are applied for every kind, so rain and stream sites replace any earlier
            // values with 0.
            HC = hc;
            Silt = silt;
            // A null site fails this test, so the sensor combos are not rebuilt and keep whatever
            // they held before.
            if (monPt is FlowInstallation)
            {
                LoadDepthVelocitySensors();

                // The combo boxes are filled just above. Assigning SelectedValue to a combo with
                // no data source leaves nothing selected, so the sensors must be loaded before
                // these two assignments.
                DepthSensor = ((FlowInstallation)monPt).DepthSensor;
                VelocitySensor = ((FlowInstallation)monPt).VelocitySensor;
            }

            // Runs last, so visibility matches the final kind and monitor and Confirm is narrowed
            // to the selected device.
            EnableControls();
        }

        /// <summary>
        /// Only a bound list is cleared. LoadDevices and LoadMonitoringPointInfo call this before
        /// they bind new devices.
        /// </summary>
        public void ClearDevices()
        {
            if (listBoxDevices.DataSource != null)
            {
                listBoxDevices.DataSource = null;
                listBoxDevices.Items.Clear();
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // View and Confirm do nothing without a selected device and a subscriber.
            if (listBoxDevices.SelectedItem != null && viewDevice != null)
            {
                // The selected item is the Device object itself, because the box is bound to a
                // list of devices.
                Device selectedDevice = (Device)listBoxDevices.SelectedItem;
                viewDevice(selectedDevice);
            }
        }

        /// <summary>
        /// Every dimension field gets the same object. The HC box is not a units field and is left
        /// out.
        /// </summary>
        private void LoadUnitsInformation()
        {
            // All dimension fields share one units object, so they all convert and label values
            // the same way.
            unitsItemHeight.UnitsInformation = unitsInformation;
            unitsItemWidth.UnitsInformation = unitsInformation;
            unitsItemSilt.UnitsInformation = unitsInformation;
            unitsItemBreadth.UnitsInformation = unitsInformation;
            unitsItemCapacity.UnitsInformation = unitsInformation;
            unitsItemLength.UnitsInformation = unitsInformation;
            unitsItemWeirHeight.UnitsInformation = unitsInformation;
        }

        /// <summary>
        /// Sets control states from scratch on every call, based on the selected kind, monitorType
        /// and enableSensorReadings. It keeps no state of its own, so calling it again gives the
        /// same result.
        /// </summary>
        private void EnableControls()
        {
            // None shares the pipe branch, so a point with no installation still shows height,
            // width and description.
            switch (GetInstallationType())
            {
                case InstallationType.None:
                case InstallationType.Pipe:
                case InstallationType.Stream:
                    labelHeight.Visible = true;
                    labelHeight.Text = "Height";
                    unitsItemHeight.Visible = true;

                    if (GetInstallationType() != InstallationType.Stream)
                    {
                        labelWidth.Visible = true;
                        labelWidth.Text = "Width";
                        unitsItemWidth.Visible = true;
                        // Sets the units type back after the weir branch switched it to
                        // Dimensionless.
                        unitsItemWidth.UnitsType = Units.Number;
                        // Width is editable only for flat-bottom shapes. Other shapes get their
                        // width from the height in UpdatePipeDescription.
                        unitsItemWidth.Enabled = (InstallationSpecificType == InstallationSpecificType.Pipe_FlatBottom || InstallationSpecificType == InstallationSpecificType.Pipe_GARVOVANFlatBottom);
                    }
                    else
                    {
                        labelWidth.Visible = false;
                        unitsItemWidth.Visible = false;
                    }

                    // Capacity is used only by weirs and flumes.
                    labelCapacity.Visible = false;
                    unitsItemCapacity.Visible = false;

                    labelDescription.Visible = true;
                    textBoxDescription.Visible = true;

                    buttonDevices.Enabled = true;

                    // For pipes and streams, HC and silt show only on TritonPlus. Weirs and flumes
                    // show them for all monitors except Echo.
                    labelHC.Visible = monitorType == MonitorType.TritonPlus;
                    textBoxFloatHC.Visible = monitorType == MonitorType.TritonPlus;
                    labelSilt.Visible = monitorType == MonitorType.TritonPlus;
                    unitsItemSilt.Visible = monitorType == MonitorType.TritonPlus;

                    // Display shows for None, pipes and streams. For None, buttonDisplay_Click has
                    // no case, so clicking it shows nothing.
                    buttonDisplay.Visible = true;
                    buttonEdit.Enabled = true;
                    
					// Echo monitors never allow a confirmation. Other monitors follow
					// enableSensorReadings.
					if (monitorType == MonitorType.Echo)
					{
						buttonConfirm.Enabled = false;
					}
					else
					{
						buttonConfirm.Enabled = enableSensorReadings;
					}

                    // In this branch, Read All depends only on enableSensorReadings, also for
                    // Echo.
                    buttonReadAll.Enabled = enableSensorReadings;

                    labelBreadth.Visible = false;
                    unitsItemBreadth.Visible = false;
                    labelWeirHeight.Visible = false;
                    unitsItemWeirHeight.Visible = false;
                    labelLength.Visible = false;
                    unitsItemLength.Visible = false;
                    break;
                case InstallationType.Weir:
                    labelHeight.Visible = true;
                    labelHeight.Text = "Range";
                    unitsItemHeight.Visible = true;
                    labelWidth.Visible = true;
                    labelWidth.Text = "Const K";
                    unitsItemWidth.Visible = true;
                    unitsItemWidth.UnitsType = Units.Dimensionless;
                    // The coefficient field is always editable for weirs, even though choosing a
                    // weir type writes a default into it.
                    unitsItemWidth.Enabled = true;

                    if (InstallationSpecificType == InstallationSpecificType.Weir_TriangularSBV)
                    {
                        // The triangular SBV coefficient (3.367) needs three decimals to display
                        // in full.
                        unitsItemWidth.DecimalDigits = 3;
                    }

                    labelDescription.Visible = true;
                    textBoxDescription.Visible = true;

                    buttonDisplay.Visible = false;

                    labelHC.Visible = monitorType != MonitorType.Echo;
                    textBoxFloatHC.Visible = monitorType != MonitorType.Echo;
                    labelSilt.Visible = monitorType != MonitorType.Echo;
                    unitsItemSilt.Visible = monitorType != MonitorType.Echo;

                    buttonDevices.Enabled = true;
                    buttonEdit.Enabled = true;

					if (monitorType == MonitorType.Echo)
					{
						buttonConfirm.Enabled = false;
					}
					else
					{
						buttonConfirm.Enabled = enableSensorReadings;
					}
                    buttonReadAll.Enabled = enableSensorReadings;

                    // Weirs are the only kind that shows breadth, weir height and length.
                    labelCapacity.Visible = true;
                    unitsItemCapacity.Visible = true;
                    labelBreadth.Visible = true;
                    unitsItemBreadth.Visible = true;
                    labelWeirHeight.Visible = true;
                    unitsItemWeirHeight.Visible = true;
                    labelLength.Visible = true;
                    unitsItemLength.Visible = true;
                    break;
                case InstallationType.Flume:
                    labelHeight.Visible = true;
                    labelHeight.Text = "Range";
                    unitsItemHeight.Visible = true;

                    labelWidth.Visible = true;
                    labelWidth.Text = "Width";
                    unitsItemWidth.Visible = true;
                    // A flume width uses the same Number units as a pipe width. The Dimensionless
                    // setting is used only for the weir coefficient.
                    unitsItemWidth.UnitsType = Units.Number;

                    switch (InstallationSpecificType)
                    {
                        case InstallationSpecificType.Flume_PPRectanglar:
                        case InstallationSpecificType.Flume_18x2x2ft:
                        case InstallationSpecificType.Flume_18x3x3ft:
                        case InstallationSpecificType.Flume_PPRRectangular6ft:
                        case InstallationSpecificType.Flume_PPRRectangular9ft:
                            // Fixed flume types have a set width, so the field is locked.
                            unitsItemWidth.Enabled = false;
                            break;
                        default:
                            unitsItemWidth.Enabled = true;
                            break;
                    }

                    labelDescription.Visible = true;
                    textBoxDescription.Visible = true;

                    buttonDisplay.Visible = false;

                    labelHC.Visible = monitorType != MonitorType.Echo;
                    textBoxFloatHC.Visible = monitorType != MonitorType.Echo;
                    labelSilt.Visible = monitorType != MonitorType.Echo;
                    unitsItemSilt.Visible = monitorType != MonitorType.Echo;

                    buttonDevices.Enabled = true;
                    buttonEdit.Enabled = true;

					if (monitorType == MonitorType.Echo)
					{
						buttonConfirm.Enabled = false;
					}
					else
					{
						buttonConfirm.Enabled = enableSensorReadings;
					}
                    buttonReadAll.Enabled = enableSensorReadings;

                    // Flumes show capacity but none of the weir-only fields.
                    labelCapacity.Visible = true;
                    unitsItemCapacity.Visible = true;
                    labelBreadth.Visible = false;
                    unitsItemBreadth.Visible = false;
                    labelWeirHeight.Visible = false;
                    unitsItemWeirHeight.Visible = false;
                    labelLength.Visible = false;
                    unitsItemLength.Visible = false;
                    break;
                // Rain hides every dimension, HC, silt and description field, and disables Confirm
                // and Read All whatever enableSensorReadings says. Devices can still be chosen and
                // viewed.
                case InstallationType.Rain:
                    labelHeight.Visible = false;
                    unitsItemHeight.Visible = false;
                    labelWidth.Visible = false;
                    unitsItemWidth.Visible = false;
                    labelDescription.Visible = false;
                    textBoxDescription.Visible = false;
                    labelHC.Visible = false;
                    textBoxFloatHC.Visible = false;
                    labelSilt.Visible = false;
                    unitsItemSilt.Visible = false;
                    buttonDisplay.Visible = false;
                    buttonDevices.Enabled = true;
                    buttonEdit.Enabled = true;
                    buttonConfirm.Enabled = false;
                    buttonReadAll.Enabled = false;
                    labelBreadth.Visible = false;
                    unitsItemBreadth.Visible = false;
                    labelCapacity.Visible = false;
                    unitsItemCapacity.Visible = false;
                    labelWeirHeight.Visible = false;
                    unitsItemWeirHeight.Visible = false;
                    labelLength.Visible = false;
                    unitsItemLength.Visible = false;
                    break;
            }

            // This runs after the type-specific settings, so the depth and velocity choices depend
            // only on whether the monitor is TritonPlus.
            if (monitorType == MonitorType.TritonPlus)
            {
                comboBoxDepth.Visible = true;
                comboBoxVelocity.Visible = true;
                labelDepth.Visible = true;
                labelVelocity.Visible = true;
            }
            else
            {
                comboBoxDepth.Visible = false;
                comboBoxVelocity.Visible = false;
                labelDepth.Visible = false;
                labelVelocity.Visible = false;
            }

            // EnableControls may enable Confirm broadly. This narrows it to whether the selected
            // device reports depth or velocity.
            if (buttonConfirm.Enabled)
            {
                // Confirm stays enabled only if the selected device has depth or velocity. With no
                // selection, it keeps the state set above.
                listBoxDevices_SelectedValueChanged(null, null);
            }
        }

        /// <summary>
        /// Builds one string for ComboBoxHelper.LoadComboBoxPairs. Entries are separated by ";",
        /// and each entry holds a label and a number separated by ",". For example, on point 2 the
        /// string starts "None,0;Pipe: ...". The numbers are read back later as
        /// InstallationSpecificType values.
        /// </summary>
        private void LoadComboBox()
        {
            try
            {
                // The handler is detached while the list is rebuilt, so a half-built list does not
                // trigger description updates. It is reattached only if loading succeeds.
                comboBoxType.SelectedValueChanged -= new EventHandler(comboBoxType_SelectedValueChanged);
                comboBoxType.DataSource = null;
                comboBoxType.Items.Clear();

                string items = null;
                // Only point 2 offers "None". For point 1, items starts null so the first pipe
                // entry gets no leading separator.
                if (monitoringPoint == 2)
                {
                    items = "None,0";
                }

                // Pipe Types, in declared order and each value once: a later name of a value is an
                // alias (Core), not another shape.
                string[] names = ComboBoxHelper.GetDistinctNames(typeof(PipeType));
                // Each distinct name is parsed back to its number, so the names and values arrays
                // line up by index.
                Array values = Array.ConvertAll(names, n => (int)Enum.Parse(typeof(PipeType), n));

                for (int i = 0; i < names.Length; i++)
                {
                    int val = (int)values.GetValue(i);

                    PipeType pt = (PipeType)val;
                    // The two triangular pipe shapes are never offered in the list.
                    if ((int)pt == (int)InstallationSpecificType.Pipe_TriangularSquareUp || ((int)pt == (int)InstallationSpecificType.Pipe_TriangularRoundUp))
                        continue;
                    if (items != null)
                    {
                        items += ";";
                    }

                    // The label gets a "Pipe: " prefix, while the value is the plain PipeType
                    // number.
                    items += string.Format("Pipe: {0},{1}", FormatInstallationText(names[i]), val);
                }

                // Weir Types
                names = Enum.GetNames(typeof(WeirType));
                // Enum.GetNames and Enum.GetValues list the members in the same order, so index i
                // pairs a name with its own value.
                values = Enum.GetValues(typeof(WeirType));
                for (int i = 0; i < names.Length; i++)
                {
                    int val = (int)values.GetValue(i);
                    // Every weir and flume entry adds a leading ";". This relies on the pipe loop
                    // having already added at least one entry.
                    items += ";";
                    items += string.Format("Weir: {0},{1}", FormatInstallationText(names[i]), val);

                }

                // Flume Types
                names = Enum.GetNames(typeof(FlumeType));
                values = Enum.GetValues(typeof(FlumeType));
                for (int i = 0; i < names.Length; i++)
                {
                    int val = (int)values.GetValue(i);
                    items += ";";
                    items += string.Format("Flume: {0},{1}", FormatInstallationText(names[i]), val);
                }

                // Rain is offered with value 800. A stream is offered as the Lookup pipe type
                // (Stream has its value).
                items += ";Rain,800";
                // The helper parses the pairs and binds them. An exception there is caught below
                // and shown as a message.
                ComboBoxHelper.LoadComboBoxPairs(comboBoxType, items);

                comboBoxType.SelectedValueChanged += new System.EventHandler(comboBoxType_SelectedValueChanged);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
		/// <summary>
		/// Tooltips are set once when the control loads and again after every type change, because
		/// their texts depend on the kind.
		/// </summary>
		private void MonitoringPointConfiguration_Load(object sender, EventArgs e)
		{
			LoadToolTips();
		}

        /// <summary>
        /// Runs whenever the selected type changes, whether by the user or from code such as the
        /// InstallationSpecificType setter. LoadComboBox detaches it while the list is rebuilt.
        /// </summary>
        private void comboBoxType_SelectedValueChanged(object sender, EventArgs e)
        {
            switch (GetInstallationType())
            {
                case InstallationType.Pipe:
                    UpdatePipeDescription();
                    break;
                case InstallationType.Weir:
                    switch (InstallationSpecificType)
                    {

                        case InstallationSpecificType.Weir_RPCLongerBottom:
                        case InstallationSpecificType.Weir_RPCShorterBottom:
                            // Default coefficients apply when the weir type is chosen: 3.33 for
                            // the RPC weirs, 3.367 for triangular SBV, and 1 otherwise.
                            PipeWidth = 3.33f;
                            break;
                        case InstallationSpecificType.Weir_TriangularSBV:
                            PipeWidth = 3.367f;
                            break;
                        default:
                            PipeWidth = 1f;
                            break;
                    }
                    UpdateWeirDescription();
                    break;
                case InstallationType.Flume:
                    // Flume types without a case keep the current width, which EnableControls
                    // leaves editable for them.
                    switch (InstallationSpecificType)
                    {
                        case InstallationSpecificType.Flume_PPRectanglar:
                            PipeWidth = 1f;
                            break;
                        case InstallationSpecificType.Flume_18x2x2ft:
                            PipeWidth = 2f;
                            break;
                        case InstallationSpecificType.Flume_18x3x3ft:
                            PipeWidth = 3f;
                            break;
                        case InstallationSpecificType.Flume_PPRRectangular6ft:
                            PipeWidth = 6f;
                            break;
                        case InstallationSpecificType.Flume_PPRRectangular9ft:
                            PipeWidth = 9f;
                            break;
                    }
                    UpdateFlumeDescription();
                    break;
                default:
                    // None, Rain and Stream show their formatted enum name. For example, Rain
                    // gives "Rain".
                    textBoxDescription.Text = FormatInstallationText(InstallationSpecificType.ToString());
                    break;
            }

            // EnableControls runs after the width is written, so the width field's enabled state
            // and units match the new kind.
            EnableControls();
            LoadToolTips();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            if (listBoxDevices.SelectedItem != null && confirmDevice != null)
            {
                Device selectedDevice = (Device)listBoxDevices.SelectedItem;
                confirmDevice(selectedDevice);

            }
        }

        /// <summary>
        /// Read All ignores the selection and passes only the point number.
        /// </summary>
        private void buttonReadAll_Click(object sender, EventArgs e)
        {
            if (readAllDevices != null)
            {
                readAllDevices(monitoringPoint);
            }
        }

        /// <summary>
        /// Runs one branch for the selected kind, and None and Rain have no branch. Any exception
        /// from the calculations or the dialogs is caught and shown as a message.
        /// </summary>
        private void buttonDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                SortedList qList = null;
                FormListView dialog = null;

                switch (InstallationType)
                {
                    case InstallationType.Pipe:

                        // 256 depth steps are used for the pipe display, the same count as in
                        // GetPipeTable.
                        float[] depths = new float[256];
                        float[] chords = new float[256];
                        // UpdateInstallation fills both arrays in place for the current shape and
                        // dimensions.
                        UpdateInstallation(ref depths, ref chords);
                        // The dialog gets the depths and height in stored units, together with the
                        // Number factor and title from the shared units object.
                        FormPipe pipeDisplay = new FormPipe(locationName, PipeHeight, depths, chords,
                                unitsInformation.GetFactor(Units.Number), textBoxDescription.Text, unitsInformation.GetTitle(Units.Number));
                        pipeDisplay.ShowDialog();
                        break;
                    case InstallationType.Weir:
                        qList = Calculations.CalculateWeirQuantities(GetWeirInstallation());
                        dialog = new FormListView();
                        // The displayed quantities are built from the current field values, not
                        // from the saved site.
                        dialog.LoadQuantity("QWeir", qList, unitsInformation);
                        dialog.ShowDialog();
                        break;
                    case InstallationType.Flume:
                        qList = Calculations.CalculateFlumeQuantities(GetFlumeInstallation());
                        dialog = new FormListView();
                        dialog.LoadQuantity("QFlume", qList, unitsInformation);
                        dialog.ShowDialog();
                        break;
                    case InstallationType.Stream:
                        // Stream tables are shown by the subscriber. Without one, the button does
                        // nothing.
                        if (displayLookupTable != null)
                        {
                            displayLookupTable(monitoringPoint);
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Error displaying installation: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Builds a weir from the current field values. Casting the selection to WeirType relies on
        /// weirs sharing their numbers between the two enums.
        /// </summary>
        private WeirInstallation GetWeirInstallation()
        {
            WeirInstallation weir = new WeirInstallation();
            weir.Range = PipeHeight;
            weir.Coefficient = PipeWidth;
            weir.Breadth = Breadth;
            weir.Length = Length;
            weir.Capacity = Capacity;
            weir.Height = WeirHeight;
            weir.WeirType = (WeirType)InstallationSpecificType;
            return weir;
        }
        /// <summary>
        /// Builds a flume from the current range, width and capacity. Casting the selection to
        /// FlumeType relies on the same shared numbering.
        /// </summary>
        private FlumeInstallation GetFlumeInstallation()
        {
            FlumeInstallation flume = new FlumeInstallation();
            flume.Range = PipeHeight;
            flume.Width = PipeWidth;
            flume.Capacity = Capacity;
            flume.FlumeType = (FlumeType)InstallationSpecificType;
            return flume;
        }

        /// <summary>
        /// Returns an empty list for any kind other than a pipe.
        /// </summary>
        public List<DetailedPipeTableEntry> GetPipeTable()
        {
            List<DetailedPipeTableEntry> table = new List<DetailedPipeTableEntry>();
            if (GetInstallationType() == InstallationType.Pipe)
            {
                CreatePipeTable pipe = new CreatePipeTable();
                int depthUnits = 256;
                // CalculatePipe receives the shape, both dimensions and the number of depth units.
                double[] depthData = pipe.CalculatePipe((PipeType)InstallationSpecificType, PipeHeight, PipeWidth, (short)depthUnits);

                int depth = 0;
                // Depth step per table row. For example, height 36 over 256 units gives 0.140625.
                float float_depth = PipeHeight / depthUnits;

                // The results come in triples (area, perimeter, chord). The first triple is
                // skipped, and rows start at depth 0.
                for (int i = 3; i < depthData.Length; i += 3)
                {
                    DetailedPipeTableEntry entry = new DetailedPipeTableEntry();
                    // For example, with height 36, the row for depth step 2 has depth 2 times
                    // 0.140625, which is 0.28125.
                    entry.Depth = (float)depth * float_depth;
                    entry.Area = (float)depthData[i];
                    entry.Perimeter = (float)depthData[i + 1];
                    entry.Chord = (float)depthData[i + 2];
                    table.Add(entry);
                    depth++;
                }
            }
            return table;
        }

        /// <summary>
        /// Does nothing for non-pipe kinds and leaves the arrays as they were passed.
        /// </summary>
        public void UpdateInstallation(ref float[] depths, ref float[] chords)
        {
            if (GetInstallationType() == InstallationType.Pipe)
            {
                CreatePipeTable pipe = new CreatePipeTable();

                // The array length sets the number of depth units, and it is cast to short. Both
                // arrays must hold at least that many entries.
                int depthUnits = depths.Length;
                double[] depthData = pipe.CalculatePipe((PipeType)InstallationSpecificType, PipeHeight, PipeWidth, (short)depthUnits);

                int depth = 0;
                // The same step as in GetPipeTable. Row n has depth n times this step.
                float float_depth = PipeHeight / depthUnits;
                for (int i = 3; i < depthData.Length; i += 3)
                {
                    // Row n gets n times the step. With 256 units and height 36, row 255 gets
                    // 35.859375.
                    depths[depth] = ((float)depth * float_depth);
                    // Stores half the chord, multiplied by 12. For example, a chord of 3.0 is
                    // stored as 18.
                    chords[depth++] = (float)(depthData[i + 2] / 2) * 12;
                }
                // Debug.WriteLine is compiled only into debug builds. It prints the last depth
                // written.
                Debug.WriteLine(depths[depthUnits - 1]);
            }
        }

        /// <summary>
        /// Tooltips are only set here, never removed, so a hidden field keeps the text it got for
        /// an earlier kind.
        /// </summary>
        private void LoadToolTips()
        {
            InstallationType type = GetInstallationType();
            if (type == InstallationType.Pipe || type == InstallationType.Weir || type == InstallationType.Flume)
            {
                toolTip.SetToolTip(comboBoxType, "Select the installation shape");
                if (type == InstallationType.Pipe)
                {
                    toolTip.SetToolTip(unitsItemHeight, "Enter the pipe height");
                    toolTip.SetToolTip(unitsItemWidth, "Enter the pipe width");
                    toolTip.SetToolTip(textBoxDescription, "The pipe description");
                    toolTip.SetToolTip(buttonDisplay, "Display the pipe shape");
                }
                else if (type == InstallationType.Weir)
                {
                    toolTip.SetToolTip(unitsItemHeight, "Enter the weir range");
                    toolTip.SetToolTip(unitsItemWidth, "Enter the weir coefficient");
                    toolTip.SetToolTip(unitsItemBreadth, "Enter the weir breadth");
                    toolTip.SetToolTip(unitsItemCapacity, "Enter the weir capacity");
                    toolTip.SetToolTip(unitsItemLength, "Enter the weir length");
                    toolTip.SetToolTip(unitsItemWeirHeight, "Enter the weir height");
                    toolTip.SetToolTip(textBoxDescription, "The weir description");
                }
                else if (type == InstallationType.Flume)
                {
                    toolTip.SetToolTip(unitsItemHeight, "Enter the flume height");
                    toolTip.SetToolTip(unitsItemWidth, "Enter the flume width");
                    toolTip.SetToolTip(unitsItemCapacity, "Enter the flume capacity");
                    toolTip.SetToolTip(textBoxDescription, "The flume description");
                }

                // The shared tooltips are set only for pipe, weir and flume. Rain, stream and None
                // keep any tooltips already set.
                toolTip.SetToolTip(buttonConfirm, "Enter a field confirmation");
                toolTip.SetToolTip(listBoxDevices, "The active devices for this monitoring point");
                toolTip.SetToolTip(buttonDevices, "Select the active devices for this monitoring point");
                toolTip.SetToolTip(buttonEdit, "View the device parameters");
                toolTip.SetToolTip(buttonReadAll, "Read all active devices for this monitoring point");
                toolTip.SetToolTip(textBoxFloatHC, "Enter the gain to convert peak velocity into average velocity");
                toolTip.SetToolTip(unitsItemSilt, "Enter the amount of silt for the monitoring point");
            }
        }

        /// <summary>
        /// Hooked to the Validated event of the height, width and length fields. Breadth and weir
        /// height are not hooked, and no description shows them.
        /// </summary>
        private void PipeDimensionValidated(object sender, EventArgs e)
        {
            // Changing a dimension refreshes the description, and for pipes it also recomputes the
            // width from the height.
            switch (InstallationType)
            {
                case InstallationType.Pipe:
                    UpdatePipeDescription();
                    break;
                case InstallationType.Flume:
                    UpdateFlumeDescription();
                    break;
                case InstallationType.Weir:
                    UpdateWeirDescription();
                    break;

            }
        }

        /// <summary>
        /// Does nothing unless the selection is a pipe. The ratios are applied to the current
        /// height, so editing the height of an egg shape also changes its width.
        /// </summary>
        private void UpdatePipeDescription()
        {
            if (GetInstallationType() == InstallationType.Pipe)
            {
                string desc = "None";
                switch (InstallationSpecificType)
                {
                    case InstallationSpecificType.Pipe_Circular:
                        // A circular pipe has width equal to height. For example, height 36 gives
                        // width 36.
                        PipeWidth = PipeHeight;
                        // For example, with a factor of 1, height 36 gives "Circular (36 <title>
                        // H)", where the title comes from the units object.
                        desc = string.Format("Circular ({0} {1} H)", unitsInformation.ApplyFactor(PipeHeight, Units.Number), unitsInformation.GetTitle(Units.Number));
                        break;
                    case InstallationSpecificType.Pipe_EggShapedStandard:
                        // Width is two thirds of the height. For example, height 36 gives width
                        // 24.
                        PipeWidth = PipeHeight * 2.0f / 3.0f;
                        break;
                    case InstallationSpecificType.Pipe_OneBy:
                    case InstallationSpecificType.Pipe_OneByStandard:
                        // Width is three quarters of the height. For example, height 36 gives
                        // width 27.
                        PipeWidth = PipeHeight * (3.0f / 4.0f);
                        break;
                    case InstallationSpecificType.Pipe_HorseShoeStandard:
                    case InstallationSpecificType.Pipe_Egg:
                    case InstallationSpecificType.Pipe_BasketHandle:
                        PipeWidth = PipeHeight;
                        break;
                    case InstallationSpecificType.Pipe_HorseShoeModified_I:
                    case InstallationSpecificType.Pipe_HorseShoeModified_II:
                        // Width is four thirds of the height. For example, height 36 gives width
                        // 48.
                        PipeWidth = PipeHeight * 4.0f / 3.0f;
                        break;
                }
                // Every shape other than circular shows both height and width. Shapes with no case
                // above keep the width that was entered.
                if (InstallationSpecificType != InstallationSpecificType.Pipe_Circular)
                {
                    // For example, a standard egg with height 36 and a factor of 1 reads "Std Egg
                    // (36 x 24 <title>)".
                    desc = string.Format("{0} ({1} x {2} {3})", GetPipeText((PipeType)InstallationSpecificType), unitsInformation.ApplyFactor(PipeHeight, Units.Number), unitsInformation.ApplyFactor(PipeWidth, Units.Number), unitsInformation.GetTitle(Units.Number));
                }
                textBoxDescription.Text = desc;
            }
        }

        private void UpdateWeirDescription()
        {
            if (GetInstallationType() == InstallationType.Weir)
            {
                string units = unitsInformation.GetTitle(Units.Number);
                // Shows the range and the length. For example, with a factor of 1, range 12 and
                // length 3 give "<weir name> (12 <title> R, 3 <title> L)".
                string desc = string.Format("{0} ({1} {2} R, {3} {2} L)", FormatInstallationText(((WeirType)InstallationSpecificType).ToString()), unitsInformation.ApplyFactor(PipeHeight, Units.Number), units, unitsInformation.ApplyFactor(Length, Units.Number), units);
                textBoxDescription.Text = desc;
            }
        }

        private void UpdateFlumeDescription()
        {
            if (GetInstallationType() == InstallationType.Flume)
            {
                string units = unitsInformation.GetTitle(Units.Number);
                // Shows the range and the width. For example, with a factor of 1, a fixed type
                // with width 2 reads "<flume name> (<range> <title> R, 2 <title> W)".
                string desc = string.Format("{0} ({1} {2} R, {3} {2} W)", FormatInstallationText(((FlumeType)InstallationSpecificType).ToString()), unitsInformation.ApplyFactor(PipeHeight, Units.Number), units, unitsInformation.ApplyFactor(PipeWidth, Units.Number), units);
                textBoxDescription.Text = desc;
            }
        }

        /// <summary>
        /// Gives the short shape names used in descriptions. The type list uses
        /// FormatInstallationText instead, so the list and the description can word the same shape
        /// differently.
        /// </summary>
        private string GetPipeText(PipeType type)
        {
            string desc = string.Empty;

            switch (type)
            {
                case PipeType.Pipe_BasketHandle:
                    desc = "Basket Handle";
                    break;
                case PipeType.Pipe_OneByStandard:
                    desc = "1 x 3/4 Oval";
                    break;
                case PipeType.Pipe_HorseShoeModified_I:
                    desc = "Mod Horseshoe I";
                    break;
                case PipeType.Pipe_HorseShoeModified_II:
                    desc = "Mod Horseshoe II";
                    break;
                case PipeType.Pipe_HorseShoeStandard:
                    desc = "Std Horseshoe";
                    break;
                case PipeType.Pipe_EggShapedStandard:
                    desc = "Std Egg";
                    break;
                // Pipe types without a label here show their enum name unchanged.
                default:
                    desc = string.Format("{0}", type);
                    break;
            }
            return desc;
        }
        private string FormatInstallationText(string shape)
        {
            string s = null;

            // Names starting with "OneBy" get a fixed label. Otherwise a space is put before each
            // capital except the first, so "BasketHandle" becomes "Basket Handle". An empty name
            // returns null.
            if (shape.StartsWith("OneBy"))
            {
                s = "1 x 3/4 Oval";
            }
            else
            {
                // Characters other than capitals are kept as they are. For example,
                // "Pipe_Circular" becomes "Pipe_ Circular", because only the capital C gets a
                // space before it. A null shape throws at StartsWith.
                foreach (char c in shape)
                {
                    if (Char.IsUpper(c))
                    {
                        if (s != null)
                        {
                            s += " ";
                        }
                        s += c.ToString();
                    }
                    else
                    {
                        s += c.ToString();
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// The range tests rely on each kind's InstallationSpecificType values lying between its
        /// first and last member. A value in none of the ranges keeps the default.
        /// </summary>
        private InstallationType GetInstallationType()
        {
            // With nothing selected, point 1 counts as a pipe and other points as None.
            InstallationType type = monitoringPoint == 1 ? InstallationType.Pipe : InstallationType.None;

            if (comboBoxType.SelectedValue != null)
            {
                // The selected value is cast directly, so the combo must hold
                // InstallationSpecificType numbers, as LoadComboBox builds it to do.
                InstallationSpecificType install = (InstallationSpecificType)comboBoxType.SelectedValue;
                if (install == InstallationSpecificType.None)
                {
                    type = InstallationType.None;

                }
                else if (install == InstallationSpecificType.Rain)
                {
                    type = InstallationType.Rain;
                }
                else if (install >= InstallationSpecificType.Pipe_Circular && install <= InstallationSpecificType.Pipe_BasketHandle)
                {
                    type = InstallationType.Pipe;
                }
                else if (install == InstallationSpecificType.Stream)
                {
                    type = InstallationType.Stream;
                }
                else if (install >= InstallationSpecificType.Weir_FourInchBottomSuppressed && install <= InstallationSpecificType.Weir_TriangularSBV)
                {
                    type = InstallationType.Weir;
                }
                else if (install >= InstallationSpecificType.Flume_PPRectanglar && install <= InstallationSpecificType.Flume_Adjustable)
                {
                    type = InstallationType.Flume;
                }
            }

            return type;
        }

        /// <summary>
        /// Called by the list box, and also directly with null arguments from LoadDevices and
        /// EnableControls. When nothing is selected, Confirm keeps its current state.
        /// </summary>
        private void listBoxDevices_SelectedValueChanged(object sender, EventArgs e)
        {
            if (listBoxDevices.SelectedItem != null)
            {
                Device dev = (Device)listBoxDevices.SelectedItem;
                // Confirm is only useful for devices that give depth or velocity.
                buttonConfirm.Enabled = XmlConfigurationHelper.HasDepth(dev) || XmlConfigurationHelper.HasVelocity(dev);

                dev = (Device)listBoxDevices.SelectedValue;
            }
        }
		#endregion 



		/// <summary>
		/// double.Parse uses the current culture, so the accepted decimal separator follows the
		/// system settings.
		/// </summary>
		private void textBoxLongitude_Leave(object sender, EventArgs e)
		{
			try
			{
				// Text that does not parse is reverted to the previous text, and the undo history
				// is cleared so a second undo cannot bring the bad text back.
				Longitude = double.Parse(textBoxLongitude.Text);
			}
			catch (FormatException)
			{
				textBoxLongitude.Undo();
				textBoxLongitude.ClearUndo();
				MessageBox.Show("Invalid Longitude Format");
			}
		}



		/// <summary>
		/// Parses with the current culture, in the same way as the longitude box.
		/// </summary>
		private void textBoxLatitude_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same rule as longitude: the last accepted value is kept when the text does not
				// parse.
				Latitude = double.Parse(textBoxLatitude.Text);
			}
			catch (FormatException)
			{
				textBoxLatitude.Undo();
				textBoxLatitude.ClearUndo();
				MessageBox.Show("Invalid Latitude Format");
			}
		}

	}
}
