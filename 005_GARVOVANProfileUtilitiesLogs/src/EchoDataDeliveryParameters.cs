using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.FileIO;

    /// <summary>
    /// Editable copy of the Data Delivery sub-device settings (type code 253).
    /// </summary>
    public class EchoDataDeliveryParameters : DeviceParameters
	{
		/// <summary>
		/// Rejects a null device, a null description and any type other than 253 before the cast.
		/// </summary>
		public EchoDataDeliveryParameters(Device device)
        {
			if (device == null) {
				throw new ArgumentNullException ("Data Delivery device is null");
			}

			if (device.Description == null) {
				throw new ArgumentNullException ("Data Delivery device description is null");
			}

			if ((int)device.Type != 253) {
				throw new ArgumentOutOfRangeException ("Type", device.Type, "Device type must be Data Delivery");
			}

			Device9kDataDelivery dataDelivery = (Device9kDataDelivery)device.Description;

			monitoringPoint = device.MonitoringPoint;
			flowViewServer = dataDelivery.FlowViewServer;

			flowViewNormalInterval = dataDelivery.FlowViewNormalInterval;
			flowViewFastInterval = dataDelivery.FlowViewFastInterval;

			// Builds both FTP entries afresh. The bound of 2 must equal the ftpServers array
			// length.
			for (short id = 0; id < 2; id++) {
				ftpServers [id] = new EchoFtpServer ();

				ftpServers [id].CsvFormat = (EchoCsvFormat)dataDelivery.get_FtpCsvFormat (id);
				ftpServers [id].EnableOperations = dataDelivery.get_FtpEnableOperations (id);
				ftpServers [id].FastInterval = dataDelivery.get_FtpFastInterval (id);
				ftpServers [id].Folder = dataDelivery.get_FtpFolder (id);
				// Casts through int because the device returns a different enum type for the mode.
				// The numeric values are taken to line up.
				ftpServers [id].Mode = (FtpMode)(int)dataDelivery.get_FtpMode (id);
				ftpServers [id].NormalInterval = dataDelivery.get_FtpNormalInterval (id);
				ftpServers [id].Password = dataDelivery.get_FtpPassword (id);
				ftpServers [id].Server = dataDelivery.get_FtpServer (id);
				ftpServers [id].Username = dataDelivery.get_FtpUsername (id);
			}
        }

		/// <summary>
		/// Leaves both FTP slots null.
		/// </summary>
		public EchoDataDeliveryParameters()
		{}

        #region Properties

		string flowViewServer = string.Empty;
        public string FlowViewServer
        {
            get { return flowViewServer; }
            set { flowViewServer = value; }
        }

		/// <summary>
		/// Default intervals: 3600 for normal and 900 for fast delivery, the same defaults as the
		/// email notifications.
		/// </summary>
		int flowViewNormalInterval = 3600;
        public int FlowViewNormalInterval
        {
            get { return flowViewNormalInterval; }
            set { flowViewNormalInterval = value; }
        }

		int flowViewFastInterval = 900;
        public int FlowViewFastInterval
        {
            get { return flowViewFastInterval; }
            set { flowViewFastInterval = value; }
        }

		EchoFtpServer[] ftpServers = new EchoFtpServer[2];
        public EchoFtpServer[] FtpServers
        {
            get { return ftpServers; }
            set { ftpServers = value; }
        }

        #endregion
    }
}
