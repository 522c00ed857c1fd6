/*
 * Builds a composite settings panel from three parts: an ultrasonic parameters panel, a
 * temperature parameters panel, and a sensor group holding physical offset, a read-only pipe
 * height and a channel selector. The constructor first creates the children, then gives one shared
 * units table to every units-aware child, then fills the channel list with values 1 and 2.
 * Ultrasonic and Temperature hand out the child panels themselves. The remaining properties read
 * and write the sensor group's controls. After the control loads, choosing a channel copies that
 * number into the temperature panel's Sensor.
 */
using System;
using System.Windows.Forms;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public class ComboUltrasonicBatParameters : BaseControl
    {
        private System.Windows.Forms.GroupBox groupBoxSensor;
        private System.Windows.Forms.Label labelPhysicalOffset;
        private UnitsItem unitsItemPhysicalOffset;
        private UnitsItem unitsItemPipeHeight;
        private System.Windows.Forms.Label labelPipeHeight;

        private ComboUltrasonicParameters ultrasonicParameters;
        private ComboTemperatureParameters temperatureParameters;
        private System.Windows.Forms.Label labelChannel;
        private System.Windows.Forms.ComboBox comboBoxChannel;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Order matters here. InitializeComponent must create the children before
        /// LoadUnitsInformation assigns their units tables, and the channel list is filled last.
        /// </summary>
        public ComboUltrasonicBatParameters()
        {
            InitializeComponent();
            LoadResourceManager();
            LoadUnitsInformation();

            string pairs = "1,1;2,2";
            ComboBoxHelper.LoadComboBoxPairs(comboBoxChannel, pairs);
        }

        public ComboUltrasonicParameters Ultrasonic
        {
            get
            {
                return ultrasonicParameters;
            }
        }

        public ComboTemperatureParameters Temperature
        {
            get
            {
                return temperatureParameters;
            }
        }

        public float PhysicalOffset
        {
            get
            {
                return unitsItemPhysicalOffset.Value;
            }
            set
            {
                unitsItemPhysicalOffset.Value = value;
            }
        }

        public float PipeHeight
        {
            get
            {
                return unitsItemPipeHeight.Value;
            }
            set
            {
                unitsItemPipeHeight.Value = value;
            }
        }

        /// <summary>
        /// Falls back to 1 when nothing is selected, and otherwise casts the selected value to int.
        /// </summary>
        public int Channel
        {
            get
            {
                int channel = 1;
                if (comboBoxChannel.SelectedValue != null)
                {
                    channel = (int)comboBoxChannel.SelectedValue;
                }
                return channel;
            }
            set
            {
                comboBoxChannel.SelectedValue = value;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformationBlankingInstruction = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformationPhysicalOffset = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformationPipeHeight = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformationAlarmLevel = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.ultrasonicParameters = new GARVOVAN.Profile.Utilities.Controls.ComboUltrasonicParameters();
            this.groupBoxSensor = new System.Windows.Forms.GroupBox();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.labelChannel = new System.Windows.Forms.Label();
            this.unitsItemPipeHeight = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelPipeHeight = new System.Windows.Forms.Label();
            this.unitsItemPhysicalOffset = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelPhysicalOffset = new System.Windows.Forms.Label();
            this.temperatureParameters = new GARVOVAN.Profile.Utilities.Controls.ComboTemperatureParameters();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxSensor.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultrasonicParameters
            // 
            this.ultrasonicParameters.DacGain = 840;
            this.ultrasonicParameters.DisableSurchargeDetection = false;
            this.ultrasonicParameters.DisplayEnable = false;
            this.ultrasonicParameters.ElectronicOffset = ((float)(0));
            this.ultrasonicParameters.Enable = true;
            this.ultrasonicParameters.Location = new System.Drawing.Point(0, 0);
            this.ultrasonicParameters.Mode = 0;
            this.ultrasonicParameters.Name = "ultrasonicParameters";
            this.ultrasonicParameters.Size = new System.Drawing.Size(352, 161);
            this.ultrasonicParameters.StoreData = false;
            this.ultrasonicParameters.TabIndex = 0;
            unitsInformationBlankingInstruction.Factors = new float[] {
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(9800)),
        ((float)(1)),
        ((float)(1)),
        ((float)(0)),
        ((float)(0)),
        ((float)(0)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1))};
            unitsInformationBlankingInstruction.Titles = new string[] {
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
            this.ultrasonicParameters.UnitsInformation = unitsInformationBlankingInstruction;
            // 
            // groupBoxSensor
            // 
            this.groupBoxSensor.Controls.Add(this.comboBoxChannel);
            this.groupBoxSensor.Controls.Add(this.labelChannel);
            this.groupBoxSensor.Controls.Add(this.unitsItemPipeHeight);
            this.groupBoxSensor.Controls.Add(this.labelPipeHeight);
            this.groupBoxSensor.Controls.Add(this.unitsItemPhysicalOffset);
            this.groupBoxSensor.Controls.Add(this.labelPhysicalOffset);
            this.groupBoxSensor.Location = new System.Drawing.Point(8, 167);
            this.groupBoxSensor.Name = "groupBoxSensor";
            this.groupBoxSensor.Size = new System.Drawing.Size(192, 112);
            this.groupBoxSensor.TabIndex = 1;
            this.groupBoxSensor.TabStop = false;
            this.groupBoxSensor.Text = "Sensor";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.Location = new System.Drawing.Point(96, 88);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(56, 21);
            this.comboBoxChannel.TabIndex = 1;
            // 
            // labelChannel
            // 
            this.labelChannel.Location = new System.Drawing.Point(8, 88);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(64, 16);
            this.labelChannel.TabIndex = 21;
            this.labelChannel.Text = "Channel";
            // 
            // unitsItemPipeHeight
            // 
            this.unitsItemPipeHeight.ConvertUnits = true;
            this.unitsItemPipeHeight.ConvertZero = true;
            this.unitsItemPipeHeight.DecimalDigits = 2;
            this.unitsItemPipeHeight.Location = new System.Drawing.Point(88, 48);
            this.unitsItemPipeHeight.LockDecimalDigits = false;
            this.unitsItemPipeHeight.Maximum = 100;
            this.unitsItemPipeHeight.Minimum = -100;
            this.unitsItemPipeHeight.Name = "unitsItemPipeHeight";
            this.unitsItemPipeHeight.ReadOnly = true;
            this.unitsItemPipeHeight.Size = new System.Drawing.Size(96, 32);
            this.unitsItemPipeHeight.TabIndex = 1;
            this.unitsItemPipeHeight.TabStop = false;
            unitsInformationAlarmLevel.Factors = new float[] {
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(9800)),
        ((float)(1)),
        ((float)(1)),
        ((float)(0)),
        ((float)(0)),
        ((float)(0)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1))};
            unitsInformationAlarmLevel.Titles = new string[] {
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
            this.unitsItemPipeHeight.UnitsInformation = unitsInformationAlarmLevel;
            this.unitsItemPipeHeight.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Imperial;
            this.unitsItemPipeHeight.Value = ((float)(0));
            // 
            // labelPipeHeight
            // 
            this.labelPipeHeight.Location = new System.Drawing.Point(8, 56);
            this.labelPipeHeight.Name = "labelPipeHeight";
            this.labelPipeHeight.Size = new System.Drawing.Size(80, 16);
            this.labelPipeHeight.TabIndex = 19;
            this.labelPipeHeight.Text = "Pipe Height";
            // 
            // unitsItemPhysicalOffset
            // 
            this.unitsItemPhysicalOffset.ConvertUnits = true;
            this.unitsItemPhysicalOffset.ConvertZero = true;
            this.unitsItemPhysicalOffset.DecimalDigits = 2;
            this.unitsItemPhysicalOffset.Location = new System.Drawing.Point(88, 16);
            this.unitsItemPhysicalOffset.LockDecimalDigits = false;
            this.unitsItemPhysicalOffset.Maximum = 100000;
            this.unitsItemPhysicalOffset.Minimum = -100000;
            this.unitsItemPhysicalOffset.Name = "unitsItemPhysicalOffset";
            this.unitsItemPhysicalOffset.ReadOnly = false;
            this.unitsItemPhysicalOffset.Size = new System.Drawing.Size(96, 32);
            this.unitsItemPhysicalOffset.TabIndex = 0;
            unitsInformationPhysicalOffset.Factors = new float[] {
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(9800)),
        ((float)(1)),
        ((float)(1)),
        ((float)(0)),
        ((float)(0)),
        ((float)(0)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1))};
            unitsInformationPhysicalOffset.Titles = new string[] {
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
            this.unitsItemPhysicalOffset.UnitsInformation = unitsInformationPhysicalOffset;
            this.unitsItemPhysicalOffset.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.Imperial;
            this.unitsItemPhysicalOffset.Value = ((float)(0));
            // 
            // labelPhysicalOffset
            // 
            this.labelPhysicalOffset.Location = new System.Drawing.Point(8, 24);
            this.labelPhysicalOffset.Name = "labelPhysicalOffset";
            this.labelPhysicalOffset.Size = new System.Drawing.Size(80, 16);
            this.labelPhysicalOffset.TabIndex = 0;
            this.labelPhysicalOffset.Text = "Physical Offset";
            // 
            // temperatureParameters
            // 
            this.temperatureParameters.ControlText = "Temperature";
            this.temperatureParameters.Location = new System.Drawing.Point(208, 159);
            this.temperatureParameters.Name = "temperatureParameters";
            this.temperatureParameters.Sensor = 0;
            this.temperatureParameters.Size = new System.Drawing.Size(200, 128);
            this.temperatureParameters.StoreData = false;
            this.temperatureParameters.TabIndex = 2;
            unitsInformationPipeHeight.Factors = new float[] {
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(9800)),
        ((float)(1)),
        ((float)(1)),
        ((float)(0)),
        ((float)(0)),
        ((float)(0)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1000000)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1)),
        ((float)(1))};
            unitsInformationPipeHeight.Titles = new string[] {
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
            this.temperatureParameters.UnitsInformation = unitsInformationPipeHeight;
            // 
            // ComboUltrasonicBatParameters
            // 
            this.Controls.Add(this.temperatureParameters);
            this.Controls.Add(this.groupBoxSensor);
            this.Controls.Add(this.ultrasonicParameters);
            this.Name = "ComboUltrasonicBatParameters";
            this.Size = new System.Drawing.Size(408, 294);
            this.Load += new System.EventHandler(this.UltrasonicParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxSensor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Event Handlers
        /// <summary>
        /// The channel handler is attached only here. Channel changes made before the control
        /// loads, including the constructor's list fill, do not reach Temperature.Sensor.
        /// </summary>
        private void UltrasonicParameters_Load( object sender, System.EventArgs e )
        {
            comboBoxChannel.SelectedValueChanged += new EventHandler(comboBoxChannel_SelectedValueChanged);
        }

        #endregion

        /// <summary>
        /// Replaces the separate units tables built in InitializeComponent with the single
        /// mUnitsInformation left by the base call, so all four children share one table.
        /// </summary>
        protected override void LoadUnitsInformation()
        {
            base.LoadUnitsInformation();

            ultrasonicParameters.UnitsInformation = mUnitsInformation;
            temperatureParameters.UnitsInformation = mUnitsInformation;
            unitsItemPhysicalOffset.UnitsInformation = mUnitsInformation;
            unitsItemPipeHeight.UnitsInformation = mUnitsInformation;
        }

        #region Event Handlers
        /// <summary>
        /// Keeps the temperature panel's Sensor equal to the chosen channel; for example, choosing
        /// 2 sets Sensor to 2. A null selection changes nothing.
        /// </summary>
        void comboBoxChannel_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboBoxChannel.SelectedValue != null)
            {
                this.Temperature.Sensor = (int)comboBoxChannel.SelectedValue;
            }
        }
        #endregion
    }
}
