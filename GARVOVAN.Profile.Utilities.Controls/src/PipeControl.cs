/*
 * Draws cross-section views on a docked ProEssentials scientific graph (`pesgo`). It can draw a
 * mirrored pipe outline, the same outline with a water line across it, a schematic manhole built
 * only from annotations, or a velocity-against-depth profile of gates. Each public method writes
 * data, annotations and manual axis limits straight into the shared `pesgo` instance, then calls
 * `RefreshGraph` last so the chart rebuilds and repaints. The water-line overload of `DrawPipe`
 * relies on the points the units overload has just written, so it must run that overload first.
 * Exceptions in the units `DrawPipe` and in `DrawProfilerGates` are caught and shown in a message
 * box instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Controls
{
    public partial class PipeControl : UserControl
    {
        #region Private Constants

        /// <summary>
        /// Registered with the chart as the missing-data value for both X and Y. Any point written
        /// with exactly this value is taken as missing rather than plotted.
        /// </summary>
        private const double NullValue = -999999.99;

        /// <summary>
        /// Annotation type codes written into `PeAnnotation.Graph.Type`. Each drawn shape is a run
        /// of entries. The first entry carries a start code (thin line, medium line or arrow start)
        /// and, in most runs, the color. The entries after it carry the continue codes.
        /// </summary>
        private const int AnnotationThinLine = 38;
        private const int AnnotationMediumLine = 44;
        private const int AnnotationLineContinue = 45;
        private const int AnnotationArrowStart = 46;
        private const int AnnotationArrowContinue = 47;
        private const int AnnotationArrowHead = 64;

        #endregion

        #region Public Constructors

        /// <summary>
        /// `InitializeComponent` creates `pesgo`. It must run before any Draw method, because every
        /// one of them dereferences `pesgo`.
        /// </summary>
        public PipeControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Plots the closed outline of a symmetric pipe section as one subset of `2 *
        /// depths.Length` points. `chords` must be at least as long as `depths`, or the loop
        /// throws; that exception ends in the message box. `pipeHeight` is not read here.
        /// </summary>
        public void DrawPipe(float pipeHeight, float[] depths, float[] chords, float factor, string description, string units)
        {
            try
            {
                // Clears whatever a previous Draw call left on the chart, so it starts from
                // defaults.
                pesgo.PeFunction.Reset();

                pesgo.PeString.MainTitle = null;
                pesgo.PeString.SubTitle = description;

                pesgo.PeData.Subsets = 1;

                int points = depths.Length;

                // The first half of the points holds the given side of the profile, and the second
                // half holds its mirror.
                pesgo.PeData.Points = points * 2;

                pesgo.PeData.NullDataValue = NullValue;
                pesgo.PeData.NullDataValueX = NullValue;

                pesgo.PeFont.MainTitle.Font = "Arial";
                pesgo.PeFont.SubTitle.Font = "Arial";

                if (units != null)
                {
                    pesgo.PeString.XAxisLabel = string.Format("Chord ({0})", units);
                    pesgo.PeString.YAxisLabel = string.Format("Depth ({0})", units);
                }
                else
                {
                    pesgo.PeString.XAxisLabel = "Chord";
                    pesgo.PeString.YAxisLabel = "Depth";
                }

                // With an empty `depths` array the loop is skipped. Both maxima stay 0, and the
                // rounding below gives an X half-range of 2 and a Y range of 4.
                int i = 0;
                float xMax = 0f;
                float yMax = 0f;

                for (i = 0; i < points; i++)
                {
                    pesgo.PeData.X[0, i] = chords[i] * factor;
                    pesgo.PeData.Y[0, i] = depths[i] * factor;

                    // Mirror for opposite side
                    pesgo.PeData.X[0, points + i] = -chords[points - i - 1] * factor;
                    // The mirror walks the input backwards with negated chords, so the outline
                    // runs down one side and back up the other. Example: depths [0,1,2] and chords
                    // [0,1,0] at factor 1 give (0,0),(1,1),(0,2),(-0,2),(-1,1),(-0,0).
                    pesgo.PeData.Y[0, points + i] = depths[points - i - 1] * factor;

                    // Only the first half is scanned. The mirrored half has the same depths and
                    // negated chords, so it cannot raise either maximum.
                    if (pesgo.PeData.X[0, i] > xMax)
                    {
                        xMax = pesgo.PeData.X[0, i];
                    }

                    if (pesgo.PeData.Y[0, i] > yMax)
                    {
                        yMax = pesgo.PeData.Y[0, i];
                    }
                }

                // Each maximum is rounded up to an even number that leaves headroom. An even
                // ceiling moves up a further 2 and an odd one moves to the next even. For example,
                // 3.2 gives 4 then 6, and 2.5 gives 3 then 4.
                int xRoundedUpPlus = (int)Math.Ceiling(xMax);
                int yRoundedUpPlus = (int)Math.Ceiling(yMax);

                int mod = 2;

                if (xRoundedUpPlus % mod == 0)
                {
                    xRoundedUpPlus += mod;
                }
                else
                {
                    while (xRoundedUpPlus % mod != 0)
                    {
                        xRoundedUpPlus++;
                    }
                }

                if (yRoundedUpPlus % mod == 0)
                {
                    yRoundedUpPlus += mod;
                }
                else
                {
                    while (yRoundedUpPlus % mod != 0)
                    {
                        yRoundedUpPlus++;
                    }
                }

                xMax = xRoundedUpPlus;
                yMax = yRoundedUpPlus;

                // The X axis spans `-xMax..xMax`, which is twice `xMax` wide, while Y spans
                // `0..yMax`. Forcing `yMax = 2 * xMax` gives both axes the same extent. The larger
                // need wins: X 6 and Y 10 give Y 12, while X 4 and Y 10 give X 5.
                if (yMax > xMax * 2f)
                {
                    xMax = yMax / 2f;
                }
                else
                {
                    yMax = xMax * 2f;
                }

                pesgo.PeGrid.Configure.ManualScaleControlX = Gigasoft.ProEssentials.Enums.ManualScaleControl.MinMax;
                pesgo.PeGrid.Configure.ManualScaleControlY = Gigasoft.ProEssentials.Enums.ManualScaleControl.MinMax;
                pesgo.PeGrid.Configure.XAxisScaleControl = Gigasoft.ProEssentials.Enums.ScaleControl.Normal;
                pesgo.PeGrid.Configure.YAxisScaleControl = Gigasoft.ProEssentials.Enums.ScaleControl.Normal;
                pesgo.PeGrid.Configure.ManualMinX = -xMax;
                pesgo.PeGrid.Configure.ManualMaxX = xMax;
                pesgo.PeGrid.Configure.ManualMinY = 0;
                pesgo.PeGrid.Configure.ManualMaxY = yMax;

                RefreshGraph();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Draws the pipe outline without labels, axes or grid, plus a water line at `depth`. It
        /// calls the units overload first, which loads the points this method searches. Passing
        /// null units only picks the plain labels, and those are cleared just after anyway.
        /// </summary>
        public void DrawPipe(float pipeHeight, float[] depths, float[] chords, float factor, string description, float depth)
        {
            DrawPipe(pipeHeight, depths, chords, factor, description, null);

            float y = depth * factor;

            pesgo.PeGrid.LineControl = Gigasoft.ProEssentials.Enums.GridLineControl.None;
            pesgo.PeGrid.Option.GridAspect = 1f;

            pesgo.PeString.XAxisLabel = null;
            pesgo.PeString.YAxisLabel = null;
            pesgo.PeString.SubTitle = null;

            pesgo.PeGrid.Option.ShowXAxis = Gigasoft.ProEssentials.Enums.ShowAxis.Empty;
            pesgo.PeGrid.Option.ShowYAxis = Gigasoft.ProEssentials.Enums.ShowAxis.Empty;

            // The line is drawn only for a scaled depth strictly inside the pipe. At or below 0,
            // or at or above the scaled height, nothing is added.
            if (y > 0f && y < pipeHeight * factor)
            {
                // Only the first half, the unmirrored side, is searched. The loop expects its
                // depths to rise with index. `iaf` becomes the first point deeper than `y`, and
                // `ibf` the last one before it.
                int halfPoints = pesgo.PeData.Points / 2;
                int iaf = 0;
                int ibf = 0;

                // If no point is deeper than `y`, `iaf` stays 0 and `ibf` ends at `halfPoints -
                // 1`.
                for (int i = 0; i < halfPoints; i++)
                {
                    if (pesgo.PeData.Y[0, i] > y)
                    {
                        iaf = i;
                        break;
                    }

                    ibf = i;
                }

                // The arguments are passed with depth as the known coordinate, so the result is
                // the chord at depth `y`. Example: points (Y 0, X 0) and (Y 2, X 4) with y 1 give
                // a ratio of 0.5 and xPos 2.
                float xPos = (float)Interpolate(
                    pesgo.PeData.Y[0, ibf],
                    pesgo.PeData.X[0, ibf],
                    pesgo.PeData.Y[0, iaf],
                    pesgo.PeData.X[0, iaf],
                    y);

                pesgo.PeAnnotation.Show = true;

                // A two-entry run from `-xPos` to `xPos` at height `y` gives a horizontal line
                // across the mirrored outline. Entries 0 and 1 are written without clearing the
                // arrays first.
                pesgo.PeAnnotation.Graph.Type[0] = AnnotationMediumLine;
                pesgo.PeAnnotation.Graph.Color[0] = Color.Blue;
                pesgo.PeAnnotation.Graph.X[0] = -xPos;
                pesgo.PeAnnotation.Graph.Y[0] = y;
                pesgo.PeAnnotation.Graph.Type[1] = AnnotationLineContinue;
                pesgo.PeAnnotation.Graph.Color[1] = Color.Blue;
                pesgo.PeAnnotation.Graph.X[1] = xPos;
                pesgo.PeAnnotation.Graph.Y[1] = y;
            }

            this.RefreshGraph();
        }

        /// <summary>
        /// Draws a manhole schematic with no data points, only annotations. Coordinates sit in a
        /// fixed 0–100 horizontal frame, with Y running from 0 to `manholeDepth + 4`. Unlike the
        /// other methods it does not call `PeFunction.Reset`, and it clears only the annotation
        /// arrays.
        /// </summary>
        public void DrawManhole(float manholeDepth, float pipeHeight, float depth)
        {
            pesgo.PeGrid.LineControl = Gigasoft.ProEssentials.Enums.GridLineControl.None;
            pesgo.PeGrid.Option.GridAspect = 1f;

            pesgo.PeString.XAxisLabel = null;
            pesgo.PeString.YAxisLabel = null;
            pesgo.PeString.SubTitle = null;

            pesgo.PeGrid.Option.ShowXAxis = Gigasoft.ProEssentials.Enums.ShowAxis.Empty;
            pesgo.PeGrid.Option.ShowYAxis = Gigasoft.ProEssentials.Enums.ShowAxis.Empty;

            pesgo.PeGrid.Configure.ManualScaleControlX = Gigasoft.ProEssentials.Enums.ManualScaleControl.MinMax;
            pesgo.PeGrid.Configure.ManualScaleControlY = Gigasoft.ProEssentials.Enums.ManualScaleControl.MinMax;
            pesgo.PeGrid.Configure.XAxisScaleControl = Gigasoft.ProEssentials.Enums.ScaleControl.Normal;
            pesgo.PeGrid.Configure.YAxisScaleControl = Gigasoft.ProEssentials.Enums.ScaleControl.Normal;

            // No data, only accessorize with annotations
            pesgo.PeData.Subsets = 0;
            pesgo.PeData.Points = 0;

            pesgo.PeAnnotation.Show = true;
            // Clearing all four arrays lets `index` restart at 0. This gives 15 entries when
            // `pipeHeight` is 0 and 17 otherwise.
            pesgo.PeAnnotation.Graph.Type.Clear();
            pesgo.PeAnnotation.Graph.X.Clear();
            pesgo.PeAnnotation.Graph.Y.Clear();
            pesgo.PeAnnotation.Graph.Color.Clear();

            // Fixed frame: the shaft walls sit at 25 and 75, and the outer sides at 0 and 100.
            float zero = 0f;
            float bottom = manholeDepth;
            float pipeLeft = 25f;
            float pipeRight = 75f;
            float sideLeft = 0f;
            float sideRight = 100f;

            int index = 0;
            Color manholeColor = Color.Black;

            // With no pipe height, a single four-entry run traces the left wall from `bottom` to
            // 0, across, and back down the right wall to `bottom`.
            if (pipeHeight == 0f)
            {
                pesgo.PeAnnotation.Graph.Type[index] = AnnotationThinLine;
                pesgo.PeAnnotation.Graph.Color[index] = manholeColor;
                pesgo.PeAnnotation.Graph.X[index] = pipeLeft;
                pesgo.PeAnnotation.Graph.Y[index++] = bottom;

                pesgo.PeAnnotation.Graph.Type[index] = AnnotationLineContinue;
                pesgo.PeAnnotation.Graph.X[index] = pipeLeft;
                pesgo.PeAnnotation.Graph.Y[index++] = zero;

                pesgo.PeAnnotation.Graph.Type[index] = AnnotationLineContinue;
                pesgo.PeAnnotation.Graph.X[index] = pipeRight;
                pesgo.PeAnnotation.Graph.Y[index++] = zero;

                pesgo.PeAnnotation.Graph.Type[index] = AnnotationLineContinue;
                pesgo.PeAnnotation.Graph.X[index] = pipeRight;
                pesgo.PeAnnotation.Graph.Y[index++] = bottom;
            }
            else
            {
                // With a pipe height, the walls stop at `pipeHeight` and turn outward to the
                // sides. This makes two runs: 25→0 on the left, and 100→75 then down to `bottom`
                // on the right.
                pesgo.PeAnnotation.Graph.Type[index] = AnnotationThinLine;
                pesgo.PeAnnotation.Graph.Color[index] = manholeColor;
                pesgo.PeAnnotation.Graph.X[index] = pipeLeft;
                pesgo.PeAnnotation.Graph.Y[index++] = bottom;

                pesgo.PeAnnotation.Graph.Type[index] = AnnotationLineContinue;
                pesgo.PeAnnotation.Graph.X[index] = pipeLeft;
                pesgo.PeAnnotation.Graph.Y[index++] = pipeHeight;

                pesgo.PeAnnotation.Graph.Type[index] = AnnotationLineContinue;
                pesgo.PeAnnotation.Graph.X[index] = sideLeft;
                pesgo.PeAnnotation.Graph.Y[index++] = pipeHeight;

                pesgo.PeAnnotation.Graph.Type[index] = AnnotationThinLine;
                pesgo.PeAnnotation.Graph.X[index] = sideRight;
                pesgo.PeAnnotation.Graph.Y[index++] = pipeHeight;

                pesgo.PeAnnotation.Graph.Type[index] = AnnotationLineContinue;
                pesgo.PeAnnotation.Graph.X[index] = pipeRight;
                pesgo.PeAnnotation.Graph.Y[index++] = pipeHeight;

                pesgo.PeAnnotation.Graph.Type[index] = AnnotationLineContinue;
                pesgo.PeAnnotation.Graph.X[index] = pipeRight;
                pesgo.PeAnnotation.Graph.Y[index++] = bottom;
            }

            // Draw arrow indicator
            float offset = manholeDepth / 60f;

            pesgo.PeAnnotation.Graph.Type[index] = AnnotationArrowStart;
            pesgo.PeAnnotation.Graph.X[index] = pipeLeft;
            pesgo.PeAnnotation.Graph.Y[index++] = bottom + offset;

            pesgo.PeAnnotation.Graph.Type[index] = AnnotationArrowContinue;
            pesgo.PeAnnotation.Graph.X[index] = pipeRight;
            pesgo.PeAnnotation.Graph.Y[index++] = bottom - offset;
            // The head entry repeats the coordinates of the continue entry just before it, so the
            // head lands at the arrow's end point.
            pesgo.PeAnnotation.Graph.Type[index] = AnnotationArrowHead;
            pesgo.PeAnnotation.Graph.Color[index] = Color.Black;
            pesgo.PeAnnotation.Graph.X[index] = pipeRight;
            pesgo.PeAnnotation.Graph.Y[index++] = bottom - offset;

            pesgo.PeAnnotation.Graph.Type[index] = AnnotationArrowStart;
            pesgo.PeAnnotation.Graph.X[index] = sideLeft - offset;
            pesgo.PeAnnotation.Graph.Y[index++] = pipeHeight;

            pesgo.PeAnnotation.Graph.Type[index] = AnnotationArrowContinue;
            pesgo.PeAnnotation.Graph.X[index] = sideLeft + offset;
            pesgo.PeAnnotation.Graph.Y[index++] = zero;
            pesgo.PeAnnotation.Graph.Type[index] = AnnotationArrowHead;
            pesgo.PeAnnotation.Graph.Color[index] = Color.Black;
            pesgo.PeAnnotation.Graph.X[index] = sideLeft + offset;
            pesgo.PeAnnotation.Graph.Y[index++] = zero;

            pesgo.PeAnnotation.Graph.Type[index] = AnnotationArrowStart;
            pesgo.PeAnnotation.Graph.X[index] = sideRight - offset;
            pesgo.PeAnnotation.Graph.Y[index++] = pipeHeight;

            pesgo.PeAnnotation.Graph.Type[index] = AnnotationArrowContinue;
            pesgo.PeAnnotation.Graph.X[index] = sideRight + offset;
            pesgo.PeAnnotation.Graph.Y[index++] = zero;
            pesgo.PeAnnotation.Graph.Type[index] = AnnotationArrowHead;
            pesgo.PeAnnotation.Graph.Color[index] = Color.Black;
            pesgo.PeAnnotation.Graph.X[index] = sideRight + offset;
            pesgo.PeAnnotation.Graph.Y[index++] = zero;

            // Draw water surface
            pesgo.PeAnnotation.Graph.Type[index] = AnnotationThinLine;
            pesgo.PeAnnotation.Graph.Color[index] = Color.Blue;

            // Below the pipe height the water spans the full 0–100 width, otherwise only the
            // shaft. With `pipeHeight` 30, a depth of 20 spans 0..100 and a depth of 40 spans
            // 25..75. `depth` is used unscaled.
            float left = depth < pipeHeight ? sideLeft : pipeLeft;
            pesgo.PeAnnotation.Graph.X[index] = left;
            pesgo.PeAnnotation.Graph.Y[index++] = depth;

            pesgo.PeAnnotation.Graph.Type[index] = AnnotationLineContinue;
            float right = depth < pipeHeight ? sideRight : pipeRight;
            pesgo.PeAnnotation.Graph.X[index] = right;
            pesgo.PeAnnotation.Graph.Y[index++] = depth;

            pesgo.PeGrid.Configure.ManualMinX = 0;
            pesgo.PeGrid.Configure.ManualMaxX = 100;
            pesgo.PeGrid.Configure.ManualMinY = 0;
            pesgo.PeGrid.Configure.ManualMaxY = bottom + 4f;

            RefreshGraph();
        }

        /// <summary>
        /// Plots each gate's scaled velocity against its scaled depth as one purple
        /// points-plus-line subset, one point per gate in list order. A null list throws, and the
        /// exception ends in the message box.
        /// </summary>
        public void DrawProfilerGates(List<ProfilerGate> gates, float depthFactor, float velocityFactor, string depthUnits, string velocityUnits)
        {
            try
            {
                pesgo.PeFunction.Reset();

                pesgo.PeGrid.LineControl = Gigasoft.ProEssentials.Enums.GridLineControl.None;
                pesgo.PeGrid.Option.GridAspect = 1f;

                pesgo.PeString.XAxisLabel = null;
                pesgo.PeString.YAxisLabel = null;
                pesgo.PeString.MainTitle = null;
                pesgo.PeString.SubTitle = null;

                pesgo.PeFont.FontSize = Gigasoft.ProEssentials.Enums.FontSize.Large;
                pesgo.PeFont.Label.Font = "Arial";
                pesgo.PeFont.SizeAxisLabelCntl = 1.1f;

                pesgo.PeString.XAxisLabel = string.Format("Velocity ({0})", velocityUnits);
                pesgo.PeString.YAxisLabel = string.Format("Depth ({0})", depthUnits);

                pesgo.PeGrid.Option.ShowXAxis = Gigasoft.ProEssentials.Enums.ShowAxis.All;
                pesgo.PeGrid.Option.ShowYAxis = Gigasoft.ProEssentials.Enums.ShowAxis.All;
                pesgo.PeConfigure.BorderTypes = Gigasoft.ProEssentials.Enums.TABorder.SingleLine;

                pesgo.PeData.Subsets = 1;

                int gateCount = gates.Count;

                pesgo.PeData.Points = gateCount;

                pesgo.PeData.NullDataValue = NullValue;
                pesgo.PeData.NullDataValueX = NullValue;

                pesgo.PePlot.Method = Gigasoft.ProEssentials.Enums.SGraphPlottingMethod.PointsPlusLine;
                pesgo.PePlot.SubsetPointTypes[0] = Gigasoft.ProEssentials.Enums.PointType.DotSolid;
                pesgo.PePlot.SubsetColors[0] = Color.Purple;
                pesgo.PePlot.PointSize = Gigasoft.ProEssentials.Enums.PointSize.Large;

                int i = 0;
                // The maxima start at float extremes. With no gates the loop is skipped: `xMin`
                // then floors to `MaxValue` and is reset to 0, while `xMax` and `yMax` keep
                // `float.MinValue`.
                float xMin = float.MaxValue;
                float xMax = float.MinValue;
                float yMax = float.MinValue;
                bool hasZero = false;

                for (i = 0; i < gateCount; i++)
                {
                    // The zero check uses the raw velocity, before `velocityFactor` is applied.
                    if (!hasZero && gates[i].Velocity == 0f)
                    {
                        hasZero = true;
                    }

                    pesgo.PeData.X[0, i] = gates[i].Velocity * velocityFactor;
                    pesgo.PeData.Y[0, i] = gates[i].Depth * depthFactor;

                    if (pesgo.PeData.X[0, i] < xMin)
                    {
                        xMin = pesgo.PeData.X[0, i];
                    }

                    if (pesgo.PeData.X[0, i] > xMax)
                    {
                        xMax = pesgo.PeData.X[0, i];
                    }

                    if (pesgo.PeData.Y[0, i] > yMax)
                    {
                        yMax = pesgo.PeData.Y[0, i];
                    }
                }

                // The X range is widened to whole numbers and always includes 0. A positive
                // minimum drops to 0, and a negative minimum keeps its floor.
                xMin = (float)Math.Floor(xMin);

                // When the floored minimum is 0 and a gate is exactly 0, the axis extends one
                // `velocityFactor` below 0. Example: velocities 0, 1.3 and 2.1 at factor 1 give X
                // from -1 to 3.
                if (xMin == 0f && hasZero)
                {
                    xMin = -velocityFactor;
                }
                else if (xMin > 0f)
                {
                    xMin = 0f;
                }

                xMax = (float)Math.Ceiling(xMax);

                // Likewise, a ceiling maximum of 0 with a zero gate extends one `velocityFactor`
                // above 0.
                if (xMax == 0f && hasZero)
                {
                    xMax = +velocityFactor;
                }

                // `yMax` is only ceiling-rounded. The Y axis always starts at 0.
                yMax = (float)Math.Ceiling(yMax);

                pesgo.PeGrid.Configure.ManualScaleControlX = Gigasoft.ProEssentials.Enums.ManualScaleControl.MinMax;
                pesgo.PeGrid.Configure.ManualScaleControlY = Gigasoft.ProEssentials.Enums.ManualScaleControl.MinMax;
                pesgo.PeGrid.Configure.XAxisScaleControl = Gigasoft.ProEssentials.Enums.ScaleControl.Normal;
                pesgo.PeGrid.Configure.YAxisScaleControl = Gigasoft.ProEssentials.Enums.ScaleControl.Normal;
                pesgo.PeGrid.Configure.ManualMinX = xMin;
                pesgo.PeGrid.Configure.ManualMaxX = xMax;
                pesgo.PeGrid.Configure.ManualMinY = 0;
                pesgo.PeGrid.Configure.ManualMaxY = yMax;

                RefreshGraph();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Every Draw method calls this last. The chart image is rebuilt from the current settings,
        /// then the control is invalidated so the rebuilt image gets painted.
        /// </summary>
        private void RefreshGraph()
        {
            pesgo.PeFunction.ReinitializeResetImage();
            pesgo.Invalidate();
        }

        /// <summary>
        /// Linear interpolation: it returns the value at `target` on the line through (x1, y1) and
        /// (x2, y2). A target outside x1..x2 is extrapolated. Equal x1 and x2 return NaN instead of
        /// dividing by zero.
        /// </summary>
        private double Interpolate(double x1, double y1, double x2, double y2, double target)
        {
            // cover case of all y values being the same (i.e. horizontal line)
            if ((x2 - x1) == 0)
            {
                return double.NaN;
            }

            double ratio = (target - x1) / (x2 - x1);
            // Weights the endpoints by distance. A ratio of 0 returns y1, and a ratio of 1 returns
            // y2.
            double rc = (1.0 - ratio) * y1 + (ratio) * (y2);
            return rc;
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets `UserControl` dispose the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
