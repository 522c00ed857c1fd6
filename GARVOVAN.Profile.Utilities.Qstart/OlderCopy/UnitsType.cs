/*
 * US customary units are 0 and metric units are 1.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum UnitsType
    {
        US = 0,
        Metric = 1
    }
}
