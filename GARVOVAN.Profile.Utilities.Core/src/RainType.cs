/*
 * Declares a rain type enum whose only member, Rain, has the value 800.
 */
namespace GARVOVAN.Profile.Utilities.Core
{
    public enum RainType 
    { 
        Rain = 800
    }
}
