namespace GARVOVAN.Profile.Utilities.Logs
{
    #region Using Directives

    using System;

    #endregion //Using Directives

    /// <summary>
    /// This class contains all the variables measured by the Pressure device.
    /// </summary>
    public class Pressure5kResults : PressureResults
    {
        #region Private Variables

        private float mH2OPressure;
        private float mPressureTemperatureC;
        private float mPressureTemperatureF;
        private float mPressK;
        #endregion //Private Variables

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the PressureResults
        /// </summary>
        /// <param name="dateTime">DateTime of reading</param>
        /// <param name="unadjDepth">Measured Depth</param>
        /// <param name="depth">Adjusted Depth</param>
        /// <param name="h2OPress">Water Pressure</param>
        /// <param name="tempC">Pressure Temp Celsius</param>
        /// <param name="tempF">Pressure Temp Fahrenheit</param>
        /// <param name="pressK">Pressure K</param>
        public Pressure5kResults(DateTime dateTime, int monitoringPoint, float unadjDepth,
                                    float depth, float h2OPress, float tempC, float tempF,
                                    float pressK)
            : base(dateTime, monitoringPoint)
        {
            // The base class keeps both the raw depth and the offset-corrected depth, so callers
            // can compare them.
            mMeasuredDepth = unadjDepth;
            mAdjustedDepth = depth;
            mH2OPressure = h2OPress;
            mPressureTemperatureC = tempC;
            mPressureTemperatureF = tempF;
            // The base temperature is the Fahrenheit value, so the shared temperature reads in °F
            // for pressure results.
            mTemperature = tempF;
            // Stored unchanged from the caller.
            mPressK = pressK;
        }

        /// <summary>
        /// Initializes a new instance of the Pressure5kResults
        /// </summary>
        public Pressure5kResults()
            : base()
        {
        }
        #endregion //Constructor(s)

        #region Public Properties

        /// <summary>
        /// H2O pressure
        /// </summary>
        public float H2OPressure
        {
            get { return mH2OPressure; }
            set { mH2OPressure = value; }
        }

        /// <summary>
        /// Pressure K
        /// </summary>
        public float PressK
        {
            get { return mPressK; }
            set { mPressK = value; }
        }

        /// <summary>
        /// Pressure temperature in degrees Celsius
        /// </summary>
        /// <remarks>This variable is only available with Secondaries that are equipped with a Pressure Module with Barometer</remarks>
        public float PressureTemperatureC
        {
            get { return mPressureTemperatureC; }
            set { mPressureTemperatureC = value; }
        }

        /// <summary>
        /// Pressure temperature in degrees Fahrenheit
        /// </summary>
        /// <remarks>This variable is only available with Secondaries that are equipped with a Pressure Module with Barometer</remarks>
        public float PressureTemperatureF
        {
            get { return mPressureTemperatureF; }
            set { mPressureTemperatureF = value; }
        }
        #endregion //Public Properties
    }
}
