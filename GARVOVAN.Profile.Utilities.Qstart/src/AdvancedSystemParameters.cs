/*
 * Carries the accelerometer slope and rotation tolerances as settable properties, and the
 * parameterless constructor starts both at 5.0.
 */
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class AdvancedSystemParameters
    {
        public float AccelerometerSlopeTolerance { get; set; }
        public float AccelerometerRotationTolerance { get; set; }

        public AdvancedSystemParameters()
        {
            AccelerometerSlopeTolerance = 5.0f;
            AccelerometerRotationTolerance = 5.0f;
        }

    }
}
