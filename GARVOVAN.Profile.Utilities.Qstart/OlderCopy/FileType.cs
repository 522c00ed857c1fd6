/*
 * Tags data as variables, arrays, string arrays or extra, with values 0 to 3.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum FileType
    {
        Variables  =       0,
        Arrays  =          1,
        StringArrays  =    2,
        Extra  =           3
    }
}
