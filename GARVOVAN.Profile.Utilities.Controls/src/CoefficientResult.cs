/*
 * Defines four result values; Found is zero, so it is the enum's default.
 */
namespace GARVOVAN.Profile.Utilities.Controls
{
    public enum CoefficientResult
    {
        Found,
        FileError,
        NotFound,
        Duplicate
    }
}
