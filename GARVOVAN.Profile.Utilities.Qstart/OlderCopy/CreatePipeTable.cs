/*
 * Builds a depth table for a pipe cross-section. For evenly spaced depths from the bottom to the
 * top, it returns the flow area, the wetted perimeter and the top width. SetupTable first
 * describes the shape in segtable as up to four stacked segments (circle arcs, straight sides or
 * an ellipse), each covering a depth range bx..ex. CalculatePipe then walks the depths. At each
 * depth it integrates the half-width of the current segment from that segment's start, adds every
 * lower segment whole, and then calls calcchord before calcperi, which reads the chord calcchord
 * leaves. The section is treated as mirror-symmetric, so the half-area and half-perimeter are
 * doubled.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	[ComVisibleAttribute(false)]
	public class CreatePipeTable
	{

		/// <summary>
		/// Scratch points used by calcperi; icir and iellipse take parameters with the same names,
		/// which hide these fields inside those methods.
		/// </summary>
		private double xx1;
		private double xx2;
		private double xx3;
		private double yy1;
		private double yy2;
		private	double c;
		private double peri;
		/// <summary>
		/// Current depth in the segment table's units, advanced by incr each row; calcchord and
		/// calcperi read this field instead of taking a parameter.
		/// </summary>
		private double step;
		/// <summary>
		/// Depth between rows, set once per CalculatePipe call; the ellipse perimeter walk also
		/// derives its sub-step from it.
		/// </summary>
		private double incr;
		private double area;
		private double chord;

		private double midy;
		private double midx;
		private double midh;
		private double s;
		private double midyy1;
		private double tt2;
		private double tt3;
		private double tt1;
		private double parlen;
		/// <summary>
		/// arclen and yy1 carry the ellipse arc walk from one row to the next; CalculatePipe resets
		/// both, so each row only measures the new depth slice.
		/// </summary>
		private double oldyy1;
		private double arclen;
		/// <summary>
		/// Number of leading segtable entries in use for the current shape; every search over the
		/// table stops here.
		/// </summary>
		private int segs;

		private int	stepcnt;

		/// <summary>
		/// Ten reusable entries; SetupTable overwrites only the fields its shape needs, so the
		/// other fields keep values from an earlier shape.
		/// </summary>
		private SegmentTable[] segtable =	new SegmentTable[10];

		
		/// <summary>
		/// Fills every slot so SetupTable can write into the entries directly.
		/// </summary>
		public CreatePipeTable()
		{
			for (int j = 0; j < segtable.Length; j++)
			{
				segtable[j] = new SegmentTable();
			}
		}

		/// <summary>
		/// Returns (numElements + 1) * 3 values: a header of row count, 0.0 and table height, then
		/// one area, perimeter and top-width triple per depth. height and width are divided by 12
		/// before the table is built, and incr divides by 12 again, so rows come in those scaled
		/// units. Example: Round with height 24, width 24 and numElements 5 gives radius 1, table
		/// height 24, incr 2 / 4 = 0.5, and depths 0, 0.5, 1, 1.5 and 2.
		/// </summary>
		public double[] CalculatePipe(GARVOVAN.Profile.Utilities.Core.PipeType type , double height, double width , short	numElements)
		{
			int len = (numElements + 1) * 3;
			double[] values = new double[len];
			int	i = 0;
			// numElements rows means numElements - 1 intervals; numElements of 1 makes this 0, so
			// incr divides by zero, but the single pass still runs at the top depth.
			int	numSteps = numElements - 1;
			short count = 0;
			double tableHeight = 0.0;

			// SetupTable sets segs, segtable and tableHeight, which the depth loop reads.
			SetupTable(type , height / 12.0 , width / 12.0 , ref tableHeight);

			// Resets the shared state so a second call on the same instance starts from the
			// bottom; peri and yy1 otherwise carry over.
			step = 0.0;
			arclen = 0.0;
			peri = 0.0;
			yy1 = 0.0;
						
			incr = tableHeight / 12.0 / numSteps;

			// Header: row count, a zero, then the table height.
			if (count < len)
			{
				values[count] = numSteps + 1;
				count++;
			}
	
			if (count < len)
			{
				values[count] = 0.0;
				count++;
			}
	
			if (count < len)
			{
				values[count] = tableHeight;
				count++;
			}
			
			stepcnt = 0;
			while (stepcnt <= numSteps)
			{
				// Finds the first segment whose end reaches the current depth; a depth past every
				// end falls back to the last segment.
				i = 0;
				while (i < segs && step > segtable[i].ex)
				{
					i++;
				}
	
				if (i == segs)
				{
					i = segs - 1;
				}
	
				// On the last row, the depth is set exactly to the found segment's end, so the top
				// row sits on that boundary rather than on the summed increments.
				if (stepcnt == numSteps)
				{
					step = segtable[i].ex;
				}
	
				// Integrates the current segment from its start up to the depth: type 0 is a
				// circle arc, 1 a straight side and 2 an ellipse. Any other code, such as the 4
				// that SetupTable gives rectangular shapes, returns the array with only the rows
				// filled so far.
				switch (segtable[i].type)
				{
					case 0:
						area = icir(segtable[i].bx , step , segtable[i].h , segtable[i].k , segtable[i].radht);
						break;
					case 1:
						area = ilin(segtable[i].bx , step , segtable[i].h , segtable[i].radht);
						break;
					case 2:
						area = iellipse(segtable[i].bx,step,segtable[i].h,segtable[i].k,segtable[i].h,segtable[i].w);
						break;
					default:
						return values;
				}  
	
				// Adds the full integral of every segment below the current one, walking down from
				// i - 1 to 0.
				while ((--i) >= 0)
				{
					switch (segtable[i].type)
					{
						case 0 :
							area = area + icir(segtable[i].bx , segtable[i].ex , segtable[i].h, segtable[i].k , segtable[i].radht);
							break;
						case 1 :
							area = area + ilin(segtable[i].bx , segtable[i].ex , segtable[i].h , segtable[i].radht);
							break;
						case 2 :
							area = area + iellipse(segtable[i].bx,segtable[i].ex,segtable[i].h,segtable[i].k,segtable[i].radht,segtable[i].w);
							break;
						default :
							return values;
					}
				}
				
				// calcchord must come first because calcperi's circle case reads chord/2 as the
				// half-width at this depth.
				calcchord();
				calcperi();
				// The integrals cover one half of a mirror-symmetric section, so both are doubled;
				// chord is already a full width.
				area = area * 2.0;
				peri = peri * 2.0;
				// A row is written only while three slots remain.
				if (count < (len - 2))
				{
					values[count] = area;
					count++;
					values[count] = peri;
					count++;
					values[count] = chord;
					count++;
				}
				
				step = step + incr;
				stepcnt++;
			}
			return values;
	     
		}

		
		/// <summary>
		/// Linear interpolation in a 21-point table spread over 20 equal intervals of depth/Height,
		/// clamped to the first point below zero and to the last at or above Height. Example: depth
		/// 0.525 * Height gives position 10.5 and index 10, so the result is 1.175 + 0.5 * (1.16 -
		/// 1.175) = 1.1675.
		/// </summary>
		double ff(double depth, double Height)
		{
			double[] f =	{1.00, 1.09, 1.15, 1.19, 1.21, 1.218, 1.22, 1.215, 1.205, 1.19, 1.175, 1.16, 1.14, 1.12, 1.10, 1.08, 1.06, 1.04, 1.02, 1.00, 0.96};
			double	position;
			double	func;
			int		index;

			if (depth < 0.0)
			{
				func = f[0];
			}
			else if (depth >= Height)
			{
				func = f[20];
			}
			else
			{
				position = depth / Height * 20;
				index = (int)position;
				position = position - index;
				func = (f[index + 1] - f[index]) * position + f[index];
			}

			return func;
		} // End function

		/// <summary>
		/// Returns 0 for negative input instead of NaN, so a point outside a circle's span gets
		/// zero half-width.
		/// </summary>
		private double my_sqrt(double number)
		{
			if (number < 0)
			{
				return(0.0);
			}

			return(Math.Sqrt(number));
		}


		/// <summary>
		/// Returns 0 outside -1..1 instead of NaN.
		/// </summary>
		double my_asin(double number)
		{
			if (number < -1.0 || number > 1.0 )
			{
				return(0);
			}

			return (Math.Asin(number));
		}

		/// <summary>
		/// Base 0 with an exponent of zero or below returns 0. A negative base returns 0 when modf
		/// finds a nonzero integer part in the exponent, as with (-2, 3). Everything else goes to
		/// Math.Pow.
		/// </summary>
		private double my_pow(double number_x, double number_y)
		{
			double SInt=0.0;
			double result;
    
			if( number_x == 0.0 )
			{
				if (number_y < 0.0)
				{
					return(0.0);
				}

				if (number_y == 0.0)
				{
					return(0.0);
				}
			}
	
			else if (number_x < 0.0)
			{
				modf(number_y , ref SInt);
				if (SInt != 0.0)
				{
					return 0.0;
				}
			}
			result = Math.Pow(number_x , number_y);
			return (result);
		}


		/// <summary>
		/// Splits the number into a whole part truncated toward zero through an int cast and a
		/// fraction with the same sign: -2.75 gives intPart -2 and returns -0.75.
		/// </summary>
		public double modf(double number , ref double intPart)
		{
			intPart = (int)number;
			double result = number - intPart;
			return (result);
		}


		/// <summary>
		/// Definite integral from xx1 to xx2 of the half-width sqrt(r1² - (x - h1)²) + k1, using
		/// the antiderivative ½[(x - h1)·sqrt(r1² - (x - h1)²) + r1²·asin((x - h1)/r1)] + k1·x.
		/// Example: r1 = 1, h1 = 1, k1 = 0 from 0 to 2 gives π/4 - (-π/4) = π/2, half a unit
		/// circle.
		/// </summary>
		double icir(double xx1, double xx2, double h1, double k1, double r1)
		{
			double n,d,f,h,m,b;

			d = Math.Pow(r1,2);
			n = (xx2-h1)*my_sqrt(d-Math.Pow((xx2-h1),2));
			m = (xx2-h1)/r1;
			// At the upper limit, a ratio at or beyond ±0.99997 uses ±π/2 directly rather than
			// my_asin's 0 outside the range; the lower limit does this only at exactly ±1.
			if (m <= -.99997)
			{
				f = d*-1.570796327;
			}
			else if (m >= .99997)
			{
				f = d*1.570796327;
			}
			else
			{
				f=d*my_asin(m);
			}
			h=(k1*xx2);
			n = .5*(n+f)+h;

			b = (xx1-h1)*my_sqrt(d-Math.Pow((xx1-h1),2));
			m = (xx1-h1)/r1;
			if (m == -1)
			{
				f = d*-1.570796327;
			}
			else if (m == 1)
			{
				f = d*1.570796327;
			}
			else
			{
				f=d*my_asin(m);
			}
			h=(k1*xx1);
			b = .5*(b+f)+h;
			return(n-b);
		}

		/// <summary>
		/// Uses icir's antiderivative with radius h1, then scales the result by w1/h1, which
		/// integrates the ellipse half-width (w1/h1)·sqrt(h1² - (x - h1)²) plus the scaled k1 term.
		/// r1 only divides the asin ratio, and CalculatePipe passes h1 for it at the current
		/// segment.
		/// </summary>
		double iellipse(double xx1, double xx2, double h1, double k1, double r1, double w1)
		{
			double n,d,f,h,m,b;
			
			d = Math.Pow(h1,2);
			n = (xx2-h1)*my_sqrt(d-Math.Pow((xx2-h1),2));
			m = (xx2-h1)/r1;
			if (m <= -.99997)
			{
				f = d*-1.570796327;
			}
			else if (m >= .99997)
			{
				f = d*1.570796327;
			}
			else
			{
				f=d*my_asin(m);
			}

			h=(k1*xx2);
			n = .5*(n+f)+h;

			b = (xx1-h1)*my_sqrt(d-Math.Pow((xx1-h1),2));
			m = (xx1-h1)/r1;
			if (m == -1)
			{
				f = d*-1.570796327;
			}
			else if (m==1)
			{
				f = d*1.570796327;
			}
			else
			{
				f=d*my_asin(m);
			}
			h=(k1*xx1);
			b = .5*(b+f)+h;
			m = (w1/h1);
			n = (n*m);
			b = (b*m);
			return(n-b);
		}

		/// <summary>
		/// Integral of the straight half-width m·x + b from xx1 to xx2, where m is the segment's h
		/// (slope) and b its radht. Example: m = 0, b = 1.5 from 0 to 2 gives 3.
		/// </summary>
		double ilin(double xx1, double xx2, double m, double b)
		{
			double n,d;

			n = (double)(0.5*m*Math.Pow(xx2,2)+b*xx2);
			d = (double)(0.5*m*Math.Pow(xx1,2)+b*xx1);
			return(n-d);
		}
		
		
		/// <summary>
		/// Set segment table for given pipe type.
		/// </summary>
		public void SetupTable(GARVOVAN.Profile.Utilities.Core.PipeType type , double Height , double Width , ref double table_height)
		{
			// Height and Width arrive already divided by 12, and table_height scales them back by
			// 12; for Round it is the mean of the two, since radht*24 = (Height + Width)*6. Each
			// segment covers depth bx..ex and ends where the next begins. For arcs, h is the
			// centre depth, radht the radius and k a width offset; for lines, h is the slope and
			// radht the half-width at depth 0.
			table_height = Height*12;
			switch (type)
			{
				// One arc whose diameter is the mean of height and width, centred halfway up.
				case GARVOVAN.Profile.Utilities.Core.PipeType.Round:
					segs = 1;
					segtable[0].type = 0;
					segtable[0].radht = (Height + Width)/4;
					table_height = segtable[0].radht*24;
					segtable[0].bx = 0;
					segtable[0].ex = (Height + Width)/2;
					segtable[0].h = (Height + Width)/4;
					segtable[0].k = 0.0;
					break;
						
				// A line with zero slope gives a constant half-width of Width/2, so area is Width
				// times depth and the perimeter includes the bottom width.
				case GARVOVAN.Profile.Utilities.Core.PipeType.OpenChannel:
					segs = 1;
					segtable[0].type = 1;
					segtable[0].radht = Width/2;
					segtable[0].bx = 0;
					segtable[0].ex = Height;
					segtable[0].h = 0.0;
					break;
				
				// Ellipse with depth semi-axis Height/2 and width semi-axis Width/2, centred
				// halfway up.
				case GARVOVAN.Profile.Utilities.Core.PipeType.Horizontal_Ellipsoid:
					segs = 1;
					segtable[0].type = 2;
					segtable[0].radht = my_sqrt(Height*Width)/2;
					segtable[0].bx = 0;
					segtable[0].ex = Height;
					segtable[0].h = Height/2;
					segtable[0].k = 0.0;
					segtable[0].w = Width/2;
					break;
						
				case GARVOVAN.Profile.Utilities.Core.PipeType.Arch:
					segs = 3;
					segtable[0].type = 0;
					segtable[0].radht = Height/6;
					segtable[0].bx = 0;
					segtable[0].ex = Height/15;
					segtable[0].h = Height/6;
					segtable[0].k = 0.0;
					
					segtable[1].type = 0;
					segtable[1].radht = Height;
					segtable[1].bx = Height/15;
					segtable[1].ex = Height*2/3;
					segtable[1].h = Height*2/3;
					segtable[1].k = Height*-2/3;
					
					segtable[2].type = 0;
					segtable[2].radht = Height/3;
					segtable[2].bx = Height*2/3;
					segtable[2].ex = Height;
					segtable[2].h = Height*2/3;
					segtable[2].k = 0.0;
					break;
						
				case GARVOVAN.Profile.Utilities.Core.PipeType.Egg_Normal:
					segs = 3;
					segtable[0].type = 0;
					segtable[0].radht = Height*11/32;
					segtable[0].bx = 0;
					segtable[0].ex = Height*6.7699 / 32;
					segtable[0].h = Height*11/32;
					segtable[0].k = 0.0;
					
					segtable[1].type = 0;
					segtable[1].radht = Height*0.75;
					segtable[1].bx = Height*6.7699 / 32 ;
					segtable[1].ex = Height*18.9231 / 24;
					segtable[1].h = Height*0.5;
					segtable[1].k = Height*-3/8;
					
					segtable[2].type = 0;
					segtable[2].radht = Height*11/32;
					segtable[2].bx = Height*18.9231 / 24;
					segtable[2].ex = Height;
					segtable[2].h = Height*21/32;
					segtable[2].k = 0.0;
					break;
						
				case GARVOVAN.Profile.Utilities.Core.PipeType.Egg_Inverted:
					segs = 3;
					segtable[0].type = 0;
					segtable[0].radht = Height/8;
					segtable[0].bx = 0;
					segtable[0].ex = Height*1.6/64;
					segtable[0].h = Height/8;
					segtable[0].k = 0.0;
					
					segtable[1].type = 0;
					segtable[1].radht = Height*0.75;
					segtable[1].bx = Height*1.6/64;
					segtable[1].ex = Height*5/8;
					segtable[1].h = Height*5/8;
					segtable[1].k = Height*-3/8;
					
					segtable[2].type = 0;
					segtable[2].radht = Height*3/8;
					segtable[2].bx = Height*5/8;
					segtable[2].ex = Height;
					segtable[2].h = Height*5/8;
					segtable[2].k = 0.0;
					break;
						
				case GARVOVAN.Profile.Utilities.Core.PipeType.Horseshoe:
					segs = 3;
					segtable[0].type = 0;
					segtable[0].radht = Height*1.5 ;
					segtable[0].bx = 0;
					segtable[0].ex = Height*0.06459;
					segtable[0].h = Height*1.5;
					segtable[0].k = 0.0;
					
					segtable[1].type = 0;
					segtable[1].radht = Height*1.5;
					segtable[1].bx = Height*0.06459;
					segtable[1].ex = Height*0.5;
					segtable[1].h = Height*0.5;
					segtable[1].k = Height*-1.0;
					
					segtable[2].type = 0;
					segtable[2].radht = Height*0.5;
					segtable[2].bx = Height*0.5;
					segtable[2].ex = Height;
					segtable[2].h = Height*0.5;
					segtable[2].k = 0.0;
					break;
						
				// The middle segment is a vertical straight side (slope 0, half-width 2/3 Height)
				// between two arcs; its k and w are not set and keep earlier values, which the
				// line formulas do not read.
				case GARVOVAN.Profile.Utilities.Core.PipeType.Box:
					segs = 3;
					segtable[0].type = 0;
					segtable[0].radht = Height*4/3;
					segtable[0].bx = 0;
					segtable[0].ex = Height*0.17863;
					segtable[0].h = Height*4/3;
					segtable[0].k = 0.0;
					
					segtable[1].type = 1;
					segtable[1].radht = Height*2/3;
					segtable[1].bx = Height*0.17863;
					segtable[1].ex = Height*1/3;
					segtable[1].h = 0.0;
					
					
					segtable[2].type = 0;
					segtable[2].radht = Height*2/3;
					segtable[2].bx = Height*1/3;
					segtable[2].ex = Height;
					segtable[2].h = Height*1/3;
					segtable[2].k = 0.0;
					break;
						
				case GARVOVAN.Profile.Utilities.Core.PipeType.Basket_Handle:
					segs = 2;
					segtable[0].type = 0;
					segtable[0].radht = Height*2;
					segtable[0].bx = 0;
					segtable[0].ex = Height/10;
					segtable[0].h = Height*2;
					segtable[0].k = 0.0;
					
					segtable[1].type = 0;
					segtable[1].radht = Height*2/3;
					segtable[1].bx = Height/10;
					segtable[1].ex = Height;
					segtable[1].h = Height*1/3;
					segtable[1].k = 0.0;
					break;
						
				case GARVOVAN.Profile.Utilities.Core.PipeType.California_Twin_Arch:
					segs = 3;
					segtable[0].type = 0;
					segtable[0].radht = Height*2;
					segtable[0].bx = 0;
					segtable[0].ex = Height*0.05884;
					segtable[0].h = Height*2;
					segtable[0].k = 0.0;
					
					segtable[1].type = 0;
					segtable[1].radht = Height;
					segtable[1].bx = Height*0.05884;
					segtable[1].ex = Height*27.2 / 32;
					segtable[1].h = Height/4;
					segtable[1].k = Height/-2;
					
					segtable[2].type = 0;
					segtable[2].radht = Height*3/8;
					segtable[2].bx = Height*27.2 / 32;
					segtable[2].ex = Height;
					segtable[2].h = Height*5/8;
					segtable[2].k = 0.0;
					break;
						
				case GARVOVAN.Profile.Utilities.Core.PipeType.Split_Rectangular:
					segs = 4;
					segtable[0].type = 0;
					segtable[0].radht = Height;
					segtable[0].bx = 0;
					segtable[0].ex = Height*0.048901;
					segtable[0].h = Height;
					segtable[0].k = 0.0;
					
					segtable[1].type = 0;
					segtable[1].radht = Height/4;
					segtable[1].bx = Height*0.048901 ;
					segtable[1].ex = Height*0.244012 ;
					segtable[1].h = Height*0.286677 ;
					segtable[1].k = Height*0.23166183;
					
					segtable[2].type = 0;
					segtable[2].radht = Height*1.5;
					segtable[2].bx = Height*0.244012;
					segtable[2].ex = Height/2 ;
					segtable[2].h = Height/2 ;
					segtable[2].k = Height*-1;
					
					segtable[3].type = 0;
					segtable[3].radht = Height*0.5;
					segtable[3].bx = Height*0.5;
					segtable[3].ex = Height;
					segtable[3].h = Height*0.5;
					segtable[3].k = 0.0;
					break;
						
				case GARVOVAN.Profile.Utilities.Core.PipeType.Trapezoidal:
					segs = 1;
					segtable[0].type = 1;
					segtable[0].radht = Width/2 ;
					segtable[0].bx = 0;
					segtable[0].ex = Height;
					segtable[0].h = 0.0;
					break;
						
				case GARVOVAN.Profile.Utilities.Core.PipeType.Rectangular_Closed:
					segs = 1;
					segtable[0].type = 4;
					segtable[0].radht = Width/2 ;
					segtable[0].bx = 0;
					segtable[0].ex = Height;
					segtable[0].h = 1.0;
					break;
						
				case GARVOVAN.Profile.Utilities.Core.PipeType.Rectangular_Open:
					segs = 1;
					segtable[0].type = 4;
					segtable[0].radht = Width/2 ;
					segtable[0].bx = 0;
					segtable[0].ex = Height;
					segtable[0].h = 1.0;
					break;
						
				default:
					segs = 1;
					segtable[0].type = 4;
					segtable[0].radht = Width/2 ;
					segtable[0].bx = 0;
					segtable[0].ex = Height;
					segtable[0].h = 1.0;
					break;
					
			}	
		}
		

		/// <summary>
		/// Sets chord to the full top width at step, twice the half-width of the segment holding
		/// that depth, floored at 0; any other type code leaves chord unchanged. Example: Round
		/// with radius 1 at step 0.5 gives 2·sqrt(1 - 0.25) ≈ 1.732.
		/// </summary>
		void calcchord()
		{
			int	i = 0;

			while (i < segs && step > segtable[i].ex)
			{
				i++;
			}
	
			if (i == segs)
			{
				i = segs - 1;
			}
	
			switch (segtable[i].type)
			{
				case 0:
					chord = (my_sqrt(Math.Pow(segtable[i].radht, 2)-Math.Pow(step-segtable[i].h, 2))+segtable[i].k)*2;
					if (chord < 0)
					{
						chord = 0;
					}
					break;
				case 1:
					chord = 2*(segtable[i].h*step+segtable[i].radht);
					if (chord < 0)
					{
						chord = 0;
					}
					break;
				case 2:
					chord = my_sqrt(Math.Abs(segtable[i].w*segtable[i].w*(1-(step-segtable[i].h)*(step-segtable[i].h)/(segtable[i].h*segtable[i].h))))*2;
					if (chord < 0)
					{
						chord = 0;
					}
					break;
			}
     
		} // End function


		/// <summary>
		/// Sets peri to the wetted half-perimeter from the bottom up to step: the partial length of
		/// the current segment plus the full length of each lower one. Arc lengths come from the
		/// straight chord c between the arc's ends as 2r·asin(c/2r). Example: Round with radius 1
		/// at step 1 joins (0, 0) to (1, 1), giving c = √2 and a length of 2·asin(0.7071) = π/2, a
		/// quarter circle.
		/// </summary>
		void calcperi()
		{
			double c,d,e,f,constt;
			int	i = 0;

			while (i < segs && step > segtable[i].ex)
			{
				i++;
			}
	
			if (i == segs)
			{
				i = segs - 1;
			}
	
			switch (segtable[i].type)
			{
				case 0:
         			xx1 = step;
					xx2 = segtable[i].bx;
					// chord from calcchord supplies the half-width at step without recomputing it.
					yy1 = chord/2;
					yy2 = (my_sqrt(Math.Pow(segtable[i].radht,2)-Math.Pow(xx2-segtable[i].h,2))+segtable[i].k);
					constt = (my_sqrt(Math.Pow(xx2-xx1,2)+Math.Pow(yy2-yy1,2)))/(2*segtable[i].radht);
					if (constt <= -.99997)
					{
						peri = 2*segtable[i].radht*-1.570796327;
					}
					else if (constt >= .99997)
					{
						peri = 2*segtable[i].radht*1.570796327;
					}
					else
					{
						peri=2*segtable[i].radht*my_asin(constt);
					}
					break;
				
				case 1:
					xx1 = segtable[i].bx;
					xx2 = step;
					yy1 = segtable[i].h*xx1+segtable[i].radht;
					yy2 = segtable[i].h*xx2+segtable[i].radht;
					peri = my_sqrt(Math.Pow(yy2-yy1,2)+Math.Pow(xx2-xx1,2));

					// For the bottom straight segment, the flat floor (half-width radht at depth
					// 0) is added as well.
					if (i == 0)
					{
						peri = peri + segtable[i].radht;
					}

					break;
				// Walks yy1 upward in pairs of tt1 steps until it passes step. Each pair is
				// treated as a parabola through three ellipse points, and its closed-form length
				// √(4h² + l²) + (l²/2h)·ln((2h + √(4h² + l²))/l), with half-base l and height h,
				// is added to arclen. Because yy1 and arclen survive between calls, each row adds
				// only the new slice.
				case 2:
					d = segtable[i].w;
					e = segtable[i].h;
					oldyy1 = 0;
					parlen = 0.0;
					
					f = step;
					// The sub-step is incr divided by 90 times both semi-axes.
					tt1 = incr/(90*e*d);
					if (f != 0.0)
					{
						while (yy1 <= f)
						{
							oldyy1 = yy1;
							xx1 = my_sqrt(Math.Abs(d*d*(1-((yy1-e)*(yy1-e))/(e*e))));
							yy1 = yy1 + tt1;
							midyy1 = yy1;
							xx2 = my_sqrt(Math.Abs(d*d*(1-((yy1-e)*(yy1-e))/(e*e))));
							yy1 = yy1 + tt1;
							xx3 = my_sqrt(Math.Abs(d*d*(1-((yy1-e)*(yy1-e))/(e*e))));
							
							constt = (xx3-xx1)*(xx3-xx1);
							c = (yy1-oldyy1)*(yy1-oldyy1);
							constt = my_sqrt((constt+c));
							midy = ((yy1-oldyy1)/2)+oldyy1;
							midx = ((xx3-xx1)/2)+xx1;
							midh = ((midy-midyy1)*(midy-midyy1))+((midx-xx2)*(midx-xx2));
							
							midh = my_sqrt(midh);
							parlen = (constt/2);
							tt2 = my_sqrt(4*(midh*midh)+parlen*parlen);
							tt3 = ((2*midh)+tt2)/parlen;
							tt3 = constt/2*parlen/(2*midh)*Math.Log(tt3);
							s = tt2+tt3;
							arclen = arclen+s;
						}
					}

					peri = arclen;
					break;
				default:
					break;
			}
	
			// Adds the whole length of every lower segment, measured from its bx to its ex.
			while ((--i) >= 0)
			{
				switch(segtable[i].type)
				{
					case 0:
						xx1 = segtable[i].ex;
						xx2 = segtable[i].bx;
						yy1 = (my_sqrt(Math.Pow(segtable[i].radht,2)-Math.Pow(xx1-segtable[i].h,2))+segtable[i].k);
						yy2 = (my_sqrt(Math.Pow(segtable[i].radht,2)-Math.Pow(xx2-segtable[i].h,2))+segtable[i].k);
						c = (my_sqrt(Math.Pow(xx2-xx1,2)+Math.Pow(yy2-yy1,2)))/(2*segtable[i].radht);
						if (c <= -.99997)
						{
							peri = peri+2*segtable[i].radht*-1.570796327;
						}
						else if (c >= .99997)
						{
							peri = peri+2*segtable[i].radht*1.570796327;
						}
						else
						{
							peri = peri+2*segtable[i].radht*my_asin(c);
						}
						break;

					case 1:
						xx1 = segtable[i].bx;
						xx2 = segtable[i].ex;
						yy1 = segtable[i].h*xx1+segtable[i].radht;
						yy2 = segtable[i].h*xx2+segtable[i].radht;
						peri = peri+my_sqrt(Math.Pow(yy2-yy1,2)+Math.Pow(xx2-xx1,2));

						if (i == 0)
						{
							peri=peri+segtable[i].radht;
						}

						break;
				}
			}

			return;
		} // End function

	}
}
