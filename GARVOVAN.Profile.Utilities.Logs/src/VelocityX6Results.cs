/*
 * Holds one velocity reading on top of VelocityResults, with signal, noise, carrier and version
 * details. It derives AverageVelocity from the inherited raw velocity, an offset and a gain. Gain
 * starts at 0.9 and offset at 0, so unless they are changed the average is the raw velocity scaled
 * by 0.9. Every other value is stored as given.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
  public class VelocityX6Results : VelocityResults
  {
    #region Variables

    protected float mGain = 0.9f;	// Standard for SIM-K devices as opposed to 1.0.
    /// <summary>
    /// Added before the gain is applied, so the offset is scaled as well; with a gain of 0.9, an
    /// offset of 0.1 adds 0.09.
    /// </summary>
    protected float mOffset;

    protected float mAverageEnergy;
    protected float mCarrier;
    /// <summary>
    /// The only integer among these reading values.
    /// </summary>
    protected int mDataLength;
    protected float mDspEpromVersion;
    protected float mMaxSignal;
    protected float mNoiseLevel;
    protected float mProcessorEpromVersion;
    protected float mQuality;
    protected float mSignal;
    protected float mSignalStrength;
    protected float mSuppressionFactor;
    protected float mThreshold;
    protected float mVariance;

    #endregion

    #region Constructors

    public VelocityX6Results()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// Computed on every read from mVelocity, which comes from VelocityResults. For example, a raw
    /// 2.0 with offset 0.1 and gain 0.9 gives (2.0 + 0.1) * 0.9 = 1.89. There is no setter, so
    /// change Offset or Gain to change the result.
    /// </summary>
    public float AverageVelocity
    {
      get { return (mVelocity + mOffset) * mGain; }
    }

    public float Gain
    {
      get { return mGain; }
      set { mGain = value; }
    }

    public float Offset
    {
      get { return mOffset; }
      set { mOffset = value; }
    }

    public float AverageEnergy
    {
      get { return mAverageEnergy; }
      set { mAverageEnergy = value; }
    }

    public float Carrier
    {
      get { return mCarrier; }
      set { mCarrier = value; }
    }

    public int DataLength
    {
      get { return mDataLength; }
      set { mDataLength = value; }
    }

    public float DspEpromVersion
    {
      get { return mDspEpromVersion; }
      set { mDspEpromVersion = value; }
    }

    public float MaxSignal
    {
      get { return mMaxSignal; }
      set { mMaxSignal = value; }
    }

    public float NoiseLevel
    {
      get { return mNoiseLevel; }
      set { mNoiseLevel = value; }
    }

    public float ProcessorEpromVersion
    {
      get { return mProcessorEpromVersion; }
      set { mProcessorEpromVersion = value; }
    }

    public float Quality
    {
      get { return mQuality; }
      set { mQuality = value; }
    }

    public float Signal
    {
      get { return mSignal; }
      set { mSignal = value; }
    }

    public float SignalStrength
    {
      get { return mSignalStrength; }
      set { mSignalStrength = value; }
    }

    public float SuppressionFactor
    {
      get { return mSuppressionFactor; }
      set { mSuppressionFactor = value; }
    }

    public float Threshold
    {
      get { return mThreshold; }
      set { mThreshold = value; }
    }

    public float Variance
    {
      get { return mVariance; }
      set { mVariance = value; }
    }

    #endregion
  }
}
