/*
 * Pairs a depth D with a quantity Q as one row of a lookup table, ordering rows by D and treating
 * two rows as equal only when both floats match exactly.
 */
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class DepthQuantity
    {
        public float D
        {
            get; set;
        }

        public float Q
        {
            get; set;
        }

        /// <summary>
        /// Orders by D alone, so rows with D 1.5 and 2.0 compare negative whatever their Q; null
        /// throws ArgumentNullException and any other type ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }
            if (obj is DepthQuantity)
            {
                var depthArea = (DepthQuantity)obj;
                return D.CompareTo(depthArea.D);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        public override bool Equals(object obj)
        {
            var equals = false;
            if (obj != null && obj is DepthQuantity)
            {
                var depthArea = (DepthQuantity)obj;
                if (D == depthArea.D && Q == depthArea.Q)
                {
                    equals = true;
                }
            }
            return equals;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public DepthQuantity()
        {
        }
    }
}
