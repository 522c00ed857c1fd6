/*
** USING
*/
using System;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// log used for a deactivation
    /// </summary>
    public class DeactivateLog : Log
    {

        /// <summary>
        /// string result of the deactivation
        /// </summary>
        private string mResult;
        /// <summary>
        /// main constructor for this class
        /// </summary>
        /// <param name="locName">name of the location</param>
        /// <param name="dateTime">date and time</param>
        /// <param name="result">result of the deactivation</param>
        public DeactivateLog(string locName, DateTime dateTime, string result) : base(locName, dateTime)
        {
            // Stored as given; a null result string is allowed.
            mResult = result;
        }

        /// <summary>
        /// default constructor
        /// </summary>
        public DeactivateLog()
        {
        }

        /// <summary>
        /// result property
        /// </summary>
        public string Result
        {
            // Null on a log built with the default constructor until a value is assigned.
            get { return mResult; }
            set { mResult = value; }
        }

    }
    /// <summary>
    /// wrapper class for deactivation logs
    /// </summary>
    [XmlInclude(typeof(DeactivateLog))]
    public class DeactivateLogs : Logs
    {
    }
}
