/*
 * Declares a void callback type that receives the component as a string.
 */
namespace GARVOVAN.Profile.Utilities.Controls
{
    public delegate void SelectedComboComponentChanged(string component);
}
