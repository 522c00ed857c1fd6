namespace GARVOVAN.Profile.Utilities.Controls
{
	partial class EchoDataDelivery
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
			this.groupBoxFlowView = new System.Windows.Forms.GroupBox();
			this.comboBoxFlowViewFast = new System.Windows.Forms.ComboBox();
			this.textBoxFlowViewServer = new System.Windows.Forms.TextBox();
			this.labelFlowViewFast = new System.Windows.Forms.Label();
			this.labelFlowViewServer = new System.Windows.Forms.Label();
			this.comboBoxFlowViewNormal = new System.Windows.Forms.ComboBox();
			this.labelFlowViewNormal = new System.Windows.Forms.Label();
			this.groupBoxFtp1 = new System.Windows.Forms.GroupBox();
			this.comboBoxFtpCsv1 = new System.Windows.Forms.ComboBox();
			this.labelFtpCsv1 = new System.Windows.Forms.Label();
			this.checkBoxFtpOps1 = new System.Windows.Forms.CheckBox();
			this.comboBoxFtpFast1 = new System.Windows.Forms.ComboBox();
			this.labelFtpFast1 = new System.Windows.Forms.Label();
			this.comboBoxFtpNormal1 = new System.Windows.Forms.ComboBox();
			this.labelFtpNormal1 = new System.Windows.Forms.Label();
			this.comboBoxFtpMode1 = new System.Windows.Forms.ComboBox();
			this.labelFtpMode1 = new System.Windows.Forms.Label();
			this.textBoxFtpPassword1 = new System.Windows.Forms.TextBox();
			this.labelFtpPassword1 = new System.Windows.Forms.Label();
			this.textBoxFtpUsername1 = new System.Windows.Forms.TextBox();
			this.labelFtpUsername1 = new System.Windows.Forms.Label();
			this.textBoxFtpFolder1 = new System.Windows.Forms.TextBox();
			this.labelFtpFolder1 = new System.Windows.Forms.Label();
			this.textBoxFtpServer1 = new System.Windows.Forms.TextBox();
			this.labelFtpServer1 = new System.Windows.Forms.Label();
			this.groupBoxFtp2 = new System.Windows.Forms.GroupBox();
			this.comboBoxFtpCsv2 = new System.Windows.Forms.ComboBox();
			this.labelFtpCsv2 = new System.Windows.Forms.Label();
			this.checkBoxFtpOps2 = new System.Windows.Forms.CheckBox();
			this.comboBoxFtpFast2 = new System.Windows.Forms.ComboBox();
			this.labelFtpFast2 = new System.Windows.Forms.Label();
			this.comboBoxFtpNormal2 = new System.Windows.Forms.ComboBox();
			this.labelFtpNormal2 = new System.Windows.Forms.Label();
			this.comboBoxFtpMode2 = new System.Windows.Forms.ComboBox();
			this.labelFtpMode2 = new System.Windows.Forms.Label();
			this.textBoxFtpPassword2 = new System.Windows.Forms.TextBox();
			this.labelFtpPassword2 = new System.Windows.Forms.Label();
			this.textBoxFtpUsername2 = new System.Windows.Forms.TextBox();
			this.labelFtpUsername2 = new System.Windows.Forms.Label();
			this.textBoxFtpFolder2 = new System.Windows.Forms.TextBox();
			this.labelFtpFolder2 = new System.Windows.Forms.Label();
			this.textBoxFtpServer2 = new System.Windows.Forms.TextBox();
			this.labelFtpServer2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBoxFlowView.SuspendLayout();
			this.groupBoxFtp1.SuspendLayout();
			this.groupBoxFtp2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxFlowView
			// 
			this.groupBoxFlowView.Controls.Add(this.comboBoxFlowViewFast);
			this.groupBoxFlowView.Controls.Add(this.textBoxFlowViewServer);
			this.groupBoxFlowView.Controls.Add(this.labelFlowViewFast);
			this.groupBoxFlowView.Controls.Add(this.labelFlowViewServer);
			this.groupBoxFlowView.Controls.Add(this.comboBoxFlowViewNormal);
			this.groupBoxFlowView.Controls.Add(this.labelFlowViewNormal);
			this.groupBoxFlowView.Location = new System.Drawing.Point(3, 3);
			this.groupBoxFlowView.Name = "groupBoxFlowView";
			this.groupBoxFlowView.Size = new System.Drawing.Size(315, 70);
			this.groupBoxFlowView.TabIndex = 0;
			this.groupBoxFlowView.TabStop = false;
			this.groupBoxFlowView.Text = "FlowView";
			// 
			// comboBoxFlowViewFast
			// 
			this.comboBoxFlowViewFast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFlowViewFast.FormattingEnabled = true;
			this.comboBoxFlowViewFast.Location = new System.Drawing.Point(217, 39);
			this.comboBoxFlowViewFast.Name = "comboBoxFlowViewFast";
			this.comboBoxFlowViewFast.Size = new System.Drawing.Size(89, 21);
			this.comboBoxFlowViewFast.TabIndex = 3;
			// 
			// textBoxFlowViewServer
			// 
			this.textBoxFlowViewServer.Location = new System.Drawing.Point(75, 13);
			this.textBoxFlowViewServer.Name = "textBoxFlowViewServer";
			this.textBoxFlowViewServer.Size = new System.Drawing.Size(154, 20);
			this.textBoxFlowViewServer.TabIndex = 1;
			// 
			// labelFlowViewFast
			// 
			this.labelFlowViewFast.AutoSize = true;
			this.labelFlowViewFast.Location = new System.Drawing.Point(184, 42);
			this.labelFlowViewFast.Name = "labelFlowViewFast";
			this.labelFlowViewFast.Size = new System.Drawing.Size(27, 13);
			this.labelFlowViewFast.TabIndex = 2;
			this.labelFlowViewFast.Text = "Fast";
			// 
			// labelFlowViewServer
			// 
			this.labelFlowViewServer.AutoSize = true;
			this.labelFlowViewServer.Location = new System.Drawing.Point(6, 16);
			this.labelFlowViewServer.Name = "labelFlowViewServer";
			this.labelFlowViewServer.Size = new System.Drawing.Size(38, 13);
			this.labelFlowViewServer.TabIndex = 0;
			this.labelFlowViewServer.Text = "Server";
			// 
			// comboBoxFlowViewNormal
			// 
			this.comboBoxFlowViewNormal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFlowViewNormal.FormattingEnabled = true;
			this.comboBoxFlowViewNormal.Location = new System.Drawing.Point(75, 39);
			this.comboBoxFlowViewNormal.Name = "comboBoxFlowViewNormal";
			this.comboBoxFlowViewNormal.Size = new System.Drawing.Size(89, 21);
			this.comboBoxFlowViewNormal.TabIndex = 3;
			// 
			// labelFlowViewNormal
			// 
			this.labelFlowViewNormal.AutoSize = true;
			this.labelFlowViewNormal.Location = new System.Drawing.Point(6, 42);
			this.labelFlowViewNormal.Name = "labelFlowViewNormal";
			this.labelFlowViewNormal.Size = new System.Drawing.Size(40, 13);
			this.labelFlowViewNormal.TabIndex = 2;
			this.labelFlowViewNormal.Text = "Normal";
			// 
			// groupBoxFtp1
			// 
			this.groupBoxFtp1.Controls.Add(this.comboBoxFtpCsv1);
			this.groupBoxFtp1.Controls.Add(this.labelFtpCsv1);
			this.groupBoxFtp1.Controls.Add(this.checkBoxFtpOps1);
			this.groupBoxFtp1.Controls.Add(this.comboBoxFtpFast1);
			this.groupBoxFtp1.Controls.Add(this.labelFtpFast1);
			this.groupBoxFtp1.Controls.Add(this.comboBoxFtpNormal1);
			this.groupBoxFtp1.Controls.Add(this.labelFtpNormal1);
			this.groupBoxFtp1.Controls.Add(this.comboBoxFtpMode1);
			this.groupBoxFtp1.Controls.Add(this.labelFtpMode1);
			this.groupBoxFtp1.Controls.Add(this.textBoxFtpPassword1);
			this.groupBoxFtp1.Controls.Add(this.labelFtpPassword1);
			this.groupBoxFtp1.Controls.Add(this.textBoxFtpUsername1);
			this.groupBoxFtp1.Controls.Add(this.labelFtpUsername1);
			this.groupBoxFtp1.Controls.Add(this.textBoxFtpFolder1);
			this.groupBoxFtp1.Controls.Add(this.labelFtpFolder1);
			this.groupBoxFtp1.Controls.Add(this.textBoxFtpServer1);
			this.groupBoxFtp1.Controls.Add(this.labelFtpServer1);
			this.groupBoxFtp1.Location = new System.Drawing.Point(3, 79);
			this.groupBoxFtp1.Name = "groupBoxFtp1";
			this.groupBoxFtp1.Size = new System.Drawing.Size(315, 216);
			this.groupBoxFtp1.TabIndex = 2;
			this.groupBoxFtp1.TabStop = false;
			this.groupBoxFtp1.Text = "FTP Setup 1";
			// 
			// comboBoxFtpCsv1
			// 
			this.comboBoxFtpCsv1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFtpCsv1.FormattingEnabled = true;
			this.comboBoxFtpCsv1.Location = new System.Drawing.Point(75, 179);
			this.comboBoxFtpCsv1.Name = "comboBoxFtpCsv1";
			this.comboBoxFtpCsv1.Size = new System.Drawing.Size(89, 21);
			this.comboBoxFtpCsv1.TabIndex = 17;
			// 
			// labelFtpCsv1
			// 
			this.labelFtpCsv1.AutoSize = true;
			this.labelFtpCsv1.Location = new System.Drawing.Point(6, 182);
			this.labelFtpCsv1.Name = "labelFtpCsv1";
			this.labelFtpCsv1.Size = new System.Drawing.Size(63, 13);
			this.labelFtpCsv1.TabIndex = 16;
			this.labelFtpCsv1.Text = "CSV Format";
			// 
			// checkBoxFtpOps1
			// 
			this.checkBoxFtpOps1.AutoSize = true;
			this.checkBoxFtpOps1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxFtpOps1.Location = new System.Drawing.Point(173, 181);
			this.checkBoxFtpOps1.Name = "checkBoxFtpOps1";
			this.checkBoxFtpOps1.Size = new System.Drawing.Size(136, 17);
			this.checkBoxFtpOps1.TabIndex = 15;
			this.checkBoxFtpOps1.Text = "Enable FTP Operations";
			this.checkBoxFtpOps1.UseVisualStyleBackColor = true;
			this.checkBoxFtpOps1.Visible = false;
			// 
			// comboBoxFtpFast1
			// 
			this.comboBoxFtpFast1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFtpFast1.FormattingEnabled = true;
			this.comboBoxFtpFast1.Location = new System.Drawing.Point(217, 46);
			this.comboBoxFtpFast1.Name = "comboBoxFtpFast1";
			this.comboBoxFtpFast1.Size = new System.Drawing.Size(89, 21);
			this.comboBoxFtpFast1.TabIndex = 13;
			// 
			// labelFtpFast1
			// 
			this.labelFtpFast1.AutoSize = true;
			this.labelFtpFast1.Location = new System.Drawing.Point(184, 49);
			this.labelFtpFast1.Name = "labelFtpFast1";
			this.labelFtpFast1.Size = new System.Drawing.Size(27, 13);
			this.labelFtpFast1.TabIndex = 11;
			this.labelFtpFast1.Text = "Fast";
			// 
			// comboBoxFtpNormal1
			// 
			this.comboBoxFtpNormal1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFtpNormal1.FormattingEnabled = true;
			this.comboBoxFtpNormal1.Location = new System.Drawing.Point(75, 46);
			this.comboBoxFtpNormal1.Name = "comboBoxFtpNormal1";
			this.comboBoxFtpNormal1.Size = new System.Drawing.Size(89, 21);
			this.comboBoxFtpNormal1.TabIndex = 14;
			// 
			// labelFtpNormal1
			// 
			this.labelFtpNormal1.AutoSize = true;
			this.labelFtpNormal1.Location = new System.Drawing.Point(6, 49);
			this.labelFtpNormal1.Name = "labelFtpNormal1";
			this.labelFtpNormal1.Size = new System.Drawing.Size(40, 13);
			this.labelFtpNormal1.TabIndex = 12;
			this.labelFtpNormal1.Text = "Normal";
			// 
			// comboBoxFtpMode1
			// 
			this.comboBoxFtpMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFtpMode1.FormattingEnabled = true;
			this.comboBoxFtpMode1.Location = new System.Drawing.Point(75, 19);
			this.comboBoxFtpMode1.Name = "comboBoxFtpMode1";
			this.comboBoxFtpMode1.Size = new System.Drawing.Size(89, 21);
			this.comboBoxFtpMode1.TabIndex = 10;
			// 
			// labelFtpMode1
			// 
			this.labelFtpMode1.AutoSize = true;
			this.labelFtpMode1.Location = new System.Drawing.Point(6, 22);
			this.labelFtpMode1.Name = "labelFtpMode1";
			this.labelFtpMode1.Size = new System.Drawing.Size(34, 13);
			this.labelFtpMode1.TabIndex = 9;
			this.labelFtpMode1.Text = "Mode";
			// 
			// textBoxFtpPassword1
			// 
			this.textBoxFtpPassword1.Location = new System.Drawing.Point(75, 152);
			this.textBoxFtpPassword1.MaxLength = 19;
			this.textBoxFtpPassword1.Name = "textBoxFtpPassword1";
			this.textBoxFtpPassword1.PasswordChar = '*';
			this.textBoxFtpPassword1.Size = new System.Drawing.Size(186, 20);
			this.textBoxFtpPassword1.TabIndex = 7;
			// 
			// labelFtpPassword1
			// 
			this.labelFtpPassword1.AutoSize = true;
			this.labelFtpPassword1.Location = new System.Drawing.Point(6, 155);
			this.labelFtpPassword1.Name = "labelFtpPassword1";
			this.labelFtpPassword1.Size = new System.Drawing.Size(53, 13);
			this.labelFtpPassword1.TabIndex = 6;
			this.labelFtpPassword1.Text = "Password";
			// 
			// textBoxFtpUsername1
			// 
			this.textBoxFtpUsername1.Location = new System.Drawing.Point(75, 126);
			this.textBoxFtpUsername1.MaxLength = 19;
			this.textBoxFtpUsername1.Name = "textBoxFtpUsername1";
			this.textBoxFtpUsername1.Size = new System.Drawing.Size(186, 20);
			this.textBoxFtpUsername1.TabIndex = 5;
			// 
			// labelFtpUsername1
			// 
			this.labelFtpUsername1.AutoSize = true;
			this.labelFtpUsername1.Location = new System.Drawing.Point(6, 129);
			this.labelFtpUsername1.Name = "labelFtpUsername1";
			this.labelFtpUsername1.Size = new System.Drawing.Size(55, 13);
			this.labelFtpUsername1.TabIndex = 4;
			this.labelFtpUsername1.Text = "Username";
			// 
			// textBoxFtpFolder1
			// 
			this.textBoxFtpFolder1.Location = new System.Drawing.Point(75, 100);
			this.textBoxFtpFolder1.MaxLength = 39;
			this.textBoxFtpFolder1.Name = "textBoxFtpFolder1";
			this.textBoxFtpFolder1.Size = new System.Drawing.Size(186, 20);
			this.textBoxFtpFolder1.TabIndex = 3;
			// 
			// labelFtpFolder1
			// 
			this.labelFtpFolder1.AutoSize = true;
			this.labelFtpFolder1.Location = new System.Drawing.Point(6, 103);
			this.labelFtpFolder1.Name = "labelFtpFolder1";
			this.labelFtpFolder1.Size = new System.Drawing.Size(36, 13);
			this.labelFtpFolder1.TabIndex = 2;
			this.labelFtpFolder1.Text = "Folder";
			// 
			// textBoxFtpServer1
			// 
			this.textBoxFtpServer1.Location = new System.Drawing.Point(75, 74);
			this.textBoxFtpServer1.MaxLength = 39;
			this.textBoxFtpServer1.Name = "textBoxFtpServer1";
			this.textBoxFtpServer1.Size = new System.Drawing.Size(186, 20);
			this.textBoxFtpServer1.TabIndex = 1;
			// 
			// labelFtpServer1
			// 
			this.labelFtpServer1.AutoSize = true;
			this.labelFtpServer1.Location = new System.Drawing.Point(6, 77);
			this.labelFtpServer1.Name = "labelFtpServer1";
			this.labelFtpServer1.Size = new System.Drawing.Size(38, 13);
			this.labelFtpServer1.TabIndex = 0;
			this.labelFtpServer1.Text = "Server";
			// 
			// groupBoxFtp2
			// 
			this.groupBoxFtp2.Controls.Add(this.comboBoxFtpCsv2);
			this.groupBoxFtp2.Controls.Add(this.labelFtpCsv2);
			this.groupBoxFtp2.Controls.Add(this.checkBoxFtpOps2);
			this.groupBoxFtp2.Controls.Add(this.comboBoxFtpFast2);
			this.groupBoxFtp2.Controls.Add(this.labelFtpFast2);
			this.groupBoxFtp2.Controls.Add(this.comboBoxFtpNormal2);
			this.groupBoxFtp2.Controls.Add(this.labelFtpNormal2);
			this.groupBoxFtp2.Controls.Add(this.comboBoxFtpMode2);
			this.groupBoxFtp2.Controls.Add(this.labelFtpMode2);
			this.groupBoxFtp2.Controls.Add(this.textBoxFtpPassword2);
			this.groupBoxFtp2.Controls.Add(this.labelFtpPassword2);
			this.groupBoxFtp2.Controls.Add(this.textBoxFtpUsername2);
			this.groupBoxFtp2.Controls.Add(this.labelFtpUsername2);
			this.groupBoxFtp2.Controls.Add(this.textBoxFtpFolder2);
			this.groupBoxFtp2.Controls.Add(this.labelFtpFolder2);
			this.groupBoxFtp2.Controls.Add(this.textBoxFtpServer2);
			this.groupBoxFtp2.Controls.Add(this.labelFtpServer2);
			this.groupBoxFtp2.Location = new System.Drawing.Point(0, 301);
			this.groupBoxFtp2.Name = "groupBoxFtp2";
			this.groupBoxFtp2.Size = new System.Drawing.Size(315, 216);
			this.groupBoxFtp2.TabIndex = 3;
			this.groupBoxFtp2.TabStop = false;
			this.groupBoxFtp2.Text = "FTP Setup 2";
			// 
			// comboBoxFtpCsv2
			// 
			this.comboBoxFtpCsv2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFtpCsv2.FormattingEnabled = true;
			this.comboBoxFtpCsv2.Location = new System.Drawing.Point(75, 179);
			this.comboBoxFtpCsv2.Name = "comboBoxFtpCsv2";
			this.comboBoxFtpCsv2.Size = new System.Drawing.Size(89, 21);
			this.comboBoxFtpCsv2.TabIndex = 17;
			// 
			// labelFtpCsv2
			// 
			this.labelFtpCsv2.AutoSize = true;
			this.labelFtpCsv2.Location = new System.Drawing.Point(6, 182);
			this.labelFtpCsv2.Name = "labelFtpCsv2";
			this.labelFtpCsv2.Size = new System.Drawing.Size(63, 13);
			this.labelFtpCsv2.TabIndex = 16;
			this.labelFtpCsv2.Text = "CSV Format";
			// 
			// checkBoxFtpOps2
			// 
			this.checkBoxFtpOps2.AutoSize = true;
			this.checkBoxFtpOps2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxFtpOps2.Location = new System.Drawing.Point(173, 181);
			this.checkBoxFtpOps2.Name = "checkBoxFtpOps2";
			this.checkBoxFtpOps2.Size = new System.Drawing.Size(136, 17);
			this.checkBoxFtpOps2.TabIndex = 15;
			this.checkBoxFtpOps2.Text = "Enable FTP Operations";
			this.checkBoxFtpOps2.UseVisualStyleBackColor = true;
			this.checkBoxFtpOps2.Visible = false;
			// 
			// comboBoxFtpFast2
			// 
			this.comboBoxFtpFast2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFtpFast2.FormattingEnabled = true;
			this.comboBoxFtpFast2.Location = new System.Drawing.Point(217, 46);
			this.comboBoxFtpFast2.Name = "comboBoxFtpFast2";
			this.comboBoxFtpFast2.Size = new System.Drawing.Size(89, 21);
			this.comboBoxFtpFast2.TabIndex = 13;
			// 
			// labelFtpFast2
			// 
			this.labelFtpFast2.AutoSize = true;
			this.labelFtpFast2.Location = new System.Drawing.Point(184, 49);
			this.labelFtpFast2.Name = "labelFtpFast2";
			this.labelFtpFast2.Size = new System.Drawing.Size(27, 13);
			this.labelFtpFast2.TabIndex = 11;
			this.labelFtpFast2.Text = "Fast";
			// 
			// comboBoxFtpNormal2
			// 
			this.comboBoxFtpNormal2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFtpNormal2.FormattingEnabled = true;
			this.comboBoxFtpNormal2.Location = new System.Drawing.Point(75, 46);
			this.comboBoxFtpNormal2.Name = "comboBoxFtpNormal2";
			this.comboBoxFtpNormal2.Size = new System.Drawing.Size(89, 21);
			this.comboBoxFtpNormal2.TabIndex = 14;
			// 
			// labelFtpNormal2
			// 
			this.labelFtpNormal2.AutoSize = true;
			this.labelFtpNormal2.Location = new System.Drawing.Point(6, 49);
			this.labelFtpNormal2.Name = "labelFtpNormal2";
			this.labelFtpNormal2.Size = new System.Drawing.Size(40, 13);
			this.labelFtpNormal2.TabIndex = 12;
			this.labelFtpNormal2.Text = "Normal";
			// 
			// comboBoxFtpMode2
			// 
			this.comboBoxFtpMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFtpMode2.FormattingEnabled = true;
			this.comboBoxFtpMode2.Location = new System.Drawing.Point(75, 19);
			this.comboBoxFtpMode2.Name = "comboBoxFtpMode2";
			this.comboBoxFtpMode2.Size = new System.Drawing.Size(89, 21);
			this.comboBoxFtpMode2.TabIndex = 10;
			// 
			// labelFtpMode2
			// 
			this.labelFtpMode2.AutoSize = true;
			this.labelFtpMode2.Location = new System.Drawing.Point(6, 22);
			this.labelFtpMode2.Name = "labelFtpMode2";
			this.labelFtpMode2.Size = new System.Drawing.Size(34, 13);
			this.labelFtpMode2.TabIndex = 9;
			this.labelFtpMode2.Text = "Mode";
			// 
			// textBoxFtpPassword2
			// 
			this.textBoxFtpPassword2.Location = new System.Drawing.Point(75, 152);
			this.textBoxFtpPassword2.MaxLength = 19;
			this.textBoxFtpPassword2.Name = "textBoxFtpPassword2";
			this.textBoxFtpPassword2.PasswordChar = '*';
			this.textBoxFtpPassword2.Size = new System.Drawing.Size(186, 20);
			this.textBoxFtpPassword2.TabIndex = 7;
			// 
			// labelFtpPassword2
			// 
			this.labelFtpPassword2.AutoSize = true;
			this.labelFtpPassword2.Location = new System.Drawing.Point(6, 155);
			this.labelFtpPassword2.Name = "labelFtpPassword2";
			this.labelFtpPassword2.Size = new System.Drawing.Size(53, 13);
			this.labelFtpPassword2.TabIndex = 6;
			this.labelFtpPassword2.Text = "Password";
			// 
			// textBoxFtpUsername2
			// 
			this.textBoxFtpUsername2.Location = new System.Drawing.Point(75, 126);
			this.textBoxFtpUsername2.MaxLength = 19;
			this.textBoxFtpUsername2.Name = "textBoxFtpUsername2";
			this.textBoxFtpUsername2.Size = new System.Drawing.Size(186, 20);
			this.textBoxFtpUsername2.TabIndex = 5;
			// 
			// labelFtpUsername2
			// 
			this.labelFtpUsername2.AutoSize = true;
			this.labelFtpUsername2.Location = new System.Drawing.Point(6, 129);
			this.labelFtpUsername2.Name = "labelFtpUsername2";
			this.labelFtpUsername2.Size = new System.Drawing.Size(55, 13);
			this.labelFtpUsername2.TabIndex = 4;
			this.labelFtpUsername2.Text = "Username";
			// 
			// textBoxFtpFolder2
			// 
			this.textBoxFtpFolder2.Location = new System.Drawing.Point(75, 100);
			this.textBoxFtpFolder2.MaxLength = 39;
			this.textBoxFtpFolder2.Name = "textBoxFtpFolder2";
			this.textBoxFtpFolder2.Size = new System.Drawing.Size(186, 20);
			this.textBoxFtpFolder2.TabIndex = 3;
			// 
			// labelFtpFolder2
			// 
			this.labelFtpFolder2.AutoSize = true;
			this.labelFtpFolder2.Location = new System.Drawing.Point(6, 103);
			this.labelFtpFolder2.Name = "labelFtpFolder2";
			this.labelFtpFolder2.Size = new System.Drawing.Size(36, 13);
			this.labelFtpFolder2.TabIndex = 2;
			this.labelFtpFolder2.Text = "Folder";
			// 
			// textBoxFtpServer2
			// 
			this.textBoxFtpServer2.Location = new System.Drawing.Point(75, 74);
			this.textBoxFtpServer2.MaxLength = 39;
			this.textBoxFtpServer2.Name = "textBoxFtpServer2";
			this.textBoxFtpServer2.Size = new System.Drawing.Size(186, 20);
			this.textBoxFtpServer2.TabIndex = 1;
			// 
			// labelFtpServer2
			// 
			this.labelFtpServer2.AutoSize = true;
			this.labelFtpServer2.Location = new System.Drawing.Point(6, 77);
			this.labelFtpServer2.Name = "labelFtpServer2";
			this.labelFtpServer2.Size = new System.Drawing.Size(38, 13);
			this.labelFtpServer2.TabIndex = 0;
			this.labelFtpServer2.Text = "Server";
			// 
			// EchoDataDelivery
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxFtp2);
			this.Controls.Add(this.groupBoxFtp1);
			this.Controls.Add(this.groupBoxFlowView);
			this.Name = "EchoDataDelivery";
			this.Size = new System.Drawing.Size(321, 522);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBoxFlowView.ResumeLayout(false);
			this.groupBoxFlowView.PerformLayout();
			this.groupBoxFtp1.ResumeLayout(false);
			this.groupBoxFtp1.PerformLayout();
			this.groupBoxFtp2.ResumeLayout(false);
			this.groupBoxFtp2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxFlowView;
		private System.Windows.Forms.Label labelFlowViewFast;
		private System.Windows.Forms.TextBox textBoxFlowViewServer;
		private System.Windows.Forms.Label labelFlowViewServer;
		private System.Windows.Forms.Label labelFlowViewNormal;
		private System.Windows.Forms.ComboBox comboBoxFlowViewNormal;
		private System.Windows.Forms.ComboBox comboBoxFlowViewFast;
		private System.Windows.Forms.GroupBox groupBoxFtp1;
		private System.Windows.Forms.ComboBox comboBoxFtpCsv1;
		private System.Windows.Forms.Label labelFtpCsv1;
		private System.Windows.Forms.CheckBox checkBoxFtpOps1;
		private System.Windows.Forms.ComboBox comboBoxFtpFast1;
		private System.Windows.Forms.Label labelFtpFast1;
		private System.Windows.Forms.ComboBox comboBoxFtpNormal1;
		private System.Windows.Forms.Label labelFtpNormal1;
		private System.Windows.Forms.ComboBox comboBoxFtpMode1;
		private System.Windows.Forms.Label labelFtpMode1;
		private System.Windows.Forms.TextBox textBoxFtpPassword1;
		private System.Windows.Forms.Label labelFtpPassword1;
		private System.Windows.Forms.TextBox textBoxFtpUsername1;
		private System.Windows.Forms.Label labelFtpUsername1;
		private System.Windows.Forms.TextBox textBoxFtpFolder1;
		private System.Windows.Forms.Label labelFtpFolder1;
		private System.Windows.Forms.TextBox textBoxFtpServer1;
		private System.Windows.Forms.Label labelFtpServer1;
		private System.Windows.Forms.GroupBox groupBoxFtp2;
		private System.Windows.Forms.ComboBox comboBoxFtpCsv2;
		private System.Windows.Forms.Label labelFtpCsv2;
		private System.Windows.Forms.CheckBox checkBoxFtpOps2;
		private System.Windows.Forms.ComboBox comboBoxFtpFast2;
		private System.Windows.Forms.Label labelFtpFast2;
		private System.Windows.Forms.ComboBox comboBoxFtpNormal2;
		private System.Windows.Forms.Label labelFtpNormal2;
		private System.Windows.Forms.ComboBox comboBoxFtpMode2;
		private System.Windows.Forms.Label labelFtpMode2;
		private System.Windows.Forms.TextBox textBoxFtpPassword2;
		private System.Windows.Forms.Label labelFtpPassword2;
		private System.Windows.Forms.TextBox textBoxFtpUsername2;
		private System.Windows.Forms.Label labelFtpUsername2;
		private System.Windows.Forms.TextBox textBoxFtpFolder2;
		private System.Windows.Forms.Label labelFtpFolder2;
		private System.Windows.Forms.TextBox textBoxFtpServer2;
		private System.Windows.Forms.Label labelFtpServer2;
	}
}
