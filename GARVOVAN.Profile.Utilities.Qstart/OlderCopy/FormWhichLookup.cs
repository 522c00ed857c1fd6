/*
 * Modal dialog that asks whether to view the existing LIF lookup table or create a new one. Either
 * choice button stores a LookupMode in Mode and closes the dialog with OK. Cancel closes it
 * through the button's own DialogResult without touching Mode, so callers should read Mode only
 * after an OK result.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;


    public class FormWhichLookup : Form
    {
        public FormWhichLookup()
        {
            InitializeComponent();
        }


        private LookupMode mode;

        public LookupMode Mode
        {
            get { return mode; }
        }


        #region Form Event Handler Methods

        private void buttonLIF_Click(object sender, EventArgs e)
        {
            mode = LookupMode.ViewLIF;
            // Setting DialogResult closes the modal form; mode is assigned first so Mode is ready
            // when ShowDialog returns.
            DialogResult = DialogResult.OK;
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            mode = LookupMode.EditNew;
            DialogResult = DialogResult.OK;
        }

        private void FormWhichLookup_Load(object sender, EventArgs e)
        {
            // Replaces the designer's label text with the localized string when the form loads.
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", GetType().Assembly);
            labelMessage.Text = rm.GetString("strWhichLookup");
        }
        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private Label labelMessage;
        private Button buttonLIF;
        private Button buttonNew;
        private Button buttonCancel;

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
            this.labelMessage = new Label();
            this.buttonLIF = new Button();
            this.buttonNew = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new Point(12, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(377, 32);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "The current monitoring point has a lookup table in the LIF.  Would you like to view the LIF table, or edit a new table?";
            // 
            // buttonLIF
            // 
            this.buttonLIF.Location = new Point(83, 73);
            this.buttonLIF.Name = "buttonLIF";
            this.buttonLIF.Size = new Size(75, 23);
            this.buttonLIF.TabIndex = 1;
            this.buttonLIF.Text = "LIF";
            this.buttonLIF.UseVisualStyleBackColor = true;
            this.buttonLIF.Click += new EventHandler(this.buttonLIF_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new Point(164, 73);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new Size(75, 23);
            this.buttonNew.TabIndex = 2;
            this.buttonNew.Text = "Create";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(245, 73);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormWhichLookup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 120);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonLIF);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormWhichLookup";
            this.Text = "Choose Lookup Table To View";
            this.Load += new EventHandler(this.FormWhichLookup_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
