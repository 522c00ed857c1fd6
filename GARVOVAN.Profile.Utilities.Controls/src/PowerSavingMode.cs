/*
 * Defines four power-saving settings; AlwaysOn is zero, making it the default value.
 */
namespace GARVOVAN.Profile.Utilities.Controls
{
    public enum PowerSavingMode
    {
        AlwaysOn,
        AlwaysOff,
        SpanOn,
        SpanOff,
    }
}
