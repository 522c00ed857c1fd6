using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Device classes
    /// </summary>
    public enum DeviceClass
    {
        /// <summary>
        /// Ultrasonic sensor
        /// </summary>
        Ultrasonic,
        /// <summary>
        /// Velocity sensor
        /// </summary>
        Velocity,
        /// <summary>
        /// Pressure sensor
        /// </summary>
        Pressure,
        /// <summary>
        /// Rain gauge
        /// </summary>
        Rain,
        /// <summary>
        /// Temperature sensor
        /// </summary>
        Temperature,
        /// <summary>
        /// Other names of the ultrasonic (depth) sensor class.
        /// </summary>
        Depth = Ultrasonic,
        AWLS = Ultrasonic
    }

    /// <summary>
    /// Members take the default values 0, 1 and 2, so their order matters if they are stored as
    /// numbers.
    /// </summary>
    public enum QualityRating
    {
        Good,
        Poor, 
        Bad 
    }

    /// <summary>
    /// Members take the default values 0, 1 and 2, so their order matters if they are stored as
    /// numbers.
    /// </summary>
    public enum ConfidenceLevel
    {
        High,
        Medium,
        Low 
    }
}
