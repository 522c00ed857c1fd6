/*
 * Gathers the FTP connection settings for one location and device serial number. They come from
 * either a TritonFtpOperations device or the first FTP server of an EchoDataDelivery device. Each
 * constructor copies the server, folder, credentials and passive mode, and builds the data file
 * name prefix; only the Echo constructors take the SSL setting from the device. The settable
 * properties let callers change these values after construction, while location, serial number and
 * log stay fixed.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
	using GARVOVAN.Profile.Utilities.Core;
	using GARVOVAN.Profile.Utilities.Logs;
	using GARVOVAN.Profile.Utilities.XmlConfiguration;

	public class FtpHelper
	{
		#region Private Members

		private Location location = null;
		private string server = string.Empty;
		private string folder = string.Empty;
		private string username = string.Empty;
		private string password = string.Empty;
		/// <summary>
		/// Location name, an underscore, then the serial number padded with zeros to six digits.
		/// For example, location North with serial 42 gives North_000042. D6 pads but never
		/// truncates, so 1234567 stays seven digits.
		/// </summary>
		private string dataFileStart = string.Empty;
		private bool usePassive = true;
		/// <summary>
		/// Stays true for the Triton constructors, which do not read an SSL setting from the
		/// device.
		/// </summary>
		private bool useSSL = true;
		private int serialNumber = 0;
		private CollectLog collectLog = null;

		#endregion

		#region Constructor(s)

		public FtpHelper(Location loc, TritonFtpOperations device, int serNum, CollectLog log)
		{
			location = loc;
			serialNumber = serNum;
			collectLog = log;
			server = device.Address;
			folder = device.Folder;
			username = device.Username;
			password = device.Password;
			dataFileStart = string.Format("{0}_{1:D6}", loc.LocationName, serialNumber);
			usePassive = device.FtpMode == FtpMode.Passive;
		}

		/// <summary>
		/// Leaves collectLog null, so CollectLog returns null for helpers built this way.
		/// </summary>
		public FtpHelper(Location loc, TritonFtpOperations device, int serNum)
		{
			location = loc;
			serialNumber = serNum;
			server = device.Address;
			folder = device.Folder;
			username = device.Username;
			password = device.Password;
			dataFileStart = string.Format("{0}_{1:D6}", loc.LocationName, serialNumber);
			usePassive = device.FtpMode == FtpMode.Passive;
		}


		public FtpHelper(Location loc, EchoDataDelivery device, int serNum, CollectLog log)
		{
			location = loc;
			serialNumber = serNum;
			collectLog = log;
			// Only the first entry of FtpServers is used; the settings of any further servers are
			// not read.
			EchoFtpServer server1 = device.FtpServers[0];
			server = server1.Server;
			folder = server1.Folder;
			username = server1.Username;
			password = server1.Password;
			dataFileStart = string.Format("{0}_{1:D6}", loc.LocationName, serialNumber);
			usePassive = server1.Mode == FtpMode.Passive;
			useSSL = server1.EnableFTPs;
		}

		public FtpHelper(Location loc, EchoDataDelivery device, int serNum)
		{
			EchoFtpServer server1 = device.FtpServers[0];
			// The check runs before any field is set, so a server without operations enabled
			// yields an exception and no helper. The constructor that takes a log does not make
			// this check.
			if (!server1.EnableOperations)
			{
				throw new System.Exception("Operations mode must be enabled on FTP Server 1");
			}
			location = loc;
			serialNumber = serNum;
			server = server1.Server;
			folder = server1.Folder;
			username = server1.Username;
			password = server1.Password;
			dataFileStart = string.Format("{0}_{1:D6}", loc.LocationName, serialNumber);
			usePassive = server1.Mode == FtpMode.Passive;
			useSSL = server1.EnableFTPs;
		}
		#endregion

		#region Public Properties

		public Location Location
		{
			get { return location; }
		}

		public int SerialNumber
		{
			get { return serialNumber; }
		}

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

		public bool UseSSL
		{
			get { return useSSL; }
			set { useSSL = value; }
		}
		#endregion
	}
}
