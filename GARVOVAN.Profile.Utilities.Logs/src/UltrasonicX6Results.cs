/*
 * Extends UltrasonicResults with a second temperature array, overrange counts and an EPROM
 * version.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
  public class UltrasonicX6Results : UltrasonicResults
  {
    #region Variables

    /// <summary>
    /// Both arrays stay null until they are set, and the setters keep the caller's array rather
    /// than a copy.
    /// </summary>
    protected float[] mTemperatures2;
    protected float[] mNumberOfOverranges;

    protected float mEpromVersion;

    #endregion

    #region Constructors

    public UltrasonicX6Results()
    {
    }

    #endregion

    #region Properties

    public float[] Temperatures2
    {
      get { return mTemperatures2; }
      set { mTemperatures2 = value; }
    }

    public float[] NumberOfOverranges
    {
      get { return mNumberOfOverranges; }
      set { mNumberOfOverranges = value; }
    }

    public float EpromVersion
    {
      get { return mEpromVersion; }
      set { mEpromVersion = value; }
    }

    #endregion
  }
}
