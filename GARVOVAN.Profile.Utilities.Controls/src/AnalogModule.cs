namespace GARVOVAN.Profile.Utilities.Controls
{
    /// <summary>
    /// Plain data holder for one analog module; no setter checks ranges, so callers must keep
    /// minimums below maximums themselves.
    /// </summary>
    public class AnalogModule
    {
        /// <summary>
        /// Defaults to zero until a number is assigned; no other field is given a starting value
        /// except Style.
        /// </summary>
        private short number = 0;
        /// <summary>
        /// Gets or Sets the number for this Module instance.
        /// </summary>
        public short Number 
        {
            set
            {
                number = value;
            }
            get
            {
                return number;
            }
        }

        private short modbusID;
        /// <summary>
        /// Gets or Sets the Modbus ID for this Module instance.
        /// </summary>
        public short ModbusID 
        {
            set
            {
                modbusID = value;
            }
            get
            {
                return modbusID;
            }
        }

        private short inputOutput;
        /// <summary>
        /// Gets or Sets the Input or Output for this Module instance.
        /// </summary>
        public short InputOutput 
        {
            set
            {
                inputOutput = value;
            }
            get
            {
                return inputOutput;
            }
        }

        private short moduleRegister;
        /// <summary>
        /// Gets or Sets the Module Register for this Module instance.
        /// This is the register within the module FPGA code.
        /// </summary>
        public short ModuleRegister 
        {
            set
            {
                moduleRegister = value;
            }
            get
            {
                return moduleRegister;
            }
        }

        /// <summary>
        /// Starts at one rather than zero, so a module built without setting Style still has a
        /// style value of one.
        /// </summary>
        private short style = 1;
        /// <summary>
        /// Gets or Sets the Style for this Module instance.
        /// </summary>
        public short Style 
        {
            set
            {
                style = value;
            }
            get
            {
                return style;
            }
        }

        /// <summary>
        /// Raw register range, held as int so it can exceed the short range used by the register
        /// addresses.
        /// </summary>
        private int minRegister;
        /// <summary>
        /// Gets or Sets the Minimum Register for this Module instance.
        /// </summary>
        public int MinRegister 
        {
            set
            {
                minRegister = value;
            }
            get
            {
                return minRegister;
            }
        }

        private int maxRegister;
        /// <summary>
        /// Gets or Sets the Maximum Register for this Module instance.
        /// </summary>
        public int MaxRegister 
        {
            set
            {
                maxRegister = value;
            }
            get
            {
                return maxRegister;
            }
        }

        private short tritonRegister;
        /// <summary>
        /// Gets or Sets the Triton Register for this Module instance.
        /// This is the register where the Triton reads or writes the variable.
        /// </summary>
        public short TritonRegister 
        {
            set
            {
                tritonRegister = value;
            }
            get
            {
                return tritonRegister;
            }
        }

        /// <summary>
        /// Scaled range paired with MinRegister and MaxRegister; nothing here performs the scaling
        /// or checks the order.
        /// </summary>
        private float minVariable;
        /// <summary>
        /// Gets or Sets the Minimum Variable for this Module instance.
        /// </summary>
        public float MinVariable 
        {
            set
            {
                minVariable = value;
            }
            get
            {
                return minVariable;
            }
        }

        private float maxVariable;
        /// <summary>
        /// Gets or Sets the Maximum Variable for this Module instance.
        /// </summary>
        public float MaxVariable 
        {
            set
            {
                maxVariable = value;
            }
            get
            {
                return maxVariable;
            }
        }

        /// <summary>
        /// Defaults to false, so readings are not stored unless this is set.
        /// </summary>
        private bool storeData;
        /// <summary>
        /// Gets or Sets the Store Data flag for this Module instance.
        /// </summary>
        public bool StoreData 
        {
            set
            {
                storeData = value;
            }
            get
            {
                return storeData;
            }
        }
    }
}
