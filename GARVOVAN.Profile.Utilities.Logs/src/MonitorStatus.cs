/*
 * Holds one snapshot of a monitor's status readings and derives two display messages from raw
 * status bytes. EventsPendingMessage reads EventsPendingStatus, and BasicCodeProgramMessage reads
 * BasicProgramFlag and BasicFaultStatus, so those properties must be filled in before the messages
 * mean anything. Times are held as text rather than DateTime and start at Log.DefaultDate, and
 * strings start empty. PowerStatus starts as "OK", so an untouched instance reports OK power, no
 * pending events and an OK BASIC status.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// Status information reported by a monitor.
	/// </summary>
	public class MonitorStatus
	{
		// members set via GetSummaryInfo (B)
		private string m_strMonitorSeries = string.Empty;				// (11 characters max)
		/// <summary>
		/// These time fields hold text, not DateTime. Their setters store any string without
		/// parsing it.
		/// </summary>
		private string m_dtCurrentHostTime = Log.DefaultDate;			// "01-Jan-1900 00:00	(20 characters max)
		private string m_dtCurrentMonitorTime = Log.DefaultDate;		// "1-Jan-1900 00:00"	(20 characters max)
		private string m_dtDataStartTime = Log.DefaultDate;				// "1-Jan-1900 00:00"	(20 characters max)
		private string m_dtDataEndTime = Log.DefaultDate;				// "1-Jan-1900 00:00"	(20 characters max)
		private int m_nSampleRate;										// Hz
		private float m_fBatteryVoltage;								// volts
		private float m_fMonitorTemperature;							// deg C
		/// <summary>
		/// Status flags default to false, and the numeric readings default to 0 until set.
		/// </summary>
		private bool m_bLocalCommunicationsStatus;
		private bool m_bPressureContainmentStatus;
		private string m_strPromVersion = string.Empty;					// (9 characters max)
		private bool m_bBasicProgramFlag;
		/// <summary>
		/// Read only when m_bBasicProgramFlag is true. It holds a BASIC error code that
		/// BasicCodeProgramMessage looks up.
		/// </summary>
		private byte m_byBasicFaultStatus;
		/// <summary>
		/// Bit flags decoded by EventsPendingMessage. Bits other than the three it masks are
		/// ignored.
		/// </summary>
		private byte m_byEventsPendingStatus;
		private byte m_byNumberOfAbnormalResets;
		private string m_strModelNumber = string.Empty;					// (11 characters max)
		/// <summary>
		/// The only field whose default is neither empty nor zero, so power reads OK until it is
		/// set.
		/// </summary>
		private string m_strPowerStatus = "OK";
		private uint m_unDataStorageCapability;							// (sectors)
		private short m_sTemperatureSensor;      
		private float m_fSelectedTemperature;							// deg C
		private string m_strTcpIpModemFirmwareVersion = string.Empty;	// (14 characters max)
		private float m_fTcpIpModemSignalStrength;
		private float m_fTcpIpModemBatteryVoltage;
		private string m_strTcpIpModemStatus = string.Empty;			// (18 characters meax)
		private bool m_bTcpIpModemPresent;
		private string m_strActiveDevices = string.Empty;
		private bool m_bUltrasonicPresent;
		private float m_fUltrasonicTemperature1;
		private float m_fUltrasonicTemperature2;

		#region Constructors and Destructors

		// constructor
		public MonitorStatus()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// The properties are plain get/set pairs over the fields above. None of them checks length
		/// against the maximums noted beside the fields.
		/// </summary>
		public bool PressureContainmentStatus
		{
			get { return m_bPressureContainmentStatus; }
			set { m_bPressureContainmentStatus = value; }
		}

		public string CurrentHostTime
		{
			get { return m_dtCurrentHostTime; }
			set { m_dtCurrentHostTime = value; }
		}

		public string CurrentMonitorTime
		{
			get { return m_dtCurrentMonitorTime; }
			set { m_dtCurrentMonitorTime = value; }
		}

		public string DataStartTime
		{
			get { return m_dtDataStartTime; }
			set { m_dtDataStartTime = value; }
		}

		public string DataEndTime
		{
			get { return m_dtDataEndTime; }
			set { m_dtDataEndTime = value; }
		}

		public int SampleRate
		{
			get { return m_nSampleRate; }
			set { m_nSampleRate = value; }
		}

		/// <summary>
		/// Held as a short, separately from SelectedTemperature. Nothing here links the two.
		/// </summary>
		public short TemperatureSensor
		{
			get { return m_sTemperatureSensor; }
			set { m_sTemperatureSensor = value; }
		}

		public float BatteryVoltage
		{
			get { return m_fBatteryVoltage; }
			set { m_fBatteryVoltage = value; }
		}

		public float MonitorTemperature
		{
			get { return m_fMonitorTemperature; }
			set { m_fMonitorTemperature = value; }
		}

		/// <summary>
		/// The two ultrasonic temperatures do not consult UltrasonicPresent and can be set and read
		/// regardless of it.
		/// </summary>
		public bool UltrasonicPresent
		{
			get { return m_bUltrasonicPresent; }
			set { m_bUltrasonicPresent = value; }
		}

		public float UltrasonicTemperature1
		{
			get { return m_fUltrasonicTemperature1; }
			set { m_fUltrasonicTemperature1 = value; }
		}

		public float UltrasonicTemperature2
		{
			get { return m_fUltrasonicTemperature2; }
			set { m_fUltrasonicTemperature2 = value; }
		}

		public float SelectedTemperature
		{
			get { return m_fSelectedTemperature; }
			set { m_fSelectedTemperature = value; }
		}

		public bool LocalCommunicationsStatus
		{
			get { return m_bLocalCommunicationsStatus; }
			set { m_bLocalCommunicationsStatus = value; }
		}

		public string PromVersion
		{
			get { return m_strPromVersion; }
			set { m_strPromVersion = value; }
		}

		public string MonitorSeries
		{
			get { return m_strMonitorSeries; }
			set { m_strMonitorSeries = value; }
		}

		public string ModelNumber
		{
			get { return m_strModelNumber; }
			set { m_strModelNumber = value; }
		}

		public bool BasicProgramFlag
		{
			get { return m_bBasicProgramFlag; }
			set { m_bBasicProgramFlag = value; }
		}

		public byte BasicFaultStatus
		{
			get { return m_byBasicFaultStatus; }
			set { m_byBasicFaultStatus = value; }
		}

		public byte EventsPendingStatus
		{
			get { return m_byEventsPendingStatus; }
			set { m_byEventsPendingStatus = value; }
		}

		public byte NumberOfAbnormalResets
		{
			get { return m_byNumberOfAbnormalResets; }
			set { m_byNumberOfAbnormalResets = value; }
		}

		public string PowerStatus
		{
			get { return m_strPowerStatus; }
			set { m_strPowerStatus = value; }
		}

		public uint DataStorageCapability
		{
			get { return m_unDataStorageCapability; }
			set { m_unDataStorageCapability = value; }
		}

		/// <summary>
		/// Returns message for the EventsPending status
		/// </summary>
		public string EventsPendingMessage
		{
			// Computed on each read from EventsPendingStatus. Nothing is cached.
			get
			{
				string strEventsPending = "None";
				// Masking keeps bits 0, 1 and 7, so the switch only ever sees eight values. For
				// example, status 0x85 masks to 0x81 and reads "Pending & Lost".
				byte byEventMask = (byte)(EventsPendingStatus & 0x83);	// pending, dead and lost bits
				switch (byEventMask)
				{
					case 0x01:
						strEventsPending = "Pending";
						break;
					case 0x02:
						strEventsPending = "Dead";
						break;
					case 0x03:
						strEventsPending = "Pending & Dead";
						break;
					case 0x80:
						strEventsPending = "Lost";
						break;
					case 0x81:
						strEventsPending = "Pending & Lost";
						break;
					case 0x82:
						strEventsPending = "Dead & Lost";
						break;
					case 0x83:
						strEventsPending = "Pending, Dead & Lost";
						break;
					// Only a masked value of 0 reaches here, meaning none of the three bits is
					// set.
					default:
						strEventsPending = "None";
						break;
				}

				return strEventsPending;
			}
		}

		/// <summary>
		/// Returns message for the BASIC status
		/// </summary>
		public string BasicCodeProgramMessage
		{
			// Recomputed on each read from the flag and the fault byte.
			get
			{
				// When the program flag is clear, the fault byte is ignored entirely, so even a
				// nonzero code reads OK.
				string strBasicStatus = "OK";  // assume BASIC is OK

				if (m_bBasicProgramFlag)
				{
					strBasicStatus = "Error";
					// Fault code 0 maps back to OK even with the flag set. The listed codes are
					// not contiguous.
					switch (m_byBasicFaultStatus)
					{
						case 0:
							strBasicStatus = "OK";
							break;
						case 1:
							strBasicStatus = "Next Without For";
							break;
						case 2:
							strBasicStatus = "Syntax Error";
							break;
						case 3:
							strBasicStatus = "RETURN Without GOSUB";
							break;
						case 5:
							strBasicStatus = "Illegal Function Call";
							break;
						case 7:
							strBasicStatus = "Out Of Memory";
							break;
						case 8:
							strBasicStatus = "Undefined Line Number";
							break;
						case 9:
							strBasicStatus = "Subscript Out Of Range";
							break;
						case 10:
							strBasicStatus = "Duplicate Definition";
							break;
						case 11:
							strBasicStatus = "Division By Zero";
							break;
						case 14:
							strBasicStatus = "Out Of String Space";
							break;
						case 15:
							strBasicStatus = "String Too Long";
							break;
						case 22:
							strBasicStatus = "Missing Operand";
							break;
						case 24:
							strBasicStatus = "Device Timeout";
							break;
						case 26:
							strBasicStatus = "FOR Without NEXT";
							break;
						case 52:
							strBasicStatus = "Bad File Number";
							break;
						case 64:
							strBasicStatus = "Bad File Name";
							break;
						case 67:
							strBasicStatus = "Too Many Files";
							break;
						case 250:
							strBasicStatus = "Max FOR Loops";
							break;
						case 251:
							strBasicStatus = "Max GOSUB Calls";
							break;
						case 253:
							strBasicStatus = "Type/ID Unknown";
							break;
						case 255:
							strBasicStatus = "Invalid BASIC Code";
							break;
						// Codes with no case, such as 4 or 12, are reported by number, for example
						// "Error 4".
						default:
							strBasicStatus = "Error " + m_byBasicFaultStatus.ToString();
							break;
					}
				}

				return strBasicStatus;
			}
		}

		/// <summary>
		/// The TCP/IP modem values are independent of TcpIpModemPresent. Setting them does not
		/// change that flag.
		/// </summary>
		public bool TcpIpModemPresent
		{
			get { return m_bTcpIpModemPresent; }
			set { m_bTcpIpModemPresent = value; }
		}

		public string TcpIpModemFirmwareVersion
		{
			get { return m_strTcpIpModemFirmwareVersion; }
			set { m_strTcpIpModemFirmwareVersion = value; }
		}

		public float TcpIpModemSignalStrength
		{
			get {return m_fTcpIpModemSignalStrength;}
			set {m_fTcpIpModemSignalStrength = value;}
		}

		public float TcpIpModemBatteryVoltage
		{
			get {return m_fTcpIpModemBatteryVoltage;}
			set {m_fTcpIpModemBatteryVoltage = value;}
		}

		public string TcpIpModemStatus
		{
			get { return m_strTcpIpModemStatus; }
			set { m_strTcpIpModemStatus = value; }
		}

		/// <summary>
		/// Stored as a single string. It is not split into separate devices here.
		/// </summary>
		public string ActiveDevices
		{
			get { return m_strActiveDevices; }
			set { m_strActiveDevices = value; }
		}

		#endregion
	}
}
