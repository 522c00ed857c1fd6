/*
** USING
*/
using System;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// logger for a comment
    /// </summary>
    public class Comment : Log
    {

        /// <summary>
        /// comment from the user
        /// </summary>
        private string mText;
        /// <summary>
        /// main constructor for this class
        /// </summary>
        /// <param name="locName">name of the location</param>
        /// <param name="dateTime">date and time of the comment</param>
        /// <param name="text">text from the user</param>
        public Comment(string locName, DateTime dateTime, string text) : base(locName, dateTime)
        {
            // Stored as given; a null comment text is allowed.
            mText = text;
        }

        /// <summary>
        /// default constructor
        /// </summary>
        public Comment()
        {
        }

        /// <summary>
        /// text property
        /// </summary>
        public string Text
        {
            // Null on a log built with the default constructor until a value is assigned.
            get { return mText; }
            set { mText = value; }
        }

    }
    /// <summary>
    /// comments wrapper class
    /// </summary>
    [XmlInclude(typeof(Comment))]
    public class Comments : Logs
    {

    }
}
