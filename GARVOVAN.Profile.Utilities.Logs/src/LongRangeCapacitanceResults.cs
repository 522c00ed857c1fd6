using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Long Range capacitance readings
    /// </summary>
    public class LongRangeCapacitanceResults : SensorResults
    {
        /// <summary>
        /// Holds one capacitance reading and its quality value, stamped by the base class with time
        /// and monitoring point.
        /// </summary>
        private float capacitance;
        private float quality;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dateTime">Time stamp</param>
        /// <param name="monitoringPoint">Monitoring point ID</param>
        /// <param name="capacitanceValue">Capacitance value</param>
        /// <param name="qualityValue">Capacitance quality value</param>
        public LongRangeCapacitanceResults(DateTime dateTime, int monitoringPoint, float capacitanceValue, float qualityValue) : base(dateTime, monitoringPoint)
        {
            // Values are stored as given, with no range check against the configured minimum and
            // maximum capacitance.
            this.capacitance = capacitanceValue;
            this.quality = qualityValue;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dateTime">Time stamp</param>
        /// <param name="monitoringPoint">Monitoring point ID</param>
        public LongRangeCapacitanceResults(DateTime dateTime,int monitoringPoint):base 
            (dateTime,monitoringPoint)
        {
                
        }        


        /// <summary>
        /// Constructor
        /// </summary>
        public LongRangeCapacitanceResults()
        {            
        }


        /// <summary>
        /// Capacitance value
        /// </summary>
        public float Capacitance
        {
            get
            {
                return capacitance;
            }
            set
            {
                this.capacitance = value;
            }
        }

        /// <summary>
        /// Capacitance quality
        /// </summary>
        public float Quality
        {
            get
            {
                return quality;
            }
            set
            {
                this.quality = value;
            }
        }        
    }
}
