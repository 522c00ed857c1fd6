using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Long Range depth readings
    /// </summary>
    public class LongRangeDepthResults : SensorResults
    {
        /// <summary>
        /// Depth is stored already derived from the manhole geometry; range keeps the raw sensor
        /// reading it came from.
        /// </summary>
        private float depth;
        private float temperature;
        private float maxSignal;
        private float gain;
        private float quality;
        private float range;
        private float capacitance;
        private float capacitanceQuality;
        private int submerged;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dateTime">Time stamp</param>
        /// <param name="monitoringPoint">Monitoring point ID</param>
        /// <param name="sensorRange">Sensor range</param>
        /// <param name="sensorQuality">Sensor quality</param>
        /// <param name="sensorMaxSignal">Sensor maximum signal</param>
        /// <param name="sensorGain">Sensor gain</param>
        /// <param name="sensorManholeDepth">Sensor manhole depth</param>
        /// <param name="sensorPhysicalOffset">Sensor physical offset, aka reference</param>
        /// <param name="sensorElectronicOffset">Sensor electronic offset, aka adjustment</param>
        /// <param name="sensorTemperature">Sensor temperature</param>
        /// <param name="sensorCapacitance">Sensor capacitance</param>
        /// <param name="sensorCapacitanceQuality">Sensor capacitance quality</param>
        /// <param name="sensorSubmerged">Sensor submerged</param>
        public LongRangeDepthResults(DateTime dateTime, int monitoringPoint,
            float sensorRange, float sensorQuality, float sensorMaxSignal, float sensorGain, float sensorManholeDepth,
            float sensorPhysicalOffset, float sensorElectronicOffset, float sensorTemperature, float sensorCapacitance,
            float sensorCapacitanceQuality, int sensorSubmerged)
            : base(dateTime, monitoringPoint)
        {
            // Range is kept as received so the raw reading can be shown next to the derived depth.
            this.range = sensorRange;
            // Depth is measured from the manhole floor: manhole depth minus sensor range, minus
            // the physical offset (reference), plus the electronic offset (adjustment). For
            // example 60 - 40 - 2 + 0.5 gives 18.5.
            this.depth = sensorManholeDepth - sensorRange - sensorPhysicalOffset + sensorElectronicOffset;                
            this.temperature = sensorTemperature;
            this.maxSignal = sensorMaxSignal;
            this.gain = sensorGain;
            this.quality = sensorQuality;
            this.capacitance = sensorCapacitance;
            this.capacitanceQuality = sensorCapacitanceQuality;
            // Submerged is stored as the integer flag it arrived as, with no conversion.
            this.submerged = sensorSubmerged;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dateTime">Time stamp</param>
        /// <param name="monitoringPoint">Monitoring point ID</param>
        public LongRangeDepthResults(DateTime dateTime,int monitoringPoint) : base(dateTime,monitoringPoint)
        {
                
        }
      
        /// <summary>
        /// Constructor
        /// </summary>
        public LongRangeDepthResults()
        {
            
        }

        /// <summary>
        /// Depth calculates by the Long Range
        /// </summary>
        public float Depth
        {
            get
            {
                return depth;
            }
            set
            {
                depth = value;
            }
        }

        /// <summary>
        /// Range
        /// </summary>
        public float Range
        {
            get
            {
                return range;
            }
            set
            {
                range = value;
            }
        }

        /// <summary>
        /// Temperature from Long Range sensor
        /// </summary>
        public float Temperature
        {
            get
            {
                return temperature;
            }
            set
            {
                temperature = value;
            }
        }

        /// <summary>
        /// Gain value
        /// </summary>
        public float Gain
        {
            get
            {
                return gain;
            }
            set
            {
                gain = value;
            }
        }

        /// <summary>
        /// Quality
        /// </summary>
        public float Quality
        {
            get
            {
                return quality;
            }
            set
            {
                quality = value;
            }
        }

        /// <summary>
        /// Maximum signal
        /// </summary>
        public float MaximumSignal
        {
            get
            {
                return maxSignal;
            }
            set
            {
                maxSignal = value;
            }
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
                capacitance = value;
            }
        }

        /// <summary>
        /// Capacitance quality
        /// </summary>
        public float CapacitanceQuality
        {
            get
            {
                return capacitanceQuality;
            }
            set
            {
                capacitanceQuality = value;
            }
        }

        /// <summary>
        /// Submerged
        /// </summary>
        public int Submerged{
            get
            {
                return submerged;
            }
            set
            {
                submerged = value;
            }
        }        
    }
}
