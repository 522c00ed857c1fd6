namespace GARVOVAN.Profile.Utilities.Controls
{
    partial class PipeControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pesgo = new Gigasoft.ProEssentials.Pesgo();
            this.SuspendLayout();
            // 
            // pesgo
            // 
            this.pesgo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pesgo.Location = new System.Drawing.Point(0, 0);
            this.pesgo.Name = "pesgo";
            this.pesgo.Size = new System.Drawing.Size(150, 150);
            this.pesgo.TabIndex = 0;
            // 
            // PipeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pesgo);
            this.Name = "PipeControl";
            this.ResumeLayout(false);
        }

        #endregion

        private Gigasoft.ProEssentials.Pesgo pesgo;
    }
}
