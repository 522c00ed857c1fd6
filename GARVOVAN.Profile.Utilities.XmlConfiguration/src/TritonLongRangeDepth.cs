using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    /// <summary>
    /// Settings record for the long range depth sensor. Fields keep the defaults below until set.
    /// Type stays within the two depth sensor kinds its setter accepts.
    /// </summary>
    public class TritonLongRangeDepth : TritonDevice
    {
        private float physicalOffset = 14.0f;
        private float blanking = 0.0f;
        private short power = 0;
        private short frequency = 0;
        private int gainControl = 840;
        private float compensatedTemperatureMarch = 55.0f;
        private float compensatedTemperatureSeptember = 73.0f;
        private bool disableCapacitance = false;
        private bool storeData = true;
        private bool pressureStore = false;
        private LongRangeWhichTemperature temperatureSensor = LongRangeWhichTemperature.Embedded;
        private float surchargeThreshold = 85.0f;
        private bool unidepthStore = true;
        private bool logCapacitance = false;
        private float electronicOffset = 0.0f;

        /// <summary>
        /// Writes the field directly, so construction does not go through the Type setter's check.
        /// </summary>
        public TritonLongRangeDepth()
        {
            type = DeviceType.DepthSensor;
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch (value)
                {
                    case DeviceType.DepthSensor:
                    // Also accepts the DeviceType member that follows DepthSensor. Reordering or
                    // inserting members in that enum changes which kind passes here.
                    case DeviceType.DepthSensor + 1:
                        type = value;
                        break;
                    default:
                        // Any other kind throws, so whoever assigns Type must pick one of the two
                        // accepted kinds.
                        throw new Exception("Type must be a long range depth sensor");
                }
            }
        }

        /// <summary>
        /// Gets or sets the physical offset.
        /// </summary>
        /// <value>The physical offset.</value>
        public float PhysicalOffset
        {
            get { return physicalOffset; }
            set { physicalOffset = value; }
        }

        /// <summary>
        /// Gets or sets the blanking.
        /// </summary>
        /// <value>The blanking.</value>
        public float Blanking
        {
            get { return blanking; }
            set { blanking = value; }
        }

        /// <summary>
        /// Gets or sets the power.
        /// </summary>
        /// <value>The power.</value>
        public short Power
        {
            get { return power; }
            set { power = value; }
        }

        /// <summary>
        /// Gets or sets the gain control.
        /// </summary>
        /// <value>The gain control.</value>
        public int GainControl
        {
            get { return gainControl; }
            set { gainControl = value; }
        }

        /// <summary>
        /// Gets or sets the compensated temperature march.
        /// </summary>
        /// <value>The compensated temperature march.</value>
        public float CompensatedTemperatureMarch
        {
            get { return compensatedTemperatureMarch; }
            set { compensatedTemperatureMarch = value; }
        }

        /// <summary>
        /// Gets or sets the compensated temperature september.
        /// </summary>
        /// <value>The compensated temperature september.</value>
        public float CompensatedTemperatureSeptember
        {
            get { return compensatedTemperatureSeptember; }
            set { compensatedTemperatureSeptember = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [pressure store].
        /// </summary>
        /// <value><c>true</c> if [pressure store]; otherwise, <c>false</c>.</value>
        public bool PressureStore
        {
            get { return pressureStore; }
            set { pressureStore = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [store data].
        /// </summary>
        /// <value><c>true</c> if [store data]; otherwise, <c>false</c>.</value>
        public bool StoreData
        {
            get { return storeData; }
            set { storeData = value; }
        }

        /// <summary>
        /// Gets or sets the frequency.
        /// </summary>
        /// <value>The frequency.</value>
        public short Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [disable capacitance].
        /// </summary>
        /// <value><c>true</c> if [disable capacitance]; otherwise, <c>false</c>.</value>
        public bool DisableCapacitance
        {
            get { return disableCapacitance; }
            set { disableCapacitance = value; }
        }

        /// <summary>
        /// Gets or sets the temperature sensor.
        /// </summary>
        /// <value>The temperature sensor.</value>
        public LongRangeWhichTemperature TemperatureSensor
        {
            get { return temperatureSensor; }
            set { temperatureSensor = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [unidepth store].
        /// </summary>
        /// <value><c>true</c> if [unidepth store]; otherwise, <c>false</c>.</value>
        public bool UnidepthStore
        {
            get { return unidepthStore; }
            set { unidepthStore = value; }
        }

        /// <summary>
        /// Gets or sets the surcharge threshold.
        /// </summary>
        /// <value>The surcharge threshold.</value>
        public float SurchargeThreshold
        {
            get { return surchargeThreshold; }
            set { surchargeThreshold = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [log capacitance].
        /// </summary>
        /// <value><c>true</c> if [log capacitance]; otherwise, <c>false</c>.</value>
        public bool LogCapacitance
        {
            get { return logCapacitance; }
            set { logCapacitance = value; }
        }

        /// <summary>
        /// Gets or sets the electronic offset.
        /// </summary>
        /// <value>The electronic offset.</value>
        public float ElectronicOffset
        {
            get { return electronicOffset; }
            set { electronicOffset = value; }
        }

        /// <summary>
        /// Equal only when obj is a TritonLongRangeDepth, the base fields match and every setting
        /// listed below matches. A null or another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool isEqual = false;

            if (obj != null && obj is TritonLongRangeDepth)
            {
                if (base.Equals(obj))
                {
                    TritonLongRangeDepth lrd = (TritonLongRangeDepth)obj;
                    // Float settings compare with ==, so values that differ only by rounding count
                    // as different. A NaN makes the record unequal even to itself.
                    if (blanking == lrd.blanking &&
                            compensatedTemperatureMarch == lrd.compensatedTemperatureMarch &&
                            compensatedTemperatureSeptember == lrd.compensatedTemperatureSeptember &&
                            frequency == lrd.frequency &&
                            gainControl == lrd.gainControl &&
                            physicalOffset == lrd.physicalOffset &&
                            power == lrd.power &&
                            pressureStore == lrd.pressureStore &&
                            storeData == lrd.storeData &&
                            temperatureSensor == lrd.temperatureSensor &&
                            disableCapacitance == lrd.disableCapacitance &&
                            electronicOffset == lrd.electronicOffset &&
                            surchargeThreshold == lrd.surchargeThreshold &&
                            unidepthStore == lrd.unidepthStore &&
                            logCapacitance == lrd.logCapacitance)

                            isEqual = true;
                }
            }
            return isEqual;
        }

        /// <summary>
        /// Hashes only the base part. The settings compared in Equals do not feed the hash, so
        /// records that differ only in them share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
