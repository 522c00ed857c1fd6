/*
 * One row of a pipe geometry table holding depth, area, perimeter and chord; rows sort by depth
 * and are equal only when all four floats match exactly.
 */
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class DetailedPipeTableEntry : IComparable
    {
        public float Depth
        {
            get; set;
        }

        public float Area
        {
            get; set;
        }

        public float Perimeter
        {
            get; set;
        }

        public float Chord
        {
            get; set;
        }

        /// <summary>
        /// Ordering uses Depth only, so two rows with the same depth but different areas compare as
        /// 0 and their relative order after a List sort is not fixed; null throws
        /// ArgumentNullException, another type ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }
            if (obj is DetailedPipeTableEntry)
            {
                var detailedPipeTableEntry = (DetailedPipeTableEntry)obj;
                return Depth.CompareTo(detailedPipeTableEntry.Depth);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        public override bool Equals(object obj)
        {
            var equals = false;
            if (obj != null && obj is DetailedPipeTableEntry)
            {
                var detailedPipeTableEntry = (DetailedPipeTableEntry)obj;
                // Float equality is exact, so a field that is NaN in both rows still fails this
                // check.
                if (Area == detailedPipeTableEntry.Area &&
                    Depth == detailedPipeTableEntry.Depth &&
                    Perimeter == detailedPipeTableEntry.Perimeter &&
                    Chord == detailedPipeTableEntry.Chord)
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

        public DetailedPipeTableEntry()
        {
        }
    }
}
