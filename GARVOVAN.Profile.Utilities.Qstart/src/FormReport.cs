/*
 * Shows a set of monitoring-point entities two ways: as a multi-axis ProEssentials time graph and
 * as a table in a DataGridView. On load the entity list is sorted, the graph is set up by
 * InitializeGraph, then filled by GraphReport, which groups entities by unit, packs their points
 * into flat X/Y arrays through AddGraphData and lays out the axes with FormatAxes. UpdateGraphView
 * then sets the visible time window from the report-type combo box. TableReport groups the same
 * entities into a fixed column order and binds them to the grid. The Entities button lets the user
 * pick which graph subsets are shown, and UpdateTableEntities copies that choice onto the matching
 * grid columns. The fields dataStart, dataEnd and numAxes are written while the graph is built and
 * read by every later view change, so GraphReport must run before UpdateGraphView.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;
using System.Collections;
using System.Diagnostics;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.DataProcess;
using System.Drawing;
using Gigasoft.ProEssentials;
using GARVOVAN.Profile.Utilities.Controls;

namespace GARVOVAN.Profile.Utilities.Qstart
{
  public partial class FormReport : Form
  {
    // Constants
    const float NullValue = -99999.99f;
    /// <summary>
    /// Passed as the property argument of the two Api.PEvset calls in GraphReport that hand the
    /// whole X and Y arrays to the chart.
    /// </summary>
    const int XDataProperty = 3013;
    const int YDataProperty = 2140;

    /// <summary>
    /// Replaced by the constructor argument. Because this holds the caller's ArrayList itself, the
    /// in-place sort in FormReport_Load also reorders the caller's list.
    /// </summary>
    ArrayList entities = new ArrayList();
    /// <summary>
    /// Starts at the extremes so the first timestamp seen in AddGraphData replaces both bounds;
    /// GraphReport later widens them to whole days.
    /// </summary>
    DateTime dataStart = DateTime.MaxValue;
    DateTime dataEnd = DateTime.MinValue;
    /// <summary>
    /// Supplies the unit titles used in axis labels and column formats, and the factor applied to
    /// every graphed Y value.
    /// </summary>
    UnitsInformation unitsInformation = new UnitsInformation();
    // Number of graph axes used
    int numAxes = 1;

    /// <summary>
    /// locName becomes the graph's main title; nothing is drawn or bound until the Load event runs.
    /// </summary>
    public FormReport(string locName, ArrayList ents, UnitsInformation units)
    {
      InitializeComponent();
      pesgo.PeString.MainTitle = locName;
      entities = ents;      
      unitsInformation = units;      
    }

    void TableReport(ArrayList entities)
    {
      // Each unit gets its own bucket so the table columns come out grouped by measurement type in
      // a fixed order, whatever order the input has.
      ArrayList sorted = new ArrayList();
      ArrayList depths = new ArrayList();
      ArrayList velocities = new ArrayList();
      ArrayList flows = new ArrayList();
      ArrayList rainf = new ArrayList();
      ArrayList raini = new ArrayList();
      ArrayList inches = new ArrayList();
      ArrayList others = new ArrayList();

      // Entities rejected by TableEntity are dropped entirely. Because FormReport_Load has already
      // sorted the list and Add keeps arrival order, each bucket stays in that sorted order.
      foreach (EntityData entity in entities)
      {
        if (TableEntity(entity))
        {
          switch (entity.Units)
          {
            case Units.Feet:
              depths.Add(entity);
              break;
            case Units.CentimetersPerSecond:
              velocities.Add(entity);
              break;
            case Units.Quantity:
              flows.Add(entity);
              break;
            case Units.InchesPrev:
              rainf.Add(entity);
              break;
            case Units.InchesPerHour:
              raini.Add(entity);
              break;
            case Units.Inches:
              inches.Add(entity);
              break;
            default:
              others.Add(entity);
              break;
          }
        }
      }

      // Fixed group order: depth, velocity, quantity, rain fall, rain intensity, inches, then
      // everything else.
      sorted.AddRange(depths);
      sorted.AddRange(velocities);
      sorted.AddRange(flows);
      sorted.AddRange(rainf);
      sorted.AddRange(raini);
      sorted.AddRange(inches);

      // Sort remaining entities
      IComparer depthComparer = new EntityDataSortClass();
      // Only the leftover group is sorted again here; the known unit groups keep their bucket
      // order.
      others.Sort(depthComparer);
      sorted.AddRange(others);
        
      // With no entities left after filtering, the grid is left unbound.
      if (sorted.Count > 0)
      {
        DataTable ds = Export.ToDataTable(sorted, unitsInformation);

        dataGridView.DataSource = ds;
        // Column 0 stays in view while the value columns scroll sideways, and is given a
        // date-and-time format below.
        dataGridView.Columns[0].Frozen = true;

        System.Globalization.DateTimeFormatInfo dtf = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
        // Combines the current culture's short date with its long time, so seconds are shown; in
        // en-US this gives "M/d/yyyy h:mm:ss tt".
        string dateformat = string.Format(dtf.ShortDatePattern + " " + dtf.LongTimePattern);
        dataGridView.Columns[0].DefaultCellStyle.Format = dateformat;

        for (int c = 1; c < dataGridView.Columns.Count; c++)
        {
          // Quantity columns, found by the quantity unit title in their property name, show three
          // decimals. All other value columns show two.
          if (dataGridView.Columns[c].DataPropertyName.Contains(unitsInformation.Titles[(int)Units.Quantity]))
          {
            dataGridView.Columns[c].DefaultCellStyle.Format = "F3";
          }
          else
          {
            dataGridView.Columns[c].DefaultCellStyle.Format = "F2";
          }
        }

        // Widths are fitted after the formats are set, so they match the formatted text.
        dataGridView.AutoResizeColumns();
      }
    }

    /// <summary>
    /// Dynamically generates a multi-axis graph based on hydrologic data.
    /// </summary>
    /// <param name="entities">Monitoring point entities</param>
    void GraphReport(ArrayList entities)
    {
      // Number of graphed entities
      int numEntities = 0;      
      // Data points per entity
      int numPoints = 0;
      
      // Buckets follow the graph's axis groups; the order in which they are later passed to
      // AddGraphData must match the axis order built in FormatAxes.
      ArrayList depths = new ArrayList();
      ArrayList velocities = new ArrayList();
      ArrayList flows = new ArrayList();
      ArrayList onoff = new ArrayList();
      ArrayList rainFall = new ArrayList();
      ArrayList rainInt = new ArrayList();
      ArrayList others = new ArrayList();

      foreach (EntityData entity in entities)
      {
        bool dataCounted = false;

        // Adds entities for each graphable measurement type.
        switch (entity.Units)
        {
          // Depth
          case Units.Feet:
            // GraphEntity drops the excluded names inside each unit group; units not listed in
            // this switch are never graphed.
            if (GraphEntity(entity.Entity))
            {
              depths.Add(entity);
              dataCounted = true;
            }
            break;
          // Velocity
          case Units.CentimetersPerSecond:
            if (GraphEntity(entity.Entity))
            {
              velocities.Add(entity);
              dataCounted = true;
            }
            break;
          // Quantity
          case Units.Quantity:
            if (GraphEntity(entity.Entity))
            {
              flows.Add(entity);
              dataCounted = true;
            }
            break;
          // On-Off
          case Units.StateFlag:
            if (GraphEntity(entity.Entity))
            {
              onoff.Add(entity);
              dataCounted = true;
            }
            break;
          // Rain Intensity
          case Units.InchesPerHour:
            if (GraphEntity(entity.Entity))
            {
              rainInt.Add(entity);
              dataCounted = true;
            }
            break;
          // Rain Fall
          case Units.InchesPrev:
            if (GraphEntity(entity.Entity))
            {
              rainFall.Add(entity);
              dataCounted = true;
            }
            break;
          // For Rate units GraphEntity is not consulted; only an entity named Capacitance, matched
          // case-insensitively, is graphed, and it goes to the unlabelled "others" axis.
          case Units.Rate:
            // Capacitance will not go into a graph entity category.
            if (string.Compare(entity.Entity, "Capacitance", true) == 0)
            {
              others.Add(entity);
              dataCounted = true;
            }
            break;
        }

        // Only graphed entities count as subsets. numPoints becomes the longest data series,
        // because every subset gets the same number of slots in the flat arrays.
        if (dataCounted)
        {
          numEntities++;
          if (entity.Data.Count > numPoints)
            numPoints = entity.Data.Count;
        }
      }

      if (numEntities > 0 && numPoints > 0)
      {
        // Set the data items: set number of entities and points      
        pesgo.PeData.Subsets = numEntities;
        // Example: three entities with 50, 80 and 80 values give 3 subsets of 80 points, so the
        // arrays below hold 240 values.
        pesgo.PeData.Points = numPoints;

        // Set the x and y values
        int numValues = numEntities * numPoints;
        double[] xData = new double[numValues];
        float[] yData = new float[numValues];

        int subset = 0;
        int index = 0;
        // subset and index advance across calls, so each group's subsets follow the previous
        // group's. This order (depth, velocity, quantity, on-off, others, rain intensity, rain
        // fall) matches the order in which FormatAxes assigns subset counts to axes.
        AddGraphData(numPoints, depths, Units.Feet, xData, yData, ref subset, ref index);
        AddGraphData(numPoints, velocities, Units.CentimetersPerSecond, xData, yData, ref subset, ref index);
        AddGraphData(numPoints, flows, Units.Quantity, xData, yData, ref subset, ref index);
        AddGraphData(numPoints, onoff, Units.StateFlag, xData, yData, ref subset, ref index);
        AddGraphData(numPoints, others, Units.Rate, xData, yData, ref subset, ref index);
        AddGraphData(numPoints, rainInt, Units.InchesPerHour, xData, yData, ref subset, ref index);
        AddGraphData(numPoints, rainFall, Units.InchesPrev, xData, yData, ref subset, ref index);

        Api.PEvset(pesgo.PeSpecial.HObject, XDataProperty, xData, numValues);
        Api.PEvset(pesgo.PeSpecial.HObject, YDataProperty, yData, numValues);

        // Format axes and add the axis data to the respective axis.        
        FormatAxes(depths.Count, velocities.Count, flows.Count, onoff.Count, rainFall.Count, rainInt.Count, others.Count);

        // Set start and end times up to nearest day for zooming
        dataStart = dataStart.Date;
        // Example: a last timestamp at 14:30 becomes 23:59:59 of that same day, and the first
        // timestamp moves back to midnight of its day.
        dataEnd = dataEnd.AddDays(1).Date.AddSeconds(-1);
      }
    }

    /// <summary>
    /// Checks if an entity should be displayed in the table view
    /// </summary>
    bool TableEntity(EntityData entity)
    {
      // Volts entities return before the name check, so they are shown even if their name is on
      // the hidden list.
      bool showEntity = true;

      // Display all external and internal power units.
      if (entity.Units == Units.Volts)
        return showEntity;

      // The name match ignores case because it is upper-cased first.
      switch (entity.Entity.ToUpper())
      {
        case "VGAIN1":
        case "VGAIN2":
        case "SILT1":
        case "SILT2":
          showEntity = false;
          break;
      }

      return showEntity;
    }

    /// <summary>
    /// Checks if an entity should be displayed in the graph view
    /// </summary>
    bool GraphEntity(string entity)
    {
      // Matching is case-insensitive; the four listed names are excluded and any other name is
      // graphed.
      bool showEntity = false;

      switch (entity.ToUpper())
      {
        case "SILT1":
        case "SILT2":
        case "PRESSK":
        case "PRESSK2":
          showEntity = false;
          break;
        default:
          showEntity = true;
          break;
      }

      return showEntity;
    }

    /// <summary>
    /// Sets up the graph axis for the number of data sets
    /// </summary>
    /// <param name="subsets">The number of data series of the graph</param>
    private void FormatAxes(int subsets)
    {
      pesgo.PeGrid.MultiAxesSubsets[0] = 1;
      pesgo.PeGrid.MultiAxesSubsets[1] = subsets - 1;
    }

    /// <summary>
    /// Configures the multi-axis section of the graph. Each entity is placed into its respective unit
    /// grouping. These groupings (or types of data) are examined to determine the number of axes.
    /// </summary>
    /// <param name="depthCount">Number of depth entities</param>
    /// <param name="velCount">Number of velocity entities</param>
    /// <param name="flowCount">Number of quantity entities</param>
    /// <param name="onoffCount">Number of on-off entities</param>
    /// <param name="rainCount">Number of rain fall entities</param>
    /// <param name="rainiCount">Number of rain intensity enties</param>
    /// <param name="noneCount">Number of other entities</param>
    void FormatAxes(int depthCount, int velCount, int flowCount, int onoffCount, int rainCount, int rainiCount, int noneCount)
    {
      // numAxes is reset and then counts each axis as it is created, so empty groups get no axis.
      // WorkingAxis chooses which axis the label, ShowYAxis and plot method writes that follow
      // apply to.
      numAxes = 0;

      if (depthCount > 0)
      {
        pesgo.PeGrid.WorkingAxis = numAxes;
        pesgo.PeString.YAxisLabel = string.Format("Depth ({0})", unitsInformation.GetTitle(Units.Feet));
        pesgo.PeGrid.Option.ShowYAxis = ShowAxis.All;
        // The post-increment stores the subset count on the current axis, then moves to the next
        // axis index.
        pesgo.PeGrid.MultiAxesSubsets[numAxes++] = depthCount;
      }
      if (velCount > 0)
      {
        pesgo.PeGrid.WorkingAxis = numAxes;
        pesgo.PeString.YAxisLabel = string.Format("Velocity ({0})", unitsInformation.GetTitle(Units.CentimetersPerSecond));
        pesgo.PeGrid.Option.ShowYAxis = ShowAxis.All;
        pesgo.PeGrid.MultiAxesSubsets[numAxes++] = velCount;
      }
      if (flowCount > 0)
      {
        pesgo.PeGrid.WorkingAxis = numAxes;
        pesgo.PeString.YAxisLabel = string.Format("Quantity ({0})", unitsInformation.GetTitle(Units.Quantity));
        pesgo.PeGrid.Option.ShowYAxis = ShowAxis.All;
        pesgo.PeGrid.MultiAxesSubsets[numAxes++] = flowCount;
      }
      if (onoffCount > 0)
      {
        pesgo.PeGrid.WorkingAxis = numAxes;
        pesgo.PeString.YAxisLabel = string.Format("On-Off");
        pesgo.PeGrid.Option.ShowYAxis = ShowAxis.All;
        pesgo.PeGrid.MultiAxesSubsets[numAxes++] = onoffCount;
      }
      if (noneCount > 0)
      {
        pesgo.PeGrid.WorkingAxis = numAxes;
        pesgo.PeString.YAxisLabel = string.Format("");
        pesgo.PeGrid.Option.ShowYAxis = ShowAxis.All;
        pesgo.PeGrid.MultiAxesSubsets[numAxes++] = noneCount;
      }
      
      // Counts the rain axes, which are drawn as bars and always placed after the line axes.
      int formattingCount = 0;
      if (rainiCount > 0)
      {
        pesgo.PeGrid.MultiAxesSubsets[numAxes] = rainiCount;
        pesgo.PeGrid.WorkingAxis = numAxes;
        pesgo.PePlot.Method = SGraphPlottingMethod.Bar;
        pesgo.PeGrid.Option.ShowYAxis = ShowAxis.All;
        pesgo.PeString.YAxisLabel = string.Format("Rain Intensity ({0})", unitsInformation.GetTitle(Units.InchesPerHour));
        numAxes++;
        formattingCount++;
      }
      if (rainCount > 0)
      {
        pesgo.PeGrid.MultiAxesSubsets[numAxes] = rainCount;
        pesgo.PeGrid.WorkingAxis = numAxes;
        pesgo.PePlot.Method = SGraphPlottingMethod.Bar;
        pesgo.PeGrid.Option.ShowYAxis = ShowAxis.All;
        pesgo.PeString.YAxisLabel = string.Format("Rain ({0})", unitsInformation.GetTitle(Units.InchesPrev));
        numAxes++;
        formattingCount++;
      }

      // Determine axis proportions used.
      int barCount = numAxes - formattingCount;

      // barCount holds the number of non-rain axes. Each rain axis takes a tenth of the height and
      // the rest is shared equally. Example: axes for depth, quantity, rain intensity and rain
      // give formattingCount 2 and barCount 2, so lineProp = (1 - 0.2) / 2 = 0.4 and the
      // proportions are 0.4, 0.4, 0.1, 0.1.
      if (barCount > 0)
      {
        // Line value proportions        
        float lineProp = (float)(1 - 0.1 * formattingCount)/ (float)barCount;
        int i = 0;
        for (; i < barCount; i++)
        {
          pesgo.PeGrid.MultiAxesProportions[i] = lineProp;
        }
        // Bar value proportions
        for (; i < numAxes; i++)
        {
          pesgo.PeGrid.MultiAxesProportions[i] = 0.1f;
        }            
      }
      else
      {
        // Only rain axes exist here: two rain axes get 0.5 each.
        float barProp = 1F / (float)formattingCount;
        for (int i = 0; i < numAxes; i++)
        {
          pesgo.PeGrid.MultiAxesProportions[i] = barProp;
        }       
      }

      // Returns to the first axis so later single-axis writes do not land on the last axis
      // configured.
      pesgo.PeGrid.WorkingAxis = 0;
      if (numAxes > 1)
        pesgo.PeGrid.Option.MultiAxesSeparators = MultiAxesSeparators.ThinPlusTick;
    }

    void AddGraphData(int points, ArrayList entities, Units type, double[] x, float[] y, ref int subset, ref int index)
    {
      // An empty group adds no subset and leaves subset and index unchanged.
      if (entities.Count == 0) return;

      // Set the colors and line types according to the subset
      Color[] colors = new Color[10];
      colors[0] = Color.Green;
      colors[1] = Color.Blue;
      colors[2] = Color.Red;
      colors[3] = Color.Purple;
      colors[4] = Color.Magenta;
      colors[5] = Color.Aqua;
      colors[6] = Color.Coral;
      colors[7] = Color.Chartreuse;
      colors[8] = Color.SeaGreen;
      colors[9] = Color.CornflowerBlue;

      // Each entity fills one block of points slots starting at index, so subset s occupies
      // indices s*points through s*points+points-1.
      foreach (EntityData ent in entities)
      {
        Debug.WriteLine(string.Format("Adding {0}", ent.Entity));
        
        pesgo.PeData.RandomSubsetsToGraph[subset] = subset;
        // Colors repeat every ten subsets; subset 12 gets colors[2], red.
        pesgo.PePlot.SubsetColors[subset] = colors[subset % 10];
        pesgo.PePlot.SubsetLineTypes[subset] = LineType.ThinSolid;
        // The label has the form MP<point>\<entity>, for example MP4\DEPTH1; UpdateTableEntities
        // matches grid column names against this text.
        pesgo.PeString.SubsetLabels[subset] = string.Format("MP{0}\\{1}", ent.MonitoringPoint, ent.Entity);

        int dataIndex = 0;
        for(; dataIndex < ent.Data.Count; dataIndex++)
        {
          DataPoint dp = ent.Data[dataIndex];
          // X values are OLE Automation dates in days, which fits the chart's DateTimeMode set in
          // InitializeGraph.
          x[index] = dp.Timestamp.ToOADate();

          // Keep track of data start and end times for UI
          if (dp.Timestamp < dataStart)
            dataStart = dp.Timestamp;
          if (dp.Timestamp > dataEnd)
            dataEnd = dp.Timestamp;          

          // The raw value is converted with the factor for this group's unit before it is stored.
          y[index++] = unitsInformation.ApplyFactor(dp.Value, type);
        }

        // Fill in remaining values in the subset array
        for (; dataIndex < points; dataIndex++)
        {
          // Shorter series are padded with NullValue, which InitializeGraph registers as the null
          // value for both X and Y. Example: with 100 points, an entity with 80 values fills slots
          // 80 to 99 of its block this way.
          x[index] = NullValue;
          y[index++] = NullValue;
        }

        // Increment subset
        subset++;
      }
    }

    private void FormReport_Load(object sender, EventArgs e)
    {
      string[] names = Enum.GetNames(typeof(GraphViewStyle));
      Array values = Enum.GetValues(typeof(GraphViewStyle));
      // Builds "Name,value" pairs joined by ";" for every GraphViewStyle member; a member Day with
      // value 0 would give "Day,0".
      string data = null;

      for (int i = 0; i < names.Length; i++)
      {
        if (i > 0)
          data += ";";

        data += string.Format("{0},{1}", names[i], (int)values.GetValue(i));
      }

      ComboBoxHelper.LoadComboBoxPairs(comboBoxView, data);

      // Sort entities
      IComparer depthComparer = new EntityDataSortClass();
      // Sorts the shared list in place, so the graph and the table both start from this order.
      entities.Sort(depthComparer);

      InitializeGraph();
      GraphReport(entities);
      // The handler is attached only after the graph is built, so selection changes made while the
      // combo box was filled never reached UpdateGraphView; it is then called once directly to
      // apply the first view.
      comboBoxView.SelectedIndexChanged += new EventHandler(comboBoxView_SelectedIndexChanged);
      comboBoxView_SelectedIndexChanged(null, null);

      TableReport(entities);
      LoadToolTips();
    }

    void LoadToolTips()
    {
      System.Resources.ResourceManager rm = new System.Resources.ResourceManager("GARVOVAN.Profile.Utilities.QStart.Properties.Resources", GetType().Assembly);
      toolTip.SetToolTip(comboBoxView, rm.GetString("strReportType"));
      toolTip.SetToolTip(buttonEntities, rm.GetString("strReportEntities"));
    }

    /// <summary>
    /// Sets chart options that do not depend on the data and must be in place before GraphReport
    /// loads the arrays.
    /// </summary>
    void InitializeGraph()
    {
      pesgo.PeString.SubTitle = string.Empty;
      pesgo.PeData.NullDataValue = NullValue;
      pesgo.PeData.NullDataValueX = NullValue;
      pesgo.PeData.UsingXDataii = true;
      pesgo.PeData.DateTimeMode = true;
      pesgo.PeGrid.Option.ShowXAxis = ShowAxis.GridNumbers;
      pesgo.PeGrid.Option.ShowYAxis = ShowAxis.All;
      // The threshold is written in days to match the OLE-date X values: two hours is 2/24, about
      // 0.0833.
      pesgo.PePlot.Option.LineGapThreshold = new TimeSpan(2, 0, 0).TotalDays;
    }

    private void comboBoxView_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateGraphView();
    }

    /// <summary>
    /// Changes the graph view to the specified user view: day, week, month or all
    /// </summary>
    private void UpdateGraphView()
    {
      try
      {
        // Ensure can perform zoom operation.
        pesgo.PeUserInterface.Allow.Zooming = AllowZooming.Horizontal;
        
        // Day, Week and Month show a window of that length starting at dataStart and let the user
        // scroll through the rest; Zoom and All show the full data range.
        GraphViewStyle viewStyle = (GraphViewStyle)comboBoxView.SelectedValue;
        switch (viewStyle)
        {
          case GraphViewStyle.Day:
            FormatXAxis(dataStart, dataStart.AddDays(1));
            pesgo.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
            break;
          case GraphViewStyle.Week:
            FormatXAxis(dataStart, dataStart.AddDays(7));
            pesgo.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
            break;
          case GraphViewStyle.Month:
            FormatXAxis(dataStart, dataStart.AddMonths(1));
            pesgo.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
            break;
          case GraphViewStyle.Zoom:
            FormatXAxis(dataStart, dataEnd);
            pesgo.PeUserInterface.Scrollbar.ScrollingHorzZoom = true;
            break;
          case GraphViewStyle.All:
          default:
            FormatXAxis(dataStart, dataEnd);
            pesgo.PeUserInterface.Scrollbar.ScrollingHorzZoom = false;
            break;
        }

        pesgo.PeGrid.Zoom.Mode = true;
        pesgo.PeFunction.ReinitializeResetImage();
        pesgo.Invalidate();

        // Set up the zoom for grids that use proportions
        for (int i = 0; i < numAxes; i++)
        {
          pesgo.PeGrid.WorkingAxis = i;
          // Any axis whose manual Y minimum is above zero is set back to zero.
          if (pesgo.PeGrid.Configure.ManualMinY > 0)
          {
            pesgo.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.Min;
            pesgo.PeGrid.Configure.ManualMinY = 0;
          }
        }

        pesgo.PeGrid.WorkingAxis = 0;
        // Redrawn a second time so the Y changes above take effect.
        pesgo.PeFunction.ReinitializeResetImage();
        pesgo.Invalidate();

        // Setup zooming capability and scroll bar.
        if (viewStyle == GraphViewStyle.Zoom)
        {
          pesgo.PeUserInterface.Allow.Zooming = AllowZooming.HorzAndVert;
        }
        else
        {
          pesgo.PeUserInterface.Allow.Zooming = AllowZooming.None;
        }

        // Every view change scrolls back to the start of the data, and the mouse wheel scrolls
        // horizontally.
        pesgo.PeUserInterface.Scrollbar.HorzScrollPos = 0;
        pesgo.PeUserInterface.Scrollbar.MouseWheelFunction = MouseWheelFunction.HorzScroll;
      }
      catch (Exception ex)
      {
        // Failures are only reported; the chart keeps whatever settings were applied before the
        // error.
        MessageBox.Show(string.Format("Error updating view: {0}", ex.Message));
      }      
    }

    private void FormatXAxis(DateTime start, DateTime end)
    {
      // Only axes that own subsets get the X window, and their manual Y scaling is turned off so Y
      // fits the data again.
      for (int i = 0; i < numAxes; i++)
      {
        if (pesgo.PeGrid.MultiAxesSubsets[i] > 0)
        {
          pesgo.PeGrid.WorkingAxis = i;
          pesgo.PeGrid.Zoom.MinX = start.ToOADate();
          pesgo.PeGrid.Zoom.MaxX = end.ToOADate();
          pesgo.PeGrid.Configure.ManualScaleControlY = ManualScaleControl.None;
        }
      }
      
      // WorkingAxis is left at 0 so the caller's next single-axis settings apply to the first
      // axis.
      pesgo.PeGrid.WorkingAxis = 0;
    }

    private void buttonEntities_Click(object sender, EventArgs e)
    {
      UpdateGraphEntities();
    }

    private void UpdateGraphEntities()
    {
      try
      {
        // Lists every subset label as an unselected item, then marks the ones currently in
        // RandomSubsetsToGraph as selected, so the dialog opens showing the current choice.
        ArrayList entities = new ArrayList();
        ArrayList graphed = new ArrayList();
        int item = 0;
        for (item = 0; item < (int)pesgo.PeData.Subsets; item++)
        {
          graphed.Add(pesgo.PeString.SubsetLabels[item]);
          entities.Add(new DisplayItem(pesgo.PeString.SubsetLabels[item], false));
        }

        item = 0;
        for (; item < pesgo.PeData.RandomSubsetsToGraph.Length(); item++)
        {
          int index = (int)pesgo.PeData.RandomSubsetsToGraph[item];
          ((DisplayItem)entities[index]).DisplaySelected = true;
        }

        FormList fe = new FormList();
        fe.Text = "Entities";
        fe.Entities = entities;
        fe.SetSelectedItems();

        if (fe.ShowDialog() == DialogResult.OK)
        {
          // The dialog's selected indexes fully replace the list of graphed subsets.
          pesgo.PeData.RandomSubsetsToGraph.Clear();

          item = 0;
          ArrayList displayed = new ArrayList();
          foreach (int index in fe.SelectedIndicies)
          {
            pesgo.PeData.RandomSubsetsToGraph[item++] = index;
            displayed.Add(pesgo.PeString.SubsetLabels[index]);
          }

          // graphed holds every subset label and displayed only the chosen ones, so the grid hides
          // columns for deselected entities.
          UpdateTableEntities(graphed, displayed);
        }

        // Runs after Cancel as well, reapplying the current view.
        UpdateGraphView();
      }
      catch (Exception ex)
      {
        MessageBox.Show(string.Format("Error updating entities: {0}", ex.Message));
      }
    }

    private void UpdateTableEntities(ArrayList graphed, ArrayList displayed)
    {
      foreach (DataGridViewColumn tc in dataGridView.Columns)
      {
        // The first space-separated part of the column name is compared with the subset labels, so
        // a column named "MP2\VEL1 x" matches the label MP2\VEL1. Columns without a graphed match
        // stay visible.
        if (tc.Name.StartsWith("MP"))
        {
          string[] split = tc.Name.Split(' ');
          string ent = split[0];
          if (graphed.Contains(ent))
          {
            tc.Visible = displayed.Contains(ent);
          }
          else
          {
            tc.Visible = true;
          }
        }
      }
    }
  }
}
