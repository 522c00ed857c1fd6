/*
 * Holds one timestamped reading with its value and quality code; instances sort chronologically
 * because comparison looks only at the timestamp.
 */
using System;

namespace GARVOVAN.Profile.Utilities.DataProcess
{
    /// <summary>
    /// A single timestamped value with its quality.
    /// </summary>
    public class DataPoint : IComparable
    {
		private DateTime timestamp = new DateTime(1970, 1, 1);
        private float val = 0.0f;
        private short quality = 0;

        public DataPoint(DateTime ptTimestamp, float ptValue, short ptQuality)
        {
            timestamp = ptTimestamp;
            val = ptValue;
            quality = ptQuality;
        }

        public DateTime Timestamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }

        public float Value
        {
            get { return val; }
            set { val = value; }
        }

        public short Quality
        {
            get { return quality; }
            set { quality = value; }
        }

        /// <summary>
        /// Orders by Timestamp alone, so two points at the same time compare equal whatever their
        /// values; anything that is not a DataPoint, null included, throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is DataPoint)
            {
                return this.Timestamp.CompareTo(((DataPoint)obj).Timestamp);
            }
            else
            {
                throw new ArgumentException("Object not DataPoint");
            }
        }
    }
}
