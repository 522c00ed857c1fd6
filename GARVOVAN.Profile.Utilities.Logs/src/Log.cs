/*
 * A log entry identified by location and timestamp. The time is kept as month-first text for XML
 * and parsed into a DateTime when needed, and entries sort by that parsed time through CompareTo.
 * SensorResults shares the static DateToString and StringToDate pair, so result dates use the same
 * text format.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    using System;
    using System.Text.RegularExpressions;
    using System.Globalization;
    using System.Xml.Serialization;

    /// <summary>
    /// Summary description for Log.
    /// </summary>
    public class Log : IComparable
    {
        public static string DefaultDate = "01/01/1970";

        /// <summary>
        /// The kind of an entry; an activate entry keeps it as its version, 1 like the default.
        /// </summary>
        public enum LogType
        {
            Activate = 1
        }

        protected string mLocationName = string.Empty;
        protected string mDateTime = DefaultDate;
        /// <summary>
        /// MinValue marks the parsed time as not yet computed, and the getter fills it from
        /// mDateTime on first read. Writing the DateTime string afterward does not clear it, so
        /// DateTimeValue keeps the earlier value.
        /// </summary>
        protected DateTime mDateTimeValue = System.DateTime.MinValue;

		public Log()
		{
		}

        public Log(string locationName, DateTime dateTime)
        {
            this.mLocationName = locationName;
            this.mDateTime = DateToString(dateTime);
        }

        #region  *** Public Properties ***

        public string DateTime
        {
            get { return mDateTime; }
            set { mDateTime = value; }
        }

        [XmlIgnore]
        public DateTime DateTimeValue
        {
            get
            {
                if (mDateTimeValue == System.DateTime.MinValue)
                    mDateTimeValue = StringToDate(mDateTime);
                return mDateTimeValue;
            }
            set
            {
                mDateTimeValue = value;
                mDateTime = DateToString(value);
            }
        }

        public string LocationName
        {
            get { return mLocationName; }
            set { mLocationName = value; }
        }

        public string DisplayName
        {
			get { return string.Format("{0}: {1}", mLocationName, this.DateTimeValue); }
        }

        #endregion
        
        #region  *** Private Methods ***

        public int CompareTo(object obj)
        {
            // A null argument fails the is check and throws ArgumentException, like any non-Log.
            // Two logs are ordered by their parsed times, and each is parsed from its string on
            // first use.
            if (obj is Log)
            {
                Log log = obj as Log;
                return DateTimeValue.CompareTo(log.DateTimeValue);
            }
            throw new ArgumentException("Object is not a Log");
        }

        public static string DateToString(DateTime dt)
        {
            // Uses the invariant culture's calendar and separators, so the text matches
            // StringToDate's en-US parse on any machine culture.
            return dt.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static DateTime StringToDate(string str)
        {
            string tmp = str;
            DateTime dt = new DateTime(1970, 1, 1);
            // Matches round-trip text with seven fraction digits and an offset, as in
            // hh:mm:ss.fffffff+05:00. The last six characters, which hold the offset, are removed
            // so the clock time is parsed as written rather than shifted to local time.
            string pattern = @"(?<DATE>\d{4}-\d{2}-\d{2})(?<TIME>T\d{2}:\d{2}:\d{2}.\d{7})(?<HOUR>[+-]\d{2})(?<LAST>:\d{2})";
            if (Regex.IsMatch(tmp, pattern))
            {
                tmp = tmp.Remove(tmp.Length - 6, 6);
                dt = System.DateTime.Parse(tmp);
            }
            else
            {
                // All other text, including DefaultDate and DateToString output, is parsed
                // month-first under en-US. Text that cannot be parsed throws FormatException.
                IFormatProvider culture = new CultureInfo("en-US", true);
                dt = System.DateTime.Parse(tmp, culture);
            }
            return dt;
        }

        #endregion
    }
}
