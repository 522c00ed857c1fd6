/*
 * One row of a pipe table pairing A with Q; rows sort by A and are equal only when both floats
 * match exactly.
 */
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class PipeTableEntry : IComparable
    {
        public float A
        {
            get; set;
        }

        public float Q 
        {
            get; set;
        }

        /// <summary>
        /// Ordering uses A alone, so rows with A 0.5 and 0.8 compare negative whatever their Q;
        /// null throws ArgumentNullException and another type ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }
            if (obj is PipeTableEntry)
            {
                var pipeTableEntry = (PipeTableEntry)obj;
                return A.CompareTo(pipeTableEntry.A);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        public override bool Equals(object obj)
        {
            var equals = false;
            if (obj != null && obj is PipeTableEntry)
            {
                var pipeTableEntry = (PipeTableEntry)obj;
                if(A == pipeTableEntry.A && Q == pipeTableEntry.Q)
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

        public PipeTableEntry()
        {
        }
    }
}
