/*
 * New, Default or Existing location, with implicit values 0, 1 and 2.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum LocationMode
    {
        New,
        Default,
        Existing
    }
}
