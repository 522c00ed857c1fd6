/*
 * Edits the input and output settings of an XIO device in a modal dialog. The constructor copies
 * two channels of each kind from the device's arrays into an XIOParameters control hosted in the
 * panel. Clicking OK copies the edited values back into the same device object, so the caller sees
 * the changes through its own reference. Cancel closes without copying, leaving the device as it
 * was.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using GARVOVAN.Profile.Utilities.Core;
	using GARVOVAN.Profile.Utilities.Controls;
	using GARVOVAN.Profile.Utilities.XmlConfiguration;

	public class FormXIO : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private Panel panelDevice = null;

		/// <summary>
		/// Must be a TritonXIO at run time; LoadXIO and UpdateXIO cast it and throw
		/// InvalidCastException for any other device type.
		/// </summary>
		private Device device = null;
		private UnitsInformation unitsInformation = null;

		private System.ComponentModel.Container components = null;

		public FormXIO(Device dev, UnitsInformation unitsInfo)
		{
			device = dev;
			unitsInformation = unitsInfo;
			// InitializeComponent must run before LoadXIO, because LoadXIO adds its control to
			// panelDevice, which is created there.
			InitializeComponent();
			LoadXIO();
		}

		private void LoadXIO()
		{
			TritonXIO triton = (TritonXIO)device;
			XIOParameters xio = new XIOParameters();
			// A null units argument is replaced by a default UnitsInformation so the parameters
			// control always has one; the replacement is also kept in the field.
			if (unitsInformation == null)
			{
				unitsInformation = new UnitsInformation();
			}
			xio.UnitsInformation = unitsInformation;
			// Index 0 of each device array maps to channel 1 and index 1 to channel 2, so every
			// array read here needs at least two elements.
			xio.AnalogInput1Entity = triton.AnalogInputEntity[0];
			xio.AnalogInput1Minimum = triton.AnalogInputMinimum[0];
			xio.AnalogInput1Maximum = triton.AnalogInputMaximum[0];
			xio.AnalogInput1Average = triton.AnalogInputAverage[0];
			xio.AnalogInput1StoreData = triton.AnalogInputStoreData[0];
			xio.AnalogInput1StoreMin = triton.AnalogInputStoreMin[0];
			xio.AnalogInput1StoreMax = triton.AnalogInputStoreMax[0];
			xio.AnalogInput1StoreAvg = triton.AnalogInputStoreAvg[0];
			xio.AnalogInput2Entity = triton.AnalogInputEntity[1];
			xio.AnalogInput2Minimum = triton.AnalogInputMinimum[1];
			xio.AnalogInput2Maximum = triton.AnalogInputMaximum[1];
			xio.AnalogInput2Average = triton.AnalogInputAverage[1];
			xio.AnalogInput2StoreData = triton.AnalogInputStoreData[1];
			xio.AnalogInput2StoreMin = triton.AnalogInputStoreMin[1];
			xio.AnalogInput2StoreMax = triton.AnalogInputStoreMax[1];
			xio.AnalogInput2StoreAvg = triton.AnalogInputStoreAvg[1];
			xio.AnalogOutput1Entity = triton.AnalogOutputEntity[0];
			xio.AnalogOutput1Minimum = triton.AnalogOutputMinimum[0];
			xio.AnalogOutput1Maximum = triton.AnalogOutputMaximum[0];
			xio.AnalogOutput1Manual = triton.AnalogOutputManual[0];
			xio.AnalogOutput1EnableManual = triton.AnalogOutputEnableManual[0];
			xio.AnalogOutput2Entity = triton.AnalogOutputEntity[1];
			xio.AnalogOutput2Minimum = triton.AnalogOutputMinimum[1];
			xio.AnalogOutput2Maximum = triton.AnalogOutputMaximum[1];
			xio.AnalogOutput2Manual = triton.AnalogOutputManual[1];
			xio.AnalogOutput2EnableManual = triton.AnalogOutputEnableManual[1];
			xio.DigitalInput1Entity = triton.DigitalInputEntity[0];
			xio.DigitalInput1StoreData = triton.DigitalInputStoreData[0];
			xio.DigitalInput2Entity = triton.DigitalInputEntity[1];
			xio.DigitalInput2StoreData = triton.DigitalInputStoreData[1];
			xio.DigitalOutput1Entity = triton.DigitalOutputEntity[0];
			xio.DigitalOutput2Entity = triton.DigitalOutputEntity[1];

			// This control is the panel's only child, which UpdateXIO relies on when it reads
			// Controls[0].
			panelDevice.Controls.Add(xio);
		}

		private void UpdateXIO()
		{
			TritonXIO triton = (TritonXIO)device;
			// Retrieves the control that LoadXIO added rather than a stored reference. If any
			// other control were added to the panel first, this cast would fail.
			XIOParameters xio = (XIOParameters)panelDevice.Controls[0];
			// Entity selections are cast to short to store into the device's entity arrays; the
			// other values are copied as they are.
			triton.AnalogInputEntity[0] = (short)xio.AnalogInput1Entity;
			triton.AnalogInputMinimum[0] = xio.AnalogInput1Minimum;
			triton.AnalogInputMaximum[0] = xio.AnalogInput1Maximum;
			triton.AnalogInputAverage[0] = xio.AnalogInput1Average;
			triton.AnalogInputStoreData[0] = xio.AnalogInput1StoreData;
			triton.AnalogInputStoreMin[0] = xio.AnalogInput1StoreMin;
			triton.AnalogInputStoreMax[0] = xio.AnalogInput1StoreMax;
			triton.AnalogInputStoreAvg[0] = xio.AnalogInput1StoreAvg;
			triton.AnalogInputEntity[1] = (short)xio.AnalogInput2Entity;
			triton.AnalogInputMinimum[1] = xio.AnalogInput2Minimum;
			triton.AnalogInputMaximum[1] = xio.AnalogInput2Maximum;
			triton.AnalogInputAverage[1] = xio.AnalogInput2Average;
			triton.AnalogInputStoreData[1] = xio.AnalogInput2StoreData;
			triton.AnalogInputStoreMin[1] = xio.AnalogInput2StoreMin;
			triton.AnalogInputStoreMax[1] = xio.AnalogInput2StoreMax;
			triton.AnalogInputStoreAvg[1] = xio.AnalogInput2StoreAvg;
			triton.AnalogOutputEntity[0] = (short)xio.AnalogOutput1Entity;
			triton.AnalogOutputMinimum[0] = xio.AnalogOutput1Minimum;
			triton.AnalogOutputMaximum[0] = xio.AnalogOutput1Maximum;
			triton.AnalogOutputManual[0] = xio.AnalogOutput1Manual;
			triton.AnalogOutputEnableManual[0] = xio.AnalogOutput1EnableManual;
			triton.AnalogOutputEntity[1] = (short)xio.AnalogOutput2Entity;
			triton.AnalogOutputMinimum[1] = xio.AnalogOutput2Minimum;
			triton.AnalogOutputMaximum[1] = xio.AnalogOutput2Maximum;
			triton.AnalogOutputManual[1] = xio.AnalogOutput2Manual;
			triton.AnalogOutputEnableManual[1] = xio.AnalogOutput2EnableManual;
			triton.DigitalInputEntity[0] = (short)xio.DigitalInput1Entity;
			triton.DigitalInputStoreData[0] = xio.DigitalInput1StoreData;
			triton.DigitalInputEntity[1] = (short)xio.DigitalInput2Entity;
			triton.DigitalInputStoreData[1] = xio.DigitalInput2StoreData;
			triton.DigitalOutputEntity[0] = (short)xio.DigitalOutput1Entity;
			triton.DigitalOutputEntity[1] = (short)xio.DigitalOutput2Entity;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The copy-back happens here, before the OK button's DialogResult closes the dialog.
			// So the device holds the edits exactly when ShowDialog returns OK.
			UpdateXIO();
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

		private void InitializeComponent()
		{
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelDevice = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(817, 45);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(64, 27);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(817, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(64, 27);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelDevice
            // 
            this.panelDevice.Location = new System.Drawing.Point(12, 12);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(798, 422);
            this.panelDevice.TabIndex = 6;
            // 
            // FormXIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(893, 446);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelDevice);
            this.Name = "FormXIO";
            this.Text = "XIO Device";
            this.ResumeLayout(false);

		}
	}
}
