/*
 * Records the result string of setting a monitor's time, for a location and time, and defaults the
 * result to an empty string.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class SetTimeLog : Log
    {
        private string mResult = String.Empty;

        #region Constructor

        /// <summary>
        /// A null result is stored as is; only the parameterless constructor keeps the empty-string
        /// default.
        /// </summary>
        public SetTimeLog(string locationName, DateTime dateTime, string result)
            : base(locationName, dateTime)
        {
            mResult = result;
        }

        // needed by XmlSerializer
        public SetTimeLog()
        {
        }

        #endregion

        #region Properties

        public string Result
        {
            get { return mResult; }
            set { mResult = value; }
        }

        #endregion
    }
}
