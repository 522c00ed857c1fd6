namespace GARVOVAN.Profile.Utilities.Logs
{
    #region Using Directives

    using System;
    using GARVOVAN.FileIO;
    using GARVOVAN.Profile.Utilities.Core;
    using GARVOVAN.Profile.Utilities.Core;

    #endregion //Using Directives

    /// <summary>
    /// This class contains all the parameters needed for the velocity device
    /// </summary>
    public class Velocity5kParameters : DeviceParameters
    {
        #region Private Variables

        /// <summary>
        /// mDspVersion is not filled by the device constructor and stays null until assigned.
        /// </summary>
        private bool mUseDefaults;
        private float mMaxVelocity;
        private short mSensitivity;
        private float mNumDataSamples;
        private VelocityDirection mDirection;
        private string mDspVersion;
        private VelocityMinSignal mMinSignal;
        #endregion //Private Variables

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the Velocity5kParameters
        /// </summary>
        /// <param name="device">Device contains all the parameters</param>
        public Velocity5kParameters(Device device)
        {
            if (device == null)
                throw new ArgumentNullException("Velocity device is null");
            else
            {
                if (device.Description == null)
                    throw new ArgumentNullException("Velocity device description is null");
                else
                {
                    // Mini and standalone velocity sensors are accepted, and both must carry a
                    // Device5kVelocity description or the cast throws.
                    if ((int)device.Type != (int)DeviceType.VelocityMini && (int)device.Type != (int)DeviceType.VelocityStandalone)
                        throw new ArgumentOutOfRangeException("Type", device.Type, "Device type must be velocity");

                    Device5kVelocity mDesc = (Device5kVelocity)device.Description;

                    mUseDefaults = mDesc.UseDefaults;
                    mMaxVelocity = mDesc.MaxVelocity;
                    mNumDataSamples = mDesc.NumDataSamples;
                    mSensitivity = mDesc.Sensitivity;
                    // The raw short is cast to the enum without validation, so an undefined number
                    // is kept as an unnamed enum value.
                    short mDirect = mDesc.Direction;
                    mDirection = (VelocityDirection)mDirect;

                    // Same unchecked enum cast as for direction.
                    mMinSignal = (VelocityMinSignal)mDesc.MinimumSignal;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the Velocity5kParameters
        /// </summary>
        public Velocity5kParameters()
            : base()
        {
        }
        #endregion //Constructor(s)

        #region Public Properties

        /// <summary>
        /// True to use default variables, false to use parameters
        /// </summary>
        public bool UseDefaults
        {
            get { return mUseDefaults; }
            set { mUseDefaults = value; }
        }

        /// <summary>
        /// Maximum velocity
        /// </summary>
        public float MaxVelocity
        {
            get { return mMaxVelocity; }
            // Stored unchanged, and nothing here enforces an upper or lower bound.
            set
            {
                mMaxVelocity = value;
            }
        }

        /// <summary>
        /// Velocity direction
        /// </summary>
        public VelocityDirection Direction
        {
            get { return mDirection; }
            set { mDirection = value; }
        }

        /// <summary>
        /// Minimum Signal
        /// </summary>
        public VelocityMinSignal MinSignal
        {
            get { return mMinSignal; }
            set { mMinSignal = value; }
        }

        /// <summary>
        /// Number of data samples
        /// </summary>
        public float NumDataSamples
        {
            get { return mNumDataSamples; }
            set { mNumDataSamples = value; }
        }

        /// <summary>
        /// Sensitivity of sensor
        /// </summary>
        public short Sensitivity
        {
            get { return mSensitivity; }
            set { mSensitivity = value; }
        }

        /// <summary>
        /// DSP Version
        /// </summary>
        public string DspVersion
        {
            get { return mDspVersion; }
            set { mDspVersion = value; }
        }
        #endregion //Public Properties
    }
}
