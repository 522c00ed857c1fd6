/*
 * Holds the settings for one FTP upload target as a plain property bag. Every setter stores its
 * value as given, with no range or null check.
 */
using System;
namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Holds the settings of an FTP server.
	/// </summary>
	public class EchoFtpServer
	{
        /// <summary>
        /// Defaults are 3600 for the normal interval and 900 for the fast one. The units are not
        /// defined in this class.
        /// </summary>
        private int normalInterval = 3600;
        private int fastInterval = 900;
        private string folder = String.Empty;
        private string password = String.Empty;
        private string username = String.Empty;
        private string server = String.Empty;
        /// <summary>
        /// New instances start in passive mode with the GARVOVANCore CSV format.
        /// </summary>
        private FtpMode mode = FtpMode.Passive;
        private EchoCsvFormat csvFormat = EchoCsvFormat.GARVOVANCore; 

        /// <summary>
        /// Both switches start off, so a freshly built server is disabled until one of them is
        /// turned on.
        /// </summary>
        private bool enableOperations = false;
        private bool enableFTPs = false;

        public EchoFtpServer()
        {
        }

        public int NormalInterval
        {
            get { return normalInterval;}
            set { normalInterval = value; }
        }

        public int FastInterval
        {
            get { return fastInterval;}
            set { fastInterval = value; }
        }

        /// <summary>
        /// Strings start empty rather than null, but a setter will still accept null.
        /// </summary>
        public string Folder
        {
            get { return folder;}
            set { folder = value; }
        }

        /// <summary>
        /// The password is kept in memory as an ordinary string, just like the other fields.
        /// </summary>
        public string Password
        {
            get { return password;}
            set { password = value; }
        }

        public string Username
        {
            get { return username;}
            set { username = value; }
        }

        public string Server
        {
            get { return server;}
            set { server = value; }
        }

        public FtpMode Mode
        {
            get { return mode;}
            set { mode = value; }
        }

        public EchoCsvFormat CsvFormat
        {
            get { return csvFormat;}
            set { csvFormat = value; }
        }

        public bool EnableOperations
        {
            get { return enableOperations;}
            set { enableOperations = value; }
        }

        public bool EnableFTPs
        {
            get { return enableFTPs;}
            set { enableFTPs = value; }
        }
	}
}
