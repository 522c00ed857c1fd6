namespace GARVOVAN.Profile.Utilities.Logs
{
    using System;
    using System.Xml.Serialization;
    using GARVOVAN.Profile.Utilities.Core;

    /// <summary>
    /// Ultrasonic parameters to be used in MonPtParameters.
    /// </summary>
    [Serializable()]
    public class ComboUpwardUltrasonicParameters : ComboParameters
    {
        #region *** Public Properties ***

        private float electronicOffset;
        private short deadband;
        private short flowType;
        private float dacGain;
        private float pingAmplitude;

        public ComboUpwardUltrasonicParameters()
        {
            // Default type set on the field, so the setter's check is skipped.
            this.comboDevice = 232;
        }

		/// <summary>
		/// Loads values from an existing device.
		/// </summary>
		/// <param name="device">Device to load values from.</param>
        public ComboUpwardUltrasonicParameters(GARVOVAN.FileIO.Device device, float ultPipeHeight)
        {
            // Validated first, so an unsupported type throws before the description is checked.
            this.ComboDevice = (short)device.Type;
            if (device.Description == null)
                throw new ArgumentNullException("Device description is null");
            this.monitoringPoint = device.MonitoringPoint;
            this.pipeHeight = ultPipeHeight;
            // Combo1 types read a Combo1 description and profiler types a profiler description.
            // Everything else reaches the PeakSF cast, which throws if the description is another
            // class.
            if (device.Type == GARVOVAN.FileIO.DeviceTypes.Combo1_Ultrasonic || device.Type == GARVOVAN.FileIO.DeviceTypes.Combo1New_Ultrasonic)
            {
                GARVOVAN.FileIO.Device8kCombo1 dev = (GARVOVAN.FileIO.Device8kCombo1)device.Description;
                temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.electronicOffset = dev.UltrasonicElectronicOffset;
                this.deadband = dev.UltrasonicDeadband;
                this.flowType = dev.VelocityFlowType;
                this.dacGain = dev.UltrasonicDacGain;
                this.pingAmplitude = dev.UltrasonicPingAmplitude;
                this.storeData = dev.UltrasonicStoreData;
                this.enable = dev.UltrasonicEnable;
                this.physicalOffset = dev.SensorPhysicalOffset;
                this.channel = dev.SensorChannel;
            }
            else if (device.Type == GARVOVAN.FileIO.DeviceTypes.Combo2_Profiler || device.Type == GARVOVAN.FileIO.DeviceTypes.Combo2_Profiler_NoUL)
            {
                GARVOVAN.FileIO.Device8kProfiler dev = (GARVOVAN.FileIO.Device8kProfiler)device.Description;
                temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.electronicOffset = dev.UltrasonicElectronicOffset;
                this.deadband = dev.UltrasonicDeadband;
                this.flowType = dev.VelocityFlowType;
                this.dacGain = dev.UltrasonicDacGain;
                this.pingAmplitude = dev.UltrasonicPingAmplitude;
                this.storeData = dev.UltrasonicStoreData;
                this.enable = dev.UltrasonicEnable;
                this.physicalOffset = dev.SensorPhysicalOffset;
                this.channel = dev.SensorChannel;
            }
            else
            {
                GARVOVAN.FileIO.Device8kPeakSF dev = (GARVOVAN.FileIO.Device8kPeakSF)device.Description;
                temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.electronicOffset = dev.UltrasonicElectronicOffset;
                this.deadband = dev.UltrasonicDeadband;
                this.flowType = dev.VelocityFlowType;
                this.dacGain = dev.UltrasonicDacGain;
                this.pingAmplitude = dev.UltrasonicPingAmplitude;
                this.storeData = dev.UltrasonicStoreData;
                this.enable = dev.UltrasonicEnable;
                this.physicalOffset = dev.SensorPhysicalOffset;
                this.channel = dev.SensorChannel;
            }
        }

        public ComboUpwardUltrasonicParameters(GARVOVAN.FileIO.DeviceTypes type, int monPt, float ultPipeHeight,
            ComboWhichTemperature ultTempSensor, float ultElectronicOffset, short ultDeadband, short ultFlowType,
            float ultDacGain, float ultPingAmplitude, bool ultStoreData, bool ultEnable, short ultChannel)
        {
            // Unlike the pressure constructor, physical offset is not taken here and stays zero.
            this.ComboDevice = (short)type;
            this.monitoringPoint = monPt;
            this.pipeHeight = ultPipeHeight;
            this.temperatureSensor = ultTempSensor;
            this.channel = ultChannel;
            this.electronicOffset = ultElectronicOffset;
            this.deadband = ultDeadband;
            this.flowType = ultFlowType;
            this.dacGain = ultDacGain;
            this.pingAmplitude = ultPingAmplitude;
            this.storeData = ultStoreData;
            this.enable = ultEnable;
        }

        public override short ComboDevice
        {
            get
            {
                return comboDevice;
            }
            set
            {
                // Accepts Combo1 and Combo2 profiler and staff types; the staff types take the
                // PeakSF branch when loaded from a device.
                switch ((GARVOVAN.FileIO.DeviceTypes)value)
                {
                    case GARVOVAN.FileIO.DeviceTypes.Combo1_Ultrasonic:
                    case GARVOVAN.FileIO.DeviceTypes.Combo2_Profiler:
                    case GARVOVAN.FileIO.DeviceTypes.Combo1New_Ultrasonic:
                    case GARVOVAN.FileIO.DeviceTypes.Combo2_Profiler_NoUL:
                    case GARVOVAN.FileIO.DeviceTypes.Combo2_Staff:
                    case GARVOVAN.FileIO.DeviceTypes.Combo2_Staff_NoUL:
                        comboDevice = value;
                        break;
                    default:
                        throw new Exception("Device type must be combo 1 or 2 device.");
                }
            }
        }

        public float ElectronicOffset
        {
            get { return electronicOffset; }
            set { electronicOffset = value; }
        }

        public short Deadband
        {
            get { return deadband; }
            set { deadband = value; }
        }

        public short FlowType
        {
            get { return flowType; }
            set { flowType = value; }
        }

        public float DacGain
        {
            get { return dacGain; }
            set { dacGain = value; }
        }

        public float PingAmplitude
        {
            get { return pingAmplitude; }
            set { pingAmplitude = value; }
        }

        #endregion
    }
}
