using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Velocity reporting for a combo including a profiler device
    /// </summary>
    public class ComboProfilerVelocityResults : ComboVelocityResults
    {
        #region Variables
        /// <summary>
        /// Gates from Profiler
        /// </summary>
        private List<ProfilerGate> mGates = new List<ProfilerGate>();
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for combo including a profiler device
        /// </summary>
        /// <param name="dateTime">Date and time</param>
        /// <param name="monitoringPoint">Taken monitoring point</param>
        /// <param name="velocity">Measured velocity</param>
        /// <param name="quality">Quality of results</param>
        /// <param name="maxSignal">Maximum signal</param>
        /// <param name="dacGain">Dac gain</param>
        /// <param name="temperature">System temperature</param>
        /// <param name="gates">Collected gates</param>
        public ComboProfilerVelocityResults(DateTime dateTime,
            int monitoringPoint,
            float velocity,
            float quality,
            float maxSignal,
            float dacGain,
            float temperature,
            List<ProfilerGate> gates)
            : base(dateTime, monitoringPoint, velocity, quality, maxSignal, dacGain, temperature)
        {
            // This assignment goes through the property setter, so a null gates list throws
            // ArgumentNullException. The list is kept by reference.
            Gates = gates;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ComboProfilerVelocityResults()
        {
            // Starting with an empty list means Gates is never null, even before a deserializer
            // fills it.
            this.mGates = new List<ProfilerGate>();
        }
        #endregion

        #region Setters and Getters
        /// <summary>
        /// Gets or sets Gates from Profiler
        /// </summary>
        public List<ProfilerGate> Gates
        {
            get { return mGates; }
            // Null is rejected so Gates is never null.
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                mGates = value;
            }
        }
        #endregion
    }
}
