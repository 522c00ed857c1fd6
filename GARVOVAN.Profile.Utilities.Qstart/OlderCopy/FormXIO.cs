/*
 * Modal dialog that edits the input and output settings of an XIO device in place. The constructor
 * keeps the device and units, builds the layout, and then LoadXIO copies two analog inputs, two
 * analog outputs, two digital inputs and two digital outputs from the device description into a
 * new XIOParameters control placed in panelDevice. Pressing OK runs UpdateXIO, which reads that
 * control back and writes every value to the same description object. Cancel closes without
 * writing, so the description stays as it was.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using GARVOVAN.FileIO;
    using GARVOVAN.Profile.Utilities.Controls;
    using GARVOVAN.Profile.Utilities.Core;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormXIO : Form
    {
        #region Fields

        /// <summary>
        /// Its Description is cast to Device8kXIO in both LoadXIO and UpdateXIO, so any other
        /// description type makes the cast throw InvalidCastException.
        /// </summary>
        private Device device;
        /// <summary>
        /// May arrive null; LoadXIO then replaces it with a new UnitsInformation.
        /// </summary>
        private UnitsInformation unitsInformation;

        #endregion Fields

        #region Constructors (1)

        public FormXIO(Device dev, UnitsInformation unitsInfo)
        {
            device = dev;
            unitsInformation = unitsInfo;

            // InitializeComponent must run before LoadXIO, since it creates panelDevice, which
            // LoadXIO adds the parameters control to.
            InitializeComponent();
            LoadXIO();
        }

        #endregion Constructors

        #region Methods (3)

        // Private Methods (3) 

        private void LoadXIO()
        {
            Device8kXIO device8k = (Device8kXIO)device.Description;

            XIOParameters param = new XIOParameters();
            if (unitsInformation == null)
            {
                unitsInformation = new UnitsInformation();
            }

            // The same units object is handed to the parameters control, including the one created
            // above when none was passed in.
            param.UnitsInformation = unitsInformation;

            // Channel index 0 on the device maps to the properties numbered 1, and index 1 to
            // those numbered 2.
            param.AnalogInput1Entity = device8k.get_AnalogInputEntity(0);
            param.AnalogInput1Minimum = device8k.get_AnalogInputMinimum(0);
            param.AnalogInput1Maximum = device8k.get_AnalogInputMaximum(0);
            param.AnalogInput1Average = device8k.get_AnalogInputAverage(0);
            param.AnalogInput1StoreData = device8k.get_AnalogInputStoreData(0);
            param.AnalogInput1StoreMin = device8k.get_AnalogInputStoreMin(0);
            param.AnalogInput1StoreMax = device8k.get_AnalogInputStoreMax(0);
            param.AnalogInput1StoreAvg = device8k.get_AnalogInputStoreAvg(0);

            param.AnalogInput2Entity = device8k.get_AnalogInputEntity(1);
            param.AnalogInput2Minimum = device8k.get_AnalogInputMinimum(1);
            param.AnalogInput2Maximum = device8k.get_AnalogInputMaximum(1);
            param.AnalogInput2Average = device8k.get_AnalogInputAverage(1);
            param.AnalogInput2StoreData = device8k.get_AnalogInputStoreData(1);
            param.AnalogInput2StoreMin = device8k.get_AnalogInputStoreMin(1);
            param.AnalogInput2StoreMax = device8k.get_AnalogInputStoreMax(1);
            param.AnalogInput2StoreAvg = device8k.get_AnalogInputStoreAvg(1);

            // Analog outputs carry a manual value and its enable flag instead of the average and
            // store flags the inputs have.
            param.AnalogOutput1Entity = device8k.get_AnalogOutputEntity(0);
            param.AnalogOutput1Minimum = device8k.get_AnalogOutputMinimum(0);
            param.AnalogOutput1Maximum = device8k.get_AnalogOutputMaximum(0);
            param.AnalogOutput1Manual = device8k.get_AnalogOutputManual(0);
            param.AnalogOutput1EnableManual = device8k.get_AnalogOutputEnableManual(0);

            param.AnalogOutput2Entity = device8k.get_AnalogOutputEntity(1);
            param.AnalogOutput2Minimum = device8k.get_AnalogOutputMinimum(1);
            param.AnalogOutput2Maximum = device8k.get_AnalogOutputMaximum(1);
            param.AnalogOutput2Manual = device8k.get_AnalogOutputManual(1);
            param.AnalogOutput2EnableManual = device8k.get_AnalogOutputEnableManual(1);

            param.DigitalInput1Entity = device8k.get_DigitalInputEntity(0);
            param.DigitalInput1StoreData = device8k.get_DigitalInputStoreData(0);

            param.DigitalInput2Entity = device8k.get_DigitalInputEntity(1);
            param.DigitalInput2StoreData = device8k.get_DigitalInputStoreData(1);

            // Digital outputs carry only an entity.
            param.DigitalOutput1Entity = device8k.get_DigitalOutputEntity(0);
            param.DigitalOutput2Entity = device8k.get_DigitalOutputEntity(1);

            // The control becomes the panel's only child, which UpdateXIO relies on when it reads
            // Controls[0].
            panelDevice.Controls.Add(param);
        }

        private void UpdateXIO()
        {
            Device8kXIO device8kXIO = (Device8kXIO)device.Description;
            // Assumes LoadXIO has run and nothing else was added to the panel; a different control
            // at index 0 would make this cast throw.
            XIOParameters param = (XIOParameters)panelDevice.Controls[0];

            // Writes mirror the reads in LoadXIO field for field; entity values are cast to short
            // for the setters while the other values pass as they are.
            device8kXIO.set_AnalogInputEntity(0, (short)param.AnalogInput1Entity);
            device8kXIO.set_AnalogInputMinimum(0, param.AnalogInput1Minimum);
            device8kXIO.set_AnalogInputMaximum(0, param.AnalogInput1Maximum);
            device8kXIO.set_AnalogInputAverage(0, param.AnalogInput1Average);
            device8kXIO.set_AnalogInputStoreData(0, param.AnalogInput1StoreData);
            device8kXIO.set_AnalogInputStoreMin(0, param.AnalogInput1StoreMin);
            device8kXIO.set_AnalogInputStoreMax(0, param.AnalogInput1StoreMax);
            device8kXIO.set_AnalogInputStoreAvg(0, param.AnalogInput1StoreAvg);

            device8kXIO.set_AnalogInputEntity(1, (short)param.AnalogInput2Entity);
            device8kXIO.set_AnalogInputMinimum(1, param.AnalogInput2Minimum);
            device8kXIO.set_AnalogInputMaximum(1, param.AnalogInput2Maximum);
            device8kXIO.set_AnalogInputAverage(1, param.AnalogInput2Average);
            device8kXIO.set_AnalogInputStoreData(1, param.AnalogInput2StoreData);
            device8kXIO.set_AnalogInputStoreMin(1, param.AnalogInput2StoreMin);
            device8kXIO.set_AnalogInputStoreMax(1, param.AnalogInput2StoreMax);
            device8kXIO.set_AnalogInputStoreAvg(1, param.AnalogInput2StoreAvg);

            device8kXIO.set_AnalogOutputEntity(0, (short)param.AnalogOutput1Entity);
            device8kXIO.set_AnalogOutputMinimum(0, param.AnalogOutput1Minimum);
            device8kXIO.set_AnalogOutputMaximum(0, param.AnalogOutput1Maximum);
            device8kXIO.set_AnalogOutputManual(0, param.AnalogOutput1Manual);
            device8kXIO.set_AnalogOutputEnableManual(0, param.AnalogOutput1EnableManual);

            device8kXIO.set_AnalogOutputEntity(1, (short)param.AnalogOutput2Entity);
            device8kXIO.set_AnalogOutputMinimum(1, param.AnalogOutput2Minimum);
            device8kXIO.set_AnalogOutputMaximum(1, param.AnalogOutput2Maximum);
            device8kXIO.set_AnalogOutputManual(1, param.AnalogOutput2Manual);
            device8kXIO.set_AnalogOutputEnableManual(1, param.AnalogOutput2EnableManual);

            device8kXIO.set_DigitalInputEntity(0, (short)param.DigitalInput1Entity);
            device8kXIO.set_DigitalInputStoreData(0, param.DigitalInput1StoreData);

            device8kXIO.set_DigitalInputEntity(1, (short)param.DigitalInput2Entity);
            device8kXIO.set_DigitalInputStoreData(1, param.DigitalInput2StoreData);

            device8kXIO.set_DigitalOutputEntity(0, (short)param.DigitalOutput1Entity);
            device8kXIO.set_DigitalOutputEntity(1, (short)param.DigitalOutput2Entity);
        }

        /// <summary>
        /// Event handler for button OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // buttonOK's DialogResult of OK closes the form only after this handler returns, so
            // the device is updated before ShowDialog reports OK.
            UpdateXIO();
        }

        #endregion Methods

        #region Windows Form Designer generated code

        private IContainer components;
        private Button buttonCancel;
        private Button buttonOK;
        private Panel panelDevice;

        /// <summary>
        /// Disposing the form also disposes its child controls, including the parameters control
        /// inside panelDevice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.panelDevice = new Panel();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(817, 45);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(64, 27);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(817, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(64, 27);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // panelDevice
            // 
            this.panelDevice.Location = new Point(12, 12);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new Size(798, 422);
            this.panelDevice.TabIndex = 6;
            // 
            // FormXIO
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(893, 446);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelDevice);
            this.Name = "FormXIO";
            this.Text = "XIO Device";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
