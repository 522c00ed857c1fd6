using System;
using System.Xml.Serialization;

using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Combo ultrasonic upward results reported from a device
    /// </summary>
    public class ComboUpwardUltrasonicResults : UltrasonicResults
    {
        #region Variables
        /// <summary>
        /// Maximum detected signal
        /// </summary>
        private float mMaximumSignal;

        /// <summary>
        /// Quality from 0-100
        /// </summary>
        private float mQuality;

        /// <summary>
        /// Adjusted depth in Inches including the electronic offset and physical transducer offset
        /// </summary>
        private float mAdjustedDepth;

        /// <summary>
        /// Dac gain
        /// </summary>
        private float mDacGain;

        /// <summary>
        /// Accelerometer slope data
        /// </summary>
        private Nullable<float> mAccelSlope = 0f;

        /// <summary>
        /// Accelerometer roll data
        /// </summary>
        private Nullable<float> mAccelRotation = 0f;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for all Combo upward results
        /// </summary>
        /// <param name="dateTime">Date and time device is reporting results</param>
        /// <param name="monitoringPoint">Monitoring point of the device</param>
        /// <param name="depth">Basic depth from the device</param>
        /// <param name="quality">Quality from 0-100</param>
        /// <param name="maxSignal">Maximum detected signal</param>
        /// <param name="temperature">Measured water temperature</param>
        /// <param name="dacGain">Dac gain</param>
        /// <param name="electronicOffset">Electronic offset</param>
        /// <param name="physicalOffset">Physical transducer offset</param>
        /// <param name="accelSlope">Accelerometer slope data</param>
        /// <param name="accelRotation">Accelerometer rotational data</param>
        public ComboUpwardUltrasonicResults(DateTime dateTime,
            int monitoringPoint,
            float depth,
            float quality,
            float maxSignal,
            float temperature,
            float dacGain,
            float electronicOffset,
            float physicalOffset,
            float accelSlope,
            float accelRotation)
            : base(dateTime, monitoringPoint)
        {
            // The average depth holds the raw device depth. The offsets are applied only to the
            // adjusted depth.
            mAverageDepth = depth;
            mMaximumSignal = maxSignal;
            mAverageTemperature = temperature;
            mQuality = quality;
            // For example, a depth of 10 plus an electronic offset of 0.5 plus a physical offset
            // of 1.5 gives 12 inches.
            mAdjustedDepth = mAverageDepth + electronicOffset + physicalOffset;
            mDacGain = dacGain;
            mAccelSlope = accelSlope;
            mAccelRotation = accelRotation;
        }

        /// <summary>
        /// Constructor for Combo without accelerometer
        /// </summary>
        /// <param name="dateTime">Date and time device is reporting results</param>
        /// <param name="monitoringPoint">Monitoring point of the device</param>
        /// <param name="depth">Basic depth from the device</param>
        /// <param name="quality">Quality from 0-100</param>
        /// <param name="maxSignal">Maximum detected signal</param>
        /// <param name="temperature">Measured water temperature</param>
        /// <param name="dacGain">Dac gain</param>
        /// <param name="electronicOffset">Electronic offset</param>
        /// <param name="physicalOffset">Physical transducer offset</param>
        public ComboUpwardUltrasonicResults(DateTime dateTime,
            int monitoringPoint,
            float depth,
            float quality,
            float maxSignal,
            float temperature,
            float dacGain,
            float electronicOffset,
            float physicalOffset)
            : base(dateTime, monitoringPoint)
        {
            // Without accelerometer data, slope and rotation keep their field default of 0, not
            // null.
            mAverageDepth = depth;
            mMaximumSignal = maxSignal;
            mAverageTemperature = temperature;
            mQuality = quality;
            // This is the same adjusted-depth sum as the full constructor.
            mAdjustedDepth = mAverageDepth + electronicOffset + physicalOffset;
            mDacGain = dacGain;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ComboUpwardUltrasonicResults()
        {
        }
        #endregion

        #region Setters and Getters
        /// <summary>
        /// Gets or sets Maximum detected signal
        /// </summary>
        public float MaximumSignal
        {
            get { return mMaximumSignal; }
            set { mMaximumSignal = value; }
        }

        /// <summary>
        /// Gets or sets quality from 0-100
        /// </summary>
        public float Quality
        {
            get { return mQuality; }
            set { mQuality = value; }
        }

        /// <summary>
        /// Gets or sets adjusted depth in Inches
        /// Includes the electronic offset and physical transducer offset
        /// </summary>
        public float AdjustedDepth
        {
            get { return mAdjustedDepth; }
            set { mAdjustedDepth = value; }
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
        /// Gets or sets accelerometer slope data
        /// </summary>
        public Nullable<float> AccelerometerSlope
        {
            get { return mAccelSlope; }
            set { mAccelSlope = value; }
        }

        /// <summary>
        /// Gets or sets accelerometer rotational data
        /// </summary>
        public Nullable<float> AccelerometerRotation
        {
            get { return mAccelRotation; }
            set { mAccelRotation = value; }
        }
        #endregion
    }
}
