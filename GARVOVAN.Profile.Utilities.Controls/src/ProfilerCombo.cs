using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GARVOVAN.Profile;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;

using Infragistics.Win.UltraWinGrid;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public class ProfilerCombo : BaseComboSensor
    {
        public ProfilerCombo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ComboUpwardUltrasonicParameters Ultrasonic { get { return comboUpwardUltrasonicParameters; } }
        public ComboPressureParameters Pressure { get { return comboPressureParameters; } }
        public ProfilerVelocityParameters Velocity { get { return profilerVelocityParameters; } }
        public ComboTemperatureParameters Temperature { get { return comboTemperatureParameters; } }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPageUltra = new System.Windows.Forms.TabPage();
            this.comboUpwardUltrasonicParameters = new GARVOVAN.Profile.Utilities.Controls.ComboUpwardUltrasonicParameters();
            this.tabPagePressure = new System.Windows.Forms.TabPage();
            this.comboPressureParameters = new GARVOVAN.Profile.Utilities.Controls.ComboPressureParameters();
            this.tabPageVelocity = new System.Windows.Forms.TabPage();
            this.profilerVelocityParameters = new GARVOVAN.Profile.Utilities.Controls.ProfilerVelocityParameters();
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
            this.tabControl.Size = new System.Drawing.Size(360, 523);
            // 
            // groupBoxParams
            // 
            this.groupBoxParams.Location = new System.Drawing.Point(8, 537);
            this.groupBoxParams.Size = new System.Drawing.Size(360, 79);
            // 
            // unitsItemPhysicalOffset
            // 
            this.unitsItemPhysicalOffset.TabIndex = 0;
            // 
            // unitsItemPipeHeight
            // 
            this.unitsItemPipeHeight.TabStop = false;
            // 
            // labelChannel
            // 
            this.labelChannel.Location = new System.Drawing.Point(8, 50);
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.Location = new System.Drawing.Point(96, 50);
            this.comboBoxChannel.TabIndex = 1;
            // 
            // tabPageUltra
            // 
            this.tabPageUltra.Controls.Add(this.comboUpwardUltrasonicParameters);
            this.tabPageUltra.Location = new System.Drawing.Point(4, 22);
            this.tabPageUltra.Name = "tabPageUltra";
            this.tabPageUltra.Size = new System.Drawing.Size(352, 497);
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
            UnitsInformation unitsInformation1 = new UnitsInformation();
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
            this.tabPagePressure.Size = new System.Drawing.Size(352, 497);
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
            UnitsInformation unitsInformation2 = new UnitsInformation();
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
            this.tabPageVelocity.Controls.Add(this.profilerVelocityParameters);
            this.tabPageVelocity.Location = new System.Drawing.Point(4, 22);
            this.tabPageVelocity.Name = "tabPageVelocity";
            this.tabPageVelocity.Size = new System.Drawing.Size(352, 497);
            this.tabPageVelocity.TabIndex = 2;
            this.tabPageVelocity.Text = "Velocity";
            // 
            // profilerVelocityParameters
            // 
            this.profilerVelocityParameters.DacGain = 0;
            this.profilerVelocityParameters.Direction = 0;
            this.profilerVelocityParameters.Enable = false;
            this.profilerVelocityParameters.FlowType = 0;
            this.profilerVelocityParameters.Location = new System.Drawing.Point(0, 8);
            this.profilerVelocityParameters.MaximumVelocity = 0F;
            this.profilerVelocityParameters.MinimumVelocity = 0.02F;
            this.profilerVelocityParameters.Name = "profilerVelocityParameters";
            this.profilerVelocityParameters.PingAmplitude = 0;
            this.profilerVelocityParameters.Size = new System.Drawing.Size(352, 486);
            this.profilerVelocityParameters.StoreData = false;
            this.profilerVelocityParameters.TabIndex = 0;
            UnitsInformation unitsInformation3 = new UnitsInformation();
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
            this.profilerVelocityParameters.UnitsInformation = unitsInformation3;
            // 
            // tabPageTemperature
            // 
            this.tabPageTemperature.Controls.Add(this.comboTemperatureParameters);
            this.tabPageTemperature.Location = new System.Drawing.Point(4, 22);
            this.tabPageTemperature.Name = "tabPageTemperature";
            this.tabPageTemperature.Size = new System.Drawing.Size(352, 497);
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
            UnitsInformation unitsInformation4 = new UnitsInformation();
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
            // ProfilerCombo
            // 
            this.Name = "ProfilerCombo";
            this.Size = new System.Drawing.Size(376, 630);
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

        protected override void LoadUnitsInformation()
        {
            base.LoadUnitsInformation();

            comboUpwardUltrasonicParameters.UnitsInformation = mUnitsInformation;
            comboPressureParameters.UnitsInformation = mUnitsInformation;
            profilerVelocityParameters.UnitsInformation = mUnitsInformation;
            comboTemperatureParameters.UnitsInformation = mUnitsInformation;
        }


        private System.Windows.Forms.TabPage tabPageUltra;
        private System.Windows.Forms.TabPage tabPagePressure;
        private System.Windows.Forms.TabPage tabPageVelocity;
        private ComboPressureParameters comboPressureParameters;
        private ProfilerVelocityParameters profilerVelocityParameters;
        private System.Windows.Forms.TabPage tabPageTemperature;
        private ComboTemperatureParameters comboTemperatureParameters;
        private ComboUpwardUltrasonicParameters comboUpwardUltrasonicParameters;
        private System.ComponentModel.IContainer components;

        #endregion

        private void ComboSensor1_Load(object sender, EventArgs e)
        {
            comboUpwardUltrasonicParameters.flowTypeChanged += new ParameterChanged(profilerVelocityParameters.FlowTypeChanged);
            profilerVelocityParameters.flowTypeChanged += new ParameterChanged(comboUpwardUltrasonicParameters.FlowTypeChanged);
            comboBoxChannel.SelectedValueChanged += new EventHandler(comboBoxChannel_SelectedValueChanged);
        }

        private void comboBoxChannel_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxChannel.SelectedValue != null)
                Temperature.Sensor = (int)comboBoxChannel.SelectedValue;
        }
    }
}
