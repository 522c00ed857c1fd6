/*
 * Maps depths to average-to-peak coefficients in a list sorted by key. A lookup returns the stored
 * value on an exact key match, and otherwise interpolates linearly between the two neighbouring
 * keys.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// A collection of average to peak coefficients.
    /// </summary>
    public class AverageToPeakTable : SortedList
    {
        public AverageToPeakTable() { }

        public float GetAverageToPeak(float depth)
        {
            float avgToPeak = float.NaN;
            ArrayList keyList = new ArrayList(GetKeyList());
            int i = keyList.BinarySearch(depth);
            if (i < 0)
            {
                int j = ~i;
                // The result stays NaN when j is 0 or Count, which happens for depths below the
                // first key, above the last key, or on an empty table.
                if (j > 0 && j < this.Count)
                {
                    float x2 = (float)GetKey(j);
                    float y2 = (float)GetByIndex(j);
                    float x1 = (float)GetKey(j - 1);
                    float y1 = (float)GetByIndex(j - 1);

                    avgToPeak = (float)Interpolate(x1, y1, x2, y2, depth);
                }
            }
            else
            {
                avgToPeak = (float)GetByIndex(i);
            }

            return avgToPeak;
        }

        private double Interpolate(double x1, double y1, double x2, double y2, double target)
        {
            if ((x2 - x1) == 0.0) return double.NaN;
            // For example, with x1 1.0, y1 0.8, x2 2.0, y2 0.9 and target 1.5, lambda is 0.5 and
            // the weighted sum gives 0.85.
            double lambda = (target - x1) / (x2 - x1);
            double alpha = 1.0 - lambda;
            return ((alpha * y1) + (lambda * y2));
        }
    }
}
