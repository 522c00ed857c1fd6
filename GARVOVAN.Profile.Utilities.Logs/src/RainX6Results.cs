/*
 * Adds nothing to RainResults; both constructors pass straight to the matching base constructor.
 */
using System;
namespace GARVOVAN.Profile.Utilities.Logs
{
  public class RainX6Results : RainResults
  {
    #region Constructors

    public RainX6Results(DateTime dateTime, int monitoringPoint, float rain)
      : base(dateTime, monitoringPoint, rain)
    {
    }

    public RainX6Results() : base()
    {
    }
    #endregion

  }
}
