namespace GARVOVAN.Profile.Utilities.Logs
{
    #region Using Directives

    using System;

    #endregion //Using Directives

    /// <summary>
    /// This class contains all the parameters needed for the pump(s)
    /// </summary>
    public class PumpParameters
    {
        #region Public Constants

        /// <summary>
        /// Limits shared by PumpParameters, PumpTable and WetWellTable, which size their arrays
        /// from them.
        /// </summary>
        public const int MaxPumps = 4;
        public const int MaxPumpTables = 16;
        public const int MaxTableEntries = 15;

        /// <summary>
        /// Internal size in bytes of one table, not used by any of the classes shown here.
        /// </summary>
        internal const int TableSizeInBytes = 128;
        #endregion //Public Constants

        #region Private Variables

        private float levelOff;
        /// <summary>
        /// Fixed at MaxPumps entries, so levels for unused pumps stay allocated and keep their
        /// values.
        /// </summary>
        private float[] levelOn = new float[PumpParameters.MaxPumps];
        private int numPumps;
        private bool useWetWellLevel;
        private WetWellTable wetWellTable = new WetWellTable();
        #endregion //Private Variables

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the PumpParameters
        /// </summary>
        public PumpParameters()
        {
        }
        #endregion //Constructor(s)

        #region Public Properties

        /// <summary>
        /// The number of pumps to use.
        /// </summary>
        public int NumPumps
        {
            get
            {
                return numPumps;
            }

            set
            {
                // Accepts 0 through MaxPumps inclusive, so 0 means no pumps and 4 is the largest
                // value allowed.
                if ((value < 0) || (value > MaxPumps))
                {
                    throw new ArgumentOutOfRangeException(String.Format("Number of pumps must be between 0 and {0}.", MaxPumps));
                }

                numPumps = value;
            }
        }


        /// <summary>
        /// The level a pump will turn off.
        /// </summary>
        public float LevelOff
        {
            get
            {
                return levelOff;
            }

            set
            {
                levelOff = value;
            }
        }


        /// <summary>
        /// The levels a pump will turn on.
        /// </summary>
        public float[] LevelOn
        {
            get
            {
                // Returns the internal array, so a caller writing into it changes these parameters
                // directly.
                return levelOn;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Pump levels on are null.");
                }

                // An array with more than MaxPumps levels is rejected before anything is copied.
                if (value.Length > PumpParameters.MaxPumps)
                {
                    throw new Exception(String.Format("Must provide up to {0} pump on levels", PumpParameters.MaxPumps));
                }

                // The values are copied into the existing array rather than the reference being
                // replaced. A shorter array overwrites only the leading entries, e.g. 2 values
                // change levels 0 and 1 and leave levels 2 and 3 as they were.
                for (int i = 0; i < value.Length; i++)
                {
                    levelOn[i] = value[i];
                }
            }
        }


        /// <summary>
        /// Determines if level transducer specified by Ultrasonic or Pressure 
        /// devices is to be used when calculating the system depth.
        /// </summary>
        public bool UseWetWellLevel
        {
            get
            {
                return useWetWellLevel;
            }
            set
            {
                useWetWellLevel = value;
            }
        }


        /// <summary>
        /// The depths and volumes of a well.
        /// </summary>
        public WetWellTable WetWell
        {
            get
            {
                return wetWellTable;
            }
            set
            {
                // Null is rejected, so WetWell is never null: it starts as an empty table and can
                // only be replaced by another table.
                if (value == null)
                {
                    throw new ArgumentNullException("Wet well table is null.");
                }

                wetWellTable = value;
            }
        }
        #endregion //Public Properties
    }
}
