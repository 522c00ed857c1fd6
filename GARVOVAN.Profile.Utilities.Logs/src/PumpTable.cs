/*
 * Holds a pump table of up to fifteen depth and rate pairs in two fixed-length arrays, plus an
 * entry count kept separately from them. PumpParameters.MaxTableEntries sets both the array length
 * and the upper bound on the count.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    #region Using Directives

    using System;

    #endregion //Using Directives

    /// <summary>
    /// This class contains a PumpTable
    /// </summary>
    public class PumpTable
    {
        #region Private Variables

        /// <summary>
        /// Both arrays are allocated once at MaxTableEntries length and are never replaced.
        /// References handed out by the getters therefore stay attached to this table.
        /// </summary>
        private float[] depthInches = new float[PumpParameters.MaxTableEntries];
        private int numEntries;
        private float[] rateMGD = new float[PumpParameters.MaxTableEntries];
        #endregion //Private Variables

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the PumpTable
        /// </summary>
        public PumpTable()
        {
        }
        #endregion //Constructor(s)

        #region Public Properties

        /// <summary>
        /// Number of Entries
        /// </summary>
        public int NumEntries
        {
            get
            {
                return numEntries;
            }
            set
            {
                // Only the range 0 to 15 is checked. The count is never compared with how many
                // depths or rates have actually been stored.
                if ((value < 0) || (value > PumpParameters.MaxTableEntries))
                {
                    throw new ArgumentOutOfRangeException(String.Format("Number of pump table entries must be between 0 and {0}.", PumpParameters.MaxTableEntries));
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
                // A null value throws NullReferenceException on this Length read. Input longer
                // than fifteen throws before anything is copied, and shorter input fills the front
                // of the array.
                if (value.Length > PumpParameters.MaxTableEntries)
                {
                    throw new Exception(String.Format("Must provide up to {0} depth entries for pump table", PumpParameters.MaxTableEntries));
                }

                // Copies element by element. Setting three depths overwrites indices 0 to 2 and
                // leaves indices 3 to 14 as they were.
                for (int i = 0; i < value.Length; i++)
                {
                    depthInches[i] = value[i];
                }
            }
        }


        /// <summary>
        /// Rates
        /// </summary>
        public float[] Rates
        {
            // Returns the internal array itself, so writing through the returned reference changes
            // this table's rates.
            get
            {
                return rateMGD;
            }
            set
            {
                if (value.Length > PumpParameters.MaxTableEntries)
                {
                    throw new Exception(String.Format("Must provide up to {0} rate entries for pump table", PumpParameters.MaxTableEntries));
                }

                for (int i = 0; i < value.Length; i++)
                {
                    rateMGD[i] = value[i];
                }
            }
        }
        #endregion //Public Properties
    }
}
