namespace GARVOVAN.Profile.Utilities.Logs
{
    #region Using Directives

    using System;
    using GARVOVAN.FileIO;
    using GARVOVAN.Profile.Utilities.Core;

    #endregion //Using Directives

    /// <summary>
    /// This class contains all the parameters needed for the ultrasonics device
    /// </summary>
    public class Ultrasonic5kParameters : DeviceParameters
    {
        #region Private Variables

        /// <summary>
        /// mDspVersion is never set by the device constructor, so it stays null until the property
        /// is assigned.
        /// </summary>
        private bool mUseDefaults;
        private float mDepthOffset;
        private float mTemperatureOffset;
        private float mScrubbingWindow;
        private bool mRefireEnable;
        private float mPipeHeight;
        private float mBlanking;
        private string mDspVersion;
        #endregion //Private Variables

        #region Constructor(s)
        /// <summary>
        /// Initializes a new instance of the Ultrasonic5kParameters
        /// </summary>
        /// <param name="device">Device contains all the parameters</param>
        /// <param name="pipeHeight">Height of the monitoring pipe</param>
        public Ultrasonic5kParameters(Device device, float pipeHeight)
        {
            // A null device throws NullReferenceException here rather than ArgumentNullException.
            if (device.Description == null)
                throw new ArgumentNullException("Device description is null");

            // Pipe height comes from the caller and is not read from the description.
            mPipeHeight = pipeHeight;
            monitoringPoint = device.MonitoringPoint;

            // Small and mini ultrasonic sensors both use the Device5kUltra description, and a
            // description of another type fails the cast.
            if ((int)device.Type == (int)DeviceType.UltrasonicSmall || (int)device.Type == (int)DeviceType.UltrasonicMini)
            {
                Device5kUltra mDesc = (Device5kUltra)device.Description;

                mUseDefaults = mDesc.UseDefaults;
                mDepthOffset = mDesc.DepthOffset;
                mTemperatureOffset = mDesc.TemperatureOffset;
                mScrubbingWindow = mDesc.ScrubbingWindow;
                mRefireEnable = mDesc.RefireEnable;
                mBlanking = mDesc.Blanking;
            }
            else
                throw new Exception("Device must be an ultrasonic sensor");
        }

        /// <summary>
        /// Initializes a new instance of the Ultrasonic5kParameters
        /// </summary>
        public Ultrasonic5kParameters()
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

        public float DepthOffset
        {
            get { return mDepthOffset; }
            set { mDepthOffset = value; }
        }

        /// <summary>
        /// Height of the pipe
        /// </summary>
        public float PipeHeight
        {
            get { return mPipeHeight; }
            set { mPipeHeight = value; }
        }

        /// <summary>
        /// Blanking distance
        /// </summary>
        public float Blanking
        {
            get { return mBlanking; }
            set { mBlanking = value; }
        }

        /// <summary>
        /// Temperature offset of the ultrasonic sensor
        /// </summary>
        public float TemperatureOffset
        {
            get { return mTemperatureOffset; }
            set { mTemperatureOffset = value; }
        }

        /// <summary>
        /// Scrubbing window
        /// </summary>
        public float ScrubbingWindow
        {
            get { return mScrubbingWindow; }
            set { mScrubbingWindow = value; }
        }

        /// <summary>
        /// Refire Enable
        /// </summary>
        public bool RefireEnable    
        {
            get { return mRefireEnable; }
            set { mRefireEnable = value; }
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
