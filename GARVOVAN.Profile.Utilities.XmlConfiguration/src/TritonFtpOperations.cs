/*
 * Holds file-transfer settings: interval (default 24), mode (default SFTP), folder, address and
 * credentials. The strings start as null. The Type setter accepts only FTPOperations. Equals needs
 * base equality and all six settings to match.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class TritonFtpOperations : Device
    {
        /// <summary>
        /// No unit or range is enforced; zero and negative values are stored as given.
        /// </summary>
        public short Interval { get; set; } = 24;
        public FtpMode FtpMode { get; set; } = FtpMode.SFTP;
        public string Folder { get; set; }
        public string Password { get; set; }
        public string Username { get; set; }
        public string Address { get; set; }

        public TritonFtpOperations()
        {
            // Set through the field, so the Type setter does not run.
            type = DeviceType.FTPOperations;
        }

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
                    case DeviceType.FTPOperations:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be a FTP Operations");
                }
            }
        }

        public override bool Equals(object obj)
        {
            bool isEqual = false;

            if (obj != null && obj is TritonFtpOperations)
            {
                if (base.Equals(obj))
                {
                    TritonFtpOperations ftp = (TritonFtpOperations)obj;
                    // String == compares by value, ordinally and case-sensitively. Null matches
                    // only null, so a null Folder is not equal to an empty Folder.
                    if (Folder == ftp.Folder &&
                    Address == ftp.Address &&
                    FtpMode == ftp.FtpMode &&
                    Interval == ftp.Interval &&
                    Username == ftp.Username &&
                    Password == ftp.Password)
                        isEqual = true;
                }
            }
            return isEqual;
        }

        public override int GetHashCode()
        {
            // The transfer settings are not part of the hash.
            return base.GetHashCode();
        }
    }
}
