/*
 * Chooses BinDat, CSV or Both; Both is its own value 2 and not a bit combination of the other two.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum DataType
    {
        BinDat = 0,
        CSV = 1,
        Both = 2
    }
}
