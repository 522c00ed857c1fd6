/*
 * Fahrenheit and Celsius use adjacent explicit codes rather than 0 and 1.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum TemperatureType
    {
        Fahrenheit = 0x2648,
        Celsius = 0x2649
    }
}
