/*
 * Talks to a monitor over an IComm link in request and reply pairs: request methods pack their
 * arguments with Pack, pass them through Transact, which frames and sends them and then reads,
 * checks and unwraps one reply frame, and decode the reply payload with the big-endian Get helpers
 * or a reading class. Multi-block transfers follow a fixed order: a Set request
 * (SetCollectInterval, SetDownloadType or SetUploadRequest) returns or announces the block count
 * and resets a block counter, and the block calls that follow number their blocks from 1 against
 * that counter. A collect may have the monitor stream several blocks per request, which
 * CollectData reads without sending anything. The Abort flag, checked between blocks, is shared by
 * every transfer loop, and the device id kept here is written into each request and required of
 * every reply except WhoAreYou's.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Communications.Devices;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// The Yapp protocol of the series 8000 (Triton) and 9000 (Echo) monitors over any IComm. The
	/// framing is in YappMessenger. Each call sends one request and reads its reply:
	/// <code>
	/// request (payload)                                   reply (payload)
	/// WhoAreYou ()                                        id (1)
	/// Initialization (reset 1)                            InitializationInfo (42)
	/// SetTime (time 4)                                    Ack
	/// SetCollectInterval (start 4, end 4)                 number of blocks (4)
	/// CollectionDataBlockRequest (blocks to stream 1)     that many frames of: block number (2), BinDat records
	/// SetDownload (type 1, number of blocks 2)            Ack
	/// DownloadDataBlock (block number 2, data)            Ack
	/// SetUploadRequest (type 1, name)                     number of blocks (2)
	/// UploadDataBlock ()                                  block number (2), data
	/// RequestVariable (name)                              value (4)
	/// UpdateVariable (name, value 4)                      Ack
	/// RequestArrayElement (name, index 2)                 value (4)
	/// UpdateArrayElement (name, index 2, value 4)         Ack
	/// RequestStringArrayElement (name, index 2)           string
	/// UpdateStringArrayElement (name, index 2, string)    Ack
	/// RequestSensorInformation (SensorRequest 1, its arguments in call order)   the reading
	/// SystemStatusMessage ()                              SystemStatus (23, 62 or 66)
	/// TritonRequestSystemInfo ()                          TritonSystemInformation (8)
	/// BurnFlash ()                                        Ack, after the downloaded firmware is written
	/// </code>
	/// The other requests carry the GetAsByteArray form of their data class. Block numbers count
	/// from 1 after each Set request. A download of symbols is name and value pairs, of an array
	/// its name, the count (2) and the values, of a string array its name, the count and strings;
	/// an upload of names is a list of names, of symbols name and value pairs.
	/// </summary>
	public class Yapp : IYapp
	{
		/// <summary>
		/// What RequestSensorInformation asks for; its first payload byte.
		/// </summary>
		public enum SensorRequest : byte
		{
			Ultrasonic = 1, Velocity, Pressure, AnalogIO, DigitalIO, BatteryVoltage, ExternalTemperature,
			InternalTemperature, BatteryVoltageGnd, RainGauge, Accumulator, IdSwitch, OptionSwitch,
			ExternalModemBattery, ProcessorVoltage, ExternalAnalogInput, PulseSampler, PressureContainment,
			PowerSupplyBattery, ComboTemperature, ComboPressure, ComboDownwardVelocity, ComboProfilerVelocity,
			ComboVelocity, ComboUpwardUltrasonic, ComboUltrasonic, LongRangeDepth, LongRangeCapacitance,
			EchoLongRangeDepth, EchoReadAccelerometer, EchoSetAccelerometer
		}

		/// <summary>
		/// Transact sends one request at most this many times while the monitor keeps answering
		/// with a resend Nak.
		/// </summary>
		public const int MaxNak = 3;
		/// <summary>
		/// Bytes per block for downloads and memory reads; a block count is the data length rounded
		/// up, e.g. 600 bytes make 3 blocks of 256, 256 and 88.
		/// </summary>
		public const int BlockSize = 256;

		private IComm comm;
		/// <summary>
		/// Written into every frame as one byte, so only its low 8 bits go out, and compared with
		/// byte 1 of each reply; TritonGetSystemInformation can replace it with the id WhoAreYou
		/// returns.
		/// </summary>
		private int deviceId;
		private int series;
		/// <summary>
		/// Only the Abort setter writes it, so once set it stays set for every later transfer until
		/// the caller clears it.
		/// </summary>
		private bool abort = false;
		/// <summary>
		/// Values below 1 are treated as 1 wherever it is used.
		/// </summary>
		private int blocksToStream = 0;
		/// <summary>
		/// Stays NotChecked until GetInitializationInfo parses a version.
		/// </summary>
		private StreamStatus streamStatus = StreamStatus.NotChecked;
		/// <summary>
		/// Number of the last upload block accepted; SetUploadRequest and SetCollectInterval reset
		/// it to 0 and UploadDataBlock raises it before each check.
		/// </summary>
		private int uploadBlock = 0;
		/// <summary>
		/// Number of the last download block sent; SetDownloadType resets it and DownloadDataBlock
		/// raises it before writing it into the block.
		/// </summary>
		private int downloadBlock = 0;

		/// <summary>
		/// Raised with every whole frame sent or received; Send passes false and ReadReply passes
		/// true, so a listener can tell the two apart.
		/// </summary>
		public event CommunicationMessageDelegate OnCommMessage;
		/// <summary>
		/// Raised through Status, which only CollectData calls, when a collect ends early with
		/// blocks kept.
		/// </summary>
		public event StatusMessageDelegate OnStatusMessage;

		public Yapp(IComm commInterface, int deviceId, int series)
		{
			// A null link is refused at once, so every later call can use comm without a check.
			if (commInterface == null)
			{
				throw new YappException(YappErr.NullIComm);
			}
			this.comm = commInterface;
			this.deviceId = deviceId;
			this.series = series;
		}

		#region Properties

		/// <summary>
		/// The device id that requests carry and replies must carry.
		/// </summary>
		public int DeviceId
		{
			get { return deviceId; }
			set { deviceId = value; }
		}

		public IComm CommInterface
		{
			get { return comm; }
		}

		/// <summary>
		/// Set true to stop a collect, upload or download between two blocks.
		/// </summary>
		public bool Abort
		{
			get { return abort; }
			set { abort = value; }
		}

		/// <summary>
		/// Blocks the monitor sends for one collect request; 0 asks for one block at a time.
		/// </summary>
		public int BlocksToStream
		{
			get { return blocksToStream; }
			set { blocksToStream = value; }
		}

		/// <summary>
		/// Whether the monitor streams blocks: known after GetInitializationInfo (firmware
		/// versions from 2 on stream).
		/// </summary>
		public StreamStatus StreamStatus
		{
			get { return streamStatus; }
		}

		#endregion

		#region Messages

		/// <summary>
		/// Sends a request and returns the payload of its reply, sending it again when the
		/// monitor asks for that.
		/// </summary>
		internal byte[] Transact(YappMessageId Id, byte[] Payload)
		{
			// Each pass sends the same payload again; naks counts only resend Naks, so with MaxNak
			// 3 the third in a row throws after the request has gone out three times.
			for (int naks = 0; ; )
			{
				Send(Id, Payload);
				YappMessageId replyId;
				// WhoAreYou replies are taken from any device id, since that reply is how the id
				// is learned.
				byte[] reply = ReadReply(out replyId, Id == YappMessageId.WhoAreYou);
				if (replyId == YappMessageId.Nak)
				{
					// A Nak with an empty payload is handled as a resend request.
					byte reason = reply.Length > 0 ? reply[0] : YappMessenger.NakResend;
					// A does-not-exist Nak, and any reason other than resend, stops at once
					// without another try.
					if (reason == YappMessenger.NakDoesNotExist)
					{
						throw new YappException(YappErr.DoesNotExist, "The monitor holds no such item");
					}
					if (reason != YappMessenger.NakResend)
					{
						throw new YappException(YappErr.NakResponse, "The monitor refused the request");
					}
					if (++naks >= MaxNak)
					{
						throw new YappException(YappErr.MaximumNak, "The monitor refused the request " + MaxNak + " times");
					}
					continue;
				}
				// Either an echo of the request id or an Ack is accepted; an Ack payload may be
				// short, so callers that need data check its length themselves.
				if (replyId != Id && replyId != YappMessageId.Ack)
				{
					throw new YappException(YappErr.InvalidResponseId, string.Format("Reply {0} to request {1}", replyId, Id));
				}
				return reply;
			}
		}

		private byte[] Transact(YappMessageId Id, params object[] Values)
		{
			// When the only argument is a byte[], the byte[] overload above is chosen instead and
			// the payload goes unchanged; Pack would also copy a byte[] as it is.
			return Transact(Id, Pack(Values));
		}

		private void Send(YappMessageId Id, byte[] Payload)
		{
			// A null payload is sent as an empty one.
			byte[] frame = YappMessenger.BuildFrame((byte)deviceId, Id, Payload, 0, Payload == null ? 0 : Payload.Length);
			if (OnCommMessage != null)
			{
				OnCommMessage(false, 0, frame.Length, frame);
			}
			try
			{
				// A short count is handled like a failed send, so a half-sent request never
				// returns normally.
				if (comm.Send(frame, 0, frame.Length) != frame.Length)
				{
					throw new YappException(YappErr.SendError, "Request not sent whole");
				}
			}
			catch (CommunicationException ce)
			{
				// The link error is kept as the inner exception so its details survive the
				// rethrow.
				throw new YappException(YappErr.SendError, ce.Message, ce);
			}
		}

		/// <summary>
		/// Reads one frame and returns its payload; bytes before a header are skipped.
		/// </summary>
		internal byte[] ReadReply(out YappMessageId ReplyId, bool AnyDevice)
		{
			// Bytes are read one at a time until the header byte appears, so anything before it,
			// such as the tail of an earlier frame, is dropped.
			byte[] head = new byte[YappMessenger.HeaderLength];
			do
			{
				ReadExact(head, 0, 1);
			}
			while (head[0] != YappMessenger.Header);
			// The rest of the header holds the device id at byte 1, the message id at byte 3 and
			// the payload length big-endian at bytes 4 and 5.
			ReadExact(head, 1, YappMessenger.HeaderLength - 1);
			// E.g. bytes 0x01 and 0x02 give a length of 258.
			int length = (head[4] << 8) | head[5];
			// Checked before the frame buffer is allocated, so a garbled length cannot ask for a
			// huge buffer or a long read.
			if (length > YappMessenger.MaxPayload)
			{
				throw new YappException(YappErr.InvalidDataLength, "Reply length " + length);
			}
			// The whole frame is kept together so the CRC can be computed over it and the log
			// shows exactly what arrived.
			byte[] frame = new byte[YappMessenger.HeaderLength + length + YappMessenger.CrcLength];
			Array.Copy(head, frame, head.Length);
			ReadExact(frame, head.Length, length + YappMessenger.CrcLength);
			// Logged before the checks below, so a frame that fails them still shows in the log.
			if (OnCommMessage != null)
			{
				OnCommMessage(true, 0, frame.Length, frame);
			}
			// The last two bytes are the CRC, big-endian; it is computed from offset 1 over the
			// rest of the header and the payload, leaving out the first header byte and the CRC
			// itself.
			int crc = (frame[frame.Length - 2] << 8) | frame[frame.Length - 1];
			if (crc != YappMessenger.Crc(frame, 1, YappMessenger.HeaderLength - 1 + length))
			{
				throw new YappException(YappErr.BadCrc, "Reply CRC does not match");
			}
			// Checked only after the CRC, so a corrupted id byte reports BadCrc rather than
			// IncorrectID.
			if (!AnyDevice && frame[1] != (byte)deviceId)
			{
				throw new YappException(YappErr.IncorrectID, "Reply from device " + frame[1]);
			}
			ReplyId = (YappMessageId)frame[3];
			byte[] payload = new byte[length];
			Array.Copy(frame, YappMessenger.HeaderLength, payload, 0, length);
			return payload;
		}

		private void ReadExact(byte[] Buffer, int Offset, int Count)
		{
			// Receive may return fewer bytes than asked for, so reading goes on until Count bytes
			// have arrived.
			while (Count > 0)
			{
				int read;
				try
				{
					read = comm.Receive(ref Buffer, Offset, Count);
				}
				catch (CommunicationException ce)
				{
					// A link timeout becomes TimeoutError and any other link error ReceiveError,
					// with the original kept as inner.
					throw new YappException(ce.StatusCode == CommErr.ErrTimedOut ? YappErr.TimeoutError : YappErr.ReceiveError, ce.Message, ce);
				}
				// A read of zero or fewer bytes is taken as the monitor falling silent.
				if (read <= 0)
				{
					throw new YappException(YappErr.TimeoutError, "No reply from the monitor");
				}
				Offset += read;
				Count -= read;
			}
		}

		private void Status(string Message)
		{
			if (OnStatusMessage != null)
			{
				OnStatusMessage(Message);
			}
		}

		#endregion

		#region Payloads

		/// <summary>
		/// Packs values big-endian in order: strings as names, DateTime as seconds since 1970,
		/// enums and bytes as one byte, bools as one byte, shorts as two.
		/// </summary>
		internal static byte[] Pack(params object[] Values)
		{
			// The order of the tests below matters: an enum is caught before the last case so it
			// packs as one byte and not four, and a byte[] is copied as it is, which lets callers
			// splice in data already packed.
			MemoryStream ms = new MemoryStream();
			// A DateTime goes as four bytes from ToSeconds, a short as two, a float as four, a
			// float[] as four per element with no count, and anything else, such as an int, as
			// four bytes through Convert.ToInt32.
			foreach (object v in Values)
			{
				byte[] b;
				// A name is a length byte then the ASCII text, e.g. "ABC" gives 03 41 42 43.
				if (v is string) b = PackName((string)v);
				else if (v is byte[]) b = (byte[])v;
				else if (v is DateTime) b = BitConverter.GetBytes(YappMessenger.ReverseLong(ToSeconds((DateTime)v)));
				else if (v is Enum || v is byte) b = new byte[] { Convert.ToByte(v) };
				else if (v is bool) b = new byte[] { (byte)((bool)v ? 1 : 0) };
				else if (v is short) b = BitConverter.GetBytes(YappMessenger.ReverseShort((short)v));
				else if (v is ushort) b = BitConverter.GetBytes(YappMessenger.ReverseShort((ushort)v));
				else if (v is float) b = BitConverter.GetBytes(YappMessenger.ReverseFloat((float)v));
				else if (v is float[]) b = Pack(Array.ConvertAll((float[])v, f => (object)f));
				else b = BitConverter.GetBytes(YappMessenger.ReverseLong((uint)Convert.ToInt32(v)));
				ms.Write(b, 0, b.Length);
			}
			return ms.ToArray();
		}

		private static byte[] PackName(string Name)
		{
			// A null name packs as length 0.
			byte[] text = Encoding.ASCII.GetBytes(Name ?? "");
			// Text longer than 255 bytes is cut to 255 so its length fits the byte; ASCII encoding
			// turns characters it cannot hold into '?'.
			byte[] b = new byte[Math.Min(text.Length, 255) + 1];
			b[0] = (byte)(b.Length - 1);
			Array.Copy(text, 0, b, 1, b.Length - 1);
			return b;
		}

		internal static uint ToSeconds(DateTime Time)
		{
			// The time is used as it stands, with no time zone conversion, and the cast keeps
			// whole seconds; one day after the epoch gives 86400.
			return (uint)(Time - new DateTime(1970, 1, 1)).TotalSeconds;
		}

		internal static DateTime FromSeconds(uint Seconds)
		{
			// Inverse of ToSeconds to the whole second.
			return new DateTime(1970, 1, 1).AddSeconds(Seconds);
		}

		private static ushort GetShort(byte[] Data, int Offset)
		{
			// The Get helpers read big-endian values at a fixed offset; the caller must make sure
			// the value fits inside Data, or BitConverter throws.
			return YappMessenger.ReverseShort(BitConverter.ToUInt16(Data, Offset));
		}

		private static int GetLong(byte[] Data, int Offset)
		{
			return (int)YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset));
		}

		private static float GetFloat(byte[] Data, int Offset)
		{
			return YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset));
		}

		private static string GetName(byte[] Data, ref int Offset)
		{
			// A name is its length byte and that many ASCII bytes; Offset moves past both, e.g.
			// from 0 to 4 for a three-character name.
			int length = Data[Offset];
			string name = Encoding.ASCII.GetString(Data, Offset + 1, length);
			Offset += length + 1;
			return name;
		}

		private static void CheckLength(byte[] Data, int Length)
		{
			// Only a minimum is checked; longer replies pass and the extra bytes are ignored.
			if (Data.Length < Length)
			{
				throw new YappException(YappErr.InvalidDataLength, string.Format("Reply of {0} bytes, {1} expected", Data.Length, Length));
			}
		}

		#endregion

		#region Initialization, time, identity

		public int WhoAreYou()
		{
			// Transact takes this reply from any device id, so it works before the id is known;
			// the one reply byte is the monitor's id.
			byte[] reply = Transact(YappMessageId.WhoAreYou, new byte[0]);
			CheckLength(reply, 1);
			return reply[0];
		}

		public InitializationInfo GetInitializationInfo(bool Reset)
		{
			// Reset packs as one byte, 1 for true.
			byte[] reply = Transact(YappMessageId.Initialization, Reset);
			CheckLength(reply, 42);
			InitializationInfo info = new InitializationInfo(reply, 0);
			double version;
			// The version is trimmed of NULs, spaces and V at either end and parsed with '.' as
			// the decimal point: "V2.10" gives 2.1 and Available, "1.50" gives NotAvailable, and
			// text that does not parse leaves StreamStatus as it was.
			if (double.TryParse(info.PromVersion.Trim('\0', ' ', 'V', 'v'), System.Globalization.NumberStyles.Float,
				System.Globalization.CultureInfo.InvariantCulture, out version))
			{
				streamStatus = version >= 2 ? StreamStatus.Available : StreamStatus.NotAvailable;
			}
			return info;
		}

		public void SetTime(DateTime dateTime)
		{
			// The time goes as four bytes of seconds since 1970, through Pack.
			Transact(YappMessageId.SetTime, dateTime);
		}

		public SystemStatus GetSystemStatus()
		{
			byte[] reply = Transact(YappMessageId.SystemStatusMessage, new byte[0]);
			// The whole reply, whatever its length, goes to SystemStatus.
			return new SystemStatus(reply, 0, reply.Length);
		}

		public SamplerTime GetSamplerTime()
		{
			return new SamplerTime(Transact(YappMessageId.RequestSamplerTime, new byte[0]), 0);
		}

		public void SetSamplerInterval(DateTime Start, DateTime End)
		{
			// Both times go as four-byte seconds, start first.
			Transact(YappMessageId.SetSamplerInterval, Start, End);
		}

		public void ResetMonitor()
		{
			Transact(YappMessageId.ResetMonitor, new byte[0]);
		}

		/// <summary>
		/// Turns the monitor's serial port off (series 9000).
		/// </summary>
		public void ShutDown()
		{
			Transact(YappMessageId.ShutDown, new byte[0]);
		}

		/// <summary>
		/// Asks the monitor to talk at its high serial speed from the next connect.
		/// </summary>
		public void SetHighSpeedSerial()
		{
			Transact(YappMessageId.SetHighSpeedSerial, new byte[0]);
		}

		public bool SetAuthenticationInfo(AuthenticationInfo Info)
		{
			Transact(YappMessageId.SetAuthenticationInfo, Info.GetAsByteArray());
			// Any refusal arrives as an exception from Transact, so a normal return is always
			// true.
			return true;
		}

		public void ExecuteIoDiagnostics(int BoardNumber)
		{
			// Only the low byte of BoardNumber is sent; the same holds for the address below.
			Transact(YappMessageId.ExecuteIoDiagnostics, (byte)BoardNumber);
		}

		public void SetSecondaryMonitorAddress(int SecondaryAddress)
		{
			Transact(YappMessageId.SetSecondaryMonitorAddress, (byte)SecondaryAddress);
		}

		public int RequestSecondaryMonitorAddress()
		{
			byte[] reply = Transact(YappMessageId.RequestSecondaryMonitorAddress, new byte[0]);
			CheckLength(reply, 1);
			return reply[0];
		}

		public byte[] GetDeviceList()
		{
			return Transact(YappMessageId.RequestDeviceList, new byte[0]);
		}

		public byte[] MemoryInvestigate(int Page, int Address, int Length)
		{
			// Page goes as one byte, Address as four and Length as two, so a length above 65535
			// wraps.
			return Transact(YappMessageId.MemoryInvestigateMessage, (byte)Page, Address, (ushort)Length);
		}

		#endregion

		#region Collect

		public int SetCollectInterval(DateTime StartTime, DateTime EndTime)
		{
			// Start and end go as four-byte seconds; the four reply bytes are the number of blocks
			// the collect will return.
			byte[] reply = Transact(YappMessageId.SetCollectInterval, StartTime, EndTime);
			CheckLength(reply, 4);
			// CollectData checks collect block numbers against its own loop index, not against
			// this counter.
			uploadBlock = 0;
			return GetLong(reply, 0);
		}

		public byte[] GetCollectionDataBlock(out int BlockNumber, bool sendRequest)
		{
			// Preset to the expected id so the check below passes on the Transact path, which has
			// checked the reply id already; the check only matters when a streamed frame is read.
			YappMessageId replyId = YappMessageId.CollectionDataBlockRequest;
			// With sendRequest the monitor is asked for max(1, BlocksToStream) blocks and the
			// first comes back as the reply; without it the next streamed frame is read and
			// nothing is sent.
			byte[] reply = sendRequest
				? Transact(YappMessageId.CollectionDataBlockRequest, (byte)Math.Max(1, blocksToStream))
				: ReadReply(out replyId, false);
			if (replyId != YappMessageId.CollectionDataBlockRequest)
			{
				throw new YappException(YappErr.InvalidResponseId, "Reply " + replyId + " to a streamed block");
			}
			CheckLength(reply, 2);
			// The first two bytes are the block number, big-endian; the rest is the block's data,
			// which may be empty.
			BlockNumber = GetShort(reply, 0);
			byte[] data = new byte[reply.Length - 2];
			Array.Copy(reply, 2, data, 0, data.Length);
			return data;
		}

		/// <summary>
		/// Collects the data log between Start and End as a list of blocks of BinDat records.
		/// </summary>
		public ArrayList CollectData(DateTime Start, DateTime End, BlocksToCollectDelegate BlocksToCollect, BlockCollectedDelegate BlockCollected, ref CollectResult Result)
		{
			ArrayList blocks = new ArrayList();
			// Nothing is sent when the range is reversed; an equal start and end is still asked
			// for.
			if (Start > End)
			{
				Result = CollectResult.EndDatePrecedesStartDate;
				return blocks;
			}
			// This request fixes count, and every block after it is expected in order from 1.
			int count = SetCollectInterval(Start, End);
			if (BlocksToCollect != null)
			{
				// Reported before any block is read, a count of 0 included.
				BlocksToCollect(count);
			}
			Result = count == 0 ? CollectResult.NoDataToCollect : CollectResult.Success;
			// Blocks are asked for in groups of stream: with count 5 and stream 2 a request goes
			// out at i 0, 2 and 4, and blocks 2 and 4 are read as they arrive.
			int stream = Math.Max(1, blocksToStream);
			try
			{
				for (int i = 0; i < count; i++)
				{
					// Abort is seen only at a block boundary, so a block already being read always
					// finishes.
					if (abort)
					{
						Result = CollectResult.Aborted;
						// The rest of the stream already asked for still comes: it is read and dropped, so
						// that the next request is not answered by a block of this one.
						for (; i % stream != 0 && i < count; i++)
						{
							int dropped;
							// With count 5 and stream 2, aborting at i 3 reads and drops block 4
							// and stops; aborting at i 2 drops nothing because no group is open.
							GetCollectionDataBlock(out dropped, false);
						}
						break;
					}
					int blockNumber;
					byte[] block = GetCollectionDataBlock(out blockNumber, i % stream == 0);
					// A gap, repeat or reordering stops the collect; blocks already added stay in
					// the list.
					if (blockNumber != i + 1)
					{
						throw new YappException(YappErr.BadDataSequence, string.Format("Block {0} where {1} was due", blockNumber, i + 1));
					}
					blocks.Add(block);
					if (BlockCollected != null)
					{
						BlockCollected();
					}
				}
			}
			catch (YappException ye)
			{
				// An error before the first block is passed on as it is; after it the blocks so
				// far are returned and Result tells why the list is short.
				if (blocks.Count == 0)
				{
					throw;
				}
				Status("Collect stopped: " + ye.Message);
				// Only YappException is caught here, and any Yapp error other than a bad sequence
				// gives Partial; other exceptions leave without the list.
				Result = ye.YappCode == YappErr.BadDataSequence ? CollectResult.BadDataSequence : CollectResult.Partial;
			}
			return blocks;
		}

		#endregion

		#region Download

		public void SetDownloadType(YappDownloadType DownloadType, int NumberOfBlocks)
		{
			// The type goes as one byte and the block count as two, so a count above 65535 wraps.
			Transact(YappMessageId.SetDownload, (byte)DownloadType, (ushort)NumberOfBlocks);
			// Must run before the blocks, since DownloadDataBlock numbers them from this counter.
			downloadBlock = 0;
		}

		public void DownloadDataBlock(byte[] Data, int Offset, int NumberOfBytes)
		{
			byte[] payload = new byte[NumberOfBytes + 2];
			// Numbered from 1 and written big-endian in the first two bytes: the third block after
			// SetDownloadType carries 00 03.
			downloadBlock++;
			payload[0] = (byte)(downloadBlock >> 8);
			payload[1] = (byte)downloadBlock;
			Array.Copy(Data, Offset, payload, 2, NumberOfBytes);
			Transact(YappMessageId.DownloadDataBlock, payload);
		}

		/// <summary>
		/// Downloads Data in blocks as the given type, reporting each block.
		/// </summary>
		private void Download(byte Type, byte[] Data, Action<int, int> OnBlock)
		{
			// Rounds up, so 0 bytes give 0 blocks and the Set request still goes out with a count
			// of 0.
			int blocks = (Data.Length + BlockSize - 1) / BlockSize;
			SetDownloadType((YappDownloadType)Type, blocks);
			// Abort stops between blocks after the monitor has been told the full count; no
			// further request is sent.
			for (int i = 0; i < blocks && !abort; i++)
			{
				// Each block is BlockSize bytes except the last, which holds the remainder.
				DownloadDataBlock(Data, i * BlockSize, Math.Min(BlockSize, Data.Length - i * BlockSize));
				if (OnBlock != null)
				{
					// The reported block number counts from 1 and comes with the total.
					OnBlock(i + 1, blocks);
				}
			}
		}

		public void DownloadSymbols(SortedList Symbols)
		{
			MemoryStream ms = new MemoryStream();
			// A SortedList yields the symbols in key order; each goes as a name followed by its
			// value as a four-byte float, with no count in front.
			foreach (DictionaryEntry de in Symbols)
			{
				// A value that cannot convert to a float throws here, before any request is sent.
				byte[] b = Pack(de.Key.ToString(), Convert.ToSingle(de.Value));
				ms.Write(b, 0, b.Length);
			}
			Download((byte)YappDownloadType.Symbols, ms.ToArray(), null);
		}

		public void DownloadArray(string ArrayName, float[] Values)
		{
			// The name, then the element count as two bytes, then each value as four bytes.
			Download((byte)YappDownloadType.Array, Pack(ArrayName, (ushort)Values.Length, Values), null);
		}

		public void DownloadStringArray(string StringArrayName, string[] Strings)
		{
			// The strings follow name and count so Pack writes each as a length-prefixed name.
			object[] values = new object[Strings.Length + 2];
			values[0] = StringArrayName;
			values[1] = (ushort)Strings.Length;
			Array.Copy(Strings, 0, values, 2, Strings.Length);
			Download((byte)YappDownloadType.StringArray, Pack(values), null);
		}

		public bool UpdateSymbol(string Name, float Value)
		{
			// The name goes length-prefixed and Value as four bytes; failures come from Transact
			// as exceptions, so the result is always true.
			Transact(YappMessageId.UpdateVariable, Name, Value);
			return true;
		}

		public void UpdateArrayElement(string ArrayName, int ElementIndex, float Value)
		{
			// The index goes as two bytes, so an index above 65535 wraps.
			Transact(YappMessageId.UpdateArrayElement, ArrayName, (ushort)ElementIndex, Value);
		}

		public void UpdateStringArrayElement(string ArrayName, int ElementIndex, string Value)
		{
			Transact(YappMessageId.UpdateStringArrayElement, ArrayName, (ushort)ElementIndex, Value);
		}

		/// <summary>
		/// Downloads a firmware (or other) file to a series 8000 monitor; a firmware is then
		/// written to flash.
		/// </summary>
		public void TritonDownloadFile(string FileName, TritonDownloadType Type, int BlocksToStream, TritonEventDelegate OnEvent)
		{
			// The whole file is read into memory before any request goes out, so a missing file
			// fails without touching the monitor.
			byte[] data = File.ReadAllBytes(FileName);
			if (OnEvent != null)
			{
				// The first event carries the same block count Download will use.
				OnEvent(TritonEvent.FileDownload, 0, (data.Length + BlockSize - 1) / BlockSize, FileName);
			}
			Download((byte)Type, data, (block, count) => { if (OnEvent != null) OnEvent(TritonEvent.FileDownloadBlock, block, count, FileName); });
			// Burning follows only when the download was not aborted and only for firmware or FPGA
			// files; other types stop after the blocks.
			if (!abort && (Type == TritonDownloadType.Firmware || Type == TritonDownloadType.FPGA))
			{
				if (OnEvent != null)
				{
					OnEvent(TritonEvent.BurnFlash, 0, 0, FileName);
				}
				Transact(YappMessageId.BurnFlash, (byte)Type);
			}
		}

		public void TritonDownloadFileX(string FileName, TritonDownloadType Type, int BlocksToStream, TritonEventDelegate OnEvent)
		{
			TritonDownloadFile(FileName, Type, BlocksToStream, OnEvent);
		}

		/// <summary>
		/// Downloads a configuration or certificate file to a series 9000 monitor.
		/// </summary>
		public void EchoDownloadFile(string FileName, EchoDownloadType Type, int BlocksToStream, EchoEventDelegate OnEvent)
		{
			// The type is sent as its byte value, and no flash write follows for this series.
			byte[] data = File.ReadAllBytes(FileName);
			if (OnEvent != null)
			{
				OnEvent(EchoEvent.FileDownload, 0, (data.Length + BlockSize - 1) / BlockSize, FileName);
			}
			Download((byte)Type, data, (block, count) => { if (OnEvent != null) OnEvent(EchoEvent.FileDownloadBlock, block, count, FileName); });
		}

		public void EchoDownloadFileX(string FileName, EchoDownloadType Type, int BlocksToStream, EchoEventDelegate OnEvent)
		{
			EchoDownloadFile(FileName, Type, BlocksToStream, OnEvent);
		}

		/// <summary>
		/// Downloads the files of an activation in order: deactivate code, symbols, arrays,
		/// string arrays, activate code, extra variables; a missing (null) file is skipped.
		/// Symbol and extra-variable files hold NAME=value lines, array files NAME=v1,v2,...,
		/// string array files NAME=s1,s2,...; code files go as they are.
		/// </summary>
		public void Activate(string DeactivateCodeFile, string SymbolFile, string ArrayFile, string StringArrayFile, string ActivateCodeFile, string ExtraVariablesFile,
			bool Validate, ActivateEventDelegate OnActivateEvent)
		{
			// A null handler is replaced by one that does nothing, so each step below can raise
			// events without a check.
			ActivateEventDelegate ev = OnActivateEvent ?? delegate { };
			if (DeactivateCodeFile != null)
			{
				ev(ActivateEvent.DeactivateDownload, 0, DeactivateCodeFile);
				Download((byte)YappDownloadType.BasicCode, File.ReadAllBytes(DeactivateCodeFile), (b, n) => ev(ActivateEvent.DeactivateDownloadBlock, b, DeactivateCodeFile));
			}
			// Symbols and extra variables take one path; each file fills its own SortedList, so a
			// name repeated within a file keeps its last value.
			foreach (string file in new string[] { SymbolFile, ExtraVariablesFile })
			{
				if (file == null) continue;
				SortedList symbols = new SortedList();
				foreach (string[] line in ReadLines(file))
				{
					// Only the first field after '=' is used, parsed with '.' as the decimal
					// point; a bad number throws before this file's download begins.
					symbols[line[0]] = float.Parse(line[1], System.Globalization.CultureInfo.InvariantCulture);
				}
				// The event reports how many distinct names were read.
				ev(file == SymbolFile ? ActivateEvent.SymbolDownload : ActivateEvent.ExtraVariablesDownload, symbols.Count, file);
				DownloadSymbols(symbols);
				if (Validate)
				{
					foreach (DictionaryEntry de in symbols)
					{
						// Each symbol is read back with its own request and compared exactly as a
						// float; the first mismatch throws.
						if (UploadSymbol((string)de.Key) != (float)de.Value)
						{
							throw new YappException(YappErr.DownloadDataBlockError, "Symbol " + de.Key + " did not verify");
						}
					}
				}
			}
			if (ArrayFile != null)
			{
				foreach (string[] line in ReadLines(ArrayFile))
				{
					// The event carries the number of values on the line and the array name.
					ev(ActivateEvent.ArrayDownloadItem, line.Length - 1, line[0]);
					float[] values = new float[line.Length - 1];
					for (int i = 1; i < line.Length; i++) values[i - 1] = float.Parse(line[i], System.Globalization.CultureInfo.InvariantCulture);
					DownloadArray(line[0], values);
				}
			}
			// Each line becomes one string array; values keep any spaces around them, since
			// ReadLines does not trim them.
			if (StringArrayFile != null)
			{
				foreach (string[] line in ReadLines(StringArrayFile))
				{
					ev(ActivateEvent.StringArrayItem, line.Length - 1, line[0]);
					string[] values = new string[line.Length - 1];
					Array.Copy(line, 1, values, 0, values.Length);
					DownloadStringArray(line[0], values);
				}
			}
			if (ActivateCodeFile != null)
			{
				ev(ActivateEvent.ActivateDownload, 0, ActivateCodeFile);
				byte[] code = File.ReadAllBytes(ActivateCodeFile);
				// The code is uploaded back for comparison only when Validate is set.
				Download((byte)YappDownloadType.BasicCode, code, (b, n) => ev(ActivateEvent.ActivateDownloadBlock, b, ActivateCodeFile));
				if (Validate)
				{
					ev(ActivateEvent.ActivateCodeVerification, 0, ActivateCodeFile);
					MemoryStream ms = new MemoryStream();
					// The uploaded blocks are joined and compared with the file bytes through
					// their Base64 forms, which match only when the bytes match.
					foreach (byte[] block in UploadBasicCode()) ms.Write(block, 0, block.Length);
					if (Convert.ToBase64String(ms.ToArray()) != Convert.ToBase64String(code))
					{
						throw new YappException(YappErr.DownloadDataBlockError, "Activate code did not verify");
					}
				}
			}
			// Raised once every step that was given a file is done, and also when none was.
			ev(ActivateEvent.ActivateComplete, 0, "");
		}

		private static ArrayList ReadLines(string FileName)
		{
			ArrayList lines = new ArrayList();
			// Lines with no '=', or with '=' first, are skipped.
			foreach (string line in File.ReadAllLines(FileName))
			{
				int eq = line.IndexOf('=');
				if (eq > 0)
				{
					ArrayList parts = new ArrayList();
					// The name is trimmed and the text after '=' is split on commas without
					// trimming: "DEPTH=1.5,2" gives DEPTH, 1.5 and 2.
					parts.Add(line.Substring(0, eq).Trim());
					parts.AddRange(line.Substring(eq + 1).Split(','));
					lines.Add((string[])parts.ToArray(typeof(string)));
				}
			}
			return lines;
		}

		#endregion

		#region Upload

		public int SetUploadRequest(UploadType RequestType, string Name)
		{
			// The type goes as one byte and the name length-prefixed; a null name becomes an empty
			// one.
			byte[] reply = Transact(YappMessageId.SetUploadRequest, RequestType, Name ?? "");
			CheckLength(reply, 2);
			// Resets the counter UploadDataBlock checks, so this request must come before the
			// blocks.
			uploadBlock = 0;
			// The first two reply bytes are the block count.
			return GetShort(reply, 0);
		}

		public byte[] UploadDataBlock()
		{
			byte[] reply = Transact(YappMessageId.UploadDataBlock, new byte[0]);
			CheckLength(reply, 2);
			// The counter is raised before the compare, so after a mismatch the next call expects
			// the block after the one that failed.
			if (GetShort(reply, 0) != ++uploadBlock)
			{
				throw new YappException(YappErr.BadDataSequence, string.Format("Block {0} where {1} was due", GetShort(reply, 0), uploadBlock));
			}
			// What follows the two-byte number is the block's data.
			byte[] data = new byte[reply.Length - 2];
			Array.Copy(reply, 2, data, 0, data.Length);
			return data;
		}

		/// <summary>
		/// Uploads all blocks of one item, reporting the count and each block; null when aborted.
		/// </summary>
		private byte[] Upload(UploadType Type, string Name, UploadEventDelegate OnUploadEvent, UploadEvent CountEvent, UploadEvent BlockEvent)
		{
			// Blocks are joined in order into one array.
			int blocks = SetUploadRequest(Type, Name);
			if (OnUploadEvent != null)
			{
				OnUploadEvent(CountEvent, blocks, Name);
			}
			MemoryStream ms = new MemoryStream();
			for (int i = 0; i < blocks; i++)
			{
				if (abort)
				{
					// An abort returns null rather than the blocks so far; the callers below turn
					// that into an empty result or null.
					return null;
				}
				byte[] block = UploadDataBlock();
				ms.Write(block, 0, block.Length);
				if (OnUploadEvent != null)
				{
					OnUploadEvent(BlockEvent, i + 1, Name);
				}
			}
			return ms.ToArray();
		}

		public ArrayList UploadBasicCode()
		{
			return UploadBasicCode(null);
		}

		/// <summary>
		/// The basic code as its upload blocks.
		/// </summary>
		public ArrayList UploadBasicCode(UploadEventDelegate OnUploadEvent)
		{
			ArrayList blocks = new ArrayList();
			// Unlike Upload, an abort ends this loop and returns the blocks already read.
			int count = SetUploadRequest(UploadType.BasicCode, "");
			if (OnUploadEvent != null) OnUploadEvent(UploadEvent.BasicCodeBlockCount, count, "");
			for (int i = 0; i < count && !abort; i++)
			{
				blocks.Add(UploadDataBlock());
				if (OnUploadEvent != null) OnUploadEvent(UploadEvent.BasicCodeBlock, i + 1, "");
			}
			return blocks;
		}

		public float UploadSymbol(string SymbolName)
		{
			return GetSymbolValue(SymbolName);
		}

		private string[] UploadNames(UploadType Type, UploadEventDelegate OnUploadEvent, UploadEvent CountEvent, UploadEvent ItemEvent)
		{
			// No handler goes to Upload, so the count and block events are not raised; each name
			// is reported instead as it is parsed.
			byte[] data = Upload(Type, "", null, CountEvent, ItemEvent);
			ArrayList names = new ArrayList();
			// The joined data is a run of length-prefixed names; null after an abort gives an
			// empty list.
			for (int offset = 0; data != null && offset < data.Length; )
			{
				names.Add(GetName(data, ref offset));
				if (OnUploadEvent != null) OnUploadEvent(ItemEvent, names[names.Count - 1], "");
			}
			return (string[])names.ToArray(typeof(string));
		}

		public string[] UploadArrayNames()
		{
			return UploadArrayNames(null);
		}

		public string[] UploadArrayNames(UploadEventDelegate OnUploadEvent)
		{
			return UploadNames(UploadType.ArrayNames, OnUploadEvent, UploadEvent.ArrayNameCount, UploadEvent.ArrayName);
		}

		public string[] UploadStringArrayNames()
		{
			return UploadStringArrayNames(null);
		}

		public string[] UploadStringArrayNames(UploadEventDelegate OnUploadEvent)
		{
			return UploadNames(UploadType.StringArrayNames, OnUploadEvent, UploadEvent.StringArrayNameCount, UploadEvent.StringArrayName);
		}

		public float[] UploadArrayValues(string ArrayName)
		{
			return UploadArrayValues(ArrayName, null);
		}

		public float[] UploadArrayValues(string ArrayName, UploadEventDelegate OnUploadEvent)
		{
			// Four bytes per value; trailing bytes short of four are dropped.
			byte[] data = Upload(UploadType.Array, ArrayName, OnUploadEvent, UploadEvent.ArrayValueCount, UploadEvent.ArrayValue) ?? new byte[0];
			float[] values = new float[data.Length / 4];
			for (int i = 0; i < values.Length; i++)
			{
				values[i] = GetFloat(data, i * 4);
			}
			return values;
		}

		public string[] UploadStringArrayValues(string StringArrayName)
		{
			return UploadStringArrayValues(StringArrayName, null);
		}

		public string[] UploadStringArrayValues(string StringArrayName, UploadEventDelegate OnUploadEvent)
		{
			byte[] data = Upload(UploadType.StringArray, StringArrayName, OnUploadEvent, UploadEvent.StringArrayValueCount, UploadEvent.StringArrayValue) ?? new byte[0];
			ArrayList values = new ArrayList();
			// Same layout as the names upload: length-prefixed strings back to back.
			for (int offset = 0; offset < data.Length; )
			{
				values.Add(GetName(data, ref offset));
			}
			return (string[])values.ToArray(typeof(string));
		}

		public SortedList UploadAllSymbols()
		{
			string error;
			SortedList symbols = UploadAllSymbols(null, out error);
			// The overload below keeps errors in a string; here they become a ResponseError with
			// that message.
			if (error != null)
			{
				throw new YappException(YappErr.ResponseError, error);
			}
			return symbols;
		}

		public SortedList UploadAllSymbols(UploadEventDelegate OnUploadEvent, out string error)
		{
			SortedList symbols = new SortedList();
			error = null;
			try
			{
				// Each entry is a length-prefixed name followed by its four-byte float.
				byte[] data = Upload(UploadType.AllSymbols, "", null, UploadEvent.SymbolCount, UploadEvent.Symbol) ?? new byte[0];
				// GetName moves offset past the name and the loop step then moves it past the
				// float.
				for (int offset = 0; offset < data.Length; offset += 4)
				{
					string name = GetName(data, ref offset);
					symbols[name] = GetFloat(data, offset);
					if (OnUploadEvent != null) OnUploadEvent(UploadEvent.Symbol, name, symbols[name].ToString());
				}
			}
			catch (Exception e)
			{
				// Any failure, a transfer error included, ends the parse; the symbols read before
				// it are returned with the message.
				error = e.Message;
			}
			return symbols;
		}

		public SortedList UploadPendingEvents()
		{
			return UploadPendingEvents(null);
		}

		/// <summary>
		/// The pending events of the monitor, keyed by their order, as 149-byte PendingEvent records.
		/// </summary>
		public SortedList UploadPendingEvents(UploadEventDelegate OnUploadEvent)
		{
			byte[] data = Upload(UploadType.PendingEvents, "", OnUploadEvent, UploadEvent.PendingEventCount, UploadEvent.PendingEvent) ?? new byte[0];
			SortedList events = new SortedList();
			// Records are fixed at 149 bytes and a trailing partial record is ignored; keys run 0,
			// 1, 2 in upload order.
			for (int offset = 0; offset + 149 <= data.Length; offset += 149)
			{
				byte[] record = new byte[149];
				Array.Copy(data, offset, record, 0, 149);
				events.Add(events.Count, new PendingEvent(record, 0));
			}
			return events;
		}

		/// <summary>
		/// The location information file of a series 8000 monitor.
		/// </summary>
		public byte[] TritonUploadLIF(UploadEventDelegate OnUploadEvent, int BlocksToStream)
		{
			return Upload(UploadType.TritonLIF, "", OnUploadEvent, UploadEvent.MemoryBlockCount, UploadEvent.MemoryBlock);
		}

		/// <summary>
		/// The configuration file of a series 9000 monitor; null when it holds none.
		/// </summary>
		public byte[] EchoUploadConfiguration(UploadEventDelegate OnUploadEvent, int BlocksToStream)
		{
			byte[] data = Upload(UploadType.EchoConfiguration, "", OnUploadEvent, UploadEvent.MemoryBlockCount, UploadEvent.MemoryBlock);
			// An empty upload and an abort both give null.
			return data == null || data.Length == 0 ? null : data;
		}

		/// <summary>
		/// An FTPS root certificate of a series 9000 monitor; null when it holds none.
		/// </summary>
		public byte[] EchoUploadFtpsCert(UploadType Type, UploadEventDelegate OnUploadEvent, int BlocksToStream)
		{
			byte[] data = Upload(Type, "", OnUploadEvent, UploadEvent.MemoryBlockCount, UploadEvent.MemoryBlock);
			return data == null || data.Length == 0 ? null : data;
		}

		public byte[] TritonUploadMemory(UploadEventDelegate OnUploadEvent)
		{
			return Upload(UploadType.TritonMonitorMemory, "", OnUploadEvent, UploadEvent.MemoryBlockCount, UploadEvent.MemoryBlock);
		}

		public byte[] GetMonitorDataBank(int BankNumber)
		{
			// 0x10000 bytes is 65536, read as 256 MemoryInvestigate requests of 256 bytes.
			return GetMonitorMemory(BankNumber, 0, 0x10000, null, null);
		}

		public byte[] GetMonitorMemory(int BankNumber, int Offset, int Length, MemoryBlocksToReadDelegate OnMemoryBlocks, MemoryBlockReadDelegate OnMemoryBlock)
		{
			// Length is read in BlockSize pieces from Offset, the last piece holding the
			// remainder; e.g. Length 300 reads 256 bytes at Offset and 44 at Offset + 256.
			int blocks = (Length + BlockSize - 1) / BlockSize;
			if (OnMemoryBlocks != null) OnMemoryBlocks(blocks);
			MemoryStream ms = new MemoryStream();
			// Abort stops between pieces and returns what was read so far.
			for (int i = 0; i < blocks && !abort; i++)
			{
				byte[] b = MemoryInvestigate(BankNumber, Offset + i * BlockSize, Math.Min(BlockSize, Length - i * BlockSize));
				ms.Write(b, 0, b.Length);
				if (OnMemoryBlock != null) OnMemoryBlock();
			}
			return ms.ToArray();
		}

		public int TritonSetUploadWaveformRequest(UploadType RequestType, short data, int timeout)
		{
			// The channel goes as its decimal text packed as a name, e.g. 2 as the one-character
			// name "2".
			return SetUploadRequest(RequestType, data.ToString());
		}

		public int TritonSetUploadStoredWaveformRequest(DateTime timestamp, int timeout)
		{
			// The time goes as the decimal text of its seconds since 1970, packed as a name.
			return SetUploadRequest(UploadType.TritonStoredWaveforms, ToSeconds(timestamp).ToString());
		}

		public float[] TritonUploadWaveform(UploadType waveformType, UploadEventDelegate OnUploadEvent, short channel, int timeout)
		{
			return UploadFloats(TritonSetUploadWaveformRequest(waveformType, channel, timeout), OnUploadEvent);
		}

		public float[] TritonUploadStoredWaveform(UploadEventDelegate OnUploadEvent, DateTime timestamp)
		{
			return UploadFloats(TritonSetUploadStoredWaveformRequest(timestamp, 0), OnUploadEvent);
		}

		public DateTime[] TritonUploadStoredWaveformTimestamps(UploadEventDelegate OnUploadEvent)
		{
			// An empty name asks for the list of stored waveform times.
			float[] raw = UploadFloats(SetUploadRequest(UploadType.TritonStoredWaveforms, ""), OnUploadEvent);
			DateTime[] times = new DateTime[raw.Length];
			for (int i = 0; i < raw.Length; i++)
			{
				// UploadFloats decoded each four-byte value as a float; here its bytes are turned
				// back and read as a big-endian 32-bit count of seconds since 1970.
				times[i] = FromSeconds(YappMessenger.ReverseLong(BitConverter.ToUInt32(BitConverter.GetBytes(YappMessenger.ReverseFloat(raw[i])), 0)));
			}
			return times;
		}

		private float[] UploadFloats(int Blocks, UploadEventDelegate OnUploadEvent)
		{
			// The block count is reported before the blocks; values are read four bytes at a time
			// and a short tail in a block is dropped.
			if (OnUploadEvent != null) OnUploadEvent(UploadEvent.WaveformBlockCount, Blocks, "");
			ArrayList values = new ArrayList();
			// Block numbers are still checked by UploadDataBlock, so the Set request must come
			// directly before this loop.
			for (int i = 0; i < Blocks && !abort; i++)
			{
				byte[] block = UploadDataBlock();
				for (int j = 0; j + 4 <= block.Length; j += 4) values.Add(GetFloat(block, j));
				if (OnUploadEvent != null) OnUploadEvent(UploadEvent.WaveformBlock, i + 1, "");
			}
			return (float[])values.ToArray(typeof(float));
		}

		#endregion

		#region Variables

		public float GetSymbolValue(string Name)
		{
			// The name goes length-prefixed; the first four reply bytes are the value as a float.
			byte[] reply = Transact(YappMessageId.RequestVariable, Name);
			CheckLength(reply, 4);
			return GetFloat(reply, 0);
		}

		public float ReadArrayElement(string ArrayName, int Index)
		{
			byte[] reply = Transact(YappMessageId.RequestArrayElement, ArrayName, (ushort)Index);
			CheckLength(reply, 4);
			return GetFloat(reply, 0);
		}

		public string ReadStringArrayElement(string ArrayName, int Index)
		{
			// The reply is one length-prefixed string.
			byte[] reply = Transact(YappMessageId.RequestStringArrayElement, ArrayName, (ushort)Index);
			CheckLength(reply, 1);
			int offset = 0;
			return GetName(reply, ref offset);
		}

		#endregion

		#region Sensors

		/// <summary>
		/// Asks the monitor to read a sensor and returns its reply.
		/// </summary>
		private byte[] ReadSensor(SensorRequest Sensor, params object[] Arguments)
		{
			// The sensor code becomes the first payload byte, and the arguments follow, packed in
			// call order by Pack's rules.
			object[] values = new object[Arguments.Length + 1];
			values[0] = Sensor;
			Array.Copy(Arguments, 0, values, 1, Arguments.Length);
			return Transact(YappMessageId.RequestSensorInformation, values);
		}

		private float ReadSensorFloat(SensorRequest Sensor, params object[] Arguments)
		{
			byte[] reply = ReadSensor(Sensor, Arguments);
			CheckLength(reply, 4);
			return GetFloat(reply, 0);
		}

		private bool ReadSensorFlag(SensorRequest Sensor, params object[] Arguments)
		{
			byte[] reply = ReadSensor(Sensor, Arguments);
			CheckLength(reply, 1);
			return reply[0] != 0;
		}

		public UltrasonicReading ReadUltrasonic(int SensorNumber, UltrasonicPair[] Upairs, int Spare2Delay, int PulseCommand, int TemperatureSelector)
		{
			// Layout: sensor number, then a transmit and a receive byte per pair, then three
			// four-byte ints; two pairs give eight arguments.
			object[] args = new object[Upairs.Length * 2 + 4];
			args[0] = (byte)SensorNumber;
			for (int i = 0; i < Upairs.Length; i++)
			{
				args[1 + i * 2] = (byte)Upairs[i].Transmit;
				args[2 + i * 2] = (byte)Upairs[i].Receive;
			}
			args[args.Length - 3] = Spare2Delay;
			args[args.Length - 2] = PulseCommand;
			args[args.Length - 1] = TemperatureSelector;
			byte[] reply = ReadSensor(SensorRequest.Ultrasonic, args);
			// The 48-byte reply is twelve big-endian floats, read in order into the fields below.
			CheckLength(reply, 48);
			UltrasonicReading r = new UltrasonicReading();
			float[] f = new float[12];
			for (int i = 0; i < 12; i++) f[i] = GetFloat(reply, i * 4);
			r.U0Range = f[0]; r.U1Range = f[1]; r.U2Range = f[2]; r.U3Range = f[3];
			r.U0Quality = f[4]; r.U1Quality = f[5]; r.U2Quality = f[6]; r.U3Quality = f[7];
			r.Temperature0 = f[8]; r.Temperature3 = f[9]; r.NumberOfOverranges = f[10]; r.EpromVersion = f[11];
			return r;
		}

		public VelocityReading ReadVelocity(int SensorNumber, int Sensitivity, int Floor, int DaGain, bool Suppress, bool Flow, bool Reverse, bool Hanning, int MaxCar)
		{
			// The ints go as four bytes each and the four flags as one byte each.
			byte[] reply = ReadSensor(SensorRequest.Velocity, (byte)SensorNumber, Sensitivity, Floor, DaGain, Suppress, Flow, Reverse, Hanning, MaxCar);
			return new VelocityReading(reply, 0, reply.Length);
		}

		public PressureReading ReadPressure(int SensorNumber, float A1, float B1, float C1, float A2, float B2, float C2)
		{
			// The six coefficients go as four-byte floats after the sensor number.
			byte[] reply = ReadSensor(SensorRequest.Pressure, (byte)SensorNumber, A1, B1, C1, A2, B2, C2);
			return new PressureReading(reply, 0, reply.Length);
		}

		public AnalogIoReading ReadAnalogIO(int SensorNumber)
		{
			byte[] reply = ReadSensor(SensorRequest.AnalogIO, (byte)SensorNumber);
			return new AnalogIoReading(reply, 0, reply.Length);
		}

		public DigitalIoReading ReadDigitalIO(int SensorNumber)
		{
			byte[] reply = ReadSensor(SensorRequest.DigitalIO, (byte)SensorNumber);
			return new DigitalIoReading(reply, 0, reply.Length);
		}

		public float ReadBatteryVoltage() { return ReadSensorFloat(SensorRequest.BatteryVoltage); }
		public float ReadExternalTemperature() { return ReadSensorFloat(SensorRequest.ExternalTemperature); }
		public float ReadInternalTemperature() { return ReadSensorFloat(SensorRequest.InternalTemperature); }
		public float ReadBatteryVoltageGnd() { return ReadSensorFloat(SensorRequest.BatteryVoltageGnd); }
		/// <summary>
		/// Reset goes as one byte after the sensor code.
		/// </summary>
		public float ReadRainGauge(bool Reset) { return ReadSensorFloat(SensorRequest.RainGauge, Reset); }
		/// <summary>
		/// The reading arrives as a float and is cut toward zero, e.g. 12.9 gives 12; the switch
		/// reads below do the same.
		/// </summary>
		public int ReadAccumulator(bool Reset) { return (int)ReadSensorFloat(SensorRequest.Accumulator, Reset); }
		public int ReadIdSwitch() { return (int)ReadSensorFloat(SensorRequest.IdSwitch); }
		public int ReadOptionSwitch() { return (int)ReadSensorFloat(SensorRequest.OptionSwitch); }
		/// <summary>
		/// Flag readings are true for any nonzero first reply byte.
		/// </summary>
		public bool ReadExternalModemBatteryStatus() { return ReadSensorFlag(SensorRequest.ExternalModemBattery); }
		public bool ReadProcessorVoltageStatus() { return ReadSensorFlag(SensorRequest.ProcessorVoltage); }
		public float ReadExternalAnalogInput() { return ReadSensorFloat(SensorRequest.ExternalAnalogInput); }
		public bool PulseSampler(int PulseWidth) { return ReadSensorFlag(SensorRequest.PulseSampler, PulseWidth); }
		public bool ReadPressureContainmentStatus() { return ReadSensorFlag(SensorRequest.PressureContainment); }
		public bool ReadPowerSupplyBatteryStatus() { return ReadSensorFlag(SensorRequest.PowerSupplyBattery); }

		public float ReadComboTemperature(ComboSensor sensor, short channel)
		{
			// The ComboSensor enum goes as one byte and the channel as two.
			return ReadSensorFloat(SensorRequest.ComboTemperature, sensor, channel);
		}

		public ComboPressureReading ReadComboPressure(ComboSensor sensor, short channel)
		{
			byte[] reply = ReadSensor(SensorRequest.ComboPressure, sensor, channel);
			return new ComboPressureReading(reply, 0, reply.Length);
		}

		public ComboDownwardVelocityReading ReadComboDownwardVelocity(ComboSensor sensor, ComboWhichTemperature whichTemperature, float sensitivity,
			float direction, float maximum, float duration, float frequency, float dacGain, float pingAmplitude, short channel)
		{
			byte[] reply = ReadSensor(SensorRequest.ComboDownwardVelocity, sensor, whichTemperature, sensitivity, direction, maximum, duration, frequency, dacGain, pingAmplitude, channel);
			return new ComboDownwardVelocityReading(reply, 0, reply.Length);
		}

		public ComboProfilerVelocityReading ReadComboProfilerVelocity(ComboSensor sensor, ComboWhichTemperature whichTemperature, float transducer,
			float direction, float maximum, float minimum, float flowType, float dacGain, float pingAmplitude, short channel)
		{
			byte[] reply = ReadSensor(SensorRequest.ComboProfilerVelocity, sensor, whichTemperature, transducer, direction, maximum, minimum, flowType, dacGain, pingAmplitude, channel);
			return new ComboProfilerVelocityReading(reply, 0, reply.Length);
		}

		public ComboVelocityReading ReadComboVelocity(ComboSensor sensor, ComboWhichTemperature whichTemperature, float sensitivity,
			float direction, float maximum, float frequency, float flowType, float dacGain, float pingAmplitude, short channel)
		{
			byte[] reply = ReadSensor(SensorRequest.ComboVelocity, sensor, whichTemperature, sensitivity, direction, maximum, frequency, flowType, dacGain, pingAmplitude, channel);
			return new ComboVelocityReading(reply, 0, reply.Length);
		}

		public ComboUpwardUltrasonicReading ReadComboUpwardUltrasonic(ComboSensor sensor, ComboWhichTemperature whichTemperature, int deadband,
			int flowType, float dacGain, float pingAmplitude, short channel)
		{
			byte[] reply = ReadSensor(SensorRequest.ComboUpwardUltrasonic, sensor, whichTemperature, deadband, flowType, dacGain, pingAmplitude, channel);
			return new ComboUpwardUltrasonicReading(reply, 0, reply.Length);
		}

		public ComboUltrasonicReading ReadComboUltrasonic(ComboSensor sensor, UltrasonicPair[] pairs, ComboWhichTemperature whichTemperature,
			int dacGain, int disableSurchargeDetection, int mode, int blanking, short channel)
		{
			MemoryStream ms = new MemoryStream();
			foreach (UltrasonicPair p in pairs)
			{
				ms.WriteByte((byte)p.Transmit);
				ms.WriteByte((byte)p.Receive);
			}
			// The pair count goes as one byte, then the pairs' raw bytes, which Pack copies
			// unchanged.
			byte[] reply = ReadSensor(SensorRequest.ComboUltrasonic, sensor, (byte)pairs.Length, ms.ToArray(), whichTemperature, dacGain, disableSurchargeDetection, mode, blanking, channel);
			return new ComboUltrasonicReading(reply, 0, reply.Length);
		}

		public LongRangeDepthReading ReadLongRangeDepth(ComboSensor sensor, LongRangeWhichTemperature whichTemperature, float gain, int disableCapacitance,
			float power, float blanking, float frequency, SurchargeWhichMask mask, float[] maskLevels, short channel)
		{
			// maskLevels goes as four bytes per value with no count in front.
			byte[] reply = ReadSensor(SensorRequest.LongRangeDepth, sensor, whichTemperature, gain, disableCapacitance, power, blanking, frequency, mask, maskLevels, channel);
			return new LongRangeDepthReading(reply, 0, reply.Length);
		}

		public LongRangeCapacitanceReading ReadLongRangeCapacitance(ComboSensor sensor, short channel)
		{
			byte[] reply = ReadSensor(SensorRequest.LongRangeCapacitance, sensor, channel);
			return new LongRangeCapacitanceReading(reply, 0, reply.Length);
		}

		public EchoLongRangeDepthReading EchoReadLongRangeDepth(ComboSensor sensor, LongRangeWhichTemperature whichTemperature, float gain, int pressureEnable,
			float power, float blanking)
		{
			byte[] reply = ReadSensor(SensorRequest.EchoLongRangeDepth, sensor, whichTemperature, gain, pressureEnable, power, blanking);
			return new EchoLongRangeDepthReading(reply, 0, reply.Length);
		}

		public EchoAccelerometerReading EchoReadAccelerometer()
		{
			byte[] reply = ReadSensor(SensorRequest.EchoReadAccelerometer);
			return new EchoAccelerometerReading(reply, 0, reply.Length);
		}

		public EchoAccelerometerReference EchoSetAccelerometer()
		{
			byte[] reply = ReadSensor(SensorRequest.EchoSetAccelerometer);
			return new EchoAccelerometerReference(reply, 0, reply.Length);
		}

		#endregion

		#region Cdpd and Triton settings

		public CdpdModemStatus GetCdpdStatus()
		{
			return new CdpdModemStatus(Transact(YappMessageId.CdpdUploadStatus, new byte[0]), 0);
		}

		public void SetCdpdOutgoingIp(string IpPort)
		{
			Transact(YappMessageId.CdpdSetIpAddress, IpPort);
		}

		public void SetCdpdMonitorPortType(CdpdPortType PortType)
		{
			Transact(YappMessageId.CdpdSetMonitorPortType, PortType);
		}

		public void SetCdpdABPreference(CdpdPreference Preference)
		{
			Transact(YappMessageId.CdpdSetAbPreference, Preference);
		}

		public RadioTimerParameters TritonGetRadioTimerParameters()
		{
			byte[] reply = Transact(YappMessageId.TritonRequestRadioTimerParameters, new byte[0]);
			return new RadioTimerParameters(reply, 0, reply.Length);
		}

		/// <summary>
		/// Sends the 24 values of GetAsByteArray big-endian, as TritonGetRadioTimerParameters reads them.
		/// </summary>
		public void TritonSetRadioTimerParameters(RadioTimerParameters radioParams)
		{
			byte[] data = radioParams.GetAsByteArray();
			// Each four-byte group is reversed in place; bytes past the last whole group are left
			// as they are.
			for (int i = 0; i + 4 <= data.Length; i += 4)
			{
				Array.Reverse(data, i, 4);
			}
			Transact(YappMessageId.TritonUpdateRadioTimerParameters, data);
		}

		public TritonSystemInformation TritonGetSystemInformation()
		{
			return TritonGetSystemInformation(false);
		}

		/// <summary>
		/// The serial number and option switch of a series 8000 monitor. WithAnyId takes the
		/// reply whatever device id it carries, as a connect does before it knows the id.
		/// </summary>
		public TritonSystemInformation TritonGetSystemInformation(bool WithAnyId)
		{
			try
			{
				byte[] reply = Transact(YappMessageId.TritonRequestSystemInfo, new byte[0]);
				return new TritonSystemInformation(reply, 0, reply.Length);
			}
			catch (YappException ye)
			{
				// Any other error, or any error when WithAnyId is false, is passed on.
				if (!WithAnyId || ye.YappCode != YappErr.IncorrectID)
				{
					throw;
				}
				// The id the monitor gives replaces DeviceId for every later call, and the request
				// is then sent once more.
				deviceId = WhoAreYou();
				byte[] reply = Transact(YappMessageId.TritonRequestSystemInfo, new byte[0]);
				return new TritonSystemInformation(reply, 0, reply.Length);
			}
		}

		public void TritonSetSystemInformation(TritonSystemInformation information)
		{
			Transact(YappMessageId.TritonUpdateSystemInfo, information.GetAsByteArray());
		}

		/// <summary>
		/// The ten modem strings of a series 8000 monitor, uploaded as a string array.
		/// </summary>
		public TritonModemInformation TritonGetModemInformation(UploadEventDelegate uploadEvent)
		{
			string[] p = UploadStringArrayValues("MODEM$", uploadEvent);
			// Fewer than ten strings are padded with null, and more are cut to ten.
			Array.Resize(ref p, 10);
			return new TritonModemInformation(p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8], p[9]);
		}

		public void TritonSetModemInformation(TritonModemInformation information)
		{
			// Writes the ten parameters back under the same array name the get reads.
			DownloadStringArray("MODEM$", new string[] { information.Param1, information.Param2, information.Param3,
				information.Param4, information.Param5, information.Param6, information.Param7, information.Param8, information.Param9,
				information.Param10 });
		}

		#endregion
	}
}
