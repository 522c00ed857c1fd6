/*
 * Turns a set of ultrasonic pair readings into one result record. It produces per-pair arrays of
 * depth, range, quality and temperature, an average depth, a system depth, and a group of
 * diagnostic values copied from the first pair. The main constructor fills the arrays inherited
 * from UltrasonicResults and the scalar fields declared here. The count constructor only sizes the
 * arrays, and the parameterless one leaves everything at defaults. All values are then exposed
 * through plain read-write properties.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    #region Using Directives

    using System;
    using GARVOVAN.Profile.Utilities.Core;
    #endregion //Using Directives

    /// <summary>
    /// This class contains all the variables measured by the Ultrasonics device.
    /// Variables are stored in units of inches.
    /// </summary>
    public class Ultrasonic5kResults : UltrasonicResults
    {
        #region Private Variables

        private float mSystemDepth;
        /// <summary>
        /// Fixed number of pairs that the main constructor copies and averages, regardless of how
        /// many pairs the input holds.
        /// </summary>
        private const int NUMPAIRS = 8;
        private float mTemperatureF;
        private float mDepth2;
        private float mVelocitySoundInAirF;
        private float mRange2;
        private float mADCSignalGainDb;
        private float mADCSignalPct;
        private float mSampleLength;
        private float mADCSignalGainBits;
        private float mADCSignalGainVolts;
        private float mPrimaryEchoBin;
        private float mSecondaryEchoBin;
        private float mADCSignalMax;
        private float mADCSignalMaxBin;
        private float mCrystalNaturalFrequency;
        private float mTransmitFrequency;
        private float mPulseLength;

        #endregion //Private Variables

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the UltrasonicResults
        /// </summary>
        /// <param name="dateTime">DateTime of reading</param>
        /// <param name="variables">Variables - unaveraged and 8 pairs</param>
        public Ultrasonic5kResults(DateTime dateTime, int monitoringPoint, UltrasonicVariables variables)
            : base(dateTime, monitoringPoint)
        {
            if (variables == null)
                throw new ArgumentNullException("Variables", "Ultrasonic variables are null");
            // Only an empty array is rejected here. The loop reads indices 0 to 7 and the system
            // depth reads index 8, so an input with fewer than nine pairs throws
            // IndexOutOfRangeException.
            if (variables.Pairs.Length == 0)
                throw new ArgumentOutOfRangeException("Length", variables.Pairs.Length, "No pairs returned");

            UltrasonicPair5k[] mPairs = variables.Pairs;

            // These arrays are inherited from the base class and are sized here to exactly eight
            // entries.
            mSelectedPairs = new short[Ultrasonic5kResults.NUMPAIRS];
            mDepths = new float[Ultrasonic5kResults.NUMPAIRS];
            mRanges = new float[Ultrasonic5kResults.NUMPAIRS];
            mQualities = new float[Ultrasonic5kResults.NUMPAIRS];
            mTemperatures = new float[Ultrasonic5kResults.NUMPAIRS];

            mAverageDepth = 0;
            mAverageTemperature = 0;
            for (short i = 0; i < Ultrasonic5kResults.NUMPAIRS; i++)
            {
                UltrasonicPair5k mPair = mPairs[i];
                // The selected pairs are simply the indices 0 to 7, in order.
                mSelectedPairs[i] = i;
                mDepths[i] = mPair.UDepth;
                mRanges[i] = mPair.URange;
                // Quality is divided by 15, so a raw quality of 15 becomes 1.0 and a raw quality
                // of 6 becomes 0.4.
                mQualities[i] = mPair.Quality / 15.0f;
                mTemperatures[i] = mPair.TemperatureF;

                //First 
                if (i == 0)
                {
                    // The average temperature takes pair 0's temperature only. Later pairs never
                    // change it.
                    mAverageTemperature = mPair.TemperatureF;
                    
                    // Every diagnostic scalar assigned in this block comes from pair 0 alone.
                    mTemperatureF = mPair.TemperatureF;
                    mDepth2 = mPair.UDepth2;
                    mVelocitySoundInAirF = mPair.VelocitySoundInAirF;
                    mRange2 = mPair.URange2;
                    mADCSignalGainDb = mPair.ADCSignalGainDb;
                    mADCSignalPct = mPair.ADCSignalPct;
                    mSampleLength = mPair.SampleLength;
                    mADCSignalGainBits = mPair.ADCSignalGainBits;
                    mADCSignalGainVolts = mPair.ADCSignalGainVolts;
                    mPrimaryEchoBin = mPair.PrimaryEchoBin;
                    mSecondaryEchoBin = mPair.SecondaryEchoBin;
                    mADCSignalMax = mPair.ADCSignalMax;
                    mADCSignalMaxBin = mPair.ADCSignalMaxBin;
                    mCrystalNaturalFrequency = mPair.CrystalNaturalFrequency;
                    mTransmitFrequency = mPair.TransmitFrequency;
                    mPulseLength = mPair.PulseLength;
                } 
                
                // Runs for every pair, including pair 0, so the sum covers all eight depths.
                mAverageDepth += mPair.UDepth;
            }

            // Divides the sum by eight. Depths of 10, 10, 12, 12, 14, 14, 16 and 16 sum to 104 and
            // give an average of 13.
            mAverageDepth = mAverageDepth / Ultrasonic5kResults.NUMPAIRS;

            // The system depth is read from the entry after the eight averaged pairs, not taken
            // from the computed average.
            mSystemDepth = mPairs[8].UDepth;            
        }


        /// <summary>
        /// Initializes a new instance of the UltrasonicResults
        /// </summary>
        public Ultrasonic5kResults()
            : base()
        {
        }



        /// <summary>
        /// Sizes the five per-pair arrays to count without filling them, leaving every element and
        /// every scalar at zero. A negative count makes array creation throw OverflowException.
        /// </summary>
        public Ultrasonic5kResults(int count)
        {
            mSelectedPairs = new Int16[count];
            mDepths = new float[count];
            mRanges = new float[count];
            mQualities = new float[count];
            mTemperatures = new float[count];
        }
        #endregion //Constructor(s)

        #region Public Properties

        /// <summary>
        /// Set only by the main constructor or by this setter. Nothing in this class recomputes it
        /// from the depth arrays.
        /// </summary>
        public float SystemDepth
        {
            get { return mSystemDepth; }
            set { mSystemDepth = value; }
        }

        public float CrystalNaturalFrequency
        {
            get { return mCrystalNaturalFrequency; }
            set { mCrystalNaturalFrequency = value; }
        }

        public float PulseLength
        {
            get { return mPulseLength; }
            set { mPulseLength = value; }
        }

        public float PrimaryEchoBin
        {
            get { return mPrimaryEchoBin; }
            set { mPrimaryEchoBin = value; }
        }

        public float ADCSignalGainBits
        {
            get { return mADCSignalGainBits; }
            set { mADCSignalGainBits = value; }
        }

        public float ADCSignalGainDb
        {
            get { return mADCSignalGainDb; }
            set { mADCSignalGainDb = value; }
        }

        public float ADCSignalGainVolts
        {
            get { return mADCSignalGainVolts; }
            set { mADCSignalGainVolts = value; }
        }

        public float ADCSignalMax
        {
            get { return mADCSignalMax; }
            set { mADCSignalMax = value; }
        }

        public float ADCSignalMaxBin
        {
            get { return mADCSignalMaxBin; }
            set { mADCSignalMaxBin = value; }
        }

        public float SampleLength
        {
            get { return mSampleLength; }
            set { mSampleLength = value; }
        }

        public float SecondaryEchoBin
        {
            get { return mSecondaryEchoBin; }
            set { mSecondaryEchoBin = value; }
        }

        public float ADCSignalPct
        {
            get { return mADCSignalPct; }
            set { mADCSignalPct = value; }
        }
        public float TransmitFrequency
        {
            get { return mTransmitFrequency; }
            set { mTransmitFrequency = value; }
        }

        public float TemperatureF
        {
            get { return mTemperatureF; }
            set { mTemperatureF = value; }
        }

        public float Depth2
        {
            get { return mDepth2; }
            set { mDepth2 = value; }
        }

        public float Range2
        {
            get { return mRange2; }
            set { mRange2 = value; }
        }

        public float VelocitySoundInAirF
        {
            get { return mVelocitySoundInAirF; }
            set { mVelocitySoundInAirF = value; }
        }
        #endregion //Public Properties
    }
}
