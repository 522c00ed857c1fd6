/*
 * Three warning kinds with fixed values: Low 0, High 1 and Swap 2.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum CollectWarnings
    {
        Low = 0,
        High = 1,
        Swap = 2
    }
}
