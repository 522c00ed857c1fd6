namespace GARVOVAN.Profile.Utilities.Qstart
{
  partial class FormReport
  {
    private System.Windows.Forms.SplitContainer splitContainer1;
    private Gigasoft.ProEssentials.Pesgo pesgo;
    private System.Windows.Forms.DataGridView dataGridView;
    private System.Windows.Forms.Button buttonEntities;
    private System.Windows.Forms.GroupBox groupBoxView;
    private System.Windows.Forms.ComboBox comboBoxView;
    private System.Windows.Forms.ToolTip toolTip;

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

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.buttonEntities = new System.Windows.Forms.Button();
      this.groupBoxView = new System.Windows.Forms.GroupBox();
      this.comboBoxView = new System.Windows.Forms.ComboBox();
      this.pesgo = new Gigasoft.ProEssentials.Pesgo();
      this.dataGridView = new System.Windows.Forms.DataGridView();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.groupBoxView.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.buttonEntities);
      this.splitContainer1.Panel1.Controls.Add(this.groupBoxView);
      this.splitContainer1.Panel1.Controls.Add(this.pesgo);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.dataGridView);
      this.splitContainer1.Size = new System.Drawing.Size(888, 527);
      this.splitContainer1.SplitterDistance = 539;
      this.splitContainer1.TabIndex = 0;
      // 
      // buttonEntities
      // 
      this.buttonEntities.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonEntities.Location = new System.Drawing.Point(186, 485);
      this.buttonEntities.Name = "buttonEntities";
      this.buttonEntities.Size = new System.Drawing.Size(86, 26);
      this.buttonEntities.TabIndex = 3;
      this.buttonEntities.Text = "Entities";
      this.buttonEntities.UseVisualStyleBackColor = true;
      this.buttonEntities.Click += new System.EventHandler(this.buttonEntities_Click);
      // 
      // groupBoxView
      // 
      this.groupBoxView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.groupBoxView.Controls.Add(this.comboBoxView);
      this.groupBoxView.Location = new System.Drawing.Point(11, 469);
      this.groupBoxView.Name = "groupBoxView";
      this.groupBoxView.Size = new System.Drawing.Size(169, 48);
      this.groupBoxView.TabIndex = 2;
      this.groupBoxView.TabStop = false;
      this.groupBoxView.Text = "Report Type";
      // 
      // comboBoxView
      // 
      this.comboBoxView.FormattingEnabled = true;
      this.comboBoxView.Location = new System.Drawing.Point(15, 16);
      this.comboBoxView.Name = "comboBoxView";
      this.comboBoxView.Size = new System.Drawing.Size(142, 21);
      this.comboBoxView.TabIndex = 0;
      // 
      // pesgo
      // 
      this.pesgo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pesgo.Location = new System.Drawing.Point(0, 0);
      this.pesgo.Name = "pesgo";
      this.pesgo.Size = new System.Drawing.Size(536, 463);
      this.pesgo.TabIndex = 1;
      // 
      // dataGridView
      // 
      this.dataGridView.AllowUserToAddRows = false;
      this.dataGridView.AllowUserToDeleteRows = false;
      this.dataGridView.AllowUserToResizeRows = false;
      this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridView.Location = new System.Drawing.Point(0, 0);
      this.dataGridView.Name = "dataGridView";
      this.dataGridView.Size = new System.Drawing.Size(345, 527);
      this.dataGridView.TabIndex = 0;
      // 
      // FormReport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(888, 527);
      this.Controls.Add(this.splitContainer1);
      this.Name = "FormReport";
      this.Text = "View Data";
      this.Load += new System.EventHandler(this.FormReport_Load);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.groupBoxView.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
