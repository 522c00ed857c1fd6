using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Communications.Devices;

namespace GARVOVAN.Profile.Utilities.Communications
{
    /// <summary>
    /// Exposes methods and properties for connecting to and communicating with monitors. This is the top-level class in the
    /// Communications assembly. This is the only class you should be instantiating directly.
    /// </summary>
    public class Connection
    {
        #region Private members

        private Yapp yappComm = null;
        private AccuYapp accuYappComm = null;
        private IComm commObj = null;
        /// <summary>
        /// The default values apply only until Connect overwrites them. The accessors return these
        /// defaults before any connect.
        /// </summary>
        private int series = 8000;
        private int model = 0;
        private int serialNumber = 1;
        private uint baudRate = 19200;
        private bool intrinsicallySafe = false;
        private bool realTime = false;
        private string scriptFolder = null;
        private int monitorID = 1;
        private StreamWriter commLog = null;
        private string logFile = null;

        #endregion

        #region Events

        public event StatusMessageDelegate onStatusMsg = null;
        public event ReceivedCharactersDelegate onReceiveCharacters = null;

        #endregion

        /// <summary>
        /// Default constructor. You will not be able to use the CommLog feature if you use this constructor.
        /// </summary>
        public Connection()
        {
            // The messenger id is a static field, so this value is shared by every Connection in
            // the process. Each Yapp connect through the main Connect overload sets it again.
            YappMessenger.m_byMessengerId = 255;
        }

        /// <summary>
        /// Overloaded constructor. ValidateCommLogFile() should be called before creating an instance of this class
        /// </summary>
        /// <param name="commLogFile">Log file to record all communication sent to and received from the monitor</param>
        public Connection(string commLogFile)
        {
            YappMessenger.m_byMessengerId = 255;
            this.logFile = commLogFile;
        }

        /// <summary>
        /// Gets the Yapp communication object after a successful connection, otherwise returns NULL
        /// </summary>
        public Yapp YappComm
        {
            get { return yappComm; }
        }

        /// <summary>
        /// Get the AccuYapp communication object after a successful connection, otherwise returns NULL
        /// </summary>
        public AccuYapp AccuYappComm
        {
            get { return accuYappComm; }
        }

        /// <summary>
        /// Sets the baud rate at which the device will communicate with the monitor. This property applies
        /// only to direct-connection (Serial) devices. It is used when attempting to connect to a monitor. For
        /// Serial connections all data is communicated with 8 data bits, one start bit, one stop bit, and with no parity
        /// </summary>
        public uint BaudRate
        {
            set { this.baudRate = value; }
            get { return this.baudRate; }
        }

        /// <summary>
        /// Sets a flag to indicate whether the communication is to be done in intrinsically safe mode. This property applies
        /// only to the Accuyapp protocol. The incorrect setting of this flag can have very significant consequences. You should
        /// ensure that you have set it correctly for the monitor you are connecting with. For instance, depending on your client
        /// development environment (such as Visual Basic) this may not be the default setting.
        /// </summary>
        public bool IntrinsicallySafe
        {
            set { this.intrinsicallySafe = value; }
        }

        /// <summary>
        /// Sets a flag to indicate whether the communication is being done in real-time mode. In real-time mode all
        /// protocol timeout values will be set to zero, making them imperceptible to the human eye. This can be useful
        /// for applications such as predictive dosimetry, in which response time is critical. This property only applies
        /// to the AccuYapp protocol.
        /// </summary>
        public bool RealTime
        {
            set { this.realTime = value; }
        }

        /// <summary>
        /// Full path to the script files supporting modem communication
        /// </summary>
        public string ScriptFolder
        {
            set { this.scriptFolder = value; }
        }

        /// <summary>
        /// Full serial number of the currently connected monitor
        /// </summary>
        public int SerialNumber
        {
            get { return this.serialNumber; }
        }

        /// <summary>
        /// Model of the currently connected monitor
        /// </summary>
        public int Model
        {
            get { return this.model; }
        }

        /// <summary>
        /// Monitor ID of the currently connected monitor (obtained via Yapp "Are you there?" command)
        /// </summary>
        public int MonitorID
        {
            get { return this.monitorID; }
        }

        /// <summary>
        /// Opens a connection with a remote monitor. This method handles all the details of setting up and configuring
        /// the communication interface, and wrapping the communication protocol with a convenient interface.
        /// </summary>
        /// <param name="connType">Type of communication interface (connection mode)</param>
        /// <param name="monSeries">Series number of the monitor. This can be 3000, 5000, or 6000. If it is 3000, then 
        /// the connection mode must be "Serial"</param>
        /// <param name="monModel">Model number of the monitor. For GDH 120, GCI 220, Multi-dose Profiler, this is the
        /// option switch set inside the monitor.</param>
        /// <param name="serialNum">Full serial number of the monitor</param>
        /// <param name="connStr">Connection parameter string indicating where to establish the connection. When 
        /// connType is "Modem," this parameter should be set to the telephone number of the remote monitor (include
        /// the area code - the modem will use what's required to connect). When 
        /// connType is "CDPD" or "TCP," this parameter should be set to the IP address of the remote monitor. If
        /// connType is "Serial," then this parameter is ignored and should be null.</param>
        /// <param name="portStr">Communications port on which to establish the connection. When 
        /// connType is "Serial" or "Bluetooth" this parameter should be set to the name of the PC port to use for the connection (such
        /// as "COM1"). When connType is "Modem," this parameter indicates the port or device name of the modem to initiate
        /// the connection (such as the Hayes modem). Use the method GetModems() to obtain a list of supported modems that can be
        /// used. If connType is "CDPD" or "TCP," then this parameter is ignored and should be null.</param>
        /// <param name="hangupOnIncorrectID">Specifies whether the connection with the monitor should be terminated if an incorrect
        /// serial number is detected. One or more events will normally be raised to provide feedback indicating what happened. This
        /// flag is useful when you don't want to be connected with the wrong monitor, no matter what.</param>
        public ConnectResult Connect(ConnectionType connType, int monSeries, int monModel, int serialNum, string connStr,
                    string portStr, bool hangupOnIncorrectID)
        {
            // Passing null credentials makes Yapp connects use messenger id 255.
            return this.Connect(connType, monSeries, monModel, serialNum, connStr, portStr, hangupOnIncorrectID, (string)null, (string)null);
        }

        public ConnectResult Connect(ConnectionType connType, int monSeries, int monModel, int serialNum, string connStr,
            string portStr, bool hangupOnIncorrectID, string username, string password)
        {
            ConnectResult retVal = ConnectResult.NotConnected;
            string address = "";

            // Clearing the previous link first means a throw from the switch below leaves no stale
            // link behind.
            this.commObj = null;

            this.UpdateStatus("Connecting");

            address = connStr;
            this.series = monSeries;
            this.model = monModel;
            this.serialNumber = serialNum;

            // Create and initialize connection communication object
            switch (connType)
            {
                case ConnectionType.Serial:
                // An Echo's direct link, which the program shows as Modbus, is a serial link.
                case ConnectionType.Modbus:

                    this.commObj = new Serial(this.baudRate, 2000);
                    address = portStr;
                    break;

                case ConnectionType.Modem:

                    this.commObj = new DataModem(portStr, address, this.baudRate, new ModemProgressDelegate(this.ModemProgressHandler),
                                        new ModemCommDelegate(this.ModemCommHandler), new SerialUpdateDelegate(this.SerialUpdateHandler));

                    // If no script folder is set, it defaults to the folder of this assembly. The
                    // value is kept for later connects.
                    if (this.scriptFolder == null)
                    {

                        Assembly thisAssm = Assembly.GetAssembly(this.GetType());
                        this.scriptFolder = System.IO.Path.GetDirectoryName(thisAssm.Location);
                    }
                    ((DataModem)this.commObj).ScriptFolder = this.scriptFolder;

                    break;

                case ConnectionType.Bluetooth:

                    this.commObj = new Bluetooth(this.baudRate, 2000, this.serialNumber);
                    address = portStr;
                    break;

                case ConnectionType.Cdpd:

                    this.commObj = new CdpdComm();

                    break;

                case ConnectionType.Ethernet:

                    this.commObj = new TCPIPComm();
                    break;

                default:

                    throw new ApplicationException("Invalid connect mode");
            }

            // commObj is always set when the switch finishes, because an unknown type throws
            // instead. This else branch is therefore a guard only.
            if (this.commObj != null)
            {
                try
                {
                    this.OpenCommLog();

                    // Establish the connection
                    this.commObj.Connect(address);

                    if (!this.commObj.IsConnected)
                    {
                        this.UpdateStatus("Not connected");
                        this.commObj = null;
                        this.CloseCommLog();
                        retVal = ConnectResult.NotConnected;
                    }
                    else
                    {
                        if (this.commObj is DataModem)
                        {
                            DataModem dModem = (DataModem)this.commObj;

                            // Purge the serial buffer, modem transmits "RINGING" before connecting
                            dModem.serialPort.PurgeRead();
                        }
                        else if (this.commObj is Serial || this.commObj is Bluetooth)
                        {
                            // Purge the serial buffer, serial port connections have 
                            // the PC/WindowsCE daydream string at the start of the buffer.
                            ((Serial)this.commObj).Stream.PurgeRead();
                        }
                        else if (this.commObj is CdpdComm)
                        {
                            // Nothing needs to be purged
                        }

                        // Set timeouts for transparent AccuYapp command transmission
                        this.commObj.SetTimeouts(0, 0, 2000, 0, 0);

                        bool isYapp = true;


                        // Create and initialize protocol communication object
                        switch (series)
                        {
                            case 5000:
                            case 6000:

                                isYapp = false;
                                this.CreateAccuYapp();
                                break;

                            default:

                                this.CreateYapp(series);
                                if (username != null && password != null)
                                {
                                    // A Yapp connect with both credentials switches the shared
                                    // messenger id to 66. If either credential is null, it goes
                                    // back to 255.
                                    YappMessenger.m_byMessengerId = 66;
                                }
                                else
                                {
                                    YappMessenger.m_byMessengerId = 255;
                                }

                                break;
                        }

                        if (isYapp)
                        {
                            // Determine the device ID
                            int serNo;
                            switch (series)
                            {
                                case 8000:
                                case 9000:

                                    serNo = this.yappComm.WhoAreYou();
                                    // Only the last two digits of the serial number act as the
                                    // Yapp device id. For example, 123456 % 100 gives 56. If the
                                    // unit reports another id, the protocol object is re-targeted
                                    // to that id, so that the system-information query below can
                                    // still reach the unit.
                                    if (this.serialNumber % 100 != serNo)
                                    {
                                        yappComm.DeviceId = serNo;
                                    }
                                    TritonSystemInformation ti = this.yappComm.TritonGetSystemInformation(true);

                                    // Rip it all apart
                                    this.monitorID = ti.SerialNumber;
                                    // The real identity check compares the full serial number from
                                    // the system information with the requested one, not just the
                                    // two-digit id.
                                    if (this.serialNumber != this.monitorID)
                                    {
                                        retVal = ConnectResult.IncorrectID;
                                    }

                                    // Probably a Telepole, there is no option switches, so the model doesn't matter
                                    if (this.model != ti.OptionSwitch && series != 8000)
                                    {
                                        this.model = ti.OptionSwitch;
                                        retVal = ConnectResult.IncorrectModel;
                                    }
                                    break;

                                default:

                                    this.monitorID = this.yappComm.WhoAreYou();
                                    if (this.serialNumber % 100 != this.monitorID)
                                    {
                                        retVal = ConnectResult.IncorrectID;
                                    }
                                    break;

                            }
                        }
                        else
                        {
                            // AccuYapp connection
                            // Determine if the unit is of intrinsically safe type
                            SystemParameters mp = accuYappComm.GetSystemParameters(true);
                            switch (mp.MonitorType)
                            {
                                case AccuYappMonitorType.Intrinsic:

                                    // In real-time mode the stored flag is left unchanged, but the
                                    // protocol object is still told the unit is intrinsically
                                    // safe.
                                    if (!this.realTime)
                                    {
                                        this.intrinsicallySafe = true;
                                    }
                                    accuYappComm.IntrinsicallySafe = true;
                                    break;

                                case AccuYappMonitorType.Satellite:

                                    accuYappComm.IntrinsicallySafe = true;
                                    break;
                            }

                            retVal = this.GetSiteParameters();
                        }

                        // Handle any error based on what has just been done
                        switch (retVal)
                        {
                            // NotConnected acts here as "no problem found" left over from the
                            // start of the method. Only this case turns it into Connected. An
                            // unexpected result such as Failed is returned as it is, with the link
                            // still open.
                            case ConnectResult.NotConnected:

                                this.UpdateStatus("Connected");
                                retVal = ConnectResult.Connected;
                                break;

                            case ConnectResult.IncorrectID:

                                // A wrong id keeps the link open unless the caller asked for a
                                // hang-up. A wrong model always hangs up.
                                if (hangupOnIncorrectID)
                                {
                                    this.HangUp();
                                }
                                break;

                            case ConnectResult.IncorrectModel:

                                this.HangUp();
                                break;

                            case ConnectResult.SiteParametersError:

                                this.UpdateStatus("Connected, site parameters error");
                                break;

                        }
                    }
                }
                catch (YappException ye)
                {
                    YappErr err = ye.YappCode;

                    switch (err)
                    {
                        case YappErr.IncorrectID:

                            retVal = ConnectResult.IncorrectID;
                            break;

                    }

                    // Every Yapp protocol error ends the connection. Only IncorrectID changes the
                    // returned result.
                    this.HangUp();
                }
                catch (IOException ioe)
                {
                    this.UpdateStatus("Error connecting: " + ioe.Message);

                    // On an IOException the link is dropped by Cleanup without a Disconnect call,
                    // and the result becomes InvalidCommInterface.
                    this.Cleanup();

                    retVal = ConnectResult.InvalidCommInterface;
                }
                catch (Exception e)
                {
                    this.UpdateStatus("Error connecting: " + e.Message);
                    this.HangUp();
                }
            }
            else
            {
                retVal = ConnectResult.InvalidCommInterface;
            }

            return retVal;
        }

        private ConnectResult GetSiteParameters()
        {
            ConnectResult ret = ConnectResult.NotConnected;

            // AccuYapp connection
            SiteParameters sp;
            try
            {
                sp = accuYappComm.GetSiteParameters(false);
                // monitorID is set before the comparison, so it holds the unit's serial number
                // even when IncorrectID is returned. A non-numeric serial number makes Convert
                // throw. The bare catch below then reports that as SiteParametersError rather than
                // Failed.
                this.monitorID = Convert.ToInt32(sp.SerialNumber);
                // The comparison is on strings, so leading zeros or extra whitespace in the unit's
                // value count as a mismatch.
                if (sp.SerialNumber != this.serialNumber.ToString ())
                {
                    ret = ConnectResult.IncorrectID;
                }
            }
            catch (AccuYappException)
            {

                // Protocol errors map to Failed. Any other exception maps to SiteParametersError.
                ret = ConnectResult.Failed;
            }
            catch 
            {
                ret = ConnectResult.SiteParametersError;
            }
            return ret;
        }

        /// <summary>
        /// Connect to a monitor through an existing Socket object (CDPD Modem)
        /// </summary>
        /// <param name="socket">Connected socket to the monitor</param>
        /// <param name="monSeries">Series number of the monitor</param>
        /// <param name="serialNum">Full serial number of the monitor, or -1 to accept the connected one</param>
        public ConnectResult Connect(System.Net.Sockets.Socket socket, int monSeries, int serialNum)
        {
            ConnectResult retVal = ConnectResult.NotConnected;

            this.UpdateStatus("Connecting");

            this.series = monSeries;
            this.serialNumber = serialNum;

            // Create and initialize connection communication object
            this.commObj = new CdpdComm(socket);

            try
            {
                this.OpenCommLog();

                if (!socket.Connected)
                {
                    this.UpdateStatus("Not connected");
                    this.commObj = null;
                    this.CloseCommLog();
                    retVal = ConnectResult.NotConnected;
                }
                else
                {
                    // Set timeouts for transparent AccuYapp command transmission
                    this.commObj.SetTimeouts(0, 0, 2000, 0, 0);

                    bool isYapp = true;

                    // Create and initialize protocol communication object
                    switch (series)
                    {
                        case 5000:
                        case 6000:

                            isYapp = false;
                            this.CreateAccuYapp();
                            break;

                        default:

                            this.CreateYapp(series);
                            break;
                    }

                    // This gives the remote device a fixed 2 second pause before the first command
                    // on a socket link. CreateYapp adds no delay for CdpdComm.
                    Thread.Sleep(2000);

                    if (isYapp)
                    {

                        // Determine the device ID  
                        this.monitorID = this.yappComm.WhoAreYou();

                        // Serial number may have been specified as -1, just accept the one that was connected
                        if (serialNumber == -1)
                        {

                            // A serial number of -1 accepts whichever unit answered. In that case
                            // the stored serial number becomes only the two-digit id it reported.
                            this.serialNumber = this.monitorID;
                            yappComm.DeviceId = monitorID;
                        }
                        else if (this.serialNumber % 100 != monitorID)
                        {

                            retVal = ConnectResult.IncorrectID;
                        }
                    }
                    else
                    {
                        // AccuYapp connection
                        // Determine if the unit is of intrinsically safe type
                        SiteParameters sp = accuYappComm.GetSiteParameters(true);

                        // Serial number may have been specified as -1, just accept the one that was connected
                        if (this.serialNumber == -1)
                        {
                            // In AccuYapp mode, -1 takes the full site serial number. Convert
                            // throws on a non-numeric value, and that lands in the generic catch
                            // and hangs up.
                            this.serialNumber = Convert.ToInt32(sp.SerialNumber);
                        }
                        else if (sp.SerialNumber != this.serialNumber.ToString())
                        {
                            retVal = ConnectResult.IncorrectID;
                        }

                        // The system parameters are read only when no identity mismatch was found
                        // and the caller did not already request intrinsically safe mode.
                        if (retVal != ConnectResult.IncorrectID && !this.intrinsicallySafe)
                        {

                            SystemParameters mp = accuYappComm.GetSystemParameters(false);
                            if (mp.MonitorType == AccuYappMonitorType.Intrinsic)
                            {

                                this.intrinsicallySafe = true;
                                accuYappComm.IntrinsicallySafe = true;
                            }
                        }
                    }

                    // Anything other than IncorrectID counts as connected on this path. There is
                    // no model check and no site-parameters result.
                    if (retVal != ConnectResult.IncorrectID)
                    {
                        this.UpdateStatus("Connected");
                        retVal = ConnectResult.Connected;
                    }
                    else
                    {
                        this.HangUp();
                    }
                }
            }
            catch (YappException ye)
            {
                YappErr err = ye.YappCode;

                switch (err)
                {
                    case YappErr.IncorrectID:

                        retVal = ConnectResult.IncorrectID;
                        break;

                }

                this.HangUp();
            }
            catch (IOException ioe)
            {
                this.UpdateStatus("Error connecting: " + ioe.Message);

                // Unlike the other overload, an IOException here leaves the result as
                // NotConnected.
                this.Cleanup();
            }
            catch (Exception e)
            {
                this.UpdateStatus("Error connecting: " + e.Message);
                this.HangUp();
            }

            return retVal;
        }

        private void Cleanup()
        {

            try
            {
                if (commObj != null)
                {

                    accuYappComm = null;
                    yappComm = null;
                    commObj = null;
                    // Cleanup only runs when a link object exists. The log is closed in finally
                    // either way.
                    GC.Collect();
                }

            }
            catch { }
            finally
            {
                this.CloseCommLog();
            }
        }

        private void CreateYapp(int series)
        {

            // The delays below block the calling thread: 2 s on serial or Bluetooth and 10 s on a
            // dial-up link, before the protocol object exists.
            if (this.commObj is Serial || this.commObj is Bluetooth)
            {
                // Wait for remote device to timeout, sometimes it needs a 2 second interval
                Thread.Sleep(2000);
            }
            else if (this.commObj is DataModem)
            {

                // Wait for remote device to timeout, in dial-up connections, the delay
                // between dialing and connecting to the remote modem takes longer
                Thread.Sleep(10000);
            }
            else if (this.commObj is CdpdComm)
            {

            }

            // The Yapp device id is the last two digits of the serial number, for example 8012 %
            // 100 gives 12. This must stay consistent with the WhoAreYou comparisons in Connect.
            this.yappComm = new Yapp(this.commObj, this.serialNumber % 100, series);
            if (this.yappComm != null)
            {

                this.yappComm.OnCommMessage += new CommunicationMessageDelegate(CommunicationMessageHandler);
                yappComm.OnStatusMessage += new StatusMessageDelegate(YappComm_OnStatusMessage);
            }
        }

        private void CreateAccuYapp()
        {

            SerialStream serStrm = null;

            // Only modem and plain serial links pass a stream to AccuYapp. Bluetooth and CDPD pass
            // null.
            if (this.commObj is DataModem)
            {

                DataModem dModem = (DataModem)this.commObj;
                serStrm = dModem.serialPort;
            }
            else if (this.commObj is Serial)
            {

                serStrm = ((Serial)this.commObj).stream;
            }

            // The intrinsically safe flag is captured here. If the unit type is detected later, it
            // must be pushed to accuYappComm separately, as Connect does.
            this.accuYappComm = new AccuYapp(this.commObj, 1, serStrm, this.intrinsicallySafe);
            if (this.accuYappComm != null)
            {

                this.accuYappComm.OnCommMessage += new CommunicationMessageDelegate(CommunicationMessageHandler);
            }
        }

        /// <summary>
        /// Terminate the connection with the monitor
        /// </summary>
        public void HangUp()
        {
            // Turn the monitor's PC1 off now if the communication is direct serial, not a modem
            if (this.commObj != null && this.commObj.IsConnected)
            {

                // Shutdown command only valid for serial connection and Telepole Controller series monitors
                try
                {
                    // The shutdown command is sent only to series 9000 units over serial or
                    // Bluetooth. Its failure is swallowed so that the disconnect still runs.
                    if (this.series == 9000 && (this.commObj is Serial || this.commObj is Bluetooth))
                    {

                        yappComm.ShutDown();
                    }
                }
                catch (Exception e) 
                {
                    System.Diagnostics.Debug.WriteLine(e.Message);
                }
                // Disconnect
                try
                {
                    this.UpdateStatus("Disconnecting");
                    this.commObj.Disconnect();
                    this.UpdateStatus("Disconnected");
                }
                catch (Exception e)
                {
                    // Cleanup in the finally block runs before this exception reaches the caller,
                    // so the objects and the log are released even when disconnecting fails.
                    throw new Exception("Error disconnecting: " + e.Message);
                }
                finally
                {
                    this.Cleanup();
                }
            }
            else
            {

                // Cleanup also runs when there is no live link, so HangUp can be called after a
                // failed connect to close the log.
                this.Cleanup();
            }
        }

        private void UpdateStatus(string status)
        {

            // Status messages are dropped when nobody is subscribed.
            if (this.onStatusMsg != null)
            {

                this.onStatusMsg(status);
            }
        }

        private void CommunicationMessageHandler(bool isRead, int offset, int numBytes, byte[] retMsg)
        {
            string direction = "";
            if (isRead)
            {
                direction = "Recv";
            }
            else
            {
                direction = "Send";
            }
            string dbgMsg = DebugMessage.BuildByteDebug(direction, 16, ref retMsg,
                offset, numBytes);
            if (this.commLog != null)
            {
                // The messages use bare "\n", and this converts them to CRLF for Windows text
                // editors.
                string logMsg = dbgMsg.Replace("\n", "\r\n");

                this.commLog.WriteLine(logMsg);
                // The log is flushed after every message so that it survives a crash in the middle
                // of a session.
                this.commLog.Flush();
            }

            if (isRead)
            {
                if (this.onReceiveCharacters != null)
                {

                    // The event receives only the bytes actually read, copied out of the shared
                    // buffer. For example, offset 4 with numBytes 3 gives a 3-byte array.
                    byte[] buf = new byte[numBytes];
                    Array.Copy(retMsg, offset, buf, 0, numBytes);

                    this.onReceiveCharacters(buf);
                }
            }
        }

        private void YappComm_OnStatusMessage(string status)
        {
            if (this.commLog != null)
            {
                string msg = status.Replace("\n", "\r\n");
                this.commLog.WriteLine(msg);
                this.commLog.Flush();
            }
        }

        private void ModemCommHandler(bool isRead, int numBytes, uint errorCode, byte[] retMsg)
        {
        }

        /// <summary>
        /// Handler for updates sent by the modem. Called by the modem event handler during
        /// connection flow. Be mindful of threading and marshalling considerations when
        /// implementing this function. Refer to DataModem class for implementation
        /// considerations.
        /// </summary>
        /// <param name="message">Progress message from the modem</param>
		public void ModemProgressHandler(string message)
        {
            // Implement in application flow
        }

        /// <summary>
        /// Handler for updates sent by the serial port. Called by the stream event. Be
        /// mindful of threading and marshalling considerations when implementing this function.
        /// </summary>
        public void SerialUpdateHandler(bool isRead, bool isClear)
        {
            // Implement in application flow
        }

        private void OpenCommLog()
        {

            // The log is opened at most once and then reused until CloseCommLog. Without a log
            // path, nothing is logged.
            if (this.logFile != null && this.commLog == null)
            {

                try
                {
                    if (File.Exists(this.logFile))
                    {

                        // Open the file in read mode to determine its size
                        FileInfo fi = new FileInfo(this.logFile);
                        // Files over 10 MiB (10485760 bytes) are renamed before appending, so each
                        // file stays at roughly that size plus one session.
                        if (fi.Length > 10485760L)
                        {
                            // Archive the file

                            // Change extension
                            string newFile = this.logFile;

                            string stamp = DateTime.Now.ToString("-MMddyy-HHmm");
                            // The stamp goes in before the last four characters. With "comm.log"
                            // this gives "comm-MMddyy-HHmm.log", which assumes a dot and a
                            // three-letter extension.
                            newFile = newFile.Insert(this.logFile.Length - 4, stamp);
                            File.Move(this.logFile, newFile);
                        }
                    }

                    // The writer appends, so earlier sessions stay in the same file until
                    // rotation.
                    this.commLog = new StreamWriter(this.logFile, true);
                }
                catch (Exception e)
                {
                    this.commLog = null;
                    // An open failure is rethrown. Inside Connect, that is reported by the generic
                    // catch as a connect error.
                    throw new Exception("Error opening log: " + e.Message);
                }
            }
        }

        private void CloseCommLog()
        {

            if (this.commLog != null)
            {

                try
                {
                    this.commLog.Flush();
                    this.commLog.Close();
                }
                catch (Exception e)
                {
                    // The field is cleared in finally, so a failed close is not retried and a
                    // later open creates a new writer.
                    throw new Exception("Error closing log: " + e.Message);
                }
                finally
                {
                    this.commLog = null;
                }
            }
        }
    }
}
