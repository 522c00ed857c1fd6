/*
 * A Windows Forms panel for editing a monitor's settings: the alarm notification address and port,
 * depth and low-flow alarms, dual data rate, rain alarm, sampling, data optimization, unidepth
 * averaging, SCADA, scrubbing, and the choice and cross-check of combo sensors. The host moves
 * each value in and out through properties that wrap one control each. Combo-box values are int
 * values loaded from resource-string pairs, and flags are exposed as 0 or 1 shorts.
 * EnableLowFlowAlarm, DualDataRateEnable, SetRainAlertMode and the sampling-type handler keep
 * dependent controls enabled or disabled to match. The fields mRainAlertMode and mDisableDDR feed
 * into DualDataRateEnable, and LoadAvailableComboSensors switches the panel into combo sensor mode
 * when the monitoring point has combo devices.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.FileIO;


namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// mResourceManager, mUnitsInformation, errorProvider, LoadResourceManager and
	/// LoadUnitsInformation are not declared here, so they come from BaseControl; the constructor
	/// and LoadComboBoxes depend on them.
	/// </summary>
	public class MLIParameters : BaseControl
	{

		/// <summary>
		/// Holds -1 until the host assigns MonitoringPointNumber.
		/// </summary>
		private int            mMonitoringPointNumber =  -1;
	    /// <summary>
	    /// Set only through RainAlertMode; DualDataRateEnable reads it so that other code paths
	    /// cannot turn the dual data rate group back on while rain alert mode is active.
	    /// </summary>
	    private bool           mRainAlertMode;
		/// <summary>
		/// Chooses between TCP/IP and phone handling: port enabled or forced to 0, the address
		/// length limit, and the label text. MLIParameters_Load reads it again when the panel is
		/// shown.
		/// </summary>
		private bool           mTcpIpMode;
		/// <summary>
		/// Becomes true when DualDataRateAvailable is set to false; DualDataRateEnable then returns
		/// without touching the group.
		/// </summary>
		private bool		   mDisableDDR;
		/// <summary>
		/// One value per hour, 24 in all, starting at zero; SetTypicalDay replaces the whole array
		/// rather than copying into it.
		/// </summary>
		private float[]		   mTypicalWeekendDay = new float[24];
		private float[]		   mTypicalWeekDay = new float[24];
		/// <summary>
		/// Only stored and returned for the host; nothing else in this class reads it.
		/// </summary>
		private string         mProfileConnectionString;
	    private string         mLocationName;
		private string         mLocationFolder;
        private string         mSystemFolder;
		private System.Windows.Forms.GroupBox groupBoxAlarmNotification;
		private System.Windows.Forms.Label		labelPhoneNumber;
		private System.Windows.Forms.TextBox	textBoxPhoneNumber;
		private System.Windows.Forms.Label		labelPort;
		private System.Windows.Forms.NumericUpDown		numericUpDownPort;
        private System.Windows.Forms.GroupBox groupBoxDepthAlarms;
		private System.Windows.Forms.Label labelDepthThreshold1;
        private UnitsItem unitsItemDepthThreshold1;
		private System.Windows.Forms.GroupBox groupBoxLowFlowAlarm;
        private System.Windows.Forms.NumericUpDown numericUpDownLowFlowReadingsToAverage;
        private System.Windows.Forms.Label labelLowFlowReadingsToAverage;
		private System.Windows.Forms.Label labelWetRecovery;
        private System.Windows.Forms.ComboBox comboBoxWetRecovery;
		private System.Windows.Forms.GroupBox groupBoxTypicalDays;
		private System.Windows.Forms.Button buttonView;
		private System.Windows.Forms.Label labelStartDate;
        private System.Windows.Forms.DateTimePicker  dateTimePickerStartDate;
		private System.Windows.Forms.Label labelNumDays;
		private System.Windows.Forms.NumericUpDown numericUpDownNumDays;
		private System.Windows.Forms.Button buttonCalculate;
		private System.Windows.Forms.GroupBox groupBoxDualDataRate;
		private System.Windows.Forms.Label labelOption;
		private System.Windows.Forms.Label labelDDRDepthThreshold;
        private UnitsItem unitsItemDDRDepthThreshold;
		private System.Windows.Forms.GroupBox groupBoxScrubbingAlgorithm;
        private System.Windows.Forms.ComboBox comboBoxScrubbingAlgorithm;
		private System.Windows.Forms.GroupBox groupBoxScada;
		private System.Windows.Forms.CheckBox checkBoxLastDataArray;
		private System.Windows.Forms.GroupBox groupBoxRainIntensity;
		private System.Windows.Forms.Label labelRainTotalAlarm;
		private System.Windows.Forms.Label labelUnitOfTime;
        private System.Windows.Forms.ComboBox comboBoxUnitOfTime;
		private System.Windows.Forms.GroupBox groupBoxSampling;
		private System.Windows.Forms.Label labelSamplingType;
        private System.Windows.Forms.ComboBox comboBoxSamplingType;
		private System.Windows.Forms.Label                 labelTrigger;
        private System.Windows.Forms.Label labelSamplesPerWakeup;
        private System.Windows.Forms.NumericUpDown numericUpDownSamplesPerWakeup;
		private System.Windows.Forms.Label labelSamplingDelay;
        private System.Windows.Forms.GroupBox groupBoxDataOptimization;
		private System.Windows.Forms.CheckBox checkBoxVelocityEditing;
		private System.Windows.Forms.CheckBox checkBoxAutomaticPressureCalibration;
		private System.Windows.Forms.ComboBox comboBoxDualDataRate;
		private UnitsItem                  unitsItemRainTotal;
        private System.Windows.Forms.NumericUpDown numericUpDownSampleDelay;
		private System.Windows.Forms.Label labelDelaySec;
		private System.Windows.Forms.CheckBox checkBoxHolidays;
		private System.Windows.Forms.GroupBox groupBoxHolidays;
		private System.Windows.Forms.Button buttonSystemHolidays;
		private System.Windows.Forms.Label labelLowFlowThresholdType;
		private System.Windows.Forms.ComboBox comboBoxLowFlowThresholdType;
		private UnitsItem                  unitsItemThresholdValue;
		private System.Windows.Forms.Label labelLossThreshold;
		private UnitsItem                  unitsItemSamplingTrigger;
		private System.Windows.Forms.GroupBox             groupBoxUnidepthAveraging;
		private System.Windows.Forms.CheckBox             checkBoxStoreUnidepth;
        private System.Windows.Forms.NumericUpDown numericUpDownUnidepthReadingsToAverage;
		private System.Windows.Forms.Label                labelUnidepthReadingsToAverage;
		private UnitsItem                  unitsItemDepthThreshold2;
		private System.Windows.Forms.Label                  labelDepthThreshold2;
		private System.Windows.Forms.ListBox listDataComments;
		private System.Windows.Forms.GroupBox groupBoxComboSensor;
		private System.Windows.Forms.GroupBox             groupBoxCrossCheck;
		private System.Windows.Forms.Label                labelXDepth;
		private UnitsItem                  unitsItemXDepth;
		private UnitsItem                  unitsItemXVelocity;
		private System.Windows.Forms.Label                labelXVel;
		private System.Windows.Forms.CheckBox             checkBoxXDepth;
		private System.Windows.Forms.CheckBox             checkBoxXVelocity;
		private System.Windows.Forms.ComboBox comboBoxDepthSensor;
		private System.Windows.Forms.Label              labelDepth;
		private System.Windows.Forms.Label              labelVelocity;
		private System.Windows.Forms.ComboBox comboBoxVelocitySensor;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Resources must be loaded first because LoadComboBoxes reads its item lists through
		/// mResourceManager, and the units tables must be in place before any value is shown.
		/// </summary>
		public MLIParameters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			LoadResourceManager();
			LoadUnitsInformation();
			LoadComboBoxes();

		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, not from a finalizer, and
		/// then lets BaseControl release the rest.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		public bool TcpIpMode 
		{
			get{return mTcpIpMode;}
			set 
			{ 
				// Stored before the checks below because UpdatePhoneNumberLabel reads mTcpIpMode
				// to pick its text.
				mTcpIpMode = value;
				// Enable port number field
				numericUpDownPort.Enabled = value;
				// When switching to TCP/IP from phone mode, where the port is 0, the port becomes
				// 2100; a nonzero port that was already set is kept. A limit of 15 characters fits
				// the longest dotted IPv4 address, 255.255.255.255.
				if (value)
				{
					//	Set default
					if(numericUpDownPort.Value == 0)
						numericUpDownPort.Value = 2100;
					//	Set TCP/IP Address max length
					textBoxPhoneNumber.MaxLength = 15;
				}
				else
				{	//	Set port number field to 0 for phone networks
					// Phone networks always store port 0.
					numericUpDownPort.Value = 0;
					//	Set Phone number field max length
					textBoxPhoneNumber.MaxLength = 39;
				}
				// Leaves the label unchanged if the resource manager has not been loaded yet.
				UpdatePhoneNumberLabel();
				
			}
		}

	    /// <summary>
	    /// Write-only. Each assignment reapplies the enabled state of every affected group, even if
	    /// the value has not changed.
	    /// </summary>
	    public bool RainAlertMode
	    {
	        set 
            {
                mRainAlertMode = value;
                SetRainAlertMode();
            }
	    }

	    /// <summary>
	    /// The getter reports the group's current state, which SetRainAlertMode and SetTritonMode
	    /// can also change, so it does not simply echo the last value set here.
	    /// </summary>
	    public bool SamplingAvailable
	    {
	        get{ return groupBoxSampling.Enabled;}
	        set { groupBoxSampling.Enabled = value;}
	    }

	    /// <summary>
	    /// Setting this to true enables the group directly, but later calls to DualDataRateEnable
	    /// can still disable it while rain alert mode is on.
	    /// </summary>
	    public bool DualDataRateAvailable
	    {
	        set
            {
                // Kept so that DualDataRateEnable never enables the group again after it has been
                // marked unavailable.
                mDisableDDR = !value;
				groupBoxDualDataRate.Enabled = value;
	        }
	    }

	    /// <summary>
	    /// Enables or disables only the address text box; the port field follows TcpIpMode instead.
	    /// </summary>
	    public bool CryoutAvailable
	    {
	        set{ textBoxPhoneNumber.Enabled = value;}
	    }

	    /// <summary>
	    /// SetRainAlertMode also writes this group's Enabled state, so whichever runs last decides
	    /// it.
	    /// </summary>
	    public bool LowFlowAvailable
	    {
	        set{ groupBoxLowFlowAlarm.Enabled = value;}
	    }

		public string ProfileConnectionString
		{
			get{return mProfileConnectionString;}
			set{mProfileConnectionString = value;}

		}

		/// <summary>
		/// Write-only; the value is kept in mMonitoringPointNumber.
		/// </summary>
		public int MonitoringPointNumber
		{
			set { mMonitoringPointNumber = value; }
		}

	    public string LocationName
	    {
	        set { mLocationName = value;}
	    }

		public string LocationFolder
		{
			set { mLocationFolder = value; }
		}

		public string SystemFolder
		{
			set { mSystemFolder = value; }
		}


		/// <summary>
		/// Both depth thresholds allow 0 to 10000, the range set on their UnitsItem fields in the
		/// designer.
		/// </summary>
		public float DepthThreshold1
		{
			get{ return unitsItemDepthThreshold1.Value;}
			set { unitsItemDepthThreshold1.Value = value;}
		}

        public float DepthThreshold2
        {
            get { return unitsItemDepthThreshold2.Value; }
            set { unitsItemDepthThreshold2.Value = value; }
        }

		public string PhoneNumber
		{
			get{return textBoxPhoneNumber.Text; }
			set {textBoxPhoneNumber.Text = value;}
		}

		/// <summary>
		/// The setter throws ArgumentOutOfRangeException for values outside the NumericUpDown range
		/// of 0 to 9999, for example when the host passes 10000.
		/// </summary>
		public int Port
		{
			get{return (int)numericUpDownPort.Value;}
			set {numericUpDownPort.Value = value;}
		}

		public short DualDataRate
		{
			get
			{
				// Returns 0 when nothing is selected. The other combo getters do the same.
				short dualDataRate = 0;
				if(comboBoxDualDataRate.SelectedValue != null)
				    dualDataRate = (short)((int)comboBoxDualDataRate.SelectedValue);
				return dualDataRate;
			}
			set
			{
				comboBoxDualDataRate.SelectedValue = (int)value;
                // Refreshes the DDR threshold field now. SelectedValueChanged does the same thing,
                // but only when the value actually changes.
                EnableDepthThreshold();
			}

		}

		public float DDRThreshold
		{
			get {return unitsItemDDRDepthThreshold.Value;}
			set {unitsItemDDRDepthThreshold.Value = value;}
		}

		/// <summary>
		/// Returns 0 when nothing is selected, and the setter treats 0 as meaning the first listed
		/// sensor.
		/// </summary>
		public int DepthComboSensor
		{
			get
			{
				int     sensorIndex = 0;
				if (comboBoxDepthSensor.SelectedValue != null)
				    sensorIndex = (int)comboBoxDepthSensor.SelectedValue;
				return sensorIndex;
			}
			set
			{
				// Zero picks the first listed sensor instead of searching for an item whose value
				// is 0. An empty list falls through to the plain SelectedValue assignment.
				if (value == 0 && comboBoxDepthSensor.Items.Count > 0)
				{
					comboBoxDepthSensor.SelectedIndex = 0;
					return;
				}
			    comboBoxDepthSensor.SelectedValue = value;
			}
		}

		public int VelocityComboSensor
		{
			get
			{
				int     sensorIndex = 0;
				if (comboBoxVelocitySensor.SelectedValue != null)
				    sensorIndex = (int)comboBoxVelocitySensor.SelectedValue;
				return sensorIndex;
			}
			set
			{
				// Zero picks the first listed sensor, in the same way as for depth.
				if (value == 0 && comboBoxVelocitySensor.Items.Count > 0)
				{
					comboBoxVelocitySensor.SelectedIndex = 0;
					return;
				}
				comboBoxVelocitySensor.SelectedValue = value;
			}
		}

		public short Scada
		{
			// Flags are stored as 0 or 1. When setting, any value other than zero checks the box.
			get {return checkBoxLastDataArray.Checked ? (short)1 : (short)0;}
			set {checkBoxLastDataArray.Checked = value == 0 ? false : true;}
		}

		public short Sampling
		{
			get
			{
				short sample = 0;
				if(comboBoxSamplingType.SelectedValue != null)
				    sample = (short)((int)comboBoxSamplingType.SelectedValue);
				return sample;
			}
			set
			{
				comboBoxSamplingType.SelectedValue = (int)value;
				// The handler is called directly because SelectedValueChanged is not raised when
				// the value is unchanged. This keeps the trigger units in step with the sampling
				// type either way.
				comboBoxSamplingType_SelectedValueChanged(null, null);
			}
		}

        /// <summary>
        /// The units this value is shown in depend on the sampling type; see
        /// comboBoxSamplingType_SelectedValueChanged.
        /// </summary>
        public float SamplingTrigger
        {
			get { return unitsItemSamplingTrigger.Value;}
            set { unitsItemSamplingTrigger.Value = value; }
        }
		/// <summary>
		/// The designer sets no range on this box, so the NumericUpDown defaults of 0 to 100 apply;
		/// values outside that range throw when set.
		/// </summary>
		public short SamplingDelay
		{
			get{return (short)numericUpDownSampleDelay.Value;}
			set {numericUpDownSampleDelay.Value = value;}
		}

        /// <summary>
        /// Limited to 1 through 10 by the designer; setting 0 or 11 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public short SamplesPerWakeup
        {
            get { return (short)numericUpDownSamplesPerWakeup.Value; }
            set { numericUpDownSamplesPerWakeup.Value = value; }
        }

        public short VelocityEditing
        {
            get { return (checkBoxVelocityEditing.Checked ? (short)1 : (short)0); }
            set { checkBoxVelocityEditing.Checked = value == 0 ? false : true; }
        }

		public short AutomaticPressureCalibration
		{
			get{return (checkBoxAutomaticPressureCalibration.Checked ? (short)1 : (short)0);}
			set { checkBoxAutomaticPressureCalibration.Checked = value == 0 ? false : true;}
		}

		public float LowFlowThreshold
		{
			get {return unitsItemThresholdValue.Value;}
			set {unitsItemThresholdValue.Value = value;}
		}

		/// <summary>
		/// Limited to 1 through 24 by the designer; values outside that range throw when set.
		/// </summary>
		public short LowFlowReadingsToAverage
		{
			get { return (short) numericUpDownLowFlowReadingsToAverage.Value; }
			set { numericUpDownLowFlowReadingsToAverage.Value = value; }
		}

		public short Holidays
		{
			get {return (checkBoxHolidays.Checked ? (short)1 : (short)0);}
			set {checkBoxHolidays.Checked = value == 0 ? false : true;}
		}
		public float RainTotal
		{
			get { return unitsItemRainTotal.Value;}
			set {unitsItemRainTotal.Value = value;}
		}
		public short UnitOfTime
		{
			get
			{
				short unit = 0;
				if(comboBoxUnitOfTime.SelectedValue != null)
				    unit = (short)((int)comboBoxUnitOfTime.SelectedValue);
				return unit;
			}
			set 	
			{ 
				comboBoxUnitOfTime.SelectedValue = (int)value;

			}
		}

		/// <summary>
		/// Same 1 to 24 range as the low-flow average.
		/// </summary>
		public short UnidepthReadingsToAverage
		{
			get { return (short) numericUpDownUnidepthReadingsToAverage.Value; }
			set { numericUpDownUnidepthReadingsToAverage.Value = value;}
		}

		public short StoreUnidepth
		{
			get { return (checkBoxStoreUnidepth.Checked  ? (short)1 : (short)0);}
			set { checkBoxStoreUnidepth.Checked = value == 0 ? false : true;}
		}

		public short LowFlowAlarm
		{
			// This is the list position, not a paired value like the other combo boxes.
			get{return (short)comboBoxLowFlowThresholdType.SelectedIndex;}
			set
			{
				// An index past the end of the list is ignored, and the current threshold type
				// stays as it is.
				if (value < comboBoxLowFlowThresholdType.Items.Count)
				{
					// A value of -1 passes the check and clears the selection, after which
					// EnableLowFlowAlarm turns the threshold off. Values below -1 make
					// SelectedIndex throw.
					comboBoxLowFlowThresholdType.SelectedIndex = value;
					// If the index changed, SelectedIndexChanged has already run this, so it may
					// run twice; repeating it gives the same result.
					EnableLowFlowAlarm();
				}
			}
		}
		public short WetRecovery
		{
			get
			{
				short percent = 0;
				if(comboBoxWetRecovery.SelectedValue != null)
				    percent = (short)((int)comboBoxWetRecovery.SelectedValue);
				return percent;
			}
			set
			{
				comboBoxWetRecovery.SelectedValue = (int)value;
			}
		}

		public short ScrubbingAlgorithm
		{
			get
			{
				short scrub = 0;
				if(comboBoxScrubbingAlgorithm.SelectedValue != null)
				    scrub = (short)((int)comboBoxScrubbingAlgorithm.SelectedValue);
				return scrub;
			}
			set { comboBoxScrubbingAlgorithm.SelectedValue = (int)value;}
		}

		/// <summary>
		/// Affects only the combo box. The surrounding group is enabled or disabled separately by
		/// SetRainAlertMode and SetTritonMode.
		/// </summary>
		public bool EnableScrubbingAlgorithm
		{
			set { comboBoxScrubbingAlgorithm.Enabled = value;}
		}

		public bool EnableCrossCheckDepth
		{
			get { return checkBoxXDepth.Checked;}
			set 
			{
				// The tolerance field is also enabled here, not just through the CheckedChanged
				// event, so it matches even when the checked state does not change.
				checkBoxXDepth.Checked = value;
				unitsItemXDepth.Enabled = value;
			}
		}

		/// <summary>
		/// Works the same way as EnableCrossCheckDepth, but for the velocity tolerance.
		/// </summary>
		public bool EnableCrossCheckVelocity
		{
			get { return checkBoxXVelocity.Checked;}
			set 
			{
				checkBoxXVelocity.Checked = value;
				unitsItemXVelocity.Enabled = value;
			}
		}

		public float CrossCheckDepthTolerance
		{
			get { return unitsItemXDepth.Value;}
			set { unitsItemXDepth.Value = value;}
		}

		public float CrossCheckVelocityTolerance
		{
			get { return unitsItemXVelocity.Value;}
			set { unitsItemXVelocity.Value = value;}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation4 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation5 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation6 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation7 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation8 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			this.groupBoxAlarmNotification = new System.Windows.Forms.GroupBox();
			this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
			this.labelPort = new System.Windows.Forms.Label();
			this.textBoxPhoneNumber = new System.Windows.Forms.TextBox();
			this.labelPhoneNumber = new System.Windows.Forms.Label();
			this.groupBoxDepthAlarms = new System.Windows.Forms.GroupBox();
			this.unitsItemDepthThreshold2 = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelDepthThreshold2 = new System.Windows.Forms.Label();
			this.unitsItemDepthThreshold1 = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelDepthThreshold1 = new System.Windows.Forms.Label();
			this.groupBoxLowFlowAlarm = new System.Windows.Forms.GroupBox();
			this.unitsItemThresholdValue = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.comboBoxLowFlowThresholdType = new System.Windows.Forms.ComboBox();
			this.labelLowFlowThresholdType = new System.Windows.Forms.Label();
			this.groupBoxHolidays = new System.Windows.Forms.GroupBox();
			this.checkBoxHolidays = new System.Windows.Forms.CheckBox();
			this.buttonSystemHolidays = new System.Windows.Forms.Button();
			this.groupBoxTypicalDays = new System.Windows.Forms.GroupBox();
			this.listDataComments = new System.Windows.Forms.ListBox();
			this.buttonCalculate = new System.Windows.Forms.Button();
			this.numericUpDownNumDays = new System.Windows.Forms.NumericUpDown();
			this.labelNumDays = new System.Windows.Forms.Label();
			this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
			this.labelStartDate = new System.Windows.Forms.Label();
			this.buttonView = new System.Windows.Forms.Button();
			this.comboBoxWetRecovery = new System.Windows.Forms.ComboBox();
			this.labelWetRecovery = new System.Windows.Forms.Label();
			this.numericUpDownLowFlowReadingsToAverage = new System.Windows.Forms.NumericUpDown();
			this.labelLowFlowReadingsToAverage = new System.Windows.Forms.Label();
			this.labelLossThreshold = new System.Windows.Forms.Label();
			this.groupBoxDualDataRate = new System.Windows.Forms.GroupBox();
			this.unitsItemDDRDepthThreshold = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelDDRDepthThreshold = new System.Windows.Forms.Label();
			this.comboBoxDualDataRate = new System.Windows.Forms.ComboBox();
			this.labelOption = new System.Windows.Forms.Label();
			this.groupBoxScrubbingAlgorithm = new System.Windows.Forms.GroupBox();
			this.comboBoxScrubbingAlgorithm = new System.Windows.Forms.ComboBox();
			this.groupBoxScada = new System.Windows.Forms.GroupBox();
			this.checkBoxLastDataArray = new System.Windows.Forms.CheckBox();
			this.groupBoxRainIntensity = new System.Windows.Forms.GroupBox();
			this.comboBoxUnitOfTime = new System.Windows.Forms.ComboBox();
			this.labelUnitOfTime = new System.Windows.Forms.Label();
			this.unitsItemRainTotal = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelRainTotalAlarm = new System.Windows.Forms.Label();
			this.groupBoxSampling = new System.Windows.Forms.GroupBox();
			this.unitsItemSamplingTrigger = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelDelaySec = new System.Windows.Forms.Label();
			this.numericUpDownSampleDelay = new System.Windows.Forms.NumericUpDown();
			this.labelSamplingDelay = new System.Windows.Forms.Label();
			this.numericUpDownSamplesPerWakeup = new System.Windows.Forms.NumericUpDown();
			this.labelSamplesPerWakeup = new System.Windows.Forms.Label();
			this.labelTrigger = new System.Windows.Forms.Label();
			this.comboBoxSamplingType = new System.Windows.Forms.ComboBox();
			this.labelSamplingType = new System.Windows.Forms.Label();
			this.groupBoxDataOptimization = new System.Windows.Forms.GroupBox();
			this.checkBoxAutomaticPressureCalibration = new System.Windows.Forms.CheckBox();
			this.checkBoxVelocityEditing = new System.Windows.Forms.CheckBox();
			this.groupBoxUnidepthAveraging = new System.Windows.Forms.GroupBox();
			this.checkBoxStoreUnidepth = new System.Windows.Forms.CheckBox();
			this.numericUpDownUnidepthReadingsToAverage = new System.Windows.Forms.NumericUpDown();
			this.labelUnidepthReadingsToAverage = new System.Windows.Forms.Label();
			this.groupBoxComboSensor = new System.Windows.Forms.GroupBox();
			this.labelVelocity = new System.Windows.Forms.Label();
			this.comboBoxVelocitySensor = new System.Windows.Forms.ComboBox();
			this.labelDepth = new System.Windows.Forms.Label();
			this.comboBoxDepthSensor = new System.Windows.Forms.ComboBox();
			this.groupBoxCrossCheck = new System.Windows.Forms.GroupBox();
			this.checkBoxXVelocity = new System.Windows.Forms.CheckBox();
			this.unitsItemXVelocity = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelXVel = new System.Windows.Forms.Label();
			this.unitsItemXDepth = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelXDepth = new System.Windows.Forms.Label();
			this.checkBoxXDepth = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBoxAlarmNotification.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
			this.groupBoxDepthAlarms.SuspendLayout();
			this.groupBoxLowFlowAlarm.SuspendLayout();
			this.groupBoxHolidays.SuspendLayout();
			this.groupBoxTypicalDays.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowFlowReadingsToAverage)).BeginInit();
			this.groupBoxDualDataRate.SuspendLayout();
			this.groupBoxScrubbingAlgorithm.SuspendLayout();
			this.groupBoxScada.SuspendLayout();
			this.groupBoxRainIntensity.SuspendLayout();
			this.groupBoxSampling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSampleDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamplesPerWakeup)).BeginInit();
			this.groupBoxDataOptimization.SuspendLayout();
			this.groupBoxUnidepthAveraging.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUnidepthReadingsToAverage)).BeginInit();
			this.groupBoxComboSensor.SuspendLayout();
			this.groupBoxCrossCheck.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxAlarmNotification
			// 
			this.groupBoxAlarmNotification.Controls.Add(this.numericUpDownPort);
			this.groupBoxAlarmNotification.Controls.Add(this.labelPort);
			this.groupBoxAlarmNotification.Controls.Add(this.textBoxPhoneNumber);
			this.groupBoxAlarmNotification.Controls.Add(this.labelPhoneNumber);
			this.groupBoxAlarmNotification.Location = new System.Drawing.Point(8, 8);
			this.groupBoxAlarmNotification.Name = "groupBoxAlarmNotification";
			this.groupBoxAlarmNotification.Size = new System.Drawing.Size(456, 56);
			this.groupBoxAlarmNotification.TabIndex = 0;
			this.groupBoxAlarmNotification.TabStop = false;
			this.groupBoxAlarmNotification.Text = "Alarm Notification";
			// 
			// numericUpDownPort
			// 
			this.numericUpDownPort.Location = new System.Drawing.Point(368, 24);
			this.numericUpDownPort.Maximum = new System.Decimal(new int[] {9999, 0, 0, 0});
			this.numericUpDownPort.Name = "numericUpDownPort";
			this.numericUpDownPort.Size = new System.Drawing.Size(64, 20);
			this.numericUpDownPort.TabIndex = 1;
			this.numericUpDownPort.Value = new System.Decimal(new int[] {2100, 0, 0, 0});
			// 
			// labelPort
			// 
			this.labelPort.Location = new System.Drawing.Point(328, 24);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(32, 16);
			this.labelPort.TabIndex = 2;
			this.labelPort.Text = "Port";
			// 
			// textBoxPhoneNumber
			// 
			this.textBoxPhoneNumber.Location = new System.Drawing.Point(136, 23);
			this.textBoxPhoneNumber.MaxLength = 39;
			this.textBoxPhoneNumber.Name = "textBoxPhoneNumber";
			this.textBoxPhoneNumber.Size = new System.Drawing.Size(186, 20);
			this.textBoxPhoneNumber.TabIndex = 0;
			// 
			// labelPhoneNumber
			// 
			this.labelPhoneNumber.Location = new System.Drawing.Point(8, 24);
			this.labelPhoneNumber.Name = "labelPhoneNumber";
			this.labelPhoneNumber.Size = new System.Drawing.Size(122, 16);
			this.labelPhoneNumber.TabIndex = 0;
			this.labelPhoneNumber.Text = "Phone Number";
			// 
			// groupBoxDepthAlarms
			// 
			this.groupBoxDepthAlarms.Controls.Add(this.unitsItemDepthThreshold2);
			this.groupBoxDepthAlarms.Controls.Add(this.labelDepthThreshold2);
			this.groupBoxDepthAlarms.Controls.Add(this.unitsItemDepthThreshold1);
			this.groupBoxDepthAlarms.Controls.Add(this.labelDepthThreshold1);
			this.groupBoxDepthAlarms.Location = new System.Drawing.Point(8, 72);
			this.groupBoxDepthAlarms.Name = "groupBoxDepthAlarms";
			this.groupBoxDepthAlarms.Size = new System.Drawing.Size(256, 88);
			this.groupBoxDepthAlarms.TabIndex = 1;
			this.groupBoxDepthAlarms.TabStop = false;
			this.groupBoxDepthAlarms.Text = "Depth Alarms";
			// 
			// unitsItemDepthThreshold2
			// 
			this.unitsItemDepthThreshold2.ConvertUnits = true;
			this.unitsItemDepthThreshold2.ConvertZero = true;
			this.unitsItemDepthThreshold2.DecimalDigits = 2;
			this.unitsItemDepthThreshold2.Location = new System.Drawing.Point(128, 48);
			this.unitsItemDepthThreshold2.LockDecimalDigits = false;
			this.unitsItemDepthThreshold2.Maximum = 10000F;
			this.unitsItemDepthThreshold2.Minimum = 0F;
			this.unitsItemDepthThreshold2.Name = "unitsItemDepthThreshold2";
			this.unitsItemDepthThreshold2.ReadOnly = false;
			this.unitsItemDepthThreshold2.Size = new System.Drawing.Size(104, 32);
			this.unitsItemDepthThreshold2.TabIndex = 1;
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
            "#",
            ""};
			this.unitsItemDepthThreshold2.UnitsInformation = unitsInformation1;
			this.unitsItemDepthThreshold2.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Distance;
			this.unitsItemDepthThreshold2.Value = 0F;
			// 
			// labelDepthThreshold2
			// 
			this.labelDepthThreshold2.Location = new System.Drawing.Point(8, 56);
			this.labelDepthThreshold2.Name = "labelDepthThreshold2";
			this.labelDepthThreshold2.Size = new System.Drawing.Size(112, 16);
			this.labelDepthThreshold2.TabIndex = 2;
			this.labelDepthThreshold2.Text = "High-High Threshold";
			this.labelDepthThreshold2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// unitsItemDepthThreshold1
			// 
			this.unitsItemDepthThreshold1.ConvertUnits = true;
			this.unitsItemDepthThreshold1.ConvertZero = true;
			this.unitsItemDepthThreshold1.DecimalDigits = 2;
			this.unitsItemDepthThreshold1.Location = new System.Drawing.Point(128, 16);
			this.unitsItemDepthThreshold1.LockDecimalDigits = false;
			this.unitsItemDepthThreshold1.Maximum = 10000F;
			this.unitsItemDepthThreshold1.Minimum = 0F;
			this.unitsItemDepthThreshold1.Name = "unitsItemDepthThreshold1";
			this.unitsItemDepthThreshold1.ReadOnly = false;
			this.unitsItemDepthThreshold1.Size = new System.Drawing.Size(104, 32);
			this.unitsItemDepthThreshold1.TabIndex = 0;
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
            "#",
            ""};
			this.unitsItemDepthThreshold1.UnitsInformation = unitsInformation2;
			this.unitsItemDepthThreshold1.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Distance;
			this.unitsItemDepthThreshold1.Value = 0F;
			// 
			// labelDepthThreshold1
			// 
			this.labelDepthThreshold1.Location = new System.Drawing.Point(8, 24);
			this.labelDepthThreshold1.Name = "labelDepthThreshold1";
			this.labelDepthThreshold1.Size = new System.Drawing.Size(96, 16);
			this.labelDepthThreshold1.TabIndex = 0;
			this.labelDepthThreshold1.Text = "High Threshold";
			this.labelDepthThreshold1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxLowFlowAlarm
			// 
			this.groupBoxLowFlowAlarm.Controls.Add(this.unitsItemThresholdValue);
			this.groupBoxLowFlowAlarm.Controls.Add(this.comboBoxLowFlowThresholdType);
			this.groupBoxLowFlowAlarm.Controls.Add(this.labelLowFlowThresholdType);
			this.groupBoxLowFlowAlarm.Controls.Add(this.groupBoxHolidays);
			this.groupBoxLowFlowAlarm.Controls.Add(this.groupBoxTypicalDays);
			this.groupBoxLowFlowAlarm.Controls.Add(this.comboBoxWetRecovery);
			this.groupBoxLowFlowAlarm.Controls.Add(this.labelWetRecovery);
			this.groupBoxLowFlowAlarm.Controls.Add(this.numericUpDownLowFlowReadingsToAverage);
			this.groupBoxLowFlowAlarm.Controls.Add(this.labelLowFlowReadingsToAverage);
			this.groupBoxLowFlowAlarm.Controls.Add(this.labelLossThreshold);
			this.groupBoxLowFlowAlarm.Location = new System.Drawing.Point(8, 168);
			this.groupBoxLowFlowAlarm.Name = "groupBoxLowFlowAlarm";
			this.groupBoxLowFlowAlarm.Size = new System.Drawing.Size(456, 232);
			this.groupBoxLowFlowAlarm.TabIndex = 3;
			this.groupBoxLowFlowAlarm.TabStop = false;
			this.groupBoxLowFlowAlarm.Text = "Low Flow Alarm";
			// 
			// unitsItemThresholdValue
			// 
			this.unitsItemThresholdValue.ConvertUnits = true;
			this.unitsItemThresholdValue.ConvertZero = true;
			this.unitsItemThresholdValue.DecimalDigits = 2;
			this.unitsItemThresholdValue.Location = new System.Drawing.Point(128, 48);
			this.unitsItemThresholdValue.LockDecimalDigits = false;
			this.unitsItemThresholdValue.Maximum = 100F;
			this.unitsItemThresholdValue.Minimum = 0F;
			this.unitsItemThresholdValue.Name = "unitsItemThresholdValue";
			this.unitsItemThresholdValue.ReadOnly = false;
			this.unitsItemThresholdValue.Size = new System.Drawing.Size(112, 32);
			this.unitsItemThresholdValue.TabIndex = 1;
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
            "#",
            ""};
			this.unitsItemThresholdValue.UnitsInformation = unitsInformation3;
			this.unitsItemThresholdValue.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Percent;
			this.unitsItemThresholdValue.Value = 0F;
			// 
			// comboBoxLowFlowThresholdType
			// 
			this.comboBoxLowFlowThresholdType.Location = new System.Drawing.Point(136, 24);
			this.comboBoxLowFlowThresholdType.Name = "comboBoxLowFlowThresholdType";
			this.comboBoxLowFlowThresholdType.Size = new System.Drawing.Size(136, 21);
			this.comboBoxLowFlowThresholdType.TabIndex = 0;
			this.comboBoxLowFlowThresholdType.SelectedIndexChanged += new System.EventHandler(this.comboBoxLowFlowThresholdType_SelectedIndexChanged);
			// 
			// labelLowFlowThresholdType
			// 
			this.labelLowFlowThresholdType.Location = new System.Drawing.Point(8, 24);
			this.labelLowFlowThresholdType.Name = "labelLowFlowThresholdType";
			this.labelLowFlowThresholdType.Size = new System.Drawing.Size(120, 16);
			this.labelLowFlowThresholdType.TabIndex = 13;
			this.labelLowFlowThresholdType.Text = "Threshold Type";
			this.labelLowFlowThresholdType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxHolidays
			// 
			this.groupBoxHolidays.Controls.Add(this.checkBoxHolidays);
			this.groupBoxHolidays.Controls.Add(this.buttonSystemHolidays);
			this.groupBoxHolidays.Location = new System.Drawing.Point(8, 160);
			this.groupBoxHolidays.Name = "groupBoxHolidays";
			this.groupBoxHolidays.Size = new System.Drawing.Size(264, 64);
			this.groupBoxHolidays.TabIndex = 12;
			this.groupBoxHolidays.TabStop = false;
			this.groupBoxHolidays.Text = "Holidays";
			// 
			// checkBoxHolidays
			// 
			this.checkBoxHolidays.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxHolidays.Location = new System.Drawing.Point(16, 24);
			this.checkBoxHolidays.Name = "checkBoxHolidays";
			this.checkBoxHolidays.Size = new System.Drawing.Size(72, 24);
			this.checkBoxHolidays.TabIndex = 10;
			this.checkBoxHolidays.Text = "Enabled";
			// 
			// buttonSystemHolidays
			// 
			this.buttonSystemHolidays.Location = new System.Drawing.Point(112, 24);
			this.buttonSystemHolidays.Name = "buttonSystemHolidays";
			this.buttonSystemHolidays.Size = new System.Drawing.Size(64, 24);
			this.buttonSystemHolidays.TabIndex = 12;
			this.buttonSystemHolidays.Text = "View";
			this.buttonSystemHolidays.Click += new System.EventHandler(this.buttonSystemHolidays_Click);
			// 
			// groupBoxTypicalDays
			// 
			this.groupBoxTypicalDays.Controls.Add(this.listDataComments);
			this.groupBoxTypicalDays.Controls.Add(this.buttonCalculate);
			this.groupBoxTypicalDays.Controls.Add(this.numericUpDownNumDays);
			this.groupBoxTypicalDays.Controls.Add(this.labelNumDays);
			this.groupBoxTypicalDays.Controls.Add(this.dateTimePickerStartDate);
			this.groupBoxTypicalDays.Controls.Add(this.labelStartDate);
			this.groupBoxTypicalDays.Controls.Add(this.buttonView);
			this.groupBoxTypicalDays.Location = new System.Drawing.Point(280, 16);
			this.groupBoxTypicalDays.Name = "groupBoxTypicalDays";
			this.groupBoxTypicalDays.Size = new System.Drawing.Size(168, 208);
			this.groupBoxTypicalDays.TabIndex = 4;
			this.groupBoxTypicalDays.TabStop = false;
			this.groupBoxTypicalDays.Text = "Typical Days";
			// 
			// listDataComments
			// 
			this.listDataComments.BackColor = System.Drawing.SystemColors.Control;
			this.listDataComments.HorizontalScrollbar = true;
			this.listDataComments.Location = new System.Drawing.Point(8, 132);
			this.listDataComments.Name = "listDataComments";
			this.listDataComments.Size = new System.Drawing.Size(152, 69);
			this.listDataComments.TabIndex = 7;
			// 
			// buttonCalculate
			// 
			this.buttonCalculate.Location = new System.Drawing.Point(16, 96);
			this.buttonCalculate.Name = "buttonCalculate";
			this.buttonCalculate.Size = new System.Drawing.Size(64, 24);
			this.buttonCalculate.TabIndex = 2;
			this.buttonCalculate.Text = "Calculate";
			this.buttonCalculate.Click += new System.EventHandler(this.buttonCalculate_Click);
			// 
			// numericUpDownNumDays
			// 
			this.numericUpDownNumDays.Location = new System.Drawing.Point(72, 56);
			this.numericUpDownNumDays.Name = "numericUpDownNumDays";
			this.numericUpDownNumDays.Size = new System.Drawing.Size(64, 20);
			this.numericUpDownNumDays.TabIndex = 1;
			this.numericUpDownNumDays.Value = new System.Decimal(new int[] {30, 0, 0, 0});
			// 
			// labelNumDays
			// 
			this.labelNumDays.Location = new System.Drawing.Point(8, 56);
			this.labelNumDays.Name = "labelNumDays";
			this.labelNumDays.Size = new System.Drawing.Size(64, 16);
			this.labelNumDays.TabIndex = 3;
			this.labelNumDays.Text = "Num Days";
			this.labelNumDays.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateTimePickerStartDate
			// 
			this.dateTimePickerStartDate.CustomFormat = "MM/dd/yyyy";
			this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStartDate.Location = new System.Drawing.Point(72, 24);
			this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
			this.dateTimePickerStartDate.ShowUpDown = true;
			this.dateTimePickerStartDate.Size = new System.Drawing.Size(88, 20);
			this.dateTimePickerStartDate.TabIndex = 0;
			// 
			// labelStartDate
			// 
			this.labelStartDate.Location = new System.Drawing.Point(8, 24);
			this.labelStartDate.Name = "labelStartDate";
			this.labelStartDate.Size = new System.Drawing.Size(64, 16);
			this.labelStartDate.TabIndex = 1;
			this.labelStartDate.Text = "Start Date";
			this.labelStartDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// buttonView
			// 
			this.buttonView.Location = new System.Drawing.Point(88, 96);
			this.buttonView.Name = "buttonView";
			this.buttonView.Size = new System.Drawing.Size(64, 24);
			this.buttonView.TabIndex = 3;
			this.buttonView.Text = "View";
			this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
			// 
			// comboBoxWetRecovery
			// 
			this.comboBoxWetRecovery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWetRecovery.Location = new System.Drawing.Point(136, 120);
			this.comboBoxWetRecovery.Name = "comboBoxWetRecovery";
			this.comboBoxWetRecovery.Size = new System.Drawing.Size(136, 21);
			this.comboBoxWetRecovery.TabIndex = 3;
			// 
			// labelWetRecovery
			// 
			this.labelWetRecovery.Location = new System.Drawing.Point(8, 120);
			this.labelWetRecovery.Name = "labelWetRecovery";
			this.labelWetRecovery.Size = new System.Drawing.Size(80, 16);
			this.labelWetRecovery.TabIndex = 6;
			this.labelWetRecovery.Text = "Wet Recovery";
			this.labelWetRecovery.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// numericUpDownLowFlowReadingsToAverage
			// 
			this.numericUpDownLowFlowReadingsToAverage.Location = new System.Drawing.Point(136, 88);
			this.numericUpDownLowFlowReadingsToAverage.Maximum = new System.Decimal(new int[] {24, 0, 0, 0});
			this.numericUpDownLowFlowReadingsToAverage.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownLowFlowReadingsToAverage.Name = "numericUpDownLowFlowReadingsToAverage";
			this.numericUpDownLowFlowReadingsToAverage.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownLowFlowReadingsToAverage.TabIndex = 2;
			this.numericUpDownLowFlowReadingsToAverage.Value = new System.Decimal(new int[] {1, 0, 0, 0});
			// 
			// labelLowFlowReadingsToAverage
			// 
			this.labelLowFlowReadingsToAverage.Location = new System.Drawing.Point(8, 88);
			this.labelLowFlowReadingsToAverage.Name = "labelLowFlowReadingsToAverage";
			this.labelLowFlowReadingsToAverage.Size = new System.Drawing.Size(136, 16);
			this.labelLowFlowReadingsToAverage.TabIndex = 3;
			this.labelLowFlowReadingsToAverage.Text = "Flow readings to Average";
			this.labelLowFlowReadingsToAverage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelLossThreshold
			// 
			this.labelLossThreshold.Location = new System.Drawing.Point(8, 56);
			this.labelLossThreshold.Name = "labelLossThreshold";
			this.labelLossThreshold.Size = new System.Drawing.Size(120, 16);
			this.labelLossThreshold.TabIndex = 1;
			this.labelLossThreshold.Text = "Percent Loss";
			this.labelLossThreshold.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxDualDataRate
			// 
			this.groupBoxDualDataRate.Controls.Add(this.unitsItemDDRDepthThreshold);
			this.groupBoxDualDataRate.Controls.Add(this.labelDDRDepthThreshold);
			this.groupBoxDualDataRate.Controls.Add(this.comboBoxDualDataRate);
			this.groupBoxDualDataRate.Controls.Add(this.labelOption);
			this.groupBoxDualDataRate.Location = new System.Drawing.Point(8, 408);
			this.groupBoxDualDataRate.Name = "groupBoxDualDataRate";
			this.groupBoxDualDataRate.Size = new System.Drawing.Size(456, 64);
			this.groupBoxDualDataRate.TabIndex = 4;
			this.groupBoxDualDataRate.TabStop = false;
			this.groupBoxDualDataRate.Text = "Dual Data Rate (cannot be used with Low Flow or Rain alarms)";
			// 
			// unitsItemDDRDepthThreshold
			// 
			this.unitsItemDDRDepthThreshold.ConvertUnits = true;
			this.unitsItemDDRDepthThreshold.ConvertZero = true;
			this.unitsItemDDRDepthThreshold.DecimalDigits = 2;
			this.unitsItemDDRDepthThreshold.Location = new System.Drawing.Point(328, 16);
			this.unitsItemDDRDepthThreshold.LockDecimalDigits = false;
			this.unitsItemDDRDepthThreshold.Maximum = 10000F;
			this.unitsItemDDRDepthThreshold.Minimum = 0F;
			this.unitsItemDDRDepthThreshold.Name = "unitsItemDDRDepthThreshold";
			this.unitsItemDDRDepthThreshold.ReadOnly = false;
			this.unitsItemDDRDepthThreshold.Size = new System.Drawing.Size(112, 32);
			this.unitsItemDDRDepthThreshold.TabIndex = 1;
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
            "#",
            ""};
			this.unitsItemDDRDepthThreshold.UnitsInformation = unitsInformation4;
			this.unitsItemDDRDepthThreshold.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Distance;
			this.unitsItemDDRDepthThreshold.Value = 0F;
			// 
			// labelDDRDepthThreshold
			// 
			this.labelDDRDepthThreshold.Location = new System.Drawing.Point(240, 24);
			this.labelDDRDepthThreshold.Name = "labelDDRDepthThreshold";
			this.labelDDRDepthThreshold.Size = new System.Drawing.Size(88, 16);
			this.labelDDRDepthThreshold.TabIndex = 2;
			this.labelDDRDepthThreshold.Text = "Depth Threshold";
			this.labelDDRDepthThreshold.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// comboBoxDualDataRate
			// 
			this.comboBoxDualDataRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualDataRate.Location = new System.Drawing.Point(48, 24);
			this.comboBoxDualDataRate.Name = "comboBoxDualDataRate";
			this.comboBoxDualDataRate.Size = new System.Drawing.Size(176, 21);
			this.comboBoxDualDataRate.TabIndex = 0;
			// 
			// labelOption
			// 
			this.labelOption.Location = new System.Drawing.Point(8, 24);
			this.labelOption.Name = "labelOption";
			this.labelOption.Size = new System.Drawing.Size(48, 16);
			this.labelOption.TabIndex = 0;
			this.labelOption.Text = "Option";
			this.labelOption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxScrubbingAlgorithm
			// 
			this.groupBoxScrubbingAlgorithm.Controls.Add(this.comboBoxScrubbingAlgorithm);
			this.groupBoxScrubbingAlgorithm.Location = new System.Drawing.Point(472, 360);
			this.groupBoxScrubbingAlgorithm.Name = "groupBoxScrubbingAlgorithm";
			this.groupBoxScrubbingAlgorithm.Size = new System.Drawing.Size(224, 56);
			this.groupBoxScrubbingAlgorithm.TabIndex = 9;
			this.groupBoxScrubbingAlgorithm.TabStop = false;
			this.groupBoxScrubbingAlgorithm.Text = "Scrubbing Algorithm";
			// 
			// comboBoxScrubbingAlgorithm
			// 
			this.comboBoxScrubbingAlgorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxScrubbingAlgorithm.Location = new System.Drawing.Point(16, 24);
			this.comboBoxScrubbingAlgorithm.Name = "comboBoxScrubbingAlgorithm";
			this.comboBoxScrubbingAlgorithm.Size = new System.Drawing.Size(192, 21);
			this.comboBoxScrubbingAlgorithm.TabIndex = 0;
			// 
			// groupBoxScada
			// 
			this.groupBoxScada.Controls.Add(this.checkBoxLastDataArray);
			this.groupBoxScada.Location = new System.Drawing.Point(472, 416);
			this.groupBoxScada.Name = "groupBoxScada";
			this.groupBoxScada.Size = new System.Drawing.Size(224, 56);
			this.groupBoxScada.TabIndex = 10;
			this.groupBoxScada.TabStop = false;
			this.groupBoxScada.Text = "SCADA";
			// 
			// checkBoxLastDataArray
			// 
			this.checkBoxLastDataArray.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxLastDataArray.Location = new System.Drawing.Point(16, 24);
			this.checkBoxLastDataArray.Name = "checkBoxLastDataArray";
			this.checkBoxLastDataArray.Size = new System.Drawing.Size(176, 24);
			this.checkBoxLastDataArray.TabIndex = 0;
			this.checkBoxLastDataArray.Text = "Last Data (LD) Array";
			// 
			// groupBoxRainIntensity
			// 
			this.groupBoxRainIntensity.Controls.Add(this.comboBoxUnitOfTime);
			this.groupBoxRainIntensity.Controls.Add(this.labelUnitOfTime);
			this.groupBoxRainIntensity.Controls.Add(this.unitsItemRainTotal);
			this.groupBoxRainIntensity.Controls.Add(this.labelRainTotalAlarm);
			this.groupBoxRainIntensity.Location = new System.Drawing.Point(472, 8);
			this.groupBoxRainIntensity.Name = "groupBoxRainIntensity";
			this.groupBoxRainIntensity.Size = new System.Drawing.Size(224, 88);
			this.groupBoxRainIntensity.TabIndex = 6;
			this.groupBoxRainIntensity.TabStop = false;
			this.groupBoxRainIntensity.Text = "Rain Alarm";
			// 
			// comboBoxUnitOfTime
			// 
			this.comboBoxUnitOfTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnitOfTime.Location = new System.Drawing.Point(112, 56);
			this.comboBoxUnitOfTime.Name = "comboBoxUnitOfTime";
			this.comboBoxUnitOfTime.Size = new System.Drawing.Size(104, 21);
			this.comboBoxUnitOfTime.TabIndex = 1;
			// 
			// labelUnitOfTime
			// 
			this.labelUnitOfTime.Location = new System.Drawing.Point(8, 56);
			this.labelUnitOfTime.Name = "labelUnitOfTime";
			this.labelUnitOfTime.Size = new System.Drawing.Size(104, 16);
			this.labelUnitOfTime.TabIndex = 2;
			this.labelUnitOfTime.Text = "Period to Total Rain";
			this.labelUnitOfTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// unitsItemRainTotal
			// 
			this.unitsItemRainTotal.ConvertUnits = true;
			this.unitsItemRainTotal.ConvertZero = true;
			this.unitsItemRainTotal.DecimalDigits = 6;
			this.unitsItemRainTotal.Location = new System.Drawing.Point(104, 16);
			this.unitsItemRainTotal.LockDecimalDigits = false;
			this.unitsItemRainTotal.Maximum = 10000F;
			this.unitsItemRainTotal.Minimum = 0F;
			this.unitsItemRainTotal.Name = "unitsItemRainTotal";
			this.unitsItemRainTotal.ReadOnly = false;
			this.unitsItemRainTotal.Size = new System.Drawing.Size(112, 32);
			this.unitsItemRainTotal.TabIndex = 0;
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
            "#",
            ""};
			this.unitsItemRainTotal.UnitsInformation = unitsInformation5;
			this.unitsItemRainTotal.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Rainfall;
			this.unitsItemRainTotal.Value = 0F;
			this.unitsItemRainTotal.Leave += new System.EventHandler(this.unitsItemRainTotal_Leave);
			// 
			// labelRainTotalAlarm
			// 
			this.labelRainTotalAlarm.Location = new System.Drawing.Point(8, 24);
			this.labelRainTotalAlarm.Name = "labelRainTotalAlarm";
			this.labelRainTotalAlarm.Size = new System.Drawing.Size(88, 16);
			this.labelRainTotalAlarm.TabIndex = 0;
			this.labelRainTotalAlarm.Text = "Threshold";
			this.labelRainTotalAlarm.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxSampling
			// 
			this.groupBoxSampling.Controls.Add(this.unitsItemSamplingTrigger);
			this.groupBoxSampling.Controls.Add(this.labelDelaySec);
			this.groupBoxSampling.Controls.Add(this.numericUpDownSampleDelay);
			this.groupBoxSampling.Controls.Add(this.labelSamplingDelay);
			this.groupBoxSampling.Controls.Add(this.numericUpDownSamplesPerWakeup);
			this.groupBoxSampling.Controls.Add(this.labelSamplesPerWakeup);
			this.groupBoxSampling.Controls.Add(this.labelTrigger);
			this.groupBoxSampling.Controls.Add(this.comboBoxSamplingType);
			this.groupBoxSampling.Controls.Add(this.labelSamplingType);
			this.groupBoxSampling.Location = new System.Drawing.Point(472, 104);
			this.groupBoxSampling.Name = "groupBoxSampling";
			this.groupBoxSampling.Size = new System.Drawing.Size(224, 152);
			this.groupBoxSampling.TabIndex = 7;
			this.groupBoxSampling.TabStop = false;
			this.groupBoxSampling.Text = "Sampling";
			// 
			// unitsItemSamplingTrigger
			// 
			this.unitsItemSamplingTrigger.ConvertUnits = true;
			this.unitsItemSamplingTrigger.ConvertZero = true;
			this.unitsItemSamplingTrigger.DecimalDigits = 2;
			this.unitsItemSamplingTrigger.Location = new System.Drawing.Point(104, 48);
			this.unitsItemSamplingTrigger.LockDecimalDigits = false;
			this.unitsItemSamplingTrigger.Maximum = 999999900F;
			this.unitsItemSamplingTrigger.Minimum = 0F;
			this.unitsItemSamplingTrigger.Name = "unitsItemSamplingTrigger";
			this.unitsItemSamplingTrigger.ReadOnly = false;
			this.unitsItemSamplingTrigger.Size = new System.Drawing.Size(104, 32);
			this.unitsItemSamplingTrigger.TabIndex = 1;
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
            "#",
            ""};
			this.unitsItemSamplingTrigger.UnitsInformation = unitsInformation6;
			this.unitsItemSamplingTrigger.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Distance;
			this.unitsItemSamplingTrigger.Value = 0F;
			// 
			// labelDelaySec
			// 
			this.labelDelaySec.Location = new System.Drawing.Point(176, 120);
			this.labelDelaySec.Name = "labelDelaySec";
			this.labelDelaySec.Size = new System.Drawing.Size(24, 16);
			this.labelDelaySec.TabIndex = 8;
			this.labelDelaySec.Text = "sec";
			// 
			// numericUpDownSampleDelay
			// 
			this.numericUpDownSampleDelay.Location = new System.Drawing.Point(112, 120);
			this.numericUpDownSampleDelay.Name = "numericUpDownSampleDelay";
			this.numericUpDownSampleDelay.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownSampleDelay.TabIndex = 3;
			// 
			// labelSamplingDelay
			// 
			this.labelSamplingDelay.Location = new System.Drawing.Point(8, 120);
			this.labelSamplingDelay.Name = "labelSamplingDelay";
			this.labelSamplingDelay.Size = new System.Drawing.Size(72, 16);
			this.labelSamplingDelay.TabIndex = 6;
			this.labelSamplingDelay.Text = "Pulse Length";
			this.labelSamplingDelay.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// numericUpDownSamplesPerWakeup
			// 
			this.numericUpDownSamplesPerWakeup.Location = new System.Drawing.Point(112, 88);
			this.numericUpDownSamplesPerWakeup.Maximum = new System.Decimal(new int[] {10, 0, 0, 0});
			this.numericUpDownSamplesPerWakeup.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownSamplesPerWakeup.Name = "numericUpDownSamplesPerWakeup";
			this.numericUpDownSamplesPerWakeup.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownSamplesPerWakeup.TabIndex = 2;
			this.numericUpDownSamplesPerWakeup.Value = new System.Decimal(new int[] {1, 0, 0, 0});
			// 
			// labelSamplesPerWakeup
			// 
			this.labelSamplesPerWakeup.Location = new System.Drawing.Point(8, 88);
			this.labelSamplesPerWakeup.Name = "labelSamplesPerWakeup";
			this.labelSamplesPerWakeup.Size = new System.Drawing.Size(120, 16);
			this.labelSamplesPerWakeup.TabIndex = 4;
			this.labelSamplesPerWakeup.Text = "Samples per wakeup";
			this.labelSamplesPerWakeup.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelTrigger
			// 
			this.labelTrigger.Location = new System.Drawing.Point(8, 56);
			this.labelTrigger.Name = "labelTrigger";
			this.labelTrigger.Size = new System.Drawing.Size(48, 16);
			this.labelTrigger.TabIndex = 2;
			this.labelTrigger.Text = "Trigger";
			this.labelTrigger.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// comboBoxSamplingType
			// 
			this.comboBoxSamplingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSamplingType.Location = new System.Drawing.Point(112, 24);
			this.comboBoxSamplingType.Name = "comboBoxSamplingType";
			this.comboBoxSamplingType.Size = new System.Drawing.Size(104, 21);
			this.comboBoxSamplingType.TabIndex = 0;
			// 
			// labelSamplingType
			// 
			this.labelSamplingType.Location = new System.Drawing.Point(8, 24);
			this.labelSamplingType.Name = "labelSamplingType";
			this.labelSamplingType.Size = new System.Drawing.Size(48, 16);
			this.labelSamplingType.TabIndex = 0;
			this.labelSamplingType.Text = "Type";
			this.labelSamplingType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxDataOptimization
			// 
			this.groupBoxDataOptimization.Controls.Add(this.checkBoxAutomaticPressureCalibration);
			this.groupBoxDataOptimization.Controls.Add(this.checkBoxVelocityEditing);
			this.groupBoxDataOptimization.Location = new System.Drawing.Point(472, 264);
			this.groupBoxDataOptimization.Name = "groupBoxDataOptimization";
			this.groupBoxDataOptimization.Size = new System.Drawing.Size(224, 88);
			this.groupBoxDataOptimization.TabIndex = 8;
			this.groupBoxDataOptimization.TabStop = false;
			this.groupBoxDataOptimization.Text = "Data Optimization";
			// 
			// checkBoxAutomaticPressureCalibration
			// 
			this.checkBoxAutomaticPressureCalibration.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxAutomaticPressureCalibration.Location = new System.Drawing.Point(8, 56);
			this.checkBoxAutomaticPressureCalibration.Name = "checkBoxAutomaticPressureCalibration";
			this.checkBoxAutomaticPressureCalibration.Size = new System.Drawing.Size(184, 24);
			this.checkBoxAutomaticPressureCalibration.TabIndex = 1;
			this.checkBoxAutomaticPressureCalibration.Text = "Automatic Pressure Calibration";
			// 
			// checkBoxVelocityEditing
			// 
			this.checkBoxVelocityEditing.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxVelocityEditing.Location = new System.Drawing.Point(8, 24);
			this.checkBoxVelocityEditing.Name = "checkBoxVelocityEditing";
			this.checkBoxVelocityEditing.Size = new System.Drawing.Size(184, 24);
			this.checkBoxVelocityEditing.TabIndex = 0;
			this.checkBoxVelocityEditing.Text = "Velocity Scrubbing";
			// 
			// groupBoxUnidepthAveraging
			// 
			this.groupBoxUnidepthAveraging.Controls.Add(this.checkBoxStoreUnidepth);
			this.groupBoxUnidepthAveraging.Controls.Add(this.numericUpDownUnidepthReadingsToAverage);
			this.groupBoxUnidepthAveraging.Controls.Add(this.labelUnidepthReadingsToAverage);
			this.groupBoxUnidepthAveraging.Location = new System.Drawing.Point(272, 72);
			this.groupBoxUnidepthAveraging.Name = "groupBoxUnidepthAveraging";
			this.groupBoxUnidepthAveraging.Size = new System.Drawing.Size(192, 88);
			this.groupBoxUnidepthAveraging.TabIndex = 2;
			this.groupBoxUnidepthAveraging.TabStop = false;
			this.groupBoxUnidepthAveraging.Text = "Unidepth Averaging";
			// 
			// checkBoxStoreUnidepth
			// 
			this.checkBoxStoreUnidepth.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxStoreUnidepth.Location = new System.Drawing.Point(8, 56);
			this.checkBoxStoreUnidepth.Name = "checkBoxStoreUnidepth";
			this.checkBoxStoreUnidepth.Size = new System.Drawing.Size(128, 16);
			this.checkBoxStoreUnidepth.TabIndex = 1;
			this.checkBoxStoreUnidepth.Text = "Store Data";
			// 
			// numericUpDownUnidepthReadingsToAverage
			// 
			this.numericUpDownUnidepthReadingsToAverage.Location = new System.Drawing.Point(120, 24);
			this.numericUpDownUnidepthReadingsToAverage.Maximum = new System.Decimal(new int[] {24, 0, 0, 0});
			this.numericUpDownUnidepthReadingsToAverage.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownUnidepthReadingsToAverage.Name = "numericUpDownUnidepthReadingsToAverage";
			this.numericUpDownUnidepthReadingsToAverage.Size = new System.Drawing.Size(56, 20);
			this.numericUpDownUnidepthReadingsToAverage.TabIndex = 0;
			this.numericUpDownUnidepthReadingsToAverage.Value = new System.Decimal(new int[] {1, 0, 0, 0});
			// 
			// labelUnidepthReadingsToAverage
			// 
			this.labelUnidepthReadingsToAverage.Location = new System.Drawing.Point(8, 24);
			this.labelUnidepthReadingsToAverage.Name = "labelUnidepthReadingsToAverage";
			this.labelUnidepthReadingsToAverage.Size = new System.Drawing.Size(112, 16);
			this.labelUnidepthReadingsToAverage.TabIndex = 0;
			this.labelUnidepthReadingsToAverage.Text = "Readings to Average";
			this.labelUnidepthReadingsToAverage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxComboSensor
			// 
			this.groupBoxComboSensor.Controls.Add(this.labelVelocity);
			this.groupBoxComboSensor.Controls.Add(this.comboBoxVelocitySensor);
			this.groupBoxComboSensor.Controls.Add(this.labelDepth);
			this.groupBoxComboSensor.Controls.Add(this.comboBoxDepthSensor);
			this.groupBoxComboSensor.Location = new System.Drawing.Point(472, 472);
			this.groupBoxComboSensor.Name = "groupBoxComboSensor";
			this.groupBoxComboSensor.Size = new System.Drawing.Size(224, 80);
			this.groupBoxComboSensor.TabIndex = 11;
			this.groupBoxComboSensor.TabStop = false;
			this.groupBoxComboSensor.Text = "Combo Sensor To Use";
			this.groupBoxComboSensor.Visible = false;
			// 
			// labelVelocity
			// 
			this.labelVelocity.Location = new System.Drawing.Point(8, 48);
			this.labelVelocity.Name = "labelVelocity";
			this.labelVelocity.Size = new System.Drawing.Size(48, 16);
			this.labelVelocity.TabIndex = 3;
			this.labelVelocity.Text = "Velocity";
			// 
			// comboBoxVelocitySensor
			// 
			this.comboBoxVelocitySensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVelocitySensor.Location = new System.Drawing.Point(64, 48);
			this.comboBoxVelocitySensor.Name = "comboBoxVelocitySensor";
			this.comboBoxVelocitySensor.Size = new System.Drawing.Size(152, 21);
			this.comboBoxVelocitySensor.TabIndex = 1;
			// 
			// labelDepth
			// 
			this.labelDepth.Location = new System.Drawing.Point(8, 16);
			this.labelDepth.Name = "labelDepth";
			this.labelDepth.Size = new System.Drawing.Size(48, 16);
			this.labelDepth.TabIndex = 1;
			this.labelDepth.Text = "Depth";
			// 
			// comboBoxDepthSensor
			// 
			this.comboBoxDepthSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDepthSensor.Location = new System.Drawing.Point(64, 16);
			this.comboBoxDepthSensor.Name = "comboBoxDepthSensor";
			this.comboBoxDepthSensor.Size = new System.Drawing.Size(152, 21);
			this.comboBoxDepthSensor.TabIndex = 0;
			// 
			// groupBoxCrossCheck
			// 
			this.groupBoxCrossCheck.Controls.Add(this.checkBoxXVelocity);
			this.groupBoxCrossCheck.Controls.Add(this.unitsItemXVelocity);
			this.groupBoxCrossCheck.Controls.Add(this.labelXVel);
			this.groupBoxCrossCheck.Controls.Add(this.unitsItemXDepth);
			this.groupBoxCrossCheck.Controls.Add(this.labelXDepth);
			this.groupBoxCrossCheck.Controls.Add(this.checkBoxXDepth);
			this.groupBoxCrossCheck.Location = new System.Drawing.Point(8, 472);
			this.groupBoxCrossCheck.Name = "groupBoxCrossCheck";
			this.groupBoxCrossCheck.Size = new System.Drawing.Size(456, 80);
			this.groupBoxCrossCheck.TabIndex = 5;
			this.groupBoxCrossCheck.TabStop = false;
			this.groupBoxCrossCheck.Text = "Cross Check Combo Sensors";
			// 
			// checkBoxXVelocity
			// 
			this.checkBoxXVelocity.Location = new System.Drawing.Point(8, 48);
			this.checkBoxXVelocity.Name = "checkBoxXVelocity";
			this.checkBoxXVelocity.Size = new System.Drawing.Size(104, 16);
			this.checkBoxXVelocity.TabIndex = 2;
			this.checkBoxXVelocity.Text = "Enable Velocity";
			this.checkBoxXVelocity.CheckedChanged += new System.EventHandler(this.checkBoxXVelocity_CheckedChanged);
			// 
			// unitsItemXVelocity
			// 
			this.unitsItemXVelocity.ConvertUnits = true;
			this.unitsItemXVelocity.ConvertZero = true;
			this.unitsItemXVelocity.DecimalDigits = 2;
			this.unitsItemXVelocity.Location = new System.Drawing.Point(184, 40);
			this.unitsItemXVelocity.LockDecimalDigits = false;
			this.unitsItemXVelocity.Maximum = 10000F;
			this.unitsItemXVelocity.Minimum = 0F;
			this.unitsItemXVelocity.Name = "unitsItemXVelocity";
			this.unitsItemXVelocity.ReadOnly = false;
			this.unitsItemXVelocity.Size = new System.Drawing.Size(104, 32);
			this.unitsItemXVelocity.TabIndex = 3;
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
            "#",
            ""};
			this.unitsItemXVelocity.UnitsInformation = unitsInformation7;
			this.unitsItemXVelocity.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Velocity;
			this.unitsItemXVelocity.Value = 0F;
			// 
			// labelXVel
			// 
			this.labelXVel.Location = new System.Drawing.Point(128, 48);
			this.labelXVel.Name = "labelXVel";
			this.labelXVel.Size = new System.Drawing.Size(64, 16);
			this.labelXVel.TabIndex = 3;
			this.labelXVel.Text = "Tolerance";
			// 
			// unitsItemXDepth
			// 
			this.unitsItemXDepth.ConvertUnits = true;
			this.unitsItemXDepth.ConvertZero = true;
			this.unitsItemXDepth.DecimalDigits = 2;
			this.unitsItemXDepth.Location = new System.Drawing.Point(184, 12);
			this.unitsItemXDepth.LockDecimalDigits = false;
			this.unitsItemXDepth.Maximum = 10000F;
			this.unitsItemXDepth.Minimum = 0F;
			this.unitsItemXDepth.Name = "unitsItemXDepth";
			this.unitsItemXDepth.ReadOnly = false;
			this.unitsItemXDepth.Size = new System.Drawing.Size(104, 32);
			this.unitsItemXDepth.TabIndex = 1;
			unitsInformation8.Factors = new float[] {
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
            1F,
            1F};
			unitsInformation8.Titles = new string[] {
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
            "#",
            ""};
			this.unitsItemXDepth.UnitsInformation = unitsInformation8;
			this.unitsItemXDepth.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Distance;
			this.unitsItemXDepth.Value = 0F;
			// 
			// labelXDepth
			// 
			this.labelXDepth.Location = new System.Drawing.Point(128, 24);
			this.labelXDepth.Name = "labelXDepth";
			this.labelXDepth.Size = new System.Drawing.Size(56, 16);
			this.labelXDepth.TabIndex = 1;
			this.labelXDepth.Text = "Tolerance";
			// 
			// checkBoxXDepth
			// 
			this.checkBoxXDepth.Location = new System.Drawing.Point(8, 24);
			this.checkBoxXDepth.Name = "checkBoxXDepth";
			this.checkBoxXDepth.Size = new System.Drawing.Size(96, 16);
			this.checkBoxXDepth.TabIndex = 0;
			this.checkBoxXDepth.Text = "Enable Depth";
			this.checkBoxXDepth.CheckedChanged += new System.EventHandler(this.checkBoxXDepth_CheckedChanged);
			// 
			// MLIParameters
			// 
			this.Controls.Add(this.groupBoxCrossCheck);
			this.Controls.Add(this.groupBoxComboSensor);
			this.Controls.Add(this.groupBoxUnidepthAveraging);
			this.Controls.Add(this.groupBoxDataOptimization);
			this.Controls.Add(this.groupBoxSampling);
			this.Controls.Add(this.groupBoxRainIntensity);
			this.Controls.Add(this.groupBoxScada);
			this.Controls.Add(this.groupBoxScrubbingAlgorithm);
			this.Controls.Add(this.groupBoxDualDataRate);
			this.Controls.Add(this.groupBoxLowFlowAlarm);
			this.Controls.Add(this.groupBoxDepthAlarms);
			this.Controls.Add(this.groupBoxAlarmNotification);
			this.Name = "MLIParameters";
			this.Size = new System.Drawing.Size(704, 560);
			this.Load += new System.EventHandler(this.MLIParameters_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBoxAlarmNotification.ResumeLayout(false);
			this.groupBoxAlarmNotification.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
			this.groupBoxDepthAlarms.ResumeLayout(false);
			this.groupBoxLowFlowAlarm.ResumeLayout(false);
			this.groupBoxHolidays.ResumeLayout(false);
			this.groupBoxTypicalDays.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowFlowReadingsToAverage)).EndInit();
			this.groupBoxDualDataRate.ResumeLayout(false);
			this.groupBoxScrubbingAlgorithm.ResumeLayout(false);
			this.groupBoxScada.ResumeLayout(false);
			this.groupBoxRainIntensity.ResumeLayout(false);
			this.groupBoxSampling.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSampleDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamplesPerWakeup)).EndInit();
			this.groupBoxDataOptimization.ResumeLayout(false);
			this.groupBoxUnidepthAveraging.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUnidepthReadingsToAverage)).EndInit();
			this.groupBoxComboSensor.ResumeLayout(false);
			this.groupBoxCrossCheck.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs once, when the panel is first loaded by its parent.
		/// </summary>
		private void MLIParameters_Load(object sender, System.EventArgs e)
		{
			// The port state is applied again on load because the TcpIpMode setter may have run
			// before the form was shown.
			numericUpDownPort.Enabled = mTcpIpMode;
			if(!mTcpIpMode)
				numericUpDownPort.Value = 0;
			// Brings the low-flow controls in line with the threshold type selected at load time,
			// even if no SelectedIndexChanged event has been raised.
			EnableLowFlowAlarm();
		}

		/// <summary>
		/// The DDR depth threshold is only used by the option whose value is 1. Any other option,
		/// or no selection, disables it.
		/// </summary>
		private void EnableDepthThreshold()
		{
			// For example, option value 1 enables the threshold field, while value 0, value 2 or
			// no selection disables it.
			bool enableDpthThrshd = false;
			if(comboBoxDualDataRate.SelectedValue != null)
			    enableDpthThrshd = ((int)comboBoxDualDataRate.SelectedValue == 1) ? true : false;
			unitsItemDDRDepthThreshold.Enabled = enableDpthThrshd;
		}
		/// <summary>
		/// A rain threshold above zero cannot be used with dual data rate either, so leaving the
		/// field with a positive total clears the dual data rate choice.
		/// </summary>
		private void unitsItemRainTotal_Leave(object sender, System.EventArgs e)
		{
			// For example, leaving the field with 0.5 resets the dual data rate choice to the
			// first entry, while leaving it with 0 keeps the current choice. DualDataRateEnable
			// then reapplies the group's enabled state in either case.
			if(unitsItemRainTotal.Value > 0)
				comboBoxDualDataRate.SelectedIndex = 0;
			DualDataRateEnable();
		}
		/// <summary>
		/// Rain alert mode disables every group except alarm notification, the rain alarm and the
		/// combo sensor choice. Values in the disabled groups are left as they were.
		/// </summary>
		private void SetRainAlertMode()
		{
			// Every group below takes the opposite of the mode flag: true disables them and false
			// enables them again.
			bool enable = !mRainAlertMode;
			// This reads the mRainAlertMode value that RainAlertMode stored just before calling
			// here.
			DualDataRateEnable();
			groupBoxDataOptimization.Enabled = enable;
			groupBoxDepthAlarms.Enabled = enable;
			groupBoxLowFlowAlarm.Enabled = enable;
			groupBoxSampling.Enabled = enable;
			groupBoxScada.Enabled = enable;
			groupBoxScrubbingAlgorithm.Enabled = enable;
			groupBoxUnidepthAveraging.Enabled = enable;
			groupBoxCrossCheck.Enabled = enable;

		}
		/// <summary>
		/// Used when combo sensors are present. It turns off the rain, sampling, SCADA and
		/// scrubbing groups and shows the sensor choice and cross-check groups.
		/// </summary>
		private void SetTritonMode()
		{
			// This only disables and shows groups. Nothing here re-enables them if the sensor list
			// later comes back empty; that path only hides the two sensor groups.
			groupBoxRainIntensity.Enabled = false;
			groupBoxSampling.Enabled = false;
			groupBoxScada.Enabled = false;
			groupBoxScrubbingAlgorithm.Enabled = false;
			groupBoxComboSensor.Visible = true;
			groupBoxCrossCheck.Visible = true;		
		}

		/// <summary>
		/// Each units field gets the shared mUnitsInformation from the base class in place of the
		/// table made in the designer, so they all show the user's preferred units.
		/// </summary>
		protected override void LoadUnitsInformation()
		{
			// The base call comes first so that mUnitsInformation is filled before it is assigned
			// to the fields below.
			base.LoadUnitsInformation();
			unitsItemDDRDepthThreshold.UnitsInformation = mUnitsInformation;
			unitsItemDepthThreshold1.UnitsInformation = mUnitsInformation;
			unitsItemDepthThreshold2.UnitsInformation = mUnitsInformation;
			unitsItemThresholdValue.UnitsInformation = mUnitsInformation;
			unitsItemRainTotal.UnitsInformation = mUnitsInformation;
			unitsItemSamplingTrigger.UnitsInformation = mUnitsInformation;
			unitsItemXDepth.UnitsInformation = mUnitsInformation;
			unitsItemXVelocity.UnitsInformation = mUnitsInformation;
		}
		/// <summary>
		/// Keeps the low-flow controls in line with the selected threshold type. Positions 1 and 2
		/// use a percent-loss threshold and the typical-day curves; any other position turns the
		/// threshold off. Position 1 alone also averages flow readings.
		/// </summary>
		private void EnableLowFlowAlarm()
		{
			// Traced cases: position 0 or no selection (-1) turns everything off; position 1 turns
			// on the threshold, the averaging and the typical days; position 2 does the same but
			// leaves averaging off.
			bool lowFlow = true;
			bool typicalDays = false;
			bool lowFlowReadingsToAverage = false;
			int index = comboBoxLowFlowThresholdType.SelectedIndex;
			if(index == 1 || index == 2)
			{
				// Resets the label each time, so any other text it was given is replaced whenever
				// position 1 or 2 is chosen.
				labelLossThreshold.Text = "Percent Loss";
				// The threshold falls back to 25 percent only when its units change. A percent
				// value the user already entered is kept when switching between positions 1 and 2.
				if(unitsItemThresholdValue.UnitsType != Units.Percent)
				{
					unitsItemThresholdValue.UnitsType = Units.Percent;
					unitsItemThresholdValue.Value = 25F;
				}
				// The percent loss is held between 5 and 95. For example, a value of 25 meets an
				// alarm at a quarter below the typical flow.
				unitsItemThresholdValue.Maximum = 95F;
				unitsItemThresholdValue.Minimum = 5F;
				typicalDays = true;
				if(comboBoxLowFlowThresholdType.SelectedIndex == 1)
				{
					lowFlowReadingsToAverage = true;
				}

			}
			else
				lowFlow = false;
			// The averaging box is enabled only for position 1.
			numericUpDownLowFlowReadingsToAverage.Enabled = lowFlowReadingsToAverage;
			unitsItemThresholdValue.Enabled = lowFlow;
			groupBoxTypicalDays.Enabled = typicalDays;
			if(typicalDays)
			{
				// The date, day-count and calculate controls follow the result of
				// EnableTypicalDays rather than the group's own state.
				lowFlow = EnableTypicalDays();
				dateTimePickerStartDate.Enabled = lowFlow;
				numericUpDownNumDays.Enabled = lowFlow;
				buttonCalculate.Enabled = lowFlow;
				buttonView.Enabled = lowFlow;
				// Dual data rate cannot be used with a low-flow alarm, as the group title says, so
				// it is reset to its first entry whenever typical days are in use.
				comboBoxDualDataRate.SelectedIndex = 0;
			}
			// The holidays group and wet recovery are enabled exactly when the typical days are,
			// that is, for positions 1 and 2.
			groupBoxHolidays.Enabled = typicalDays; 
			comboBoxWetRecovery.Enabled = typicalDays;
			// Runs last so that mDisableDDR and rain alert mode override any group state set
			// above.
			DualDataRateEnable();
		}
		/// <summary>
		/// A false DualDataRateAvailable setting always wins. Otherwise the group is enabled unless
		/// rain alert mode is on, so callers can use this method without undoing either of those
		/// settings.
		/// </summary>
		private void DualDataRateEnable()
		{
			if(mDisableDDR)
				return;
			bool enableDDR = true;
			if(mRainAlertMode)
				enableDDR = false;

			groupBoxDualDataRate.Enabled = enableDDR;
							
		}
		private bool EnableTypicalDays()
		{
			DateTime minDate = DateTime.MinValue;
			DateTime maxDate = DateTime.MaxValue;
			return false;
		}
		
		private void LoadComboBoxes()
		{

			// Each resource string is a list of text and value pairs that ComboBoxHelper turns
			// into items, so SelectedValue holds the int value rather than the list position.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxDualDataRate, mResourceManager.GetString("strMLI5kDDRLimited"));
			// Every list after the first is loaded the same way; if a resource string is missing,
			// its box is left with whatever ComboBoxHelper makes of a null list.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxWetRecovery, mResourceManager.GetString("strMLIWetRecovery"));
			ComboBoxHelper.LoadComboBoxPairs(comboBoxSamplingType, mResourceManager.GetString("strMLISamplingType"));
			ComboBoxHelper.LoadComboBoxPairs(comboBoxScrubbingAlgorithm, mResourceManager.GetString("strMLIScrubbingAlgorithm"));
			ComboBoxHelper.LoadComboBoxPairs(comboBoxUnitOfTime, mResourceManager.GetString("strMLIUnitOfTime"));
			// Unlike the two boxes wired below, this box's SelectedIndexChanged handler is
			// attached in InitializeComponent, so any change of selection while the list loads
			// already runs EnableLowFlowAlarm.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxLowFlowThresholdType, mResourceManager.GetString("strMLIFlowLossTypes"));
			// The handlers are attached only after the items are loaded so that filling the lists
			// does not run them. Each is then called once by hand to bring the dependent controls
			// into line with the first selection.
			comboBoxDualDataRate.SelectedValueChanged += new EventHandler(comboBoxDualDataRate_SelectedValueChanged);
			comboBoxDualDataRate_SelectedValueChanged(null, null);
			comboBoxSamplingType.SelectedValueChanged += new EventHandler(comboBoxSamplingType_SelectedValueChanged);
			comboBoxSamplingType_SelectedValueChanged(null, null);
			// At construction mDisableDDR and mRainAlertMode are both false, so this leaves the
			// dual data rate group enabled.
			DualDataRateEnable();
		}

		private void buttonView_Click(object sender, System.EventArgs e)
		{
			DisplayTypicalDays(null);
		}

		private void buttonCalculate_Click(object sender, System.EventArgs e)
		{
			// Any exception from the calculation or the display is reported in a message box, and
			// the control's settings are left as they were.
			try
			{
				ArrayList typicalDayDates = CalculateTypicalDays();
				DisplayTypicalDays(typicalDayDates);
			}
			catch (Exception exception)
			{
				MessageBox.Show("Error calculating day curves: " + exception.Message);
			}
		}

		private void DisplayTypicalDays(ArrayList componentDays)
		{
		}

		/// <summary>
		/// The finally block brings back the default cursor even if the calculation throws. Errors
		/// from here are shown to the user by buttonCalculate_Click.
		/// </summary>
		private ArrayList CalculateTypicalDays()
		{
			ArrayList entries = null;
			// The wait cursor is set before the try, so the finally block restores the cursor
			// whatever happens inside.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			return entries;
		}

		/// <summary>
		/// The label is left as it is when no resource manager is loaded yet.
		/// </summary>
		private void UpdatePhoneNumberLabel()
		{
			if(mResourceManager != null)
			{	
				// TcpIpMode calls this after storing the new mode, so the label always matches
				// mTcpIpMode.
				if(mTcpIpMode)
					labelPhoneNumber.Text = mResourceManager.GetString("strTCPIPAddress");
				else
					labelPhoneNumber.Text = mResourceManager.GetString("strPhoneNumber");

			}
		}

		private void checkBoxHolidays_CheckedChanged(object sender, EventArgs e)
		{
			buttonSystemHolidays.Enabled = checkBoxHolidays.Checked;
		}

		private void buttonSystemHolidays_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Wired in InitializeComponent, so every user change of threshold type re-runs the
		/// enabling logic.
		/// </summary>
		private void comboBoxLowFlowThresholdType_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableLowFlowAlarm();
		}

		/// <summary>
		/// Attached in LoadComboBoxes once the lists are filled.
		/// </summary>
		private void comboBoxDualDataRate_SelectedValueChanged(object sender, EventArgs e)
		{		
			EnableDepthThreshold();
		}

		/// <summary>
		/// Holds the value in the 1 to 24 range that the designer also sets.
		/// </summary>
		private void numericUpDownUnidepthReadingsToAverage_Validated(object sender, System.EventArgs e)
		{
			if(numericUpDownUnidepthReadingsToAverage.Value < 1)
				numericUpDownUnidepthReadingsToAverage.Value = 1;
			if(numericUpDownUnidepthReadingsToAverage.Value > 24)
				numericUpDownUnidepthReadingsToAverage.Value = 24;
		}

		/// <summary>
		/// The sampling type decides which units the trigger value is shown in. Type 0 and any
		/// unknown value use rain pulses, but only type 0 disables the trigger, delay and
		/// samples-per-wakeup fields.
		/// </summary>
		private void comboBoxSamplingType_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// With nothing selected, the trigger units and the enabled state of all three fields
			// are left as they were.
			if(comboBoxSamplingType.SelectedValue != null)
			{
				// For example, value 2 gives DepthChange units with the fields enabled, value 0
				// gives RainPulses with them disabled, and value 7 gives RainPulses with them
				// enabled.
				int index = (int)comboBoxSamplingType.SelectedValue;
				switch(index)
				{
					case 1:
						unitsItemSamplingTrigger.UnitsType = Units.Distance;
						break;
					case 2:
						unitsItemSamplingTrigger.UnitsType = Units.DepthChange;
						break;
					case 3:
						unitsItemSamplingTrigger.UnitsType = Units.Volume;
						break;
					case 0:
					default:
						unitsItemSamplingTrigger.UnitsType = Units.RainPulses;
						break;
				}
				bool enable = (index == 0 ? false : true);
				unitsItemSamplingTrigger.Enabled = enable;
				numericUpDownSampleDelay.Enabled = enable;
				numericUpDownSamplesPerWakeup.Enabled = enable;
			}
		}

		/// <summary>
		/// Returns the stored array itself, so the caller can change it.
		/// </summary>
		public float[] GetTypicalDay(bool weekDay)
		{
			// True returns the weekday array and false returns the weekend-day array.
			if(weekDay)
				return mTypicalWeekDay;
			return mTypicalWeekendDay;
		}

		/// <summary>
		/// The day must have exactly 24 hourly values. The array is stored as given, not copied, so
		/// later changes by the caller show through.
		/// </summary>
		public void SetTypicalDay(bool weekDay, float[] day)
		{
			if(day == null)
				throw new ArgumentNullException("Day", "Typical day is null");
			if(day.Length !=24)
				throw new ArgumentNullException("Length", "Typical day must have 24 hours");

			// Both checks run before this assignment, so a rejected array leaves both stored days
			// unchanged.
			if(weekDay)
				mTypicalWeekDay = day;
			else
				mTypicalWeekendDay = day;
		}

		/// <summary>
		/// Only devices on the given monitoring point whose type is one of the combo types below
		/// are passed on, in device order. Duplicate types stay as separate entries.
		/// </summary>
		public void LoadAvailableComboSensors(Lif lif, short monitoringPoint)
		{
			ArrayList	monPtDevices = new ArrayList();
			// Devices is read through the ILif interface. A null array yields an empty list, and
			// the overload called below then hides the sensor groups.
			Array devices = ((ILif)lif).Devices;
			if (devices != null)
			{
				foreach (Device device in devices)
				{
					// Compares against the monitoringPoint argument, not mMonitoringPointNumber.
					if (((IDevice)device).MonitoringPoint == monitoringPoint)
					{
						// Devices of any type not listed below are skipped.
						switch (((IDevice)device).Type)
						{
							case DeviceTypes.PeakCombo1:
							case DeviceTypes.AVGated1:
							case DeviceTypes.SurfaceCombo1:
							case DeviceTypes.SmartDepthCombo1:
							case DeviceTypes.PeakComboSL1:
							case DeviceTypes.PeakCombo2:
							case DeviceTypes.AVGated2:
							case DeviceTypes.SurfaceCombo2:
							case DeviceTypes.SmartDepthCombo2:
							case DeviceTypes.PeakComboSL2:
							case DeviceTypes.IplCombo1:
							case DeviceTypes.IplCombo2:
								//Include Combo Depth Sensors in the list
								monPtDevices.Add(((IDevice)device).Type);
								break;
						}
					}
				}
			}
			LoadAvailableComboSensors(monPtDevices);
		}
		/// <summary>
		/// Wired in InitializeComponent to the cross-check depth box.
		/// </summary>
		private void checkBoxXDepth_CheckedChanged(object sender, EventArgs e)
		{
			// The tolerance can be edited only while its cross-check is turned on.
			unitsItemXDepth.Enabled = checkBoxXDepth.Checked;
		}

		/// <summary>
		/// Keeps the velocity tolerance field usable only while its cross-check is on, in the same
		/// way as for depth.
		/// </summary>
		private void checkBoxXVelocity_CheckedChanged(object sender, EventArgs e)
		{
			unitsItemXVelocity.Enabled = checkBoxXVelocity.Checked;
		}

		/// <summary>
		/// If at least one depth or velocity combo sensor is found, the panel switches to combo
		/// sensor mode. Otherwise both sensor groups are hidden.
		/// </summary>
		public void LoadAvailableComboSensors(ArrayList monPtDevices)
		{
			// Both loaders run as separate statements, so each list is filled even when the first
			// one already finds a sensor.
			bool foundDepth = LoadAvailableDepthSensors(monPtDevices);
			bool foundVelocity = LoadAvailableVelocitySensors(monPtDevices);
			if(foundDepth || foundVelocity)
			{
				// One found type is enough; for example, a smart depth device alone gives an empty
				// velocity list but still switches the panel into combo sensor mode.
				SetTritonMode();
			}
			else
			{
				groupBoxComboSensor.Visible=false;
			    groupBoxCrossCheck.Visible = false;				
			}

		}
		/// <summary>
		/// Builds a "name,value;name,value" list for ComboBoxHelper, where the value is the device
		/// type number. An empty device list gives null, which leaves the combo box untouched and
		/// returns false.
		/// </summary>
		private bool LoadAvailableDepthSensors(ArrayList monPtDevices)
		{
            // For two devices, PeakCombo1 then SmartDepthCombo2, the result is "Peak Combo
            // 1,a;Smart Depth 2,b", where a and b are the two types' int values. Types not listed
            // in the switch add nothing.
            string list = null;
            foreach (DeviceTypes monPtDevice in monPtDevices)
			{
				switch (monPtDevice)
				{
					case DeviceTypes.PeakCombo1:
						// A separator goes only between entries, so the list has no leading ';'.
						if(list != null)
							list += ";";
                        list += string.Format("{0},{1}", "Peak Combo 1", (int) monPtDevice);
						break;
					case DeviceTypes.PeakCombo2:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Peak Combo 2", (int) monPtDevice);
						break;
					case DeviceTypes.AVGated1:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "AV|Gated 1", (int) monPtDevice);
						break;
					case DeviceTypes.AVGated2:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "AV|Gated 2", (int) monPtDevice);
						break;
					case DeviceTypes.SurfaceCombo1:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Surface Combo 1", (int) monPtDevice);
						break;
					case DeviceTypes.SurfaceCombo2:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Surface Combo 2", (int) monPtDevice);
						break;
					case DeviceTypes.SmartDepthCombo1:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Smart Depth 1", (int) monPtDevice);
						break;
					case DeviceTypes.SmartDepthCombo2:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Smart Depth 2", (int) monPtDevice);
						break;
					case DeviceTypes.IplCombo1:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Long Range 1", (int) monPtDevice);
						break;
					case DeviceTypes.IplCombo2:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Long Range 2", (int) monPtDevice);
						break;
					case DeviceTypes.PeakComboSL1:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Peak Combo SL 1", (int) monPtDevice);
						break;
					case DeviceTypes.PeakComboSL2:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Peak Combo SL 2", (int) monPtDevice);
						break;
				}

			}
			// With no matches the depth combo box is not reloaded, so it keeps whatever items it
			// already had.
			if (list != null)
				ComboBoxHelper.LoadComboBoxPairs(comboBoxDepthSensor, list);
			return (list != null);
		}

		/// <summary>
		/// Builds the same kind of list for velocity. Smart depth and long-range types add no
		/// velocity entry.
		/// </summary>
		private bool LoadAvailableVelocitySensors(ArrayList monPtDevices)
		{
            // For the devices SmartDepthCombo1 then AVGated2, the list is only "AV|Gated 2,c",
            // where c is that type's int value.
            string list = null;
            foreach (DeviceTypes monPtDevice in monPtDevices)
			{
				switch (monPtDevice)
				{
					case DeviceTypes.PeakCombo1:
						if(list != null)
							list += ";";
                        list += string.Format("{0},{1}", "Peak Combo 1", (int) monPtDevice);
						break;
					case DeviceTypes.PeakCombo2:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Peak Combo 2", (int) monPtDevice);
						break;
					case DeviceTypes.AVGated1:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "AV|Gated 1", (int) monPtDevice);
						break;
					case DeviceTypes.AVGated2:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "AV|Gated 2", (int) monPtDevice);
						break;
					case DeviceTypes.SurfaceCombo1:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Surface Combo 1", (int) monPtDevice);
						break;
					case DeviceTypes.SurfaceCombo2:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Surface Combo 2", (int) monPtDevice);
						break;
					case DeviceTypes.PeakComboSL1:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Peak Combo SL 1", (int) monPtDevice);
						break;
					case DeviceTypes.PeakComboSL2:
						if(list != null)
							list += ";";
						list += string.Format("{0},{1}", "Peak Combo SL 2", (int) monPtDevice);
						break;
				}

			}
			// As with depth, the box is reloaded only when at least one velocity entry was built.
			if (list != null)
				ComboBoxHelper.LoadComboBoxPairs(comboBoxVelocitySensor, list);
			return (list != null);
		}
	}
}
