/*
 * Shows a list of analog modules in an editable grid and reads the edits back. LoadModules copies
 * each module into a DataTable, binds it to the grid, reattaches the drop-down value lists with
 * InitializeGrid and sets which cells can be edited from each row's Input/Output value. GetModules
 * walks the bound table back into new module objects. For output rows, MinVariable and MaxVariable
 * pass through mUnitsInformation: ApplyFactor on load and RemoveFactor on read. The units for that
 * step come from GetUnits, keyed by the row's TritonRegister. AfterCellListCloseUp keeps the
 * editable state in step when the user changes a row's direction.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public partial class AnalogParameters : BaseControl
    {
        /// <summary>
        /// Builds the grid's unbound columns before any data is bound, so the control is laid out
        /// even before LoadModules runs.
        /// </summary>
        public AnalogParameters()
        {
            InitializeComponent();
            // Runs before InitializeGrid, which reads mResourceManager for the Input/Output labels
            // and the entity list.
            LoadResourceManager();
            LoadUnitsInformation();
            InitializeGrid();
            AutoSizeGridColumns();
        }

        private void AnalogParameters_Load(object sender, EventArgs e)
        {
        }

        #region Grid Methods

        /// <summary>
        /// Gives each named column its value list and style, adding the column to band 0 first if
        /// it is missing. It is called from the constructor and again after every rebind, because a
        /// new DataSource brings new columns without the value lists.
        /// </summary>
        private void InitializeGrid()
        {
            // Any exception is caught and dropped here, so a failure part way leaves the rest of
            // the columns without their value lists or styles.
            try
            {
                // Initialize columns.
                PrepareGridColumn(ultraGrid, "Number", null, Infragistics.Win.UltraWinGrid.ColumnStyle.Default, false);
                Infragistics.Win.ValueList vallistModbusIDs = GetModbusIDs();
                // The value list maps the stored Int16 IDs to display text; 0 is shown as "---".
                PrepareGridColumn(ultraGrid, "ModbusID", vallistModbusIDs, Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList, false);
                Infragistics.Win.ValueList vallistInputOutput = new Infragistics.Win.ValueList();
                // Value 0 means input and 1 means output, the same codes LoadModules and
                // GetModules test with InputOutput == 0.
                vallistInputOutput.ValueListItems.Add(0, mResourceManager.GetString("strInput"));
                vallistInputOutput.ValueListItems.Add(1, mResourceManager.GetString("strOutput"));
                PrepareGridColumn(ultraGrid, "InputOutput", vallistInputOutput, Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList, false);
                Infragistics.Win.ValueList vallistModuleRegisters = GetModuleRegisters();
                PrepareGridColumn(ultraGrid, "ModuleRegister", vallistModuleRegisters, Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList, false);
                Infragistics.Win.ValueList vallistModuleSizes = new Infragistics.Win.ValueList();
                // The Style column stores 1 or 2, and the grid shows these as the width labels.
                vallistModuleSizes.ValueListItems.Add(1, "16bit");
                vallistModuleSizes.ValueListItems.Add(2, "32bit");
                PrepareGridColumn(ultraGrid, "Style", vallistModuleSizes, Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList, false);
                PrepareGridColumn(ultraGrid, "MinRegister", null, Infragistics.Win.UltraWinGrid.ColumnStyle.Default, false);
                PrepareGridColumn(ultraGrid, "MaxRegister", null, Infragistics.Win.UltraWinGrid.ColumnStyle.Default, false);
                Infragistics.Win.ValueList vallistTritonRegisters = GetTritonRegisters();
                PrepareGridColumn(ultraGrid, "TritonRegister", vallistTritonRegisters, Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList, false);
                PrepareGridColumn(ultraGrid, "MinVariable", null, Infragistics.Win.UltraWinGrid.ColumnStyle.Default, false);
                PrepareGridColumn(ultraGrid, "MaxVariable", null, Infragistics.Win.UltraWinGrid.ColumnStyle.Default, false);
                PrepareGridColumn(ultraGrid, "StoreData", null, Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox, false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wired only by LoadModules, after binding, so it does not fire during the first setup.
        /// When a row is set to input, its entity is locked and Store becomes editable. When it is
        /// set to output, the entity is editable, Store is locked and forced to false.
        /// </summary>
        private void ultraGrid_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "InputOutput")
            {
                string strInput = mResourceManager.GetString("strInput");
                // Compares the displayed text with the localized input label, so it depends on the
                // value list from InitializeGrid mapping 0 to strInput.
                bool InputChanged = e.Cell.Text == strInput;
                e.Cell.Row.Cells["TritonRegister"].Activation = InputChanged ? Infragistics.Win.UltraWinGrid.Activation.NoEdit : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                e.Cell.Row.Cells["StoreData"].Activation = InputChanged ? Infragistics.Win.UltraWinGrid.Activation.AllowEdit : Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                if (!InputChanged)
                {
                    e.Cell.Row.Cells["StoreData"].Value = false;
                }
            }
        }

        /// <summary>
        /// Replaces the grid's contents with the given modules. The DataTable column types must
        /// match the casts in GetModules: Int16 for codes, Int32 for register bounds, Single for
        /// variables and Boolean for Store.
        /// </summary>
        public void LoadModules(AnalogModules modules)
        {
            DataTable dt = new DataTable();

            DataColumn dcNumber = new DataColumn("Number", typeof(System.Int16));
            dt.Columns.Add(dcNumber);

            DataColumn dcModbusID = new DataColumn("ModbusID", typeof(System.Int16));
            dt.Columns.Add(dcModbusID);

            DataColumn dcInputOutput = new DataColumn("InputOutput", typeof(System.Int16));
            dt.Columns.Add(dcInputOutput);

            DataColumn dcStyle = new DataColumn("Style", typeof(System.Int16));
            dt.Columns.Add(dcStyle);

            DataColumn dcModuleRegister = new DataColumn("ModuleRegister", typeof(System.Int16));
            dt.Columns.Add(dcModuleRegister);

            DataColumn dcMinRegister = new DataColumn("MinRegister", typeof(System.Int32));
            dt.Columns.Add(dcMinRegister);

            DataColumn dcMaxRegister = new DataColumn("MaxRegister", typeof(System.Int32));
            dt.Columns.Add(dcMaxRegister);

            DataColumn dcTritonRegister = new DataColumn("TritonRegister", typeof(System.Int16));
            dt.Columns.Add(dcTritonRegister);

            DataColumn dcMinVariable = new DataColumn("MinVariable", typeof(System.Single));
            dt.Columns.Add(dcMinVariable);

            DataColumn dcMaxVariable = new DataColumn("MaxVariable", typeof(System.Single));
            dt.Columns.Add(dcMaxVariable);

            DataColumn dcStoreData = new DataColumn("StoreData", typeof(System.Boolean));
            dt.Columns.Add(dcStoreData);


            foreach (AnalogModule module in modules)
            {
                DataRow dr = dt.NewRow();
                dr[dcNumber] = module.Number;
                dr[dcModbusID] = module.ModbusID;
                dr[dcInputOutput] = module.InputOutput;
                dr[dcStyle] = module.Style;
                dr[dcModuleRegister] = module.ModuleRegister;
                dr[dcMinRegister] = module.MinRegister;
                dr[dcMaxRegister] = module.MaxRegister;
                dr[dcTritonRegister] = module.TritonRegister;

                // Input rows show their stored values unchanged, while output rows show
                // MinVariable and MaxVariable after ApplyFactor. For example, an output row with
                // TritonRegister 3 is converted with Units.Voltage, since GetUnits maps 3 to that
                // category.
                if(module.InputOutput == 0) // Input
                {
                    dr[dcStoreData] = module.StoreData;
                    dr[dcMinVariable] = module.MinVariable;
                    dr[dcMaxVariable] = module.MaxVariable;
                }
                else // Output
                {
                    // Output rows always show Store unchecked, whatever the module holds, which
                    // matches the rule enforced after a list close-up.
                    dr[dcStoreData] = false;
                    dr[dcMinVariable] = mUnitsInformation.ApplyFactor(module.MinVariable, GetUnits(module.TritonRegister));
                    dr[dcMaxVariable] = mUnitsInformation.ApplyFactor(module.MaxVariable, GetUnits(module.TritonRegister));
                }
                dt.Rows.Add(dr);
            }

            // Set up the data source.
            ultraGrid.DataSource = dt;

            // Initialize the grid with the new data.
            InitializeGrid();
            // Runs after the new binding so each column width fits the data just loaded.
            AutoSizeGridColumns();

            // Wire up a new event after the initial data binding is complete.
            ultraGrid.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(ultraGrid_AfterCellListCloseUp);

            // We need to update the epabled state of the method dependednt attributes for each row.
            string strInput = mResourceManager.GetString("strInput");
            // Applies the same input/output editing rule as the close-up handler to every loaded
            // row. Without it, the cells would keep their default activation until the user
            // changed a row.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ultraGrid.Rows)
            {
                bool InputChanged = row.Cells["InputOutput"].Text == strInput;
                row.Cells["TritonRegister"].Activation = InputChanged ? Infragistics.Win.UltraWinGrid.Activation.NoEdit : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                row.Cells["StoreData"].Activation = InputChanged ? Infragistics.Win.UltraWinGrid.Activation.AllowEdit : Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
        }

        /// <summary>
        /// Rebuilds modules from the bound DataTable in row order. It returns an empty collection
        /// if nothing has been bound. Number is not copied back. Each cell is unboxed with a direct
        /// cast, so an empty (DBNull) cell throws InvalidCastException.
        /// </summary>
        public AnalogModules GetModules()
        {
            AnalogModules modules = new AnalogModules();
            if (ultraGrid.DataSource != null)
            {
                foreach (DataRow dr in ((DataTable)ultraGrid.DataSource).Rows)
                {
                    AnalogModule module = new AnalogModule();
                    module.ModbusID = (System.Int16)dr["ModbusID"];
                    module.InputOutput = (System.Int16)dr["InputOutput"];
                    module.Style = (System.Int16)dr["Style"];
                    module.ModuleRegister = (System.Int16)dr["ModuleRegister"];
                    module.MinRegister = (System.Int32)dr["MinRegister"];
                    module.MaxRegister = (System.Int32)dr["MaxRegister"];
                    module.TritonRegister = (System.Int16)dr["TritonRegister"];
                    if (module.InputOutput == 0) // Input
                    {
                        module.MinVariable = (System.Single)dr["MinVariable"];
                        module.MaxVariable = (System.Single)dr["MaxVariable"];
                    }
                    else // Output
                    {
                        // Reverses the ApplyFactor step from LoadModules using the units for the
                        // row's current TritonRegister. If the entity changed while editing, the
                        // new entity's units are used.
                        module.MinVariable = mUnitsInformation.RemoveFactor((System.Single)dr["MinVariable"], GetUnits(module.TritonRegister));
                        module.MaxVariable = mUnitsInformation.RemoveFactor((System.Single)dr["MaxVariable"], GetUnits(module.TritonRegister));
                    }
                    module.StoreData = (System.Boolean)dr["StoreData"];
                    modules.Add(module);
                }
            }
            return modules;
        }

        /// <summary>
        /// Offers 0, shown as "---", and then 1 through 254, so 255 IDs in all.
        /// </summary>
        private Infragistics.Win.ValueList GetModbusIDs()
        {
            Infragistics.Win.ValueList list = new Infragistics.Win.ValueList();
            list.ValueListItems.Add(0, "---");
            for(int i = 1; i < 255; i++)
            {
                list.ValueListItems.Add(i, i.ToString());
            }
            return list;
        }

        /// <summary>
        /// Offers every register from 0 to 255, each shown as its number.
        /// </summary>
        private Infragistics.Win.ValueList GetModuleRegisters()
        {
            Infragistics.Win.ValueList list = new Infragistics.Win.ValueList();
            for (int i = 0; i < 256; i++)
            {
                list.ValueListItems.Add(i, i.ToString());
            }
            return list;
        }

        /// <summary>
        /// Builds the entity drop-down from "name,value" pairs separated by ';'. A fixed "None"
        /// entry with value -1 comes first, and empty pieces are dropped. The three resource
        /// strings are joined with no separator, so an entry boundary between them exists only
        /// where one string ends or the next begins with ';'. A piece without a comma, or with a
        /// non-numeric value, throws here.
        /// </summary>
        private Infragistics.Win.ValueList GetTritonRegisters()
        {
            Infragistics.Win.ValueList list = new Infragistics.Win.ValueList();
            string[] strTechnology = ("None,-1;" + mResourceManager.GetString("strLDArray") + mResourceManager.GetString("strLDArray2") + mResourceManager.GetString("strLDArray3")).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string tech in strTechnology)
            {
                string[] vals = tech.Split(',');
                list.ValueListItems.Add(Convert.ToInt32(vals[1]), vals[0]);
            }
            return list;
        }

        /// <summary>
        /// Maps an entity code to the units category used for output scaling. Any code not listed,
        /// including -1 (None), stays Units.NA.
        /// </summary>
        private Units GetUnits(System.Int16 entity)
        {
            Units units = Units.NA;
            switch (entity)
            {
                case 1:
                case 2:
                case 9:
                case 10:
                case 18:
                case 19:
                case 20:
                case 22:
                case 26:
                case 28:
                case 32:
                case 36:
                case 38:
                    units = Units.Humidity;
                    break;
                case 0:
                case 8:
                case 14:
                case 23:
                case 27:
                case 29:
                case 33:
                case 37:
                case 39:
                    units = Units.Percent;
                    break;
                case 12:
                case 13:
                case 16:
                case 17:
                case 24:
                case 34:
                    units = Units.Temperature;
                    break;
                case 3:
                case 11:
                case 30:
                case 40:
                    units = Units.Voltage;
                    break;
                case 15:
                    units = Units.Ratio;
                    break;
                case 25:
                case 35:
                    units = Units.Current;
                    break;
            }
            return units;
        }

        /// <summary>
        /// Sizes only the visible columns of band 0 to fit the rows currently shown, so it should
        /// run after data is bound to be useful.
        /// </summary>
        private void AutoSizeGridColumns()
        {
            for (int i = 0; i < ultraGrid.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                Infragistics.Win.UltraWinGrid.UltraGridColumn column = ultraGrid.DisplayLayout.Bands[0].Columns[i];
                if (!column.Hidden)
                    column.Width = column.CalculateAutoResizeWidth(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows, true);
            }
        }

        /// <summary>
        /// Adds the column only when band 0 lacks it, so repeated calls do not create duplicates.
        /// The style is set only together with a value list, so Default and CheckBox styles passed
        /// with a null list are not applied. Errors are rethrown to the caller.
        /// </summary>
        private void PrepareGridColumn(Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid, string columnName, Infragistics.Win.ValueList vallist, Infragistics.Win.UltraWinGrid.ColumnStyle style, bool hidden)
        {
            try
            {
                if (ultraGrid.DisplayLayout.Bands[0].Columns.IndexOf(columnName) < 0)
                    ultraGrid.DisplayLayout.Bands[0].Columns.Add(columnName);
                Infragistics.Win.UltraWinGrid.UltraGridColumn column = ultraGrid.DisplayLayout.Bands[0].Columns[columnName];
                if (vallist != null)
                {
                    column.ValueList = vallist;
                    column.Style = style;
                }
                column.Hidden = hidden;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs when the grid lays out a data source. It disables the Number column so the index
        /// cannot be edited and sets short header captions, and it expects the named columns to
        /// exist in band 0.
        /// </summary>
        private void ultraGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            ultraGrid.DisplayLayout.Bands[0].Columns["Number"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGrid.DisplayLayout.Bands[0].Columns["Number"].Header.Caption = "#";
            ultraGrid.DisplayLayout.Bands[0].Columns["InputOutput"].Header.Caption = "Input/Output";
            ultraGrid.DisplayLayout.Bands[0].Columns["ModbusID"].Header.Caption = "ID";
            ultraGrid.DisplayLayout.Bands[0].Columns["ModuleRegister"].Header.Caption = "Register";
            ultraGrid.DisplayLayout.Bands[0].Columns["TritonRegister"].Header.Caption = "Entity   ";
            ultraGrid.DisplayLayout.Bands[0].Columns["StoreData"].Header.Caption = "Store";
        }

        #endregion

    }
}
