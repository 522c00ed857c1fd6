/*
 * Hosts a parameter panel with two unit-aware UnitsItem boxes (manhole depth and physical offset),
 * a Store check box and nine advanced values kept in private fields. The constructor builds the
 * controls, loads resources, and then binds both unit boxes to the base control's
 * mUnitsInformation. No control on this panel shows the advanced fields. The user reaches them
 * only through buttonAdvanced_Click, which copies them into FormEchoLRDAdvanced and copies them
 * back when the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// EchoLongRangeDepth
    /// </summary>
    public class EchoLongRangeDepth : BaseControl
    {
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public EchoLongRangeDepth()
        {
            // Initialize the control
            InitializeComponent();

            // Load the language
            LoadResourceManager();

            // Load units
            LoadUnitsInformation();
        }

        #endregion

        #region Functions

        /// <summary>
        /// ManholeDepth
        /// </summary>
        public float ManholeDepth
        {
            // Reads and writes the UnitsItem box directly, so the value is whatever that control
            // holds. Its designer limits are 0 to 100000, and it starts at 36.
            get { return unitsItemManholeDepth.Value; }
            set { unitsItemManholeDepth.Value = value; }
        }
        /// <summary>
        /// PhysicalOffset
        /// </summary>
        public float PhysicalOffset
        {
            // Backed by the second UnitsItem, whose designer Minimum is 8 rather than 0, and which
            // starts at 14.
            get { return unitsItemPhysicalOffset.Value; }
            set { unitsItemPhysicalOffset.Value = value; }
        }

        /// <summary>
        /// TemperatureSensor
        /// </summary>
        public int TemperatureSensor
        {
            // This property and the other field-backed properties below only store a value.
            // Nothing on the panel displays them, so a change made here is visible only when the
            // Advanced dialog opens.
            get { return temperatureSensor; }
            set { temperatureSensor = value; }
        }

        /// <summary>
        /// Blanking
        /// </summary>
        public float Blanking
        {
            get { return blanking; }
            set { blanking = value; }
        }
        /// <summary>
        /// PressureStore
        /// </summary>
        public bool PressureStore
        {
            get { return pressureStore; }
            set { pressureStore = value; }
        }

        /// <summary>
        /// Power
        /// </summary>
        public int Power
        {
            get { return power; }
            set { power = value; }
        }

        /// <summary>
        /// CompensatedMarch
        /// </summary>
        public float CompensatedMarch
        {
            get { return compensatedMarch; }
            set { compensatedMarch = value; }
        }
        /// <summary>
        /// CompensatedSeptember
        /// </summary>
        public float CompensatedSeptember
        {
            get { return compensatedSeptember; }
            set { compensatedSeptember = value; }
        }

        /// <summary>
        /// StoreData
        /// </summary>
        public bool StoreData
        {
            // The only value bound to a plain CheckBox on this panel. It is separate from
            // PressureStore, which is an advanced field.
            get { return checkBoxStore.Checked; }
            set { checkBoxStore.Checked = value; }
        }

        /// <summary>
        /// GainControl
        /// </summary>
        public int GainControl
        {
            get { return gain; }
            set { gain = value; }
        }
        /// <summary>
        /// UnidepthHoldLastValue
        /// </summary>
        public bool UnidepthHoldLastValue
        {
            get { return unidepthHoldLastValue; }
            set { unidepthHoldLastValue = value; }
        }
        /// <summary>
        /// Electronic offset
        /// </summary>
        public float ElectronicOffset
        {
            get { return electronicOffset; }
            set { electronicOffset = value; }
        }

        #endregion

        #region Overriden

        /// <summary>
        /// Load Units information
        /// </summary>
        protected override void LoadUnitsInformation()
        {
            // Parent call
            base.LoadUnitsInformation();

            // Assign
            unitsItemManholeDepth.UnitsInformation = mUnitsInformation;
            // Both boxes get the same units object. This must run after InitializeComponent,
            // because the unitsItem fields are null until that method creates them. It also
            // replaces the separate UnitsInformation each box received in the designer code.
            unitsItemPhysicalOffset.UnitsInformation = mUnitsInformation;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Opens a modal dialog built with the current units and seeded with all nine advanced
        /// fields. The fields are written back only when ShowDialog returns OK, so Cancel or
        /// closing the window leaves them unchanged.
        /// </summary>
        private void buttonAdvanced_Click(object sender, EventArgs e)
        {
            // Convert Parameters
            FormEchoLRDAdvanced form = new FormEchoLRDAdvanced(mUnitsInformation);
            form.Power = power;
            form.GainControl = gain;
            form.TemperatureSensor = temperatureSensor;
            form.Blanking = blanking;
            form.PressureStore = pressureStore;
            form.CompensatedMarch = compensatedMarch;
            form.CompensatedSeptember = compensatedSeptember;
            form.UnidepthHoldLastValue = unidepthHoldLastValue;
            form.ElectronicOffset = electronicOffset;

            // Show
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Convert Result
                power = form.Power;
                gain = form.GainControl;
                temperatureSensor = form.TemperatureSensor;
                blanking = form.Blanking;
                pressureStore = form.PressureStore;
                compensatedMarch = form.CompensatedMarch;
                compensatedSeptember = form.CompensatedSeptember;
                unidepthHoldLastValue = form.UnidepthHoldLastValue;
                electronicOffset = form.ElectronicOffset;
            }
        }

        #endregion

        #region Overriden

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, while base.Dispose runs in both
            // cases.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer-generated code

        /// <summary>
        /// Designer code that places the labels, the two UnitsItem boxes, the Store check box and
        /// the Advanced button in one group box and wires the button's Click handler. The units
        /// tables set here are overwritten once LoadUnitsInformation runs.
        /// </summary>
        private void InitializeComponent()
        {
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.checkBoxStore = new System.Windows.Forms.CheckBox();
            this.unitsItemPhysicalOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.unitsItemManholeDepth = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelPhysicalOffset = new System.Windows.Forms.Label();
            this.labelManholeDepth = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.buttonAdvanced);
            this.groupBoxParameters.Controls.Add(this.checkBoxStore);
            this.groupBoxParameters.Controls.Add(this.unitsItemPhysicalOffset);
            this.groupBoxParameters.Controls.Add(this.unitsItemManholeDepth);
            this.groupBoxParameters.Controls.Add(this.labelPhysicalOffset);
            this.groupBoxParameters.Controls.Add(this.labelManholeDepth);
            this.groupBoxParameters.Location = new System.Drawing.Point(3, 3);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(395, 78);
            this.groupBoxParameters.TabIndex = 1;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.Location = new System.Drawing.Point(289, 46);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size = new System.Drawing.Size(75, 23);
            this.buttonAdvanced.TabIndex = 11;
            this.buttonAdvanced.Text = "Advanced";
            this.buttonAdvanced.UseVisualStyleBackColor = true;
            this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // checkBoxStore
            // 
            this.checkBoxStore.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxStore.Location = new System.Drawing.Point(6, 50);
            this.checkBoxStore.Name = "checkBoxStore";
            this.checkBoxStore.Size = new System.Drawing.Size(108, 17);
            this.checkBoxStore.TabIndex = 10;
            this.checkBoxStore.Text = "Store";
            this.checkBoxStore.UseVisualStyleBackColor = true;
            // 
            // unitsItemPhysicalOffset
            // 
            this.unitsItemPhysicalOffset.ConvertUnits = true;
            this.unitsItemPhysicalOffset.ConvertZero = true;
            this.unitsItemPhysicalOffset.DecimalDigits = 2;
            this.unitsItemPhysicalOffset.Location = new System.Drawing.Point(281, 12);
            this.unitsItemPhysicalOffset.LockDecimalDigits = false;
            this.unitsItemPhysicalOffset.Maximum = 100000F;
            this.unitsItemPhysicalOffset.Minimum = 8F;
            this.unitsItemPhysicalOffset.Name = "unitsItemPhysicalOffset";
            this.unitsItemPhysicalOffset.ReadOnly = false;
            this.unitsItemPhysicalOffset.Size = new System.Drawing.Size(100, 32);
            this.unitsItemPhysicalOffset.TabIndex = 6;
            unitsInformation1.Factors = new float[] {
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
        1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
        1F, 1F, 1F};
            unitsInformation1.Titles = new string[] {
        "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
        "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
        "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
        "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
        "µV", "#", ""};
            this.unitsItemPhysicalOffset.UnitsInformation = unitsInformation1;
            this.unitsItemPhysicalOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
            this.unitsItemPhysicalOffset.Value = 14F;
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
            unitsInformation2.Factors = new float[] {
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1000000F, 1F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 9800F, 1F,
        1F, 0F, 0F, 0F, 1F, 1F, 1000000F, 1F, 1F, 1F,
        1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F, 1F,
        1F, 1F, 1F};
            unitsInformation2.Titles = new string[] {
        "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
        "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
        "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
        "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
        "µV", "#", ""};
            this.unitsItemManholeDepth.UnitsInformation = unitsInformation2;
            this.unitsItemManholeDepth.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Depth;
            this.unitsItemManholeDepth.Value = 36F;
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
            // EchoLongRangeDepth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxParameters);
            this.Name = "EchoLongRangeDepth";
            this.Size = new System.Drawing.Size(408, 93);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        #region Variables

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBoxParameters;
        private UnitsItem unitsItemPhysicalOffset;
        private UnitsItem unitsItemManholeDepth;
        private Label labelPhysicalOffset;
        private Label labelManholeDepth;
        private CheckBox checkBoxStore;
        private Button buttonAdvanced;

        // Advanced Parameters
        private int temperatureSensor;
        private float blanking;
        private int power;

        /// <summary>
        /// Starting advanced values until a caller or the dialog changes them: pressure store on
        /// and gain 840. The temperature sensor, blanking and power fields default to zero.
        /// </summary>
        private bool pressureStore = true;
        private int gain = 840;

        /// <summary>
        /// Compensation values start at 55 and 73. The hold flag starts true, and the electronic
        /// offset starts at zero.
        /// </summary>
        private float compensatedMarch = 55.0f;
        private float compensatedSeptember = 73.0f;
        private bool unidepthHoldLastValue = true;
        private float electronicOffset;

        #endregion Class Variables
    }
}
