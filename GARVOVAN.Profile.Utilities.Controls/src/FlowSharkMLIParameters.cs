/*
 * A WinForms user control that edits the parameter set of one monitoring point: alarm
 * notification, high, high-high, low-depth, rain and low-flow alarms, sampling, dual data rate,
 * averaging and velocity-scrubbing options. The host pushes values in through the public
 * properties and reads them back the same way; most properties are thin wrappers over a child
 * control, while some setters also change which controls are enabled or visible. The constructor
 * builds the controls, loads resources and units, and fills the combo boxes. The Load event then
 * syncs every enabled state from the current checkboxes, combo selections and the TCP/IP flag.
 * State set before Load, such as TcpIpMode, is re-applied there.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Controls;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Summary description for MLIParameters.
	/// </summary>
	public class FlowSharkMLIParameters : BaseControl
	{
		#region member variables

		/// <summary>
		/// Read by the Load handler, the cryout handler and the phone label update, so it must be
		/// set before or through TcpIpMode rather than changed directly.
		/// </summary>
		private bool mTcpIpMode = false;
		private string mProfileConnectionString;
		private string mLocationName;
		private string mLocationFolder;
		private string mSystemFolder;
		/// <summary>
		/// -1 until the host assigns a monitoring point number.
		/// </summary>
		private int mMonitoringPointNumber = -1;
		private float mPipeHeight;
		/// <summary>
		/// Holds 96 entries, the length SetTypicalDay enforces for any replacement array.
		/// </summary>
		private float[] mTypicalWeekendDay = new float[96];
		private float[] mTypicalWeekDay = new float[96];
		/// <summary>
		/// Holds 32 entries; EnablePreLoadPipeCurve requires exactly this length before it will
		/// enable the pre-load option.
		/// </summary>
		private float[] mPipeCurve = new float[32];
		/// <summary>
		/// Gates the typical-day date, count, calculate and view controls in
		/// EnableLowFlowDependentControls; while false, they stay disabled whatever the alarm type.
		/// </summary>
		private bool mSufficientTypicalDayData = false;
		private System.Windows.Forms.GroupBox groupBoxAlarmNotification;
		private System.Windows.Forms.Label labelPhoneNumber;
		private System.Windows.Forms.TextBox textBoxPhoneNumber;
		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.GroupBox groupBoxLowFlowAlarm;
		private System.Windows.Forms.GroupBox groupBoxDualDataRate;
		private System.Windows.Forms.GroupBox groupBoxSampling;
		private System.Windows.Forms.Label labelRetries;
		private GARVOVAN.Profile.Utilities.Controls.TextBoxInt32 textBoxPort;
		private System.Windows.Forms.GroupBox groupBoxHighDepth;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemHighOn;
		private System.Windows.Forms.Label labelHighOn;
		private GARVOVAN.Profile.Utilities.Controls.TextBoxInt32 textBoxRetries;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemHighOff;
		private System.Windows.Forms.Label labelHighOff;
		private System.Windows.Forms.GroupBox groupBoxHighHigh;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemHighHighOff;
		private System.Windows.Forms.Label labelHighHighOff;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemHighHighOn;
		private System.Windows.Forms.Label labelHighHighOn;
		private System.Windows.Forms.CheckBox checkBoxSampler;
		private System.Windows.Forms.Label labelPulse;
		private GARVOVAN.Profile.Utilities.Controls.TextBoxInt32 textBoxPulseWidth;
		private System.Windows.Forms.Label labelMS;
		private System.Windows.Forms.CheckBox checkBoxHigh;
		private System.Windows.Forms.CheckBox checkBoxHighHigh;
		private System.Windows.Forms.ComboBox comboBoxSamplerMode;
		private System.Windows.Forms.Label labelSamplerMode;
		private System.Windows.Forms.CheckBox checkBoxCryout;
		private System.Windows.Forms.GroupBox groupBoxLowDepth;
		private System.Windows.Forms.CheckBox checkBoxLowDepth;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemLowDepthOff;
		private System.Windows.Forms.Label label4;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemLowDepthOn;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBoxRain;
		private System.Windows.Forms.CheckBox checkBoxRain;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemRainOff;
		private System.Windows.Forms.Label label6;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemRainOn;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupFlowProportional;
		private System.Windows.Forms.ComboBox comboBoxFPType;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemFPThreshold;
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
		private System.Windows.Forms.ComboBox comboBoxSamplerEntity;
		private System.Windows.Forms.Label labelSamplerEntity;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemSamplerOff;
		private System.Windows.Forms.Label label2;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemSamplerOn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxWetRecovery;
		private System.Windows.Forms.Label labelWetRecovery;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemDDRDepthThreshold;
		private System.Windows.Forms.Label labelDDRDepthThreshold;
		private System.Windows.Forms.ComboBox comboBoxDualDataRate;
		private System.Windows.Forms.Label labelOption;
		private System.Windows.Forms.Label labelFlowAFDThresholdPercent;
		private System.Windows.Forms.GroupBox groupBoxUnidepthAveraging;
		private System.Windows.Forms.Label labelUnidepthsToAverage;
		private System.Windows.Forms.NumericUpDown numericUpDownUnidepthsToAverage;
		private System.Windows.Forms.CheckBox checkBoxStoreAverageUnidepth;
		private System.Windows.Forms.RadioButton radioButtonPreLoadPipeCurve;
		private System.Windows.Forms.RadioButton radioButtonSelfTrainPipeCurve;
		private System.Windows.Forms.NumericUpDown numericUpDownFlowReadingsToAverage;
		private System.Windows.Forms.Label labelFlowReadingsToAverage;
		private System.Windows.Forms.GroupBox groupBoxPressureScrubbing;
		private System.Windows.Forms.CheckBox checkBoxPressureCalibration;
		private System.Windows.Forms.Label labelLowFlowThresholdType;
		private System.Windows.Forms.ComboBox comboBoxLowFlowThresholdType;
		private System.Windows.Forms.Label labelNumBottles;
		private System.Windows.Forms.NumericUpDown numericUpDownSamplerNumBottles;
		private System.ComponentModel.IContainer components;
		private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemPercentLoss;
		
		#endregion

		#region constructors

		/// <summary>
		/// InitializeComponent must run first because each loader below writes to child controls.
		/// The resource manager is loaded before LoadComboBoxes because several combo lists and
		/// labels come from resource strings.
		/// </summary>
		public FlowSharkMLIParameters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Load user information this control uses.
			LoadResourceManager();
			LoadUnitsInformation();
			LoadComboBoxes();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; child controls are released by the
			// base control.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		
		#region public properties

		/// <summary>
		/// Hides both sampling and rain groups when true. It shares groupBoxRain.Visible with
		/// RainGaugeAvailable and groupBoxSampling.Visible with DualChannel, so whichever setter
		/// runs last decides what shows.
		/// </summary>
		public bool IntrinsicallySafe
		{
			set
			{
				groupBoxSampling.Visible = !value;
				groupBoxRain.Visible = !value;
			}
		}

		public bool RainGaugeAvailable
		{
			set
			{
				groupBoxRain.Visible = value;
			}
		}
		
		public bool DualChannel
		{
			set
			{
				groupBoxSampling.Visible = !value;
			}
		}

		/// <summary>
		/// Turning TCP/IP on gives the port a value of 2100 if it was 0, and turning it off forces
		/// the port to 0. The phone label then switches between address and phone-number text.
		/// </summary>
		public bool TcpIpMode
		{
			get{return mTcpIpMode;}
			set
			{
				mTcpIpMode = value;
				textBoxPort.Enabled = value;
				if (value)
				{
					if (textBoxPort.Value == 0)
					{
						textBoxPort.Value = 2100;
					}
				}
				else
				{
					textBoxPort.Value = 0;
				}
				UpdatePhoneNumberLabel();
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
		/// The setter stores the array as given and re-evaluates whether the pre-load radio button
		/// may be enabled.
		/// </summary>
		public float[] PipeCurve
		{
			get
			{
				return mPipeCurve;
			}
			set
			{
				mPipeCurve = value;
				EnablePreLoadPipeCurve();
			}
		}

		public string ProfileConnectionString
		{
			get{return mProfileConnectionString;}
			set{mProfileConnectionString = value;}
		}

		public bool EnableCryouts
		{
			get{return checkBoxCryout.Checked;}
			// Enabling cryouts while retries is 0 sets retries to 3, so an enabled notification
			// never starts with zero retries; an existing non-zero count is kept.
			set
			{
				checkBoxCryout.Checked = value;
				if (value && textBoxRetries.Value == 0)
				{
					textBoxRetries.Value = 3;
				}
			}
		}

		public int MonitoringPointNumber
		{
			set{mMonitoringPointNumber = value;}
		}

		public string LocationName
		{
			set{mLocationName = value;}
		}

		public string LocationFolder
		{
			set{mLocationFolder = value;}
		}

		public string SystemFolder
		{
			set{mSystemFolder = value;}
		}

		public bool EnableHigh
		{
			get{return checkBoxHigh.Checked;}
			set	{checkBoxHigh.Checked = value;}
		}

		public bool EnableHighHigh
		{
			get{return checkBoxHighHigh.Checked;}
			set	{checkBoxHighHigh.Checked = value;}
		}

		public float HighThresholdOn
		{
			get{return unitsItemHighOn.Value;}
			set{unitsItemHighOn.Value = value;}
		}

		public float HighThresholdOff
		{
			get{return unitsItemHighOff.Value;}
			set{unitsItemHighOff.Value = value;}
		}

		public float HighHighThresholdOn
		{
			get{return unitsItemHighHighOn.Value;}
			set{unitsItemHighHighOn.Value = value;}
		}

		public float HighHighThresholdOff
		{
			get{return unitsItemHighHighOff.Value;}
			set{unitsItemHighHighOff.Value = value;}
		}

		public bool EnableLowDepth
		{
			get{return checkBoxLowDepth.Checked;}
			set{checkBoxLowDepth.Checked = value;}
		}

		public float LowDepthThresholdOn
		{
			get{return unitsItemLowDepthOn.Value;}
			set{unitsItemLowDepthOn.Value = value;}
		}

		public float LowDepthThresholdOff
		{
			get{return unitsItemLowDepthOff.Value;}
			set{unitsItemLowDepthOff.Value = value;}
		}

		public bool EnableRain
		{
			get{return checkBoxRain.Checked;}
			set	{checkBoxRain.Checked = value;}
		}

		public float RainThresholdOn
		{
			get{return unitsItemRainOn.Value;}
			set{unitsItemRainOn.Value = value;}
		}

		public float RainThresholdOff
		{
			get{return unitsItemRainOff.Value;}
			set{unitsItemRainOff.Value = value;}
		}

		/// <summary>
		/// The value is the combo's item index. Only indexes below the item count are applied: with
		/// three items, setting 5 is ignored and the current selection and enabled states stay as
		/// they were.
		/// </summary>
		public short FlowLossAlarm
		{
			get{return (short)comboBoxLowFlowThresholdType.SelectedIndex;}
			set
			{
				if (value < comboBoxLowFlowThresholdType.Items.Count)
				{
					comboBoxLowFlowThresholdType.SelectedIndex = value;
					EnableLowFlowDependentControls();
				}
			}
		}

		/// <summary>
		/// The control shows a whole percentage while callers use a fraction. Setting 0.257 stores
		/// (int)25.7 = 25, so reading back gives 0.25; fractional percent points are truncated, not
		/// rounded.
		/// </summary>
		public float FlowLossPercentageLoss
		{
			get{return unitsItemPercentLoss.Value / 100.0f;}
			set{unitsItemPercentLoss.Value = (int)(value * 100.0f);}
		}

		/// <summary>
		/// SelectedValue is unboxed as int, so the combo's values must be boxed ints; with nothing
		/// selected the getter returns 0.
		/// </summary>
		public int FlowLossWetRecovery
		{
			get
			{
				int num = 0;
				object selectedValue = comboBoxWetRecovery.SelectedValue;
				if (selectedValue != null)
				{
					num = (int)selectedValue;
				}
				return num;
			}
			set
			{
				comboBoxWetRecovery.SelectedValue = value;
			}
		}

		public bool EnableSampler
		{
			get{return checkBoxSampler.Checked;}
			set{checkBoxSampler.Checked = value;}
		}

		public float SamplerThresholdOn
		{
			get{return unitsItemSamplerOn.Value;}
			set{unitsItemSamplerOn.Value = value;}
		}

		public float SamplerThresholdOff
		{
			get{return unitsItemSamplerOff.Value;}
			set{unitsItemSamplerOff.Value = value;}
		}

		public int SamplerNumBottles
		{
			get{return (int)numericUpDownSamplerNumBottles.Value;}
			set{numericUpDownSamplerNumBottles.Value = value;}
		}

		public string PhoneNumber
		{
			get{return textBoxPhoneNumber.Text;}
			set{textBoxPhoneNumber.Text = value;}
		}
		
		public int Port
		{
			get{return (int)textBoxPort.Value;}
			set{textBoxPort.Value = value;}
		}

		public int Retries
		{
			get{return (int)textBoxRetries.Value;}
			set{textBoxRetries.Value = value;}
		}

		/// <summary>
		/// The selected value is unboxed as int and then narrowed to short. The setter also
		/// refreshes whether the depth threshold is enabled, since a value of 1 is the only one
		/// that enables it.
		/// </summary>
		public short DualDataRate
		{
			get
			{
				short result = 0;
				object selectedValue = comboBoxDualDataRate.SelectedValue;
				if (selectedValue != null)
				{
					result = (short)((int)selectedValue);
				}
				return result;
			}
			set
			{
				comboBoxDualDataRate.SelectedValue = (int)value;
				EnableDepthThreshold();
			}
		}

		public float DdrThreshold
		{
			get{return unitsItemDDRDepthThreshold.Value;}
			set{unitsItemDDRDepthThreshold.Value = value;}
		}

		public bool StoreAverageUnidepth
		{
			get{return checkBoxStoreAverageUnidepth.Checked;}
			set{checkBoxStoreAverageUnidepth.Checked = value;}
		}

		public int UnidepthsToAverage
		{
			get{return (int)(numericUpDownUnidepthsToAverage.Value);}
			set{numericUpDownUnidepthsToAverage.Value = value;}
		}

		public int FlowsToAverage
		{
			get{return (int)(numericUpDownFlowReadingsToAverage.Value);}
			set{numericUpDownFlowReadingsToAverage.Value = value;}
		}

		/// <summary>
		/// Falls back to SamplerModes.Off when the combo has no selection.
		/// </summary>
		public int SamplerMode
		{
			get
			{
				int result = (int)SamplerModes.Off;
				object selectedValue = comboBoxSamplerMode.SelectedValue;
				if (selectedValue != null)
				{
					result = (int)selectedValue;
				}
				return result;
			}
			set
			{
				comboBoxSamplerMode.SelectedValue = value;
			}
		}

		public int SamplerEntity
		{
			get
			{
				int result = (int)SystemVariable.Flow;
				object selectedValue = comboBoxSamplerEntity.SelectedValue;
				if (selectedValue != null)
				{
					result = (int)selectedValue;
				}
				return result;
			}
			// The change handler is called directly after assigning, so the on/off threshold unit
			// types follow the entity even if assigning the same value raises no change event.
			set
			{
				comboBoxSamplerEntity.SelectedValue = value;
				comboBoxSamplerEntity_SelectedValueChanged(null, null);
			}
		}

		public int FPType
		{
			get
			{
				// Falls back to the Flow variable id when nothing is selected.
				int result = (int)SystemVariable.Flow;
				object selectedValue = comboBoxFPType.SelectedValue;
				if (selectedValue != null)
				{
					result = (int)selectedValue;
				}
				return result;
			}
			set
			{
				comboBoxFPType.SelectedValue = value;
			}
		}

		public float FPThreshold
		{
			get{return unitsItemFPThreshold.Value;}
			set{unitsItemFPThreshold.Value = value;}
		}

		public int SamplerPulseWidth
		{
			get{return (int)(textBoxPulseWidth.Value);}
			set{textBoxPulseWidth.Value = value;}
		}

		public bool Holidays
		{
			set{checkBoxHolidays.Checked = value;}
			get{return checkBoxHolidays.Checked;}
		}
		
		public bool PressureCalibration
		{
			set{checkBoxPressureCalibration.Checked = value;}
			get{return checkBoxPressureCalibration.Checked;}
		}

		public bool PreLoadPipeCurve
		{
			// Both radio buttons are written explicitly so the pair stays consistent even if they
			// are not grouped to uncheck each other.
			set
			{
				radioButtonPreLoadPipeCurve.Checked = value;
				radioButtonSelfTrainPipeCurve.Checked = !value;
			}
			get{return radioButtonPreLoadPipeCurve.Checked;}
		}

		public bool DualDataRateAvailable
		{
			set
			{
				groupBoxDualDataRate.Enabled = value;
			}
		}

		public bool LowFlowAvailable
		{
			set
			{
				groupBoxLowFlowAlarm.Enabled = value;
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxAlarmNotification = new System.Windows.Forms.GroupBox();
			this.checkBoxCryout = new System.Windows.Forms.CheckBox();
			this.textBoxPort = new GARVOVAN.Profile.Utilities.Controls.TextBoxInt32();
			this.textBoxRetries = new GARVOVAN.Profile.Utilities.Controls.TextBoxInt32();
			this.labelRetries = new System.Windows.Forms.Label();
			this.labelPort = new System.Windows.Forms.Label();
			this.textBoxPhoneNumber = new System.Windows.Forms.TextBox();
			this.labelPhoneNumber = new System.Windows.Forms.Label();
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
			this.groupBoxAlarmNotification.SuspendLayout();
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
			// groupBoxAlarmNotification
			// 
			this.groupBoxAlarmNotification.Controls.Add(this.checkBoxCryout);
			this.groupBoxAlarmNotification.Controls.Add(this.textBoxPort);
			this.groupBoxAlarmNotification.Controls.Add(this.textBoxRetries);
			this.groupBoxAlarmNotification.Controls.Add(this.labelRetries);
			this.groupBoxAlarmNotification.Controls.Add(this.labelPort);
			this.groupBoxAlarmNotification.Controls.Add(this.textBoxPhoneNumber);
			this.groupBoxAlarmNotification.Controls.Add(this.labelPhoneNumber);
			this.groupBoxAlarmNotification.Location = new System.Drawing.Point(8, 8);
			this.groupBoxAlarmNotification.Name = "groupBoxAlarmNotification";
			this.groupBoxAlarmNotification.Size = new System.Drawing.Size(744, 56);
			this.groupBoxAlarmNotification.TabIndex = 0;
			this.groupBoxAlarmNotification.TabStop = false;
			this.groupBoxAlarmNotification.Text = "Alarm Notification";
			// 
			// checkBoxCryout
			// 
			this.checkBoxCryout.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxCryout.Location = new System.Drawing.Point(8, 24);
			this.checkBoxCryout.Name = "checkBoxCryout";
			this.checkBoxCryout.Size = new System.Drawing.Size(72, 16);
			this.checkBoxCryout.TabIndex = 0;
			this.checkBoxCryout.Text = "Enable";
			this.checkBoxCryout.CheckedChanged += new System.EventHandler(this.checkBoxCryout_CheckedChanged);
			// 
			// textBoxPort
			// 
			this.textBoxPort.Description = "";
			this.textBoxPort.ErrorProvider = null;
			this.textBoxPort.Location = new System.Drawing.Point(440, 24);
			this.textBoxPort.Maximum = 9999;
			this.textBoxPort.Minimum = 0;
			this.textBoxPort.Name = "textBoxPort";
			this.textBoxPort.Size = new System.Drawing.Size(40, 20);
			this.textBoxPort.TabIndex = 2;
			this.textBoxPort.Text = "2100";
			this.textBoxPort.Value = 2100;
			// 
			// textBoxRetries
			// 
			this.textBoxRetries.Description = "";
			this.textBoxRetries.ErrorProvider = null;
			this.textBoxRetries.Location = new System.Drawing.Point(560, 24);
			this.textBoxRetries.Maximum = 100;
			this.textBoxRetries.Minimum = 0;
			this.textBoxRetries.Name = "textBoxRetries";
			this.textBoxRetries.Size = new System.Drawing.Size(32, 20);
			this.textBoxRetries.TabIndex = 3;
			this.textBoxRetries.Text = "0";
			this.textBoxRetries.Value = 0;
			// 
			// labelRetries
			// 
			this.labelRetries.Location = new System.Drawing.Point(488, 24);
			this.labelRetries.Name = "labelRetries";
			this.labelRetries.Size = new System.Drawing.Size(72, 16);
			this.labelRetries.TabIndex = 4;
			this.labelRetries.Text = "Max Retries";
			this.labelRetries.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelPort
			// 
			this.labelPort.Location = new System.Drawing.Point(408, 24);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(32, 16);
			this.labelPort.TabIndex = 2;
			this.labelPort.Text = "Port";
			this.labelPort.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// textBoxPhoneNumber
			// 
			this.textBoxPhoneNumber.Location = new System.Drawing.Point(218, 23);
			this.textBoxPhoneNumber.MaxLength = 15;
			this.textBoxPhoneNumber.Name = "textBoxPhoneNumber";
			this.textBoxPhoneNumber.Size = new System.Drawing.Size(176, 20);
			this.textBoxPhoneNumber.TabIndex = 1;
			// 
			// labelPhoneNumber
			// 
			this.labelPhoneNumber.Location = new System.Drawing.Point(88, 24);
			this.labelPhoneNumber.Name = "labelPhoneNumber";
			this.labelPhoneNumber.Size = new System.Drawing.Size(144, 16);
			this.labelPhoneNumber.TabIndex = 0;
			this.labelPhoneNumber.Text = "Phone Number";
			this.labelPhoneNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// groupBoxHighDepth
			// 
			this.groupBoxHighDepth.Controls.Add(this.checkBoxHigh);
			this.groupBoxHighDepth.Controls.Add(this.unitsItemHighOff);
			this.groupBoxHighDepth.Controls.Add(this.labelHighOff);
			this.groupBoxHighDepth.Controls.Add(this.unitsItemHighOn);
			this.groupBoxHighDepth.Controls.Add(this.labelHighOn);
			this.groupBoxHighDepth.Location = new System.Drawing.Point(8, 72);
			this.groupBoxHighDepth.Name = "groupBoxHighDepth";
			this.groupBoxHighDepth.Size = new System.Drawing.Size(488, 56);
			this.groupBoxHighDepth.TabIndex = 1;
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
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
			this.unitsItemHighOff.UnitsInformation = unitsInformation1;
			this.unitsItemHighOff.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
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
			this.unitsItemHighOn.UnitsInformation = unitsInformation2;
			this.unitsItemHighOn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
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
			this.groupBoxLowFlowAlarm.Location = new System.Drawing.Point(8, 328);
			this.groupBoxLowFlowAlarm.Name = "groupBoxLowFlowAlarm";
			this.groupBoxLowFlowAlarm.Size = new System.Drawing.Size(488, 208);
			this.groupBoxLowFlowAlarm.TabIndex = 5;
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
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
			this.unitsItemPercentLoss.UnitsInformation = unitsInformation3;
			this.unitsItemPercentLoss.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Percent;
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
			this.groupBoxHolidays.TabIndex = 22;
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
			this.groupBoxTypicalDays.TabIndex = 21;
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
			this.groupBoxDualDataRate.Location = new System.Drawing.Point(8, 544);
			this.groupBoxDualDataRate.Name = "groupBoxDualDataRate";
			this.groupBoxDualDataRate.Size = new System.Drawing.Size(488, 48);
			this.groupBoxDualDataRate.TabIndex = 6;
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation4 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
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
			this.unitsItemDDRDepthThreshold.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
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
			this.groupBoxSampling.Location = new System.Drawing.Point(504, 72);
			this.groupBoxSampling.Name = "groupBoxSampling";
			this.groupBoxSampling.Size = new System.Drawing.Size(248, 344);
			this.groupBoxSampling.TabIndex = 8;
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
			this.unitsItemSamplerOff.Maximum = 1000000F;
			this.unitsItemSamplerOff.Minimum = 0F;
			this.unitsItemSamplerOff.Name = "unitsItemSamplerOff";
			this.unitsItemSamplerOff.ReadOnly = false;
			this.unitsItemSamplerOff.Size = new System.Drawing.Size(112, 32);
			this.unitsItemSamplerOff.TabIndex = 2;
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation5 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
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
			this.unitsItemSamplerOff.UnitsInformation = unitsInformation5;
			this.unitsItemSamplerOff.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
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
			this.unitsItemSamplerOn.Maximum = 1000000F;
			this.unitsItemSamplerOn.Minimum = 0F;
			this.unitsItemSamplerOn.Name = "unitsItemSamplerOn";
			this.unitsItemSamplerOn.ReadOnly = false;
			this.unitsItemSamplerOn.Size = new System.Drawing.Size(112, 32);
			this.unitsItemSamplerOn.TabIndex = 1;
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation6 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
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
			this.unitsItemSamplerOn.UnitsInformation = unitsInformation6;
			this.unitsItemSamplerOn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation7 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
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
			this.unitsItemFPThreshold.UnitsInformation = unitsInformation7;
			this.unitsItemFPThreshold.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Quantity;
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
			this.groupBoxHighHigh.Location = new System.Drawing.Point(8, 136);
			this.groupBoxHighHigh.Name = "groupBoxHighHigh";
			this.groupBoxHighHigh.Size = new System.Drawing.Size(488, 56);
			this.groupBoxHighHigh.TabIndex = 2;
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation8 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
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
			this.unitsItemHighHighOff.UnitsInformation = unitsInformation8;
			this.unitsItemHighHighOff.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation9 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			unitsInformation9.Factors = new float[] {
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
														"#",
														""};
			this.unitsItemHighHighOn.UnitsInformation = unitsInformation9;
			this.unitsItemHighHighOn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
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
			this.groupBoxLowDepth.Location = new System.Drawing.Point(8, 200);
			this.groupBoxLowDepth.Name = "groupBoxLowDepth";
			this.groupBoxLowDepth.Size = new System.Drawing.Size(488, 56);
			this.groupBoxLowDepth.TabIndex = 3;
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation10 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			unitsInformation10.Factors = new float[] {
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
														 "#",
														 ""};
			this.unitsItemLowDepthOff.UnitsInformation = unitsInformation10;
			this.unitsItemLowDepthOff.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation11 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			unitsInformation11.Factors = new float[] {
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
														 "#",
														 ""};
			this.unitsItemLowDepthOn.UnitsInformation = unitsInformation11;
			this.unitsItemLowDepthOn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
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
			this.groupBoxRain.Location = new System.Drawing.Point(8, 264);
			this.groupBoxRain.Name = "groupBoxRain";
			this.groupBoxRain.Size = new System.Drawing.Size(488, 56);
			this.groupBoxRain.TabIndex = 4;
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation12 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			unitsInformation12.Factors = new float[] {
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
														 "#",
														 ""};
			this.unitsItemRainOff.UnitsInformation = unitsInformation12;
			this.unitsItemRainOff.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Rain;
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation13 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			unitsInformation13.Factors = new float[] {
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
														 "#",
														 ""};
			this.unitsItemRainOn.UnitsInformation = unitsInformation13;
			this.unitsItemRainOn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Rain;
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
			this.groupBoxVtoD.Location = new System.Drawing.Point(504, 424);
			this.groupBoxVtoD.Name = "groupBoxVtoD";
			this.groupBoxVtoD.Size = new System.Drawing.Size(248, 256);
			this.groupBoxVtoD.TabIndex = 9;
			this.groupBoxVtoD.TabStop = false;
			this.groupBoxVtoD.Text = "Data Optimization";
			// 
			// groupBoxPressureScrubbing
			// 
			this.groupBoxPressureScrubbing.Controls.Add(this.checkBoxPressureCalibration);
			this.groupBoxPressureScrubbing.Location = new System.Drawing.Point(8, 200);
			this.groupBoxPressureScrubbing.Name = "groupBoxPressureScrubbing";
			this.groupBoxPressureScrubbing.Size = new System.Drawing.Size(232, 48);
			this.groupBoxPressureScrubbing.TabIndex = 8;
			this.groupBoxPressureScrubbing.TabStop = false;
			this.groupBoxPressureScrubbing.Text = "Automatic Pressure Calibration";
			// 
			// checkBoxPressureCalibration
			// 
			this.checkBoxPressureCalibration.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxPressureCalibration.Location = new System.Drawing.Point(8, 24);
			this.checkBoxPressureCalibration.Name = "checkBoxPressureCalibration";
			this.checkBoxPressureCalibration.Size = new System.Drawing.Size(80, 16);
			this.checkBoxPressureCalibration.TabIndex = 9;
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
			this.groupPipeCurve.TabIndex = 7;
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
			this.groupBoxUnidepthAveraging.Location = new System.Drawing.Point(8, 592);
			this.groupBoxUnidepthAveraging.Name = "groupBoxUnidepthAveraging";
			this.groupBoxUnidepthAveraging.Size = new System.Drawing.Size(488, 88);
			this.groupBoxUnidepthAveraging.TabIndex = 7;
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
			// FlowSharkMLIParameters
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
			this.Controls.Add(this.groupBoxAlarmNotification);
			this.Name = "FlowSharkMLIParameters";
			this.Size = new System.Drawing.Size(760, 688);
			this.Load += new System.EventHandler(this.MLIParameters_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBoxAlarmNotification.ResumeLayout(false);
			this.groupBoxAlarmNotification.PerformLayout();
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
		
		/// <summary>
		/// Event-handler signature wrapper so the threshold-type combo's SelectedIndexChanged can
		/// reuse the parameterless method.
		/// </summary>
		private void EnableLowFlowDependentControls(object sender, System.EventArgs e)
		{
			EnableLowFlowDependentControls();
		}
		
		#region event handlers
		
		/// <summary>
		/// CheckedChanged handlers only fire on change, so values set through properties before the
		/// control loads would leave stale enabled states; this pass recomputes them all once. Port
		/// enable and zeroing are re-applied here in case TcpIpMode was set before the handle
		/// existed.
		/// </summary>
		private void MLIParameters_Load(object sender, System.EventArgs e)
		{
			textBoxPort.Enabled = mTcpIpMode;
			if (!mTcpIpMode)
			{
				textBoxPort.Value = 0;
			}

			CheckForPipeCurveData();
			CheckForTypicalDayData();
			EnableDependentControls();
		}

		#endregion
		
		#region private methods
		
		/// <summary>
		/// The base call fills mUnitsInformation, which then replaces the units information the
		/// designer gave each threshold item. The percent-loss item is not in this list and keeps
		/// its designer-set units information.
		/// </summary>
		protected override void LoadUnitsInformation()
		{
			base.LoadUnitsInformation();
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

		/// <summary>
		/// Only a dual data rate value of exactly 1 enables the depth threshold; no selection, or
		/// any other value, disables it.
		/// </summary>
		private void EnableDepthThreshold()
		{
			bool enable = false;
			object selectedValue = comboBoxDualDataRate.SelectedValue;
			if (selectedValue != null)
			{
				enable = ((int)selectedValue == 1);
			}

			unitsItemDDRDepthThreshold.Enabled = enable;
		}

		private void CheckForPipeCurveData()
		{
		}

		/// <summary>
		/// The pre-load option is enabled only for a 32-entry curve with at least one positive
		/// entry. A null array, a wrong length, or a curve of all zeros or negatives leaves it
		/// disabled; for example, a 32-entry curve whose only positive value is in the last slot
		/// still enables it.
		/// </summary>
		private void EnablePreLoadPipeCurve()
		{
			if (mPipeCurve != null && mPipeCurve.Length == 32)
			{
				bool enable = false;
				foreach (float f in mPipeCurve)
				{
					if (f > 0)
					{
						enable = true;
						break;
					}
				}
				radioButtonPreLoadPipeCurve.Enabled = enable;
			}
			else
			{
				radioButtonPreLoadPipeCurve.Enabled = false;
			}
		}

		private void CheckForTypicalDayData()
		{
		}
		
		/// <summary>
		/// Returns true and fits both pickers to the range only when neither bound is a sentinel
		/// and the span covers at least 7 whole days. For a 45-day span, the date range becomes
		/// start to end, the day count range becomes 7 to 45, the start is set to end minus 30 days
		/// and the count to 30. For a 10-day span, the start is startTime and the count is 10.
		/// Otherwise both pickers are left untouched.
		/// </summary>
		private bool DetermineStartDate(DateTime startTime, DateTime endTime, ref DateTimePicker startDate, ref NumericUpDown numDays)
		{
			bool result = false;

			if ( startTime != DateTime.MinValue && endTime != DateTime.MaxValue )
			{
				TimeSpan span = endTime - startTime;
				if ( span.Days >= 7 )
				{
					result = true;

					// MinDate is set before MaxDate, and Minimum before Maximum. Each later Value
					// assignment lies inside the new ranges because the start value is never
					// before startTime and the count never exceeds span.Days.
					startDate.MinDate = startTime;
					startDate.MaxDate = endTime;

					numDays.Minimum = 7;
					numDays.Maximum = span.Days;

					if ( span.Days >= 30 )
					{
						startDate.Value = endTime.Subtract(new TimeSpan(30, 0, 0, 0));
						numDays.Value = 30;
					}
					else
					{
						startDate.Value = startTime;
						numDays.Value = span.Days;
					}
				}
			}

			return result;
		}

		private void EnableVelocityScrubbingControls(bool enable)
		{
			dateTimePickerStartDate.Enabled = enable;
			numericUpDownNumDays.Enabled = enable;
			buttonCalculateVtoD.Enabled = enable;
			buttonViewVtoD.Enabled = enable;
		}

		private void LoadComboBoxes()
		{
			// The sampler mode list comes from a resource string of name,value pairs.
			ComboBoxHelper.LoadComboBoxPairs(comboBoxSamplerMode, mResourceManager.GetString("strMLI5kSamplerMode"));
			StringBuilder flowProportionalEntities = new StringBuilder();
			// The same builder is reused. The flow-proportional combo receives only the Flow pair,
			// and the later appends extend that text, so the sampler entity combo gets Flow,
			// Pressure Depth, DMLI_AVG and Velocity, separated by semicolons.
			flowProportionalEntities.AppendFormat("Flow,{0}", (int)SystemVariable.Flow);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxFPType, flowProportionalEntities.ToString());

			flowProportionalEntities.AppendFormat(";Pressure Depth,{0};", (int)SystemVariable.Depth);
			flowProportionalEntities.AppendFormat("DMLI_AVG,{0};", (int)SystemVariable.DMLI);
			flowProportionalEntities.AppendFormat("Velocity,{0};", (int)SystemVariable.Velocity);
			ComboBoxHelper.LoadComboBoxPairs(comboBoxSamplerEntity, flowProportionalEntities.ToString());
			// The entity and dual-data-rate handlers are attached only after their lists are
			// filled, so loading the items does not run them.
			comboBoxSamplerEntity.SelectedValueChanged += new EventHandler(this.comboBoxSamplerEntity_SelectedValueChanged);
			// Applies the sampler-mode enabled states once, now that the mode combo has items.
			EnableSamplerModeDependentControls();

			ComboBoxHelper.LoadComboBoxPairs(comboBoxLowFlowThresholdType, mResourceManager.GetString("strMLIFlowLossTypes"));
			ComboBoxHelper.LoadComboBoxPairs(comboBoxWetRecovery, mResourceManager.GetString("strMLIWetRecovery"));
			ComboBoxHelper.LoadComboBoxPairs(comboBoxDualDataRate, mResourceManager.GetString("strMLI5kDDRLimited"));
			comboBoxDualDataRate.SelectedValueChanged += new EventHandler(this.comboBoxDualDataRate_SelectedValueChanged);
		}
		
		private void buttonView_Click(object sender, System.EventArgs e)
		{
			DisplayTypicalDays(null);
		}

		/// <summary>
		/// The wait cursor is restored in finally, even if the calculation throws. Any exception is
		/// reported in a message box instead of escaping the click handler.
		/// </summary>
		private void buttonCalculate_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				ArrayList results = CalculateTypicalDays();
				DisplayTypicalDays(results);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error calculating day curves: " + ex.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void DisplayTypicalDays(ArrayList componentDays)
		{
		}
		
		private ArrayList CalculateTypicalDays()
		{
			ArrayList result = null;

			// Sets and restores the wait cursor itself, so it also works when called from
			// elsewhere than the click handler.
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}

			return result;
		}

		private void checkBoxEnableLowFlow_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableLowFlowDependentControls();
		}

		/// <summary>
		/// The percent loss, wet recovery, holidays and holiday view controls are enabled for any
		/// threshold type index except 0. Readings averaging applies only to index 1: with index 2,
		/// the first group is enabled but averaging stays disabled. The typical-day controls
		/// additionally need sufficient typical-day data.
		/// </summary>
		private void EnableLowFlowDependentControls()
		{
			bool enable = (FlowLossAlarm != 0);
			unitsItemPercentLoss.Enabled = enable;
			comboBoxWetRecovery.Enabled = enable;
			checkBoxHolidays.Enabled = enable;
			if (FlowLossAlarm == 1)
			{
				numericUpDownFlowReadingsToAverage.Enabled = enable;
			}
			else
			{
				numericUpDownFlowReadingsToAverage.Enabled = false;
			}
			buttonSystemHolidays.Enabled = enable;

			CheckForTypicalDayData();
			if ( !mSufficientTypicalDayData )
			{
				enable = false;
			}
			dateTimePickerTypicalDaysStart.Enabled = enable;
			nudNumTypicalDays.Enabled = enable;
			buttonCalculate.Enabled = enable;
			buttonView.Enabled = enable;
		}

		/// <summary>
		/// Does nothing until the resource manager is loaded, so a TcpIpMode change made before
		/// then leaves the label text from the designer.
		/// </summary>
		private void UpdatePhoneNumberLabel()
		{
			if (mResourceManager != null)
			{
				if (mTcpIpMode)
				{
					labelPhoneNumber.Text = mResourceManager.GetString("strTCPIPAddress");
				}
				else
				{
					labelPhoneNumber.Text = mResourceManager.GetString("strPhoneNumber");
				}
			}
		}

		#endregion

		/// <summary>
		/// The holidays view button follows this checkbox, while EnableLowFlowDependentControls
		/// sets it from the threshold type; whichever runs last wins.
		/// </summary>
		private void checkBoxHolidays_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonSystemHolidays.Enabled = checkBoxHolidays.Checked;
		}

		private void buttonSystemHolidays_Click(object sender, System.EventArgs e)
		{
		}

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

		#region sampler event handlers

		/// <summary>
		/// Compares SelectedIndex, not SelectedValue, against the SamplerModes values, so the item
		/// order in the sampler mode resource string must match those enum values. Time mode
		/// enables the entity and threshold items; Flow mode enables the flow-proportional type and
		/// threshold; every other index disables both groups.
		/// </summary>
		private void EnableSamplerModeDependentControls()
		{
			bool enable = false;
			if (comboBoxSamplerMode.SelectedIndex == (int)SamplerModes.Time)
			{
				enable = true;
			}
			comboBoxSamplerEntity.Enabled = enable;
			unitsItemSamplerOn.Enabled = enable;
			unitsItemSamplerOff.Enabled = enable;
			enable = false;
			if (comboBoxSamplerMode.SelectedIndex == (int)SamplerModes.Flow)
			{
				enable = true;
			}
			comboBoxFPType.Enabled = enable;
			unitsItemFPThreshold.Enabled = enable;
		}

		/// <summary>
		/// Picks the unit category both sampler thresholds display from the chosen variable: flow
		/// and the temperature and cross variables map to Flow units, level, depth and DMLI map to
		/// Depth, rainfall maps to Rain, and battery voltage and velocity map to Velocity. Any
		/// other id clears the units to None. Nothing changes when there is no selection.
		/// </summary>
		private void comboBoxSamplerEntity_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if ( comboBoxSamplerEntity.SelectedValue != null )
			{
				int variableType = (int)comboBoxSamplerEntity.SelectedValue;
				Units measurementType = Units.None;
				switch((SystemVariable)variableType)
				{
					case SystemVariable.Flow:
					case SystemVariable.Cross1:
					case SystemVariable.Cross2:
					case SystemVariable.WaterTemperature:
					case SystemVariable.AirTemperature:
					case SystemVariable.MpTemperature:
						measurementType = Units.Flow;
						break;
					case SystemVariable.Level:
					case SystemVariable.Level2:
					case SystemVariable.Depth:
					case SystemVariable.DMLI:
						measurementType = Units.Depth;
						break;
					case SystemVariable.Rainfall:
						measurementType = Units.Rain;
						break;
					case SystemVariable.BattVoltage:
					case SystemVariable.Velocity:
						measurementType = Units.Velocity;
						break;
					default:
						measurementType = Units.None;
						break;
				}
				unitsItemSamplerOn.UnitsType = measurementType;
				unitsItemSamplerOff.UnitsType = measurementType;
			}
		}

		#endregion sampler event handlers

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
		/// Recomputes every checkbox-driven enabled state in one pass. The port is enabled only
		/// when cryouts are on and TCP/IP mode is set, which overrides the plain TcpIpMode enable
		/// applied earlier in the Load handler.
		/// </summary>
		private void EnableDependentControls()
		{
			textBoxPhoneNumber.Enabled = checkBoxCryout.Checked;
			textBoxPort.Enabled = checkBoxCryout.Checked && mTcpIpMode;
			textBoxRetries.Enabled = checkBoxCryout.Checked;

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
		/// The port stays disabled in dial-up mode even with cryouts on; phone number and retries
		/// follow the checkbox alone.
		/// </summary>
		private void checkBoxCryout_CheckedChanged(object sender, System.EventArgs e)
		{
			textBoxPhoneNumber.Enabled = checkBoxCryout.Checked;
			if (mTcpIpMode)
			{
				textBoxPort.Enabled = checkBoxCryout.Checked;
			}
			else
			{
				textBoxPort.Enabled = false;
			}
			textBoxRetries.Enabled = checkBoxCryout.Checked;
		}

		private void comboBoxSamplerMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableSamplerModeDependentControls();
		}

		/// <summary>
		/// Mirrors EnableDepthThreshold for user changes: only the value 1 enables the depth
		/// threshold.
		/// </summary>
		private void comboBoxDualDataRate_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (comboBoxDualDataRate.SelectedValue != null)
			{
				unitsItemDDRDepthThreshold.Enabled = ((int)comboBoxDualDataRate.SelectedValue == 1);
			}
			else
			{
				unitsItemDDRDepthThreshold.Enabled = false;
			}
		}

		/// <summary>
		/// Returns the stored array itself, so callers that change its entries change this
		/// control's data.
		/// </summary>
		public float[] GetTypicalDay(bool weekDay)
		{
			if (weekDay)
			{
				return mTypicalWeekDay;
			}
			return mTypicalWeekendDay;
		}

		/// <summary>
		/// Rejects null and any length other than 96, both by throwing ArgumentNullException. It
		/// then stores the caller's array without copying, so later changes the caller makes to it
		/// show through GetTypicalDay.
		/// </summary>
		public void SetTypicalDay(bool weekDay, float[] day)
		{
			if (day == null)
			{
				throw new ArgumentNullException("Day", "Typical day is null");
			}
			if (day.Length != 96)
			{
				throw new ArgumentNullException("Length", "Typical day must have 96 entries");
			}
			if (weekDay)
			{
				mTypicalWeekDay = day;
			}
			else
			{
				mTypicalWeekendDay = day;
			}
		}
	}
}
