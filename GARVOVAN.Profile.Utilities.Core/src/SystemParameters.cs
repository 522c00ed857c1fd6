using System;

namespace GARVOVAN.Profile.Utilities.Core
{
    /// <summary>
    /// The SystemParameters class represents the configuration for the Avior instrument as a whole,
    /// as opposed to a specific SiteConfiguration.
    /// </summary>
    [Serializable]
    public class SystemParameters
    {
        internal float alarmInterval = 15;
        internal AccuYappMonitorType monitorType = AccuYappMonitorType.Normal;
        internal int cryoutPort = 2100;

        public SystemParameters()
        {
        }

        public SystemParameters(float Interval, AccuYappMonitorType MonType, int Port)
        {
            alarmInterval = Interval;
            monitorType = MonType;
            cryoutPort = Port;
        }

        /// <summary>
        /// Reads only offsets 0, 4 and 20; bytes 8 to 19 are skipped. The monitor type and port
        /// arrive as floats truncated to int. This bypasses the setters' range checks.
        /// </summary>
        public SystemParameters(byte[] Data, int Offset)
        {
            alarmInterval = BitConverter.ToSingle(Data, Offset);
            monitorType = (AccuYappMonitorType)((int)BitConverter.ToSingle(Data, Offset + 4));
            cryoutPort = (int)BitConverter.ToSingle(Data, Offset + 20);
        }

        /// <summary>
        /// Gets the Avior binary representation of the SystemParameters object.
        /// </summary>
        /// <returns></returns>
        public byte[] GetAsByteArray()
        {
            // The record is 128 bytes. Only slots 0, 4 and 20 are filled, and everything else
            // stays zero.
            byte[] retVal = new byte[128];
            Array.Copy(BitConverter.GetBytes(alarmInterval), 0, retVal, 0, 4);
            Array.Copy(BitConverter.GetBytes((float)monitorType), 0, retVal, 4, 4);
            Array.Copy(BitConverter.GetBytes((float)cryoutPort), 0, retVal, 20, 4);

            return retVal;
        }

        /// <summary>
        /// Gets or sets the alarm communication interval in minutes, between 0 and 1440 minutes.
        /// </summary>
        public float AlarmInterval
        {
            get { return alarmInterval; }
            set
            {
                // Inclusive 0 to 1440 minutes (one day). NaN fails both tests and throws.
                if (value >= 0.0 & value <= 1440.0)
                {
                    alarmInterval = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Alarm Interval", value, "Alarm interval must be in range 0.0 to 1440.0 minutes");
                }
            }
        }

        /// <summary>
        /// Gets or sets the monitor type.
        /// </summary>
        public AccuYappMonitorType MonitorType
        {
            get { return monitorType; }
            set { monitorType = value; }
        }

        /// <summary>
        /// Gets or sets the port to connect to the CryoWare RS232 interface.
        /// </summary>
        public int CryoutPort
        {
            get { return cryoutPort; }
            set
            {
                // 0xFFFF is 65535. A float holds every integer up to 2^24 exactly, so any accepted
                // port round-trips through the float slot.
                if (value >= 0 && value <= 0xFFFF)
                {
                    cryoutPort = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Cryout Port", CryoutPort, "Invalid cryout port value, must be in range 0 to 65535.");
                }
            }
        }
    }
}
