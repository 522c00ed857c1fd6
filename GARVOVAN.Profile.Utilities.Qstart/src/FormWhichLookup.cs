/*
 * Asks the user whether to view the configured lookup table or edit a new one, and reports the
 * choice through Mode once the dialog returns OK. The Cancel button returns Cancel and leaves Mode
 * unchanged.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	public enum LookupMode { ViewLIF, EditNew }

	public class FormWhichLookup : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Button buttonLIF;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Defaults to ViewLIF, so Mode reads ViewLIF when the user cancels without choosing.
		/// </summary>
		private LookupMode mode = LookupMode.ViewLIF;
		private System.ComponentModel.Container components = null;

		public FormWhichLookup()
		{
			InitializeComponent();
		}

		public LookupMode Mode
		{
			get { return mode; }
		}

		private void buttonLIF_Click(object sender, System.EventArgs e)
		{
			mode = LookupMode.ViewLIF;
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void buttonNew_Click(object sender, System.EventArgs e)
		{
			mode = LookupMode.EditNew;
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void FormWhichLookup_Load(object sender, System.EventArgs e)
		{
			System.Resources.ResourceManager resourceManager = 
				new System.Resources.ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", 
				this.GetType().Assembly);
			// At load the designer text is replaced by the localized string. If the resources lack
			// that key, GetString returns null and the label shows no text.
			labelMessage.Text = resourceManager.GetString("strWhichLookup");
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
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonLIF = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(377, 32);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "The current monitoring point has a configured lookup table.  Would you like to vi" +
    "ew the configured table, or edit a new table?";
            // 
            // buttonLIF
            // 
            this.buttonLIF.Location = new System.Drawing.Point(83, 73);
            this.buttonLIF.Name = "buttonLIF";
            this.buttonLIF.Size = new System.Drawing.Size(75, 23);
            this.buttonLIF.TabIndex = 1;
            this.buttonLIF.Text = "Configured";
            this.buttonLIF.UseVisualStyleBackColor = true;
            this.buttonLIF.Click += new System.EventHandler(this.buttonLIF_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(164, 73);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 23);
            this.buttonNew.TabIndex = 2;
            this.buttonNew.Text = "Create";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(245, 73);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormWhichLookup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 120);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonLIF);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormWhichLookup";
            this.Text = "Choose Lookup Table To View";
            this.Load += new System.EventHandler(this.FormWhichLookup_Load);
            this.ResumeLayout(false);

		}
	}
}
