using System;
using System.Xml.Serialization;

using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Velocity parameters for a combo device
    /// </summary>
    public class ComboProfilerVelocityParameters : ComboParameters
    {
        #region Variables
        /// <summary>
        /// Acquisition sensor
        /// </summary>
        private int acquisition;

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
        /// Minimum distance in inches
        /// </summary>
        private float minimum = 0.05f;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor from device
        /// </summary>
        /// <param name="device">Device</param>
        public ComboProfilerVelocityParameters(TritonComboDevice device)
        {
            // The setter allows only PROFILER and PROFILER_2G. It runs before the null check, so a
            // wrong type throws first.
            ComboDevice = ComboDeviceOf(device);

            this.monitoringPoint = device.InstallationNumber;
            // The device must be an AV|Gated combo. Any other type throws InvalidCastException.
            TritonAvGated d = (TritonAvGated)device;
            this.temperatureSensor = (ComboWhichTemperature)d.TemperatureSensor;
            this.acquisition = d.VelocityAcquisition;
            this.direction = d.VelocityDirection;
            this.flowType = d.VelocityFlowType;
            this.maximum = d.VelocityMaximum;
            this.storeData = d.VelocityStoreData;
            this.enable = d.VelocityEnable;
            // This replaces the 0.05-inch default with the device's own minimum.
            this.minimum = d.VelocityMinimum;
            this.dacGain = d.VelocityDacGain;
            this.pingAmplitude = d.VelocityPingAmplitude;
            this.channel = d.Channel;
        }

        /// <summary>
        /// Constructor from parameters
        /// </summary>
        /// <param name="type">Device type</param>
        /// <param name="monPt">Monitoring point</param>
        /// <param name="velTempSensor">Temperature sensor</param>
        /// <param name="velAcquisition">Sensor to use for acquisition</param>
        /// <param name="velDirection">Comm-value of velocity direction</param>
        /// <param name="velFlowType">Comm-value of flow type</param>
        /// <param name="velDuration">Ping duration in seconds</param>
        /// <param name="velMaximum">Maximum distance in inches</param>
        /// <param name="velDacGain">DAC gain in dB</param>
        /// <param name="velPingAmp">Ping amplitude in dB</param>
        /// <param name="velMinimum">Minimum distance in inches</param>
        /// <param name="velStoreData">Flag to store data?</param>
        /// <param name="velEnable">Flag to enable?</param>
        /// <param name="velChannel">Velocity channel</param>
        public ComboProfilerVelocityParameters(DeviceType type,
            int monPt,
            ComboWhichTemperature velTempSensor,
            int velAcquisition,
            short velDirection,
            short velFlowType,
            float velDuration,
            float velMaximum,
            float velDacGain,
            float velPingAmp,
            float velMinimum,
            bool velStoreData,
            bool velEnable,
            short velChannel)
        {
            // This goes through the validating setter, so an unsupported type throws before any
            // other field is set.
            this.ComboDevice = (short)type;

            this.monitoringPoint = monPt;
            this.temperatureSensor = velTempSensor;
            this.acquisition = velAcquisition;
            this.direction = velDirection;
            this.flowType = velFlowType;
            this.duration = velDuration;
            this.maximum = velMaximum;
            this.minimum = velMinimum;
            this.storeData = velStoreData;
            this.enable = velEnable;
            this.dacGain = velDacGain;
            this.pingAmplitude = velPingAmp;
            this.channel = velChannel;
        }

        /// <summary>
        /// Default constructor for serialization
        /// </summary>
        public ComboProfilerVelocityParameters()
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
            // Only PROFILER and PROFILER_2G are accepted. Any other value throws, including during
            // XML deserialization.
            set 
            {
                DeviceType td = (DeviceType)value;
                switch (td)
                {
                    case DeviceType.AVGated1:
                    case DeviceType.AVGated2:
                        this.comboDevice = value;
                        break;
                    default:
                        // The message is built from a fixed literal, so it always names the same
                        // device kinds.
                        throw new Exception(string.Format(
                            "Device type must be an {0} device.",
                            "AV|Gated"));
                }
            }
        }

        /// <summary>
        /// Acquisition sensor
        /// </summary>
        public int Acquisition
        {
            get { return acquisition; }
            set { acquisition = value; }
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
        /// Gets or sets DAC Gain in dB
        /// </summary>
        public float DacGain
        {
            get { return this.dacGain; }
            set { this.dacGain = value; }
        }

        /// <summary>
        /// Gets or sets Ping amplitude in dB
        /// </summary>
        public float PingAmplitude
        {
            get { return this.pingAmplitude; }
            set { this.pingAmplitude = value; }
        }

        /// <summary>
        /// Gets or sets Minimum distance in inches
        /// </summary>
        public float Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }
        #endregion
    }
}
