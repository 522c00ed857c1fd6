/*
 * A timestamped reading of one analog input: the base class keeps the date and the monitoring
 * point, and this class adds one float value, which starts at 0.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Summary description for Results.
	/// </summary>
	public class AnalogInputResults : SensorResults
	{
        protected float mValue;

		public AnalogInputResults( ) {}

		public AnalogInputResults(DateTime dateTime, int monitoringPoint, float val)
			: base(dateTime, monitoringPoint)
		{
            mValue = val;
		}

        public float Value
        {
            get { return mValue; }
            set { mValue = value; }
        }
	}
}
