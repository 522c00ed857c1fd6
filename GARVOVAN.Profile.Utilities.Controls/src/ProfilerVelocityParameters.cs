/*
 * Provides a user control for editing velocity measurement settings: enable, store data,
 * scrubbing, flow type, direction, minimum and maximum velocity and data acquisition, plus DAC
 * gain and ping amplitude edited through an advanced dialog. The constructor builds the controls
 * and loads resources and units. It then fills the combo boxes from resource pair strings and from
 * velocity steps scaled by the current units factor. Properties read and write the selected combo
 * values and return zero when nothing is selected. The Enable check box decides which inputs are
 * usable, and a change of flow type is passed on through the flowTypeChanged event.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// Summary description for ProfilerVelocityParameters.
    /// </summary>
    public class ProfilerVelocityParameters : BaseControl
    {
        /// <summary>
        /// Ping amplitude and DAC gain live only in these fields; they change through their
        /// properties or are copied back from the advanced dialog when it closes with OK.
        /// </summary>
        private int pingAmplitude;
        private int dacGain;
        private ComboSensor sensor = ComboSensor.Combo;
        private System.Windows.Forms.Label labelFlowType;
        private System.Windows.Forms.ComboBox comboBoxDirection;
        private System.Windows.Forms.Label labelDirection;
        private System.Windows.Forms.CheckBox checkBoxStoreData;
        private System.Windows.Forms.GroupBox groupBoxParameters;
        private System.Windows.Forms.ComboBox comboBoxFlowType;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        /// <summary>
        /// Created here instead of in InitializeComponent, so the constructor must size it, place
        /// it and add it to the group box after the designer controls exist.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxScrubbing = new System.Windows.Forms.CheckBox();

        private System.Windows.Forms.Label labelMaximum;
        private System.Windows.Forms.ComboBox comboBoxMaximum;
        private UnitsLabel unitsLabelMaximum;
        private System.Windows.Forms.Button buttonAdvanced;
        private System.Windows.Forms.Label labelMinimum;
        private UnitsLabel unitsLabelMinimum;
        private System.Windows.Forms.ComboBox comboBoxMinimum;
        private PipeControl pipeControl;
        private System.Windows.Forms.ComboBox comboBoxAcquisition;
        private System.Windows.Forms.Label labelAcquisition;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Event generated when the flow type changes
        /// </summary>
        public event ParameterChanged flowTypeChanged;

        /// <summary>
        /// Constructor
        /// </summary>
        public ProfilerVelocityParameters()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Resources must be loaded before LoadComboBoxes, which reads its pair strings from
            // mResourceManager.
            LoadResourceManager();
            // Runs before LoadComboBoxes and, through LoadMinMax, fills the minimum and maximum
            // lists using the units factor.
            LoadUnitsInformation();
            LoadComboBoxes();

            this.checkBoxScrubbing.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            // Placed just right of the acquisition combo and one pixel higher, so it depends on
            // that combo's layout set in InitializeComponent.
            this.checkBoxScrubbing.Location = new System.Drawing.Point(this.comboBoxAcquisition.Right + 2, this.comboBoxAcquisition.Top - 1);
            this.checkBoxScrubbing.Size = new System.Drawing.Size(106, 24);
            this.checkBoxScrubbing.Text = "Enable Scrubbing";
            this.groupBoxParameters.Controls.Add(this.checkBoxScrubbing);
        }

        /// <summary>
        /// Enable or disable scrubbing of the velocity readings
        /// </summary>
        public bool EnableScrubbing
        {
            get { return checkBoxScrubbing.Checked; }
            set { checkBoxScrubbing.Checked = value; }
        }

        /// <summary>
        /// Enable or disable data storage
        /// </summary>
        public bool StoreData
        {
            set
            {
                checkBoxStoreData.Checked = value;
            }
            get
            {
                return checkBoxStoreData.Checked;
            }
        }

        /// <summary>
        /// Enable or disable velocity measuremnts
        /// </summary>
        public bool Enable
        {
            set
            {
                // Assigning Checked raises CheckedChanged only when the value actually changes;
                // the explicit EnableParameters call keeps the inputs in step even when it does
                // not.
                checkBoxEnable.Checked = value;
                EnableParameters();
            }
            get
            {
                return checkBoxEnable.Checked;
            }
        }

        /// <summary>
        /// Velocity minimum
        /// </summary>
        public float MinimumVelocity
        {
            set
            {
                comboBoxMinimum.SelectedValue = value;
            }
            get
            {
                // Returns zero when nothing is selected; the cast to float matches the float
                // values that LoadMinMax puts in the list.
                float minimumVelocity = 0.0f;
                if (comboBoxMinimum.SelectedValue != null)
                    minimumVelocity = (float)comboBoxMinimum.SelectedValue;

                return minimumVelocity;
            }
        }

        /// <summary>
        /// Velocity direction
        /// </summary>
        public int Direction
        {
            set
            {
                comboBoxDirection.SelectedValue = value;
            }
            get
            {
                // Falls back to zero when no entry is selected; the values themselves come from
                // the resource pairs loaded in LoadComboBoxes.
                int direction = 0;
                if (comboBoxDirection.SelectedValue != null)
                    direction = (int)comboBoxDirection.SelectedValue;

                return direction;
            }
        }

        /// <summary>
        /// Velocity data acquisition
        /// </summary>
        public int DataAcquisition
        {
            set
            {
                comboBoxAcquisition.SelectedValue = value;
            }
            get
            {
                // Returns zero when no entry is selected, so zero may mean either an empty
                // selection or an entry whose value is zero.
                int acquisiton = 0;
                if (comboBoxAcquisition.SelectedValue != null)
                {
                    acquisiton = (int)comboBoxAcquisition.SelectedValue;
                }

                return acquisiton;
            }
        }

        /// <summary>
        /// Velocity flow type
        /// </summary>
        public int FlowType
        {
            set
            {
                comboBoxFlowType.SelectedValue = value;
            }
            get
            {
                int acquisiton = 0;
                if (comboBoxFlowType.SelectedValue != null)
                {
                    acquisiton = (int)comboBoxFlowType.SelectedValue;
                }

                return acquisiton;
            }
        }
        /// <summary>
        /// Velocity maximum value
        /// </summary>
        public float MaximumVelocity
        {
            set
            {
                comboBoxMaximum.SelectedValue = value;
                // The selection handler is only attached in the Load handler, so it is called
                // directly here to show or hide the units label for the new value; it ignores its
                // arguments, so nulls are passed.
                comboBoxMaximum_SelectedValueChanged(null, null);
            }
            get
            {
                // Zero comes back both with no selection and for the Auto entry, whose value is 0,
                // so callers cannot tell the two apart.
                float max = 0.0f;
                if (comboBoxMaximum.SelectedValue != null)
                    max = (float)comboBoxMaximum.SelectedValue;

                return max;
            }
        }

        /// <summary>
        /// Dac gain
        /// </summary>
        public int DacGain
        {
            get
            {
                return this.dacGain;
            }
            set
            {
                this.dacGain = value;
            }
        }

        /// <summary>
        /// Ping Amplitude
        /// </summary>
        public int PingAmplitude
        {
            set
            {
                this.pingAmplitude = value;
            }
            get
            {
                return this.pingAmplitude;
            }
        }

        /// <summary>
        /// Sensor
        /// </summary>
        public ComboSensor Sensor
        {
            set
            {
                this.sensor = value;
            }
        }

        /// <summary>
        /// Gives callers the pipe control, which InitializeComponent creates hidden inside the
        /// group box.
        /// </summary>
        public PipeControl PipeControl
        {
            get
            {
                return this.pipeControl;
            }
        }
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed disposal releases the designer container; the base class then finishes
            // its own cleanup.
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
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformationMinimum = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformationMaximum = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.comboBoxFlowType = new System.Windows.Forms.ComboBox();
            this.labelFlowType = new System.Windows.Forms.Label();
            this.comboBoxDirection = new System.Windows.Forms.ComboBox();
            this.labelDirection = new System.Windows.Forms.Label();
            this.checkBoxStoreData = new System.Windows.Forms.CheckBox();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.comboBoxAcquisition = new System.Windows.Forms.ComboBox();
            this.labelAcquisition = new System.Windows.Forms.Label();
            this.pipeControl = new GARVOVAN.Profile.Utilities.Controls.PipeControl();
            this.comboBoxMinimum = new System.Windows.Forms.ComboBox();
            this.unitsLabelMinimum = new GARVOVAN.Profile.Utilities.Controls.UnitsLabel();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.unitsLabelMaximum = new GARVOVAN.Profile.Utilities.Controls.UnitsLabel();
            this.comboBoxMaximum = new System.Windows.Forms.ComboBox();
            this.labelMaximum = new System.Windows.Forms.Label();
            this.labelMinimum = new System.Windows.Forms.Label();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxFlowType
            // 
            this.comboBoxFlowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFlowType.ItemHeight = 13;
            this.comboBoxFlowType.Location = new System.Drawing.Point(128, 43);
            this.comboBoxFlowType.Name = "comboBoxFlowType";
            this.comboBoxFlowType.Size = new System.Drawing.Size(144, 21);
            this.comboBoxFlowType.TabIndex = 1;
            // 
            // labelFlowType
            // 
            this.labelFlowType.Location = new System.Drawing.Point(8, 46);
            this.labelFlowType.Name = "labelFlowType";
            this.labelFlowType.Size = new System.Drawing.Size(88, 16);
            this.labelFlowType.TabIndex = 40;
            this.labelFlowType.Text = "Flow Type";
            // 
            // comboBoxDirection
            // 
            this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDirection.ItemHeight = 13;
            this.comboBoxDirection.Location = new System.Drawing.Point(128, 70);
            this.comboBoxDirection.Name = "comboBoxDirection";
            this.comboBoxDirection.Size = new System.Drawing.Size(144, 21);
            this.comboBoxDirection.TabIndex = 3;
            // 
            // labelDirection
            // 
            this.labelDirection.Location = new System.Drawing.Point(8, 73);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(96, 16);
            this.labelDirection.TabIndex = 32;
            this.labelDirection.Text = "Velocity Direction";
            // 
            // checkBoxStoreData
            // 
            this.checkBoxStoreData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxStoreData.Location = new System.Drawing.Point(107, 16);
            this.checkBoxStoreData.Name = "checkBoxStoreData";
            this.checkBoxStoreData.Size = new System.Drawing.Size(83, 24);
            this.checkBoxStoreData.TabIndex = 6;
            this.checkBoxStoreData.Text = "Store Data";
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.comboBoxAcquisition);
            this.groupBoxParameters.Controls.Add(this.labelAcquisition);
            this.groupBoxParameters.Controls.Add(this.pipeControl);
            this.groupBoxParameters.Controls.Add(this.comboBoxMinimum);
            this.groupBoxParameters.Controls.Add(this.unitsLabelMinimum);
            this.groupBoxParameters.Controls.Add(this.buttonAdvanced);
            this.groupBoxParameters.Controls.Add(this.unitsLabelMaximum);
            this.groupBoxParameters.Controls.Add(this.comboBoxMaximum);
            this.groupBoxParameters.Controls.Add(this.labelMaximum);
            this.groupBoxParameters.Controls.Add(this.labelMinimum);
            this.groupBoxParameters.Controls.Add(this.checkBoxEnable);
            this.groupBoxParameters.Controls.Add(this.comboBoxFlowType);
            this.groupBoxParameters.Controls.Add(this.labelFlowType);
            this.groupBoxParameters.Controls.Add(this.comboBoxDirection);
            this.groupBoxParameters.Controls.Add(this.labelDirection);
            this.groupBoxParameters.Controls.Add(this.checkBoxStoreData);
            this.groupBoxParameters.Location = new System.Drawing.Point(8, 0);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(336, 501);
            this.groupBoxParameters.TabIndex = 0;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // comboBoxAcquisition
            // 
            this.comboBoxAcquisition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAcquisition.ItemHeight = 13;
            this.comboBoxAcquisition.Location = new System.Drawing.Point(128, 151);
            this.comboBoxAcquisition.Name = "comboBoxAcquisition";
            this.comboBoxAcquisition.Size = new System.Drawing.Size(96, 21);
            this.comboBoxAcquisition.TabIndex = 60;
            // 
            // labelAcquisition
            // 
            this.labelAcquisition.Location = new System.Drawing.Point(5, 154);
            this.labelAcquisition.Name = "labelAcquisition";
            this.labelAcquisition.Size = new System.Drawing.Size(96, 16);
            this.labelAcquisition.TabIndex = 61;
            this.labelAcquisition.Text = "Data Acquisition";
            // 
            // pipeControl
            // 
            this.pipeControl.Location = new System.Drawing.Point(8, 184);
            this.pipeControl.Name = "pipeControl";
            this.pipeControl.Size = new System.Drawing.Size(310, 305);
            this.pipeControl.TabIndex = 59;
            this.pipeControl.Visible = false;
            // 
            // comboBoxMinimum
            // 
            this.comboBoxMinimum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinimum.Location = new System.Drawing.Point(128, 97);
            this.comboBoxMinimum.Name = "comboBoxMinimum";
            this.comboBoxMinimum.Size = new System.Drawing.Size(96, 21);
            this.comboBoxMinimum.TabIndex = 58;
            // 
            // unitsLabelMinimum
            // 
            this.unitsLabelMinimum.Location = new System.Drawing.Point(232, 93);
            this.unitsLabelMinimum.Name = "unitsLabelMinimum";
            this.unitsLabelMinimum.Size = new System.Drawing.Size(48, 32);
            this.unitsLabelMinimum.TabIndex = 57;
            unitsInformationMinimum.Factors = new float[] {
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1e+06f, 1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 9800f, 1f,
                1f, 0f, 0f, 0f, 1f, 1f, 1e+06f, 1f, 1f, 1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f,
                1f, 1f, 1f};
            unitsInformationMinimum.Titles = new string[] {
                "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
                "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
                "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
                "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
                "µV", "#", ""};
            this.unitsLabelMinimum.UnitsInformation = unitsInformationMinimum;
            this.unitsLabelMinimum.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.TinyVelocity;
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.Location = new System.Drawing.Point(208, 15);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size = new System.Drawing.Size(72, 24);
            this.buttonAdvanced.TabIndex = 7;
            this.buttonAdvanced.Text = "Advanced";
            this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // unitsLabelMaximum
            // 
            this.unitsLabelMaximum.Location = new System.Drawing.Point(232, 120);
            this.unitsLabelMaximum.Name = "unitsLabelMaximum";
            this.unitsLabelMaximum.Size = new System.Drawing.Size(48, 32);
            this.unitsLabelMaximum.TabIndex = 52;
            unitsInformationMaximum.Factors = new float[] {
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1e+06f, 1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 9800f, 1f,
                1f, 0f, 0f, 0f, 1f, 1f, 1e+06f, 1f, 1f, 1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f,
                1f, 1f, 1f};
            unitsInformationMaximum.Titles = new string[] {
                "in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps",
                "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt",
                "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd",
                "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB",
                "µV", "#", ""};
            this.unitsLabelMaximum.UnitsInformation = unitsInformationMaximum;
            this.unitsLabelMaximum.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.TinyVelocity;
            // 
            // comboBoxMaximum
            // 
            this.comboBoxMaximum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaximum.Location = new System.Drawing.Point(128, 124);
            this.comboBoxMaximum.Name = "comboBoxMaximum";
            this.comboBoxMaximum.Size = new System.Drawing.Size(96, 21);
            this.comboBoxMaximum.TabIndex = 51;
            // 
            // labelMaximum
            // 
            this.labelMaximum.Location = new System.Drawing.Point(5, 127);
            this.labelMaximum.Name = "labelMaximum";
            this.labelMaximum.Size = new System.Drawing.Size(96, 16);
            this.labelMaximum.TabIndex = 50;
            this.labelMaximum.Text = "Maximum Velocity";
            // 
            // labelMinimum
            // 
            this.labelMinimum.Location = new System.Drawing.Point(6, 100);
            this.labelMinimum.Name = "labelMinimum";
            this.labelMinimum.Size = new System.Drawing.Size(112, 16);
            this.labelMinimum.TabIndex = 46;
            this.labelMinimum.Text = "Minimum Velocity";
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxEnable.Location = new System.Drawing.Point(8, 16);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(70, 24);
            this.checkBoxEnable.TabIndex = 0;
            this.checkBoxEnable.Text = "Enable";
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // ProfilerVelocityParameters
            // 
            this.Controls.Add(this.groupBoxParameters);
            this.Name = "ProfilerVelocityParameters";
            this.Size = new System.Drawing.Size(352, 505);
            this.Load += new System.EventHandler(this.ProfilerVelocityParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        /// <summary>
        /// Load form
        /// </summary>
        private void ProfilerVelocityParameters_Load(object sender, System.EventArgs e)
        {
            //Only add event handler for min and max after loading min/max 
            //or units label will not be visible properly
            comboBoxMaximum.SelectedValueChanged += new System.EventHandler(this.comboBoxMaximum_SelectedValueChanged);
            comboBoxMinimum.SelectedValueChanged += new System.EventHandler(this.comboBoxMinimum_SelectedValueChanged);
        }

        /// <summary>
        /// Load combo boxes
        /// </summary>
        private void LoadComboBoxes()
        {
            // Each combo is filled from a resource string of pairs handed to ComboBoxHelper.
            ComboBoxHelper.LoadComboBoxPairs(comboBoxDirection, mResourceManager.GetString("strVelocityDirection"));
            ComboBoxHelper.LoadComboBoxPairs(comboBoxAcquisition, mResourceManager.GetString("strVelocityDataAcquisition"));
            ComboBoxHelper.LoadComboBoxPairs(comboBoxFlowType, mResourceManager.GetString("strVelocityFlowType"));
            // Attached only after the flow type list is filled, so filling it does not run the
            // handler.
            comboBoxFlowType.SelectedValueChanged += new System.EventHandler(this.comboBoxFlowType_SelectedValueChanged);
        }

        /// <summary>
        /// Load units information
        /// </summary>
        protected override void LoadUnitsInformation()
        {
            base.LoadUnitsInformation();

            // Only direct children of the group box are visited, and controls nested deeper are
            // not reached. This replaces the units information the designer gave the two units
            // labels.
            foreach (Control control in groupBoxParameters.Controls)
            {
                if (control is UnitsItem)
                {
                    (control as UnitsItem).UnitsInformation = mUnitsInformation;
                }
                else if (control is UnitsLabel)
                {
                    (control as UnitsLabel).UnitsInformation = mUnitsInformation;
                }
            }
            // Must follow the loop: the min/max steps are scaled with the same mUnitsInformation
            // the labels now use.
            LoadMinMax();
        }

        /// <summary>
        /// Max changed
        /// </summary>
        private void comboBoxMaximum_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // The label is hidden for the Auto entry (value 0) and shown for any other maximum; a
            // null selection leaves it as it is.
            if (comboBoxMaximum.SelectedValue != null)
            {
                float sel = (float)comboBoxMaximum.SelectedValue;
                unitsLabelMaximum.Visible = (sel != 0.0f);
            }
        }

        /// <summary>
        /// Load Min/Max combo boxes
        /// </summary>
        private void LoadMinMax()
        {
            // Clearing the data source and items first lets a repeated units load rebuild the list
            // instead of adding to it.
            comboBoxMaximum.DataSource = null;
            comboBoxMaximum.Items.Clear();
            // Auto maps to 0 and comes first. Each step below is appended as ';scaled|value',
            // where the scaled part is the value times the units factor. With a factor of 1, the
            // first two steps give 'Auto|0;2|2;3|3'.
            string pairs = "Auto|0";
            float factor = mUnitsInformation.GetFactor(Units.TinyVelocity);   // fps

            // Set default values (ft/sec)
            float value = 2.0f;
            pairs = string.Format("{0};{1}|{2}", pairs, value * factor, value);
            value = 3.0f;
            pairs = string.Format("{0};{1}|{2}", pairs, value * factor, value);
            value = 4.0f;
            pairs = string.Format("{0};{1}|{2}", pairs, value * factor, value);
            value = 5.0f;
            pairs = string.Format("{0};{1}|{2}", pairs, value * factor, value);
            value = 6.0f;
            pairs = string.Format("{0};{1}|{2}", pairs, value * factor, value);
            value = 7.5f;
            pairs = string.Format("{0};{1}|{2}", pairs, value * factor, value);
            value = 10.0f;
            pairs = string.Format("{0};{1}|{2}", pairs, value * factor, value);
            value = 12.5f;
            pairs = string.Format("{0};{1}|{2}", pairs, value * factor, value);
            value = 15.0f;
            pairs = string.Format("{0};{1}|{2}", pairs, value * factor, value);
            value = 20.0f;
            pairs = string.Format("{0};{1}|{2}", pairs, value * factor, value);

            ComboBoxHelper.LoadComboBoxPairsFloatNew(comboBoxMaximum, pairs);
            // Hidden until a nonzero value is chosen, since the handlers that show it are attached
            // later in Load.
            unitsLabelMaximum.Visible = false;

            comboBoxMinimum.DataSource = null;
            comboBoxMinimum.Items.Clear();

            // The minimum list has no Auto entry. It holds four steps built as 'scaled|value' and
            // joined with ';', the first without a leading separator. With factor 1, and '.' as
            // the decimal point, the text is '0.02|0.02;0.05|0.05;0.1|0.1;0.2|0.2'.
            value = 0.02f;
            StringBuilder minimumValues = new StringBuilder();
            minimumValues.Append(string.Format("{0}|{1}", value * factor, value));
            value = 0.05f;
            minimumValues.Append(string.Format(";{0}|{1}", value * factor, value));
            value = 0.1f;
            minimumValues.Append(string.Format(";{0}|{1}", value * factor, value));
            value = 0.2f;
            minimumValues.Append(string.Format(";{0}|{1}", value * factor, value));
            ComboBoxHelper.LoadComboBoxPairsFloatNew(comboBoxMinimum, minimumValues.ToString());
            unitsLabelMinimum.Visible = false;
        }

        /// <summary>
        /// Advanced
        /// </summary>
        private void buttonAdvanced_Click(object sender, System.EventArgs e)
        {
            // The dialog gets copies of the current gain and amplitude and is always given the
            // Combo sensor. The fields change only if it closes with OK, so Cancel keeps the old
            // values.
            FormComboAdvancedParameters form = new FormComboAdvancedParameters();
            form.Sensor = ComboSensor.Combo;
            form.PingAmplitude = this.pingAmplitude;
            form.DacGain = this.dacGain;
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.dacGain = form.DacGain;
                this.pingAmplitude = form.PingAmplitude;
            }
        }

        /// <summary>
        /// Enable changed
        /// </summary>
        private void checkBoxEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableParameters();
        }

        /// <summary>
        /// Enable/disable parameters
        /// </summary>
        private void EnableParameters()
        {
            // The data acquisition combo and the pipe control are not touched here, so their
            // enabled state does not follow the Enable check box.
            bool enable = checkBoxEnable.Checked;

            comboBoxDirection.Enabled = enable;
            comboBoxMinimum.Enabled = enable;
            unitsLabelMinimum.Enabled = enable;
            comboBoxFlowType.Enabled = enable;
            comboBoxMaximum.Enabled = enable;
            unitsLabelMaximum.Enabled = enable;
            checkBoxStoreData.Enabled = enable;
            buttonAdvanced.Enabled = enable;
            checkBoxScrubbing.Enabled = enable;
        }

        /// <summary>
        /// Set Flow Type value based on external changes (core page, ...)
        /// </summary>
        public void FlowTypeChanged(int value)
        {
            // Setting this property triggers a FlowTypeChanged event
            FlowType = value;
        }
        /// <summary>
        /// FlowType changed
        /// </summary>
        private void comboBoxFlowType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // With no subscribers nothing is raised; otherwise the current FlowType, which is zero
            // with no selection, is passed along. This runs when the user picks an entry and when
            // FlowType or FlowTypeChanged changes the selection.
            if (this.flowTypeChanged != null)
            {
                flowTypeChanged(FlowType);
            }

        }
        /// <summary>
        /// Minimum Value changed
        /// </summary>
        private void comboBoxMinimum_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same rule as the maximum: a zero value hides the units label, any other value shows
            // it, and a null selection leaves it unchanged.
            if (comboBoxMinimum.SelectedValue != null)
            {
                float sel = (float)comboBoxMinimum.SelectedValue;
                unitsLabelMinimum.Visible = (sel != 0.0f);
            }
        }

    }
}
