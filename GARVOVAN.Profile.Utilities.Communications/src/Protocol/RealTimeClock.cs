using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// Provides a representation of the accuYapp real time clock.
    /// </summary>
    [Serializable]
    public class RealTimeClock
    {
        #region Constructors

        /// <summary>
        /// Constructs a new instance of the RealTimeClock class using the specified
        /// data buffer. 
        /// </summary>
        /// <param name="Data">
        /// The data buffer from which to obtain the data necessary to initialize the
        /// RealTimeClock.
        /// </param>
        /// <param name="Offset">
        /// The offset into the specified buffer at which the RealTiemClock data is found.
        /// </param>
        public RealTimeClock(byte[] Data, int Offset)
        {
            // Each clock field is a 32-bit integer, so the block is 116 bytes; Data must hold at
            // least Offset + 116 bytes.
            rtcSecond = BitConverter.ToInt32(Data, Offset);
            rtcMinute = BitConverter.ToInt32(Data, Offset + 4);
            rtcHour = BitConverter.ToInt32(Data, Offset + 8);
            rtcDay = BitConverter.ToInt32(Data, Offset + 12);
            rtcDate = BitConverter.ToInt32(Data, Offset + 16);
            rtcMonth = BitConverter.ToInt32(Data, Offset + 20);
            // The device keeps only a two-digit year, so it is mapped into 2000 to 2099. For
            // example, a stored 23 or 2023 both become 2023.
            rtcYear = 2000 + (BitConverter.ToInt32(Data, Offset + 24) % 100);
            rtcSampleSecond = BitConverter.ToInt32(Data, Offset + 28);

            rtcSampleMinute = BitConverter.ToInt32(Data, Offset + 32);
            rtcSampleHour = BitConverter.ToInt32(Data, Offset + 36);
            rtcSampleDay = BitConverter.ToInt32(Data, Offset + 40);
            rtcSampleDate = BitConverter.ToInt32(Data, Offset + 44);
            rtcSampleMonth = BitConverter.ToInt32(Data, Offset + 48);

            rtcRegisterA = BitConverter.ToInt32(Data, Offset + 52);

            rtcRegisterB = BitConverter.ToInt32(Data, Offset + 56);

            rtcRegisterC = BitConverter.ToInt32(Data, Offset + 60);

            rtcRegisterD = BitConverter.ToInt32(Data, Offset + 64);

            rtcRegister4A = BitConverter.ToInt32(Data, Offset + 68);

            rtcRegister4B = BitConverter.ToInt32(Data, Offset + 72);

            // Each counter is spread over 32-bit slots that hold one byte each, least significant
            // first; vcc uses slots at 76 to 88, battery at 92 to 104, and the power cycle count
            // uses two slots at 108 and 112.
            int vccElap = 0;
            int batElap = 0;
            int powerCycleCount = 0;
            for (int i = 0; i < 4; i++)
            {
                // For example, slots 0x10, 0x0E, 0, 0 give 0x10 + (0x0E << 8) = 3600 seconds.
                vccElap += BitConverter.ToInt32(Data, Offset + i * 4 + 76) << i * 8;
                batElap += BitConverter.ToInt32(Data, Offset + i * 4 + 92) << i * 8;
                if (i < 2)
                {
                    powerCycleCount += BitConverter.ToInt32(Data, Offset + i * 4 + 108) << i * 8;
                }
            }
            rtcVccElapsedTime = new TimeSpan(0, 0, vccElap);
            rtcBatteryElapsedTime = new TimeSpan(0, 0, batElap);
            rtcPowerCycleCounts = powerCycleCount;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the time specified by the real time clock.
        /// </summary>
        public DateTime Time
        {
            get
            {
                // This throws ArgumentOutOfRangeException if the stored fields do not form a valid
                // date, such as the month 0 left by a fresh instance.
                return new DateTime(rtcYear, rtcMonth, rtcDate, rtcHour, rtcMinute, rtcSecond);
            }

            set
            {
                rtcSecond = value.Second;
                rtcMinute = value.Minute;
                rtcHour = value.Hour;
                // The day of week is stored 1-based, Sunday = 1, whereas DayOfWeek counts from 0.
                rtcDay = (int)value.DayOfWeek + 1;
                rtcDate = value.Day;
                rtcMonth = value.Month;
                // The full year is kept here; GetAsByteArray reduces it to two digits.
                rtcYear = value.Year;
            }
        }

        /// <summary>
        /// Gets or sets the time at which a measurement will be taken.
        /// </summary>
        public DateTime SampleTime
        {
            get
            {
                int year = rtcYear;
                // The sample time holds no year. A sample month earlier than the current month is
                // taken to fall in the next year, for example a January sample read in December.
                if (rtcSampleMonth < rtcMonth)
                {
                    ++year;
                }
                return new DateTime(year, rtcSampleMonth, rtcSampleDate, rtcSampleHour, rtcSampleMinute, rtcSampleSecond);
            }

            set
            {
                rtcSampleSecond = value.Second;
                rtcSampleMinute = value.Minute;
                rtcSampleHour = value.Hour;
                rtcSampleDay = (int)value.DayOfWeek + 1;
                rtcSampleDate = value.Day;
                rtcSampleMonth = value.Month;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether daylight savings is enabled
        /// for the real time clock.
        /// </summary>
        public bool DaylightSavingsEnable
        {
            get
            {
                // Bit 0 of register B holds the daylight savings flag; the other bits pass through
                // unchanged.
                return ((rtcRegisterB & 1) != 0);
            }

            set
            {
                if (value)
                {
                    rtcRegisterB |= 1;
                }
                else
                {
                    rtcRegisterB &= ~1;
                }
            }
        }

        /// <summary>
        /// Gets a TimeSpan instance that indicates how much the accuYapp has been awake.
        /// </summary>
        public TimeSpan TotalWakeTime
        {
            get
            {
                return rtcVccElapsedTime;
            }
        }

        /// <summary>
        /// Gets a TimeSpan instance that indicates how much time the accuYapp core unit has
        /// been running on battery.
        /// </summary>
        public TimeSpan TotalBatteryTime
        {
            get
            {
                return rtcBatteryElapsedTime;
            }
        }

        /// <summary>
        /// Gets the number of times the accuYapp has been power cycled.
        /// </summary>
        public int PowerCycleCounts
        {
            get
            {
                return rtcPowerCycleCounts;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the real time clock data represented as a byte array.
        /// </summary>
        /// <returns>
        /// A byte array with the contents of the RealTimeClock instance.
        /// </returns>
        public byte[] GetAsByteArray()
        {
            // The fields are written at the same offsets the constructor reads them from, so a
            // round trip keeps every field except the year, which keeps only two digits.
            byte[] ret = new byte[116/*PROFILE_RTC_SIZE*/];
            Array.Copy(BitConverter.GetBytes(rtcSecond), 0, ret, 0, 4);
            Array.Copy(BitConverter.GetBytes(rtcMinute), 0, ret, 4, 4);
            Array.Copy(BitConverter.GetBytes(rtcHour), 0, ret, 8, 4);
            Array.Copy(BitConverter.GetBytes(rtcDay), 0, ret, 12, 4);
            Array.Copy(BitConverter.GetBytes(rtcDate), 0, ret, 16, 4);
            Array.Copy(BitConverter.GetBytes(rtcMonth), 0, ret, 20, 4);
            Array.Copy(BitConverter.GetBytes(rtcYear % 100), 0, ret, 24, 4);
            Array.Copy(BitConverter.GetBytes(rtcSampleSecond), 0, ret, 28, 4);

            Array.Copy(BitConverter.GetBytes(rtcSampleMinute), 0, ret, 32, 4);
            Array.Copy(BitConverter.GetBytes(rtcSampleHour), 0, ret, 36, 4);
            Array.Copy(BitConverter.GetBytes(rtcSampleDay), 0, ret, 40, 4);
            Array.Copy(BitConverter.GetBytes(rtcSampleDate), 0, ret, 44, 4);
            Array.Copy(BitConverter.GetBytes(rtcSampleMonth), 0, ret, 48, 4);

            Array.Copy(BitConverter.GetBytes(rtcRegisterA), 0, ret, 52, 4);

            Array.Copy(BitConverter.GetBytes(rtcRegisterB), 0, ret, 56, 4);

            Array.Copy(BitConverter.GetBytes(rtcRegisterC), 0, ret, 60, 4);

            Array.Copy(BitConverter.GetBytes(rtcRegisterD), 0, ret, 64, 4);

            Array.Copy(BitConverter.GetBytes(rtcRegister4A), 0, ret, 68, 4);

            Array.Copy(BitConverter.GetBytes(rtcRegister4B), 0, ret, 72, 4);

            // Each counter is split into one byte per 32-bit slot, the reverse of the packing in
            // the constructor. Seconds beyond int range overflow in the cast.
            Array.Copy(BitConverter.GetBytes((int)rtcVccElapsedTime.TotalSeconds & 0xFF), 0, ret, 76, 4);
            Array.Copy(BitConverter.GetBytes(((int)rtcVccElapsedTime.TotalSeconds >> 8) & 0xFF), 0, ret, 80, 4);
            Array.Copy(BitConverter.GetBytes(((int)rtcVccElapsedTime.TotalSeconds >> 16) & 0xFF), 0, ret, 84, 4);
            Array.Copy(BitConverter.GetBytes(((int)rtcVccElapsedTime.TotalSeconds >> 24) & 0xFF), 0, ret, 88, 4);

            Array.Copy(BitConverter.GetBytes((int)rtcBatteryElapsedTime.TotalSeconds & 0xFF), 0, ret, 92, 4);
            Array.Copy(BitConverter.GetBytes(((int)rtcBatteryElapsedTime.TotalSeconds >> 8) & 0xFF), 0, ret, 96, 4);
            Array.Copy(BitConverter.GetBytes(((int)rtcBatteryElapsedTime.TotalSeconds >> 16) & 0xFF), 0, ret, 100, 4);
            Array.Copy(BitConverter.GetBytes(((int)rtcBatteryElapsedTime.TotalSeconds >> 24) & 0xFF), 0, ret, 104, 4);

            // Only 16 bits of the power cycle count fit in its two slots, so higher bits are lost.
            Array.Copy(BitConverter.GetBytes(rtcPowerCycleCounts & 0xFF), 0, ret, 108, 4);

            Array.Copy(BitConverter.GetBytes((rtcPowerCycleCounts >> 8) & 0xFF), 0, ret, 112, 4);

            return ret;
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// The seconds of the current time.
        /// </summary>
        private int rtcSecond = 0;

        /// <summary>
        /// The minutes of the current time.
        /// </summary>
        private int rtcMinute = 0;

        /// <summary>
        /// The hours of the current time.
        /// </summary>
        private int rtcHour = 0;

        /// <summary>
        /// The day of the current time.
        /// </summary>
        private int rtcDay = 0;

        /// <summary>
        /// The date of the current time.
        /// </summary>
        private int rtcDate = 0;

        /// <summary>
        /// The month of the current time.
        /// </summary>
        private int rtcMonth = 0;

        /// <summary>
        /// The year of the current time.
        /// </summary>
        private int rtcYear = 0;

        /// <summary>
        /// The seconds of the next scheduled measurement time.
        /// </summary>
        private int rtcSampleSecond = 0;

        /// <summary>
        /// The minutes of the next scheduled measurement time.
        /// </summary>
        private int rtcSampleMinute = 0;

        /// <summary>
        /// The hours of the next scheduled measurement time.
        /// </summary>
        private int rtcSampleHour = 0;

        /// <summary>
        /// The day of the next scheduled measurement time.
        /// </summary>
        private int rtcSampleDay = 0;

        /// <summary>
        /// The date of the next scheduled measurement time.
        /// </summary>
        private int rtcSampleDate = 0;

        /// <summary>
        /// The month of the next scheduled measurement time.
        /// </summary>
        private int rtcSampleMonth = 0;

        /// <summary>
        /// Real time clock register A.
        /// </summary>
        private int rtcRegisterA = 0;

        /// <summary>
        /// Real time clock register B.
        /// </summary>
        private int rtcRegisterB = 0;

        /// <summary>
        /// Real time clock register C.
        /// </summary>
        private int rtcRegisterC = 0;

        /// <summary>
        /// Real time clock register D.
        /// </summary>
        private int rtcRegisterD = 0;

        /// <summary>
        /// Extended register 4A.
        /// </summary>
        private int rtcRegister4A = 0;
        
        /// <summary>
        /// Extended register 4B.
        /// </summary>
        private int rtcRegister4B = 0;

        /// <summary>
        /// The elapsed time that the accuYapp has been awake.
        /// </summary>
        private TimeSpan rtcVccElapsedTime = new TimeSpan();

        /// <summary>
        /// Contains the amount of time that the accuYapp has been in the sleep state.
        /// </summary>
        private TimeSpan rtcBatteryElapsedTime = new TimeSpan();

        /// <summary>
        /// The number of file system power cycles that have occurred.
        /// </summary>
        private int rtcPowerCycleCounts = 0;
        
        #endregion
    }
}
