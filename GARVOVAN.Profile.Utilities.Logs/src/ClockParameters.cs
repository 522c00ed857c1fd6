/*
 * Holds a clock device's two seasonal switch points, each a month, a day and an hour, one for
 * daylight saving time and one for standard time. The device constructor checks that it has a
 * non-null device of clock type and copies the six values from its TritonClock description along
 * with the installation number. The properties range-check every value they are given, while the
 * constructor writes the fields directly.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class ClockParameters : DeviceParameters
    {
        /// <summary>
        /// The defaults of month 1, day 1 and hour 0 also fall inside the setter ranges, so an
        /// object built with no arguments is in range.
        /// </summary>
        private short dstMonth = 1;
        private short dstDay = 1;
        private short dstHour = 0;
        private short standardMonth = 1;
        private short standardDay = 1;
        private short standardHour = 0;

        /// <summary>
        /// Values copied from the device go straight into the fields, so the range checks in the
        /// property setters are not applied to them.
        /// </summary>
        public ClockParameters(Device device)
        {
            if (device == null)
            {
                throw new System.ArgumentNullException("Clock device is null");
            }

            if (device.Type != DeviceType.Clock)
            {
                throw new System.ArgumentOutOfRangeException("Type", device.Type, "Device type must be clock");
            }

            // The cast assumes that a device reporting DeviceType.Clock is a TritonClock; any
            // other class throws InvalidCastException.
            TritonClock deviceDescription = (TritonClock)device;
            this.dstMonth = deviceDescription.DstMonth;
            this.dstDay = deviceDescription.DstDay;
            this.dstHour = deviceDescription.DstHour;
            this.standardMonth = deviceDescription.StandardMonth;
            this.standardDay = deviceDescription.StandardDay;
            this.standardHour = deviceDescription.StandardHour;

            this.monitoringPoint = device.InstallationNumber;
        }

        public ClockParameters()
        {
        }

        /// <summary>
        /// Month is checked on its own against 1 to 12; nothing checks it against the day.
        /// </summary>
        public short DSTMonth
        {
            set
            {
                if (value < 1 || value > 12)
                {
                    throw new ArgumentOutOfRangeException("Month must be between 1 and 12");
                }
                dstMonth = value;
            }

            get { return dstMonth; }
        }

        /// <summary>
        /// The day is checked only against 1 to 31, whatever the month, so day 31 is accepted for a
        /// 30-day month.
        /// </summary>
        public short DSTDay
        {
            set
            {
                if (value < 1 || value > 31)
                {
                    throw new ArgumentOutOfRangeException("Day must be between 1 and 31");
                }
                dstDay = value;
            }

            get { return dstDay; }
        }

        /// <summary>
        /// Hour runs from 0 to 23; for example 24 throws and the stored value stays unchanged.
        /// </summary>
        public short DSTHour
        {
            set
            {
                if (value < 0 || value > 23)
                {
                    throw new ArgumentOutOfRangeException("Hour must be between 0 and 23");
                }
                dstHour = value;
            }

            get { return dstHour; }
        }

        public short StandardMonth
        {
            set
            {
                if (value < 1 || value > 12)
                {
                    throw new ArgumentOutOfRangeException("Month must be between 1 and 12");
                }
                standardMonth = value;
            }

            get { return standardMonth; }
        }

        public short StandardDay
        {
            set
            {
                if (value < 1 || value > 31)
                {
                    throw new ArgumentOutOfRangeException("Day must be between 1 and 31");
                }
                standardDay = value;
            }

            get { return standardDay; }
        }

        public short StandardHour
        {
            set
            {
                if (value < 0 || value > 23)
                {
                    throw new ArgumentOutOfRangeException("Hour must be between 0 and 23");
                }
                standardHour = value;
            }

            get { return standardHour; }
        }
    }
}
