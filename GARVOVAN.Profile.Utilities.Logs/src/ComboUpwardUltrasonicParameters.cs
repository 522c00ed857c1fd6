/*
 * Holds the upward ultrasonic settings of a combo device and carries them with the shared base
 * fields such as channel, pipe height and monitoring point. There are three ways to build it: a
 * default object, a copy of a configured device, or explicit values. The two non-default
 * constructors assign ComboDevice through the overriding setter before anything else. The type
 * from ComboDeviceOf must therefore be one of the six accepted values, or construction throws and
 * no other field is copied. After construction, every value is a plain property with no further
 * checks.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    using System;
    using System.Xml.Serialization;
    using GARVOVAN.Profile.Utilities.Core;
    using GARVOVAN.Profile.Utilities.XmlConfiguration;

    /// <summary>
    /// Ultrasonic parameters to be used in MonPtParameters.
    /// </summary>
    [Serializable()]
    public class ComboUpwardUltrasonicParameters : ComboParameters
    {
        #region *** Public Properties ***

        /// <summary>
        /// These fields are the upward-specific settings and start at zero. dacGain is a float
        /// here, so device values are copied as they are, without the short narrowing used by the
        /// downward ultrasonic class.
        /// </summary>
        private float electronicOffset;
        private short deadband;
        private short flowType;
        private float dacGain;
        private float pingAmplitude;

        /// <summary>
        /// Leaves the upward fields, offsets and temperature sensor at zero, while StoreData,
        /// Enable and Channel keep the base defaults of true, true and 1.
        /// </summary>
        public ComboUpwardUltrasonicParameters()
        {
            // Default type set on the field, so the setter's check is skipped.
            this.comboDevice = 232;
        }

		/// <summary>
		/// Loads values from an existing device.
		/// </summary>
		/// <param name="device">Device to load values from.</param>
        public ComboUpwardUltrasonicParameters(TritonComboDevice device, float ultPipeHeight)
        {
            // Validated first, so an unsupported type throws before the description is checked.
            this.ComboDevice = ComboDeviceOf(device);
            // This is the same installation number that chose the first or second type in
            // ComboDeviceOf. For example, a TritonPeak on installation 0 gives PeakCombo1 and
            // monitoring point 0.
            this.monitoringPoint = device.InstallationNumber;
            this.pipeHeight = ultPipeHeight;
            // Combo1 types read a Combo1 description and profiler types a profiler description.
            // Everything else reaches the PeakSF cast, which throws if the description is another
            // class.
            if (device is TritonPeak)
            {
                // All three branches copy the same ten values and differ only in the class they
                // cast to, so any new setting must be added to each branch.
                TritonPeak dev = (TritonPeak)device;
                // The device's sensor value is cast to the enum without a range check.
                temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.electronicOffset = dev.UltrasonicElectronicOffset;
                this.deadband = dev.UltrasonicDeadband;
                this.flowType = dev.VelocityFlowType;
                this.dacGain = dev.UltrasonicDacGain;
                this.pingAmplitude = dev.UltrasonicPingAmplitude;
                this.storeData = dev.UltrasonicStoreData;
                this.enable = dev.UltrasonicEnable;
                this.physicalOffset = dev.PhysicalOffset;
                this.channel = dev.Channel;
            }
            else if (device is TritonAvGated)
            {
                TritonAvGated dev = (TritonAvGated)device;
                temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.electronicOffset = dev.UltrasonicElectronicOffset;
                this.deadband = dev.UltrasonicDeadband;
                this.flowType = dev.VelocityFlowType;
                this.dacGain = dev.UltrasonicDacGain;
                this.pingAmplitude = dev.UltrasonicPingAmplitude;
                this.storeData = dev.UltrasonicStoreData;
                this.enable = dev.UltrasonicEnable;
                this.physicalOffset = dev.PhysicalOffset;
                this.channel = dev.Channel;
            }
            else
            {
                TritonPeakSlimLine dev = (TritonPeakSlimLine)device;
                temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.electronicOffset = dev.UltrasonicElectronicOffset;
                this.deadband = dev.UltrasonicDeadband;
                this.flowType = dev.VelocityFlowType;
                this.dacGain = dev.UltrasonicDacGain;
                this.pingAmplitude = dev.UltrasonicPingAmplitude;
                this.storeData = dev.UltrasonicStoreData;
                this.enable = dev.UltrasonicEnable;
                this.physicalOffset = dev.PhysicalOffset;
                this.channel = dev.Channel;
            }
        }

        /// <summary>
        /// Apart from the type, every argument is stored unchecked, including a channel or
        /// monitoring point of any value.
        /// </summary>
        public ComboUpwardUltrasonicParameters(DeviceType type, int monPt, float ultPipeHeight,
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

        /// <summary>
        /// Overrides the base's unchecked property so that property assignments, including those in
        /// both non-default constructors, are limited to the listed types. The default constructor
        /// bypasses this by writing the field directly.
        /// </summary>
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
                switch ((DeviceType)value)
                {
                    case DeviceType.PeakCombo1:
                    case DeviceType.AVGated1:
                    case DeviceType.PeakCombo2:
                    case DeviceType.AVGated2:
                    case DeviceType.PeakSL1:
                    case DeviceType.PeakSL2:
                        comboDevice = value;
                        break;
                    default:
                        // A plain Exception is thrown, so callers cannot tell this failure apart
                        // by exception type.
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

        /// <summary>
        /// In the device constructor this is filled from the device's VelocityFlowType.
        /// </summary>
        public short FlowType
        {
            get { return flowType; }
            set { flowType = value; }
        }

        /// <summary>
        /// Float, unlike the short DacGain of ComboUltrasonicParameters, so values are not
        /// interchangeable between the two classes without conversion.
        /// </summary>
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
