namespace GARVOVAN.Profile.Utilities.Logs
{
    #region Using Directives

    using System;
    using GARVOVAN.Profile.Utilities.Core;

    #endregion //Using Directives

    /// <summary>
    /// This class contains all the variables measured by the Velocity device.
    /// Velocities are stored in units of feet per second.
    /// </summary>
    public class Velocity5kResults : VelocityResults
    {
        #region Private variables

        private float mPeakVelocityBin;
        private float mADCSignalGainDb;
        private float mADCSignalPct;
        private float mADCSignalGainVolts;
        private float mADCSignalGainBits;
        private float mADCSignalMax;
        private float mFftMaxEnergy;
        private float mStartFastestEnergySignal;
        private float mStartFastestEnergyBin;
        private float mStartPosNoise;
        private float mStartNegNoise;
        private float mPosEnergy;
        private float mNegEnergy;
        private float mDirection;
        private float mNoiseFloor;
        private float mCarrierSignal;
        private float mTotalFfts;
        private float mThreshold;
        private float mDataSampFreq;
        private float mSpectrumRes;
        private float mFreqShiftPerFps;
        private float mTransmitFreq;
        private float mADCSampFreq;
        private float mSamplingCount;
        private float mWaveletDuration;
        private float mTotalWavelets;
        private float mOverSample;
        private float mCarrierFilterIndex;
        private float mCarrierFilterFc;
        #endregion //Private variables

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the VelocityResults
        /// </summary>
        public Velocity5kResults(DateTime dateTime, int monitoringPoint, VelocityVariables variables)
            : base(dateTime, monitoringPoint)
        {
            // Null variables are rejected before any field is copied, so a partly filled result is
            // never built.
            if (variables == null)
                throw new ArgumentNullException("Variables", "Velocity variables are null");
			
            // The velocity goes into the base field and is read back through the Velocity
            // override.
            mVelocity = variables.Velocity;
            mPeakVelocityBin = variables.PeakVelocityBin;
            // The source property carries no unit in its name, but it is stored in the field named
            // for decibels and returned by ADCSignalGain.
            mADCSignalGainDb = variables.ADCSignalGain;
            mADCSignalPct = variables.ADCSignalPct;
            mADCSignalGainVolts = variables.ADCSignalGainVolts;
            mADCSignalGainBits = variables.ADCSignalGainBits;
            mADCSignalMax = variables.ADCSignalMax;
            mFftMaxEnergy = variables.FftMaxEnergy;
            mStartFastestEnergySignal = variables.StartFastestEnergySignal;
            mStartFastestEnergyBin = variables.StartFastestEnergyBin;
            mStartPosNoise = variables.StartPosNoise;
            mStartNegNoise = variables.StartNegNoise;
            mPosEnergy = variables.PositiveEnergy;
            mNegEnergy = variables.NegativeEnergy;
            // A float copied as-is, separate from the VelocityDirection enum used in the
            // parameters.
            mDirection = variables.Direction;
            mNoiseFloor = variables.NoiseFloor;
            mCarrierSignal = variables.CarrierSignal;
            mTotalFfts = variables.TotalFfts;
            mThreshold = variables.Threshold;
            // The frequency, resolution and filter values describe how this one reading was
            // sampled, and they are stored without conversion.
            mDataSampFreq = variables.DataSamplingFrequency;
            mSpectrumRes = variables.SpectrumResolution;
            mFreqShiftPerFps = variables.FreqShiftPerFps;
            mTransmitFreq = variables.TransmitFrequency;
            mADCSampFreq = variables.ADCSamplingFrequency;
            mSamplingCount = variables.SamplingCount;
            mWaveletDuration = variables.WaveletDuration;
            mTotalWavelets = variables.TotalWavelets;
            mOverSample = variables.OverSample;
            mCarrierFilterIndex = variables.CarrierFilterIndex;
            mCarrierFilterFc = variables.CarrierFilterFc;
        }

        /// <summary>
        /// Initializes a new instance of the VelocityResults
        /// </summary>
        public Velocity5kResults()
            : base()
        {
        }
        #endregion //Constructor(s)

        #region Public Properties
        /// <summary>
        /// Overrides the base property, and both the getter and setter use the same base field that
        /// the constructor fills.
        /// </summary>
        public override float Velocity
        {
            get
            {
                return mVelocity;
            }
            set
            {
                mVelocity = value;
            }
        }

        /// <summary>
        /// Peak velocity bin
        /// </summary>
        public float PeakVelocityBin
        {
            get { return mPeakVelocityBin; }
            set { mPeakVelocityBin = value; }
        }

        /// <summary>
        /// ADC signal gain
        /// </summary>
        public float ADCSignalGain
        {
            // Reads the decibel field, so this property and the constructor's ADCSignalGain source
            // refer to one value.
            get { return mADCSignalGainDb; }
            set { mADCSignalGainDb = value; }
        }
 
        /// <summary>
        /// ADC signal percentage
        /// </summary>
        public float ADCSignalPct
        {
            get { return mADCSignalPct; }
            set { mADCSignalPct = value; }
        }

        /// <summary>
        /// ADC signal gain in volts
        /// </summary>
        public float ADCSignalGainVolts
        {
            get { return mADCSignalGainVolts; }
            set { mADCSignalGainVolts = value; }
        }

        /// <summary>
        /// ADC signal gain in bits
        /// </summary>
        public float ADCSignalGainBits
        {
            get { return mADCSignalGainBits; }
            set { mADCSignalGainBits = value; }
        }

        /// <summary>
        /// ADC maximum signal
        /// </summary>
        public float ADCSignalMax
        {
            get { return mADCSignalMax; }
            set { mADCSignalMax = value; }
        }
        
        /// <summary>
        /// FFT maximum energy
        /// </summary>
        public float FftMaxEnergy
        {
            get { return mFftMaxEnergy; }
            set { mFftMaxEnergy = value; }
        }
        
        /// <summary>
        /// Start signal of the fastest energy
        /// </summary>
        public float StartFastestEnergySignal
        {
            get { return mStartFastestEnergySignal; }
            set { mStartFastestEnergySignal = value; }
        }
        
        /// <summary>
        /// Start bin of the fastest energy
        /// </summary>
        public float StartFastestEnergyBin
        {
            get { return mStartFastestEnergyBin; }
            set { mStartFastestEnergyBin = value; }
        }
        
        /// <summary>
        /// Start noise in positive direction
        /// </summary>
        public float StartPosNoise
        {
            get { return mStartPosNoise; }
            set { mStartPosNoise = value; }
        }

        /// <summary>
        /// Start noise in negative direction
        /// </summary>
        public float StartNegNoise
        {
            get { return mStartNegNoise; }
            set { mStartNegNoise = value; }
        }

        /// <summary>
        /// Energy in positive direction
        /// </summary>
        public float PositiveEnergy
        {
            get { return mPosEnergy; }
            set { mPosEnergy = value; }
        }

        /// <summary>
        /// Energy in negative direction
        /// </summary>
        public float NegativeEnergy
        {
            get { return mNegEnergy; }
            set { mNegEnergy = value; }
        }

        /// <summary>
        /// Direction 
        /// </summary>
        public float Direction
        {
            // A float that holds whatever value the device reports, not an enum.
            get { return mDirection; }
            set { mDirection = value; }
        }
        
        /// <summary>
        /// Noise floor
        /// </summary>
        public float NoiseFloor
        {
            get { return mNoiseFloor; }
            set { mNoiseFloor = value; }
        }
        
        /// <summary>
        /// Carrier signal
        /// </summary>
        public float CarrierSignal
        {
            get { return mCarrierSignal; }
            set { mCarrierSignal = value; }
        }
        
        /// <summary>
        /// Total fast fourier transform signals
        /// </summary>
        public float TotalFfts
        {
            get { return mTotalFfts; }
            set { mTotalFfts = value; }
        }
        
        /// <summary>
        /// Threshold
        /// </summary>
        public float Threshold
        {
            get { return mThreshold; }
            set { mThreshold = value; }
        }
        
        /// <summary>
        /// Sampled data frequency
        /// </summary>
        /// <remarks>
        /// Determines the rate at which the sampled data pile is updated
        /// </remarks>
        public float DataSamplingFrequency
        {
            get { return mDataSampFreq; }
            set { mDataSampFreq = value; }
        }
        
        /// <summary>
        /// Spectrum resolution
        /// </summary>
        /// <remarks>
        /// Determines spacing (in velocity units) per FFT bin
        /// </remarks>
        public float SpectrumResolution
        {
            get { return mSpectrumRes; }
            set { mSpectrumRes = value; }
        }

        /// <summary>
        /// Frequency shift per frames per second
        /// </summary>
        public float FreqShiftPerFps
        {
            get { return mFreqShiftPerFps; }
            set { mFreqShiftPerFps = value; }
        }
        
        /// <summary>
        /// Transmit frequency
        /// </summary>
        public float TransmitFrequency
        {
            get { return mTransmitFreq; }
            set { mTransmitFreq = value; }
        }
        
        /// <summary>
        /// ADC Sampling frequency
        /// </summary>
        public float ADCSamplingFrequency
        {
            get { return mADCSampFreq; }
            set { mADCSampFreq = value; }
        }

        /// <summary>
        /// Count of signal samples obtained
        /// </summary>
        public float SamplingCount
        {
            get { return mSamplingCount; }
            set { mSamplingCount = value; }
        }
        
        /// <summary>
        /// Wavelet duration
        /// </summary>
        public float WaveletDuration
        {
            get { return mWaveletDuration; }
            set { mWaveletDuration = value; }
        }
        
        /// <summary>
        /// Total number of wavelets
        /// </summary>
        public float TotalWavelets
        {
            get { return mTotalWavelets; }
            set { mTotalWavelets = value; }
        }
        
        /// <summary>
        /// OverSample
        /// </summary>
        public float OverSample
        {
            get { return mOverSample; }
            set { mOverSample = value; }
        }
        
        /// <summary>
        /// Carrier filter index
        /// </summary>
        public float CarrierFilterIndex
        {
            get { return mCarrierFilterIndex; }
            set { mCarrierFilterIndex = value; }
        }
        
        /// <summary>
        /// Carrier filter Fc
        /// </summary>
        public float CarrierFilterFc
        {
            get { return mCarrierFilterFc; }
            set { mCarrierFilterFc = value; }
        }
        #endregion //Public Properties
    }
}
