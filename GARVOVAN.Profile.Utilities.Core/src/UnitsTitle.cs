/*
 * Lists three title lengths, Short, Medium and Long, which take the default values 0, 1 and 2.
 */
namespace GARVOVAN.Profile.Utilities.Core
{ 

    public enum UnitsTitle 
    { 
        Short, 
        Medium, 
        Long
    } 
}
