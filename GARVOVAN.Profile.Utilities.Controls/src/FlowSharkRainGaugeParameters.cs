/*
 * Lets the user edit two rain gauge settings: rain per tip, in a UnitsItem, and the rain intensity
 * interval, in a TextBoxInt32 labelled in minutes. The two public properties read and write those
 * child controls directly. When the control loads, it replaces the units table built in
 * InitializeComponent with the base class's mUnitsInformation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	public class FlowSharkRainGaugeParameters : BaseControl
	{
		private System.Windows.Forms.Label labelScale;
		private System.Windows.Forms.Label labelAverageInterval;
		private UnitsItem unitsItemScale;
		private TextBoxInt32 textBoxRainIntensityInterval;
		private System.Windows.Forms.Label labelInterval;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FlowSharkRainGaugeParameters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Passes straight through to unitsItemScale, which InitializeComponent sets up with
		/// Minimum 0, Maximum 10000, six decimal digits and a starting value of 0.01.
		/// </summary>
		public float RainScale
		{
			get
			{
				return unitsItemScale.Value;
			}
			set
			{
				unitsItemScale.Value = value;
			}
		}

		/// <summary>
		/// Value in minutes, per the "min" label; the text box is set up with a range of 0 to 1440
		/// and starts at 60.
		/// </summary>
		public int RainIntensityInterval
		{
			get
			{
				return textBoxRainIntensityInterval.Value;
			}
			set
			{
				textBoxRainIntensityInterval.Value = value;
			}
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.labelScale = new System.Windows.Forms.Label();
            this.labelAverageInterval = new System.Windows.Forms.Label();
            this.unitsItemScale = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.textBoxRainIntensityInterval = new GARVOVAN.Profile.Utilities.Controls.TextBoxInt32();
            this.labelInterval = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelScale
            // 
            this.labelScale.Location = new System.Drawing.Point(8, 8);
            this.labelScale.Name = "labelScale";
            this.labelScale.Size = new System.Drawing.Size(80, 16);
            this.labelScale.TabIndex = 0;
            this.labelScale.Text = "Rain Per Tip";
            // 
            // labelAverageInterval
            // 
            this.labelAverageInterval.Location = new System.Drawing.Point(8, 40);
            this.labelAverageInterval.Name = "labelAverageInterval";
            this.labelAverageInterval.Size = new System.Drawing.Size(120, 16);
            this.labelAverageInterval.TabIndex = 3;
            this.labelAverageInterval.Text = "Rain Intensity Interval";
            // 
            // unitsItemScale
            // 
            this.unitsItemScale.ConvertUnits = true;
            this.unitsItemScale.ConvertZero = true;
            this.unitsItemScale.DecimalDigits = 6;
            this.unitsItemScale.Location = new System.Drawing.Point(112, 0);
            this.unitsItemScale.LockDecimalDigits = false;
            this.unitsItemScale.Maximum = 10000F;
            this.unitsItemScale.Minimum = 0F;
            this.unitsItemScale.Name = "unitsItemScale";
            this.unitsItemScale.ReadOnly = false;
            this.unitsItemScale.Size = new System.Drawing.Size(120, 32);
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
            this.unitsItemScale.UnitsInformation = unitsInformation1;
            this.unitsItemScale.UnitsType = ((GARVOVAN.Profile.Utilities.Core.Units)(32));
            this.unitsItemScale.Value = 0.01F;
            // 
            // textBoxRainIntensityInterval
            // 
            this.textBoxRainIntensityInterval.Description = "";
            this.textBoxRainIntensityInterval.ErrorProvider = null;
            this.textBoxRainIntensityInterval.Location = new System.Drawing.Point(120, 40);
            this.textBoxRainIntensityInterval.Maximum = 1440;
            this.textBoxRainIntensityInterval.Minimum = 0;
            this.textBoxRainIntensityInterval.Name = "textBoxRainIntensityInterval";
            this.textBoxRainIntensityInterval.Size = new System.Drawing.Size(56, 20);
            this.textBoxRainIntensityInterval.TabIndex = 1;
            this.textBoxRainIntensityInterval.Text = "60";
            this.textBoxRainIntensityInterval.Value = 60;
            // 
            // labelInterval
            // 
            this.labelInterval.Location = new System.Drawing.Point(184, 40);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(32, 16);
            this.labelInterval.TabIndex = 7;
            this.labelInterval.Text = "min";
            // 
            // FlowSharkRainGaugeParameters
            // 
            this.Controls.Add(this.labelInterval);
            this.Controls.Add(this.textBoxRainIntensityInterval);
            this.Controls.Add(this.unitsItemScale);
            this.Controls.Add(this.labelAverageInterval);
            this.Controls.Add(this.labelScale);
            this.Name = "FlowSharkRainGaugeParameters";
            this.Size = new System.Drawing.Size(232, 72);
            this.Load += new System.EventHandler(this.RainGauge5kParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Class event handlers
		private void RainGauge5kParameters_Load(object sender, System.EventArgs e)
		{
			// The units table is attached at Load rather than in the constructor, so it happens
			// once the control is being shown.
			LoadUnitsInformation();
		}
		#endregion

		#region Class interface overrides

		protected override void LoadUnitsInformation()
		{
			// The base runs first so that mUnitsInformation is prepared before it is handed on.
			base.LoadUnitsInformation ();

			unitsItemScale.UnitsInformation = mUnitsInformation;
		}


		#endregion
	}
}
