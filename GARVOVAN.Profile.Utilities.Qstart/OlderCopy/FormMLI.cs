/*
 * Dialog that edits the settings of one device whose Description is a DeviceMLI, using an
 * MLIParameters control as the editor. The constructor builds the controls and sets the mode
 * flags, combo sensor list and units on that control. The Load event then copies each stored
 * setting from the device into the control, and the OK handler copies them back the other way and
 * closes with DialogResult.OK. Cancel closes without touching the device, so the device changes
 * only on OK. The two copy routines mirror each other: a field added to one needs its match in the
 * other, including the mode-3 trigger scaling and the host:port split of the phone number.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Form to set MLI parameters
    /// </summary>
    public class FormMLI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Device being edited; both Load and OK cast its Description to DeviceMLI and read or
        /// write that object.
        /// </summary>
        private GARVOVAN.FileIO.Device device;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Editor control that holds the values while the dialog is open; the device sees them only
        /// when OK copies them back.
        /// </summary>
        private MLIParameters mliParameters;
        private Button buttonCancel;
        private Button buttonOK;

        /// <summary>
        /// Initialize a new instance of the FormMLI class.
        /// </summary>
        /// <param name="dev">MLI device</param>
        /// <param name="comboDevices">Available combo sensors</param>
        public FormMLI(GARVOVAN.FileIO.Device dev, bool tcpIPmode, ArrayList comboDevices, UnitsInformation units, bool samplingAvailable)
        {
            // Must run first, because it creates mliParameters, which the following lines set.
            InitializeComponent();
            device = dev;
            mliParameters.TcpIpMode = tcpIPmode;
            // The control shows the point one higher than the device stores it, so a device value
            // of 0 appears as 1.
            mliParameters.MonitoringPointNumber = dev.MonitoringPoint + 1;
            mliParameters.LoadAvailableComboSensors(comboDevices);
            mliParameters.LowFlowAvailable = false;
            mliParameters.UnitsInformation = units;
            // These flags go in before the form is shown, so they are already set when Load fills
            // in the values.
            mliParameters.DualDataRateAvailable = true;
            mliParameters.SamplingAvailable = samplingAvailable;
        }

        /// <summary>
        /// Builds the controls only and leaves device unset.
        /// </summary>
        private FormMLI()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            DeviceMLI d = (DeviceMLI)device.Description;
            d.PhoneNumber = mliParameters.PhoneNumber;
            // The port is appended only in TCP/IP mode with a non-empty number and a non-zero
            // port, so "abc" with port 5000 is stored as "abc:5000", while port 0 leaves "abc"
            // unchanged.
            if (mliParameters.TcpIpMode && mliParameters.PhoneNumber.Length > 0 && mliParameters.Port != 0)
            {
                d.PhoneNumber += ":" + mliParameters.Port;
            }
            d.AutoPressureCal = mliParameters.AutomaticPressureCalibration;
            d.DdrThreshold = mliParameters.DDRThreshold;
            d.Delay = mliParameters.SamplingDelay;
            d.DepthThreshold1 = mliParameters.DepthThreshold1;
            d.DepthThreshold2 = mliParameters.DepthThreshold2;
            d.DualDataRate = mliParameters.DualDataRate;
            d.Holidays = mliParameters.Holidays;
            d.LowFlowAlarm = mliParameters.LowFlowAlarm;
            // The float threshold is cast to short, which drops the fraction, so 12.7 is stored as
            // 12.
            d.PercentLoss = (short)mliParameters.LowFlowThreshold;
            d.RainTotal = mliParameters.RainTotal;
            d.ReadingsToAverage = mliParameters.LowFlowReadingsToAverage;
            d.SamplesPerWakeup = mliParameters.SamplesPerWakeup;
            d.Sampling = mliParameters.Sampling;
            // In sampling mode 3 the trigger is stored 1000000 times larger, so 2.5 in the editor
            // is written as 2500000; Load divides by the same factor.
            if (mliParameters.Sampling == 3) d.Trigger = mliParameters.SamplingTrigger * 1000000; //Volume sampling
            else d.Trigger = mliParameters.SamplingTrigger;
            d.Scada = mliParameters.Scada;
            d.StoreAverageUnidepth = mliParameters.StoreUnidepth;
            d.UnidepthsToAverage = mliParameters.UnidepthReadingsToAverage;
            d.UnitOfTime = mliParameters.UnitOfTime;
            d.VelocityEditing = mliParameters.VelocityEditing;
            d.WetRecovery = mliParameters.WetRecovery;
            d.DepthComboSensor = (short)mliParameters.DepthComboSensor;
            d.VelocityComboSensor = (short)mliParameters.VelocityComboSensor;
            d.CrossCheckDepth = mliParameters.EnableCrossCheckDepth;
            d.CrossCheckDepthTolerance = mliParameters.CrossCheckDepthTolerance;
            d.CrossCheckVelocity = mliParameters.EnableCrossCheckVelocity;
            d.CrossCheckVelocityTolerance = mliParameters.CrossCheckVelocityTolerance;

            short index = 0;

            float[] ddDepth = new float[24];
            float[] ddVelocity = new float[24];

            // These two calls replace the arrays allocated above; true selects the velocity
            // profile and false the depth profile, and the loop below reads 24 entries from each.
            ddVelocity = mliParameters.GetTypicalDay(true);
            ddDepth = mliParameters.GetTypicalDay(false);


            // Writes the 24 hourly entries of both profiles, one index at a time, through the
            // device's indexed setter.
            for (index = 0; index < 24; index++)
            {
                d.set_TypicalDay(true, index, ddVelocity[index]);
                d.set_TypicalDay(false, index, ddDepth[index]);
            }

            // Setting DialogResult closes a modal form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Event for form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMLI_Load(object sender, System.EventArgs e)
        {
            // Runs when the form is first shown, after the constructor has set TcpIpMode, so the
            // branch below sees the final mode.
            DeviceMLI d = (DeviceMLI)device.Description;

            if(mliParameters.TcpIpMode)
            {
                // Split always returns at least one part, so the number is always set; the port is
                // set only when a second part exists, and any parts after the second are ignored.
                string[] phoneNumberParts = d.PhoneNumber.Split(':');
                if (phoneNumberParts.Length >= 1) mliParameters.PhoneNumber = phoneNumberParts[0];
                if (phoneNumberParts.Length >= 2) mliParameters.Port = Convert.ToInt32(phoneNumberParts[1]);
            }
            else mliParameters.PhoneNumber = d.PhoneNumber;

            mliParameters.AutomaticPressureCalibration = d.AutoPressureCal;
            mliParameters.DDRThreshold = d.DdrThreshold;
            mliParameters.SamplingDelay = d.Delay;
            mliParameters.DepthThreshold1 = d.DepthThreshold1;
            mliParameters.DepthThreshold2 = d.DepthThreshold2;
            mliParameters.DualDataRate = d.DualDataRate;
            mliParameters.Holidays = d.Holidays;
            mliParameters.LowFlowAlarm = d.LowFlowAlarm;
            mliParameters.LowFlowThreshold = d.PercentLoss;
            mliParameters.RainTotal = d.RainTotal;
            mliParameters.LowFlowReadingsToAverage = d.ReadingsToAverage;
            mliParameters.SamplesPerWakeup = d.SamplesPerWakeup;
            mliParameters.Sampling = d.Sampling;
            mliParameters.Scada = d.Scada;
            mliParameters.StoreUnidepth = d.StoreAverageUnidepth;
            // Reverses the scaling done in OK, so 2500000 stored in mode 3 is shown as 2.5.
            if (mliParameters.Sampling == 3) mliParameters.SamplingTrigger = d.Trigger / 1000000; //Volume sampling
            else mliParameters.SamplingTrigger = d.Trigger;
            mliParameters.UnidepthReadingsToAverage = d.UnidepthsToAverage;
            mliParameters.UnitOfTime = d.UnitOfTime;
            mliParameters.VelocityEditing = d.VelocityEditing;
            mliParameters.WetRecovery = d.WetRecovery;
            mliParameters.DepthComboSensor = d.DepthComboSensor;
            mliParameters.VelocityComboSensor = d.VelocityComboSensor;
            mliParameters.EnableCrossCheckDepth = d.CrossCheckDepth;
            mliParameters.CrossCheckDepthTolerance = d.CrossCheckDepthTolerance;
            mliParameters.EnableCrossCheckVelocity = d.CrossCheckVelocity;
            mliParameters.CrossCheckVelocityTolerance = d.CrossCheckVelocityTolerance;

            short index = 0;

            float[] ddDepth = new float[24];
            float[] ddVelocity = new float[24];


            // Reads both 24-entry profiles into local arrays and then hands them to the control
            // whole.
            for (index = 0; index < 24; index++)
            {
                ddVelocity[index] = d.get_TypicalDay(true, index);
                ddDepth[index] = d.get_TypicalDay(false, index);
            }

            mliParameters.SetTypicalDay(true, ddVelocity);
            mliParameters.SetTypicalDay(false, ddDepth);

        }
        /// <summary>
        /// Opens a compiled help file expected in the executable's folder, at a fixed topic page.
        /// </summary>
        private void ShowHelp()
        {
            string folderPath = string.Format("{0}\\GARVOVAN_Qstart_Online_Help.chm", System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));

            System.Windows.Forms.Help.ShowHelp(this, folderPath, System.Windows.Forms.HelpNavigator.Topic, "MLI_-_FlowShark_Triton_And_FlowHawk.htm");

        }
        /// <summary>
        /// Override of the Form's Dispose method to dispose of objects
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.mliParameters = new GARVOVAN.Profile.Utilities.Controls.MLIParameters();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mliParameters
            // 
            this.mliParameters.AutomaticPressureCalibration = ((short)(0));
            this.mliParameters.CrossCheckDepthTolerance = 0F;
            this.mliParameters.CrossCheckVelocityTolerance = 0F;
            this.mliParameters.DDRThreshold = 0F;
            this.mliParameters.DepthComboSensor = 0;
            this.mliParameters.DepthThreshold1 = 0F;
            this.mliParameters.DepthThreshold2 = 0F;
            this.mliParameters.DualDataRate = ((short)(0));
            this.mliParameters.EnableCrossCheckDepth = false;
            this.mliParameters.EnableCrossCheckVelocity = false;
            this.mliParameters.Holidays = ((short)(0));
            this.mliParameters.Location = new System.Drawing.Point(-1, -2);
            this.mliParameters.LowFlowAlarm = ((short)(0));
            this.mliParameters.LowFlowReadingsToAverage = ((short)(1));
            this.mliParameters.LowFlowThreshold = 0F;
            this.mliParameters.Name = "mliParameters";
            this.mliParameters.PhoneNumber = "";
            this.mliParameters.Port = 0;
            this.mliParameters.ProfileConnectionString = null;
            this.mliParameters.RainTotal = 0F;
            this.mliParameters.SamplesPerWakeup = ((short)(1));
            this.mliParameters.Sampling = ((short)(0));
            this.mliParameters.SamplingAvailable = true;
            this.mliParameters.SamplingDelay = ((short)(0));
            this.mliParameters.SamplingTrigger = 0F;
            this.mliParameters.Scada = ((short)(0));
            this.mliParameters.ScrubbingAlgorithm = ((short)(2));
            this.mliParameters.Size = new System.Drawing.Size(704, 560);
            this.mliParameters.StoreUnidepth = ((short)(0));
            this.mliParameters.TabIndex = 0;
            this.mliParameters.TcpIpMode = false;
            this.mliParameters.UnidepthReadingsToAverage = ((short)(1));
            this.mliParameters.UnitOfTime = ((short)(1));
            unitsInformation1.Factors = new float[] {
                1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
                1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
                1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
                1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
                1F, 1F};
            unitsInformation1.Titles = new string[] {
                "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
                "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
                "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
                "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
                "µV", "#"};
            this.mliParameters.UnitsInformation = unitsInformation1;
            this.mliParameters.VelocityComboSensor = 0;
            this.mliParameters.VelocityEditing = ((short)(0));
            this.mliParameters.WetRecovery = ((short)(0));
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(709, 45);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(64, 27);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(709, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(64, 27);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormMLI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 559);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.mliParameters);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMLI";
            this.Text = "MLI Properties";
            this.Load += new System.EventHandler(this.FormMLI_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormMLI_HelpRequested);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Raised by the title-bar help button or F1, both of which open the same topic.
        /// </summary>
        private void FormMLI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

    }
}
