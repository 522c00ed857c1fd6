/*
 * Holds one timed reading from the long-range depth sensor. It passes the time and monitoring
 * point to SensorResults and keeps range, temperature, signal, gain, quality, overflow and
 * pressure values. Depth is derived from the manhole depth, the range and the two offsets.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class EchoLongRangeDepthResults : SensorResults
    {
        public EchoLongRangeDepthResults(DateTime dateTime, int monitoringPoint,
			float sensorDepth, float sensorRange, float sensorQuality, float sensorMaxSignal, float sensorGain, 
			float sensorManholeDepth, float sensorPhysicalOffset, float sensorElectronicOffset, float sensorTemperature, 
			float sensorPressureVoltage, float sensorPressureDepth, int sensorOverflow)
			: base(dateTime, monitoringPoint)
        {
			range = sensorRange;
            // For example, manhole depth 100, range 60, physical offset 12 and electronic offset 2
            // give 100 - 60 - 12 + 2 = 30. A range larger than the manhole depth minus the net
            // offset gives a negative depth, and nothing here clamps it.
            depth = sensorManholeDepth - sensorRange - sensorPhysicalOffset + sensorElectronicOffset;
			temperature = sensorTemperature;
			maxSignal = sensorMaxSignal;
			gain = sensorGain;
			quality = sensorQuality;
			overflow = sensorOverflow;
			pressureVoltage = sensorPressureVoltage;
			pressureDepth = sensorPressureDepth;
        }

		/// <summary>
		/// Sets only the time and monitoring point; every measurement stays 0 until its property is
		/// set.
		/// </summary>
		public EchoLongRangeDepthResults(DateTime dateTime, int monitoringPoint)
			: base(dateTime, monitoringPoint)
		{}

		public EchoLongRangeDepthResults()
		{}

        #region Properties

		float depth;		
		public float Depth
		{
            get { return depth; }
			set { depth = value; }
		}
		
		float range;		
		public float Range
		{
            get { return range; }
			set { range = value; }
		}

		float temperature;		
		public float Temperature
		{
            get { return temperature; }
			set { temperature = value; }
		}

		float gain;
		public float Gain
		{
            get { return gain; }
			set { gain = value; }
		}

		float quality;		
		public float Quality
		{
            get { return quality; }
			set { quality = value; }
		}

		float maxSignal;
		public float MaximumSignal
		{
            get { return maxSignal; }
			set { maxSignal = value; }
		}

		int overflow;		
		public int Overflow
		{
            get { return overflow; }
			set { overflow = value; }
		}

		float pressureVoltage;		
		public float PressureVoltage
		{
            get { return pressureVoltage; }
			set { pressureVoltage = value; }
		}
		
		float pressureDepth;
		public float PressureDepth
		{
            get { return pressureDepth; }
			set { pressureDepth = value; }
		}

        #endregion
    }
}
