/*
 * Backs a user control that edits advanced long-range parameters and draws a schematic of a
 * manhole with its mask ranges. Most properties map straight onto the designer controls. Masks is
 * different: it passes values between callers and the grid, converting them with the shared inches
 * factor and keeping at least five sorted slots padded with -1. LoadGraph rebuilds the chart
 * entirely from annotation entries. It reads the grid's data source along with the manholeDepth
 * and pipeHeight fields, and runs when PipeHeight or Masks is set or the Update button is clicked.
 * Gain is exchanged as one integer in which 840 stands for automatic control, and the Monitor Get
 * and Set buttons only invoke callbacks supplied by the host.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System.Drawing;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public partial class LongRangeAdvancedParameters : BaseControl
    {
        #region Members
        /// <summary>
        /// Callbacks assigned through the write-only GetSurchargeMasks and SetSurchargeMasks
        /// properties; each stays null until assigned, and its Monitor button does nothing while it
        /// is null.
        /// </summary>
        private MethodInvoker getSurchargeMasks;
        private MethodInvoker setSurchargeMasks;

        /// <summary>
        /// Kept in the raw units of the ManholeDepth and PipeHeight properties and multiplied by
        /// the inches factor only when LoadGraph draws.
        /// </summary>
        private float manholeDepth;
        private float pipeHeight;
        #endregion

        #region Constructors
        public LongRangeAdvancedParameters()
        {
            // InitializeComponent must run first so the controls exist. The resource manager must
            // be loaded before InitializeComboBoxes reads its strings, and units information
            // before InitializeGrid and InitializeGraph, because the grid layout handler and
            // LoadGraph use mUnitsInformation.
            InitializeComponent();
            LoadResourceManager();
            LoadUnitsInformation();
            InitializeComboBoxes();

            InitializeGrid();
            InitializeGraph();
        }
        #endregion

        #region Properties
        /// <summary>
        /// meters
        /// </summary>
        public float ManholeDepth
        {
            // Setting the depth does not redraw; set it before PipeHeight or Masks, whose setters
            // call LoadGraph, or click Update afterwards.
            set { manholeDepth = value; }
            get { return manholeDepth; }
        }
        /// <summary>
        /// meters
        /// </summary>
        public float PipeHeight
        {
            set 
            { 
                // Stored before LoadGraph runs because LoadGraph reads the field; zero makes
                // LoadGraph draw closed side walls with no pipe opening.
                pipeHeight = value;
                LoadGraph();
            }
            get { return pipeHeight; }
        }
        /// <summary>
        /// inches
        /// </summary>
        public float Blanking
        {
            get { return unitsItemBlanking.Value; }
            set { unitsItemBlanking.Value = value; }
        }
        /// <summary>
        /// Watts
        /// </summary>
        public int Power
        {
            set { comboBoxPower.SelectedValue = value; }
            get
            {
                // Returns 0 when nothing is selected; the cast assumes the pairs loaded by
                // InitializeComboBoxes store int values.
                int power = 0;
                if (comboBoxPower.SelectedValue != null)
                {
                    power = (int)comboBoxPower.SelectedValue;
                }
                return power;
            }
        }
        /// <summary>
        /// kHz
        /// </summary>
        public int Frequency
        {
            set { comboBoxFrequency.SelectedValue = value; }
            get
            {
                // Same rule as Power: 0 when no frequency is selected.
                int frequency = 0;
                if (comboBoxFrequency.SelectedValue != null)
                {
                    frequency = (int)comboBoxFrequency.SelectedValue;
                }
                return frequency;
            }
        }
        /// <summary>
        /// inche
        /// </summary>
        public float MaskDeadband
        {
            get { return unitsItemMaskDeadband.Value; }
            set { unitsItemMaskDeadband.Value = value; }
        }
        public int GainControl
        {
            // Goes through SetGain and GetGain so that 840 maps to the Auto radio button and any
            // other value to Manual with that gain.
            set { SetGain(value); }
            get { return GetGain(); }
        }
        #region public bool DisableCapacitance
        public bool DisableCapacitance
        {
            get { return checkBoxDisableCapacitance.Checked; }
            set { checkBoxDisableCapacitance.Checked = value; }
        }
        #endregion public bool DisableCapacitance
        public int TemperatureSensor
        {
            set { comboBoxTemperature.SelectedValue = value; }
            get
            {
                // Same rule as Power: 0 when no sensor is selected.
                int selectedValue = 0;
                if (comboBoxTemperature.SelectedValue != null)
                {
                    selectedValue = (int)comboBoxTemperature.SelectedValue;
                }
                return selectedValue;
            }
        }
        #region public bool LogCapacitance
        public bool LogCapacitance
        {
            get { return checkBoxLogCapacitance.Checked; }
            set { checkBoxLogCapacitance.Checked = value; }
        }
        #endregion public bool LogCapacitance
        /// <summary>
        /// meters
        /// </summary>
        public ArrayList Masks
        {
            set
            {
                // SortMasks drops -1 entries, sorts the rest ascending and pads with -1 to at
                // least five; for example {30, -1, 10} becomes {10, 30, -1, -1, -1}. The value
                // must be a non-null list of boxed floats, since each item is unboxed as float.
                ArrayList masks = SortMasks(value);
                float factor = mUnitsInformation.GetFactor(Units.INCHES);
                for (int i = 0; i < masks.Count; i++)
                {
                    float mask = (float)masks[i];
                    // Only real masks are scaled into display units; the -1 placeholders stay -1
                    // so the getter, SortMasks and LoadGraph can still recognise them.
                    if (mask != -1)
                    {
                        masks[i] = mask * factor;
                    }
                }
                // The grid now holds the converted list, and LoadGraph reads this same list
                // directly as the data source.
                ultraGrid.DataSource = masks;
                LoadGraph();
            }
            get
            {
                ArrayList masks = new ArrayList();
                // With no data source the getter returns an empty list rather than five
                // placeholders.
                if (ultraGrid.DataSource != null)
                {
                    // Re-sorting orders any values edited in the grid and restores padding, and
                    // dividing by the factor undoes the multiplication done in the setter.
                    masks = SortMasks((ArrayList)ultraGrid.DataSource);
                    float factor = mUnitsInformation.GetFactor(Units.INCHES);
                    for (int i = 0; i < masks.Count; i++)
                    {
                        float mask = (float)masks[i];
                        if (mask != -1)
                        {
                            masks[i] = mask / factor;
                        }
                    }
                }
                return masks;
            }
        }
        public MethodInvoker SetSurchargeMasks
        {
            set { setSurchargeMasks = value; }
        }
        public MethodInvoker GetSurchargeMasks
        {
            set { getSurchargeMasks = value; }
        }

        public bool OnlineMode
        {
            // Shows or hides the Monitor group holding the Get and Set buttons.
            set { groupBoxMonitor.Visible = value; }
        }
        #endregion

        #region Events
        #region private void SurchargeDepthAdvanced_Load(object sender, EventArgs e)
        private void SurchargeDepthAdvanced_Load(object sender, EventArgs e)
        {

        }
        #endregion private void SurchargeDepthAdvanced_Load(object sender, EventArgs e)
        #endregion

        #region Protected Methods
        #region protected override void LoadUnitsInformation()
        protected override void LoadUnitsInformation()
        {
            base.LoadUnitsInformation();

            // After the base call, the same mUnitsInformation instance is handed to all three
            // UnitsItem controls, replacing the separate instances InitializeComponent assigned.
            unitsItemBlanking.UnitsInformation = mUnitsInformation;
            unitsItemMaskDeadband.UnitsInformation = mUnitsInformation;
            unitsItemGain.UnitsInformation = mUnitsInformation;
        }
        #endregion protected override void LoadUnitsInformation()
        #endregion

        #region Private Methods
        #region private void InitializeComboBoxes()
        private void InitializeComboBoxes()
        {
            // Each resource string fills one combo box through ComboBoxHelper.LoadComboBoxPairs;
            // the Frequency box is filled even though the designer leaves it hidden.
            String resource = mResourceManager.GetString("strSurchargeFrequency");
            ComboBoxHelper.LoadComboBoxPairs(comboBoxFrequency, resource);

            resource = mResourceManager.GetString("strSurchargePower");
            ComboBoxHelper.LoadComboBoxPairs(comboBoxPower, resource);

            resource = mResourceManager.GetString("strSurchargeTemperature");
            ComboBoxHelper.LoadComboBoxPairs(comboBoxTemperature, resource);
        }
        #endregion private void InitializeComboBoxes()
        #region private void InitializeGraph()
        private void InitializeGraph()
        {
            pesgo.PeString.MainTitle = "Masks";
            pesgo.PeString.SubTitle = "";
            pesgo.PeString.YAxisLabel = "Depth";
            pesgo.PeString.XAxisLabel = "";

            // Manual min/max scaling on both axes lets LoadGraph set the visible range itself
            // through ManualMinX, ManualMaxX, ManualMinY and ManualMaxY.
            pesgo.PeGrid.Configure.ManualScaleControlX = Gigasoft.ProEssentials.Enums.ManualScaleControl.MinMax;
            pesgo.PeGrid.Configure.ManualScaleControlY = Gigasoft.ProEssentials.Enums.ManualScaleControl.MinMax;
            pesgo.PeGrid.Configure.XAxisScaleControl = Gigasoft.ProEssentials.Enums.ScaleControl.Normal;
            pesgo.PeGrid.Configure.YAxisScaleControl = Gigasoft.ProEssentials.Enums.ScaleControl.Normal;

            pesgo.PeGrid.LineControl = Gigasoft.ProEssentials.Enums.GridLineControl.None;
            pesgo.PeGrid.InFront = true;

            // No data subsets or points are plotted; everything shown comes from the annotation
            // entries LoadGraph writes, which is why annotations are switched on.
            pesgo.PeData.Subsets = 0;
            pesgo.PeData.Points = 0;

            pesgo.PeAnnotation.Show = true;
        }
        #endregion private void InitializeGraph()
        #region private void LoadGraph()
        private void LoadGraph()
        {
            // All annotation arrays are cleared first so a redraw never keeps entries from an
            // earlier, longer drawing.
            pesgo.PeAnnotation.Graph.Type.Clear();
            pesgo.PeAnnotation.Graph.X.Clear();
            pesgo.PeAnnotation.Graph.Y.Clear();
            pesgo.PeAnnotation.Graph.Color.Clear();

            // With no grid data source the method returns right after clearing, without rescaling
            // or refreshing.
            if (ultraGrid.DataSource == null)
            {
                return;
            }

            // All coordinates are multiplied by the inches factor: x spans 0 to 100 with the
            // manhole walls at 25 and 75, and y runs from the bottom at 0 up to manholeDepth.
            float factor = mUnitsInformation.GetFactor(Units.INCHES);

            float y1 = 0; // bottom of manhole
            float y2 = manholeDepth * factor; // top of manhole
            float x1 = 25 * factor; // left side of mask

            float xp1 = 0 * factor; // left side of pipe
            float yp1 = pipeHeight * factor; // height of pipe
            float xp2 = 100 * factor; // right side of pipe

            float x2 = 75 * factor; // right side of mask
            int index = 0;

            // Each mask is drawn as a short sloped line whose ends sit half the deadband above and
            // below the mask's level.
            float mask_line_height = MaskDeadband / 2 * factor;

            foreach (float mask in (ArrayList)ultraGrid.DataSource)
            {
                if (mask != -1)
                {
                    // Mask values are already converted and are measured down from the top, so the
                    // level is the top minus the mask. With factor 1, depth 100, deadband 1.5 and
                    // mask 30, y is 70, and the line runs from (25, 70.75) to (75, 69.25) with a
                    // red point at its right end.
                    float y = (manholeDepth * factor) - mask;
                    // index advances after every entry, so all annotations share one running
                    // position across the Type, X, Y and Color arrays.
                    pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE;
                    pesgo.PeAnnotation.Graph.X[index] = x1;
                    pesgo.PeAnnotation.Graph.Y[index++] = y + mask_line_height;

                    pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE_END;
                    pesgo.PeAnnotation.Graph.X[index] = x2;
                    pesgo.PeAnnotation.Graph.Y[index++] = y - mask_line_height;

                    pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.PLOT;
                    pesgo.PeAnnotation.Graph.X[index] = x2;
                    pesgo.PeAnnotation.Graph.Y[index] = y - mask_line_height;
                    pesgo.PeAnnotation.Graph.Color[index++] = Color.Red;
                }
            }
            Color lineColor = Color.Black;
            // With no pipe, the outline is one continuous U: down the left wall, across the bottom
            // and up the right wall.
            if (pipeHeight == 0)
            {
                pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.MOVE;
                pesgo.PeAnnotation.Graph.Color[index] = lineColor;
                pesgo.PeAnnotation.Graph.X[index] = x1;
                pesgo.PeAnnotation.Graph.Y[index++] = y2;

                pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE_TO;
                pesgo.PeAnnotation.Graph.X[index] = x1;
                pesgo.PeAnnotation.Graph.Y[index++] = y1;

                pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE_TO;
                pesgo.PeAnnotation.Graph.X[index] = x2;
                pesgo.PeAnnotation.Graph.Y[index++] = y1;

                pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE_TO;
                pesgo.PeAnnotation.Graph.X[index] = x2;
                pesgo.PeAnnotation.Graph.Y[index++] = y2;
            }
            else
            {
                // With a pipe, each wall stops at pipe height and runs out horizontally to the
                // chart edge (x 0 on the left, 100 on the right). The MOVE between them lifts the
                // pen so nothing is drawn across the opening.
                pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.MOVE;
                pesgo.PeAnnotation.Graph.Color[index] = lineColor;
                pesgo.PeAnnotation.Graph.X[index] = x1;
                pesgo.PeAnnotation.Graph.Y[index++] = y2;

                pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE_TO;
                pesgo.PeAnnotation.Graph.X[index] = x1;
                pesgo.PeAnnotation.Graph.Y[index++] = yp1;

                pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE_TO;
                pesgo.PeAnnotation.Graph.X[index] = xp1;
                pesgo.PeAnnotation.Graph.Y[index++] = yp1;

                pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.MOVE;
                pesgo.PeAnnotation.Graph.X[index] = xp2;
                pesgo.PeAnnotation.Graph.Y[index++] = yp1;

                pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE_TO;
                pesgo.PeAnnotation.Graph.X[index] = x2;
                pesgo.PeAnnotation.Graph.Y[index++] = yp1;


                pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE_TO;
                pesgo.PeAnnotation.Graph.X[index] = x2;
                pesgo.PeAnnotation.Graph.Y[index++] = y2;
            }
            // diff sets the marker offsets at one sixtieth of the depth; a depth of 60 gives 1
            // times the factor. The top marker runs from x1 to x2, dipping from y2 plus diff to y2
            // minus diff.
            float diff = (manholeDepth / 60) * factor;
            //Top horizontal Line
            pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE;
            pesgo.PeAnnotation.Graph.X[index] = x1;
            pesgo.PeAnnotation.Graph.Y[index++] = y2 + diff;
            pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE_END;
            pesgo.PeAnnotation.Graph.X[index] = x2;
            pesgo.PeAnnotation.Graph.Y[index++] = y2 - diff;
            // Each of the three marker groups ends with a SHOW_GRAPH_GROUP_LABEL entry placed at
            // the end point of its line.
            pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.SHOW_GRAPH_GROUP_LABEL;
            pesgo.PeAnnotation.Graph.Color[index] = Color.Black;
            pesgo.PeAnnotation.Graph.X[index] = x2;
            pesgo.PeAnnotation.Graph.Y[index++] = y2 - diff;

            //left vertical line
            pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE;
            // The side markers straddle the pipe edges xp1 and xp2 by diff and run from pipe
            // height down to the bottom.
            pesgo.PeAnnotation.Graph.X[index] = xp1 - diff;
            pesgo.PeAnnotation.Graph.Y[index++] = yp1;
            pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE_END;
            pesgo.PeAnnotation.Graph.X[index] = xp1 + diff;
            pesgo.PeAnnotation.Graph.Y[index++] = y1;
            pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.SHOW_GRAPH_GROUP_LABEL;
            pesgo.PeAnnotation.Graph.Color[index] = Color.Black;
            pesgo.PeAnnotation.Graph.X[index] = xp1 + diff;
            pesgo.PeAnnotation.Graph.Y[index++] = y1;

            //right vertical line
            pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE;
            pesgo.PeAnnotation.Graph.X[index] = xp2 - diff;
            pesgo.PeAnnotation.Graph.Y[index++] = yp1;
            pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.LINE_END;
            pesgo.PeAnnotation.Graph.X[index] = xp2 + diff;
            pesgo.PeAnnotation.Graph.Y[index++] = y1;
            pesgo.PeAnnotation.Graph.Type[index] = (int)GraphAnnotationTypes.SHOW_GRAPH_GROUP_LABEL;
            pesgo.PeAnnotation.Graph.Color[index] = Color.Black;
            pesgo.PeAnnotation.Graph.X[index] = xp2 + diff;
            pesgo.PeAnnotation.Graph.Y[index++] = y1;

            // The x range matches the 0 to 100 drawing width, and the y range leaves 4 units
            // (times the factor) of headroom above the manhole top.
            pesgo.PeGrid.Configure.ManualMinX = 0;
            pesgo.PeGrid.Configure.ManualMaxX = 100 * factor;
            pesgo.PeGrid.Configure.ManualMinY = 0;
            pesgo.PeGrid.Configure.ManualMaxY = (y2 + 4 * factor);

            // The annotation changes appear only after the chart image is rebuilt and repainted.
            RefreshGraph();
        }
        #endregion private void LoadGraph()
        #region private ArrayList SortMasks(ArrayList source)
        private ArrayList SortMasks(ArrayList source)
        {
            ArrayList masks = new ArrayList();
            // Items are unboxed as float, so the list must hold only floats.
            foreach (float mask in source)
            {
                if (mask != -1)
                {
                    masks.Add(mask);
                }
            }

            // Sorting happens before padding so the -1 placeholders always sit at the end. A list
            // that already holds five or more real masks gets no padding and is not truncated.
            masks.Sort();
            
            while (masks.Count < 5)
            {
                masks.Add(-1f);
            }

            return masks;
        }
        #endregion private ArrayList SortMasks(ArrayList source)
        #region private void RefreshGraph()
        private void RefreshGraph()
        {
            // Rebuilds the chart image from the current annotation and scale settings, then
            // Invalidate asks the control to repaint.
            pesgo.PeFunction.ReinitializeResetImage();
            pesgo.Invalidate();
        }
        #endregion private void RefreshGraph()
        #region private void InitializeGrid()
        private void InitializeGrid()
        {
            try
            {
                // Adds the Value column without a value list, so the Double style argument is not
                // applied; any exception is ignored and leaves the grid as the designer built it.
                PrepareGridColumn(ultraGrid, "Value", null, ColumnStyle.Double, false);
            }
            catch (Exception)
            {
            }
        }
        #endregion private void InitializeGrid()
        #region private void PrepareGridColumn(UltraGrid ultraGrid, String columnName, ValueList vallist, ColumnStyle style, Boolean hidden)
        private void PrepareGridColumn(UltraGrid ultraGrid, String columnName, ValueList vallist, ColumnStyle style, Boolean hidden)
        {
            try
            {
                // The column is added only when band 0 lacks it, so repeated calls do not
                // duplicate it; the style is set only together with a value list.
                if (ultraGrid.DisplayLayout.Bands[0].Columns.IndexOf(columnName) < 0)
                {
                    ultraGrid.DisplayLayout.Bands[0].Columns.Add(columnName);
                }
                UltraGridColumn gridColumn = ultraGrid.DisplayLayout.Bands[0].Columns[columnName];
                if (vallist != null)
                {
                    gridColumn.ValueList = vallist;
                    gridColumn.Style = style;
                }
                gridColumn.Hidden = hidden;
            }
            catch
            {
                throw;
            }
        }
        #endregion private void PrepareGridColumn(UltraGrid ultraGrid, String columnName, ValueList vallist, ColumnStyle style, Boolean hidden)

        private void ultraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            String format = "Range ({0})";
            // Labels the Value column with the current inches title from mUnitsInformation, which
            // requires the Value column to exist in band 0.
            ultraGrid.DisplayLayout.Bands[0].Columns["Value"].Header.Caption
                = string.Format(format, mUnitsInformation.GetTitle(Units.INCHES));
        }
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // Edits made in the grid cells do not redraw on their own, so this button rebuilds the
            // graph from the current data source.
            LoadGraph();
        }
        public int GetGain()
        {
            // 840 is the value that means automatic gain. With Manual selected, the gain item's
            // value is truncated toward zero; its designer range is -24 to 24.
            int gain = 840;
            if (rbAutoGain.Checked)
            {
                gain = 840;
            }
            else
            {
                gain = (int)unitsItemGain.Value;
            }

            return gain;
        }
        public void SetGain(Int32 gain)
        {
            if (840 == gain)
            {

                // Checking a radio button that is already checked raises no CheckedChanged, so the
                // handler is called directly to keep the gain item's Enabled state in step.
                rbAutoGain.Checked = true;
                CheckedChanged(rbAutoGain, null);
            }
            else
            {
                // Any value other than 840 is treated as a manual gain and written to the gain
                // item.
                rbManualGain.Checked = true;
                unitsItemGain.Value = gain;
                CheckedChanged(rbManualGain, null);
            }
        }
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, which looks only at which button raised the
            // event, not at its Checked state: Auto disables the gain item and Manual enables it.
            if (sender == rbAutoGain)
            {
                unitsItemGain.Enabled = false;
            }
            else if (sender == rbManualGain)
            {
                unitsItemGain.Enabled = true;
            }
        }
        #region private void buttonMonitorGet_Click(object sender, EventArgs e)
        private void buttonMonitorGet_Click(object sender, EventArgs e)
        {
            // Invokes the host's callback only if one was assigned; otherwise the click does
            // nothing.
            if (getSurchargeMasks != null)
            {
                getSurchargeMasks();
            }
        }
        #endregion private void buttonMonitorGet_Click(object sender, EventArgs e)
        #region private void buttonMonitorSet_Click(object sender, EventArgs e)
        private void buttonMonitorSet_Click(object sender, EventArgs e)
        {
            // Same null check for the Set callback.
            if (setSurchargeMasks != null)
            {
                setSurchargeMasks();
            }
        }
        #endregion private void buttonMonitorSet_Click(object sender, EventArgs e)
        #endregion        
    }
}
