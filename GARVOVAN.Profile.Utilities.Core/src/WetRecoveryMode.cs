/*
 * Lists wet recovery modes Off, Fast, Typical and Slow as 0 to 3, then SkipDataError as 4.
 */
namespace GARVOVAN.Profile.Utilities.Core 
{
    public enum WetRecoveryMode 
    {
        Off = 0,
        Fast = 1,
        Typical = 2,
        Slow = 3,

        SkipDataError = 4,
    } 
} 
