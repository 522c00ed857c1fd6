using System;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// Class that describes the equivalent depth and volume pairs of a manhole wetwell.
    /// </summary>
    [Serializable]
    public class WetWellTable
    {
        #region Private members

        private const int WET_WELL_TABLE_MAX_ENTRIES = 15;
        /// <summary>
        /// The wire form is 32 floats (128 bytes): 15 depths, 15 volumes, the entry count, and one
        /// spare.
        /// </summary>
        private const int WET_WELL_TABLE_SIZE = 32;

        private float[] depthInches = new float[WET_WELL_TABLE_MAX_ENTRIES];
        private float[] volumeGallons = new float[WET_WELL_TABLE_MAX_ENTRIES];
        /// <summary>
        /// The entry count is kept separately from the arrays, which always hold 15 slots.
        /// </summary>
        private int numEntries = 0;
        private float spare = 0F;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor that uses hard-coded default values.
        /// </summary>
        public WetWellTable()
        {
        }

        /// <summary>
        /// Constructor that uses passed values.
        /// </summary>
        /// <param name="entries">The number of entries in the table.</param>
        /// <param name="depths">The depth values.</param>
        /// <param name="volumes">The volume values.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">Indicates the number of entries is either negative or exceeds MaxTableSize.</exception>
        /// <exception cref="System.Exception">Indicates the depths array has more than MaxTableSize entries.</exception>
        /// <exception cref="System.Exception">Indicates the volumes array has more than MaxTableSize entries.</exception>
        public WetWellTable(int entries, float[] depths, float[] volumes)
        {
            if (entries < 0 || entries > WET_WELL_TABLE_MAX_ENTRIES)
                throw new ArgumentOutOfRangeException(string.Format("Number of wet well table entries must be between 0 and {0}.", WET_WELL_TABLE_MAX_ENTRIES));
            // Short arrays are allowed and padded with zeros. A null array throws a
            // NullReferenceException here.
            if (depths.Length > WET_WELL_TABLE_MAX_ENTRIES)
                throw new Exception(string.Format("Must provide up to {0} depth entries for wet well table", WET_WELL_TABLE_MAX_ENTRIES));
            if (volumes.Length > WET_WELL_TABLE_MAX_ENTRIES)
                throw new Exception(string.Format("Must provide up to {0} volume entries for wet well table", WET_WELL_TABLE_MAX_ENTRIES));
            
            for (int i = 0; i < WET_WELL_TABLE_MAX_ENTRIES; ++i)
            {
                this.depthInches[i] = i < depths.Length ? depths[i] : 0F;
                this.volumeGallons[i] = i < volumes.Length ? volumes[i] : 0F;
            }

            // The count is not checked against how many depths or volumes were actually supplied.
            this.numEntries = entries;
        }

        /// <summary>
        /// Constructor that uses a byte array of values.
        /// </summary>
        /// <param name="Data">The byte array that contains the data.</param>
        /// <param name="Offset">The offset of the source data.</param>
        /// <exception cref="System.ApplicationException">Indicates a general error was encountered processing the data.</exception>
        public WetWellTable(byte[] Data, int Offset)
        {
            // Needs 128 bytes from Offset. Any failure, including a null array or a short buffer,
            // surfaces as ApplicationException.
            try
            {
                int i = 0;
                int pos = Offset;

                for (i = 0; i < WET_WELL_TABLE_MAX_ENTRIES; ++i)
                {
                    this.depthInches[i] = BitConverter.ToSingle(Data, pos);
                    pos += 4;
                }

                for (i = 0; i < WET_WELL_TABLE_MAX_ENTRIES; ++i)
                {
                    this.volumeGallons[i] = BitConverter.ToSingle(Data, pos);
                    pos += 4;
                }

                // The count arrives as a float and is truncated. It is not range-checked against 0
                // to 15 here, unlike the setter.
                this.numEntries = (int)BitConverter.ToSingle(Data, pos);
                pos += 4;
                this.spare = BitConverter.ToSingle(Data, pos);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error decoding data values for wet well table.", ex);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the array equivalent of the object's values.
        /// </summary>
        /// <returns>The byte array representation of the object.</returns>
        /// <exception cref="System.ApplicationException">Indicates a general error was encountered constructing the array.</exception>
        public byte[] GetAsByteArray()
        {
            try
            {
                byte[] bvr = new byte[sizeof(float) * WET_WELL_TABLE_SIZE];

                int i = 0;
                int pos = 0;

                for (i = 0; i < WET_WELL_TABLE_MAX_ENTRIES; ++i)
                {
                    Array.Copy(BitConverter.GetBytes(this.depthInches[i]), 0, bvr, pos, 4);
                    pos += 4;
                }

                for (i = 0; i < WET_WELL_TABLE_MAX_ENTRIES; ++i)
                {
                    Array.Copy(BitConverter.GetBytes(this.volumeGallons[i]), 0, bvr, pos, 4);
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
                throw new ApplicationException("Error constructing output array for wet well table.", ex);
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets/Sets the actual number of entries in the table, not to exceed WET_WELL_TABLE_MAX_ENTRIES.
        /// </summary>
        public int NumEntries
        {
            get { return this.numEntries; }
            set
            {
                if (value < 0 || value > WET_WELL_TABLE_MAX_ENTRIES)
                    throw new ArgumentOutOfRangeException(string.Format("Number of wet well table entries must be between 0 and {0}.", WET_WELL_TABLE_MAX_ENTRIES));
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
                if (value.Length > WET_WELL_TABLE_MAX_ENTRIES)
                    throw new Exception(string.Format("Must provide up to {0} depth entries for wet well table", WET_WELL_TABLE_MAX_ENTRIES));
                else
                    for (int i = 0; i < WET_WELL_TABLE_MAX_ENTRIES; ++i)
                        this.depthInches[i] = i < value.Length ? value[i] : 0F;
            }
        }

        /// <summary>
        /// Gets/Sets the individual infow volume values.
        /// </summary>
        public float[] Volumes
        {
            get { return this.volumeGallons; }
            set
            {
                if (value.Length > WET_WELL_TABLE_MAX_ENTRIES)
                    throw new Exception(string.Format("Must provide up to {0} volume entries for wet well table", WET_WELL_TABLE_MAX_ENTRIES));
                else
                    for (int i = 0; i < WET_WELL_TABLE_MAX_ENTRIES; ++i)
                        this.volumeGallons[i] = i < value.Length ? value[i] : 0F;
            }
        }
        #endregion
    }
}
