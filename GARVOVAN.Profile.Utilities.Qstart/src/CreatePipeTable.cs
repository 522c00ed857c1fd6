/*
 * Builds a depth table for a pipe cross-section. SetupTable describes the shape as one to four
 * stacked segments over depth ranges; each segment is a circular arc, a straight side or an
 * ellipse. CalculatePipe then walks the depth from the bottom to the top in equal steps. At each
 * step it integrates the half-width of the segment holding that depth and of every segment below
 * it to get the area. calcchord then finds the surface width and calcperi the wall length below
 * that depth. Area and perimeter are doubled because the segments describe one side of a symmetric
 * section. The segment table, step, incr, chord, peri, yy1 and arclen are instance fields that
 * these methods share, so calcchord must run before calcperi.
 */
using System;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CreatePipeTable
    {
        /// <summary>
        /// Working values shared by CalculatePipe, calcchord and calcperi. yy1 and arclen also
        /// carry the ellipse arc-length integration from one depth step to the next, which is why
        /// CalculatePipe zeroes them before its loop. Inside icir and iellipse, parameters and
        /// locals with the same names (xx1, xx2, tt1) hide these fields.
        /// </summary>
        private double xx1 = 0, xx2 = 0, xx3 = 0, yy1 = 0, yy2 = 0, c = 0, peri = 0;
        /// <summary>
        /// step is the current depth in segment-table units and incr is the distance between steps;
        /// area and chord hold the results for the current step.
        /// </summary>
        private double step = 0, incr = 0, area = 0, chord = 0;
        private double midy = 0, midx = 0, midh = 0, s = 0, midyy1 = 0, tt2 = 0, tt3 = 0, tt1 = 0;
        private double parlen = 0, oldyy1 = 0, arclen = 0;
        /// <summary>
        /// segs is the number of rows of segtable in use for the current shape; stepcnt counts rows
        /// already produced by CalculatePipe.
        /// </summary>
        private int segs = 0, stepcnt = 0;

        /// <summary>
        /// Shape segments ordered from bottom to top. SetupTable fills only the first segs rows,
        /// and all three segment lookups stop at segs, so rows left over from an earlier shape are
        /// ignored.
        /// </summary>
        private SegmentTable[] segtable = new SegmentTable[10];

   

        /// <summary>
        /// Every row is created up front because SetupTable assigns fields of existing rows and
        /// never allocates them.
        /// </summary>
        public CreatePipeTable()
        {
            for (int i = 0; i < segtable.Length; i++)
            {
                segtable[i] = new SegmentTable();
            }
        }


        /// <summary>
        /// Returns a flat array. Element 0 is the row count, element 1 is zero and element 2 is the
        /// table height, followed by one area, perimeter, chord triple per depth step from bottom
        /// to top. Example: numElements 5 gives newsize 18 and cnt 4, with depths 0, H/4, H/2, 3H/4
        /// and H, where H is newHeight / 12; these fill indexes 3 to 17.
        /// </summary>
        public double[] CalculatePipe(GARVOVAN.Profile.Utilities.Core.PipeType type, double height,
                                       double width, short numElements)
        {
            int newsize = (((numElements + 1) * 3));
            double[] tableArray = new double[newsize];
            int tablearealoc = 0, cnt = 0;
            short z = 0;
            double newHeight = 0;

            cnt = numElements - 1;
            // Height and width are divided by 12 here. SetupTable multiplies back, so newHeight
            // comes out in the caller's units; for a circle it is the mean of height and width.
            SetupTable(type, height / 12.0, width / 12.0, ref newHeight);

            // Resets the shared state left by any earlier call. The ellipse perimeter continues
            // from yy1 and arclen, so both must start at zero.
            step = 0;
            arclen = 0;
            peri = 0;
            yy1 = 0;

            // Dividing newHeight by 12 returns to the segment table's scale, so cnt steps of incr
            // span the section from depth 0 to its top.
            incr = (newHeight / 12.0) / cnt;

            if (z < newsize)
            {
                // The first header value is the row count, cnt + 1, which equals numElements.
                tableArray[z] = (double)cnt + 1;
                z++;
            }
            if (z < newsize)
            {
                tableArray[z] = 0;
                z++;
            }
            if (z < newsize)
            {
                tableArray[z] = newHeight;
                z++;
            }
            stepcnt = 0;

            // Runs cnt + 1 times, for stepcnt from 0 through cnt.
            while (!(stepcnt > cnt))
            {
                tablearealoc = 0;
                while (tablearealoc < segs)
                {
                    if (step <= segtable[tablearealoc].ex)
                        break;

                    tablearealoc++;
                }

                if (tablearealoc == segs) tablearealoc = segs - 1;


                // The last row is evaluated exactly at the segment's top ex. Repeated additions of
                // incr can drift slightly below or above it, which would otherwise shift the final
                // row.
                if (stepcnt == cnt)
                {
                    step = segtable[tablearealoc].ex;
                }

                // Integrates the half-width of the current segment from its bottom bx up to the
                // current depth.
                switch (segtable[tablearealoc].type)
                {

                    case 0:
                        {
                            area = icir(segtable[tablearealoc].bx, step,
                                segtable[tablearealoc].h,
                                segtable[tablearealoc].k,
                                segtable[tablearealoc].radht);
                            break;
                        }

                    case 1:
                        {
                            area = ilin(segtable[tablearealoc].bx, step,
                                segtable[tablearealoc].h,
                                segtable[tablearealoc].radht);
                            break;
                        }

                    case 2:
                        {
                            area = iellipse(segtable[tablearealoc].bx, step,
                                segtable[tablearealoc].h,
                                segtable[tablearealoc].k,
                                segtable[tablearealoc].h,
                                segtable[tablearealoc].w);
                            break;
                        }

                    // A segment type other than 0, 1 or 2 ends the calculation and returns the
                    // array as filled so far. The header is written, but later entries stay zero.
                    default:
                        {
                            return tableArray;
                        }

                }

                // The pre-decrement visits each segment below the current one, down to index 0,
                // and adds its full integral from bx to ex.
                while (!(--tablearealoc < 0))
                {

                    switch (segtable[tablearealoc].type)
                    {

                        case 0:
                            {
                                area += icir(segtable[tablearealoc].bx,
                                          segtable[tablearealoc].ex,
                                          segtable[tablearealoc].h,
                                          segtable[tablearealoc].k,
                                          segtable[tablearealoc].radht);
                                break;
                            }

                        case 1:
                            {
                                area += ilin(segtable[tablearealoc].bx,
                                      segtable[tablearealoc].ex,
                                      segtable[tablearealoc].h,
                                      segtable[tablearealoc].radht);
                                break;
                            }

                        case 2:
                            {
                                area += iellipse(segtable[tablearealoc].bx,
                                      segtable[tablearealoc].ex,
                                      segtable[tablearealoc].h,
                                      segtable[tablearealoc].k,
                                      segtable[tablearealoc].radht,
                                      segtable[tablearealoc].w);
                                break;
                            }

                        default:
                            {
                                return tableArray;
                            }

                    }
                }

                // Order matters: calcperi's circle case reads chord, so calcchord must run first
                // for the same step.
                calcchord();
                calcperi();

                // Doubling covers both sides of the section. For a circle of radius 1 filled to
                // depth 1, the half-area from icir is π/4 and the stored area is π/2.
                area *= 2;
                peri *= 2;

                // The guard requires three free slots, so a triple is never written partly past
                // the end of the array.
                if (z < (newsize - 2))
                {
                    tableArray[z] = area;
                    z++;
                    tableArray[z] = peri;
                    z++;
                    tableArray[z] = chord;
                    z++;
                }

                step = step + incr;
                stepcnt++;
            }

            return tableArray;
        }


        private double ff(double depth, double Height)
        {
            double i, temp;
            double[] f = new double[]  {
            1.0, 1.09, 1.15, 1.19, 1.21, 1.218, 1.22, 1.215, 1.205,
            1.19, 1.175, 1.16, 1.14, 1.12, 1.10, 1.08, 1.06, 1.04,
            1.02, 1.0, .96 };

            if (depth < 0) temp = f[0];
            else if (depth >= Height)
                temp = f[20];
            else
            {
                temp = ((depth / Height) * 20.0);
                i = (int)temp;
                temp -= i;
                temp = ((f[(int)i + 1] - f[(int)i]) * temp) + f[(int)i];
            }

            return temp;
        }

        /// <summary>
        /// Integrates the half-width y = sqrt(r1² − (x − h1)²) + k1 from xx1 to xx2 using the
        /// antiderivative ½[(x − h1)·sqrt(r1² − (x − h1)²) + r1²·asin((x − h1)/r1)] + k1·x.
        /// Example: r1 1, h1 1, k1 0 over 0..1 gives 0 − (−π/4) = π/4, a quarter disc.
        /// </summary>
        private double icir(double xx1, double xx2, double h1, double k1, double r1)
        {
            double temp;
            double sum;
            double ans;
            double temp_int;
            double tt1 = Math.Pow(r1, 2.0);

            temp = ((xx2 - h1) * my_sqrt(tt1 - Math.Pow(xx2 - h1, 2.0)));

            ans = ((xx2 - h1) / r1);

            // At the upper limit, ratios within 0.00003 of ±1 are snapped to ±π/2 (1.570796327).
            if (ans <= -.99997) temp_int = tt1 * -1.570796327;
            else if (ans >= .99997) temp_int = tt1 * 1.570796327;
            else
                temp_int = tt1 * my_asin(ans);

            sum = .5 * (temp + temp_int) + (k1 * xx2);

            temp = (xx1 - h1) * my_sqrt(tt1 - Math.Pow(xx1 - h1, 2.0));

            ans = ((xx1 - h1) / r1);

            // At the lower limit only exact ±1 is snapped. Other values go to my_asin, which
            // returns 0 outside [−1, 1].
            if (ans == -1.0) temp_int = tt1 * -1.570796327;
            else if (ans == 1.0) temp_int = tt1 * 1.570796327;
            else
                temp_int = tt1 * my_asin(ans);

            temp = .5 * (temp + temp_int) + (k1 * xx1);
            return (sum - temp);
        }

        /// <summary>
        /// Treats the ellipse as a circle of radius h1 stretched sideways. It runs the circle
        /// antiderivative with radius h1, then scales both limits by w1/h1. r1 is used only as the
        /// divisor inside the asin argument.
        /// </summary>
        private double iellipse(double xx1, double xx2, double h1, double k1, double r1, double w1)
        {
            double temp;
            double sum;
            double ans;
            double temp_int;
            double tt1 = Math.Pow(h1, 2.0);

            temp = ((xx2 - h1) * my_sqrt(tt1 - Math.Pow(xx2 - h1, 2.0)));

            ans = ((xx2 - h1) / r1);

            if (ans <= -.99997) temp_int = tt1 * -1.570796327;
            else if (ans >= .99997) temp_int = tt1 * 1.570796327;
            else
                temp_int = tt1 * my_asin(ans);

            sum = .5 * (temp + temp_int) + (k1 * xx2);

            temp = (xx1 - h1) * my_sqrt(tt1 - Math.Pow(xx1 - h1, 2.0));

            ans = ((xx1 - h1) / r1);

            if (ans == -1.0) temp_int = tt1 * -1.570796327;
            else if (ans == 1.0) temp_int = tt1 * 1.570796327;
            else
                temp_int = tt1 * my_asin(ans);

            temp = .5 * (temp + temp_int) + (k1 * xx1);

            temp_int = w1 / h1;

            sum *= temp_int;
            temp *= temp_int;

            return (sum - temp);
        }

        /// <summary>
        /// Integrates the straight half-width y = m·x + b from xx1 to xx2. For a rectangle, m is 0
        /// and b is half the width, so the result is b·(xx2 − xx1).
        /// </summary>
        private double ilin(double xx1, double xx2, double m, double b)
        {
            double temp, temp2;

            temp = (.5 * m * Math.Pow(xx2, 2.0)) + (b * xx2);
            temp2 = (.5 * m * Math.Pow(xx1, 2.0)) + (b * xx1);

            return (temp - temp2);
        }



        // this subroutine is used to setup the segment table for calculating
        // pipe geometry, the segment table is the table that defines the
        // pipe shape.

        public void SetupTable(GARVOVAN.Profile.Utilities.Core.PipeType type, double Height,
                                  double Width, ref double table_height)
        {
            // Multiplying by 12 undoes CalculatePipe's division. The circle case replaces this
            // with 24 radii, which is the mean of height and width in the caller's units.
            table_height = Height * 12.0;

            // Depths run from 0 at the bottom to Height at the top, and each segment's bx equals
            // the previous segment's ex. For type 0 rows, h is the centre depth, radht the radius
            // and k an offset added to the half-width. For type 1 rows, h is the slope and radht
            // the half-width at depth 0. For type 2 rows, h is both the centre depth and the
            // vertical semi-axis, and w the horizontal semi-axis.
            switch (type)
            {

                case GARVOVAN.Profile.Utilities.Core.PipeType.Circle:			// circle
                    {
                        segs = 1;

                        segtable[0].type = 0;
                        // The radius is a quarter of height plus width. The centre sits one radius
                        // up, so the arc runs from depth 0 to ex = 2 × radius.
                        segtable[0].radht = (Height + Width) / 4.0;
                        table_height = segtable[0].radht * 24.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = (Height + Width) / 2.0;
                        segtable[0].h = (Height + Width) / 4.0;
                        segtable[0].k = 0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.Rectangular:			// rectangular
                    {
                        segs = 1;

                        segtable[0].type = 1;
                        // A slope of 0 and an intercept of half the width give constant walls from
                        // the floor to Height.
                        segtable[0].radht = Width / 2.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height;
                        segtable[0].h = 0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.Elliptical:			// elliptical
                    {
                        segs = 1;

                        segtable[0].type = 2;
                        // radht is half the geometric mean of height and width. It is passed to
                        // iellipse only in the lower-segment loop of CalculatePipe.
                        segtable[0].radht = my_sqrt(Height * Width) / 2.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height;
                        segtable[0].h = Height / 2;
                        segtable[0].k = 0;
                        segtable[0].w = Width / 2.0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.Egg2DW:			// 2/3 wide
                    {
                        // The egg shapes are built from Height alone; Width is not read. As a
                        // check, at depth 2H/3 segment 1 gives H − 2H/3 = H/3, the same half-width
                        // segment 2 has at its centre, so the arcs meet.
                        segs = 3;

                        segtable[0].type = 0;
                        segtable[0].radht = Height / 6.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height / 15.0;
                        segtable[0].h = Height / 6.0;
                        segtable[0].k = 0;

                        segtable[1].type = 0;
                        segtable[1].radht = Height;

                        segtable[1].bx = Height / 15.0;
                        segtable[1].ex = Height * 2.0 / 3.0;
                        segtable[1].h = Height * 2.0 / 3.0;
                        segtable[1].k = Height * -2.0 / 3.0;

                        segtable[2].type = 0;
                        segtable[2].radht = Height / 3.0;

                        segtable[2].bx = Height * 2.0 / 3.0;
                        segtable[2].ex = Height;
                        segtable[2].h = Height * 2.0 / 3.0;
                        segtable[2].k = 0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.EggHJ:			// Horse Jaw
                    {
                        segs = 3;

                        segtable[0].type = 0;
                        segtable[0].radht = Height * 11.0 / 32.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height * 6.7699 / 32.0;
                        segtable[0].h = Height * 11.0 / 32.0;
                        segtable[0].k = 0;

                        segtable[1].type = 0;
                        segtable[1].radht = Height * 0.75;

                        segtable[1].bx = Height * 6.7699 / 32.0;
                        segtable[1].ex = Height * 18.9231 / 24.0;
                        segtable[1].h = Height * 0.5;
                        segtable[1].k = Height * -3.0 / 8.0;

                        segtable[2].type = 0;
                        segtable[2].radht = Height * 11.0 / 32.0;

                        segtable[2].bx = Height * 18.9231 / 24.0;
                        segtable[2].ex = Height;
                        segtable[2].h = Height * 21.0 / 32.0;
                        segtable[2].k = 0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.Egg1DC55:			// 1/5 DC 55
                    {
                        segs = 3;

                        segtable[0].type = 0;
                        segtable[0].radht = Height / 8.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height * 1.6 / 64.0;
                        segtable[0].h = Height / 8.0;
                        segtable[0].k = 0;

                        segtable[1].type = 0;
                        segtable[1].radht = Height * 0.75;

                        segtable[1].bx = Height * 1.6 / 64.0;
                        segtable[1].ex = Height * 5.0 / 8.0;
                        segtable[1].h = Height * 5.0 / 8.0;
                        segtable[1].k = Height * -3.0 / 8.0;

                        segtable[2].type = 0;
                        segtable[2].radht = Height * 3.0 / 8.0;

                        segtable[2].bx = Height * 5.0 / 8.0;
                        segtable[2].ex = Height;
                        segtable[2].h = Height * 5.0 / 8.0;
                        segtable[2].k = 0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.Egg1DC55flow:			// 1/5 DC 55 flow
                    {
                        segs = 3;

                        segtable[0].type = 0;
                        segtable[0].radht = Height * 1.5;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height * 0.06459;
                        segtable[0].h = Height * 1.5;
                        segtable[0].k = 0;

                        segtable[1].type = 0;
                        segtable[1].radht = Height * 1.5;

                        segtable[1].bx = Height * 0.06459;
                        segtable[1].ex = Height * 0.5;
                        segtable[1].h = Height * 0.5;
                        segtable[1].k = Height * -1.0;

                        segtable[2].type = 0;
                        segtable[2].radht = Height * 0.50;

                        segtable[2].bx = Height * 0.50;
                        segtable[2].ex = Height;
                        segtable[2].h = Height * 0.5;
                        segtable[2].k = 0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.Egg1DC53flow:			// 1/3 DC 53 flow
                    {
                        segs = 3;

                        segtable[0].type = 0;
                        segtable[0].radht = Height * 4.0 / 3.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height * 0.17863;
                        segtable[0].h = Height * 4.0 / 3.0;
                        segtable[0].k = 0;

                        // The middle segment is straight, with slope 0 and a constant half-width
                        // of 2H/3. This matches the top arc's half-width at its centre depth H/3.
                        segtable[1].type = 1;
                        segtable[1].radht = Height * 2.0 / 3.0;

                        segtable[1].bx = Height * 0.17863;
                        segtable[1].ex = Height * 1.0 / 3.0;
                        segtable[1].h = 0;

                        segtable[2].type = 0;
                        segtable[2].radht = Height * 2.0 / 3.0;

                        segtable[2].bx = Height * 1.0 / 3.0;
                        segtable[2].ex = Height;
                        segtable[2].h = Height * 1.0 / 3.0;
                        segtable[2].k = 0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.Arch18incline:	// 18" incline arch
                    {
                        segs = 2;

                        segtable[0].type = 0;
                        segtable[0].radht = Height * 2.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height / 10.0;
                        segtable[0].h = Height * 2.0;
                        segtable[0].k = 0;

                        segtable[1].type = 0;
                        segtable[1].radht = Height * 2.0 / 3.0;

                        segtable[1].bx = Height / 10.0;
                        segtable[1].ex = Height;
                        segtable[1].h = Height * 1.0 / 3.0;
                        segtable[1].k = 0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.Egg1DC54:			// 1/4 DC 54
                    {
                        segs = 3;

                        segtable[0].type = 0;
                        segtable[0].radht = Height * 2.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height * 0.05884;
                        segtable[0].h = Height * 2.0;
                        segtable[0].k = 0;

                        segtable[1].type = 0;
                        segtable[1].radht = Height;

                        segtable[1].bx = Height * 0.05884;
                        segtable[1].ex = Height * 27.2 / 32.0;
                        segtable[1].h = Height / 4.0;
                        segtable[1].k = Height / -2.0;

                        segtable[2].type = 0;
                        segtable[2].radht = Height * 3.0 / 8.0;

                        segtable[2].bx = Height * 27.2 / 32.0;
                        segtable[2].ex = Height;
                        segtable[2].h = Height * 5.0 / 8.0;
                        segtable[2].k = 0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.Egg1DTO:			// 1/2 DC 20
                    {
                        segs = 4;

                        segtable[0].type = 0;
                        segtable[0].radht = Height;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height * 0.048901;
                        segtable[0].h = Height;
                        segtable[0].k = 0;

                        segtable[1].type = 0;
                        segtable[1].radht = Height / 4.0;

                        segtable[1].bx = Height * 0.048901;
                        segtable[1].ex = Height * 0.244012;
                        segtable[1].h = Height * 0.286677;
                        segtable[1].k = Height * 0.23166183;

                        segtable[2].type = 0;
                        segtable[2].radht = Height * 1.5;

                        segtable[2].bx = Height * 0.244012;
                        segtable[2].ex = Height / 2.0;
                        segtable[2].h = Height / 2.0;
                        segtable[2].k = Height * -1.0;

                        segtable[3].type = 0;
                        segtable[3].radht = Height * 0.5;

                        segtable[3].bx = Height * 0.5;
                        segtable[3].ex = Height;
                        segtable[3].h = Height * 0.5;
                        segtable[3].k = 0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.BoxCulvert:			// Box culvert
                    {
                        segs = 1;

                        segtable[0].type = 1;
                        segtable[0].radht = Width / 2.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height;
                        segtable[0].h = 0;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.BurnsWells:			// Burns and Wells
                    {
                        segs = 1;
                        // Type 4 matches no case in CalculatePipe. For these shapes, and for any
                        // type reaching the default branch below, the returned array holds only
                        // the three header values.
                        segtable[0].type = 4;
                        segtable[0].radht = Width / 2.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height;
                        segtable[0].h = 1;
                        break;
                    }

                case GARVOVAN.Profile.Utilities.Core.PipeType.SpecialStructre:			// Special Structures
                default:
                    {
                        segs = 1;
                        segtable[0].type = 4;
                        segtable[0].radht = Width / 2.0;

                        segtable[0].bx = 0;
                        segtable[0].ex = Height;
                        segtable[0].h = 1;
                        break;
                    }

            }
        }

        /// <summary>
        /// Returns 0 for a negative argument, so a depth outside an arc's reach gives zero width
        /// instead of NaN.
        /// </summary>
        private double my_sqrt(double number)
        {
            if (number < 0)
            {
                return 0;
            }
            else
            {
                return Math.Sqrt(number);
            }
        }

        /// <summary>
        /// Returns 0 outside [−1, 1] instead of NaN; icir and iellipse depend on this at their
        /// lower limit.
        /// </summary>
        private double my_asin(double number)
        {
            if (number < -1 || number > 1)
            {
                return 0;
            }
            else
            {
                return Math.Asin(number);
            }
        }

        private double my_pow(double number_x, double number_y)
        {
            double temp = 0;

            if (number_x == 0)
            {
                if (number_y < 0)
                {
                    return 0;
                }

                if (number_y == 0)
                {
                    return 0;
                }
            }
            else if (number_x < 0)
            {
                modf(number_y, ref temp);
                if (temp != 0)
                {
                    return 0;
                }
            }

            return Math.Pow(number_x, number_y);
        }

        public double modf(double number, ref double intPart)
        {
            intPart = (int)number;
            return number - intPart;
        }

        /// <summary>
        /// Sets chord to the full surface width at the current step, using the same segment lookup
        /// as CalculatePipe, and clamps it at zero. Examples: a rectangle of width 2 gives 2 at any
        /// depth; a circle of radius 1 at depth 1 gives 2.
        /// </summary>
        private void calcchord()
        {
            int tablearealoc = 0;

            while (tablearealoc < segs)
            {
                if (step <= segtable[tablearealoc].ex)
                    break;

                tablearealoc++;
            }

            if (tablearealoc == segs) tablearealoc = segs - 1;


            // A segment type with no case here leaves chord at its previous value.
            switch (segtable[tablearealoc].type)
            {

                //circ
                case 0:
                    {
                        chord = (my_sqrt(Math.Pow(segtable[tablearealoc].radht, 2.0) - Math.Pow(step - segtable[tablearealoc].h, 2.0)) + segtable[tablearealoc].k) * 2.0;
                        if (chord < 0) chord = 0;
                        break;
                    }

                //lin
                case 1:
                    {
                        chord = 2.0 * ((segtable[tablearealoc].h * step) + segtable[tablearealoc].radht);
                        if (chord < 0) chord = 0;
                        break;
                    }

                //ellipse
                case 2:
                    {
                        chord = my_sqrt(Math.Abs(segtable[tablearealoc].w * segtable[tablearealoc].w
                            * (1.0 - ((step - segtable[tablearealoc].h) *
                            (step - segtable[tablearealoc].h) / (segtable[tablearealoc].h * segtable[tablearealoc].h))))) * 2.0;
                        if (chord < 0) chord = 0;
                        break;
                    }

            }
        }

        /// <summary>
        /// Sets peri to the wall length along one side from the bottom up to step. The current
        /// segment contributes the part below step, and each lower segment contributes its full
        /// length. For a circular arc, the straight distance d between its two ends gives the arc
        /// as 2r·asin(d/(2r)).
        /// </summary>
        private void calcperi()
        {
            double b;
            double d, e, f, h, i;
            int tablearealoc = 0;

            while (tablearealoc < segs)
            {
                if (step <= segtable[tablearealoc].ex)
                    break;

                tablearealoc++;
            }

            if (tablearealoc == segs) tablearealoc = segs - 1;

            switch (segtable[tablearealoc].type)
            {

                // circle
                case 0:
                    {
                        xx1 = step;
                        xx2 = segtable[tablearealoc].bx;
                        // The surface point is taken from the chord calculated just before this
                        // call, so it carries the same k offset and the same clamp at zero.
                        yy1 = chord / 2.0;

                        yy2 = my_sqrt(Math.Pow(segtable[tablearealoc].radht, 2.0) - Math.Pow(xx2 - segtable[tablearealoc].h, 2.0)) + segtable[tablearealoc].k;
                        // Example: radius 1, centre 1, step 1. The ends are (0, 0) and (1, 1), d
                        // is √2, c is √2/2, asin gives π/4 and the arc is π/2, a quarter circle.
                        c = my_sqrt(Math.Pow(xx2 - xx1, 2.0) + Math.Pow(yy2 - yy1, 2.0)) / (2.0 * segtable[tablearealoc].radht);
                        if (c <= -.99997) peri = 2.0 * segtable[tablearealoc].radht * -1.570796327;
                        else if (c >= .99997) peri = 2.0 * segtable[tablearealoc].radht * 1.570796327;
                        else
                            peri = 2.0 * segtable[tablearealoc].radht * my_asin(c);
                        break;
                    }

                // lin
                case 1:
                    {
                        xx1 = segtable[tablearealoc].bx;
                        xx2 = step;
                        yy1 = (segtable[tablearealoc].h * xx1) + segtable[tablearealoc].radht;
                        yy2 = (segtable[tablearealoc].h * xx2) + segtable[tablearealoc].radht;
                        peri = my_sqrt(Math.Pow(yy2 - yy1, 2.0) + Math.Pow(xx2 - xx1, 2.0));
                        // When the straight segment is the bottom one, its half-width radht is
                        // added as half the flat floor. For a rectangle of width 2 at depth 1 this
                        // gives 1 + 1 = 2, doubled to 4.
                        if (tablearealoc == 0) peri += segtable[tablearealoc].radht;
                        break;
                    }

                // ellipse
                case 2:
                    {
                        // The ellipse length is found numerically, two sub-steps of tt1 at a time.
                        // Each pair of sub-steps is approximated by a parabolic arc through three
                        // points on the curve.
                        d = segtable[tablearealoc].w;
                        e = segtable[tablearealoc].h;
                        oldyy1 = 0;
                        parlen = 0;

                        b = step;
                        // The sub-step size is derived from incr and the two semi-axes.
                        tt1 = incr / (90.0 * e * d);

                        // At depth 0 the loop is skipped and peri takes the arclen already held,
                        // which is zero after CalculatePipe's reset.
                        if (b == 0)
                        { }
                        else
                        {
                            // Resumes from the yy1 and arclen left by the previous depth step, so
                            // each call adds only the stretch since then. It can overshoot b by up
                            // to two sub-steps.
                            while (yy1 <= b)
                            {
                                oldyy1 = yy1;
                                xx1 = my_sqrt(Math.Abs(d * d * (1.0 - ((yy1 - e) * (yy1 - e)) / (e * e))));
                                yy1 = yy1 + tt1;
                                midyy1 = yy1;
                                xx2 = my_sqrt(Math.Abs(d * d * (1.0 - ((yy1 - e) * (yy1 - e)) / (e * e))));
                                yy1 = yy1 + tt1;
                                xx3 = my_sqrt(Math.Abs(d * d * (1.0 - ((yy1 - e) * (yy1 - e)) / (e * e))));
                                // i is the straight distance between the outer points. midh is the
                                // distance from that chord's midpoint to the middle point, acting
                                // as the parabola's height.
                                h = (xx3 - xx1) * (xx3 - xx1);
                                f = (yy1 - oldyy1) * (yy1 - oldyy1);
                                i = my_sqrt(h + f);
                                midy = ((yy1 - oldyy1) / 2.0) + oldyy1;
                                midx = ((xx3 - xx1) / 2.0) + xx1;
                                midh = (midy - midyy1) * (midy - midyy1) + (midx - xx2) * (midx - xx2);
                                midh = my_sqrt(midh);
                                parlen = i / 2.0;
                                // With chord c = i and height m = midh, this is the parabola arc
                                // length sqrt(c² + 16m²)/2 + c²/(8m)·ln((4m + sqrt(c² + 16m²))/c).
                                tt2 = my_sqrt(4.0 * (midh * midh) + parlen * parlen);
                                tt3 = ((2.0 * midh + tt2) / parlen);
                                tt3 = i / 2.0 * parlen / (2.0 * midh) * Math.Log(tt3);
                                s = tt2 + tt3;
                                arclen = arclen + s;
                            }
                        }

                        peri = arclen;
                        break;
                    }

            }

            // Adds the full length of every segment below the current one, working down to index
            // 0. Ellipse rows have no case here.
            while (!(--tablearealoc < 0))
            {

                switch (segtable[tablearealoc].type)
                {
                    //circle
                    case 0:
                        {
                            xx1 = segtable[tablearealoc].ex;
                            xx2 = segtable[tablearealoc].bx;
                            yy1 = my_sqrt(Math.Pow(segtable[tablearealoc].radht, 2.0) - Math.Pow(xx1 - segtable[tablearealoc].h, 2.0)) + segtable[tablearealoc].k;
                            yy2 = my_sqrt(Math.Pow(segtable[tablearealoc].radht, 2.0) - Math.Pow(xx2 - segtable[tablearealoc].h, 2.0)) + segtable[tablearealoc].k;
                            c = my_sqrt(Math.Pow(xx2 - xx1, 2.0) + Math.Pow(yy2 - yy1, 2.0)) / (2.0 * segtable[tablearealoc].radht);
                            if (c <= -.99997) peri += 2.0 * segtable[tablearealoc].radht * -1.570796327;
                            else if (c >= .99997) peri += 2.0 * segtable[tablearealoc].radht * 1.570796327;
                            else
                                peri += 2.0 * segtable[tablearealoc].radht * my_asin(c);
                            break;
                        }

                    //line
                    case 1:
                        {
                            xx1 = segtable[tablearealoc].bx;
                            xx2 = segtable[tablearealoc].ex;
                            yy1 = (segtable[tablearealoc].h * xx1) + segtable[tablearealoc].radht;
                            yy2 = (segtable[tablearealoc].h * xx2) + segtable[tablearealoc].radht;
                            peri += my_sqrt(Math.Pow(yy2 - yy1, 2.0) + Math.Pow(xx2 - xx1, 2.0));
                            // As above, a straight bottom segment also contributes half the floor
                            // width.
                            if (tablearealoc == 0) peri += segtable[tablearealoc].radht;
                            break;
                        }

                }
            }
        }
    } // end CreatePipeTable
} // end namespace
