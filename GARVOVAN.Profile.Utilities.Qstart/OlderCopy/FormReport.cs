/*
 * Shows a report window for a list of EntityData records, with a ProEssentials graph on the left
 * and a DataGridView table on the right. The constructor only stores the entities and the unit
 * converter; all building waits for the Load handler. GraphReport sorts entities by Units into
 * groups, AddGraphData flattens every group into shared x/y arrays while recording dataStart and
 * dataEnd, and FormatAxes gives each non-empty group its own Y axis. TableReport orders the same
 * entities by units and binds a DataTable from Export.ToDataTable. The combo box sets the visible
 * time window through UpdateGraphView, and the Entities button changes which subsets are graphed
 * and which table columns are shown.
 */
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.DataProcess;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Report form. GraphReport must run before the first UpdateGraphView, because the view reads
    /// numAxes and the dataStart/dataEnd range that graph building fills in.
    /// </summary>
    public class FormReport : Form
    {
        /// <summary>
        /// Marker written into padded x and y slots. InitializeGraph registers it as the chart's
        /// null value for both axes, so padded points are not plotted.
        /// </summary>
        private const float NullValue = -99999.99F;

        #region Designer Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Gigasoft.ProEssentials.Pesgo pesgo;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Button buttonEntities;
        private System.Windows.Forms.GroupBox groupBoxView;
        private System.Windows.Forms.ComboBox comboBoxView;
        private System.Windows.Forms.ToolTip toolTip;

        #endregion

        #region Private Fields

        /// <summary>
        /// List of entities for table and graph
        /// </summary>
        private ArrayList entities = new ArrayList();

        /// <summary>
        /// The data start time (for minimum x in graph)
        /// </summary>
        private DateTime dataStart = DateTime.MaxValue;

        /// <summary>
        /// The data end time (for maximum x in graph)
        /// </summary>
        private DateTime dataEnd = DateTime.MinValue;

        /// <summary>
        /// Conversions between English and SI units
        /// </summary>
        private UnitsInformation unitsInformation = new UnitsInformation();

        /// <summary>
        /// Number of Y axes in use. FormatAxes sets it, and the loops in UpdateGraphView and
        /// FormatXAxis read it; it stays at 1 until FormatAxes runs.
        /// </summary>
        private int numAxes = 1;
        #endregion

        /// <summary>
        /// Form constructor
        /// </summary>
        /// <param name="locName">Location name for the title</param>
        /// <param name="ents">List of EntityData</param>
        /// <param name="units">Units conversion class</param>
        public FormReport(string locName, ArrayList ents, UnitsInformation units)
        {
            // Must come first, because pesgo and every other control are created inside
            // InitializeComponent.
            InitializeComponent();

            pesgo.PeString.MainTitle = locName;

            // The arguments replace the field initializers. Nothing is read from them until
            // FormReport_Load runs.
            this.entities = ents;
            this.unitsInformation = units;
        }

        /// <summary>
        /// Fills the grid from entities that pass TableEntity, grouped so columns with the same
        /// units sit next to each other. Nothing is bound when no entity passes, and the grid then
        /// stays empty.
        /// </summary>
        private void TableReport(ArrayList entities)
        {
            ArrayList vquantityEntities = new ArrayList();
            ArrayList ftQuantEntities = new ArrayList();
            ArrayList quantityEntities = new ArrayList();
            ArrayList inchEntities = new ArrayList();
            ArrayList inchRateEntities = new ArrayList();
            ArrayList velocityEntities = new ArrayList();
            ArrayList otherEntities = new ArrayList();

            foreach (EntityData entity in entities)
            {
                // Entities that fail TableEntity are dropped here, before sorting, so they never
                // reach the DataTable.
                if (TableEntity(entity))
                {
                    // Any Units value without its own case goes to otherEntities, so it still
                    // appears, at the right end of the table.
                    switch (entity.Units)
                    {
                        case Units.Feet:
                            ftQuantEntities.Add(entity);
                            break;
                        case Units.Velocity:
                            velocityEntities.Add(entity);
                            break;
                        case Units.Quantity:
                            quantityEntities.Add(entity);
                            break;
                        case Units.VolQuantity:
                            vquantityEntities.Add(entity);
                            break;
                        case Units.Inches:
                            inchEntities.Add(entity);
                            break;
                        case Units.InchRate:
                            inchRateEntities.Add(entity);
                            break;
                        default:
                            otherEntities.Add(entity);
                            break;
                    }
                }
            }

            // Put same units together
            ArrayList tableEnts = new ArrayList();
            // The AddRange order fixes the column order: Feet, Velocity, Quantity, VolQuantity,
            // Inches, InchRate, then everything else. Within a group, entities keep their input
            // order.
            tableEnts.AddRange(ftQuantEntities);
            tableEnts.AddRange(velocityEntities);
            tableEnts.AddRange(quantityEntities);
            tableEnts.AddRange(vquantityEntities);
            tableEnts.AddRange(inchEntities);
            tableEnts.AddRange(inchRateEntities);
            tableEnts.AddRange(otherEntities);

            if (tableEnts.Count > 0)
            {
                System.Data.DataTable table = Export.ToDataTable(tableEnts, this.unitsInformation);
                dataGridView.DataSource = table;
                // Column 0 is assumed to be the DateTime column built by Export.ToDataTable.
                // Freezing it keeps the timestamps visible while the value columns scroll
                // sideways.
                dataGridView.Columns[0].Frozen = true;  // Freeze DateTime column

                // Set format
                System.Globalization.DateTimeFormatInfo timeInfo = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
                // Joins the culture's short date and long time patterns with a space, so each
                // timestamp shows both date and time of day.
                string dateFormat = string.Format(timeInfo.ShortDatePattern + " " + timeInfo.LongTimePattern);
                dataGridView.Columns[0].DefaultCellStyle.Format = dateFormat;

                // Starts at 1 to skip the timestamp column. Every value column shows two decimals,
                // so 3.14159 displays as 3.14.
                for (int i = 1; i < dataGridView.Columns.Count; i++)
                {
                    dataGridView.Columns[i].DefaultCellStyle.Format = "F2";
                }

                dataGridView.AutoResizeColumns();
            }
        }

        /// <summary>
        /// Chooses the graphable entities, builds one subset per entity, and sizes the chart as
        /// subsets × points. Points is the longest data series, so every subset gets the same
        /// width.
        /// </summary>
        private void GraphReport(ArrayList entities)
        {
            // Count data graphed
            int subsets = 0;
            int points = 0;

            ArrayList ftQuantEntities = new ArrayList();
            ArrayList velocityEntities = new ArrayList();
            ArrayList quantityEntities = new ArrayList();
            ArrayList rateEntities = new ArrayList();
            ArrayList vquantityEntities = new ArrayList();
            ArrayList inchEntities = new ArrayList();
            ArrayList onoffEntities = new ArrayList();

            foreach (EntityData entity in entities)
            {
                bool graph = false;
                // Units with no case here, such as Degrees or InchRate, are never graphed. Every
                // listed case except Rainfall also filters by name through GraphEntity.
                switch (entity.Units)
                {
                    case Units.Feet:
                        if (GraphEntity(entity.Entity))
                        {
                            ftQuantEntities.Add(entity);
                            graph = true;
                        }
                        break;
                    case Units.Velocity:
                        if (GraphEntity(entity.Entity))
                        {
                            velocityEntities.Add(entity);
                            graph = true;
                        }
                        break;
                    case Units.Quantity:
                        if (GraphEntity(entity.Entity))
                        {
                            quantityEntities.Add(entity);
                            graph = true;
                        }
                        break;
                    case Units.VolQuantity:
                        if (GraphEntity(entity.Entity))
                        {
                            vquantityEntities.Add(entity);
                            graph = true;
                        }
                        break;
                    case Units.Inches:
                        if (GraphEntity(entity.Entity))
                        {
                            inchEntities.Add(entity);
                            graph = true;
                        }
                        break;
                    case Units.Gain:
                        if (GraphEntity(entity.Entity))
                        {
                            rateEntities.Add(entity);
                            graph = true;
                        }
                        break;
                    case Units.Rainfall:
                        // Rainfall entities are graphed only when named Capacitance, compared
                        // without regard to case. They join the on-off group, not a rain group.
                        if (string.Compare(entity.Entity, "Capacitance", true) == 0)
                        {
                            onoffEntities.Add(entity);
                            graph = true;
                        }
                        break;
                }

                if (graph)
                {
                    subsets++;
                    // Tracks the longest series. With series of 5, 8 and 3 values, points ends at
                    // 8.
                    if (entity.Data.Count > points)
                    {
                        points = entity.Data.Count;
                    }
                }
            }

            // With no graphable entity or no data, the chart is left with its designer defaults,
            // and dataStart/dataEnd keep their MaxValue/MinValue starting values.
            if ((subsets > 0) && (points > 0))
            {
                pesgo.PeData.Subsets = subsets;
                pesgo.PeData.Points = points;

                // The flat arrays hold subset s at indices s*points up to s*points+points-1. For
                // example, 3 subsets × 8 points gives tot = 24, and subset 1 fills indices 8–15.
                int tot = subsets * points;
                double[] x = new double[tot];
                float[] y = new float[tot];

                // Add graph data in groups
                int currentSubset = 0; // Initialize
                int currentIndex = 0; // Initialize

                // currentSubset and currentIndex are passed by ref, so each call continues where
                // the previous one stopped. This call order is the subset order that FormatAxes
                // relies on when it assigns consecutive subsets to axes.
                AddGraphData(points, ftQuantEntities, GARVOVAN.Profile.Utilities.Core.Units.Feet, x, y, ref currentSubset, ref currentIndex);
                AddGraphData(points, velocityEntities, GARVOVAN.Profile.Utilities.Core.Units.Velocity, x, y, ref currentSubset, ref currentIndex);
                AddGraphData(points, quantityEntities, GARVOVAN.Profile.Utilities.Core.Units.Quantity, x, y, ref currentSubset, ref currentIndex);
                AddGraphData(points, rateEntities, Units.Gain, x, y, ref currentSubset, ref currentIndex);
                AddGraphData(points, onoffEntities, Units.Rainfall, x, y, ref currentSubset, ref currentIndex);
                AddGraphData(points, inchEntities, Units.Inches, x, y, ref currentSubset, ref currentIndex);
                AddGraphData(points, vquantityEntities, Units.VolQuantity, x, y, ref currentSubset, ref currentIndex);

                // Hands each complete flat array of tot values to the chart in one call through
                // the low-level API. All slots must already be filled, which is why AddGraphData
                // pads short series.
                Gigasoft.ProEssentials.Api.PEvset(pesgo.PeSpecial.HObject, 3013, x, tot);
                Gigasoft.ProEssentials.Api.PEvset(pesgo.PeSpecial.HObject, 2140, y, tot);

                // Must be done after data set for inheritence
                FormatAxes(ftQuantEntities.Count, velocityEntities.Count, quantityEntities.Count, rateEntities.Count + onoffEntities.Count, vquantityEntities.Count, inchEntities.Count);

                // Widens the range to whole days. A start of 14:30 becomes midnight of that day,
                // and an end of 14:30 becomes 23:59:59 of the same day.
                dataStart = dataStart.Date;
                dataEnd = dataEnd.AddDays(1).Date.AddSeconds(-1);
            }
        }

        #region helper

        /// <summary>
        /// Use to select entities to appear in table
        /// </summary>
        /// <param name="entity">Entity data</param>
        /// <returns>True if entity is used in table</returns>
        private bool TableEntity(EntityData entity)
        {
            // Defaults to included; only the checks below exclude an entity.
            bool tableEntity = true;

            if (entity.Units == Units.Degrees)
            {
                // Degree data only shown for gains
                if (!entity.Entity.ToUpper().StartsWith("FLOAT"))
                {
                    tableEntity = false;
                }
            }
            else
            {
                // For units other than Degrees, these four names are kept out of the table
                // whatever their units. The comparison is case-insensitive because the name is
                // upper-cased first.
                switch (entity.Entity.ToUpper())
                {
                    case "VGAIN1":
                    case "VGAIN2":
                    case "SILT1":
                    case "SILT2":
                        tableEntity = false;
                        break;
                }
            }

            return tableEntity;
        }

        /// <summary>
        /// Use to select entities to graph
        /// </summary>
        /// <param name="entity">Entity name</param>
        /// <returns>True if entity is used in graph</returns>
        private bool GraphEntity(string entity)
        {
            // Works the opposite way from TableEntity: every name is graphed except the
            // case-insensitive matches listed below.
            bool graphEntity = false;

            switch (entity.ToUpper())
            {
                case "SILT1":
                case "SILT2":
                case "DMLI_AVG":
                case "DTHRESHOLD":
                case "PRESSK":
                case "PRESSK2":
                case "QMLI_AVG":
                case "QTHRESHOLD":
                    break;

                default:
                    graphEntity = true;
                    break;
            }

            return graphEntity;
        }

        /// <summary>
        /// Configure the graph axes based on the number of subsets
        /// in each units type.
        /// </summary>
        /// <param name="subsets">Number of subsets</param>
        private void FormatAxes(int subsets)
        {
            // Puts one subset on the first axis and the remaining subsets on the second.
            pesgo.PeGrid.MultiAxesSubsets[0] = 1;
            pesgo.PeGrid.MultiAxesSubsets[1] = subsets - 1;
        }

        /// <summary>
        /// Configure the graph axes based on the number of subsets
        /// in each units type.
        /// </summary>
        /// <param name="depthCount">number of depth subsets</param>
        /// <param name="velCount">number of velocity subsets</param>
        /// <param name="flowCount">number of flow subsets</param>
        /// <param name="onoffCount">number of onoff subsets</param>
        /// <param name="rainCount">number of rain subsets</param>
        /// <param name="rainiCount">number of rain intensity subsets</param>
        private void FormatAxes(int depthCount, int velCount, int flowCount, int onoffCount, int rainCount, int rainiCount)
        {
            // Called with the Gain and Rainfall counts summed as onoffCount, VolQuantity as
            // rainCount and Inches as rainiCount. The axes are assigned in the same group order as
            // the AddGraphData calls, so axis k covers the next MultiAxesSubsets[k] consecutive
            // subsets. Empty groups get no axis, so axis numbers stay contiguous.
            numAxes = 0;

            if (depthCount > 0)
            {
                // WorkingAxis selects which axis the following label and ShowYAxis settings apply
                // to, so it must be set before them.
                pesgo.PeGrid.WorkingAxis = numAxes;
                pesgo.PeString.YAxisLabel = string.Format("Depth ({0})", this.unitsInformation.GetTitle(Units.Feet));
                pesgo.PeGrid.Option.ShowYAxis = Gigasoft.ProEssentials.Enums.ShowAxis.All;
                // The post-increment stores the count at the current axis, then moves numAxes to
                // the next free axis.
                pesgo.PeGrid.MultiAxesSubsets[numAxes++] = depthCount;
            }

            if (velCount > 0)
            {
                pesgo.PeGrid.WorkingAxis = numAxes;
                pesgo.PeString.YAxisLabel = string.Format("Velocity ({0})", this.unitsInformation.GetTitle(Units.Velocity));
                pesgo.PeGrid.Option.ShowYAxis = Gigasoft.ProEssentials.Enums.ShowAxis.All;
                pesgo.PeGrid.MultiAxesSubsets[numAxes++] = velCount;
            }

            if (flowCount > 0)
            {
                pesgo.PeGrid.WorkingAxis = numAxes;
                pesgo.PeString.YAxisLabel = string.Format("Quantity ({0})", this.unitsInformation.GetTitle(Units.Quantity));
                pesgo.PeGrid.Option.ShowYAxis = Gigasoft.ProEssentials.Enums.ShowAxis.All;
                pesgo.PeGrid.MultiAxesSubsets[numAxes++] = flowCount;
            }

            if (onoffCount > 0)
            {
                pesgo.PeGrid.WorkingAxis = numAxes;
                pesgo.PeString.YAxisLabel = string.Format("On-Off");
                pesgo.PeGrid.Option.ShowYAxis = Gigasoft.ProEssentials.Enums.ShowAxis.All;
                pesgo.PeGrid.MultiAxesSubsets[numAxes++] = onoffCount;
            }

            int barCt = 0;
            // The inch group is placed before the VolQuantity group, matching the AddGraphData
            // order where Inches precedes VolQuantity. Both are drawn as bars, and barCt counts
            // them for the height split below.
            if (rainiCount > 0)
            {
                pesgo.PeGrid.MultiAxesSubsets[numAxes] = rainiCount;
                pesgo.PeGrid.WorkingAxis = numAxes;
                pesgo.PePlot.Method = Gigasoft.ProEssentials.Enums.SGraphPlottingMethod.Bar;
                pesgo.PeGrid.Option.ShowYAxis = Gigasoft.ProEssentials.Enums.ShowAxis.All;
                pesgo.PeString.YAxisLabel = string.Format("Rain Intensity ({0})", this.unitsInformation.GetTitle(Units.Inches));

                numAxes++;
                barCt++;
            }

            if (rainCount > 0)
            {
                pesgo.PeGrid.MultiAxesSubsets[numAxes] = rainCount;
                pesgo.PeGrid.WorkingAxis = numAxes;
                pesgo.PePlot.Method = Gigasoft.ProEssentials.Enums.SGraphPlottingMethod.Bar;
                pesgo.PeGrid.Option.ShowYAxis = Gigasoft.ProEssentials.Enums.ShowAxis.All;
                pesgo.PeString.YAxisLabel = string.Format("Rain ({0})", this.unitsInformation.GetTitle(Units.VolQuantity));

                numAxes++;
                barCt++;
            }

            // Splits the vertical space: each bar axis gets 0.1 and line axes share the rest. With
            // 2 line axes and 1 bar axis, each line axis gets (1 − 0.1) / 2 = 0.45, and the total
            // is 1.
            int lineCt = numAxes - barCt;
            if (lineCt > 0)
            {
                float lineAreaProp = (1.0f - (float)(0.1 * barCt)) / lineCt;
                int i = 0;
                // Line axes come first in the axis order, so indices 0 to lineCt − 1 are line axes
                // and the remaining ones are bar axes.
                for (i = 0; i < lineCt; i++)
                {
                    pesgo.PeGrid.MultiAxesProportions[i] = lineAreaProp;
                }

                for (; i < numAxes; i++)
                {
                    pesgo.PeGrid.MultiAxesProportions[i] = 0.1f;
                }
            }
            else
            {
                // With no line axes, the bar axes split the height evenly, for example 2 bar axes
                // at 0.5 each.
                float barAreaProp = 1.0f / barCt;
                for (int i = 0; i < numAxes; i++)
                {
                    pesgo.PeGrid.MultiAxesProportions[i] = barAreaProp;
                }
            }

            // Resets the working axis so later code that does not set WorkingAxis acts on the
            // first axis.
            pesgo.PeGrid.WorkingAxis = 0;
            if (numAxes > 1)
            {
                pesgo.PeGrid.Option.MultiAxesSeparators = Gigasoft.ProEssentials.Enums.MultiAxesSeparators.ThinPlusTick;
            }
        }

        /// <summary>
        /// Writes one subset per entity into x and y, starting at the given subset and index, and
        /// advances both by ref. Each entity fills exactly points slots, with real values first and
        /// NullValue padding after. Y values go through ApplyFactor with the group's units type, so
        /// the chart shows converted units.
        /// </summary>
        private void AddGraphData(int points, ArrayList entities, Units type, double[] x, float[] y, ref int subset, ref int index)
        {
            // Returns before touching subset or index, so an empty group uses no slot and no
            // subset number.
            if (entities.Count == 0)
            {
                return;
            }

            Color[] tools = new Color[]
            {
                System.Drawing.Color.Green, System.Drawing.Color.Blue, System.Drawing.Color.Red, System.Drawing.Color.Purple,
                System.Drawing.Color.Magenta, System.Drawing.Color.Aqua, System.Drawing.Color.Coral, System.Drawing.Color.Chartreuse,
                System.Drawing.Color.SeaGreen, System.Drawing.Color.CornflowerBlue
            };

            foreach (EntityData entity in entities)
            {
                // Starts with every built subset marked for display, identity-mapped.
                // UpdateGraphEntities later reads this list to pre-check the entity dialog.
                pesgo.PeData.RandomSubsetsToGraph[subset] = subset;
                // Colours cycle by global subset number, so subset 10 reuses the first colour
                // (Green).
                pesgo.PePlot.SubsetColors[subset] = tools[subset % 10];
                pesgo.PePlot.SubsetLineTypes[subset] = Gigasoft.ProEssentials.Enums.LineType.ThinSolid;
                // Labels look like "MP3\" followed by the entity name. UpdateGraphEntities matches
                // these exact strings against the table column names.
                pesgo.PeString.SubsetLabels[subset] = string.Format("MP{0}\\{1}", entity.MonitoringPoint, entity.Entity);

                int p = 0; // Initialize
                for (p = 0; p < entity.Data.Count; p++)
                {
                    DataPoint data = (DataPoint)entity.Data[p];

                    // X values are OLE Automation dates, matching the chart's DateTimeMode set in
                    // InitializeGraph.
                    x[index] = data.Timestamp.ToOADate();

                    // dataStart and dataEnd accumulate across every subset and every group in one
                    // graph build. GraphReport rounds them to whole days afterwards.
                    if (data.Timestamp < dataStart)
                    {
                        dataStart = data.Timestamp;
                    }

                    if (data.Timestamp > dataEnd)
                    {
                        dataEnd = data.Timestamp;
                    }

                    y[index++] = this.unitsInformation.ApplyFactor(data.Value, type);
                }

                // Continues from where the data loop stopped. A series of 5 values with points = 8
                // gets NullValue at its local positions 5, 6 and 7.
                for (; p < points; p++)
                {
                    x[index] = NullValue;
                    y[index++] = NullValue;
                }

                subset++;
            }
        }
        #endregion

        #region Form interactions

        /// <summary>
        /// Initialize form when it is loaded
        /// </summary>
        /// <param name="sender">Object that calls this event</param>
        /// <param name="e">Event arguments</param>
        private void FormReport_Load(object sender, EventArgs e)
        {
            // Builds a "Name,value;Name,value" string from the GraphViewStyle enum, in declaration
            // order, for ComboBoxHelper to load as display/value pairs.
            string[] n = Enum.GetNames(typeof(GraphViewStyle));
            var v = Enum.GetValues(typeof(GraphViewStyle));
            string s = null;
            for (int i = 0; i < n.Length; i++)
            {
                if (i > 0)
                {
                    s += ";";
                }

                s += string.Format("{0},{1}", n[i], (int)v.GetValue(i));
            }

            ComboBoxHelper.LoadComboBoxPairs(comboBoxView, s);

            // Order matters here. The graph is initialized and filled before the view is applied,
            // because UpdateGraphView reads numAxes and the date range that GraphReport produces.
            this.InitializeGraph();
            this.GraphReport(this.entities);
            // The handler is attached only after the combo box is filled, so selection changes
            // raised during loading never reach UpdateGraphView. It is then called once directly
            // to apply the initial selection.
            this.comboBoxView.SelectedIndexChanged += new EventHandler(this.comboBoxView_SelectedIndexChanged);
            this.comboBoxView_SelectedIndexChanged(null, null);

            // The table is built after the graph, and independently of it, from the same entity
            // list.
            this.TableReport(this.entities);

            LoadToolTips();
        }

        /// <summary>
        /// Assign a tool tip description to each control
        /// </summary>
        private void LoadToolTips()
        {
            // Reads the tooltip strings by key from the assembly's embedded resources under this
            // base name.
            var rm = new System.Resources.ResourceManager("GARVOVAN.Profile.Utilities.QStart.Properties.Resources", this.GetType().Assembly);
            this.toolTip.SetToolTip(this.comboBoxView, rm.GetString("strReportType"));
            this.toolTip.SetToolTip(this.buttonEntities, rm.GetString("strReportEntities"));
        }

        /// <summary>
        /// Sets graph parameters for reports
        /// </summary>
        private void InitializeGraph()
        {
            // Sets the null markers, the date-time x mode and the axis display before any data
            // arrives. GraphReport then only needs to supply values.
            pesgo.PeString.SubTitle = string.Empty;

            pesgo.PeData.NullDataValue = NullValue;
            pesgo.PeData.NullDataValueX = NullValue;

            pesgo.PeData.UsingXDataii = true;
            pesgo.PeData.DateTimeMode = true;

            pesgo.PeGrid.Option.ShowXAxis = Gigasoft.ProEssentials.Enums.ShowAxis.GridNumbers;
            pesgo.PeGrid.Option.ShowYAxis = Gigasoft.ProEssentials.Enums.ShowAxis.All;
            // A 2-hour span, expressed in days (about 0.0833) because the x values are OLE dates.
            pesgo.PePlot.Option.LineGapThreshold = new TimeSpan(2, 0, 0).TotalDays;
        }

        /// <summary>
        /// Change in selected report type
        /// </summary>
        /// <param name="sender">Object that calls this event</param>
        /// <param name="e">Event arguments</param>
        private void comboBoxView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also called directly from FormReport_Load with null arguments, which this handler
            // ignores.
            this.UpdateGraphView();
        }

        /// <summary>
        /// Configure the axes based on the report type
        /// </summary>
        private void UpdateGraphView()
        {
            // Re-applies the x window for the selected view, rescales the Y axes, and sets the
            // zoom and scroll behaviour. Any exception is shown in a message box and otherwise
            // swallowed.
            try
            {
                pesgo.PeUserInterface.Allow.Zooming = Gigasoft.ProEssentials.Enums.AllowZooming.Horizontal;
                // Day, Week and Month show a window of that length starting at dataStart, with
                // scrolling. Zoom and All show the whole range, and only All turns scrolling off.
                switch ((GraphViewStyle)comboBoxView.SelectedValue)
                {
                    case GraphViewStyle.Day:
                        this.FormatXAxis(this.dataStart, this.dataStart.AddDays(1));
                        pesgo.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
                        break;

                    case GraphViewStyle.Week:
                        this.FormatXAxis(this.dataStart, this.dataStart.AddDays(7));
                        pesgo.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
                        break;

                    case GraphViewStyle.Month:
                        this.FormatXAxis(this.dataStart, this.dataStart.AddMonths(1));
                        pesgo.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
                        break;

                    case GraphViewStyle.Zoom:
                        this.FormatXAxis(this.dataStart, this.dataEnd);
                        pesgo.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
                        break;

                    case GraphViewStyle.All:
                    default:
                        this.FormatXAxis(this.dataStart, this.dataEnd);
                        pesgo.PeUserInterface.Scrollbar.ScrollingHorzZoom = false;
                        break;
                }

                pesgo.PeGrid.Zoom.Mode = true;

                pesgo.PeFunction.ReinitializeResetImage();
                pesgo.Invalidate();

                // Runs after the first reinitialize, so each axis's minimum is read after the new
                // x window is applied. Any axis whose minimum came out above zero gets a manual
                // minimum of 0, so its Y scale starts at zero.
                for (int i = 0; i < numAxes; i++)
                {
                    pesgo.PeGrid.WorkingAxis = i;
                    if (pesgo.PeGrid.Configure.ManualMinY > 0)
                    {
                        pesgo.PeGrid.Configure.ManualScaleControlY = Gigasoft.ProEssentials.Enums.ManualScaleControl.Min;
                        pesgo.PeGrid.Configure.ManualMinY = 0;
                    }
                }

                pesgo.PeGrid.WorkingAxis = 0;
                // A second reinitialize makes the chart pick up the zero minimums set in the loop.
                pesgo.PeFunction.ReinitializeResetImage();
                pesgo.Invalidate();

                // Only the Zoom view allows free zooming in both directions; the other views
                // disable user zooming after setup.
                if ((GraphViewStyle)comboBoxView.SelectedValue == GraphViewStyle.Zoom)
                {
                    pesgo.PeUserInterface.Allow.Zooming = Gigasoft.ProEssentials.Enums.AllowZooming.HorzAndVert;
                }
                else
                {
                    pesgo.PeUserInterface.Allow.Zooming = Gigasoft.ProEssentials.Enums.AllowZooming.None;
                }

                // Always display from the beginning of data
                pesgo.PeUserInterface.Scrollbar.HorzScrollPos = 0;
                pesgo.PeUserInterface.Scrollbar.MouseWheelFunction = Gigasoft.ProEssentials.Enums.MouseWheelFunction.HorizontalScroll;
            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format("Error updating view: {0}", exc.Message));
                return;
            }
        }

        /// <summary>
        /// Configure the scaling range on the x-axis of the graph
        /// </summary>
        /// <param name="start">Start of data</param>
        /// <param name="end">End of data</param>
        private void FormatXAxis(DateTime start, DateTime end)
        {
            // Only axes that hold subsets get the new range. FormatXAxis also clears any manual Y
            // scaling, so UpdateGraphView can recompute the zero minimum afterwards.
            for (int i = 0; i < numAxes; i++)
            {
                if (pesgo.PeGrid.MultiAxesSubsets[i] > 0)
                {
                    pesgo.PeGrid.WorkingAxis = i;
                    pesgo.PeGrid.Zoom.MinX = start.ToOADate();
                    pesgo.PeGrid.Zoom.MaxX = end.ToOADate();
                    pesgo.PeGrid.Configure.ManualScaleControlY = Gigasoft.ProEssentials.Enums.ManualScaleControl.None;
                }
            }

            pesgo.PeGrid.WorkingAxis = 0;
        }

        /// <summary>
        /// Change in list of entities to display
        /// </summary>
        /// <param name="sender">Object that calls this event</param>
        /// <param name="e">Event arguments</param>
        private void buttonEntities_Click(object sender, EventArgs e)
        {
            this.UpdateGraphEntities();
        }

        /// <summary>
        /// Display a list of entities to show in the graph
        /// </summary>
        private void UpdateGraphEntities()
        {
            // Shows a checklist of every subset label, applies the user's choice to the chart and
            // the table, then refreshes the view. Errors go to a message box.
            try
            {
                ArrayList displayableItems = new ArrayList();

                // Create list of entities
                ArrayList masterNames = new ArrayList();
                // The list index equals the subset number, which lets the next loop check items by
                // the values stored in RandomSubsetsToGraph.
                for (int i = 0; i < pesgo.PeData.Subsets; i++)
                {
                    masterNames.Add(pesgo.PeString.SubsetLabels[i]);
                    displayableItems.Add(new DisplayItem(pesgo.PeString.SubsetLabels[i], false));
                }

                // Activate currently selected
                for (int i = 0; i < pesgo.PeData.RandomSubsetsToGraph.Length(); i++)
                {
                    int index = (int)pesgo.PeData.RandomSubsetsToGraph[i];
                    ((DisplayItem)displayableItems[index]).Object = true;
                }

                // The item order in FormList matches subset numbers, so the indices it returns can
                // be used directly as subset numbers below.
                FormList formEntities = new FormList();
                formEntities.Text = "Entities";
                formEntities.DisplayItems = displayableItems;
                formEntities.SetSelectedItems();
                if (formEntities.ShowDialog() == DialogResult.OK)
                {
                    // set chart points
                    pesgo.PeData.RandomSubsetsToGraph.Clear(); // just in case
                    int i = 0;
                    ArrayList graphedList = new ArrayList();
                    // Fills RandomSubsetsToGraph in selection order with the chosen subset
                    // numbers, and collects their labels for the table.
                    foreach (int selindex in formEntities.SelectedIndicies)
                    {
                        pesgo.PeData.RandomSubsetsToGraph[i++] = selindex;
                        graphedList.Add(pesgo.PeString.SubsetLabels[selindex]);
                    }

                    // Set table columns
                    this.UpdateTableEntities(masterNames, graphedList);
                }

                // Runs whether or not the dialog was confirmed, so a cancel still reapplies the
                // current view.
                this.UpdateGraphView();
            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format("Error updating entities: {0}", exc.Message));
                return;
            }
        }

        /// <summary>
        /// Display the selected data values in the table
        /// </summary>
        /// <param name="graphed">The list of all graphed entities</param>
        /// <param name="displayed">The list of graphed entities shown in the table</param>
        private void UpdateTableEntities(ArrayList graphed, ArrayList displayed)
        {
            // Only columns whose names begin with "MP" are considered. The text before the first
            // space is compared with the subset labels. Columns matching a subset are shown only
            // if that subset was selected; MP columns that match no subset are always shown.
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (column.Name.StartsWith("MP"))
                {
                    string[] splitString = column.Name.Split(' ');
                    string label = splitString[0];

                    if (graphed.Contains(label))
                    {
                        column.Visible = displayed.Contains(label);
                    }
                    else
                    {
                        column.Visible = true;
                    }
                }
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components such as the tooltip when called from Dispose(), then
            // lets the base Form finish.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a split container with the chart, the report-type combo and the Entities button
        /// on the left and the data grid on the right. It also wires the Load and button Click
        /// handlers.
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

        #endregion
    }
}
