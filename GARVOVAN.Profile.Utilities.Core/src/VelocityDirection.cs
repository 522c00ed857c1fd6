/*
 * Gives four velocity direction settings with explicit values 0 to 3.
 */
namespace GARVOVAN.Profile.Utilities.Core 
{ 
    public enum VelocityDirection 
    { 
        Bidirectional = 0, 
        Positive = 1, 
        Negative = 2, 
        NegativeBidirectional = 3 
    } 
}
