/*
 * An ultrasonic reading holding arrays of selected pairs, depths, ranges, qualities and
 * temperatures, plus two averages. The arrays are stored by reference, start null and have no
 * enforced common length. The averages are stored values, never computed from the arrays.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Summary description for Results.
    /// </summary>
    public class UltrasonicResults : SensorResults
    {
        #region  *** Public Properties ***

        protected short[] mSelectedPairs;
        public short[] SelectedPairs
        {
            get { return mSelectedPairs; }
            set { mSelectedPairs = value; }
        }

        protected float[] mDepths;
        public float[] Depths
        {
            get { return mDepths; }
            set { mDepths = value; }
        }

        protected float[] mRanges;
        public float[] Ranges
        {
            get { return mRanges; }
            set { mRanges = value; }
        }

        protected float[] mQualities;
        public float[] Qualities
        {
            get { return mQualities; }
            set { mQualities = value; }
        }

        protected float[] mTemperatures;
        /// <summary>
        /// Reads and writes mAverageDepth, which is declared further down; the field just above
        /// backs Temperatures.
        /// </summary>
        public float AverageDepth
        {
            get { return mAverageDepth; }
            set { mAverageDepth = value; }
        }

        protected float mAverageTemperature;
        public float AverageTemperature
        {
            get { return mAverageTemperature; }
            set { mAverageTemperature = value; }
        }

        protected float mAverageDepth;

        public float[] Temperatures
        {
            get { return mTemperatures; }
            set { mTemperatures = value; }
        }

        #endregion
        #region  *** Public Methods ***

        public UltrasonicResults()
        {
        }

        /// <summary>
        /// Sets only the date and monitoring point, leaving every array null and both averages 0,
        /// so callers must assign the arrays before reading them.
        /// </summary>
        internal UltrasonicResults(DateTime dateTime, int monitoringPoint)
            : base(dateTime, monitoringPoint)
        {
		}

		#endregion
	}
}
