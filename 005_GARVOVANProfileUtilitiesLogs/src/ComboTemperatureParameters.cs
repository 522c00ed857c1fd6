using System;
using System.Xml.Serialization;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Temperature parameters for combo device
    /// </summary>
    public class ComboTemperatureParameters : ComboParameters
    {
        /// <summary>
        /// Constructor from device
        /// </summary>
        /// <param name="device">Device</param>
        public ComboTemperatureParameters(Device device)
        {
            // ComboDevice is assigned first so an unsupported device type throws before the
            // description is read or cast. Moving this below the null check would change which
            // exception a caller sees.
            ComboDevice = (short)device.Type;

            // The casts below need a description, so a device without one is rejected here.
            if (device.Description == null)
                throw new ArgumentNullException("Device description is null");

            // Each case casts the description to its concrete type. A description of another type
            // throws InvalidCastException.
            monitoringPoint = device.MonitoringPoint;
            // There is no default case: the ComboDevice setter has already rejected every type not
            // listed here, so one of these branches always runs.
            switch (device.Type)
            {
                case DeviceTypes.COMBO1:
                case DeviceTypes.COMBO1_2G:
                    {
                        Device8kCombo1 d = (Device8kCombo1)device.Description;
                        // The stored sensor value is converted straight to the enum, with no range
                        // check.
                        this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
                        this.enable = d.TemperatureEnable;
                        this.storeData = d.TemperatureStoreData;
                        this.channel = d.SensorChannel;
                        break;
                    }
                case DeviceTypes.COMBO3:
                case DeviceTypes.COMBO3_2G:
                    {
                        Device8kCombo3 d3 = (Device8kCombo3)device.Description;
                        this.temperatureSensor = (ComboWhichTemperature)d3.TemperatureSensor;
                        this.enable = d3.TemperatureEnable;
                        this.storeData = d3.TemperatureStoreData;
                        this.channel = d3.SensorChannel;
                        break;
                    }
                case DeviceTypes.ULTRA:
                case DeviceTypes.ULTRA_2G:
                    {
                        Device8kUltra d = (Device8kUltra)device.Description;
                        this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
                        this.enable = d.TemperatureEnable;
                        this.storeData = d.TemperatureStoreData;
                        this.channel = d.SensorChannel;
                        break;
                    }
                case DeviceTypes.PEAK_SF:
                case DeviceTypes.PEAK_SF_2G:
                    {
                        Device8kPeakSF d = (Device8kPeakSF)device.Description;
                        this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
                        this.enable = d.TemperatureEnable;
                        this.storeData = d.TemperatureStoreData;
                        this.channel = d.SensorChannel;
                        break;
                    }
                case DeviceTypes.PROFILER:
                case DeviceTypes.PROFILER_2G:
                    {
                        Device8kProfiler d = (Device8kProfiler)device.Description;
                        this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
                        this.enable = d.TemperatureEnable;
                        this.storeData = d.TemperatureStoreData;
                        this.channel = d.SensorChannel;
                        break;
                    }
            }
        }

        /// <summary>
        /// Constructor from parameters
        /// </summary>
        /// <param name="type">Device type</param>
        /// <param name="monPt">Monitoring point</param>
        /// <param name="tempSensor">Temperature sensor</param>
        /// <param name="tempStoreData">Flag to store data?</param>
        /// <param name="tempEnable">Flag to enable?</param>
        /// <param name="tempChannel">Temperature channel</param>
        public ComboTemperatureParameters(DeviceTypes type,
            int monPt,
            ComboWhichTemperature tempSensor,
            bool tempStoreData,
            bool tempEnable,
            short tempChannel)
        {
            // This goes through the validating setter, so an unsupported type throws before any
            // other field is set.
            this.ComboDevice = (short)type;

            this.monitoringPoint = monPt;
            this.temperatureSensor = tempSensor;
            this.storeData = tempStoreData;
            this.enable = tempEnable;
            this.channel = tempChannel;
        }

        /// <summary>
        /// Default constructor for serialization
        /// </summary>
        public ComboTemperatureParameters()
            : base()
        {
        }

        #region GettersAndSetters
        /// <summary>
        /// Combo device type
        /// </summary>
        public override short ComboDevice
        {
            get { return this.comboDevice; }
            // This accepts every combo family, both plain and 2G. Any other value throws,
            // including during XML deserialization.
            set 
            {
                switch ((DeviceTypes)value)
                {
                    case DeviceTypes.COMBO1:
                    case DeviceTypes.COMBO3:
                    case DeviceTypes.ULTRA:
                    case DeviceTypes.PEAK_SF:
                    case DeviceTypes.PROFILER:
                    case DeviceTypes.COMBO1_2G:
                    case DeviceTypes.COMBO3_2G:
                    case DeviceTypes.ULTRA_2G:
                    case DeviceTypes.PEAK_SF_2G:
                    case DeviceTypes.PROFILER_2G:
                        this.comboDevice = value;
                        break;
                    default:
                        throw new Exception("Device type must be combo device.");
                }
            }
        }
        #endregion
    }
}
