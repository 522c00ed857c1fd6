/*
 * Copies the time zone name and daylight-saving flag from an Echo clock device, after rejecting
 * null and any device that is not an EchoClock with the same checks the other Echo parameter
 * classes use.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.Profile.Utilities.XmlConfiguration;

    public class EchoClockParameters : DeviceParameters
    {
		public EchoClockParameters (Device device)
        {
			if (device == null) {
				throw new ArgumentNullException ("Time Zone device is null");
			}

			if (!(device is EchoClock)) {
				throw new ArgumentOutOfRangeException ("Type", device.Type, "Device type must be Time Zone");
			}

			EchoClock clock = (EchoClock)device;

			monitoringPoint = device.InstallationNumber;
			timeZone = clock.TimeZone;

			enableDST = clock.EnableDST;
        }

		public EchoClockParameters()
		{}

        #region Properties

		string timeZone = string.Empty;		
		public string TimeZone
        {
            get { return timeZone; }
            set { timeZone = value; }
        }

		/// <summary>
		/// The device constructor never sets UTCOffset or DSTRule, so they stay an empty string and
		/// a fresh DSTRule until a caller assigns them.
		/// </summary>
		string utcOffset = string.Empty;		
		public string UTCOffset
        {
            get { return utcOffset; }
            set { utcOffset = value; }
        }

		bool enableDST;
		public bool EnableDST
        {
            get { return enableDST; }
            set { enableDST = value; }
        }

		DSTRule dstRule = new DSTRule();
		public DSTRule DSTRule
        {
            get { return dstRule; }
            set { dstRule = value; }
        }

        #endregion
    }
}
