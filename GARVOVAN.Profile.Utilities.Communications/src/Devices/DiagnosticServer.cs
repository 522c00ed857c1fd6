using System;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	/// <summary>
	/// Status passed to diagnostics notification callbacks.
	/// </summary>
	[Serializable]
	public struct NotifyStatus
	{
		/// <summary>
		/// The meaning of the status values is set by whoever raises the notification.
		/// </summary>
		public int Status;
		public string Reason;
	}

	/// <summary>
	/// Transmit/receive pair used for an ultrasonic reading.
	/// </summary>
	[Serializable]
	public struct UltrasonicPair
	{
		/// <summary>
		/// Transmit and receive identifiers for one ultrasonic pair.
		/// </summary>
		public int Transmit;
		public int Receive;
	}
}
