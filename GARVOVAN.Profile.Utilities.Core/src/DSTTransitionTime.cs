/*
 * Describes a transition point as month, week, day, hour, minute and second, each stored as a
 * short. Each setter throws ArgumentOutOfRangeException when the value is outside its inclusive
 * range, and the field keeps its old value. The constructor does no checks and leaves the field
 * defaults of month 1, week 1, day 1 at 00:00:00. DSTRule holds two of these and compares them
 * through Equals, which matches all six fields.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Core
{
    public class DSTTransitionTime
    {
        private short month = 1;
        private short week = 1;
        private short day = 1;
        private short hour = 0;
        private short minute = 0;
        private short second = 0;


        #region Default Constructor

        public DSTTransitionTime()
        {
        }

        #endregion Default Constructor

        #region Properties

        public short Month
        {
            get { return month; }
            set
            {
                // The bounds are inclusive: 12 passes, while 13 throws before month is assigned.
                if (value < 1 || value > 12)
                    throw new ArgumentOutOfRangeException("Month must be between 1 and 12");
                month = value;
            }
        }

        public short Week
        {
            get { return week; }
            set
            {
                // Week is checked on its own against 1 to 52, without reference to Month.
                if (value < 1 || value > 52)
                    throw new ArgumentOutOfRangeException("Week must be between 1 and 52");
                week = value;
            }
        }

        public short Day
        {
            get { return day; }
            set
            {
                // Day is checked without Month, so Day 31 is accepted even when Month is 2.
                if (value < 1 || value > 31)
                    throw new ArgumentOutOfRangeException("Day must be between 1 and 31");
                day = value;
            }
        }

        public short Hour
        {
            get { return hour; }
            set
            {
                // Hour counts from 0, unlike Month, Week and Day, which count from 1.
                if (value < 0 || value > 23)
                    throw new ArgumentOutOfRangeException("Hour must be between 0 and 23");
                hour = value;
            }
        }

        public short Minute
        {
            get { return minute; }
            set
            {
                if (value < 0 || value > 59)
                    throw new ArgumentOutOfRangeException("Minute must be between 0 and 59");
                minute = value;
            }
        }

        public short Second
        {
            get { return second; }
            set
            {
                if (value < 0 || value > 59)
                    throw new ArgumentOutOfRangeException("Second must be between 0 and 59");
                second = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns true only for another DSTTransitionTime with all six fields equal. The order of
        /// the field tests does not change the result.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equal = false;
            if (obj != null && obj is DSTTransitionTime)
            {
                DSTTransitionTime tTime = (DSTTransitionTime)obj;
                if ((month == tTime.month) &&
                    (day == tTime.day) &&
                    (hour == tTime.hour) &&
                    (minute == tTime.minute) &&
                    (second == tTime.second) &&
                    (week == tTime.week))
                {
                    equal = true;
                }
            }
            return equal;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion Methods
    }
}
