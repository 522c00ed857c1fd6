namespace GARVOVAN.Profile.Utilities.Logs
{
    #region Using Directives

    using System;
    using GARVOVAN.FileIO;
    using GARVOVAN.Profile.Utilities.Core;

    #endregion //Using Directives

    /// <summary>
    /// This class contains all the parameters needed for the rain gauge device
    /// </summary>
    public class Rain5kParameters : DeviceParameters
    {
        #region Protected Variables

        /// <summary>
        /// The defaults, 0.01 per tip and a 3600-second (one-hour) average, are kept only when the
        /// parameterless constructor is used.
        /// </summary>
        protected float mScale = 0.01f;
        protected int mAverageInterval = 3600;
        #endregion //Protected Variables

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the Rain5kParameters
        /// </summary>
        /// <param name="device">Device contains all the parameters</param>
        public Rain5kParameters(Device device)
        {
            if (device == null)
                throw new ArgumentNullException("Rain device is null");
            else
            {
                if (device.Description == null)
                    throw new ArgumentNullException("Rain device description is null");
                else
                {
                    // Only the mini rain gauge type is accepted, and the check runs before the
                    // cast so a wrong type gets a typed error.
                    if ((int)device.Type != (int)DeviceType.RainMini)
                        throw new ArgumentOutOfRangeException("Type", device.Type, "Device type must be a rain gauge");

                    // A description of another type than Device5kRainGauge makes this cast throw
                    // InvalidCastException.
                    Device5kRainGauge mDesc = (Device5kRainGauge)device.Description;

                    mScale = mDesc.Scale;

                    // The interval is truncated toward zero by the int cast, e.g. 90.9 becomes 90
                    // seconds.
                    mAverageInterval = (int)mDesc.Interval;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the Rain5kParameters
        /// </summary>
        public Rain5kParameters()
            : base()
        {
        }
        #endregion //Constructor(s)

        #region Public Properties

        /// <summary>
        /// Rain Scale
        /// </summary>
        /// <remarks>
        /// Default is 0.01 inches of rain per tip of gauge's rain bucket ('0.254 mm/tip')
        /// </remarks>
        public float RainScale
        {
            get { return mScale; }
            set { mScale = value; }
        }

        /// <summary>
        /// Averaging Interval
        /// </summary>
        /// <remarks>
        /// Specifies how many seconds the rain will be averaged over
        /// </remarks>
        public int AverageInterval
        {
            get { return mAverageInterval; }
            set { mAverageInterval = value; }
        }
        #endregion //Public Properties
    }
}
