/*
 * A modal dialog that settles a mismatch between the ID the monitor answered with and the
 * location's serial number. The caller sets MonitorID and LIFID before ShowDialog, and the Load
 * handler writes both into the message. The monitor and location buttons record the choice in
 * correctID and close with OK. The hang-up button closes with Cancel through its own DialogResult;
 * because it is also the form's CancelButton, Escape does the same.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Shown when the monitor answers with another ID than the location's serial number. The
    /// user keeps the monitor's ID (CorrectID.Monitor: the location takes it), keeps the
    /// location's (CorrectID.LIF: the monitor takes it), both with OK, or hangs up (Cancel).
    /// </summary>
    public class FormIDMismatch : Form
    {
        /// <summary>
        /// Starts as Monitor, so CorrectID reads Monitor when the dialog closes with Cancel and no
        /// choice was made; check the DialogResult before trusting it.
        /// </summary>
        private CorrectID correctID = CorrectID.Monitor;

        public FormIDMismatch()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the resource strings replace the designer's
            // captions "Monitor", "Location" and "Hang up".
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", GetType().Assembly);
            buttonMonitor.Text = rm.GetString("strMismatchMonitor");
            buttonLIF.Text = rm.GetString("strMismatchLif");
            buttonHangup.Text = rm.GetString("strMismatchHangup");
        }

        public int MonitorID { get; set; }

        public int LIFID { get; set; }

        /// <summary>
        /// Which ID is right; read it after ShowDialog returns OK.
        /// </summary>
        public CorrectID CorrectID
        {
            get { return correctID; }
        }

        private void FormIDMismatch_Load(object sender, EventArgs e)
        {
            // Load runs when the dialog is shown, so the IDs must be set before ShowDialog; for
            // example, MonitorID 1234 and LIFID 1250 give "The monitor answered with ID 1234,"
            // then a line break and "but the location's serial number is 1250."
            labelMessage.Text = string.Format(
                "The monitor answered with ID {0},\nbut the location's serial number is {1}.", MonitorID, LIFID);
        }

        private void buttonMonitor_Click(object sender, EventArgs e)
        {
            correctID = CorrectID.Monitor;
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        private void buttonLIF_Click(object sender, EventArgs e)
        {
            correctID = CorrectID.LIF;
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private Label labelMessage;
        private Button buttonMonitor;
        private Button buttonLIF;
        private Button buttonHangup;

        private void InitializeComponent()
        {
            this.labelMessage = new Label();
            this.buttonMonitor = new Button();
            this.buttonLIF = new Button();
            this.buttonHangup = new Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new Point(12, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(366, 40);
            this.labelMessage.TabIndex = 0;
            // 
            // buttonMonitor
            // 
            this.buttonMonitor.Location = new Point(12, 60);
            this.buttonMonitor.Name = "buttonMonitor";
            this.buttonMonitor.Size = new Size(118, 23);
            this.buttonMonitor.TabIndex = 1;
            this.buttonMonitor.Text = "Monitor";
            this.buttonMonitor.UseVisualStyleBackColor = true;
            this.buttonMonitor.Click += new EventHandler(this.buttonMonitor_Click);
            // 
            // buttonLIF
            // 
            this.buttonLIF.Location = new Point(136, 60);
            this.buttonLIF.Name = "buttonLIF";
            this.buttonLIF.Size = new Size(118, 23);
            this.buttonLIF.TabIndex = 2;
            this.buttonLIF.Text = "Location";
            this.buttonLIF.UseVisualStyleBackColor = true;
            this.buttonLIF.Click += new EventHandler(this.buttonLIF_Click);
            // 
            // buttonHangup
            // 
            this.buttonHangup.DialogResult = DialogResult.Cancel;
            this.buttonHangup.Location = new Point(260, 60);
            this.buttonHangup.Name = "buttonHangup";
            this.buttonHangup.Size = new Size(118, 23);
            this.buttonHangup.TabIndex = 3;
            this.buttonHangup.Text = "Hang up";
            this.buttonHangup.UseVisualStyleBackColor = true;
            // 
            // FormIDMismatch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonHangup;
            this.ClientSize = new Size(390, 95);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonMonitor);
            this.Controls.Add(this.buttonLIF);
            this.Controls.Add(this.buttonHangup);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIDMismatch";
            this.ShowInTaskbar = false;
            this.Text = "Monitor ID Mismatch";
            this.Load += new EventHandler(this.FormIDMismatch_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
