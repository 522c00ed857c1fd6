/*
 * Builds a sensor settings panel on BaseComboSensor by adding Ultrasonic, Pressure, Velocity and
 * Temperature tab pages to the inherited tab control, each hosting one parameter control that
 * callers reach through read-only properties. When the base reloads units, the override passes
 * them on to every child. On Load, the ultrasonic and velocity controls are wired to pass
 * flow-type changes to each other, and the channel selection drives the temperature sensor number.
 */
using System;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials;
using GARVOVAN.FileIO;
using GARVOVAN.FileIO.Downloader;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	public class PeakCombo : BaseComboSensor
	{
        private TabPage tabPageUltra;
        private TabPage tabPagePressure;
        private TabPage tabPageVelocity;
        private ComboPressureParameters comboPressureParameters;
        private ComboVelocityParameters comboVelocityParameters;
		private TabPage tabPageTemperature;
		private ComboTemperatureParameters comboTemperatureParameters;
		private ComboUpwardUltrasonicParameters comboUpwardUltrasonicParameters;
		private System.ComponentModel.IContainer components;

		public PeakCombo()
		{
			InitializeComponent();         
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null) 
            {
                components.Dispose();
            }
      	    base.Dispose(disposing);
		}

        /// <summary>
        /// Returns the hosted control itself, so settings changed through it show directly on its
        /// tab.
        /// </summary>
        public ComboUpwardUltrasonicParameters Ultrasonic
        { 
            get { return comboUpwardUltrasonicParameters; }
        }

        public ComboPressureParameters Pressure
        {
            get { return comboPressureParameters; }
        }

        public ComboVelocityParameters Velocity
        {
            get { return comboVelocityParameters; }
        }

		public ComboTemperatureParameters Temperature
		{
			get { return comboTemperatureParameters; }
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			UnitsInformation unitsInformation1 = new UnitsInformation();
			UnitsInformation unitsInformation2 = new UnitsInformation();
			UnitsInformation unitsInformation3 = new UnitsInformation();
			UnitsInformation unitsInformation4 = new UnitsInformation();
			this.tabPageUltra = new System.Windows.Forms.TabPage();
			this.comboUpwardUltrasonicParameters = new GARVOVAN.Profile.Utilities.Controls.ComboUpwardUltrasonicParameters();
			this.tabPagePressure = new System.Windows.Forms.TabPage();
			this.comboPressureParameters = new GARVOVAN.Profile.Utilities.Controls.ComboPressureParameters();
			this.tabPageVelocity = new System.Windows.Forms.TabPage();
			this.comboVelocityParameters = new GARVOVAN.Profile.Utilities.Controls.ComboVelocityParameters();
			this.tabPageTemperature = new System.Windows.Forms.TabPage();
			this.comboTemperatureParameters = new GARVOVAN.Profile.Utilities.Controls.ComboTemperatureParameters();
			this.tabControl.SuspendLayout();
			this.groupBoxParams.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tabPageUltra.SuspendLayout();
			this.tabPagePressure.SuspendLayout();
			this.tabPageVelocity.SuspendLayout();
			this.tabPageTemperature.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageUltra);
			this.tabControl.Controls.Add(this.tabPagePressure);
			this.tabControl.Controls.Add(this.tabPageVelocity);
			this.tabControl.Controls.Add(this.tabPageTemperature);
			// 
			// unitsItemPhysicalOffset
			// 
			this.unitsItemPhysicalOffset.TabIndex = 0;
			// 
			// unitsItemPipeHeight
			// 
			this.unitsItemPipeHeight.TabStop = false;
			// 
			// comboBoxChannel
			// 
			this.comboBoxChannel.TabIndex = 1;
			// 
			// tabPageUltra
			// 
			this.tabPageUltra.Controls.Add(this.comboUpwardUltrasonicParameters);
			this.tabPageUltra.Location = new System.Drawing.Point(4, 22);
			this.tabPageUltra.Name = "tabPageUltra";
			this.tabPageUltra.Size = new System.Drawing.Size(352, 422);
			this.tabPageUltra.TabIndex = 0;
			this.tabPageUltra.Text = "Ultrasonic";
			// 
			// comboUpwardUltrasonicParameters
			// 
			this.comboUpwardUltrasonicParameters.DacGain = 0;
			this.comboUpwardUltrasonicParameters.Deadband = 0;
			this.comboUpwardUltrasonicParameters.ElectronicOffset = 0F;
			this.comboUpwardUltrasonicParameters.Enable = false;
			this.comboUpwardUltrasonicParameters.FlowType = 0;
			this.comboUpwardUltrasonicParameters.Location = new System.Drawing.Point(0, 8);
			this.comboUpwardUltrasonicParameters.Name = "comboUpwardUltrasonicParameters";
			this.comboUpwardUltrasonicParameters.PingAmplitude = 0;
			this.comboUpwardUltrasonicParameters.Size = new System.Drawing.Size(352, 184);
			this.comboUpwardUltrasonicParameters.StoreData = false;
			this.comboUpwardUltrasonicParameters.TabIndex = 0;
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
			this.comboUpwardUltrasonicParameters.UnitsInformation = unitsInformation1;
			// 
			// tabPagePressure
			// 
			this.tabPagePressure.Controls.Add(this.comboPressureParameters);
			this.tabPagePressure.Location = new System.Drawing.Point(4, 22);
			this.tabPagePressure.Name = "tabPagePressure";
			this.tabPagePressure.Size = new System.Drawing.Size(352, 422);
			this.tabPagePressure.TabIndex = 1;
			this.tabPagePressure.Text = "Pressure";
			// 
			// comboPressureParameters
			// 
			this.comboPressureParameters.ElectronicOffset = 0F;
			this.comboPressureParameters.Enable = false;
			this.comboPressureParameters.Location = new System.Drawing.Point(8, 8);
			this.comboPressureParameters.Name = "comboPressureParameters";
			this.comboPressureParameters.Size = new System.Drawing.Size(256, 128);
			this.comboPressureParameters.StoreData = false;
			this.comboPressureParameters.TabIndex = 0;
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
			this.comboPressureParameters.UnitsInformation = unitsInformation2;
			// 
			// tabPageVelocity
			// 
			this.tabPageVelocity.Controls.Add(this.comboVelocityParameters);
			this.tabPageVelocity.Location = new System.Drawing.Point(4, 22);
			this.tabPageVelocity.Name = "tabPageVelocity";
			this.tabPageVelocity.Size = new System.Drawing.Size(352, 422);
			this.tabPageVelocity.TabIndex = 2;
			this.tabPageVelocity.Text = "Velocity";
			// 
			// comboVelocityParameters
			// 
			this.comboVelocityParameters.CrossCheckGain = 1F;
			this.comboVelocityParameters.DacGain = 0;
			this.comboVelocityParameters.Direction = 0;
			this.comboVelocityParameters.Enable = false;
			this.comboVelocityParameters.FlowType = 0;
			this.comboVelocityParameters.Frequency = 0F;
			this.comboVelocityParameters.Gain = 0F;
			this.comboVelocityParameters.Location = new System.Drawing.Point(0, 8);
			this.comboVelocityParameters.MaximumVelocity = 0F;
			this.comboVelocityParameters.Name = "comboVelocityParameters";
			this.comboVelocityParameters.PingAmplitude = 0;
			this.comboVelocityParameters.Sensitivity = 10;
			this.comboVelocityParameters.Size = new System.Drawing.Size(352, 336);
			this.comboVelocityParameters.StoreData = false;
			this.comboVelocityParameters.TabIndex = 0;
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
			this.comboVelocityParameters.UnitsInformation = unitsInformation3;
			// 
			// tabPageTemperature
			// 
			this.tabPageTemperature.Controls.Add(this.comboTemperatureParameters);
			this.tabPageTemperature.Location = new System.Drawing.Point(4, 22);
			this.tabPageTemperature.Name = "tabPageTemperature";
			this.tabPageTemperature.Size = new System.Drawing.Size(352, 422);
			this.tabPageTemperature.TabIndex = 3;
			this.tabPageTemperature.Text = "Temperature";
			// 
			// comboTemperatureParameters
			// 
			this.comboTemperatureParameters.ControlText = "Parameters";
			this.comboTemperatureParameters.Location = new System.Drawing.Point(0, 0);
			this.comboTemperatureParameters.Name = "comboTemperatureParameters";
			this.comboTemperatureParameters.Sensor = 0;
			this.comboTemperatureParameters.Size = new System.Drawing.Size(200, 128);
			this.comboTemperatureParameters.StoreData = false;
			this.comboTemperatureParameters.TabIndex = 0;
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
			this.comboTemperatureParameters.UnitsInformation = unitsInformation4;
			// 
			// PeakCombo
			// 
			this.Name = "PeakCombo";
			this.Load += new System.EventHandler(this.ComboSensor1_Load);
			this.tabControl.ResumeLayout(false);
			this.groupBoxParams.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tabPageUltra.ResumeLayout(false);
			this.tabPagePressure.ResumeLayout(false);
			this.tabPageVelocity.ResumeLayout(false);
			this.tabPageTemperature.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        protected override void LoadUnitsInformation()
        {
            // Runs first so mUnitsInformation holds the base's loaded units before it replaces the
            // units each child got during construction.
            base.LoadUnitsInformation();
            comboUpwardUltrasonicParameters.UnitsInformation = mUnitsInformation;
            comboPressureParameters.UnitsInformation = mUnitsInformation;
            comboVelocityParameters.UnitsInformation = mUnitsInformation;
			comboTemperatureParameters.UnitsInformation = mUnitsInformation;
        }

        private void ComboSensor1_Load(object sender, System.EventArgs e)
        {
            // Wired in Load rather than the constructor, so flow-type changes raised before
            // loading reach no peer; each direction needs its own subscription.
            comboUpwardUltrasonicParameters.flowTypeChanged += new ParameterChanged(comboVelocityParameters.FlowTypeChanged); 
            comboVelocityParameters.flowTypeChanged += new ParameterChanged(comboUpwardUltrasonicParameters.FlowTypeChanged);
			comboBoxChannel.SelectedValueChanged += new System.EventHandler(comboBoxChannel_SelectedValueChanged); 
        }

		private void comboBoxChannel_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Skips the update while nothing is selected; otherwise the selected value must be a
			// boxed int for the cast below.
			if (comboBoxChannel.SelectedValue!=null)
			{
				Temperature.Sensor = (int)comboBoxChannel.SelectedValue;
			}
			
		}


	}
}
