/*
 * Builds a read-only summary of a ModemConfiguration in one multi-line label, and enables the
 * Update button only when the modem reports an available update.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the monitor's modem (model, revision, IMEI, ICCID) and its firmware over the air
    /// state. OK, offered only when an update is available, schedules the update.
    /// </summary>
    public class FormFota : Form
    {
        public FormFota(ModemConfiguration modem)
        {
            InitializeComponent();
            // The six lines sit beside the six titles of labelNames in the same order. When an
            // update is available but FotaRevision is null, the last line reads Available.
            labelValues.Text = string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}",
                modem.Model, modem.Revision, modem.IMEI, modem.ICCID,
                modem.FotaScheduled ? "Scheduled" : "Not scheduled",
                modem.FotaAvailable ? (modem.FotaRevision ?? "Available") : "None");
            buttonOK.Enabled = modem.FotaAvailable;
        }

        #region Windows Form Designer generated code

        private Label labelNames;
        private Label labelValues;
        private Button buttonOK;
        private Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelNames = new Label();
            this.labelValues = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelNames
            // 
            this.labelNames.Location = new Point(12, 12);
            this.labelNames.Name = "labelNames";
            this.labelNames.Size = new Size(100, 96);
            this.labelNames.TabIndex = 0;
            this.labelNames.Text = "Modem model\nRevision\nIMEI\nICCID\nUpdate\nAvailable update";
            // 
            // labelValues
            // 
            this.labelValues.Location = new Point(118, 12);
            this.labelValues.Name = "labelValues";
            this.labelValues.Size = new Size(200, 96);
            this.labelValues.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(162, 118);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "Update";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(243, 118);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormFota
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(330, 153);
            this.Controls.Add(this.labelNames);
            this.Controls.Add(this.labelValues);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFota";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modem Firmware";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
