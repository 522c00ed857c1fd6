/*
 * Holds the configuration of an XIO device's two analog inputs, two analog outputs, two digital
 * inputs and two digital outputs as parallel arrays indexed 0 and 1. It also turns each slot's
 * entity code into a display name or unit. The device constructor checks the device type, copies
 * every slot from the TritonXIO description, records the monitoring point and then loads the
 * string resources from the Controls assembly; the parameterless constructor only loads the
 * resources. The analog input lookups are fixed switch tables, while the analog output and digital
 * names come from resource strings passed to ComboBoxHelper.
 */
using System;
using System.Text;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Core;
using System.Reflection;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// XIO device configuration parameters
    /// </summary>
    public class XIOParameters : DeviceParameters
    {
        /// <summary>
        /// Each array has two slots, one per input or output of that kind; index i in one array of
        /// a group describes the same channel as index i in the others.
        /// </summary>
        private short[] analogInputEntity = new short[2];
        private float[] analogInputMinimum = new float[2];
        private float[] analogInputMaximum = new float[2];
        private bool[] analogInputAverage = new bool[2];
        private bool[] analogInputStoreData = new bool[2];
        private bool[] analogInputStoreMin = new bool[2];
        private bool[] analogInputStoreMax = new bool[2];
        private bool[] analogInputStoreAvg = new bool[2];
        private short[] analogOutputEntity = new short[2];
        private float[] analogOutputMinimum = new float[2];
        private float[] analogOutputMaximum = new float[2];
        private float[] analogOutputManual = new float[2];
        private bool[] analogOutputEnableManual = new bool[2];
        private short[] digitalInputEntity = new short[2];
        private bool[] digitalInputStoreData = new bool[2];
        private short[] digitalOutputEntity = new short[2];

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device">XIO device</param>
        public XIOParameters(Device device)
        {
            // A null device fails here, before the type check reads device.Type.
            if (device == null)
            {
                throw new ArgumentNullException("XIO device is null");
            }

            // Only an exact DeviceType.Device8kNativeXIO passes; the rejected type goes into the
            // exception as the actual value.
            if (device.Type != DeviceType.Device8kNativeXIO)
            {
                throw new ArgumentOutOfRangeException("Type", device.Type, "Device type must be XIO");
            }

            // The cast relies on the type check above. Each of the description's arrays must hold
            // at least two entries, or the loop throws IndexOutOfRangeException.
            TritonXIO description = (TritonXIO)device;
            // Copies element by element into this object's own arrays, so later changes to the
            // description's arrays do not show up here; every element is a value type.
            for (short i = 0; i < 2; i++)
            {
                analogInputEntity[i] = description.AnalogInputEntity[i];
                analogInputMinimum[i] = description.AnalogInputMinimum[i];
                analogInputMaximum[i] = description.AnalogInputMaximum[i];
                analogInputAverage[i] = description.AnalogInputAverage[i];
                analogInputStoreData[i] = description.AnalogInputStoreData[i];
                analogInputStoreMin[i] = description.AnalogInputStoreMin[i];
                analogInputStoreMax[i] = description.AnalogInputStoreMax[i];
                analogInputStoreAvg[i] = description.AnalogInputStoreAvg[i];
                analogOutputEntity[i] = description.AnalogOutputEntity[i];
                analogOutputMinimum[i] = description.AnalogOutputMinimum[i];
                analogOutputMaximum[i] = description.AnalogOutputMaximum[i];
                analogOutputManual[i] = description.AnalogOutputManual[i];
                analogOutputEnableManual[i] = description.AnalogOutputEnableManual[i];
                digitalInputEntity[i] = description.DigitalInputEntity[i];
                digitalInputStoreData[i] = description.DigitalInputStoreData[i];
                digitalOutputEntity[i] = description.DigitalOutputEntity[i];
            }

            // The monitoring point comes from the device's installation number.
            base.monitoringPoint = device.InstallationNumber;
           
            // Resources load after all copying. Assembly.Load throws if the Controls assembly
            // cannot be found, so construction can fail here even for a valid device.
            LoadResourceManager();
           
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public XIOParameters()
        {
            // Without a device every slot keeps entity code 0. For example, GetAnalogInputName
            // returns None and GetAnalogOutputUnits returns FeetPerSecond for such a slot.
            LoadResourceManager();
        }

        /// <summary>
        /// Analog input entities
        /// </summary>
        public short[] AnalogInputEntity
        {
            // Returns the stored array itself, so a caller that writes elements through it changes
            // this object.
            get
            {
                return this.analogInputEntity;
            }
            // The array is stored as given. The lookup methods index it directly, so an array
            // shorter than two throws IndexOutOfRangeException for index 1.
            set
            {
                this.analogInputEntity = value;
            }
        }

        /// <summary>
        /// Analog input minimums
        /// </summary>
        public float[] AnalogInputMinimum
        {
            get
            {
                return this.analogInputMinimum;
            }
            set
            {
                this.analogInputMinimum = value;
            }
        }

        /// <summary>
        /// Analog input maximums
        /// </summary>
        public float[] AnalogInputMaximum
        {
            get
            {
                return this.analogInputMaximum;
            }
            set
            {
                this.analogInputMaximum = value;
            }
        }

        /// <summary>
        /// Analog input average
        /// </summary>
        public bool[] AnalogInputAverage
        {
            get
            {
                return analogInputAverage;
            }
            set
            {
                analogInputAverage = value;
            }
        }

        /// <summary>
        /// Log analog input values
        /// </summary>
        public bool[] AnalogInputStoreData
        {
            get
            {
                return this.analogInputStoreData;
            }
            set
            {
                this.analogInputStoreData = value;
            }
        }

        /// <summary>
        /// Log analog input minimums
        /// </summary>
        public bool[] AnalogInputStoreMin
        {
            get
            {
                return this.analogInputStoreMin;
            }
            set
            {
                this.analogInputStoreMin = value;
            }
        }

        /// <summary>
        /// Log analog input maximums
        /// </summary>
        public bool[] AnalogInputStoreMax
        {
            get
            {
                return this.analogInputStoreMax;
            }
            set
            {
                this.analogInputStoreMax = value;
            }
        }

        /// <summary>
        /// Log analog input averages
        /// </summary>
        public bool[] AnalogInputStoreAvg
        {
            get
            {
                return this.analogInputStoreAvg;
            }
            set
            {
                this.analogInputStoreAvg = value;
            }
        }

        /// <summary>
        /// Analog output entity
        /// </summary>
        public short[] AnalogOutputEntity
        {
            get
            {
                return this.analogOutputEntity;
            }
            set
            {
                this.analogOutputEntity = value;
            }
        }

        /// <summary>
        /// Analog output minimum
        /// </summary>
        public float[] AnalogOutputMinimum
        {
            get
            {
                return this.analogOutputMinimum;
            }
            set
            {
                this.analogOutputMinimum = value;
            }
        }

        /// <summary>
        /// Analog output maximums
        /// </summary>
        public float[] AnalogOutputMaximum
        {
            get
            {
                return this.analogOutputMaximum;
            }
            set
            {
                this.analogOutputMaximum = value;
            }
        }

        /// <summary>
        /// Analog output manual
        /// </summary>
        public float[] AnalogOutputManual
        {
            get
            {
                return analogOutputManual;
            }
            set
            {
                analogOutputManual = value;
            }
        }

        /// <summary>
        /// Analog output enable manual
        /// </summary>
        public bool[] AnalogOutputEnableManual
        {
            get
            {
                return analogOutputEnableManual;
            }
            set
            {
                analogOutputEnableManual = value;
            }
        }

        /// <summary>
        /// Digital input entity
        /// </summary>
        public short[] DigitalInputEntity
        {
            get
            {
                return this.digitalInputEntity;
            }
            set
            {
                this.digitalInputEntity = value;
            }
        }

        /// <summary>
        /// Log digital input
        /// </summary>
        public bool[] DigitalInputStoreData
        {
            get
            {
                return this.digitalInputStoreData;
            }
            set
            {
                this.digitalInputStoreData = value;
            }
        }

        /// <summary>
        /// Digital output entity
        /// </summary>
        public short[] DigitalOutputEntity
        {
            get
            {
                return this.digitalOutputEntity;
            }
            set
            {
                this.digitalOutputEntity = value;
            }
        }


        /// <summary>
        /// Load the strings from Controls
        /// </summary>
        private void LoadResourceManager()
        {
            // Loads the Controls assembly by its simple name and builds a ResourceManager over its
            // Strings resources; individual strings are read only when GetString is called.
            Assembly assembly = Assembly.Load("GARVOVAN.Profile.Utilities.Controls");
            controlsResManager = new ResourceManager("GARVOVAN.Profile.Utilities.Controls.Strings", assembly);
        }

        /// <summary>
        /// Set by LoadResourceManager; the name methods reload it when it is null before reading
        /// any string.
        /// </summary>
        private ResourceManager controlsResManager;

        /// <summary>
        /// Obtain the analog input entity name
        /// </summary>
        /// <param name="index">Analog input index</param>
        /// <returns>Analog input name</returns>
        public string GetAnalogInputName(short index)
        {
            // Any code missing from the table below, including the default 0, leaves the name as
            // None.
            string input = "None";
            // Codes come in consecutive pairs sixteen apart, and both codes of a pair give the
            // same prefix. The digit is index + 1, not taken from the code. For example, entity
            // 833 at index 1 gives VEL_A2, and 833 at index 0 gives VEL_A1.
            switch (AnalogInputEntity[index])
            {
                case 800:
                case 801:
                    input = string.Format("ANALOG{0}", index + 1);
                    break;
                case 816:
                case 817:
                    input = string.Format("DEPTH_A{0}", index + 1);
                    break;
                case 832:
                case 833:
                    input = string.Format("VEL_A{0}", index + 1);
                    break;
                case 848:
                case 849:
                    input = string.Format("Q_A{0}", index + 1);
                    break;
                case 864:
                case 865:
                    input = string.Format("TMP_A{0}", index + 1);
                    break;
                case 880:
                case 881:
                    input = string.Format("PH_A{0}", index + 1);
                    break;
            }
            return input;
        }

        

        /// <summary>
        /// Obtain the analog input unit
        /// </summary>
        /// <param name="index">Analog input index</param>
        /// <returns>Analog input unit</returns>
        public Units GetAnalogInputUnits(short index)
        {
            // Codes the table does not list give Other; 880 and 881 have a name in
            // GetAnalogInputName but no case here, so they also give Other.
            Units units = Units.Other;
            // Uses the same code pairs as GetAnalogInputName; for example, entity 816 or 817 gives
            // Inch and 864 or 865 gives Fahrenheit.
            switch (AnalogInputEntity[index])
            {
                case 800:
                case 801:
                    units = Units.Volts;
                    break;
                case 816:
                case 817://depth
                    units = Units.Inch;
                    break;
                case 832:
                case 833://velocity
                    units = Units.FeetPerSecond;
                    break;
                case 848:
                case 849:
                    units = Units.FeetCubedPerSecond;
                    break;
                case 864:
                case 865:
                    units = Units.Fahrenheit;
                    break;
            }
            return units;
        }

        /// <summary>
        /// Obtain the analog output name
        /// </summary>
        /// <param name="index">Analog output index</param>
        /// <returns>Analog output name</returns>
        public string GetAnalogOutputName(short index)
        {
            // Loads the manager first when it is null, so the GetString calls below do not hit a
            // null reference through this field.
            if (this.controlsResManager == null)
            {
                LoadResourceManager();
            }
            
            // The list starts with a None entry paired with -1, followed by three resource strings
            // joined in order with nothing between them. A missing key makes GetString return
            // null, which adds nothing to the concatenation.
            string comboList = "None,-1;" + this.controlsResManager.GetString("strLDArray") +
                this.controlsResManager.GetString("strLDArray2") + this.controlsResManager.GetString("strLDArray3");
            // The slot's entity code goes with the list to ComboBoxHelper to pick the name, so the
            // result depends on the resource text rather than on a table in this class.
            return ComboBoxHelper.GetComboBoxPairsString(comboList, analogOutputEntity[index]);                        
        }

        /// <summary>
        /// Obtain the analog output unit
        /// </summary>
        /// <param name="index">Analog output index</param>
        /// <returns>Analog output unit</returns>
        public Units GetAnalogOutputUnits(short index)
        {
            // Codes the table does not list give Other: 4 to 7, 21, 31, anything above 40 and any
            // negative code.
            Units units = Units.Other;
            // Reads the field directly, which is the same array the AnalogOutputEntity property
            // exposes. For example, code 15 gives SqIn, and code 25 or 35 gives Percent.
            switch (analogOutputEntity[index])
            {
                case 1:
                case 2:
                case 9:
                case 10:
                case 18:
                case 19:
                case 20:
                case 22:
                case 26:
                case 28:
                case 32:
                case 36:
                case 38:
                    units = Units.Inch;
                    break;
                case 0:
                case 8:
                case 14:
                case 23:
                case 27:
                case 29:
                case 33:
                case 37:
                case 39:
                    units = Units.FeetPerSecond;
                    break;
                case 12:
                case 13:
                case 16:
                case 17:
                case 24:
                case 34:
                    units = Units.FeetCubedPerSecond;
                    break;
                case 3:
                case 11:
                case 30:
                case 40:
                    units = Units.Fahrenheit;
                    break;
                case 15:
                    units = Units.SqIn;
                    break;
                case 25:
                case 35:
                    units = Units.Percent;
                    break;
            }
            return units;
        }

        /// <summary>
        /// Obtain the digital input name
        /// </summary>
        /// <param name="index">Digital input index</param>
        /// <returns>Digital input name</returns>
        public string GetDigitalInputName(short index)
        {
            // Same null guard as in GetAnalogOutputName.
            if (this.controlsResManager == null)
            {
                LoadResourceManager();
            }
            
            // The resource string is a format with {0} as the one-based input number and {1} as
            // the slot's entity code. If the key is missing, GetString returns null and
            // string.Format throws ArgumentNullException.
            string comboList = string.Format(this.controlsResManager.GetString("strDigitalInput"), index + 1, digitalInputEntity[index]);
            // The formatted list goes to ComboBoxHelper with the same entity code.
            return ComboBoxHelper.GetComboBoxPairsString(comboList, digitalInputEntity[index]);                        
        }

        /// <summary>
        /// Obtain the digital output name
        /// </summary>
        /// <param name="index">Digital output index</param>
        /// <returns>Digital output name</returns>
        public string GetDigitalOutputName(short index)
        {
            if (this.controlsResManager == null)
            {
                LoadResourceManager();
            }
            
            string comboList = this.controlsResManager.GetString("strDigitalOutput");
            // Formats in two steps with the same arguments as the digital input case: the
            // one-based output number, then the slot's entity code.
            comboList = string.Format(comboList, index + 1, digitalOutputEntity[index]);
            return ComboBoxHelper.GetComboBoxPairsString(comboList, digitalOutputEntity[index]);
        }
    }
}
