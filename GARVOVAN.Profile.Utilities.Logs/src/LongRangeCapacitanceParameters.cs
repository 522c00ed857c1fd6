/*
 * Holds the capacitance settings of a Long Range depth sensor: its channel, whether capacitance is
 * logged, and a minimum and maximum capacitance. The device constructor checks the device, then
 * copies the monitoring point, channel and logging flag from the sensor. The parameterless
 * constructor keeps the field defaults. The properties store whatever value they are given.
 */
using System;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Long Range Capacitance device configuration parameters
    /// </summary>
    public class LongRangeCapacitanceParameters : DeviceParameters 
    {

        private bool logCapacitance;        
        private float minimumCapacitance;        
        /// <summary>
        /// Defaults to 1 when the object is built without a device; the device constructor replaces
        /// it with the sensor's channel.
        /// </summary>
        private short channel = 1;                
        /// <summary>
        /// Minimum starts at 0 and maximum at 120 under both constructors.
        /// </summary>
        private float maximumCapacitance = 120;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device">Long Range device</param>
        public LongRangeCapacitanceParameters(Device device) 
        {
           
            // Null is rejected first, because the failing type check below reads device.Type for
            // its exception.
            if (device == null)
            {
                throw new ArgumentNullException("Long Range device is null");
            }

            // The is test accepts TritonLongRangeDepth and any subclass of it, which makes the
            // cast below succeed.
            if (!(device is TritonLongRangeDepth))
            {
                throw new ArgumentOutOfRangeException("Type", device.Type, "Device type must be a Long Range");
            }

            // The monitoring point comes from the device's installation number.
            base.monitoringPoint = device.InstallationNumber;
            // The capacitance range is not kept by the device, so it keeps its defaults.
            TritonLongRangeDepth sensor = (TritonLongRangeDepth)device;
            channel = sensor.Channel;            
            logCapacitance = sensor.LogCapacitance;                                        
        }
     
        /// <summary>
        /// Constructor
        /// </summary>
        public LongRangeCapacitanceParameters()
        {
            
        }

        /// <summary>
        /// Sensor channel
        /// </summary>
        public short Channel
        {
            get
            {
                return channel;
            }
            set
            {
                channel = value;
            }
        }

        /// <summary>
        /// Log capacitance
        /// </summary>
        public bool LogCapacitance
        {
            get
            {
                return logCapacitance;
            }
            set
            {
                logCapacitance = value;
            }
        }

        /// <summary>
        /// Minimum capacitance
        /// </summary>
        public float MinimumCapacitance
        {
            get
            {
                return minimumCapacitance;
            }
            set
            {
                minimumCapacitance = value;
            }
        }

        /// <summary>
        /// Maximum capacitance
        /// </summary>
        public float MaximumCapacitance
        {
            get
            {
                return maximumCapacitance;
            }
            set
            {
                maximumCapacitance = value;
            }
        }
    }
}
