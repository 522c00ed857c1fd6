/*
 * Lets the user pick a temperature sensor from a drop-down list whose entries depend on which
 * other sensors the caller reports as present. The public constructor lays out the controls and
 * then fills the list from a "name,value;name,value" string passed to
 * ComboBoxHelper.LoadComboBoxPairs. Sensor reads and writes the selected value as an int.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
	public class FlowSharkTemperatureParameters : BaseControl
	{
		private System.Windows.Forms.ComboBox comboBoxSensor;
		private System.Windows.Forms.Label labelSensor;
		private System.ComponentModel.IContainer components = null;

		public FlowSharkTemperatureParameters(bool ultraPresent, bool pressurePresent)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must follow InitializeComponent, because comboBoxSensor is created there.
			LoadComboBox(ultraPresent, pressurePresent);
		}

		/// <summary>
		/// Builds the layout without loading any list entries, so the combo box stays empty.
		/// </summary>
		private FlowSharkTemperatureParameters()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public int Sensor
		{
			get
			{
				int sensor = 0;

				// With nothing selected, for example when both flags were false, Sensor returns 0.
				if (comboBoxSensor.SelectedValue != null)
				{
					sensor = (int) comboBoxSensor.SelectedValue;
				}

				return sensor;
			}

			set
			{
				comboBoxSensor.SelectedValue = value;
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
			this.comboBoxSensor = new System.Windows.Forms.ComboBox();
			this.labelSensor = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// comboBoxSensor
			// 
			this.comboBoxSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSensor.Location = new System.Drawing.Point(120, 8);
			this.comboBoxSensor.Name = "comboBoxSensor";
			this.comboBoxSensor.Size = new System.Drawing.Size(152, 21);
			this.comboBoxSensor.TabIndex = 3;
			// 
			// labelSensor
			// 
			this.labelSensor.Location = new System.Drawing.Point(8, 8);
			this.labelSensor.Name = "labelSensor";
			this.labelSensor.Size = new System.Drawing.Size(112, 16);
			this.labelSensor.TabIndex = 2;
			this.labelSensor.Text = "Temperature Sensor";
			// 
			// FlowSharkTemperatureParameters
			// 
			this.Controls.Add(this.comboBoxSensor);
			this.Controls.Add(this.labelSensor);
			this.Name = "Temperature5kParameters";
			this.Size = new System.Drawing.Size(288, 40);
			this.Load += new System.EventHandler(this.Temperature5kParameters_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Class event handlers
		private void Temperature5kParameters_Load(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Class support functions

		private void LoadComboBox(bool ultraPresent, bool pressurePresent)
		{
			// Starting from null lets += yield only the appended text and lets the later null
			// checks tell whether any entry was added.
			string comboBoxText = null;

			if (ultraPresent)
			{
				comboBoxText += "Ultrasonic,11";
			}
			
			if (pressurePresent)
			{
				// The separator goes in only after an earlier entry. Both flags true give
				// "Ultrasonic,11;Pressure,29", while pressure alone gives "Pressure,29".
				if (comboBoxText != null)
				{
					comboBoxText += ";";
				}

				comboBoxText += "Pressure,29";
			}
			
			// With both flags false the string stays null, so the helper is not called and the
			// list is left empty.
			if (comboBoxText != null)
			{
				ComboBoxHelper.LoadComboBoxPairs(comboBoxSensor, comboBoxText);
			}
		}

		#endregion
	}
}
