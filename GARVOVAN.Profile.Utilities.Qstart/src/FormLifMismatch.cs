/*
 * A modal dialog that lists configuration mismatches filled in through DisplayItems. The caller
 * reads the answer only from ShowDialog's result: OK comes from "Use monitor's", and Cancel comes
 * from "Keep location's" or Escape.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Lists where the configuration uploaded from the monitor differs from the location's.
    /// OK takes the monitor's configuration; Cancel keeps the location's.
    /// </summary>
    public class FormLifMismatch : Form
    {
        public FormLifMismatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The mismatches to list, one line each.
        /// </summary>
        public ArrayList DisplayItems
        {
            set
            {
                // Clearing first means a second assignment replaces the list instead of adding to
                // it; a null value throws at ToArray.
                listBoxMismatches.Items.Clear();
                listBoxMismatches.Items.AddRange(value.ToArray());
            }
        }

        #region Windows Form Designer generated code

        private Label labelMessage;
        private ListBox listBoxMismatches;
        private Button buttonOK;
        private Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelMessage = new Label();
            this.listBoxMismatches = new ListBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new Point(12, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(360, 32);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "The monitor's configuration differs from the location's in:";
            // 
            // listBoxMismatches
            // 
            this.listBoxMismatches.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listBoxMismatches.IntegralHeight = false;
            this.listBoxMismatches.Location = new Point(12, 44);
            this.listBoxMismatches.Name = "listBoxMismatches";
            this.listBoxMismatches.SelectionMode = SelectionMode.None;
            this.listBoxMismatches.Size = new Size(360, 200);
            this.listBoxMismatches.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(132, 254);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(130, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "Use monitor's";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(268, 254);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(104, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Keep location's";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormLifMismatch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(384, 289);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.listBoxMismatches);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLifMismatch";
            this.ShowInTaskbar = false;
            this.Text = "Configuration Mismatch";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
