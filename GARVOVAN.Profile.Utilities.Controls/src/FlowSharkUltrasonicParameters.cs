/*
 * Hosts a panel that shows and edits ultrasonic device settings: depth offset, scrubbing window,
 * temperature offset, a refire flag, blanking, and a read-only pipe height. Callers read and write
 * values through properties that pass straight through to the child controls. Checking Use
 * Defaults locks the editable fields and fills them from a freshly built device object. Blanking
 * pairs an auto check box with an override field, and a value of zero stands for auto. At load,
 * the shared units table from the base class replaces the per-field tables built by the designer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	public class FlowSharkUltrasonicParameters: BaseControl
	{
		private System.Windows.Forms.GroupBox groupBoxParameters;
		private System.Windows.Forms.CheckBox checkBoxUseDefaults;
		private System.Windows.Forms.CheckBox checkBoxRefireEnable;
		private System.Windows.Forms.Label labelTempOffset;
		private System.Windows.Forms.Label labelRangeDelta;
        private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemTemperatureOffset;
        private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemScrubbingWindow;
		private System.Windows.Forms.Label labelPhysicalOffset;
        private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemDepthOffset;
        private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemPipeHeight;
		private System.Windows.Forms.Label labelPipeHeight;
        private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemBlanking;
		private System.Windows.Forms.Label labelBlanking;
		private System.Windows.Forms.CheckBox checkBoxBlankingAuto;
		private System.Windows.Forms.Label labelBlankingAuto;
		private System.ComponentModel.Container components = null;

		public FlowSharkUltrasonicParameters()
		{
			InitializeComponent();
		}

		//Properties
		public bool UseDefaults
		{
			get { return checkBoxUseDefaults.Checked; }
			// Assigning the value it already has raises no CheckedChanged, so setting true while
			// the box is already checked does not reload the defaults.
			set { checkBoxUseDefaults.Checked = value; }
		}

		public bool RefireEnable
		{
			// The designer hides this check box, but its state still round-trips through this
			// property and is reset from the device defaults.
			set { checkBoxRefireEnable.Checked = value; }
			get { return checkBoxRefireEnable.Checked; }
		}

		public float DepthOffset
		{
			get { return unitsItemDepthOffset.Value; }
			set { unitsItemDepthOffset.Value = value; }
		}

		public float TemperatureOffset
		{
			get { return unitsItemTemperatureOffset.Value; }
			set { unitsItemTemperatureOffset.Value = value; }
		}

		public float PipeHeight
		{
			get { return unitsItemPipeHeight.Value; }
			set { unitsItemPipeHeight.Value = value; }
		}

		public float ScrubbingWindow
		{
			get { return unitsItemScrubbingWindow.Value; }
			set { unitsItemScrubbingWindow.Value = value; }
		}

		public float Blanking
		{
			set
			{
				// Zero is the auto-blanking marker: setting 0 checks the auto box, whose handler
				// disables the override field. Setting a nonzero value unchecks it first, so the
				// override field is enabled before the value lands in it.
				checkBoxBlankingAuto.Checked = ((value == 0) ? true : false);
				unitsItemBlanking.Value = value;
			}
			get { return unitsItemBlanking.Value; }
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
			base.Dispose( disposing );
		}

		/// <summary>
		/// Each UnitsItem gets its own copy of the same factors and titles. Only the temperature
		/// offset uses the Temperature units type with ConvertZero false; the other fields use
		/// Units.None.
		/// </summary>
		private void InitializeComponent()
		{
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation4 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation5 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.labelBlankingAuto = new System.Windows.Forms.Label();
            this.checkBoxBlankingAuto = new System.Windows.Forms.CheckBox();
            this.unitsItemBlanking = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelBlanking = new System.Windows.Forms.Label();
            this.labelPipeHeight = new System.Windows.Forms.Label();
            this.unitsItemPipeHeight = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.unitsItemDepthOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.unitsItemScrubbingWindow = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.unitsItemTemperatureOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelRangeDelta = new System.Windows.Forms.Label();
            this.labelTempOffset = new System.Windows.Forms.Label();
            this.labelPhysicalOffset = new System.Windows.Forms.Label();
            this.checkBoxRefireEnable = new System.Windows.Forms.CheckBox();
            this.checkBoxUseDefaults = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.labelBlankingAuto);
            this.groupBoxParameters.Controls.Add(this.checkBoxBlankingAuto);
            this.groupBoxParameters.Controls.Add(this.unitsItemBlanking);
            this.groupBoxParameters.Controls.Add(this.labelBlanking);
            this.groupBoxParameters.Controls.Add(this.labelPipeHeight);
            this.groupBoxParameters.Controls.Add(this.unitsItemPipeHeight);
            this.groupBoxParameters.Controls.Add(this.unitsItemDepthOffset);
            this.groupBoxParameters.Controls.Add(this.unitsItemScrubbingWindow);
            this.groupBoxParameters.Controls.Add(this.unitsItemTemperatureOffset);
            this.groupBoxParameters.Controls.Add(this.labelRangeDelta);
            this.groupBoxParameters.Controls.Add(this.labelTempOffset);
            this.groupBoxParameters.Controls.Add(this.labelPhysicalOffset);
            this.groupBoxParameters.Controls.Add(this.checkBoxRefireEnable);
            this.groupBoxParameters.Controls.Add(this.checkBoxUseDefaults);
            this.groupBoxParameters.Location = new System.Drawing.Point(8, 0);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(248, 256);
            this.groupBoxParameters.TabIndex = 0;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // labelBlankingAuto
            // 
            this.labelBlankingAuto.Location = new System.Drawing.Point(16, 152);
            this.labelBlankingAuto.Name = "labelBlankingAuto";
            this.labelBlankingAuto.Size = new System.Drawing.Size(104, 16);
            this.labelBlankingAuto.TabIndex = 23;
            this.labelBlankingAuto.Text = "Blanking (auto)";
            // 
            // checkBoxBlankingAuto
            // 
            this.checkBoxBlankingAuto.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxBlankingAuto.Location = new System.Drawing.Point(128, 152);
            this.checkBoxBlankingAuto.Name = "checkBoxBlankingAuto";
            this.checkBoxBlankingAuto.Size = new System.Drawing.Size(24, 16);
            this.checkBoxBlankingAuto.TabIndex = 5;
            this.checkBoxBlankingAuto.CheckedChanged += new System.EventHandler(this.checkBoxBlankingAuto_CheckedChanged);
            // 
            // unitsItemBlanking
            // 
            this.unitsItemBlanking.ConvertUnits = true;
            this.unitsItemBlanking.ConvertZero = true;
            this.unitsItemBlanking.DecimalDigits = 2;
            this.unitsItemBlanking.Location = new System.Drawing.Point(128, 176);
            this.unitsItemBlanking.LockDecimalDigits = false;
            this.unitsItemBlanking.Maximum = 100000F;
            this.unitsItemBlanking.Minimum = 0F;
            this.unitsItemBlanking.Name = "unitsItemBlanking";
            this.unitsItemBlanking.ReadOnly = false;
            this.unitsItemBlanking.Size = new System.Drawing.Size(112, 32);
            this.unitsItemBlanking.TabIndex = 6;
            unitsInformation1.Factors = new float[] {
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F};
            unitsInformation1.Titles = new string[] {
        "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA",
        "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
            this.unitsItemBlanking.UnitsInformation = unitsInformation1;
            this.unitsItemBlanking.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
            this.unitsItemBlanking.Value = 0F;
            // 
            // labelBlanking
            // 
            this.labelBlanking.Location = new System.Drawing.Point(16, 184);
            this.labelBlanking.Name = "labelBlanking";
            this.labelBlanking.Size = new System.Drawing.Size(112, 16);
            this.labelBlanking.TabIndex = 20;
            this.labelBlanking.Text = "Blanking (override)";
            // 
            // labelPipeHeight
            // 
            this.labelPipeHeight.Location = new System.Drawing.Point(16, 216);
            this.labelPipeHeight.Name = "labelPipeHeight";
            this.labelPipeHeight.Size = new System.Drawing.Size(104, 16);
            this.labelPipeHeight.TabIndex = 19;
            this.labelPipeHeight.Text = "Pipe Height";
            // 
            // unitsItemPipeHeight
            // 
            this.unitsItemPipeHeight.ConvertUnits = true;
            this.unitsItemPipeHeight.ConvertZero = true;
            this.unitsItemPipeHeight.DecimalDigits = 2;
            this.unitsItemPipeHeight.Location = new System.Drawing.Point(128, 208);
            this.unitsItemPipeHeight.LockDecimalDigits = false;
            this.unitsItemPipeHeight.Maximum = 100000F;
            this.unitsItemPipeHeight.Minimum = 0F;
            this.unitsItemPipeHeight.Name = "unitsItemPipeHeight";
            this.unitsItemPipeHeight.ReadOnly = true;
            this.unitsItemPipeHeight.Size = new System.Drawing.Size(112, 32);
            this.unitsItemPipeHeight.TabIndex = 7;
            unitsInformation2.Factors = new float[] {
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F};
            unitsInformation2.Titles = new string[] {
        "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA",
        "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
            this.unitsItemPipeHeight.UnitsInformation = unitsInformation2;
            this.unitsItemPipeHeight.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
            this.unitsItemPipeHeight.Value = 0F;
            // 
            // unitsItemDepthOffset
            // 
            this.unitsItemDepthOffset.ConvertUnits = true;
            this.unitsItemDepthOffset.ConvertZero = true;
            this.unitsItemDepthOffset.DecimalDigits = 2;
            this.unitsItemDepthOffset.Location = new System.Drawing.Point(128, 48);
            this.unitsItemDepthOffset.LockDecimalDigits = false;
            this.unitsItemDepthOffset.Maximum = 100000F;
            this.unitsItemDepthOffset.Minimum = -100000F;
            this.unitsItemDepthOffset.Name = "unitsItemDepthOffset";
            this.unitsItemDepthOffset.ReadOnly = false;
            this.unitsItemDepthOffset.Size = new System.Drawing.Size(112, 32);
            this.unitsItemDepthOffset.TabIndex = 2;
            unitsInformation3.Factors = new float[] {
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F};
            unitsInformation3.Titles = new string[] {
        "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA",
        "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
            this.unitsItemDepthOffset.UnitsInformation = unitsInformation3;
            this.unitsItemDepthOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
            this.unitsItemDepthOffset.Value = 0F;
            // 
            // unitsItemScrubbingWindow
            // 
            this.unitsItemScrubbingWindow.ConvertUnits = true;
            this.unitsItemScrubbingWindow.ConvertZero = true;
            this.unitsItemScrubbingWindow.DecimalDigits = 2;
            this.unitsItemScrubbingWindow.Location = new System.Drawing.Point(128, 80);
            this.unitsItemScrubbingWindow.LockDecimalDigits = false;
            this.unitsItemScrubbingWindow.Maximum = 100000F;
            this.unitsItemScrubbingWindow.Minimum = -100000F;
            this.unitsItemScrubbingWindow.Name = "unitsItemScrubbingWindow";
            this.unitsItemScrubbingWindow.ReadOnly = false;
            this.unitsItemScrubbingWindow.Size = new System.Drawing.Size(112, 32);
            this.unitsItemScrubbingWindow.TabIndex = 3;
            unitsInformation4.Factors = new float[] {
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F};
            unitsInformation4.Titles = new string[] {
        "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA",
        "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
            this.unitsItemScrubbingWindow.UnitsInformation = unitsInformation4;
            this.unitsItemScrubbingWindow.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.None;
            this.unitsItemScrubbingWindow.Value = 0F;
            // 
            // unitsItemTemperatureOffset
            // 
            this.unitsItemTemperatureOffset.ConvertUnits = true;
            this.unitsItemTemperatureOffset.ConvertZero = false;
            this.unitsItemTemperatureOffset.DecimalDigits = 2;
            this.unitsItemTemperatureOffset.Location = new System.Drawing.Point(128, 112);
            this.unitsItemTemperatureOffset.LockDecimalDigits = false;
            this.unitsItemTemperatureOffset.Maximum = 100000F;
            this.unitsItemTemperatureOffset.Minimum = -100000F;
            this.unitsItemTemperatureOffset.Name = "unitsItemTemperatureOffset";
            this.unitsItemTemperatureOffset.ReadOnly = false;
            this.unitsItemTemperatureOffset.Size = new System.Drawing.Size(96, 32);
            this.unitsItemTemperatureOffset.TabIndex = 4;
            unitsInformation5.Factors = new float[] {
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F, 1F, 0F, 0F, 0F, 1F, 1F, 1000000F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F};
            unitsInformation5.Titles = new string[] {
        "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA",
        "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
            this.unitsItemTemperatureOffset.UnitsInformation = unitsInformation5;
            this.unitsItemTemperatureOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Temperature;
            this.unitsItemTemperatureOffset.Value = 0F;
            // 
            // labelRangeDelta
            // 
            this.labelRangeDelta.Location = new System.Drawing.Point(16, 88);
            this.labelRangeDelta.Name = "labelRangeDelta";
            this.labelRangeDelta.Size = new System.Drawing.Size(112, 16);
            this.labelRangeDelta.TabIndex = 11;
            this.labelRangeDelta.Text = "Scrubbing Window";
            // 
            // labelTempOffset
            // 
            this.labelTempOffset.Location = new System.Drawing.Point(16, 120);
            this.labelTempOffset.Name = "labelTempOffset";
            this.labelTempOffset.Size = new System.Drawing.Size(104, 16);
            this.labelTempOffset.TabIndex = 8;
            this.labelTempOffset.Text = "Temperature Offset";
            // 
            // labelPhysicalOffset
            // 
            this.labelPhysicalOffset.Location = new System.Drawing.Point(16, 56);
            this.labelPhysicalOffset.Name = "labelPhysicalOffset";
            this.labelPhysicalOffset.Size = new System.Drawing.Size(88, 16);
            this.labelPhysicalOffset.TabIndex = 2;
            this.labelPhysicalOffset.Text = "Physical Offset";
            // 
            // checkBoxRefireEnable
            // 
            this.checkBoxRefireEnable.Location = new System.Drawing.Point(136, 24);
            this.checkBoxRefireEnable.Name = "checkBoxRefireEnable";
            this.checkBoxRefireEnable.Size = new System.Drawing.Size(104, 24);
            this.checkBoxRefireEnable.TabIndex = 1;
            this.checkBoxRefireEnable.Text = "Enable Refire";
            this.checkBoxRefireEnable.Visible = false;
            // 
            // checkBoxUseDefaults
            // 
            this.checkBoxUseDefaults.Location = new System.Drawing.Point(24, 24);
            this.checkBoxUseDefaults.Name = "checkBoxUseDefaults";
            this.checkBoxUseDefaults.Size = new System.Drawing.Size(104, 24);
            this.checkBoxUseDefaults.TabIndex = 0;
            this.checkBoxUseDefaults.Text = "Use Defaults";
            this.checkBoxUseDefaults.CheckedChanged += new System.EventHandler(this.checkBoxUseDefaults_CheckedChanged);
            // 
            // FlowSharkUltrasonicParameters
            // 
            this.Controls.Add(this.groupBoxParameters);
            this.Name = "FlowSharkUltrasonicParameters";
            this.Size = new System.Drawing.Size(264, 272);
            this.Load += new System.EventHandler(this.FlowSharkUltrasonicParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private void checkBoxUseDefaults_CheckedChanged( object sender, System.EventArgs e )
		{
            // Both directions come through here. Unchecking only re-enables the fields and leaves
            // the default values in them until the user edits them.
            bool bEnabled = !checkBoxUseDefaults.Checked;

            unitsItemDepthOffset.Enabled = bEnabled;
            unitsItemScrubbingWindow.Enabled = bEnabled;
            unitsItemTemperatureOffset.Enabled = bEnabled;
            checkBoxRefireEnable.Enabled = bEnabled;
			// Pipe height is not touched here because the designer makes it read-only.
			checkBoxBlankingAuto.Enabled = bEnabled;

			if ( bEnabled == false )
			{
                // A fresh device object is built only to read its default values; nothing is
                // written back to it.
                GARVOVAN.FileIO.Device5kUltra x = new GARVOVAN.FileIO.Device5kUltraClass();
				
				unitsItemDepthOffset.Value = x.DepthOffset;
				unitsItemScrubbingWindow.Value = x.ScrubbingWindow;
				unitsItemTemperatureOffset.Value = x.TemperatureOffset;
				checkBoxRefireEnable.Checked = x.RefireEnable;
				// Forcing auto blanking also zeroes and disables the override field through its
				// CheckedChanged handler.
				checkBoxBlankingAuto.Checked = true;
			}
		}

		private void FlowSharkUltrasonicParameters_Load( object sender, System.EventArgs e )
		{
			// Units are applied at load rather than in the constructor, so they replace the
			// designer tables at run time.
			LoadUnitsInformation();
		}

		protected override void LoadUnitsInformation()
		{
			// The base implementation runs first, and then the group box fields are pointed at its
			// mUnitsInformation.
			base.LoadUnitsInformation();
			// Only UnitsItem children directly inside the group box get the shared units table, so
			// a field moved outside the group box would keep its designer table.
			foreach (Control control in groupBoxParameters.Controls)
			{
				if (control is UnitsItem)
				{
					((UnitsItem)control).UnitsInformation = mUnitsInformation;
				}
			}
		}

		private void checkBoxBlankingAuto_CheckedChanged(object sender, EventArgs e)
		{
			EnableBlankingOverride();
		}

		private void EnableBlankingOverride()
		{
			// If auto is checked, disable override
			if (checkBoxBlankingAuto.Checked)
			{
				unitsItemBlanking.Enabled = false;
				// The override value is zeroed so that Blanking reads 0 while auto is on, which
				// matches the setter's marker.
				unitsItemBlanking.Value = 0;
			}
			else
			{
				// The field comes back holding 0, because turning auto on zeroed it, so any
				// earlier override value is not restored.
				unitsItemBlanking.Enabled = true;
			}
		}
	}
}
