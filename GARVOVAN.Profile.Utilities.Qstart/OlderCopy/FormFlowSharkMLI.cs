/*
 * Edits the settings of a FlowShark device. The constructor rejects other device types and sets
 * display options on the embedded parameters control. Load copies the device description's
 * trigger, sampler, flow-loss, dial-out, typical-day and pipe-curve values into that control, and
 * the OK handler writes them back before closing with DialogResult.OK. Both handlers cast
 * device.Description to Device5kMLI through the shared device field. Cancel closes through its
 * designer DialogResult without writing anything, so the description changes only on OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public class FormFlowSharkMLI : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only by the public constructor; Load and the OK handler both read its Description.
		/// </summary>
		private GARVOVAN.FileIO.Device device;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private GARVOVAN.Profile.Utilities.Controls.FlowSharkMLIParameters mliParameters;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;

		public FormFlowSharkMLI(GARVOVAN.FileIO.Device dev, bool tcpIPmode, GARVOVAN.Profile.Utilities.Core.UnitsInformation units)
		{
			// Any type other than FlowShark or FlowSharkWithDepth throws before the form is built.
			if (dev.Type != GARVOVAN.FileIO.Device.DeviceType.FlowShark &&
				dev.Type != GARVOVAN.FileIO.Device.DeviceType.FlowSharkWithDepth)
				throw new Exception("Device must be MLI");

			InitializeComponent();
			device = dev;
			mliParameters.TcpIpMode = tcpIPmode;
			// The control takes a one-based number: device monitoring point 0 is passed as 1.
			mliParameters.MonitoringPointNumber = dev.MonitoringPoint + 1;
			mliParameters.LowFlowAvailable = false;
			mliParameters.DualDataRateAvailable = true;
			mliParameters.UnitsInformation = units;

		}

		/// <summary>
		/// Only builds the controls and leaves device unset.
		/// </summary>
		private FormFlowSharkMLI()
		{
			InitializeComponent();
		}

		private void FormFlowSharkMLI_Load(object sender, System.EventArgs e)
		{
			GARVOVAN.FileIO.Device5kMLI d = (GARVOVAN.FileIO.Device5kMLI)device.Description;

			// Slots 0 to 3 load in the order High, HighHigh, LowDepth, Rain; buttonOK_Click writes
			// the same slot numbers back.
			mliParameters.EnableHigh = d.get_BasicTriggerEnable(0);
			mliParameters.HighThresholdOn = d.get_BasicTriggerThresholdOn(0);
			mliParameters.HighThresholdOff = d.get_BasicTriggerThresholdOff(0);
			mliParameters.EnableHighHigh = d.get_BasicTriggerEnable(1);
			mliParameters.HighHighThresholdOn = d.get_BasicTriggerThresholdOn(1);
			mliParameters.HighHighThresholdOff = d.get_BasicTriggerThresholdOff(1);
			mliParameters.EnableLowDepth = d.get_BasicTriggerEnable(2);
			mliParameters.LowDepthThresholdOn = d.get_BasicTriggerThresholdOn(2);
			mliParameters.LowDepthThresholdOff = d.get_BasicTriggerThresholdOff(2);
			mliParameters.EnableRain = d.get_BasicTriggerEnable(3);
			mliParameters.RainThresholdOn = d.get_BasicTriggerThresholdOn(3);
			mliParameters.RainThresholdOff = d.get_BasicTriggerThresholdOff(3);

			mliParameters.EnableSampler = d.SamplerEnable;
			mliParameters.SamplerEntity = d.SamplerEntity;
			mliParameters.SamplerThresholdOn = d.SamplerThresholdOn;
			mliParameters.SamplerThresholdOff = d.SamplerThresholdOff;
			// The stored value is scaled down by 1000000 here and scaled up by the same factor on
			// save, so 3000000 loads as 3 and 3 saves as 3000000.
			mliParameters.FPThreshold =d.SamplerFPQuantityThreshold / 1000000;
			mliParameters.FPType = d.SamplerFPQuantityType;
			mliParameters.SamplerMode = d.SamplerMode;
			mliParameters.SamplerPulseWidth = (int)d.SamplerPulseWidth;
			mliParameters.SamplerNumBottles = d.SamplerNumBottles;
			// Maps to the control's three-way alarm choice: disabled gives 0, enabled with entity
			// 22 gives 1, enabled with any other entity gives 2.
			if (d.FlowLossEnable)
			{
				if (d.FlowLossEntity == 22)
					mliParameters.FlowLossAlarm = (short)1;
				else
					mliParameters.FlowLossAlarm = (short)2;
			}
			else
				mliParameters.FlowLossAlarm = (short)0;

			mliParameters.FlowLossPercentageLoss = d.FlowLossPercentageLoss;
			mliParameters.FlowLossWetRecovery = d.FlowLossWetRecovery;

			mliParameters.Holidays = d.Holidays;
			mliParameters.DualDataRate = d.DualDataRate;
			mliParameters.DdrThreshold = d.DdrThreshold;

			mliParameters.Retries = d.DialOutRetries;
			mliParameters.PressureCalibration = d.PressureCalibration;

			mliParameters.UnidepthsToAverage = d.UnidepthsToAverage;
			mliParameters.StoreAverageUnidepth = d.StoreAverageUnidepth;
			mliParameters.FlowsToAverage = d.FlowsToAverage;


			mliParameters.EnableCryouts = d.DialOutEnable;
			string phoneNumber = d.DialOutPhoneNumber;
			string[] addressParts = phoneNumber.Split('.');
			if (addressParts.Length == 4)
			{
				// TCPIP, not phone #
				addressParts = phoneNumber.Split(':');
				if (addressParts.Length >= 1)
					mliParameters.PhoneNumber = addressParts[0];
				if (addressParts.Length >= 2)
					mliParameters.Port = Convert.ToInt32(addressParts[1]);
			}
			else
			{
				mliParameters.PhoneNumber = phoneNumber;
			}

			short i = 0;
			float[] typDayInA = new float[96];
			float[] typDayInB = new float[96];
			// Each typical-day curve has 96 points; the true flag fills the B array and false the
			// A array.
			for (i = 0; i < 96; i++)
			{
				typDayInB[i] = d.get_TypicalDay(true, i);
				typDayInA[i] = d.get_TypicalDay(false, i);
			}
			mliParameters.SetTypicalDay(true, typDayInB);
			mliParameters.SetTypicalDay(false, typDayInA);

			float[] pipeCurve = new float[32];
			// The pipe curve is read as exactly 32 points.
			for (i = 0; i < 32; i++)
			{
				pipeCurve[i] = d.get_PipeCurve(i);
			}
			mliParameters.PipeCurve = pipeCurve;
			mliParameters.PreLoadPipeCurve = d.PreLoadPipeCurve;
		}

		/// <summary>
		/// Wired up in InitializeComponent, since buttonOK has no designer DialogResult. Setting
		/// DialogResult at the end closes the modal form only after every value is written.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			GARVOVAN.FileIO.Device5kMLI d = (GARVOVAN.FileIO.Device5kMLI)device.Description;

			d.set_BasicTriggerEnable(0, mliParameters.EnableHigh);
			// Besides the values shown in the control, each slot gets a fixed entity and More
			// flag: 23 with true for slots 0 and 1, 23 with false for slot 2, and 9 with true for
			// slot 3.
			d.set_BasicTriggerEntity(0, (short)23);
			d.set_BasicTriggerMore(0, true);
			d.set_BasicTriggerThresholdOn(0, mliParameters.HighThresholdOn);
			d.set_BasicTriggerThresholdOff(0, mliParameters.HighThresholdOff);
			d.set_BasicTriggerEnable(1, mliParameters.EnableHighHigh);
			d.set_BasicTriggerEntity(1, (short)23);
			d.set_BasicTriggerMore(1, true);
			d.set_BasicTriggerThresholdOn(1, mliParameters.HighHighThresholdOn);
			d.set_BasicTriggerThresholdOff(1, mliParameters.HighHighThresholdOff);
			d.set_BasicTriggerEnable(2, mliParameters.EnableLowDepth);
			d.set_BasicTriggerEntity(2, (short)23);
			d.set_BasicTriggerMore(2, false);
			d.set_BasicTriggerThresholdOn(2, mliParameters.LowDepthThresholdOn);
			d.set_BasicTriggerThresholdOff(2, mliParameters.LowDepthThresholdOff);
			d.set_BasicTriggerEnable(3, mliParameters.EnableRain);
			d.set_BasicTriggerEntity(3, (short)9);
			d.set_BasicTriggerMore(3, true);
			d.set_BasicTriggerThresholdOn(3, mliParameters.RainThresholdOn);
			d.set_BasicTriggerThresholdOff(3, mliParameters.RainThresholdOff);

			d.SamplerEnable = mliParameters.EnableSampler;
			d.SamplerEntity = (short)mliParameters.SamplerEntity;
			d.SamplerMore = true;
			d.SamplerThresholdOn = mliParameters.SamplerThresholdOn;
			d.SamplerThresholdOff =mliParameters.SamplerThresholdOff;
			d.SamplerFPQuantityThreshold = mliParameters.FPThreshold * 1000000;
			d.SamplerFPQuantityType = (short)mliParameters.FPType;
			d.SamplerMode = (short)mliParameters.SamplerMode;
			d.SamplerPulseWidth = mliParameters.SamplerPulseWidth;
			d.SamplerNumBottles = (short)mliParameters.SamplerNumBottles;
			// Reverses the load mapping: 1 sets entity 22, 2 sets entity 23, and 0 or any other
			// value disables flow loss while leaving the stored entity unchanged.
			switch (mliParameters.FlowLossAlarm)
			{
				case 0:
				default:
					d.FlowLossEnable = false;
					break;

				case 1:
					d.FlowLossEnable = true;
					d.FlowLossEntity = (short)22;
					break;

				case 2:
					d.FlowLossEnable = true;
					d.FlowLossEntity = (short)23;
					break;
			}
			d.FlowLossMore = false;
			d.FlowLossWetRecovery = (short)mliParameters.FlowLossWetRecovery;
			d.FlowLossPercentageLoss = mliParameters.FlowLossPercentageLoss;

			d.DualDataRate = mliParameters.DualDataRate;
			d.DdrThreshold = mliParameters.DdrThreshold;

			d.StoreAverageUnidepth = mliParameters.StoreAverageUnidepth;
			d.FlowsToAverage = (short)mliParameters.FlowsToAverage;
			d.UnidepthsToAverage = (short)mliParameters.UnidepthsToAverage;

			d.DialOutEnable = mliParameters.EnableCryouts;
			string[] addressParts = mliParameters.PhoneNumber.Split('.');
			if (addressParts.Length == 4)
			{
				// TCPIP, not phone #
				if (mliParameters.Port != 0)
					d.DialOutPhoneNumber = string.Format("{0}:{1}", mliParameters.PhoneNumber, mliParameters.Port);
				else
					d.DialOutPhoneNumber = mliParameters.PhoneNumber;
			}
			else
			{
				d.DialOutPhoneNumber = mliParameters.PhoneNumber;
			}
			string number = d.DialOutPhoneNumber;
			d.DialOutRetries = (short)mliParameters.Retries;
			d.PressureCalibration = mliParameters.PressureCalibration;
			d.Holidays = mliParameters.Holidays;

			short i = 0;
			float[] typDayInA = new float[96];
			float[] typDayInB = new float[96];
			typDayInB = mliParameters.GetTypicalDay(true);
			typDayInA = mliParameters.GetTypicalDay(false);
			// Writes 96 points per curve, so the arrays returned by GetTypicalDay must hold at
			// least 96 values.
			for (i = 0; i < 96; i++)
			{
				d.set_TypicalDay(true, i, typDayInB[i]);
				d.set_TypicalDay(false, i, typDayInA[i]);
			}

			// Writes only as many points as the control returns; a null curve leaves the device's
			// stored curve as it was.
			if (mliParameters.PipeCurve != null)
			{
				float[] pipeCurve = mliParameters.PipeCurve;
				for (i = 0; i < pipeCurve.Length; i++)
				{
					d.set_PipeCurve(i, pipeCurve[i]);
				}
			}
			d.PreLoadPipeCurve = mliParameters.PreLoadPipeCurve;

			this.DialogResult = DialogResult.OK;
		}

		private void FormFlowSharkMLI_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			ShowHelp();		
		}
		private void ShowHelp()
		{
			// The help file is looked up beside the running executable and opened at the FlowShark
			// topic. F1 and the title-bar Help button both raise HelpRequested and reach this same
			// path.
			string helpFile = string.Format("{0}\\GARVOVAN_Qstart_Online_Help.chm",
				System.IO.Path.GetDirectoryName(Application.ExecutablePath));
			Help.ShowHelp(this, helpFile, HelpNavigator.Topic, "MLI_-_FlowShark.htm");		
		}
		#region Windows Form Designer generated code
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
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            UnitsInformation unitsInformation1 = new UnitsInformation();
            this.mliParameters = new GARVOVAN.Profile.Utilities.Controls.FlowSharkMLIParameters();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mliParameters
            // 
            this.mliParameters.DdrThreshold = 0F;
            this.mliParameters.DualDataRate = ((short)(0));
            this.mliParameters.EnableCryouts = false;
            this.mliParameters.EnableHigh = false;
            this.mliParameters.EnableHighHigh = false;
            this.mliParameters.EnableLowDepth = false;
            this.mliParameters.EnableRain = false;
            this.mliParameters.EnableSampler = false;
            this.mliParameters.FlowLossAlarm = ((short)(0));
            this.mliParameters.FlowLossPercentageLoss = 0F;
            this.mliParameters.FlowLossWetRecovery = 0;
            this.mliParameters.FlowsToAverage = 1;
            this.mliParameters.FPThreshold = 0F;
            this.mliParameters.FPType = 0;
            this.mliParameters.HighHighThresholdOff = 0F;
            this.mliParameters.HighHighThresholdOn = 0F;
            this.mliParameters.HighThresholdOff = 0F;
            this.mliParameters.HighThresholdOn = 0F;
            this.mliParameters.Holidays = false;
            this.mliParameters.Location = new System.Drawing.Point(-2, 1);
            this.mliParameters.LowDepthThresholdOff = 0F;
            this.mliParameters.LowDepthThresholdOn = 0F;
            this.mliParameters.Name = "mliParameters";
            this.mliParameters.PhoneNumber = "";
            this.mliParameters.PipeCurve = new float[32];
            this.mliParameters.Port = 0;
            this.mliParameters.PreLoadPipeCurve = false;
            this.mliParameters.PressureCalibration = false;
            this.mliParameters.ProfileConnectionString = null;
            this.mliParameters.RainThresholdOff = 0F;
            this.mliParameters.RainThresholdOn = 0F;
            this.mliParameters.Retries = 0;
            this.mliParameters.SamplerEntity = 0;
            this.mliParameters.SamplerMode = 0;
            this.mliParameters.SamplerNumBottles = 1;
            this.mliParameters.SamplerPulseWidth = 0;
            this.mliParameters.SamplerThresholdOff = 0F;
            this.mliParameters.SamplerThresholdOn = 0F;
            this.mliParameters.Size = new System.Drawing.Size(760, 688);
            this.mliParameters.StoreAverageUnidepth = false;
            this.mliParameters.TabIndex = 0;
            this.mliParameters.TcpIpMode = false;
            this.mliParameters.UnidepthsToAverage = 1;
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
            this.mliParameters.UnitsInformation = unitsInformation1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(765, 45);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(64, 27);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(765, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(64, 27);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormFlowSharkMLI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 696);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.mliParameters);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFlowSharkMLI";
            this.Text = "MLI Properties";
            this.Load += new System.EventHandler(this.FormFlowSharkMLI_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormFlowSharkMLI_HelpRequested);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
