/*
 * A Windows Forms user control that edits one channel's measurement settings. Manhole depth, the
 * physical and electronic offsets, the channel and the store-data flag are edited directly on the
 * control. The other settings live in private fields and change only through their setters or the
 * modal FormLRDAdvanced dialog opened by the Advanced button. Properties backed by on-screen
 * inputs read the live input, so they return whatever the user last entered. The constructor must
 * build the child controls before loading units, because loading units writes to those controls.
 */
namespace GARVOVAN.Profile.Utilities.Controls
{
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using GARVOVAN.Profile.Utilities.Core;

  public class LongRangeParameters : BaseControl
  {
    #region Private Data Members
    /// <summary>
    /// These initial values are what the advanced dialog shows until the host or the dialog changes
    /// them. Fields without an initializer start at zero or false.
    /// </summary>
    private int   gainControl = 840;
    private float blanking;
    private float pipeHeight;
    private float temperatureTargetedDistance = 120.0F;
    private short power;
    private short frequency;
    private bool  disableCapacitance;
    private short temperatureSensor;
    private bool  logCapacitance;
    private float minimumCapacitance;
    private float marchTemperature = 55.0F;
    private float septemberTemperature = 73.0F;
    private float surchargeThreshold = 85.0F; 
    private System.Windows.Forms.GroupBox groupBoxParameters;
    private System.Windows.Forms.CheckBox checkBoxStore;
    private UnitsItem unitsItemElectronicOffset;
    private System.Windows.Forms.Label labelElectronicOffset;
    private System.Windows.Forms.ComboBox comboBoxChannel;
    private System.Windows.Forms.Label labelChannel;
    private UnitsItem unitsItemPhysicalOffset;
    private UnitsItem unitsItemManholeDepth;
    private System.Windows.Forms.Button buttonAdvanced;
    private System.Windows.Forms.Label labelPhysicalOffset;
    private System.Windows.Forms.Label labelManholeDepth;
    /// <summary>
    /// The setter stores the caller's list reference as it is. The advanced dialog is never given
    /// the masks or the mask deadband.
    /// </summary>
    private ArrayList masks = new ArrayList();
    private float maskDeadband = 3.0F;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    #endregion

    #region Constructability
    public LongRangeParameters()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      // InitializeComponent has to run first. LoadUnitsInformation assigns to the three UnitsItem
      // fields, which are still null before the designer code creates them.
      LoadResourceManager();
      LoadUnitsInformation();
          // The channel choices are handed to ComboBoxHelper as a pair string. The Channel getter
          // casts SelectedValue to int, so the values loaded here must end up as boxed ints, or
          // that getter throws.
          string channelString = "1,1;2,2";
          ComboBoxHelper.LoadComboBoxPairs(comboBoxChannel,channelString);
    }
    #endregion

    #region Data Management

    #region Exposed Data
    public float ManholeDepth
    {
      get 
      { 
        // The depth is read from the unit-converting input, so it follows user edits. The designer
        // code starts it at 36.
        return this.unitsItemManholeDepth.Value; 
      }
      set 
      {
        this.unitsItemManholeDepth.Value = value;
      }
    }

    public float PipeHeight
    {
      get 
      { 
        return this.pipeHeight; 
      }
      set 
      {
        this.pipeHeight = value;
      }
    }

    public float PhysicalOffset
    {
      get 
      {
        return this.unitsItemPhysicalOffset.Value; 
      }
      set 
      {
        this.unitsItemPhysicalOffset.Value = value;
      }
    }

    public float ElectronicOffset
    {
      get 
      { 
        return this.unitsItemElectronicOffset.Value; 
      }
      set 
      {
        this.unitsItemElectronicOffset.Value = value;
      }
    }

    public int Channel
    {
      get 
      { 
        // The getter falls back to channel 1 whenever the combo reports no selected value. For
        // example, right after construction the getter returns 1 if no item has been selected yet.
        int channel = 1;
        if(this.comboBoxChannel.SelectedValue != null)
        {
          channel = (int) this.comboBoxChannel.SelectedValue; 
        }
        return channel; 
      }
      set 
      {
        this.comboBoxChannel.SelectedValue = value;
      }
    }

    public float Blanking
    {
      get 
      { 
        return this.blanking; 
      }
      set 
      {
        this.blanking = value;
      }
    }

    public short Power
    {
      get 
      { 
        return this.power; 
      }
      set 
      {
        this.power = value;
      }
    }

    public short Frequency
    {
      get 
      { 
        return this.frequency; 
      }
      set 
      {
        this.frequency = value;
      }
    }

    public bool StoreData
    {
      get 
      { 
        return this.checkBoxStore.Checked; 
      }
      set 
      {
        this.checkBoxStore.Checked = value;
      }
    }

    public ArrayList Masks
    {
      get 
      { 
        return this.masks; 
      }
      set 
      {
        this.masks = value;
      }
    }

    public float MaskDeadband
    {
      get 
      { 
        return this.maskDeadband; 
      }
      set 
      {
        this.maskDeadband = value;
      }
    }

    public bool DisableCapacitance
    {
      get 
      { 
        return this.disableCapacitance; 
      }
      set 
      {
        this.disableCapacitance = value;
      }
    }

    public int GainControl
    {
      get 
      { 
        return this.gainControl; 
      }
      set 
      {
        this.gainControl = value;
      }
    }

    public short TemperatureSensor
    {
      get 
      { 
        return this.temperatureSensor; 
      }
      set 
      {
        this.temperatureSensor = value;
      }
    }

    public bool LogCapacitance
    {
      get 
      { 
        return this.logCapacitance; 
      }
      set 
      {
        this.logCapacitance = value;
      }
    }

    public float MinimumCapacitance
    {
      get 
      { 
        return this.minimumCapacitance; 
      }
      set 
      {
        this.minimumCapacitance = value;
      }
    }

    public float TemperatureTargetedDistance
    {
      get 
      { 
        return this.temperatureTargetedDistance; 
      }
      set 
      {
        this.temperatureTargetedDistance = value;
      }
    }

    public float MarchTemperature
    {
      get 
      { 
        return this.marchTemperature; 
      }
      set 
      {
        this.marchTemperature = value;
      }
    }

    public float SeptemberTemperature
    {
      get 
      { 
        return this.septemberTemperature; 
      }
      set 
      {
        this.septemberTemperature = value;
      }
    }

    public float SurchargeThreshold
    {
      get 
      { 
        return this.surchargeThreshold; 
      }
      set 
      {
        this.surchargeThreshold = value;
      }
    }
    #endregion
    #endregion

    #region Event Methods
    private void buttonAdvanced_Click(object sender, System.EventArgs e)
    {
      try
      {
        // The dialog receives the same units information as this control. Every setting is copied
        // into the dialog before it is shown, so it opens with the current values.
        FormLRDAdvanced advanced = new FormLRDAdvanced(this.mUnitsInformation);
        advanced.ManholeDepth              = this.ManholeDepth;
        advanced.Blanking                  = this.Blanking;
        advanced.Power                     = this.Power;
        advanced.Frequency                 = this.Frequency;
        advanced.DisableCapacitance        = this.DisableCapacitance;
        advanced.TemperatureSensor         = this.TemperatureSensor;
        advanced.GainControl               = this.GainControl;
        advanced.LogCapacitance            = this.LogCapacitance;
        advanced.MarchTemperature          = this.MarchTemperature;
        advanced.SeptemberTemperature      = this.SeptemberTemperature;
        advanced.SurchargeThreshold        = this.SurchargeThreshold;
        advanced.TemperatureTargetedDistance = this.temperatureTargetedDistance;
        // A pipe height of zero is treated as unset, so the dialog keeps its own default in that
        // case. PipeHeight and ManholeDepth are sent to the dialog but are not copied back when it
        // closes.
        if(this.pipeHeight != 0.0F)
        {
          advanced.PipeHeight = this.pipeHeight;
        }

        // Only an OK result commits the dialog's values; any other result leaves this control
        // unchanged. The short casts narrow the dialog's values to fit the short fields.
        if(advanced.ShowDialog() == DialogResult.OK)
        {
          this.Blanking               = advanced.Blanking;
          this.Power                  = (short) advanced.Power;
          this.Frequency              = (short) advanced.Frequency;
          this.TemperatureSensor      = (short) advanced.TemperatureSensor;
          this.GainControl            = advanced.GainControl;
          this.DisableCapacitance     = advanced.DisableCapacitance;
          this.LogCapacitance         = advanced.LogCapacitance;
          this.MarchTemperature       = advanced.MarchTemperature;
          this.SeptemberTemperature   = advanced.SeptemberTemperature;
          this.SurchargeThreshold     = advanced.SurchargeThreshold;
          this.TemperatureTargetedDistance = advanced.TemperatureTargetedDistance;
        }
      }
      catch(System.Exception except)
      {
        // Any exception from creating, filling or showing the dialog ends up here. The exception
        // is shown to the user and swallowed. If it happens partway through the copy-back, the
        // properties already assigned keep their new values.
        MessageBox.Show(except.Message);
      }
    }
    #endregion

    #region Units Methods
    protected override void LoadUnitsInformation()
    {
      // After the base load, each of the three inputs is pointed at the control's shared
      // mUnitsInformation. This replaces the separate UnitsInformation objects built in
      // InitializeComponent, so all three inputs convert with the same settings.
      base.LoadUnitsInformation();      
      this.unitsItemManholeDepth.UnitsInformation    = this.mUnitsInformation;
      this.unitsItemPhysicalOffset.UnitsInformation  = this.mUnitsInformation;
      this.unitsItemElectronicOffset.UnitsInformation= this.mUnitsInformation;
    }
    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The disposing flag is true only on an explicit Dispose call. On that path the designer's
      // component container is released; on the finalizer path only the base cleanup runs.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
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
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.checkBoxStore = new System.Windows.Forms.CheckBox();
            this.unitsItemElectronicOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelElectronicOffset = new System.Windows.Forms.Label();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.labelChannel = new System.Windows.Forms.Label();
            this.unitsItemPhysicalOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.unitsItemManholeDepth = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.labelPhysicalOffset = new System.Windows.Forms.Label();
            this.labelManholeDepth = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.checkBoxStore);
            this.groupBoxParameters.Controls.Add(this.unitsItemElectronicOffset);
            this.groupBoxParameters.Controls.Add(this.labelElectronicOffset);
            this.groupBoxParameters.Controls.Add(this.comboBoxChannel);
            this.groupBoxParameters.Controls.Add(this.labelChannel);
            this.groupBoxParameters.Controls.Add(this.unitsItemPhysicalOffset);
            this.groupBoxParameters.Controls.Add(this.unitsItemManholeDepth);
            this.groupBoxParameters.Controls.Add(this.buttonAdvanced);
            this.groupBoxParameters.Controls.Add(this.labelPhysicalOffset);
            this.groupBoxParameters.Controls.Add(this.labelManholeDepth);
            this.groupBoxParameters.Location = new System.Drawing.Point(3, 3);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(395, 109);
            this.groupBoxParameters.TabIndex = 1;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // checkBoxStore
            // 
            this.checkBoxStore.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxStore.Location = new System.Drawing.Point(5, 78);
            this.checkBoxStore.Name = "checkBoxStore";
            this.checkBoxStore.Size = new System.Drawing.Size(108, 17);
            this.checkBoxStore.TabIndex = 10;
            this.checkBoxStore.Text = "Store Data";
            this.checkBoxStore.UseVisualStyleBackColor = true;
            // 
            // unitsItemElectronicOffset
            // 
            this.unitsItemElectronicOffset.ConvertUnits = true;
            this.unitsItemElectronicOffset.ConvertZero = true;
            this.unitsItemElectronicOffset.DecimalDigits = 2;
            this.unitsItemElectronicOffset.Location = new System.Drawing.Point(281, 36);
            this.unitsItemElectronicOffset.LockDecimalDigits = false;
            this.unitsItemElectronicOffset.Maximum = 100000F;
            this.unitsItemElectronicOffset.Minimum = 0F;
            this.unitsItemElectronicOffset.Name = "unitsItemElectronicOffset";
            this.unitsItemElectronicOffset.ReadOnly = false;
            this.unitsItemElectronicOffset.Size = new System.Drawing.Size(100, 32);
            this.unitsItemElectronicOffset.TabIndex = 9;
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
            this.unitsItemElectronicOffset.UnitsInformation = unitsInformation1;
            this.unitsItemElectronicOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.EnglishMetricSmall;
            this.unitsItemElectronicOffset.Value = 0F;
            // 
            // labelElectronicOffset
            // 
            this.labelElectronicOffset.AutoSize = true;
            this.labelElectronicOffset.Location = new System.Drawing.Point(198, 50);
            this.labelElectronicOffset.Name = "labelElectronicOffset";
            this.labelElectronicOffset.Size = new System.Drawing.Size(85, 13);
            this.labelElectronicOffset.TabIndex = 8;
            this.labelElectronicOffset.Text = "Electronic Offset";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.FormattingEnabled = true;
            this.comboBoxChannel.Location = new System.Drawing.Point(99, 47);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(55, 21);
            this.comboBoxChannel.TabIndex = 7;
            // 
            // labelChannel
            // 
            this.labelChannel.AutoSize = true;
            this.labelChannel.Location = new System.Drawing.Point(6, 50);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(46, 13);
            this.labelChannel.TabIndex = 1;
            this.labelChannel.Text = "Channel";
            // 
            // unitsItemPhysicalOffset
            // 
            this.unitsItemPhysicalOffset.ConvertUnits = true;
            this.unitsItemPhysicalOffset.ConvertZero = true;
            this.unitsItemPhysicalOffset.DecimalDigits = 2;
            this.unitsItemPhysicalOffset.Location = new System.Drawing.Point(281, 12);
            this.unitsItemPhysicalOffset.LockDecimalDigits = false;
            this.unitsItemPhysicalOffset.Maximum = 100000F;
            this.unitsItemPhysicalOffset.Minimum = 0F;
            this.unitsItemPhysicalOffset.Name = "unitsItemPhysicalOffset";
            this.unitsItemPhysicalOffset.ReadOnly = false;
            this.unitsItemPhysicalOffset.Size = new System.Drawing.Size(100, 32);
            this.unitsItemPhysicalOffset.TabIndex = 6;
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
            this.unitsItemPhysicalOffset.UnitsInformation = unitsInformation2;
            this.unitsItemPhysicalOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.EnglishMetricSmall;
            this.unitsItemPhysicalOffset.Value = 0F;
            // 
            // unitsItemManholeDepth
            // 
            this.unitsItemManholeDepth.ConvertUnits = true;
            this.unitsItemManholeDepth.ConvertZero = true;
            this.unitsItemManholeDepth.DecimalDigits = 2;
            this.unitsItemManholeDepth.Location = new System.Drawing.Point(92, 12);
            this.unitsItemManholeDepth.LockDecimalDigits = false;
            this.unitsItemManholeDepth.Maximum = 100000F;
            this.unitsItemManholeDepth.Minimum = 0F;
            this.unitsItemManholeDepth.Name = "unitsItemManholeDepth";
            this.unitsItemManholeDepth.ReadOnly = false;
            this.unitsItemManholeDepth.Size = new System.Drawing.Size(100, 32);
            this.unitsItemManholeDepth.TabIndex = 5;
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
            this.unitsItemManholeDepth.UnitsInformation = unitsInformation3;
            this.unitsItemManholeDepth.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.EnglishMetricSmall;
            this.unitsItemManholeDepth.Value = 36F;
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.Location = new System.Drawing.Point(290, 74);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size = new System.Drawing.Size(77, 23);
            this.buttonAdvanced.TabIndex = 4;
            this.buttonAdvanced.Text = "Advanced";
            this.buttonAdvanced.UseVisualStyleBackColor = true;
            this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // labelPhysicalOffset
            // 
            this.labelPhysicalOffset.AutoSize = true;
            this.labelPhysicalOffset.Location = new System.Drawing.Point(198, 23);
            this.labelPhysicalOffset.Name = "labelPhysicalOffset";
            this.labelPhysicalOffset.Size = new System.Drawing.Size(77, 13);
            this.labelPhysicalOffset.TabIndex = 2;
            this.labelPhysicalOffset.Text = "Physical Offset";
            // 
            // labelManholeDepth
            // 
            this.labelManholeDepth.AutoSize = true;
            this.labelManholeDepth.Location = new System.Drawing.Point(6, 23);
            this.labelManholeDepth.Name = "labelManholeDepth";
            this.labelManholeDepth.Size = new System.Drawing.Size(80, 13);
            this.labelManholeDepth.TabIndex = 0;
            this.labelManholeDepth.Text = "Manhole Depth";
            // 
            // SurchargeParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxParameters);
            this.Name = "SurchargeParameters";
            this.Size = new System.Drawing.Size(408, 120);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.ResumeLayout(false);

    }
    #endregion
  }
}
