/*
 * Holds one reading from a device: the device and entity names, the numeric value, its quality and
 * its units. The constructor sets all five fields, and read-only getters expose them, so a reading
 * can't change after it is built.
 */
using GARVOVAN.Profile.Utilities.Core;


namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// This object contains the value and quality of a device reading
    /// </summary>
    class DeviceReading
    {
        /// <summary>
        /// These defaults are always replaced, because the only constructor assigns every field.
        /// With no access modifier, the class is visible only inside its own assembly.
        /// </summary>
        private string device = null;
        private string entity = null;
        private float value = 0;
        private float quality = 0;
        private Units units = Units.uUnknown;

        public DeviceReading(string dev, string e, float v, float q, Units u)
        {
            device = dev;
            entity = e;
            value = v;
            quality = q;
            units = u;
        }

        public string Device
        {
            get
            {
                return device;
            }
        }

        public string Entity
        {
            get
            {
                return entity;
            }
        }

        public float Value
        {
            get
            {
                return value;
            }
        }

        public float Quality
        {
            get
            {
                return quality;
            }
        }

        public Units Units
        {
            get
            {
                return units;
            }
        }
    }
}
