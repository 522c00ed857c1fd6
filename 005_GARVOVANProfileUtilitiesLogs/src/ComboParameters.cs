namespace GARVOVAN.Profile.Utilities.Logs
{
    using System;
    using System.Xml.Serialization;
    using GARVOVAN.FileIO;
    using GARVOVAN.Profile.Utilities.Core;

    /// <summary>
    /// Summary description for ComboParameters.
    /// </summary>
    [Serializable()]
    public abstract class ComboParameters : DeviceParameters
    {
        #region  *** Public Properties ***

        /// <summary>
        /// Default type used when a derived class does not set one; derived setters check values,
        /// but this field is not checked.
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
        /// New parameters store data and are enabled unless told otherwise.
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

        /// <summary>
        /// Channel starts at 1; no range is checked.
        /// </summary>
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

        /// <summary>
        /// Pipe height is set from the constructor argument and used in the combined depth
        /// adjustment of the pressure results.
        /// </summary>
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

        #endregion
    }

}
