/*
 * One piece of a pipe outline: a shape code, the depth range bx..ex it covers, and the curve
 * parameters for that range.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
	public class SegmentTable
	{
		public int type;
		public double radht;
		public double bx;
		public double ex;
		public double h;
		public double k;
		public double w;
	}
}
