/*
 * Declares a void callback type that receives a single integer value.
 */
namespace GARVOVAN.Profile.Utilities.Controls
{
    public delegate void ParameterChanged(int value);
}
