/*
 * A dialog that edits a week of modem power schedule held in the RadioTimerParameters object given
 * to the constructor. On form Load, LoadRadioTimerParameters copies each stored day's mode, start
 * and end into the matching day control, with index 0 as Sunday through 6 as Saturday. On OK,
 * UpdateRadioTimerParameters builds a new seven-day array from the controls and assigns it to that
 * same object. The caller reads the object back through Parameters, and Cancel leaves it
 * unchanged.
 */
using System;
using System.Drawing;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Controls;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	/// <summary>
	/// Summary description for FormPowerSaving.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class FormPowerSaving : System.Windows.Forms.Form
	{
		private RadioTimerParameters radioTimerParameters;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private GARVOVAN.Profile.Utilities.Controls.PowerSavingConfiguration powerSaving;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The parameters object is kept by reference and changed in place when OK is pressed.
		/// </summary>
		public FormPowerSaving(RadioTimerParameters p)
		{
			InitializeComponent();
			this.radioTimerParameters = p;
		}

		private FormPowerSaving()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Gets the RadioTimerParameters associated with the form.
		/// </summary>
		public RadioTimerParameters Parameters
		{
			get
			{
				return this.radioTimerParameters;
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			GARVOVAN.Profile.Utilities.Core.UnitsInformation info = new UnitsInformation();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.powerSaving = new GARVOVAN.Profile.Utilities.Controls.PowerSavingConfiguration();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(288, 376);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(64, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(368, 376);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(64, 24);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// powerSaving
			// 
			this.powerSaving.Location = new System.Drawing.Point(0, 0);
			this.powerSaving.Name = "powerSaving";
			this.powerSaving.Size = new System.Drawing.Size(712, 368);
			this.powerSaving.TabIndex = 3;
			info.Factors = new float[]{1, 1, 1, 1, 1, 1, 1, 1, 1000000f, 1, 1, 1, 1, 1, 1, 1, 1, 1, 9800, 1, 1, 0, 0, 0, 1, 1, 1000000f, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1};
			info.Titles = new string[]{"in", "ft", "in/h", "sqft", "NA", "NA", "gal", "MG", "NA", "fps", "NA", "NA", "MGD", "gpm", "mg", "sec", "NA", "NA", "F", "cnt", "NA", "NA", "NA", "NA", "TG", "in/m", "mm/V", "V", "", "gpd", "in", "PSI", "in", "", "#", "", "MGD", "in", "%", "dB", "µV", "#", ""};
			this.powerSaving.UnitsInformation = info;
			// 
			// FormPowerSaving
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(712, 411);
			this.Controls.Add(this.powerSaving);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Name = "FormPowerSaving";
			this.Text = "Modem Power Configuration";
			this.Load += new System.EventHandler(this.FormPowerSaving_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.UpdateRadioTimerParameters();
		}

		private void UpdateRadioTimerParameters()
		{
			// All seven days are rebuilt, so a day that was null when loaded comes back holding
			// whatever its control shows.
			RadioTimerDay[] days = new RadioTimerDay[7];
			for(int i=0; i<7;i++)
			{
				PowerSavingDay day = null;
				switch(i)
				{
					case 0:
						day = this.powerSaving.Sunday;
						break;
					case 1:
						day = this.powerSaving.Monday;
						break;
					case 2:
						day = this.powerSaving.Tuesday;
						break;
					case 3:
						day = this.powerSaving.Wednesday;
						break;
					case 4:
						day = this.powerSaving.Thursday;
						break;
					case 5:
						day = this.powerSaving.Friday;
						break;
					case 6:
						day = this.powerSaving.Saturday;
						break;
				}
				// The control's integer mode is cast to RadioTimerDayMode;
				// LoadRadioTimerParameters does the reverse cast.
				days[i] = new RadioTimerDay((RadioTimerDayMode)day.Mode, day.Start, day.End);
			}
			this.radioTimerParameters.Days = days;
		}

		private void LoadRadioTimerParameters()
		{
			// With no parameters or no days nothing is copied, and the controls keep their initial
			// state.
			if (this.radioTimerParameters != null &&
				this.radioTimerParameters.Days != null)
			{
				// Reads indices 0 to 6 of Days, so the array must hold at least seven entries;
				// null entries are skipped.
				for (int i=0; i<7; i++)
				{
					RadioTimerDay day = this.radioTimerParameters.Days[i];
					if (day != null)
					{
						PowerSavingDay dayControl = null;
						switch(i)
						{
							case 0:
								dayControl = this.powerSaving.Sunday;
								break;
							case 1:
								dayControl = this.powerSaving.Monday;
								break;
							case 2:
								dayControl = this.powerSaving.Tuesday;
								break;
							case 3:
								dayControl = this.powerSaving.Wednesday;
								break;
							case 4:
								dayControl = this.powerSaving.Thursday;
								break;
							case 5:
								dayControl = this.powerSaving.Friday;
								break;
							case 6:
								dayControl = this.powerSaving.Saturday;
								break;
						}
						dayControl.Mode = (int)day.Mode;
						dayControl.Start = day.SpanStart;
						dayControl.End = day.SpanEnd;
					}
				}
			}
		}

		private void FormPowerSaving_Load(object sender, System.EventArgs e)
		{
			this.LoadRadioTimerParameters();
		}
	}
}
