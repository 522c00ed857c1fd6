/*
 * A WinForms panel, built on BaseControl, for editing one monitoring point's alarm, sampling, dual
 * data rate, averaging and velocity scrubbing settings. Most public properties read or write a
 * child control directly, and the typical-day arrays and the pipe curve are held in fields. The
 * constructor builds the layout, then the resource manager, then the shared units information,
 * then the combo lists, and that order matters because each step uses what the one before set up.
 * On Load, and whenever a checkbox, combo or setter changes a value, small Enable... methods turn
 * each group's dependent inputs on or off from the current selection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Collections;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Summary description for GatewayMLIParameters.
	/// </summary>
	public class GatewayMLIParameters : BaseControl
	{
		#region Private Data Members

		#region Database Parameters

		/// <summary>
		/// Backing field for ProfileConnectionString, which has both a getter and a setter and does
		/// nothing else with the value.
		/// </summary>
		private string  mProfileConnectionString;

		#endregion

		#region Location Parameters

		/// <summary>
		/// Set through a property that has no getter, so callers cannot read it back from this
		/// control. The same holds for the two folder fields below.
		/// </summary>
		private string  mLocationName;

		private string  mLocationFolder;

		private string  mSystemFolder;

		#endregion

		#region MLI Parameters

		/// <summary>
		/// -1 means no monitoring point has been assigned yet.
		/// </summary>
		private int     mMonitoringPointNumber = -1;

		/// <summary>
		/// Stored by the write-only PipeHeight setter. EnablePreLoadPipeCurve looks only at
		/// mPipeCurve and never reads this height.
		/// </summary>
		private float   mPipeHeight;

		/// <summary>
		/// Each typical day holds 96 values. SetTypicalDay only accepts arrays of this length.
		/// </summary>
		private float[] mTypicalWeekendDay = new float[96];

		/// <summary>
		/// Replaced by SetTypicalDay(true, ...) and returned by GetTypicalDay(true). Until then it
		/// holds 96 zeros.
		/// </summary>
		private float[] mTypicalWeekDay = new float[96];

		/// <summary>
		/// EnablePreLoadPipeCurve only allows Pre-Load for a curve of exactly 32 values.
		/// </summary>
		private float[] mPipeCurve = new float[32];

		/// <summary>
		/// Starts false. In EnableLowFlowDependentControls it gates the typical day start date, day
		/// count and both buttons, whatever the alarm type.
		/// </summary>
		private bool	mSufficientTypicalDayData;

		#endregion

		#region Columns

		private System.Windows.Forms.GroupBox groupBoxLowFlowAlarm;

		private System.Windows.Forms.GroupBox groupBoxDualDataRate;

		/// <summary>
		/// Two setters, IntrinsicallySafe and DualChannel, both write this group's Visible.
		/// Whichever is called last decides, so DualChannel = true followed by IntrinsicallySafe =
		/// false shows the group again.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxSampling;

		private System.Windows.Forms.GroupBox groupBoxHighDepth;
		private UnitsItem unitsItemHighOn;
		private System.Windows.Forms.Label labelHighOn;
		private UnitsItem unitsItemHighOff;
		private System.Windows.Forms.Label labelHighOff;

		private System.Windows.Forms.GroupBox groupBoxHighHigh;
		private UnitsItem unitsItemHighHighOff;
		private System.Windows.Forms.Label labelHighHighOff;
		private UnitsItem unitsItemHighHighOn;
		private System.Windows.Forms.Label labelHighHighOn;

		private System.Windows.Forms.CheckBox checkBoxSampler;
		private System.Windows.Forms.Label labelPulse;
		/// <summary>
		/// Range 0 to 100000, shown next to the "ms" label. SamplerPulseWidth reads and writes its
		/// Value.
		/// </summary>
		private TextBoxInt32 textBoxPulseWidth;
		private System.Windows.Forms.Label labelMS;
		private System.Windows.Forms.CheckBox checkBoxHigh;
		private System.Windows.Forms.CheckBox checkBoxHighHigh;

		/// <summary>
		/// Its selected index, not its value, decides which sampler inputs are enabled (see
		/// EnableSamplerModeDependentControls).
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxSamplerMode;
		private System.Windows.Forms.Label labelSamplerMode;
		private System.Windows.Forms.GroupBox groupBoxLowDepth;
		private System.Windows.Forms.CheckBox checkBoxLowDepth;
		private UnitsItem unitsItemLowDepthOff;
		private System.Windows.Forms.Label label4;
		private UnitsItem unitsItemLowDepthOn;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBoxRain;
		private System.Windows.Forms.CheckBox checkBoxRain;
		private UnitsItem unitsItemRainOff;
		private System.Windows.Forms.Label label6;
		private UnitsItem unitsItemRainOn;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupFlowProportional;
		private System.Windows.Forms.ComboBox comboBoxFPType;
		private UnitsItem unitsItemFPThreshold;
		private System.Windows.Forms.Label labelFPThreshold;
		private System.Windows.Forms.Label labelFPType;
		private System.Windows.Forms.GroupBox groupBoxVtoD;
		private System.Windows.Forms.Button buttonViewVtoD;
		private System.Windows.Forms.Button buttonCalculateVtoD;
		private System.Windows.Forms.GroupBox groupBoxTypicalDays;
		private System.Windows.Forms.Button buttonView;
		private System.Windows.Forms.Button buttonCalculate;
		private System.Windows.Forms.GroupBox groupBoxHolidays;
		private System.Windows.Forms.Button buttonSystemHolidays;
		private System.Windows.Forms.CheckBox checkBoxHolidays;
		private System.Windows.Forms.GroupBox groupPipeCurve;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
		private System.Windows.Forms.Label labelStartDate;
		private System.Windows.Forms.NumericUpDown numericUpDownNumDays;
		private System.Windows.Forms.Label labelNumDays;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.DateTimePicker dateTimePickerTypicalDaysStart;
		private System.Windows.Forms.NumericUpDown nudNumTypicalDays;

		private System.Windows.Forms.GroupBox groupBoxTimeBasedSampling;
		/// <summary>
		/// The selected value picks the units of the sampler On and Off thresholds in
		/// comboBoxSamplerEntity_SelectedValueChanged.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxSamplerEntity;
		private System.Windows.Forms.Label labelSamplerEntity;
		private UnitsItem unitsItemSamplerOff;
		private System.Windows.Forms.Label label2;
		private UnitsItem unitsItemSamplerOn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxWetRecovery;
		private System.Windows.Forms.Label labelWetRecovery;
		private UnitsItem unitsItemDDRDepthThreshold;
		private System.Windows.Forms.Label labelDDRDepthThreshold;
		/// <summary>
		/// Value 1 is the only choice that enables unitsItemDDRDepthThreshold, through either the
		/// change handler or EnableDepthThreshold.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxDualDataRate;
		private System.Windows.Forms.Label labelOption;
		private System.Windows.Forms.Label labelFlowAFDThresholdPercent;

		private System.Windows.Forms.GroupBox groupBoxUnidepthAveraging;
		private System.Windows.Forms.Label labelUnidepthsToAverage;
		private System.Windows.Forms.NumericUpDown numericUpDownUnidepthsToAverage;
		private System.Windows.Forms.CheckBox checkBoxStoreAverageUnidepth;

		#endregion

		private System.Windows.Forms.RadioButton radioButtonPreLoadPipeCurve;
		private System.Windows.Forms.RadioButton radioButtonSelfTrainPipeCurve;
		private System.Windows.Forms.NumericUpDown numericUpDownFlowReadingsToAverage;
		private System.Windows.Forms.Label labelFlowReadingsToAverage;
		private System.Windows.Forms.GroupBox groupBoxPressureScrubbing;
		private System.Windows.Forms.CheckBox checkBoxPressureCalibration;
		private System.Windows.Forms.Label labelLowFlowThresholdType;
		/// <summary>
		/// FlowLossAlarm is this list's selected index, and EnableLowFlowDependentControls reads it
		/// back through that property.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxLowFlowThresholdType;
		private System.Windows.Forms.Label labelNumBottles;
		private System.Windows.Forms.NumericUpDown numericUpDownSamplerNumBottles;
		/// <summary>
		/// LoadUnitsInformation does not reassign this item, so it keeps the UnitsInformation given
		/// in InitializeComponent.
		/// </summary>
		private UnitsItem unitsItemPercentLoss;

		/// <summary>
		/// Designer container, released in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		#region Ctor, Dtor

		/// <summary>
		/// The order of the calls below matters. LoadComboBoxes reads mResourceManager, which
		/// LoadResourceManager sets, and the units swap needs the child items that
		/// InitializeComponent creates.
		/// </summary>
		public GatewayMLIParameters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// setup the resource manager for localization options
			LoadResourceManager();

			// initialize data
			LoadUnitsInformation();

			// The combo lists are filled here, before any caller can use a setter such as
			// SamplerMode, FlowLossAlarm or DualDataRate. Those setters select items by value or
			// index, and an empty list has nothing to select.
			LoadComboBoxes();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths, so the base class always gets to release its own resources.
			base.Dispose( disposing );
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Write-only. Passing false makes the sampling and rain groups visible again, even if
		/// DualChannel hid sampling before.
		/// </summary>
		public bool IntrinsicallySafe
		{
			set
			{
				// if the monitoring point is intrinsically safe, if the unit is from the
				// 5000S-series, don't show the sampling options or rain options
				groupBoxSampling.Visible = !value;
				groupBoxRain.Visible = !value;
			}
		}

		/// <summary>
		/// Write-only. It touches only the sampling group and leaves the rain group as
		/// IntrinsicallySafe left it.
		/// </summary>
		public bool DualChannel
		{
			set
			{
				// if the unit is a dual channel unit, don't show the sampling options
				groupBoxSampling.Visible = !value;
			}
		}

		public float PipeHeight
		{
			set
			{
				mPipeHeight = value;
			}
		}

		/// <summary>
		/// Curve must be 32 entires.  PipeHeight must also be set
		/// </summary>
		public float[] PipeCurve
		{
			// Returns the stored array itself, which may be null if the setter was given null.
			get
			{
				return mPipeCurve;
			}
			set
			{
				// The array is stored as given, not copied, and a null value is allowed. The
				// Pre-Load state is then recalculated from it.
				mPipeCurve = value;
				// enable Pre-Load radio button if pipe curve data found
				EnablePreLoadPipeCurve();
			}
		}
		#endregion

		#region Database Parameters

		public string ProfileConnectionString { get { return mProfileConnectionString; } set { mProfileConnectionString = value; } }

		#endregion

		#region Location Parameters

		/// <summary>
		/// Write-only. The field keeps its starting value of -1 until a caller sets it.
		/// </summary>
		public int MonitoringPointNumber
		{	
			set
			{
				// used when checking that enough data exists to calculate pipe curves
				// and typical days
				mMonitoringPointNumber = value;
			}
		}

		public string LocationName
		{
			set
			{
				mLocationName = value;
			}
		}

		public string LocationFolder
		{
			set
			{
				mLocationFolder = value;
			}
		}

		public string SystemFolder
		{
			set
			{
				mSystemFolder = value;
			}
		}
		#endregion

		#region MLI Parameters

		/// <summary>
		/// Assigning Checked raises checkBoxHigh_CheckedChanged only when the state actually
		/// changes. That handler enables or disables both high thresholds.
		/// </summary>
		public bool EnableHigh
		{
			get
			{
				return checkBoxHigh.Checked;
			}
			set
			{
				checkBoxHigh.Checked = value;
			}
		}

		public bool EnableHighHigh
		{
			get
			{
				return checkBoxHighHigh.Checked;
			}
			set
			{
				checkBoxHighHigh.Checked = value;
			}
		}

		/// <summary>
		/// Passes straight through to the UnitsItem, which after LoadUnitsInformation shares its
		/// units information with the other threshold items.
		/// </summary>
		public float HighThresholdOn
		{
			get
			{
				return unitsItemHighOn.Value;
			}
			set
			{
				unitsItemHighOn.Value = value;
			}
		}

		public float HighThresholdOff
		{
			get
			{
				return unitsItemHighOff.Value;
			}
			set
			{
				unitsItemHighOff.Value = value;
			}
		}

		public float HighHighThresholdOn
		{
			get
			{
				return unitsItemHighHighOn.Value;
			}
			set
			{
				unitsItemHighHighOn.Value = value;
			}
		}

		public float HighHighThresholdOff
		{
			get
			{
				return unitsItemHighHighOff.Value;
			}
			set
			{
				unitsItemHighHighOff.Value = value;
			}
		}

		public bool EnableLowDepth
		{
			get
			{
				return checkBoxLowDepth.Checked;
			}
			set
			{
				checkBoxLowDepth.Checked = value;
			}
		}

		public float LowDepthThresholdOn
		{
			get
			{
				return unitsItemLowDepthOn.Value;
			}
			set
			{
				unitsItemLowDepthOn.Value = value;
			}
		}

		public float LowDepthThresholdOff
		{
			get
			{
				return unitsItemLowDepthOff.Value;
			}
			set
			{
				unitsItemLowDepthOff.Value = value;
			}
		}

		public bool EnableRain
		{
			get
			{
				return checkBoxRain.Checked;
			}
			set
			{
				checkBoxRain.Checked = value;
			}
		}

		public float RainThresholdOn
		{
			get
			{
				return unitsItemRainOn.Value;
			}
			set
			{
				unitsItemRainOn.Value = value;
			}
		}

		public float RainThresholdOff
		{
			get
			{
				return unitsItemRainOff.Value;
			}
			set
			{
				unitsItemRainOff.Value = value;
			}
		}

		/// <summary>
		/// The getter casts the selected index to short, so no selection reads as -1.
		/// EnableLowFlowDependentControls treats -1 like any other non-zero index and enables the
		/// low flow inputs.
		/// </summary>
		public short FlowLossAlarm
		{
			get
			{
				return (short)comboBoxLowFlowThresholdType.SelectedIndex;
			}
			set
			{
				// Negative values pass this check and reach SelectedIndex. Values at or past the
				// item count are ignored, and the dependent inputs are left as they are.
				if (value < comboBoxLowFlowThresholdType.Items.Count)
				{
					comboBoxLowFlowThresholdType.SelectedIndex = value;
					EnableLowFlowDependentControls();
				}
			}
		}

		/// <summary>
		/// Kept as a fraction by this property but shown as a percent in a control limited to 0 to
		/// 100.
		/// </summary>
		public float FlowLossPercentageLoss
		{
			get
			{
				// The control shows whole percent, while the property uses a fraction. Example: a
				// display of 25 reads as 0.25, and setting 0.1 shows 10.
				return unitsItemPercentLoss.Value / 100.0F;
			}
			set
			{
				unitsItemPercentLoss.Value = value * 100.0F;
			}
		}

		public int FlowLossWetRecovery
		{
			get
			{
				int nValue = 0;

				// When no item matches, SelectedValue is null and the getter returns 0. The other
				// combo getters below do the same.
				if (comboBoxWetRecovery.SelectedValue != null)
				{
					// The unbox succeeds only if the list loader stored int values. The same holds
					// for every other (int)SelectedValue cast in this control.
					nValue = (int)comboBoxWetRecovery.SelectedValue;
				}

				return nValue;
			}
			set
			{
				comboBoxWetRecovery.SelectedValue = value;
			}
		}

		public bool EnableSampler
		{
			get
			{
				return checkBoxSampler.Checked;
			}
			set
			{
				checkBoxSampler.Checked = value;
			}
		}

		public float SamplerThresholdOn
		{
			get
			{
				return unitsItemSamplerOn.Value;
			}
			set
			{
				unitsItemSamplerOn.Value = value;
			}
		}

		public float SamplerThresholdOff
		{
			get
			{
				return unitsItemSamplerOff.Value;
			}
			set
			{
				unitsItemSamplerOff.Value = value;
			}
		}

		/// <summary>
		/// The control's range is 1 to 10. NumericUpDown throws ArgumentOutOfRangeException for a
		/// value outside that range, for example 0 or 11.
		/// </summary>
		public int SamplerNumBottles
		{
			get
			{
				return (int)numericUpDownSamplerNumBottles.Value;
			}
			set
			{
				numericUpDownSamplerNumBottles.Value = value;
			}
		}

		public short DualDataRate
		{
			get
			{
				short nValue = 0;

				if (comboBoxDualDataRate.SelectedValue != null)
				{
					// SelectedValue is boxed as int by the combo loader, so it is unboxed to int
					// before it is narrowed to short. A direct cast to short would throw.
					nValue = (short)(int)comboBoxDualDataRate.SelectedValue;
				}

				return nValue;
			}
			set
			{
				// The value is boxed as int to match the list values, because a boxed short would
				// not match any item.
				comboBoxDualDataRate.SelectedValue = (int)value;
				// set the depth threshold enabled/disabled
				EnableDepthThreshold();
			}
		}

		public float DdrThreshold
		{
			get
			{
				return unitsItemDDRDepthThreshold.Value;
			}
			set
			{
				unitsItemDDRDepthThreshold.Value = value;
			}
		}

		public bool StoreAverageUnidepth
		{
			get
			{
				return checkBoxStoreAverageUnidepth.Checked;
			}
			set
			{
				checkBoxStoreAverageUnidepth.Checked = value;
			}
		}

		/// <summary>
		/// The control's range is 1 to 24, so values outside it make the NumericUpDown setter
		/// throw.
		/// </summary>
		public int UnidepthsToAverage
		{
			get
			{
				return (int)numericUpDownUnidepthsToAverage.Value;
			}
			set
			{
				numericUpDownUnidepthsToAverage.Value = value;
			}
		}

		/// <summary>
		/// Also limited to 1 to 24 by its NumericUpDown, so out-of-range values throw here too.
		/// </summary>
		public int FlowsToAverage
		{
			get
			{
				return (int)numericUpDownFlowReadingsToAverage.Value;
			}
			set
			{
				numericUpDownFlowReadingsToAverage.Value = value;
			}
		}

		/// <summary>
		/// The setter selects by value. When that changes the index, SelectedIndexChanged runs
		/// EnableSamplerModeDependentControls.
		/// </summary>
		public int SamplerMode
		{
			get
			{
				int nValue = 0;

				if (comboBoxSamplerMode.SelectedValue != null)
				{
					nValue = (int)comboBoxSamplerMode.SelectedValue;
				}

				return nValue;
			}
			set
			{
				comboBoxSamplerMode.SelectedValue = value;
			}
		}

		/// <summary>
		/// Besides the explicit call in the setter, the SelectedValueChanged handler attached in
		/// LoadComboBoxes may also fire, so the units can be set twice with the same result.
		/// </summary>
		public int SamplerEntity
		{
			get
			{
				int nValue = 0;

				if (comboBoxSamplerEntity.SelectedValue != null)
				{
					nValue = (int)comboBoxSamplerEntity.SelectedValue;
				}

				return nValue;
			}
			set
			{
				comboBoxSamplerEntity.SelectedValue = value;
				// fire a changed event
				comboBoxSamplerEntity_SelectedValueChanged(null, null);
			}
		}

		public int FPType
		{
			get
			{
				int nValue = 0;

				if (comboBoxFPType.SelectedValue != null)
				{
					nValue = (int)comboBoxFPType.SelectedValue;
				}

				return nValue;
			}
			set
			{
				comboBoxFPType.SelectedValue = value;
			}
		}

		public float FPThreshold
		{
			get
			{
				return unitsItemFPThreshold.Value;
			}
			set
			{
				unitsItemFPThreshold.Value = value;
			}
		}

		/// <summary>
		/// Passes straight through to the TextBoxInt32, which is limited to 0 to 100000.
		/// </summary>
		public int SamplerPulseWidth
		{
			get
			{
				return textBoxPulseWidth.Value;
			}
			set
			{
				textBoxPulseWidth.Value = value;
			}
		}

		public bool Holidays
		{
			get
			{
				return checkBoxHolidays.Checked;
			}
			set
			{
				checkBoxHolidays.Checked = value;
			}
		}

		public bool PressureCalibration
		{
			get
			{
				return checkBoxPressureCalibration.Checked;
			}
			set
			{
				checkBoxPressureCalibration.Checked = value;
			}
		}

		/// <summary>
		/// The setter checks Pre-Load even when EnablePreLoadPipeCurve has disabled that radio
		/// button, because a disabled button can still be checked.
		/// </summary>
		public bool PreLoadPipeCurve
		{
			get
			{
				return radioButtonPreLoadPipeCurve.Checked;
			}
			set
			{
				radioButtonPreLoadPipeCurve.Checked = value;
				// Both buttons are set so that the opposite choice is cleared even when the new
				// value does not change the checked state.
				radioButtonSelfTrainPipeCurve.Checked = !value;
			}
		}
		#endregion

		#region Initialization

		/// <summary>
		/// Designer layout. Each UnitsItem gets its own UnitsInformation here, and
		/// LoadUnitsInformation replaces all but the percent item afterwards. The event hookups
		/// here cover the four alarm checkboxes, the sampler mode and threshold type lists, the
		/// four buttons and Load.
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation9 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation10 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation11 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation12 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation13 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();

			this.groupBoxHighDepth = new System.Windows.Forms.GroupBox();
			this.checkBoxHigh = new System.Windows.Forms.CheckBox();
			this.unitsItemHighOff = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelHighOff = new System.Windows.Forms.Label();
			this.unitsItemHighOn = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelHighOn = new System.Windows.Forms.Label();
			this.groupBoxLowFlowAlarm = new System.Windows.Forms.GroupBox();
			this.unitsItemPercentLoss = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.comboBoxLowFlowThresholdType = new System.Windows.Forms.ComboBox();
			this.labelLowFlowThresholdType = new System.Windows.Forms.Label();
			this.labelFlowReadingsToAverage = new System.Windows.Forms.Label();
			this.numericUpDownFlowReadingsToAverage = new System.Windows.Forms.NumericUpDown();
			this.comboBoxWetRecovery = new System.Windows.Forms.ComboBox();
			this.labelWetRecovery = new System.Windows.Forms.Label();
			this.groupBoxHolidays = new System.Windows.Forms.GroupBox();
			this.buttonSystemHolidays = new System.Windows.Forms.Button();
			this.checkBoxHolidays = new System.Windows.Forms.CheckBox();
			this.groupBoxTypicalDays = new System.Windows.Forms.GroupBox();
			this.nudNumTypicalDays = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.dateTimePickerTypicalDaysStart = new System.Windows.Forms.DateTimePicker();
			this.buttonView = new System.Windows.Forms.Button();
			this.buttonCalculate = new System.Windows.Forms.Button();
			this.labelFlowAFDThresholdPercent = new System.Windows.Forms.Label();
			this.groupBoxDualDataRate = new System.Windows.Forms.GroupBox();
			this.unitsItemDDRDepthThreshold = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelDDRDepthThreshold = new System.Windows.Forms.Label();
			this.comboBoxDualDataRate = new System.Windows.Forms.ComboBox();
			this.labelOption = new System.Windows.Forms.Label();
			this.groupBoxSampling = new System.Windows.Forms.GroupBox();
			this.labelNumBottles = new System.Windows.Forms.Label();
			this.numericUpDownSamplerNumBottles = new System.Windows.Forms.NumericUpDown();
			this.groupBoxTimeBasedSampling = new System.Windows.Forms.GroupBox();
			this.comboBoxSamplerEntity = new System.Windows.Forms.ComboBox();
			this.labelSamplerEntity = new System.Windows.Forms.Label();
			this.unitsItemSamplerOff = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.label2 = new System.Windows.Forms.Label();
			this.unitsItemSamplerOn = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.label1 = new System.Windows.Forms.Label();
			this.groupFlowProportional = new System.Windows.Forms.GroupBox();
			this.labelFPType = new System.Windows.Forms.Label();
			this.labelFPThreshold = new System.Windows.Forms.Label();
			this.unitsItemFPThreshold = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.comboBoxFPType = new System.Windows.Forms.ComboBox();
			this.labelMS = new System.Windows.Forms.Label();
			this.textBoxPulseWidth = new GARVOVAN.Profile.Utilities.Controls.TextBoxInt32();
			this.labelPulse = new System.Windows.Forms.Label();
			this.comboBoxSamplerMode = new System.Windows.Forms.ComboBox();
			this.labelSamplerMode = new System.Windows.Forms.Label();
			this.checkBoxSampler = new System.Windows.Forms.CheckBox();
			this.groupBoxHighHigh = new System.Windows.Forms.GroupBox();
			this.checkBoxHighHigh = new System.Windows.Forms.CheckBox();
			this.unitsItemHighHighOff = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelHighHighOff = new System.Windows.Forms.Label();
			this.unitsItemHighHighOn = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelHighHighOn = new System.Windows.Forms.Label();
			this.groupBoxLowDepth = new System.Windows.Forms.GroupBox();
			this.checkBoxLowDepth = new System.Windows.Forms.CheckBox();
			this.unitsItemLowDepthOff = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.label4 = new System.Windows.Forms.Label();
			this.unitsItemLowDepthOn = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBoxRain = new System.Windows.Forms.GroupBox();
			this.checkBoxRain = new System.Windows.Forms.CheckBox();
			this.unitsItemRainOff = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.label6 = new System.Windows.Forms.Label();
			this.unitsItemRainOn = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBoxVtoD = new System.Windows.Forms.GroupBox();
			this.groupBoxPressureScrubbing = new System.Windows.Forms.GroupBox();
			this.checkBoxPressureCalibration = new System.Windows.Forms.CheckBox();
			this.groupPipeCurve = new System.Windows.Forms.GroupBox();
			this.radioButtonPreLoadPipeCurve = new System.Windows.Forms.RadioButton();
			this.radioButtonSelfTrainPipeCurve = new System.Windows.Forms.RadioButton();
			this.numericUpDownNumDays = new System.Windows.Forms.NumericUpDown();
			this.labelNumDays = new System.Windows.Forms.Label();
			this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
			this.labelStartDate = new System.Windows.Forms.Label();
			this.buttonViewVtoD = new System.Windows.Forms.Button();
			this.buttonCalculateVtoD = new System.Windows.Forms.Button();
			this.groupBoxUnidepthAveraging = new System.Windows.Forms.GroupBox();
			this.checkBoxStoreAverageUnidepth = new System.Windows.Forms.CheckBox();
			this.numericUpDownUnidepthsToAverage = new System.Windows.Forms.NumericUpDown();
			this.labelUnidepthsToAverage = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBoxHighDepth.SuspendLayout();
			this.groupBoxLowFlowAlarm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlowReadingsToAverage)).BeginInit();
			this.groupBoxHolidays.SuspendLayout();
			this.groupBoxTypicalDays.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNumTypicalDays)).BeginInit();
			this.groupBoxDualDataRate.SuspendLayout();
			this.groupBoxSampling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamplerNumBottles)).BeginInit();
			this.groupBoxTimeBasedSampling.SuspendLayout();
			this.groupFlowProportional.SuspendLayout();
			this.groupBoxHighHigh.SuspendLayout();
			this.groupBoxLowDepth.SuspendLayout();
			this.groupBoxRain.SuspendLayout();
			this.groupBoxVtoD.SuspendLayout();
			this.groupBoxPressureScrubbing.SuspendLayout();
			this.groupPipeCurve.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumDays)).BeginInit();
			this.groupBoxUnidepthAveraging.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUnidepthsToAverage)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxHighDepth
			// 
			this.groupBoxHighDepth.Controls.Add(this.checkBoxHigh);
			this.groupBoxHighDepth.Controls.Add(this.unitsItemHighOff);
			this.groupBoxHighDepth.Controls.Add(this.labelHighOff);
			this.groupBoxHighDepth.Controls.Add(this.unitsItemHighOn);
			this.groupBoxHighDepth.Controls.Add(this.labelHighOn);
			this.groupBoxHighDepth.Location = new System.Drawing.Point(8, 8);
			this.groupBoxHighDepth.Name = "groupBoxHighDepth";
			this.groupBoxHighDepth.Size = new System.Drawing.Size(488, 56);
			this.groupBoxHighDepth.TabIndex = 0;
			this.groupBoxHighDepth.TabStop = false;
			this.groupBoxHighDepth.Text = "High Depth Alarm";
			// 
			// checkBoxHigh
			// 
			this.checkBoxHigh.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxHigh.Location = new System.Drawing.Point(8, 24);
			this.checkBoxHigh.Name = "checkBoxHigh";
			this.checkBoxHigh.Size = new System.Drawing.Size(72, 16);
			this.checkBoxHigh.TabIndex = 0;
			this.checkBoxHigh.Text = "Enable";
			this.checkBoxHigh.CheckedChanged += new System.EventHandler(this.checkBoxHigh_CheckedChanged);
			// 
			// unitsItemHighOff
			// 
			this.unitsItemHighOff.ConvertUnits = true;
			this.unitsItemHighOff.ConvertZero = true;
			this.unitsItemHighOff.DecimalDigits = 2;
			this.unitsItemHighOff.Location = new System.Drawing.Point(368, 16);
			this.unitsItemHighOff.LockDecimalDigits = false;
			this.unitsItemHighOff.Maximum = 10000F;
			this.unitsItemHighOff.Minimum = 0F;
			this.unitsItemHighOff.Name = "unitsItemHighOff";
			this.unitsItemHighOff.ReadOnly = false;
			this.unitsItemHighOff.Size = new System.Drawing.Size(112, 32);
			this.unitsItemHighOff.TabIndex = 2;
			unitsInformation1.Factors = new float[] {
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														9800.0F,
														1.0F,
														1.0F,
														0.0F,
														0.0F,
														0.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F};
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
			this.unitsItemHighOff.UnitsInformation = unitsInformation1;
			this.unitsItemHighOff.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Nothing;
			this.unitsItemHighOff.Value = 0F;
			// 
			// labelHighOff
			// 
			this.labelHighOff.Location = new System.Drawing.Point(280, 24);
			this.labelHighOff.Name = "labelHighOff";
			this.labelHighOff.Size = new System.Drawing.Size(96, 16);
			this.labelHighOff.TabIndex = 2;
			this.labelHighOff.Text = "Return to Normal";
			this.labelHighOff.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// unitsItemHighOn
			// 
			this.unitsItemHighOn.ConvertUnits = true;
			this.unitsItemHighOn.ConvertZero = true;
			this.unitsItemHighOn.DecimalDigits = 2;
			this.unitsItemHighOn.Location = new System.Drawing.Point(176, 16);
			this.unitsItemHighOn.LockDecimalDigits = false;
			this.unitsItemHighOn.Maximum = 10000F;
			this.unitsItemHighOn.Minimum = 0F;
			this.unitsItemHighOn.Name = "unitsItemHighOn";
			this.unitsItemHighOn.ReadOnly = false;
			this.unitsItemHighOn.Size = new System.Drawing.Size(112, 32);
			this.unitsItemHighOn.TabIndex = 1;
			unitsInformation2.Factors = new float[] {
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														9800.0F,
														1.0F,
														1.0F,
														0.0F,
														0.0F,
														0.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F};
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
			this.unitsItemHighOn.UnitsInformation = unitsInformation2;
			this.unitsItemHighOn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Nothing;
			this.unitsItemHighOn.Value = 0F;
			// 
			// labelHighOn
			// 
			this.labelHighOn.Location = new System.Drawing.Point(120, 24);
			this.labelHighOn.Name = "labelHighOn";
			this.labelHighOn.Size = new System.Drawing.Size(56, 16);
			this.labelHighOn.TabIndex = 0;
			this.labelHighOn.Text = "Threshold";
			this.labelHighOn.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxLowFlowAlarm
			// 
			this.groupBoxLowFlowAlarm.Controls.Add(this.unitsItemPercentLoss);
			this.groupBoxLowFlowAlarm.Controls.Add(this.comboBoxLowFlowThresholdType);
			this.groupBoxLowFlowAlarm.Controls.Add(this.labelLowFlowThresholdType);
			this.groupBoxLowFlowAlarm.Controls.Add(this.labelFlowReadingsToAverage);
			this.groupBoxLowFlowAlarm.Controls.Add(this.numericUpDownFlowReadingsToAverage);
			this.groupBoxLowFlowAlarm.Controls.Add(this.comboBoxWetRecovery);
			this.groupBoxLowFlowAlarm.Controls.Add(this.labelWetRecovery);
			this.groupBoxLowFlowAlarm.Controls.Add(this.groupBoxHolidays);
			this.groupBoxLowFlowAlarm.Controls.Add(this.groupBoxTypicalDays);
			this.groupBoxLowFlowAlarm.Controls.Add(this.labelFlowAFDThresholdPercent);
			this.groupBoxLowFlowAlarm.Location = new System.Drawing.Point(8, 264);
			this.groupBoxLowFlowAlarm.Name = "groupBoxLowFlowAlarm";
			this.groupBoxLowFlowAlarm.Size = new System.Drawing.Size(488, 208);
			this.groupBoxLowFlowAlarm.TabIndex = 4;
			this.groupBoxLowFlowAlarm.TabStop = false;
			this.groupBoxLowFlowAlarm.Text = "Low Flow Alarm";
			// 
			// unitsItemPercentLoss
			// 
			this.unitsItemPercentLoss.ConvertUnits = true;
			this.unitsItemPercentLoss.ConvertZero = true;
			this.unitsItemPercentLoss.DecimalDigits = 2;
			this.unitsItemPercentLoss.Location = new System.Drawing.Point(104, 40);
			this.unitsItemPercentLoss.LockDecimalDigits = false;
			this.unitsItemPercentLoss.Maximum = 100F;
			this.unitsItemPercentLoss.Minimum = 0F;
			this.unitsItemPercentLoss.Name = "unitsItemPercentLoss";
			this.unitsItemPercentLoss.ReadOnly = false;
			this.unitsItemPercentLoss.Size = new System.Drawing.Size(112, 32);
			this.unitsItemPercentLoss.TabIndex = 1;
			unitsInformation3.Factors = new float[] {
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														9800.0F,
														1.0F,
														1.0F,
														0.0F,
														0.0F,
														0.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F};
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
			this.unitsItemPercentLoss.UnitsInformation = unitsInformation3;
			this.unitsItemPercentLoss.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Percentage;
			this.unitsItemPercentLoss.Value = 0F;
			// 
			// comboBoxLowFlowThresholdType
			// 
			this.comboBoxLowFlowThresholdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLowFlowThresholdType.Location = new System.Drawing.Point(112, 16);
			this.comboBoxLowFlowThresholdType.Name = "comboBoxLowFlowThresholdType";
			this.comboBoxLowFlowThresholdType.Size = new System.Drawing.Size(136, 21);
			this.comboBoxLowFlowThresholdType.TabIndex = 0;
			this.comboBoxLowFlowThresholdType.SelectedIndexChanged += new System.EventHandler(this.EnableLowFlowDependentControls);
			// 
			// labelLowFlowThresholdType
			// 
			this.labelLowFlowThresholdType.Location = new System.Drawing.Point(8, 16);
			this.labelLowFlowThresholdType.Name = "labelLowFlowThresholdType";
			this.labelLowFlowThresholdType.Size = new System.Drawing.Size(88, 16);
			this.labelLowFlowThresholdType.TabIndex = 32;
			this.labelLowFlowThresholdType.Text = "Threshold Type";
			// 
			// labelFlowReadingsToAverage
			// 
			this.labelFlowReadingsToAverage.Location = new System.Drawing.Point(8, 112);
			this.labelFlowReadingsToAverage.Name = "labelFlowReadingsToAverage";
			this.labelFlowReadingsToAverage.Size = new System.Drawing.Size(96, 32);
			this.labelFlowReadingsToAverage.TabIndex = 31;
			this.labelFlowReadingsToAverage.Text = "Flow Readings To Average";
			// 
			// numericUpDownFlowReadingsToAverage
			// 
			this.numericUpDownFlowReadingsToAverage.Location = new System.Drawing.Point(112, 112);
			this.numericUpDownFlowReadingsToAverage.Maximum = new System.Decimal(new int[] {
																								24,
																								0,
																								0,
																								0});
			this.numericUpDownFlowReadingsToAverage.Minimum = new System.Decimal(new int[] {
																								1,
																								0,
																								0,
																								0});
			this.numericUpDownFlowReadingsToAverage.Name = "numericUpDownFlowReadingsToAverage";
			this.numericUpDownFlowReadingsToAverage.Size = new System.Drawing.Size(48, 20);
			this.numericUpDownFlowReadingsToAverage.TabIndex = 3;
			this.numericUpDownFlowReadingsToAverage.Value = new System.Decimal(new int[] {
																							 1,
																							 0,
																							 0,
																							 0});
			// 
			// comboBoxWetRecovery
			// 
			this.comboBoxWetRecovery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWetRecovery.Location = new System.Drawing.Point(112, 80);
			this.comboBoxWetRecovery.Name = "comboBoxWetRecovery";
			this.comboBoxWetRecovery.Size = new System.Drawing.Size(136, 21);
			this.comboBoxWetRecovery.TabIndex = 2;
			// 
			// labelWetRecovery
			// 
			this.labelWetRecovery.Location = new System.Drawing.Point(8, 80);
			this.labelWetRecovery.Name = "labelWetRecovery";
			this.labelWetRecovery.Size = new System.Drawing.Size(80, 16);
			this.labelWetRecovery.TabIndex = 24;
			this.labelWetRecovery.Text = "Wet Recovery";
			this.labelWetRecovery.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxHolidays
			// 
			this.groupBoxHolidays.Controls.Add(this.buttonSystemHolidays);
			this.groupBoxHolidays.Controls.Add(this.checkBoxHolidays);
			this.groupBoxHolidays.Location = new System.Drawing.Point(16, 144);
			this.groupBoxHolidays.Name = "groupBoxHolidays";
			this.groupBoxHolidays.Size = new System.Drawing.Size(464, 56);
			this.groupBoxHolidays.TabIndex = 4;
			this.groupBoxHolidays.TabStop = false;
			this.groupBoxHolidays.Text = "Holidays";
			// 
			// buttonSystemHolidays
			// 
			this.buttonSystemHolidays.Location = new System.Drawing.Point(88, 24);
			this.buttonSystemHolidays.Name = "buttonSystemHolidays";
			this.buttonSystemHolidays.Size = new System.Drawing.Size(64, 24);
			this.buttonSystemHolidays.TabIndex = 1;
			this.buttonSystemHolidays.Text = "View";
			this.buttonSystemHolidays.Click += new System.EventHandler(this.buttonSystemHolidays_Click);
			// 
			// checkBoxHolidays
			// 
			this.checkBoxHolidays.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxHolidays.Location = new System.Drawing.Point(8, 24);
			this.checkBoxHolidays.Name = "checkBoxHolidays";
			this.checkBoxHolidays.Size = new System.Drawing.Size(64, 24);
			this.checkBoxHolidays.TabIndex = 0;
			this.checkBoxHolidays.Text = "Enable";
			// 
			// groupBoxTypicalDays
			// 
			this.groupBoxTypicalDays.Controls.Add(this.nudNumTypicalDays);
			this.groupBoxTypicalDays.Controls.Add(this.label9);
			this.groupBoxTypicalDays.Controls.Add(this.label8);
			this.groupBoxTypicalDays.Controls.Add(this.dateTimePickerTypicalDaysStart);
			this.groupBoxTypicalDays.Controls.Add(this.buttonView);
			this.groupBoxTypicalDays.Controls.Add(this.buttonCalculate);
			this.groupBoxTypicalDays.Location = new System.Drawing.Point(296, 16);
			this.groupBoxTypicalDays.Name = "groupBoxTypicalDays";
			this.groupBoxTypicalDays.Size = new System.Drawing.Size(184, 120);
			this.groupBoxTypicalDays.TabIndex = 5;
			this.groupBoxTypicalDays.TabStop = false;
			this.groupBoxTypicalDays.Text = "Typical Days";
			// 
			// nudNumTypicalDays
			// 
			this.nudNumTypicalDays.Location = new System.Drawing.Point(80, 56);
			this.nudNumTypicalDays.Name = "nudNumTypicalDays";
			this.nudNumTypicalDays.Size = new System.Drawing.Size(72, 20);
			this.nudNumTypicalDays.TabIndex = 1;
			this.nudNumTypicalDays.Value = new System.Decimal(new int[] {
																			30,
																			0,
																			0,
																			0});
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 56);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(64, 16);
			this.label9.TabIndex = 23;
			this.label9.Text = "Num Days";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 16);
			this.label8.TabIndex = 22;
			this.label8.Text = "Start Date";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateTimePickerTypicalDaysStart
			// 
			this.dateTimePickerTypicalDaysStart.CustomFormat = "MM/dd/yyyy";
			this.dateTimePickerTypicalDaysStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerTypicalDaysStart.Location = new System.Drawing.Point(80, 24);
			this.dateTimePickerTypicalDaysStart.Name = "dateTimePickerTypicalDaysStart";
			this.dateTimePickerTypicalDaysStart.ShowUpDown = true;
			this.dateTimePickerTypicalDaysStart.Size = new System.Drawing.Size(88, 20);
			this.dateTimePickerTypicalDaysStart.TabIndex = 0;
			// 
			// buttonView
			// 
			this.buttonView.Location = new System.Drawing.Point(96, 88);
			this.buttonView.Name = "buttonView";
			this.buttonView.Size = new System.Drawing.Size(64, 24);
			this.buttonView.TabIndex = 3;
			this.buttonView.Text = "View";
			this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
			// 
			// buttonCalculate
			// 
			this.buttonCalculate.Location = new System.Drawing.Point(24, 88);
			this.buttonCalculate.Name = "buttonCalculate";
			this.buttonCalculate.Size = new System.Drawing.Size(64, 24);
			this.buttonCalculate.TabIndex = 2;
			this.buttonCalculate.Text = "Calculate";
			this.buttonCalculate.Click += new System.EventHandler(this.buttonCalculate_Click);
			// 
			// labelFlowAFDThresholdPercent
			// 
			this.labelFlowAFDThresholdPercent.Location = new System.Drawing.Point(8, 48);
			this.labelFlowAFDThresholdPercent.Name = "labelFlowAFDThresholdPercent";
			this.labelFlowAFDThresholdPercent.Size = new System.Drawing.Size(72, 16);
			this.labelFlowAFDThresholdPercent.TabIndex = 19;
			this.labelFlowAFDThresholdPercent.Text = "Percent Loss";
			this.labelFlowAFDThresholdPercent.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxDualDataRate
			// 
			this.groupBoxDualDataRate.Controls.Add(this.unitsItemDDRDepthThreshold);
			this.groupBoxDualDataRate.Controls.Add(this.labelDDRDepthThreshold);
			this.groupBoxDualDataRate.Controls.Add(this.comboBoxDualDataRate);
			this.groupBoxDualDataRate.Controls.Add(this.labelOption);
			this.groupBoxDualDataRate.Location = new System.Drawing.Point(8, 480);
			this.groupBoxDualDataRate.Name = "groupBoxDualDataRate";
			this.groupBoxDualDataRate.Size = new System.Drawing.Size(488, 48);
			this.groupBoxDualDataRate.TabIndex = 5;
			this.groupBoxDualDataRate.TabStop = false;
			this.groupBoxDualDataRate.Text = "Dual Data Rate";
			// 
			// unitsItemDDRDepthThreshold
			// 
			this.unitsItemDDRDepthThreshold.ConvertUnits = true;
			this.unitsItemDDRDepthThreshold.ConvertZero = true;
			this.unitsItemDDRDepthThreshold.DecimalDigits = 2;
			this.unitsItemDDRDepthThreshold.Location = new System.Drawing.Point(336, 8);
			this.unitsItemDDRDepthThreshold.LockDecimalDigits = false;
			this.unitsItemDDRDepthThreshold.Maximum = 10000F;
			this.unitsItemDDRDepthThreshold.Minimum = 0F;
			this.unitsItemDDRDepthThreshold.Name = "unitsItemDDRDepthThreshold";
			this.unitsItemDDRDepthThreshold.ReadOnly = false;
			this.unitsItemDDRDepthThreshold.Size = new System.Drawing.Size(112, 32);
			this.unitsItemDDRDepthThreshold.TabIndex = 1;
			unitsInformation4.Factors = new float[] {
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														9800.0F,
														1.0F,
														1.0F,
														0.0F,
														0.0F,
														0.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F};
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
			this.unitsItemDDRDepthThreshold.UnitsInformation = unitsInformation4;
			this.unitsItemDDRDepthThreshold.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Nothing;
			this.unitsItemDDRDepthThreshold.Value = 0F;
			// 
			// labelDDRDepthThreshold
			// 
			this.labelDDRDepthThreshold.Location = new System.Drawing.Point(248, 16);
			this.labelDDRDepthThreshold.Name = "labelDDRDepthThreshold";
			this.labelDDRDepthThreshold.Size = new System.Drawing.Size(88, 16);
			this.labelDDRDepthThreshold.TabIndex = 6;
			this.labelDDRDepthThreshold.Text = "Depth Threshold";
			this.labelDDRDepthThreshold.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// comboBoxDualDataRate
			// 
			this.comboBoxDualDataRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDualDataRate.Location = new System.Drawing.Point(56, 16);
			this.comboBoxDualDataRate.Name = "comboBoxDualDataRate";
			this.comboBoxDualDataRate.Size = new System.Drawing.Size(176, 21);
			this.comboBoxDualDataRate.TabIndex = 0;
			// 
			// labelOption
			// 
			this.labelOption.Location = new System.Drawing.Point(8, 16);
			this.labelOption.Name = "labelOption";
			this.labelOption.Size = new System.Drawing.Size(48, 16);
			this.labelOption.TabIndex = 4;
			this.labelOption.Text = "Option";
			this.labelOption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxSampling
			// 
			this.groupBoxSampling.Controls.Add(this.labelNumBottles);
			this.groupBoxSampling.Controls.Add(this.numericUpDownSamplerNumBottles);
			this.groupBoxSampling.Controls.Add(this.groupBoxTimeBasedSampling);
			this.groupBoxSampling.Controls.Add(this.groupFlowProportional);
			this.groupBoxSampling.Controls.Add(this.labelMS);
			this.groupBoxSampling.Controls.Add(this.textBoxPulseWidth);
			this.groupBoxSampling.Controls.Add(this.labelPulse);
			this.groupBoxSampling.Controls.Add(this.comboBoxSamplerMode);
			this.groupBoxSampling.Controls.Add(this.labelSamplerMode);
			this.groupBoxSampling.Controls.Add(this.checkBoxSampler);
			this.groupBoxSampling.Location = new System.Drawing.Point(504, 8);
			this.groupBoxSampling.Name = "groupBoxSampling";
			this.groupBoxSampling.Size = new System.Drawing.Size(248, 344);
			this.groupBoxSampling.TabIndex = 7;
			this.groupBoxSampling.TabStop = false;
			this.groupBoxSampling.Text = "Sampling";
			// 
			// labelNumBottles
			// 
			this.labelNumBottles.Location = new System.Drawing.Point(8, 88);
			this.labelNumBottles.Name = "labelNumBottles";
			this.labelNumBottles.Size = new System.Drawing.Size(120, 16);
			this.labelNumBottles.TabIndex = 20;
			this.labelNumBottles.Text = "Samples Per Wakeup";
			// 
			// numericUpDownSamplerNumBottles
			// 
			this.numericUpDownSamplerNumBottles.Location = new System.Drawing.Point(136, 88);
			this.numericUpDownSamplerNumBottles.Maximum = new System.Decimal(new int[] {
																						   10,
																						   0,
																						   0,
																						   0});
			this.numericUpDownSamplerNumBottles.Minimum = new System.Decimal(new int[] {
																						   1,
																						   0,
																						   0,
																						   0});
			this.numericUpDownSamplerNumBottles.Name = "numericUpDownSamplerNumBottles";
			this.numericUpDownSamplerNumBottles.Size = new System.Drawing.Size(48, 20);
			this.numericUpDownSamplerNumBottles.TabIndex = 3;
			this.numericUpDownSamplerNumBottles.Value = new System.Decimal(new int[] {
																						 1,
																						 0,
																						 0,
																						 0});
			// 
			// groupBoxTimeBasedSampling
			// 
			this.groupBoxTimeBasedSampling.Controls.Add(this.comboBoxSamplerEntity);
			this.groupBoxTimeBasedSampling.Controls.Add(this.labelSamplerEntity);
			this.groupBoxTimeBasedSampling.Controls.Add(this.unitsItemSamplerOff);
			this.groupBoxTimeBasedSampling.Controls.Add(this.label2);
			this.groupBoxTimeBasedSampling.Controls.Add(this.unitsItemSamplerOn);
			this.groupBoxTimeBasedSampling.Controls.Add(this.label1);
			this.groupBoxTimeBasedSampling.Location = new System.Drawing.Point(8, 120);
			this.groupBoxTimeBasedSampling.Name = "groupBoxTimeBasedSampling";
			this.groupBoxTimeBasedSampling.Size = new System.Drawing.Size(232, 120);
			this.groupBoxTimeBasedSampling.TabIndex = 4;
			this.groupBoxTimeBasedSampling.TabStop = false;
			this.groupBoxTimeBasedSampling.Text = "Time Based";
			// 
			// comboBoxSamplerEntity
			// 
			this.comboBoxSamplerEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSamplerEntity.Location = new System.Drawing.Point(104, 24);
			this.comboBoxSamplerEntity.Name = "comboBoxSamplerEntity";
			this.comboBoxSamplerEntity.Size = new System.Drawing.Size(120, 21);
			this.comboBoxSamplerEntity.TabIndex = 0;
			// 
			// labelSamplerEntity
			// 
			this.labelSamplerEntity.Location = new System.Drawing.Point(8, 24);
			this.labelSamplerEntity.Name = "labelSamplerEntity";
			this.labelSamplerEntity.Size = new System.Drawing.Size(64, 16);
			this.labelSamplerEntity.TabIndex = 21;
			this.labelSamplerEntity.Text = "Entity";
			this.labelSamplerEntity.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// unitsItemSamplerOff
			// 
			this.unitsItemSamplerOff.ConvertUnits = true;
			this.unitsItemSamplerOff.ConvertZero = true;
			this.unitsItemSamplerOff.DecimalDigits = 2;
			this.unitsItemSamplerOff.Location = new System.Drawing.Point(96, 80);
			this.unitsItemSamplerOff.LockDecimalDigits = false;
			this.unitsItemSamplerOff.Maximum = 10000F;
			this.unitsItemSamplerOff.Minimum = 0F;
			this.unitsItemSamplerOff.Name = "unitsItemSamplerOff";
			this.unitsItemSamplerOff.ReadOnly = false;
			this.unitsItemSamplerOff.Size = new System.Drawing.Size(112, 32);
			this.unitsItemSamplerOff.TabIndex = 2;
			unitsInformation5.Factors = new float[] {
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														9800.0F,
														1.0F,
														1.0F,
														0.0F,
														0.0F,
														0.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F};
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
			this.unitsItemSamplerOff.UnitsInformation = unitsInformation5;
			this.unitsItemSamplerOff.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Nothing;
			this.unitsItemSamplerOff.Value = 0F;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 19;
			this.label2.Text = "Return to Normal";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// unitsItemSamplerOn
			// 
			this.unitsItemSamplerOn.ConvertUnits = true;
			this.unitsItemSamplerOn.ConvertZero = true;
			this.unitsItemSamplerOn.DecimalDigits = 2;
			this.unitsItemSamplerOn.Location = new System.Drawing.Point(96, 48);
			this.unitsItemSamplerOn.LockDecimalDigits = false;
			this.unitsItemSamplerOn.Maximum = 10000F;
			this.unitsItemSamplerOn.Minimum = 0F;
			this.unitsItemSamplerOn.Name = "unitsItemSamplerOn";
			this.unitsItemSamplerOn.ReadOnly = false;
			this.unitsItemSamplerOn.Size = new System.Drawing.Size(112, 32);
			this.unitsItemSamplerOn.TabIndex = 1;
			unitsInformation6.Factors = new float[] {
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														9800.0F,
														1.0F,
														1.0F,
														0.0F,
														0.0F,
														0.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F};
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
			this.unitsItemSamplerOn.UnitsInformation = unitsInformation6;
			this.unitsItemSamplerOn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Nothing;
			this.unitsItemSamplerOn.Value = 0F;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 17;
			this.label1.Text = "Threshold";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupFlowProportional
			// 
			this.groupFlowProportional.Controls.Add(this.labelFPType);
			this.groupFlowProportional.Controls.Add(this.labelFPThreshold);
			this.groupFlowProportional.Controls.Add(this.unitsItemFPThreshold);
			this.groupFlowProportional.Controls.Add(this.comboBoxFPType);
			this.groupFlowProportional.Location = new System.Drawing.Point(8, 248);
			this.groupFlowProportional.Name = "groupFlowProportional";
			this.groupFlowProportional.Size = new System.Drawing.Size(232, 88);
			this.groupFlowProportional.TabIndex = 5;
			this.groupFlowProportional.TabStop = false;
			this.groupFlowProportional.Text = "Flow Proportional";
			// 
			// labelFPType
			// 
			this.labelFPType.Location = new System.Drawing.Point(8, 24);
			this.labelFPType.Name = "labelFPType";
			this.labelFPType.Size = new System.Drawing.Size(80, 16);
			this.labelFPType.TabIndex = 14;
			this.labelFPType.Text = "Quantity Type";
			this.labelFPType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// labelFPThreshold
			// 
			this.labelFPThreshold.Location = new System.Drawing.Point(8, 56);
			this.labelFPThreshold.Name = "labelFPThreshold";
			this.labelFPThreshold.Size = new System.Drawing.Size(72, 16);
			this.labelFPThreshold.TabIndex = 13;
			this.labelFPThreshold.Text = "Threshold";
			this.labelFPThreshold.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// unitsItemFPThreshold
			// 
			this.unitsItemFPThreshold.ConvertUnits = true;
			this.unitsItemFPThreshold.ConvertZero = true;
			this.unitsItemFPThreshold.DecimalDigits = 2;
			this.unitsItemFPThreshold.Location = new System.Drawing.Point(96, 48);
			this.unitsItemFPThreshold.LockDecimalDigits = false;
			this.unitsItemFPThreshold.Maximum = 1000000F;
			this.unitsItemFPThreshold.Minimum = 0F;
			this.unitsItemFPThreshold.Name = "unitsItemFPThreshold";
			this.unitsItemFPThreshold.ReadOnly = false;
			this.unitsItemFPThreshold.Size = new System.Drawing.Size(128, 32);
			this.unitsItemFPThreshold.TabIndex = 1;
			unitsInformation7.Factors = new float[] {
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														9800.0F,
														1.0F,
														1.0F,
														0.0F,
														0.0F,
														0.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F};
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
			this.unitsItemFPThreshold.UnitsInformation = unitsInformation7;
			this.unitsItemFPThreshold.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Flow;
			this.unitsItemFPThreshold.Value = 0F;
			// 
			// comboBoxFPType
			// 
			this.comboBoxFPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFPType.Location = new System.Drawing.Point(104, 24);
			this.comboBoxFPType.Name = "comboBoxFPType";
			this.comboBoxFPType.Size = new System.Drawing.Size(120, 21);
			this.comboBoxFPType.TabIndex = 0;
			// 
			// labelMS
			// 
			this.labelMS.Location = new System.Drawing.Point(209, 24);
			this.labelMS.Name = "labelMS";
			this.labelMS.Size = new System.Drawing.Size(24, 16);
			this.labelMS.TabIndex = 14;
			this.labelMS.Text = "ms";
			this.labelMS.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxPulseWidth
			// 
			this.textBoxPulseWidth.Description = "";
			this.textBoxPulseWidth.ErrorProvider = null;
			this.textBoxPulseWidth.Location = new System.Drawing.Point(152, 24);
			this.textBoxPulseWidth.Maximum = 100000;
			this.textBoxPulseWidth.Minimum = 0;
			this.textBoxPulseWidth.Name = "textBoxPulseWidth";
			this.textBoxPulseWidth.Size = new System.Drawing.Size(56, 20);
			this.textBoxPulseWidth.TabIndex = 1;
			this.textBoxPulseWidth.Text = "0";
			this.textBoxPulseWidth.Value = 0;
			// 
			// labelPulse
			// 
			this.labelPulse.Location = new System.Drawing.Point(112, 24);
			this.labelPulse.Name = "labelPulse";
			this.labelPulse.Size = new System.Drawing.Size(40, 16);
			this.labelPulse.TabIndex = 12;
			this.labelPulse.Text = "Pulse";
			this.labelPulse.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// comboBoxSamplerMode
			// 
			this.comboBoxSamplerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSamplerMode.Location = new System.Drawing.Point(80, 56);
			this.comboBoxSamplerMode.Name = "comboBoxSamplerMode";
			this.comboBoxSamplerMode.Size = new System.Drawing.Size(128, 21);
			this.comboBoxSamplerMode.TabIndex = 2;
			this.comboBoxSamplerMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxSamplerMode_SelectedIndexChanged);
			// 
			// labelSamplerMode
			// 
			this.labelSamplerMode.Location = new System.Drawing.Point(8, 56);
			this.labelSamplerMode.Name = "labelSamplerMode";
			this.labelSamplerMode.Size = new System.Drawing.Size(48, 16);
			this.labelSamplerMode.TabIndex = 2;
			this.labelSamplerMode.Text = "Mode";
			this.labelSamplerMode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// checkBoxSampler
			// 
			this.checkBoxSampler.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxSampler.Location = new System.Drawing.Point(8, 24);
			this.checkBoxSampler.Name = "checkBoxSampler";
			this.checkBoxSampler.Size = new System.Drawing.Size(72, 16);
			this.checkBoxSampler.TabIndex = 0;
			this.checkBoxSampler.Text = "Store";
			// 
			// groupBoxHighHigh
			// 
			this.groupBoxHighHigh.Controls.Add(this.checkBoxHighHigh);
			this.groupBoxHighHigh.Controls.Add(this.unitsItemHighHighOff);
			this.groupBoxHighHigh.Controls.Add(this.labelHighHighOff);
			this.groupBoxHighHigh.Controls.Add(this.unitsItemHighHighOn);
			this.groupBoxHighHigh.Controls.Add(this.labelHighHighOn);
			this.groupBoxHighHigh.Location = new System.Drawing.Point(8, 72);
			this.groupBoxHighHigh.Name = "groupBoxHighHigh";
			this.groupBoxHighHigh.Size = new System.Drawing.Size(488, 56);
			this.groupBoxHighHigh.TabIndex = 1;
			this.groupBoxHighHigh.TabStop = false;
			this.groupBoxHighHigh.Text = "High-High Depth Alarm";
			// 
			// checkBoxHighHigh
			// 
			this.checkBoxHighHigh.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxHighHigh.Location = new System.Drawing.Point(8, 24);
			this.checkBoxHighHigh.Name = "checkBoxHighHigh";
			this.checkBoxHighHigh.Size = new System.Drawing.Size(72, 16);
			this.checkBoxHighHigh.TabIndex = 0;
			this.checkBoxHighHigh.Text = "Enable";
			this.checkBoxHighHigh.CheckedChanged += new System.EventHandler(this.checkBoxHighHigh_CheckedChanged);
			// 
			// unitsItemHighHighOff
			// 
			this.unitsItemHighHighOff.ConvertUnits = true;
			this.unitsItemHighHighOff.ConvertZero = true;
			this.unitsItemHighHighOff.DecimalDigits = 2;
			this.unitsItemHighHighOff.Location = new System.Drawing.Point(368, 16);
			this.unitsItemHighHighOff.LockDecimalDigits = false;
			this.unitsItemHighHighOff.Maximum = 10000F;
			this.unitsItemHighHighOff.Minimum = 0F;
			this.unitsItemHighHighOff.Name = "unitsItemHighHighOff";
			this.unitsItemHighHighOff.ReadOnly = false;
			this.unitsItemHighHighOff.Size = new System.Drawing.Size(112, 32);
			this.unitsItemHighHighOff.TabIndex = 2;
			unitsInformation8.Factors = new float[] {
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														9800.0F,
														1.0F,
														1.0F,
														0.0F,
														0.0F,
														0.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F};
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
														"#"};
			this.unitsItemHighHighOff.UnitsInformation = unitsInformation8;
			this.unitsItemHighHighOff.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Nothing;
			this.unitsItemHighHighOff.Value = 0F;
			// 
			// labelHighHighOff
			// 
			this.labelHighHighOff.Location = new System.Drawing.Point(280, 24);
			this.labelHighHighOff.Name = "labelHighHighOff";
			this.labelHighHighOff.Size = new System.Drawing.Size(96, 16);
			this.labelHighHighOff.TabIndex = 2;
			this.labelHighHighOff.Text = "Return to Normal";
			this.labelHighHighOff.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// unitsItemHighHighOn
			// 
			this.unitsItemHighHighOn.ConvertUnits = true;
			this.unitsItemHighHighOn.ConvertZero = true;
			this.unitsItemHighHighOn.DecimalDigits = 2;
			this.unitsItemHighHighOn.Location = new System.Drawing.Point(176, 16);
			this.unitsItemHighHighOn.LockDecimalDigits = false;
			this.unitsItemHighHighOn.Maximum = 10000F;
			this.unitsItemHighHighOn.Minimum = 0F;
			this.unitsItemHighHighOn.Name = "unitsItemHighHighOn";
			this.unitsItemHighHighOn.ReadOnly = false;
			this.unitsItemHighHighOn.Size = new System.Drawing.Size(112, 32);
			this.unitsItemHighHighOn.TabIndex = 1;
			unitsInformation9.Factors = new float[] {
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														9800.0F,
														1.0F,
														1.0F,
														0.0F,
														0.0F,
														0.0F,
														1.0F,
														1.0F,
														1000000.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F};
			unitsInformation9.Titles = new string[] {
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
			this.unitsItemHighHighOn.UnitsInformation = unitsInformation9;
			this.unitsItemHighHighOn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Nothing;
			this.unitsItemHighHighOn.Value = 0F;
			// 
			// labelHighHighOn
			// 
			this.labelHighHighOn.Location = new System.Drawing.Point(120, 24);
			this.labelHighHighOn.Name = "labelHighHighOn";
			this.labelHighHighOn.Size = new System.Drawing.Size(64, 16);
			this.labelHighHighOn.TabIndex = 0;
			this.labelHighHighOn.Text = "Threshold";
			this.labelHighHighOn.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxLowDepth
			// 
			this.groupBoxLowDepth.Controls.Add(this.checkBoxLowDepth);
			this.groupBoxLowDepth.Controls.Add(this.unitsItemLowDepthOff);
			this.groupBoxLowDepth.Controls.Add(this.label4);
			this.groupBoxLowDepth.Controls.Add(this.unitsItemLowDepthOn);
			this.groupBoxLowDepth.Controls.Add(this.label5);
			this.groupBoxLowDepth.Location = new System.Drawing.Point(8, 136);
			this.groupBoxLowDepth.Name = "groupBoxLowDepth";
			this.groupBoxLowDepth.Size = new System.Drawing.Size(488, 56);
			this.groupBoxLowDepth.TabIndex = 2;
			this.groupBoxLowDepth.TabStop = false;
			this.groupBoxLowDepth.Text = "Low Depth Alarm";
			// 
			// checkBoxLowDepth
			// 
			this.checkBoxLowDepth.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxLowDepth.Location = new System.Drawing.Point(8, 24);
			this.checkBoxLowDepth.Name = "checkBoxLowDepth";
			this.checkBoxLowDepth.Size = new System.Drawing.Size(72, 16);
			this.checkBoxLowDepth.TabIndex = 0;
			this.checkBoxLowDepth.Text = "Enable";
			this.checkBoxLowDepth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.checkBoxLowDepth.CheckedChanged += new System.EventHandler(this.checkBoxLowDepth_CheckedChanged);
			// 
			// unitsItemLowDepthOff
			// 
			this.unitsItemLowDepthOff.ConvertUnits = true;
			this.unitsItemLowDepthOff.ConvertZero = true;
			this.unitsItemLowDepthOff.DecimalDigits = 2;
			this.unitsItemLowDepthOff.Location = new System.Drawing.Point(368, 16);
			this.unitsItemLowDepthOff.LockDecimalDigits = false;
			this.unitsItemLowDepthOff.Maximum = 10000F;
			this.unitsItemLowDepthOff.Minimum = 0F;
			this.unitsItemLowDepthOff.Name = "unitsItemLowDepthOff";
			this.unitsItemLowDepthOff.ReadOnly = false;
			this.unitsItemLowDepthOff.Size = new System.Drawing.Size(112, 32);
			this.unitsItemLowDepthOff.TabIndex = 2;
			unitsInformation10.Factors = new float[] {
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1000000.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 9800.0F,
														 1.0F,
														 1.0F,
														 0.0F,
														 0.0F,
														 0.0F,
														 1.0F,
														 1.0F,
														 1000000.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F};
			unitsInformation10.Titles = new string[] {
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
			this.unitsItemLowDepthOff.UnitsInformation = unitsInformation10;
			this.unitsItemLowDepthOff.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Nothing;
			this.unitsItemLowDepthOff.Value = 0F;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(280, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "Return to Normal";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// unitsItemLowDepthOn
			// 
			this.unitsItemLowDepthOn.ConvertUnits = true;
			this.unitsItemLowDepthOn.ConvertZero = true;
			this.unitsItemLowDepthOn.DecimalDigits = 2;
			this.unitsItemLowDepthOn.Location = new System.Drawing.Point(176, 16);
			this.unitsItemLowDepthOn.LockDecimalDigits = false;
			this.unitsItemLowDepthOn.Maximum = 10000F;
			this.unitsItemLowDepthOn.Minimum = 0F;
			this.unitsItemLowDepthOn.Name = "unitsItemLowDepthOn";
			this.unitsItemLowDepthOn.ReadOnly = false;
			this.unitsItemLowDepthOn.Size = new System.Drawing.Size(112, 32);
			this.unitsItemLowDepthOn.TabIndex = 1;
			unitsInformation11.Factors = new float[] {
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1000000.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 9800.0F,
														 1.0F,
														 1.0F,
														 0.0F,
														 0.0F,
														 0.0F,
														 1.0F,
														 1.0F,
														 1000000.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F};
			unitsInformation11.Titles = new string[] {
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
			this.unitsItemLowDepthOn.UnitsInformation = unitsInformation11;
			this.unitsItemLowDepthOn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Nothing;
			this.unitsItemLowDepthOn.Value = 0F;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(120, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "Threshold";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxRain
			// 
			this.groupBoxRain.Controls.Add(this.checkBoxRain);
			this.groupBoxRain.Controls.Add(this.unitsItemRainOff);
			this.groupBoxRain.Controls.Add(this.label6);
			this.groupBoxRain.Controls.Add(this.unitsItemRainOn);
			this.groupBoxRain.Controls.Add(this.label7);
			this.groupBoxRain.Location = new System.Drawing.Point(8, 200);
			this.groupBoxRain.Name = "groupBoxRain";
			this.groupBoxRain.Size = new System.Drawing.Size(488, 56);
			this.groupBoxRain.TabIndex = 3;
			this.groupBoxRain.TabStop = false;
			this.groupBoxRain.Text = "Rain Alarm";
			// 
			// checkBoxRain
			// 
			this.checkBoxRain.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxRain.Location = new System.Drawing.Point(8, 24);
			this.checkBoxRain.Name = "checkBoxRain";
			this.checkBoxRain.Size = new System.Drawing.Size(72, 16);
			this.checkBoxRain.TabIndex = 0;
			this.checkBoxRain.Text = "Enable";
			this.checkBoxRain.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.checkBoxRain.CheckedChanged += new System.EventHandler(this.checkBoxRain_CheckedChanged);
			// 
			// unitsItemRainOff
			// 
			this.unitsItemRainOff.ConvertUnits = true;
			this.unitsItemRainOff.ConvertZero = true;
			this.unitsItemRainOff.DecimalDigits = 6;
			this.unitsItemRainOff.Location = new System.Drawing.Point(368, 16);
			this.unitsItemRainOff.LockDecimalDigits = false;
			this.unitsItemRainOff.Maximum = 10000F;
			this.unitsItemRainOff.Minimum = 0F;
			this.unitsItemRainOff.Name = "unitsItemRainOff";
			this.unitsItemRainOff.ReadOnly = false;
			this.unitsItemRainOff.Size = new System.Drawing.Size(112, 32);
			this.unitsItemRainOff.TabIndex = 2;
			unitsInformation12.Factors = new float[] {
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1000000.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 9800.0F,
														 1.0F,
														 1.0F,
														 0.0F,
														 0.0F,
														 0.0F,
														 1.0F,
														 1.0F,
														 1000000.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F};
			unitsInformation12.Titles = new string[] {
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
			this.unitsItemRainOff.UnitsInformation = unitsInformation12;
			this.unitsItemRainOff.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Precipitation_Total;
			this.unitsItemRainOff.Value = 0F;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(280, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 16);
			this.label6.TabIndex = 2;
			this.label6.Text = "Return to Normal";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// unitsItemRainOn
			// 
			this.unitsItemRainOn.ConvertUnits = true;
			this.unitsItemRainOn.ConvertZero = true;
			this.unitsItemRainOn.DecimalDigits = 6;
			this.unitsItemRainOn.Location = new System.Drawing.Point(176, 16);
			this.unitsItemRainOn.LockDecimalDigits = false;
			this.unitsItemRainOn.Maximum = 10000F;
			this.unitsItemRainOn.Minimum = 0F;
			this.unitsItemRainOn.Name = "unitsItemRainOn";
			this.unitsItemRainOn.ReadOnly = false;
			this.unitsItemRainOn.Size = new System.Drawing.Size(112, 32);
			this.unitsItemRainOn.TabIndex = 1;
			unitsInformation13.Factors = new float[] {
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1000000.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 9800.0F,
														 1.0F,
														 1.0F,
														 0.0F,
														 0.0F,
														 0.0F,
														 1.0F,
														 1.0F,
														 1000000.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F,
														 1.0F};
			unitsInformation13.Titles = new string[] {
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
			this.unitsItemRainOn.UnitsInformation = unitsInformation13;
			this.unitsItemRainOn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Precipitation_Total;
			this.unitsItemRainOn.Value = 0F;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(120, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 16);
			this.label7.TabIndex = 0;
			this.label7.Text = "Threshold";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxVtoD
			// 
			this.groupBoxVtoD.Controls.Add(this.groupBoxPressureScrubbing);
			this.groupBoxVtoD.Controls.Add(this.groupPipeCurve);
			this.groupBoxVtoD.Location = new System.Drawing.Point(504, 360);
			this.groupBoxVtoD.Name = "groupBoxVtoD";
			this.groupBoxVtoD.Size = new System.Drawing.Size(248, 256);
			this.groupBoxVtoD.TabIndex = 8;
			this.groupBoxVtoD.TabStop = false;
			this.groupBoxVtoD.Text = "Data Optimization";
			// 
			// groupBoxPressureScrubbing
			// 
			this.groupBoxPressureScrubbing.Controls.Add(this.checkBoxPressureCalibration);
			this.groupBoxPressureScrubbing.Location = new System.Drawing.Point(8, 200);
			this.groupBoxPressureScrubbing.Name = "groupBoxPressureScrubbing";
			this.groupBoxPressureScrubbing.Size = new System.Drawing.Size(232, 48);
			this.groupBoxPressureScrubbing.TabIndex = 1;
			this.groupBoxPressureScrubbing.TabStop = false;
			this.groupBoxPressureScrubbing.Text = "Automatic Pressure Calibration";
			// 
			// checkBoxPressureCalibration
			// 
			this.checkBoxPressureCalibration.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxPressureCalibration.Location = new System.Drawing.Point(8, 24);
			this.checkBoxPressureCalibration.Name = "checkBoxPressureCalibration";
			this.checkBoxPressureCalibration.Size = new System.Drawing.Size(80, 16);
			this.checkBoxPressureCalibration.TabIndex = 0;
			this.checkBoxPressureCalibration.Text = "Enable";
			// 
			// groupPipeCurve
			// 
			this.groupPipeCurve.Controls.Add(this.radioButtonPreLoadPipeCurve);
			this.groupPipeCurve.Controls.Add(this.radioButtonSelfTrainPipeCurve);
			this.groupPipeCurve.Controls.Add(this.numericUpDownNumDays);
			this.groupPipeCurve.Controls.Add(this.labelNumDays);
			this.groupPipeCurve.Controls.Add(this.dateTimePickerStartDate);
			this.groupPipeCurve.Controls.Add(this.labelStartDate);
			this.groupPipeCurve.Controls.Add(this.buttonViewVtoD);
			this.groupPipeCurve.Controls.Add(this.buttonCalculateVtoD);
			this.groupPipeCurve.Location = new System.Drawing.Point(8, 24);
			this.groupPipeCurve.Name = "groupPipeCurve";
			this.groupPipeCurve.Size = new System.Drawing.Size(232, 168);
			this.groupPipeCurve.TabIndex = 0;
			this.groupPipeCurve.TabStop = false;
			this.groupPipeCurve.Text = "Velocity Scrubbing";
			// 
			// radioButtonPreLoadPipeCurve
			// 
			this.radioButtonPreLoadPipeCurve.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.radioButtonPreLoadPipeCurve.Location = new System.Drawing.Point(8, 128);
			this.radioButtonPreLoadPipeCurve.Name = "radioButtonPreLoadPipeCurve";
			this.radioButtonPreLoadPipeCurve.Size = new System.Drawing.Size(80, 24);
			this.radioButtonPreLoadPipeCurve.TabIndex = 4;
			this.radioButtonPreLoadPipeCurve.Text = "Pre-Load";
			// 
			// radioButtonSelfTrainPipeCurve
			// 
			this.radioButtonSelfTrainPipeCurve.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.radioButtonSelfTrainPipeCurve.Location = new System.Drawing.Point(8, 88);
			this.radioButtonSelfTrainPipeCurve.Name = "radioButtonSelfTrainPipeCurve";
			this.radioButtonSelfTrainPipeCurve.Size = new System.Drawing.Size(80, 24);
			this.radioButtonSelfTrainPipeCurve.TabIndex = 2;
			this.radioButtonSelfTrainPipeCurve.Text = "Self-Train";
			// 
			// numericUpDownNumDays
			// 
			this.numericUpDownNumDays.Location = new System.Drawing.Point(104, 56);
			this.numericUpDownNumDays.Name = "numericUpDownNumDays";
			this.numericUpDownNumDays.Size = new System.Drawing.Size(72, 20);
			this.numericUpDownNumDays.TabIndex = 1;
			this.numericUpDownNumDays.Value = new System.Decimal(new int[] {
																			   30,
																			   0,
																			   0,
																			   0});
			// 
			// labelNumDays
			// 
			this.labelNumDays.Location = new System.Drawing.Point(8, 56);
			this.labelNumDays.Name = "labelNumDays";
			this.labelNumDays.Size = new System.Drawing.Size(88, 16);
			this.labelNumDays.TabIndex = 10;
			this.labelNumDays.Text = "Number of Days";
			this.labelNumDays.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dateTimePickerStartDate
			// 
			this.dateTimePickerStartDate.CustomFormat = "MM/dd/yyyy";
			this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStartDate.Location = new System.Drawing.Point(104, 24);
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
			this.labelStartDate.TabIndex = 8;
			this.labelStartDate.Text = "Start Date";
			this.labelStartDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// buttonViewVtoD
			// 
			this.buttonViewVtoD.Location = new System.Drawing.Point(128, 128);
			this.buttonViewVtoD.Name = "buttonViewVtoD";
			this.buttonViewVtoD.Size = new System.Drawing.Size(64, 24);
			this.buttonViewVtoD.TabIndex = 5;
			this.buttonViewVtoD.Text = "View";
			this.buttonViewVtoD.Click += new System.EventHandler(this.buttonViewVtoD_Click);
			// 
			// buttonCalculateVtoD
			// 
			this.buttonCalculateVtoD.Location = new System.Drawing.Point(128, 88);
			this.buttonCalculateVtoD.Name = "buttonCalculateVtoD";
			this.buttonCalculateVtoD.Size = new System.Drawing.Size(64, 24);
			this.buttonCalculateVtoD.TabIndex = 3;
			this.buttonCalculateVtoD.Text = "Calculate";
			this.buttonCalculateVtoD.Click += new System.EventHandler(this.buttonCalculateVtoD_Click);
			// 
			// groupBoxUnidepthAveraging
			// 
			this.groupBoxUnidepthAveraging.Controls.Add(this.checkBoxStoreAverageUnidepth);
			this.groupBoxUnidepthAveraging.Controls.Add(this.numericUpDownUnidepthsToAverage);
			this.groupBoxUnidepthAveraging.Controls.Add(this.labelUnidepthsToAverage);
			this.groupBoxUnidepthAveraging.Location = new System.Drawing.Point(8, 528);
			this.groupBoxUnidepthAveraging.Name = "groupBoxUnidepthAveraging";
			this.groupBoxUnidepthAveraging.Size = new System.Drawing.Size(488, 88);
			this.groupBoxUnidepthAveraging.TabIndex = 6;
			this.groupBoxUnidepthAveraging.TabStop = false;
			this.groupBoxUnidepthAveraging.Text = "Unidepth Averaging";
			// 
			// checkBoxStoreAverageUnidepth
			// 
			this.checkBoxStoreAverageUnidepth.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxStoreAverageUnidepth.Location = new System.Drawing.Point(248, 24);
			this.checkBoxStoreAverageUnidepth.Name = "checkBoxStoreAverageUnidepth";
			this.checkBoxStoreAverageUnidepth.Size = new System.Drawing.Size(112, 16);
			this.checkBoxStoreAverageUnidepth.TabIndex = 1;
			this.checkBoxStoreAverageUnidepth.Text = "Store Data";
			// 
			// numericUpDownUnidepthsToAverage
			// 
			this.numericUpDownUnidepthsToAverage.Location = new System.Drawing.Point(152, 24);
			this.numericUpDownUnidepthsToAverage.Maximum = new System.Decimal(new int[] {
																							24,
																							0,
																							0,
																							0});
			this.numericUpDownUnidepthsToAverage.Minimum = new System.Decimal(new int[] {
																							1,
																							0,
																							0,
																							0});
			this.numericUpDownUnidepthsToAverage.Name = "numericUpDownUnidepthsToAverage";
			this.numericUpDownUnidepthsToAverage.Size = new System.Drawing.Size(48, 20);
			this.numericUpDownUnidepthsToAverage.TabIndex = 0;
			this.numericUpDownUnidepthsToAverage.Value = new System.Decimal(new int[] {
																						 1,
																						 0,
																						 0,
																						 0});
			// 
			// labelUnidepthsToAverage
			// 
			this.labelUnidepthsToAverage.Location = new System.Drawing.Point(8, 24);
			this.labelUnidepthsToAverage.Name = "labelUnidepthsToAverage";
			this.labelUnidepthsToAverage.Size = new System.Drawing.Size(128, 16);
			this.labelUnidepthsToAverage.TabIndex = 0;
			this.labelUnidepthsToAverage.Text = "Readings To Average";
			// 
			// GatewayMLIParameters
			// 
			this.Controls.Add(this.groupBoxUnidepthAveraging);
			this.Controls.Add(this.groupBoxVtoD);
			this.Controls.Add(this.groupBoxRain);
			this.Controls.Add(this.groupBoxLowDepth);
			this.Controls.Add(this.groupBoxHighHigh);
			this.Controls.Add(this.groupBoxSampling);
			this.Controls.Add(this.groupBoxDualDataRate);
			this.Controls.Add(this.groupBoxLowFlowAlarm);
			this.Controls.Add(this.groupBoxHighDepth);
			this.Name = "GatewayMLIParameters";
			this.Size = new System.Drawing.Size(760, 624);
			this.Load += new System.EventHandler(this.MLIParameters_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBoxHighDepth.ResumeLayout(false);
			this.groupBoxLowFlowAlarm.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlowReadingsToAverage)).EndInit();
			this.groupBoxHolidays.ResumeLayout(false);
			this.groupBoxTypicalDays.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudNumTypicalDays)).EndInit();
			this.groupBoxDualDataRate.ResumeLayout(false);
			this.groupBoxSampling.ResumeLayout(false);
			this.groupBoxSampling.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSamplerNumBottles)).EndInit();
			this.groupBoxTimeBasedSampling.ResumeLayout(false);
			this.groupFlowProportional.ResumeLayout(false);
			this.groupBoxHighHigh.ResumeLayout(false);
			this.groupBoxLowDepth.ResumeLayout(false);
			this.groupBoxRain.ResumeLayout(false);
			this.groupBoxVtoD.ResumeLayout(false);
			this.groupBoxPressureScrubbing.ResumeLayout(false);
			this.groupPipeCurve.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumDays)).EndInit();
			this.groupBoxUnidepthAveraging.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownUnidepthsToAverage)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Overrides

		/// <summary>
		/// Adapter from the EventHandler signature of the threshold type list's
		/// SelectedIndexChanged to the parameterless refresh.
		/// </summary>
		private void EnableLowFlowDependentControls(object sender, System.EventArgs e)
		{
			EnableLowFlowDependentControls();
		}

		private void MLIParameters_Load(object sender, System.EventArgs e)
		{
			// The data checks run before EnableDependentControls, which reads the flags they set
			// when it decides which inputs to enable.
			CheckForPipeCurveData();
			CheckForTypicalDayData();
			// The setters do not fire the checkbox handlers when the value stays the same, so on
			// load the enabled state is set again from the current values.
			EnableDependentControls();
		}
		
		/// <summary>
		/// Runs from the constructor after InitializeComponent, because the items it reassigns must
		/// already exist.
		/// </summary>
		protected override void LoadUnitsInformation()
		{
			// The base call must come first, since mUnitsInformation is only used after it.
			base.LoadUnitsInformation();

			// The designer gives each UnitsItem its own UnitsInformation. This replaces them with
			// the shared instance loaded by the base class, so a units change reaches every field.
			// unitsItemPercentLoss is left out and keeps its own.
			unitsItemFPThreshold.UnitsInformation = mUnitsInformation;
			unitsItemHighHighOff.UnitsInformation = mUnitsInformation;
			unitsItemHighHighOn.UnitsInformation = mUnitsInformation;
			unitsItemHighOff.UnitsInformation = mUnitsInformation;
			unitsItemHighOn.UnitsInformation = mUnitsInformation;
			unitsItemSamplerOff.UnitsInformation = mUnitsInformation;
			unitsItemSamplerOn.UnitsInformation = mUnitsInformation;
			unitsItemLowDepthOff.UnitsInformation = mUnitsInformation;
			unitsItemLowDepthOn.UnitsInformation = mUnitsInformation;
			unitsItemRainOff.UnitsInformation = mUnitsInformation;
			unitsItemRainOn.UnitsInformation = mUnitsInformation;
			unitsItemDDRDepthThreshold.UnitsInformation = mUnitsInformation;
		}
		#endregion

		#region Private Implementation

		/// <summary>
		/// Enable the depth threshold controls if the DDR is limitless
		/// </summary>
		private void EnableDepthThreshold()
		{
			// only enable depth threshold when the ddr is limitless
			bool bEnable = false;

			// Same rule as comboBoxDualDataRate_SelectedValueChanged. The DualDataRate setter
			// calls this directly, so the threshold state is right even when the selection did not
			// change and no event fired.
			if (comboBoxDualDataRate.SelectedValue != null)
			{
				// Value 1 in the dual data rate list is the only one that enables the depth
				// threshold; every other value, and no selection at all, leaves it disabled.
				bEnable = ((int)comboBoxDualDataRate.SelectedValue == 1);
			}

			unitsItemDDRDepthThreshold.Enabled = bEnable;
		}

		private void CheckForPipeCurveData()
		{
		}


		/// <summary>
		/// This is also used to enable and disable the pre-load option
		/// </summary>
		private void EnablePreLoadPipeCurve()
		{
			// only enable preload pipe curve if the pipe curve is configured properly
			if (mPipeCurve != null && mPipeCurve.Length == 32)
			{
				// look for non-zero pipe curve data
				bool bEnablePreLoad = false;

				// Example: {0, 0, 0.5, ...} enables Pre-Load at the third point and stops there.
				// Thirty-two zeros leave it disabled.
				foreach(float f in mPipeCurve)
				{
					// A single positive point is enough to allow Pre-Load. A curve of all zeros or
					// negatives counts as unset.
					if (f > 0)
					{
						bEnablePreLoad = true;
						break;
					}
				}

				// Only Enabled changes here, so a Pre-Load choice already made stays checked even
				// when the curve no longer supports it.
				radioButtonPreLoadPipeCurve.Enabled = bEnablePreLoad;
			}
			else
			{
				// A null curve, or one of any other length such as 16 values, always disables
				// Pre-Load.
				radioButtonPreLoadPipeCurve.Enabled = false;
			}
		}

		private void CheckForTypicalDayData()
		{
		}
		#endregion

		/// <summary>
		/// Fits a start date picker and a day-count box to the span between startTime and endTime,
		/// changing both controls in place. The return value tells the caller whether that span
		/// covers at least 7 whole days.
		/// </summary>
		private bool DetermineStartDate(System.DateTime startTime, System.DateTime endTime, ref System.Windows.Forms.DateTimePicker startDate, ref System.Windows.Forms.NumericUpDown numDays)
		{
			bool bEnoughData = false;

			// MinValue and MaxValue mark a missing start or end time. If either is missing,
			// nothing is changed and false is returned.
			if (startTime != DateTime.MinValue && endTime != DateTime.MaxValue)
			{
				// TimeSpan.Days counts only whole days, so 6 days and 23 hours gives 6 and fails
				// the 7-day test below.
				TimeSpan ts = endTime - startTime;

				// At least 7 whole days are needed, because 7 is also the Minimum given to numDays
				// below. With less than that, the pickers are left as they are and false is
				// returned.
				if (ts.Days >= 7)
				{
					bEnoughData = true;

					// the velocity scrubbing controls will be enabled if enough data exists
					startDate.MinDate = startTime;
					// MinDate and MaxDate are set before Value, so the value assigned below always
					// lies inside the range.
					startDate.MaxDate = endTime;

					// at this point, we have enough data to perform VtoD, so enable those controls					
					numDays.Minimum = 7;
					// Example: 12 March to 20 April is 39 whole days. numDays then ranges from 7
					// to 39, starts at 30, and the start date is 21 March.
					numDays.Maximum = ts.Days;

					// Exactly 30 whole days takes this branch, so the start becomes endTime minus
					// 30 days, which falls inside the MinDate to MaxDate range.
					if (ts.Days >= 30)												
					{
						// start 30 days before the end of the data
						startDate.Value = endTime - new TimeSpan(30, 0, 0, 0);
						numDays.Value = 30;
					}
					else
					{
						// otherwise leave things default
						startDate.Value = startTime;
						// Example: a 10-day span gives a count of 10 and a start of startTime, the
						// whole span.
						numDays.Value = ts.Days;					
					}
				}
			}

			return bEnoughData;
		}
								
		/// <summary>
		/// Turns the four velocity scrubbing inputs on or off together. The Pre-Load and Self-Train
		/// radio buttons are not part of this set.
		/// </summary>
		private void EnableVelocityScrubbingControls(bool enable)
		{
			dateTimePickerStartDate.Enabled = enable;
			numericUpDownNumDays.Enabled = enable;
			buttonCalculateVtoD.Enabled = enable;
			buttonViewVtoD.Enabled = enable;
		}
		/// <summary>
		/// Fills the lists in an order chosen so that the handlers attached here run only on later
		/// changes, not while the lists are being filled.
		/// </summary>
		private void LoadComboBoxes()
		{
			// LoadComboBoxes runs from the constructor, so mResourceManager must already be set by
			// LoadResourceManager, and the lists are filled before any property setter is called.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxSamplerMode, mResourceManager.GetString("strMLI5kSamplerMode"));

			// One builder feeds two lists. Its content at each LoadComboBoxPairs call is what that
			// list receives.
			StringBuilder sb = new StringBuilder();
			// comboBoxFPType is loaded from the builder while it holds only the Flow pair, before
			// the entries below are appended. The sampler entity list therefore gets Flow as well,
			// and its first pair is joined to the rest by the leading ';' on the next line.
			sb.AppendFormat("Flow,{0}", (int)SystemVariable.FP_FLOW);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFPType, sb.ToString());

			sb.AppendFormat(";Pressure Depth,{0};", (int)SystemVariable.DEPTH);
			sb.AppendFormat("DMLI_AVG,{0};", (int)SystemVariable.DMLI_AVG);
			sb.AppendFormat("Velocity,{0};", (int)SystemVariable.VELO);

			ComboBoxHelper.LoadComboBoxPairs(comboBoxSamplerEntity, sb.ToString());
			// The handler is attached only after the list is loaded, so filling the list does not
			// re-set the threshold units. The SamplerEntity setter calls the handler itself for
			// the same reason.
			comboBoxSamplerEntity.SelectedValueChanged += new EventHandler(comboBoxSamplerEntity_SelectedValueChanged);
			// With the sampler mode list just loaded, this sets the starting enabled state of the
			// time based and flow proportional inputs before any value is assigned.
			EnableSamplerModeDependentControls();

			// These three lists come from localized resource strings, unlike the sampler entity
			// list built in code above.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxLowFlowThresholdType, mResourceManager.GetString("strMLIFlowLossTypes"));
			ComboBoxHelper.LoadComboBoxPairs(comboBoxWetRecovery, mResourceManager.GetString("strMLIWetRecovery"));
			ComboBoxHelper.LoadComboBoxPairs(comboBoxDualDataRate, mResourceManager.GetString("strMLI5kDDRLimited"));
			// Attached only after the list is filled, so loading does not run the handler. Until a
			// value is set, the threshold keeps its designer enabled state.
			comboBoxDualDataRate.SelectedValueChanged += new EventHandler(comboBoxDualDataRate_SelectedValueChanged);
		}

		/// <summary>
		/// Passes null rather than freshly calculated days, unlike buttonCalculate_Click.
		/// </summary>
		private void buttonView_Click(object sender, System.EventArgs e)
		{
			DisplayTypicalDays(null);
		}

		private void buttonCalculate_Click(object sender, System.EventArgs e)
		{			
			try
			{							
				// Set inside the try, so the finally below restores the cursor even when the
				// calculation throws.
				Cursor.Current = Cursors.WaitCursor;

				// Any exception from calculating or displaying is shown to the user, and the
				// finally block always puts the cursor back.
				ArrayList alComponentDays = CalculateTypicalDays();

				DisplayTypicalDays(alComponentDays);
			}
			catch(Exception ex)
			{
				// The message prefix is fixed, and only ex.Message from the failure is added to
				// it.
				MessageBox.Show("Error calculating day curves: " + ex.Message);
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		private void DisplayTypicalDays(System.Collections.ArrayList componentDays)
		{
		}

		private ArrayList CalculateTypicalDays()
		{
			return null;
		}

		/// <summary>
		/// Shares the refresh with the threshold type list, which uses the wrapper at the top of
		/// Overrides.
		/// </summary>
		private void checkBoxEnableLowFlow_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableLowFlowDependentControls();
		}

		/// <summary>
		/// Called from the FlowLossAlarm setter, the threshold type list's event,
		/// checkBoxEnableLowFlow_CheckedChanged and EnableDependentControls. Example: index 2
		/// enables percent loss, wet recovery and the holiday inputs, and disables flow readings to
		/// average.
		/// </summary>
		private void EnableLowFlowDependentControls()
		{
			// FlowLossAlarm is the selected index of the threshold type list. Index 0 turns off
			// every low flow input, and only index 1 enables the flow readings to average.
			bool bEnable = (FlowLossAlarm != 0);

			unitsItemPercentLoss.Enabled = bEnable;
			comboBoxWetRecovery.Enabled = bEnable;
			// Holidays follows the alarm type only, not whether the holiday checkbox is checked.
			checkBoxHolidays.Enabled = bEnable;

			if (FlowLossAlarm == 1)
			{
				numericUpDownFlowReadingsToAverage.Enabled = bEnable;
			}
			else
			{
				numericUpDownFlowReadingsToAverage.Enabled = false;
			}

			// This overrides whatever checkBoxHolidays_CheckedChanged set, because it looks only
			// at the alarm type.
			buttonSystemHolidays.Enabled = bEnable;

			// This refreshes mSufficientTypicalDayData before it gates the typical day inputs, so
			// those inputs stay disabled even when the alarm is on but the data is too short.
			CheckForTypicalDayData();

			// if it's already gotten shut off, don't do this
			if (mSufficientTypicalDayData == false)
			{
				// Once the typical day data is found to be insufficient, the inputs below stay
				// disabled whatever the alarm type is.
				bEnable = false;
			}

			dateTimePickerTypicalDaysStart.Enabled = bEnable;
			nudNumTypicalDays.Enabled = bEnable;
			buttonCalculate.Enabled = bEnable;
			buttonView.Enabled = bEnable;
		}

		/// <summary>
		/// Ties the holiday View button to the checkbox. EnableLowFlowDependentControls sets the
		/// same button from the alarm type, so whichever runs last decides.
		/// </summary>
		private void checkBoxHolidays_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonSystemHolidays.Enabled = checkBoxHolidays.Checked;
		}

		private void buttonSystemHolidays_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Both thresholds follow the checkbox. EnableDependentControls repeats this on load for
		/// states that never changed.
		/// </summary>
		private void checkBoxHigh_CheckedChanged(object sender, System.EventArgs e)
		{
			unitsItemHighOn.Enabled = checkBoxHigh.Checked;
			unitsItemHighOff.Enabled = checkBoxHigh.Checked;
		}

		private void checkBoxHighHigh_CheckedChanged(object sender, System.EventArgs e)
		{
			unitsItemHighHighOn.Enabled = checkBoxHighHigh.Checked;
			unitsItemHighHighOff.Enabled = checkBoxHighHigh.Checked;
		}

		/// <summary>
		/// Example: index 2 disables the entity list and the sampler On and Off thresholds, and
		/// enables the flow proportional type and threshold.
		/// </summary>
		private void EnableSamplerModeDependentControls()
		{
			// Time Based Thresholds
			bool bEnable = false;

			// Index 1 enables the time based inputs and index 2 the flow proportional inputs. Any
			// other index, including -1 for no selection, disables both.
			if (comboBoxSamplerMode.SelectedIndex == 1)
			{
				bEnable = true;
			}

			comboBoxSamplerEntity.Enabled = bEnable;
			unitsItemSamplerOn.Enabled = bEnable;
			unitsItemSamplerOff.Enabled = bEnable;

			bEnable = false;

			if (comboBoxSamplerMode.SelectedIndex == 2)
			{
				bEnable = true;
			}

			comboBoxFPType.Enabled = bEnable;
			unitsItemFPThreshold.Enabled = bEnable;
		}

		/// <summary>
		/// If SelectedValue is null, nothing happens and the thresholds keep their current units.
		/// </summary>
		private void comboBoxSamplerEntity_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (comboBoxSamplerEntity.SelectedValue != null)
			{
				int nSelection = (int)comboBoxSamplerEntity.SelectedValue;
				Units eUnitsType;

				// The flow proportional entry maps to Flow units and the velocity entries map to
				// Velocity units, so the thresholds show in matching units. Any value not listed
				// falls back to Units.Nothing.
				switch((SystemVariable)nSelection)
				{
				case SystemVariable.DVELO:
				case SystemVariable.RVELO:
				case SystemVariable.UVELO:
				case SystemVariable.DVELO2:
				case SystemVariable.RVELO2:
				case SystemVariable.UVELO2:

					eUnitsType = Units.Velocity;
					break;

				// The pressure depth and DMLI_AVG entries of the loaded list fall here, so their
				// thresholds show depth units.
				case SystemVariable.ADC:
				case SystemVariable.DEPTH:
				case SystemVariable.DMLI_AVG:
					eUnitsType = Units.Depth;
					break;
				
				// ARAIN is not in the entity list built by LoadComboBoxes, so this case applies
				// only if the list ever holds that value.
				case SystemVariable.ARAIN:

					eUnitsType = Units.Rainfall;
					break;

				case SystemVariable.FP_FLOW:

					eUnitsType = Units.Flow;
					break;
					
				case SystemVariable.VELO:
				case SystemVariable.VELO2:

					eUnitsType = Units.Velocity;
					break;

				// Any value the switch does not name falls here and shows the thresholds without a
				// unit type.
				default:

					eUnitsType = Units.Nothing;
					break;
				}

				// Both thresholds always get the same units, so On and Off stay comparable.
				unitsItemSamplerOn.UnitsType = eUnitsType;
				unitsItemSamplerOff.UnitsType = eUnitsType;
			}
		}

		private void buttonViewVtoD_Click(object sender, System.EventArgs e)
		{
		}

		private void buttonCalculateVtoD_Click(object sender, System.EventArgs e)
		{
		}

		private void checkBoxLowDepth_CheckedChanged(object sender, System.EventArgs e)
		{
			unitsItemLowDepthOn.Enabled = checkBoxLowDepth.Checked;
			unitsItemLowDepthOff.Enabled = checkBoxLowDepth.Checked;
		}

		private void checkBoxRain_CheckedChanged(object sender, System.EventArgs e)
		{
			unitsItemRainOn.Enabled = checkBoxRain.Checked;
			unitsItemRainOff.Enabled = checkBoxRain.Checked;
		}

		/// <summary>
		/// Brings every dependent input into line with the current values, as each checkbox handler
		/// would. It does not refresh the dual data rate threshold or the Pre-Load button, which
		/// their own setters handle.
		/// </summary>
		private void EnableDependentControls()
		{
			unitsItemHighOn.Enabled = checkBoxHigh.Checked;
			unitsItemHighOff.Enabled = checkBoxHigh.Checked;

			unitsItemHighHighOn.Enabled = checkBoxHighHigh.Checked;
			unitsItemHighHighOff.Enabled = checkBoxHighHigh.Checked;

			unitsItemLowDepthOn.Enabled = checkBoxLowDepth.Checked;
			unitsItemLowDepthOff.Enabled = checkBoxLowDepth.Checked;

			unitsItemRainOn.Enabled = checkBoxRain.Checked;
			unitsItemRainOff.Enabled = checkBoxRain.Checked;

			EnableLowFlowDependentControls();

			EnableSamplerModeDependentControls();
		}

		/// <summary>
		/// A selected index of -1, from no selection, disables both sampler sub-groups.
		/// </summary>
		private void comboBoxSamplerMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableSamplerModeDependentControls();
		}

		/// <summary>
		/// Unlike EnableDepthThreshold, this runs only when the selected value changes. The
		/// DualDataRate setter covers the other case.
		/// </summary>
		private void comboBoxDualDataRate_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (comboBoxDualDataRate.SelectedValue != null)
			{
				// only enable depth threshold when the ddr is limitless
				unitsItemDDRDepthThreshold.Enabled = ((int)comboBoxDualDataRate.SelectedValue == 1);
			}
			else
			{
				unitsItemDDRDepthThreshold.Enabled = false;
			}
		}

		#region MLIConfig Implementation

		/// <summary>
		/// Before any SetTypicalDay call, this returns the 96-entry array of zeros created with the
		/// field.
		/// </summary>
		public float[] GetTypicalDay(bool weekDay)
		{
			// The stored array itself is returned, so a caller that changes it changes this
			// panel's data.
			if (weekDay)
			{
				return mTypicalWeekDay;
			}
			else
			{
				return mTypicalWeekendDay;
			}
		}

		/// <summary>
		/// A day is accepted only when it is not null and holds exactly 96 values. A rejected day
		/// leaves the stored arrays unchanged.
		/// </summary>
		public void SetTypicalDay(bool weekDay, float[] day)
		{
			if (day == null)
			{
				throw (new ArgumentNullException("Day", "Typical day is null"));
			}
			// Each typical day must hold 96 values, the same length as the default arrays. The
			// array is kept by reference, not copied.
			if (day.Length != 96)
			{
				// Also an ArgumentNullException, the same type as the null check above, so callers
				// can tell the two failures apart only by parameter name or message.
				throw (new ArgumentNullException("Length", "Typical day must have 96 entries"));
			}

			if (weekDay)
			{
				// The array is stored by reference, so a caller that changes it afterwards changes
				// what GetTypicalDay(true) returns.
				mTypicalWeekDay = day;
			}
			else
			{
				mTypicalWeekendDay = day;
			}
		}

		#endregion
	}
}
