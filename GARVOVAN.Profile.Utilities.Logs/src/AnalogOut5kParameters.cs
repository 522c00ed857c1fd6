/*
 * Captures the configuration of one 5k analog output channel. The Device constructor takes the
 * channel number 1 to 4 from the device type and copies the entity, output limits, manual override
 * settings and hold-on-error flag from the Device5kAnalogOutput description. The parameterless
 * constructor starts at channel 1 with everything else at its default. Number is the only property
 * that validates its value.
 */
using System;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class AnalogOut5kParameters : DeviceParameters
    {
        #region private fields

        private int mEntity;                // The analog output entity ("FLOW", "VEL", "DEPTH", etc)
        private float mMinimumValue;        // The low limit of the output value (volts)
        private float mMaximumValue;        // The high limit of the output (volts)
        /// <summary>
        /// Only stored here; nothing in this class chooses between ManualValue and another output
        /// based on it.
        /// </summary>
        private bool mManualEnable;         // The analog output override enable
        private float mManualValue;         // The output value when in manual mode (volts)
        private bool mHoldOnError;          // Analog output hold on error enabled
        /// <summary>
        /// The 1-based channel number is kept in 1 to 4 by both the device constructor and the
        /// Number setter, and defaults to 1.
        /// </summary>
        private int mNumber = 1;            // The analog output number - 1

        #endregion

        #region constructors

        public AnalogOut5kParameters(Device device)
        {
            if (device == null)
            {
                throw new ArgumentNullException("Analog input device is null");
            }
            if (device.Description == null)
            {
                throw new ArgumentNullException("Analog output device description is null");
            }
            // OUT1..OUT4 map to 1..4. Any other type, input channels included, throws
            // ArgumentOutOfRangeException before the description cast.
            switch(device.Type)
            {
                case DeviceTypes.DEVICE_5K_ANALOG_OUT1: mNumber = 1; break;
                case DeviceTypes.DEVICE_5K_ANALOG_OUT2: mNumber = 2; break;
                case DeviceTypes.DEVICE_5K_ANALOG_OUT3: mNumber = 3; break;
                case DeviceTypes.DEVICE_5K_ANALOG_OUT4: mNumber = 4; break;
                default:
                    throw new ArgumentOutOfRangeException("Type", device.Type, "Device type must be an analog output");
            }

            // Throws InvalidCastException if the description is not a Device5kAnalogOutput.
            Device5kAnalogOutput circ = (Device5kAnalogOutput)device.Description;
            mEntity = circ.Entity;
            mMinimumValue = circ.MinimumValue;
            mMaximumValue = circ.MaximumValue;
            mManualEnable = circ.ManualEnable;
            mManualValue = circ.ManualValue;
            mHoldOnError = circ.HoldOnError;
        }

        public AnalogOut5kParameters() { }
        
        #endregion

        #region public propeties

        public int Number
        {
            get{ return mNumber; }
            set
            {
                // Out-of-range values such as 0 or 5 throw and leave the previous number
                // unchanged.
                if ((value >= 1) && (value <= 4))
                {
                    mNumber = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Analog output number must be 1 - 4.");
                }
            }
        }

        public int Entity
        {
            get{ return mEntity; }
            set{ mEntity = value; }
        }

        public float MinimumValue
        {
            get{ return mMinimumValue; }
            set{ mMinimumValue = value; }
        }

        public float MaximumValue
        {
            get{ return mMaximumValue; }
            set{ mMaximumValue = value; }
        }

        public float ManualValue
        {
            get{ return mManualValue; }
            set{ mManualValue = value; }
        }

        public bool ManualEnable
        {
            get{ return mManualEnable; }
            set{ mManualEnable = value; }
        }

        public bool HoldOnError
        {
            get { return mHoldOnError; }
            set { mHoldOnError = value; }
        }

        #endregion
    }
}
