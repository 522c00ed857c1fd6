/*
 * Holds a device's reported configuration as one log entry: embedded software version, information
 * for channels A and B, IP address, mobile number, cell model, IMEI and a sensor debug flag. Only
 * the parameterless constructor exists, so all values arrive through the properties, as
 * XmlSerializer uses them. The properties store their values with no checks.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    public class TritonConfiguration : Log
    {
        /// <summary>
        /// Every string field stays null until set, and EnableSensorDebug starts false.
        /// </summary>
        private string embeddedSoftwareVersion;
        private string channelAInformation;
        private string channelBInformation;
        private string ipAddress;
        private string mobileNumber;
        private string cellModel;
        private string imei;
        private bool enableSensorDebug;

        // needed by XmlSerializer
        public TritonConfiguration()
        {
        }

        #region Properties

        public string EmbeddedSoftwareVersion
        {
            set
            {
                embeddedSoftwareVersion = value;
            }

            get
            {
                return embeddedSoftwareVersion;
            }
        }

        public string ChannelAInformation
        {
            set
            {
                channelAInformation = value;
            }

            get
            {
                return channelAInformation;
            }
        }

        public string ChannelBInformation
        {
            set
            {
                channelBInformation = value;
            }

            get
            {
                return channelBInformation;
            }
        }

        public string IpAddress
        {
            set
            {
                ipAddress = value;
            }

            get
            {
                return ipAddress;
            }
        }

        public string MobileNumber
        {
            set
            {
                mobileNumber = value;
            }

            get
            {
                return mobileNumber;
            }
        }

        public string CellModel
        {
            set
            {
                cellModel = value;
            }

            get
            {
                return cellModel;
            }
        }

        public string IMEI
        {
            set
            {
                imei = value;
            }

            get
            {
                return imei;
            }
        }

        public bool EnableSensorDebug
        {
            set
            {
                enableSensorDebug = value;
            }

            get
            {
                return enableSensorDebug;
            }
        }

        #endregion
    }
}
