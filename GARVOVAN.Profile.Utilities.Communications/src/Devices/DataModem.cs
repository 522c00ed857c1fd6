#define DEBUG
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Threading;
using System.Diagnostics;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
  /*
   *  Class: modem
   * 
   *  Used for communications over a modem  
   */
  /// <summary>
  ///  Used for communication over a modem
  /// </summary>
  /// <remarks>
  ///  This class can originate a modem 
  /// call (outbound) or listen for modem communications (inbound).
  /// 
  /// </remarks>
  public class DataModem : IDisposable, IComm
	{
    #region Enumeration

    /// <summary>
    ///  Defines the command set that the modem uses
    /// </summary>        
    public enum commandSet
    {
      /// <summary>
      /// Defines the command set of HAYES
      /// </summary>      
      HAYES = 0,
      /// <summary>
      /// Defines the command set of "other"
      /// </summary>      
      OTHER = 1
    };
    /// <summary>
    /// Defines the various states of the modem
    /// </summary>
    public enum modemState
    {
      /// <summary>
      /// Defines the state of IDLE
      /// </summary>      
      IDLE = 0,
      /// <summary>
      /// Defines the state of RECEIVE
      /// </summary>      
      RECEIVE = 1,
      /// <summary>
      /// Defines the state of TRANSMIT
      /// </summary>      
      TRANSMIT = 2,
      /// <summary>
      /// Defines the state of ERROR
      /// </summary>      
      ERROR = 3,
      /// <summary>
      /// Defines the state of CONNECTED (modem)
      /// </summary>      
      CONNECTED = 4
    };
    /// <summary>
    /// Defines the modem receiving states
    /// </summary>
    public enum modemReceiveState
    {
      /// <summary>
      /// Defines the state of WAITING
      /// </summary>      
      WAITING = 0,
      /// <summary>
      /// Defines the state of START_RECEIVED data
      /// </summary>      
      START_RECEIVED = 1,
      /// <summary>
      /// Defines the state of RECEIVING data
      /// </summary>      
      RECEIVING = 2,
      /// <summary>
      /// Defines the state of END_RECEIVED data
      /// </summary>      
      END_RECEIVED = 3
    };
    /// <summary>
    /// Defines the modem script states.
    /// </summary>
    public enum scriptStatus
    {
      /// <summary>
      /// Reading of the modem script has NOT STARTED
      /// </summary>      
      NOTSTARTED = 0,
      /// <summary>
      /// Reading of the modem script has STARTED
      /// </summary>      
      STARTED = 1,
      /// <summary>
      /// Reading of the modem script has been COMPLETED
      /// </summary>      
      COMPLETED = 2,
      /// <summary>
      /// The modem is dialing the phone
      /// </summary>      
      DIALING = 3
    };
    /// <summary>
    /// Defines the various states the modem is in
    /// </summary>
    public enum curModemStatus
    {
      /// <summary>
      /// The modem is OFFLINE
      /// </summary>      
      OFFLINE = 0,
      /// <summary>
      /// The moem is ONLINE
      /// </summary>      
      ONLINE = 1,
      /// <summary>
      /// The modem has NO_DIALTONE
      /// </summary>      
      NO_DIALTONE = 2,
      /// <summary>
      /// The modem is BUSY
      /// </summary>      
      BUSY = 3,
      /// <summary>
      /// The modem has NO_CARRIER
      /// </summary>      
      NO_CARRIER = 4,
      /// <summary>
      /// The modem is OFF_HOOK
      /// </summary>      
      OFF_HOOK = 5,
      /// <summary>
      /// The modem has NO_ANSWER
      /// </summary>      
      NO_ANSWER =6
    };		
    #endregion

    #region Constants

    const int      maxModemScriptErrors  = 32;
    internal const int DEFAULT_READ_TIMEOUT  = 6000;
    internal const int DEFAULT_WRITE_TIMEOUT = 2000;

    #endregion

    #region Fields

    private SerialStream     sPort                          = null; 
    private bool             isConnected                    = false ;
    private bool             echoEnabled                    = true  ;
    private char             startChar                      = '\r'  ;
    private char             endChar                        = '\n'  ;
    private int              minNumToReceive                = 0     ;
    private byte             []inBuf                        = null  ;
    private string           receiveStr                     = null  ;
    private string           transmitStr                    = null  ;
    private modemState       curModemState                  = modemState.IDLE;
    private modemReceiveState curRcvState                   = modemReceiveState.WAITING;
    private int              maxBufferSize                  = 4096;
    private int              curBufferPosition              = 0;
    private string           phoneNumber                    = "";
    private uint             modemStatus                    = 0;
    private string           comPort                        = "";
    private curModemStatus   currentModemStatus             = curModemStatus.OFFLINE; 
    private bool             newline                        = true;
    private string           modemModel                     = "GENERIC";
    public  bool             Disposed
    {
      get {   return IsDisposed;    }
      set {}
    }

    private bool                    IsDisposed              = false;
    private string                  parity                  = "";
    private string                  scriptFolder            = null;
    #endregion             
    #region Properties

    /// <summary>
    /// Represents the serial port onto which the modem is attached
    /// </summary>
    public SerialStream  serialPort
    {
      get {    return sPort;     }
      set {}
    }  
    /// <summary>
    /// The model associated with the modem communications 
    /// </summary>
    /// <remarks>
    ///  This model can be customized for the customer modem with the
    /// Script.xml file.
    /// </remarks>
    /// <example>
    /// "Hayes Smartmodem Optima"
    /// </example>
    /// <exception cref="System.ObjectDisposedException">
    ///  The modem communications was disposed.
    /// </exception>     
    public string ModemModelString
    {
      get 
      { 
        if (IsDisposed)
          throw new ObjectDisposedException("DataModem", "is disposed");
        return modemModel;
      }
      set 
      { 
        if (IsDisposed)
          throw new ObjectDisposedException("DataModem", "is disposed");
        modemModel = value;
      }
    }
    /// <summary>
    /// The phone number that will be or was dialed
    /// </summary>
    /// <exception cref="System.ObjectDisposedException">
    ///  The modem communications was disposed.
    /// </exception>     
    public string PhoneNumberStr
    {
      get 
      { 
        if (IsDisposed)
          throw new ObjectDisposedException("DataModem", "is disposed");
        return phoneNumber; 
      }
      set 
      { 
        if (IsDisposed)
          throw new ObjectDisposedException("DataModem", "is disposed");
        phoneNumber = value; 
      }
    }
    /// <summary>
    /// The current modem status
    /// </summary>
    /// <exception cref="System.ObjectDisposedException">
    ///  The modem communications was disposed.
    /// </exception>     
    public curModemStatus CurrentStatus
    {
      get 
      { 
        if (IsDisposed)
          throw new ObjectDisposedException("DataModem", "is disposed");
        return currentModemStatus; 
      }
      set 
      { 
        if (IsDisposed)
          throw new ObjectDisposedException("DataModem", "is disposed");
        currentModemStatus = value; 
      }
    }
    /// <summary>
    /// The location of the script.xml for the Modem customization information
    /// </summary>
    /// <exception cref="System.ObjectDisposedException">
    ///  The modem communications was disposed.
    /// </exception>     
    /// <exception cref="System.Exception">
    ///  The script folder in the Script.xml information was incorrect (directory does not exist).
    /// </exception>     
    public string ScriptFolder
    {
      get   {     return scriptFolder;      }     
      set   
      {
        if (!Directory.Exists(value))
          throw new Exception("Script.xml folder does not exist.");
        scriptFolder = value;
      }
    }

    #endregion // Properties

    #region Events

    /// <summary>
    ///  Delegate to signify that the end modem communication is executed.
    /// </summary>
    public event ModemCommDelegate OnEndModemComm;
    /// <summary>
    /// Delegate to signify if the modem says progress.
    /// </summary>
    public event ModemProgressDelegate OnModemSay;

    #endregion  // Events


    #region CTORs

    /// <summary>
    /// Initializes a new instance of the modem class.
    /// </summary>
    /// <param name="portName">
    ///   The port on which the modem is connected.
    /// </param>
    /// <param name="phoneNum">
    ///   The phone number to dial.
    /// </param>
    /// <param name="mpEvent">
    ///   The delegate that will be utilized for reporting modem progress.
    /// </param>
    /// <param name="mEvent">
    ///   The delegate that is used for reporting events from underlying modem comm.
    /// </param>
    /// <param name="cEvent">
    ///   The delegate that is used for reporting events from underlying serial comm.
    /// </param>
    /// <exception cref="System.ObjectDisposedException">
    ///  The modem communications was disposed.
    /// </exception>     
    /// <exception cref="System.Exception">
    ///  The serial port object could not be created.
    /// </exception>     
    /// <exception cref="System.ArgumentNullException">
    ///  The 'portName' parameter is null.
    /// </exception>
    public DataModem(
              String portName, 
              String phoneNum, 
              ModemProgressDelegate mpEvent, 
              ModemCommDelegate mEvent,
              SerialUpdateDelegate cEvent)
		{
      if (portName == null)
        throw new ArgumentNullException();
      phoneNumber = phoneNum;
      comPort = portName;

      sPort = new SerialStream(comPort);
      if (sPort == null)
      {
        StringBuilder sb = new StringBuilder("Could not create SerialStream on ", 80);
        sb.Append(portName);
        throw new Exception(sb.ToString());
      }
      else
      {
        #region Ok
        if (cEvent != null)
          sPort.OnUpdateSerial                    += cEvent;          
        if (mEvent != null)
          OnEndModemComm                   += mEvent;
        if (mpEvent != null)
          OnModemSay                       += mpEvent;
        sPort.SetPortSettings(19200                ,
                              FlowControl.None     ,
                              Parity.None          ,
                              8                     ,
                              StopBits.One          );
        #endregion // Ok            
      }
		}		
    /// <summary>
    /// Initializes a new instance of the modem class.
    /// </summary>
    /// <param name="portName">
    ///   The port on which the modem is connected.
    /// </param>
    /// <param name="phoneNum">
    ///   The phone number to dial.
    /// </param>
    /// <param name="baudRate">
    ///   The baud rate the port is to run at.
    /// </param>
    /// <param name="mpEvent">
    ///   The delegate that will be utilized for reporting modem progress.
    /// </param>
    /// <param name="mEvent">
    ///   The delegate that is used for reporting events from underlying modem comm.
    /// </param>
    /// <param name="cEvent">
    ///   The delegate that is used for reporting events from underlying serial comm.
    /// </param>
    /// <exception cref="System.ObjectDisposedException">
    ///  The modem communications was disposed.
    /// </exception>     
    /// <exception cref="System.Exception">
    ///  The serial port object could not be created.
    /// </exception>     
    /// <exception cref="System.ArgumentNullException">
    ///  The 'portName' parameter is null.
    /// </exception>
    public DataModem(
              String portName, 
              String phoneNum, 
              uint baudRate, 
              ModemProgressDelegate mpEvent, 
              ModemCommDelegate mEvent,
              SerialUpdateDelegate cEvent)
    {
      if (portName == null)
        throw new ArgumentNullException();
      phoneNumber = phoneNum;
      comPort = portName;

      sPort = new SerialStream(comPort);
      if (sPort == null)
      {
        StringBuilder sb = new StringBuilder("Could not create SerialStream on ", 80);
        sb.Append(portName);
        throw new Exception(sb.ToString());
      }
      else
      {
        #region Ok
        if (cEvent != null)
          sPort.OnUpdateSerial                    += cEvent;          
        if (mEvent != null)
          OnEndModemComm                   += mEvent;
        if (mpEvent != null)
          OnModemSay                       += mpEvent;
        sPort.SetPortSettings(baudRate             ,
                              FlowControl.None     ,
                              Parity.None          ,
                              8                     ,
                              StopBits.One          );
        #endregion // Ok              
      }
    }      
    
    #endregion // CTORs

    #region Dtor

    /// <summary>
    /// Performs application-defined tasks associated with 
    /// freeing, releasing, or resetting unmanaged resources.
    /// </summary>
    public void Dispose()
    {
      if (IsDisposed)
        return;
      ModemClosePort();
      IsDisposed = true;
    }

    #endregion // Dtor

    #region Methods (Private)
    private int PortWrite(byte[] send, int offset, int numBytes, bool immediate)
    {
      int numWritten = 0;

      if (immediate)
      {            
        sPort.PurgeRead();
        numWritten = sPort.WriteEx(send, offset, numBytes);
      }
      else
      {
        numWritten = numBytes;
        sPort.Write(send, offset, numBytes);
      }
      return numWritten;
    }
    private int PortRead(byte[]receive, int offset, int numBytes)
    {
      return sPort.Read(receive, offset, numBytes);      
    }    
    #endregion // Methods (Private)
    #region Methods (Public)

    #region Modem Methods
    /// <summary>
    ///  Attaches a delegate for modem progress
    /// </summary>
    /// <param name="m">
    ///  The delegate to attach
    /// </param>
    public void SetModemProgressDelegate(ModemProgressDelegate m)
    {
      OnModemSay  += m;
    }

    /// <summary>
    /// Attaches a delegate to signify a modem serial event.
    /// </summary>
    /// <param name="s">
    ///  The delegate to that will be utilized for string update.
    /// </param>
    /// <exception cref="System.ObjectDisposedException">
    ///  The modem communications was disposed.
    /// </exception>     
    /// <exception cref="System.ArgumentNullException">
    ///  The 's' parameter is null.
    /// </exception>
    public void ModemSerialEventAdd(SerialUpdateDelegate s)
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");
      if (s == null)
        throw new System.ArgumentNullException();
      sPort.OnUpdateSerial  += s;
    }
    /// <summary>
    /// Detaches a delegate to signify a modem serial event.
    /// </summary>
    /// <param name="s">
    ///  The delegate to that will be detached for string update.
    /// </param>
    /// <exception cref="System.ObjectDisposedException">
    ///  The modem communications was disposed.
    /// </exception>     
    /// <exception cref="System.ArgumentNullException">
    ///  The 's' parameter is null.
    /// </exception>
    /// 
    public void ModemSerialEventSubtract(SerialUpdateDelegate s)
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");
      if (s == null)
        throw new System.ArgumentNullException();
      sPort.OnUpdateSerial  -= s;
    }
    /// <summary>
    /// Sets the modem attributes for Start and End and String information
    /// </summary>
    /// <param name="sChar">
    ///  The start character for the modem attributes.
    /// </param>
    /// <param name="eChar">
    ///  The end character for the modem attribute.
    /// </param>
    /// <param name="delaySecs">
    ///  The delay time between modem communications sessions.
    /// </param>	
    /// <param name="rStr">
    ///  The receive string.
    /// </param>	
    /// <param name="tStr">
    ///  The transmit string.
    /// </param>
    /// <exception cref="System.ObjectDisposedException">
    ///  The modem communications was disposed.
    /// </exception>
    /// <exception cref="System.ArgumentNullException">
    ///  The 'tStr' parameter is null (rStr is not used currently).
    /// </exception>   			
		public void SetModemAttributes(
        char sChar,
        char eChar,
        int  delaySecs,
        string rStr, 
        string tStr)
		{
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");
      if (tStr == null)
        throw new ArgumentNullException();

			startChar   = sChar;
			endChar     = eChar;
			receiveStr  = rStr;
			transmitStr = tStr;
		}
    /// <summary>
    ///  Checks the modem carrier detect (modem is connected).
    /// </summary>
    /// <returns>
    /// true if modem carrier, otherwise false.
    /// </returns>
    public bool CarrierDetect()
    {
      bool isCarrier = false;

      if ((GetModemStatus() & (uint)ModemStatusLines.MS_RLSD_ON) != 0)
      {
        isCarrier = true;
      }
      else
      {
        isCarrier = false;                
      }
      return isCarrier;
    }
    /// <summary>
    /// Checks for the modem state (assumes that commands are echoed)
    /// </summary>
    public bool CheckForModem()
    {
      bool isCheck = false;
      
      if (SendStringWithWait("AT\n", .25, true) >= 0)
      {
        isCheck = true;
      }
      return isCheck;
    }
    private void CreateModemScript()
    {
      string scriptFolderPath = "script.xml";
      if ((scriptFolder != null) && Directory.Exists(scriptFolder))
      {
        scriptFolderPath = String.Format("{0}\\script.xml", scriptFolder);
      }
      
      Stream s      = new FileStream(scriptFolderPath, FileMode.Create);
      Console.WriteLine("Could not find the script.xml file");
      Console.WriteLine("Generating new script.xml file");
      XmlTextWriter x  = new XmlTextWriter(s, null);
      x.WriteStartDocument(false);
      x.Formatting = Formatting.Indented;
      StringBuilder sb = new StringBuilder("Software generated file, created ", 80);
      sb.Append(DateTime.Now.ToString());
      x.WriteComment(sb.ToString());
      x.WriteComment("This file is to be customized for the modem used");
      x.WriteComment("_______________________________________________________________________________________");      
      x.WriteComment(" COPYRIGHT INFORMATION");
      x.WriteComment(" (c) Copyright 2002 GARVOVAN Corporation ");
      x.WriteComment(" All Rights Reserved.");

      x.WriteComment(" INTELLECTUAL PROPERTY (IP) developed by GARVOVAN Field Systems, ");
      x.WriteComment(" a Division of GARVOVAN Corporation ");
      x.WriteComment(" Duplication, adaptation, distribution, use, display, or disclosure without ");
      x.WriteComment(" written authorization from GARVOVAN is expressly prohibited.");
      x.WriteComment("_______________________________________________________________________________________");   

      x.WriteStartElement("communicationdevice");
      x.WriteAttributeString("type", "modem");
        //---------------------------------------------------Start Modems
      x.WriteStartElement("modem");
      x.WriteAttributeString("type", "HAYES");
      x.WriteAttributeString("model", "GENERIC");

      x.WriteStartElement("port");
      x.WriteAttributeString("databits", "8");
      x.WriteAttributeString("parity", "None");
      x.WriteAttributeString("stopbits", "One");
      x.WriteAttributeString("baudrate", "19200");   
      x.WriteEndElement();
      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100002");
      x.WriteString("NO DIALTONE");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100003");
      x.WriteString("BUSY");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100004");
      x.WriteString("NO CARRIER");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100005");
      x.WriteString("OFF HOOK");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100006");
      x.WriteString("NO ANSWER");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100007");
      x.WriteString("ERROR");
      x.WriteEndElement();

      x.WriteStartElement("call");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATZ");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("90");
        x.WriteEndElement();

        x.WriteStartElement("dial");
        x.WriteString("ATDT");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("CONNECT");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("90");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("hangup");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("echo");
        x.WriteString("off");
        x.WriteEndElement();

        x.WriteStartElement("newline");
        x.WriteString("false");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("3");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("+++");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("***");
        x.WriteEndElement();

        x.WriteStartElement("echo");
        x.WriteString("on");
        x.WriteEndElement();

        x.WriteStartElement("newline");
        x.WriteString("true");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATH0");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("reset");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATZ");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("listen");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATS0=1");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("autoansweron");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATS0=1");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();
      x.WriteStartElement("autoansweroff");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATS0=0");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();
      x.WriteEndElement();
      x.WriteStartElement("modem");
      x.WriteAttributeString("type", "HAYES");
      x.WriteAttributeString("model", "DMI");

      x.WriteStartElement("port");
      x.WriteAttributeString("databits", "8");
      x.WriteAttributeString("parity", "None");
      x.WriteAttributeString("stopbits", "One");
      x.WriteAttributeString("baudrate", "1200");
	    x.WriteEndElement();
      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100002");
      x.WriteString("NO DIALTONE");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100003");
      x.WriteString("BUSY");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100004");
      x.WriteString("NO CARRIER");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100005");
      x.WriteString("OFF HOOK");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100006");
      x.WriteString("NO ANSWER");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100007");
      x.WriteString("ERROR");
      x.WriteEndElement();

      x.WriteStartElement("call");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATZ");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("90");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATD");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("CONNECT");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("90");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("hangup");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("echo");
        x.WriteString("off");
        x.WriteEndElement();

        x.WriteStartElement("newline");
        x.WriteString("false");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("3");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("+++");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("***");
        x.WriteEndElement();

        x.WriteStartElement("echo");
        x.WriteString("on");
        x.WriteEndElement();

        x.WriteStartElement("newline");
        x.WriteString("true");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATH0");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("reset");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATZ");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("listen");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATS0=1");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("autoansweron");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATS0=1");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("autoansweroff");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATS0=0");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteEndElement();
      x.WriteStartElement("modem");
      x.WriteAttributeString("type", "HAYES");
      x.WriteAttributeString("model", "HIGHSPEED");

      x.WriteStartElement("port");
      x.WriteAttributeString("databits", "8");
      x.WriteAttributeString("parity", "None");
      x.WriteAttributeString("stopbits", "One");
      x.WriteAttributeString("baudrate", "19200");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100002");
      x.WriteString("NO DIALTONE");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100003");
      x.WriteString("BUSY");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100004");
      x.WriteString("NO CARRIER");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100005");
      x.WriteString("OFF HOOK");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100006");
      x.WriteString("NO ANSWER");
      x.WriteEndElement();

      x.WriteStartElement("error");
      x.WriteAttributeString("code", "100007");
      x.WriteString("ERROR");
      x.WriteEndElement();

      x.WriteStartElement("call");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATZ");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATB1W2X4E1Q0");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("AT+MS=V34,1,2400,33600,2400,33600");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("AT&C1&Q6%C0%E2");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("90");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATDT");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("CONNECT");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("90");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("hangup");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("echo");
        x.WriteString("off");
        x.WriteEndElement();

        x.WriteStartElement("newline");
        x.WriteString("false");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("3");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("+++");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("***");
        x.WriteEndElement();

        x.WriteStartElement("echo");
        x.WriteString("on");
        x.WriteEndElement();

        x.WriteStartElement("newline");
        x.WriteString("true");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATH0");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("reset");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATZ");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("listen");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATS0=1");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteStartElement("autoansweron");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATS0=1");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();
      x.WriteStartElement("autoansweroff");

        x.WriteStartElement("timeout");
        x.WriteString("2");
        x.WriteEndElement();

        x.WriteStartElement("send");
        x.WriteString("ATS0=0");
        x.WriteEndElement();

        x.WriteStartElement("receive");
        x.WriteString("OK");
        x.WriteEndElement();

        x.WriteStartElement("timeout");
        x.WriteString("30");
        x.WriteEndElement();

      x.WriteEndElement();

      x.WriteEndElement();

      x.WriteEndElement();

      x.Flush();
      x.Close();      
      s.Close();
    }
    private uint ReadAndProcessModemScript(string sectionToProcess)
    {
      uint returnCode = 0;
      int timeOutTime = 30;
      string []messageErrors = new string[maxModemScriptErrors];
      int i = 0;
      scriptStatus scriptProcessingStatus = scriptStatus.NOTSTARTED;
      XmlTextReader x = null;

      for (int j = 0;     j < maxModemScriptErrors;     j++)
        messageErrors[j] = null;

      while (x == null)
      {
        string scriptFolderPath = "script.xml";
        if ((scriptFolder != null) && Directory.Exists(scriptFolder))
        {
          scriptFolderPath = String.Format("{0}\\script.xml", scriptFolder);
        }
        if (File.Exists(scriptFolderPath))
        {
          x = new System.Xml.XmlTextReader(scriptFolderPath);
          x.XmlResolver = null;
        }
        else
        {
          CreateModemScript();
        }
      }
      try
      {
      
      string type = "";            
      bool modemFound = false;

      while (x.Read() && (!modemFound)) 
			{
        if (XmlNodeType.Element == x.NodeType)
        {
          if (x.Name.CompareTo("modem") == 0)
          {
            string model = x.GetAttribute("model");
            if (model.CompareTo(modemModel) == 0)
            {                             
              modemFound = true;
              type = x.GetAttribute("type");             
            }
          }
        }
      }

      if (!modemFound)
      {
        if (x != null)
          x.Close();
        throw new Exception("ERROR: script.xml modem not found");
      }
      
      while ((x.Read()) && (scriptProcessingStatus != scriptStatus.COMPLETED))
      {
        if (XmlNodeType.Element == x.NodeType)
        {
          #region What Type of Message?
          
          if (x.Name.CompareTo("newline") == 0)
          {
            if (XmlConvert.ToBoolean(x.ReadString()))
            {
              newline = true;
            }
            else
            {
              newline = false;
            }      
          }
          else if (x.Name.CompareTo("echo") == 0)
          {
            string rawString = x.ReadString();
            if (rawString.CompareTo("on") == 0)
            {
              echoEnabled = true;
            }
            if (rawString.CompareTo("off") == 0)
            {
              echoEnabled = false;
            }            
          }
          else if (x.Name.CompareTo("timeout") == 0)
          {
            timeOutTime = XmlConvert.ToInt32(x.ReadString());
          }
          else if (x.Name.CompareTo("wait") == 0)
          {            
            double waitSecs = XmlConvert.ToDouble(x.ReadString());
            Thread.Sleep((int)(waitSecs * 1000.0 + .5));
          }
          else if (x.Name.CompareTo("error") == 0)
          {
            messageErrors[i++] = x.ReadString();
          }
          else if (x.Name.CompareTo("release") == 0)
          {
            if (sPort!= null)
            {
              try
              {
                Debug.WriteLine("Closing serial port in modem readandprocess");
                sPort.Close();
              }
              catch
              {
                Console.WriteLine("Error Closing Com Port");                
              }
              sPort = null;
            }            
          }
          else if (x.Name.CompareTo("say") == 0)
          {
            if (OnModemSay != null)
            {
              OnModemSay(x.ReadString());
            }
          }
          else if (x.Name.CompareTo("port") == 0)
          {
            int dataBits =  
              (x.GetAttribute("databits") == null ? 
               8 :
               XmlConvert.ToInt32(x.GetAttribute("databits"))
              );

            StopBits stopBits = 
              (x.GetAttribute("stopbits") == null ? 
              StopBits.One :
              (StopBits)StopBits.Parse(typeof(StopBits), x.GetAttribute("stopbits"), true)
              );

            parity = 
              (x.GetAttribute("parity") == null ? 
              "None" : 
              x.GetAttribute("parity"));

            Parity par = (Parity)Parity.Parse(typeof(Parity), parity, true);

          }
          #endregion
        }

        if (sectionToProcess.CompareTo(x.Name) == 0)
        {
          if (XmlNodeType.Element == x.NodeType)
          {            
            scriptProcessingStatus = scriptStatus.STARTED;
          }

          if (XmlNodeType.EndElement == x.NodeType)
          {
            scriptProcessingStatus = scriptStatus.COMPLETED;
          }
        }

        #region What Type of Message Processing?
        if (scriptProcessingStatus == scriptStatus.STARTED)
        {
          if (XmlNodeType.Element == x.NodeType)
          {
            if (x.Name.CompareTo("send") == 0)
            {
              try
              {
                SendStringWithWait(x.ReadString(), timeOutTime, newline);
              }
              catch (Exception e)
              {
                throw e;
              }
            }
            else
            if (x.Name.CompareTo("receive") == 0)
            {
              try
              {
                WaitForString(x.ReadString(), messageErrors, timeOutTime); 
              }
              catch (Exception e)
              {
                throw e;
              }
            }
            else
            if (x.Name.CompareTo("dial") == 0)
            {
              string numberToSend = x.ReadString() + phoneNumber;
              
              try
              {
                SendStringWithWait(numberToSend, timeOutTime, true);
              }
              catch (Exception e)
              {
                throw e;
              }
            }          
          }
        }
        #endregion // What Type of Message Processing?
      }
      }
     catch(Exception e)
      {
        throw new Exception("error returned executing script.xml file:"+e.Message, e);
      }
      finally
      {
        if (x!=null)
          x.Close();
      }
      return returnCode;
    }
    public uint  GetModemStatus()
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");      
      return sPort.GetModemStatus();
    }
    public bool ListenForConnect()
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");

      inBuf = new byte[maxBufferSize];
      curBufferPosition = 0;
      startChar = '\r';
      endChar = '\n';
      receiveStr = "CONNECT";
      transmitStr= "";

      while (curModemState != modemState.CONNECTED)
      {
        Console.WriteLine("waiting on connect, state = {0}", curModemState.ToString());

        sPort.SetTimeouts(0, 0, 10000, 0, 10000);        
        int res = this.PortRead(inBuf, curBufferPosition, 1);
        int counter = 0;

        while (!isConnected)
        {
          counter++;

          if ((counter % DEFAULT_WRITE_TIMEOUT) == 0)
          {
            Console.WriteLine("{0}.waiting for connect", counter++);

          }
          int write = this.PortRead(inBuf, curBufferPosition, 1);
          isConnected = CarrierDetect();
          Thread.Sleep(5);
        }
        curModemState = modemState.CONNECTED;
      }
      return true;    
    }
    public void ModemClosePort()
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");
      
      Debug.WriteLine("Closing serial port in modemcloseport");
      sPort.Close();
    }
    public bool ListenForRing()
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");      

      return true;
    }
    public int  ModemSend(byte[] buffer, int offset, int nChars)
    {
      int numWritten = 0;

      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");      

      if (!(nChars > 0))
        throw new ArgumentOutOfRangeException();
      if (buffer == null)
        throw new ArgumentNullException();

      if (sPort != null && CarrierDetect())
      {
        if (OnEndModemComm != null)
          OnEndModemComm(false,  nChars,  0,  buffer);
        numWritten = PortWrite(buffer, offset, nChars, true);        
      }
      return numWritten;
    }
    public int ModemReceive(
                          ref byte[]buffer,
                          int offset,
                          int nChars,
                          byte sChar,
                          byte eChar)
    {
      if (!(nChars > 0))
        throw new ArgumentOutOfRangeException();
      if (buffer == null)
        throw new ArgumentNullException();
      int bytesRead = 0;
      if (sPort != null && CarrierDetect())
      {
        bytesRead = PortRead(buffer, offset, nChars);
        if (OnEndModemComm != null)
        {
          OnEndModemComm(true,  bytesRead,  (uint)offset, buffer);
        }
      }
      GetModemStatus();
      return bytesRead;
    }
    public int ModemReceive(
      ref byte[] buffer,
      int offset,
      int nChars,
      byte sChar,
      byte eChar, 
      double timeOut)
    {
      if (!(nChars > 0))
        throw new ArgumentOutOfRangeException();
      if (buffer == null)
        throw new ArgumentNullException();
      int bytesRead = 0;
      sPort.SetTimeouts(0, 0, (int)(timeOut*1000), 0, (int)(timeOut*1000));
      if (sPort != null && CarrierDetect())
      {
        bytesRead = PortRead(buffer, offset, nChars);
        if (OnEndModemComm != null)
        {
          OnEndModemComm(true,  bytesRead,  (uint)offset, buffer);
        }
      }
      GetModemStatus();
      return  bytesRead;
    }
    private void OnCharEvent(
      bool    isRead, 
      int     numBytes, 
      uint      errorCode,
      byte[]  retMsg)
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");      

      Console.Write("OnCharEvent, numBytes = {0}, chars = ", numBytes);

      for (int i = 0; i < curBufferPosition; i++)
        Console.WriteLine("{0} ", inBuf[i]);  
      Console.WriteLine();

      if (isRead && (numBytes > 0))
      {
        minNumToReceive++;
        for (int i = 0; 
          i < numBytes && curRcvState != modemReceiveState.END_RECEIVED;
          i++)
        {
          switch (curRcvState)
          {
            case modemReceiveState.WAITING:
              Console.WriteLine("Modem WAITING - {0}", inBuf[curBufferPosition]);
              if (inBuf[curBufferPosition] == (byte)startChar)
              {
                Console.WriteLine("received the start char = {0}",
                                startChar.ToString());
                curRcvState = modemReceiveState.RECEIVING;
              }
              break;
            case modemReceiveState.START_RECEIVED:
              Console.WriteLine("Modem START_RECEIVED");
              if (receiveStr.Length > minNumToReceive)
              {
                Console.WriteLine("enough characters found to compare");
                if (inBuf[curBufferPosition] != endChar)
                {
                  curRcvState = modemReceiveState.RECEIVING;
                }
              }
              break;
            case modemReceiveState.RECEIVING:
              Console.WriteLine("Modem RECEIVING");

              if (receiveStr.Length > minNumToReceive)
              {
                if (retMsg[curBufferPosition] == endChar)
                {
                  curRcvState = modemReceiveState.END_RECEIVED;

                }

              }
              break;
            case modemReceiveState.END_RECEIVED:
              Console.WriteLine("Modem END_RECEIVED");
              break;
          }
        }
      }
      if (curRcvState == modemReceiveState.END_RECEIVED)
      {
        Console.WriteLine("Modem END_RECEIVED");

        //go through and see if we got what we wanted
        bool startFound = false;
        int matchCounter = 0;
        int curMsgPosition = 0;
        foreach (char c in receiveStr)
        {
          byte cc = (byte)c;

          Console.WriteLine("c = {0}, inBuf[{1}] = {2}", c, curBufferPosition, inBuf[curBufferPosition - 1]);
          while (!startFound && curMsgPosition < curBufferPosition)
          {
            char displayc = (char)retMsg[curMsgPosition];
            Console.WriteLine("retMsg[{0}] = {1}",
                              curMsgPosition,
                              (char)retMsg[curMsgPosition]);
            if (retMsg[curMsgPosition] == (byte)'C')
            {
              startFound = true;
            }
            else
            {
              curMsgPosition++;
            }              
          }
          if (curMsgPosition < curBufferPosition &
              startFound)
          {
            if ((byte)c == retMsg[curMsgPosition])
            {
              Console.WriteLine("Compare, c = {0}, retMsg[{1}] = {2}",
                                c,
                                curMsgPosition,
                                retMsg[curMsgPosition]);
              matchCounter++;
            }
            else
            {
              matchCounter = 0;
            }

            curMsgPosition++;
          }
        }
        if (matchCounter == receiveStr.Length)
        {
          Console.WriteLine("Got the string we wanted {0}", 
                            receiveStr);
        }
      }
      else
      {
        //get the next character 
        Console.WriteLine("Get next character");
        curBufferPosition = curBufferPosition + numBytes;
      }
    }
    private string DelChars(string inStr, char []delTable)
    {
      string outStr = null;

      bool isDelChar = false; 
      foreach(char c in inStr)
      {
        isDelChar = false;
        for (int i = 0; i < delTable.Length; i++)
        {
          if (c == delTable[i])
          {
            isDelChar = true;
          }
        }
        if (!isDelChar)
        {
          outStr = outStr + c.ToString();
        }      
      }
      return outStr;
    }
    public void ModemDialNumber()
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");      

      if (sPort != null)
      {
        ReadAndProcessModemScript("call");
      }
      else
      {
        throw new Exception("No port for dialing the number");
      }
    }
    public void AutoAnswerOff()
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");      

      if (sPort != null)
      {
        try
        {
          ReadAndProcessModemScript("autoansweroff");
        }
        catch(Exception e)
        {
          StringBuilder sb = new StringBuilder("No port for doing anything", 80);
          sb.Append(e.ToString());
          throw new Exception(sb.ToString());
        }
      }
    }
    public void AutoAnswerOn()
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");      

      if (sPort != null)
      {
        ReadAndProcessModemScript("autoansweron");        
      }
      else
      {
        throw new Exception("no port for autoansweron");
      }
    }
    public void ModemReset()
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");

      try
      {
        ReadAndProcessModemScript("reset");
      }
      catch (Exception e)
      {
        StringBuilder sb = new StringBuilder("Error on reset through the modem script, ", 80);
        sb.Append(e.ToString());
        throw new Exception(sb.ToString());
      }
    }
    public void ModemHangup()
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");     
      
      if (sPort == null)
      {
        Debug.WriteLine("No port, opening new stream");
        sPort = new SerialStream();
      }
      try
      {
        if (sPort.Closed)
        {
          Debug.WriteLine("Closing port");
          sPort.Open(comPort);
          sPort.SetPortSettings(19200                ,
                                FlowControl.None     ,
                                Parity.None          ,
                                8                     ,
                                StopBits.One          );
        }
        if (sPort != null)
        {
          Debug.WriteLine("Performing hangup");
          uint status2 = sPort.GetModemStatus();
          Debug.WriteLine(String.Format("modemStatus = {0:x08}",status2));

          ReadAndProcessModemScript("hangup");
        }
      }
      finally
      {
        Debug.WriteLine("Closing serial port in ModemHangup");
        sPort.Close();
      }
    }
    private int SendStringWithEcho(byte[] outChar, int len)
    {
      byte[] inChar = new byte [256];
      int numBytesWritten = 0;

      if (OnEndModemComm != null)
        OnEndModemComm(false,  len,  0,  outChar);
      PortWrite(outChar, 0, len, true);
      Thread.Sleep((int)(9 * len));

      if (OnEndModemComm != null)
        Thread.Sleep((int)(len));

      int numBytes = PortRead(inChar, 0,len);

      if (OnEndModemComm != null)
        OnEndModemComm(true,  len,  0,  inChar);

      if (numBytes >= len)
      {
        numBytesWritten = numBytes;
#if DEBUG		
        for (int i = 0; i < (int)(len); i++)
        {
          if (inChar[i] != outChar[i])
          {
            Console.WriteLine("error reading, numBytes = {0}, len = {1}", numBytes, len);
            break;
          }
        }
#endif // DEBUG
      }
      else
      {
        numBytesWritten = -1;
      }
      return numBytesWritten;
    }

  public int SendStringWithWait(string sendStr, double waitSecs, bool add_CR_LF)
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");
      if (sendStr == null)
        throw new ArgumentNullException();

      string outStr = sendStr;
      char []delTable62 = {'\n', '\r'};
      int             totalChars = 0;
      int             numBytesOut = 0;
      byte[]          inChar = new byte [256];
      byte[]          outChar = new byte [256];

      modemStatus = sPort.GetModemStatus();

      if (add_CR_LF)
      {      
        outStr = DelChars(outStr, delTable62);
        for (int i = 0; i < outStr.Length; i++)
        {
          outChar[i] = (byte)outStr[i];
          totalChars++;
        }
        outChar[totalChars++] = 13;
        outChar[totalChars++] = 10;
      }   
      else
      {
        for (int i = 0; i < outStr.Length; i++)
        {
          outChar[i] = (byte)outStr[i];
          totalChars++;
        }
      }   

      sPort.Purge();

      sPort.SetTimeouts(20, (int)(20*totalChars), (int)(waitSecs*1000), (int)(20*totalChars), (int)(waitSecs*1000));

      if (echoEnabled)
      {
        numBytesOut = SendStringWithEcho(outChar, totalChars);      
      }
      else
      {      
        numBytesOut = 0;
        numBytesOut = PortWrite(outChar, 0, totalChars, true);

        if (OnEndModemComm != null)
          OnEndModemComm(false,  totalChars,  0,  outChar);
      }

      modemStatus = sPort.GetModemStatus();
      return numBytesOut;      
    }
    /// <summary>
    /// Throws an exception if the errorStrings are detected.
    /// </summary>
    /// <param name="waitStr"></param>
    /// <param name="errorStrings"></param>
    /// <param name="waitSecs"></param>
    public void WaitForString(string waitStr,
                              string []errorStrings,
                              double waitSecs)
    {
      if (IsDisposed)
        throw new ObjectDisposedException("DataModem", "is disposed");
      if (waitStr == null)
        throw new ArgumentNullException();

      byte[]  inChar = new byte [256];
      int     totalChars = waitStr.Length + 2;
      int     nextChar = 0;
      bool    gotChars = false;
      bool    gotError = false;

      modemStatus = sPort.GetModemStatus();

      if (waitSecs == 0.0)
        sPort.SetTimeouts(20, 
                          (int)(20*totalChars), 
                          (int)DEFAULT_WRITE_TIMEOUT, 
                          (int)(20*totalChars), 
                          (int)DEFAULT_WRITE_TIMEOUT);
      else
        sPort.SetTimeouts(20, 
                          (int)(20*totalChars), 
                          (int)(waitSecs*1000),
                          (int)(20*totalChars), 
                          (int)DEFAULT_WRITE_TIMEOUT);

      while (!gotChars && !gotError)
      {
        int numRead = PortRead(inChar, nextChar, 1);
        nextChar += numRead;
        if (numRead > 0)
        {
          if (nextChar != 0)
          {      
            if (inChar[nextChar-1] == 0x0A)
            {
              if (CheckStr(waitStr, inChar))
              {
                gotChars = true;
              }
              else
              {
                CheckErrorStrings(waitStr, inChar, nextChar, errorStrings);
                nextChar = 0;
                gotChars = false;
              }            
            }
          }
        }
        else
        {
          //timed out on inside reading
          gotError = true;
        }
      }
      if (!CheckStr(waitStr, inChar))
      {
        CheckErrorStrings(waitStr, inChar, nextChar, errorStrings);
      }
      if (OnEndModemComm != null)
        OnEndModemComm(true,  nextChar,  0,  inChar);
      modemStatus = sPort.GetModemStatus();
    }

    /// <summary>
    /// Throws an exception if it finds any errorString.
    /// </summary>
    /// <param name="waitString"></param>
    /// <param name="inChar"></param>
    /// <param name="nextChar"></param>
    /// <param name="errorStrings"></param>
    private void CheckErrorStrings(string waitString,
                                   byte[] inChar,
                                   int nextChar,
                                   string []errorStrings)
    {
      string msgToSay = "";
      foreach(string errString in errorStrings)
      {
        if (errString != null && errString.Length > 0)
        {
          if (CheckStr(errString, inChar))
          {
            StringBuilder sb = new StringBuilder("Received error: ", 80);
            sb.Append(errString);
            sb.Append(" on port: ");
            sb.Append(comPort);
            
            if (OnEndModemComm != null)
              OnEndModemComm(true,  nextChar,  0,  inChar);
            if (OnModemSay != null)
            {
              msgToSay = errString;
              OnModemSay(msgToSay);
              Thread.Sleep(1000);
            }

            throw new Exception(sb.ToString());
          }
        }
      }
    }
    private bool CheckStr(string waitStr, byte[] inChar)
    {
      ASCIIEncoding myEncoder = new ASCIIEncoding();
      string ansStr= myEncoder.GetString(inChar).ToUpper();
      string handleStr = waitStr.ToUpper();

      if (ansStr.IndexOf(handleStr) >= 0)      
        return true;
      else if (waitStr == "***" && ansStr.Length > 0)      
          return true;    
        else
          return false;
    }
    #endregion  // Modem Methods

    /// <summary>
    ///   This method connects to a modem
    /// </summary>
    public void CallMonitor(String connectString)
    {
      phoneNumber = connectString;

      //throws an exception if there is an error on the dial
      if (ModemModelString == string.Empty)
      {
        ModemModelString = "GENERIC";
      }
      try
      {
        ModemDialNumber();
      }
      catch (Exception e)
      {
        Dispose();
        throw e;
      }

      if (!CarrierDetect())
      {
        Debug.WriteLine("No Carrier Detect, dial failed");
       
        Dispose();
        throw new Exception("CommServer: No Carrier Detect, dial failed");
      }
 
      Debug.WriteLine("Got carrier detect, all is well");
    }

    /// <summary>
    ///   This method connects to a modem
    /// </summary>
    public void Connect(String connectString)
    {
      CallMonitor(connectString);
      SetTimeouts(0, 0, DEFAULT_READ_TIMEOUT, 0, DEFAULT_WRITE_TIMEOUT);
      return ;
    }

  /// <summary>
  /// The modem connection state
  /// </summary>
	public bool IsConnected
  {
    get
    { 
      return !IsDisposed && CarrierDetect();
    }
    set {}
  }

  /// <summary>
  /// The modem listening state
  /// </summary>
	public bool IsListening
  {
    get
    {     
      return CarrierDetect();
    }
    set {}
  }
		
  /// <summary>
  ///  Disconnects the modem
  /// </summary>
  public void Disconnect()
  {
    ModemHangup();
  }
  /// <summary>
  ///  Sends a message through the modem
  /// </summary>
  /// <param name="Message">
  ///  The message buffer to send.
  /// </param>
  ///  <param name="MessageOffset">
  ///  The message buffer offset.
  /// </param>
  ///  <param name="BytesToSend">
  ///  The number of bytes to send.
  /// </param>
  /// <returns>
  ///  The number of bytes sent.
  /// </returns>
  public int Send(Byte[] Message, int MessageOffset, int BytesToSend)
  {
    int returnValue = 0;

    try
    {
      returnValue = ModemSend(Message, MessageOffset, BytesToSend);
    }
    catch (Exception e)
    {
      throw new Exception("Send error modem:", e);
    }
    return returnValue;
  }

	/// <summary>
	///  Receive a specified number of bytes into a receive buffer, 
  ///  starting at a specified offset
	/// </summary>
	/// <param name="buf">
  ///  A Byte array that serves as the receive buffer.
	/// </param>
	/// <param name="offset">
  ///  The zero-based offset in buffer at which to begin storing 
  ///  the data read from the data source.
	/// </param>
	/// <param name="bytesToReceive">
  ///  The number of bytes to be read from the data source.
	/// </param>
	/// <returns>
  ///   Returns the total number of bytes read.
	/// </returns>
	public int Receive(
    ref Byte[]  buf, 
    int         offset,
    int         bytesToReceive,
    int         Timeout)
	{	
    int returnValue = 0;
    if (buf == null || (buf.Length < (offset + bytesToReceive)))
      throw new Exception("receive buffer error, too small, or null");
    try
    {
      returnValue = ModemReceive(
        ref buf, 
        offset, 
        bytesToReceive, 
        (byte) 0, 
        (byte) 0,
        (double) Timeout);
		}
    catch (Exception e)
    {
      throw new Exception("Recieve error Modem", e);
    }

    return returnValue;
  }
  public int Receive(
    ref Byte[]  buf, 
    int offset,
    int bytesToReceive)
  {	
    int returnValue = 0;
    if (buf == null || (buf.Length < (offset + bytesToReceive)))
      throw new Exception("receive buffer error, too small, or null");
    try
    {
      returnValue = ModemReceive(
        ref buf, 
        offset,
        bytesToReceive,
        (byte) 0, 
        (byte) 0);
    }
    catch (Exception e)
    {
      throw new Exception("Recieve error Modem", e);
    }

    return returnValue;
  }
	/// <summary>
	/// Listens to a port, and accepts any connnetions addressed to that port
	/// </summary>
	/// <param name="Port">The port to listen on</param>
	/// <param name="OnAccept">Delegate to call when a connection has been 
  ///  accepted the returned Connection is ready for 
  ///  use.</param>
	public void Listen(
    String       Port, 
    AcceptDelegate  OnAccept)
	{
	}

  /// <summary>
  ///  Called when the serial listen is to be stopped
  /// </summary>
  public void StopListen()
  {
    ModemHangup();
  }
  
  /// <summary>
  /// Query the Connection type.
  /// </summary>
  /// <returns>The type of connection this is</returns>
	public ConnectionType GetConnectionType()
  {
    return ConnectionType.MODEM;
  }

	/// <summary>
	/// Sets the timeouts on the modem port.  This is equivalent
	/// to the Win32 SetCommTimeouts.
	/// </summary>
	/// <param name="ReadIntervalTimeout">How long to wait between individual characters</param>
	/// <param name="ReadTotalTimeoutMultiplier">How long to wait per character</param>
	/// <param name="ReadTotalTimeoutConstant">How long to wait for read to complete</param>
	/// <param name="WriteTotalTimeoutMultiplier">How long to wait per character</param>
	/// <param name="WriteTotalTimeoutConstant">How long to wait for write to complete</param>
	public void SetTimeouts(	
    int ReadIntervalTimeout,
    int ReadTotalTimeoutMultiplier,
    int ReadTotalTimeoutConstant,
    int WriteTotalTimeoutMultiplier,
    int WriteTotalTimeoutConstant
    )
  {
    serialPort.SetTimeouts(
      ReadIntervalTimeout,
      ReadTotalTimeoutMultiplier,
      ReadTotalTimeoutConstant,
      WriteTotalTimeoutMultiplier,
      WriteTotalTimeoutConstant);
  }

	/// <summary>
	/// Gets the timeouts on the modem port.  This is equivalent
	/// to the Win32 GetCommTimeouts.
	/// </summary>
	/// <param name="ReadIntervalTimeout">How long to wait between individual characters</param>
	/// <param name="ReadTotalTimeoutMultiplier">How long to wait per character</param>
	/// <param name="ReadTotalTimeoutConstant">How long to wait for read to complete</param>
	/// <param name="WriteTotalTimeoutMultiplier">How long to wait per character</param>
	/// <param name="WriteTotalTimeoutConstant">How long to wait for write to complete</param>
	public void GetTimeouts(	
    out int ReadIntervalTimeout,
    out int ReadTotalTimeoutMultiplier,
    out int ReadTotalTimeoutConstant,
    out int WriteTotalTimeoutMultiplier,
    out int WriteTotalTimeoutConstant
    )
  {
    serialPort.GetTimeouts(
      out ReadIntervalTimeout,
      out ReadTotalTimeoutMultiplier,
      out ReadTotalTimeoutConstant,
      out WriteTotalTimeoutMultiplier,
      out WriteTotalTimeoutConstant);
	}

  public String GetIpPort()
  {
    return serialPort.Port;
  }
		
  public void Finalize()
  {
    Dispose();
  }

    #endregion  // Methods (Public)
	}
}
