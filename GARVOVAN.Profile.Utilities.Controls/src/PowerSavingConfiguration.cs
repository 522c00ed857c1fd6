using System;
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Controls;

namespace GARVOVAN.Profile.Utilities.Controls
{
	/// <summary>
	/// Power Saving Configuration
	/// </summary>
	public class PowerSavingConfiguration : BaseControl
	{
		/// <summary>
		/// Gets the sunday.
		/// </summary>
		public PowerSavingDay Sunday
		{
			get { return powerSavingDaySunday; }
		}

		/// <summary>
		/// Gets the monday.
		/// </summary>
		public PowerSavingDay Monday
		{
			get { return powerSavingDayMonday; }
		}

		/// <summary>
		/// Gets the tuesday.
		/// </summary>
		public PowerSavingDay Tuesday
		{
			get { return powerSavingDayTuesday; }
		}

		/// <summary>
		/// Gets the wednesday.
		/// </summary>
		public PowerSavingDay Wednesday
		{
			get { return powerSavingDayWednesday; }
		}

		/// <summary>
		/// Gets the thursday.
		/// </summary>
		public PowerSavingDay Thursday
		{
			get { return powerSavingDayThursday; }
		}

		/// <summary>
		/// Gets the friday.
		/// </summary>
		public PowerSavingDay Friday
		{
			get { return powerSavingDayFriday; }
		}

		/// <summary>
		/// Gets the saturday.
		/// </summary>
		public PowerSavingDay Saturday
		{
			get { return powerSavingDaySaturday; }
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Constructor
		/// </summary>
		public PowerSavingConfiguration()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.powerSavingDaySunday = new GARVOVAN.Profile.Utilities.Controls.PowerSavingDay();
            this.powerSavingDayMonday = new GARVOVAN.Profile.Utilities.Controls.PowerSavingDay();
            this.powerSavingDayTuesday = new GARVOVAN.Profile.Utilities.Controls.PowerSavingDay();
            this.powerSavingDayWednesday = new GARVOVAN.Profile.Utilities.Controls.PowerSavingDay();
            this.groupBoxDays = new System.Windows.Forms.GroupBox();
            this.labelHours = new System.Windows.Forms.Label();
            this.groupBoxGlobal = new System.Windows.Forms.GroupBox();
            this.buttonAllOff = new System.Windows.Forms.Button();
            this.buttonAllOn = new System.Windows.Forms.Button();
            this.powerSavingDaySaturday = new GARVOVAN.Profile.Utilities.Controls.PowerSavingDay();
            this.powerSavingDayFriday = new GARVOVAN.Profile.Utilities.Controls.PowerSavingDay();
            this.powerSavingDayThursday = new GARVOVAN.Profile.Utilities.Controls.PowerSavingDay();
            this.groupBoxDays.SuspendLayout();
            this.groupBoxGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // powerSavingDaySunday
            // 
            this.powerSavingDaySunday.Day = "Sunday";
            this.powerSavingDaySunday.End = 0;
            this.powerSavingDaySunday.Location = new System.Drawing.Point(8, 80);
            this.powerSavingDaySunday.Mode = 0;
            this.powerSavingDaySunday.Name = "powerSavingDaySunday";
            this.powerSavingDaySunday.Size = new System.Drawing.Size(176, 128);
            this.powerSavingDaySunday.Start = 0;
            this.powerSavingDaySunday.TabIndex = 0;
            // 
            // powerSavingDayMonday
            // 
            this.powerSavingDayMonday.Day = "Monday";
            this.powerSavingDayMonday.End = 0;
            this.powerSavingDayMonday.Location = new System.Drawing.Point(184, 80);
            this.powerSavingDayMonday.Mode = 0;
            this.powerSavingDayMonday.Name = "powerSavingDayMonday";
            this.powerSavingDayMonday.Size = new System.Drawing.Size(168, 128);
            this.powerSavingDayMonday.Start = 0;
            this.powerSavingDayMonday.TabIndex = 1;
            // 
            // powerSavingDayTuesday
            // 
            this.powerSavingDayTuesday.Day = "Tuesday";
            this.powerSavingDayTuesday.End = 0;
            this.powerSavingDayTuesday.Location = new System.Drawing.Point(352, 80);
            this.powerSavingDayTuesday.Mode = 0;
            this.powerSavingDayTuesday.Name = "powerSavingDayTuesday";
            this.powerSavingDayTuesday.Size = new System.Drawing.Size(168, 128);
            this.powerSavingDayTuesday.Start = 0;
            this.powerSavingDayTuesday.TabIndex = 2;
            // 
            // powerSavingDayWednesday
            // 
            this.powerSavingDayWednesday.Day = "Wednesday";
            this.powerSavingDayWednesday.End = 0;
            this.powerSavingDayWednesday.Location = new System.Drawing.Point(520, 80);
            this.powerSavingDayWednesday.Mode = 0;
            this.powerSavingDayWednesday.Name = "powerSavingDayWednesday";
            this.powerSavingDayWednesday.Size = new System.Drawing.Size(168, 128);
            this.powerSavingDayWednesday.Start = 0;
            this.powerSavingDayWednesday.TabIndex = 3;
            // 
            // groupBoxDays
            // 
            this.groupBoxDays.Controls.Add(this.labelHours);
            this.groupBoxDays.Controls.Add(this.groupBoxGlobal);
            this.groupBoxDays.Controls.Add(this.powerSavingDaySaturday);
            this.groupBoxDays.Controls.Add(this.powerSavingDayFriday);
            this.groupBoxDays.Controls.Add(this.powerSavingDayThursday);
            this.groupBoxDays.Controls.Add(this.powerSavingDayTuesday);
            this.groupBoxDays.Controls.Add(this.powerSavingDayMonday);
            this.groupBoxDays.Controls.Add(this.powerSavingDayWednesday);
            this.groupBoxDays.Controls.Add(this.powerSavingDaySunday);
            this.groupBoxDays.Location = new System.Drawing.Point(8, 16);
            this.groupBoxDays.Name = "groupBoxDays";
            this.groupBoxDays.Size = new System.Drawing.Size(696, 344);
            this.groupBoxDays.TabIndex = 4;
            this.groupBoxDays.TabStop = false;
            // 
            // labelHours
            // 
            this.labelHours.Location = new System.Drawing.Point(528, 224);
            this.labelHours.Name = "labelHours";
            this.labelHours.Size = new System.Drawing.Size(160, 32);
            this.labelHours.TabIndex = 10;
            this.labelHours.Text = "* Radio will always be on from 11AM - 12PM";
            // 
            // groupBoxGlobal
            // 
            this.groupBoxGlobal.Controls.Add(this.buttonAllOff);
            this.groupBoxGlobal.Controls.Add(this.buttonAllOn);
            this.groupBoxGlobal.Location = new System.Drawing.Point(16, 16);
            this.groupBoxGlobal.Name = "groupBoxGlobal";
            this.groupBoxGlobal.Size = new System.Drawing.Size(664, 64);
            this.groupBoxGlobal.TabIndex = 8;
            this.groupBoxGlobal.TabStop = false;
            this.groupBoxGlobal.Text = "Global";
            // 
            // buttonAllOff
            // 
            this.buttonAllOff.Location = new System.Drawing.Point(112, 24);
            this.buttonAllOff.Name = "buttonAllOff";
            this.buttonAllOff.Size = new System.Drawing.Size(88, 24);
            this.buttonAllOff.TabIndex = 8;
            this.buttonAllOff.Text = "Set All Off";
            this.buttonAllOff.Click += new System.EventHandler(this.buttonAllOff_Click);
            // 
            // buttonAllOn
            // 
            this.buttonAllOn.Location = new System.Drawing.Point(8, 24);
            this.buttonAllOn.Name = "buttonAllOn";
            this.buttonAllOn.Size = new System.Drawing.Size(88, 24);
            this.buttonAllOn.TabIndex = 7;
            this.buttonAllOn.Text = "Set All On";
            this.buttonAllOn.Click += new System.EventHandler(this.buttonAllOn_Click);
            // 
            // powerSavingDaySaturday
            // 
            this.powerSavingDaySaturday.Day = "Saturday";
            this.powerSavingDaySaturday.End = 0;
            this.powerSavingDaySaturday.Location = new System.Drawing.Point(352, 208);
            this.powerSavingDaySaturday.Mode = 0;
            this.powerSavingDaySaturday.Name = "powerSavingDaySaturday";
            this.powerSavingDaySaturday.Size = new System.Drawing.Size(168, 128);
            this.powerSavingDaySaturday.Start = 0;
            this.powerSavingDaySaturday.TabIndex = 6;
            // 
            // powerSavingDayFriday
            // 
            this.powerSavingDayFriday.Day = "Friday";
            this.powerSavingDayFriday.End = 0;
            this.powerSavingDayFriday.Location = new System.Drawing.Point(184, 208);
            this.powerSavingDayFriday.Mode = 0;
            this.powerSavingDayFriday.Name = "powerSavingDayFriday";
            this.powerSavingDayFriday.Size = new System.Drawing.Size(168, 128);
            this.powerSavingDayFriday.Start = 0;
            this.powerSavingDayFriday.TabIndex = 5;
            // 
            // powerSavingDayThursday
            // 
            this.powerSavingDayThursday.Day = "Thursday";
            this.powerSavingDayThursday.End = 0;
            this.powerSavingDayThursday.Location = new System.Drawing.Point(8, 208);
            this.powerSavingDayThursday.Mode = 0;
            this.powerSavingDayThursday.Name = "powerSavingDayThursday";
            this.powerSavingDayThursday.Size = new System.Drawing.Size(176, 128);
            this.powerSavingDayThursday.Start = 0;
            this.powerSavingDayThursday.TabIndex = 4;
            // 
            // PowerSavingConfiguration
            // 
            this.Controls.Add(this.groupBoxDays);
            this.Name = "PowerSavingConfiguration";
            this.Size = new System.Drawing.Size(712, 376);
            this.groupBoxDays.ResumeLayout(false);
            this.groupBoxGlobal.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private PowerSavingDay powerSavingDaySunday;
		private PowerSavingDay powerSavingDayMonday;
		private PowerSavingDay powerSavingDayTuesday;
		private PowerSavingDay powerSavingDayWednesday;
		private System.Windows.Forms.GroupBox groupBoxDays;
		private PowerSavingDay powerSavingDaySaturday;
		private PowerSavingDay powerSavingDayFriday;
		private PowerSavingDay powerSavingDayThursday;
		private System.Windows.Forms.Button buttonAllOn;
		private System.Windows.Forms.GroupBox groupBoxGlobal;
		private System.Windows.Forms.Button buttonAllOff;
		private System.Windows.Forms.Label labelHours;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private void buttonAllOn_Click(object sender, System.EventArgs e)
		{
			powerSavingDaySunday.Mode = 0;
			powerSavingDayMonday.Mode = 0;
			powerSavingDayTuesday.Mode = 0;
			powerSavingDayWednesday.Mode = 0;
			powerSavingDayThursday.Mode = 0;
			powerSavingDayFriday.Mode = 0;
			powerSavingDaySaturday.Mode = 0;
		}

		private void buttonAllOff_Click(object sender, System.EventArgs e)
		{
			powerSavingDaySunday.Mode = 1;
			powerSavingDayMonday.Mode = 1;
			powerSavingDayTuesday.Mode = 1;
			powerSavingDayWednesday.Mode = 1;
			powerSavingDayThursday.Mode = 1;
			powerSavingDayFriday.Mode = 1;
			powerSavingDaySaturday.Mode = 1;
		}
	}
}
