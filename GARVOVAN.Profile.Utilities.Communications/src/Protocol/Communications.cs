/*
 * Enumerations for device activation and download progress, protocol result codes and monitor
 * settings, plus the delegate types subscribers implement to follow activation, block collection
 * and download, echo events and message traffic. Most members take implicit values counting up
 * from zero, so inserting or reordering members renumbers every later one.
 */
using System;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	#region Enumerations
	/// <summary>
	/// Members count up from zero: Dialing is 0, DeactivateDownloadBlock 3, PostDeactivateDelay 4
	/// and PostDeactivateDelayTick 5.
	/// </summary>
	public enum ActivateEvent
	{
		Dialing,
		Connected,
		DeactivateDownload,
		DeactivateDownloadBlock,
		PostDeactivateDelay,
		PostDeactivateDelayTick,
		SymbolDownload,
		SymbolDownloadItem,
		ArrayDownload,
		ArrayDownloadItem,
		StringArrayDownload,
		StringArrayItem,
		ActivateDownload,
		ActivateDownloadBlock,
		ActivateCodeVerification,
		ActivateCodeBlockVerified,
		ExtraVariablesDownload,
		ExtraVariablesItem,
		ExtraVariablesVerification,
		ExtraVariablesItemVerified,
		ActivateComplete,
		ReadUltrasonic,
		ReadVelocity,
		ReadPressure,
		ReadInitInfo,
		ProgramMonitor,
		GetDataLogParameters,
		SetDataLogParameters,
		SetDepthArbitration,
		SetPipeTable,
		SetPipeCharacteristics,
		SetMonitorTime,
		SetDeviceConfiguration,
		SetUltrasonicParameters,
		SetVelocityParameters,
		SetPressureParameters,
		SetRainParameters,
		SetMliParameters,
		SetAnalogParameters,
		GetAllSystemParameters,
		SetAllSystemParameters,
		PrimeUltPressTracker,
		InitializeDeviceConfig,
		InitializeENSComm,
		InitializeRain,
		SetPipeCurveData,
		SetTypicalDays,
		SetHolidays,
		SetFlowLossParameters,
		RequestStatus,
		SetSiteParameters,
		SetPumpParameters,
		SetPumpTable,
		/// <summary>
		/// The last three members are aliases with the values 3, 4 and 5, so each equals its target
		/// and a switch cannot list both names as separate cases.
		/// </summary>
		ActivateBlock = ActivateDownloadBlock,
		ActivateSensors = PostDeactivateDelay,
		ActivatedSensorInformation = PostDeactivateDelayTick,
	}

	public enum AccuYappCode
	{
		/// <summary>
		/// NoError is 0, the default value, and IncorrectID ends the sequence at 11.
		/// </summary>
		NoError,
		AttentionError,
		ChecksumError,
		ReadError,
		WriteError,
		EchoError,
		CommandFail,
		CRCError,
		FileCRCError,
		OpenError,
		BoardNotPresent,
		IncorrectID,
	}

	public enum AlarmFunctionType
	{
		More,
		Less,
	}
	public enum AlarmState
	{
		Entering,
		Exiting,
	}

	public enum AuthenticationResult
	{
		OK,
		Denied,
		Error,
	}
	public enum AuthenticationType
	{
		None,
		UsernamePassword,
		EncryptedUsernamePassword,
	}

	/// <summary>
	/// Byte-backed, so a value occupies a single byte.
	/// </summary>
	public enum CdpdPortType : byte
	{
		RS232,
		TTL
	}
	public enum CdpdPreference : byte
	{
		Aside,
		Bside
	}

	public enum DataLogMode
	{
		New,
		Append
	}
	public enum DataLogType
	{
		Stop,
		Circular
	}

	public enum DepthArbitrationType
	{
		Manual,
		Automatic
	}
	public enum DepthSensorType
	{
		Manual,
		Ultrasonic,
		Pressure
	}
	public enum DualDataRate
	{
		Off,
		Depth,
		DailyQuantity,
		DailyDepth
	}

	public enum EchoDownloadType
	{
		/// <summary>
		/// Values are explicit and not in declaration order; the three aliases below reuse them.
		/// </summary>
		Configuration = 15,
		FtpsCert1		= 64,
		FtpsCert2		= 65,
		UserSetting		= 16,
		MonitorConfiguration = Configuration,
		EchoDownloadFtps1RootCaCert = FtpsCert1,
		EchoDownloadFtps2RootCaCert = FtpsCert2
	}
	public enum EchoEvent
	{
		FileDownload,
		FileDownloadBlock,
		BurnFlash,
		/// <summary>
		/// These aliases give 0, 1 and 2, the same values as the first three members.
		/// </summary>
		BlocksToDownload = FileDownload,
		BlockDownloaded = FileDownloadBlock,
		BlockErased = BurnFlash
	}

	public enum EchoWaveformLogMode
	{
		Off,
		Interval,
		Exception,
	}

	public enum FloatAlarmMode
	{
		None,
		High,
		HighHigh,
	}
	#endregion

	#region Delegates
	//----------------------------------------------------------------------
	// Delegates
	//----------------------------------------------------------------------
	/// <summary>
	/// Signature for event subscribers to be notified of activation progress events.
	/// </summary>
	public delegate void ActivateEventDelegate(ActivateEvent Event, int Count, string Name);

	/// <summary>
	/// Takes no arguments, so a handler learns only that one more block was collected.
	/// </summary>
	public delegate void BlockCollectedDelegate();
	public delegate void BlockDownloadedDelegate(int BoardNumber);

	public delegate void BlocksToCollectDelegate(int NumberOfBlocks);
	/// <summary>
	/// Unlike BlocksToCollectDelegate, this also carries a board number.
	/// </summary>
	public delegate void BlocksToDownloadDelegate(int NumberOfBlocks, int BoardNumber);

	public delegate void CommunicationMessageDelegate(bool IsReceive, int Offset, int NumBytes, byte[] Message);

	public delegate void EchoEventDelegate(EchoEvent Event, int Data, int Count, string Name);

	#endregion
}
