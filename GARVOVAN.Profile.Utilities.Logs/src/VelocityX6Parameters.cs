/*
 * Holds the settings of a velocity device: flow, sensitivity, floor and maximum carrier values,
 * plus Hanning filter, reverse, suppression, SIM-K and store-data switches. There is only a
 * parameterless constructor, and the properties store values unchecked.
 */
using GARVOVAN.Profile.Utilities.Core;
namespace GARVOVAN.Profile.Utilities.Logs
{
  public class VelocityX6Parameters : DeviceParameters
  {
    private int mFlow;
    private int mSensitivity;
    private int mFloor;
    private int mMaxCarrier;
    private bool mHanningFilter;
    private bool mReverse;
    private bool mSuppression;
    private bool mEnableSIMK;
    /// <summary>
    /// Starts false, unlike StoreData in the long-range, SmartBat and ultrasonic parameter classes,
    /// which starts true.
    /// </summary>
    private bool mStoreData;

    #region Constructors

    public VelocityX6Parameters()
    {
    }

    #endregion

    #region Properties

    public int Flow
    {
      get { return mFlow; }
      set { mFlow = value; }
    }

    public int Sensitivity
    {
      get { return mSensitivity; }
      set { mSensitivity = value; }
    }

    public int Floor
    {
      get { return mFloor; }
      set { mFloor = value; }
    }

    public int MaxCarrier
    {
      get { return mMaxCarrier; }
      set { mMaxCarrier = value; }
    }

    public bool HanningFilter
    {
      get { return mHanningFilter; }
      set { mHanningFilter = value; }
    }

    public bool Reverse
    {
      get { return mReverse; }
      set { mReverse = value; }
    }

    public bool Suppression
    {
      get { return mSuppression; }
      set { mSuppression = value; }
    }

    public bool EnableSIMK
    {
      get { return mEnableSIMK; }
      set { mEnableSIMK = value; }
    }

    public bool StoreData
    {
      get { return mStoreData; }
      set { mStoreData = value; }
    }

    #endregion
  }
}
