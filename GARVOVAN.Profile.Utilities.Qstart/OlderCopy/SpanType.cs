/*
 * All or a Specified span, with implicit values 0 and 1.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum SpanType
    {
        All, Specified
    }
}
