/*
 * Carries a single rain device setting, the rain per tip. It starts at 0 and is set through its
 * property without checks.
 */
using GARVOVAN.Profile.Utilities.Core;
namespace GARVOVAN.Profile.Utilities.Logs
{
  public class RainX6Parameters : DeviceParameters
  {
    private float mRainPerTip;

    #region Constructors

    public RainX6Parameters()
    {
    }

    #endregion

    #region Properties

    public float RainPerTip
    {
      get { return mRainPerTip; }
      set { mRainPerTip = value; }
    }

    #endregion

  }
}
