/*
 * Holds the settings of two analog outputs, A and B: a 4mA limit, a 20mA limit, a manual value, a
 * manual-enable flag, a hold-on-error flag and the SystemVariable that drives each output.
 * GetAsByteArray packs them into a 96-byte block of 4-byte floats, and the byte-array constructor
 * unpacks the same offsets, with channel A at 0 and channel B at 48. AllSystemParameters reads
 * this block straight after the analog input block and moves past it by the length GetAsByteArray
 * returns, so the offsets and the length must stay consistent.
 */
using System;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Core
{
    /// <summary>
    /// 4mA and 20mA levels
    /// </summary>
    [Serializable]
    public class AnalogOutputParameters
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AnalogOutputParameters()
        {
            //  Do nothing
        }

        /// <summary>
        /// Full Constructor.
        /// </summary>
        public AnalogOutputParameters(float Limit4A, float Limit20A, float ManualA, bool EnableA, bool HoldA, SystemVariable VariableA,
            float Limit4B, float Limit20B, float ManualB, bool EnableB, bool HoldB, SystemVariable VariableB)
        {
            // Values are taken as given; nothing ties the two limits together or keeps the manual
            // value within their range.
            limit4mARangeA = Limit4A;
            limit20mARangeA = Limit20A;
            manualValueA = ManualA;
            manualEnableA = EnableA;
            holdOnErrorA = HoldA;
            whichVariableA = VariableA;

            limit4mARangeB = Limit4B;
            limit20mARangeB = Limit20B;
            manualValueB = ManualB;
            manualEnableB = EnableB;
            holdOnErrorB = HoldB;
            whichVariableB = VariableB;
        }

        /// <summary>
        /// Byte Array Constructor
        /// </summary>
        public AnalogOutputParameters(byte[] Data, int Offset)
        {
            // Channel A is read from Offset through Offset+23. Data must hold at least Offset+72
            // bytes, or BitConverter throws once channel B is reached.
            limit4mARangeA = BitConverter.ToSingle(Data, Offset);
            limit20mARangeA = BitConverter.ToSingle(Data, Offset + 4);
            manualValueA = BitConverter.ToSingle(Data, Offset + 8);
            // A flag is true only when the stored float equals exactly 1, so 0, 2 or any other
            // value reads as false.
            manualEnableA = BitConverter.ToSingle(Data, Offset + 12) == 1;
            holdOnErrorA = BitConverter.ToSingle(Data, Offset + 16) == 1;
            // The float is truncated to int and turned into a SystemVariable by Enum.ToObject,
            // which does not reject numbers that are not declared members of the enum.
            whichVariableA = (SystemVariable)Enum.ToObject(typeof(SystemVariable), (int)BitConverter.ToSingle(Data, Offset + 20));

            // Channel B starts 48 bytes in, so bytes 24 to 47 are skipped.
            limit4mARangeB = BitConverter.ToSingle(Data, Offset + 48);
            limit20mARangeB = BitConverter.ToSingle(Data, Offset + 52);
            manualValueB = BitConverter.ToSingle(Data, Offset + 56);
            manualEnableB = BitConverter.ToSingle(Data, Offset + 60) == 1;
            holdOnErrorB = BitConverter.ToSingle(Data, Offset + 64) == 1;
            whichVariableB = (SystemVariable)Enum.ToObject(typeof(SystemVariable), (int)BitConverter.ToSingle(Data, Offset + 68));
        }

        /// <summary>
        /// Copy the data to a byte array.
        /// </summary>
        public byte[] GetAsByteArray()
        {
            // A new array is all zeros, so the unused bytes 24-47 and 72-95 are written as zeros.
            // Its length of 96 is what the caller adds to its running offset.
            byte[] Data = new byte[96];
            Array.Copy(BitConverter.GetBytes(limit4mARangeA), 0, Data, 0, 4);
            Array.Copy(BitConverter.GetBytes(limit20mARangeA), 0, Data, 4, 4);
            Array.Copy(BitConverter.GetBytes(manualValueA), 0, Data, 8, 4);
            // Booleans go out as 1.0f or 0.0f, which are exactly the values the byte-array
            // constructor maps back to true and false.
            float val = (manualEnableA) ? 1 : 0;
            Array.Copy(BitConverter.GetBytes(val), 0, Data, 12, 4);
            val = (holdOnErrorA) ? 1 : 0;
            Array.Copy(BitConverter.GetBytes(val), 0, Data, 16, 4);
            // The enum is cast to float through its underlying number; a member numbered 2, for
            // example, is written as 2.0f and read back as that member.
            Array.Copy(BitConverter.GetBytes((float)whichVariableA), 0, Data, 20, 4);

            // Channel B uses channel A's layout shifted by 48 bytes.
            Array.Copy(BitConverter.GetBytes(limit4mARangeB), 0, Data, 48, 4);
            Array.Copy(BitConverter.GetBytes(limit20mARangeB), 0, Data, 52, 4);
            Array.Copy(BitConverter.GetBytes(manualValueB), 0, Data, 56, 4);
            val = (manualEnableB) ? 1 : 0;
            Array.Copy(BitConverter.GetBytes(val), 0, Data, 60, 4);
            val = (holdOnErrorB) ? 1 : 0;
            Array.Copy(BitConverter.GetBytes(val), 0, Data, 64, 4);
            Array.Copy(BitConverter.GetBytes((float)whichVariableB), 0, Data, 68, 4);
            
            return Data;
        }


        #endregion

        #region Member Variables

        // Output A
        private float limit4mARangeA = 0;
        /// <summary>
        /// By default the range is 0 to 20, manual forcing is on with a value of 10, hold on error
        /// is off, and Flow drives the output. Field initializers run before any constructor body,
        /// so the other constructors overwrite these values.
        /// </summary>
        private float limit20mARangeA = 20;
        private float manualValueA = 10;
        private bool manualEnableA = true;
        private bool holdOnErrorA = false;
        private SystemVariable whichVariableA = SystemVariable.Flow;

        // Output B
        private float limit4mARangeB = 0;
        private float limit20mARangeB = 20;
        private float manualValueB = 10;
        private bool manualEnableB = true;
        private bool holdOnErrorB = false;
        private SystemVariable whichVariableB = SystemVariable.Flow;

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the 4mA value Output.
        /// </summary>
        public float Limit4mARangeA
        {
            get { return limit4mARangeA; }
            set { limit4mARangeA = value; }
        }

        /// <summary>
        /// Gets and sets the 20mA value Output.
        /// </summary>
        public float Limit20mARangeA
        {
            get { return limit20mARangeA; }
            set { limit20mARangeA = value; }
        }

        /// <summary>
        /// Manual force output value.
        /// </summary>
        public float ManualValueA
        {
            get { return manualValueA; }
            set { manualValueA = value; }
        }

        /// <summary>
        /// Manual force output select.
        /// </summary>
        public bool ManualEnableA
        {
            get { return manualEnableA; }
            set { manualEnableA = value; }
        }

        /// <summary>
        /// Hold output on error.
        /// </summary>
        public bool HoldOnErrorA
        {
            get { return holdOnErrorA; }
            set { holdOnErrorA = value; }
        }

        /// <summary>
        /// System variable driving the output.
        /// </summary>
        public SystemVariable WhichVariableA
        {
            get { return whichVariableA; }
            set { whichVariableA = value; }
        }

        /// <summary>
        /// Gets and sets the 4mA value Output.
        /// </summary>
        public float Limit4mARangeB
        {
            get { return limit4mARangeB; }
            set { limit4mARangeB = value; }
        }

        /// <summary>
        /// Gets and sets the 20mA value Output.
        /// </summary>
        public float Limit20mARangeB
        {
            get { return limit20mARangeB; }
            set { limit20mARangeB = value; }
        }

        /// <summary>
        /// Manual force output value.
        /// </summary>
        public float ManualValueB
        {
            get { return manualValueB; }
            set { manualValueB = value; }
        }

        /// <summary>
        /// Manual force output select.
        /// </summary>
        public bool ManualEnableB
        {
            get { return manualEnableB; }
            set { manualEnableB = value; }
        }

        /// <summary>
        /// Hold output on error.
        /// </summary>
        public bool HoldOnErrorB
        {
            get { return holdOnErrorB; }
            set { holdOnErrorB = value; }
        }

        /// <summary>
        /// System variable driving the output.
        /// </summary>
        public SystemVariable WhichVariableB
        {
            get { return whichVariableB; }
            set { whichVariableB = value; }
        }

        #endregion
    }
}
