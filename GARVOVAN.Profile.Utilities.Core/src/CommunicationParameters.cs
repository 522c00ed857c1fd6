/*
 * Groups fixed alarm thresholds as public constants: a low-battery level for each device type, low
 * and high temperature bounds, and a low signal-strength level for TCP/IP. The class has no
 * instance state, so callers read the constants through the type name.
 */
namespace GARVOVAN.Profile.Utilities.Core
{
	public	class	CommunicationParameters
	{
		public const float LowBatteryTriton = 7.5F;
		public const float LowBatteryGateway =  5.0F;
		public const float LowBatteryFlowShark = 8.0F;
		public const float LowBatteryFlowSharkIS = 6.5F;
		public const float LowBatteryFlowSharkISExternal = 8.0F;
		public const float LowBatteryTcpIp = 8.0F;
        public const float LowTemperature = 32F;
        public const float HighTemperature = 120F;
        public const float LowSignalStrengthTcpIp = -95F;
        public const float LowBatteryEcho = 6.5F;
        public const float LowBatteryRainAlertIII = 6.0F;

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public	CommunicationParameters()
		{
		}

		#endregion
	}
}
