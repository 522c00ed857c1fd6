/*
 * Names the velocity device choices Peak, Surface and AvGated on channel 1 or 2, valued 0 to 5,
 * plus Auto at 100.
 */
namespace GARVOVAN.Profile.Utilities.Core 
{
    public enum VelocityDeviceType 
    {

        PeakCh1 = 0,
        PeakCh2 = 1,
        SurfaceCh1 = 2,
        SurfaceCh2 = 3,
        AvGatedCh1 = 4,
        AvGatedCh2 = 5,
        Auto = 100,
    } 
} 
