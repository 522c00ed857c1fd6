/*
 * Activates a field monitor from a site (Lif) file and writes an activation log. Activate chooses
 * a path by monitor type. Triton-family monitors get generated activation code, packed into
 * activate.dat or sent as separate act.* files depending on firmware. Gateway and FlowShark
 * monitors go through GatewayActivate or FlowSharkActivate and are then polled board by board for
 * status. Echo and RainAlert III monitors receive a generated XML configuration. ActivateFtp
 * builds the same material without a connection and uploads it with a tasklist. Constructor fields
 * and property setters feed these paths, and result and terminationMessage carry the outcome into
 * the log. Events fire only when a handler is attached.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Collections;
using System.Resources;
using System.Reflection;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Devices;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.DataProcess;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	/// <summary>
	/// Receives one localized progress line at a time. SetStatus raises it for each step, and
	/// Activate sends the ready text through it when an activation fails.
	/// </summary>
	public delegate void StatusMessage( string status );
	/// <summary>
	/// Raised through SetDownload just before a Triton file transfer starts, naming the kind of
	/// file about to be sent. A listener can use it to label the progress that onTritonEvent then
	/// reports.
	/// </summary>
	public delegate void TritonDownload( TritonDownloadType type );
	/// <summary>
	/// Every caller passes the monitor's clock as lastReading and the PC's clock as deviceTime. On
	/// the AccuYapp path sampleRate is minutes times 60 (15 minutes gives 900). On the Triton and
	/// Echo paths it is the monitor's own SampleRate cast to int.
	/// </summary>
	public delegate void UpdateMonitorStatus( float battery, int sampleRate, DateTime lastReading, DateTime deviceTime );
    /// <summary>
    /// Echo counterpart of TritonDownload. ActivateEcho and DeactivateEcho both raise it before an
    /// Echo configuration file is sent.
    /// </summary>
    public delegate void EchoDownload( EchoDownloadType type );

	/// <summary>
	/// Internal class
	/// </summary>
	internal class ActivateMonitor
    {
        #region Delegates

        /// <summary>
        /// Only SetStatus raises this, so a message is dropped when no handler is attached.
        /// </summary>
        public event StatusMessage onStatusMessage;
		/// <summary>
		/// This class never raises it. It is handed to the Yapp Triton transfer calls as their
		/// progress callback.
		/// </summary>
		public event TritonEventDelegate onTritonEvent;
		public event TritonDownload onTritonDownload;
		/// <summary>
		/// Handed to GatewayActivate, FlowSharkActivate and YappComm.Activate, which report through
		/// it. The delegate is read when the call is made, so a handler attached later is not seen
		/// by a helper that is already running.
		/// </summary>
		public event ActivateEventDelegate onActivateEvent;
		/// <summary>
		/// Raised at most once per online activation, after the new settings are in place on the
		/// monitor.
		/// </summary>
		public event UpdateMonitorStatus onMonitorStatus;
        /// <summary>
        /// Handed to the Yapp Echo transfer calls as their progress callback. It is not raised here
        /// directly.
        /// </summary>
        public event EchoEventDelegate onEchoEvent;
        public event EchoDownload onEchoDownload;

        #endregion

        #region Fields

        /// <summary>
        /// Carries two links: YappComm serves the Triton and Echo paths, and AccuYappComm serves
        /// the gateway and FlowShark paths. The three-argument constructor leaves it null. An
        /// instance built that way can only run paths that never touch conn, such as
        /// OfflineActivationData and ActivateFtp.
        /// </summary>
        private GARVOVAN.Profile.Utilities.Communications.Connection conn = null;
        /// <summary>
        /// Its LifFile path anchors every local file. act.*, activate.dat, the generated XML and
        /// the tasklist copies all live in the site file's folder.
        /// </summary>
        private Location loc = null;
        /// <summary>
        /// Handed to XmlConfigurationHelper as a one-character string, and also added to the UNITS$
        /// title list.
        /// </summary>
        private char csvDelimiter = ',';
        /// <summary>
        /// Decimal separator for CSV output. It goes to XmlConfigurationHelper and into the UNITS$
        /// title list, as given.
        /// </summary>
        private string csvDecimal = ".";
		/// <summary>
		/// Only the full constructor sets this. Every other instance stays at Triton, which is also
		/// the path Activate takes for any unlisted type.
		/// </summary>
		private MonitorType monitorType = MonitorType.Triton;
        /// <summary>
        /// Read only by ActivateEcho. The property setter is the only way to change it.
        /// </summary>
        private bool generateEchoXml = true;
        /// <summary>
        /// Starts as UnknownError. Only the activation paths and ActivateFtp overwrite it, and the
        /// log records whatever value it holds when logging starts.
        /// </summary>
        private ActivateResult result = ActivateResult.UnknownError;
		/// <summary>
		/// Parallel to gains. GetActivationEntityParameters reads silts[i] for each index of gains,
		/// so silts needs at least as many entries. It is also copied into a successful log.
		/// </summary>
		private float[] silts = null;
		/// <summary>
		/// Null unless the full constructor supplied it. Its length decides how many entity
		/// parameter entries the gateway and FlowShark activations receive.
		/// </summary>
		private float[] gains = null;
        /// <summary>
        /// May be null. GetUnitFactors and GetUnitTitles replace null with a default instance and
        /// store it here, so later calls reuse that instance.
        /// </summary>
        private UnitsInformation unitsInformation = null;
        private string ipAddress = null;
		private string applicationFolder = null;
		/// <summary>
		/// Passed with the location name to the activation data generators. The generated act.*
		/// files end up beside the site file, not in this folder.
		/// </summary>
		private string userFolder = null;
		/// <summary>
		/// Logged as text. It is "0" when the full constructor was not used.
		/// </summary>
		private int serialNumber = 0;
		/// <summary>
		/// Copied into each activation log. It is null unless the full constructor set it.
		/// </summary>
		private string connectString = null;
		/// <summary>
		/// Set by LoadResourceManager in every constructor. Every status and error text in this
		/// class is looked up through it.
		/// </summary>
		private ResourceManager resourceManager = null;
		/// <summary>
		/// Holds either the localized success text or the message of the exception that ended the
		/// work. Each log takes its text from here.
		/// </summary>
		private string terminationMessage;

        #endregion

        #region Constructors

        /// <summary>
        /// The only constructor that sets monitor type, gains, silts, application folder, serial
        /// number and connect string. The gateway and FlowShark paths depend on gains and the
        /// application folder.
        /// </summary>
        public ActivateMonitor
			(
			Connection Conn,
			Location Loc,
			MonitorType Type,
			float[] Gains,
			float[] Silts,
			UnitsInformation units,
			string appFolder,
			string userDataFolder, 
			int serNum,
			string connString
			)
        {
            this.conn = Conn;
            this.loc = Loc;
            this.monitorType = Type;
            this.gains = Gains;
            this.silts = Silts;
            this.unitsInformation = units;
			this.applicationFolder = appFolder;
			this.userFolder = userDataFolder;
			this.serialNumber = serNum;
			this.connectString = connString;
			// Loaded last in each constructor. Resource lookups only happen later, during
			// activation.
			LoadResourceManager();
		}

        /// <summary>
        /// Online use with the monitor type left at Triton. Gains, silts and the application folder
        /// stay null.
        /// </summary>
        public ActivateMonitor(Connection connection, Location Loc, UnitsInformation units, string userDataFolder)
        {
            this.conn = connection;
            this.loc = Loc;
            this.unitsInformation = units;
            this.userFolder = userDataFolder;
			LoadResourceManager();
        }

        /// <summary>
        /// No connection is stored. The instance suits OfflineActivationData and ActivateFtp, which
        /// build files and upload them without talking to a monitor.
        /// </summary>
        public ActivateMonitor(Location Loc, UnitsInformation units, string userDataFolder)
        {
            this.loc = Loc;
            this.unitsInformation = units;
            this.userFolder = userDataFolder;
			LoadResourceManager();
		}

        #endregion

        #region Properties

        /// <summary>
        /// Write-only. SetIpAddress reads it during a Triton activation, and only serial and CDPD
        /// links use it.
        /// </summary>
        public string IpAddress
        {
            set { ipAddress = value; }
        }

        public char CsvDelimiter
        {
            set { csvDelimiter = value; }
        }

        public string CsvDecimal
        {
            set { csvDecimal = value; }
        }

        /// <summary>
        /// Read after Activate or ActivateFtp returns. It is not reset between calls on the same
        /// instance.
        /// </summary>
        public ActivateResult Result
        {
            get { return result; }
        }

		/// <summary>
		/// Null until Activate or ActivateFtp has run. Afterwards it holds the success text or the
		/// failure message.
		/// </summary>
		public string TerminationMessage
		{
			get{return terminationMessage;}
		}

		/// <summary>
		/// When set to false, ActivateEcho uses an existing &lt;location&gt;.xml instead of
		/// generating one.
		/// </summary>
		public bool GenerateEchoXml
        {
            set { generateEchoXml = value; }
        }

        #endregion

		/// <summary>
		/// Uses the QStart Localization resources embedded in this assembly.
		/// ResourceManager.GetString returns null for a name it cannot find, and that null then
		/// flows into status messages.
		/// </summary>
		private void LoadResourceManager()
		{
			resourceManager = new ResourceManager
				("GARVOVAN.Profile.Utilities.QStart.Localization", Assembly.GetExecutingAssembly());
		}

        #region Methods

        /// <summary>
        /// Builds activate.dat beside the site file without a monitor and returns its full path.
        /// ActivateFtp encodes and uploads that path.
        /// </summary>
        public string OfflineActivationData()
        {
            try
            {
                string folderPath = Path.GetDirectoryName(loc.LifFile);

                // A bare InitializationInfo carries only the version set below.
                // GenerateActivationCode reads nothing else from it.
                InitializationInfo initialInfo = new InitializationInfo();
                // With no monitor connected, a fixed "V5.00" is assumed so the packed activate.dat
                // format is produced.
                initialInfo.PromVersion = "V5.00";
                // Because info is not null, the deactivate and extra data are generated too.
                // "V5.00" parses to 5.0, which is above 2.7, so UNA27.CFG is chosen. It is not
                // below 3.40, so the BASIC code-size check does not apply.
                GenerateActivationCode(loc, initialInfo);
                // Packs the freshly generated act.* files. WriteActivateData throws if act.bas was
                // not produced.
                string secureFile = WriteActivateData(folderPath);

                return secureFile;
            }
            catch
            {
                // The bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Runs the activation for the configured monitor type and then always writes the
        /// activation log, even after a failure. Activation errors are caught and kept as
        /// terminationMessage. Errors while writing the log propagate to the caller.
        /// </summary>
        public void Activate()
        {
			// Activation Log info
			DateTime start = DateTime.MaxValue;
			// Never assigned in this method, so the log is always given null here.
			string fileNameActivatebas = null;
			// Remains true only on the gateway and FlowShark paths. It decides whether the log
			// records ClearData and the data and diagnostic variable lists.
			bool appendData = true;
			// Passed by ref as the appendData argument of ActivateGateway and ActivateFlowShark.
			// The gateway path sets it true and the FlowShark path leaves it true, so ClearData is
			// logged false on both.
			bool isAlertGateway = true;
			uint[] dataVariables = null;
			uint[] diagVariables = null;
			// Filled by the chosen path at its end. If that path throws first, it stays null and
			// the log carries no monitor status.
			MonitorStatus monStat = null;

			try
			{
				// Set here, just before the switch, so duration covers the activation itself and
				// not the log writing.
				start = DateTime.Now;

				switch(monitorType)
				{
					case MonitorType.Triton:
					case MonitorType.FlowHawk:
					case MonitorType.TritonIM:
					case MonitorType.TritonPlus:
					// Any monitor type not listed elsewhere is activated as a Triton.
					default:
					{
						// Triton-family logs leave out ClearData and the variable lists.
						appendData = false;
						this.ActivateTriton(ref monStat);
						break;
					}
					case MonitorType.FlowAlert:
					case MonitorType.RainAlertII:
					{
						// isAlertGateway fills the appendData slot. ActivateGateway sets it to
						// true, and the variable arrays come back through the other ref arguments.
						this.ActivateGateway(ref isAlertGateway, ref dataVariables, ref diagVariables, ref monStat); 
						break;
					}
					case MonitorType.FlowShark:
					case MonitorType.FlowSharkIS:
					case MonitorType.FlowSharkRT:
					{
						// FlowShark decides separately, by comparing configurations, whether unit
						// data is appended. That choice is not passed back here.
						this.ActivateFlowShark(ref isAlertGateway, ref dataVariables, ref diagVariables, ref monStat); 
						break;
					}
					case MonitorType.RainAlertIII:
					case MonitorType.Echo:
					{
						// Echo and RainAlert III logs skip ClearData and the variable lists, like
						// Triton.
						appendData = false;
						this.ActivateEcho(ref monStat);
						break;
					}
				}

                // Reached only when the chosen path returned without throwing. result itself is
                // set inside each path.
                SetStatus(resourceManager.GetString("strActivateSuccessful"));
                terminationMessage = resourceManager.GetString("strSuccess");
            }
            catch (Exception ex)
            {
                // Any failure resets the status line and keeps the exception text. result is not
                // touched here, so it keeps its starting UnknownError or whatever the failing path
                // last assigned.
                SetStatus(resourceManager.GetString("strReady"));
				terminationMessage = ex.Message;
            }

			// Write the Activation Log
			try
			{
				// Stays 0 if start is still DateTime.MaxValue, which happens only when the try
				// above threw before start was set.
				int duration = 0;

				DateTime end = DateTime.Now;
				// Duration stays 0 if the activation never started.
				if (start != DateTime.MaxValue)
				{
					TimeSpan span = end - start;
					// Whole seconds, truncated: a 12.9-second activation logs 12.
					duration = (int)span.TotalSeconds;
				}

				// Initialize the log
				
				ActivateLog log = new ActivateLog(
					(int)CommunicationLogs.Activate,
					this.result,
					this.loc.LocationName,
					end,
					duration,
					this.terminationMessage,
					fileNameActivatebas
					);
				log.MonitorStatus = monStat;
				// Logged as text, "0" when no serial number was supplied.
				log.SerialNumber = this.serialNumber.ToString();
				log.ConnectString = this.connectString;
				
				// The site file is read again here instead of reusing an earlier Lif. Every Lif in
				// this class is opened and released within one method.
				Lif lif = new LifClass();
				lif.Read(this.loc.LifFile);
				// The log keeps the site file's own hour offset. That is the same offset the
				// Triton path used to set the monitor clock.
				log.TimeZoneOffset = lif.TimeZoneOffset;
				GARVOVAN.FileIO.Monitor monitor = LifHelper.GetMonitor(lif);
				// Modbus details are logged only when the site file has a monitor with a
				// description.
				if (monitor != null && monitor.Description != null)
				{
					log.ModbusID = monitor.ModbusID;
					// The description must be an x600Description. Any other type throws
					// InvalidCastException, which leaves Activate before the log is written.
					x600Description desc = (x600Description)monitor.Description;
					log.ModbusResponseDelay = desc.ModbusResponseDelay;
                    log.FastRate = desc.FastRate;
				}
				// Released before WriteActivateLog, which opens its own Lif on the same file.
				lif.ReleaseLif();

				// Gateway and FlowShark logs also say whether data was cleared and which variables
				// were configured.
				if (appendData)
				{
					log.ClearData = !isAlertGateway;
					log.DataVariables = dataVariables;
					log.DiagVariables = diagVariables;
				}

				// Adds device parameters, silts and gains when the result is Success, then writes
				// the log file.
				WriteActivateLog(log);
			}
			catch
			{
				// Log-writing failures reach the caller unchanged, unlike activation failures,
				// which were caught above.
				throw;
			}
		}

        /// <summary>
        /// Activates a gateway monitor through GatewayActivate over the AccuYapp link and then
        /// reads its status. The out-style arguments return the variable lists and monitor status
        /// for the log.
        /// </summary>
        private void ActivateGateway(ref bool appendData, 
													ref uint[] dataVariables, 
													ref uint[] diagVariables, 
													ref MonitorStatus status)
        {
            // Gateways always append; the flag is passed back so the log records ClearData as
            // false.
            appendData = true;
			// The site file stays open while GatewayActivate uses it. It is released before the
			// status poll, which only needs the point count.
			Lif lif = new LifClass();
			lif.Read(this.loc.LifFile);
			// Number of monitoring points, later used as the number of boards to poll. A null
			// points array throws here, before anything is sent.
			int count = lif.MonitoringPoints.Length;

            GatewayActivate act
                = new GatewayActivate(
                conn.AccuYappComm,
                lif,
				this.monitorType,
				this.applicationFolder,
                this.onActivateEvent
                );

			// One gain and silt pair per entry of gains. Gains must have been supplied by the full
			// constructor.
			act.EntityParametersCollection = GetActivationEntityParameters();
            // Always true for gateways. This is the value that Activate turns into ClearData false
            // in the log.
            act.AppendData = appendData;
            act.Activate();

			// The variable lists and result are read only after Activate returns, so they reflect
			// the finished activation.
			dataVariables = act.DataVariables;
			diagVariables = act.DiagVariables;
			this.result = act.Result;
			
			lif.ReleaseLif();

			// Status is read after the Lif is released. A status failure is thrown as a wrapped
			// exception, while result keeps the value the activation set.
			status = RetrieveAccuYappStatus(count);
		}

        /// <summary>
        /// FlowShark activation mirrors the gateway one. The difference is that appending unit data
        /// depends on whether the monitor's configuration still matches the site file.
        /// </summary>
        private void ActivateFlowShark(ref bool appendData, 
														ref uint[] dataVariables, 
														ref uint[] diagVariables, 
														ref MonitorStatus status)
        {
            Lif lif = new LifClass();
            lif.Read(this.loc.LifFile);
			// The count is taken before activation and reused for the status poll below.
			int count = lif.MonitoringPoints.Length;

            FlowSharkActivate act
                = new FlowSharkActivate(
                conn.AccuYappComm,
				this.monitorType,
				this.applicationFolder,
                lif,
                this.onActivateEvent
                );

            // Must be set before CheckDeviceConfigurationChanged, which uses act to build the
            // configuration it compares.
            act.EntityParametersCollection = GetActivationEntityParameters();
            // Unit data is appended only when the monitor's current device configuration still
            // matches the site file; a changed configuration makes the activation clear it.
            bool appendUnitData = !CheckDeviceConfigurationChanged(lif, act);
            act.AppendData = appendUnitData;
            // Activation runs only after the comparison, so the comparison sees the monitor's
            // configuration from before this activation.
            act.Activate();

			dataVariables = act.DataVariables;
			diagVariables = act.DiagVariables;
			this.result = act.Result;
			
			lif.ReleaseLif();

			// Same board-by-board status poll as the gateway path.
			status = RetrieveAccuYappStatus(count);
		}

		/// <summary>
		/// Polls each board of an AccuYapp monitor for system variables, clock, log directory and
		/// unit parameters. It builds the status from the first board's answers. Any failure is
		/// rethrown as one exception with a localized message, and the caller's board selection is
		/// restored afterwards.
		/// </summary>
		private MonitorStatus RetrieveAccuYappStatus(int count)
		{
			MonitorStatus status = null;

			// States data
			SystemVariables[] sysVars = null;
			string[] serTime = null;
			string[] hostTime = null;
			string[] serStart = null;
			string[] serEnd = null;
			string[] hosStart = null;
			string[] hosEnd = null;
			DateTime[] serialStart = null;
			DateTime[] serialEnd = null;
			DateTime[] hostStart = null;
			DateTime[] hostEnd = null;
			CommUnitParameters commUnitParams = null;
			UnitParameters[] monitorUnitParams = null;

			// The caller's board selection is saved so the loop below can switch boards freely and
			// restore it afterwards.
			int initialBoardNumber = this.conn.AccuYappComm.BoardNumber;
	
			try
			{
				// Per-board arrays sized to the monitoring point count. With a count of 0 the loop
				// does nothing and sysVars[0] below throws, which the catch wraps.
				sysVars = new SystemVariables[count];
				serStart = new string[count];
				serEnd = new string[count];
				hosStart = new string[count];
				hosEnd = new string[count];
				serTime = new string[count];
				hostTime = new string[count];
				serialStart = new DateTime[count];
				serialEnd = new DateTime[count];
				hostStart = new DateTime[count];
				hostEnd = new DateTime[count];
				monitorUnitParams = new UnitParameters[count];

				for (int i=0;i<count;i++)
				{
					// The first monitoring point is always board 1; every later point is board 3.
					if (i==0)
						this.conn.AccuYappComm.BoardNumber = 1;
					else
						this.conn.AccuYappComm.BoardNumber = 3;
				
					// Get System Variables
					this.SetStatus(resourceManager.GetString("strRetrievingSystemVariables"));
					// Read first so the status built afterwards can take battery, sample rate and
					// temperature from board 0.
					sysVars[i] = conn.AccuYappComm.GetSystemVariables(true);

					// Get the Monitor Time
					this.SetStatus(resourceManager.GetString("strRetrievingMonitorTime"));
					// Monitor clock and PC clock are read back to back so the logged pair can be
					// compared.
					serialStart[i] = conn.AccuYappComm.GetMonitorTime(false);
					hostStart[i] = System.DateTime.Now;

					// Log.DateToString fixes the text form used in the status record.
					serTime[i] = Log.DateToString(serialStart[i]);
					hostTime[i] = Log.DateToString(hostStart[i]);

					// Get the Data log Directory (Date Entries)
					this.SetStatus(resourceManager.GetString("strRetrievingDataLogDirectory"));
					
					// Read for each board, but only board 0's entry ends up in the status.
					DataLogDirectory dataLogDir
						= this.conn.AccuYappComm.GetDataLogDirectory(false);

					// serialEnd and hostEnd hold the data log's first and last entry times, not
					// serial-port or host times.
					serialEnd[i] = dataLogDir.StartLogTime;
					hostEnd[i] = dataLogDir.LastLogTime;

					serStart[i] = Log.DateToString(serialEnd[i]);
					hosStart[i] = Log.DateToString(hostEnd[i]);

					// Get the Monitor Identity
					this.SetStatus(resourceManager.GetString("strRetrievingDSPUnitParameters"));
					// Only board 0's unit parameters are used later, for the GSM card check.
					monitorUnitParams[i] = conn.AccuYappComm.GetUnitParameters(false);

					// With more than one monitoring point, each board is powered down after
					// reading so the next board can be selected.
					if (count > 1)
						this.conn.AccuYappComm.PowerDown(this.conn.AccuYappComm.BoardNumber);
				}

				// Get the Comm Unit Parameters
				this.SetStatus(resourceManager.GetString("strRetrievingCommUnitParameters"));
				// Read once, after the loop, from whichever board the loop selected last. The
				// board is only restored in finally.
				commUnitParams = this.conn.AccuYappComm.GetCommUnitParameters(false);

				byte simAddress = commUnitParams.SimAddress;
				// With SoftwareVersion 3 and SoftwareRevision 12 this gives "DSP V3.12". A
				// revision of 5 gives "DSP V3.5", because no zero padding is added.
				string dsp_version = 
					string.Format("DSP V{0}.{1}", 
					commUnitParams.SoftwareVersion, 
					commUnitParams.SoftwareRevision
					);

				// Get the Monitor Temperature
				float monitorTemperature = sysVars[0].GetSystemVariable(SystemVariable.ModuleTemperatureCelcius);

				// Filled only from board 0's readings.
				status = new MonitorStatus();
				status.CurrentHostTime = hostTime[0];
				status.CurrentMonitorTime = serTime[0];
				status.DataStartTime = serStart[0];
				// DataEndTime is filled from the log directory's last log time (hosStart) despite
				// the array names.
				status.DataEndTime = hosStart[0];
				// The float minutes value is cast to int before multiplying, so 2.5 minutes is
				// logged as 120 seconds.
				status.SampleRate = ((int) 
					sysVars[0].GetSystemVariable(SystemVariable.DataSampleRateMinutes)) * 60;
				status.BatteryVoltage = sysVars[0].GetSystemVariable(SystemVariable.BatteryVoltageVolts);
				status.MonitorTemperature = monitorTemperature;
				status.PromVersion = dsp_version;
				// FlowSharkRT gets a spaced display name. Every other type uses its enum name,
				// such as FlowShark or RainAlertII.
				switch(this.monitorType)
				{
					case MonitorType.FlowSharkRT:
						status.MonitorSeries = "FlowShark RT";
						status.ModelNumber = "FlowShark RT";
						break;
					default:
						status.MonitorSeries = this.monitorType.ToString();
						status.ModelNumber = this.monitorType.ToString();
						break;
				}

				// Get Modem info if tcpip modem is present
				if (this.conn.AccuYappComm.CommInterface is CdpdComm)
				{
					// Get System Parameters of communication unit
					this.SetStatus(resourceManager.GetString("strRetrievingTcpIpStatus"));
					// Queried only on a CDPD link, which is also the only case where modem fields
					// are set.
					CommSystemParameters commSysParams 
						= this.conn.AccuYappComm.GetAllSystemParametersComm(true);

					status.TcpIpModemPresent = true;
					// Which battery variable describes the modem depends only on board 0's
					// GSMCardVersion value.
					if (monitorUnitParams[0].GSMCardVersion == 4)
						status.TcpIpModemBatteryVoltage = sysVars[0].GetSystemVariable(SystemVariable.BatteryVoltageVolts);
					else
						status.TcpIpModemBatteryVoltage = sysVars[0].GetSystemVariable(SystemVariable.CommBatteryVoltage);

					status.TcpIpModemSignalStrength = commSysParams.SignalStrength;
				}

				// Reports board 0's battery and sample rate in seconds, with the monitor and PC
				// clocks read earlier.
				if (this.onMonitorStatus != null)
				{
					this.onMonitorStatus(
						sysVars[0].GetSystemVariable(SystemVariable.BatteryVoltageVolts),
						((int)sysVars[0].GetSystemVariable(SystemVariable.DataSampleRateMinutes)) * 60,
						serialStart[0],
						hostStart[0]
						);
				}
			}
			catch (Exception ex)
			{
				// The original exception is not attached as InnerException. Only its message is
				// inserted into the localized format as {0}.
				throw new Exception( 
					string.Format(resourceManager.GetString("strErrorRetrievingMonitorStatus"), ex.Message)
					);
			}
			finally
			{
				// The board number is restored even when a read throws.
				if (initialBoardNumber != this.conn.AccuYappComm.BoardNumber)
					this.conn.AccuYappComm.BoardNumber = initialBoardNumber;
			}

			// Returned only when every read succeeded; otherwise the method throws.
			return status;
		}

		/// <summary>
		/// Pairs gains[i] with silts[i], one entry each. Gains decides the count, so an empty gains
		/// array gives an empty collection.
		/// </summary>
		private ActivationEntityParametersCollection GetActivationEntityParameters()
		{
			ActivationEntityParametersCollection coll = new ActivationEntityParametersCollection();

			// Populate Gains, Silts
			for(int i=0;i<this.gains.Length;i++)
			{
				ActivationEntityParameters p = new ActivationEntityParameters();
				p.Gain = this.gains[i];
				p.Silt = this.silts[i];

				coll.Add(p);
			}

			return coll;
		}

        /// <summary>
        /// FTP activation without a connection. It prepares the activation material beside the site
        /// file, uploads it to helper.Folder/&lt;location&gt;, adds the needed tasklist entries and
        /// writes a log. Preparation and upload errors set result to UnknownError instead of
        /// throwing. Log-writing errors propagate.
        /// </summary>
        public void ActivateFtp(FtpHelper helper)
        {
            // Declared outside the try so finally can close it if the Echo append throws.
            StreamWriter writer = null;
            try
            {
                ASCIIEncodeDecode encDec = new ASCIIEncodeDecode();
                string file = null;
                string encoded = null;
                string fileLif = null;
                // Cleared when either encoding fails, which skips every upload.
                bool status = true;
                if (monitorType == MonitorType.Echo)
                {
                    // For Echo, the returned XML path is kept in file, because that XML is the
                    // file uploaded below.
                    file = new XmlConfigurationHelper()
                    {
                        CsvDelimiter = this.csvDelimiter.ToString(),
                        CsvDecimal = this.csvDecimal
                    }.GenerateXmlCode(loc, unitsInformation, true);
                    // Two blank lines are appended to the generated Echo XML before upload.
                    writer = new StreamWriter(file, true);
                    writer.WriteLine();
                    writer.WriteLine();
                    writer.Flush();
                    writer.Close();
                    // Set to null after closing so finally does not close it again.
                    writer = null;
                }
                else
                {
                    // For non-Echo monitors the XML is generated for its side effects only; its
                    // returned path is not used.
                    new XmlConfigurationHelper()
                    {
                        CsvDelimiter = this.csvDelimiter.ToString(),
                        CsvDecimal = this.csvDecimal
                    }.GenerateXmlCode(loc, unitsInformation);

                    // Regenerates activation code with the fixed offline firmware version and
                    // returns the activate.dat path that is encoded next.
                    file = this.OfflineActivationData();

                    // EncodeFile signals success by its return value and hands back the encoded
                    // file through its out argument. The site file is encoded only after the
                    // activation data succeeds, so if the first encoding fails, fileLif stays
                    // null.
                    if (encDec.EncodeFile(file, out encoded))
                    {
                        if (!encDec.EncodeFile(this.loc.LifFile, out fileLif))
                        {
                            status = false;
                            // result and message are set here because the catch below is not
                            // involved. Encoding failure is reported, not thrown.
                            result = ActivateResult.LifEncryptionError;
                            terminationMessage = resourceManager.GetString("strErrorEncodingLif");
                        }
                    }
                    else
                    {
                        status = false;
                        result = ActivateResult.DataEncryptionError;
                        terminationMessage = resourceManager.GetString("strErrorEncodingActivationData");
                    }
                }

                // Upload only happens when both encodings succeeded; on failure result and message
                // are already set and only the log is written.
                if (status)
                {
                    this.SetStatus(resourceManager.GetString("strUploadingActivationData"));
                    // Remote folder is helper.Folder and the location name joined by '/'. For
                    // example "sites" and "Plant1" give "sites/Plant1".
                    string folder = string.Format("{0}/{1}", helper.Folder, loc.LocationName);
                    // The passive-mode choice is read once and used for every transfer in this
                    // call, including those inside UpdateTasklist.
                    bool usePassive = helper.UsePassive;

                    if (monitorType == MonitorType.Echo)
                    {
                        // Echo uploads the XML under its own local file name, which the Echo
                        // tasklist line later names.
                        FTP.UploadFile(
                       helper.Server,
                       helper.Username,
                       helper.Password,
                       folder,
                       file,
                       Path.GetFileName(file),
                       usePassive
                       );
                    }
                    else
                    {
                        // Non-Echo monitors get the encoded activation data under a fixed name
                        // <location>_act.encode; Echo's XML keeps its own file name.
                        string remoteErfilename = string.Format("{0}_act.encode", loc.LocationName);
                        FTP.UploadFile(
                       helper.Server,
                       helper.Username,
                       helper.Password,
                       folder,
                       encoded,
                       Path.GetFileName(remoteErfilename),
                       usePassive
                       );
                    }

                    // Only the non-Echo branch assigns fileLif, so only non-Echo activations
                    // upload the encoded site file.
                    if (fileLif != null)
                    {
                        // Named "<location>_LIF.encode". Path.GetFileName returns a plain name
                        // unchanged.
                        string remoteLIfErFilename = string.Format("{0}_LIF.encode", loc.LocationName);
                        this.SetStatus(resourceManager.GetString("strUploadingLif"));

                        FTP.UploadFile(
                            helper.Server,
                            helper.Username,
                            helper.Password,
                            folder,
                            fileLif,
                            Path.GetFileName(remoteLIfErFilename),
                            usePassive
                            );
                    }

                    // Check whether a tasklist file exists
                    if (monitorType == MonitorType.Echo)
                        this.UpdateTasklist(helper, folder, file);
                    else
                        this.UpdateTasklist(helper, folder);

                    // Set only after every upload and the tasklist update have finished.
                    result = ActivateResult.Success;
                    terminationMessage = resourceManager.GetString("strSuccess");
                }
            }
            catch (Exception ex)
            {
                // Any exception from preparation, encoding or upload lands here. The log below
                // still runs with this result.
                result = ActivateResult.UnknownError;
                terminationMessage = ex.Message;
            }
            finally
            {
                // Covers the case where the Echo append threw before the writer was closed.
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                    writer = null;
                }
            }

            // Now log the communication session
            try
            {
                // FTP logs carry duration 0, no activate.bas name and no monitor status, because
                // no monitor was contacted.
                ActivateLog log = new ActivateLog(
                    (int)CommunicationLogs.Activate,
                    this.result,
                    this.loc.LocationName,
                    System.DateTime.Now,
                    0,
                    this.terminationMessage,
                    null
                    );
                // Same serial and connect fields as the online log.
                log.SerialNumber = this.serialNumber.ToString();
                log.ConnectString = this.connectString;

                Lif lif = new LifClass();
                lif.Read(this.loc.LifFile);
                // Offset comes from the site file, as in Activate.
                log.TimeZoneOffset = lif.TimeZoneOffset;
                GARVOVAN.FileIO.Monitor monitor = LifHelper.GetMonitor(lif);
                // Same Modbus lookup as Activate, with the same requirement that the description
                // be an x600Description.
                if (monitor != null && monitor.Description != null)
                {
                    log.ModbusID = monitor.ModbusID;
                    x600Description desc = (x600Description)monitor.Description;
                    log.ModbusResponseDelay = desc.ModbusResponseDelay;
                }
                lif.ReleaseLif();

                // Device parameters, silts and gains are added only if result is Success at this
                // point.
                WriteActivateLog(log);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Ensures the location's remote tasklist has an "act" line and a "lif" line. It downloads
        /// the list, appends whichever is missing, uploads it again only if something was added,
        /// and deletes the local copy.
        /// </summary>
        private void UpdateTasklist(FtpHelper helper, string folder)
        {
            // For location "Plant1" the remote name is "Plant1_tasklist.txt".
            string remoteFilename = string.Format("{0}_tasklist.txt", this.loc.LocationName);
            // Temporary local copy of the server tasklist; deleted beforehand so an old copy is
            // never mistaken for a fresh download.
            string localFilename = string.Format("{0}\\ftpFile",
                Path.GetDirectoryName(this.loc.LifFile)
                );

            // Delete it if it already exists locally
            if (File.Exists(localFilename))
                File.Delete(localFilename);

            // Download the file
            try
            {
                // Downloads into the site folder as a file named ftpFile.
                FTP.DownloadFile(
                    helper.Server,
                    helper.Username,
                    helper.Password,
                    folder,
                    remoteFilename,
                    localFilename,
                    helper.UsePassive
                    );
            }
            catch (Exception exc)
            {
                // A "550" failure is accepted as "no tasklist yet". No local file exists
                // afterwards, so both lines are written into a new one.
                if (!exc.Message.Contains("550"))
                    throw;
            }

            FileStream stream = null;
            try
            {
                bool hasAct = false;
                bool hasLif = false;

                // With no downloaded file, hasAct and hasLif stay false and a fresh list with both
                // entries is created.
                if (File.Exists(localFilename))
                {
                    stream = new FileStream(localFilename, FileMode.Open, FileAccess.Read);
                    StreamReader reader = new StreamReader(stream);

                    string line = null;
                    // Each line must equal "act" or "lif" as a whole, ignoring case. "ACT"
                    // matches, but "act " with a trailing space does not.
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (string.Compare(line, "act", true) == 0)
                            hasAct = true;
                        if (string.Compare(line, "lif", true) == 0)
                            hasLif = true;
                    }

                    // Closed before the same file is reopened for appending.
                    stream.Close();
                    stream = null;
                }

                // Now update the file
                if (!hasAct || !hasLif)
                {
                    // FileMode.Append creates the file when the download produced none.
                    stream = new FileStream(localFilename, FileMode.Append, FileAccess.Write);
                    StreamWriter writer = new StreamWriter(stream);

                    if (!hasAct)
                        writer.WriteLine("act");
                    if (!hasLif)
                        writer.WriteLine("lif");

                    writer.Flush();
                    stream.Close();

                    // Uploads the complete list, the earlier lines plus the added ones, over the
                    // remote file.
                    FTP.UploadFile(helper.Server,
                        helper.Username,
                        helper.Password,
                        folder,
                        localFilename,
                        remoteFilename,
                        helper.UsePassive
                        );
                }

                // The local copy is removed whether or not an upload was needed.
                if (File.Exists(localFilename))
                    File.Delete(localFilename);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs only when an exception left a stream open. On the normal path each stream
                // was already closed.
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Echo variant. It ensures the tasklist has one "D &lt;config file name&gt;" line for the
        /// uploaded XML, using the same download, append and upload steps.
        /// </summary>
        private void UpdateTasklist(FtpHelper helper, string folder, string filename)
        {
            string remoteFilename = string.Format("{0}_tasklist.txt", this.loc.LocationName);
            // The local copy takes the remote name inside the site folder, for example
            // "Plant1_tasklist.txt" beside the site file.
            string localFilename = string.Format("{0}\\{1}",
                Path.GetDirectoryName(this.loc.LifFile),
                remoteFilename
                );

            // Delete it if it already exists locally
            if (File.Exists(localFilename))
                File.Delete(localFilename);

            // Download the file
            try
            {
                // Same download as the other overload. Only the local file name differs.
                FTP.DownloadFile(
                    helper.Server,
                    helper.Username,
                    helper.Password,
                    folder,
                    remoteFilename,
                    localFilename,
                    helper.UsePassive
                    );
            }
            catch (Exception exc)
            {
                // An FTP error containing "550" (file not found) means no tasklist exists yet, and
                // a new one is created. Any other failure is rethrown.
                if (!exc.Message.Contains("550"))
                    throw;
            }

            FileStream stream = null;
            try
            {
                // Becomes true only when a line matches the whole "D <name>" entry, ignoring case.
                bool hasFile = false;
                // The Echo tasklist entry names the uploaded config file, for example "D
                // site1.xml"; matching is case-insensitive.
                string file = string.Format("D {0}", Path.GetFileName(filename));

                if (File.Exists(localFilename))
                {
                    stream = new FileStream(localFilename, FileMode.Open, FileAccess.Read);
                    StreamReader reader = new StreamReader(stream);

                    string line = null;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The search stops at the first match, so a duplicated entry changes
                        // nothing.
                        if (string.Compare(line, file, true) == 0)
                        {
                            hasFile = true;
                            break;
                        }
                    }

                    stream.Close();
                    stream = null;
                }

                // Now update the file
                if (!hasFile)
                {
                    // Appends exactly one line, the entry for this XML.
                    stream = new FileStream(localFilename, FileMode.Append, FileAccess.Write);
                    StreamWriter writer = new StreamWriter(stream);

                    writer.WriteLine(file);
                    writer.Flush();
                    stream.Close();

                    // Uploaded only when the entry was missing. An up-to-date tasklist is left
                    // alone on the server.
                    FTP.UploadFile(helper.Server,
                        helper.Username,
                        helper.Password,
                        folder,
                        localFilename,
                        remoteFilename,
                        helper.UsePassive
                        );
                }

                // Local copy deleted on success. On an exception it remains in the site folder
                // until the next call deletes it.
                if (File.Exists(localFilename))
                    File.Delete(localFilename);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Activates a Triton-family monitor over Yapp. It reads the firmware version, generates
        /// activation code, sends it in the form the firmware accepts, then sets IP, serial number
        /// and clock and reports the fresh state. A throw at any step ends the activation. result
        /// is set to Success only near the end.
        /// </summary>
        private void ActivateTriton(ref MonitorStatus status)
        {
            // PromVersion from this reply chooses both the generated code variant and the transfer
            // method below.
            InitializationInfo initialInfo
                    = this.conn.YappComm.GetInitializationInfo(false);

            // Rewrites all act.* files before anything is sent, so the transfer below always uses
            // code generated from the current site file.
            GenerateActivationCode(loc, initialInfo);

            // TRITON+ monitors also get an XML configuration generated beside the site file. Its
            // returned path is not used here.
            if (monitorType == MonitorType.TritonPlus)
            {
                new XmlConfigurationHelper()
                {
                    CsvDelimiter = this.csvDelimiter.ToString(),
                    CsvDecimal = this.csvDecimal
                }.GenerateXmlCode(loc, unitsInformation);
            }

            bool dSupportsDownload = false;
            CultureInfo cultureEnUs = new CultureInfo("en-US");
            // Example: "V4.66S" becomes "4.66S", then "4.66", then 4.66. That is above 4.64, so
            // activate.dat is sent, but below 4.67, so the site file is not. "V4.64" stays on the
            // separate-file path.
            float fsoftware = Convert.ToSingle(initialInfo.PromVersion.Substring(1).TrimEnd('S', 's'), cultureEnUs);
            // Above 4.64 the monitor accepts one packed activate.dat file; older firmware gets the
            // separate files through OldActivate. The version string must begin with one character
            // (the 'V') followed by a number; a trailing 'S'/'s' suffix is dropped before parsing.
            if (fsoftware > 4.64)
                dSupportsDownload = true;

            string locationFolder = Path.GetDirectoryName(loc.LifFile);

            if (dSupportsDownload)
            {
                // onTritonDownload learns of the activate-file transfer before it starts.
                SetDownload(TritonDownloadType.ActivateFile);

                // Packs the act.* files written by GenerateActivationCode into one file.
                string secureFile = this.WriteActivateData(locationFolder);

                // Upload the activation data to the monitor
                this.conn.YappComm.TritonDownloadFile(secureFile, TritonDownloadType.ActivateFile,
                    this.conn.YappComm.BlocksToStream, this.onTritonEvent);

                // Firmware 4.67 and up also takes the site file itself; 4.65–4.66 receives only
                // activate.dat.
                if (fsoftware >= 4.67)
                {
                    // Status text and download notice precede the site-file transfer, as for
                    // activate.dat.
                    this.SetStatus(this.resourceManager.GetString("strUploadingLif"));
                    this.SetDownload(TritonDownloadType.LogicalInformationFile);
                    this.conn.YappComm.TritonDownloadFile(this.loc.LifFile,
                        TritonDownloadType.LogicalInformationFile,
                        this.conn.YappComm.BlocksToStream, this.onTritonEvent);
                }
            }
            else
            {
                // At 4.64 and below, the separate files go through YappComm.Activate, followed by
                // the unit factor and title arrays.
                this.OldActivate(true, locationFolder);
            }

            // Runs for every Triton activation, after the code transfer. Data modem links are
            // skipped inside.
            this.SetIpAddress();

            Lif lif = new LifClass();
            lif.Read(this.loc.LifFile);

            SetStatus(resourceManager.GetString("strSettingSerialNumber"));
            // Read-modify-write: the monitor's current system information is fetched so that only
            // the serial number changes.
            TritonSystemInformation systemInfo = conn.YappComm.TritonGetSystemInformation();
            // The serial number comes from the site file's monitor, so the site file must contain
            // a monitor entry.
            systemInfo.SerialNumber = LifHelper.GetMonitor(lif).SerialNumber;
            conn.YappComm.TritonSetSystemInformation(systemInfo);

            // Reset the time
            this.SetStatus(resourceManager.GetString("strSettingMonitorTime"));
            // The site file's offset is whole hours added to the PC's local time; for example
            // offset −1 at 10:00 sets the monitor to 09:00.
            int timeZoneOffset = lif.TimeZoneOffset;
            // Released before the clock is set. Nothing else is needed from the site file.
            lif.ReleaseLif();
            // Whole hours only. A fractional zone such as +5:30 cannot be expressed through this
            // int offset.
            TimeSpan delta = new TimeSpan(timeZoneOffset, 0, 0);
            System.DateTime newActivationTime = System.DateTime.Now + delta;
            // No DST adjustment is applied on the Triton path. The monitor receives exactly local
            // time plus the offset.
            conn.YappComm.SetTime(newActivationTime);

            SetStatus(resourceManager.GetString("strActivatedReadingStatus"));
            // Set before the final status read. If that read throws, result stays Success while
            // terminationMessage holds the error.
            this.result = ActivateResult.Success;
            // Read again so the reported state reflects the monitor after activation, not before.
            initialInfo = conn.YappComm.GetInitializationInfo(false);

            if (this.onMonitorStatus != null)
            {
                // sampleRate is passed as the monitor reports it, cast to int, not converted to
                // seconds.
                this.onMonitorStatus(
                    initialInfo.BatteryVoltage,
                    (int)initialInfo.SampleRate,
                    initialInfo.CurrentMonitorTime,
                    DateTime.Now
                    );
            }

            // Update the status information for the activation log
            status = new MonitorStatus();
            // Host time is taken when the status is built, which is after the clock was set.
            status.CurrentHostTime = GARVOVAN.Profile.Utilities.Logs.Log.DateToString(DateTime.Now);
            status.CurrentMonitorTime = GARVOVAN.Profile.Utilities.Logs.Log.DateToString(initialInfo.CurrentMonitorTime);
            status.BasicFaultStatus = initialInfo.BasicFaultStatus;
            status.BasicProgramFlag = initialInfo.BasicProgramFlag;
            status.BatteryVoltage = initialInfo.BatteryVoltage;
            status.DataStorageCapability = initialInfo.DataStorageCapability;
            status.EventsPendingStatus = initialInfo.EventsPendingStatus;
            status.LocalCommunicationsStatus = initialInfo.LocalCommunicationsStatus;
            status.ModelNumber = initialInfo.ModelNumber;
            // Display series for the log. ModelNumber above comes from the monitor itself.
            switch (monitorType)
            {
                case MonitorType.FlowHawk:
                    status.MonitorSeries = "FlowHawk";
                    break;
                case MonitorType.TritonIM:
                    status.MonitorSeries = "FS Triton IM";
                    break;
                case MonitorType.TritonPlus:
                    status.MonitorSeries = "TRITON+";
                    break;
                default:
                    status.MonitorSeries = "FS Triton";
                    break;
            }

            status.MonitorTemperature = initialInfo.MonitorTemperature;
            // Newest and oldest stored entries become DataEndTime and DataStartTime, in the same
            // text form as the other times.
            status.DataEndTime = GARVOVAN.Profile.Utilities.Logs.Log.DateToString(initialInfo.NewestEntryTime);
            status.DataStartTime = GARVOVAN.Profile.Utilities.Logs.Log.DateToString(initialInfo.OldestEntryTime);
            status.NumberOfAbnormalResets = initialInfo.NumberOfAbnormalResets;
            status.PressureContainmentStatus = initialInfo.PressureContainmentStatus;
            status.PromVersion = initialInfo.PromVersion;
            // Same int cast as the value reported through onMonitorStatus.
            status.SampleRate = (int)initialInfo.SampleRate;
        }

        /// <summary>
        /// Activates an Echo or RainAlert III monitor. It downloads an XML configuration, sets the
        /// monitor clock from the site file's clock device, and records the monitor's fresh state.
        /// No activation code is generated on this path.
        /// </summary>
        private void ActivateEcho(ref MonitorStatus status)
        {
            InitializationInfo info = this.conn.YappComm.GetInitializationInfo(false);

            // Site folder, used only to find a pre-generated XML when generation is turned off.
            string locationFolder = Path.GetDirectoryName(loc.LifFile);

            string configFile = null;
            // Generated XML is written by XmlConfigurationHelper with the current CSV settings and
            // units, and its path is returned.
            if (this.generateEchoXml)
            {
                configFile = new XmlConfigurationHelper()
                {
                    CsvDelimiter = this.csvDelimiter.ToString(),
                    CsvDecimal = this.csvDecimal
                }.GenerateXmlCode(loc, unitsInformation);
            }
            else
            {
                string locationName = loc.LocationName;
                // For location "Plant1" this expects Plant1.xml in the site file's folder.
                configFile = string.Format("{0}\\{1}.xml", locationFolder, locationName);
                // When XML generation is turned off, a previously generated <location>.xml must
                // already sit next to the site file.
                if (!File.Exists(configFile))
                    throw new Exception("You must generate XML code (hit Test) while offline!");
            }

            // Echo listeners learn of the configuration transfer before it starts.
            SetDownload(EchoDownloadType.ConfigurationFile);

            // Activation uses EchoDownloadFileX. DeactivateEcho uses EchoDownloadFile for the same
            // kind of file.
            this.conn.YappComm.EchoDownloadFileX(configFile, EchoDownloadType.ConfigurationFile,
                this.conn.YappComm.BlocksToStream, this.onEchoEvent);

            // Get the time offset from the lif
            Lif lifClass = new LifClass();
            lifClass.Read(this.loc.LifFile);
            // The clock device of monitoring point 0 supplies the zone and DST offsets.
            Device deviceClock = LifHelper.GetDevice(lifClass, DeviceTypes.Clock, 0);
            TimeSpan zoneDelta = new TimeSpan(0, 0, 0);
            TimeSpan dstDelta = new TimeSpan(0, 0, 0);
            // Both deltas start at zero and are passed by ref. If nothing is filled in, the
            // monitor gets plain UTC.
            LifHelper.GetUtcOffsetDelta(deviceClock, ref zoneDelta, ref dstDelta);

            // Reset the time
            DateTime newActivationTime = (DateTime.UtcNow + dstDelta + zoneDelta);
            // Released after the offsets are read and before the monitor is contacted again.
            lifClass.ReleaseLif();

            // Echo time is UTC plus the deltas, unlike Triton, which adds whole hours to the PC's
            // local time. For example, UTC 14:00 with a −5 h zone and +1 h DST gives 10:00.
            this.conn.YappComm.SetTime(newActivationTime);

            SetStatus(resourceManager.GetString("strActivatedReadingStatus"));
            // Set before the status read, as on the Triton path.
            this.result = ActivateResult.Success;
            // The first initialization read is replaced here, so the status describes the monitor
            // after configuration.
            info = this.conn.YappComm.GetInitializationInfo(false);

            if (this.onMonitorStatus != null)
            {
                this.onMonitorStatus(
                    info.BatteryVoltage,
                    (int)info.SampleRate,
                    info.CurrentMonitorTime,
                    DateTime.Now
                    );
            }

            // Update the status information for the activation log
            status = new MonitorStatus();
            status.CurrentHostTime = GARVOVAN.Profile.Utilities.Logs.Log.DateToString(DateTime.Now);
            status.CurrentMonitorTime = GARVOVAN.Profile.Utilities.Logs.Log.DateToString(info.CurrentMonitorTime);
            status.BasicFaultStatus = info.BasicFaultStatus;
            status.BasicProgramFlag = info.BasicProgramFlag;
            status.BatteryVoltage = info.BatteryVoltage;
            status.DataStorageCapability = info.DataStorageCapability;
            status.EventsPendingStatus = info.EventsPendingStatus;
            status.LocalCommunicationsStatus = info.LocalCommunicationsStatus;
            status.ModelNumber = info.ModelNumber;
            // Any type other than Echo reaching this method is recorded as RainAlert III.
            switch(monitorType)
            {
                case MonitorType.Echo:
                    status.MonitorSeries = "ECHO";
                    break;
                default:
                    status.MonitorSeries = "RainAlert III";
                    break;
            }
            status.MonitorTemperature = info.MonitorTemperature;
            status.DataEndTime = GARVOVAN.Profile.Utilities.Logs.Log.DateToString(info.NewestEntryTime);
            status.DataStartTime = GARVOVAN.Profile.Utilities.Logs.Log.DateToString(info.OldestEntryTime);
            status.NumberOfAbnormalResets = info.NumberOfAbnormalResets;
            status.PressureContainmentStatus = info.PressureContainmentStatus;
            status.PromVersion = info.PromVersion;
            status.SampleRate = (int)info.SampleRate;
        }

        /// <summary>
        /// Generates the XML with the false argument and downloads it as the configuration file. No
        /// clock is set, no status is read and no log is written. A connection is required.
        /// </summary>
        public void DeactivateEcho()
        {
            string locationFolder = Path.GetDirectoryName(loc.LifFile);

            string configFile = new XmlConfigurationHelper()
            {
                CsvDelimiter = this.csvDelimiter.ToString(),
                CsvDecimal = this.csvDecimal
            }.GenerateXmlCode(loc, unitsInformation, false);

            SetDownload(EchoDownloadType.ConfigurationFile);

            // Uses EchoDownloadFile, not the EchoDownloadFileX call used during activation.
            this.conn.YappComm.EchoDownloadFile(configFile, EchoDownloadType.ConfigurationFile,
                this.conn.YappComm.BlocksToStream, this.onEchoEvent);
        }

        /// <summary>
        /// Compares, board by board, the configuration the FlowShark activation would send with
        /// what the monitor holds now. It returns true at the first difference. The caller's board
        /// selection is always restored.
        /// </summary>
        private bool CheckDeviceConfigurationChanged(Lif lif, FlowSharkActivate act)
        {
			bool configurationChanged = false;
            AccuYapp comm = this.conn.AccuYappComm;
            // Saved so finally can put the caller's board back after the loop has switched boards.
            int savedBoardNumber = comm.BoardNumber;

            try
            {
                // A null or empty points list throws with a localized message. Nothing is compared
                // and no board is switched.
                if (lif.MonitoringPoints == null)
                    throw new System.ApplicationException(this.resourceManager.GetString("strMonitoringPointsNull"));
                Array monitoringPoints = (Array)lif.MonitoringPoints;
                if (monitoringPoints.Length == 0)
                    throw new System.ApplicationException(this.resourceManager.GetString("strMonitoringPointsInvalid"));
                int count = monitoringPoints.Length;
                // Only the first two monitoring points are compared; they map to boards 1 and 3.
                if (count > 2)
                    count = 2; // AccuYapp only supports a max of 2 MPs

                // Stops at the first monitoring point that differs; the remaining boards are not
                // queried.
                for (short i = 0; (configurationChanged == false && i < count); i++)
                {
                    // Same mapping as the status poll: point 0 is board 1, point 1 is board 3.
                    if (i == 0)
                        comm.BoardNumber = 1;
                    else
                        comm.BoardNumber = 3;

                    // Fresh objects filled by act.SetDeviceConfiguration through ref from this
                    // monitoring point.
                    AllSystemParameters sysParams = new AllSystemParameters();
                    DeviceConfiguration config = new DeviceConfiguration();
                    DataLogParameters logParams = new DataLogParameters();

                    // GetValue returns object, so the element must be a MonitoringPoint or the
                    // cast throws.
                    MonitoringPoint mp = (MonitoringPoint)monitoringPoints.GetValue(i);
                    act.SetDeviceConfiguration(false, mp, 
                        ref sysParams, ref config, ref logParams);

                    // The monitor's current configuration and log parameters, read from the board
                    // just selected.
                    DeviceConfiguration currentConfig = comm.GetDeviceConfig(true);
                    DataLogParameters currentLog = comm.GetDataLogParameters(false);

                    // These are reference or operator comparisons on the returned objects;
                    // equality depends on how those types define !=.
                    if (config != currentConfig ||
                        logParams.DataVariables != currentLog.DataVariables ||
                        logParams.DiagnosticVariables != currentLog.DiagnosticVariables)
                        configurationChanged = true;

                    // Power-down happens only with more than one point, as in
                    // RetrieveAccuYappStatus.
                    if (count > 1)
                        comm.PowerDown(comm.BoardNumber);
                }
            }
            finally
            {
                // Board number is restored even if a read throws, so later commands reach the
                // board the caller had selected.
                comm.BoardNumber = savedBoardNumber;
            }

            // False also when every compared board matched. In that case FlowShark appends unit
            // data.
            return configurationChanged;
		}

		/// <summary>
		/// Builds the ETYPE, ENAME and EUNIT arrays from every device's stored sensors and sends
		/// them to the monitor over Yapp. Devices are taken from the site file in order, so the
		/// entity order follows the device order.
		/// </summary>
		private void SetCsvConfiguration()
		{
			Lif lif = new LifClass();
			lif.Read(this.loc.LifFile);

			// Three parallel lists. AddEntityInformation adds one item to each per entity, so they
			// stay the same length.
			ArrayList entType = new ArrayList();
			ArrayList entName = new ArrayList();
			ArrayList entUnit = new ArrayList();
			int type = 0;

			// Need to collect Names, Types, and Units of the entities
			Logicals log = new Logicals(this.applicationFolder + "\\sys\\logicals.dat");
			// The units map is read from the sys folder under applicationFolder, which must have
			// been set.
			UnitsMap map = new UnitsMap(this.applicationFolder + "\\sys\\units.txt");

			// Inactive devices are included too. Only each description's store flags decide what
			// is added.
			foreach(Device device in (Array)lif.Devices)
			{
				// Device types without a case add nothing.
				switch(device.Type)
				{
					case DeviceTypes.Device8kCombo1:	// 8k Ultrasonic1
					case DeviceTypes.Combo1:	// Ultrasonic1
						// The description must match the device type, or InvalidCastException ends
						// the method before anything is sent.
						Device8kCombo1 d232 = (Device8kCombo1)device.Description;

						// Ultrasonic
						if (d232.UltrasonicStoreData)
						{
							// The entity type codes differ between the 8k device and its older
							// counterpart; monitoring points are sent 1-based.
							type = (device.Type == DeviceTypes.Device8kCombo1) ? 2048 : 2051;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						// Velocity
						if (d232.VelocityStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kCombo1) ? 2064 : 2067;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						// Pressure
						if (d232.PressureStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kCombo1) ? 2080 : 2083;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}
							
						// Temperature
						if (d232.TemperatureStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kCombo1) ? 2112 : 2115;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						break;
					case DeviceTypes.Device8kProfiler:	// 8k Profiler
					case DeviceTypes.Combo1Profiler:	// Profiler
						// Same pattern as the combo case. Only the velocity type codes differ for
						// profilers.
						Device8kProfiler d233 = (Device8kProfiler)device.Description;

						// Ultrasonic
						if (d233.UltrasonicStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kProfiler) ? 2048 : 2051;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						// Velocity
						if (d233.VelocityStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kProfiler) ? 1310 : 1566;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						// Pressure
						if (d233.PressureStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kProfiler) ? 2080 : 2083;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}
							
						// Temperature
						if (d233.TemperatureStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kProfiler) ? 2112 : 2115;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						break;
					case DeviceTypes.Device8kPeakSF:	// 8k Peak Sonar Flow with Surface Fusion
					case DeviceTypes.Combo1PeakSF:	// Peak Sonar Flow with Surface Fusion
						Device8kPeakSF d241 = (Device8kPeakSF)device.Description;

						// Ultrasonic
						if (d241.UltrasonicStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kPeakSF) ? 2048 : 2051;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						// Velocity
						if (d241.VelocityStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kPeakSF) ? 2064 : 2067;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						// Temperature
						if (d241.TemperatureStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kPeakSF) ? 2112 : 2115;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						break;
					case DeviceTypes.Device8kCombo3:	// 8k Combo3
					case DeviceTypes.Combo3:	// Combo3
						// Combo3 is the only type here with two velocity entities, one upward and
						// one downward.
						Device8kCombo3 d234 = (Device8kCombo3)device.Description;

						// Ultrasonic
						if (d234.UltrasonicStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kCombo3) ? 2050 : 2053;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						// Velocity Up
						if (d234.VelocityStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kCombo3) ? 2066 : 2069;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						// Velocity Down
						if (d234.DownwardVelocityStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kCombo3) ? 2098 : 2101;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}
						
						// Pressure
						if (d234.PressureStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kCombo3) ? 2082 : 2085;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}
							
						// Temperature
						if (d234.TemperatureStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kCombo3) ? 2114 : 2117;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						break;
					case DeviceTypes.Device8kUltrasonic:	// 8k Combo Ultrasonic
					case DeviceTypes.ComboUltrasonic:	// Combo Ultrasonic
						// Ultrasonic-only combos add a single entity at most.
						Device8kUltra d235 = (Device8kUltra)device.Description;

						// Ultrasonic
						if (d235.UltrasonicStoreData)
						{
							type = (device.Type == DeviceTypes.Device8kUltrasonic) ? 2050 : 2053;
							AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						}

						break;
					case DeviceTypes.MultiLevelIntake5kXducer:	// MLI
					case DeviceTypes.MultiLevelIntake5kXduc2:
						// The description is cast but not read. The cast still throws for a
						// mismatched description.
						DeviceMLI dMli = (DeviceMLI)device.Description;

						// MLI devices always register both entities, with no per-sensor store
						// flag.
						type = (device.Type == DeviceTypes.MultiLevelIntake5kXducer) ? 0x0E80 : 0x0E83;
						AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);

						// Downward Velocity
						type = (device.Type == DeviceTypes.MultiLevelIntake5kXducer) ? 0x0100 : 0x0110;
						AddEntityInformation(type, device.MonitoringPoint + 1, log, map, entType, entName, entUnit);
						break;
					// 8k modems register no entity.
					case DeviceTypes.Modem8k:	// 8k Modem
						break;
				}
			}

			// The three arrays are sent together and in the same order so entry i of ETYPE, ENAME
			// and EUNIT describes the same entity; nothing is sent if no entity stores data.
			if (entType.Count > 0)
			{
				// Send Entity Type
				float[] floatArray = (float[])entType.ToArray(typeof(float));
				this.SetStatus(resourceManager.GetString("strSendingEntityTypeArray"));
				// ETYPE carries the type codes as floats. AddEntityInformation boxed each code as
				// float, so ToArray(typeof(float)) can convert them.
				conn.YappComm.DownloadArray("ETYPE", floatArray);

				// Send Entity Name
				string[] stringArray = (string[])entName.ToArray(typeof(string));
				this.SetStatus(resourceManager.GetString("strSendingEntityNameArray"));
				// Names are sent after the types and before the units, each list in the same
				// entity order.
				conn.YappComm.DownloadStringArray("ENAME", stringArray);

				// Send Entity Unit
				stringArray = (string[])entUnit.ToArray(typeof(string));
				this.SetStatus(resourceManager.GetString("strSendingEntityUnitArray"));
				conn.YappComm.DownloadStringArray("EUNIT", stringArray);
			}
		}

		/// <summary>
		/// Appends one entity to each of the three parallel lists: the type code as float, the name
		/// prefixed with its monitoring point, and a "factor,title" unit string looked up from that
		/// name.
		/// </summary>
		private void AddEntityInformation(
			int type, 
			int monPt,
			Logicals log,
			UnitsMap map,
			ArrayList enttype,
			ArrayList entname,
			ArrayList entunit
			)
		{
			// Add the Entity Type
			enttype.Add((float)type);
				
			// Add the Entity Name
			string name = log.GetEntityName(type);
			// Names are prefixed with the 1-based monitoring point, for example "MP1\Level".
			entname.Add(string.Format("MP{0}\\{1}", monPt, name));

			// Add the Unit Factor and Title
			Units units = map.GetUnits(name);
			// Each unit entry is "factor,title" as one string; the factor is formatted with the
			// current culture, so a comma decimal separator would add an extra comma.
			entunit.Add(string.Format("{0},{1}", 
				this.unitsInformation.GetFactor(units), 
				this.unitsInformation.GetTitle(units))
				);
		}

		/// <summary>
		/// Raises onTritonDownload only when a handler is attached.
		/// </summary>
		private void SetDownload(TritonDownloadType type)
		{
			if (this.onTritonDownload != null)
				this.onTritonDownload(type);
		}

        /// <summary>
        /// Raises onEchoDownload only when a handler is attached.
        /// </summary>
        private void SetDownload(EchoDownloadType type)
        {
            if (this.onEchoDownload != null)
                this.onEchoDownload(type);
        }

		/// <summary>
		/// All progress text goes through here. A null resource string is passed on as null.
		/// </summary>
		private void SetStatus(string status)
		{
			if (this.onStatusMessage != null)
				this.onStatusMessage( status );
		}

		/// <summary>
		/// Adds device parameters, silts and gains to a successful log, then writes it into the
		/// site file's folder. Failed logs keep only the fields their caller set.
		/// </summary>
		private void WriteActivateLog(ActivateLog log)
		{
			try
			{
				// Opened here because GetDeviceParameters needs the device list. It is released
				// before the file is written.
				Lif lif = new LifClass();
				lif.Read(this.loc.LifFile);

				// Device parameters, silts and gains are logged only for a successful activation.
				if (log.Result == ActivateResult.Success && lif.Devices != null)
				{
					this.GetDeviceParameters(log, lif);
				}

				// Released before the log is written, so the log writer does not hold the site
				// file open.
				lif.ReleaseLif();

				if (log.Result == ActivateResult.Success)
				{
					log.Silts = this.silts;
					log.Gains = this.gains;
				}

				// The log file goes into the site file's folder, under the Activate log kind.
				WriteLogs.WriteLogsFile(
					CommunicationLogs.Activate,
					Path.GetDirectoryName(this.loc.LifFile),
					log
					);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Turns every device of the site file, active or not, into its logged parameter object.
		/// Main sensors of monitoring point 0 fill the primary slots and those of other points the
		/// "2" slots; everything else goes into DeviceParams. Unlisted types are skipped. The
		/// active-device summary is added last.
		/// </summary>
		private void GetDeviceParameters(ActivateLog log, Lif lif)
		{
			// The site file must have a device list; WriteActivateLog only calls here when Devices
			// is not null.
			Array devices = (Array)lif.Devices;
			foreach(Device d in devices)
			{
				// Pipe height is looked up for each device's monitoring point. Only the parameter
				// types whose constructors take it receive it.
				float pipeHeight = LifHelper.GetPipeHeight(lif, d.MonitoringPoint);
				switch(d.Type)
				{
					case DeviceTypes.MultiLevelIntake5kXducer:
					case DeviceTypes.MultiLevelIntake5kXduc2:
						// Monitoring point 0 fills the primary slot; any other point fills the "2"
						// slot, so a third point would overwrite the second.
						if (d.MonitoringPoint == 0)
							log.MliParameters = new MliX6Parameters(d);
						else
							log.MliParameters2 = new MliX6Parameters(d);
						break;
					case DeviceTypes.UltrasonicFlowSensor:
					case DeviceTypes.UltrasonicFlowSensor2:
						if (d.MonitoringPoint == 0)
							log.UltrasonicParameters = new Ultrasonic5kParameters(d, pipeHeight);
						else
							log.UltrasonicParameters2 = new Ultrasonic5kParameters(d, pipeHeight);
						break;
					case DeviceTypes.VelocitySensor:
					case DeviceTypes.VelocitySensor2:
						if (d.MonitoringPoint == 0)
							log.VelocityParameters = new Velocity5kParameters(d);
						else
							log.VelocityParameters2 = new Velocity5kParameters(d);
						break;
					case DeviceTypes.DepthSensor:
					case DeviceTypes.DepthSensor2:
						if (d.MonitoringPoint == 0)
							log.PressureParameters = new Pressure5kParameters(d, pipeHeight);
						else
							log.PressureParameters2 = new Pressure5kParameters(d, pipeHeight);
						break;
					case DeviceTypes.MLIAccuYapp6k:
					case DeviceTypes.FlowAccuYapp6k:
						if (d.MonitoringPoint == 0)
							log.MliParameters = new Mli5kParameters(d);
						else
							log.MliParameters2 = new Mli5kParameters(d);
						break;
					case DeviceTypes.RainGauge5k:
						// There is one rain slot and no point check, so a later rain gauge
						// replaces an earlier one.
						log.RainParameters = new Rain5kParameters(d);
						break;
					case DeviceTypes.AnalogInput5k:
					case DeviceTypes.AnalogInput5k2:
					case DeviceTypes.AnalogInput5k3:
					case DeviceTypes.AnalogInput5k4:
						// Analog inputs and outputs, like most 6k and 8k devices, go into the
						// general list in device order.
						log.DeviceParams.Add(new AnalogIn5kParameters(d));
						break;
					case DeviceTypes.AnalogOutput5k:
					case DeviceTypes.AnalogOutput5k2:
					case DeviceTypes.AnalogOutput5k3:
					case DeviceTypes.AnalogOutput5k4:
						log.DeviceParams.Add(new AnalogOut5kParameters(d));
						break;
					case DeviceTypes.MobilePressure:
						log.DeviceParams.Add(new Pressure6kParameters(d));
						break;
					case DeviceTypes.MobileFloat:
						log.DeviceParams.Add(new Float6kParameters(d));
						break;
					case DeviceTypes.MobileRain:
						log.DeviceParams.Add(new Rain6kParameters(d));
						break;
					case DeviceTypes.MobileRSSI:
						log.DeviceParams.Add(new RssiParameters(d));
						break;
					case DeviceTypes.MobileNotification:
						log.DeviceParams.Add(new Notification6kParameters(d));
						break;
					case DeviceTypes.Device8kCombo1:
					case DeviceTypes.Combo1:
						// Combo devices are split into several parameter objects by the helpers
						// below.
						this.LogCombo1Devices(log, d, pipeHeight);
						break;
					case DeviceTypes.Device8kCombo3:
					case DeviceTypes.Combo3:
						this.LogCombo3Devices(log, d, pipeHeight);
						break;
					case DeviceTypes.Device8kUltrasonic:
					case DeviceTypes.ComboUltrasonic:
						this.LogComboUltrasonic(log, d, pipeHeight);
						break;
					case DeviceTypes.Modem8k:
						log.DeviceParams.Add(new ModemSetupParameters(d));
						break;
					case DeviceTypes.Device8kPeakSF:
					case DeviceTypes.Combo1PeakSF:
						this.LogPeakComboSFDevices(log, d, pipeHeight);
						break;
					case DeviceTypes.Device8kProfiler:
					case DeviceTypes.Combo1Profiler:
						this.LogProfilerComboDevices(log, d, pipeHeight);
						break;
					case DeviceTypes.PushFileDevice8k:
						log.DeviceParams.Add(new DataDeliveryParameters(d));
						break;
					case DeviceTypes.FTPDiagnostic8k:
						log.DeviceParams.Add(new FtpDiagnosticParameters(d));
						break;
					case DeviceTypes.AnalogDevice8k:
						log.DeviceParams.Add(new AnalogParameters(d));
						break;
					case DeviceTypes.Clock8k:
						log.DeviceParams.Add(new ClockParameters(d));
						break;
					case DeviceTypes.XIO:
						log.DeviceParams.Add(new XIOParameters(d));
						break;
					case DeviceTypes.Notification8k:
						log.DeviceParams.Add(new NotificationParameters(d));
						break;
					case DeviceTypes.LongRangeDepth8k:
					case DeviceTypes.LongRangeDepth8k2:
                        // The same device type logs different parameter classes for Echo and for
                        // other monitors.
                        if(this.monitorType == MonitorType.Echo)
						    log.DeviceParams.Add(new EchoLongRangeDepthParameters(d));
						else
							log.DeviceParams.Add(new LongRangeDepthParameters(d));
                        break;
					case DeviceTypes.FlowSharkOne:
					case DeviceTypes.FlowSharkTwo:
						// Every device of the site, not only flow devices, is passed so the flow
						// parameters can refer to their companion sensors.
						ArrayList deviceCollection = new ArrayList();
						foreach(Device dev in devices)
						{
							deviceCollection.Add(dev);
						}
						LogFlowDevice(log, d, deviceCollection);
						break;
                    case DeviceTypes.MobileRainGauge:
                        log.DeviceParams.Add(new EchoRainGaugeParameters(d));
                        break;
                    case DeviceTypes.ProcessingAndAlarms8k:
                        log.DeviceParams.Add(new EchoAdvancedParameters(d));
                        break;
                    case DeviceTypes.EchoDataDelivery8k:
                        log.DeviceParams.Add(new EchoDataDeliveryParameters(d));
                        break;
                    case DeviceTypes.Clock:
                        LogClockDevice(log, d);
                        break;
                    case DeviceTypes.Alarm8k:
                        log.DeviceParams.Add(new EchoAlarmParameters(d));
                        break;
                }
			}

			// Built from the same Lif, after all parameters are added.
			log.ActiveDevices = this.GetActiveDevices(lif);
		}

		/// <summary>
		/// Logs the clock device. When DST is enabled, it adds the zone's base UTC offset and the
		/// transition rule in effect today, taken from the Windows time zone database.
		/// </summary>
		private void LogClockDevice(ActivateLog log, Device device)
		{
			// The object starts from the device's stored settings. Only DST-related fields may be
			// replaced below.
			EchoClockParameters clock = new EchoClockParameters(device);
			if (clock.EnableDST)
			{
				// FindSystemTimeZoneById throws for an unknown id instead of returning null, so an
				// unrecognized TimeZone from the site file fails the whole log write.
				TimeZoneInfo timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(clock.TimeZone);
				if (timeZoneInfo != null)
				{
					// TimeSpan.ToString gives forms such as "-05:00:00" or "01:00:00".
					clock.UTCOffset = timeZoneInfo.BaseUtcOffset.ToString();
					// Local PC time decides which adjustment rule counts as current.
					DateTime current = DateTime.Now;
					TimeZoneInfo.AdjustmentRule rule = null;
					// The loop does not stop at a match, so if several rules cover now, the last
					// one in the list wins.
					foreach (TimeZoneInfo.AdjustmentRule r in timeZoneInfo.GetAdjustmentRules())
					{
						// The rule in effect now is chosen; if none covers today, DST is switched
						// off in the log entry rather than logging a stale rule.
						if (r.DateStart < current && r.DateEnd > current)
						{
							rule = r;
						}
					}

					if (rule != null)
					{
						TimeZoneInfo.TransitionTime start = rule.DaylightTransitionStart;
						TimeZoneInfo.TransitionTime end = rule.DaylightTransitionEnd;
						// For a one-hour shift the delta is 1.
						clock.DSTRule.Delta = (float)rule.DaylightDelta.TotalHours;
						// Validity dates of the chosen rule, copied so the log shows the rule's
						// own range.
						clock.DSTRule.Start = rule.DateStart;
						clock.DSTRule.End = rule.DateEnd;
						// Month, Week and Day are copied directly from TransitionTime. From
						// TimeOfDay only the hour, minute and second are kept.
						clock.DSTRule.TransitionStart.Month = (short)start.Month;
						clock.DSTRule.TransitionStart.Week = (short)start.Week;
						clock.DSTRule.TransitionStart.Day = (short)start.Day;
						clock.DSTRule.TransitionStart.Hour = (short)start.TimeOfDay.Hour;
						clock.DSTRule.TransitionStart.Minute = (short)start.TimeOfDay.Minute;
						clock.DSTRule.TransitionStart.Second = (short)start.TimeOfDay.Second;
						clock.DSTRule.TransitionEnd.Month = (short)end.Month;
						clock.DSTRule.TransitionEnd.Week = (short)end.Week;
						clock.DSTRule.TransitionEnd.Day = (short)end.Day;
						clock.DSTRule.TransitionEnd.Hour = (short)end.TimeOfDay.Hour;
						clock.DSTRule.TransitionEnd.Minute = (short)end.TimeOfDay.Minute;
						clock.DSTRule.TransitionEnd.Second = (short)end.TimeOfDay.Second;
					}
					else
                        clock.EnableDST = false;
				}
			}

			// The clock is logged even when DST was switched off or no zone was needed.
			log.DeviceParams.Add(clock);
		}

		private void LogFlowDevice(ActivateLog log, Device device, ArrayList devices)
		{
			// The flow parameters receive the whole device list along with the flow device.
			FlowX6Parameters flow = new FlowX6Parameters(device, devices);
			log.DeviceParams.Add(flow);
		}

		/// <summary>
		/// Logs a combo 1 device. Monitoring point 0 uses the primary slots and any other point
		/// uses the "2" slots. Each sensor is logged only when it is enabled.
		/// </summary>
		private void LogCombo1Devices(ActivateLog log, Device device, float pipeHeight)
		{
			// The description must be a Device8kCombo1, as the device-type switch implies.
			Device8kCombo1 combo = (Device8kCombo1)device.Description;
			if (device.MonitoringPoint == 0)
			{
				if (combo.UltrasonicEnable)
				{
					// The first combo of each monitoring point fills the dedicated slot; any
					// further one of the same kind goes to the general list. This only works if
					// the slot was not filled earlier in the device loop.
					if (log.UltrasonicParameters == null)
						log.UltrasonicParameters = new ComboUpwardUltrasonicParameters(device, pipeHeight);
					else
						log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
				}
				if (combo.PressureEnable)
				{
					if (log.PressureParameters == null)
						log.PressureParameters = new ComboPressureParameters(device);
					else
						log.DeviceParams.Add(new ComboPressureParameters(device));
				}
				if (combo.VelocityEnable)
				{
					if (log.VelocityParameters == null)
						log.VelocityParameters = new ComboVelocityParameters(device);
					else
						log.DeviceParams.Add(new ComboVelocityParameters(device));
				}
			}
			else
			{
				if (combo.UltrasonicEnable)
				{
					if (log.UltrasonicParameters2 == null)
						log.UltrasonicParameters2 = new ComboUpwardUltrasonicParameters(device, pipeHeight);
					else
						log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
				}
				if (combo.PressureEnable)
				{
					if (log.PressureParameters2 == null)
						log.PressureParameters2 = new ComboPressureParameters(device);
					else
						log.DeviceParams.Add(new ComboPressureParameters(device));
				}
				if (combo.VelocityEnable)
				{
					if (log.VelocityParameters2 == null)
						log.VelocityParameters2 = new ComboVelocityParameters(device);
					else
						log.DeviceParams.Add(new ComboVelocityParameters(device));
				}
			}

			// Temperature parameters are always logged for a combo device, even if no other sensor
			// is enabled.
			log.DeviceParams.Add(new ComboTemperatureParameters(device));
		}

		/// <summary>
		/// Same slot rules as LogCombo1Devices, with profiler velocity parameters in the velocity
		/// slot.
		/// </summary>
		private void LogProfilerComboDevices(ActivateLog log, Device device, float pipeHeight)
		{
			Device8kProfiler combo = (Device8kProfiler)device.Description;
			if (device.MonitoringPoint == 0)
			{
				if (combo.UltrasonicEnable)
				{
					if (log.UltrasonicParameters == null)
						log.UltrasonicParameters = new ComboUpwardUltrasonicParameters(device, pipeHeight);
					else
						log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
				}
				if (combo.PressureEnable)
				{
					if (log.PressureParameters == null)
						log.PressureParameters = new ComboPressureParameters(device);
					else
						log.DeviceParams.Add(new ComboPressureParameters(device));
				}
				if (combo.VelocityEnable)
				{
					if (log.VelocityParameters == null)
						log.VelocityParameters = new ComboProfilerVelocityParameters(device);
					else
						log.DeviceParams.Add(new ComboProfilerVelocityParameters(device));
				}
			}
			else
			{
				if (combo.UltrasonicEnable)
				{
					if (log.UltrasonicParameters2 == null)
						log.UltrasonicParameters2 = new ComboUpwardUltrasonicParameters(device, pipeHeight);
					else
						log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
				}
				if (combo.PressureEnable)
				{
					if (log.PressureParameters2 == null)
						log.PressureParameters2 = new ComboPressureParameters(device);
					else
						log.DeviceParams.Add(new ComboPressureParameters(device));
				}
				if (combo.VelocityEnable)
				{
					if (log.VelocityParameters2 == null)
						log.VelocityParameters2 = new ComboProfilerVelocityParameters(device);
					else
						log.DeviceParams.Add(new ComboProfilerVelocityParameters(device));
				}
			}

			log.DeviceParams.Add(new ComboTemperatureParameters(device));
		}

		/// <summary>
		/// Same slot rules, but ComboUltrasonicParameters, not the upward type, fill the ultrasonic
		/// slot. Downward velocity takes the velocity slot when enabled.
		/// </summary>
		private void LogCombo3Devices(ActivateLog log, Device device, float pipeHeight)
		{
			Device8kCombo3 combo = (Device8kCombo3)device.Description;
			if (device.MonitoringPoint == 0)
			{
				if (combo.UltrasonicEnable)
				{
					if (log.UltrasonicParameters == null)
						log.UltrasonicParameters = new ComboUltrasonicParameters(device, pipeHeight);
					else
						log.DeviceParams.Add(new ComboUltrasonicParameters(device, pipeHeight));
				}
				if (combo.PressureEnable)
				{
					if (log.PressureParameters == null)
						log.PressureParameters = new ComboPressureParameters(device);
					else
						log.DeviceParams.Add(new ComboPressureParameters(device));
				}
				// Downward velocity, not upward, decides what goes into the velocity slot for
				// Combo3.
				if (combo.DownwardVelocityEnable)
				{
					if (log.VelocityParameters == null)
						log.VelocityParameters = new ComboDownwardVelocityParameters(device);
					else
						log.DeviceParams.Add(new ComboDownwardVelocityParameters(device));
				}
			}
			else
			{
				if (combo.UltrasonicEnable)
				{
					if (log.UltrasonicParameters2 == null)
						log.UltrasonicParameters2 = new ComboUltrasonicParameters(device, pipeHeight);
					else
						log.DeviceParams.Add(new ComboUltrasonicParameters(device, pipeHeight));
				}
				if (combo.PressureEnable)
				{
					if (log.PressureParameters2 == null)
						log.PressureParameters2 = new ComboPressureParameters(device);
					else
						log.DeviceParams.Add(new ComboPressureParameters(device));
				}
				if (combo.DownwardVelocityEnable)
				{
					if (log.VelocityParameters2 == null)
						log.VelocityParameters2 = new ComboDownwardVelocityParameters(device);
					else
						log.DeviceParams.Add(new ComboDownwardVelocityParameters(device));
				}
			}

			log.DeviceParams.Add(new ComboTemperatureParameters(device));

			// Combo3 upward velocity is always added as an extra entry; the primary velocity slot
			// holds the downward velocity.
			if (combo.VelocityEnable)
				log.DeviceParams.Add(new ComboVelocityParameters(device));
		}

		/// <summary>
		/// No enable flag is checked, so an ultrasonic-only combo always logs its ultrasonic and
		/// temperature parameters.
		/// </summary>
		private void LogComboUltrasonic(ActivateLog log, Device device, float pipeHeight)
		{
			Device8kUltra combo = (Device8kUltra)device.Description;
			if (device.MonitoringPoint == 0)
			{
				if (log.UltrasonicParameters == null)
					log.UltrasonicParameters = new ComboUltrasonicParameters(device, pipeHeight);
				else
					log.DeviceParams.Add(new ComboUltrasonicParameters(device, pipeHeight));
			}
			else
			{
				if (log.UltrasonicParameters2 == null)
					log.UltrasonicParameters2 = new ComboUltrasonicParameters(device, pipeHeight);
				else
					log.DeviceParams.Add(new ComboUltrasonicParameters(device, pipeHeight));
			}

			log.DeviceParams.Add(new ComboTemperatureParameters(device));
		}

		/// <summary>
		/// Same slot rules, for Peak with Surface Fusion. This type has no pressure sensor, so only
		/// ultrasonic, velocity and temperature are logged.
		/// </summary>
		private void LogPeakComboSFDevices(ActivateLog log, Device device, float pipeHeight)
		{
			Device8kPeakSF combo = (Device8kPeakSF)device.Description;
			if (device.MonitoringPoint == 0)
			{
				if (combo.UltrasonicEnable)
				{
					if (log.UltrasonicParameters == null)
						log.UltrasonicParameters = new ComboUpwardUltrasonicParameters(device, pipeHeight);
					else
						log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
				}
				if (combo.VelocityEnable)
				{
					if (log.VelocityParameters == null)
						log.VelocityParameters = new ComboVelocityParameters(device);
					else
						log.DeviceParams.Add(new ComboVelocityParameters(device));
				}
			}
			else
			{
				if (combo.UltrasonicEnable)
				{
					if (log.UltrasonicParameters2 == null)
						log.UltrasonicParameters2 = new ComboUpwardUltrasonicParameters(device, pipeHeight);
					else
						log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
				}
				if (combo.VelocityEnable)
				{
					if (log.VelocityParameters2 == null)
						log.VelocityParameters2 = new ComboVelocityParameters(device);
					else
						log.DeviceParams.Add(new ComboVelocityParameters(device));
				}
			}

			log.DeviceParams.Add(new ComboTemperatureParameters(device));
		}

        /// <summary>
        /// Sends the outgoing IP to the monitor, only over serial and CDPD links. The port is
        /// joined with a dot instead of a colon.
        /// </summary>
        private void SetIpAddress()
        {
            // The interface type of the Yapp link decides the branch below.
            IComm comm = conn.YappComm.CommInterface;
            // No outgoing IP is set through a data modem link.
            if (!(comm is DataModem))
            {
                SetStatus(resourceManager.GetString("strSettingIpAddress"));
                // Serial links send only a well-formed address. Without one, nothing is sent.
                if (comm is Serial)
                {
					if (this.ipAddress != null && this.ipAddress.Split(new char[]{'.'}).Length == 4)
					{
						int index = this.ipAddress.IndexOf(':');
						if (index != -1)
							this.ipAddress = this.ipAddress.Substring(0, index);

						this.ipAddress += ":2100";
						this.ipAddress = this.ipAddress.Replace(':', '.');
						conn.YappComm.SetCdpdOutgoingIp(this.ipAddress);
					}
                }
                else if (comm is CdpdComm)
                {
                    if (this.ipAddress == null)
                        this.ipAddress = "0.0.0.0:2100";
                    // A set address keeps its own port, or none. Only the colon is turned into a
                    // dot.
                    this.ipAddress = this.ipAddress.Replace(':', '.');
                    conn.YappComm.SetCdpdOutgoingIp(this.ipAddress);
                }
            }
        }

		/// <summary>
		/// Path for firmware 4.64 and below. It hands the separate act.* files to YappComm.Activate
		/// and then, for Tritons, downloads the unit factor and title arrays.
		/// </summary>
		private void OldActivate(bool isTriton, string locationFolder)
		{
			// Set up the local files
			string fileDeactbas = locationFolder + "\\deact.bas";
			// All six file names sit in the site folder next to the site file.
			string fileExtravar = locationFolder + "\\extra.var";

			// act.var, act.arr and act.bas are not checked for existence here.
			string fileActbas = locationFolder + "\\act.bas";
			string fileActvar = locationFolder + "\\act.var";
			string fileActarr = locationFolder + "\\act.arr";
			string fileActstr = locationFolder + "\\act.str";

			// Do some simple file checking
			if (!File.Exists(fileDeactbas))
				fileDeactbas = null;
			if (!File.Exists(fileActstr))
				fileActstr = null;
			// Optional files are passed as null when absent; act.var, act.arr and act.bas are
			// always passed by path.
			if (!File.Exists(fileExtravar))
				fileExtravar = null;

			// Populate the monitor
			this.conn.YappComm.Activate( 
				fileDeactbas, 
				fileActvar,
				fileActarr, 
				fileActstr, 
				fileActbas, 
				fileExtravar, 
				true, 
				this.onActivateEvent );

			// perform Triton Tasks
			if (isTriton)
			{
				// Unit arrays go after the activation files. In the packed path WriteArrays adds
				// them to activate.dat instead.
				this.DownloadUnitFactors();
				this.DownloadUnitTitles();
			}
		}

		/// <summary>
		/// Regenerates all activation source files in the site folder from the site file. It picks
		/// a configuration file by firmware version and appends extra string arrays for modem, FTP
		/// and notification devices to act.str. Any generator failure throws a localized
		/// ApplicationException.
		/// </summary>
		private void GenerateActivationCode(Location loc, InitializationInfo info)
		{
			// Every generated and deleted file lives in this folder.
			string folder = Path.GetDirectoryName(loc.LifFile);

			// Every old act.* / deact.bas / extra.var file is removed first so a failed generation
			// cannot leave stale files for WriteActivateData or OldActivate to send.
			string file = folder + "\\deact.bas";
			if (File.Exists(file))
				File.Delete(file);

			file = folder + "\\act.bas";
			if (File.Exists(file))
				File.Delete(file);

			file = folder + "\\act.arr";
			if (File.Exists(file))
				File.Delete(file);

			file = folder + "\\extra.var";
			if (File.Exists(file))
				File.Delete(file);

			file = folder + "\\act.str";
			if (File.Exists(file))
				File.Delete(file);

			file = folder + "\\act.var";
			if (File.Exists(file))
				File.Delete(file);

			// Now generate the old activation code
			GARVOVAN.Legacy2.ActivateData ad = new GARVOVAN.Legacy2.ActivateData();
			
			// The generators receive the location name and the user folder, not the site file
			// path.
			string lifName = loc.LocationName;
			// Stays false unless the firmware is below 3.40, so the code-size check is skipped for
			// newer or unknown firmware.
			bool isBasicAccessible = false;

			// Generate the code based on the version
			if (info != null)
			{
				string sSoftVersion = info.PromVersion.Substring(1);
				// A trailing 'S'/'s' suffix on the version (for example "V4.65S" → "4.65") is
				// dropped before parsing as a number; an empty version after the 'V' would throw
				// here.
				if (sSoftVersion[sSoftVersion.Length-1] == 'S' || sSoftVersion[sSoftVersion.Length-1] == 's')
					sSoftVersion = sSoftVersion.Remove(sSoftVersion.Length-1, 1);
				// en-US parsing, so "4.65" reads with a '.' decimal whatever the PC's regional
				// settings.
				CultureInfo cultureEnUs = new CultureInfo("en-US");
				float softVersion = Convert.ToSingle(sSoftVersion, cultureEnUs);

				// Example: "V2.71" → 2.71 > 2.7 picks UNA27.CFG; "V2.70" or below picks UNA21.CFG.
				if (softVersion > 2.7f)
					file = "UNA27.CFG";
				else 
					file = "UNA21.CFG";

				// Firmware below 3.40 runs the activation as accessible BASIC, so the code-size
				// limit checked at the end only applies there.
				if (softVersion < 3.40f)
					isBasicAccessible = true;

				// file now holds a configuration name, not a path. A non-zero return from the
				// generator means failure.
				if (ad.CreateDeactivateData(lifName, userFolder, file) != 0)
					throw new ApplicationException(resourceManager.GetString("strErrorGeneratingActivationData"));

				// Extra data, which ends up in extra.var, is generated only when firmware info is
				// present.
				if (ad.CreateExtraData(lifName, userFolder) != 0)
					throw new ApplicationException(resourceManager.GetString("strErrorGeneratingExtraData"));
			}

			// Runs even when info is null (the offline path passes a stub); then isBasicAccessible
			// stays false, and the deactivate and extra data are generated only when info is
			// present.
			if (ad.CreateActivateData(lifName, userFolder, isBasicAccessible) != 0)
				throw new ApplicationException( 
					String.Format(resourceManager.GetString("strErrorGeneratingActivationData"), ad.ErrorMessage)
					);

			// act.str is appended to after CreateActivateData, so its lines follow the generated
			// ones.
			file = folder + "\\act.str";
			this.AddExtraStringArrays(file);

			// Check the code length
			if (isBasicAccessible && ad.CodeTooLarge)
				throw new ApplicationException(resourceManager.GetString("strErrorBasicCodeTooLarge"));
		}

		/// <summary>
		/// Sends six factors as UNITS, in the order Celsius, inch, milliliter, feet per second,
		/// milliampere per foot, inches per hour.
		/// </summary>
		private void DownloadUnitFactors()
		{
			float[] factors = this.GetUnitFactors();

			// The array name must match what the monitor reads; WriteArrays uses the same name.
			conn.YappComm.DownloadArray("UNITS", factors);
		}

		/// <summary>
		/// Sends the nine-entry title list as UNITS$.
		/// </summary>
		private void DownloadUnitTitles()
		{
			ArrayList titles = GetUnitTitles();
			
			// ArrayList.ToArray() returns object[], so ToArray(typeof(string)) is used to get a
			// string[].
			conn.YappComm.DownloadStringArray("UNITS$", (string[])titles.ToArray(typeof(string)));
		}

		/// <summary>
		/// Returns a new six-element array each call, in the fixed unit order.
		/// </summary>
		private float[] GetUnitFactors()
		{
            // A null units object is replaced with a default one, and the field keeps it for later
            // calls.
            if (this.unitsInformation == null)
                this.unitsInformation = new UnitsInformation();

			// Get the Array of Unit Factors
			float[]	factors = new float[] {
											  this.unitsInformation.GetFactor(Units.Celcius),
											  this.unitsInformation.GetFactor(Units.Inch),
											  this.unitsInformation.GetFactor(Units.Milliliter),
											  this.unitsInformation.GetFactor(Units.Feet_Second),
											  this.unitsInformation.GetFactor(Units.MilliamperePerFoot),
											  this.unitsInformation.GetFactor(Units.Inches_Hour)
										  };

			return factors;
		}

		/// <summary>
		/// Returns nine strings. WriteArrays embeds this list as UNITS$ in activate.dat, and
		/// DownloadUnitTitles sends it directly.
		/// </summary>
		private ArrayList GetUnitTitles()
		{
            if (this.unitsInformation == null)
                this.unitsInformation = new UnitsInformation();

			// Order is significant: the monitor reads UNITS$ by position. Entries 0–4 are unit
			// titles, 5 the date format, 6 the CSV decimal, 7 the CSV delimiter, 8 the rain-rate
			// title. Inches_Hour comes last even though it is the sixth factor in UNITS.
			ArrayList titles = new ArrayList();

			// Unit Titles
			titles.Add(this.unitsInformation.GetTitle(Units.Celcius));
			titles.Add(this.unitsInformation.GetTitle(Units.Inch));
			titles.Add(this.unitsInformation.GetTitle(Units.Milliliter));
			titles.Add(this.unitsInformation.GetTitle(Units.Feet_Second));
			titles.Add(this.unitsInformation.GetTitle(Units.MilliamperePerFoot));

			// Date Fmt
			System.Globalization.DateTimeFormatInfo dfi = 
				System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
			// ShortDatePattern + LongTimePattern of the current culture; for en-US this is
			// "M/d/yyyy h:mm:ss tt". The string.Format call receives no arguments, so a pattern
			// containing '{' or '}' would throw.
			titles.Add(string.Format(dfi.ShortDatePattern + " " + dfi.LongTimePattern));

			// The CSV decimal goes in as given, and the delimiter is converted from char to
			// string.
			titles.Add(this.csvDecimal);
			titles.Add(this.csvDelimiter.ToString());
			titles.Add(this.unitsInformation.GetTitle(Units.Inches_Hour));

			return titles;
		}

		/// <summary>
		/// Builds the comma-separated list of short codes for active devices for the log, such as
		/// "U1, V1, P1". Old, 5k, 6k and 8k variants of a sensor often share one code.
		/// </summary>
		private string GetActiveDevices(Lif lif)
		{
			// The resource string is passed as the parameter name of the ArgumentNullException,
			// not as its message.
			if (lif == null)
				throw new ArgumentNullException(this.resourceManager.GetString("strLifNull"));

			// An empty list or a site with no active devices yields "".
			string s = string.Empty;
			Array devices = (Array)lif.Devices;
			if (devices != null)
			{
				for(int i=0;i<devices.Length;i++)
				{
					// GetValue returns object. Every element must be a Device.
					Device dd = (Device)devices.GetValue(i);
					// Inactive devices add neither a code nor a separator.
					if (dd.Active)
					{
					switch (dd.Type)
					{
						// Ultrasonic, Ultrasonic8k and UltrasonicFlowSensor all log "U1", so two
						// of them active together appear as "U1, U1".
						case DeviceTypes.Ultrasonic:
						case DeviceTypes.Ultrasonic8k:
						case DeviceTypes.UltrasonicFlowSensor:
							s += "U1";
							break;
						case DeviceTypes.SecondaryUltrasonic:
						case DeviceTypes.Ultrasonic8k2:
						case DeviceTypes.UltrasonicFlowSensor2:
							s += "U2";
							break;
						case DeviceTypes.Pressure:
						case DeviceTypes.Pressure8k:
						case DeviceTypes.DepthSensor:
							s += "P1";
							break;
						case DeviceTypes.SecondaryPressure:
						case DeviceTypes.DepthSensor2:
							s += "P2";
							break;
						case DeviceTypes.RainGauge:
						case DeviceTypes.RainGauge8k:
						case DeviceTypes.RainGauge5k:
							s += "RG1";
							break;
						case DeviceTypes.RainGauge2:
							s += "RG2";
							break;
						case DeviceTypes.Samplers:
						case DeviceTypes.DepricatedSampler:
						case DeviceTypes.Sampler8k:
							s += "SAM";
							break;
						case DeviceTypes.Velocity:
						case DeviceTypes.DepricatedVelocity:
						case DeviceTypes.Velocity8k:
						case DeviceTypes.VelocitySensor:
							s += "V1";
							break;
						case DeviceTypes.SecondaryVelocity:
						case DeviceTypes.Velocity8k2:
						case DeviceTypes.VelocitySensor2:
							s += "V2";
							break;
						case DeviceTypes.PressureSoftAlarm:
							s += "PS1";
							break;
						case DeviceTypes.PressSoftAlarm2:
							s += "PS2";
							break;
						case DeviceTypes.Alarms:
							s += "ALARM";
							break;
						case DeviceTypes.BasicInterpreter:
							s += "BASIC";
							break;
						case DeviceTypes.ExternalTemp:
							s += "EXTTMP";
							break;
						case DeviceTypes.Print:
							s += "PRN";
							break;
						// Surface Fusion and Peak share the code "SUR".
						case DeviceTypes.SurfaceFusion:
						case DeviceTypes.Peak:
							s += "SUR";
							break;
						case DeviceTypes.Magmeter:
							s += "MAG";
							break;
						case DeviceTypes.Vented:
							s += "VEN";
							break;
						// MultipleUltrasonic and Combo8k1 share "C1". Their second variants share
						// "C2".
						case DeviceTypes.MultipleUltrasonic:
						case DeviceTypes.Combo8k1:
							s += "C1";
							break;
						case DeviceTypes.MultipleUltrasonic2:
						case DeviceTypes.Combo8k2:
							s += "C2";
							break;
						case DeviceTypes.Event1:
						case DeviceTypes.ExtendedEvent:
							s += "EV1";
							break;
						case DeviceTypes.Event2:
						case DeviceTypes.Event21:
							s += "EV2";
							break;
						case DeviceTypes.Event3:
						case DeviceTypes.Event22:
							s += "EV3";
							break;
						case DeviceTypes.Event4:
						case DeviceTypes.Event23:
							s += "EV4";
							break;
						case DeviceTypes.Event24:
							s += "EV5";
							break;
						case DeviceTypes.Event25:
							s += "EV6";
							break;
						case DeviceTypes.Event26:
							s += "EV7";
							break;
						case DeviceTypes.Event27:
							s += "EV8";
							break;
						case DeviceTypes.Event28:
							s += "EV9";
							break;
						case DeviceTypes.Event29:
							s += "EV10";
							break;
						case DeviceTypes.Event30:
							s += "EV11";
							break;
						case DeviceTypes.Event31:
							s += "EV12";
							break;
						case DeviceTypes.Event32:
							s += "EV13";
							break;
						case DeviceTypes.Event33:
							s += "EV14";
							break;
						case DeviceTypes.Event34:
							s += "EV15";
							break;
						case DeviceTypes.Event35:
							s += "EV16";
							break;
						case DeviceTypes.AlarmData:
							s += "AD";
							break;
						case DeviceTypes.PressDataDevice:
							s += "PD";
							break;
						case DeviceTypes.FlowSharkOne:
							s += "F1";
							break;
						case DeviceTypes.FlowSharkTwo:
							s += "F2";
							break;
						case DeviceTypes.FlowSharkThree:
							s += "F3";
							break;
						case DeviceTypes.FlowSharkFour:
							s += "F4";
							break;
						case DeviceTypes.PhotoDevice:
							s += "PHO";
							break;
						case DeviceTypes.MobileTemperature:
							s += "T1";
							break;
						case DeviceTypes.MobileConductivity:
							s += "COND";
							break;
						case DeviceTypes.MobileWaterQuality:
							s += "W";
							break;
						case DeviceTypes.RainAlertOne:
							s += "R1";
							break;
						case DeviceTypes.RainAlertTwo:
							s += "R2";
							break;
						case DeviceTypes.RainAlertThree:
							s += "R3";
							break;
						case DeviceTypes.RainAlertFour:
							s += "R4";
							break;
						case DeviceTypes.Diagnostic:
							s += "DIAG";
							break;
						case DeviceTypes.AnalogOutput:
						case DeviceTypes.AnalogOutput5k:
							s += "AO1";
							break;
						case DeviceTypes.AnalogOutput2:
						case DeviceTypes.AnalogOutput5k2:
							s += "AO2";
							break;
						case DeviceTypes.AnalogOutput5k3:
							s += "AO3";
							break;
						case DeviceTypes.AnalogOutput5k4:
							s += "AO4";
							break;
						case DeviceTypes.LEDDisplay:
						case DeviceTypes.MobileLCD:
							s += "LCD";
							break;
						case DeviceTypes.AnalogInput:
						case DeviceTypes.AnalogInput5k:
							s += "AI1";
							break;
						case DeviceTypes.AnalogInput2:
						case DeviceTypes.AnalogInput5k2:
							s += "AI2";
							break;
						case DeviceTypes.AnalogInput3:
						case DeviceTypes.AnalogInput5k3:
							s += "AI3";
							break;
						case DeviceTypes.AnalogInput4:
						case DeviceTypes.AnalogInput5k4:
							s += "AI4";
							break;
						case DeviceTypes.AnalogInput5k5:
							s += "AI5";
							break;
						case DeviceTypes.AnalogInput5k6:
							s += "AI6";
							break;
						case DeviceTypes.AnalogInput6k1:
							s += "AI7";
							break;
						case DeviceTypes.AnalogInput6k2:
							s += "AI8";
							break;
						case DeviceTypes.AnalogInput6k3:
							s += "AI9";
							break;
						case DeviceTypes.AnalogInput6k4:
							s += "AI10";
							break;
						case DeviceTypes.AnalogInput6k5:
							s += "AI11";
							break;
						case DeviceTypes.AnalogInput6k6:
							s += "AI12";
							break;
						case DeviceTypes.DigitalIn1:
						case DeviceTypes.DigitalInput:
							s += "D1";
							break;
						case DeviceTypes.DigitalIn2:
						case DeviceTypes.DigitalInput2:
							s += "D2";
							break;
						case DeviceTypes.PumpSampler:
							s += "PUMPS";
							break;
						case DeviceTypes.SDI12Sensor1:
							s += "SB1";
							break;
						case DeviceTypes.SDI12Sensor8k:
							s += "SB2";
							break;
						case DeviceTypes.SDI12OutputInput:
							s += "SSB";
							break;
						case DeviceTypes.SCADA:
							s += "SCADA";
							break;
						case DeviceTypes.MultiLevelIntakeProf:
							s += "MLIv1";
							break;
						case DeviceTypes.MultiLevelIntakeSD12:
							s += "MLIv2";
							break;
						case DeviceTypes.MultiLevelIntake5kSDI12:
							s += "MLIv3";
							break;
						case DeviceTypes.MultiLevelIntake5kXducer:
							s += "MLIv4_1";
							break;
						case DeviceTypes.MultiLevelIntake5kXduc2:
							s += "MLIv4_2";
							break;
						case DeviceTypes.MLIAccuYapp6k:
							s += "MLI1";
							break;
						case DeviceTypes.FlowAccuYapp6k:
							s += "MLI2";
							break;
						case DeviceTypes.Device8kProfiler:
							s += "ProC";
							break;
						case DeviceTypes.Combo1Profiler:
							s += "Pro2";
							break;
						case DeviceTypes.LongRangeDepth8k:
							s += "LRD";
                            // Echo logs plain "LRD" for the first long-range depth device; other
                            // monitors log "LRD1" so it pairs with "LRD2".
                            if(this.monitorType != MonitorType.Echo)
							    s += "1";
							break;
						case DeviceTypes.LongRangeDepth8k2:
							s += "LRD2";
							break;
						// Unknown gets an explicit code; only unlisted types fall through to the
						// name initials.
						case DeviceTypes.Unknown:
							s += "UNK";
							break;
						default:
							// Unlisted device types are abbreviated from their name's word
							// initials; for "Flow Meter Two" this gives "FMT", and each empty word
							// from doubled spaces adds "X".
							string[] items = dd.Name.Split(new char[]{' '});
							foreach(string item in items)
							{
								if (item.Length > 0)
								{
									s += item.ToUpper()[0].ToString();
								}
								else
								{
									s += "X";
								}
							}
							break;
					}
						
					// The separator test uses the overall device index, not the last active one,
					// so an inactive final device leaves a trailing ", " after the last active
					// code.
					if (i<(devices.Length-1))
						s += ", ";
					}
			}
		}

			return s;
		}

		/// <summary>
		/// Packs the act.* files into activate.dat as five tagged sections in fixed order:
		/// variables, numeric arrays, string arrays, BASIC code, extra variables. It returns the
		/// path of the file written.
		/// </summary>
		private string WriteActivateData(string locationFolder)
		{
			// FileMode.Create overwrites any previous activate.dat, so each call rebuilds the file
			// from the current act.* files.
			string fileSecure = string.Format("{0}\\activate.dat", locationFolder);
			// All sources are read from the site folder next to activate.dat.
			string fileExtravar = locationFolder + "\\extra.var";
			string fileActbas = locationFolder + "\\act.bas";
			string fileActvar = locationFolder + "\\act.var";
			string fileActarr = locationFolder + "\\act.arr";
			string fileActstr = locationFolder + "\\act.str";
            
			// Do some simple file checking
			if (!File.Exists(fileActbas))
				throw new Exception("Basic code file does not exist.");
			// A missing act.str is passed as null, and WriteArrays then writes only its tags,
			// without UNITS$. A missing act.var or act.arr likewise gives an empty section.
			if (!File.Exists(fileActstr))
				fileActstr = null;
			// A missing extra.var gives an empty [EXT] section.
			if (!File.Exists(fileExtravar))
				fileExtravar = null;

			FileStream stream = null;
			try
			{
				// FileMode.Create truncates an existing activate.dat.
				stream = new FileStream(fileSecure, FileMode.Create, FileAccess.Write);
				// Default BinaryWriter encoding is UTF-8, which WriteString and WriteBasicCode
				// inherit.
				BinaryWriter writer = new BinaryWriter(stream);
			
				// Write out the variables contained in act.var
				WriteVariables(writer, FileType.Variables, fileActvar);

				// Write out the arrays
				WriteArrays(writer, FileType.Arrays, fileActarr);

				// Write out the string arrays
				WriteArrays(writer, FileType.StringArrays, fileActstr);

				// Write the code
				WriteBasicCode(writer, fileActbas);

				// Write out the variables contained in extra.var
				WriteVariables(writer, FileType.Extra, fileExtravar);
			}
            catch
            {
                throw;
            }
			finally
			{
				// Closing the stream in finally also runs when a section writer throws, leaving a
				// partial activate.dat behind.
				if (stream != null)
				{
					stream.Flush();
					stream.Close();
					stream = null;
				}
			}	

			return fileSecure;
		}

		/// <summary>
		/// Writes one tagged variable section. Each line "name=value" becomes the name as a
		/// NUL-terminated string followed by the value as a 4-byte float. For example, "RATE=15"
		/// writes "RATE\0" and then 15.0f.
		/// </summary>
		private void WriteVariables(BinaryWriter writer, FileType type, string filename)
		{
			StreamReader reader = null;
			try
			{
				// Opening Tag
				string openTag = "[VAR]";
				// Tags for the variables from act.var. The extra section swaps them below.
				string closeTag = "[VAREND]";
				// The extra variables use their own tags so the reader can tell the two variable
				// blocks apart; with no source file the block is just the open and close tags.
				if (type == FileType.Extra)
				{
					openTag = "[EXT]";
					closeTag = "[EXTEND]";
				}

				// The open tag is written even when no source file exists.
				WriteString(writer, openTag);

				// Set the culture to US English
				CultureInfo cultureEnUs = new CultureInfo("en-US");

				// File.Exists returns false for a null path, which is how a missing optional file
				// is skipped.
				if (File.Exists(filename))
				{
					reader = new StreamReader(filename);
					string line = null;
					while((line = reader.ReadLine()) != null)
					{
						// Only pieces[1] is used. Text after a second '=' is dropped, unlike
						// string arrays.
						string[] pieces = line.Split(new char[]{'='});

						string s = pieces[0];
						// Values parse with en-US rules so a '.' decimal works whatever the PC's
						// regional settings; a line with no '=' throws an IndexOutOfRangeException
						// here.
						float f = Convert.ToSingle(pieces[1], cultureEnUs);

						WriteString(writer, s);
						// BinaryWriter writes the float as four little-endian bytes.
						writer.Write(f);
					}
				}

				// The close tag is written only when every line parsed. An exception leaves the
				// section unterminated.
				WriteString(writer, closeTag);
			}
			catch
			{
				throw;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
			}
		}

		private void WriteExtraVariables(BinaryWriter writer)
		{
			// Open the lif
			Lif lif = new LifClass();
			lif.Read(this.loc.LifFile);

			foreach(Device d in (Array)lif.Devices)
			{
				string s = string.Empty;
				DeviceTypes type = d.Type;
			}
		}

		/// <summary>
		/// Writes the numeric or string array section. Each array is its name, its element count,
		/// then its elements. Any other FileType returns before writing anything, tags included.
		/// </summary>
		private void WriteArrays(BinaryWriter writer, FileType type, string filename)
		{
			StreamReader reader = null;
			try
			{
				// Opening Tag
				string openTag = null;
				string closeTag = null;

				// Only Arrays and StringArrays produce output.
				switch(type)
				{
					case FileType.Arrays:
						openTag = "[ARR]";
						closeTag = "[ARREND]";
						break;
					case FileType.StringArrays:
						openTag = "[STR]";
						closeTag = "[STREND]";
						break;
					default:
						return;
				}

				// Tags are written even when the source file is missing.
				WriteString(writer, openTag);
				
				// Test whether file exists first
				if (File.Exists(filename))
				{
					// Set the culture to US English
					CultureInfo cultureEnUs = new CultureInfo("en-US");

					// Create a sorted list to hold the arrays
					SortedList list = new SortedList();

					// Lines are read in order, and each value is added to its array name's list in
					// that order.
					reader = new StreamReader(filename);
					string line = null;
					while((line = reader.ReadLine()) != null)
					{
						if (type == FileType.Arrays)
						{
							string[] pieces = line.Split(new char[]{'='});

							string s = pieces[0];
							// A line such as "LEVEL[3]=1.5" groups under "LEVEL"; the index inside
							// the brackets is ignored, and values keep file order, so the file
							// must list elements in index order. A line with no '[' makes
							// Substring throw.
							int index = s.IndexOf('[');
							s = s.Substring(0, index);

							// en-US parsing, as for plain variables.
							float f = Convert.ToSingle(pieces[1], cultureEnUs);

							if (list.ContainsKey(s))
							{
								((ArrayList)list[s]).Add(f);
							}
							else
							{
								ArrayList temp = new ArrayList();
								temp.Add(f);
								list.Add(s, temp);
							}
						}
						else
						{
							// Only the first '=' splits the line, so a string value may itself
							// contain '='; for example "NAME$[0]=a=b" stores "a=b" under "NAME$".
							int index = line.IndexOf('=');
							string s = line.Substring(0, index);
							string f = line.Substring(index+1);

							// As with numeric arrays, the bracketed index is dropped, and a line
							// with no '[' throws.
							index = s.IndexOf('[');
							s = s.Substring(0, index);

							if (list.ContainsKey(s))
							{
								((ArrayList)list[s]).Add(f);
							}
							else
							{
								ArrayList temp = new ArrayList();
								temp.Add(f);
								list.Add(s, temp);
							}
						}
					}

					// Manually add the Unit Factors if this is the array file
					if (type == FileType.Arrays)
					{
						// Reached only when act.arr exists, so a site without it gets no UNITS
						// array in activate.dat.
						float[] array = this.GetUnitFactors();
						ArrayList temp = new ArrayList();

						for(int i=0;i<array.Length;i++)
							temp.Add(array[i]);

						// Add throws if the source file already defined UNITS; the same holds for
						// UNITS$ below, so those names must not appear in act.arr or act.str.
						list.Add("UNITS", temp);
					}
					else if (type == FileType.StringArrays)
					{
						// The same title list DownloadUnitTitles sends, embedded here for the
						// packed format.
						ArrayList temp = this.GetUnitTitles();

						// Manually add the Unit Titles if this is the string array file
						list.Add("UNITS$", temp);
					}

					// SortedList yields names in ordinal key order, so arrays always appear in the
					// file sorted by name, not in the order they were read from the source file.
					for (int i=0;i<list.Count;i++)
					{
						// Keys are the array names without brackets. The values are ArrayLists of
						// floats or strings.
						string name = (string)list.GetKey(i);
						ArrayList data = (ArrayList)list.GetByIndex(i);

						WriteString(writer, name);
						// The element count is written as a float, not an int, to match the
						// float-based layout of the numeric arrays; the reader must decode it the
						// same way.
						writer.Write((float)data.Count);
					
						for(int j=0;j<data.Count;j++)
						{
							if (type == FileType.Arrays)
							{
								// Elements are boxed floats from Convert.ToSingle or the unit
								// factors, so the unboxing cast matches.
								float f = (float)data[j];
								writer.Write(f);
							}
							else
							{
								// Each string element is written NUL-terminated, like the array
								// name.
								string f = (string)data[j];
								WriteString(writer, f);
							}
						}
					}
				}

				// Written only when every line was read and parsed.
				WriteString(writer, closeTag);
			}
            catch
            {
                throw;
            }
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
			}
		}

		/// <summary>
		/// Appends string array lines for modem, FTP diagnostic, push file and notification devices
		/// to act.str. It opens the file only when the first such device is found, so a site
		/// without them leaves act.str as it was. Active and inactive devices are treated alike.
		/// </summary>
		private void AddExtraStringArrays(string filename)
		{
			FileStream stream = null;
			StreamWriter writer = null;
			try
			{
				// Open the lif
				Lif lif = new LifClass();
				// The site file is read again here. GenerateActivationCode holds no Lif of its
				// own.
				lif.Read(this.loc.LifFile);

				foreach(Device d in (Array)lif.Devices)
				{
					DeviceTypes type = d.Type;
					switch(type)
					{
						case DeviceTypes.Modem8k: // 8k Modem
						{
							// The first matching device opens the file in append mode, and later
							// ones reuse the same writer.
							if (stream == null)
							{
								stream = new FileStream(filename, FileMode.Append);
								writer = new StreamWriter(stream);
							}

							Device8kModem md = (Device8kModem)d.Description;
							// Ten modem strings, MODEM$[0] to MODEM$[9], one line each.
							for(int i=0;i<10;i++)
							{
								string param = md[i];
								writer.WriteLine(string.Format("MODEM$[{0}]={1}", i, md[i]));
							}

							// Flushed after each device, so lines written so far reach the stream
							// even if a later device's cast throws.
							writer.Flush();
							break;
						}
						case DeviceTypes.FTPDiagnostic8k: // 8k FTP Diagnostic
						{
							if (stream == null)
							{
								stream = new FileStream(filename, FileMode.Append);
								writer = new StreamWriter(stream);
							}

							Device8kFtpDiag df = (Device8kFtpDiag)d.Description;
							// Index 0 of the DL$, FTP$ and TXT$ arrays is the site file's location
							// name. The device's own settings follow from index 1.
							writer.WriteLine(string.Format("DL$[0]={0}", lif.LocationName));
							writer.WriteLine(string.Format("DL$[1]={0}", df.Username));
							writer.WriteLine(string.Format("DL$[2]={0}", df.Password));
							writer.WriteLine(string.Format("DL$[3]={0}", df.Address));
							writer.WriteLine(string.Format("DL$[4]={0}", df.Folder));

							writer.Flush();
							break;
						}
						case DeviceTypes.PushFileDevice8k: // 8k Push File
						{
							if (stream == null)
							{
								stream = new FileStream(filename, FileMode.Append);
								writer = new StreamWriter(stream);
							}

							Device8kPush pf = (Device8kPush)d.Description;
							writer.WriteLine(string.Format("FTP$[0]={0}", lif.LocationName));
							writer.WriteLine(string.Format("FTP$[1]={0}", pf.FtpUsername));
							writer.WriteLine(string.Format("FTP$[2]={0}", pf.FtpPassword));
							writer.WriteLine(string.Format("FTP$[3]={0}", pf.FtpSite));
							writer.WriteLine(string.Format("FTP$[4]={0}", pf.FtpFolder));

							writer.Flush();
							break;
						}
						case DeviceTypes.Notification8k: // 8k Notification
						{
							if (stream == null)
							{
								stream = new FileStream(filename, FileMode.Append);
								writer = new StreamWriter(stream);
							}

							Device8kNotification dn = (Device8kNotification)d.Description;
							writer.WriteLine(string.Format("TXT$[0]={0}", lif.LocationName));
							writer.WriteLine(string.Format("TXT$[1]={0}", dn.Recipient1));
							writer.WriteLine(string.Format("TXT$[2]={0}", dn.Recipient2));
							writer.WriteLine(string.Format("TXT$[3]={0}", dn.Recipient3));
							writer.WriteLine(string.Format("TXT$[4]={0}", dn.Recipient4));
							writer.WriteLine(string.Format("TXT$[5]={0}", dn.Recipient5));
							// Single-entry EMAIL$ array and three-entry SMTP$ array, written after
							// the five TXT$ recipients.
							writer.WriteLine(string.Format("EMAIL$[0]={0}", dn.EmailAddress));
							writer.WriteLine(string.Format("SMTP$[0]={0}", dn.SmtpServer));
							writer.WriteLine(string.Format("SMTP$[1]={0}", dn.SmtpUsername));
							writer.WriteLine(string.Format("SMTP$[2]={0}", dn.SmtpPassword));

							writer.Flush();
							break;
						}
					}
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				// Closing the stream ends the writer's output. Every case flushed the writer
				// before this point.
				if (stream != null)
				{
					stream.Flush();
					stream.Close();
					stream = null;
				}
			}	
		}

		/// <summary>
		/// Writes the [BAS] tag, the raw act.bas text and the [BASEND] tag. The code carries no
		/// terminator of its own, so [BASEND] marks where it ends.
		/// </summary>
		private void WriteBasicCode(BinaryWriter writer, string filename)
		{
			StreamReader reader = null;
			try
			{
				// Written even when act.bas is missing, although WriteActivateData has already
				// required it.
				WriteString(writer, "[BAS]");

				// Test whether file exists first
				if (File.Exists(filename))
				{
					reader = new StreamReader(filename);
					// The buffer is sized from the stream's byte length, which is at least the
					// character count for the reader's encoding, so a single Read takes the whole
					// file; the full buffer, including any unused trailing slots, is what gets
					// written.
					int capacity = (int)reader.BaseStream.Length;
					char[] text = 	new char[capacity];

					reader.Read(text, 0, capacity);

					// write the file
					writer.Write(text);
				}

				// Follows the code directly, with no separator in between.
				WriteString(writer, "[BASEND]");
			}
            catch
            {
                throw;
            }
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
			}
		}

		/// <summary>
		/// Encodes with the BinaryWriter's encoding, UTF-8 by default, so a character outside ASCII
		/// takes more than one byte.
		/// </summary>
		private void WriteString(BinaryWriter writer, string str)
		{
			// Each string goes out as its raw characters plus a single NUL terminator, with no
			// length prefix, so a string that itself contains '\0' would split into two fields
			// when read back.
			writer.Write(str.ToCharArray());
			writer.Write('\0');
		}

        #endregion
    }
}
