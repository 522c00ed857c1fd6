/*
 * Lists sensor channels in two numbered sets, with Rain in the first set only; the implicit values
 * run from 0 to 6.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum ActivateLogParameters
    {
        Ultrasonic1,
        Velocity1,
        Pressure1,
        Rain1,
        Ultrasonic2,
        Velocity2,
        Pressure2,
    }
}
