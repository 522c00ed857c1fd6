namespace GARVOVAN.Profile.Utilities.Logs
{
    using System;
    using System.Xml.Serialization;
    using GARVOVAN.Profile.Utilities.Core;

    /// <summary>
    /// Ultrasonic parameters to be used in MonPtParameters.
    /// </summary>
    [Serializable()]
    public class ComboUltrasonicParameters : ComboParameters
    {
        #region *** Public Properties ***

        /// <summary>
        /// Four pairs by default; the Pairs setter allows 1 to 12 and rejects null.
        /// </summary>
        private short[] pairs = new short[4];
        private short dacGain = 840;

        public ComboUltrasonicParameters()
        {
            // Sets the field directly so the setter's ultrasonic type check is not applied to this
            // default.
            this.comboDevice = 234;
        }

        /// <summary>
        /// Loads values from an existing device.
        /// </summary>
        /// <param name="device">Device to load values from.</param>
        public ComboUltrasonicParameters(GARVOVAN.FileIO.Device device, float ultPipeHeight)
        {
            // Goes through the validating setter first, so a non-ultrasonic type throws before the
            // description is read.
            this.ComboDevice = (short)device.Type;
            if (device.Description == null)
                throw new ArgumentNullException("Device description is null");
            pipeHeight = ultPipeHeight;
            this.monitoringPoint = device.MonitoringPoint;
            // Combo3 types use the Combo3 description; every other accepted type is read as an
            // Ultra description, and a description of another class throws InvalidCastException.
            if (device.Type == GARVOVAN.FileIO.DeviceTypes.Combo3_Ultrasonic || device.Type == GARVOVAN.FileIO.DeviceTypes.Combo3_Combined)
            {
                this.LoadCombo3(device);
                return;
            }
            this.LoadUltra(device);
        }

        public ComboUltrasonicParameters(GARVOVAN.FileIO.DeviceTypes type, int monPt, float ultPipeHeight,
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
            // Through the setter, so null or out-of-range pair arrays throw here; the array is
            // kept, not copied.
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
                // Only the four ultrasonic types are accepted; any other value throws, including
                // from constructors.
                switch ((GARVOVAN.FileIO.DeviceTypes)value)
                {
                    case GARVOVAN.FileIO.DeviceTypes.Combo3_Ultrasonic:
                    case GARVOVAN.FileIO.DeviceTypes.Combo2_UltrasonicPeakFlow:
                    case GARVOVAN.FileIO.DeviceTypes.Combo3_Combined:
                    case GARVOVAN.FileIO.DeviceTypes.Combo2New_UltrasonicPeakFlow:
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
                if (value == null)
                    throw new Exception("Pairs are null.");
                // Counts outside 1 to 12 throw; the message text is passed as the parameter name.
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

        private void LoadCombo3(GARVOVAN.FileIO.Device device)
        {
            GARVOVAN.FileIO.Device8kCombo3 dev = (GARVOVAN.FileIO.Device8kCombo3)device.Description;
            // The first offset entry is the ultrasonic offset and the second is blanking, so the
            // description must hold at least two entries or indexing throws.
            this.offset = dev.UltrasonicOffsets[0];
            this.enable = dev.UltrasonicEnable;
            this.disableSurchargeDetection = dev.UltrasonicDisableSurchargeDetection;
            this.physicalOffset = dev.SensorPhysicalOffset;
            // Narrowed to short; a value outside the short range would wrap.
            this.dacGain = (short)dev.UltrasonicDacGain;
            this.mode = dev.UltrasonicMode;
            this.blanking = dev.UltrasonicOffsets[1];
            this.storeData = dev.UltrasonicStoreData;
            this.channel = dev.SensorChannel;
            this.temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
        }

        private void LoadUltra(GARVOVAN.FileIO.Device device)
        {
            // Same field mapping as LoadCombo3, from the Ultra description; pairs stay at their
            // default.
            GARVOVAN.FileIO.Device8kUltra dev = (GARVOVAN.FileIO.Device8kUltra)device.Description;
            this.offset = dev.UltrasonicOffsets[0];
            this.enable = dev.UltrasonicEnable;
            this.disableSurchargeDetection = dev.UltrasonicDisableSurchargeDetection;
            this.dacGain = (short)dev.UltrasonicDacGain;
            this.mode = dev.UltrasonicMode;
            this.storeData = dev.UltrasonicStoreData;
            this.physicalOffset = dev.SensorPhysicalOffset;
            this.blanking = dev.UltrasonicOffsets[1];
            this.channel = dev.SensorChannel;
            this.temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
        }

        #endregion
    }
}
