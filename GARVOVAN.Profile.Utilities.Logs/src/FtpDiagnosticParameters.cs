/*
 * Holds FTP upload settings for diagnostics, either copied from a device record or set property by
 * property. The device constructor rejects a null device and any device whose type is not FTP
 * diagnostic. It then casts the device to TritonFtpOperations and copies the folder, credentials,
 * address, interval and mode, plus the installation number. The parameterless constructor leaves
 * the strings and mode unset and the interval at 24.
 */
using System;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// FTP upload settings for diagnostics: server address, folder, credentials, upload interval
    /// and transfer mode.
    /// </summary>
    public class FtpDiagnosticParameters : DeviceParameters
    {
        /// <summary>
        /// The default interval of 24 applies to instances built by the parameterless constructor.
        /// </summary>
        private short interval = 24;

        private string folder;
        private string password;
        private string username;
        private string address;

        private FtpMode ftpMode;

        public FtpDiagnosticParameters(Device device)
        {
            // Sets 24 first. The device value read below replaces it whenever construction
            // succeeds.
            this.Interval = 24;

            if (device == null)
            {
                throw new System.ArgumentNullException("FTP diagnostic device is null");
            }

            if (device.Type != DeviceType.FTPDiag)
            {
                throw new System.ArgumentOutOfRangeException("Type", device.Type, "Device type must be FTP diagnostic");
            }

            // The cast throws InvalidCastException if a device of FTP diagnostic type is not a
            // TritonFtpOperations.
            TritonFtpOperations deviceDescription = (TritonFtpOperations)device;

            this.folder = deviceDescription.Folder;
            this.password = deviceDescription.Password;
            this.address = deviceDescription.Address;
            this.username = deviceDescription.Username;
            this.interval = deviceDescription.Interval;
            this.ftpMode = deviceDescription.FtpMode;

            // monitoringPoint is inherited from DeviceParameters and takes the device's
            // installation number.
            this.monitoringPoint = device.InstallationNumber;
        }

        public FtpDiagnosticParameters()
        {
        }

        public string Address
        {
            set { address = value; }
            get { return address; }
        }

        public string Folder
        {
            set { folder = value; }
            get { return folder; }
        }

        public string Username
        {
            set { username = value; }
            get { return username; }
        }

        public string Password
        {
            set { password = value; }
            get { return password; }
        }

        /// <summary>
        /// The setter stores any short value, with no range check, as does the constructor copying
        /// the device's interval.
        /// </summary>
        public short Interval
        {
            set { interval = value; }
            get { return interval; }
        }

        public FtpMode FtpMode
        {
            set { ftpMode = value; }
            get { return ftpMode; }
        }
    }
}
