/*
 * Two enums map the report's choices onto DataType and SpanType values, and a fixed-size modal
 * dialog gathers those choices: a file kind, all data or an interval, and the interval's two ends.
 * The properties read the controls directly, so they mean something once the dialog returns. The
 * time pickers are enabled only while Interval is chosen. They start one week apart, with the end
 * on the current minute.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Which of a location's data files the historical report reads.
    /// </summary>
    public enum HistoricalDataType : int
    {
        /// <summary>
        /// The collected bin.### files.
        /// </summary>
        BinDat = DataType.BinDat,
        /// <summary>
        /// The exported data###.csv files.
        /// </summary>
        CSV = DataType.CSV
    }

    /// <summary>
    /// Whether the report reads all the data or only StartTime to EndTime.
    /// </summary>
    public enum HistoricalDataSpan : int
    {
        /// <summary>
        /// The numbers are taken from SpanType, so a cast between the two enums keeps the meaning,
        /// as it does for HistoricalDataType and DataType.
        /// </summary>
        Whole = SpanType.All,
        Specified = SpanType.Specified
    }

    /// <summary>
    /// Picks the data a historical report is made of: the kind of data file and the time span.
    /// </summary>
    public class FormHistorical : Form
    {
        public FormHistorical()
        {
            InitializeComponent();
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", GetType().Assembly);
            groupBoxType.Text = rm.GetString("strHistoricalType");
            groupBoxSpan.Text = rm.GetString("strHistoricalSpan");
            labelStart.Text = rm.GetString("strHistoricalStart");
            labelEnd.Text = rm.GetString("strHistoricalEnd");
            // The pickers show whole minutes, so the times start on a whole minute too.
            DateTime now = DateTime.Now;
            // Drops the part past the whole minute, so 10:37:42.5 becomes 10:37:00.0 and the start
            // set from it below is whole too.
            dateTimePickerEnd.Value = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerMinute));
            dateTimePickerStart.Value = dateTimePickerEnd.Value.AddDays(-7);
            // This is needed at start because All data is checked, so both pickers begin disabled.
            EnableTimes();
        }

        public HistoricalDataType DataType
        {
            // Any state other than CSV being checked gives BinDat.
            get { return radioButtonCsv.Checked ? HistoricalDataType.CSV : HistoricalDataType.BinDat; }
        }

        public HistoricalDataSpan Span
        {
            get { return radioButtonSpecified.Checked ? HistoricalDataSpan.Specified : HistoricalDataSpan.Whole; }
        }

        /// <summary>
        /// Returned even when Span is Whole; the caller decides from Span whether to use it.
        /// </summary>
        public DateTime StartTime
        {
            get { return dateTimePickerStart.Value; }
        }

        public DateTime EndTime
        {
            get { return dateTimePickerEnd.Value; }
        }

        private void EnableTimes()
        {
            dateTimePickerStart.Enabled = radioButtonSpecified.Checked;
            dateTimePickerEnd.Enabled = radioButtonSpecified.Checked;
        }

        /// <summary>
        /// CheckedChanged fires both when Interval gets checked and when All data takes the check
        /// from it, so this one handler covers both switches.
        /// </summary>
        private void radioButtonSpecified_CheckedChanged(object sender, EventArgs e)
        {
            EnableTimes();
        }

        #region Windows Form Designer generated code

        private GroupBox groupBoxType;
        private RadioButton radioButtonBinDat;
        private RadioButton radioButtonCsv;
        private GroupBox groupBoxSpan;
        private RadioButton radioButtonWhole;
        private RadioButton radioButtonSpecified;
        private Label labelStart;
        private Label labelEnd;
        private DateTimePicker dateTimePickerStart;
        private DateTimePicker dateTimePickerEnd;
        private Button buttonOK;
        private Button buttonCancel;

        private void InitializeComponent()
        {
            this.groupBoxType = new GroupBox();
            this.radioButtonBinDat = new RadioButton();
            this.radioButtonCsv = new RadioButton();
            this.groupBoxSpan = new GroupBox();
            this.radioButtonWhole = new RadioButton();
            this.radioButtonSpecified = new RadioButton();
            this.labelStart = new Label();
            this.labelEnd = new Label();
            this.dateTimePickerStart = new DateTimePicker();
            this.dateTimePickerEnd = new DateTimePicker();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.groupBoxType.SuspendLayout();
            this.groupBoxSpan.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxType
            // 
            this.groupBoxType.Controls.Add(this.radioButtonBinDat);
            this.groupBoxType.Controls.Add(this.radioButtonCsv);
            this.groupBoxType.Location = new Point(12, 12);
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Size = new Size(300, 48);
            this.groupBoxType.TabIndex = 0;
            this.groupBoxType.TabStop = false;
            this.groupBoxType.Text = "Historical Type";
            // 
            // radioButtonBinDat
            // 
            this.radioButtonBinDat.Checked = true;
            this.radioButtonBinDat.Location = new Point(12, 19);
            this.radioButtonBinDat.Name = "radioButtonBinDat";
            this.radioButtonBinDat.Size = new Size(130, 20);
            this.radioButtonBinDat.TabIndex = 0;
            this.radioButtonBinDat.TabStop = true;
            this.radioButtonBinDat.Text = "Binary (bin.*)";
            // 
            // radioButtonCsv
            // 
            this.radioButtonCsv.Location = new Point(150, 19);
            this.radioButtonCsv.Name = "radioButtonCsv";
            this.radioButtonCsv.Size = new Size(130, 20);
            this.radioButtonCsv.TabIndex = 1;
            this.radioButtonCsv.Text = "CSV (data*.csv)";
            // 
            // groupBoxSpan
            // 
            this.groupBoxSpan.Controls.Add(this.radioButtonWhole);
            this.groupBoxSpan.Controls.Add(this.radioButtonSpecified);
            this.groupBoxSpan.Controls.Add(this.labelStart);
            this.groupBoxSpan.Controls.Add(this.dateTimePickerStart);
            this.groupBoxSpan.Controls.Add(this.labelEnd);
            this.groupBoxSpan.Controls.Add(this.dateTimePickerEnd);
            this.groupBoxSpan.Location = new Point(12, 66);
            this.groupBoxSpan.Name = "groupBoxSpan";
            this.groupBoxSpan.Size = new Size(300, 106);
            this.groupBoxSpan.TabIndex = 1;
            this.groupBoxSpan.TabStop = false;
            this.groupBoxSpan.Text = "Interval Span";
            // 
            // radioButtonWhole
            // 
            this.radioButtonWhole.Checked = true;
            this.radioButtonWhole.Location = new Point(12, 19);
            this.radioButtonWhole.Name = "radioButtonWhole";
            this.radioButtonWhole.Size = new Size(130, 20);
            this.radioButtonWhole.TabIndex = 0;
            this.radioButtonWhole.TabStop = true;
            this.radioButtonWhole.Text = "All data";
            // 
            // radioButtonSpecified
            // 
            this.radioButtonSpecified.Location = new Point(150, 19);
            this.radioButtonSpecified.Name = "radioButtonSpecified";
            this.radioButtonSpecified.Size = new Size(130, 20);
            this.radioButtonSpecified.TabIndex = 1;
            this.radioButtonSpecified.Text = "Interval";
            this.radioButtonSpecified.CheckedChanged += new EventHandler(this.radioButtonSpecified_CheckedChanged);
            // 
            // labelStart
            // 
            this.labelStart.Location = new Point(12, 49);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new Size(110, 20);
            this.labelStart.TabIndex = 2;
            this.labelStart.Text = "Interval Beginning";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerStart.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new Point(128, 46);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new Size(160, 20);
            this.dateTimePickerStart.TabIndex = 3;
            // 
            // labelEnd
            // 
            this.labelEnd.Location = new Point(12, 77);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new Size(110, 20);
            this.labelEnd.TabIndex = 4;
            this.labelEnd.Text = "Interval End";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerEnd.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new Point(128, 74);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new Size(160, 20);
            this.dateTimePickerEnd.TabIndex = 5;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(156, 182);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(237, 182);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormHistorical
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(324, 217);
            this.Controls.Add(this.groupBoxType);
            this.Controls.Add(this.groupBoxSpan);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHistorical";
            this.ShowInTaskbar = false;
            this.Text = "Historical Data";
            this.groupBoxType.ResumeLayout(false);
            this.groupBoxSpan.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
