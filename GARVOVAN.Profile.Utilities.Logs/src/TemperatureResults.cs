/*
 * A temperature reading at one monitoring point. The three-argument constructor sets the date,
 * point and temperature, and the empty one leaves the date at Log.DefaultDate and the numbers at
 * 0.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Summary description for Results.
	/// </summary>
	public class TemperatureResults : SensorResults
	{
		private float mTemperature;

		public TemperatureResults(DateTime dateTime, int monitoringPoint, float temperature)
            : base(dateTime, monitoringPoint)
        {
			this.mTemperature = temperature;
        }

        public TemperatureResults()
        {
        }

        public float Temperature
        {
            get { return mTemperature; }
            set { mTemperature = value; }
        }
	}
}
