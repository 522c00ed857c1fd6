/*
 * Lists three minimum-signal settings, Typical, Stagnant and Dry, valued 0 to 2.
 */
namespace GARVOVAN.Profile.Utilities.Core 
{
    public enum VelocityMinSignal 
    {

        Typical = 0,
        Stagnant = 1,
        Dry = 2 
    } 
} 
