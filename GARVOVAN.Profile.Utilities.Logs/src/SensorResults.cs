/*
 * Base of the reading types, holding the monitoring point and a date kept as text in Log's format.
 * DateTimeValue converts on every access through Log.DateToString and Log.StringToDate and caches
 * nothing, so it always reflects the current DateTime string.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Summary description for Results.
    /// </summary>
    public class SensorResults
    {
        #region *** Public Properties ***

        protected int mMonitoringPoint;

		protected string mDateTime = Log.DefaultDate;

		public SensorResults(DateTime dateTime, int monitoringPoint)
		{
            // Assign date
            this.mDateTime = Log.DateToString(dateTime);
            this.mMonitoringPoint = monitoringPoint;
		}
		
		public SensorResults()
		{
		}

		public string DateTime
        {
            get { return mDateTime; }
            set { mDateTime = value; }
        }

        [XmlIgnore]
        public DateTime DateTimeValue
        {
			get { return Log.StringToDate(mDateTime); }
            set { mDateTime = Log.DateToString(value); }
        }

        public int MonitoringPoint
        {
            get
            {
                return mMonitoringPoint;
            }
            set
            {
                // A negative value throws through this setter. The constructor writes the field
                // directly, so only the setter applies the check.
                if (value < 0)
                    throw new ArgumentOutOfRangeException("Monitoring point cannot be less than 0"); mMonitoringPoint = value;
            }
        }
		    #endregion  
    }

}
