/*
 * Activates a monitor for a location in one of two ways and then records an activation log.
 * Activate reads the location's configuration file, sends it to the device over the connection,
 * sets the device clock and reads back its status. ActivateFtp instead uploads the configuration
 * file to an FTP folder and adds a download entry to that location's tasklist. Both paths store
 * their outcome in the shared result and terminationMessage fields before the log is built.
 * WriteActivateLog then reads the configuration again and, only when the result is Success, adds
 * parameters for each configured device and a short list of active device codes. Status text and
 * download progress go out through the optional events, and localized text comes from a resource
 * manager that every constructor loads.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Reflection;

using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Communications.Devices;
using ComboPressureParameters = GARVOVAN.Profile.Utilities.Logs.ComboPressureParameters;
using ComboUltrasonicParameters = GARVOVAN.Profile.Utilities.Logs.ComboUltrasonicParameters;
using ComboDownwardVelocityParameters = GARVOVAN.Profile.Utilities.Logs.ComboDownwardVelocityParameters;
using ComboUpwardUltrasonicParameters = GARVOVAN.Profile.Utilities.Logs.ComboUpwardUltrasonicParameters;
using ComboTemperatureParameters = GARVOVAN.Profile.Utilities.Logs.ComboTemperatureParameters;
using XIOParameters = GARVOVAN.Profile.Utilities.Logs.XIOParameters;
using AnalogParameters = GARVOVAN.Profile.Utilities.Logs.AnalogParameters;
using ClockParameters = GARVOVAN.Profile.Utilities.Logs.ClockParameters;
using FlowLossParameters = GARVOVAN.Profile.Utilities.Logs.FlowLossParameters;
using EchoClock = GARVOVAN.Profile.Utilities.XmlConfiguration.EchoClock;
using EchoAlarm = GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm;
using Logicals = GARVOVAN.Profile.Utilities.DataProcess.Logicals;
using SamplerParameters = GARVOVAN.Profile.Utilities.Logs.SamplerParameters;
using InclinometerParameters = GARVOVAN.Profile.Utilities.Logs.InclinometerParameters;
using ComboVelocityParameters = GARVOVAN.Profile.Utilities.Logs.ComboVelocityParameters;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Holds the inputs and the outcome of one activation. Public methods read the location's
    /// configuration file through loc, and the device-facing methods also need conn. result and
    /// terminationMessage are written by the activation paths and then read both by the log writer
    /// and by callers through the Result and TerminationMessage properties.
    /// </summary>
    class ActivateMonitor
    {
        #region Member Variables

        /// <summary>
        /// Only the first two constructors set this. ActivateXml, DeactivateEcho, SetIpAddress and
        /// OldActivate all use conn.YappComm, so an instance built without a connection can run
        /// only paths that avoid them, such as ActivateFtp and OfflineActivationData.
        /// </summary>
        Connection conn = null;
        Location loc = null;
        /// <summary>
        /// Only the first constructor changes this default. It chooses the series text in the
        /// status record, whether long-range depth devices get the Echo parameter class, and
        /// whether the LRD code in the active device list ends in "1".
        /// </summary>
        MonitorType monitorType = MonitorType.TritonPlus;
        /// <summary>
        /// Sent to the device as an entry of the UNITS$ string array in GetUnitTitles, next to
        /// csvDecimal, after the date-time pattern.
        /// </summary>
        char csvDelimiter = ',';
        string csvDecimal = ".";
        UnitsInformation unitsInformation = null;
        /// <summary>
        /// Read by SetIpAddress, which also overwrites it with the converted text it sends to the
        /// device.
        /// </summary>
        string ipAddress = null;
        string applicationFolder = null;
        string userFolder = null;
        /// <summary>
        /// Stays 0 unless the first constructor sets it. It is written into every activation log as
        /// a string, so a log made through the other constructors shows "0".
        /// </summary>
        int serialNumber = 0;
        string connectString = null;
        bool generateEchoXml = true;
        /// <summary>
        /// Created in every constructor, so each SetStatus call and termination message can look up
        /// its text by key, for example strSuccess or strReady.
        /// </summary>
        ResourceManager resourceManager = null;
        /// <summary>
        /// Starts as Failed. ActivateXml sets it to Success once the configuration is sent and the
        /// clock is set, and ActivateFtp sets it to Success or Failed. WriteActivateLog uses it to
        /// decide whether device parameters go into the log.
        /// </summary>
        ActivateResult result = ActivateResult.Failed;
        /// <summary>
        /// Set to the localized success text or to the message of the exception that ended the
        /// activation. It is passed into the activation log and exposed through TerminationMessage.
        /// </summary>
        string terminationMessage = null;


        #endregion

        #region Events

        /// <summary>
        /// Every event may have no subscriber. SetStatus and SetDownload check for null before
        /// raising, and the remaining delegates are handed to the YappComm calls as they are.
        /// </summary>
        public event StatusMessage onStatusMessage = null;
        public event TritonDownload onTritonDownload = null;
        /// <summary>
        /// Passed straight into conn.YappComm.Activate by OldActivate for its progress reports.
        /// </summary>
        public event ActivateEventDelegate onActivateEvent = null;
        /// <summary>
        /// Raised once per ActivateXml with battery voltage, sample rate, device time and the PC
        /// time of the reading.
        /// </summary>
        public event UpdateMonitorStatus onMonitorStatus = null;
        public event EchoEventDelegate onEchoEvent = null;
        public event EchoDownload onEchoDownload = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets everything that device activation and the log need, including the monitor type,
        /// serial number and connect string that end up in the log.
        /// </summary>
        public ActivateMonitor(Connection Conn, Location Loc, MonitorType Type, UnitsInformation units, string appFolder, string userDataFolder, int serNum, string connString)
        {
            conn = Conn;
            loc = Loc;
            monitorType = Type;
            unitsInformation = units;
            applicationFolder = appFolder;
            userFolder = userDataFolder;
            serialNumber = serNum;
            connectString = connString;
            LoadResourceManager();
        }

        /// <summary>
        /// Leaves monitorType at TritonPlus, serialNumber at 0 and connectString null, so logs made
        /// through this instance carry those defaults.
        /// </summary>
        public ActivateMonitor(Connection connection, Location Loc, UnitsInformation units, string userDataFolder)
        {
            conn = connection;
            loc = Loc;
            unitsInformation = units;
            userFolder = userDataFolder;
            LoadResourceManager();
        }

        /// <summary>
        /// Without a connection, conn stays null; use this instance only for the FTP or offline
        /// paths.
        /// </summary>
        public ActivateMonitor(Location Loc, UnitsInformation units, string userDataFolder)
        {
            loc = Loc;
            unitsInformation = units;
            userFolder = userDataFolder;
            LoadResourceManager();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Write-only; the value is consumed and rewritten by SetIpAddress.
        /// </summary>
        public string IpAddress
        {
            set { ipAddress = value; }
        }

        /// <summary>
        /// Write-only; used when GetUnitTitles builds the string array sent to the device.
        /// </summary>
        public char CsvDelimiter
        {
            set { csvDelimiter = value; }
        }

        public string CsvDecimal
        {
            set { csvDecimal = value; }
        }

        /// <summary>
        /// Holds the outcome of the last Activate or ActivateFtp call; Failed until one of them
        /// succeeds.
        /// </summary>
        public ActivateResult Result
        {
            get { return result; }
        }

        /// <summary>
        /// Null until an activation method finishes its first try block.
        /// </summary>
        public string TerminationMessage
        {
            get { return terminationMessage; }
        }

        public bool GenerateEchoXml
        {
            set
            {
                generateEchoXml = value;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// The base name has to match the embedded resource in this assembly; every localized
        /// status string is read from it by key.
        /// </summary>
        private void LoadResourceManager()
        {
            resourceManager = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", GetType().Assembly);
        }

        /// <summary>
        /// Returns a fixed marker string. Nothing is read from the location, the connection or the
        /// device.
        /// </summary>
        public string OfflineActivationData()
        {
            try
            {
                string mixture = "Offline";

                return mixture;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the device activation and then always writes a log. Any exception from reading the
        /// configuration or from ActivateXml is caught and becomes the termination message, so the
        /// caller sees failure only through Result and TerminationMessage. Exceptions raised while
        /// building or writing the log are not caught and reach the caller.
        /// </summary>
        public void Activate()
        {
            // Initialize termination time
            DateTime startTime = DateTime.MaxValue;

            // Stays null throughout this method and is passed to the log as it is.
            string errorMsg = null;
            Monitor mon = null;
            MonitorStatus status = null;

            // startTime stays at DateTime.MaxValue when Monitor.Read throws, and the second block
            // uses that value as a sign that no timing took place, so elapsed time is logged as 0.
            try
            {
                // If the file cannot be read, mon stays null and the log is written without
                // Modbus, installation or flow data.
                mon = Monitor.Read(loc.ConfigFile);

                // Timing starts after the configuration is parsed, so the elapsed time covers only
                // the download, clock setting and status reading.
                startTime = DateTime.Now;

                // status is created inside ActivateXml after the clock is set. A failure before
                // that point leaves it null, and the log then has no monitor status.
                ActivateXml(mon, ref status);

                SetStatus(resourceManager.GetString("strActivateSuccessful"));

                terminationMessage = resourceManager.GetString("strSuccess");
            }
            catch (Exception e)
            {
                // result is not reset here. It stays Failed unless ActivateXml had already reached
                // its Success assignment before the exception.
                SetStatus(resourceManager.GetString("strReady"));
                terminationMessage = e.Message;
            }

            try
            {
                int elapsedTimeSeconds = 0;
                DateTime stopTime = DateTime.Now;

                // The cast truncates. A start at 10:00:00.0 and a stop at 10:00:42.7 give 42
                // seconds.
                if (startTime != DateTime.MaxValue)
                {
                    // If we got here, termination timer was started, so compute
                    // number of elapsed seconds
                    elapsedTimeSeconds = (int)((stopTime - startTime).TotalSeconds);
                }

                // stopTime is also the time stamp of the log entry, so it matches the end of the
                // elapsed interval.
                ActivateLog actLog = new ActivateLog(GARVOVAN.Profile.Utilities.Logs.Log.LogType.Activate,
                                                     result, loc.LocationName, stopTime, elapsedTimeSeconds, terminationMessage, errorMsg);
                actLog.MonitorStatus = status;

                actLog.SerialNumber = serialNumber.ToString();
                actLog.ConnectString = connectString;

                // mon is null only when Monitor.Read threw in the first block.
                if (mon != null)
                {
                    // The three arrays run in parallel: index i of each holds the latitude,
                    // longitude and description of installation i.
                    int installationCount = mon.Installations.Count;
                    double[] latitudes = new double[installationCount];
                    double[] longitudes = new double[installationCount];
                    string[] descriptions = new string[installationCount];
                    actLog.ModbusID = mon.Communication.ModbusID;
                    actLog.ModbusResponseDelay = (int)mon.Communication.ModbusResponseDelay;

                    actLog.FastRate = mon.SampleRateFast;
                    actLog.ManholeDepth = mon.ManholeDepth;

                    // Copies every installation, unlike the flow arrays below, which cover at most
                    // the first two.
                    for (int i = 0; i < installationCount; i++)
                    {
                        latitudes[i] = mon.Installations[i].Latitude;
                        longitudes[i] = mon.Installations[i].Longitude;
                        descriptions[i] = mon.Installations[i].Description;
                    }

                    actLog.Latitude = latitudes;
                    actLog.Longitude = longitudes;
                    actLog.MpDesc = descriptions;

                    // Only the first installation's type decides whether flow values are logged.
                    // A second installation gets them when it is a flow installation too. HC stays
                    // 0 for installations that are not pipes.
                    if (mon.Installations[0] is FlowInstallation)
                    {
                        // Sized to every installation, but only indices 0 and 1 are filled.
                        // Entries past index 1 keep the default value 0.
                        float[] silt = new float[installationCount];
                        float[] hc = new float[installationCount];
                        int[] depthSensor = new int[installationCount];
                        int[] velocitySensor = new int[installationCount];

                        silt[0] = ((FlowInstallation)mon.Installations[0]).Silt;
                        depthSensor[0] = ((FlowInstallation)mon.Installations[0]).DepthSensor;
                        velocitySensor[0] = ((FlowInstallation)mon.Installations[0]).VelocitySensor;

                        // HC has a value only for pipe installations; other flow installations
                        // leave it at 0.
                        if (mon.Installations[0] is PipeInstallation)
                            hc[0] = ((PipeInstallation)mon.Installations[0]).HC;

                        if (installationCount > 1 && mon.Installations[1] is FlowInstallation)
                        {
                            silt[1] = ((FlowInstallation)mon.Installations[1]).Silt;
                            depthSensor[1] = ((FlowInstallation)mon.Installations[1]).DepthSensor;
                            velocitySensor[1] = ((FlowInstallation)mon.Installations[1]).VelocitySensor;

                            if (mon.Installations[1] is PipeInstallation)
                                hc[1] = ((PipeInstallation)mon.Installations[1]).HC;
                        }

                        actLog.Silts = silt;
                        actLog.HCs = hc;
                        actLog.DepthSensor = depthSensor;
                        actLog.VelocitySensor = velocitySensor;
                    }
                }

                // WriteActivateLog reads the configuration file again and adds device parameters
                // only when result is Success, so a failed activation logs only the fields set
                // here.
                WriteActivateLog(actLog);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Activates by FTP instead of over the connection. It appends to the local configuration
        /// file, uploads it to Folder/LocationName on the server and makes sure the location's
        /// tasklist names the file. Any failure sets Failed and keeps the exception message. A log
        /// is then written, and errors while logging reach the caller.
        /// </summary>
        public void ActivateFtp(FtpHelper helper)
        {
            StreamWriter sw = null;
            try
            {
                string configFile = loc.ConfigFile;
                // Opens in append mode. Each call adds two more empty lines to the local
                // configuration file, so repeated activations make the file longer.
                sw = new StreamWriter(configFile, true);
                sw.WriteLine();
                sw.WriteLine();
                sw.Flush();
                sw.Close();
                // Setting sw to null after the close keeps the finally block from closing it
                // again. The finally block acts only when an exception was thrown between open and
                // close.
                sw = null;

                SetStatus(resourceManager.GetString("strUploadingActivationData"));
                // Builds the remote folder with a forward slash. With Folder "data" and
                // LocationName "Site7" the file goes to "data/Site7".
                string destinationDir = String.Format("{0}/{1}", helper.Folder, loc.LocationName);
                bool usePassive = helper.UsePassive;

                // EnableSSL is set through the FTP type rather than an instance, so it is assigned
                // before the upload and again inside UpdateTasklist before its own transfers.
                FTP.EnableSSL = helper.UseSSL;
                FTP.UploadFile(helper.Server, helper.Username, helper.Password, destinationDir, configFile, Path.GetFileName(configFile), usePassive);
                // The three-argument overload keeps only the file name of configFile for the
                // tasklist entry.
                UpdateTasklist(helper, destinationDir, configFile);

                // Success is reached only after the upload and the tasklist update both finish
                // without an exception.
                result = ActivateResult.Success;
                terminationMessage = resourceManager.GetString("strSuccess");
            }
            catch (Exception e)
            {
                // The message of whichever step failed, upload or tasklist, becomes the
                // termination message.
                result = ActivateResult.Failed;
                terminationMessage = e.Message;
            }
            finally
            {
                // Non-null only when an exception hit between opening and closing the writer.
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                    sw = null;
                }
            }

            try
            {
                // FTP activation logs an elapsed time of 0 and no error message, and uses the
                // current time as the time stamp.
                ActivateLog actLog = new ActivateLog(GARVOVAN.Profile.Utilities.Logs.Log.LogType.Activate,
                                                     result, loc.LocationName, DateTime.Now, 0, terminationMessage, null);

                actLog.SerialNumber = serialNumber.ToString();
                actLog.ConnectString = connectString;

                // Reads the configuration again only for the Modbus fields. If it cannot be read,
                // the exception reaches the caller and no log is written.
                Monitor mon = Monitor.Read(loc.ConfigFile);
                actLog.ModbusID = mon.Communication.ModbusID;
                actLog.ModbusResponseDelay = (int)mon.Communication.ModbusResponseDelay;

                WriteActivateLog(actLog);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Makes sure the tasklist in folder holds the lines "act" and "lif". It downloads the
        /// tasklist into a file named ftpFile beside the configuration, appends only the missing
        /// lines, uploads the result when something was added, and deletes the local copy.
        /// </summary>
        private void UpdateTasklist(FtpHelper helper, string folder)
        {
            string filename = String.Format("{0}_tasklist.txt", loc.LocationName);
            // Joins with a backslash, so the temporary file sits in the configuration file's
            // folder on a Windows-style path.
            string localFilePath = String.Format("{0}\\ftpFile", Path.GetDirectoryName(loc.ConfigFile));

            // Removes any earlier copy so that File.Exists after the download shows only what this
            // download fetched.
            if (File.Exists(localFilePath))
            {
                File.Delete(localFilePath);
            }

            FileStream fs = null;

            try
            {
                FTP.EnableSSL = helper.UseSSL;
                FTP.DownloadFile(helper.Server, helper.Username, helper.Password, folder, filename, localFilePath, helper.UsePassive);
            }
            catch (Exception e)
            {
                // A message containing "550", the FTP reply for an unavailable file, means the
                // tasklist does not exist yet. The method then goes on with no local file and
                // creates a new one. Any other error is rethrown.
                if (e.Message.Contains("550"))
                {
                }
                else
                {
                    throw;
                }
            }

            fs = null;
            try
            {
                bool actExists = false;
                bool lifExists = false;

                if (File.Exists(localFilePath))
                {
                    fs = new FileStream(localFilePath, FileMode.Open, FileAccess.Read);
                    StreamReader strmRdr = new StreamReader(fs);
                    string actBasPath = null;
                    while ((actBasPath = strmRdr.ReadLine()) != null)
                    {
                        // Matches the whole line and ignores case, so "ACT" counts but " act" with
                        // a leading space does not.
                        if (String.Compare(actBasPath, "act", true) == 0)
                        {
                            actExists = true;
                        }
                        if (String.Compare(actBasPath, "lif", true) == 0)
                        {
                            lifExists = true;
                        }
                    }
                    fs.Close();
                    fs = null;
                }

                // When both lines are already present nothing is written or uploaded. For example,
                // a tasklist holding only "ACT" gets "lif" appended and is uploaded again.
                if (!actExists || !lifExists)
                {
                    fs = new FileStream(localFilePath, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);

                    if (!actExists)
                    {
                        sw.WriteLine("act");
                    }

                    if (!lifExists)
                    {
                        sw.WriteLine("lif");
                    }

                    sw.Flush();
                    fs.Close();

                    FTP.UploadFile(helper.Server, helper.Username, helper.Password, folder, localFilePath,
                        filename, helper.UsePassive);
                }

                // The temporary copy is removed whether or not it was uploaded.
                if (File.Exists(localFilePath))
                {
                    File.Delete(localFilePath);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes a stream left open when an exception interrupted reading or writing.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        private void UpdateTasklist(FtpHelper helper, string folder, string filename)
        {
            string tasklistName = String.Format("{0}_tasklist.txt", loc.LocationName);
            // The local copy uses the same name as the remote tasklist and sits in the
            // configuration file's folder, so the delete below removes any file of that name left
            // there.
            string localFilePath = String.Format("{0}\\{1}", Path.GetDirectoryName(loc.ConfigFile), tasklistName);

            if (File.Exists(localFilePath))
            {
                File.Delete(localFilePath);
            }

            FileStream fs = null;

            try
            {
                FTP.EnableSSL = helper.UseSSL;
                FTP.DownloadFile(helper.Server, helper.Username, helper.Password, folder, tasklistName, localFilePath, helper.UsePassive);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("550"))
                {
                }
                else
                {
                    throw;
                }
            }

            fs = null;
            try
            {
                bool filenameExists = false;
                // Only the file name is kept. A configFile of C:\Sites\Site7\Site7.xml gives the
                // entry "D Site7.xml".
                string filenameInDownloadList = String.Format("D {0}", Path.GetFileName(filename));

                if (File.Exists(localFilePath))
                {
                    fs = new FileStream(localFilePath, FileMode.Open, FileAccess.Read);
                    StreamReader strmRdr = new StreamReader(fs);
                    string tasklistEntry = null;
                    while ((tasklistEntry = strmRdr.ReadLine()) != null)
                    {
                        // Compares whole lines, ignoring case, and stops at the first match; a
                        // line with extra spaces does not count.
                        if (String.Compare(tasklistEntry, filenameInDownloadList, true) == 0)
                        {
                            filenameExists = true;
                            break;
                        }
                    }
                    fs.Close();
                    fs = null;
                }

                // FileMode.Append also creates the file, so when the server had no tasklist (a 550
                // reply) the uploaded tasklist holds just this one line.
                if (!filenameExists)
                {
                    fs = new FileStream(localFilePath, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(filenameInDownloadList);

                    sw.Flush();
                    fs.Close();

                    FTP.UploadFile(helper.Server, helper.Username, helper.Password, folder, localFilePath,
                        tasklistName, helper.UsePassive);
                }

                // The local copy is deleted whether or not it was uploaded.
                if (File.Exists(localFilePath))
                {
                    File.Delete(localFilePath);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Sends the configuration to the device and then sets its clock before reading status. The
        /// download has to come first so the device clock is set after the new configuration is in
        /// place. result becomes Success once the clock is set, and status is filled from the
        /// initialization info the device returns.
        /// </summary>
        private void ActivateXml(Monitor mon, ref MonitorStatus status)
        {
            SetDownload(EchoDownloadType.MonitorConfiguration);
            // onEchoEvent is passed through for progress reports during the block transfer.
            conn.YappComm.EchoDownloadFileX(loc.ConfigFile, EchoDownloadType.MonitorConfiguration,
                conn.YappComm.BlocksToStream, onEchoEvent);

            // Start with PC clock
            DateTime setClockTime = DateTime.Now;
            // Both deltas start at zero, so without a clock device, or when the helper leaves them
            // unchanged, the offsets add nothing.
            TimeSpan dstDelta = new TimeSpan(0, 0, 0);
            TimeSpan utcDelta = new TimeSpan(0, 0, 0);
            // When the configuration has a clock device, the time sent is UTC plus its offsets.
            // With a UTC offset of -5 h, a DST delta of +1 h and UTC 15:00, the device is set to
            // 11:00. Otherwise the PC's local time is used.
            Device device = XmlConfigurationHelper.GetDevice(DeviceType.EchoClock, mon);
            if (device != null)
            {
                XmlConfigurationHelper.GetUtcOffsetDelta((EchoClock)device, ref utcDelta, ref dstDelta);
                setClockTime = DateTime.UtcNow + dstDelta + utcDelta;
            }
            // An exception here leaves result at Failed; Activate then records the message.
            conn.YappComm.SetTime(setClockTime);

            SetStatus(resourceManager.GetString("strActivatedReadingStatus"));
            // From this point result stays Success even if reading the status throws; Activate
            // then records that exception's text as the termination message.
            result = ActivateResult.Success;

            // Read the unit status
            InitializationInfo info = conn.YappComm.GetInitializationInfo(false);
            // The host time passed is taken after the status read, so it can differ slightly from
            // the device time reported.
            if (onMonitorStatus != null)
            {
                onMonitorStatus(info.BatteryVoltage, info.SampleRate, info.CurrentMonitorTime, DateTime.Now);
            }

            // Times are stored as strings through Log.DateToString, in the same format as the
            // other log dates.
            status = new MonitorStatus();
            status.CurrentHostTime = Log.DateToString(DateTime.Now);
            status.CurrentMonitorTime = Log.DateToString(info.CurrentMonitorTime);
            status.BasicFaultStatus = info.BasicFaultStatus;
            status.BasicProgramFlag = info.BasicProgramFlag;
            status.BatteryVoltage = info.BatteryVoltage;
            status.DataStorageCapability = info.DataStorageCapability;
            status.EventsPendingStatus = info.EventsPendingStatus;
            status.LocalCommunicationsStatus = info.LocalCommunicationsStatus;
            status.ModelNumber = info.ModelNumber;
            // The series text comes from the configured monitorType, not from the device's reply.
            switch (monitorType)
            {
                case MonitorType.TritonPlus:
                    {
                        status.MonitorSeries = "TRITON+";
                        break;
                    }
                case MonitorType.Echo:
                    {
                        status.MonitorSeries = "ECHO";
                        break;
                    }
                // Every monitor type other than TritonPlus and Echo gets this series text.
                default:
                    {
                        status.MonitorSeries = "RainAlert III";
                        break;
                    }
            }

            status.MonitorTemperature = info.MonitorTemperature;
            status.DataEndTime = Log.DateToString(info.NewestEntryTime);
            status.DataStartTime = Log.DateToString(info.OldestEntryTime);
            status.NumberOfAbnormalResets = info.NumberOfAbnormalResets;
            status.PressureContainmentStatus = info.PressureContainmentStatus;
            status.PromVersion = info.PromVersion;
            // The sample rate from the initialization info is cast to int for the status record.
            status.SampleRate = (int)info.SampleRate;
        }

        /// <summary>
        /// Sets the fast and normal sample and scan rates to zero, saves the configuration file in
        /// place, and downloads it to the device. The local file keeps the zero rates after this
        /// call.
        /// </summary>
        public void DeactivateEcho()
        {
            Monitor mon = Monitor.Read(loc.ConfigFile);

            // The zeroed values are written into the file before the download, because the
            // download reads the file from disk.
            mon.SampleRateFast = 0;
            mon.SampleRateNormal = 0;
            mon.ScanRateFast = 0;
            mon.ScanRateNormal = 0;

            mon.WriteXml(loc.ConfigFile);

            SetDownload(EchoDownloadType.MonitorConfiguration);
            // Uses EchoDownloadFile, while ActivateXml uses EchoDownloadFileX, with the same
            // download type and progress event.
            conn.YappComm.EchoDownloadFile(loc.ConfigFile, EchoDownloadType.MonitorConfiguration,
                conn.YappComm.BlocksToStream, onEchoEvent);
        }

        private void SetCsvConfiguration()
        {
            throw new Exception("Set csv Not implemented!");
        }

        /// <summary>
        /// Appends one entry to each of three parallel lists for one entity: its type as a float, a
        /// name, and a "factor,title" unit string from unitsInformation.
        /// </summary>
        private void AddEntityInformation(int type, int monPt, Logicals log, UnitsMap map,
            ArrayList enttype, ArrayList entname, ArrayList entunit)
        {
            enttype.Add((float)type);

            string entity = log.GetEntityName(type);
            // The format's escaped backslash yields one backslash: monitoring point 2 and entity
            // name E give "MP2\E".
            entname.Add(string.Format("MP{0}\\{1}", monPt, entity));

            Units consolUnits = map.GetUnits(entity);
            // The units for the entity come from map, and the factor and title from
            // unitsInformation, joined by a comma.
            entunit.Add(string.Format("{0},{1}", unitsInformation.GetFactor(consolUnits),
                unitsInformation.GetTitle(consolUnits)));
        }

        /// <summary>
        /// Each SetDownload overload raises its event only when someone subscribed, so calls are
        /// harmless without listeners.
        /// </summary>
        private void SetDownload(TritonDownloadType type)
        {
            if (onTritonDownload != null)
            {
                onTritonDownload(type);
            }
        }

        private void SetDownload(EchoDownloadType type)
        {
            if (onEchoDownload != null)
            {
                onEchoDownload(type);
            }
        }

        /// <summary>
        /// Status text is passed as it is; a key missing from the resources gives null text.
        /// </summary>
        private void SetStatus(string status)
        {
            if (onStatusMessage != null)
            {
                onStatusMessage(status);
            }
        }

        /// <summary>
        /// Reads the configuration file again rather than using a monitor the caller already has.
        /// Device parameters are added only for a successful activation, and the log file is
        /// written in the configuration file's folder.
        /// </summary>
        private void WriteActivateLog(ActivateLog log)
        {
            try
            {
                Monitor mon = Monitor.Read(loc.ConfigFile);
                // A failed activation logs only the fields its caller set.
                if (log.Result == ActivateResult.Success)
                {
                    GetDeviceParameters(log, mon);
                }

                // Log.Result is read here and was set from the result field when the log was
                // created.
                WriteLogs.WriteLogsFile(CommunicationLogs.Activate, Path.GetDirectoryName(loc.ConfigFile), log);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Walks every device in the configuration and adds parameter objects to the log. Most
        /// device types are logged at once. Rain, alarm, battery, temperature, modem and
        /// notification devices are collected first and combined after the loop, because their
        /// parameter objects need more than one device. If a type appears twice, the later device
        /// replaces the earlier one in these holders.
        /// </summary>
        private void GetDeviceParameters(ActivateLog log, Monitor mon)
        {
            // The same device list is fetched again in GetActiveDevices at the end.
            List<Device> devices = XmlConfigurationHelper.GetDevices(mon);

            EchoRain rainDevice = null;
            EchoAlarm alarmDevice = null;
            EchoNotification notificationDevice = null;
            EchoBattery batteryDevice = null;
            EchoTemperature temperatureDevice = null;
            EchoModem modemDevice = null;

            foreach (Device device in devices)
            {
                // Pipe height is looked up for every device, though only the combo loggers use it.
                float height = XmlConfigurationHelper.GetPipeHeight(mon, device.InstallationNumber);

                switch (device.Type)
                {
                    case DeviceType.TritonPeak:
                    case DeviceType.TritonPeakAv: // same device in Echo
                        {
                            LogCombo1Devices(log, (TritonPeak)device, height);
                            break;
                        }
                    case DeviceType.TritonSurface:
                    case DeviceType.TritonSurfaceAv: // same device in Echo
                        {
                            LogCombo3Devices(log, (TritonSurface)device, height);
                            break;
                        }
                    case DeviceType.TritonSmartBat:
                    case DeviceType.TritonSmartBatAv: // same device in Echo
                        {
                            LogComboUltrasonic(log, (TritonSmartBat)device, height);
                            break;
                        }
                    case DeviceType.TritonPeakSlimLine:
                    case DeviceType.TritonPeakSlimLineAv: // same device in Echo
                        {
                            LogPeakComboSFDevices(log, (TritonPeakSlimLine)device, height);
                            break;
                        }
                    case DeviceType.TritonAvGated:   // Profiler 
                    case DeviceType.TritonAvGatedAv: // same device in Echo
                        {
                            // Profiler (Combo Profiler, Combo Downward Profiler, Combo Profiler Lab)
                            LogProfilerComboDevices(log, (TritonAvGated)device, height);
                            break;
                        }
                    case DeviceType.TritonAnalog:
                        {
                            log.DeviceParams.Add(new AnalogParameters(device));
                            break;
                        }
                    case DeviceType.TritonClock:
                        {
                            log.DeviceParams.Add(new ClockParameters(device));
                            break;
                        }
                    case DeviceType.TritonExpanderIO:
                        {
                            log.DeviceParams.Add(new XIOParameters(device));
                            break;
                        }
                    case DeviceType.TritonLongRangeDepth:
                    case DeviceType.EchoLongRangeDepth2:
                        {
                            // Both long-range depth types get the manhole depth from the
                            // configuration; only the parameter class depends on the monitor type.
                            if (monitorType == MonitorType.Echo)
                            {
                                log.DeviceParams.Add(new EchoLongRangeDepthParameters(device, mon.ManholeDepth));
                            }
                            else
                            {
                                log.DeviceParams.Add(new LongRangeDepthParameters(device, mon.ManholeDepth));
                            }
                            break;
                        }
                    case DeviceType.TritonUltrasonicFlow:   // New Age Short Height (normal and lab)
                    case DeviceType.TritonUltrasonicFlowB:  // New Age Normal Height (normal and lab)
                        {
                            LogFlowDevice(log, device);
                            break;
                        }
                    case DeviceType.TritonFlowLossSilt:   // Flow Loss (normal and lab)
                    case DeviceType.TritonFlowLossSiltB:  // Flow Loss (normal and lab)
                        {
                            LogFlowLossDevice(log, device);
                            break;
                        }
                    case DeviceType.EchoRain:
                        {
                            // The type check is already done by the switch, so the as cast here is
                            // just for typing; a later rain device replaces an earlier one.
                            rainDevice = device as EchoRain;
                            break;
                        }
                    case DeviceType.EchoBattery:
                        {
                            batteryDevice = device as EchoBattery;
                            break;
                        }
                    case DeviceType.EchoModem:
                        {
                            modemDevice = device as EchoModem;
                            break;
                        }
                    case DeviceType.EchoNotification:
                        {
                            notificationDevice = device as EchoNotification;
                            break;
                        }
                    case DeviceType.EchoTemperature:
                        {
                            temperatureDevice = device as EchoTemperature;
                            break;
                        }
                    case DeviceType.EchoDataDelivery:
                        {
                            log.DeviceParams.Add(new EchoDataDeliveryParameters(device));
                            break;
                        }
                    case DeviceType.EchoClock:
                        {
                            LogClockDevice(log, (EchoClock)device);
                            break;
                        }
                    case DeviceType.EchoAlarm1:
                    case DeviceType.EchoAlarm2:
                        {
                            // Each alarm is logged on its own, and the last one is also kept for
                            // the rain gauge. With both alarms present, the rain gauge is paired
                            // with whichever came later in the list.
                            alarmDevice = device as EchoAlarm;
                            log.DeviceParams.Add(new EchoAlarmParameters(device));
                            break;
                        }
                    case DeviceType.Inclinometer:
                        {
                            log.DeviceParams.Add(new InclinometerParameters((TritonInclinometer)device));
                            break;
                        }
                    case DeviceType.Sampler:
                        {
                            log.DeviceParams.Add(new SamplerParameters((TritonSampler)device));
                            break;
                        }
                }
            }

            // The rain gauge entry is added once, after the loop. alarmDevice may still be null
            // when no alarm is configured.
            if (rainDevice != null)
            {
                log.DeviceParams.Add(new EchoRainGaugeParameters(rainDevice, alarmDevice));
            }

            // The combined entry depends only on a battery device; temperature, notification and
            // modem may each be null.
            if (batteryDevice != null)
            {
                log.DeviceParams.Add(new EchoAdvancedParameters(batteryDevice, temperatureDevice, notificationDevice, modemDevice));
            }

            // Device codes are computed from a fresh device list, apart from the parameters
            // collected above.
            log.ActiveDevices = GetActiveDevices(mon);
        }

        /// <summary>
        /// Logs the clock settings. When DST is enabled, it fills the UTC offset and the DST rule
        /// in force now from the system time zone named in the clock settings, and turns DST off in
        /// the logged copy when no rule covers the present date.
        /// </summary>
        private void LogClockDevice(ActivateLog log, EchoClock device)
        {
            EchoClockParameters eclock = new EchoClockParameters(device);

            if (eclock.EnableDST)
            {
                // FindSystemTimeZoneById throws for an unknown id. The exception leaves
                // WriteActivateLog, so the log is not written.
                TimeZoneInfo zone = TimeZoneInfo.FindSystemTimeZoneById(eclock.TimeZone);
                if (zone != null)
                {
                    // The base offset is stored as TimeSpan text, for example "-05:00:00", without
                    // DST.
                    eclock.UTCOffset = zone.BaseUtcOffset.ToString();

                    DateTime timeNow = DateTime.Now;

                    TimeZoneInfo.AdjustmentRule rule = null;
                    TimeZoneInfo.AdjustmentRule[] rules = zone.GetAdjustmentRules();
                    // Strict comparisons leave out a rule that starts or ends exactly now. When
                    // several rules match, the last one in the array is kept.
                    foreach (TimeZoneInfo.AdjustmentRule thisRule in rules)
                    {
                        if (thisRule.DateStart < timeNow && thisRule.DateEnd > timeNow)
                        {
                            rule = thisRule;
                        }
                    }

                    if (rule != null)
                    {
                        TimeZoneInfo.TransitionTime transitionStart = rule.DaylightTransitionStart;
                        TimeZoneInfo.TransitionTime transitionEnd = rule.DaylightTransitionEnd;

                        // The delta is stored in hours, so a one-hour shift is 1.0 and a 30-minute
                        // shift is 0.5.
                        eclock.DSTRule.Delta = (float)rule.DaylightDelta.TotalHours;
                        eclock.DSTRule.Start = rule.DateStart;
                        eclock.DSTRule.End = rule.DateEnd;
                        // Each transition is copied field by field into short values; the time of
                        // day is split into hour, minute and second.
                        eclock.DSTRule.TransitionStart.Month = (short)transitionStart.Month;
                        eclock.DSTRule.TransitionStart.Week = (short)transitionStart.Week;
                        eclock.DSTRule.TransitionStart.Day = (short)transitionStart.Day;
                        eclock.DSTRule.TransitionStart.Hour = (short)transitionStart.TimeOfDay.Hour;
                        eclock.DSTRule.TransitionStart.Minute = (short)transitionStart.TimeOfDay.Minute;
                        eclock.DSTRule.TransitionStart.Second = (short)transitionStart.TimeOfDay.Second;
                        eclock.DSTRule.TransitionEnd.Month = (short)transitionEnd.Month;
                        eclock.DSTRule.TransitionEnd.Week = (short)transitionEnd.Week;
                        eclock.DSTRule.TransitionEnd.Day = (short)transitionEnd.Day;
                        eclock.DSTRule.TransitionEnd.Hour = (short)transitionEnd.TimeOfDay.Hour;
                        eclock.DSTRule.TransitionEnd.Minute = (short)transitionEnd.TimeOfDay.Minute;
                        eclock.DSTRule.TransitionEnd.Second = (short)transitionEnd.TimeOfDay.Second;
                    }
                    else
                    {
                        // Only the logged parameters change; the clock device in the configuration
                        // is not altered.
                        eclock.EnableDST = false;
                    }
                }
            }

            // Added whether or not DST was enabled.
            log.DeviceParams.Add(eclock);
        }

        /// <summary>
        /// Wraps the device in flow parameters and adds them to the general list; no slot or
        /// installation handling.
        /// </summary>
        private void LogFlowDevice(ActivateLog log, Device device)
        {
            FlowX6Parameters flowParam = new FlowX6Parameters(device);

            log.DeviceParams.Add(flowParam);
        }

        /// <summary>
        /// Same as LogFlowDevice, with the flow-loss parameter class.
        /// </summary>
        private void LogFlowLossDevice(ActivateLog log, Device device)
        {
            FlowLossParameters flowParam = new FlowLossParameters(device);

            log.DeviceParams.Add(flowParam);
        }

        /// <summary>
        /// Splits this device's enabled sensors between two sets of dedicated log slots.
        /// Installation 0 uses the first set and any other installation number uses the second. The
        /// first device to fill a slot keeps it, and parameters from any later device for the same
        /// slot go into the general list. Temperature parameters are always added to the general
        /// list.
        /// </summary>
        private void LogCombo1Devices(ActivateLog log, TritonPeak device, float pipeHeight)
        {
            // Any non-zero installation number, not just 1, counts as the second installation.
            if (device.InstallationNumber == 0)
            {
                // Ultrasonic parameters
                if (device.UltrasonicEnable)
                {
                    // Example: two peak devices on installation 0, both with ultrasonic enabled.
                    // The first one fills UltrasonicParameters and the second one's parameters are
                    // appended to DeviceParams.
                    if (log.UltrasonicParameters == null)
                    {
                        log.UltrasonicParameters = new ComboUpwardUltrasonicParameters(device, pipeHeight);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
                    }
                }

                // Pressure parameters
                if (device.PressureEnable)
                {
                    if (log.PressureParameters == null)
                    {
                        log.PressureParameters = new ComboPressureParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboPressureParameters(device));
                    }
                }

                // Velocity parameters
                if (device.VelocityEnable)
                {
                    if (log.VelocityParameters == null)
                    {
                        log.VelocityParameters = new ComboVelocityParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboVelocityParameters(device));
                    }
                }
            }
            else // installation 2
            {
                // Ultrasonic parameters
                if (device.UltrasonicEnable)
                {
                    if (log.UltrasonicParameters2 == null)
                    {
                        log.UltrasonicParameters2 = new ComboUpwardUltrasonicParameters(device, pipeHeight);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
                    }
                }

                // Pressure parameters
                if (device.PressureEnable)
                {
                    if (log.PressureParameters2 == null)
                    {
                        log.PressureParameters2 = new ComboPressureParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboPressureParameters(device));
                    }
                }

                // Velocity parameters
                if (device.VelocityEnable)
                {
                    if (log.VelocityParameters2 == null)
                    {
                        log.VelocityParameters2 = new ComboVelocityParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboVelocityParameters(device));
                    }
                }
            }

            // Temperature parameters
            log.DeviceParams.Add(new ComboTemperatureParameters(device));
        }

        /// <summary>
        /// Uses the same slot rules as LogCombo1Devices; only the velocity parameters use the
        /// profiler class.
        /// </summary>
        private void LogProfilerComboDevices(ActivateLog log, TritonAvGated device, float pipeHeight)
        {
            if (device.InstallationNumber == 0)
            {
                // Ultrasonic parameters
                if (device.UltrasonicEnable)
                {
                    if (log.UltrasonicParameters == null)
                    {
                        log.UltrasonicParameters = new ComboUpwardUltrasonicParameters(device, pipeHeight);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
                    }
                }

                // Pressure parameters
                if (device.PressureEnable)
                {
                    if (log.PressureParameters == null)
                    {
                        log.PressureParameters = new ComboPressureParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboPressureParameters(device));
                    }
                }

                // Velocity parameters
                if (device.VelocityEnable)
                {
                    if (log.VelocityParameters == null)
                    {
                        // Slot choice is the same as in the other combos, so a profiler and a peak
                        // device on one installation share one velocity slot, and whichever comes
                        // first in the device list keeps it.
                        log.VelocityParameters = new ComboProfilerVelocityParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboProfilerVelocityParameters(device));
                    }
                }
            }
            else // installation 2
            {
                // Ultrasonic parameters
                if (device.UltrasonicEnable)
                {
                    if (log.UltrasonicParameters2 == null)
                    {
                        log.UltrasonicParameters2 = new ComboUpwardUltrasonicParameters(device, pipeHeight);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
                    }
                }

                // Pressure parameters
                if (device.PressureEnable)
                {
                    if (log.PressureParameters2 == null)
                    {
                        log.PressureParameters2 = new ComboPressureParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboPressureParameters(device));
                    }
                }

                // Velocity parameters
                if (device.VelocityEnable)
                {
                    if (log.VelocityParameters2 == null)
                    {
                        log.VelocityParameters2 = new ComboProfilerVelocityParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboProfilerVelocityParameters(device));
                    }
                }
            }

            // Temperature parameters
            log.DeviceParams.Add(new ComboTemperatureParameters(device));
        }

        /// <summary>
        /// Same slot rules, but ultrasonic uses the non-upward class and the velocity slot is
        /// driven by SurfaceVelocityEnable with downward velocity parameters. A separately enabled
        /// velocity sensor is logged afterwards into the general list, whatever the installation.
        /// </summary>
        private void LogCombo3Devices(ActivateLog log, TritonSurface device, float pipeHeight)
        {
            if (device.InstallationNumber == 0)
            {
                // Ultrasonic parameters
                if (device.UltrasonicEnable)
                {
                    if (log.UltrasonicParameters == null)
                    {
                        log.UltrasonicParameters = new ComboUltrasonicParameters(device, pipeHeight);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboUltrasonicParameters(device, pipeHeight));
                    }
                }

                // Pressure parameters
                if (device.PressureEnable)
                {
                    if (log.PressureParameters == null)
                    {
                        log.PressureParameters = new ComboPressureParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboPressureParameters(device));
                    }
                }

                // Velocity parameters
                if (device.SurfaceVelocityEnable)
                {
                    if (log.VelocityParameters == null)
                    {
                        // Downward velocity goes into the same VelocityParameters slot that
                        // upward-looking combos use, so the first device in the list with velocity
                        // keeps it.
                        log.VelocityParameters = new ComboDownwardVelocityParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboDownwardVelocityParameters(device));
                    }
                }
            }
            else // installation 2
            {
                // Ultrasonic parameters
                if (device.UltrasonicEnable)
                {
                    if (log.UltrasonicParameters2 == null)
                    {
                        log.UltrasonicParameters2 = new ComboUltrasonicParameters(device, pipeHeight);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboUltrasonicParameters(device, pipeHeight));
                    }
                }

                // Pressure parameters
                if (device.PressureEnable)
                {
                    if (log.PressureParameters2 == null)
                    {
                        log.PressureParameters2 = new ComboPressureParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboPressureParameters(device));
                    }
                }

                // Velocity parameters
                if (device.SurfaceVelocityEnable)
                {
                    if (log.VelocityParameters2 == null)
                    {
                        log.VelocityParameters2 = new ComboDownwardVelocityParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboDownwardVelocityParameters(device));
                    }
                }
            }

            // Temperature parameters
            log.DeviceParams.Add(new ComboTemperatureParameters(device));

            // Combo 3s may have velocity sensor
            // This should be outside of installation - only one
            if (device.VelocityEnable)
            {
                log.DeviceParams.Add(new ComboVelocityParameters(device));
            }
        }

        /// <summary>
        /// Has no enable flags: ultrasonic parameters are always logged for this device, in the
        /// slot for its installation or in the general list when the slot is already taken.
        /// </summary>
        private void LogComboUltrasonic(ActivateLog log, TritonSmartBat device, float pipeHeight)
        {
            if (device.InstallationNumber == 0)
            {
                if (log.UltrasonicParameters == null)
                {
                    log.UltrasonicParameters = new ComboUltrasonicParameters(device, pipeHeight);
                }
                else
                {
                    // added for dual Combo to eliminate duplicate DeviceParameters
                    log.DeviceParams.Add(new ComboUltrasonicParameters(device, pipeHeight));
                }
            }
            else // installation 2
            {
                if (log.UltrasonicParameters2 == null)
                {
                    log.UltrasonicParameters2 = new ComboUltrasonicParameters(device, pipeHeight);
                }
                else
                {
                    // added for dual Combo to eliminate duplicate DeviceParameters
                    log.DeviceParams.Add(new ComboUltrasonicParameters(device, pipeHeight));
                }
            }

            // Temperature parameters
            log.DeviceParams.Add(new ComboTemperatureParameters(device));
        }

        /// <summary>
        /// Like LogCombo1Devices but has no pressure sensor, so only ultrasonic and velocity slots
        /// are filled.
        /// </summary>
        private void LogPeakComboSFDevices(ActivateLog log, TritonPeakSlimLine device, float pipeHeight)
        {
            if (device.InstallationNumber == 0)
            {
                // Ultrasonic parameters
                if (device.UltrasonicEnable)
                {
                    if (log.UltrasonicParameters == null)
                    {
                        log.UltrasonicParameters = new ComboUpwardUltrasonicParameters(device, pipeHeight);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
                    }
                }

                // Velocity parameters
                if (device.VelocityEnable)
                {
                    if (log.VelocityParameters == null)
                    {
                        log.VelocityParameters = new ComboVelocityParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboVelocityParameters(device));
                    }
                }
            }
            else // installation 2
            {
                // Ultrasonic parameters
                if (device.UltrasonicEnable)
                {
                    if (log.UltrasonicParameters2 == null)
                    {
                        log.UltrasonicParameters2 = new ComboUpwardUltrasonicParameters(device, pipeHeight);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboUpwardUltrasonicParameters(device, pipeHeight));
                    }
                }

                // Velocity parameters
                if (device.VelocityEnable)
                {
                    if (log.VelocityParameters2 == null)
                    {
                        log.VelocityParameters2 = new ComboVelocityParameters(device);
                    }
                    else
                    {
                        // added for dual Combo to eliminate duplicate DeviceParameters
                        log.DeviceParams.Add(new ComboVelocityParameters(device));
                    }
                }
            }

            // Temperature parameters
            log.DeviceParams.Add(new ComboTemperatureParameters(device));
        }

        /// <summary>
        /// Sends the outgoing IP to the device according to the interface type. A data modem gets
        /// nothing. A serial link gets the address only when one is set and it has four
        /// dot-separated parts, and a CDPD link gets the set address or a zero default. For any
        /// other interface the status text is shown but nothing is sent.
        /// </summary>
        private void SetIpAddress()
        {
            IComm comm = conn.YappComm.CommInterface;

            // Don't set IP address for Data Modem
            if (comm is DataModem)
            {
                // do nothing
            }
            else
            {
                SetStatus(resourceManager.GetString("strSettingIpAddress"));

                // Setup location if Serial
                if (comm is Serial)
                {
                    // Without an address, a serial connection sends nothing.
                    if (ipAddress != null)
                    {
                        string[] splts = ipAddress.Split('.');

                        if (splts.Length == 4)
                        {
                            int index = ipAddress.IndexOf(':');

                            if (index != -1)
                            {
                                ipAddress = ipAddress.Substring(0, index);
                            }

                            // A fixed port is always appended here, whatever port the caller
                            // supplied.
                            ipAddress += ":2100";
                            ipAddress = ipAddress.Replace(':', '.');

                            conn.YappComm.SetCdpdOutgoingIp(ipAddress);
                        }
                    }
                }
                // Setup CDPD for CDPD
                else if (comm is CdpdComm)
                {
                    // Only a null address gets the default; an address without a colon is sent
                    // with no port added.
                    if (ipAddress == null)
                    {
                        ipAddress = "0.0.0.0:2100";
                    }

                    ipAddress = ipAddress.Replace(':', '.');
                    conn.YappComm.SetCdpdOutgoingIp(ipAddress);
                }
            }
        }

        /// <summary>
        /// Runs the older file-based activation from a location folder. Three optional files are
        /// passed as null when absent, and the other three paths are passed without an existence
        /// check. For Triton units the unit factors and titles are then downloaded as arrays.
        /// </summary>
        private void OldActivate(bool isTriton, string locationFolder)
        {
            string deactPath = locationFolder + "\\deact.bas";
            string extraPath = locationFolder + "\\extra.var";
            string varPath = locationFolder + "\\act.bas";
            string activatePath = locationFolder + "\\act.var";
            string arrayPath = locationFolder + "\\act.arr";
            string strPath = locationFolder + "\\act.str";

            // Test for the existance of the 'deact.bas' file and
            // ID file ('act.str')
            if (!File.Exists(deactPath))
            {
                // A null path tells YappComm.Activate to skip that file.
                deactPath = null;
            }

            if (!File.Exists(strPath))
            {
                strPath = null;
            }

            if (!File.Exists(extraPath))
            {
                extraPath = null;
            }

            // Execute the download device configuration, channel description, and
            // public variable scheme.
            conn.YappComm.Activate(deactPath, activatePath, arrayPath, strPath, varPath, extraPath, true,
                onActivateEvent);

            // Unit arrays are sent only after the activation files, and only for Triton units.
            if (isTriton)
            {
                DownloadUnitFactors();
                DownloadUnitTitles();
            }
        }

        /// <summary>
        /// Sends six factors under the array name UNITS, in the fixed order built by
        /// GetUnitFactors.
        /// </summary>
        private void DownloadUnitFactors()
        {
            float[] factors = GetUnitFactors();
            conn.YappComm.DownloadArray("UNITS", factors);
        }

        /// <summary>
        /// The ArrayList is converted to string[]; every entry added by GetUnitTitles is a string.
        /// </summary>
        private void DownloadUnitTitles()
        {
            ArrayList titles = GetUnitTitles();
            conn.YappComm.DownloadStringArray("UNITS$", (string[])titles.ToArray(typeof(string)));
        }

        /// <summary>
        /// Creates and keeps a default UnitsInformation when none was supplied, so later calls use
        /// the same object.
        /// </summary>
        private float[] GetUnitFactors()
        {
            if (unitsInformation == null)
            {
                unitsInformation = new UnitsInformation();
            }

            // Order matters: velocity, distance, flow, level, rainfall, temperature. Changing it
            // changes which factor lands at each index on the device.
            float[] factors = new float[6];
            factors[0] = unitsInformation.GetFactor(Units.Velocity);
            factors[1] = unitsInformation.GetFactor(Units.Distance);
            factors[2] = unitsInformation.GetFactor(Units.QFlow);
            factors[3] = unitsInformation.GetFactor(Units.Level);
            factors[4] = unitsInformation.GetFactor(Units.Rainfall);
            factors[5] = unitsInformation.GetFactor(Units.Temperature);

            return factors;
        }

        private ArrayList GetUnitTitles()
        {
            if (unitsInformation == null)
            {
                unitsInformation = new UnitsInformation();
            }

            // Builds nine entries: five unit titles, the date-time pattern, the decimal text, the
            // delimiter, then the temperature title. Temperature sits at index 8 here but at index
            // 5 in the factor array.
            ArrayList titles = new ArrayList();
            titles.Add(unitsInformation.GetTitle(Units.Velocity)); // velocity
            titles.Add(unitsInformation.GetTitle(Units.Distance)); // distance
            titles.Add(unitsInformation.GetTitle(Units.QFlow)); // qflow
            titles.Add(unitsInformation.GetTitle(Units.Level)); // level
            titles.Add(unitsInformation.GetTitle(Units.Rainfall)); // rainfall

            System.Globalization.DateTimeFormatInfo dateFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            // Comes from the PC's current culture; under en-US it gives "M/d/yyyy h:mm:ss tt".
            titles.Add(String.Format("{0} {1}", dateFormat.ShortDatePattern, dateFormat.LongTimePattern));
            titles.Add(csvDecimal);
            titles.Add(csvDelimiter.ToString());
            titles.Add(unitsInformation.GetTitle(Units.Temperature)); // temperature

            return titles;
        }

        /// <summary>
        /// Builds a comma-separated list of short codes for the configured devices, skipping modem,
        /// notification, battery and temperature devices. Listed types get fixed codes, and any
        /// other device gets the first letter of each space-separated word in its name.
        /// </summary>
        private string GetActiveDevices(Monitor mon)
        {
            string deviceNames = string.Empty;

            List<Device> dLogDevices = XmlConfigurationHelper.GetDevices(mon);
            dLogDevices.ForEach(device =>
            {
                DeviceType type = device.Type;
                // These four are left out before a separator is added, so skipping them leaves no
                // empty entry.
                if (type == DeviceType.EchoModem ||
                    type == DeviceType.EchoNotification ||
                    type == DeviceType.EchoBattery ||
                    type == DeviceType.EchoTemperature)
                {
                    return;
                }

                // A comma goes before every code except the first one written, giving for example
                // "F1,XIO,AL1".
                if (deviceNames.Length > 0)
                    deviceNames += ",";

                switch (device.Type)
                {
                    case DeviceType.TritonUltrasonicFlow:
                        {
                            deviceNames += "F1";
                            break;
                        }
                    case DeviceType.TritonUltrasonicFlowB:
                        {
                            deviceNames += "F2";
                            break;
                        }
                    case DeviceType.TritonFlow3:
                        {
                            deviceNames += "F3";
                            break;
                        }
                    case DeviceType.TritonFlow4:
                        {
                            deviceNames += "F4";
                            break;
                        }
                    case DeviceType.TritonAvGated:
                        {
                            deviceNames += "AVG1";
                            break;
                        }
                    case DeviceType.TritonAvGatedAv:
                        {
                            deviceNames += "AVG2";
                            break;
                        }
                    case DeviceType.TritonLongRangeDepth:
                        {
                            // On an Echo monitor this type is written as "LRD"; on other monitor
                            // types as "LRD1".
                            deviceNames += "LRD";
                            if (monitorType != MonitorType.Echo)
                                deviceNames += "1";
                            break;
                        }
                    case DeviceType.EchoLongRangeDepth2:
                        {
                            deviceNames += "LRD2";
                            break;
                        }
                    case DeviceType.EchoAlarm1:
                        {
                            deviceNames += "AL1";
                            break;
                        }
                    case DeviceType.EchoAlarm2:
                        {
                            deviceNames += "AL2";
                            break;
                        }
                    case DeviceType.TritonExpanderIO:
                        {
                            deviceNames += "XIO";
                            break;
                        }
                    default:
                        // Splitting on single spaces gives empty parts for repeated, leading or
                        // trailing spaces.
                        string[] names = device.Name.Split(' ');
                        foreach (string name in names)
                        {
                            if (name.Length > 0)
                            {
                                string nameUC = name.ToUpper();
                                // Keeps the first letter in its original case, so "Rain gauge"
                                // adds "Rg".
                                deviceNames += name[0].ToString();
                            }
                            else
                            {
                                // Each empty part adds "X"; the name "Rain  gauge" with two spaces
                                // adds "RXg".
                                deviceNames += "X";
                            }
                        }
                        break;
                }
            });

            // Empty when the configuration has no devices or only the four skipped types.
            return deviceNames;
        }

        #endregion
    }
}
