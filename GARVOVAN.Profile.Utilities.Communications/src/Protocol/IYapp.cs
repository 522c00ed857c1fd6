/*
 * Defines the shared vocabulary of the message protocol: callback delegates, message, upload and
 * download codes, error numbers and an ultrasonic reading struct. It also declares IYapp, which
 * exposes each protocol operation as a method. Most codes carry explicit values, so reordering or
 * inserting members does not change their numbers. YappErr is the exception, because it counts up
 * implicitly. Several enums give second names to existing values. In IYapp, set-up calls such as
 * SetCollectInterval, SetDownloadType and SetUploadRequest sit beside block calls that take no
 * request type, so those block calls depend on state the implementation keeps between calls.
 */
using System;
using System.Collections;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	#region Delegates

	/// <summary>
	/// Takes no arguments, so a listener can only count calls. GetMonitorMemory takes this delegate
	/// together with MemoryBlocksToReadDelegate, whose block total gives that count a scale.
	/// </summary>
	public delegate void MemoryBlockReadDelegate();
	public delegate void MemoryBlocksToReadDelegate(int NumberOfBlocks);
	/// <summary>
	/// Item is typed object, so a handler checks the UploadEvent value before casting it. The same
	/// delegate type serves every upload overload in IYapp and the Triton upload methods.
	/// </summary>
	public delegate void UploadEventDelegate(UploadEvent Event, object Item, string Description);
	/// <summary>
	/// Receives a buffer and an offset rather than an array sized to one record, so a handler reads
	/// from Offset onward and does not assume the record starts at index 0.
	/// </summary>
	public delegate void LogRecordDelegate(byte[] Record, int Offset);
	public delegate void ReceivedCharactersDelegate(byte[] characters);
	/// <summary>
	/// Event is a TritonEvent, whose six names cover only three values, so a handler switching on
	/// it has at most three distinct cases.
	/// </summary>
	public delegate void TritonEventDelegate(TritonEvent Event, int Data, int Count, string Name);

	#endregion

	#region Enumerations

	public enum RadioTimerMode { AlwaysOn = 0, DutyCycle }

	public enum SamplerMode { Off = 0, TimeBased, FlowProportional };

	/// <summary>
	/// Enabled is an alias with the same value as Available (1), so the two names compare equal and
	/// ToString cannot tell which one was meant.
	/// </summary>
	public enum StreamStatus { NotChecked = 0, Available, NotAvailable, Enabled = Available }

	public enum PressureUltrasonicTracker { Reset = 0, UseCurrent}

	public enum QuantityType { QContinuity = 0, QManning}

	/// <summary>
	/// The first nineteen names take the values 0 to 18 in order, and every later name reuses one
	/// of them. For example, TotalArrayNames equals SymbolCount (8) and TotalArrayValues equals
	/// ArrayNameCount (0). A C# switch allows only one label per value, so an alias and the name it
	/// reuses share one case.
	/// </summary>
	public enum UploadEvent
	{
		ArrayNameCount = 0,
		ArrayName,
		StringArrayNameCount,
		StringArrayName,
		ArrayValueCount,
		ArrayValue,
		StringArrayValueCount,
		StringArrayValue,
		SymbolCount,
		Symbol,
		PendingEventCount,
		PendingEvent,
		BasicCodeBlockCount,
		BasicCodeBlock,
		WaveformBlockCount,
		WaveformBlock,
		MemoryBlockCount,
		MemoryBlock,
		SensorInformation,
		TotalArrayNames = SymbolCount,
		IndividualArrayName = Symbol,
		TotalArrayValues = ArrayNameCount,
		IndividualArrayValue = ArrayName,
		TotalIndividualArrayValues = ArrayValueCount,
		IndividualArrayValues = ArrayValue,
		TotalStringArrayNames = StringArrayNameCount,
		IndividualStringArrayName = StringArrayName,
		TotalStringArrayValues = StringArrayValueCount,
		IndividualStringArrayValues = StringArrayValue,
		/// <summary>
		/// These two reuse MemoryBlockCount (16) and MemoryBlock (17), so a handler receives the
		/// same values for both pairs of names.
		/// </summary>
		ReceivedBlocksToUpload = MemoryBlockCount,
		ReceivedBlockUploaded = MemoryBlock
	};

	/// <summary>
	/// Used to specify the source of velocity data in enhanced surcharge detection, Exercised & demand surcharge detection.
	/// </summary>
	public enum SurchargeWhichMask : byte
	{
		/// <summary>
		/// Use no velocity data. 
		/// We want none of the below masks.
		/// This mask may be specified also if we want to just create an override file.
		/// For this mask, we only want the 'tag file override' checkbox checked.
		/// </summary>
		None = 0x00,
		/// <summary>
		/// Use computed velocity data i.e. (B + C)/2.
		/// We want this mask only for areas that don't have a sensor at each node.
		/// For this mask, we only want the 'Use computed velocity' checkbox checked.
		/// </summary>
		Computed = 0x01,
		/// <summary>
		/// Use user specified velocity data i.e. from 'velocity overrides file'.
		/// We want this mask for areas that don't have a sensor at each node.
		/// For this mask, we want the 'use x velocity monitor' and 'Use computed velocity' checkboxes checked.
		/// </summary>
		User = 0x02,
		/// <summary>
		/// Used 'Dn' velocity data only.
		/// We want this mask for areas that have a sensor at each node.
		/// </summary>
		Demand = 0x03,
		/// <summary>
		/// Apply every mask level given (long range depth).
		/// </summary>
		All = 0xFF,
	}

	/// <summary>
	/// Byte codes are explicit and leave gaps: 0x05 to 0x0D, 0x23 to 0x3F and 0x42 to 0xFB have no
	/// member here.
	/// </summary>
	public enum UploadType : byte
	{
		BasicCode = 0x00,
		Symbol = 0x01,
		Array = 0x02,
		StringArray = 0x03,
		DiagnosticLog = 0x04,
		TritonLIF = 0x0E,
		EchoConfiguration  = 0x0F,
		TritonC3UltrasonicFinal = 0x10,
		TritonC3UltrasonicAll = 0x11,
		TritonC1VelocityFinal = 0x12,
		TritonC1VelocityAll = 0x13,
		TritonC1UltrasonicFinal = 0x14,
		TritonC1UltrasonicAll = 0x15,
		TritonC2VelocityWindow = 0x16,
		TritonC2VelocityRaw = 0x17,
		TritonC2UltrasonicFinal = 0x18,
		TritonC2UltrasonicAll = 0x19,
		TritonC3VelocityFinal = 0x1A,
		TritonC3VelocityAll = 0x1B,
		TritonC3DownwardVelocityFinal = 0x1C,
		TritonC3DownwardVelocityAll = 0x1D,
		TritonStoredWaveforms = 0x1E,
		TritonC2VelocityProfile = 0x1F,
		TritonMonitorMemory = 0x20,
		LongRangeFinal = 0x21,
		LongRangeAll = 0x22,
		FtpsCert1 = 0x40,
		FtpsCert2 = 0x41,
		/// <summary>
		/// These are aliases for FtpsCert1 (0x40) and FtpsCert2 (0x41), so either name gives the
		/// same byte.
		/// </summary>
		EchoUploadFtps1RootCaCert = FtpsCert1,
		EchoUploadFtps2RootCaCert = FtpsCert2,
		PendingEvents = 0xFC,
		StringArrayNames = 0xFD,
		ArrayNames = 0xFE,
		AllSymbols = 0xFF,
	}

	/// <summary>
	/// Values start at 0x04 and overlap numerically with UploadType; at 0x0E both enums name LIF.
	/// Command is a second name for ActivateData (0x0D).
	/// </summary>
	public enum TritonDownloadType : byte
	{
		Firmware = 0x04,
		FPGA = 0x05,
		PingUltrasonicContinuous = 0x06,
		PingUpwardUltrasonic = 0x07,
		PingVelocityProfiler = 0x08,
		PingVelocityContinuous = 0x09,
		PingDownwardVelocity = 0x0A,
		PingUltrasonicChirp = 0x0B,
		Replica = 0x0C,
		ActivateData = 0x0D,
		LIF = 0X0E,
		Raw = 0x0F,
		Command = ActivateData
	}

	/// <summary>
	/// Codes are explicit and not contiguous: 0x1A to 0x1F, 0x21 to 0x2F and 0x38 to 0x4D are
	/// absent, and nothing sits between Ack (0x59) and 0x99. BurnFlash (0x99) is declared after
	/// ResetMonitor (0x9B), so declaration order is not numeric order.
	/// </summary>
	public enum YappMessageId : byte
	{
		Initialization = 0x02,
		SetTime = 0x03,
		SetCollectInterval = 0x04,
		CollectionDataBlockRequest = 0x05,
		SetDownload = 0x06,
		DownloadDataBlock = 0x07,
		SetUploadRequest = 0x08,
		UploadDataBlock = 0x09,
		UpdateVariable = 0x0A,
		RequestSensorInformation = 0x0B,
		WriteSensorInformation = 0x0C,
		RequestDeviceList = 0x0D,
		RequestVariable = 0x0E,
		UpdateArrayElement = 0x0F,
		UpdateStringArrayElement = 0x10,
		RequestArrayElement = 0x11,
		RequestStringArrayElement = 0x12,
		SetSamplerInterval = 0x13,
		MemoryInvestigateMessage = 0x14,
		SystemStatusMessage = 0x15,
		ChangeBaudRate = 0x16,
		RequestSamplerTime = 0x17,
		SetSecondaryMonitorAddress = 0x18,
		RequestSecondaryMonitorAddress = 0x19,
		Roc = 0x20,
		CdpdUploadStatus = 0x30,
		CdpdSetIpAddress = 0x31,
		CdpdSetMonitorPortType = 0x32,
		CdpdSetAbPreference = 0x33,
		TritonUpdateSystemInfo = 0x34,
		TritonRequestSystemInfo = 0x35,
		TritonUpdateRadioTimerParameters = 0x36,
		TritonRequestRadioTimerParameters = 0x37,
		Nak = 0x4E,
		Ack = 0x59,

		ResetMonitor = 0x9B,
		BurnFlash = 0x99,
		WhoAreYou = 0xAA,
		Authenticate = 0xAB,
		SetAuthenticationInfo = 0xAC,
		SetHighSpeedSerial = 0xAD,
		ShutDown = 0xAE,
		EchoSetWaveformConfiguration = 0xAF,
		EchoGetWaveformConfiguration = 0xB0,

		/// <summary>
		/// 0xFF is the largest value a byte-based enum can hold.
		/// </summary>
		ExecuteIoDiagnostics = 0xFF,
	};

	/// <summary>
	/// Only BadCrc has an explicit value, 31001, and each later member is one more, ending with
	/// IncorrectID at 31018. Inserting a member anywhere but at the end renumbers every code after
	/// it.
	/// </summary>
	public enum YappErr
	{
		BadCrc = 31000 + 1,
		ResponseError,
		NonExistantSensor,
		NonOperationalSensor,
		MaximumNak,
		NullIComm,
		DownloadDataBlockError,
		DoesNotExist,
		BadDataSequence,
		SendError,
		ReceiveError,
		MessageBuildError,
		InvalidDataLength,
		InvalidResponseId,
		FunctionNotAvailable,
		TimeoutError,
		NakResponse,
		IncorrectID
	};

	/// <summary>
	/// The values 0x00 to 0x03 equal the first four UploadType codes, but this enum is int-based
	/// while UploadType is byte-based, so converting between them needs a cast.
	/// </summary>
	public enum YappDownloadType
	{
		BasicCode = 0x00,
		Symbols = 0x01,
		Array = 0x02,
		StringArray = 0x03
	};

	/// <summary>
	/// Serial through LandLineModem take the values 0 to 3; TCPIP is a second name for GPRS (2),
	/// not a fifth value.
	/// </summary>
	public enum TritonConnectType
	{
		Serial, GSMCSD, GPRS, LandLineModem, TCPIP = GPRS
	};

	/// <summary>
	/// Only the values 0 to 2 exist; BlocksToDownload, BlockDownloaded and BlockErased are second
	/// names for FileDownload, FileDownloadBlock and BurnFlash.
	/// </summary>
	public enum TritonEvent
	{
		FileDownload,
		FileDownloadBlock,
		BurnFlash,
		BlocksToDownload = FileDownload,
		BlockDownloaded = FileDownloadBlock,
		BlockErased = BurnFlash
	};

	/// <summary>
	/// Values are explicit, start at 4 and skip 5, so a numeric loop from 4 to 14 reaches 5, which
	/// is not a member.
	/// </summary>
	public enum VelocityWaveformType
	{
		All = 4,
		TimeDomainRaw = 6,
		TimeDomainFiltered = 7,
		TimeDomainWavelet = 8,
		Single = 9,
		RawLinear = 10,
		RawLogarithmic = 11,
		FilteredLinear = 12,
		FilteredLogarithmic = 13,
		FinalLinear = 14
	};

	#endregion

	#region Data Structures

	/// <summary>
	/// A serializable value type of twelve floats. Ranges and qualities have slots 0 to 3, while
	/// only temperatures 0 and 3 have fields. The overrange count and the version are stored as
	/// floats as well.
	/// </summary>
	[System.Serializable]
		public struct UltrasonicReading
	{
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
	};

	#endregion

	#region Interface

	/// <summary>
	/// Upload methods come as overloads with and without an UploadEventDelegate, so a caller that
	/// needs no progress can leave the callback out; only the UploadAllSymbols overload that takes
	/// a callback also returns an error text through an out string.
	/// </summary>
	public interface IYapp
	{
		InitializationInfo GetInitializationInfo(bool Reset);
		void SetTime(DateTime dateTime);
		/// <summary>
		/// SetCollectInterval returns an int.
		/// </summary>
		int SetCollectInterval(DateTime StartTime, DateTime EndTime);
		/// <summary>
		/// GetCollectionDataBlock takes no time range of its own and returns its block number
		/// through the out parameter, so the data it yields depends on state set outside the call;
		/// sendRequest is decided separately on each call.
		/// </summary>
		byte[] GetCollectionDataBlock(out int BlockNumber, bool sendRequest);
		ArrayList CollectData(DateTime Start, DateTime End, BlocksToCollectDelegate BlocksToCollect, BlockCollectedDelegate BlockCollected, ref CollectResult Result);
		/// <summary>
		/// SetDownloadType takes the type and block count, while DownloadDataBlock takes only
		/// bytes, an offset and a length, so the block's type comes from state set outside that
		/// call.
		/// </summary>
		void SetDownloadType(YappDownloadType DownloadType, int NumberOfBlocks);
		void DownloadDataBlock(byte[] Data, int Offset, int NumberOfBytes);
		void UpdateArrayElement(string ArrayName, int ElementIndex, float Value);
		void UpdateStringArrayElement(string ArrayName, int ElementIndex, string Value);
		void DownloadSymbols(SortedList Symbols);
		void DownloadArray(string ArrayName, float[] Values);
		void DownloadStringArray(string StringArrayName, string[] Strings);
		/// <summary>
		/// SetUploadRequest returns an int, and the parameterless UploadDataBlock below has no way
		/// to name a request type, so what it returns depends on state set outside that call.
		/// </summary>
		int SetUploadRequest(UploadType RequestType, string Name);
		byte[] UploadDataBlock();
		ArrayList UploadBasicCode();
		ArrayList UploadBasicCode(UploadEventDelegate OnUploadEvent);
		float UploadSymbol(string SymbolName);
		string[] UploadArrayNames();
		string[] UploadArrayNames(UploadEventDelegate OnUploadEvent);
		string[] UploadStringArrayNames();
		string[] UploadStringArrayNames(UploadEventDelegate OnUploadEvent);
		float[] UploadArrayValues(string ArrayName);
		float[] UploadArrayValues(string ArrayName, UploadEventDelegate OnUploadEvent);
		string[] UploadStringArrayValues(string StringArrayName);
		string[] UploadStringArrayValues(string StringArrayName, UploadEventDelegate OnUploadEvent);
		SortedList UploadAllSymbols();
		SortedList UploadAllSymbols(UploadEventDelegate OnUploadEvent, out string error);
		SortedList UploadPendingEvents();
		SortedList UploadPendingEvents(UploadEventDelegate OnUploadEvent);
		bool UpdateSymbol(string Name, float Value);
		/// <summary>
		/// Takes an array of ultrasonic pairs and returns one UltrasonicReading, which has fields
		/// for four pairs.
		/// </summary>
		UltrasonicReading ReadUltrasonic(int SensorNumber, UltrasonicPair[] Upairs, int Spare2Delay, int PulseCommand, int TemperatureSelector);
		VelocityReading ReadVelocity(int SensorNumber, int Sensitivity, int Floor, int DaGain, bool Suppress, bool Flow, bool Reverse, bool Hanning, int MaxCar);
		PressureReading ReadPressure(int SensorNumber, float A1, float B1, float C1, float A2, float B2, float C2);
		AnalogIoReading ReadAnalogIO(int SensorNumber);
		DigitalIoReading ReadDigitalIO(int SensorNumber);
		float ReadBatteryVoltage();
		float ReadExternalTemperature();
		float ReadInternalTemperature();
		float ReadBatteryVoltageGnd();
		/// <summary>
		/// ReadRainGauge and ReadAccumulator each take a Reset flag beside the read.
		/// </summary>
		float ReadRainGauge(bool Reset);
		int ReadAccumulator(bool Reset);
		int ReadIdSwitch();
		int ReadOptionSwitch();
		bool ReadExternalModemBatteryStatus();
		bool ReadProcessorVoltageStatus();
		float ReadExternalAnalogInput();
		bool PulseSampler(int PulseWidth);
		bool ReadPressureContainmentStatus();
		bool ReadPowerSupplyBatteryStatus();

		byte[] GetDeviceList();
		float GetSymbolValue(string Name);
		float ReadArrayElement(string ArrayName, int Index);
		string ReadStringArrayElement(string ArrayName, int Index);
		/// <summary>
		/// Returns an int, while GetInitializationInfo returns a structured result.
		/// </summary>
		int WhoAreYou();
		void ExecuteIoDiagnostics(int BoardNumber);

		void SetSecondaryMonitorAddress(int SecondaryAddress);
		int RequestSecondaryMonitorAddress();
		CdpdModemStatus GetCdpdStatus();
		void SetCdpdOutgoingIp(string IpPort);
		void SetCdpdMonitorPortType(CdpdPortType PortType);
		void SetCdpdABPreference(CdpdPreference Preference);
		void ResetMonitor();
		void SetSamplerInterval(DateTime Start, DateTime End);
		byte[] MemoryInvestigate(int Page, int Address, int Length);
		SystemStatus GetSystemStatus();
		SamplerTime GetSamplerTime();
		/// <summary>
		/// Takes six file paths, a Validate flag and an event callback in one call.
		/// </summary>
		void Activate(string DeactivateCodeFile, string SymbolFile, string ArrayFile, string StringArrayFile, string ActivateCodeFile, string ExtraVariablesFile,
			bool Validate, ActivateEventDelegate OnActivateEvent);
		byte[] GetMonitorDataBank(int BankNumber);
		/// <summary>
		/// Takes both memory-block delegates, which makes it the consumer of the pair declared at
		/// the top of this file.
		/// </summary>
		byte[] GetMonitorMemory(int BankNumber, int Offset, int Length, MemoryBlocksToReadDelegate OnMemoryBlocks, MemoryBlockReadDelegate OnMemoryBlock);
		float ReadComboTemperature(ComboSensor sensor, short channel);
		ComboPressureReading ReadComboPressure(ComboSensor sensor, short channel);
		/// <summary>
		/// The Combo read methods all take the channel as their last argument, a short, and most
		/// also take a ComboWhichTemperature.
		/// </summary>
		ComboDownwardVelocityReading ReadComboDownwardVelocity(ComboSensor sensor, ComboWhichTemperature whichTemperature, float sensitivity,
			float direction, float maximum, float duration, float frequency, float dacGain, float pingAmplitude, short channel);
		ComboProfilerVelocityReading ReadComboProfilerVelocity(ComboSensor sensor, ComboWhichTemperature whichTemperature, float transducer,
			float direction, float maximum, float minimum, float flowType, float dacGain, float pingAmplitude, short channel);
		ComboVelocityReading ReadComboVelocity(ComboSensor sensor, ComboWhichTemperature whichTemperature, float sensitivity,
			float direction, float maximum, float frequency, float flowType, float dacGain, float pingAmplitude, short channel);
		ComboUpwardUltrasonicReading ReadComboUpwardUltrasonic(ComboSensor sensor, ComboWhichTemperature whichTemperature, int deadband,
			int flowType, float dacGain, float pingAmplitude, short channel);
		ComboUltrasonicReading ReadComboUltrasonic(ComboSensor sensor, UltrasonicPair[] pairs, ComboWhichTemperature whichTemperature,
			int dacGain, int disableSurchargeDetection, int mode, int blanking, short channel);

		RadioTimerParameters TritonGetRadioTimerParameters();
		void TritonSetRadioTimerParameters(RadioTimerParameters radioParams);
		TritonSystemInformation TritonGetSystemInformation();
		void TritonSetSystemInformation(TritonSystemInformation information);
		TritonModemInformation TritonGetModemInformation(UploadEventDelegate uploadEvent);
		void TritonSetModemInformation(TritonModemInformation information);
		/// <summary>
		/// The waveform kind is chosen with the same UploadType codes used by SetUploadRequest, and
		/// a timeout is passed explicitly.
		/// </summary>
		float[] TritonUploadWaveform(UploadType waveformType, UploadEventDelegate OnUploadEvent, short channel, int timeout);
		byte[] TritonUploadMemory(UploadEventDelegate OnUploadEvent);
		int TritonSetUploadWaveformRequest(UploadType RequestType, short data, int timeout);
		/// <summary>
		/// Takes a single DateTime; TritonUploadStoredWaveformTimestamps returns an array of the
		/// same type, from which such a timestamp can be chosen.
		/// </summary>
		int TritonSetUploadStoredWaveformRequest(DateTime timestamp, int timeout);
		DateTime[] TritonUploadStoredWaveformTimestamps(UploadEventDelegate OnUploadEvent);
		/// <summary>
		/// Takes the timestamp again, alongside the upload callback.
		/// </summary>
		float[] TritonUploadStoredWaveform(UploadEventDelegate OnUploadEvent, DateTime timestamp);
	}

	#endregion
}
