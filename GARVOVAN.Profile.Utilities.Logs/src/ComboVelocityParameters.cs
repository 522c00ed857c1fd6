using System;
using System.Xml.Serialization;

using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Velocity parameters for a combo device
    /// </summary>
    public class ComboVelocityParameters : ComboParameters
    {
        #region Variables
        /// <summary>
        /// Sensitivity
        /// </summary>
        private int sensitivity = 10;
        
        /// <summary>
        /// Velocity direction in xml
        /// </summary>
        private short direction;
        
        /// <summary>
        /// Duration in seconds
        /// </summary>
        private float duration = 3.0f;
        
        /// <summary>
        /// Maximum distance in inches
        /// </summary>
        private float maximum;
        
        /// <summary>
        /// Flow type
        /// </summary>
        private short flowType;

        /// <summary>
        /// DAC Gain in dB
        /// </summary>
        private float dacGain;

        /// <summary>
        /// Ping amplitude in db
        /// </summary>
        private float pingAmplitude;

        /// <summary>
        /// Transducer frequency in MHz
        /// </summary>
        private float frequency = 1f;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor from a device
        /// </summary>
        /// <param name="device">Device</param>
        public ComboVelocityParameters(TritonComboDevice device)
        {
            // The setter runs first and only allows the COMBO1, COMBO3 and PEAK_SF families, so
            // the branches below cover every accepted type.
            ComboDevice = ComboDeviceOf(device);

            // Each branch casts the description to its concrete type. A description of another
            // type throws InvalidCastException.
            this.monitoringPoint = device.InstallationNumber;
            // Duration is not read from the description, so it keeps its 3-second default on this
            // path.
            if (device is TritonPeak)
            {
                TritonPeak d = (TritonPeak)device;
                this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
                this.sensitivity = d.VelocitySensitivity;
                this.direction = d.VelocityDirection;
                this.flowType = d.VelocityFlowType;
                this.maximum = d.VelocityMaximum;
                this.storeData = d.VelocityStoreData;
                this.enable = d.VelocityEnable;
                this.frequency = d.VelocityFrequency;
                this.dacGain = d.VelocityDacGain;
                this.pingAmplitude = d.VelocityPingAmplitude;
                this.Gain = d.VelocityGain;
                this.EnableScrubbing = d.VelocityScrubbing;
                this.channel = d.Channel;
            }
            else if (device is TritonPeakSlimLine)
            {
                TritonPeakSlimLine d = (TritonPeakSlimLine)device;
                this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
                this.sensitivity = d.VelocitySensitivity;
                this.direction = d.VelocityDirection;
                this.flowType = d.VelocityFlowType;
                this.maximum = d.VelocityMaximum;
                this.storeData = d.VelocityStoreData;
                this.enable = d.VelocityEnable;
                this.frequency = d.VelocityFrequency;
                this.dacGain = d.VelocityDacGain;
                this.pingAmplitude = d.VelocityPingAmplitude;
                this.Gain = d.VelocityGain;
                this.EnableScrubbing = d.VelocityScrubbing;
                this.channel = d.Channel;
            }
            else
            {
                TritonSurface d = (TritonSurface)device;
                this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
                this.sensitivity = d.VelocitySensitivity;
                this.direction = d.VelocityDirection;
                this.flowType = d.VelocityFlowType;
                this.maximum = d.VelocityMaximum;
                this.storeData = d.VelocityStoreData;
                this.enable = d.VelocityEnable;
                this.frequency = d.VelocityFrequency;
                this.dacGain = d.VelocityDacGain;
                this.pingAmplitude = d.VelocityPingAmplitude;
                this.Gain = d.VelocityGain;
                this.EnableScrubbing = d.VelocityScrubbing;
                this.channel = d.Channel;
            }
        }

        /// <summary>
        /// Constructor from parameters
        /// </summary>
        /// <param name="type">Device type</param>
        /// <param name="monPt">Monitoring point</param>
        /// <param name="velTempSensor">Temperature sensor</param>
        /// <param name="velSensitivity">Velocity sensitivity</param>
        /// <param name="velDirection">Comm-value of velocity direction</param>
        /// <param name="velFlowType">Comm-value of flow type</param>
        /// <param name="velDuration">Ping duration in seconds</param>
        /// <param name="velMaximum">Maximum distance in inches</param>
        /// <param name="velDacGain">DAC gain in dB</param>
        /// <param name="velPingAmp">Ping amplitude in dB</param>
        /// <param name="velFrequency">Transducer frequency in MHz</param>
        /// <param name="velStoreData">Flag to store data?</param>
        /// <param name="velEnable">Flag to enable?</param>
        /// <param name="velChannel">Velocity channel</param>
        public ComboVelocityParameters(DeviceType type,
            int monPt,
            ComboWhichTemperature velTempSensor,
            int velSensitivity,
            short velDirection,
            short velFlowType,
            float velDuration,
            float velMaximum,
            float velDacGain,
            float velPingAmp,
            float velFrequency,
            bool velStoreData,
            bool velEnable,
            short velChannel)
        {
            // This goes through the validating setter, so an unsupported type throws before any
            // other field is set.
            this.ComboDevice = (short)type;

            this.monitoringPoint = monPt;
            this.temperatureSensor = velTempSensor;
            this.sensitivity = velSensitivity;
            this.direction = velDirection;
            this.flowType = velFlowType;
            this.duration = velDuration;
            this.maximum = velMaximum;
            this.frequency = velFrequency;
            this.storeData = velStoreData;
            this.enable = velEnable;
            this.dacGain = velDacGain;
            this.pingAmplitude = velPingAmp;
            this.channel = velChannel;
        }

        /// <summary>
        /// Default constructor for serialization
        /// </summary>
        public ComboVelocityParameters()
            : base()
        {
        }
        #endregion

        #region GettersAndSetters
        /// <summary>
        /// Combo device type
        /// </summary>
        public override short ComboDevice
        {
            get { return this.comboDevice; }
            // ULTRA and PROFILER types are rejected here even though the temperature parameters
            // accept them.
            set 
            {
                switch ((DeviceType)value)
                {
                    case DeviceType.PeakCombo1:
                    case DeviceType.SurfaceCombo1:
                    case DeviceType.PeakSL1:
                    case DeviceType.PeakCombo2:
                    case DeviceType.SurfaceCombo2:
                    case DeviceType.PeakSL2:
                        this.comboDevice = value;
                        break;
                    default:
                        throw new Exception("Device type must be a combo 1 or 3 device.");
                }
            }
        }

        /// <summary>
        /// Sensitivity
        /// </summary>
        public int Sensitivity
        {
            get { return sensitivity; }
            set { sensitivity = value; }
        }

        /// <summary>
        /// Velocity direction in xml
        /// </summary>
        public short Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        /// <summary>
        /// Flow type
        /// </summary>
        public short FlowType
        {
            get { return flowType; }
            set { flowType = value; }
        }

        /// <summary>
        /// Duration in seconds
        /// </summary>
        public float Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        /// <summary>
        /// Maximum distance in inches
        /// </summary>
        public float Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        /// <summary>
        /// Gets or sets dac gain in dB
        /// </summary>
        public float DacGain
        {
            get { return this.dacGain; }
            set { this.dacGain = value; }
        }

        /// <summary>
        /// Gets or sets ping amplitude in dB
        /// </summary>
        public float PingAmplitude
        {
            get { return this.pingAmplitude; }
            set { this.pingAmplitude = value; }
        }

        /// <summary>
        /// Gets or sets frequency in mhz
        /// </summary>
        public float Frequency
        {
            get { return this.frequency; }
            set { this.frequency = value; }
        }

        /// <summary>
        /// Gets or sets the gain, and whether scrubbing is on
        /// </summary>
        public float Gain { get; set; }
        public bool EnableScrubbing { get; set; }
        #endregion
    }
}
