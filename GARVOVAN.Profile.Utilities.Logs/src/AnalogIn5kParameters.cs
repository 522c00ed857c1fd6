/*
 * Captures the configuration of one 5k analog input channel from a Device and turns its numeric
 * entity code into a channel name and a Units value. The Device constructor derives the 1-based
 * channel number from the device type. It then copies the entity, value range, minimum input and
 * resistor value out of the Device5kAnalogInput description. The parameterless constructor leaves
 * everything to the properties. GetAnalogInputEntity and GetAnalogInputUnits read only the stored
 * entity, plus the number for the name, so they reflect whatever the properties were last set to.
 */
using System;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class AnalogIn5kParameters : DeviceParameters
    {
        #region Private Data
        private float minimumValue;    // The low volt low value of the logged value
        private float maximumValue;    // The high volt high value of the logged value

        private float minimumInput;
        private float resistorValue;

        /// <summary>
        /// The channel number is 1-based: 1 to 4 when taken from a device type, and 1 by default.
        /// </summary>
        private int number = 1;        // The analog input number - 1
        /// <summary>
        /// Stored as an int and compared against SystemVariable members cast to int in both lookup
        /// methods.
        /// </summary>
        private int entity;            // The analog input entity logged ("FLOW", "VEL", "DEPTH", etc)
        #endregion Private Data

        #region Constructors

        public AnalogIn5kParameters(Device device)
        {
            // Both null checks run before the type switch, so a null device or description fails
            // with ArgumentNullException whatever the type.
            if (device == null)
            {
                throw new ArgumentNullException("Analog input device is null");
            }
            if (device.Description == null)
            {
                throw new ArgumentNullException("Analog input device description is null");
            }

            // Maps IN1..IN4 to 1..4. Any other device type, analog outputs included, throws
            // ArgumentOutOfRangeException before the description is read.
            switch (device.Type)
            {
                case DeviceTypes.DEVICE_5K_ANALOG_IN1: number = 1; break;
                case DeviceTypes.DEVICE_5K_ANALOG_IN2: number = 2; break;
                case DeviceTypes.DEVICE_5K_ANALOG_IN3: number = 3; break;
				case DeviceTypes.DEVICE_5K_ANALOG_IN4: number = 4; break;
                default:
                    throw new ArgumentOutOfRangeException("Type", device.Type, "Device type must be an analog input");
            }

            // Throws InvalidCastException if the description is not a Device5kAnalogInput.
            Device5kAnalogInput circ = (Device5kAnalogInput)device.Description;
            entity = circ.Entity;
            minimumInput = circ.MinimumInput;
            minimumValue = circ.MinimumValue;
            maximumValue = circ.MaximumValue;
            resistorValue = circ.ResistorValue;
        }

        /// <summary>
        /// Leaves number at 1 and every other field at zero until the properties set them.
        /// </summary>
        public AnalogIn5kParameters()
        { 
        }
        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Returns and sets input number.
        /// </summary>
        public int Number
        {
            get
            {
                return number;
            }
            // Unlike the device constructor, this setter has no range check. Any int is accepted
            // and later appears verbatim in the name built by GetAnalogInputEntity.
            set
            {
                number = value;
            }
        }

        /// <summary>
        /// Returns and sets minimum value of logged variable.
        /// </summary>
        public float MinimumValue
        {
            get
            {
                return minimumValue;
            }
            set
            {
                minimumValue = value;
            }
        }

        /// <summary>
        /// Returns and sets maximum value of logged variable.
        /// </summary>
        public float MaximumValue
        {
            get
            {
                return maximumValue;
            }
            set
            {
                maximumValue = value;
            }
        }


        ///<summary>
        /// Returns the 5000i logged entity
        ///</summary>

        public int Entity
        {
            get
            {
                return entity;
            }
            set
            {
                entity = value;
            }
        }

        public float MinimumInput
        {
            get { return minimumInput; }
            set { minimumInput = value; }
        }

        public float ResistorValue
        {
            get { return resistorValue; }
            set { resistorValue = value; }
        }

        #endregion
		
        #region Public Methods
        /// <summary>
        /// Builds the channel name from a prefix chosen by entity, followed by the decimal channel
        /// number. For example, DEPTH_A with number 2 gives "DEPTH_A2", and CIRCULAR with number 3
        /// gives "ANALOG3". An entity outside the six handled members leaves the result null.
        /// </summary>
        public string GetAnalogInputEntity()
        {
            string entityString = null;
            switch (entity)
            {
                case (int)SystemVariable.CIRCULAR:
                    entityString = String.Format ("ANALOG{0:d}", number);
                    break;

                case (int)SystemVariable.DEPTH_A:
                    entityString = String.Format ("DEPTH_A{0:d}", number);
                    break;

                case (int)SystemVariable.VEL_A:
                    entityString = String.Format ("VEL_A{0:d}", number);
                    break;

                case (int)SystemVariable.Q_A:
                    entityString = String.Format ("Q_A{0:d}", number);
                    break;

                case (int)SystemVariable.TMP_A:
                    entityString = String.Format ("TMP_A{0:d}", number);
                    break;

                case (int)SystemVariable.PH_A:
                    entityString = String.Format ("PH_A{0:d}", number);
                    break;
            }
            return entityString;
        }

        /// <summary>
        /// Returns the actual Units enum for the given input number and entity. 
        /// Horrible hack to support units.
        /// </summary>
        public Units GetAnalogInputUnits()
        {
            // The channel number plays no part here, since only entity selects the unit. PH_A and
            // any unhandled entity both yield Units.UNDEFINED.
            Units units = Units.UNDEFINED;
            switch (entity)
            {
                case (int)SystemVariable.CIRCULAR:
                    units = Units.FEET;
                    break;

                case (int)SystemVariable.DEPTH_A:
                    units = Units.INCHES;
                    break;

                case (int)SystemVariable.VEL_A:
                    units = Units.FPS;
                    break;

                case (int)SystemVariable.Q_A:
                    units = Units.MGD;
                    break;

                case (int)SystemVariable.TMP_A:
                    units = Units.Fahrenheit;
                    break;

                case (int)SystemVariable.PH_A:
                    units = Units.UNDEFINED;
                    break;
            }
            return units;
        }
        #endregion Methods
    }
}
