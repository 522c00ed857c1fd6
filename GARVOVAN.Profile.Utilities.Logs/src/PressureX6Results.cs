/*
 * Extends PressureResults with one EPROM version value, which stays 0 until it is set.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
  public class PressureX6Results : PressureResults
  {
    #region Variables

    /// <summary>
    /// Protected, so subclasses can set it without using the property.
    /// </summary>
    protected float mEpromVersion;

	#endregion

    #region Constructors

    public PressureX6Results()
    {
    }

    #endregion

    #region Properties

    public float EpromVersion
    {
      get { return mEpromVersion; }
      set { mEpromVersion = value; }
    }

    #endregion
  }
}
