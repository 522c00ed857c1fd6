/*
 * Holds the settings of two analog inputs, A and B, each with a 4mA limit, a 20mA limit, a
 * resistor value, a minimum threshold and an integer entity, and converts them to and from a fixed
 * 64-byte block. GetAsByteArray writes every value as a 4-byte float, and the byte-array
 * constructor reads them back from the same offsets, so the two must change together.
 * AllSystemParameters advances its read offset by the length GetAsByteArray returns, so that
 * length must match the space this block takes in the stream.
 */
using System;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Core
{
    [Serializable]
    public class AnalogInputParameters
    {
        #region Member Variables

        // Analog Input A
        private float limit4mARangeA = 0;
        /// <summary>
        /// By default channel A reads 0 at 4 mA and 20 at 20 mA with a resistor value of 250. The
        /// default constructor keeps these values, and both other constructors overwrite them.
        /// </summary>
        private float limit20mARangeA = 20;
        private float resistorValueA = 250;
        private float minimumThresholdA = 0;
        /// <summary>
        /// The entity is an int in memory but travels as a float in the byte block, so it is
        /// converted in both directions.
        /// </summary>
        private int entityA = 0;

        // Analog Input B
        private float limit4mARangeB = 0;
        private float limit20mARangeB = 20;
        private float resistorValueB = 250;
        private float minimumThresholdB = 0;
        private int entityB = 0;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AnalogInputParameters()
        {
            //  Do nothing
        }

        /// <summary>
        /// Full Constructor.
        /// </summary>
        public AnalogInputParameters(float Limit4A, float Limit20A, float ResistorA, float ThresholdA, int AnalogEntityA,
            float Limit4B, float Limit20B, float ResistorB, float ThresholdB, int AnalogEntityB)
        {
            // Values are stored as given, with no range check and no check that the 4mA and 20mA
            // limits are in order.
            limit4mARangeA = Limit4A;
            limit20mARangeA = Limit20A;
            resistorValueA = ResistorA;
            minimumThresholdA = ThresholdA;
            entityA = AnalogEntityA;

            limit4mARangeB = Limit4B;
            limit20mARangeB = Limit20B;
            resistorValueB = ResistorB;
            minimumThresholdB = ThresholdB;
            entityB = AnalogEntityB;
        }

        /// <summary>
        /// Byte Array Constructor
        /// </summary>
        public AnalogInputParameters(byte[] Data, int Offset)
        {
            // Reads channel A from Offset through Offset+19. BitConverter throws if Data is too
            // short, so Data must hold at least Offset+52 bytes to cover channel B as well.
            limit4mARangeA = BitConverter.ToSingle(Data, Offset);
            limit20mARangeA = BitConverter.ToSingle(Data, Offset + 4);
            resistorValueA = BitConverter.ToSingle(Data, Offset + 8);
            minimumThresholdA = BitConverter.ToSingle(Data, Offset + 12);
            // The cast truncates toward zero: a stored 2.0f gives 2, and a stored 2.9f would also
            // give 2.
            entityA = (int)BitConverter.ToSingle(Data, Offset + 16);

            // Channel B starts 32 bytes in, so bytes 20 to 31 are never read.
            limit4mARangeB = BitConverter.ToSingle(Data, Offset + 32);
            limit20mARangeB = BitConverter.ToSingle(Data, Offset + 36);
            resistorValueB = BitConverter.ToSingle(Data, Offset + 40);
            minimumThresholdB = BitConverter.ToSingle(Data, Offset + 44);
            entityB = (int)BitConverter.ToSingle(Data, Offset + 48);
        }

        /// <summary>
        /// Copy the data to a byte array.
        /// </summary>
        public byte[] GetAsByteArray()
        {
            // A new array starts zeroed, so the unused bytes 20-31 and 52-63 go out as zeros. Its
            // length of 64 is what the caller adds to its running offset.
            byte[] Data = new byte[64];

            Array.Copy(BitConverter.GetBytes(limit4mARangeA), 0, Data, 0, 4);
            Array.Copy(BitConverter.GetBytes(limit20mARangeA), 0, Data, 4, 4);
            Array.Copy(BitConverter.GetBytes(resistorValueA), 0, Data, 8, 4);
            Array.Copy(BitConverter.GetBytes(minimumThresholdA), 0, Data, 12, 4);
            // The entity is widened to float to fit a 4-byte float slot; entity 3, for example, is
            // written as the bytes of 3.0f and read back as 3.
            Array.Copy(BitConverter.GetBytes((float)entityA), 0, Data, 16, 4);

            // Channel B mirrors channel A's layout at a base of 32 instead of 0.
            Array.Copy(BitConverter.GetBytes(limit4mARangeB), 0, Data, 32, 4);
            Array.Copy(BitConverter.GetBytes(limit20mARangeB), 0, Data, 36, 4);
            Array.Copy(BitConverter.GetBytes(resistorValueB), 0, Data, 40, 4);
            Array.Copy(BitConverter.GetBytes(minimumThresholdB), 0, Data, 44, 4);
            Array.Copy(BitConverter.GetBytes((float)entityB), 0, Data, 48, 4);

            return Data;
        }

        #endregion

        #region Properties

        /// <summary>
        /// 4mA value for Analog Input A.
        /// </summary>
        public float Limit4mARangeA
        {
            get { return limit4mARangeA; }
            set { limit4mARangeA = value; }
        }

        /// <summary>
        /// Analog Entity A.
        /// </summary>
        public int EntityA
        {
            get { return entityA; }
            set { entityA = value; }
        }

        /// <summary>
        /// 20mA value for Analog Input A.
        /// </summary>
        public float Limit20mARangeA
        {
            get { return limit20mARangeA; }
            set { limit20mARangeA = value; }
        }

        /// <summary>
        /// Resistor size for AIA.
        /// </summary>
        public float ResistorValueA
        {
            get { return resistorValueA; }
            set { resistorValueA = value; }
        }

        /// <summary>
        /// AIA threshold value.
        /// </summary>
        public float MinimumThresholdA
        {
            get { return minimumThresholdA; }
            set { minimumThresholdA = value; }
        }

        /// <summary>
        /// 4mA value for Analog Input B.
        /// </summary>
        public float Limit4mARangeB
        {
            get { return limit4mARangeB; }
            set { limit4mARangeB = value; }
        }

        /// <summary>
        /// 20mA value for Analog Input B.
        /// </summary>
        public float Limit20mARangeB
        {
            get { return limit20mARangeB; }
            set { limit20mARangeB = value; }
        }

        /// <summary>
        /// Analog Entity B.
        /// </summary>
        public int EntityB
        {
            get { return entityB; }
            set { entityB = value; }
        }

        /// <summary>
        /// Resistor size for AIB.
        /// </summary>
        public float ResistorValueB
        {
            get { return resistorValueB; }
            set { resistorValueB = value; }
        }

        /// <summary>
        /// AIB threshold value.
        /// </summary>
        public float MinimumThresholdB
        {
            get { return minimumThresholdB; }
            set { minimumThresholdB = value; }
        }

        #endregion
    }
}
