/*
 * Edits the per-channel settings of a TritonAnalog device. The constructor copies the device's
 * parallel arrays, index by index, into AnalogModule objects numbered from 1. It then loads them
 * into a new AnalogParameters editor inside panelDevice. Clicking OK reads the edited modules back
 * from that editor and writes each field into the same array slot of the same device object, so
 * the caller sees the change in the object it passed.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using GARVOVAN.Profile.Utilities.Core;
	using GARVOVAN.Profile.Utilities.Controls;
	using GARVOVAN.Profile.Utilities.XmlConfiguration;

	/// <summary>
	/// Dialog that copies a TritonAnalog device's eight channels into an AnalogParameters control,
	/// one module a channel, and writes them back when OK is clicked.
	/// </summary>
	public class FormAnalog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private Panel panelDevice = null;

		private Device device = null;
		private UnitsInformation unitsInformation = null;

		/// <summary>
		/// dev must be a TritonAnalog. unitsInfo may be null.
		/// </summary>
		public FormAnalog(Device dev, UnitsInformation unitsInfo)
		{
			device = dev;
			unitsInformation = unitsInfo;
			InitializeComponent();
			LoadAnalog();
		}

		private void LoadAnalog()
		{
			// A device of any other type throws InvalidCastException here, inside the constructor.
			TritonAnalog triton = (TritonAnalog)device;
			AnalogParameters analog = new AnalogParameters();
			analog.UnitsInformation = unitsInformation;
			AnalogModules modules = new AnalogModules();
			// The length of ModbusID sets the channel count, and every other array is read at the
			// same index, so each must be at least as long.
			for (int i = 0; i < triton.ModbusID.Length; i++)
			{
				AnalogModule module = new AnalogModule();
				module.Number = (short)(i + 1);
				module.ModbusID = triton.ModbusID[i];
				module.InputOutput = triton.ReadWrite[i];
				module.ModuleRegister = triton.ModuleRegister[i];
				module.Style = triton.Style[i];
				module.MinRegister = triton.MinimumRegister[i];
				module.MaxRegister = triton.MaximumRegister[i];
				module.TritonRegister = triton.TritonRegister[i];
				module.MinVariable = triton.MinimumVariable[i];
				module.MaxVariable = triton.MaximumVariable[i];
				module.StoreData = triton.StoreData[i];
				modules.Add(module);
			}
			analog.LoadModules(modules);

			// The editor is the panel's only child, and UpdateAnalog reads it back as Controls[0].
			panelDevice.Controls.Add(analog);
		}

		private void UpdateAnalog()
		{
			TritonAnalog triton = (TritonAnalog)device;
			AnalogModules modules = ((AnalogParameters)panelDevice.Controls[0]).GetModules();
			// Writes into the device's existing arrays in place and by position, with module i
			// going back to slot i. This relies on the editor returning the modules in the order
			// it was given, and no more of them, since a longer list would run past the arrays'
			// ends.
			for (int i = 0; i < modules.Count; i++)
			{
				AnalogModule module = modules[i];
				triton.ModbusID[i] = module.ModbusID;
				triton.ReadWrite[i] = module.InputOutput;
				triton.ModuleRegister[i] = module.ModuleRegister;
				triton.Style[i] = module.Style;
				triton.MinimumRegister[i] = module.MinRegister;
				triton.MaximumRegister[i] = module.MaxRegister;
				triton.TritonRegister[i] = module.TritonRegister;
				triton.MinimumVariable[i] = module.MinVariable;
				triton.MaximumVariable[i] = module.MaxVariable;
				triton.StoreData[i] = module.StoreData;
			}
		}

		/// <summary>
		/// Values reach the device only through OK; Cancel leaves it untouched.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			UpdateAnalog();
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
            this.buttonCancel.Location = new System.Drawing.Point(693, 45);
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
            this.buttonOK.Location = new System.Drawing.Point(693, 12);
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
            this.panelDevice.Size = new System.Drawing.Size(674, 290);
            this.panelDevice.TabIndex = 6;
            // 
            // FormAnalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 314);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelDevice);
            this.Name = "FormAnalog";
            this.Text = "Analog Device";
            this.ResumeLayout(false);

		}
	}
}
