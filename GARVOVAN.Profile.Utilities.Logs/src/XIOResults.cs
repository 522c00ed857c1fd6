/*
 * Holds one time-stamped reading of an XIO device's two analog and two digital inputs as parallel
 * arrays indexed 0 and 1. Each input has a type code and a value, and each analog input also has
 * an average. Both constructors call Initialize, which sets every type slot to -1 while values and
 * averages stay 0.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// XIO input readings
    /// </summary>
    public class XIOResults : SensorResults
    {
        /// <summary>
        /// Field initializers create these arrays before any constructor body runs, so Initialize
        /// can write into them.
        /// </summary>
        private Int32[] analogInputType = new Int32[2];
        private Single[] analogInputValue = new Single[2];
        private Single[] analogInputAverageValue = new Single[2];
        private Int32[] digitalInputType = new Int32[2];
        private Single[] digitalInputValue = new Single[2];

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dateTime">Time stamp</param>
        /// <param name="monitoringPoint">Monitoring point ID</param>
        public XIOResults(DateTime dateTime,int monitoringPoint) : base(dateTime,monitoringPoint)
        {
            Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public XIOResults()
        {
            Initialize();
        }

        /// <summary>
        /// Analog input types
        /// </summary>
        public Int32[] AnalogInputType
        {
            get
            {
                return this.analogInputType;
            }
            // Replaces the array as given. Initialize has already run by then, so a replacement
            // array keeps whatever type values it brings.
            set
            {
                this.analogInputType = value;
            }
        }

        /// <summary>
        /// Analog input values
        /// </summary>
        public Single[] AnalogInputValue
        {
            get
            {
                return this.analogInputValue;
            }
            set
            {
                this.analogInputValue = value;
            }
        }

        /// <summary>
        /// Index-aligned with AnalogInputValue; Initialize leaves it at 0.
        /// </summary>
        public Single[] AnalogInputAverageValue
        {
            get
            {
                return analogInputAverageValue;
            }
            set
            {
                this.analogInputAverageValue = value;
            }
        }

        /// <summary>
        /// Digital input type
        /// </summary>
        public Int32[] DigitalInputType
        {
            get
            {
                return this.digitalInputType;
            }
            set
            {
                this.digitalInputType = value;
            }
        }

        /// <summary>
        /// Digital input value
        /// </summary>
        public Single[] DigitalInputValue
        {
            get
            {
                return this.digitalInputValue;
            }
            set
            {
                this.digitalInputValue = value;
            }
        }

        /// <summary>
        /// Initialize the arrays 
        /// </summary>
        private void Initialize()
        {
            // The bound 2 matches the array lengths. Only the type arrays are set, so a new object
            // reads type -1 and value 0 for every input.
            for (int i = 0; i < 2; i++)
            {
                analogInputType[i] = -1;
                digitalInputType[i] = -1;
            }
        }
    }
}
