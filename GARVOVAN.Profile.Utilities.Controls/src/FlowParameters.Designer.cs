namespace GARVOVAN.Profile.Utilities.Controls
{
    partial class FlowParameters
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.checkBoxStoreData = new System.Windows.Forms.CheckBox();
            this.comboBoxVelocityType = new System.Windows.Forms.ComboBox();
            this.labelVelocityType = new System.Windows.Forms.Label();
            this.comboBoxDepthType = new System.Windows.Forms.ComboBox();
            this.labelDepthType = new System.Windows.Forms.Label();
            this.comboBoxFlowType = new System.Windows.Forms.ComboBox();
            this.labelFlowType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.checkBoxStoreData);
            this.groupBoxParameters.Controls.Add(this.comboBoxVelocityType);
            this.groupBoxParameters.Controls.Add(this.labelVelocityType);
            this.groupBoxParameters.Controls.Add(this.comboBoxDepthType);
            this.groupBoxParameters.Controls.Add(this.labelDepthType);
            this.groupBoxParameters.Controls.Add(this.comboBoxFlowType);
            this.groupBoxParameters.Controls.Add(this.labelFlowType);
            this.groupBoxParameters.Location = new System.Drawing.Point(8, 0);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.Size = new System.Drawing.Size(264, 144);
            this.groupBoxParameters.TabIndex = 0;
            this.groupBoxParameters.TabStop = false;
            this.groupBoxParameters.Text = "Parameters";
            // 
            // checkBoxStoreData
            // 
            this.checkBoxStoreData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxStoreData.Location = new System.Drawing.Point(8, 112);
            this.checkBoxStoreData.Name = "checkBoxStoreData";
            this.checkBoxStoreData.Size = new System.Drawing.Size(112, 16);
            this.checkBoxStoreData.TabIndex = 3;
            this.checkBoxStoreData.Text = "Store Data";
            // 
            // comboBoxVelocityType
            // 
            this.comboBoxVelocityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVelocityType.Location = new System.Drawing.Point(104, 80);
            this.comboBoxVelocityType.Name = "comboBoxVelocityType";
            this.comboBoxVelocityType.Size = new System.Drawing.Size(144, 21);
            this.comboBoxVelocityType.TabIndex = 2;
            // 
            // labelVelocityType
            // 
            this.labelVelocityType.Location = new System.Drawing.Point(8, 80);
            this.labelVelocityType.Name = "labelVelocityType";
            this.labelVelocityType.Size = new System.Drawing.Size(88, 16);
            this.labelVelocityType.TabIndex = 4;
            this.labelVelocityType.Text = "Velocity Type";
            // 
            // comboBoxDepthType
            // 
            this.comboBoxDepthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDepthType.Location = new System.Drawing.Point(104, 48);
            this.comboBoxDepthType.Name = "comboBoxDepthType";
            this.comboBoxDepthType.Size = new System.Drawing.Size(144, 21);
            this.comboBoxDepthType.TabIndex = 1;
            // 
            // labelDepthType
            // 
            this.labelDepthType.Location = new System.Drawing.Point(8, 48);
            this.labelDepthType.Name = "labelDepthType";
            this.labelDepthType.Size = new System.Drawing.Size(80, 16);
            this.labelDepthType.TabIndex = 2;
            this.labelDepthType.Text = "Depth Type";
            // 
            // comboBoxFlowType
            // 
            this.comboBoxFlowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFlowType.Location = new System.Drawing.Point(104, 16);
            this.comboBoxFlowType.Name = "comboBoxFlowType";
            this.comboBoxFlowType.Size = new System.Drawing.Size(144, 21);
            this.comboBoxFlowType.TabIndex = 0;
            // 
            // labelFlowType
            // 
            this.labelFlowType.Location = new System.Drawing.Point(8, 16);
            this.labelFlowType.Name = "labelFlowType";
            this.labelFlowType.Size = new System.Drawing.Size(56, 16);
            this.labelFlowType.TabIndex = 0;
            this.labelFlowType.Text = "Flow Type";
            // 
            // FlowParameters
            // 
            this.Controls.Add(this.groupBoxParameters);
            this.Name = "FlowParameters";
            this.Size = new System.Drawing.Size(280, 152);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxParameters;
        private System.Windows.Forms.Label labelFlowType;
        private System.Windows.Forms.ComboBox comboBoxFlowType;
        private System.Windows.Forms.ComboBox comboBoxDepthType;
        private System.Windows.Forms.Label labelDepthType;
        private System.Windows.Forms.ComboBox comboBoxVelocityType;
        private System.Windows.Forms.Label labelVelocityType;
        private System.Windows.Forms.CheckBox checkBoxStoreData;
    }
}
