/*
 * Turns collected CSV files into entity data and collection-log entries, shows reports, opens the
 * advanced dialog, upgrades firmware and activates monitors for the location selected in
 * monConfig. Firmware goes one of two ways. On the direct route it is streamed over conn. On the
 * FTP route it is encoded, uploaded to the location's folder on the first FTP server of the Data
 * Delivery device, and then named in a remote task list that is downloaded, appended and uploaded
 * again. Each firmware method keeps a status string that starts as the success text and is
 * replaced on failure, and then writes a FirmwareDownloadLog into the folder of the location's
 * config file whether or not the upgrade worked. The methods share the form's monConfig, conn,
 * settings and resourceManager. Most of them report errors through SetStatus or a message box
 * instead of throwing.
 */
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Monitor = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// This partial class is strictly for FormConfiguration operations
    /// </summary>
    public partial class FormConfiguration : Form
    {
        /// <summary>
        /// Reads every file in data into one entity list and records the overall time span and one
        /// summary line per entity in the log passed by reference. It moves the location's
        /// auto-collect start past the newest point, archives every input file and returns the list
        /// it built.
        /// </summary>
        private ArrayList ProcessCsvData(Location loc, string locFolder, ArrayList data, ref CollectLog log)
        {
            ArrayList entityData = new ArrayList();

            // The config file is read once here and written back only if the auto-collect start
            // time moves forward.
            Monitor configData = Monitor.Read(loc.ConfigFile);

            // The units map is loaded from the sys folder under applicationFolder and handed to
            // the CSV reader, so every file is parsed with the same unit conversions.
            string unitsMap = string.Format(@"{0}\sys\units.txt", applicationFolder);
            Utilities.DataProcess.UnitsMap um = new Utilities.DataProcess.UnitsMap(unitsMap);

            Utilities.DataProcess.CSV csv = new Utilities.DataProcess.CSV();

            csv.UnitsMap = um;

            foreach (string filename in data)
            {
                // Read appends to the shared entityData list, so entities from all files pile up
                // in the order the file names appear in data.
                csv.Read(filename, entityData);
            }

            // With no entities the log and the stored start time stay as they are, but the files
            // are still archived below.
            if (entityData.Count > 0)
            {
                // The bounds start at opposite extremes so the first point sets both. If no entity
                // has any points, the log gets MaxValue as the start and MinValue as the end.
                DateTime minimumTimestamp = DateTime.MaxValue;
                DateTime maximumTimestamp = DateTime.MinValue;
                ArrayList datasetArray = new ArrayList();
                foreach (Utilities.DataProcess.EntityData ed in entityData)
                {
                    foreach (Utilities.DataProcess.DataPoint p in ed.Data)
                    {
                        if (p.Timestamp < minimumTimestamp)
                        {
                            minimumTimestamp = p.Timestamp;
                        }
                        if (p.Timestamp > maximumTimestamp)
                        {
                            maximumTimestamp = p.Timestamp;
                        }
                    }
                    // Monitoring point 1 is listed by the bare entity name, and other points get a
                    // two-digit -M suffix. For example, entity VEL at point 2 with 120 points and
                    // average quality 97.456 gives "VEL-M02, 120, 97.46".
                    if (ed.MonitoringPoint == 1)
                    {
                        string dataset = string.Format("{0}, {1}, {2:F2}", ed.Entity, ed.Data.Count, ed.AverageQuality);
                        datasetArray.Add(dataset);
                    }
                    else
                    {
                        string dataset = string.Format("{0}-M{1:D2}, {2}, {3:F2}", ed.Entity, ed.MonitoringPoint, ed.Data.Count, ed.AverageQuality);
                        datasetArray.Add(dataset);
                    }
                }

                log.ProcessedDataStartTime = minimumTimestamp;
                log.ProcessedDataEndTime = maximumTimestamp;
                log.ProcessedDatasets = datasetArray;

                // The start time only ever moves forward, to one second after the newest point.
                // For example, a last point at 10:15:00.400 sets the next start to 10:15:01.400,
                // so that point is not collected again.
                if (configData.Collect.AutoCollectStartTime < maximumTimestamp.AddSeconds(1)) //timestamp precision issue fix
                {
                    configData.Collect.AutoCollectStartTime = maximumTimestamp.AddSeconds(1);
                    // monConfig is updated along with the file, so the form's in-memory settings
                    // match what was just saved.
                    monConfig.CollectStart = configData.Collect.AutoCollectStartTime;
                    configData.WriteXml(loc.ConfigFile);
                }
            }

            // Archiving runs for every input file, even when parsing produced no entities.
            foreach (string filename in data)
            {
                AddLocationToArchive(loc,null, filename, false);
            }

            return entityData;
        }

        /// <summary>
        /// Builds a new list without the entities whose upper-cased name is one of the listed
        /// names, so the match ignores case. The input list itself is not changed.
        /// </summary>
        private ArrayList FilterCSVEntityData(ArrayList entityData)
        {
            ArrayList filteredData = new ArrayList();

            foreach (Utilities.DataProcess.EntityData ed in entityData)
            {
                switch (ed.Entity.ToUpper())
                {
                    case "CHECK_UD":
                    case "CHECK_V":
                    case "NO_CURVE":
                    case "CHECK_PD":
                    case "CHECK_UT":
                    case "CHECK_UD2":
                    case "CHECK_V2":
                    case "NO_CURV2":
                    case "CHECK_PD2":
                    case "CHECK_UT2":
                        // Breaking out without adding is what drops these entities. Every other
                        // name falls through to the default branch and is kept.
                        break;
                    default:
                        filteredData.Add(ed);
                        break;
                }
            }

            return filteredData;
        }

        /// <summary>
        /// A null log is skipped without any message. A failed write is shown in a message box and
        /// not rethrown, so the caller goes on after a failed log write.
        /// </summary>
        private void WriteCollectLog(string locFolder, CollectLog log)
        {
            try
            {
                if (log != null)
                {
                    WriteLogs.WriteLogsFile(CommunicationLogs.Collect, locFolder, log);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens a modal report for the location using the form's units information. A null list
        /// shows nothing, but an empty list still opens the report.
        /// </summary>
        private void DisplayCollectedData(Location loc, ArrayList entityData)
        {
            try
            {
                if (entityData != null)
                {
                    FormReport frmReport = new FormReport(loc.LocationName, entityData, unitsInformation);
                    frmReport.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Works out the time zone offset to pass to the advanced dialog. The default is the
        /// whole-hour offset in monConfig. When an Echo clock device is configured, that default is
        /// replaced by the clock zone's base offset plus, if the clock has DST enabled and the zone
        /// is in daylight time, the daylight delta of the matching adjustment rule.
        /// </summary>
        private void AdvancedFunctions()
        {
            try
            {
                // TimeZoneOffset is taken as whole hours; for example, -5 gives -05:00. This value
                // is used only when no clock device exists.
                TimeSpan tsTimeZoneOffset = new TimeSpan(monConfig.TimeZoneOffset, 0, 0);
                Device device = GetDevice(DeviceType.EchoClock);
                if (device != null)
                {
                    TimeSpan dstOffset = new TimeSpan(0, 0, 0);
                    TimeSpan baseOffset = new TimeSpan(0, 0, 0);
                    EchoClock ec = (EchoClock)device;
                    // FindSystemTimeZoneById throws for an unknown id instead of returning null.
                    // The outer catch then shows the error and the dialog is not opened.
                    TimeZoneInfo zoneInfo = TimeZoneInfo.FindSystemTimeZoneById(ec.TimeZone);
                    if (zoneInfo != null)
                    {
                        baseOffset = zoneInfo.BaseUtcOffset;
                        //see if the location is in DST
                        DateTime locationTime = DateTime.UtcNow + zoneInfo.BaseUtcOffset;
                        // locationTime is the current UTC time shifted by the zone's base offset.
                        // With DST disabled on the clock, dstOffset stays zero and only the base
                        // offset is used.
                        if (ec.EnableDST)
                        {
                            if (zoneInfo.IsDaylightSavingTime(locationTime))
                            {
                                // Rules are matched against this machine's local current time, and
                                // if several rules span it, the last one in the array wins. With
                                // no matching rule, the delta stays zero.
                                DateTime currentDateTime = DateTime.Now;
                                TimeZoneInfo.AdjustmentRule adjustmentRule = null;
                                TimeZoneInfo.AdjustmentRule[] adjustmentRuleArray = zoneInfo.GetAdjustmentRules();
                                foreach (TimeZoneInfo.AdjustmentRule ar in adjustmentRuleArray)
                                {
                                    if ((ar.DateStart < currentDateTime) && (ar.DateEnd > currentDateTime))
                                    {
                                        adjustmentRule = ar;
                                    }
                                }
                                if (adjustmentRule != null)
                                {
                                    dstOffset = adjustmentRule.DaylightDelta;
                                }
                            }
                        }
                    }
                    // The offset is replaced whenever the clock device exists. For example, a base
                    // of -06:00 with a DaylightDelta of 01:00 gives -05:00.
                    tsTimeZoneOffset = baseOffset + dstOffset;
                }

                FormAdvanced frmAdvanced = new FormAdvanced(conn, monConfig.SelectedLocation, tsTimeZoneOffset, (MonitorType)monConfig.Series);
                frmAdvanced.StartPosition = FormStartPosition.CenterParent;
                if (monConfig.Connect == ConnectionType.Monitor)
                {
                    // An FTP helper is attached only for the Monitor connection type, and other
                    // connections leave the property unset.
                    frmAdvanced.FtpHelper = GetFtpHelper(monConfig.SelectedLocation);
                }

                // The handler is subscribed before ShowDialog because that call blocks until the
                // dialog closes. While the dialog is open, it can push a new monitor time back
                // through SetMonitorTime.
                frmAdvanced.updateMonitorTime += new UpdateMonitorTime(SetMonitorTime);
                frmAdvanced.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks Echo and EchoPlus users to confirm, picks a firmware file with a filter that
        /// depends on the series, and then sends it. Echo and TritonPlus units on a Monitor
        /// connection get the FTP upload. Otherwise it connects and streams the firmware directly
        /// for TritonPlus, Echo or EchoPlus.
        /// </summary>
        private void UpgradeFirmware()
        {
            MonitorType monitorType = (MonitorType)monConfig.Series;
            switch (monitorType)
            {
                case MonitorType.Echo:
                case MonitorType.EchoPlus:
                    // Answering No leaves before any state is changed or a file dialog is shown.
                    if (MessageBox.Show("Warning: You should collect the data from the " + monitorType.ToString() + " before upgrading the firmware. Historical data can be lost as part of the upgrade process.  Do you still wish to upgrade the firmware?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                    break;
            }

            // The download type is set before the user picks a file, so it stays Firmware even if
            // the dialog is cancelled.
            tritonDownloadType = TritonDownloadType.Firmware;

            OpenFileDialog openFileDialog = new OpenFileDialog();

            switch (monitorType)
            {
                case MonitorType.TritonPlus:
                    // TritonPlus gets the im filter from resources, and every other series,
                    // including unlisted ones, gets the bin filter.
                    openFileDialog.Filter = resourceManager.GetString("strFirmwareIm");
                    break;
                case MonitorType.Echo:
                case MonitorType.EchoPlus:
                default:
                    openFileDialog.Filter = resourceManager.GetString("strFirmwareBin");
                    break;
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string firmware = openFileDialog.FileName;

                try
                {
                    // The FTP decision switches on GetMonitorType, while the direct download below
                    // switches on monConfig.Series.
                    MonitorType monType = GetMonitorType();
                    if (monConfig.Connect == ConnectionType.Monitor)
                    {
                        switch (monType)
                        {
                            case MonitorType.Echo:
                            case MonitorType.TritonPlus:
                                UpgradeEchoFirmwareFtp(firmware);
                                // Returning here skips Connect entirely; the finally block still
                                // restores the cursor.
                                return;
                            default:
                                break;
                        }
                    }

                    // If Connect returns false, nothing is sent and no message is shown here.
                    if (Connect())
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        MonitorType selectedMonitorType = (MonitorType)monConfig.Series;
                        switch (selectedMonitorType)
                        {
                            case MonitorType.TritonPlus:
                            case MonitorType.Echo:
                            case MonitorType.EchoPlus:
                                UpgradeEchoFirmware(firmware);
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // The cursor is restored whether the upgrade returned, finished or failed with
                    // an exception shown to the user.
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Accepts .bin or .im files, comparing the extension case-insensitively. It reads the
        /// current PROM version before streaming the file, so the log can record the version that
        /// was running before the upgrade.
        /// </summary>
        private void UpgradeEchoFirmware(string firmware)
        {
            string status = resourceManager.GetString("strSuccess");
            string currentFirmwareVersion = null;
            try
            {
                string extension = Path.GetExtension(firmware);
                System.Globalization.CultureInfo CIUS = new System.Globalization.CultureInfo("en-US");

                if ((string.Compare(extension, ".bin", true) == 0) || (string.Compare(extension, ".im", true) == 0))
                {
                    SetStatus(resourceManager.GetString("strRetrievingVersion"));
                    // If this call throws, the catch below turns the error into the status text.
                    // The download is skipped, and the version stays null in the log.
                    InitializationInfo info = conn.YappComm.GetInitializationInfo(false);
                    currentFirmwareVersion = info.PromVersion;

                    SetStatus(resourceManager.GetString("strFirmwareUpgrading"));
                    // Progress events from the block transfer are routed to TritonEventHandler
                    // while the file streams.
                    conn.YappComm.TritonDownloadFileX(firmware, TritonDownloadType.Firmware, conn.YappComm.BlocksToStream, TritonEventHandler);
                    SetStatus(resourceManager.GetString("strFirmwareUpgraded"));
                }
                else
                {
                    // The rejection text is a literal rather than a resource string, and it
                    // becomes the logged status.
                    status = "Must be a .bin or .im file";
                    SetStatus(status);
                }
            }
            catch (Exception ex)
            {
                status = string.Format(resourceManager.GetString("strErrorUpgradingFirmware"), ex.Message);
                SetStatus(status);
            }

            // The log is written after success, rejection or error alike, with the firmware's file
            // name only and the status string of the outcome.
            try
            {
                Location loc = monConfig.SelectedLocation;
                FirmwareDownloadLog log = new FirmwareDownloadLog(loc.LocationName, DateTime.Now, status, currentFirmwareVersion, Path.GetFileName(firmware));
                WriteLogs.WriteLogsFile(CommunicationLogs.FirmwareDownload, Path.GetDirectoryName(loc.ConfigFile), log);
            }
            catch (Exception ex)
            {
                // A failure to write the log is only shown to the user; it does not change the
                // upgrade result.
                MessageBox.Show(string.Format(resourceManager.GetString("strErrorWritingLog"), ex.Message));
            }
        }

        /// <summary>
        /// Validates the chosen file against the PROM version before downloading. Above 6.0, any
        /// extension but .bin is accepted. At 6.0 or below, the file must be a .bin named with the
        /// "_v###r" pattern, and crossing the 4.80 boundary in either direction needs the user's
        /// confirmation. Any failed check or declined prompt stops the download, and a log entry is
        /// written in every case.
        /// </summary>
        private void UpgradeTritonFirmware(string firmware)
        {
            bool invalidFirmwareVersion = false;
            string status = resourceManager.GetString("strSuccess");
            string currentFirmwareVersion = null;
            try
            {
                SetStatus(resourceManager.GetString("strRetrievingVersion"));
                InitializationInfo info = conn.YappComm.GetInitializationInfo(false);
                currentFirmwareVersion = info.PromVersion;
                //make sure that users do not load ECHO firmware
                string extension = Path.GetExtension(firmware);
                System.Globalization.CultureInfo CIUS = new System.Globalization.CultureInfo("en-US");

                // The first character of PromVersion is dropped and the rest is parsed with en-US
                // rules, so '.' is the decimal point. For example, "V4.75" gives 4.75.
                float version = Convert.ToSingle(info.PromVersion.Substring(1), CIUS);
                if (version > 6.0)
                {
                    if (string.Compare(extension, ".bin", true) == 0)
                    {
                        invalidFirmwareVersion = true;
                    }
                }
                else
                {
                    if (string.Compare(extension, ".bin", true) != 0)
                    {
                        invalidFirmwareVersion = true;
                    }
                    //Check for valid 3G firmware downgrade/upgrade
                    else
                    {
                        // The file name is lowered before searching. For example,
                        // "main_v480r01.bin" finds "_v" at index 4, has 'r' at index 9 and yields
                        // "480". A name too short for the indexer, or non-digits in the three
                        // characters, throws, and the catch below marks the file invalid.
                        string lowerCaseFirmwareFile = Path.GetFileName(firmware).ToLower();
                        int v = lowerCaseFirmwareFile.IndexOf("_v");
                        // IndexOf finds the first "_v". Requiring an index above 1 rejects names
                        // with no "_v" or with fewer than two characters before it.
                        if (v > 1)
                        {
                            //filenames should be in the format firmwareName_v###r##
                            if (lowerCaseFirmwareFile[v + 2 + 3] == 'r')
                            {
                                string firmwareVersion = lowerCaseFirmwareFile.Substring(v + 2, 3);
                                int firmwareVersionNumber = Convert.ToInt32(firmwareVersion);
                                // A device at 4.75 loading file version 480 gets the upgrade
                                // prompt, and a device at 4.80 loading 475 gets the downgrade
                                // prompt. Files on the same side of 480 as the device go through
                                // with no prompt.
                                if ((version <= 4.79) && (firmwareVersionNumber >= 480))
                                {
                                    if (MessageBox.Show(resourceManager.GetString("strFirmware3GUpgrade"), resourceManager.GetString("strWarning"), MessageBoxButtons.YesNo) == DialogResult.No)
                                    {
                                        invalidFirmwareVersion = true;
                                    }
                                }
                                else if ((version >= 4.80) && (firmwareVersionNumber < 480))
                                {
                                    if (MessageBox.Show(resourceManager.GetString("strFirmware3GDowngrade"), resourceManager.GetString("strWarning"), MessageBoxButtons.YesNo) == DialogResult.No)
                                    {
                                        invalidFirmwareVersion = true;
                                    }
                                }
                            }
                            else
                            {
                                invalidFirmwareVersion = true;
                            }
                        }
                        else
                        {
                            invalidFirmwareVersion = true;
                        }
                    }
                }

                // The invalid-version resource text replaces the success status, so the log
                // records why the file was refused.
                if (invalidFirmwareVersion)
                {
                    status = resourceManager.GetString("strInvalidFirmwareVersion");
                    SetStatus(status);
                }
            }
            catch (Exception ex)
            {
                // A failure while reading or parsing the version also blocks the download and is
                // logged as a retrieval error.
                invalidFirmwareVersion = true;
                status = string.Format(resourceManager.GetString("strErrorRetrievingVersion"), ex.Message);
                SetStatus(status);
            }

            //download firmware
            if (!invalidFirmwareVersion)
            {
                // The download runs only when every check above passed and no prompt was declined.
                try
                {
                    SetStatus(resourceManager.GetString("strFirmwareUpgrading"));
                    // This route uses TritonDownloadFile, not the TritonDownloadFileX call used
                    // for Echo firmware, with the same block count and event handler.
                    conn.YappComm.TritonDownloadFile(firmware, TritonDownloadType.Firmware, conn.YappComm.BlocksToStream, TritonEventHandler);
                    SetStatus(resourceManager.GetString("strFirmwareUpgraded"));
                }
                catch (Exception ex)
                {
                    invalidFirmwareVersion = true;
                    status = string.Format(resourceManager.GetString("strErrorUpgradingFirmware"), ex.Message);
                    SetStatus(status);
                }
            }

            // The log is written after success, refusal or download error alike.
            try
            {
                Location loc = monConfig.SelectedLocation;
                FirmwareDownloadLog log = new FirmwareDownloadLog(loc.LocationName, DateTime.Now, status, currentFirmwareVersion, Path.GetFileName(firmware));
                WriteLogs.WriteLogsFile(CommunicationLogs.FirmwareDownload, Path.GetDirectoryName(loc.ConfigFile), log);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(resourceManager.GetString("strErrorWritingLog"), ex.Message));
            }
        }

        private void UpgradeTritonFirmwareFtp(string firmware)
        {
            throw new Exception("Not implememented");
        }

        /// <summary>
        /// Makes sure the remote task list for the location holds an "im" line. It downloads
        /// &lt;location&gt;_tasklist.txt from the folder into a temporary file beside the config
        /// file. If no line equals "im" (case ignored), it appends one and uploads the file back. A
        /// remote list that does not exist is treated as empty, so a new one-line list is uploaded.
        /// </summary>
        private void UpdateTasklist(Location loc, TritonFtpOperations ftpDevice, string folder)
        {
            string tasklistFile = string.Format(@"{0}_tasklist.txt", loc.LocationName);

            // The temporary path is fixed per location folder. It is deleted first so that, when
            // the remote list is missing, no stale copy from an earlier run is read as if it had
            // been downloaded.
            string tempFile = string.Format(@"{0}\ftpFile", Path.GetDirectoryName(loc.ConfigFile));

            if (File.Exists(tempFile))
            {
                File.Delete(tempFile);
            }

            FileStream fs = null;
            try
            {
                bool passive = ftpDevice.FtpMode == FtpMode.Passive;
                // The transfer mode follows the device's FtpMode setting, and only Passive turns
                // on passive mode.
                FTP.DownloadFile(ftpDevice.Address, ftpDevice.Username, ftpDevice.Password, folder, tasklistFile, tempFile, passive);
            }
            catch (Exception ex)
            {
                //if the file doesn't exist the download will cause an error
                if (ex.Message.Contains("550"))
                {
                    //do nothing just means the file doesn't exist
                }
                else
                {
                    // Any error whose message lacks 550 is rethrown before the temporary file is
                    // read or changed.
                    throw;
                }
            }

            try
            {
                bool fwLoaded = false;

                //Look for firmware
                if (File.Exists(tempFile))
                {
                    fs = new FileStream(tempFile, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(fs);
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Only a whole line equal to "im" counts, ignoring case; surrounding
                        // spaces would not match. The loop reads to the end even after a match.
                        if (string.Compare(line, "im", true) == 0)
                        {
                            fwLoaded = true;
                        }
                    }
                    // The read stream is closed before the file is reopened for appending. Setting
                    // fs to null keeps the finally block from closing it a second time.
                    fs.Close();
                    fs = null;
                }
                if (!fwLoaded)
                {
                    //Append firmware to tasklist
                    fs = new FileStream(tempFile, FileMode.Append, FileAccess.Write);
                    // Append mode creates the file when the download found nothing, so a new list
                    // gets "im" as its only line.
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine("im");
                    // The writer is flushed by hand because only the underlying stream is closed.
                    // Without the flush, the buffered line could be lost before the upload.
                    sw.Flush();
                    fs.Close();
                    //Upload tasklist
                    bool passiveOption = ftpDevice.FtpMode == FtpMode.Passive;
                    FTP.UploadFile(ftpDevice.Address, ftpDevice.Username, ftpDevice.Password, folder, tempFile, tasklistFile, passiveOption);
                }
                //delete file
                if (File.Exists(tempFile))
                {
                    // On success the temporary file is removed. After an exception it stays on
                    // disk until the next call deletes it at the start.
                    File.Delete(tempFile);
                }
            }
            catch
            {
                // The bare throw keeps the original stack trace, while the finally block still
                // closes any stream left open.
                throw;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Encodes the .bin or .im file, uploads it into the location's folder on the first FTP
        /// server, and then schedules it in that folder's task list.
        /// </summary>
        private void UpgradeEchoFirmwareFtp(string firmware)
        {
            // The status changes from success only on an encoding failure, a wrong extension or an
            // exception. The device version is never read on this route, so the log records it as
            // null.
            string status = resourceManager.GetString("strSuccess");
            string currentFirmwareVersion = null;

            UpdateLocation();
            EchoDataDelivery dd = (EchoDataDelivery)GetDevice(DeviceType.EchoDataDelivery);
            if (dd != null)
            {
                // Only the first FTP server is checked. A missing device and a server without
                // Operations enabled both show the same message and return before the cursor
                // changes and without writing a log.
                if (dd.FtpServers[0].EnableOperations == false)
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

            Location loc = monConfig.SelectedLocation;

            // The wait cursor is set outside both try blocks and restored only by the finally
            // block after the log write.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                //check for valid file
                string extension = Path.GetExtension(firmware);

                if ((string.Compare(extension, ".bin", true) == 0) || (string.Compare(extension, ".im", true) == 0))
                {
                    SetStatus(resourceManager.GetString("strFirmwareUploading"));

                    ASCIIEncodeDecode encoder = new ASCIIEncodeDecode();
                    string encodedFile = null;
                    // EncodeFile reports success through its return value and gives the path of
                    // the local encoded copy through the out parameter. That copy is what gets
                    // uploaded.
                    if (encoder.EncodeFile(firmware, out encodedFile))
                    {
                        EchoFtpServer server = dd.FtpServers[0];
                        // For example, server folder "data" and location "SiteA" give the remote
                        // path "data/SiteA" and the remote name "SiteA_bin.encode". The name ends
                        // in _bin.encode even when an .im file was chosen.
                        string path = string.Format("{0}/{1}", server.Folder, loc.LocationName);
                        string filename = string.Format("{0}_bin.encode", loc.LocationName);
                        bool passive = dd.FtpServers[0].Mode == FtpMode.Passive;
                        // EnableSSL is a static setting on FTP and stays in effect for later
                        // transfers; UpdateTasklist assigns it again before its own download.
                        Communications.Protocol.FTP.EnableSSL = dd.FtpServers[0].EnableFTPs;
                        Communications.Protocol.FTP.UploadFile(server.Server, server.Username, server.Password, path, encodedFile, filename, passive);
                        // The task list is updated only after the upload returns. An exception in
                        // either step sends the error text to the status and the log.
                        UpdateTasklist(loc, dd, path, filename);
                        SetStatus(resourceManager.GetString("strFirmwareUploaded"));
                    }
                    else
                    {
                        string msg = resourceManager.GetString("strErrorEncodingFirmware");
                        status = string.Format("{0} {1}", msg, firmware);
                        // The logged status includes the firmware path, while the status bar shows
                        // only the message.
                        SetStatus(msg);
                    }
                }
                else
                {
                    // A wrong extension is reported with the invalid-firmware-version text rather
                    // than a file-type message.
                    status = resourceManager.GetString("strInvalidFirmwareVersion");
                    SetStatus(status);
                }
            }
            catch (Exception ex)
            {
                status = string.Format(resourceManager.GetString("strErrorUpgradingFirmware"), ex.Message);
                SetStatus(status);
            }

            try
            {
                FirmwareDownloadLog log = new FirmwareDownloadLog(loc.LocationName, DateTime.Now, status, currentFirmwareVersion, Path.GetFileName(firmware));
                WriteLogs.WriteLogsFile(CommunicationLogs.FirmwareDownload, Path.GetDirectoryName(loc.ConfigFile), log);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(resourceManager.GetString("strErrorWritingLog"), ex.Message));
            }
            finally
            {
                // Because this finally belongs to the log block, the cursor is restored even when
                // the upgrade or the log write failed.
                Cursor.Current = Cursors.Default;
            }
        }

        private void UpdateTasklist(Location loc, EchoDataDelivery dd, string folder, string filename)
        {
            //Check tasklist for 'D Filename', add to end if missing

            string tasklistFile = string.Format(@"{0}_tasklist.txt", loc.LocationName);

            // A stale temporary file is removed first, so after a 550 download failure the
            // File.Exists check below stays false and no old content is read.
            string tempFile = string.Format(@"{0}\ftpFile", Path.GetDirectoryName(loc.ConfigFile));

            if (File.Exists(tempFile))
            {
                File.Delete(tempFile);
            }
            // The passive flag is computed once and used for both the download and the upload.
            bool passive = (dd.FtpServers[0].Mode == FtpMode.Passive);
            FileStream fs = null;
            try
            {
                // SSL is set before the download, and the upload below relies on the static
                // setting still being the same.
                FTP.EnableSSL = dd.FtpServers[0].EnableFTPs;
                FTP.DownloadFile(dd.FtpServers[0].Server, dd.FtpServers[0].Username, dd.FtpServers[0].Password, folder, tasklistFile, tempFile, passive);
            }
            catch (Exception ex)
            {
                //if the file doesn't exist the download will cause an error
                if (ex.Message.Contains("550"))
                {
                    //do nothing just means the file doesn't exist
                }
                else
                {
                    // Only a message containing 550 is treated as a missing list, and every other
                    // failure propagates to the caller.
                    throw;
                }
            }

            try
            {
                // GetFileName strips any folder part, so only the bare file name is written into
                // the list.
                string fileLine = string.Format("D {0}", Path.GetFileName(filename));
                bool fileFound = false;

                //Look for firmware
                if (File.Exists(tempFile))
                {
                    fs = new FileStream(tempFile, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(fs);
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // The match is on the whole line, ignoring case, and reading stops at the
                        // first match.
                        if (string.Compare(line, fileLine, true) == 0)
                        {
                            fileFound = true;
                            break;
                        }
                    }
                    // The read stream is closed and cleared before any append, so the finally
                    // block never closes it twice.
                    fs.Close();
                    fs = null;

                }
                if (!fileFound)
                {
                    //Append filename to tasklist
                    fs = new FileStream(tempFile, FileMode.Append, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.WriteLine(fileLine);
                    // The writer is flushed before its stream is closed, because the writer itself
                    // is never closed.
                    sw.Flush();
                    fs.Close();
                    //Upload tasklist
                    FTP.UploadFile(dd.FtpServers[0].Server, dd.FtpServers[0].Username, dd.FtpServers[0].Password, folder, tempFile, tasklistFile, passive);
                }
                //delete file
                if (File.Exists(tempFile))
                {
                    // The temporary copy is deleted only on success. After an exception it stays
                    // until the next call removes it.
                    File.Delete(tempFile);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Streams firmware to the gateway over AccuYappComm and then waits fifteen seconds. It
        /// reads the unit parameters so the log can record the new software version and revision,
        /// and both stay 0 if any step failed.
        /// </summary>
        private void UpgradeGatewayFirmware(string firmware)
        {
            bool invalidFirmwareVersion = false;
            string status = resourceManager.GetString("strSuccess");

            //download firmware
            try
            {
                SetStatus(resourceManager.GetString("strFirmwareUpgrading"));
                // Empty and null arguments are passed for the three leading parameters. Block
                // progress is reported through the two handlers.
                conn.AccuYappComm.DownloadFirmware(string.Empty, null, null, firmware, BlocksToDownloadHandler, BlockDownloadedHandler);
                SetStatus(resourceManager.GetString("strFirmwareWait"));
                // This blocks the calling thread for 15 seconds between the download and the
                // version query.
                Thread.Sleep(15000);
            }
            catch (Exception ex)
            {
                invalidFirmwareVersion = true;
                status = string.Format(resourceManager.GetString("strErrorUpgradingFirmware"), ex.Message);
                SetStatus(status);
            }

            int softwareVersion = 0;
            int softwareRevision = 0;
            // The version query runs only after a successful download, so a failed download logs 0
            // for both numbers.
            if (!invalidFirmwareVersion)
            {
                //get version info
                try
                {
                    SetStatus(resourceManager.GetString("strRetrievingVersion"));
                    UnitParameters info = conn.AccuYappComm.GetUnitParameters(true);
                    softwareVersion = info.SPSoftwareVersion;
                    softwareRevision = info.SPSoftwareRevision;
                    SetStatus(resourceManager.GetString("strFirmwareUpgraded"));
                }
                catch (Exception ex)
                {
                    invalidFirmwareVersion = true;
                    status = string.Format(resourceManager.GetString("strErrorRetrievingVersion"), ex.Message);
                    SetStatus(status);
                }
            }

            try
            {
                Location loc = monConfig.SelectedLocation;
                // Zeros fill the two fields before the new version numbers. This log records the
                // full firmware path rather than the file name used by the other firmware methods.
                FirmwareDownloadLog log = new FirmwareDownloadLog(loc.LocationName, DateTime.Now, status, 0, 0, softwareVersion, softwareRevision, string.Empty, firmware);
                WriteLogs.WriteLogsFile(CommunicationLogs.FirmwareDownload, Path.GetDirectoryName(loc.ConfigFile), log);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(resourceManager.GetString("strErrorWritingLog"), ex.Message));
            }
        }

        /// <summary>
        /// Runs the checks in order before activating. ECHO units must be pipe installations, the
        /// CSV delimiter must differ from the decimal mark, and a Monitor connection needs a Data
        /// Delivery device with Operations enabled. A five-second timer dialog can still cancel.
        /// Activation then goes over FTP for Monitor connections, or through a direct connection
        /// with an ActivateMonitor object.
        /// </summary>
        private void ActivateMonitor()
        {
            try
            {
                Location loc = monConfig.SelectedLocation;
                FtpHelper ftpHelper = null;

                MonitorType monitorType = (MonitorType)monConfig.Series;

                if ((monitorType == MonitorType.Echo) && (monPtConfig1.InstallationType != InstallationType.Pipeline))
                {
                    MessageBox.Show("ECHO monitors currently support pipe installations only.");
                    return;
                }

                // The delimiter character is compared with the decimal string. A comma for both
                // would make decimal marks look like field separators, so activation stops.
                if (settings.CsvDelimiter.ToString() == settings.CsvDecimal)
                {
                    MessageBox.Show(resourceManager.GetString("strCsvWarning"));
                    return;
                }

                Device device = GetDevice(DeviceType.EchoDataDelivery);
                if (device != null)
                {
                    EchoDataDelivery ftpDevice = (EchoDataDelivery)device;
                    if (ftpDevice.FtpServers[0].EnableOperations)
                    {
                        // The helper is built only when the first FTP server has Operations
                        // enabled. On non-Monitor connections it is optional and used only after a
                        // successful activation.
                        ftpHelper = new FtpHelper(loc, ftpDevice, monConfig.SerialNumber);
                    }
                }

                if ((monConfig.Connect == ConnectionType.Monitor) && (ftpHelper == null))
                {
                    MessageBox.Show("You must configure the Data Delivery device for Operations mode.");
                    return;
                }

                // The timer dialog gives five units of countdown, and Cancel stops activation with
                // a status message before anything is sent to the monitor.
                FormTimer frmTimer = new FormTimer(resourceManager.GetString("strActivateCancel"), resourceManager.GetString("strActivate"), 5);
                frmTimer.StartPosition = FormStartPosition.CenterParent;
                if (frmTimer.ShowDialog() == DialogResult.Cancel)
                {
                    SetStatus(resourceManager.GetString("strActivateCanceled"));
                    return;
                }

                if (monConfig.Connect == ConnectionType.Monitor)
                {
                    // On a Monitor connection only TritonPlus and Echo are activated over FTP;
                    // other types return quietly with nothing done.
                    switch (monitorType)
                    {
                        case MonitorType.TritonPlus:
                        case MonitorType.Echo:
                            ActivateEchoFtp(ftpHelper);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    if (Connect())
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // The port text joins the connection name from GetConnect and the link
                        // path with a colon, and ActivateMonitor receives it.
                        string comPort = string.Format("{0}:{1}", GetConnect(monConfig.Connect), monConfig.LinkPath);
                        ActivateMonitor activateMonitor = new ActivateMonitor(conn, loc, monitorType, unitsInformation, applicationFolder, userFolder, monConfig.SerialNumber, comPort);
                        activateMonitor.onStatusMessage += new StatusMessage(SetStatus);
                        switch (monitorType)
                        {
                            case MonitorType.TritonPlus:
                            case MonitorType.Echo:
                            case MonitorType.EchoPlus:
                                // Echo download and event handlers and the CSV settings are
                                // attached only for TritonPlus, Echo and EchoPlus.
                                activateMonitor.onEchoDownload += new EchoDownload(EchoDownloadHandler);
                                activateMonitor.onEchoEvent += new EchoEventDelegate(EchoEventHandler);
                                activateMonitor.CsvDecimal = settings.CsvDecimal;
                                activateMonitor.CsvDelimiter = settings.CsvDelimiter;
                                break;
                            default:
                                break;
                        }
                        activateMonitor.onActivateEvent += new ActivateEventDelegate(ActivateEventHandler);
                        activateMonitor.onMonitorStatus += new UpdateMonitorStatus(UpdateMonitorStatus);
                        string ipAddress = null;

                        activateMonitor.IpAddress = ipAddress;
                        // TritonPlus units with a PROM version below 6.4 are refused after
                        // connecting. The version is parsed with the invariant culture after
                        // dropping the first character, so "V6.30" gives 6.3 and is refused.
                        if (monitorType == MonitorType.TritonPlus)
                        {
                            InitializationInfo initializationInformation = conn.YappComm.GetInitializationInfo(false);
                            float version = Convert.ToSingle(initializationInformation.PromVersion.Substring(1), System.Globalization.CultureInfo.InvariantCulture);

                            if (version < 6.4)
                            {
                                MessageBox.Show("Firmware is not XML version", "Activation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }

                        // Result and TerminationMessage are read right after Activate returns.
                        activateMonitor.Activate();

                        if (activateMonitor.Result == ActivateResult.Successful)
                        {
                            if (ftpHelper != null)
                            {
                                // The FTP server is configured only after a successful activation
                                // and only when a helper was built above.
                                ConfigureFtpServer(ftpHelper, loc.LocationName);
                            }
                            SetStatus(resourceManager.GetString("strActivateSuccessful"));
                        }
                        else
                        {
                            MessageBox.Show(string.Format(resourceManager.GetString("strActivateUnsuccessful"), activateMonitor.TerminationMessage));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The cursor is restored on every path, including the early returns and shown
                // exceptions.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Activates the unit over FTP, passing the literal "FTP" where the direct route passes a
        /// port. It routes download progress to TritonDownloadHandler, and a failure is shown both
        /// in a message box and as a status line.
        /// </summary>
        private void ActivateTritonFtp(FtpHelper ftpHelper)
        {
            UpdateLocation();

            Location loc = monConfig.SelectedLocation;

            Cursor.Current = Cursors.WaitCursor;

            ActivateMonitor activateMonitor = new ActivateMonitor(conn, loc, GetMonitorType(), unitsInformation, applicationFolder, userFolder, monConfig.SerialNumber, "FTP");
            activateMonitor.onStatusMessage += new StatusMessage(SetStatus);
            activateMonitor.onTritonDownload += new TritonDownload(TritonDownloadHandler);
            activateMonitor.CsvDecimal = settings.CsvDecimal;
            activateMonitor.CsvDelimiter = settings.CsvDelimiter;
            activateMonitor.onActivateEvent += new ActivateEventDelegate(ActivateEventHandler);
            activateMonitor.onMonitorStatus += new UpdateMonitorStatus(UpdateMonitorStatus);
            string ipAddress = null;
            activateMonitor.IpAddress = ipAddress;
            activateMonitor.ActivateFtp(ftpHelper);

            if (activateMonitor.Result == ActivateResult.Successful)
            {
                SetStatus(resourceManager.GetString("strActivateSuccessful"));
            }
            else
            {
                MessageBox.Show(string.Format(resourceManager.GetString("strActivateUnsuccessful"), activateMonitor.TerminationMessage));
                SetStatus(resourceManager.GetString("strActivateUnsuccessful2"));
            }
        }

        /// <summary>
        /// Activates an ECHO over FTP with the same handlers and CSV settings as ActivateTritonFtp
        /// but leaves IpAddress unset. A failure is shown both in a message box and as a status
        /// line.
        /// </summary>
        private void ActivateEchoFtp(FtpHelper ftpHelper)
        {
            UpdateLocation();

            Location loc = monConfig.SelectedLocation;

            Cursor.Current = Cursors.WaitCursor;

            int monitorType = (monPtConfig2.InstallationSpecificType == InstallationSpecificType.Pipeline) ? 1 : 2;

            // The monitor type comes from GetMonitorType, and "FTP" is passed in place of a port
            // name.
            ActivateMonitor activateMonitor = new ActivateMonitor(conn, loc, GetMonitorType(), unitsInformation, applicationFolder, userFolder, monConfig.SerialNumber, "FTP");
            activateMonitor.onStatusMessage += new StatusMessage(SetStatus);
            activateMonitor.onTritonDownload += new TritonDownload(TritonDownloadHandler);
            activateMonitor.CsvDecimal = settings.CsvDecimal;
            activateMonitor.CsvDelimiter = settings.CsvDelimiter;
            activateMonitor.onActivateEvent += new ActivateEventDelegate(ActivateEventHandler);
            activateMonitor.onMonitorStatus += new UpdateMonitorStatus(UpdateMonitorStatus);
            activateMonitor.ActivateFtp(ftpHelper);

            if (activateMonitor.Result == ActivateResult.Successful)
            {
                SetStatus(resourceManager.GetString("strActivateSuccessful"));
            }
            else
            {
                MessageBox.Show(string.Format(resourceManager.GetString("strActivateUnsuccessful"), activateMonitor.TerminationMessage));
                SetStatus(resourceManager.GetString("strActivateUnsuccessful2"));
            }
        }
    }
}
