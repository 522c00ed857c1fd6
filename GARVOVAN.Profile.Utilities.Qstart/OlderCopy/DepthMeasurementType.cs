/*
 * Picks DOF (0) or one of three AirDOF references, numbered 1 to 3.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum DepthMeasurementType
    {
        DOF = 0,
        AirDOFCrown = 1,
        AirDOFBat = 2,
        AirDOFManhole = 3
    }
}
