/*
 * Graph range: all data, a day, a week, a month, or a zoomed span, with values 0 to 4.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum GraphViewStyle
    {
        All = 0,
        Day = 1,
        Week = 2,
        Month = 3,
        Zoom = 4
    }
}
