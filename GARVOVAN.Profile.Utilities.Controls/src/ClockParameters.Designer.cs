namespace GARVOVAN.Profile.Utilities.Controls {
    partial class ClockParameters {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBoxDST = new System.Windows.Forms.GroupBox();
            this.comboBoxDSTHour = new System.Windows.Forms.ComboBox();
            this.labelDSTHour = new System.Windows.Forms.Label();
            this.comboBoxDSTDay = new System.Windows.Forms.ComboBox();
            this.labelDSTDay = new System.Windows.Forms.Label();
            this.comboBoxDSTMonth = new System.Windows.Forms.ComboBox();
            this.labelDSTMonth = new System.Windows.Forms.Label();
            this.groupBoxStandard = new System.Windows.Forms.GroupBox();
            this.comboBoxStandardHour = new System.Windows.Forms.ComboBox();
            this.labelStandardHour = new System.Windows.Forms.Label();
            this.comboBoxStandardDay = new System.Windows.Forms.ComboBox();
            this.labelStandardDay = new System.Windows.Forms.Label();
            this.comboBoxStandardMonth = new System.Windows.Forms.ComboBox();
            this.labelStandardMonth = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxDST.SuspendLayout();
            this.groupBoxStandard.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDST
            // 
            this.groupBoxDST.Controls.Add(this.comboBoxDSTHour);
            this.groupBoxDST.Controls.Add(this.labelDSTHour);
            this.groupBoxDST.Controls.Add(this.comboBoxDSTDay);
            this.groupBoxDST.Controls.Add(this.labelDSTDay);
            this.groupBoxDST.Controls.Add(this.comboBoxDSTMonth);
            this.groupBoxDST.Controls.Add(this.labelDSTMonth);
            this.groupBoxDST.Location = new System.Drawing.Point( 12, 3 );
            this.groupBoxDST.Name = "groupBoxDST";
            this.groupBoxDST.Size = new System.Drawing.Size( 204, 107 );
            this.groupBoxDST.TabIndex = 0;
            this.groupBoxDST.TabStop = false;
            this.groupBoxDST.Text = "DST Parameters";
            // 
            // comboBoxDSTHour
            // 
            this.comboBoxDSTHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDSTHour.FormattingEnabled = true;
            this.comboBoxDSTHour.Location = new System.Drawing.Point( 67, 70 );
            this.comboBoxDSTHour.Name = "comboBoxDSTHour";
            this.comboBoxDSTHour.Size = new System.Drawing.Size( 121, 21 );
            this.comboBoxDSTHour.TabIndex = 5;
            // 
            // labelDSTHour
            // 
            this.labelDSTHour.AutoSize = true;
            this.labelDSTHour.Location = new System.Drawing.Point( 6, 70 );
            this.labelDSTHour.Name = "labelDSTHour";
            this.labelDSTHour.Size = new System.Drawing.Size( 30, 13 );
            this.labelDSTHour.TabIndex = 4;
            this.labelDSTHour.Text = "Hour";
            // 
            // comboBoxDSTDay
            // 
            this.comboBoxDSTDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDSTDay.FormattingEnabled = true;
            this.comboBoxDSTDay.Location = new System.Drawing.Point( 67, 43 );
            this.comboBoxDSTDay.Name = "comboBoxDSTDay";
            this.comboBoxDSTDay.Size = new System.Drawing.Size( 121, 21 );
            this.comboBoxDSTDay.TabIndex = 3;
            // 
            // labelDSTDay
            // 
            this.labelDSTDay.AutoSize = true;
            this.labelDSTDay.Location = new System.Drawing.Point( 6, 43 );
            this.labelDSTDay.Name = "labelDSTDay";
            this.labelDSTDay.Size = new System.Drawing.Size( 26, 13 );
            this.labelDSTDay.TabIndex = 2;
            this.labelDSTDay.Text = "Day";
            // 
            // comboBoxDSTMonth
            // 
            this.comboBoxDSTMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDSTMonth.FormattingEnabled = true;
            this.comboBoxDSTMonth.Location = new System.Drawing.Point( 67, 16 );
            this.comboBoxDSTMonth.Name = "comboBoxDSTMonth";
            this.comboBoxDSTMonth.Size = new System.Drawing.Size( 121, 21 );
            this.comboBoxDSTMonth.TabIndex = 1;
            // 
            // labelDSTMonth
            // 
            this.labelDSTMonth.AutoSize = true;
            this.labelDSTMonth.Location = new System.Drawing.Point( 6, 16 );
            this.labelDSTMonth.Name = "labelDSTMonth";
            this.labelDSTMonth.Size = new System.Drawing.Size( 37, 13 );
            this.labelDSTMonth.TabIndex = 0;
            this.labelDSTMonth.Text = "Month";
            // 
            // groupBoxStandard
            // 
            this.groupBoxStandard.Controls.Add(this.comboBoxStandardHour);
            this.groupBoxStandard.Controls.Add(this.labelStandardHour);
            this.groupBoxStandard.Controls.Add(this.comboBoxStandardDay);
            this.groupBoxStandard.Controls.Add(this.labelStandardDay);
            this.groupBoxStandard.Controls.Add(this.comboBoxStandardMonth);
            this.groupBoxStandard.Controls.Add(this.labelStandardMonth);
            this.groupBoxStandard.Location = new System.Drawing.Point( 12, 116 );
            this.groupBoxStandard.Name = "groupBoxStandard";
            this.groupBoxStandard.Size = new System.Drawing.Size( 204, 107 );
            this.groupBoxStandard.TabIndex = 1;
            this.groupBoxStandard.TabStop = false;
            this.groupBoxStandard.Text = "Standard Parameters";
            // 
            // comboBoxStandardHour
            // 
            this.comboBoxStandardHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStandardHour.FormattingEnabled = true;
            this.comboBoxStandardHour.Location = new System.Drawing.Point( 67, 70 );
            this.comboBoxStandardHour.Name = "comboBoxStandardHour";
            this.comboBoxStandardHour.Size = new System.Drawing.Size( 121, 21 );
            this.comboBoxStandardHour.TabIndex = 5;
            // 
            // labelStandardHour
            // 
            this.labelStandardHour.AutoSize = true;
            this.labelStandardHour.Location = new System.Drawing.Point( 6, 70 );
            this.labelStandardHour.Name = "labelStandardHour";
            this.labelStandardHour.Size = new System.Drawing.Size( 30, 13 );
            this.labelStandardHour.TabIndex = 4;
            this.labelStandardHour.Text = "Hour";
            // 
            // comboBoxStandardDay
            // 
            this.comboBoxStandardDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStandardDay.FormattingEnabled = true;
            this.comboBoxStandardDay.Location = new System.Drawing.Point( 67, 43 );
            this.comboBoxStandardDay.Name = "comboBoxStandardDay";
            this.comboBoxStandardDay.Size = new System.Drawing.Size( 121, 21 );
            this.comboBoxStandardDay.TabIndex = 3;
            // 
            // labelStandardDay
            // 
            this.labelStandardDay.AutoSize = true;
            this.labelStandardDay.Location = new System.Drawing.Point( 6, 43 );
            this.labelStandardDay.Name = "labelStandardDay";
            this.labelStandardDay.Size = new System.Drawing.Size( 26, 13 );
            this.labelStandardDay.TabIndex = 2;
            this.labelStandardDay.Text = "Day";
            // 
            // comboBoxStandardMonth
            // 
            this.comboBoxStandardMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStandardMonth.FormattingEnabled = true;
            this.comboBoxStandardMonth.Location = new System.Drawing.Point( 67, 16 );
            this.comboBoxStandardMonth.Name = "comboBoxStandardMonth";
            this.comboBoxStandardMonth.Size = new System.Drawing.Size( 121, 21 );
            this.comboBoxStandardMonth.TabIndex = 1;
            // 
            // labelStandardMonth
            // 
            this.labelStandardMonth.AutoSize = true;
            this.labelStandardMonth.Location = new System.Drawing.Point( 6, 16 );
            this.labelStandardMonth.Name = "labelStandardMonth";
            this.labelStandardMonth.Size = new System.Drawing.Size( 37, 13 );
            this.labelStandardMonth.TabIndex = 0;
            this.labelStandardMonth.Text = "Month";
            // 
            // ClockParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.groupBoxStandard );
            this.Controls.Add( this.groupBoxDST );
            this.Name = "ClockParameters";
            this.Size = new System.Drawing.Size( 225, 232 );
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxDST.ResumeLayout( false );
            this.groupBoxDST.PerformLayout();
            this.groupBoxStandard.ResumeLayout( false );
            this.groupBoxStandard.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxDST;
        private System.Windows.Forms.ComboBox comboBoxDSTHour;
        private System.Windows.Forms.Label labelDSTHour;
        private System.Windows.Forms.ComboBox comboBoxDSTDay;
        private System.Windows.Forms.Label labelDSTDay;
        private System.Windows.Forms.ComboBox comboBoxDSTMonth;
        private System.Windows.Forms.Label labelDSTMonth;
        private System.Windows.Forms.GroupBox groupBoxStandard;
        private System.Windows.Forms.ComboBox comboBoxStandardHour;
        private System.Windows.Forms.Label labelStandardHour;
        private System.Windows.Forms.ComboBox comboBoxStandardDay;
        private System.Windows.Forms.Label labelStandardDay;
        private System.Windows.Forms.ComboBox comboBoxStandardMonth;
        private System.Windows.Forms.Label labelStandardMonth;
    }
}
