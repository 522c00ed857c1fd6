/*
 * Connects the configuration form to a monitor and runs the commands that need that link:
 * connecting and hanging up, deactivation, configuration upload over a serial or modem link or
 * over FTP, device confirmation and reading, and abort handling. Connect is the gate most commands
 * pass through; it reuses an open link held in the shared conn field or builds a new one, and
 * Hangup releases it and sets conn back to null. Both upload paths save the monitor's
 * configuration as upload.xml next to the location's config file, compare it with the local file
 * through Monitor.Equals, and copy it over the local file when the user or the AlwaysUseMonitorLif
 * setting accepts the differences. The shared state is conn, the abort flag, monConfig and the
 * connect button's text and color, which Connect, Hangup and SetupAbort keep in step.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
 using System;
 using System.Collections;
 using System.Drawing;
 using System.IO;
 using System.Windows.Forms;
 
 using GARVOVAN.Profile.Utilities.Communications;
 using GARVOVAN.Profile.Utilities.Communications.Protocol;
 using GARVOVAN.Profile.Utilities.Controls;
 using GARVOVAN.Profile.Utilities.Core;
 using GARVOVAN.Profile.Utilities.Logs;
 using GARVOVAN.Profile.Utilities.XmlConfiguration;
 using EchoDataDelivery = GARVOVAN.Profile.Utilities.XmlConfiguration.EchoDataDelivery;
 using SiteParameters = GARVOVAN.Profile.Utilities.Communications.Protocol.SiteParameters;
 using FlowSharkSiteParameters = GARVOVAN.Profile.Utilities.Communications.Protocol.FlowSharkSiteParameters;
 using Monitor = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor;

 public partial class FormConfiguration : Form
 {
  /// <summary>
  /// Deactivates the monitor
  /// </summary>
  private void DeactivateMonitor()
  {
   // info ends up as the text written to the deactivation log: the success string, the
   // unable-to-connect string, or an exception message. loc is only assigned after Connect
   // succeeds, so a null loc skips the log step below.
   string info = null;
   Location loc = null;
   try
   {
    // The countdown dialog is built with a count of 5 and lets the user cancel before anything is
    // sent. On cancel, the return still runs the finally block, so Hangup is called, but the log
    // step after the finally is not reached.
    FormTimer formTimer = new FormTimer(resourceManager.GetString("strDeactivateCancel"), 
     resourceManager.GetString("strDeactivate"),
     5);
    formTimer.StartPosition = FormStartPosition.CenterParent;
    if (formTimer.ShowDialog() == DialogResult.Cancel)
    {
     SetStatus(resourceManager.GetString("strDeactivateCanceled"));
     return;
    }
    // Connect may reuse a link that is already open. The finally block always hangs up, so the
    // monitor is disconnected once deactivation ends, whether it worked or failed.
    if (Connect())
    {
     loc = monConfig.SelectedLocation;
     Cursor.Current = Cursors.WaitCursor;
     // Only the three cases below send a deactivation command. Any other Series value leaves
     // clearData false, so it still shows the success message and logs success.
     MonitorType type = (MonitorType)monConfig.Series;
     // The initialization info is read before deactivating because its PromVersion decides whether
     // the user is offered the option to clear data.
     InitializationInfo info2 = conn.YappComm.GetInitializationInfo(false);
     bool clearData = false;
     switch (type)
     {
      case MonitorType.TritonPlus:
       // The first character of PromVersion is skipped and the rest is parsed as a number with a
       // point for decimals, whatever the PC's culture. For example, a remainder of "6.50" gives
       // 6.50, which is at least 6.44, so clearing data is offered. A remainder that is not
       // numeric throws, and the outer catch reports it.
       clearData = Convert.ToSingle(info2.PromVersion.Substring(1), System.Globalization.CultureInfo.InvariantCulture) >= 6.44F;
       
       DeactivateEcho(loc);
       break;
      case MonitorType.Hawk:
      case MonitorType.Eagle:
       // Hawk and Eagle use the same parsing with an 8.12 threshold. For example, a remainder of
       // "8.10" gives 8.10, which is below 8.12, so no clear-data prompt appears and the plain
       // success message is shown instead.
       clearData = Convert.ToSingle(info2.PromVersion.Substring(1), System.Globalization.CultureInfo.InvariantCulture) >= 8.12F;

       DeactivateEcho(loc);
       break;
     }

     // When clearing is offered, the success message box is not shown. Answering Yes writes the
     // CLRDATA symbol with the value 0 through UpdateSymbol.
     if (clearData)
     {
      if (MessageBox.Show("Do you want to also clear the monitor data?", "Clear Data?", MessageBoxButtons.YesNo) == DialogResult.Yes)
      {
       conn.YappComm.UpdateSymbol("CLRDATA", 0.0F);
      }
     }
     else
     {
      MessageBox.Show(resourceManager.GetString("strDeactivateSuccessful"));
     }
     // The outcome is logged as success whether or not the user chose to clear data.
     info = resourceManager.GetString("strSuccess");
    }
    else
    {
     info = resourceManager.GetString("strUnableToConnect");
    }
   }
   catch (Exception e)
   {
    // The exception message is shown to the user and also becomes the logged outcome.
    MessageBox.Show(e.Message);
    info = e.Message;
   }
   finally
   {
    // Hangup also sets conn to null, resets the connect button and clears the monitor status.
    Hangup();
    Cursor.Current = Cursors.Default;
   }

   // Writing the log in its own try keeps a log failure separate from the deactivation result. The
   // log file goes into the folder that holds the location's config file.
   try
   {
    if (loc != null)
    {
     DeactivateLog log = new DeactivateLog(loc.LocationName, DateTime.Now, info);
     WriteLogs.WriteLogsFile(CommunicationLogs.Deactivate, Path.GetDirectoryName(loc.ConfigFile), log);
    }
   }
   catch (Exception e)
   {
    MessageBox.Show(string.Format(resourceManager.GetString("strErrorWritingLog"),
     e.Message));
   }
  }

  /// <summary>
  /// Deactivates the Echo monitor
  /// </summary>
  /// <param name="loc">Location of monitor</param>
  private void DeactivateEcho(Location loc)
  {
   // Work is handed to ActivateMonitor. Both handlers are attached before DeactivateEcho is
   // called, so download and event callbacks raised during deactivation reach this form.
   SetStatus(resourceManager.GetString("strDeactivatingMonitor"));
   ActivateMonitor activation = new ActivateMonitor(conn, loc, unitsInformation, userFolder);
   activation.onEchoDownload += new EchoDownload(EchoDownloadHandler);
   activation.onEchoEvent += new EchoEventDelegate(EchoEventHandler);
   activation.DeactivateEcho();
  }

  /// <summary>
  /// Deactivates the FlowShark
  /// </summary>
  /// <param name="loc">Location of monitor</param>
  private void DeactivateAccuYapp(Location loc)
  {
   // The current board number is saved so the finally block can restore it even when Deactivate
   // throws. The catch rethrows the original exception unchanged.
   int defaultBoard = conn.AccuYappComm.BoardNumber;
   try
   {
    conn.AccuYappComm.BoardNumber = 1;
    SetStatus(resourceManager.GetString("strDeactivatingMonitor"));
    conn.AccuYappComm.Deactivate();
    // Board 1 is always deactivated. Board 3 is also deactivated unless the second monitoring
    // point is set up as SingleSite.
    if (monPtConfig2.InstallationSpecificType != InstallationSpecificType.SingleSite)
    {
     conn.AccuYappComm.BoardNumber = 3;
     conn.AccuYappComm.Deactivate();
    }
   }
   catch
   {
    throw;
   }
   finally
   {
    conn.AccuYappComm.BoardNumber = defaultBoard;
   }
  }

  /// <summary>
  /// Creates the folder of a location on the FTP server.
  /// </summary>
  /// <param name="ftpHelper">FTP server settings</param>
  /// <param name="locationName">Name of the location</param>
  private void ConfigureFtpServer(FtpHelper ftpHelper, string locationName)
  {
   try
   {
    SetStatus(resourceManager.GetString("strConfigureFtpServer"));

    // The remote folder is joined with a forward slash. For example, Folder "data" and location
    // "Site1" give "data/Site1".
    string folder = string.Format("{0}/{1}", ftpHelper.Folder, locationName);

    // EnableSSL is a static setting on FTP. It is assigned before each call here, and the value
    // stays in place for any FTP call made afterwards.
    GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.EnableSSL = ftpHelper.UseSSL;
   
    GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.CreateDirectory(
     ftpHelper.Server,
     ftpHelper.Username,
     ftpHelper.Password,
     folder,
     ftpHelper.UsePassive);

    SetStatus(resourceManager.GetString("strConfiguredFtpServer"));
   }
   catch (Exception e)
   {
    // Failures are reported to the user but not rethrown, so the caller carries on.
    MessageBox.Show(string.Format(resourceManager.GetString("strErrorConfigureFtpServer"), e.Message));
   }
  }

  /// <summary>
  /// Upload configuration from monitor to local machine.  This method checks
  /// the type of monitor first to determine what type of upload to perform.
  /// </summary>
  private void UploadConfiguration()
  {
   // Only TritonPlus, Eagle and Hawk upload; any other type does nothing. The location's
   // connection type chooses between the FTP path and the modem or serial path.
   MonitorType type = GetMonitorType();

   switch (type)
   {
    case MonitorType.TritonPlus:
    case MonitorType.Eagle:
    case MonitorType.Hawk:
      if (monConfig.Connect == ConnectionType.Ftp)
      {
       UploadXmlFtp();
      }
      else
      {
       UploadXml();
      }
      break;
   }
  }

  /// <summary>
  /// Handles the upload of the monitor configuration via the modem or serial port.
  /// </summary>
  private void UploadXml()
  {
   // b records whether UpdateLocation succeeded. If it throws, the message is shown and no
   // connection is attempted.
   bool b = false;
   try
   {
    UpdateLocation();
    b = true;
   }
   catch (Exception e)
   {
    MessageBox.Show(e.Message);
   }

   if (b && Connect())
   {
    FileStream f = null;

    Cursor.Current = Cursors.WaitCursor;
    try
    {
     byte[] buffer = null;
     
     Location loc = monConfig.SelectedLocation;
     string localName = loc.ConfigFile;
     string uploadName = string.Format("{0}\\upload.xml", Path.GetDirectoryName(
      loc.ConfigFile));

     // Upload progress is sent to UploadEventHandler. A null buffer means nothing is written and
     // no comparison is made.
     buffer = conn.YappComm.EchoUploadConfiguration(
      new UploadEventDelegate(UploadEventHandler), 32);

     if (buffer != null)
     {
      f = new FileStream(uploadName, FileMode.Create, FileAccess.Write);
      BinaryWriter w = new BinaryWriter(f);
      // The last three bytes of the buffer are left out of the file. A buffer shorter than three
      // bytes gives a negative count, which BinaryWriter rejects with an exception that the catch
      // below reports.
      w.Write(buffer,0,buffer.Length-3);
      w.Flush();
      // The stream is closed before Monitor.Read opens the file. Setting f to null tells the
      // finally block there is nothing left to close.
      f.Close();
      f = null;

      Monitor monLocal = Monitor.Read(localName);
      Monitor monUpload = Monitor.Read(uploadName);

      // Equals is called on monLocal, and monLocal.Mismatches is what the mismatch dialog lists,
      // so this comparison has to run first.
      bool match = monLocal.Equals(monUpload);
      if (match)
      {
       if (!settings.AlwaysUseMonitorLif)
       {
        MessageBox.Show(resourceManager.GetString("strLifsMatch"));
       }
      }
      else
      {
       // With AlwaysUseMonitorLif set, differences are accepted without asking, and a match shows
       // no message.
       bool process = settings.AlwaysUseMonitorLif;
       if (!process)
       {
        FormLifMismatch form = new FormLifMismatch();
        form.DisplayItems = new ArrayList(monLocal.Mismatches);
        form.StartPosition = FormStartPosition.CenterParent;
        if (form.ShowDialog() == DialogResult.OK)
        {
         process = true;
        }
       }

       if (process)
       {
        // A name mismatch means the upload belongs to another location. If no file exists at the
        // name built with false, the name is built again with true, the upload is copied there and
        // a new location is created. Otherwise the user decides whether to overwrite, and the form
        // switches to the uploaded name in either case.
        if (monLocal.Mismatches.Contains("Monitor name"))
        {
         localName = CreateConfigName(monUpload.Name, false);
         if (!File.Exists(localName))
         {
          localName = CreateConfigName(monUpload.Name, true);
          File.Copy(uploadName, localName, true);
          CreateLocation(monUpload.Name, localName);
         }
         else
         {
          if (MessageBox.Show("Uploaded location " + monUpload.Name + " already exist, overwrite local location?", 
                              "Location Conflict",
                                 MessageBoxButtons.YesNo) == DialogResult.Yes)
          {
           File.Copy(uploadName, localName, true);
          }
          monConfig.LocationName = monUpload.Name;
         }
        }
        else
        {
         // Otherwise the upload replaces the current location's config file. lastLocation is
         // cleared before LoadLocationInfo reloads the form from that file.
         lastLocation = null;
         File.Copy(uploadName, loc.ConfigFile, true);
         LoadLocationInfo(loc, LocationMode.Existing);
        }
       }
      }
     }
    }
    catch (Exception e)
    {
     MessageBox.Show(e.Message);
    }
    finally
    {
     // f is only non-null here when an exception happened between opening and closing the stream.
     if (f != null)
     {
      f.Close();
      f = null;
     }
     Cursor.Current = Cursors.Default;
     SetStatus(resourceManager.GetString("strReady"));
    }
   }
  }

  /// <summary>
  /// Handles the upload of the monitor configuration via FTP.
  /// </summary>
  private void UploadXmlFtp()
  {
   try
   {
    // If UpdateLocation throws, the outer catch reports the error and nothing is downloaded.
    UpdateLocation();

    Location loc = monConfig.SelectedLocation;
    string locationPath = Path.GetDirectoryName(loc.ConfigFile);

    EchoDataDelivery delivery = (EchoDataDelivery)GetDevice(DeviceType.EchoDataDelivery);
    if (delivery != null)
    {
     // Only the first FTP server entry is used. It must have operations enabled and a non-empty
     // server name, and a missing delivery device gets the same message.
     if (!delivery.FtpServers[0].EnableOperations || delivery.FtpServers[0].Server == string.Empty)
     {
      MessageBox.Show("You must configure the Data Delivery device for Operations mode.");
      return;
     }
    }
    else
    {
     MessageBox.Show("You must configure the Data Delivery device for Operations mode.");
     return;
    }

    Cursor.Current = Cursors.WaitCursor;

    string localName = loc.ConfigFile;
    string uploadName = string.Format("{0}\\upload.xml", Path.GetDirectoryName(loc.ConfigFile));

    string server = delivery.FtpServers[0].Server;
    string username = delivery.FtpServers[0].Username;
    string password = delivery.FtpServers[0].Password;
    bool usePassive = delivery.FtpServers[0].Mode == FtpMode.Passive;
    int serialNumber = monConfig.SerialNumber;
    // For location "Site1" this looks for "Site1.xml" in the folder "<Folder>/Site1".
    string remoteConfigName = string.Format("{0}.xml", loc.LocationName);

    string directory = string.Format("{0}/{1}", delivery.FtpServers[0].Folder, 
     loc.LocationName);

    GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.EnableSSL = delivery.FtpServers[0].EnableFTPs;
    string[] fileList = GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.GetDirectoryFiles(server, username, password, 
     directory, usePassive);

    string downloadConfiguration = null;
    // Each listing entry is split on '/', and only entries with exactly two parts are checked; the
    // second part is compared without regard to case. For example, "Site1/site1.XML" matches
    // "Site1.xml", while a bare "Site1.xml" with no slash is skipped.
    foreach (string item in fileList)
    {
     string[] tokens = item.Split('/');
     if (tokens.Length == 2)
     {
      string pathName = tokens[1];
      if (string.Compare(pathName, remoteConfigName, true) == 0)
      {
       downloadConfiguration = pathName;
       break;
      }
     }
    }

    if (downloadConfiguration != null)
    {
     SetStatus(string.Format(resourceManager.GetString("strUploadingFile"), downloadConfiguration));
     // The file is downloaded to the same local upload.xml that the serial path uses.
     GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.DownloadFile(server, username, password, directory, 
      downloadConfiguration, uploadName, usePassive);

     Monitor monLocal = Monitor.Read(localName);
     Monitor monUpload = Monitor.Read(uploadName);

     bool match = monLocal.Equals(monUpload);
     // The comparison works as in UploadXml, but a monitor-name mismatch gets no special handling
     // here: any accepted mismatch overwrites the current location's config.
     if (match)
     {
      if (!settings.AlwaysUseMonitorLif)
      {
       MessageBox.Show(resourceManager.GetString("strLifsMatch"));
      }
     }
     else
     {
      bool process = settings.AlwaysUseMonitorLif;
      if (!process)
      {
       FormLifMismatch form = new FormLifMismatch();
       form.DisplayItems = new ArrayList(monLocal.Mismatches);
       form.StartPosition = FormStartPosition.CenterParent;
       if (form.ShowDialog() == DialogResult.OK)
       {
        process = true;
       }
      }

      if (process)
      {
       lastLocation = null;
       File.Copy(uploadName, loc.ConfigFile, true);
       LoadLocationInfo(loc, LocationMode.Existing);
      }
     }
    }
    else
    {
     // When no matching file is found, nothing local is changed.
     MessageBox.Show("No configuration to upload.");
    }
   }
   catch (Exception e)
   {
    MessageBox.Show(e.Message);
   }
   finally
   {
    Cursor.Current = Cursors.Default;
    SetStatus(resourceManager.GetString("strReady"));
   }
  }

  
  /// <summary>
  /// Connects to a monitor.
  /// </summary>
  /// <returns>True if the connection succeeded.</returns>
  private bool Connect()
  {
    bool success = false;
      try
      {
      // UpdateLocation runs first so SelectedLocation reflects the form. A missing location or
      // config file returns false before any link is opened, and the finally block still disables
      // Advanced and clears Online.
      UpdateLocation();
      Location loc = monConfig.SelectedLocation;
      if (loc == null || loc.ConfigFile == null || !File.Exists(loc.ConfigFile))
      {
        return false;
      }

      Cursor.Current = Cursors.WaitCursor;

      // An open link is reused and all setup below is skipped. Only IsConnected decides this.
      if (conn != null && conn.YappComm.CommInterface.IsConnected)
      {
        success = true;
      }
      else
      {
        string remoteAddressOrPort = null;
        string localPort = null;
        // The debug log file name depends on the link type. Serial, modem and Bluetooth use the
        // port name (its last part, where the port is a device path) followed by BUG.TXT, and
        // Ethernet uses TCPIP.TXT.
        string connectLog = string.Format("{0}\\LOG\\", userFolder);
        switch (monConfig.Connect)
        {
          case ConnectionType.RasDialAut:
          localPort = settings.ModemPort;
          remoteAddressOrPort = monConfig.LinkPath;
          connectLog += string.Format("{0}BUG.TXT",
            Path.GetFileName(settings.ModemPort));
          break;

          case ConnectionType.Ethernet:
          remoteAddressOrPort = monConfig.LinkPath;
          connectLog += "TCPIP.TXT";
          break;

          case ConnectionType.Bluetooth:
          localPort = settings.BluetoothPort;
          remoteAddressOrPort = monConfig.LinkPath;
          connectLog += string.Format("{0}BUG.TXT",
            Path.GetFileName(settings.BluetoothPort));
          break;

          case ConnectionType.Serial:
          default:
          localPort = settings.SerialPort;
          connectLog += string.Format("{0}BUG.TXT",
            Path.GetFileName(settings.SerialPort));
          break;
        }

        // The receive buffer and counter are reset before the character handler is attached. The
        // finally block clears them again whatever the result.
        connectBuffer = new byte[1024];
        connectBytesReceived = 0;

        conn = new Connection(connectLog);
        // 19200 is the default rate. The switch below raises it to 115200 when GetSeries reports
        // 9000.
        conn.BaudRate = 19200;
        conn.onStatusMsg += new StatusMessageDelegate(StatusMessageHandler);
        conn.onReceiveCharacters += 
          new ReceivedCharactersDelegate(ReceivedCharactersHandler);

        if (monConfig.Connect == ConnectionType.RasDialAut)
        {
          conn.ScriptFolder = userFolder;
        }

        // serial and baud start at 8000 and 0. GetSeries may overwrite them through ref, and both
        // are then passed to conn.Connect.
        short serial=8000;
        short baud = 0;
        GetSeries(ref serial, ref baud);

        switch (serial)
        {
          case 9000:
          conn.BaudRate = 115200;
          break;
        }

        SetStatus(resourceManager.GetString("strConnecting"));
        ConnectionType type = monConfig.Connect;
        ConnectResult result = conn.Connect(type,
          serial, baud, monConfig.SerialNumber,
          remoteAddressOrPort, localPort, false);

        TritonSystemInformation sysInfo = null;

        switch (result)
        {
          case ConnectResult.Success:
          case ConnectResult.ModelNotFound:
          // Success and ModelNotFound both keep the link. ModelNotFound only shows a warning
          // first.
          if (result == ConnectResult.ModelNotFound)
          {
            MessageBox.Show(resourceManager.GetString("strErrorRetrievingSerialNumber"));
          }

          // Once connected, the character handler is detached. Removing a new delegate instance
          // works because delegates compare equal when they share the same target and method.
          conn.onReceiveCharacters -= 
            new ReceivedCharactersDelegate(ReceivedCharactersHandler);

          success = true;
          buttonConnect.Text = resourceManager.GetString("strHangup");
          buttonConnect.BackColor = Color.Green;
          
          // System information is read only for series 8000 over Serial. This sysInfo later
          // decides whether high-speed serial is switched on.
          if (serial == 8000 &&
            type == ConnectionType.Serial)
          {
            SetStatus(resourceManager.GetString("strRetrievingSystemInformation"));
            sysInfo = conn.YappComm.TritonGetSystemInformation();
          }

          SetStatus(resourceManager.GetString("strConnected"));
          break;

          case ConnectResult.InvalidID:
          // An invalid ID takes one of three paths. With AlwaysUseMonitorLif and series 8000, the
          // monitor's serial number is adopted into the config. Series 9000, or 8000 over
          // Ethernet, drops the link. Any other case asks the user through HandleIncorrectID.
          if (settings.AlwaysUseMonitorLif && serial == 8000)
          {
            // The device id is the monitor ID modulo 100. For example, 1234 gives 34, and later
            // requests are addressed with it.
            conn.YappComm.DeviceId = conn.MonitorID%100;
            SetStatus(resourceManager.GetString("strRetrievingSystemInformation"));
            sysInfo = conn.YappComm.TritonGetSystemInformation();
            monConfig.SerialNumber = sysInfo.SerialNumber;
            UpdateLocation();
            success = true;

            conn.onReceiveCharacters -= 
              new ReceivedCharactersDelegate(ReceivedCharactersHandler);

            success = true;
            buttonConnect.Text = resourceManager.GetString("strHangup");
            buttonConnect.BackColor = Color.Green;
            SetStatus(resourceManager.GetString("strConnected"));
          }
          else if (serial == 9000 ||
                  (serial == 8000 && type == ConnectionType.Ethernet))
          {
            MessageBox.Show(string.Format("Incorrect serial number.  Monitor returned {0}",
            conn.MonitorID));
            conn.HangUp();
            conn = null;

            SetStatus("Disconnected, incorrect ID");
          }
          else
          {
            success = HandleIncorrectID(out sysInfo);
          }
          break;

          case ConnectResult.InvalidModel:
          MessageBox.Show(string.Format("Incorrect monitor model.  The monitor returned {0}",
            GetMonitorName(serial, conn.Model)));
          conn.HangUp();
          conn = null;
          SetStatus("Disconnected, incorrect model");
          break;

          case ConnectResult.AuthenticationDenied:
          MessageBox.Show(resourceManager.GetString("AuthenticationDenied"));
          conn.HangUp();
          conn = null;
          SetStatus(resourceManager.GetString("strDisconnected"));
          break;

          case ConnectResult.AuthenticationError:
          MessageBox.Show(resourceManager.GetString("AuthenticationError"));
          conn.HangUp();
          conn = null;
          SetStatus(resourceManager.GetString("strDisconnected"));
          break;

          case ConnectResult.CommunicationInterfaceError:
          MessageBox.Show("Communication Interface Error");
          // Unlike the cases above, this case and the default case drop conn without calling
          // HangUp.
          conn = null;
          SetStatus(resourceManager.GetString("strDisconnected"));
          break;

          default:
          MessageBox.Show(resourceManager.GetString("strUnableToConnect"));
          conn = null;
          SetStatus(resourceManager.GetString("strDisconnected"));
          break;
        }

        if (success)
        {
          // For series 8000, BlocksToStream is set to 32 only when streaming is enabled and either
          // the link is Ethernet with local communications status on, or the link is Serial. A
          // Serial link whose system information reports HighSpeedSerial also switches to high
          // speed. Series 9000 always gets 32.
          switch (serial)
          {
            case 8000:
            SetStatus(resourceManager.GetString("strRetrievingCommunicationInformation"));
            InitializationInfo info = conn.YappComm.GetInitializationInfo(false);

            if (conn.YappComm.StreamStatus == StreamStatus.Enabled)
            {
              if (type == ConnectionType.Ethernet && info.LocalCommunicationsStatus)
              {
                conn.YappComm.BlocksToStream = 32;
              }
              else if (type == ConnectionType.Serial)
              {
                conn.YappComm.BlocksToStream = 32;
                if ((sysInfo != null) && sysInfo.HighSpeedSerial)
                {
                  SetHighSpeedSerial();
                }
              }
            }

            System.Diagnostics.Debug.WriteLine(string.Format("Block to stream is {0}", conn.YappComm.BlocksToStream));
            break;

            case 9000:
            conn.YappComm.BlocksToStream = 32;
            break;
          }
        }
      }
    }
    catch (Exception e)
    {
      // On any exception, the code tries to hang up, ignoring any error from that, and then drops
      // conn so the next call builds a new link.
      success = false;
      MessageBox.Show(e.Message);
      try
      {
        if (conn != null)
        {
          conn.HangUp();
        }
      }
      catch
      {
      }
      conn = null;
      SetStatus(resourceManager.GetString("strDisconnected"));
    }
    finally
    {
      Cursor.Current = Cursors.Default;
      connectBuffer = null;
      connectBytesReceived = 0;

      // Both the Advanced button and the Online flag follow success on every path, including the
      // early return.
      buttonAdvanced.Enabled = success;
      monConfig.Online = success;
    }

    return success;
  }

  /// <summary>
  /// Configures the monitor for high speed serial communications.
  /// </summary>
  private void SetHighSpeedSerial()
  {
   try
   {
    // Errors are only reported, and the existing connection is kept.
    if (conn != null && conn.YappComm != null)
    {
     SetStatus(resourceManager.GetString("strSettingHighSpeedCommunications"));
     conn.YappComm.SetHighSpeedSerial();
    }
   }
   catch (Exception e)
   {
    MessageBox.Show(string.Format(resourceManager.GetString("strErrorSettingHighSpeedComm"), e.Message));
   }
  }

  /// <summary>
  /// Handles a monitor returning an incorrect serial number.
  /// </summary>
  /// <param name="sysInfo">Returns the system information of the monitor if the
  /// user chooses to update it.</param>
  /// <returns>True if the connection is kept.</returns>
  private bool HandleIncorrectID(out TritonSystemInformation sysInfo)
  {
   bool success = false;

   // The dialog shows both IDs. Cancelling it hangs up and sets conn to null.
   FormIDMismatch form = new FormIDMismatch();
   form.MonitorID = conn.MonitorID;
   form.LIFID = monConfig.SerialNumber;
   form.StartPosition = FormStartPosition.CenterParent;

   sysInfo = null; 
   if (form.ShowDialog() == DialogResult.OK)
   {
    // Choosing the monitor's ID adopts it into the config. Through Yapp, the serial number is read
    // from the system information after addressing the device as MonitorID % 100; without Yapp,
    // MonitorID itself is used.
    if (form.CorrectID == CorrectID.Monitor)
    {
     if (conn.YappComm != null)
     {
      conn.YappComm.DeviceId = conn.MonitorID%100;
      sysInfo = conn.YappComm.TritonGetSystemInformation();
      monConfig.SerialNumber = sysInfo.SerialNumber;
     }
     else
     {
      monConfig.SerialNumber = conn.MonitorID;
     }
     UpdateLocation();
    }
    else
    {
     // Choosing the config's ID writes it into the monitor. For example, with config 2005 and
     // monitor 1007, the system information is read and written back at DeviceId 7, then DeviceId
     // becomes 5 so later requests reach the renumbered monitor.
     if (conn.YappComm != null)
     {
      Yapp y = conn.YappComm;
      int lifID = monConfig.SerialNumber%100;

      y.DeviceId = conn.MonitorID%100;

      SetStatus(resourceManager.GetString("strRetrievingSystemInformation"));
      sysInfo = y.TritonGetSystemInformation();
      sysInfo.SerialNumber = monConfig.SerialNumber;
      SetStatus(resourceManager.GetString("strUpdatingSystemInformation"));
      y.TritonSetSystemInformation(sysInfo);
      y.DeviceId = lifID;
     }
     else
     {
      AccuYapp a = conn.AccuYappComm;

      SetStatus(resourceManager.GetString("strRetrievingSiteParameters"));
      // Without Yapp, the site parameters are cast to FlowSharkSiteParameters and the serial
      // number is stored as text. Any other parameter type throws InvalidCastException, which
      // Connect's catch reports.
      SiteParameters pars = a.GetSiteParameters(false);
      ((FlowSharkSiteParameters)pars).SerialNumber =
       monConfig.SerialNumber.ToString();

      SetStatus(resourceManager.GetString("strUpdatingSiteParameters"));
      a.SetSiteParameters(false, pars);
     }
    }

    conn.onReceiveCharacters -=
     new ReceivedCharactersDelegate(ReceivedCharactersHandler);

    success = true;
    buttonConnect.Text = resourceManager.GetString("strHangup");
    buttonConnect.BackColor = Color.Green;
    SetStatus(resourceManager.GetString("strConnected"));
   }
   else
   {
    conn.HangUp();
    conn = null;

    SetStatus(resourceManager.GetString("strDisconnected"));
   }


   return success;
  }

  /// <summary>
  /// Confirms the device by applying the device's confirmation method.
  /// </summary>
  /// <param name="device">Device to confirm</param>
  private void ConfirmDevice(GARVOVAN.Profile.Utilities.XmlConfiguration.Device device)
  {
    try
    {
      // TritonPlus only gets a not-applicable message and no connection is made.
      MonitorType type = (MonitorType)monConfig.Series;
      switch (type)
      {
        case MonitorType.TritonPlus:
        MessageBox.Show(resourceManager.GetString("strConfirmationsNotApplicable"));
        break;

        default:
        if (Connect())
        {
          Location loc = monConfig.SelectedLocation;
          // InstallationNumber 1 selects the pipe height of monPtConfig2; any other value uses
          // monPtConfig1's.
          float pipeHeight = monPtConfig1.PipeHeight;
          if (device.InstallationNumber == 1)
          {
            pipeHeight = monPtConfig2.PipeHeight;
          }

          switch (device.Type)
          {
            // Flash and latch devices use the manhole depth in place of a pipe height.
            case DeviceType.doFlash:
            case DeviceType.doLatch:
            pipeHeight = monConfig.ManholeDepth;
            break;
          }

          FormConfirm formConfirm = new FormConfirm(conn, device,
            pipeHeight,
            loc, monConfig.TimeZoneOffset,
            unitsInformation, settings.DataType);
          formConfirm.ShowDialog();

          // The location is archived only when the confirmation form reports that it wrote a
          // confirmation.
          if (formConfirm.WroteConfirmation)
          {
            AddLocationToArchive(loc, null, null, true);
          }
        }
        break;
      }
    }
    catch (Exception e)
    {
      MessageBox.Show(e.Message);
    }
    finally
    {
      SetStatus(resourceManager.GetString("strReady"));
    }
  }

  /// <summary>
  /// Tells the monitor to stop all communications.
  /// </summary>
  private void Abort()
  {
   try
   {
    // With a link open, the shared abort flag and YappComm.Abort are set; AccuYappComm is not
    // touched here. On FTP with no link, only the flag is set. Abort never hangs up.
    if (conn != null)
    {
     abort = true;
     SetStatus(resourceManager.GetString("strWaitingForAbort"));

     if (conn.YappComm != null)
     {
      conn.YappComm.Abort = true;
     }
    }
    else if (monConfig.Connect == ConnectionType.Ftp)
    {
     abort = true;
    }
   }
   catch (Exception e)
   {
    MessageBox.Show(string.Format(resourceManager.GetString("strErrorAborting"), e.Message));
   }
  }

  /// <summary>
  /// Reads the devices that are visible in the configuration screen.
  /// </summary>
  private void ReadAllDevices(short monitoringPoint)
  {
   try
   {
    if (Connect())
    {
     ArrayList output = new ArrayList();
     Location loc = monConfig.SelectedLocation;
     ReadDevice read = new ReadDevice(conn, loc, monConfig.TimeZoneOffset);

     // Monitoring point 1 selects monPtConfig1; any other value selects monPtConfig2.
     MonitoringPointConfiguration pt = monitoringPoint == 1 ? monPtConfig1 : monPtConfig2;
     read.PipeHeight = pt.PipeHeight;
     read.ManholeDepth = monConfig.ManholeDepth;

     Monitor mon = Monitor.Read(loc.ConfigFile);

     System.Collections.Generic.List<GARVOVAN.Profile.Utilities.XmlConfiguration.DetailedPipeTableEntry> list = null;
     // A pipe table is only built for Detailed installations; otherwise null is passed to the
     // form.
     if (pt.InstallationType == InstallationType.Detailed)
     {
      list = pt.GetPipeTable();
     }

     FormReadAll form = new FormReadAll(loc, GetMonitorType(), read,
      pt.Devices, unitsInformation, list, pt.Silt);
     form.StartPosition = FormStartPosition.CenterParent;
     form.ShowDialog();
    }
   }
   catch (Exception e)
   {
    MessageBox.Show(string.Format(resourceManager.GetString("strErrorReadingDevices"), e.Message));
   }
  }

  /// <summary>
  /// Hangs up the phone.
  /// </summary>
  private void Hangup()
  {
   // The cleanup in finally runs even if HangUp throws, so conn always ends up null and the button
   // is set back to Connect.
   Cursor.Current = Cursors.WaitCursor;
   try
   {
    if (conn != null)
    {
     SetStatus(resourceManager.GetString("strDisconnecting"));
     conn.HangUp();
    }
   }
   catch (Exception e)
   {
    MessageBox.Show(e.Message);
   }
   finally
   {
    SetStatus(resourceManager.GetString("strDisconnected"));
    buttonConnect.Text = resourceManager.GetString("strConnect");
    buttonConnect.BackColor = Color.Red;
    conn = null;
    ClearMonitorStatus();
    Cursor.Current = Cursors.Default;
   }
   monConfig.Online = false;
   buttonAdvanced.Enabled = false;
  }

  
  /// <summary>
  /// Displays the online help.
  /// </summary>
  private void ShowHelp()
  {
   // The help file is looked up in the folder of the running executable.
   string help = string.Format("{0}\\GARVOVAN_Qstart_Online_Help.chm", 
    Path.GetDirectoryName(Application.ExecutablePath));
   Help.ShowHelp(this, help);
  }

  /// <summary>
  /// Setup the tool tips for the form.
  /// </summary>
  private void LoadToolTips()
  {
   toolTip.SetToolTip(buttonConnect, resourceManager.GetString("strMainConnect"));
   toolTip.SetToolTip(buttonCollect, resourceManager.GetString("strMainCollect"));
   toolTip.SetToolTip(buttonActivate, resourceManager.GetString("strMainActivate"));
   toolTip.SetToolTip(buttonArchive, resourceManager.GetString("strMainArchive"));
   toolTip.SetToolTip(buttonData, resourceManager.GetString("strMainData"));
   toolTip.SetToolTip(buttonDefault, resourceManager.GetString("strMainDefault"));
   toolTip.SetToolTip(buttonLogs, resourceManager.GetString("strMainLogs"));
   toolTip.SetToolTip(buttonNew, resourceManager.GetString("strMainNew"));
   toolTip.SetToolTip(buttonSave, resourceManager.GetString("strMainSave"));
   toolTip.SetToolTip(buttonSetDefault, resourceManager.GetString("strMainSetDefault"));
   toolTip.SetToolTip(buttonSettings, resourceManager.GetString("strMainSettings"));
   toolTip.SetToolTip(buttonStatus, resourceManager.GetString("strMainStatus"));
   toolTip.SetToolTip(buttonUpgrade, resourceManager.GetString("strMainUpgrade"));
   toolTip.SetToolTip(buttonUpload, resourceManager.GetString("strMainUpload"));
   toolTip.SetToolTip(buttonHelp, resourceManager.GetString("strMainHelp"));
  }

  /// <summary>
  /// Sets the abort property of the Yapp objects.
  /// </summary>
  /// <param name="enable">Indicates if the abort should be enabled or 
  /// disabled.</param>
  private void SetupAbort(bool enable)
  {
   // This can be called from a worker thread, so it re-enters itself on the UI thread through
   // Invoke, which waits until the call completes.
   if (this.InvokeRequired)
   {
    this.Invoke(new SendBoolean(SetupAbort), new object[]{enable});
   }
   else
   {
    // Both enabling and disabling clear the abort flags first. Only one protocol object is reset,
    // and YappComm takes priority when both exist.
    abort = false;
    if (conn != null)
    {
     if (conn.YappComm != null)
     {
      conn.YappComm.Abort = false;
     }
     else if (conn.AccuYappComm != null)
     {
      conn.AccuYappComm.Abort = false;
     }
    }
    
    // Enabling turns the connect button into a yellow Abort button. Disabling restores Hangup or
    // Connect depending on whether conn is still set.
    if (enable)
    {
     SetButtonInfo(buttonConnect, Color.Yellow, resourceManager.GetString("strAbort"));
    }
    else
    {
     if (conn != null)
     {
      SetButtonInfo(buttonConnect, Color.Green, resourceManager.GetString("strHangup"));
     }
     else
     {
      SetButtonInfo(buttonConnect, Color.Red, resourceManager.GetString("strConnect"));
     }
    }

    MonitorType type = (MonitorType)monConfig.Series;

    // Enabling disables every visible command button except Connect. Disabling re-enables them,
    // except that Advanced and Upload are enabled only for TritonPlus, Eagle and Hawk. Hidden
    // buttons are left as they are.
    foreach (Button btn in groupBoxCommands.Controls)
    {
     if (btn.Visible && btn != buttonConnect)
     {
      if (!enable)
      {
       if (btn == buttonAdvanced || btn == buttonUpload)
       {
        switch (type)
        {
         case MonitorType.TritonPlus:
         case MonitorType.Eagle:
         case MonitorType.Hawk:
          btn.Enabled = true;
          break;

         default:
          btn.Enabled = false;
          break;
        }
       }
       else
       {
        btn.Enabled = true;
       }
      }
      else
      {
       btn.Enabled = false;
      }
     }
    }
   }
  }


 }
}
