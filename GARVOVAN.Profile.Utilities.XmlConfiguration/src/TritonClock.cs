/*
 * Holds a clock device's two switch points, daylight-saving and standard, each as a month, day and
 * hour. Both default to month 1, day 1, hour 0. The Type setter accepts only Clock, and Equals
 * requires base equality plus all six values to match.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class TritonClock : Device
    {
        public TritonClock()
        {
            // Sets the backing field directly, so the Type setter's check is skipped here.
            type = DeviceType.Clock;
        }

        /// <summary>
        /// These setters check no range, so any short, including 0 or 13 for a month, is stored as
        /// given.
        /// </summary>
        public short DstMonth { get; set; } = 1;
        public short DstDay { get; set; } = 1;
        public short DstHour { get; set; } = 0;
        public short StandardMonth { get; set; } = 1;
        public short StandardDay { get; set; } = 1;
        public short StandardHour { get; set; } = 0;

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch (value)
                {
                    case DeviceType.Clock:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be Clock");
                }
            }
        }

        public override bool Equals(object obj)
        {
            bool isEqual = false;

            if (obj != null && obj is TritonClock)
            {
                if (base.Equals(obj))
                {
                    TritonClock clock = (TritonClock)obj;
                    // An exact match of all six shorts is required; for example, month 3 against
                    // month 4 makes the records unequal.
                    if (DstDay == clock.DstDay &&
                            DstHour == clock.DstHour &&
                            DstMonth == clock.DstMonth &&
                            StandardDay == clock.StandardDay &&
                            StandardHour == clock.StandardHour &&
                            StandardMonth == clock.StandardMonth)
                        isEqual = true;
                }
            }
            return isEqual;
        }

        public override int GetHashCode()
        {
            // Only base state feeds the hash; the six clock fields do not.
            return base.GetHashCode();
        }
    }
}
