/*
 * Stored settings for one monitoring point: a phone number, high and high-high depth thresholds,
 * typical-day profiles, dual-data-rate settings, flow-loss handling and averaging counts. Each
 * property only reads and writes its field. No range, and no ordering between values, is enforced
 * here, such as the high-high threshold lying above the high one.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    using System;
    using System.Xml.Serialization;
    using GARVOVAN.Profile.Utilities.Core;

    /// <summary>
    /// Summary description for MliParameters.
    /// </summary>
    [Serializable]
    public class MliParameters : DeviceParameters
    {
        #region  *** Public Properties ***

        protected string mPhoneNumber;
        public string PhoneNumber
        {
            get { return mPhoneNumber; }
            set { mPhoneNumber = value; }
        }

        protected float mHighDepthThreshold;
        /// <summary>
        /// High Depth Threshold in inches. 
        /// </summary>
        public float HighDepthThreshold
        {
            get { return mHighDepthThreshold; }
            set { mHighDepthThreshold = value; }
        }

        protected float mHighHighDepthThreshold;
        /// <summary>
        /// High High Depth Threshold in inches.
        /// </summary>
        public float HighHighDepthThreshold
        {
            get { return mHighHighDepthThreshold; }
            set { mHighHighDepthThreshold = value; }
        }

        /// <summary>
        /// A jagged array that stays null until assigned. Neither the outer count nor the length of
        /// any inner array is checked.
        /// </summary>
        protected float[][] mTypicalDays;
        public float[][] TypicalDays
        {
            get { return mTypicalDays; }
            set { mTypicalDays = value; }
        }

        protected DualDataRate mDualDataRate;
        public DualDataRate DualDataRate
        {
            get { return mDualDataRate; }
            set { mDualDataRate = value; }
        }

        /// <summary>
        /// Stored apart from DualDataRate; nothing here ties the threshold to the chosen rate.
        /// </summary>
        protected float mDDRThreshold;
        public float DDRThreshold
        {
            get { return mDDRThreshold; }
            set { mDDRThreshold = value; }
        }

        /// <summary>
        /// Flow-loss recovery starts as SkipDataError, and an object that is never assigned keeps
        /// it.
        /// </summary>
        protected WetRecoveryMode mFlowLossWetRecovery = WetRecoveryMode.SkipDataError;
        public WetRecoveryMode FlowLossWetRecovery
        {
            get { return mFlowLossWetRecovery; }
            set { mFlowLossWetRecovery = value; }
        }

        protected bool mStoreAverageUnidepth;
        public bool StoreAverageUnidepth
        {
            get { return mStoreAverageUnidepth; }
            set { mStoreAverageUnidepth = value; }
        }

        /// <summary>
        /// The averaging and sample counts start at 1 rather than 0, and PressureCalibration starts
        /// true. A setter can still store 0 or a negative count.
        /// </summary>
        protected short mUnidepthsToAverage = 1;
        public short UnidepthsToAverage
        {
            get { return mUnidepthsToAverage; }
            set { mUnidepthsToAverage = value; }
        }

        protected short mSamplesPerWakeup = 1;
        public short SamplesPerWakeup
        {
            get { return mSamplesPerWakeup; }
            set { mSamplesPerWakeup = value; }
        }

        protected bool mPressureCalibration = true;
        public bool PressureCalibration
        {
            get { return mPressureCalibration; }
            set { mPressureCalibration = value; }
        }

        protected short mFlowsToAverage = 1;
        public short FlowsToAverage
        {
            get { return mFlowsToAverage; }
            set { mFlowsToAverage = value; }
        }

        /// <summary>
        /// Held as given, with no scaling and no 0 to 100 bound.
        /// </summary>
        protected float mFlowLossPercentageLoss;
        public float FlowLossPercentageLoss
        {
            get { return mFlowLossPercentageLoss; }
            set { mFlowLossPercentageLoss = value; }
        }

        /// <summary>
        /// Defaults to false, like the other flags that have no initializer.
        /// </summary>
        protected bool mHolidays;
        public bool Holidays
        {
            get { return mHolidays; }
            set { mHolidays = value; }
        }

        #endregion

        #region  *** Public Methods ***

		public MliParameters()
        {
        }

        #endregion
    }
}
