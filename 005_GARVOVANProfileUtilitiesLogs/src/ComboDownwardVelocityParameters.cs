using System;
using System.Xml.Serialization;

using GARVOVAN.FileIO;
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
        public ComboDownwardVelocityParameters(Device device)
        {
            // Only COMBO3 and COMBO3_2G are accepted. The check runs before the null check, so a
            // wrong type throws first.
            ComboDevice = (short)device.Type;

            // The cast below needs a description, so a device without one is rejected here.
            if (device.Description == null)
                throw new ArgumentNullException("Device description is null");

            this.monitoringPoint = device.MonitoringPoint;
            // The description must be a Device8kCombo3. Any other type throws
            // InvalidCastException.
            Device8kCombo3 d = (Device8kCombo3)device.Description;
            this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
            this.sensitivity = d.DownwardVelocitySensitivity;
            this.direction = d.DownwardVelocityDirection;
            this.frequency = d.DownwardVelocityFrequency;
            this.maximum = d.DownwardVelocityMaximum;
            this.storeData = d.DownwardVelocityStoreData;
            this.enable = d.DownwardVelocityEnable;
            this.duration = d.DownwardVelocityDuration;
            this.dacGain = d.DownwardVelocityDacGain;
            this.pingAmplitude = d.DownwardVelocityPingAmplitude;
            this.frequency = d.DownwardVelocityFrequency;
            // The coefficients are only set by this constructor. The parameter constructor leaves
            // both at 0.
            this.coefficientA = d.DownwardVelocityCoefficientA;
            this.coefficientB = d.DownwardVelocityCoefficientB;
            this.channel = d.SensorChannel;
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
        public ComboDownwardVelocityParameters(DeviceTypes type,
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
                switch ((DeviceTypes)value)
                {
                    case DeviceTypes.COMBO3:
                    case DeviceTypes.COMBO3_2G:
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
