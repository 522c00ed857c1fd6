/*
 * A rain reading. Code inside this assembly can build it with a date, a monitoring point and an
 * optional rain amount, while the public parameterless constructor leaves the date at
 * Log.DefaultDate and the rest at 0.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Summary description for Results.
	/// </summary>
	public class RainResults : SensorResults
	{
        #region  *** Public Properties ***

        protected float mRain;

        public float Rain
        {
            get { return mRain; }
            set { mRain = value; }
        }

		#endregion

		#region  *** Constructors ***

        internal RainResults(DateTime dateTime, int monitoringPoint)
            : base(dateTime, monitoringPoint)
        {
        }

        internal RainResults(DateTime dateTime, int monitoringPoint, float rain)
            : base(dateTime, monitoringPoint)
        {
            mRain = rain;
        }

		public RainResults()
		{
		}

		#endregion
	}
}
