/*
 * Flow quantity methods take values 0 to 5, and None is -1 when no method is chosen.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum FlowSharkQuantity
    {
        None = -1,
        Continuity = 0,
        Manning = 1,
        Colebrook = 2,
        Flume = 3,
        Lookup = 4,
        Weir = 5,
    }
}
