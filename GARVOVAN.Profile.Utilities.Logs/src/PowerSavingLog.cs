/*
 * Holds one week of radio timer settings for a location and time as seven PowerSavingDay entries,
 * Sunday first. The Days setter, which the constructor also uses, accepts only a non-null array of
 * exactly seven elements. Each PowerSavingDay stores a timer mode and two integer on and off
 * values with no checks.
 */
using System;
using System.Xml.Serialization;
using System.Resources;
using System.Runtime.InteropServices;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    // include this class and derived classes so XmlSerializer knows about it
    [XmlInclude(typeof(PowerSavingDay))]
    public class PowerSavingLog : Log
    {
        /// <summary>
        /// Starts as seven null entries, so a log built by the parameterless constructor has seven
        /// null days until Days is set.
        /// </summary>
        private PowerSavingDay[] powerSavingDays = new PowerSavingDay[7]; // Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday

        #region Constructor

        /// <summary>
        /// Passing the days through the property applies its null and length checks, so a bad array
        /// throws before the log is used.
        /// </summary>
        public PowerSavingLog(string locationName, DateTime dateTime, PowerSavingDay[] days)
            : base(locationName, dateTime)
        {
            Days = days;
        }

        // needed by XmlSerializer
        public PowerSavingLog()
        {
        }

        #endregion

        #region Properties

        public PowerSavingDay[] Days
        {
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Days are null");
                }

                // there are 7 days starting with Sunday and ending on Saturday
                if (value.Length != 7)
                {
                    throw new ArgumentOutOfRangeException("Must specify 7 days");
                }

                // Only the array length is checked; individual elements may still be null, and the
                // caller's array is stored, not copied.
                powerSavingDays = value;
            }

            get
            {
                return powerSavingDays;
            }
        }

        #endregion
    }

    [ComVisible(false)]
    public class PowerSavingDay
    {
        private RadioTimerDayMode radioMode;
        private int radioOn;
        private int radioOff;

        public PowerSavingDay()
        {
        }

        /// <summary>
        /// Mode, on and off are stored as given; nothing relates on to off.
        /// </summary>
        public PowerSavingDay(RadioTimerDayMode mode, int on, int off)
        {
            radioMode = mode;
            radioOn = on;
            radioOff = off;
        }

        public RadioTimerDayMode Mode
        {
            set { radioMode = value; }
            get { return radioMode; }
        }

        public int On
        {
            set { radioOn = value; }
            get { return radioOn; }
        }

        public int Off
        {
            set { radioOff = value; }
            get { return radioOff; }
        }
    }
}
