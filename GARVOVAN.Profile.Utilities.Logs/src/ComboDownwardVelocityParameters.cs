using System;
using System.Xml.Serialization;

using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Velocity parameters for a combo downward device
    /// </summary>
    public class ComboDownwardVelocityParameters : ComboParameters
    {
        #region Constructors
        /// <summary>
        /// Constructor from device
        /// </summary>
        /// <param name="device">Device</param>
        public ComboDownwardVelocityParameters(TritonComboDevice device)
        {
            // Only COMBO3 and COMBO3_2G are accepted. The check runs before the null check, so a
            // wrong type throws first.
            ComboDevice = ComboDeviceOf(device);

            this.monitoringPoint = device.InstallationNumber;
            // The device must be a Surface combo. Any other type throws InvalidCastException.
            TritonSurface d = (TritonSurface)device;
            this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
            this.sensitivity = d.SurfaceVelocitySensitivity;
            this.direction = d.SurfaceVelocityDirection;
            this.frequency = d.SurfaceVelocityFrequency;
            this.maximum = d.SurfaceVelocityMaximum;
            this.storeData = d.SurfaceVelocityStoreData;
            this.enable = d.SurfaceVelocityEnable;
            this.duration = d.SurfaceVelocityDuration;
            this.dacGain = d.SurfaceVelocityDacGain;
            this.pingAmplitude = d.SurfaceVelocityPingAmplitude;
            this.frequency = d.SurfaceVelocityFrequency;
            // The configured device keeps no coefficients, so both stay at 0.
            this.channel = d.Channel;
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
        /// <param name="velStoreData">Flag to store data?</param>
        /// <param name="velEnable">Flag to enable?</param>
        /// <param name="velFrequency">Transducer frequency in MHz</param>
        /// <param name="velChannel">Velocity channel</param>
        public ComboDownwardVelocityParameters(DeviceType type,
            int monPt,
            ComboWhichTemperature velTempSensor,
            int velSensitivity,
            short velDirection,
            short velFlowType,
            float velDuration,
            float velMaximum,
            float velDacGain,
            float velPingAmp,
            bool velStoreData,
            bool velEnable,
            float velFrequency,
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
            this.storeData = velStoreData;
            this.enable = velEnable;
            this.dacGain = velDacGain;
            this.pingAmplitude = velPingAmp;
            this.frequency = velFrequency;
            this.channel = velChannel;
        }

        /// <summary>
        /// Default constructor for serialization
        /// </summary>
        public ComboDownwardVelocityParameters()
            : base()
        {
        }
        #endregion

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
        /// Transducer frequency in MHz
        /// </summary>
        private float frequency;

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
        /// Velocity coefficient a
        /// </summary>
        private float coefficientA;
        
        /// <summary>
        /// Velocity coefficient b
        /// </summary>
        private float coefficientB;
        #endregion

        #region GettersAndSetters
        /// <summary>
        /// Combo device type
        /// </summary>
        public override short ComboDevice
        {
            get { return this.comboDevice; }
            // Only COMBO3 and COMBO3_2G are accepted. Any other value throws, including during XML
            // deserialization.
            set
            {
                switch ((DeviceType)value)
                {
                    case DeviceType.SurfaceCombo1:
                    case DeviceType.SurfaceCombo2:
                        this.comboDevice = value;
                        break;
                    default:
                        throw new Exception("Device type must be combo 3 device.");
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
        #endregion
    }
}
