namespace GARVOVAN.Profile.Utilities.Logs
{
    #region Using Directives

    using System;

    #endregion //Using Directives

    /// <summary>
    /// This class contains all the variables measured by the Rain gauge device.
    /// </summary>
    public class Rain5kResults : RainResults
    {
        #region Private Variables

        private float mRainIntensity;
        private int mTotalCounts;
        #endregion //Private Variables

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the RainResults
        /// </summary>
        /// <param name="dateTime">DateTime of reading</param>
        /// <param name="rain">Rain over working period</param>
        /// <param name="counts">Number of events indicating rain fall</param>
        /// <param name="intensity">Intensity for Sampling Period</param>
        public Rain5kResults(DateTime dateTime, int monitoringPoint, float rain, int counts, float intensity)
            : base(dateTime, monitoringPoint)
        {
            // The rain total goes into the base field, and the intensity and count are specific to
            // this gauge.
            mRain = rain;
            mRainIntensity = intensity;
            mTotalCounts = counts;
        }

        /// <summary>
        /// Initializes a new instance of the Rain5kResults
        /// </summary>
        public Rain5kResults()
            : base()
        {
        }
        #endregion //Constructor(s)

        #region Public Properties

        /// <summary>
        /// Rain intensity
        /// </summary>
        public float RainIntensity
        {
            get { return mRainIntensity; }
            set { mRainIntensity = value; }
        }

        /// <summary>
        /// Total counts
        /// </summary>
        public int TotalCounts
        {
            get { return mTotalCounts; }
            set { mTotalCounts = value; }
        }
        #endregion //Public Properties
    }
}
