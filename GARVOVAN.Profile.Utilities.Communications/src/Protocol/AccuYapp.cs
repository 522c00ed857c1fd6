/*
 * Turns monitor requests into Yapp transactions and turns the replies back into values. A public
 * method packs its arguments with Pack, then sends them through Request. Request can first run
 * GetAttention, and it turns a YappException into an AccuYappException. The reply payload goes to
 * a parameter class constructor or to GetInt, GetFloats or GetList. The target board is held only
 * in the link's DeviceId, so BoardNumber and the PowerDown overload change where every later
 * request goes. The link's Abort flag is checked between blocks by CollectData and the firmware
 * download. DTR control goes to the SerialStream given at construction, not through the link.
 */
using System;
using System.Collections;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Communications.Devices;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// The protocol of the series 5000 and 6000 monitors. It travels in Yapp frames (YappMessenger):
	/// the device id is the board number, the message id an AccuYappCommand; a Get request has no
	/// payload and its reply is the data as its class reads it (little-endian, times in the 5K
	/// logger form of FiveKToDateTime), a Set request carries the data and is answered by Ack.
	/// GetAttention sends Attention until the board answers. Arguments and data travel
	/// little-endian in call order; a list (log records, memory) comes as a count (4) and its
	/// items, a table as a count (4) and floats.
	/// </summary>
	public class AccuYapp : IAccuYapp
	{
		/// <summary>
		/// The message ids of AccuYapp requests.
		/// </summary>
		public enum AccuYappCommand : byte
		{
			/// <summary>
			/// Only Attention has an explicit value, so each later member is one above the one
			/// before it: GetSystemParameters is 0x61, GetSiteParameters 0x62, SetSiteParameters
			/// 0x63 and GetBoardNumber 0x64. Inserting, removing or reordering a member shifts the
			/// id of every member after it.
			/// </summary>
			Attention = 0x60,
			GetSystemParameters,
			GetSiteParameters,
			SetSiteParameters,
			GetBoardNumber, SetBoardNumber, GetDataLogParameters, SetDataLogParameters, SetDataLogType, SetDataLogMode,
			SetCollectVariables, GetDataLogDirectory, GetDataLog, CollectInterval, CollectBlock, GetAllSystemParameters,
			SetAllSystemParameters, GetUltrasonicParameters, SetUltrasonicParameters, GetVelocityParameters,
			SetVelocityParameters, GetPressureParameters, SetPressureParameters, GetAnalogInputParameters,
			SetAnalogInputParameters, GetAnalogOutputParameters, SetAnalogOutputParameters, GetRainParameters,
			SetRainParameters, GetVelocityVariables, GetUltrasonicVariables, GetUltrasonicWaveform, GetSensorVariables,
			GetSpSpecialVariables, GetCommSpecialVariables, GetRainVariables, GetSystemVariables, GetAnalogInVariables,
			GetPipeCharacteristics, SetPipeCharacteristics, GetPipeTable, SetPipeTable, GetPipeCurveData, SetPipeCurveData,
			GetMonitorTime, SetMonitorTime, GetNextSampleTime, GetTotalAwakeTime, GetBatteryConnectTime, GetPowerCycleCount,
			PowerDown, Deactivate, ClearSystemCounters, GetVelocityWaveform, DownloadFirmwareBlock, BurnFirmware,
			GetENSParameters, SetENSParameters, GetENSCommParameters, SetENSCommParameters, GetDeviceConfig, SetDeviceConfig,
			GetUnitParameters, GetCommUnitParameters, GetRadioTimerParameters, SetRadioTimerParameters,
			GetAllSystemParametersComm, SetAllSystemParametersComm, InitializeENSVariables, InitializeENSMessageTable,
			InitializeRainVariables, GetLogRecords, GetPipeCurveParameters, SetPipeCurveParameters, GetFlowLossParameters,
			SetFlowLossParameters, GetWeekdayFlowLossTable, SetWeekdayFlowLossTable, GetWeekendHolidayFlowLossTable,
			SetWeekendHolidayFlowLossTable, GetHolidays, SetHolidays, GetENSMessageTable, GetMemory, GetCryout, Snooze,
			SetPumpParameters, SetPumpTable
		}

		/// <summary>
		/// DownloadFirmware cuts the file into slices of this size and sends one slice per
		/// DownloadFirmwareBlock request. Only the last slice can be shorter.
		/// </summary>
		public const int FirmwareBlockSize = 256;

		private IComm comm;
		/// <summary>
		/// Every request and every attention try goes through this link, and its DeviceId is the
		/// only record of the addressed board.
		/// </summary>
		private Yapp link;
		/// <summary>
		/// Used only for the DTR methods. It may be null, and then those methods return false
		/// without sending anything.
		/// </summary>
		private SerialStream stream;
		/// <summary>
		/// Picks 10 attention tries when set and 3 when not, each time Request is asked to get
		/// attention.
		/// </summary>
		private bool intrinsicallySafe;

		public event CommunicationMessageDelegate OnCommMessage;
		/// <summary>
		/// A plain delegate field, unlike the event above it. It receives the same messages, so a
		/// caller can assign it directly instead of subscribing.
		/// </summary>
		public CommunicationMessageDelegate CommMsgDelegate;

		public AccuYapp(IComm commInterface, int boardNumber, SerialStream serialStream, bool intrinsicallySafe)
		{
			this.comm = commInterface;
			this.stream = serialStream;
			this.intrinsicallySafe = intrinsicallySafe;
			// The link is created once. Later board changes set its DeviceId rather than building
			// a new link.
			this.link = new Yapp(commInterface, boardNumber, 5000);
			// Forwards each message the link reports to both OnCommMessage and CommMsgDelegate.
			// Each is checked for null on every call, so either one can be attached or cleared at
			// any time.
			this.link.OnCommMessage += delegate(bool isRead, int offset, int count, byte[] message)
			{
				if (OnCommMessage != null)
				{
					OnCommMessage(isRead, offset, count, message);
				}
				if (CommMsgDelegate != null)
				{
					CommMsgDelegate(isRead, offset, count, message);
				}
			};
		}

		#region Properties

		/// <summary>
		/// The board that requests go to.
		/// </summary>
		public int BoardNumber
		{
			// Reads and writes the link's DeviceId, so the value shown is always the address the
			// next request will use.
			get { return link.DeviceId; }
			set { link.DeviceId = value; }
		}

		/// <summary>
		/// An intrinsically safe monitor needs more attention tries before it answers.
		/// </summary>
		public bool IntrinsicallySafe
		{
			get { return intrinsicallySafe; }
			set { intrinsicallySafe = value; }
		}

		public IComm CommInterface
		{
			get { return comm; }
		}

		public bool Abort
		{
			// The link's own flag. CollectData and DownloadFirmware test it before each block, so
			// setting it stops those loops at the next block boundary.
			get { return link.Abort; }
			set { link.Abort = value; }
		}

		#endregion

		#region Transport

		/// <summary>
		/// Sends one request and returns the payload of its reply.
		/// </summary>
		private byte[] Request(bool getAttention, AccuYappCommand Command, byte[] Payload)
		{
			if (getAttention)
			{
				// Runs outside the try below. An AttentionError thrown here therefore reaches the
				// caller as is, and the catch never maps it to another code.
				GetAttention(intrinsicallySafe ? 10 : 3);
			}
			try
			{
				// A null Payload is sent as an empty payload. Only the GetSystemParameters,
				// GetSiteParameters and SetSiteParameters methods pass their payload here directly
				// without going through Pack.
				return link.Transact((YappMessageId)Command, Payload ?? new byte[0]);
			}
			catch (YappException ye)
			{
				// BadCrc becomes CRCError and IncorrectID stays IncorrectID. TimeoutError and
				// ReceiveError both become ReadError, and SendError becomes WriteError. Any other
				// Yapp code becomes CommandFail. The original exception is kept as the inner
				// exception.
				AccuYappCode code = ye.YappCode == YappErr.BadCrc ? AccuYappCode.CRCError
					: ye.YappCode == YappErr.IncorrectID ? AccuYappCode.IncorrectID
					: ye.YappCode == YappErr.TimeoutError || ye.YappCode == YappErr.ReceiveError ? AccuYappCode.ReadError
					: ye.YappCode == YappErr.SendError ? AccuYappCode.WriteError : AccuYappCode.CommandFail;
				throw new AccuYappException(code, ye.Message, ye);
			}
		}

		public void GetAttention(int NumberOfAttempts)
		{
			// Counts tries from 1 and returns on the first reply, whose payload is ignored. With 3
			// tries, failures at i = 1 and 2 retry, and a failure at i = 3 throws AttentionError
			// with the last Yapp message. A count of 0 or less still makes one try.
			for (int i = 1; ; i++)
			{
				try
				{
					link.Transact((YappMessageId)AccuYappCommand.Attention, new byte[0]);
					return;
				}
				catch (YappException ye)
				{
					if (i >= NumberOfAttempts)
					{
						throw new AccuYappException(AccuYappCode.AttentionError, ye.Message, ye);
					}
				}
			}
		}

		#endregion

		#region Payloads

		/// <summary>
		/// Little-endian: int 4 bytes, float 4, bool 1, DateTime in the 5K form, string as length byte and ASCII.
		/// </summary>
		private static byte[] Pack(params object[] Values)
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			foreach (object v in Values)
			{
				// The order of the tests decides the encoding. A byte[] is copied raw with no
				// length, so a GetAsByteArray result is sent unchanged. A float[] becomes 4 bytes
				// per element with no count, so callers send the count themselves. A bool is 1
				// byte and a DateTime is the 4-byte DateTimeToFiveK value. Anything else goes
				// through Convert.ToInt32 as 4 bytes. Pack(7, true, 2.5f) therefore gives 4 + 1 +
				// 4 = 9 bytes.
				byte[] b = v is byte[] ? (byte[])v
					: v is float ? BitConverter.GetBytes((float)v)
					: v is bool ? new byte[] { (byte)((bool)v ? 1 : 0) }
					: v is DateTime ? BitConverter.GetBytes(DateTimeToFiveK((DateTime)v))
					: v is string ? Yapp.Pack((string)v)
					: v is float[] ? Pack(Array.ConvertAll((float[])v, f => (object)f))
					: BitConverter.GetBytes(Convert.ToInt32(v));
				ms.Write(b, 0, b.Length);
			}
			// With no values the stream stays empty, so an argument-less Get or Set sends a
			// zero-length payload.
			return ms.ToArray();
		}

		private byte[] Get(bool getAttention, AccuYappCommand Command, params object[] Arguments)
		{
			return Request(getAttention, Command, Pack(Arguments));
		}

		private void Set(bool getAttention, AccuYappCommand Command, params object[] Values)
		{
			Request(getAttention, Command, Pack(Values));
		}

		private int GetInt(bool getAttention, AccuYappCommand Command, params object[] Arguments)
		{
			// Only the first 4 bytes of the reply are read; any bytes after them are ignored.
			return BitConverter.ToInt32(Get(getAttention, Command, Arguments), 0);
		}

		private float[] GetFloats(bool getAttention, AccuYappCommand Command, params object[] Arguments)
		{
			byte[] reply = Get(getAttention, Command, Arguments);
			// The first 4 bytes hold the element count, and the floats follow it. A reply of 16
			// bytes with count 3 gives floats read from offsets 4, 8 and 12.
			float[] values = new float[BitConverter.ToInt32(reply, 0)];
			for (int i = 0; i < values.Length; i++)
			{
				values[i] = BitConverter.ToSingle(reply, 4 + i * 4);
			}
			return values;
		}

		/// <summary>
		/// A list reply: a count, then items of Size bytes each.
		/// </summary>
		private ArrayList GetList(bool getAttention, AccuYappCommand Command, int Size, Func<byte[], int, object> Item, params object[] Arguments)
		{
			byte[] reply = Get(getAttention, Command, Arguments);
			ArrayList items = new ArrayList();
			// The item count comes from the reply, not from any count that was requested. The Item
			// delegate gets the whole reply and the offset 4 + i * Size of item i.
			int count = BitConverter.ToInt32(reply, 0);
			for (int i = 0; i < count; i++)
			{
				items.Add(Item(reply, 4 + i * Size));
			}
			return items;
		}

		private static byte[] Slice(byte[] Data, int Offset, int Count)
		{
			byte[] b = new byte[Count];
			// Count bytes from Data starting at Offset, used for data-log records and firmware
			// blocks.
			Array.Copy(Data, Offset, b, 0, Count);
			return b;
		}

		#endregion

		#region Board, attention, power

		public int GetBoardNumber()
		{
			// The request goes to the current DeviceId. The number the board reports then becomes
			// the address for all later requests.
			return BoardNumber = GetInt(true, AccuYappCommand.GetBoardNumber);
		}

		public int SetBoardNumber(int BoardNumber)
		{
			// Sent to the old address. The link switches to the new number only after the board
			// acknowledges, so a failed Set leaves the address unchanged.
			Set(true, AccuYappCommand.SetBoardNumber, BoardNumber);
			return this.BoardNumber = BoardNumber;
		}

		public void PowerDown()
		{
			// Sent without attention, to whatever board the link currently addresses.
			Set(false, AccuYappCommand.PowerDown);
		}

		public void PowerDown(int BoardNumber)
		{
			// Addresses another board for one PowerDown. The finally block puts the previous board
			// number back even when the request throws.
			int board = this.BoardNumber;
			this.BoardNumber = BoardNumber;
			try
			{
				PowerDown();
			}
			finally
			{
				this.BoardNumber = board;
			}
		}

		/// <summary>
		/// Lets the monitor sleep until its next sample.
		/// </summary>
		public void Snooze()
		{
			Set(false, AccuYappCommand.Snooze);
		}

		public bool ToggleDtr(int delay)
		{
			// Clears DTR, waits delay milliseconds and sets DTR again. AssertDtr is called before
			// the && test, so DTR is raised again even when clearing failed. The result is true
			// only if both steps succeeded.
			bool cleared = DeassertDtr();
			System.Threading.Thread.Sleep(delay);
			return AssertDtr() && cleared;
		}

		public bool DeassertDtr()
		{
			// A null stream gives false without touching any port.
			return stream != null && stream.ClrDtr();
		}

		public bool AssertDtr()
		{
			return stream != null && stream.SetDtr();
		}

		public void Deactivate()
		{
			Set(true, AccuYappCommand.Deactivate);
		}

		public void ClearSystemCounters(bool getAttention)
		{
			Set(getAttention, AccuYappCommand.ClearSystemCounters);
		}

		#endregion

		#region Data log and collect

		public DataLogParameters GetDataLogParameters(bool getAttention)
		{
			return new DataLogParameters(Get(getAttention, AccuYappCommand.GetDataLogParameters), 0);
		}

		public void SetDataLogParameters(bool getAttention, DataLogParameters LogParams)
		{
			Set(getAttention, AccuYappCommand.SetDataLogParameters, LogParams.GetAsByteArray());
		}

		public void SetDataLogType(bool getAttention, DataLogType Type)
		{
			Set(getAttention, AccuYappCommand.SetDataLogType, (int)Type);
		}

		public void SetDataLogMode(bool getAttention, DataLogMode Mode)
		{
			Set(getAttention, AccuYappCommand.SetDataLogMode, (int)Mode);
		}

		public void SetCollectVariables(bool getAttention, uint LogVarMask, uint DiagVarMask)
		{
			// The casts to int keep all 32 bits, because C# defaults to unchecked. A mask above
			// int.MaxValue therefore reaches Pack as a negative int instead of making
			// Convert.ToInt32 throw.
			Set(getAttention, AccuYappCommand.SetCollectVariables, (int)LogVarMask, (int)DiagVarMask);
		}

		public Accusonic.DataLogDirectory GetDataLogDirectory(bool getAttention)
		{
			return new Accusonic.DataLogDirectory(Get(getAttention, AccuYappCommand.GetDataLogDirectory), 0);
		}

		/// <summary>
		/// Log records from FirstRecord as byte arrays of the directory's record length.
		/// </summary>
		public ArrayList GetDataLog(bool GetAttention, Accusonic.DataLogDirectory LogDir, int FirstRecord, int NumberOfRecords)
		{
			// The payload is FirstRecord and then NumberOfRecords, 4 bytes each.
			byte[] reply = Get(GetAttention, AccuYappCommand.GetDataLog, FirstRecord, NumberOfRecords);
			ArrayList records = new ArrayList();
			// The record size comes from the reply length, not from LogDir. Asking for 16 records
			// and getting 4 + 16 * 32 = 516 bytes gives 32-byte records. A NumberOfRecords of 0
			// gives size 0 and an empty list.
			int size = NumberOfRecords > 0 ? (reply.Length - 4) / NumberOfRecords : 0;
			// Stops at the count in the reply, read again on each pass. Each record is returned as
			// its own byte array.
			for (int i = 0; size > 0 && i < BitConverter.ToInt32(reply, 0); i++)
			{
				records.Add(Slice(reply, 4 + i * size, size));
			}
			return records;
		}

		public ArrayList GetDataLogBlock(bool getAttention, Accusonic.DataLogDirectory LogDir, int FirstRecord)
		{
			// One block is always 16 records starting at FirstRecord.
			return GetDataLog(getAttention, LogDir, FirstRecord, 16);
		}

		public ArrayList CollectData(bool getAttention, DateTime StartTime, DateTime EndTime, bool BinDatFormat, ref CollectResult Result)
		{
			return CollectData(getAttention, 0, StartTime, EndTime, BinDatFormat, null, null, ref Result);
		}

		public ArrayList CollectData(bool getAttention, int MonPtNumber, DateTime StartTime, DateTime EndTime, bool BinDatFormat, ref CollectResult Result)
		{
			return CollectData(getAttention, MonPtNumber, StartTime, EndTime, BinDatFormat, null, null, ref Result);
		}

		public ArrayList CollectData(bool getAttention, DateTime StartTime, DateTime EndTime, bool BinDatFormat,
			BlocksToCollectDelegate BlocksToCollect, BlockCollectedDelegate BlockCollected, ref CollectResult Result)
		{
			return CollectData(getAttention, 0, StartTime, EndTime, BinDatFormat, BlocksToCollect, BlockCollected, ref Result);
		}

		/// <summary>
		/// The data log of a monitoring point between two times, block by block (BinDat records when
		/// BinDatFormat is set).
		/// </summary>
		public ArrayList CollectData(bool getAttention, int MonPtNumber, DateTime StartTime, DateTime EndTime,
			bool BinDatFormat, BlocksToCollectDelegate BlocksToCollect, BlockCollectedDelegate BlockCollected, ref CollectResult Result)
		{
			ArrayList blocks = new ArrayList();
			// A start after the end returns an empty list without contacting the monitor. A start
			// equal to the end is still sent.
			if (StartTime > EndTime)
			{
				Result = CollectResult.EndDatePrecedesStartDate;
				return blocks;
			}
			// The request carries MonPtNumber (4 bytes), both times in 5K form (4 each) and the
			// BinDatFormat flag (1), so 13 bytes. The reply is the number of blocks the monitor
			// has prepared.
			int count = GetInt(getAttention, AccuYappCommand.CollectInterval, MonPtNumber, StartTime, EndTime, BinDatFormat);
			if (BlocksToCollect != null) BlocksToCollect(count);
			// Set before the loop. It changes only to Aborted when Abort is seen before a block,
			// and blocks already fetched are still returned.
			Result = count == 0 ? CollectResult.NoDataToCollect : CollectResult.Success;
			for (int i = 0; i < count; i++)
			{
				if (Abort)
				{
					Result = CollectResult.Aborted;
					break;
				}
				// Blocks are fetched by index 0 to count - 1 without attention, since any
				// attention came with CollectInterval. Each block is kept as its raw reply
				// payload.
				blocks.Add(Get(false, AccuYappCommand.CollectBlock, i));
				if (BlockCollected != null) BlockCollected();
			}
			return blocks;
		}

		public LogRecord[] GetLogRecords(bool GetAttention, int FirstRecordIndex, int NumberOfRecords)
		{
			// Each record is 12 bytes: a 5K time at offset 0, a uint at 4 and a float at 8. These
			// become a LogRecord with exactly one LogRecordValue.
			ArrayList records = GetList(GetAttention, AccuYappCommand.GetLogRecords, 12, (d, o) =>
				new LogRecord(FiveKToDateTime(BitConverter.ToInt32(d, o)), new LogRecordValue[] {
					new LogRecordValue(BitConverter.ToUInt32(d, o + 4), BitConverter.ToSingle(d, o + 8)) }), FirstRecordIndex, NumberOfRecords);
			return (LogRecord[])records.ToArray(typeof(LogRecord));
		}

		public ArrayList GetMemory(bool getAttention, int StartAddress, int Length)
		{
			// With a size of 1, each memory byte becomes its own boxed item in the list, in
			// address order from StartAddress.
			return GetList(getAttention, AccuYappCommand.GetMemory, 1, (d, o) => d[o], StartAddress, Length);
		}

		#endregion

		#region Parameters and variables

		public AllSystemParameters GetAllSystemParameters(bool getAttention)
		{
			return new AllSystemParameters(Get(getAttention, AccuYappCommand.GetAllSystemParameters));
		}

		public void SetAllSystemParameters(bool getAttention, AllSystemParameters Params)
		{
			Set(getAttention, AccuYappCommand.SetAllSystemParameters, Params.GetAsByteArray());
		}

		public UltrasonicParameters GetUltrasonicParameters(bool getAttention)
		{
			return new UltrasonicParameters(Get(getAttention, AccuYappCommand.GetUltrasonicParameters), 0);
		}

		public void SetUltrasonicParameters(bool getAttention, UltrasonicParameters ultParams)
		{
			Set(getAttention, AccuYappCommand.SetUltrasonicParameters, ultParams.GetAsByteArray());
		}

		public VelocityParameters GetVelocityParameters(bool getAttention)
		{
			return new VelocityParameters(Get(getAttention, AccuYappCommand.GetVelocityParameters), 0);
		}

		public void SetVelocityParameters(bool getAttention, VelocityParameters velParams)
		{
			Set(getAttention, AccuYappCommand.SetVelocityParameters, velParams.GetAsByteArray());
		}

		public PressureParameters GetPressureParameters(bool getAttention)
		{
			return new PressureParameters(Get(getAttention, AccuYappCommand.GetPressureParameters), 0);
		}

		public void SetPressureParameters(bool getAttention, PressureParameters velParams)
		{
			Set(getAttention, AccuYappCommand.SetPressureParameters, velParams.GetAsByteArray());
		}

		public AnalogInputParameters GetAnalogInputParameters(bool getAttention)
		{
			return new AnalogInputParameters(Get(getAttention, AccuYappCommand.GetAnalogInputParameters), 0);
		}

		public void SetAnalogInputParameters(bool getAttention, AnalogInputParameters AnalogInParams)
		{
			Set(getAttention, AccuYappCommand.SetAnalogInputParameters, AnalogInParams.GetAsByteArray());
		}

		public AnalogOutputParameters GetAnalogOutputParameters(bool getAttention)
		{
			return new AnalogOutputParameters(Get(getAttention, AccuYappCommand.GetAnalogOutputParameters), 0);
		}

		public void SetAnalogOutputParameters(bool getAttention, AnalogOutputParameters AnalogOutParams)
		{
			Set(getAttention, AccuYappCommand.SetAnalogOutputParameters, AnalogOutParams.GetAsByteArray());
		}

		public RainParameters GetRainParameters(bool getAttention)
		{
			return new RainParameters(Get(getAttention, AccuYappCommand.GetRainParameters), 0);
		}

		public void SetRainParameters(bool getAttention, RainParameters RainParams)
		{
			Set(getAttention, AccuYappCommand.SetRainParameters, RainParams.GetAsByteArray());
		}

		public VelocityVariables GetVelocityVariables(bool getAttention)
		{
			return new VelocityVariables(Get(getAttention, AccuYappCommand.GetVelocityVariables), 0);
		}

		public UltrasonicVariables GetUltrasonicVariables(bool getAttention)
		{
			return new UltrasonicVariables(Get(getAttention, AccuYappCommand.GetUltrasonicVariables));
		}

		public float[] GetUltrasonicWaveform(bool getAttention, int UltrasonicPair, int UltrasonicWaveformType)
		{
			// The payload is the pair number and then the waveform type. The reply is a count
			// followed by that many floats.
			return GetFloats(getAttention, AccuYappCommand.GetUltrasonicWaveform, UltrasonicPair, UltrasonicWaveformType);
		}

		public SensorVariables GetSensorVariables(bool getAttention)
		{
			return new SensorVariables(Get(getAttention, AccuYappCommand.GetSensorVariables), 0);
		}

		public SpSpecialVariables GetSpSpecialVariables(bool getAttention)
		{
			return new SpSpecialVariables(Get(getAttention, AccuYappCommand.GetSpSpecialVariables), 0);
		}

		public CommSpecialVariables GetCommSpecialVariables(bool getAttention)
		{
			return new CommSpecialVariables(Get(getAttention, AccuYappCommand.GetCommSpecialVariables), 0);
		}

		public RainVariables GetRainVariables(bool getAttention)
		{
			return new RainVariables(Get(getAttention, AccuYappCommand.GetRainVariables), 0);
		}

		public SystemVariables GetSystemVariables(bool getAttention)
		{
			return new SystemVariables(Get(getAttention, AccuYappCommand.GetSystemVariables), 0);
		}

		public AnalogInputVariables GetAnalogInVariables(bool getAttention)
		{
			return new AnalogInputVariables(Get(getAttention, AccuYappCommand.GetAnalogInVariables), 0);
		}

		public DeviceConfiguration GetDeviceConfig(bool getAttention)
		{
			return new DeviceConfiguration(Get(getAttention, AccuYappCommand.GetDeviceConfig), 0);
		}

		public void SetDeviceConfig(bool getAttention, DeviceConfiguration DeviceConfig)
		{
			Set(getAttention, AccuYappCommand.SetDeviceConfig, DeviceConfig.GetAsByteArray());
		}

		public UnitParameters GetUnitParameters(bool getAttention)
		{
			return new UnitParameters(Get(getAttention, AccuYappCommand.GetUnitParameters), 0);
		}

		public CommUnitParameters GetCommUnitParameters(bool getAttention)
		{
			return new CommUnitParameters(Get(getAttention, AccuYappCommand.GetCommUnitParameters), 0);
		}

		public RadioTimerParameters GetRadioTimerParameters(bool getAttention)
		{
			return new RadioTimerParameters(Get(getAttention, AccuYappCommand.GetRadioTimerParameters), 0);
		}

		public void SetRadioTimerParameters(bool getAttention, RadioTimerParameters RadioTimerParams)
		{
			Set(getAttention, AccuYappCommand.SetRadioTimerParameters, RadioTimerParams.GetAsByteArray());
		}

		public CommSystemParameters GetAllSystemParametersComm(bool getAttention)
		{
			return new CommSystemParameters(Get(getAttention, AccuYappCommand.GetAllSystemParametersComm), 0);
		}

		public void SetAllSystemParametersComm(bool getAttention, CommSystemParameters Params)
		{
			Set(getAttention, AccuYappCommand.SetAllSystemParametersComm, Params.GetAsByteArray());
		}

		public void SetPumpParameters(bool getAttention, PumpParameters Params)
		{
			Set(getAttention, AccuYappCommand.SetPumpParameters, Params.GetAsByteArray());
		}

		public void SetPumpTable(bool getAttention, int TableNumber, PumpTable Table)
		{
			Set(getAttention, AccuYappCommand.SetPumpTable, TableNumber, Table.GetAsByteArray());
		}

		#endregion

		#region Pipe, flow loss, holidays

		public PipeCharacteristics GetPipeCharacteristics(bool getAttention)
		{
			return new PipeCharacteristics(Get(getAttention, AccuYappCommand.GetPipeCharacteristics), 0);
		}

		public void SetPipeCharacteristics(bool getAttention, PipeCharacteristics PipeChar)
		{
			Set(getAttention, AccuYappCommand.SetPipeCharacteristics, PipeChar.GetAsByteArray());
		}

		public float[] GetPipeTable(bool getAttention, int TableNumber)
		{
			return GetFloats(getAttention, AccuYappCommand.GetPipeTable, TableNumber);
		}

		public void SetPipeTable(bool getAttention, int TableNumber, float[] Values)
		{
			// The payload is the table number, the element count and then the floats. Three values
			// make 4 + 4 + 12 = 20 bytes.
			Set(getAttention, AccuYappCommand.SetPipeTable, TableNumber, Values.Length, Values);
		}

		public PipeCurveData GetPipeCurveData(bool getAttention)
		{
			return new PipeCurveData(Get(getAttention, AccuYappCommand.GetPipeCurveData), 0);
		}

		public void SetPipeCurveData(bool getAttention, PipeCurveData PipeData)
		{
			Set(getAttention, AccuYappCommand.SetPipeCurveData, PipeData.GetAsByteArray());
		}

		public PipeCurveParameters GetPipeCurveParameters(bool getAttention)
		{
			return new PipeCurveParameters(Get(getAttention, AccuYappCommand.GetPipeCurveParameters), 0);
		}

		public void SetPipeCurveParameters(bool getAttention, PipeCurveParameters Params)
		{
			Set(getAttention, AccuYappCommand.SetPipeCurveParameters, Params.GetAsByteArray());
		}

		public FlowLossParameters GetFlowLossParameters(bool getAttention)
		{
			return new FlowLossParameters(Get(getAttention, AccuYappCommand.GetFlowLossParameters), 0);
		}

		public void SetFlowLossParameters(bool getAttention, FlowLossParameters Params)
		{
			Set(getAttention, AccuYappCommand.SetFlowLossParameters, Params.GetAsByteArray());
		}

		public FlowLossTable GetWeekdayFlowLossTable(bool getAttention)
		{
			return new FlowLossTable(Get(getAttention, AccuYappCommand.GetWeekdayFlowLossTable), 0);
		}

		public void SetWeekdayFlowLossTable(bool getAttention, float[] RecordedFlowSegs)
		{
			// Like SetPipeTable but without a table number: the count comes first, then the
			// floats.
			Set(getAttention, AccuYappCommand.SetWeekdayFlowLossTable, RecordedFlowSegs.Length, RecordedFlowSegs);
		}

		public FlowLossTable GetWeekendHolidayFlowLossTable(bool getAttention)
		{
			return new FlowLossTable(Get(getAttention, AccuYappCommand.GetWeekendHolidayFlowLossTable), 0);
		}

		public void SetWeekendHolidayFlowLossTable(bool getAttention, float[] RecordedFlowSegs)
		{
			Set(getAttention, AccuYappCommand.SetWeekendHolidayFlowLossTable, RecordedFlowSegs.Length, RecordedFlowSegs);
		}

		public ArrayList GetHolidays(bool getAttention)
		{
			// HolidayTable parses the reply, and only its Holidays list is returned.
			return new HolidayTable(Get(getAttention, AccuYappCommand.GetHolidays), 0).Holidays;
		}

		public void SetHolidays(bool getAttention, ArrayList Holidays)
		{
			// The list is wrapped in a HolidayTable so that it travels in that class's byte
			// layout.
			Set(getAttention, AccuYappCommand.SetHolidays, new HolidayTable(Holidays).GetAsByteArray());
		}

		#endregion

		#region Time

		public DateTime GetMonitorTime(bool getAttention)
		{
			// The monitor sends its clock as one 4-byte 5K value, which FiveKToDateTime unpacks.
			return FiveKToDateTime(GetInt(getAttention, AccuYappCommand.GetMonitorTime));
		}

		public void SetMonitorTime(bool getAttention, DateTime Time)
		{
			// Pack turns the DateTime into its 4-byte DateTimeToFiveK value.
			Set(getAttention, AccuYappCommand.SetMonitorTime, Time);
		}

		public DateTime GetNextSampleTime(bool getAttention)
		{
			return FiveKToDateTime(GetInt(getAttention, AccuYappCommand.GetNextSampleTime));
		}

		public TimeSpan GetTotalAwakeTime(bool getAttention)
		{
			// The reply is a count of seconds, and GetBatteryConnectTime reads its reply the same
			// way.
			return TimeSpan.FromSeconds(GetInt(getAttention, AccuYappCommand.GetTotalAwakeTime));
		}

		public TimeSpan GetBatteryConnectTime(bool getAttention)
		{
			return TimeSpan.FromSeconds(GetInt(getAttention, AccuYappCommand.GetBatteryConnectTime));
		}

		public int GetPowerCycleCount(bool getAttention)
		{
			return GetInt(getAttention, AccuYappCommand.GetPowerCycleCount);
		}

		#endregion

		#region Waveforms and firmware

		public float[] GetVelocityWaveform(bool getAttention, VelocityWaveformType Type)
		{
			return GetFloats(getAttention, AccuYappCommand.GetVelocityWaveform, (int)Type);
		}

		/// <summary>
		/// Downloads the communication board's and then the signal processor's firmware in blocks;
		/// a null or empty file name is skipped.
		/// </summary>
		public void DownloadFirmware(string CommSourceFile, BlocksToDownloadDelegate OnCommBlocks, BlockDownloadedDelegate OnCommBlockDownloaded,
			string DspSourceFile, BlocksToDownloadDelegate OnDspBlocks, BlockDownloadedDelegate OnDspBlockDownloaded)
		{
			// The communication board (0) is handled first and the signal processor (1) second.
			// The second download runs only if the first returned without throwing.
			DownloadFirmware(CommSourceFile, 0, OnCommBlocks, OnCommBlockDownloaded);
			DownloadFirmware(DspSourceFile, 1, OnDspBlocks, OnDspBlockDownloaded);
		}

		private void DownloadFirmware(string File, int Board, BlocksToDownloadDelegate OnBlocks, BlockDownloadedDelegate OnBlock)
		{
			if (string.IsNullOrEmpty(File))
			{
				return;
			}
			byte[] data = System.IO.File.ReadAllBytes(File);
			// Rounds up to whole blocks. A 600-byte file gives (600 + 255) / 256 = 3 blocks of
			// 256, 256 and 88 bytes.
			int blocks = (data.Length + FirmwareBlockSize - 1) / FirmwareBlockSize;
			if (OnBlocks != null) OnBlocks(blocks, Board);
			for (int i = 0; i < blocks && !Abort; i++)
			{
				// Attention is requested only before block 0. Each payload is the board, the block
				// index and the raw slice, so a full block is 4 + 4 + 256 bytes.
				Set(i == 0, AccuYappCommand.DownloadFirmwareBlock, Board, i, Slice(data, i * FirmwareBlockSize, Math.Min(FirmwareBlockSize, data.Length - i * FirmwareBlockSize)));
				if (OnBlock != null) OnBlock(Board);
			}
			// The payload is the board and the total number of blocks.
			Set(false, AccuYappCommand.BurnFirmware, Board, blocks);
		}

		#endregion

		#region Event notification (ENS)

		public ENSParameters GetENSParameters(bool getAttention)
		{
			return new ENSParameters(Get(getAttention, AccuYappCommand.GetENSParameters), 0);
		}

		public void SetENSParameters(bool getAttention, ENSParameters EnsParams)
		{
			Set(getAttention, AccuYappCommand.SetENSParameters, EnsParams.GetAsByteArray());
		}

		public ENSCommParameters GetENSCommParameters(bool getAttention)
		{
			return new ENSCommParameters(Get(getAttention, AccuYappCommand.GetENSCommParameters), 0);
		}

		public void SetENSCommParameters(bool getAttention, ENSCommParameters Data)
		{
			Set(getAttention, AccuYappCommand.SetENSCommParameters, Data.GetAsByteArray());
		}

		public void InitializeENSVariables(bool getAttention)
		{
			Set(getAttention, AccuYappCommand.InitializeENSVariables);
		}

		public void InitializeENSMessageTable(bool getAttention)
		{
			Set(getAttention, AccuYappCommand.InitializeENSMessageTable);
		}

		public void InitializeRainVariables(bool getAttention)
		{
			Set(getAttention, AccuYappCommand.InitializeRainVariables);
		}

		public ArrayList GetENSMessageTable(bool getAttention)
		{
			return new ENSMessageTable(Get(getAttention, AccuYappCommand.GetENSMessageTable), 0).Messages;
		}

		/// <summary>
		/// Where and how often the monitor calls out on an alarm.
		/// </summary>
		public void SetCryout(bool getAttention, string ConnectString)
		{
			// Fills in 3 for Retries and 237 for Interval, and always uses a modem connection.
			SetCryout(getAttention, ConnectString, 3, 237);
		}

		public void SetCryout(bool getAttention, string ConnectString, int Retries, int Interval)
		{
			SetENSCommParameters(getAttention, new ENSCommParameters(ConnectString, Retries, Interval, ConnectionType.Modem));
		}

		public void SetCryoutGateway(bool getAttention, string ConnectString, int Retries, int Interval, bool Diagnostics, bool CheckIn,
			int CheckInHour, NotificationType[] RecipientTypes, string[] Recipients)
		{
			// Reads entries 0, 1 and 2 of both arrays. Each array needs at least three entries,
			// and any further entries are ignored.
			SetENSCommParameters(getAttention, new ENSCommParametersGateway(ConnectString, Retries, Interval, ConnectionType.Modem,
				Recipients[0], RecipientTypes[0], Recipients[1], RecipientTypes[1], Recipients[2], RecipientTypes[2], Diagnostics, CheckIn, CheckInHour));
		}

		public string GetCryout(bool getAttention)
		{
			byte[] reply = Get(getAttention, AccuYappCommand.GetCryout);
			// The first reply byte is the string length and the ASCII text follows it. A reply of
			// {3, 'a', 'b', 'c'} gives "abc".
			return System.Text.Encoding.ASCII.GetString(reply, 1, reply[0]);
		}

		#endregion

		public SystemParameters GetSystemParameters(bool getAttention)
		{
			// Passes a null payload, which Request replaces with an empty one.
			return new SystemParameters(Request(getAttention, AccuYappCommand.GetSystemParameters, null), 0);
		}

		public SiteParameters GetSiteParameters(bool getAttention)
		{
			return new SiteParameters(Request(getAttention, AccuYappCommand.GetSiteParameters, null), 0);
		}

		public void SetSiteParameters(bool getAttention, SiteParameters SiteParams)
		{
			Request(getAttention, AccuYappCommand.SetSiteParameters, SiteParams.GetAsByteArray());
		}

		#region 5K logger times

		/// <summary>
		/// A time in the 5K logger form: years from 1977 in bits 25-31, month 21-24, day 16-20,
		/// hour 10-15, minute 4-9, seconds (low four bits) 0-3.
		/// </summary>
		public static DateTime FiveKToDateTime(int Raw)
		{
			// Starts at 1 January of the year and adds the month - 1, day - 1, hours, minutes and
			// seconds. Out-of-range fields therefore roll over instead of throwing: month 2 with
			// day 31 in a non-leap year lands on 3 March. 778,119,653 decodes as year 23, month 3,
			// day 1, hour 10, minute 30 and second 5, which is 1 March 2000 10:30:05.
			return new DateTime(1977 + ((Raw >> 25) & 0x7f), 1, 1).AddMonths(((Raw >> 21) & 0x0f) - 1).AddDays(((Raw >> 16) & 0x1f) - 1)
				.AddHours((Raw >> 10) & 0x3f).AddMinutes((Raw >> 4) & 0x3f).AddSeconds(Raw & 0x0f);
		}

		public static int DateTimeToFiveK(DateTime TimeStamp)
		{
			// Subtraction binds tighter than &, so the year offset is masked to 7 bits before the
			// shift. 1 March 2000 10:30:05 packs to 778,119,653. From 2041 onward the offset is 64
			// or more, so the sign bit is set and the int is negative. FiveKToDateTime still
			// recovers the year, because it masks after shifting.
			return ((TimeStamp.Year - 1977 & 0x7f) << 25) + ((TimeStamp.Month & 0x0f) << 21) + ((TimeStamp.Day & 0x1f) << 16)
				+ ((TimeStamp.Hour & 0x3f) << 10) + ((TimeStamp.Minute & 0x3f) << 4) + (TimeStamp.Second & 0x0f);
		}

		#endregion
	}
}
