/*
 * Holds one SmartBat reading on top of SensorResults: depth, unadjusted range, quality, standard
 * deviation and two temperatures. Each value starts at 0 and is stored as given. Nothing here
 * derives depth from range, so a caller must set both.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
  public class SmartBatX6Results : SensorResults
  {
    #region Variables

    private float mDepth;
    private float mUnadjustedRange;
    private float mQuality;
    private float mStandardDeviation;
    private float mTemperature1;
    private float mTemperature2;
    #endregion

    #region Constructors

    public SmartBatX6Results()
    {
    }

    #endregion

    #region Properties

    public float Depth
    {
      get { return mDepth; }
      set { mDepth = value; }
    }

    public float UnadjustedRange
    {
      get { return mUnadjustedRange; }
      set { mUnadjustedRange = value; }
    }

    public float StandardDeviation
    {
      get { return mStandardDeviation; }
      set { mStandardDeviation = value; }
    }

    public float Temperature1
    {
      get { return mTemperature1; }
      set { mTemperature1 = value; }
    }

    public float Temperature2
    {
      get { return mTemperature2; }
      set { mTemperature2 = value; }
    }

    public float Quality
    {
      get { return mQuality; }
      set { mQuality = value; }
    }

    #endregion
  }
}
