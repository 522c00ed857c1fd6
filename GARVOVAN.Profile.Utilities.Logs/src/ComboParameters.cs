/*
 * Shared settings for one sensor of a combo device at a monitoring point, extended by the pressure
 * and ultrasonic parameter classes. Each property here only stores its value, except ComboDevice.
 * ComboDevice is virtual so each subclass can override its setter to accept only the device kinds
 * it handles. Subclass constructors set ComboDevice first, usually from ComboDeviceOf, and then
 * copy the other fields from a configured device or from explicit arguments.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    using System;
    using System.Xml.Serialization;
    using GARVOVAN.Profile.Utilities.XmlConfiguration;
    using GARVOVAN.Profile.Utilities.Core;

    /// <summary>
    /// Summary description for ComboParameters.
    /// </summary>
    [Serializable()]
    public abstract class ComboParameters : DeviceParameters
    {
        #region  *** Public Properties ***

        /// <summary>
        /// A field initializer does not pass through a property setter, so a subclass setter that
        /// limits the kinds never checks this starting value.
        /// </summary>
        protected short comboDevice = 232;

		public virtual short ComboDevice
        {
            get { return comboDevice; }
            set { comboDevice = value; } 
        }

        protected float physicalOffset;
        public float PhysicalOffset
        {
            get { return physicalOffset; }
            set { physicalOffset = value; }
        }

        /// <summary>
        /// StoreData and Enable start true and Channel starts at 1, so an object built by the empty
        /// constructor and never loaded keeps those values.
        /// </summary>
        protected bool storeData = true;
        public bool StoreData
        {
            get { return storeData; }
            set { storeData = value; }
        }

        protected bool enable = true;
        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        protected short channel = 1;
        /// <summary>
        /// Channel representing the specific device being used.
        /// This device should appear once for each device type.
        /// </summary>
        public short Channel
        {
            get { return channel; }
            set { channel = value; }
        }

        protected ComboWhichTemperature temperatureSensor;
        public ComboWhichTemperature TemperatureSensor
        {
            get { return temperatureSensor; }
            set { temperatureSensor = value; }
        }

        protected float pipeHeight;
        public float PipeHeight
        {
            get { return pipeHeight; }
            set { pipeHeight = value; }
        }

        #endregion
        
        #region *** Public Methods ***

        protected ComboParameters()
        {
        }

        /// <summary>
        /// The combo device number of a configured device: its kind, and the second of the kind
        /// when it is not on the first installation.
        /// </summary>
        protected static short ComboDeviceOf(TritonComboDevice device)
        {
            // Installation number 0 selects the first kind of each family and any other number
            // selects the second, so a TritonPeak on installation 1 yields PeakCombo2. The type
            // checks run in order, and a device of none of the listed types falls back to its own
            // ComboDevice value.
            bool first = device.InstallationNumber == 0;
            if (device is TritonPeak) return (short)(first ? DeviceType.PeakCombo1 : DeviceType.PeakCombo2);
            if (device is TritonAvGated) return (short)(first ? DeviceType.AVGated1 : DeviceType.AVGated2);
            if (device is TritonSurface) return (short)(first ? DeviceType.SurfaceCombo1 : DeviceType.SurfaceCombo2);
            if (device is TritonSmartBat) return (short)(first ? DeviceType.TritonSmartBat1 : DeviceType.TritonSmartBat2);
            if (device is TritonPeakSlimLine) return (short)(first ? DeviceType.PeakSL1 : DeviceType.PeakSL2);
            return (short)device.ComboDevice;
        }

        #endregion
    }

}
