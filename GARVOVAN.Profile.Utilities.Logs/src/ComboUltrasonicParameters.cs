/*
 * Ultrasonic-sensor settings of a surface or smart-bat combo device, built empty, from a
 * configured TritonComboDevice, or from explicit values. The overriding ComboDevice setter admits
 * only those two families. Every constructor except the empty one sets the kind before anything
 * else, so a wrong kind throws early. The device constructor then calls LoadCombo3 for a
 * TritonSurface and LoadUltra for any other device, and both copy the same fields from different
 * device types.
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
    public class ComboUltrasonicParameters : ComboParameters
    {
        #region *** Public Properties ***

        /// <summary>
        /// Pairs start as four zero entries. The device constructor never loads pairs, so an object
        /// built from a device keeps this default.
        /// </summary>
        private short[] pairs = new short[4];
        private short dacGain = 840;

        public ComboUltrasonicParameters()
        {
            // The field is written directly, so the kind check in the overriding setter does not
            // run for this default.
            this.comboDevice = 234;
        }

        /// <summary>
        /// Loads values from an existing device.
        /// </summary>
        /// <param name="device">Device to load values from.</param>
        public ComboUltrasonicParameters(TritonComboDevice device, float ultPipeHeight)
        {
            this.ComboDevice = ComboDeviceOf(device);
            // Pipe height comes from the caller because neither load method reads one from the
            // device.
            pipeHeight = ultPipeHeight;
            this.monitoringPoint = device.InstallationNumber;
            if (device is TritonSurface)
            {
                this.LoadCombo3(device);
                return;
            }
            // Any non-surface device that reaches this line is cast to TritonSmartBat. Any other
            // type that passed the kind check therefore throws InvalidCastException there.
            this.LoadUltra(device);
        }

        public ComboUltrasonicParameters(DeviceType type, int monPt, float ultPipeHeight,
            ComboWhichTemperature ultTempSensor, short[] ultPairs, float ultOffset, bool ultDisableSurchargeDetection,
            short ultDacGain, float ultPhysicalOffset, bool ultStoreData, bool ultEnable,
            short ultChannel, short ultMode, float ultBlanking)
        {
            this.ComboDevice = (short)type;
            this.monitoringPoint = monPt;
            this.pipeHeight = ultPipeHeight;
            this.temperatureSensor = ultTempSensor;
            this.channel = ultChannel;
            this.enable = ultEnable;
            // Assigning through the property checks the array. A null or wrongly sized ultPairs
            // throws before offset and the later fields are set.
            this.Pairs = ultPairs;
            this.offset = ultOffset;
            this.disableSurchargeDetection = ultDisableSurchargeDetection;
            this.dacGain = ultDacGain;
            this.mode = ultMode;
            this.physicalOffset = ultPhysicalOffset;
            this.storeData = ultStoreData;
            this.blanking = ultBlanking;
        }

        public override short ComboDevice
        {
            get
            {
                return comboDevice;
            }
            set
            {
                // Accepts the first and second Surface and SmartBat kinds. Other values, including
                // the Peak and AVGated kinds, throw, so a Peak device cannot build ultrasonic
                // parameters.
                switch ((DeviceType)value)
                {
                    case DeviceType.SurfaceCombo1:
                    case DeviceType.TritonSmartBat1:
                    case DeviceType.SurfaceCombo2:
                    case DeviceType.TritonSmartBat2:
                        comboDevice = value;
                        break;
                    default:
                        throw new Exception("Device type must be an ultrasonic.");
                }
            }
        }

        public short[] Pairs
        {
            get { return pairs; }
            set
            {
                // A null array throws a plain Exception, and a length outside 1 to 12 throws
                // ArgumentOutOfRangeException. An accepted array is kept by reference, so later
                // changes the caller makes to it show through this property.
                if (value == null)
                    throw new Exception("Pairs are null.");
                if (value.Length < 1 || value.Length > 12)
                    throw new ArgumentOutOfRangeException("Must provide 1 to 12 pairs.");
                pairs = value;
            }
        }

        private float offset;

        public float Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        private float blanking;
        public float Blanking
        {
            get { return blanking; }
            set { blanking = value; }
        }

        private short mode;

        public short Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        private bool disableSurchargeDetection;

        public bool DisableSurchargeDetection
        {
            get { return disableSurchargeDetection; }
            set { disableSurchargeDetection = value; }
        }

        public short DacGain
        {
            get { return dacGain; }
            set { dacGain = value; }
        }

        #endregion

        #region  *** Private Methods ***

        /// <summary>
        /// Reads the ultrasonic values of a TritonSurface. The constructor has already checked the
        /// type, so this cast cannot fail when called from there.
        /// </summary>
        private void LoadCombo3(TritonComboDevice device)
        {
            TritonSurface dev = (TritonSurface)device;
            this.offset = dev.UltrasonicElectronicOffset;
            this.enable = dev.UltrasonicEnable;
            this.disableSurchargeDetection = dev.UltrasonicDisableSurchargeDetection;
            this.physicalOffset = dev.PhysicalOffset;
            this.dacGain = (short)dev.UltrasonicDacGain;
            this.mode = dev.UltrasonicMode;
            this.blanking = dev.UltrasonicBlanking;
            this.storeData = dev.UltrasonicStoreData;
            this.channel = dev.Channel;
            this.temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
        }

        private void LoadUltra(TritonComboDevice device)
        {
            TritonSmartBat dev = (TritonSmartBat)device;
            this.offset = dev.UltrasonicElectronicOffset;
            this.enable = dev.UltrasonicEnable;
            this.disableSurchargeDetection = dev.UltrasonicDisableSurchargeDetection;
            this.dacGain = (short)dev.UltrasonicDacGain;
            this.mode = dev.UltrasonicMode;
            this.storeData = dev.UltrasonicStoreData;
            this.physicalOffset = dev.PhysicalOffset;
            this.blanking = dev.UltrasonicBlanking;
            this.channel = dev.Channel;
            this.temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
        }

        #endregion
    }
}
