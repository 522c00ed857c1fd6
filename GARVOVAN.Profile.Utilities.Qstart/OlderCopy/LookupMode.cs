/*
 * Either view LIF (0) or edit a new entry (1).
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum LookupMode
    {
        ViewLIF, EditNew
    }
}
