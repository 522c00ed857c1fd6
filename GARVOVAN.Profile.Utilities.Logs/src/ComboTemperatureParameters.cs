/*
 * Builds the temperature settings for a combo device, either copied from a configured device or
 * taken from explicit values. Both filled constructors first assign ComboDevice through the
 * overriding setter, which accepts only the ten listed combo types and throws otherwise. Because
 * of that, no field is set for a rejected type. The device constructor then switches on the
 * accepted type, casts the device to its concrete class, and copies the sensor, enable, store-data
 * and channel settings. The parameterless constructor leaves the base defaults in place so
 * serialization can fill the object.
 */
using System;
using System.Xml.Serialization;

using GARVOVAN.Profile.Utilities.XmlConfiguration;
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
        public ComboTemperatureParameters(TritonComboDevice device)
        {
            // This must run before the switch, since the switch reads ComboDevice back. The setter
            // admits exactly the ten types that the five cases below cover, so every type that
            // gets past it reaches a case.
            ComboDevice = ComboDeviceOf(device);

            monitoringPoint = device.InstallationNumber;
            // The five branches do the same four copies. They differ only in the concrete class
            // each one casts to.
            switch ((DeviceType)ComboDevice)
            {
                case DeviceType.PeakCombo1:
                case DeviceType.PeakCombo2:
                    {
                        // If the device's class does not match the type it reports, this cast
                        // throws InvalidCastException.
                        TritonPeak d = (TritonPeak)device;
                        // A cast to an enum does not check that the value is a named member, so an
                        // out-of-range sensor value is stored as it is.
                        this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
                        this.enable = d.TemperatureEnable;
                        this.storeData = d.TemperatureStoreData;
                        this.channel = d.Channel;
                        break;
                    }
                case DeviceType.SurfaceCombo1:
                case DeviceType.SurfaceCombo2:
                    {
                        TritonSurface d3 = (TritonSurface)device;
                        this.temperatureSensor = (ComboWhichTemperature)d3.TemperatureSensor;
                        this.enable = d3.TemperatureEnable;
                        this.storeData = d3.TemperatureStoreData;
                        this.channel = d3.Channel;
                        break;
                    }
                case DeviceType.TritonSmartBat1:
                case DeviceType.TritonSmartBat2:
                    {
                        TritonSmartBat d = (TritonSmartBat)device;
                        this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
                        this.enable = d.TemperatureEnable;
                        this.storeData = d.TemperatureStoreData;
                        this.channel = d.Channel;
                        break;
                    }
                case DeviceType.PeakSL1:
                case DeviceType.PeakSL2:
                    {
                        TritonPeakSlimLine d = (TritonPeakSlimLine)device;
                        this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
                        this.enable = d.TemperatureEnable;
                        this.storeData = d.TemperatureStoreData;
                        this.channel = d.Channel;
                        break;
                    }
                case DeviceType.AVGated1:
                case DeviceType.AVGated2:
                    {
                        TritonAvGated d = (TritonAvGated)device;
                        this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
                        this.enable = d.TemperatureEnable;
                        this.storeData = d.TemperatureStoreData;
                        this.channel = d.Channel;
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
        public ComboTemperatureParameters(DeviceType type,
            int monPt,
            ComboWhichTemperature tempSensor,
            bool tempStoreData,
            bool tempEnable,
            short tempChannel)
        {
            // Cast to short so the value goes through the same validating setter. For example,
            // passing any non-combo DeviceType throws here, before monitoringPoint or any other
            // field is assigned.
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
            set 
            {
                // Any short converts to DeviceType without error. Values that match none of the
                // cases fall to the default branch and throw.
                switch ((DeviceType)value)
                {
                    case DeviceType.PeakCombo1:
                    case DeviceType.SurfaceCombo1:
                    case DeviceType.TritonSmartBat1:
                    case DeviceType.PeakSL1:
                    case DeviceType.AVGated1:
                    case DeviceType.PeakCombo2:
                    case DeviceType.SurfaceCombo2:
                    case DeviceType.TritonSmartBat2:
                    case DeviceType.PeakSL2:
                    case DeviceType.AVGated2:
                        // The value is stored only after it has matched a listed case. A rejected
                        // value leaves the previous comboDevice unchanged.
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
