/*
 * A user control that shows two float settings panels side by side and keeps their alarm choices
 * in step. When the control loads, both panels get the units information and share one change
 * handler. When either panel reports a change, the handler reads that panel's Alarm value and
 * reloads the other panel's alarms with matching flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public class GatewayFloatParameters : BaseControl
    {
        public GatewayFloatParameters()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public FloatSettings Float1
        {
            get { return floatSettings1; }
        }
        public FloatSettings Float2
        {
            get { return floatSettings2; }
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
            this.floatSettings1 = new GARVOVAN.Profile.Utilities.Controls.FloatSettings();
            this.floatSettings2 = new GARVOVAN.Profile.Utilities.Controls.FloatSettings();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // floatSettings1
            // 
            this.floatSettings1.Alarm = 0;
            this.floatSettings1.Debounce = 1;
            this.floatSettings1.Elevation = 0F;
            this.floatSettings1.FloatEnabled = false;
            this.floatSettings1.Location = new System.Drawing.Point(0, 0);
            this.floatSettings1.Name = "floatSettings1";
            this.floatSettings1.Number = 1;
            this.floatSettings1.Size = new System.Drawing.Size(232, 160);
            this.floatSettings1.TabIndex = 0;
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
        "\u00B5V",
        "#"};
            this.floatSettings1.UnitsInformation = unitsInformation1;
            // 
            // floatSettings2
            // 
            this.floatSettings2.Alarm = 0;
            this.floatSettings2.Debounce = 1;
            this.floatSettings2.Elevation = 0F;
            this.floatSettings2.FloatEnabled = false;
            this.floatSettings2.Location = new System.Drawing.Point(224, 0);
            this.floatSettings2.Name = "floatSettings2";
            this.floatSettings2.Number = 2;
            this.floatSettings2.Size = new System.Drawing.Size(232, 160);
            this.floatSettings2.TabIndex = 1;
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
        "\u00B5V",
        "#"};
            this.floatSettings2.UnitsInformation = unitsInformation2;
            // 
            // GatewayFloatParameters
            // 
            this.Controls.Add(this.floatSettings2);
            this.Controls.Add(this.floatSettings1);
            this.Name = "GatewayFloatParameters";
            this.Size = new System.Drawing.Size(448, 168);
            this.Load += new System.EventHandler(this.Float6kParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region Variables
        private FloatSettings floatSettings1;
        private FloatSettings floatSettings2;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Event handlers
        /// <summary>
        /// Units and change handlers are applied only when the Load event fires, not in the
        /// constructor.
        /// </summary>
        private void Float6kParameters_Load(object sender, EventArgs e)
        {
            LoadUnitsInformation();
        }


        #endregion
        #region Protected methods
        protected override void LoadUnitsInformation()
        {
            base.LoadUnitsInformation();
            // Both panels get the same mUnitsInformation instance, replacing the ones built at
            // design time.
            floatSettings1.UnitsInformation = mUnitsInformation;
            floatSettings2.UnitsInformation = mUnitsInformation;
            // Each call to this method adds one more subscription per panel.
            floatSettings1.parameterChanged += new ParameterChanged(FloatSettingsChanged);
            floatSettings2.parameterChanged += new ParameterChanged(FloatSettingsChanged);
        }

        #endregion
        #region Private methods
        /// <summary>
        /// Only number 2 selects the second panel as the changed one; any other number selects the
        /// first.
        /// </summary>
        private void FloatSettingsChanged(int number)
        {
            FloatSettings changed, other;
            if (number == 2)
            {
                changed = floatSettings2;
                other = floatSettings1;
            }
            else
            {
                changed = floatSettings1;
                other = floatSettings2;
            }
            // An Alarm outside 0 to 2 leaves the other panel alone. For example, panel 1 set to 1
            // reloads panel 2 with (false, true).
            switch(changed.Alarm)
            {
                case 0:
                    other.LoadAlarms(true, true);
                    break;
                case 1:
                    other.LoadAlarms(false, true);
                    break;
                case 2:
                    other.LoadAlarms(true, false);
                    break;
            }
        }
        #endregion
    }
}
