/*
 * Calibration is a Log that groups a monitor measurement, initial and final field measurements and
 * a comment. Calibrations is a Logs collection of them that exposes HC statistics and run counts
 * as read-only values. The XmlInclude attributes let XmlSerializer handle these member types and
 * Calibration items. The statistic fields start at zero and have no public setters. The one
 * computation here is a sample standard deviation of row HC values around a given mean.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    [XmlInclude(typeof(MonitorMeasurement))]
    [XmlInclude(typeof(FieldMeasurement))]
    [XmlInclude(typeof(Comment))]
    public class Calibration : Log
    {
        protected MonitorMeasurement mMonitorMeasurement;
        protected FieldMeasurement mFieldMeasurementInitial;
        protected FieldMeasurement mFieldMeasurementFinal;
        protected Comment mComment;

        public Calibration()
        {
        }
        #region Get and Set Functions
        public MonitorMeasurement MonitorMeasurement
        {
            get { return mMonitorMeasurement; }
            set { mMonitorMeasurement = value; }
        }
        public FieldMeasurement FieldMeasurementInitial
        {
            get { return mFieldMeasurementInitial; }
            set 
            {
                // Only the initial field measurement rejects null; the final measurement, monitor
                // measurement and comment setters accept it.
                if (value == null) { throw new ArgumentNullException("FieldMeasurement", "Field measurement is null"); }
                mFieldMeasurementInitial = value; 
            }
        }
        public FieldMeasurement FieldMeasurementFinal
        {
            get { return mFieldMeasurementFinal; }
            set { mFieldMeasurementFinal = value; }
        }
        public Comment Comment
        {
            get { return mComment; }
            set { mComment = value; }
        }
        #endregion
    }

    [XmlInclude(typeof(Calibration))]
    public class Calibrations : Logs
    {
        private float mAverageHC = 0f;
        private float mMinimumHC = 0f;
        private float mMaximumHC = 0f;
        private float mStandardDeviation = 0f;
        private int mTotalCals = 0;
        private int mUsedCals = 0;
        public Calibrations() { }
        /// <summary>
        /// Each item of the source is passed to Add in order, and a null source gives an empty
        /// collection. The foreach cast throws if the source holds anything that is not a
        /// Calibration.
        /// </summary>
        public Calibrations(Calibrations cals)
        {
            if (cals != null)
            {
                foreach (Calibration cal in cals) Add(cal);
            }
        }
        public float AverageHC { get { return mAverageHC; } }
        public float MinimumHC { get { return mMinimumHC; } }
        public float MaximumHC { get { return mMaximumHC; } }
        public float StandardDeviation { get { return mStandardDeviation; } }
        public int TotalCals { get { return mTotalCals; } }
        public int UsedCals { get { return mUsedCals; } }

        /// <summary>
        /// Sums the squared differences between each row's HC and the given mean, then takes the
        /// square root of their average. For example, HC values 2, 4 and 6 with mean 4 give squares
        /// 4, 0 and 4, which sum to 8; 8 / (3 - 1) = 4, and the square root is 2. A null or empty
        /// list returns 0.
        /// </summary>
        private float CalculateStandardDeviation(CalibrationTableEntries entries, float averageValue)
        {
            float squares = 0f, stdDev = 0f;
            if (entries != null && entries.Count > 0)
            {
                int n = entries.Count;
                for (int p = 0; p < n; p++)
                {
                    float value = ((CalibrationTableEntry)entries[p]).HC - averageValue;
                    // Differences smaller than 1e-6 count as zero, so float rounding noise adds
                    // nothing to the sum.
                    if (Math.Abs(value) < 0.000001) value = 0f;
                    squares += (float)(Math.Pow(value, 2));
                }
                // Uses the sample divisor n - 1. A single row divides by 1 instead, to avoid
                // dividing by zero.
                if (n > 1) squares /= (n - 1);
                else squares /= n;
                stdDev = (float)Math.Sqrt(squares);
            }
            return stdDev;
        }
    }
}
