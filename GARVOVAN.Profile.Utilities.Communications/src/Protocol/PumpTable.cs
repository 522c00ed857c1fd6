using System;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// Class that describes the equivalent flow values of a pumped manhole or wetwell station.
    /// </summary>
    [Serializable]
    public class PumpTable
    {
        #region Private members
        private const int PUMP_TABLE_MAX_ENTRIES = 15;
        /// <summary>
        /// The wire form is 32 floats (128 bytes): 15 depths, 15 rates, the entry count, and one
        /// spare.
        /// </summary>
        private const int PUMP_TABLE_SIZE = 32;

        private float[] depthInches = new float[PUMP_TABLE_MAX_ENTRIES];
        private float[] rateMGD = new float[PUMP_TABLE_MAX_ENTRIES];
        private int numEntries = 0;
        private float spare = 0F;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor that uses hard-coded default values.
        /// </summary>
        public PumpTable()
        {
        }

        /// <summary>
        /// Constructor that uses passed values.
        /// </summary>
        /// <param name="entries">The number of entries in the table.</param>
        /// <param name="depths">The depth values.</param>
        /// <param name="rates">The rate values.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">Indicates the number of entries is either negative or exceeds PUMP_TABLE_MAX_ENTRIES.</exception>
        /// <exception cref="System.Exception">Indicates the depths array has more than PUMP_TABLE_MAX_ENTRIES entries.</exception>
        /// <exception cref="System.Exception">Indicates the rates array has more than PUMP_TABLE_MAX_ENTRIES entries.</exception>
        public PumpTable(int entries, float[] depths, float[] rates)
        {
            if (entries < 0 || entries > PUMP_TABLE_MAX_ENTRIES)
                throw new ArgumentOutOfRangeException(string.Format("Number of pump table entries must be between 0 and {0}.", PUMP_TABLE_MAX_ENTRIES));
            // Short arrays are allowed and padded with zeros. A null array throws a
            // NullReferenceException here.
            if (depths.Length > PUMP_TABLE_MAX_ENTRIES)
                throw new Exception(string.Format("Must provide up to {0} depth entries for pump table", PUMP_TABLE_MAX_ENTRIES));
            if (rates.Length > PUMP_TABLE_MAX_ENTRIES)
                throw new Exception(string.Format("Must provide up to {0} rate entries for pump table", PUMP_TABLE_MAX_ENTRIES));
            
            for (int i = 0; i < PUMP_TABLE_MAX_ENTRIES; ++i)
            {
                this.depthInches[i] = i < depths.Length ? depths[i] : 0F;
                this.rateMGD[i] = i < rates.Length ? rates[i] : 0F;
            }

            // The count is not checked against how many depths or rates were actually supplied.
            this.numEntries = entries;
        }

        /// <summary>
        /// Constructor that uses a byte array of values.
        /// </summary>
        /// <param name="Data">The byte array that contains the data.</param>
        /// <param name="Offset">The starting offset of the source data.</param>
        /// <exception cref="System.ApplicationException">Indicates a general error was encountered processing the data.</exception>
        public PumpTable(byte[] Data, int Offset)
        {
            // Needs 128 bytes from Offset. Any failure, including a null array or a short buffer,
            // surfaces as ApplicationException.
            try
            {
                int i = 0;
                    
                int pos = Offset;
                   
                for (i = 0; i < PUMP_TABLE_MAX_ENTRIES; ++i)
                {
                    this.depthInches[i] = BitConverter.ToSingle(Data, pos);
                    pos += 4;
                }

                for (i = 0; i < PUMP_TABLE_MAX_ENTRIES; ++i)
                {
                    this.rateMGD[i] = BitConverter.ToSingle(Data, pos);
                    pos += 4;
                }

                // The count arrives as a float and is truncated. It is not range-checked against 0
                // to 15 here, unlike the setter.
                this.numEntries = (int)BitConverter.ToSingle(Data, pos);
                pos += 4;
                this.spare = (int)BitConverter.ToInt32(Data, pos);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error decoding data values for pump table.", ex);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the equivalent array value of the object's values.
        /// </summary>
        /// <returns>The byte array representation of the object.</returns>
        /// <exception cref="System.ApplicationException">Indicates a general error was encountered constructing the array.</exception>
        public byte[] GetAsByteArray()
        {
            try
            {
                byte[] bvr = new byte[sizeof(float) * PUMP_TABLE_SIZE];
                int i = 0;
                int pos = 0;

                for (i = 0; i < PUMP_TABLE_MAX_ENTRIES; ++i)
                {
                    Array.Copy(BitConverter.GetBytes(this.depthInches[i]), 0, bvr, pos, 4);
                    pos += 4;
                }

                for (i = 0; i < PUMP_TABLE_MAX_ENTRIES; ++i)
                {
                    Array.Copy(BitConverter.GetBytes(this.rateMGD[i]), 0, bvr, pos, 4);
                    pos += 4;
                }

                // The count is written as a float to match how the byte constructor reads it back.
                Array.Copy(BitConverter.GetBytes((float)this.numEntries), 0, bvr, pos, 4);
                pos += 4;

                Array.Copy(BitConverter.GetBytes(this.spare), 0, bvr, pos, 4);

                return bvr;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error constructing output array for pump table.", ex);
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets/Sets the actual number of entries in the table, not to exceed PUMP_TABLE_MAX_ENTRIES.
        /// </summary>
        public int NumEntries
        {
            get { return this.numEntries; }
            set
            {
                if (value < 0 || value > PUMP_TABLE_MAX_ENTRIES)
                    throw new ArgumentOutOfRangeException(string.Format("Number of pump table entries must be between 0 and {0}.", PUMP_TABLE_MAX_ENTRIES));
                else
                    this.numEntries = value;
            }
        }

        /// <summary>
        /// Gets/Sets the individual infow depth values.
        /// </summary>
        public float[] Depths
        {
            // Returns the internal array, so changes the caller makes to its elements alter this
            // table directly.
            get { return this.depthInches; }
            set
            {
                if (value.Length > PUMP_TABLE_MAX_ENTRIES)
                    throw new Exception(string.Format("Must provide up to {0} depth entries for pump table", PUMP_TABLE_MAX_ENTRIES));
                else
                    for (int i = 0; i < PUMP_TABLE_MAX_ENTRIES; ++i)
                        this.depthInches[i] = i < value.Length ? value[i] : 0F;
            }
        }

        /// <summary>
        /// Gets/Sets the individual infow rate values.
        /// </summary>
        public float[] Rates
        {
            get { return this.rateMGD; }
            set
            {
                if (value.Length > PUMP_TABLE_MAX_ENTRIES)
                    throw new Exception(string.Format("Must provide up to {0} rate entries for pump table", PUMP_TABLE_MAX_ENTRIES));
                else
                    for (int i = 0; i < PUMP_TABLE_MAX_ENTRIES; ++i)
                        this.rateMGD[i] = i < value.Length ? value[i] : 0F;
            }
        }

        #endregion
    }
}
