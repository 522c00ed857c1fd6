/*
 * Stores weir readings: each WeirReading carries a timestamp, a left and a right value, and which
 * reading is closest, defaulting to Middle. WeirReadings is an untyped ArrayList, and its
 * XmlInclude lets XmlSerializer write and read WeirReading items inside it.
 */
using System;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    // include this class and derived classes so XmlSerializer knows about it
    [XmlInclude(typeof(WeirReading))]
    public class WeirReadings : System.Collections.ArrayList
    {
        #region public functions

        /// <summary>
        /// Nothing restricts the list to WeirReading items, so the Add method of ArrayList accepts
        /// any object.
        /// </summary>
        public WeirReadings()
        {
        }

        #endregion
    }

    public class WeirReading
    {
        private System.DateTime mDateTime;
        private float mLeftReading;
        private float mRightReading;
        /// <summary>
        /// A reading that never has Closest set reports ClosestWeirReading.Middle.
        /// </summary>
        private ClosestWeirReading mClosestReading = ClosestWeirReading.Middle;

        public WeirReading()
        {
        }

        #region Properties

        /// <summary>
        /// Defaults to DateTime.MinValue until set; left and right default to 0.
        /// </summary>
        public System.DateTime DateTime
        {
            set
            {
                mDateTime = value;
            }

            get
            {
                return mDateTime;
            }
        }

        public float Left
        {
            set
            {
                mLeftReading = value;
            }

            get
            {
                return mLeftReading;
            }
        }

        public float Right
        {
            set
            {
                mRightReading = value;
            }
            get
            {
                return mRightReading;
            }
        }

        public ClosestWeirReading Closest
        {
            set
            {
                mClosestReading = value;
            }

            get
            {
                return mClosestReading;
            }
        }

        #endregion
    }
}
