// Stand-in for the commercial Infragistics UltraGrid (the library can't be had): a grid over a
// plain DataGridView, with only the members that Qstart's files use. It shows the rows of its
// DataSource (a DataTable, or a list whose items fill one "Value" column), writes each edit back
// to the source, shows a column with a ValueList as a drop-down of its choices and a Boolean
// column as check boxes, and honours column captions, hiding, widths and cell activation.
// Layout looks are kept as set and not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, NoEdit, Disabled }
    public enum CellClickAction { Default, EditAndSelectText }
    public enum ColumnStyle { Default, Double, CheckBox, DropDownList }
    public enum HeaderClickAction { Default, SortMulti }
    public enum PerformAutoSizeType { VisibleRows }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    public enum ViewStyleBand { Vertical, OutlookGroupBy }

    public class InitializeLayoutEventArgs : EventArgs
    {
    }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
        public Appearance PromptAppearance { get; set; }
    }

    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance RowAppearance { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
    }

    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGrid grid) { Bands = new List<UltraGridBand> { new UltraGridBand(grid) }; }
        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public List<UltraGridBand> Bands { get; }
    }

    public class UltraGridBand
    {
        internal UltraGridBand(UltraGrid grid) { Columns = new ColumnsCollection(grid); }
        public ColumnsCollection Columns { get; }
    }

    public class ColumnsCollection : List<UltraGridColumn>
    {
        readonly UltraGrid grid;
        internal ColumnsCollection(UltraGrid grid) { this.grid = grid; }

        public UltraGridColumn this[string key] { get { return Find(c => c.Key == key); } }

        public int IndexOf(string key) { return FindIndex(c => c.Key == key); }

        public UltraGridColumn Add(string key)
        {
            UltraGridColumn column = new UltraGridColumn(grid, key);
            Add(column);
            grid.Rebuild();
            return column;
        }
    }

    public class ColumnHeader
    {
        readonly UltraGridColumn column;
        string caption;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        public string Caption { get { return caption ?? column.Key; } set { caption = value; column.Changed(); } }
    }

    public class UltraGridColumn
    {
        readonly UltraGrid grid;
        ValueList valueList;
        ColumnStyle style;
        bool hidden;
        int width;
        Activation cellActivation;

        internal UltraGridColumn(UltraGrid grid, string key)
        {
            this.grid = grid;
            Key = key;
            Header = new ColumnHeader(this);
        }

        internal Type DataType;
        public string Key { get; }
        public ColumnHeader Header { get; }
        public ValueList ValueList { get { return valueList; } set { valueList = value; Changed(); } }
        public ColumnStyle Style { get { return style; } set { style = value; Changed(); } }
        public bool Hidden { get { return hidden; } set { hidden = value; Changed(); } }
        public Activation CellActivation { get { return cellActivation; } set { cellActivation = value; Changed(); } }

        public int Width
        {
            get { return width; }
            set { width = value; if (grid.View.Columns.Contains(Key)) grid.View.Columns[Key].Width = value; }
        }

        public int CalculateAutoResizeWidth(PerformAutoSizeType type, bool includeHeader)
        {
            // The widest of the caption and the shown cell texts, with room for a drop-down button.
            int widest = TextRenderer.MeasureText(Header.Caption, grid.View.Font).Width;
            foreach (DataGridViewRow row in grid.View.Rows)
                if (grid.View.Columns.Contains(Key))
                    widest = Math.Max(widest, TextRenderer.MeasureText(Convert.ToString(row.Cells[Key].FormattedValue), grid.View.Font).Width);
            return widest + 24;
        }

        internal void Changed() { grid.Rebuild(); }

        /// <summary>The text a value shows as in a drop-down column; other columns show the value.</summary>
        internal object Shown(object value)
        {
            if (valueList == null || value == null) return value;
            foreach (ValueListItem item in valueList.ValueListItems)
                if (Convert.ToString(item.DataValue) == Convert.ToString(value)) return item.DisplayText;
            return null;
        }

        /// <summary>The value that a shown text stands for in a drop-down column.</summary>
        internal object Stored(object shown)
        {
            if (valueList == null) return shown;
            foreach (ValueListItem item in valueList.ValueListItems)
                if (item.DisplayText == Convert.ToString(shown)) return item.DataValue;
            return null;
        }
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        DataGridViewCell ViewCell { get { return Row.Grid.View.Rows[Row.Index].Cells[Column.Key]; } }
        public object Value { get { return Column.Stored(ViewCell.Value); } set { ViewCell.Value = Column.Shown(value); } }
        public string Text { get { return Convert.ToString(ViewCell.FormattedValue); } }

        public Activation Activation
        {
            // The getter reads only the view cell's ReadOnly flag, so a cell set to Disabled reads
            // back as NoEdit in this stub, whereas Infragistics' Activation returns the value that
            // was set.
            get { return ViewCell.ReadOnly ? Activation.NoEdit : Activation.AllowEdit; }
            set
            {
                ViewCell.ReadOnly = value != Activation.AllowEdit;
                ViewCell.Style.ForeColor = value == Activation.Disabled ? SystemColors.GrayText : Color.Empty;
            }
        }
    }

    public class CellsCollection
    {
        readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public UltraGridCell this[string key] { get { return new UltraGridCell(row, row.Grid.DisplayLayout.Bands[0].Columns[key]); } }
    }

    public class UltraGridRow
    {
        internal UltraGridRow(UltraGrid grid, int index)
        {
            Grid = grid;
            Index = index;
            Cells = new CellsCollection(this);
        }

        internal UltraGrid Grid { get; }
        public int Index { get; }
        public CellsCollection Cells { get; }
    }

    /// <summary>The grid: rows of its DataSource, edited in place.</summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        internal readonly DataGridView View = new DataGridView();
        object dataSource;
        bool building;
        DataGridViewCell editing;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            View.Dock = DockStyle.Fill;
            View.AllowUserToAddRows = false;
            View.AllowUserToDeleteRows = false;
            View.RowHeadersVisible = false;
            View.AutoGenerateColumns = false;
            View.DataError += (sender, e) => e.ThrowException = false;
            View.CurrentCellDirtyStateChanged += (sender, e) =>
            {
                if (View.IsCurrentCellDirty && !(View.CurrentCell is DataGridViewTextBoxCell))
                    View.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            View.CellValueChanged += OnCellValueChanged;
            // Mono makes the binding context on a drop-down's first edit and then ends that edit
            // with no choice, blanking the cell: make it before the edit.
            View.CellBeginEdit += (sender, e) =>
            {
                View.BindingContext.GetType();
                editing = View.Rows[e.RowIndex].Cells[e.ColumnIndex];
            };
            // Mono's drop-down editor doesn't tell the grid of a choice: give it to the edited cell.
            View.EditingControlShowing += (sender, e) =>
            {
                if (e.Control is ComboBox box)
                {
                    box.SelectedIndexChanged -= OnChoice;
                    box.SelectedIndexChanged += OnChoice;
                }
            };
            Controls.Add(View);
        }

        public UltraGridLayout DisplayLayout { get; }
        public List<UltraGridRow> Rows { get; } = new List<UltraGridRow>();
        public event InitializeLayoutEventHandler InitializeLayout;
        public event CellEventHandler AfterCellListCloseUp;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                ColumnsCollection columns = DisplayLayout.Bands[0].Columns;
                building = true;
                if (value is DataTable table)
                {
                    foreach (DataColumn dc in table.Columns)
                    {
                        if (columns.IndexOf(dc.ColumnName) < 0) columns.Add(dc.ColumnName);
                        columns[dc.ColumnName].DataType = dc.DataType;
                    }
                }
                else if (value is IList list)
                {
                    if (columns.IndexOf("Value") < 0) columns.Add("Value");
                    columns["Value"].DataType = list.Count > 0 && list[0] != null ? list[0].GetType() : typeof(string);
                }
                InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs());
                building = false;
                Rebuild();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Makes the view's columns and rows again from the band's columns and the source.</summary>
        internal void Rebuild()
        {
            if (building) return;
            building = true;
            View.Columns.Clear();
            Rows.Clear();
            foreach (UltraGridColumn column in DisplayLayout.Bands[0].Columns)
            {
                DataGridViewColumn viewColumn;
                if (column.ValueList != null)
                {
                    // The cells hold the shown texts; Shown and Stored turn them into values.
                    DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                    foreach (ValueListItem item in column.ValueList.ValueListItems)
                        combo.Items.Add(item.DisplayText);
                    viewColumn = combo;
                }
                else if (column.DataType == typeof(bool))
                {
                    viewColumn = new DataGridViewCheckBoxColumn();
                }
                else
                {
                    viewColumn = new DataGridViewTextBoxColumn();
                }
                viewColumn.Name = column.Key;
                viewColumn.HeaderText = column.Header.Caption;
                viewColumn.ValueType = column.ValueList != null ? typeof(string) : column.DataType;
                viewColumn.Visible = !column.Hidden;
                viewColumn.ReadOnly = column.CellActivation != Activation.AllowEdit;
                if (column.Width > 0) viewColumn.Width = column.Width;
                View.Columns.Add(viewColumn);
            }
            IList records = dataSource is DataTable table ? new ArrayList(table.Rows) : dataSource as IList;
            for (int i = 0; records != null && i < records.Count; i++)
            {
                object[] values = new object[View.Columns.Count];
                for (int c = 0; c < values.Length; c++)
                {
                    string key = View.Columns[c].Name;
                    DataRow row = records[i] as DataRow;
                    values[c] = row != null ? (row.Table.Columns.Contains(key) ? row[key] : null) : (key == "Value" ? records[i] : null);
                    values[c] = DisplayLayout.Bands[0].Columns[key].Shown(values[c]);
                }
                View.Rows.Add(values);
                Rows.Add(new UltraGridRow(this, i));
            }
            building = false;
        }

        void OnChoice(object sender, EventArgs e)
        {
            if (View.EditingControl == sender && ((ComboBox)sender).SelectedIndex >= 0)
                editing.Value = ((ComboBox)sender).SelectedItem;
        }

        void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (building || e.RowIndex < 0) return;
            UltraGridColumn column = DisplayLayout.Bands[0].Columns[View.Columns[e.ColumnIndex].Name];
            object value = column.Stored(View.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            if (column.DataType != null && value != null && !(value is DBNull)) value = Convert.ChangeType(value, column.DataType);
            if (dataSource is DataTable table && table.Columns.Contains(column.Key))
                table.Rows[e.RowIndex][column.Key] = value ?? DBNull.Value;
            else if (dataSource is IList list && column.Key == "Value")
                list[e.RowIndex] = value;
            // This event fires after every committed change to a value-list column's cell,
            // including a value written from code through UltraGridCell.Value. Infragistics raises
            // AfterCellListCloseUp only when the user closes a cell's drop-down list.
            if (column.ValueList != null)
                AfterCellListCloseUp?.Invoke(this, new CellEventArgs(Rows[e.RowIndex].Cells[column.Key]));
        }
    }
}
