/*
 * A fixed-size modal dialog with two date-time pickers shown to the second, and Collect and Cancel
 * buttons that Enter and Esc trigger. The two properties pass straight to the pickers, and nothing
 * here compares the two times.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for the time range of the data to collect from the monitor. The caller sets both ends
    /// and reads them back after OK; it puts a range entered backwards in order itself.
    /// </summary>
    public class FormCollect : Form
    {
        public FormCollect()
        {
            InitializeComponent();
            // Localized label texts replace the designer's. A name missing from the resources
            // gives null, which shows as an empty label.
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", GetType().Assembly);
            labelStart.Text = rm.GetString("strCollectStart");
            labelEnd.Text = rm.GetString("strCollectEnd");
        }

        /// <summary>
        /// Setting a time outside the picker's MinDate..MaxDate throws ArgumentOutOfRangeException.
        /// </summary>
        public DateTime StartTime
        {
            get { return dateTimePickerStart.Value; }
            set { dateTimePickerStart.Value = value; }
        }

        public DateTime EndTime
        {
            get { return dateTimePickerEnd.Value; }
            set { dateTimePickerEnd.Value = value; }
        }

        #region Windows Form Designer generated code

        private Label labelStart;
        private Label labelEnd;
        private DateTimePicker dateTimePickerStart;
        private DateTimePicker dateTimePickerEnd;
        private Button buttonOK;
        private Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelStart = new Label();
            this.labelEnd = new Label();
            this.dateTimePickerStart = new DateTimePicker();
            this.dateTimePickerEnd = new DateTimePicker();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelStart
            // 
            this.labelStart.Location = new Point(12, 15);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new Size(80, 20);
            this.labelStart.TabIndex = 0;
            this.labelStart.Text = "Start Time";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerStart.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new Point(98, 12);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new Size(160, 20);
            this.dateTimePickerStart.TabIndex = 1;
            // 
            // labelEnd
            // 
            this.labelEnd.Location = new Point(12, 41);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new Size(80, 20);
            this.labelEnd.TabIndex = 2;
            this.labelEnd.Text = "End Time";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerEnd.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new Point(98, 38);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new Size(160, 20);
            this.dateTimePickerEnd.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(102, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "Collect";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(183, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormCollect
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(270, 107);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.dateTimePickerStart);
            this.Controls.Add(this.labelEnd);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCollect";
            this.ShowInTaskbar = false;
            this.Text = "Collect Data";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
