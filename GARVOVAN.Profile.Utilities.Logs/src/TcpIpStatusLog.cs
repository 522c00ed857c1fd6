/*
 * Holds the status readings of a TCP/IP modem for one log entry: battery voltage, signal strength,
 * a cryout address and a firmware version. With only a parameterless constructor, values arrive
 * through the properties, for example when XmlSerializer reads the log back.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    public class TcpIpStatusLog : Log
    {
        /// <summary>
        /// Numbers default to zero and strings to null until a property sets them.
        /// </summary>
        private float mBatteryVoltage;
        private float mSignalStrength;
        private string mCryoutAddress;
        private string mFirmwareVersion;

        // needed by XmlSerializer
        public TcpIpStatusLog()
        {
        }

        #region Properties

        public float BatteryVoltage
        {
            set
            {
                mBatteryVoltage = value;
            }

            get
            {
                return mBatteryVoltage;
            }
        }

        public float SignalStrength
        {
            set
            {
                mSignalStrength = value;
            }

            get
            {
                return mSignalStrength;
            }
        }

        public string CryoutAddress
        {
            set
            {
                mCryoutAddress = value;
            }

            get
            {
                return mCryoutAddress;
            }
        }

        public string FirmwareVersion
        {
            set
            {
                mFirmwareVersion = value;
            }

            get
            {
                return mFirmwareVersion;
            }
        }

        #endregion
    }
}
