using System;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Velocity results incorperating temperature and amplitude
    /// </summary>
    public class ComboDownwardVelocityResults : VelocityResults
    {
        #region Constructors
        /// <summary>
        /// Constructor from parameters
        /// </summary>
        /// <param name="dateTime">Date and time</param>
        /// <param name="monitoringPoint">Monitoring point</param>
        /// <param name="velocity">Velocity in inches per second</param>
        /// <param name="quality">Quality</param>
        /// <param name="maxSignal">Maximum signal</param>
        /// <param name="dacGain">Dac gain</param>
        /// <param name="temperature">USD Temperature in F</param>
        /// <param name="coeffA">Coefficient A for velocity adjustment</param>
        /// <param name="coeffB">Coefficient B for velocity adjustment</param>
        public ComboDownwardVelocityResults(DateTime dateTime,
            int monitoringPoint,
            float velocity,
            float quality,
            float maxSignal,
            float dacGain,
            float temperature,
            float coeffA,
            float coeffB)
            : base(dateTime, monitoringPoint)
        {
            // The raw reading is kept separately, so the adjustment can be seen or redone later.
            this.mUnadjustedVelocity = velocity;
            // This is a linear correction: B is the scale and A is the offset. For example, 10 *
            // 1.02 + 0.1 = 10.3 inches per second. With A = 0 and B = 1 the velocity is unchanged.
            this.mVelocity = (velocity * coeffB) + coeffA;
            this.mQuality = quality;
            this.mDacGain = dacGain;
            this.mTemperature = temperature;
            this.mMaximumSignal = maxSignal;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ComboDownwardVelocityResults()
        {
        }
        #endregion

        #region Variables
        /// <summary>
        /// Temperature in degrees F
        /// </summary>
        private float mTemperature;

        /// <summary>
        /// Maximum signal reported from the device
        /// </summary>
        private float mMaximumSignal;

        /// <summary>
        /// Quality of results
        /// </summary>
        private float mQuality;

        /// <summary>
        /// Dac gain
        /// </summary>
        private float mDacGain;

        /// <summary>
        /// Unadjusted velocity
        /// </summary>
        private float mUnadjustedVelocity;
        #endregion

        #region Setters and Getters
        /// <summary>
        /// Gets or sets temperature in degrees F
        /// </summary>
        public float Temperature
        {
            get { return this.mTemperature; }
            set { this.mTemperature = value; }
        }

        /// <summary>
        /// Gets or sets maximum signal reported from the device
        /// </summary>
        public float MaximumSignal
        {
            get { return this.mMaximumSignal; }
            set { this.mMaximumSignal = value; }
        }

        /// <summary>
        /// Gets or sets quality of results
        /// </summary>
        public float Quality
        {
            get { return this.mQuality; }
            set { this.mQuality = value; }
        }

        /// <summary>
        /// Gets or sets dac gain
        /// </summary>
        public float DacGain
        {
            get { return mDacGain; }
            set { mDacGain = value; }
        }

        /// <summary>
        /// Gets or sets unadjusted velocity
        /// </summary>
        public float UnadjustedVelocity
        {
            get { return mUnadjustedVelocity; }
            set { mUnadjustedVelocity = value; }
        }
        #endregion
    }
}
