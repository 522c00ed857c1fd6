/*
 * Copies the FlowView server, its normal and fast intervals, and the FTP server list from an Echo
 * data-delivery device into a DeviceParameters object. Before the cast, it rejects a null device
 * or one that fails the "is EchoDataDelivery" test. The parameterless constructor keeps the
 * defaults below.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.Profile.Utilities.XmlConfiguration;

    public class EchoDataDeliveryParameters : DeviceParameters
	{
		public EchoDataDeliveryParameters(Device device)
        {
			if (device == null) {
				throw new ArgumentNullException ("Data Delivery device is null");
			}

			if (!(device is EchoDataDelivery)) {
				throw new ArgumentOutOfRangeException ("Type", device.Type, "Device type must be Data Delivery");
			}

			EchoDataDelivery dataDelivery = (EchoDataDelivery)device;

			monitoringPoint = device.InstallationNumber;
			flowViewServer = dataDelivery.FlowViewServer;

			flowViewNormalInterval = dataDelivery.FlowViewNormalInterval;
			flowViewFastInterval = dataDelivery.FlowViewFastInterval;

			ftpServers = dataDelivery.FtpServers;
        }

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
		/// The defaults of 3600 and 900 match the email intervals in EchoAdvancedParameters; the
		/// device constructor overwrites both.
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

		/// <summary>
		/// Starts with two default entries; the device constructor replaces the array with the
		/// device's FtpServers, so its length then follows the device.
		/// </summary>
		EchoFtpServer[] ftpServers = new EchoFtpServer[2];
        public EchoFtpServer[] FtpServers
        {
            get { return ftpServers; }
            set { ftpServers = value; }
        }

        #endregion
    }
}
