/*
 * A dialog that edits a Modbus device ID and response delay through two integer text boxes. The
 * triton flag given to the constructor decides how the ID is read and written. In that mode an
 * unchecked Enable box stands for ID 0 and disables both boxes. In the other mode the check box is
 * hidden and the ID box is used directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Controls;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Form to edit the Modbus parameters.
    /// </summary>
    public class FormModbus : Form
    {

		private bool isTriton = true;
        public FormModbus(bool triton)
        {
            InitializeComponent();
			isTriton = triton;
        }

		private FormModbus()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The ID box accepts only 1 to 247, so in Triton mode the value 0 is carried by the check
		/// box instead.
		/// </summary>
		public int ModbusID
		{
			get
			{
				int id = 1;
				if (isTriton == true)
				{
					if (this.checkBoxEnable.Checked == false)
					{
						id = 0;
					}
					else
					{
						id = this.textBoxID.Value;
					}
				}
				else
				{
					id = this.textBoxID.Value;
				}
				return id;
			}
			set
			{
				if (isTriton == true)
				{
					if (value == 0)
					{
						// The check box starts unchecked, so setting Checked to false raises no
						// CheckedChanged event; EnableUI is called directly to disable both boxes.
						checkBoxEnable.Checked = false;
						EnableUI(false);
					}
					else
					{
						// When the box was unchecked, checking it raises CheckedChanged, which
						// re-enables both text boxes through EnableUI.
						checkBoxEnable.Checked = true;
						this.textBoxID.Value = value;
					}
				}
				else
				{
					this.textBoxID.Value = value;
					// Outside Triton mode the check box is hidden only once the ID is assigned,
					// not at construction.
					checkBoxEnable.Visible = false;
				}
			}
		}

		public int ModbusDelayResponse
		{
			get
			{
				return this.textBoxDelay.Value;
			}
			set
			{
				this.textBoxDelay.Value = value;
			}
		}

		private void checkBoxEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableUI(checkBoxEnable.Checked);
		}

		private void EnableUI(bool enable)
		{
			this.textBoxDelay.Enabled = enable;
			this.textBoxID.Enabled = enable;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Label labelID;
		private GARVOVAN.Profile.Utilities.Controls.TextBoxInt32 textBoxID;
		private GARVOVAN.Profile.Utilities.Controls.TextBoxInt32 textBoxDelay;
		private System.Windows.Forms.Label labelDelay;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelID = new System.Windows.Forms.Label();
            this.textBoxID = new GARVOVAN.Profile.Utilities.Controls.TextBoxInt32();
            this.textBoxDelay = new GARVOVAN.Profile.Utilities.Controls.TextBoxInt32();
            this.labelDelay = new System.Windows.Forms.Label();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(12, 9);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(18, 13);
            this.labelID.TabIndex = 0;
            this.labelID.Text = "ID";
            // 
            // textBoxID
            // 
            this.textBoxID.Description = "";
            this.textBoxID.ErrorProvider = null;
            this.textBoxID.Location = new System.Drawing.Point(36, 9);
            this.textBoxID.Maximum = 247;
            this.textBoxID.Minimum = 1;
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.Size = new System.Drawing.Size(66, 20);
            this.textBoxID.TabIndex = 1;
            this.textBoxID.Text = "1";
            this.textBoxID.Value = 1;
            // 
            // textBoxDelay
            // 
            this.textBoxDelay.Description = "";
            this.textBoxDelay.ErrorProvider = null;
            this.textBoxDelay.Location = new System.Drawing.Point(203, 9);
            this.textBoxDelay.Maximum = 10000;
            this.textBoxDelay.Minimum = 10;
            this.textBoxDelay.Name = "textBoxDelay";
            this.textBoxDelay.Size = new System.Drawing.Size(66, 20);
            this.textBoxDelay.TabIndex = 3;
            this.textBoxDelay.Text = "10";
            this.textBoxDelay.Value = 10;
            // 
            // labelDelay
            // 
            this.labelDelay.AutoSize = true;
            this.labelDelay.Location = new System.Drawing.Point(112, 9);
            this.labelDelay.Name = "labelDelay";
            this.labelDelay.Size = new System.Drawing.Size(85, 13);
            this.labelDelay.TabIndex = 2;
            this.labelDelay.Text = "Delay Response";
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxEnable.Location = new System.Drawing.Point(12, 35);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(90, 24);
            this.checkBoxEnable.TabIndex = 4;
            this.checkBoxEnable.Text = "Enable";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            this.checkBoxEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(62, 77);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(143, 77);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormModbus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 120);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxEnable);
            this.Controls.Add(this.textBoxDelay);
            this.Controls.Add(this.labelDelay);
            this.Controls.Add(this.textBoxID);
            this.Controls.Add(this.labelID);
            this.Name = "FormModbus";
            this.Text = "Modbus Parameters";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

	}
}
