/*
 * A read-only, two-column table dialog. Both load methods first call SetUnits, which stores the
 * units, sets the title and column headings and clears old rows. Each entry then goes through
 * AddRow, which converts depth and quantity with the stored units and formats them. AddRow depends
 * on the field that SetUnits fills, so SetUnits must run first.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using GARVOVAN.Profile.Utilities.Core;
    using GARVOVAN.Profile.Utilities.XmlConfiguration;

    /// <summary>
    /// Read-only table of depths (inches) and the quantities (MGD) that go with them, shown in the
    /// user's units: a monitoring point's lookup table, or the quantities of a weir or flume.
    /// </summary>
    public class FormListView : Form
    {
        /// <summary>
        /// Filled by SetUnits and read by AddRow.
        /// </summary>
        private UnitsInformation unitsInformation = null;

        public FormListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a lookup table under the given title.
        /// </summary>
        public void LoadLookup(string title, List<DepthQuantity> table, UnitsInformation units)
        {
            SetUnits(title, units);
            foreach (DepthQuantity entry in table)
            {
                AddRow(entry.D, entry.Q);
            }
        }

        /// <summary>
        /// Shows a list of depth keys and quantity values under the given title.
        /// </summary>
        public void LoadQuantity(string title, SortedList quantities, UnitsInformation units)
        {
            SetUnits(title, units);
            // A SortedList enumerates in ascending key order, so rows come out by rising depth.
            // Keys and values must be boxed floats, because unboxing a boxed double as float
            // throws.
            foreach (DictionaryEntry entry in quantities)
            {
                AddRow((float)entry.Key, (float)entry.Value);
            }
        }

        private void SetUnits(string title, UnitsInformation units)
        {
            // A null units argument falls back to a new UnitsInformation.
            unitsInformation = (units == null ? new UnitsInformation() : units);
            Text = title;
            listView.Items.Clear();
            columnDepth.Text = string.Format("Depth ({0})", unitsInformation.GetTitle(Units.Inch));
            // The quantity heading reuses the window title; for example, the title "Flow" gives
            // "Flow (" plus the flow unit title plus ")".
            columnQuantity.Text = string.Format("{0} ({1})", title, unitsInformation.GetTitle(Units.Flow));
        }

        private void AddRow(float depth, float quantity)
        {
            // Depth is shown with three decimals and quantity with four, formatted in the current
            // culture.
            listView.Items.Add(new ListViewItem(new string[] {
                unitsInformation.ApplyFactor(depth, Units.Inch).ToString("0.000"),
                unitsInformation.ApplyFactor(quantity, Units.Flow).ToString("0.0000") }));
        }

        #region Windows Form Designer generated code

        private ListView listView;
        private ColumnHeader columnDepth;
        private ColumnHeader columnQuantity;
        private Button buttonClose;

        private void InitializeComponent()
        {
            this.listView = new ListView();
            this.columnDepth = new ColumnHeader();
            this.columnQuantity = new ColumnHeader();
            this.buttonClose = new Button();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView.Columns.AddRange(new ColumnHeader[] { this.columnDepth, this.columnQuantity });
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.Location = new Point(12, 12);
            this.listView.Name = "listView";
            this.listView.Size = new Size(280, 380);
            this.listView.TabIndex = 0;
            this.listView.View = View.Details;
            // 
            // columnDepth
            // 
            this.columnDepth.Text = "Depth";
            this.columnDepth.Width = 120;
            // 
            // columnQuantity
            // 
            this.columnQuantity.Text = "Quantity";
            this.columnQuantity.Width = 130;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.OK;
            this.buttonClose.Location = new Point(217, 402);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // FormListView
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(304, 437);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.buttonClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormListView";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormListView";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
