/*
 * A Windows Forms panel of pressure settings for a combo sensor: an Enable box, an electronic
 * offset with units, a Store Data box, and an Auto Calibrate box added in code after the designer
 * layout. Each public property reads or writes its control directly, so the panel keeps no copy of
 * the values. The Enable setter and the box's CheckedChanged both lead to EnableParameters, which
 * greys out the other fields. On Load, the offset's units table is replaced with the one the base
 * class loads.
 */
using System;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// Summary description for ComboPressureParameters.
    /// </summary>
    public class ComboPressureParameters : BaseControl
    {
		private System.Windows.Forms.GroupBox groupBoxParameters;
		private UnitsItem unitsItemElectronicOffset;
		private System.Windows.Forms.Label labelElectronicOffset;
		private System.Windows.Forms.CheckBox checkBoxStoreData;
		private System.Windows.Forms.CheckBox checkBoxEnable;
		/// <summary>
		/// Built here rather than in InitializeComponent, so the constructor has to place it and
		/// add it once the designer layout exists.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxCalibration = new System.Windows.Forms.CheckBox();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public ComboPressureParameters()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
			this.checkBoxCalibration.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			// Placed from checkBoxStoreData's final bounds, so this must come after
			// InitializeComponent. Right is 16 + 128 = 144, plus 6 gives x = 150 at y = 88, and
			// 150 + 92 = 242 stays inside the 248-wide group.
			this.checkBoxCalibration.Location = new System.Drawing.Point(this.checkBoxStoreData.Right + 6, this.checkBoxStoreData.Top);
			this.checkBoxCalibration.Size = new System.Drawing.Size(92, 16);
			this.checkBoxCalibration.Text = "Auto Calibrate";
			this.groupBoxParameters.Controls.Add(this.checkBoxCalibration);
        }

		/// <summary>
		/// Whether the monitor calibrates the pressure sensor by itself.
		/// </summary>
		public bool AutomaticCalibration
		{
			get { return this.checkBoxCalibration.Checked; }
			set { this.checkBoxCalibration.Checked = value; }
		}

		/// <summary>
		/// Value is in whatever units the units item shows.
		/// </summary>
		public float ElectronicOffset
		{
			get
			{
				return this.unitsItemElectronicOffset.Value;
			}
			set
			{
				this.unitsItemElectronicOffset.Value = (float)value;
			}
		}

		public bool StoreData
		{
			get
			{
				return this.checkBoxStoreData.Checked;
			}
			set
			{
				this.checkBoxStoreData.Checked = value;
			}
		}

		public bool Enable
		{
			get
			{
				return this.checkBoxEnable.Checked;
			}
			set
			{
				this.checkBoxEnable.Checked = value;
				// Checking a box to the value it already holds raises no CheckedChanged, so the
				// enabled state is refreshed here as well.
				this.EnableParameters();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null) 
				{
					this.components.Dispose();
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
			GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
			this.groupBoxParameters = new System.Windows.Forms.GroupBox();
			this.checkBoxEnable = new System.Windows.Forms.CheckBox();
			this.checkBoxStoreData = new System.Windows.Forms.CheckBox();
			this.unitsItemElectronicOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
			this.labelElectronicOffset = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBoxParameters.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxParameters
			// 
			this.groupBoxParameters.Controls.Add(this.checkBoxEnable);
			this.groupBoxParameters.Controls.Add(this.checkBoxStoreData);
			this.groupBoxParameters.Controls.Add(this.unitsItemElectronicOffset);
			this.groupBoxParameters.Controls.Add(this.labelElectronicOffset);
			this.groupBoxParameters.Location = new System.Drawing.Point(0, 0);
			this.groupBoxParameters.Name = "groupBoxParameters";
			this.groupBoxParameters.Size = new System.Drawing.Size(248, 120);
			this.groupBoxParameters.TabIndex = 0;
			this.groupBoxParameters.TabStop = false;
			this.groupBoxParameters.Text = "Parameters";
			// 
			// checkBoxEnable
			// 
			this.checkBoxEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxEnable.Location = new System.Drawing.Point(16, 24);
			this.checkBoxEnable.Name = "checkBoxEnable";
			this.checkBoxEnable.Size = new System.Drawing.Size(128, 16);
			this.checkBoxEnable.TabIndex = 0;
			this.checkBoxEnable.Text = "Enable";
			this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
			// 
			// checkBoxStoreData
			// 
			this.checkBoxStoreData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxStoreData.Location = new System.Drawing.Point(16, 88);
			this.checkBoxStoreData.Name = "checkBoxStoreData";
			this.checkBoxStoreData.Size = new System.Drawing.Size(128, 16);
			this.checkBoxStoreData.TabIndex = 2;
			this.checkBoxStoreData.Text = "Store Data";
			// 
			// unitsItemElectronicOffset
			// 
			this.unitsItemElectronicOffset.ConvertUnits = true;
			this.unitsItemElectronicOffset.ConvertZero = false;
			this.unitsItemElectronicOffset.DecimalDigits = 2;
			this.unitsItemElectronicOffset.Location = new System.Drawing.Point(120, 48);
			this.unitsItemElectronicOffset.LockDecimalDigits = false;
			this.unitsItemElectronicOffset.Maximum = 100000F;
			this.unitsItemElectronicOffset.Minimum = -100000F;
			this.unitsItemElectronicOffset.Name = "unitsItemElectronicOffset";
			this.unitsItemElectronicOffset.ReadOnly = false;
			this.unitsItemElectronicOffset.Size = new System.Drawing.Size(104, 32);
			this.unitsItemElectronicOffset.TabIndex = 1;
			unitsInformation2.Factors = new float[] {
														1F,
														1F,
														1F,
														1F,
														1F,
														1F,
														1F,
														1F,
														1E+06F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														1.0F,
														9800F,
														1.0F,
														1.0F,
														0F,
														0F,
														0F,
														1.0F,
														1.0F,
														1E+06F,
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
														"#",
														""};
			this.unitsItemElectronicOffset.UnitsInformation = unitsInformation2;
			this.unitsItemElectronicOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.English;
			this.unitsItemElectronicOffset.Value = 0F;
			// 
			// labelElectronicOffset
			// 
			this.labelElectronicOffset.Location = new System.Drawing.Point(16, 56);
			this.labelElectronicOffset.Name = "labelElectronicOffset";
			this.labelElectronicOffset.Size = new System.Drawing.Size(104, 16);
			this.labelElectronicOffset.TabIndex = 18;
			this.labelElectronicOffset.Text = "Electronic Offset";
			// 
			// ComboPressureParameters
			// 
			this.Controls.Add(this.groupBoxParameters);
			this.Name = "ComboPressureParameters";
			this.Size = new System.Drawing.Size(256, 128);
			this.Load += new System.EventHandler(this.ComboPressureParameters_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBoxParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Init Routines

		private void ComboPressureParameters_Load(object sender, System.EventArgs e)
		{
			// Runs on Load rather than in the constructor, after the designer's placeholder units
			// table has been set.
			this.LoadUnitsInformation();
		}

		protected override void LoadUnitsInformation()
		{
			// The base call comes first because it fills mUnitsInformation, which the next line
			// hands to the offset item.
			base.LoadUnitsInformation();
			// Overwrites the designer-built table with the one loaded by the base class, so the
			// offset uses the shared units setup.
			this.unitsItemElectronicOffset.UnitsInformation = this.mUnitsInformation;
		}
		#endregion

		#region Event Handlers

		private void checkBoxEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			this.EnableParameters();
		}

		#endregion

		/// <summary>
		/// The offset and Store Data fields are editable only while Enable is checked; their values
		/// are kept, not cleared, when disabled.
		/// </summary>
		private void EnableParameters()
		{
			// The calibration box follows the same flag. Nothing calls this during construction,
			// so the fields keep their designer state, which is enabled, until Enable is set or
			// toggled.
			bool enable = this.checkBoxEnable.Checked;
			this.unitsItemElectronicOffset.Enabled = enable;
			this.checkBoxStoreData.Enabled = enable;
			this.checkBoxCalibration.Enabled = enable;
		}
    }
}
