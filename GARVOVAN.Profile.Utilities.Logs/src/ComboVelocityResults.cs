using System;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Velocity results incorperating temperature and amplitude
    /// </summary>
    public class ComboVelocityResults : VelocityResults
    {
        #region Variables
        /// <summary>
        /// Quality of results
        /// </summary>
        protected float mQuality;

        /// <summary>
        /// Temperature in degrees F
        /// </summary>
        protected float mTemperature;

        /// <summary>
        /// Maximum signal reported from the device
        /// </summary>
        protected float mMaximumSignal;

        /// <summary>
        /// Dac gain
        /// </summary>
        protected float mDacGain;
        #endregion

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
        public ComboVelocityResults(DateTime dateTime,
            int monitoringPoint,
            float velocity,
            float quality,
            float maxSignal,
            float dacGain,
            float temperature)
            : base(dateTime, monitoringPoint)
        {
            // mVelocity is inherited from VelocityResults. No adjustment is applied here, unlike
            // the downward results.
            this.mVelocity = velocity;
            this.mQuality = quality;
            mDacGain = dacGain;
            this.mTemperature = temperature;
            this.mMaximumSignal = maxSignal;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ComboVelocityResults()
        {
        }
        #endregion

        #region Setters and Getters
        /// <summary>
        /// Gets or sets quality
        /// </summary>
        public float Quality
        {
            get { return this.mQuality; }
            set { this.mQuality = value; }
        }

        /// <summary>
        /// Gets or sets temperature
        /// </summary>
        public float Temperature
        {
            get { return this.mTemperature; }
            set { this.mTemperature = value; }
        }

        /// <summary>
        /// Gets or sets maximum signal
        /// </summary>
        public float MaximumSignal
        {
            get { return this.mMaximumSignal; }
            set { this.mMaximumSignal = value; }
        }

        /// <summary>
        /// Gets or sets dac gain
        /// </summary>
        public float DacGain
        {
            get { return mDacGain; }
            set { mDacGain = value; }
        }
        #endregion
    }
}
