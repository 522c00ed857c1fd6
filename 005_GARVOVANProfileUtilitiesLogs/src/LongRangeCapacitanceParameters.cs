using System;
using System.Xml.Serialization;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Long Range Capacitance device configuration parameters
    /// </summary>
    public class LongRangeCapacitanceParameters : DeviceParameters 
    {

        /// <summary>
        /// Defaults apply only when the parameterless constructor is used: channel 1, logging off,
        /// range 0 to 120.
        /// </summary>
        private bool logCapacitance;        
        private float minimumCapacitance;        
        private short channel = 1;                
        private float maximumCapacitance = 120;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device">Long Range device</param>
        public LongRangeCapacitanceParameters(Device device) 
        {
           
            // The checks run in this order so that each later step can dereference what the
            // earlier one proved non-null.
            if (device == null)
            {
                throw new ArgumentNullException("Long Range device is null");
            }

            if (device.Description == null)
            {
                throw new ArgumentNullException("Long Range device description is null");
            }

            // Both the Radar and the native 8k Radar device types are accepted as Long Range; any
            // other type is rejected before the description is cast.
            if (device.Type != DeviceType.Radar && device.Type != DeviceType.Device8kNativeRadar)
            {
                throw new ArgumentOutOfRangeException("Type", device.Type, "Device type must be a Long Range");
            }

            base.monitoringPoint = device.MonitoringPoint;
            // The cast assumes a Long Range device always carries a Device8kSurcharge description;
            // any other description type throws InvalidCastException here rather than the argument
            // exceptions above.
            Device8kSurcharge sensor = (Device8kSurcharge)device.Description;
            // Every default field value is overwritten from the sensor description, so the field
            // initialisers matter only for the parameterless constructor.
            channel = sensor.SensorChannel;            
            logCapacitance = sensor.LogCapacitance;                                        
            minimumCapacitance = sensor.MinimumCapacitance;                                    
            maximumCapacitance = sensor.MaximumCapacitance;                        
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
