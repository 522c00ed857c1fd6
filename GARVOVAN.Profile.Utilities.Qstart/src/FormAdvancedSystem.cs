/*
 * A fixed-size modal dialog with two float entries, for the accelerometer slope and rotation
 * tolerances in degrees, and OK and Cancel buttons that Enter and Esc also trigger. The form only
 * holds the values: the caller fills the two properties, shows the dialog and reads them back.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System.Drawing;
    using System.Windows.Forms;
    using GARVOVAN.Profile.Utilities.Controls;

    /// <summary>
    /// Lets advanced users set the accelerometer tolerances (AdvancedSystemParameters) beyond
    /// which a sensor's slope or rotation reading is reported as out of range.
    /// </summary>
    public class FormAdvancedSystem : Form
    {
        public FormAdvancedSystem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These pass straight through to the text boxes and keep no copy, so the caller should
        /// read them only after ShowDialog returns OK.
        /// </summary>
        public float AccelerometerSlopeTolerance
        {
            get { return textBoxSlope.Value; }
            set { textBoxSlope.Value = value; }
        }

        public float AccelerometerRotationTolerance
        {
            get { return textBoxRotation.Value; }
            set { textBoxRotation.Value = value; }
        }

        #region Windows Form Designer generated code

        private Label labelSlope;
        private Label labelRotation;
        private TextBoxFloat textBoxSlope;
        private TextBoxFloat textBoxRotation;
        private Button buttonOK;
        private Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelSlope = new Label();
            this.labelRotation = new Label();
            this.textBoxSlope = new TextBoxFloat();
            this.textBoxRotation = new TextBoxFloat();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelSlope
            // 
            this.labelSlope.Location = new Point(12, 15);
            this.labelSlope.Name = "labelSlope";
            this.labelSlope.Size = new Size(200, 20);
            this.labelSlope.TabIndex = 0;
            this.labelSlope.Text = "Accelerometer slope tolerance (deg)";
            // 
            // textBoxSlope
            // 
            this.textBoxSlope.Location = new Point(218, 12);
            this.textBoxSlope.Name = "textBoxSlope";
            this.textBoxSlope.Size = new Size(60, 20);
            this.textBoxSlope.TabIndex = 1;
            // 
            // labelRotation
            // 
            this.labelRotation.Location = new Point(12, 41);
            this.labelRotation.Name = "labelRotation";
            this.labelRotation.Size = new Size(200, 20);
            this.labelRotation.TabIndex = 2;
            this.labelRotation.Text = "Accelerometer rotation tolerance (deg)";
            // 
            // textBoxRotation
            // 
            this.textBoxRotation.Location = new Point(218, 38);
            this.textBoxRotation.Name = "textBoxRotation";
            this.textBoxRotation.Size = new Size(60, 20);
            this.textBoxRotation.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(122, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(203, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormAdvancedSystem
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(290, 107);
            this.Controls.Add(this.labelSlope);
            this.Controls.Add(this.textBoxSlope);
            this.Controls.Add(this.labelRotation);
            this.Controls.Add(this.textBoxRotation);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdvancedSystem";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Advanced System Parameters";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
