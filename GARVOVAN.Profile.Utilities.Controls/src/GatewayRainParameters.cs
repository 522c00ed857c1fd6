/*
 * A WinForms control for editing rain gauge settings: rain per tip, rain intensity interval in
 * minutes, a UK intensity log flag, and alarm threshold and return-to-normal values. Each public
 * property reads and writes straight through to its child control, so no value is stored in this
 * class. On Load, the shared units information is given to the three units fields. The alarm
 * checkbox enables or disables both alarm value fields.
 */
using System;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
  public class GatewayRainParameters : BaseControl
  {
    private UnitsItem unitsItemScale;
    private System.Windows.Forms.Label labelAverageInterval;
    private System.Windows.Forms.Label labelScale;
    private System.Windows.Forms.GroupBox groupBoxParameters;
    private TextBoxInt32 textBoxRainIntensityInterval;
    private System.Windows.Forms.Label labelInterval;
    private System.Windows.Forms.GroupBox groupBoxRain;
    private System.Windows.Forms.CheckBox checkBoxEnableAlarm;
    private UnitsItem unitsItemRainOff;
    private System.Windows.Forms.Label label6;
    private UnitsItem unitsItemRainOn;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.CheckBox checkBoxLogUK;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public GatewayRainParameters()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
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
      base.Dispose( disposing );
    }

    #region Public Properties
    
    public float RainScale
    {
      // The designer limits this field to 0 through 10000, with a default of 0.01 in inches.
      get { return unitsItemScale.Value; }
      set { unitsItemScale.Value = value; }
    }

    public int RainIntensityInterval
    {
      // The designer limits this field to 0 through 1440 minutes, with a default of 60.
      get { return textBoxRainIntensityInterval.Value; }
      set { textBoxRainIntensityInterval.Value = value; }
    }

    public bool AlarmEnable
    {
      get { return checkBoxEnableAlarm.Checked; }
      set 
      { 
        checkBoxEnableAlarm.Checked = value; 
        // Setting Checked raises CheckedChanged only when the value changes. Calling the handler
        // directly makes the value fields match the checkbox even when the same value is assigned
        // again.
        checkBoxEnableAlarm_CheckedChanged( null, null );
      }
    }

    public bool LogUK
    {
      get { return checkBoxLogUK.Checked; }
      set { checkBoxLogUK.Checked = value; }
    }

    public float AlarmOn
    {
      // The designer limits this field to 0 through 999999, the same range as AlarmOff.
      get { return unitsItemRainOn.Value; }
      set { unitsItemRainOn.Value = value; }
    }

    public float AlarmOff
    {
      get { return unitsItemRainOff.Value; }
      set { unitsItemRainOff.Value = value; }
    }

    #endregion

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
      this.unitsItemScale = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
      this.labelAverageInterval = new System.Windows.Forms.Label();
      this.labelScale = new System.Windows.Forms.Label();
      this.groupBoxParameters = new System.Windows.Forms.GroupBox();
      this.checkBoxLogUK = new System.Windows.Forms.CheckBox();
      this.labelInterval = new System.Windows.Forms.Label();
      this.textBoxRainIntensityInterval = new GARVOVAN.Profile.Utilities.Controls.TextBoxInt32();
      this.groupBoxRain = new System.Windows.Forms.GroupBox();
      this.checkBoxEnableAlarm = new System.Windows.Forms.CheckBox();
      this.unitsItemRainOff = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
      this.label6 = new System.Windows.Forms.Label();
      this.unitsItemRainOn = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
      this.label7 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.groupBoxParameters.SuspendLayout();
      this.groupBoxRain.SuspendLayout();
      this.SuspendLayout();
      // 
      // unitsItemScale
      // 
      this.unitsItemScale.ConvertUnits = true;
      this.unitsItemScale.ConvertZero = true;
      this.unitsItemScale.DecimalDigits = 6;
      this.unitsItemScale.Location = new System.Drawing.Point(94, 16);
      this.unitsItemScale.LockDecimalDigits = false;
      this.unitsItemScale.Maximum = 10000;
      this.unitsItemScale.Minimum = 0;
      this.unitsItemScale.Name = "unitsItemScale";
      this.unitsItemScale.ReadOnly = false;
      this.unitsItemScale.Size = new System.Drawing.Size(104, 32);
      this.unitsItemScale.TabIndex = 0;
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
      this.unitsItemScale.UnitsInformation = unitsInformation1;
      this.unitsItemScale.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inch;
      this.unitsItemScale.Value = 0.01F;
      // 
      // labelAverageInterval
      // 
      this.labelAverageInterval.Location = new System.Drawing.Point(200, 24);
      this.labelAverageInterval.Name = "labelAverageInterval";
      this.labelAverageInterval.Size = new System.Drawing.Size(120, 16);
      this.labelAverageInterval.TabIndex = 8;
      this.labelAverageInterval.Text = "Rain Intensity Interval";
      // 
      // labelScale
      // 
      this.labelScale.Location = new System.Drawing.Point(8, 24);
      this.labelScale.Name = "labelScale";
      this.labelScale.Size = new System.Drawing.Size(72, 16);
      this.labelScale.TabIndex = 7;
      this.labelScale.Text = "Rain Per Tip";
      // 
      // groupBoxParameters
      // 
      this.groupBoxParameters.Controls.Add(this.checkBoxLogUK);
      this.groupBoxParameters.Controls.Add(this.labelInterval);
      this.groupBoxParameters.Controls.Add(this.labelScale);
      this.groupBoxParameters.Controls.Add(this.labelAverageInterval);
      this.groupBoxParameters.Controls.Add(this.unitsItemScale);
      this.groupBoxParameters.Controls.Add(this.textBoxRainIntensityInterval);
      this.groupBoxParameters.Location = new System.Drawing.Point(8, 8);
      this.groupBoxParameters.Name = "groupBoxParameters";
      this.groupBoxParameters.Size = new System.Drawing.Size(432, 88);
      this.groupBoxParameters.TabIndex = 0;
      this.groupBoxParameters.TabStop = false;
      this.groupBoxParameters.Text = "Parameters";
      // 
      // checkBoxLogUK
      // 
      this.checkBoxLogUK.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxLogUK.Location = new System.Drawing.Point(8, 54);
      this.checkBoxLogUK.Name = "checkBoxLogUK";
      this.checkBoxLogUK.Size = new System.Drawing.Size(108, 26);
      this.checkBoxLogUK.TabIndex = 2;
      this.checkBoxLogUK.Text = "Log UK Intensity";
      // 
      // labelInterval
      // 
      this.labelInterval.Location = new System.Drawing.Point(384, 24);
      this.labelInterval.Name = "labelInterval";
      this.labelInterval.Size = new System.Drawing.Size(32, 16);
      this.labelInterval.TabIndex = 11;
      this.labelInterval.Text = "min";
      // 
      // textBoxRainIntensityInterval
      // 
      this.textBoxRainIntensityInterval.Description = "";
      this.textBoxRainIntensityInterval.ErrorProvider = null;
      this.textBoxRainIntensityInterval.Location = new System.Drawing.Point(320, 24);
      this.textBoxRainIntensityInterval.Maximum = 1440;
      this.textBoxRainIntensityInterval.Minimum = 0;
      this.textBoxRainIntensityInterval.Name = "textBoxRainIntensityInterval";
      this.textBoxRainIntensityInterval.Size = new System.Drawing.Size(56, 20);
      this.textBoxRainIntensityInterval.TabIndex = 1;
      this.textBoxRainIntensityInterval.Text = "60";
      this.textBoxRainIntensityInterval.Value = 60;
      // 
      // groupBoxRain
      // 
      this.groupBoxRain.Controls.Add(this.checkBoxEnableAlarm);
      this.groupBoxRain.Controls.Add(this.unitsItemRainOff);
      this.groupBoxRain.Controls.Add(this.label6);
      this.groupBoxRain.Controls.Add(this.unitsItemRainOn);
      this.groupBoxRain.Controls.Add(this.label7);
      this.groupBoxRain.Location = new System.Drawing.Point(8, 102);
      this.groupBoxRain.Name = "groupBoxRain";
      this.groupBoxRain.Size = new System.Drawing.Size(432, 80);
      this.groupBoxRain.TabIndex = 1;
      this.groupBoxRain.TabStop = false;
      this.groupBoxRain.Text = "Rain Alarm";
      // 
      // checkBoxEnableAlarm
      // 
      this.checkBoxEnableAlarm.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBoxEnableAlarm.Location = new System.Drawing.Point(8, 24);
      this.checkBoxEnableAlarm.Name = "checkBoxEnableAlarm";
      this.checkBoxEnableAlarm.Size = new System.Drawing.Size(108, 16);
      this.checkBoxEnableAlarm.TabIndex = 0;
      this.checkBoxEnableAlarm.Text = "Enable";
      this.checkBoxEnableAlarm.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.checkBoxEnableAlarm.CheckedChanged += new System.EventHandler(this.checkBoxEnableAlarm_CheckedChanged);
      // 
      // unitsItemRainOff
      // 
      this.unitsItemRainOff.ConvertUnits = true;
      this.unitsItemRainOff.ConvertZero = true;
      this.unitsItemRainOff.DecimalDigits = 6;
      this.unitsItemRainOff.Location = new System.Drawing.Point(295, 40);
      this.unitsItemRainOff.LockDecimalDigits = false;
      this.unitsItemRainOff.Maximum = 999999;
      this.unitsItemRainOff.Minimum = 0;
      this.unitsItemRainOff.Name = "unitsItemRainOff";
      this.unitsItemRainOff.ReadOnly = false;
      this.unitsItemRainOff.Size = new System.Drawing.Size(112, 32);
      this.unitsItemRainOff.TabIndex = 2;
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
      this.unitsItemRainOff.UnitsInformation = unitsInformation2;
      this.unitsItemRainOff.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inch;
      this.unitsItemRainOff.Value = 0F;
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(200, 48);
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
      this.unitsItemRainOn.Location = new System.Drawing.Point(94, 40);
      this.unitsItemRainOn.LockDecimalDigits = false;
      this.unitsItemRainOn.Maximum = 999999;
      this.unitsItemRainOn.Minimum = 0;
      this.unitsItemRainOn.Name = "unitsItemRainOn";
      this.unitsItemRainOn.ReadOnly = false;
      this.unitsItemRainOn.Size = new System.Drawing.Size(100, 32);
      this.unitsItemRainOn.TabIndex = 1;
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
      this.unitsItemRainOn.UnitsInformation = unitsInformation3;
      this.unitsItemRainOn.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Inch;
      this.unitsItemRainOn.Value = 0F;
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(8, 48);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(56, 16);
      this.label7.TabIndex = 0;
      this.label7.Text = "Threshold";
      this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // GatewayRainParameters
      // 
      this.Controls.Add(this.groupBoxRain);
      this.Controls.Add(this.groupBoxParameters);
      this.Name = "GatewayRainParameters";
      this.Size = new System.Drawing.Size(448, 192);
      this.Load += new System.EventHandler(this.RainGauge6kParameters_Load);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.groupBoxParameters.ResumeLayout(false);
      this.groupBoxParameters.PerformLayout();
      this.groupBoxRain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void RainGauge6kParameters_Load( object sender, EventArgs e )
    {
      // This runs on Load rather than in the constructor, so the designer's units tables apply
      // until the control is first shown.
      LoadUnitsInformation();
    }

	  protected override void LoadUnitsInformation()
	  {
	    base.LoadUnitsInformation();

      // These run after the base load, so each units field gets mUnitsInformation as the base left
      // it and drops its designer table.
      unitsItemScale.UnitsInformation = mUnitsInformation;
      unitsItemRainOn.UnitsInformation = mUnitsInformation;
      unitsItemRainOff.UnitsInformation = mUnitsInformation;
	  }

    private void checkBoxEnableAlarm_CheckedChanged( object sender, EventArgs e )
    {
      bool logEnabled = checkBoxEnableAlarm.Checked;

      // The threshold fields are enabled only while the alarm is checked.
      unitsItemRainOn.Enabled = logEnabled;
      unitsItemRainOff.Enabled = logEnabled;
    }
  }
}
