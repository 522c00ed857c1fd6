// Stand-in for the commercial Gigasoft ProEssentials scientific graph control (Pesgo), which can't
// be had. It holds only the members that Qstart's files call and draws with plain GDI+: the
// titles, one or more stacked y axes (PeGrid.MultiAxesSubsets and MultiAxesProportions, settings
// per PeGrid.WorkingAxis), each shown subset as a line, points plus line or bars on scaled axes,
// the subset labels, and the graph annotations. Annotation type codes are the callers' own
// (PipeControl): 38 thin line, 44 medium line, 46 arrow start each begin a shape; 45 line
// continue, 47 arrow continue and 64 arrow head extend it. A shape takes the first colour set on
// any of its entries.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;

namespace Gigasoft.ProEssentials
{
    /// <summary>A list that grows when an index past its end is set.</summary>
    public class PeArray<T>
    {
        readonly List<T> items = new List<T>();

        public T this[int index]
        {
            get { return index >= 0 && index < items.Count ? items[index] : default(T); }
            set { while (items.Count <= index) items.Add(default(T)); items[index] = value; }
        }

        public int Length() { return items.Count; }

        public void Clear() { items.Clear(); }
    }

    /// <summary>Values by subset and point, laid out subset by subset.</summary>
    public class PeDataArray
    {
        internal double[] Values = new double[0];
        internal int Points;

        public float this[int subset, int point]
        {
            get { int i = subset * Points + point; return i < Values.Length ? (float)Values[i] : 0f; }
            set { int i = subset * Points + point; if (i >= Values.Length) Array.Resize(ref Values, i + 1); Values[i] = value; }
        }

        internal double Get(int subset, int point)
        {
            int i = subset * Points + point;
            return i < Values.Length ? Values[i] : 0;
        }
    }

    /// <summary>The settings of one y axis.</summary>
    internal class PeAxis
    {
        public string Label;
        public ShowAxis Show;
        public ManualScaleControl Manual;
        public double Min, Max;
        public SGraphPlottingMethod Method;
    }

    public class PeStringSettings
    {
        readonly Pesgo owner;
        internal PeStringSettings(Pesgo owner) { this.owner = owner; }
        public string MainTitle { get; set; }
        public string SubTitle { get; set; }
        public string XAxisLabel { get; set; }
        public string YAxisLabel { get { return owner.Axis.Label; } set { owner.Axis.Label = value; } }
        public PeArray<string> SubsetLabels { get; } = new PeArray<string>();
    }

    public class PeDataSettings
    {
        int subsets, points;
        public int Subsets { get { return subsets; } set { subsets = value; Resize(); } }
        public int Points { get { return points; } set { points = value; Resize(); } }
        public PeDataArray X { get; } = new PeDataArray();
        public PeDataArray Y { get; } = new PeDataArray();
        public double NullDataValue { get; set; }
        public double NullDataValueX { get; set; }
        public bool UsingXDataii { get; set; }
        public bool DateTimeMode { get; set; }
        public PeArray<int> RandomSubsetsToGraph { get; } = new PeArray<int>();

        void Resize()
        {
            X.Points = Y.Points = points;
            X.Values = new double[subsets * points];
            Y.Values = new double[subsets * points];
        }
    }

    public class PeGridOption
    {
        readonly Pesgo owner;
        internal PeGridOption(Pesgo owner) { this.owner = owner; }
        public ShowAxis ShowXAxis { get; set; }
        public ShowAxis ShowYAxis { get { return owner.Axis.Show; } set { owner.Axis.Show = value; } }
        /// <summary>Above zero, one x unit is drawn as long as one y unit.</summary>
        public float GridAspect { get; set; }
        /// <summary>
        /// Only stored in this stub: drawing never reads it, so stacked axes are drawn with no
        /// separator between them, unlike ProEssentials, where this setting draws one.
        /// </summary>
        public MultiAxesSeparators MultiAxesSeparators { get; set; }
    }

    public class PeGridConfigure
    {
        readonly Pesgo owner;
        internal PeGridConfigure(Pesgo owner) { this.owner = owner; }
        public ManualScaleControl ManualScaleControlX { get; set; }
        public ManualScaleControl ManualScaleControlY { get { return owner.Axis.Manual; } set { owner.Axis.Manual = value; } }
        public ScaleControl XAxisScaleControl { get; set; }
        public ScaleControl YAxisScaleControl { get; set; }
        public double ManualMinX { get; set; }
        public double ManualMaxX { get; set; }
        public double ManualMinY { get { return owner.Axis.Min; } set { owner.Axis.Min = value; } }
        public double ManualMaxY { get { return owner.Axis.Max; } set { owner.Axis.Max = value; } }
    }

    public class PeZoom
    {
        public bool Mode { get; set; }
        public double MinX { get; set; }
        public double MaxX { get; set; }
    }

    public class PeGridSettings
    {
        internal PeGridSettings(Pesgo owner)
        {
            Option = new PeGridOption(owner);
            Configure = new PeGridConfigure(owner);
        }
        public int WorkingAxis { get; set; }
        public GridLineControl LineControl { get; set; }
        public bool InFront { get; set; }
        public PeGridOption Option { get; }
        public PeGridConfigure Configure { get; }
        public PeArray<int> MultiAxesSubsets { get; } = new PeArray<int>();
        public PeArray<float> MultiAxesProportions { get; } = new PeArray<float>();
        public PeZoom Zoom { get; } = new PeZoom();
    }

    public class PeAnnotationGraph
    {
        public PeArray<int> Type { get; } = new PeArray<int>();
        public PeArray<double> X { get; } = new PeArray<double>();
        public PeArray<double> Y { get; } = new PeArray<double>();
        public PeArray<Color> Color { get; } = new PeArray<Color>();
    }

    public class PeAnnotationSettings
    {
        public bool Show { get; set; }
        public PeAnnotationGraph Graph { get; } = new PeAnnotationGraph();
    }

    public class PePlotOption
    {
        /// <summary>A larger x step than this between two points breaks the line (0: never).</summary>
        public double LineGapThreshold { get; set; }
    }

    public class PePlotSettings
    {
        readonly Pesgo owner;
        internal PePlotSettings(Pesgo owner) { this.owner = owner; }
        public SGraphPlottingMethod Method { get { return owner.Axis.Method; } set { owner.Axis.Method = value; } }
        /// <summary>
        /// Stored but never read in this stub: PointsPlusLine always draws filled circles, whereas
        /// ProEssentials draws the point shape set here for each subset.
        /// </summary>
        public PeArray<PointType> SubsetPointTypes { get; } = new PeArray<PointType>();
        public PeArray<Color> SubsetColors { get; } = new PeArray<Color>();
        /// <summary>
        /// Stored but never read in this stub: every line is drawn as a one-pixel solid pen,
        /// whatever type is set here for the subset.
        /// </summary>
        public PeArray<LineType> SubsetLineTypes { get; } = new PeArray<LineType>();
        public PointSize PointSize { get; set; }
        public PePlotOption Option { get; } = new PePlotOption();
    }

    public class PeFontName
    {
        public string Font { get; set; }
    }

    public class PeFontSettings
    {
        public FontSize FontSize { get; set; }
        public float SizeAxisLabelCntl { get; set; } = 1f;
        public PeFontName MainTitle { get; } = new PeFontName();
        public PeFontName SubTitle { get; } = new PeFontName();
        public PeFontName Label { get; } = new PeFontName();
    }

    public class PeFunctionSettings
    {
        readonly Pesgo owner;
        internal PeFunctionSettings(Pesgo owner) { this.owner = owner; }

        /// <summary>Returns every setting and all data to its start.</summary>
        public void Reset() { owner.ResetSettings(); owner.Invalidate(); }

        /// <summary>Redraws the graph from the current settings.</summary>
        public void ReinitializeResetImage() { owner.Invalidate(); }
    }

    public class PeConfigureSettings
    {
        public TABorder BorderTypes { get; set; }
    }

    public class PeAllow
    {
        /// <summary>
        /// Only stored in this stub: no mouse handling reads it, so dragging never zooms. In
        /// ProEssentials, this setting enables zooming with the mouse.
        /// </summary>
        public AllowZooming Zooming { get; set; }
    }

    public class PeScrollbar
    {
        /// <summary>
        /// These scrollbar settings are only stored in this stub. It shows no scrollbar, ignores
        /// HorzScrollPos when drawing and does not handle the mouse wheel, unlike ProEssentials,
        /// which scrolls a zoomed graph with them.
        /// </summary>
        public bool ScrollingHorzZoom { get; set; }
        public int HorzScrollPos { get; set; }
        public MouseWheelFunction MouseWheelFunction { get; set; }
    }

    public class PeUserInterfaceSettings
    {
        public PeAllow Allow { get; } = new PeAllow();
        public PeScrollbar Scrollbar { get; } = new PeScrollbar();
    }

    public class PeSpecialSettings
    {
        /// <summary>The handle that Api calls name this chart by.</summary>
        public int HObject { get; internal set; }
    }

    /// <summary>Bulk calls on a chart named by its handle.</summary>
    public static class Api
    {
        internal static readonly Dictionary<int, Pesgo> Charts = new Dictionary<int, Pesgo>();

        /// <summary>Sets all x values (subset by subset) of the chart at once.</summary>
        public static void PEvset(int hObject, int property, double[] values, int count)
        {
            // The property argument is ignored in this stub. This double overload always copies
            // into the x values and the float overload always copies into the y values, whereas
            // ProEssentials uses the property id to choose which array is filled. The copy writes
            // into the array that PeData.Subsets and Points last sized, so those must be set
            // first.
            Array.Copy(values, Charts[hObject].PeData.X.Values, count);
        }

        /// <summary>Sets all y values (subset by subset) of the chart at once.</summary>
        public static void PEvset(int hObject, int property, float[] values, int count)
        {
            // As with the double overload, the property argument is ignored here, and the target
            // is always the y values.
            Array.Copy(values, Charts[hObject].PeData.Y.Values, count);
        }
    }

    /// <summary>The scientific graph: x/y data by subset, drawn on scaled axes.</summary>
    public class Pesgo : Control
    {
        const int ThinLine = 38, MediumLine = 44, LineContinue = 45, ArrowStart = 46, ArrowContinue = 47, ArrowHead = 64;
        static int lastHandle;
        readonly List<PeAxis> axes = new List<PeAxis>();

        public Pesgo()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            PeFunction = new PeFunctionSettings(this);
            PeSpecial = new PeSpecialSettings();
            PeSpecial.HObject = ++lastHandle;
            Api.Charts[PeSpecial.HObject] = this;
            ResetSettings();
        }

        public PeStringSettings PeString { get; private set; }
        public PeDataSettings PeData { get; private set; }
        public PeGridSettings PeGrid { get; private set; }
        public PeAnnotationSettings PeAnnotation { get; private set; }
        public PePlotSettings PePlot { get; private set; }
        public PeFontSettings PeFont { get; private set; }
        public PeConfigureSettings PeConfigure { get; private set; }
        public PeUserInterfaceSettings PeUserInterface { get; private set; }
        public PeFunctionSettings PeFunction { get; }
        public PeSpecialSettings PeSpecial { get; }

        /// <summary>The settings of the axis that PeGrid.WorkingAxis names.</summary>
        internal PeAxis Axis { get { return AxisAt(PeGrid.WorkingAxis); } }

        PeAxis AxisAt(int index)
        {
            while (axes.Count <= index) axes.Add(new PeAxis());
            return axes[index];
        }

        internal void ResetSettings()
        {
            axes.Clear();
            PeString = new PeStringSettings(this);
            PeData = new PeDataSettings();
            PeGrid = new PeGridSettings(this);
            PeAnnotation = new PeAnnotationSettings();
            PePlot = new PePlotSettings(this);
            PeFont = new PeFontSettings();
            PeConfigure = new PeConfigureSettings();
            PeUserInterface = new PeUserInterfaceSettings();
        }

        protected override void Dispose(bool disposing)
        {
            Api.Charts.Remove(PeSpecial.HObject);
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float size = (PeFont.FontSize == FontSize.Large ? 9f : 8f) * PeFont.SizeAxisLabelCntl;
            using (Font font = new Font(PeFont.Label.Font ?? Font.FontFamily.Name, size))
            using (Font titleFont = new Font(PeFont.MainTitle.Font ?? Font.FontFamily.Name, 10f, FontStyle.Bold))
            {
                RectangleF area = new RectangleF(4, 4, Width - 8, Height - 8);
                float top = area.Top;
                foreach (string title in new[] { PeString.MainTitle, PeString.SubTitle })
                {
                    if (string.IsNullOrEmpty(title)) continue;
                    Font f = title == PeString.MainTitle ? titleFont : font;
                    SizeF s = g.MeasureString(title, f);
                    g.DrawString(title, f, Brushes.Black, area.Left + (area.Width - s.Width) / 2, top);
                    top += s.Height;
                }
                int subsets = PeData.Subsets;
                bool[] shown = new bool[subsets];
                for (int s = 0; s < subsets; s++) shown[s] = PeData.RandomSubsetsToGraph.Length() == 0;
                for (int i = 0; i < PeData.RandomSubsetsToGraph.Length(); i++)
                    if (PeData.RandomSubsetsToGraph[i] >= 0 && PeData.RandomSubsetsToGraph[i] < subsets) shown[PeData.RandomSubsetsToGraph[i]] = true;

                bool showX = PeGrid.Option.ShowXAxis != ShowAxis.Empty;
                bool anyY = false;
                for (int a = 0; a < axes.Count; a++) anyY |= axes[a].Show != ShowAxis.Empty;
                anyY |= axes.Count == 0;
                float legend = subsets > 1 ? font.Height + 4 : 0;
                RectangleF plot = RectangleF.FromLTRB(area.Left + (anyY ? 64 : 4), top + 6, area.Right - 10, area.Bottom - (showX ? 2 * font.Height + 8 : 4) - legend);
                if (plot.Width < 10 || plot.Height < 10) return;

                // The x range: manual, else the data (or the annotations), narrowed by a zoom.
                double xMin, xMax;
                if (PeGrid.Configure.ManualScaleControlX == ManualScaleControl.MinMax)
                {
                    xMin = PeGrid.Configure.ManualMinX;
                    xMax = PeGrid.Configure.ManualMaxX;
                }
                else
                {
                    Range(PeData.X, PeData.NullDataValueX, 0, subsets, shown, PeAnnotation.Graph.X, out xMin, out xMax);
                }
                if (PeGrid.Zoom.Mode && PeGrid.Zoom.MaxX > PeGrid.Zoom.MinX)
                {
                    xMin = PeGrid.Zoom.MinX;
                    xMax = PeGrid.Zoom.MaxX;
                }
                if (xMax <= xMin) { xMin -= 1; xMax += 1; }

                int axisCount = 0;
                float proportions = 0;
                while (PeGrid.MultiAxesSubsets[axisCount] > 0)
                {
                    float p = PeGrid.MultiAxesProportions[axisCount];
                    proportions += p > 0 ? p : 1;
                    axisCount++;
                }
                float axisTop = plot.Top;
                int first = 0;
                for (int a = 0; a < Math.Max(axisCount, 1); a++)
                {
                    int count = axisCount == 0 ? subsets : PeGrid.MultiAxesSubsets[a];
                    float share = axisCount == 0 ? 1 : (PeGrid.MultiAxesProportions[a] > 0 ? PeGrid.MultiAxesProportions[a] : 1) / proportions;
                    RectangleF rect = new RectangleF(plot.Left, axisTop, plot.Width, plot.Height * share);
                    axisTop += rect.Height;
                    PeAxis axis = AxisAt(a);
                    double yMin, yMax;
                    Range(PeData.Y, PeData.NullDataValue, first, first + count, shown, a == 0 ? PeAnnotation.Graph.Y : null, out yMin, out yMax);
                    if (axis.Manual != ManualScaleControl.None) yMin = axis.Min;
                    if (axis.Manual == ManualScaleControl.MinMax) yMax = axis.Max;
                    if (yMax <= yMin) { yMin -= 1; yMax += 1; }
                    double x0 = xMin, x1 = xMax;
                    if (PeGrid.Option.GridAspect > 0 && axisCount <= 1)
                    {
                        // Equal scaling: the wider range per pixel sets both, centred.
                        double unit = Math.Max((x1 - x0) / rect.Width, (yMax - yMin) / rect.Height);
                        double xc = (x0 + x1) / 2, yc = (yMin + yMax) / 2;
                        x0 = xc - unit * rect.Width / 2; x1 = xc + unit * rect.Width / 2;
                        yMin = yc - unit * rect.Height / 2; yMax = yc + unit * rect.Height / 2;
                    }
                    double ya = yMin, yb = yMax;
                    Func<double, double, PointF> map = (x, y) => new PointF(
                        (float)(rect.Left + (x - x0) / (x1 - x0) * rect.Width),
                        (float)(rect.Bottom - (y - ya) / (yb - ya) * rect.Height));

                    DrawAxis(g, font, rect, axis, yMin, yMax, a == Math.Max(axisCount, 1) - 1 && showX, x0, x1, plot.Top);
                    g.SetClip(rect);
                    for (int s = first; s < first + count && s < subsets; s++)
                    {
                        if (shown[s]) DrawSubset(g, s, axis.Method, map, ya);
                    }
                    if (a == 0 && PeAnnotation.Show) DrawAnnotations(g, map);
                    g.ResetClip();
                    first += count;
                }
                if (showX && !string.IsNullOrEmpty(PeString.XAxisLabel))
                {
                    SizeF s = g.MeasureString(PeString.XAxisLabel, font);
                    g.DrawString(PeString.XAxisLabel, font, Brushes.Black, plot.Left + (plot.Width - s.Width) / 2, plot.Bottom + font.Height + 4);
                }
                float lx = plot.Left;
                for (int s = 0; s < subsets && legend > 0; s++)
                {
                    if (!shown[s] || string.IsNullOrEmpty(PeString.SubsetLabels[s])) continue;
                    using (Brush b = new SolidBrush(SubsetColor(s)))
                    {
                        g.FillRectangle(b, lx, area.Bottom - legend + 4, 10, font.Height - 4);
                        g.DrawString(PeString.SubsetLabels[s], font, Brushes.Black, lx + 12, area.Bottom - legend + 2);
                    }
                    lx += 20 + g.MeasureString(PeString.SubsetLabels[s], font).Width;
                }
            }
        }

        Color SubsetColor(int subset)
        {
            Color c = PePlot.SubsetColors[subset];
            Color[] defaults = { Color.Blue, Color.Red, Color.Green, Color.Purple, Color.Orange, Color.Teal };
            return c.IsEmpty ? defaults[subset % defaults.Length] : c;
        }

        void Range(PeDataArray data, double nullValue, int from, int to, bool[] shown, PeArray<double> extra, out double min, out double max)
        {
            min = double.MaxValue;
            max = double.MinValue;
            for (int s = from; s < to && s < shown.Length; s++)
            {
                if (!shown[s]) continue;
                for (int p = 0; p < PeData.Points; p++)
                {
                    double v = data.Get(s, p);
                    if (v == nullValue || v == (float)nullValue) continue;
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }
            for (int i = 0; extra != null && PeAnnotation.Show && i < extra.Length(); i++)
            {
                min = Math.Min(min, extra[i]);
                max = Math.Max(max, extra[i]);
            }
            if (min > max) { min = 0; max = 1; }
        }

        void DrawAxis(Graphics g, Font font, RectangleF rect, PeAxis axis, double yMin, double yMax, bool xLabels, double xMin, double xMax, float topOfPlot)
        {
            const int ticks = 4;
            using (Pen grid = new Pen(Color.Gainsboro))
            {
                for (int i = 0; i <= ticks; i++)
                {
                    float y = rect.Bottom - rect.Height * i / ticks;
                    float x = rect.Left + rect.Width * i / ticks;
                    if (PeGrid.LineControl != GridLineControl.None)
                    {
                        g.DrawLine(grid, rect.Left, y, rect.Right, y);
                        g.DrawLine(grid, x, rect.Top, x, rect.Bottom);
                    }
                    // An axis below another leaves its top number to the one above.
                    if (axis.Show != ShowAxis.Empty && (i < ticks || rect.Top <= topOfPlot))
                    {
                        string text = (yMin + (yMax - yMin) * i / ticks).ToString("G4");
                        SizeF s = g.MeasureString(text, font);
                        g.DrawString(text, font, Brushes.Black, rect.Left - s.Width - 2, y - s.Height / 2);
                    }
                    if (xLabels)
                    {
                        double v = xMin + (xMax - xMin) * i / ticks;
                        string text = PeData.DateTimeMode ? DateTime.FromOADate(v).ToString("g") : v.ToString("G4");
                        SizeF s = g.MeasureString(text, font);
                        g.DrawString(text, font, Brushes.Black, Math.Min(Math.Max(x - s.Width / 2, 0), Width - s.Width), rect.Bottom + 2);
                    }
                }
            }
            if (axis.Show != ShowAxis.Empty)
            {
                g.DrawRectangle(Pens.Black, rect.Left, rect.Top, rect.Width, rect.Height);
                if (!string.IsNullOrEmpty(axis.Label))
                {
                    // Written upwards along the left edge, centred on the axis.
                    SizeF s = g.MeasureString(axis.Label, font);
                    g.TranslateTransform(2, rect.Top + (rect.Height + s.Width) / 2);
                    g.RotateTransform(-90);
                    g.DrawString(axis.Label, font, Brushes.Black, 0, 0);
                    g.ResetTransform();
                }
            }
        }

        void DrawSubset(Graphics g, int subset, SGraphPlottingMethod method, Func<double, double, PointF> map, double yMin)
        {
            Color color = SubsetColor(subset);
            List<PointF> line = new List<PointF>();
            double lastX = double.NaN;
            using (Pen pen = new Pen(color))
            using (Brush brush = new SolidBrush(color))
            {
                float dot = PePlot.PointSize == PointSize.Large ? 6 : 4;
                for (int p = 0; p <= PeData.Points; p++)
                {
                    double x = p < PeData.Points ? PeData.X.Get(subset, p) : 0, y = p < PeData.Points ? PeData.Y.Get(subset, p) : 0;
                    bool missing = p == PeData.Points || x == PeData.NullDataValueX || x == (float)PeData.NullDataValueX || y == PeData.NullDataValue || y == (float)PeData.NullDataValue;
                    bool gap = PePlot.Option.LineGapThreshold > 0 && x - lastX > PePlot.Option.LineGapThreshold;
                    if ((missing || gap) && method != SGraphPlottingMethod.Bar)
                    {
                        if (line.Count > 1) g.DrawLines(pen, line.ToArray());
                        line.Clear();
                    }
                    if (missing) continue;
                    lastX = x;
                    PointF point = map(x, y);
                    if (method == SGraphPlottingMethod.Bar)
                    {
                        float baseY = map(x, Math.Max(yMin, 0)).Y;
                        g.FillRectangle(brush, point.X - 1.5f, Math.Min(point.Y, baseY), 3, Math.Abs(baseY - point.Y));
                        continue;
                    }
                    line.Add(point);
                    if (method == SGraphPlottingMethod.PointsPlusLine) g.FillEllipse(brush, point.X - dot / 2, point.Y - dot / 2, dot, dot);
                }
            }
        }

        void DrawAnnotations(Graphics g, Func<double, double, PointF> map)
        {
            PeAnnotationGraph graph = PeAnnotation.Graph;
            int count = graph.Type.Length();
            for (int i = 0; i < count;)
            {
                int type = graph.Type[i];
                if (type != ThinLine && type != MediumLine && type != ArrowStart)
                {
                    i++;
                    continue;
                }
                List<PointF> points = new List<PointF> { map(graph.X[i], graph.Y[i]) };
                Color color = graph.Color[i];
                bool head = false;
                int j = i + 1;
                for (; j < count && (graph.Type[j] == LineContinue || graph.Type[j] == ArrowContinue || graph.Type[j] == ArrowHead); j++)
                {
                    PointF point = map(graph.X[j], graph.Y[j]);
                    if (point != points[points.Count - 1]) points.Add(point);
                    if (color.IsEmpty) color = graph.Color[j];
                    head |= graph.Type[j] == ArrowHead;
                }
                using (Pen pen = new Pen(color.IsEmpty ? Color.Black : color, type == MediumLine ? 2f : 1f))
                {
                    if (head) pen.CustomEndCap = new AdjustableArrowCap(4, 4);
                    if (points.Count > 1) g.DrawLines(pen, points.ToArray());
                }
                i = j;
            }
        }
    }
}
