namespace GARVOVAN.Profile.Utilities.Controls
{
    public partial class LongRangeAdvancedParameters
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
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation1 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation2 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            GARVOVAN.Profile.Utilities.Core.UnitsInformation unitsInformation3 = new GARVOVAN.Profile.Utilities.Core.UnitsInformation();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.groupBoxMasks = new System.Windows.Forms.GroupBox();
            this.groupBoxMonitor = new System.Windows.Forms.GroupBox();
            this.buttonMonitorSet = new System.Windows.Forms.Button();
            this.buttonMonitorGet = new System.Windows.Forms.Button();
            this.groupBoxGraph = new System.Windows.Forms.GroupBox();
            this.unitsItemMaskDeadband = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelDeadband = new System.Windows.Forms.Label();
            this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBoxMasksGraph = new System.Windows.Forms.GroupBox();
            this.pesgo = new Gigasoft.ProEssentials.Pesgo();
            this.labelBlanking = new System.Windows.Forms.Label();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.comboBoxFrequency = new System.Windows.Forms.ComboBox();
            this.labelPower = new System.Windows.Forms.Label();
            this.comboBoxPower = new System.Windows.Forms.ComboBox();
            this.unitsItemBlanking = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.comboBoxTemperature = new System.Windows.Forms.ComboBox();
            this.groupBoxAdvanced = new System.Windows.Forms.GroupBox();
            this.checkBoxLogCapacitance = new System.Windows.Forms.CheckBox();
            this.checkBoxDisableCapacitance = new System.Windows.Forms.CheckBox();
            this.groupBoxCapacitance = new System.Windows.Forms.GroupBox();
            this.rbManualGain = new System.Windows.Forms.RadioButton();
            this.rbAutoGain = new System.Windows.Forms.RadioButton();
            this.unitsItemGain = new GARVOVAN.Profile.Utilities.Controls.UnitsItem();
            this.groupBoxGainControl = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxMasks.SuspendLayout();
            this.groupBoxMonitor.SuspendLayout();
            this.groupBoxGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.groupBoxMasksGraph.SuspendLayout();
            this.groupBoxAdvanced.SuspendLayout();
            this.groupBoxCapacitance.SuspendLayout();
            this.groupBoxGainControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(8, 19);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(75, 23);
            this.buttonUpdate.TabIndex = 5;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // groupBoxMasks
            // 
            this.groupBoxMasks.Controls.Add(this.groupBoxMonitor);
            this.groupBoxMasks.Controls.Add(this.groupBoxGraph);
            this.groupBoxMasks.Controls.Add(this.unitsItemMaskDeadband);
            this.groupBoxMasks.Controls.Add(this.labelDeadband);
            this.groupBoxMasks.Controls.Add(this.ultraGrid);
            this.groupBoxMasks.Location = new System.Drawing.Point(3, 207);
            this.groupBoxMasks.Name = "groupBoxMasks";
            this.groupBoxMasks.Size = new System.Drawing.Size(333, 408);
            this.groupBoxMasks.TabIndex = 4;
            this.groupBoxMasks.TabStop = false;
            this.groupBoxMasks.Text = "Masks";
            // 
            // groupBoxMonitor
            // 
            this.groupBoxMonitor.Controls.Add(this.buttonMonitorSet);
            this.groupBoxMonitor.Controls.Add(this.buttonMonitorGet);
            this.groupBoxMonitor.Location = new System.Drawing.Point(129, 304);
            this.groupBoxMonitor.Name = "groupBoxMonitor";
            this.groupBoxMonitor.Size = new System.Drawing.Size(184, 54);
            this.groupBoxMonitor.TabIndex = 13;
            this.groupBoxMonitor.TabStop = false;
            this.groupBoxMonitor.Text = "Monitor";
            // 
            // buttonMonitorSet
            // 
            this.buttonMonitorSet.Location = new System.Drawing.Point(87, 19);
            this.buttonMonitorSet.Name = "buttonMonitorSet";
            this.buttonMonitorSet.Size = new System.Drawing.Size(75, 23);
            this.buttonMonitorSet.TabIndex = 6;
            this.buttonMonitorSet.Text = "Set";
            this.buttonMonitorSet.UseVisualStyleBackColor = true;
            this.buttonMonitorSet.Click += new System.EventHandler(this.buttonMonitorSet_Click);
            // 
            // buttonMonitorGet
            // 
            this.buttonMonitorGet.Location = new System.Drawing.Point(6, 19);
            this.buttonMonitorGet.Name = "buttonMonitorGet";
            this.buttonMonitorGet.Size = new System.Drawing.Size(75, 23);
            this.buttonMonitorGet.TabIndex = 5;
            this.buttonMonitorGet.Text = "Get";
            this.buttonMonitorGet.UseVisualStyleBackColor = true;
            this.buttonMonitorGet.Click += new System.EventHandler(this.buttonMonitorGet_Click);
            // 
            // groupBoxGraph
            // 
            this.groupBoxGraph.Controls.Add(this.buttonUpdate);
            this.groupBoxGraph.Location = new System.Drawing.Point(9, 304);
            this.groupBoxGraph.Name = "groupBoxGraph";
            this.groupBoxGraph.Size = new System.Drawing.Size(111, 54);
            this.groupBoxGraph.TabIndex = 12;
            this.groupBoxGraph.TabStop = false;
            this.groupBoxGraph.Text = "Graph";
            // 
            // unitsItemMaskDeadband
            // 
            this.unitsItemMaskDeadband.ConvertUnits = true;
            this.unitsItemMaskDeadband.ConvertZero = true;
            this.unitsItemMaskDeadband.DecimalDigits = 2;
            this.unitsItemMaskDeadband.Location = new System.Drawing.Point(75, 11);
            this.unitsItemMaskDeadband.LockDecimalDigits = false;
            this.unitsItemMaskDeadband.Maximum = 100000F;
            this.unitsItemMaskDeadband.Minimum = 0F;
            this.unitsItemMaskDeadband.Name = "unitsItemMaskDeadband";
            this.unitsItemMaskDeadband.ReadOnly = false;
            this.unitsItemMaskDeadband.Size = new System.Drawing.Size(98, 32);
            this.unitsItemMaskDeadband.TabIndex = 11;
            unitsInformation1.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1E+06F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1E+06F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
            unitsInformation1.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
            this.unitsItemMaskDeadband.UnitsInformation = unitsInformation1;
            this.unitsItemMaskDeadband.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.INCHES;
            this.unitsItemMaskDeadband.Value = 1.5F;
            // 
            // labelDeadband
            // 
            this.labelDeadband.AutoSize = true;
            this.labelDeadband.Location = new System.Drawing.Point(10, 20);
            this.labelDeadband.Name = "labelDeadband";
            this.labelDeadband.Size = new System.Drawing.Size(57, 13);
            this.labelDeadband.TabIndex = 10;
            this.labelDeadband.Text = "Deadband";
            // 
            // ultraGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.ultraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid.Location = new System.Drawing.Point(9, 49);
            this.ultraGrid.Name = "ultraGrid";
            this.ultraGrid.Size = new System.Drawing.Size(304, 249);
            this.ultraGrid.TabIndex = 0;
            this.ultraGrid.Text = "ultraGrid1";
            this.ultraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid_InitializeLayout);
            // 
            // groupBoxMasksGraph
            // 
            this.groupBoxMasksGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMasksGraph.Controls.Add(this.pesgo);
            this.groupBoxMasksGraph.Location = new System.Drawing.Point(342, 3);
            this.groupBoxMasksGraph.Name = "groupBoxMasksGraph";
            this.groupBoxMasksGraph.Size = new System.Drawing.Size(844, 612);
            this.groupBoxMasksGraph.TabIndex = 5;
            this.groupBoxMasksGraph.TabStop = false;
            // 
            // pesgo
            // 
            this.pesgo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pesgo.Location = new System.Drawing.Point(6, 19);
            this.pesgo.Name = "pesgo";
            this.pesgo.Size = new System.Drawing.Size(832, 587);
            this.pesgo.TabIndex = 2;
            this.pesgo.Text = "pesgo1";
            // 
            // labelBlanking
            // 
            this.labelBlanking.AutoSize = true;
            this.labelBlanking.Location = new System.Drawing.Point(6, 23);
            this.labelBlanking.Name = "labelBlanking";
            this.labelBlanking.Size = new System.Drawing.Size(48, 13);
            this.labelBlanking.TabIndex = 2;
            this.labelBlanking.Text = "Blanking";
            // 
            // labelFrequency
            // 
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Location = new System.Drawing.Point(155, 51);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new System.Drawing.Size(57, 13);
            this.labelFrequency.TabIndex = 4;
            this.labelFrequency.Text = "Frequency";
            this.labelFrequency.Visible = false;
            // 
            // comboBoxFrequency
            // 
            this.comboBoxFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrequency.FormattingEnabled = true;
            this.comboBoxFrequency.Location = new System.Drawing.Point(226, 47);
            this.comboBoxFrequency.Name = "comboBoxFrequency";
            this.comboBoxFrequency.Size = new System.Drawing.Size(101, 21);
            this.comboBoxFrequency.TabIndex = 5;
            this.comboBoxFrequency.Visible = false;
            // 
            // labelPower
            // 
            this.labelPower.AutoSize = true;
            this.labelPower.Location = new System.Drawing.Point(6, 51);
            this.labelPower.Name = "labelPower";
            this.labelPower.Size = new System.Drawing.Size(37, 13);
            this.labelPower.TabIndex = 6;
            this.labelPower.Text = "Power";
            // 
            // comboBoxPower
            // 
            this.comboBoxPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPower.FormattingEnabled = true;
            this.comboBoxPower.Location = new System.Drawing.Point(68, 47);
            this.comboBoxPower.Name = "comboBoxPower";
            this.comboBoxPower.Size = new System.Drawing.Size(78, 21);
            this.comboBoxPower.TabIndex = 7;
            // 
            // unitsItemBlanking
            // 
            this.unitsItemBlanking.ConvertUnits = true;
            this.unitsItemBlanking.ConvertZero = true;
            this.unitsItemBlanking.DecimalDigits = 2;
            this.unitsItemBlanking.Location = new System.Drawing.Point(59, 12);
            this.unitsItemBlanking.LockDecimalDigits = false;
            this.unitsItemBlanking.Maximum = 100000F;
            this.unitsItemBlanking.Minimum = 0F;
            this.unitsItemBlanking.Name = "unitsItemBlanking";
            this.unitsItemBlanking.ReadOnly = false;
            this.unitsItemBlanking.Size = new System.Drawing.Size(98, 32);
            this.unitsItemBlanking.TabIndex = 8;
            unitsInformation2.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1E+06F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1E+06F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
            unitsInformation2.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
            this.unitsItemBlanking.UnitsInformation = unitsInformation2;
            this.unitsItemBlanking.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.INCHES;
            this.unitsItemBlanking.Value = 0F;
            // 
            // labelTemperature
            // 
            this.labelTemperature.AutoSize = true;
            this.labelTemperature.Location = new System.Drawing.Point(153, 24);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(67, 13);
            this.labelTemperature.TabIndex = 14;
            this.labelTemperature.Text = "Temperature";
            // 
            // comboBoxTemperature
            // 
            this.comboBoxTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTemperature.FormattingEnabled = true;
            this.comboBoxTemperature.Location = new System.Drawing.Point(226, 20);
            this.comboBoxTemperature.Name = "comboBoxTemperature";
            this.comboBoxTemperature.Size = new System.Drawing.Size(101, 21);
            this.comboBoxTemperature.TabIndex = 15;
            // 
            // groupBoxAdvanced
            // 
            this.groupBoxAdvanced.Controls.Add(this.comboBoxTemperature);
            this.groupBoxAdvanced.Controls.Add(this.labelTemperature);
            this.groupBoxAdvanced.Controls.Add(this.unitsItemBlanking);
            this.groupBoxAdvanced.Controls.Add(this.comboBoxPower);
            this.groupBoxAdvanced.Controls.Add(this.labelPower);
            this.groupBoxAdvanced.Controls.Add(this.comboBoxFrequency);
            this.groupBoxAdvanced.Controls.Add(this.labelFrequency);
            this.groupBoxAdvanced.Controls.Add(this.labelBlanking);
            this.groupBoxAdvanced.Location = new System.Drawing.Point(3, 3);
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.groupBoxAdvanced.Size = new System.Drawing.Size(333, 83);
            this.groupBoxAdvanced.TabIndex = 3;
            this.groupBoxAdvanced.TabStop = false;
            // 
            // checkBoxLogCapacitance
            // 
            this.checkBoxLogCapacitance.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxLogCapacitance.Location = new System.Drawing.Point(163, 19);
            this.checkBoxLogCapacitance.Name = "checkBoxLogCapacitance";
            this.checkBoxLogCapacitance.Size = new System.Drawing.Size(77, 17);
            this.checkBoxLogCapacitance.TabIndex = 16;
            this.checkBoxLogCapacitance.Text = "Log";
            this.checkBoxLogCapacitance.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisableCapacitance
            // 
            this.checkBoxDisableCapacitance.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDisableCapacitance.Location = new System.Drawing.Point(6, 19);
            this.checkBoxDisableCapacitance.Name = "checkBoxDisableCapacitance";
            this.checkBoxDisableCapacitance.Size = new System.Drawing.Size(76, 17);
            this.checkBoxDisableCapacitance.TabIndex = 13;
            this.checkBoxDisableCapacitance.Text = "Disable";
            this.checkBoxDisableCapacitance.UseVisualStyleBackColor = true;
            // 
            // groupBoxCapacitance
            // 
            this.groupBoxCapacitance.Controls.Add(this.checkBoxDisableCapacitance);
            this.groupBoxCapacitance.Controls.Add(this.checkBoxLogCapacitance);
            this.groupBoxCapacitance.Location = new System.Drawing.Point(3, 153);
            this.groupBoxCapacitance.Name = "groupBoxCapacitance";
            this.groupBoxCapacitance.Size = new System.Drawing.Size(333, 48);
            this.groupBoxCapacitance.TabIndex = 6;
            this.groupBoxCapacitance.TabStop = false;
            this.groupBoxCapacitance.Text = "Capacitance";
            // 
            // rbManualGain
            // 
            this.rbManualGain.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbManualGain.Location = new System.Drawing.Point(89, 19);
            this.rbManualGain.Name = "rbManualGain";
            this.rbManualGain.Size = new System.Drawing.Size(64, 16);
            this.rbManualGain.TabIndex = 10;
            this.rbManualGain.Text = "Manual";
            this.rbManualGain.CheckedChanged += new System.EventHandler(this.CheckedChanged);

            // 
            // rbAutoGain
            // 
            this.rbAutoGain.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbAutoGain.Checked = true;
            this.rbAutoGain.Location = new System.Drawing.Point(6, 19);
            this.rbAutoGain.Name = "rbAutoGain";
            this.rbAutoGain.Size = new System.Drawing.Size(56, 16);
            this.rbAutoGain.TabIndex = 9;
            this.rbAutoGain.TabStop = true;
            this.rbAutoGain.Text = "Auto";
            this.rbAutoGain.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // unitsItemGain
            // 
            this.unitsItemGain.ConvertUnits = true;
            this.unitsItemGain.ConvertZero = true;
            this.unitsItemGain.DecimalDigits = 0;
            this.unitsItemGain.Location = new System.Drawing.Point(165, 10);
            this.unitsItemGain.LockDecimalDigits = true;
            this.unitsItemGain.Maximum = 24F;
            this.unitsItemGain.Minimum = -24F;
            this.unitsItemGain.Name = "unitsItemGain";
            this.unitsItemGain.ReadOnly = false;
            this.unitsItemGain.Size = new System.Drawing.Size(90, 32);
            this.unitsItemGain.TabIndex = 11;
            unitsInformation3.Factors = new float[] {
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1E+06F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        9800F,
        1F,
        1F,
        0F,
        0F,
        0F,
        1F,
        1F,
        1E+06F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F,
        1F};
            unitsInformation3.Titles = new string[] {
        "in",
        "ft",
        "in/h",
        "sqft",
        "NA",
        "NA",
        "gal",
        "MG",
        "NA",
        "fps",
        "NA",
        "NA",
        "MGD",
        "gpm",
        "mg",
        "sec",
        "NA",
        "NA",
        "F",
        "cnt",
        "NA",
        "NA",
        "NA",
        "NA",
        "TG",
        "in/m",
        "mm/V",
        "V",
        "",
        "gpd",
        "in",
        "PSI",
        "in",
        "",
        "#",
        "",
        "MGD",
        "in",
        "%",
        "dB",
        "µV",
        "#",
        ""};
            this.unitsItemGain.UnitsInformation = unitsInformation3;
            this.unitsItemGain.UnitsType = GARVOVAN.Profile.Utilities.Core.Units.GAIN;
            this.unitsItemGain.Value = 0F;

            // 
            // groupBoxGainControl
            // 
            this.groupBoxGainControl.Controls.Add(this.unitsItemGain);
            this.groupBoxGainControl.Controls.Add(this.rbAutoGain);
            this.groupBoxGainControl.Controls.Add(this.rbManualGain);
            this.groupBoxGainControl.Location = new System.Drawing.Point(3, 92);
            this.groupBoxGainControl.Name = "groupBoxGainControl";
            this.groupBoxGainControl.Size = new System.Drawing.Size(333, 55);
            this.groupBoxGainControl.TabIndex = 7;
            this.groupBoxGainControl.TabStop = false;
            this.groupBoxGainControl.Text = "Gain Control";
            // 
            // LongRangeAdvancedParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxGainControl);
            this.Controls.Add(this.groupBoxCapacitance);
            this.Controls.Add(this.groupBoxMasksGraph);
            this.Controls.Add(this.groupBoxMasks);
            this.Controls.Add(this.groupBoxAdvanced);
            this.Name = "LongRangeAdvancedParameters";
            this.Size = new System.Drawing.Size(1199, 618);
            this.Load += new System.EventHandler(this.SurchargeDepthAdvanced_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxMasks.ResumeLayout(false);
            this.groupBoxMasks.PerformLayout();
            this.groupBoxMonitor.ResumeLayout(false);
            this.groupBoxGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.groupBoxMasksGraph.ResumeLayout(false);
            this.groupBoxAdvanced.ResumeLayout(false);
            this.groupBoxAdvanced.PerformLayout();
            this.groupBoxCapacitance.ResumeLayout(false);
            this.groupBoxGainControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Members
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
        private System.Windows.Forms.GroupBox groupBoxMasksGraph;
        private System.Windows.Forms.GroupBox groupBoxMasks;
        private System.Windows.Forms.GroupBox groupBoxAdvanced;
        private System.Windows.Forms.Button buttonUpdate;
        private Gigasoft.ProEssentials.Pesgo pesgo;
        private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemMaskDeadband;
        private System.Windows.Forms.Label labelDeadband;
        private System.Windows.Forms.GroupBox groupBoxMonitor;
        private System.Windows.Forms.Button buttonMonitorSet;
        private System.Windows.Forms.Button buttonMonitorGet;
        private System.Windows.Forms.GroupBox groupBoxGraph;
        private System.Windows.Forms.Label labelBlanking;
        private System.Windows.Forms.Label labelFrequency;
        private System.Windows.Forms.ComboBox comboBoxFrequency;
        private System.Windows.Forms.Label labelPower;
        private System.Windows.Forms.ComboBox comboBoxPower;
        private GARVOVAN.Profile.Utilities.Controls.UnitsItem unitsItemBlanking;
        private System.Windows.Forms.Label labelTemperature;
        private System.Windows.Forms.ComboBox comboBoxTemperature;
        private System.Windows.Forms.CheckBox checkBoxLogCapacitance;
        private System.Windows.Forms.CheckBox checkBoxDisableCapacitance;
        private System.Windows.Forms.GroupBox groupBoxCapacitance;
        private System.Windows.Forms.RadioButton rbManualGain;
        private System.Windows.Forms.RadioButton rbAutoGain;
        private UnitsItem unitsItemGain;
        private System.Windows.Forms.GroupBox groupBoxGainControl;
        #endregion
    }
}
