using System;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	/// <summary>
	/// Structure describing a monitor.
	/// Structure can be serialized between processes, 
	/// since .NET Marshals objects by value instead of by reference.
	/// </summary>
	[Serializable]
	public struct MonitorInfo
	{
		/// <summary>
		/// Fields are public and mutable, and the struct is copied by value wherever it is passed.
		/// </summary>
		public string MonitorSeries;
		public string SerialNumber;
		public string Address;
		public int YAPPID;
		public int BaudRate;
		public int CommTypeKey;
	}
	[Serializable]
	public struct DeviceInfo
	{
		public int MonitorPoint;
		public string Description;
		/// <summary>
		/// Device type, tied to the monitor point this entry describes.
		/// </summary>
		public GARVOVAN.Profile.Utilities.Core.DeviceType Type;
	}

	[Serializable]
	public struct UltrasonicReading
	{
		/// <summary>
		/// The four ultrasonic channels each carry a range and a quality value.
		/// </summary>
		public float U0Range;
		public float U1Range;
		public float U2Range;
		public float U3Range;
		public float U0Quality;
		public float U1Quality;
		public float U2Quality;
		public float U3Quality;

		public float Temperature0;
		public float Temperature3;
		public float NumberOfOverranges;
		public float EpromVersion;
	}

	/// <summary>
	/// Passed to IDiagnostics.Subscribe to choose which callbacks a sink receives.
	/// </summary>
	public enum DiagnosticsNotificationType
	{
		OnConnect,
		OnDisconnect,
		OnUltrasonicReading
	}
	/// <summary>
	/// Passed to OnDisconnect to say why the diagnostics session ended.
	/// </summary>
	public enum DisconnectReason
	{
		ClientRequested,
		ClientTimeoutExceeded,
		HardwareDisconnect
	}

	/// <summary>
	/// Callback interface for notification events from Cryout devices.
	/// These will typically be implemented by some form renderer.
	/// </summary>
 public interface IDiagnosticsNotifications
 {
  void OnConnect(NotifyStatus ns);
  void OnDisconnect(NotifyStatus ns, DisconnectReason reason);
  void OnUltrasonicReading(UltrasonicReading data, NotifyStatus ns);
 }

 public interface ICryoutNotifications
 {
  void OnCryout();
 }


	///<summary>
	///The GetDiagnosticObject method returns an IDiagnostics object.
	///Use this object to read various computed diagnostics values.
	///Note that Connect and Disconnect are different from the same 
	///methods on the IComm interface — they operate at the Protocol level.</summary>

 public interface IDiagnostics
 {
  TimeSpan ClientTimeout
  {
   get; set; 
  }
  void Connect();
  void Disconnect();
  /// <summary>
  /// Each sink receives only the notification kinds listed in subscriptions.
  /// </summary>
  void Subscribe(IDiagnosticsNotifications callbackSink, DiagnosticsNotificationType[] subscriptions);
  void Unsubscribe(IDiagnosticsNotifications callbackSink);
  /// <summary>
  /// The transmit/receive pairs to read are supplied in upairs.
  /// </summary>
  void GetUltrasonicReading(int sensorNum, 
   UltrasonicPair[] upairs, int spare2delay, int pulseCommand, int temperatureSelector);
 }

 public interface ICommunicationServer
 {
  /// <summary>
  /// Returns a diagnostics object for one device on one monitor.
  /// </summary>
  IDiagnostics GetDiagnosticObject(MonitorInfo mi, DeviceInfo di);
  void Subscribe(ICryoutNotifications callbackSink);
  void Unsubscribe(ICryoutNotifications callbackSink);
 }
}
