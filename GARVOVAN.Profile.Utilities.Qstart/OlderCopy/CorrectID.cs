/*
 * A two-way choice between the monitor (0) and LIF (1).
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum CorrectID
    {
        Monitor = 0,
        LIF = 1
    }
}
