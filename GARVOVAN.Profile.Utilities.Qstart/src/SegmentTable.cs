/*
 * Describes one piece of a pipe cross-section, giving its curve type, depth range bx to ex, and
 * the shape parameters CreatePipeTable reads.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class SegmentTable
    {
        public int type = 0;
        public double radht = 0;
        public double bx = 0;
        public double ex = 0;
        public double h = 0;
        public double k = 0;
        public double w = 0;

        // the types of segments are:
        // 0 - circle
        // 1 - linear
        // 2 - elliptical

        public SegmentTable()
        {
        }
    }
}
