/*
 * A grouped panel for picking a temperature sensor from a fixed drop-down list and for switching
 * data storage on or off. The constructor lays out the controls, runs the units hook inherited
 * from BaseControl, and then fills the list. Sensor therefore reads 0 until the list has items.
 * Owners read and write the selection through Sensor, StoreData and ControlText.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	public class ComboTemperatureParameters : BaseControl
	{
		#region Construction, Finalization
		private System.Windows.Forms.GroupBox groupBoxParameters;
		private System.Windows.Forms.ComboBox comboBoxTemperature;
		private System.Windows.Forms.Label labelSensor;
		private System.Windows.Forms.CheckBox checkBoxStoreData;

		private System.ComponentModel.IContainer components = null;

		public ComboTemperatureParameters()
		{
			InitializeComponent();

			LoadUnitsInformation ();
			LoadComboBoxes ();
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

			base.Dispose(disposing);
		}
		#endregion

		#region Properties
		public int Sensor
		{
			get 
			{
				// With nothing selected the getter returns 0, which is also the value of the first
				// list entry. Callers cannot tell the two cases apart.
				int rVal = 0;
				
				if (comboBoxTemperature.SelectedValue != null)
				{
					// The cast expects the selected value to be a boxed int; any other type throws
					// here.
					rVal = (int) comboBoxTemperature.SelectedValue;
				}

				return rVal;
			}
			set {comboBoxTemperature.SelectedValue = value;}
		}

		public bool StoreData 
		{
			get	{return checkBoxStoreData.Checked;}
			set {checkBoxStoreData.Checked = value;}
		}

		public string ControlText
		{
			get { return groupBoxParameters.Text; }
			set {groupBoxParameters.Text = value; }
		}
		#endregion

		#region Private
		private void InitializeComponent()
		{
			groupBoxParameters = new System.Windows.Forms.GroupBox();
			checkBoxStoreData = new System.Windows.Forms.CheckBox();
			comboBoxTemperature = new System.Windows.Forms.ComboBox();
			labelSensor = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			groupBoxParameters.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxParameters
			// 
			groupBoxParameters.Controls.Add(checkBoxStoreData);
			groupBoxParameters.Controls.Add(comboBoxTemperature);
			groupBoxParameters.Controls.Add(labelSensor);
			groupBoxParameters.Location = new System.Drawing.Point(8, 8);
			groupBoxParameters.Name = "groupBoxParameters";
			groupBoxParameters.Size = new System.Drawing.Size(184, 112);
			groupBoxParameters.TabIndex = 0;
			groupBoxParameters.TabStop = false;
			groupBoxParameters.Text = "Parameters";
			// 
			// checkBoxStoreData
			// 
			checkBoxStoreData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			checkBoxStoreData.Location = new System.Drawing.Point(8, 56);
			checkBoxStoreData.Name = "checkBoxStoreData";
			checkBoxStoreData.Size = new System.Drawing.Size(96, 16);
			checkBoxStoreData.TabIndex = 1;
			checkBoxStoreData.Text = "Store Data";
			// 
			// comboBoxTemperature
			// 
			comboBoxTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxTemperature.Location = new System.Drawing.Point(88, 24);
			comboBoxTemperature.Name = "comboBoxTemperature";
			comboBoxTemperature.Size = new System.Drawing.Size(88, 21);
			comboBoxTemperature.TabIndex = 0;
			// 
			// labelSensor
			// 
			labelSensor.Location = new System.Drawing.Point(8, 24);
			labelSensor.Name = "labelSensor";
			labelSensor.Size = new System.Drawing.Size(72, 16);
			labelSensor.TabIndex = 8;
			labelSensor.Text = "Sensor";
			// 
			// ComboTemperatureParameters
			// 
			this.Controls.Add(groupBoxParameters);
			this.Name = "ComboTemperatureParameters";
			this.Size = new System.Drawing.Size(200, 128);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			groupBoxParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void LoadComboBoxes()
		{
			// Each entry is display text and a number joined by a comma, and entries are separated
			// by semicolons.
			const string comboSensorData = 
				"Monitor,0;" +
				"Channel 1,1;" +
				"Channel 2,2";
			ComboBoxHelper.LoadComboBoxPairs (comboBoxTemperature, comboSensorData);
		}

		protected override void LoadUnitsInformation()
		{
			base.LoadUnitsInformation ();
		}
		#endregion
	}
}
