using System;
using System.Linq;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Results from a combo ultrasonic ping
    /// </summary>
    public class ComboUltrasonicResults : UltrasonicResults
    {
        #region Variables
        /// <summary>
        /// Maximum detected signal
        /// </summary>
        private float[] mMaximumSignal = new float[12];

        /// <summary>
        /// Dac gain
        /// </summary>
        private float[] mDacGain = new float[12];
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor from Tripod basic ultrasonic results
        /// </summary>
        /// <param name="dateTime">Date and time</param>
        /// <param name="monitoringPoint">Monitoring Point</param>
        /// <param name="pairs">Pairs gone over</param>
        /// <param name="offsets">Offsets for each pair</param>
        /// <param name="range">Range from device</param>
        /// <param name="quality">Basic quality results</param>
        /// <param name="maxSignal">Maximum retrieved signal</param>
        /// <param name="dacGain">Dac gain in dB</param>
        /// <param name="pipeHeight">Pipe height in inches</param>
        /// <param name="physicalOffset">Physical transducer offset</param>
        /// <param name="temperature">Temperature in F</param>
        public ComboUltrasonicResults(DateTime dateTime,
            int monitoringPoint,
            short[] pairs,
            float[] offsets,
            float range,
            float quality,
            float maxSignal,
            float dacGain,
            float pipeHeight,
            float physicalOffset,
            float temperature)
            : base(dateTime, monitoringPoint)
        {
            // Pairs and offsets must both be non-null, non-empty and the same length, even though
            // only the first offset is used below.
            if (pairs == null)
                throw new ArgumentNullException("Pairs", "Pairs are null");
            if (pairs.Length == 0)
                throw new ArgumentOutOfRangeException("Pairs.Length", 0, "No selected pairs");
            if (offsets == null)
                throw new ArgumentNullException("Offsets", "Offsets are null");
            if (offsets.Length == 0)
                throw new ArgumentOutOfRangeException("Offsets.Length", 0, "No offsets");
            if (pairs.Length != offsets.Length)
                throw new ArgumentOutOfRangeException("Pairs", 0, "Pairs and Offsets do not match");

            // The caller's array is kept by reference, so later changes to it show up in these
            // results.
            mSelectedPairs = pairs;
            mTemperatures = new float[1];
            mTemperatures[0] = temperature;
            mAverageTemperature = temperature;
            mAverageDepth = 0;

            // A single reading is stored, so every per-reading array is replaced with one of
            // length 1. This discards the 12-element arrays the fields start with.
            int tempCount = 1;
            this.mDepths = new float[tempCount];
            this.mRanges = new float[tempCount];
            this.mQualities = new float[tempCount];
            this.mMaximumSignal = new float[tempCount];
            this.mDacGain = new float[tempCount];

            float offset = offsets[0];
            // The depth is the pipe height minus the physical offset and the measured range, plus
            // the pair offset. For example, 24 - 1 - 10 + 0.5 = 13.5 inches.
            float depth = pipeHeight - (physicalOffset) - range + offset;
            mRanges[0] = range;
            mQualities[0] = quality;
            mDepths[0] = depth;
            this.mMaximumSignal[0] = maxSignal;
            this.mDacGain[0] = dacGain;

            // With one reading, the average depth is that reading's depth.
            mAverageDepth = mDepths[0];
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ComboUltrasonicResults()
        {
        }
        #endregion

        #region Setters and Getters
        /// <summary>
        /// Gets or sets maximum detected signal
        /// </summary>
        public float[] MaximumSignal
        {
            get { return mMaximumSignal; }
            set { mMaximumSignal = value; }
        }

        /// <summary>
        /// Gets or sets Dac gain
        /// </summary>
        public float[] DacGain
        {
            get { return mDacGain; }
            set { mDacGain = value; }
        }

        /// <summary>
        /// Sensor slope and rotation from the accelerometer, when the reading gives them
        /// </summary>
        public Nullable<float> AccelerometerSlope { get; set; }
        public Nullable<float> AccelerometerRotation { get; set; }
        #endregion
    }
}
