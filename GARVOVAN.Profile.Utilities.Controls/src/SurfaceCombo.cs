/*
 * A tabbed sensor settings panel that puts five parameter panels on separate tabs and exposes each
 * one through a read-only property. When the inherited units hook runs, it replaces the units
 * tables built in InitializeComponent with the shared table. After the control has loaded,
 * changing the inherited channel list also sets the temperature panel's sensor to the same value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	public class SurfaceCombo : BaseComboSensor
	{
		#region Construction, Finalization
		private System.Windows.Forms.TabPage tabPageUltra;
		private System.Windows.Forms.TabPage tabPagePressure;
		private ComboUltrasonicParameters comboUltrasonicParameters;
		private ComboPressureParameters comboPressureParameters;
		private System.Windows.Forms.TabPage tabPageTemperature;
		private ComboTemperatureParameters comboTemperatureParameters;
		
		private System.Windows.Forms.TabPage tabPageSurfaceVelocity;
		private System.Windows.Forms.TabPage tabPageVelocity;
		private ComboVelocityParameters comboVelocityParameters;
		private ComboDownwardVelocityParameters comboDownwardVelocityParameters;

		private System.ComponentModel.IContainer components = null;
		#endregion

		public SurfaceCombo()
		{
			InitializeComponent();
			// This must come after InitializeComponent, because the velocity panel has to exist
			// before its sensor can be set.
			comboVelocityParameters.Sensor = ComboSensor.Surface;
		}

		protected override void Dispose( bool disposing )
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

		#region Properties
		public ComboPressureParameters Pressure { get {return comboPressureParameters;} }
		public ComboUltrasonicParameters Ultrasonic { get {return comboUltrasonicParameters;} }
		public ComboDownwardVelocityParameters DownwardVelocity { get {return comboDownwardVelocityParameters;} }
		public ComboVelocityParameters Velocity { get {return comboVelocityParameters;} }
		public ComboTemperatureParameters Temperature { get {return comboTemperatureParameters;} }
		#endregion

		#region Methods
		private void InitializeComponent()
		{
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation4 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation5 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			this.tabPageUltra = new System.Windows.Forms.TabPage();
			this.comboUltrasonicParameters = new GARVOVAN.Profile.Utilities.Controls.ComboUltrasonicParameters();
			this.tabPagePressure = new System.Windows.Forms.TabPage();
			this.comboPressureParameters = new GARVOVAN.Profile.Utilities.Controls.ComboPressureParameters();
			this.tabPageSurfaceVelocity = new System.Windows.Forms.TabPage();
			this.comboDownwardVelocityParameters = new ComboDownwardVelocityParameters();
			this.tabPageVelocity = new System.Windows.Forms.TabPage();
			this.comboVelocityParameters = new ComboVelocityParameters();
			this.tabPageTemperature = new System.Windows.Forms.TabPage();
			this.comboTemperatureParameters = new GARVOVAN.Profile.Utilities.Controls.ComboTemperatureParameters();
			this.tabControl.SuspendLayout();
			this.groupBoxParams.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tabPageUltra.SuspendLayout();
			this.tabPagePressure.SuspendLayout();
			this.tabPageSurfaceVelocity.SuspendLayout();
			this.tabPageVelocity.SuspendLayout();
			this.tabPageTemperature.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageUltra);
			this.tabControl.Controls.Add(this.tabPageSurfaceVelocity);
			this.tabControl.Controls.Add(this.tabPageVelocity);
			this.tabControl.Controls.Add(this.tabPagePressure);
			this.tabControl.Controls.Add(this.tabPageTemperature);
			this.tabControl.Size = new System.Drawing.Size(360, 480);
			// 
			// groupBoxParams
			// 
			this.groupBoxParams.Location = new System.Drawing.Point(8, 488);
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
			this.tabPageUltra.Controls.Add(this.comboUltrasonicParameters);
			this.tabPageUltra.Location = new System.Drawing.Point(4, 22);
			this.tabPageUltra.Name = "tabPageUltra";
			this.tabPageUltra.Size = new System.Drawing.Size(352, 454);
			this.tabPageUltra.TabIndex = 0;
			this.tabPageUltra.Text = "Smart Depth";
			// 
			// comboUltrasonicParameters
			// 
			this.comboUltrasonicParameters.DacGain = 840;
			this.comboUltrasonicParameters.DisableSurchargeDetection = false;
			this.comboUltrasonicParameters.DisplayEnable = false;
			this.comboUltrasonicParameters.ElectronicOffset = 0F;
			this.comboUltrasonicParameters.Enable = false;
			this.comboUltrasonicParameters.Location = new System.Drawing.Point(0, 8);
			this.comboUltrasonicParameters.Mode = 0;
			this.comboUltrasonicParameters.Name = "comboUltrasonicParameters";
			this.comboUltrasonicParameters.Size = new System.Drawing.Size(352, 169);
			this.comboUltrasonicParameters.StoreData = false;
			this.comboUltrasonicParameters.TabIndex = 0;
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
			this.comboUltrasonicParameters.UnitsInformation = unitsInformation1;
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
			// tabPageSurfaceVelocity
			// 
			this.tabPageSurfaceVelocity.Controls.Add(this.comboDownwardVelocityParameters);
			this.tabPageSurfaceVelocity.Location = new System.Drawing.Point(4, 22);
			this.tabPageSurfaceVelocity.Name = "tabPageSurfaceVelocity";
			this.tabPageSurfaceVelocity.Size = new System.Drawing.Size(352, 422);
			this.tabPageSurfaceVelocity.TabIndex = 2;
			this.tabPageSurfaceVelocity.Text = "Surface Velocity";
			// 
			// comboDownwardVelocityParameters
			// 
			this.comboDownwardVelocityParameters.CoefficientA = 0F;
			this.comboDownwardVelocityParameters.CoefficientB = 1F;
			this.comboDownwardVelocityParameters.CrossCheckGain = 1F;
			this.comboDownwardVelocityParameters.DacGain = 0;
			this.comboDownwardVelocityParameters.Direction = 0;
			this.comboDownwardVelocityParameters.Duration = 1;
			this.comboDownwardVelocityParameters.Enable = false;
			this.comboDownwardVelocityParameters.Frequency = 0F;
			this.comboDownwardVelocityParameters.Gain = 0F;
			this.comboDownwardVelocityParameters.Location = new System.Drawing.Point(0, 8);
			this.comboDownwardVelocityParameters.MaximumVelocity = 0F;
			this.comboDownwardVelocityParameters.Name = "comboDownwardVelocityParameters";
			this.comboDownwardVelocityParameters.PingAmplitude = 0;
			this.comboDownwardVelocityParameters.Sensitivity = 4;
			this.comboDownwardVelocityParameters.Size = new System.Drawing.Size(352, 352);
			this.comboDownwardVelocityParameters.StoreData = false;
			this.comboDownwardVelocityParameters.TabIndex = 0;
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
			this.comboDownwardVelocityParameters.UnitsInformation = unitsInformation3;
			// 
			// tabPageVelocity
			// 
			this.tabPageVelocity.Controls.Add(this.comboVelocityParameters);
			this.tabPageVelocity.Location = new System.Drawing.Point(4, 22);
			this.tabPageVelocity.Name = "tabPageVelocity";
			this.tabPageVelocity.Size = new System.Drawing.Size(352, 422);
			this.tabPageVelocity.TabIndex = 3;
			this.tabPageVelocity.Text = "Peak Velocity";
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
			this.comboVelocityParameters.Sensitivity = 4;
			this.comboVelocityParameters.Size = new System.Drawing.Size(352, 296);
			this.comboVelocityParameters.StoreData = false;
			this.comboVelocityParameters.TabIndex = 0;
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
			this.comboVelocityParameters.UnitsInformation = unitsInformation4;
			// 
			// tabPageTemperature
			// 
			this.tabPageTemperature.Controls.Add(this.comboTemperatureParameters);
			this.tabPageTemperature.Location = new System.Drawing.Point(4, 22);
			this.tabPageTemperature.Name = "tabPageTemperature";
			this.tabPageTemperature.Size = new System.Drawing.Size(352, 422);
			this.tabPageTemperature.TabIndex = 4;
			this.tabPageTemperature.Text = "Temperature";
			// 
			// comboTemperatureParameters
			// 
			this.comboTemperatureParameters.ControlText = "Parameters";
			this.comboTemperatureParameters.Location = new System.Drawing.Point(0, 0);
			this.comboTemperatureParameters.Name = "comboTemperatureParameters";
			this.comboTemperatureParameters.Sensor = 0;
			this.comboTemperatureParameters.Size = new System.Drawing.Size(240, 128);
			this.comboTemperatureParameters.StoreData = false;
			this.comboTemperatureParameters.TabIndex = 0;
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
			this.comboTemperatureParameters.UnitsInformation = unitsInformation5;
			// 
			// SurfaceCombo
			// 
			this.Name = "SurfaceCombo";
			this.Size = new System.Drawing.Size(376, 584);
			this.Load += new System.EventHandler(this.ComboSensor3_Load);
			this.tabControl.ResumeLayout(false);
			this.groupBoxParams.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tabPageUltra.ResumeLayout(false);
			this.tabPagePressure.ResumeLayout(false);
			this.tabPageSurfaceVelocity.ResumeLayout(false);
			this.tabPageVelocity.ResumeLayout(false);
			this.tabPageTemperature.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		protected override void LoadUnitsInformation()
		{
			base.LoadUnitsInformation ();

			// Each child panel is given the base class's mUnitsInformation, which takes the place
			// of the separate copies assigned in InitializeComponent.
			comboUltrasonicParameters.UnitsInformation = mUnitsInformation;
			comboPressureParameters.UnitsInformation = mUnitsInformation;
			comboVelocityParameters.UnitsInformation = mUnitsInformation;
			comboDownwardVelocityParameters.UnitsInformation = mUnitsInformation;
			comboTemperatureParameters.UnitsInformation = mUnitsInformation;
		}
		#endregion

		#region Events
		private void ComboSensor3_Load(object sender, System.EventArgs e)
		{
			// The handler is attached here rather than in the constructor, so channel changes made
			// before Load do not reach the temperature panel.
			comboBoxChannel.SelectedValueChanged += new EventHandler(comboBoxChannel_SelectedValueChanged);
		}

		private void comboBoxChannel_SelectedValueChanged(object sender, EventArgs e)
		{
			// A null selection leaves the temperature sensor unchanged. Otherwise the cast expects
			// the channel value to be an int.
			if (comboBoxChannel.SelectedValue != null)
			{
				Temperature.Sensor = (int) comboBoxChannel.SelectedValue;
			}
		}

		#endregion
	}
}
