/*
 * Carries one timestamped set of analog readings for a monitoring point: eight channel IDs, types
 * and values, held in parallel arrays and layered on SensorResults.
 */
using System;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class AnalogResults : SensorResults
    {
        /// <summary>
        /// The three arrays start with eight default entries and are indexed alike, so index i is
        /// one channel's ID, type and value.
        /// </summary>
        private short[] analogID = new short[8];
        private short[] analogType = new short[8];
        private float[] analogValue = new float[8];

        public AnalogResults(System.DateTime dateTime, int monitoringPoint) : base(dateTime, monitoringPoint)
        {
        }
        public AnalogResults()
        {
        }

        public short[] AnalogID
        {
            set { analogID = value; }
            get { return analogID; }
        }

        public short[] AnalogType
        {
            set { analogType = value; }
            get { return analogType; }
        }

        public float[] AnalogValue
        {
            set { analogValue = value; }
            get { return analogValue; }
        }
    }
}
