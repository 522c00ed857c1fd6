/*
 * Holds the FTP connection settings and a data file name prefix for one location and serial
 * number, copying them at construction from one of two device configuration types. For the 9k
 * device type, every setting comes from the first FTP server slot, index 0. Overloads that take a
 * log keep it, and the others leave it null. Server, folder, credentials, prefix and passive mode
 * can be changed afterward, while location, serial number and log are read-only.
 */
using System;


using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;



namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class FtpHelper
    {
        Location location;
        int serialNumber;

        CollectLog collectLog = null;

        string server = string.Empty;
        string folder = string.Empty;
        string username = string.Empty;
        string password = string.Empty;
        string dataFileStart = string.Empty;

        bool usePassive = true;


        public FtpHelper(Location loc, Device8kFtpDiag device, int serNum, CollectLog log)
        {
            location = loc;
            serialNumber = serNum;
            collectLog = log;
            server = device.Address;
            folder = device.Folder;
            username = device.Username;
            password = device.Password;
            // D6 pads the serial to at least six digits, so location name "Site" with serial 42
            // gives "Site_000042"; a longer serial is not cut.
            dataFileStart = string.Format("{0}_{1:D6}", loc.LocationName, serialNumber);
            // Passive mode is chosen only when FtpMode equals 1; any other value selects active
            // mode.
            usePassive = device.FtpMode == 1;
        }

        /// <summary>
        /// Same as the first overload, but CollectLog stays null.
        /// </summary>
        public FtpHelper(Location loc, Device8kFtpDiag device, int serNum)
        {
            location = loc;
            serialNumber = serNum;
            server = device.Address;
            folder = device.Folder;
            username = device.Username;
            password = device.Password;
            dataFileStart = string.Format("{0}_{1:D6}", loc.LocationName, serialNumber);
            usePassive = device.FtpMode == 1;
        }

        public FtpHelper(Location loc, Device9kDataDelivery device, int serNum, CollectLog log)
        {
            location = loc;
            serialNumber = serNum;
            collectLog = log;
            // Index 0 selects the first FTP server slot on the device.
            server = device.get_FtpServer(0);
            folder = device.get_FtpFolder(0);
            username = device.get_FtpUsername(0);
            password = device.get_FtpPassword(0);
            dataFileStart = string.Format("{0}_{1:D6}", loc.LocationName, serialNumber);
            usePassive = device.get_FtpMode(0) == 1;
        }

        public FtpHelper(Location loc, Device9kDataDelivery device, int serNum)
        {
            // Only this log-less 9k overload checks operations mode, and it throws before any
            // field is set; the logging 9k overload skips the check.
            if (device.get_FtpEnableOperations(0) == false)
            {
                throw new Exception("Operations mode must be enabled on FTP Server 1");
            }
            
            location = loc;
            serialNumber = serNum;
            server = device.get_FtpServer(0);
            folder = device.get_FtpFolder(0);
            username = device.get_FtpUsername(0);
            password = device.get_FtpPassword(0);
            dataFileStart = string.Format("{0}_{1:D6}", loc.LocationName, serialNumber);
            usePassive = device.get_FtpMode(0) == 1;
        }

        public Location Location
        {
            get { return location; }
        }

        public int SerialNumber
        {
            get { return serialNumber; }
        }

        /// <summary>
        /// Null when the instance was built by an overload without a log.
        /// </summary>
        public CollectLog CollectLog
        {
            get { return collectLog; }
        }

        public string Server
        {
            get { return server; }
            set { server = value; }
        }

        public string Folder
        {
            get { return folder; }
            set { folder = value; }
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string DataFileStart
        {
            get { return dataFileStart; }
            set { dataFileStart = value; }
        }

        public bool UsePassive
        {
            get { return usePassive; }
            set { usePassive = value; }
        }
    }
}
