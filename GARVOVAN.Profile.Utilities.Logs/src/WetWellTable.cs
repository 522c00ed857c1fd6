/*
 * Holds a wet well table of up to fifteen depth and volume pairs in the same fixed layout as
 * PumpTable, and is the type PumpParameters.WetWell stores. The entry count and the two arrays are
 * set independently. The arrays keep their identity for the object's whole life.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    #region Using Directives

    using System;

    #endregion //Using Directives

    /// <summary>
    /// This class contains the WetWellTable
    /// </summary>
    public class WetWellTable
    {
        #region Private Variables

        /// <summary>
        /// Allocated at MaxTableEntries, which is fifteen entries. The setters only ever write into
        /// these arrays in place.
        /// </summary>
        private float[] depthInches = new float[PumpParameters.MaxTableEntries];
        private int numEntries;
        private float[] volumeGallons = new float[PumpParameters.MaxTableEntries];
        #endregion //Private Variables

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the WetWellTable
        /// </summary>
        public WetWellTable()
        {
        }
        #endregion //Constructor(s)

        #region Public Properties

        /// <summary>
        /// Number of entries
        /// </summary>
        public int NumEntries
        {
            get
            {
                return numEntries;
            }
            set
            {
                // Rejects a count below 0 or above 15. Both 0 and 15 are accepted.
                if ((value < 0) || (value > PumpParameters.MaxTableEntries))
                {
                    throw new ArgumentOutOfRangeException(String.Format("Number of wet well table entries must be between 0 and {0}.", PumpParameters.MaxTableEntries));
                }

                numEntries = value;
            }
        }


        /// <summary>
        /// Depths
        /// </summary>
        public float[] Depths
        {
            get
            {
                return depthInches;
            }
            set
            {
                // Null input fails here with NullReferenceException. Sixteen or more values throw
                // before anything is copied.
                if (value.Length > PumpParameters.MaxTableEntries)
                {
                    throw new Exception(String.Format("Must provide up to {0} depth entries for wet well table", PumpParameters.MaxTableEntries));
                }

                // Partial update: passing two values replaces entries 0 and 1 and keeps entries 2
                // to 14 unchanged.
                for (int i = 0; i < value.Length; i++)
                {
                    depthInches[i] = value[i];
                }
            }
        }


        /// <summary>
        /// Volumes
        /// </summary>
        public float[] Volumes
        {
            get
            {
                // Hands out the live array, so callers can edit volumes without going through the
                // setter's length check.
                return volumeGallons;
            }
            set
            {
                if (value.Length > PumpParameters.MaxTableEntries)
                {
                    throw new Exception(String.Format("Must provide up to {0} volume entries for wet well table", PumpParameters.MaxTableEntries));
                }

                for (int i = 0; i < value.Length; i++)
                {
                    volumeGallons[i] = value[i];
                }
            }
        }
        #endregion //Public Properties
    }
}
