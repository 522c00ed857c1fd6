/*
 * Prepares the configuration form and reacts to events from the monitor communication layer and
 * from the location, series and monitoring-point controls. LoadSettings runs first: it creates the
 * user folders, reads or builds the settings, loads units and locations, attaches the handlers
 * below to monConfig and both monitoring-point controls, and opens the starting location. A series
 * change clears both points and installs the devices from GetDefaultDevices. A location change
 * first asks CheckForSave before loading another location. Upload, download, collect and
 * deactivate progress handlers share the currentBlock and totalBlocks counters and report through
 * SetStatus.
 */
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using Ionic.Zip;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class FormConfiguration : Form
    {
        #region Default Configurations

        /// <summary>
        /// Builds the starter device list for a newly chosen series. Each new device is named from
        /// the resource strings and marked active. It is then passed through UpdateSeriesDevice,
        /// and the device that call returns is what goes into the list. TritonPlus gets three
        /// devices, RainAlertIII two and Echo five, in the order written here. Every other monitor
        /// type gets an empty list, so MonConfigSeriesChanged then leaves monitoring point 1 with
        /// no devices.
        /// </summary>
        private List<Device> GetDefaultDevices(MonitorType type)
        {
            var defaultDevices = new List<Device>();
            EchoClock deviceClock = null;

            switch (type)
            {
                case MonitorType.TritonPlus:
                    var peak = new TritonPeak();
                    peak.Active = true;
                    peak.Name = this.resourceManager.GetString("strDevicePeakCombo1");
                    defaultDevices.Add(this.UpdateSeriesDevice(peak));

                    var flow = new TritonFlow();
                    flow.Active = true;
                    flow.Name = this.resourceManager.GetString("strDeviceFlow1");
                    defaultDevices.Add(this.UpdateSeriesDevice(flow));

                    deviceClock = new EchoClock();
                    deviceClock.Active = true;
                    deviceClock.Name = this.resourceManager.GetString("strDeviceEchoClock");
                    defaultDevices.Add(this.UpdateSeriesDevice(deviceClock));
                    break;
                case MonitorType.RainAlertIII:
                    var rainGauge = new EchoRain();
                    rainGauge.Active = true;
                    rainGauge.Name = this.resourceManager.GetString("strDeviceRainGauge");
                    defaultDevices.Add(this.UpdateSeriesDevice(rainGauge));

                    deviceClock = new EchoClock();
                    deviceClock.Active = true;
                    deviceClock.Name = this.resourceManager.GetString("strDeviceEchoClock");
                    defaultDevices.Add(this.UpdateSeriesDevice(deviceClock));
                    break;
                case MonitorType.Echo:
                    var longRangeDepth = new EchoLongRangeDepth();
                    // The types that the Echo series list holds (GetSeriesDevices), so that
                    // UpdateSeriesDevice finds them.
                    longRangeDepth.Type = DeviceType.TritonLongRangeDepth;
                    // The offset is a fixed starting value; the user can change it later in the
                    // device dialog.
                    longRangeDepth.PhysicalOffset = 14.0f;
                    longRangeDepth.Active = true;
                    longRangeDepth.Name = this.resourceManager.GetString("strDeviceSurcharge1");
                    defaultDevices.Add(this.UpdateSeriesDevice(longRangeDepth));

                    deviceClock = new EchoClock();
                    deviceClock.Active = true;
                    deviceClock.Name = this.resourceManager.GetString("strDeviceEchoClock");
                    defaultDevices.Add(this.UpdateSeriesDevice(deviceClock));

                    var echoAdvanced = new ConfigureEchoAdvanced();
                    echoAdvanced.Active = true;
                    echoAdvanced.Name = this.resourceManager.GetString("strDeviceAdvanced");
                    defaultDevices.Add(this.UpdateSeriesDevice(echoAdvanced));

                    var echoAlarm = new EchoAlarm();
                    echoAlarm.Type = DeviceType.EchoLongRangeDepthAlarm;
                    // 65.0f / 10.0f evaluates to 6.5.
                    echoAlarm.BatteryLowThreshold = 65.0f / 10.0f;
                    echoAlarm.Active = true;
                    echoAlarm.Name = this.resourceManager.GetString("strDeviceAlarm1");
                    defaultDevices.Add(this.UpdateSeriesDevice(echoAlarm));

                    var echoDataDelivery = new EchoDataDelivery();
                    echoDataDelivery.Active = true;
                    echoDataDelivery.Name = this.resourceManager.GetString("strDeviceDataDelivery");
                    defaultDevices.Add(this.UpdateSeriesDevice(echoDataDelivery));
                    break;
            }

            return defaultDevices;
        }

        #endregion

        #region Event Listeners

        /// <summary>
        /// Stores the download kind that the BlockErased branches of EchoEventHandler and
        /// TritonEventHandler read to pick their status text.
        /// </summary>
        private void TritonDownloadHandler(TritonDownloadType type)
        {
            this.tritonDownloadType = type;
        }
        private void EchoDownloadHandler(EchoDownloadType type)
        {
            this.echoDownloadType = type;
        }
        /// <summary>
        /// The type boxed in data depends on the event. ReceivedBlocksToUpload carries an int block
        /// total, and SensorInformation carries a float. Any other boxed type makes the cast throw
        /// InvalidCastException. The block counters are shared with the download and collect
        /// handlers, so an upload resets any count in progress.
        /// </summary>
        private void UploadEventHandler(UploadEvent ev, object data, string name)
        {
            switch (ev)
            {
                case UploadEvent.ReceivedBlocksToUpload:
                    this.currentBlock = 0;
                    this.totalBlocks = (int)data;
                    SetStatus(string.Format(this.resourceManager.GetString("strUploadingBlocks"), this.totalBlocks));
                    break;
                case UploadEvent.ReceivedBlockUploaded:
                    this.currentBlock++;
                    // For example, after ReceivedBlocksToUpload with 8 and three
                    // ReceivedBlockUploaded events, the status is formatted with 3 and 8.
                    SetStatus(string.Format(this.resourceManager.GetString("strUploadedBlocks"), this.currentBlock, this.totalBlocks));
                    break;
                case UploadEvent.SensorInformation:
                    // This message uses a fixed English format instead of a resource string, so it
                    // is not localised.
                    float sensorPercentage = (float)data;
                    SetStatus(string.Format("Uploaded {0}: {1}", name, sensorPercentage));
                    break;
            }
        }
        /// <summary>
        /// Resets the shared counter and sets the total for a new download; BlockDownloadedHandler
        /// then counts up from zero.
        /// </summary>
        private void BlocksToDownloadHandler(int blocks, int board)
        {
            this.currentBlock = 0;
            this.totalBlocks = blocks;
            SetStatus(string.Format(this.resourceManager.GetString("strDownloadingBlocks"), blocks));
        }
        /// <summary>
        /// Counts by increment and relies on BlocksToDownloadHandler having reset currentBlock
        /// first; without that reset the count would continue from the previous transfer.
        /// </summary>
        private void BlockDownloadedHandler(int block)
        {
            this.currentBlock++;
            SetStatus(string.Format(this.resourceManager.GetString("strDownloadedBlocks"), this.currentBlock, this.totalBlocks));
        }
        /// <summary>
        /// Echo events carry the progress in count, not data. BlocksToDownload sets the total, and
        /// BlockDownloaded reports the absolute block number. That number is stored in currentBlock
        /// instead of being incremented, so a skipped or repeated event cannot push the count off.
        /// </summary>
        private void EchoEventHandler(EchoEvent ev, int data, int count, string name)
        {
            switch (ev)
            {
                case EchoEvent.BlocksToDownload:
                    this.currentBlock = 0;
                    this.totalBlocks = count;
                    SetStatus(string.Format(this.resourceManager.GetString("strDownloadingBlocks"), count));
                    break;
                case EchoEvent.BlockDownloaded:
                    this.currentBlock = count;
                    SetStatus(string.Format(this.resourceManager.GetString("strDownloadedBlocks"), this.currentBlock, this.totalBlocks));
                    break;
                case EchoEvent.BlockErased:
                    // The text is chosen by tritonDownloadType, the value set through
                    // TritonDownloadHandler. Any value other than Command, including an unset
                    // default, shows the flash-burning text.
                    switch (this.tritonDownloadType)
                    {
                        case TritonDownloadType.Command:
                            SetStatus(this.resourceManager.GetString("strProgrammingMonitor"));
                            break;
                        case TritonDownloadType.Firmware:
                        default:
                            SetStatus(this.resourceManager.GetString("strBurningFlash"));
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Same sequence as EchoEventHandler for Triton monitors. The difference is that
        /// BlockDownloaded formats count directly and leaves currentBlock unchanged.
        /// </summary>
        private void TritonEventHandler(TritonEvent ev, int data, int count, string name)
        {
            switch (ev)
            {
                case TritonEvent.BlocksToDownload:
                    this.currentBlock = 0;
                    this.totalBlocks = count;
                    SetStatus(string.Format(this.resourceManager.GetString("strDownloadingBlocks"), count));
                    break;
                case TritonEvent.BlockDownloaded:
                    // For example, after BlocksToDownload with count 20, a BlockDownloaded with
                    // count 7 is formatted with 7 and 20.
                    SetStatus(string.Format(this.resourceManager.GetString("strDownloadedBlocks"), count, this.totalBlocks));
                    break;
                case TritonEvent.BlockErased:
                    switch (this.tritonDownloadType)
                    {
                        case TritonDownloadType.Command:
                            SetStatus(this.resourceManager.GetString("strProgrammingMonitor"));
                            break;
                        case TritonDownloadType.Firmware:
                        default:
                            SetStatus(this.resourceManager.GetString("strBurningFlash"));
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Status text from the communication layer goes only to the debugger output, which
        /// Debug.WriteLine writes in debug builds only; it never reaches the form's status display.
        /// </summary>
        private void StatusMessageHandler(string status)
        {
            Debug.WriteLine(string.Format(status));
        }
        /// <summary>
        /// Accumulates every received chunk in connectBuffer and rescans the whole buffer on each
        /// call. A chunk is copied only while the total stays strictly below the buffer length; a
        /// chunk that would reach or pass the end is dropped whole. Nothing here resets
        /// connectBytesReceived, so once the pair is found the modem status keeps showing on later
        /// calls.
        /// </summary>
        private void ReceivedCharactersHandler(byte[] characters)
        {
            // Copy received bytes into buffer
            if (this.connectBytesReceived + characters.Length < this.connectBuffer.Length)
            {
                Array.Copy(characters, 0, this.connectBuffer, this.connectBytesReceived, characters.Length);
                this.connectBytesReceived += characters.Length;
            }

            // Determine if the connection is still connecting or receiving a modem file
            string status = this.resourceManager.GetString("strReceivingCharacters");
            // The scan looks for an 'A' byte followed directly by a 'T' byte anywhere in the
            // stored bytes. A pair split across two chunks, such as "xA" then "Tx", is still found
            // because the scan covers the accumulated buffer.
            for (int i = 0; i < this.connectBytesReceived; i++)
            {
                if (i > 0 && this.connectBuffer[i - 1] == (int)'A' && this.connectBuffer[i] == (int)'T')
                {
                    status = this.resourceManager.GetString("strReceivingModem");
                    break;
                }
            }

            SetStatus(status);
        }
        /// <summary>
        /// The deactivate sequence reuses totalBlocks as its counter. ActivateDownload and
        /// ActivateSensors set it from v. ActivateBlock reports it alongside the current block v,
        /// and ActivatedSensorInformation reports how many remain. Any other event simply shows the
        /// message text.
        /// </summary>
        private void ActivateEventHandler(ActivateEvent ev, int v, string message)
        {
            string resultText = null;

            switch (ev)
            {
                case ActivateEvent.ActivateDownload:
                    totalBlocks = v;
                    resultText = string.Format(resourceManager.GetString("strDeactivateDownload"), this.totalBlocks);
                    SetStatus(resultText);
                    break;
                case ActivateEvent.ActivateBlock:
                    resultText = string.Format(resourceManager.GetString("strDeactivateBlock"), this.totalBlocks, v);
                    SetStatus(resultText);
                    break;
                case ActivateEvent.ActivateSensors:
                    this.totalBlocks = v;
                    resultText = string.Format(resourceManager.GetString("strDeactivateDelay"), this.totalBlocks);
                    SetStatus(resultText);
                    break;
                case ActivateEvent.ActivatedSensorInformation:
                    // For example, ActivateSensors with v = 30 sets totalBlocks to 30, and a later
                    // ActivatedSensorInformation with v = 12 formats 18.
                    resultText = string.Format(resourceManager.GetString("strDeactivateDelay"), this.totalBlocks - v);
                    SetStatus(resultText);
                    break;
                default:
                    SetStatus(message);
                    break;
            }
        }
        #endregion

        #region Monitor Configuration

        /// <summary>
        /// A sample rate of zero labels the activate button with the deactivate text; any other
        /// rate labels it with the activate text.
        /// </summary>
        private void MonConfigSampleRateChanged(int sampleRate)
        {
            this.buttonActivate.Text = (sampleRate == 0 ? this.resourceManager.GetString("strDeactivate") : this.resourceManager.GetString("strActivate"));
        }

        /// <summary>
        /// The new name becomes lastLocation. That is the name CheckForSave later saves under and
        /// the one MonConfigLocChanged compares a newly selected location against.
        /// </summary>
        private void MonConfigLocationNameChanged(string locName)
        {
            // Save the current location name before it is changed
            lastLocation = locName;

            Debug.WriteLine(string.Format("Loc name changed: {0}", locName));

            // Set the new location on the location
            monPtConfig1.LocationName = locName;
            monPtConfig2.LocationName = locName;
        }

        /// <summary>
        /// Runs when another location is chosen. It offers to save the one being left and, unless
        /// the save prompt asks to stay, loads the new location. The location-changed handler is
        /// detached for the duration and reattached only if it was attached on entry. Setting
        /// monConfig.LocationName back therefore does not reenter this method while it is being
        /// handled.
        /// </summary>
        private void MonConfigLocChanged(Location loc)
        {
            var locationChangedSubscribed = false;

            try
            {
                // Temporarily remove the location changed event listener
                if (monConfig.IsLocationChangedSubscribed)
                {
                    monConfig.UnsubscribeLocationChanged();
                    locationChangedSubscribed = true;
                }

                // Check if changed
                if (lastLocation != null)
                {
                    // Save the previous location
                    if (loc.LocationName != lastLocation)
                    {
                        // CheckForSave returns false only when the user answers Yes to the
                        // name-conflict prompt. In that case the old name is put back and nothing
                        // is loaded.
                        if (!CheckForSave())
                        {
                            monConfig.LocationName = lastLocation;
                            // The return still runs the finally block, which removes
                            // seriesChanged before re-subscribing it, so it stays attached once.
                            return;
                        }
                    }
                }

                // Remove the event so the changed are only written to disk once
                monConfig.seriesChanged -= new SeriesChanged(MonConfigSeriesChanged);

                // A location whose config path is missing or points to a file that does not exist
                // is repaired with UpdateLocation before loading.
                if (loc != null)
                {
                    // Check if the location does not actually have a config (people make mistakes)
                    if (loc.ConfigFile == null || !File.Exists(loc.ConfigFile))
                    {
                        // Errors from UpdateLocation or LoadLocationInfo are only shown to the
                        // user. The finally block still restores both event handlers.
                        UpdateLocation(loc);
                    }

                    // Load the location information
                    LoadLocationInfo(loc, LocationMode.Existing);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Reset the event listener
                monConfig.seriesChanged -= new SeriesChanged(MonConfigSeriesChanged);
                monConfig.seriesChanged += new SeriesChanged(MonConfigSeriesChanged);
                if (locationChangedSubscribed)
                {
                    // The handler is added back only when it was found attached on entry;
                    // otherwise this would add a subscription that was never there.
                    monConfig.locationChanged += new LocationChanged(MonConfigLocChanged);
                }
            }
        }

        /// <summary>
        /// Monitoring mode disables Connect and Status and live sensor readings on both points, but
        /// enables Advanced. Every other connection type does the reverse.
        /// </summary>
        private void MonConfigConnectionTypeChanged(ConnectionType type)
        {
            // Set the ability to connect and get status, when not monitoring
            bool flag = (type != ConnectionType.Monitoring);
            this.buttonConnect.Enabled = flag;
            this.buttonStatus.Enabled = flag;
            this.buttonAdvanced.Enabled = !flag;

            // Set the ability to get real-time sensor readings
            this.monPtConfig1.EnableSensorReadings = flag;
            this.monPtConfig2.EnableSensorReadings = flag;
        }

        /// <summary>
        /// Decides whether leaving lastLocation may proceed, and writes its configuration if the
        /// user wants it saved. A missing, empty or new-location name returns true at once. The
        /// configuration counts as changed when there is no location entry or no file, or when the
        /// file read back differs from the one GenerateConfiguration builds from the form. Errors
        /// are shown and still return true, so the location change goes on after a failed save.
        /// </summary>
        private bool CheckForSave()
        {
            try
            {
                // Only continue if the location is known
                var newLoc = this.resourceManager.GetString("strNewLoc");
                if (lastLocation == null || lastLocation == string.Empty || lastLocation.ToUpper() == newLoc)
                {
                    return true;
                }

                // Check for multidrop support
                string installationConflict = null;
                // An invalid name stops the save. The prompt shows the name, the config name it
                // would get and the conflicting installation. Yes returns false so the caller
                // stays on this location, and No returns true without saving.
                if (!ValidateLocationName(lastLocation, out installationConflict))
                {
                    var confName = CreateConfigName(lastLocation, false);
                    if (MessageBox.Show(
                            string.Format(resourceManager.GetString("strLocationNameConflict"), lastLocation, confName, installationConflict),
                            resourceManager.GetString("strInvalidLocationName"),
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        return false;
                    }

                    return true;
                }

                // Check if the configuration has been changed
                var loc = monConfig.GetLocation(lastLocation);
                var changed = false;
                // The configuration is generated before the comparison because the same object is
                // written to disk if the user accepts.
                var monConfiguration = GenerateConfiguration(lastLocation);
                if (loc == null || !File.Exists(loc.ConfigFile))
                {
                    // New configuration
                    changed = true;
                }
                else
                {
                    // Compare current configuration with file
                    var readConfig = Monitor.Read(loc.ConfigFile);
                    if (!readConfig.Equals(monConfiguration))
                        changed = true;
                }

                // Save the configuration if it has changed
                if (changed)
                {
                    if (MessageBox.Show(
                        string.Format(resourceManager.GetString("strConfigurationChanged"), lastLocation), 
                        resourceManager.GetString("strSaveChanges"), 
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {   
                        // Create the location and config
                        if (loc == null)
                        {
                            // An unlisted location is created with a new config name and added to
                            // the location list before writing.
                            loc = new Location(lastLocation, CreateConfigName(lastLocation, true));
                            AddLocationToList(loc);
                        }

                        if (!File.Exists(loc.ConfigFile))
                        {
                            // Covers both a location whose file has gone and one just created
                            // above. Either way the write goes to a newly created config name.
                            loc.ConfigFile = CreateConfigName(lastLocation, true);
                        }

                        // Write the configuration to disk
                        monConfiguration.WriteXml(loc.ConfigFile);

                        // Save the location to archive if there is a conflict
                        AddLocationToArchive(loc);

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(resourceManager.GetString("strErrorSaving") + ": " + ex.Message);
            }
            // Reached on every path except the conflict Yes, including saved, declined, unchanged
            // and error cases.
            return true;
        }

        /// <summary>
        /// Rebuilds the monitoring points for a new series. A call with the current series returns
        /// at once, so existing devices survive repeated notifications. For a real change both
        /// points are cleared, the installation types are set, the series data is refreshed and
        /// point 1 receives the default devices. Point 2 is left with none.
        /// </summary>
        private void MonConfigSeriesChanged(MonitorType type)
        {
            // Check if same type
            if (type == this.lastMonType)
            {
                return;
            }

            // Remove all monitoring point devices
            this.monPtConfig1.ClearDevices();
            this.monPtConfig2.ClearDevices();

            // Check for Id
            switch (type)
            {
                // When switching to TritonPlus from any other series, ModbusID is reset to zero
                // before the rest of the setup.
                case MonitorType.TritonPlus:
                    if (this.lastMonType == MonitorType.TritonPlus)
                    {
                        this.lastMonType = type;
                        GetSeriesDevices(type, this.monConfig.Connect);
                        return;
                    }
                    else
                    {
                        // Reset modbus Id
                        this.monConfig.ModbusID = 0;
                    }
                    break;
            }

            // Reset the last monitor type
            this.lastMonType = type;

            // Set the installation type depending on the type of monitor
            if (type == MonitorType.RainAlertIII)
            {
                // RainAlertIII always uses the rain installation on point 1. Other series set the
                // clock installation only when point 1's installation type is still Unknown, which
                // keeps a type the user already chose.
                this.monPtConfig1.InstallationSpecificType = InstallationSpecificType.ECHO_RAIN;
                this.monPtConfig2.InstallationSpecificType = InstallationSpecificType.NONE;
            }
            else if (this.monPtConfig1.InstallationType == InstallationType.Unknown)
            {
                this.monPtConfig1.InstallationSpecificType = InstallationSpecificType.ECHO_CLOCK;
                this.monPtConfig2.InstallationSpecificType = InstallationSpecificType.NONE;
            }
            this.monPtConfig1.MonitorType = type;
            this.monPtConfig2.MonitorType = type;

            // Get the device information for the selected monitor
            GetSeriesDevices(type, this.monConfig.Connect);

            // Create the default devices
            var defaultDevices = GetDefaultDevices(type);

            // Enable the functions available for the selected monitor
            EnableFunctions(type);

            // Remove any existing devices
            this.monPtConfig1.Devices = defaultDevices;
            // GetSeriesDevices runs before GetDefaultDevices, so the series data is refreshed for
            // the new type before the defaults are built and assigned here.
            this.monPtConfig2.Devices = null;
        }

        /// <summary>
        /// Connect is enabled unless the connection is Monitoring. Upload is enabled only for
        /// TritonPlus, Echo and RainAlertIII. The second monitoring point is disabled only for
        /// RainAlertIII; Vector, Insite2P, Ultrasonic and any unlisted type keep it enabled with
        /// upload off.
        /// </summary>
        private void EnableFunctions(MonitorType type)
        {
            // Enable connection to monitor
            this.buttonConnect.Enabled = (this.monConfig.Connect != ConnectionType.Monitoring);

            // Enable functions based upon monitor type
            switch (type)
            {
                case MonitorType.TritonPlus:
                case MonitorType.Echo:
                    this.buttonUpload.Enabled = true;
                    this.monPtConfig2.Enabled = true;
                    break;
                case MonitorType.RainAlertIII:
                    this.buttonUpload.Enabled = true;
                    this.monPtConfig2.Enabled = false;
                    break;
                case MonitorType.Vector:
                case MonitorType.Insite2P:
                case MonitorType.Ultrasonic:
                default:
                    this.monPtConfig2.Enabled = true;
                    this.buttonUpload.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Offers the user the devices that can go on monitoring point 1 or 2 and applies the
        /// choice. A value of 1 selects point 1; any other value selects point 2. Point numbers are
        /// 1-based here but InstallationNumber is 0-based, so point 2 matches series devices with
        /// InstallationNumber 1.
        /// </summary>
        private void DisplayAvailableDevices(short monitoringPoint)
        {
            try
            {
                var availableDevices = new List<Device>();
                MonitoringPointConfiguration selectedMonPt = (monitoringPoint == 1 ? monPtConfig1 : monPtConfig2);
                MonitoringPointConfiguration otherMonPt = (monitoringPoint == 1 ? monPtConfig2 : monPtConfig1);
                MonitorType type = (MonitorType)monConfig.Series;

                // List of valid devices for the specific monitor
                foreach (Device dev in this.seriesDevices)
                {
                    // A series device is listed when its installation number matches and no device
                    // of that type is on the other point. If the selected point already holds a
                    // device of that type, that saved device is listed in place of the series
                    // template, keeping its settings. This happens even when the other point also
                    // holds the type.
                    var canAdd = true;

                    // Limit choice to the monitor point
                    if (dev.InstallationNumber != (monitoringPoint - 1))
                    {
                        canAdd = false;
                    }
                    else
                    {
                        // Only add devices that can be added to the other monitoring point
                        foreach (Device otherDev in otherMonPt.Devices)
                        {

                            if (dev.Type == otherDev.Type)
                            {
                                // Cannot add devices of the same type to the other point
                                canAdd = false;
                                break;
                            }
                        }

                        // Previously saved device
                        foreach (Device selMonPt in selectedMonPt.Devices)
                        {
                            if (dev.Type == selMonPt.Type)
                            {
                                availableDevices.Add(selMonPt);
                                canAdd = false;
                                break;
                            }
                        }
                    }

                    // Add the new device to the list
                    if (canAdd)
                    {
                        availableDevices.Add(dev);
                    }

                }

                var frm = new FormList();
                frm.Devices = availableDevices;
                frm.SetSelectedDevices(selectedMonPt.Devices);
                // Only OK replaces the point's devices; cancelling leaves them unchanged.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    selectedMonPt.Devices = frm.SelectedDevices;
                    foreach (var dev in selectedMonPt.Devices)
                    {
                        // Every returned device is stamped with this point's 0-based number, so a
                        // series template chosen here belongs to the point from now on.
                        dev.InstallationNumber = (short)(monitoringPoint - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(resourceManager.GetString("strErrorDisplayAvailableDevices"), ex.Message));
            }
        }

        /// <summary>
        /// Opens the editing dialog that fits the device type. InstallationNumber 0 uses point 1,
        /// and any other number uses point 2. Without a selected location, a location with the
        /// current name and no config file is made so the dialog can still open. Errors are caught
        /// and shown in a message box.
        /// </summary>
        public void ViewDevice(Device device)
        {
            try
            {
                MonitoringPointConfiguration selectedMonPt = (device.InstallationNumber == 0 ? monPtConfig1 : monPtConfig2);
                Location loc = this.monConfig.SelectedLocation;
                MonitorType type = this.GetMonitorType();

                // Get a location for this selected monitoring point if one exists
                if (loc == null)
                {
                    // Create a view only device
                    loc = new Location(monConfig.LocationName, null);
                }

                // Check for coefficients folder
                bool frmCoefficients = false;

                switch (device.Type)
                {
                    case DeviceType.TritonEchoZoom:
                    case DeviceType.ComboSensor1:
                        {
                            // Get combo sensor information from monitoring point
                            List<DeviceType> comboSensors = GetComboSensors(device.InstallationNumber + 1);

                            // Combo and zoom devices also receive the point's full device list and
                            // its installation type, so the dialog can see the other sensors on
                            // the same point.
                            var frm = new FormDevice(device, this.conn, loc, this.unitsInformation, type, selectedMonPt.PipeHeight, this.monConfig.TimeZoneOffset, this.resourceManager);
                            frm.Devices = selectedMonPt.Devices;
                            frm.InstallationType = selectedMonPt.InstallationType;
                            frm.ShowDialog();
                        }
                        break;
                    case DeviceType.AnalogIn:
                        {
                            var frm = new FormAnalog(device, this.unitsInformation);
                            frm.ShowDialog();
                        }
                        break;
                    case DeviceType.XIO:
                        {
                            var frm = new FormXIO(device, this.unitsInformation);
                            frm.ShowDialog();
                        }
                        break;
                    case DeviceType.Battery:
                        {
                            var frm = new FormDevice(device, this.conn, loc, this.unitsInformation, type, selectedMonPt.PipeHeight, this.monConfig.TimeZoneOffset, this.resourceManager);
                            frm.ShowDialog();
                        }
                        break;
                    case DeviceType.Clock:
                        {
                            // Both deltas stay zero without a connection, so the clock dialog then
                            // gets an offset of 0, not monConfig.TimeZoneOffset. With a
                            // connection, the helper fills them from the EchoClock device.
                            var offsetPositive = new TimeSpan(0, 0, 0); // delta for positive normal to DST
                            var offsetNegative = new TimeSpan(0, 0, 0); // delta for negative (DST to normal)
                            if (this.conn != null)
                            {
                                var eClock = this.GetDevice(DeviceType.EchoClock);
                                XmlConfigurationHelper.GetUtcOffsetDelta((EchoClock)eClock, ref offsetNegative, ref offsetPositive);
                            }
                            // The sum is cut to whole hours toward zero, so 1.5 hours gives 1 and
                            // -1.5 hours gives -1.
                            var monitorOffset = (int)(offsetPositive + offsetNegative).TotalHours;
                            var frm = new FormDevice(device, this.conn, loc, this.unitsInformation, type, selectedMonPt.PipeHeight, monitorOffset, this.resourceManager);
                            frm.ShowDialog();
                        }
                        break;
                    default:
                        {
                            // Create a new form to view the device
                            var frm = new FormDevice(device, this.conn, loc, this.unitsInformation, type, selectedMonPt.PipeHeight, this.monConfig.TimeZoneOffset, this.resourceManager);

                            // Check for advanced system parameters
                            frm.AdvancedParameters = new AdvancedSystemParameters
                            {
                                AccelerometerSlopeTolerance = this.settings.AccelerometerSlopeTolerance,
                                AccelerometerRotationTolerance = this.settings.AccelerometerRotationTolerance
                            };

                            // Check if the device is depth related
                            if (XmlConfigurationHelper.HasDepth(device))
                            {
                                // Determine the depths from the other depthIn configurations
                                float[] depths = new float[129];
                                // Both 129-element arrays are filled by the point's
                                // UpdateInstallation through ref, then handed to the dialog with
                                // the pipe description.
                                float[] chords = new float[129];
                                selectedMonPt.UpdateInstallation(ref depths, ref chords);
                                frm.Depths = depths;
                                frm.Chords = chords;

                                frm.PipeDescription = selectedMonPt.Description;

                                // Check if the device is manhole related
                                if (device.Type == DeviceType.Manhole || device.Type == DeviceType.ManholeEz)
                                {
                                    // Only manhole-type depth devices receive the configured
                                    // manhole depth.
                                    frm.ManholeDepth = this.monConfig.ManholeDepth;
                                }
                            }

                            // Display the form
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                if (frmCoefficients)
                                {
                                    this.settings.CoefficientsFolder = frm.CoefficientsFolder;
                                }

                                // After an OK on a TritonPlus depth or velocity device, the point
                                // reloads its depth and velocity sensors so the change shows at
                                // once.
                                if (type == MonitorType.TritonPlus && (XmlConfigurationHelper.HasDepth(device) || XmlConfigurationHelper.HasVelocity(device)))
                                {
                                    selectedMonPt.LoadDepthVelocitySensors();
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(resourceManager.GetString("strErrorViewingDevice"), ex.Message));
            }
        }

        /// <summary>
        /// Takes a 1-based monitoring point, as ViewDevice passes InstallationNumber + 1. It checks
        /// twelve depth-type devices in a fixed order and lists each one GetDevice finds. The
        /// result follows this checking order, not the order of the point's devices, and is empty
        /// when none are present.
        /// </summary>
        private List<DeviceType> GetComboSensors(int monPt)
        {
            var comboSensors = new List<DeviceType>();

            // Get current configuration
            if (GetDevice(monPt, DeviceType.DepthInch) != null)
            {
                comboSensors.Add(DeviceType.DepthInch);
            }

            if (GetDevice(monPt, DeviceType.DepthInchUltrasonic) != null)
            {
                comboSensors.Add(DeviceType.DepthInchUltrasonic);
            }

            if (GetDevice(monPt, DeviceType.DepthFeet) != null)
            {
                comboSensors.Add(DeviceType.DepthFeet);
            }

            if (GetDevice(monPt, DeviceType.DepthFeetUltrasonic) != null)
            {
                comboSensors.Add(DeviceType.DepthFeetUltrasonic);
            }

            if (GetDevice(monPt, DeviceType.DepthFeet0) != null)
            {
                comboSensors.Add(DeviceType.DepthFeet0);
            }

            if (GetDevice(monPt, DeviceType.DepthFeet0Ultrasonic) != null)
            {
                comboSensors.Add(DeviceType.DepthFeet0Ultrasonic);
            }

            if (GetDevice(monPt, DeviceType.DepthMm) != null)
            {
                comboSensors.Add(DeviceType.DepthMm);
            }

            if (GetDevice(monPt, DeviceType.DepthMmUltrasonic) != null)
            {
                comboSensors.Add(DeviceType.DepthMmUltrasonic);
            }

            if (GetDevice(monPt, DeviceType.Manhole) != null)
            {
                comboSensors.Add(DeviceType.Manhole);
            }

            if (GetDevice(monPt, DeviceType.ManholeEz) != null)
            {
                comboSensors.Add(DeviceType.ManholeEz);
            }

            if (GetDevice(monPt, DeviceType.ShortRange) != null)
            {
                comboSensors.Add(DeviceType.ShortRange);
            }

            if (GetDevice(monPt, DeviceType.ShortRangeUltrasonic) != null)
            {
                comboSensors.Add(DeviceType.ShortRangeUltrasonic);
            }

            return comboSensors;
        }

        #endregion

        #region Procedures

        /// <summary>
        /// Counts up from the reset done in BlocksToCollectHandler. For example, after 5 blocks are
        /// announced, the first collected block formats 1 and 5.
        /// </summary>
        private void BlockCollectedHandler()
        {
            this.currentBlock++;
            SetStatus(string.Format(this.resourceManager.GetString("strCollectedBlock"), this.currentBlock, this.totalBlocks));
        }

        /// <summary>
        /// Shares currentBlock and totalBlocks with the upload and download handlers, so a collect
        /// started during another transfer takes over the counters.
        /// </summary>
        private void BlocksToCollectHandler(int blocks)
        {
            this.totalBlocks = blocks;
            this.currentBlock = 0;
            SetStatus(string.Format(this.resourceManager.GetString("strCollectingBlocks"), blocks));
        }

        /// <summary>
        /// UpdateLocation runs before the name is stored, so the default is recorded only after the
        /// device configuration has been updated without error. Any exception, including one from a
        /// missing selected location, is shown and leaves settings.DefaultLocation as it was.
        /// </summary>
        private void SetDefaultLocation()
        {
            try
            {
                // Update the device configuration
                UpdateLocation();

                // Save the current location
                settings.DefaultLocation = monConfig.SelectedLocation.LocationName;
                SetStatus(string.Format(this.resourceManager.GetString("strSetDefaultLocation"), settings.DefaultLocation));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region XML Serialization

        /// <summary>
        /// Must run before the form is used. It creates the per-user folders and reads
        /// settings.xml, or asks for new settings. It then loads units and locations, attaches
        /// every configuration handler, and finally loads the starting location. Cancelling the
        /// new-settings dialog exits before any handler is attached.
        /// </summary>
        private void LoadSettings()
        {
            // Get the application installation folder
            applicationFolder = Path.GetDirectoryName(Application.ExecutablePath);

            // Get the user folder for settings and locations
            userFolder = string.Format(@"{0}\garvovan llc\qstartxml", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            // The settings folder and its LOG and TMP subfolders sit under the user's application
            // data folder and are created only when missing.
            if (!Directory.Exists(userFolder))
            {
                Directory.CreateDirectory(userFolder);
            }

            // Create Logs folder
            var userSub = userFolder + @"\LOG";
            if (!Directory.Exists(userSub))
            {
                Directory.CreateDirectory(userSub);
            }

            // Create Temp folder
            userSub = userFolder + @"\TMP";
            if (!Directory.Exists(userSub))
            {
                Directory.CreateDirectory(userSub);
            }

            // Get the settings executable
            var settingsXmlFile = string.Format(@"{0}\settings.xml", userFolder);
            // settings stays null if the user cancels the new-settings dialog; the program then
            // closes without loading anything.
            this.settings = null;
            if (File.Exists(settingsXmlFile))
            {
                // Get saved settings
                StreamReader reader = null;
                XmlSerializer mySerializer = null;
                try
                {
                    // Create the serializer and use the reader to set the settings
                    mySerializer = new XmlSerializer(typeof(Settings));
                    if (mySerializer != null)
                    {
                        // The file is opened read-only with FileShare.None, so no other process
                        // can open settings.xml while it is being deserialized.
                        var fs = new FileStream(settingsXmlFile, FileMode.Open, FileAccess.Read, FileShare.None);
                        reader = new StreamReader(fs);
                        this.settings = (Settings)mySerializer.Deserialize(reader);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format(this.resourceManager.GetString("strErrorOpenSettings") + ex.Message));
                    // After showing the error, the exception is rethrown so the caller sees the
                    // failed settings load; the finally block still closes the reader.
                    throw;
                }
                finally
                {
                    // Close the reader
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            else
            {
                // New settings
                var frmSettings = new FormSettings();
                if (frmSettings.ShowDialog() == DialogResult.OK)
                {
                    // Remove any saved locations because they may no longer be correct
                    ClearLocationsToArchive();
                    // Only the first character of the dialog's CSV delimiter text is kept; an
                    // empty delimiter would throw IndexOutOfRangeException here.
                    this.settings = new Settings(frmSettings.DataPath, null, frmSettings.SerialPort, frmSettings.ModemPort, frmSettings.BluetoothPort, frmSettings.DataType, frmSettings.UnitsType, frmSettings.DefaultLocation, frmSettings.GARVOVANDate, frmSettings.AlwaysUseMonitorLif, frmSettings.CsvDelimiter[0], frmSettings.CsvDecimal, frmSettings.AdvancedParameters.AccelerometerSlopeTolerance, frmSettings.AdvancedParameters.AccelerometerRotationTolerance, frmSettings.CsvQualityEnabled);
                }
                else
                {
                    // Close() would be cancelled by the empty location name's validation.
                    Application.Exit();
                    return;
                }
            }

            // Set the title text
            if (settings.DataPath != null)
            {
                // The title shows the last segment of the data path. For example, C:\Data\Site1
                // gives Site1, while a path ending in a backslash gives an empty name.
                string[] split = settings.DataPath.Split('\\');
                this.Text = string.Format("GARVOVAN Qstart XML - {0}", split[split.Length - 1]);
            }

            // Load the units configuration
            LoadUnitsInformation();

            // Load the locations configuration
            LoadLocations();

            // Monitor configuration events
            monConfig.locationChanged += new LocationChanged(MonConfigLocChanged);
            // Handlers are attached only after units and locations are loaded, so loading them
            // here cannot run MonConfigLocChanged or MonConfigSeriesChanged.
            monConfig.seriesChanged += new SeriesChanged(MonConfigSeriesChanged);
            monConfig.locationNameChanged += new LocationNameChanged(MonConfigLocationNameChanged);
            monConfig.sampleRateChanged += new SampleRateChanged(MonConfigSampleRateChanged);
            monConfig.connectionTypeChanged += new ConnectionTypeChanged(MonConfigConnectionTypeChanged);

            // Monitoring point events
            this.monPtConfig1.displayAvailableDevices += new DisplayAvailableDevices(DisplayAvailableDevices);
            this.monPtConfig2.displayAvailableDevices += new DisplayAvailableDevices(DisplayAvailableDevices);
            this.monPtConfig1.viewDevice += new ViewDevice(ViewDevice);
            this.monPtConfig2.viewDevice += new ViewDevice(ViewDevice);
            this.monPtConfig1.confirmDevice += new ConfirmDevice(ConfirmDevice);
            this.monPtConfig2.confirmDevice += new ConfirmDevice(ConfirmDevice);
            this.monPtConfig1.readAllDevices += new ReadAllDevices(ReadAllDevices);
            this.monPtConfig2.readAllDevices += new ReadAllDevices(ReadAllDevices);
            this.monPtConfig1.updateSeriesDevice += new UpdateSeriesDevice(UpdateSeriesDevice);
            this.monPtConfig2.updateSeriesDevice += new UpdateSeriesDevice(UpdateSeriesDevice);
            this.monPtConfig1.displayLookupTable += new DisplayLookupTable(DisplayLookupTable);
            this.monPtConfig2.displayLookupTable += new DisplayLookupTable(DisplayLookupTable);

            // Try to open the first configuration that is set as the default
            Location loc = null;
            // The saved location is selected only when monConfig's list still contains a location
            // of that name.
            if (settings != null && settings.Location != null)
            {
                loc = monConfig.GetLocation(settings.Location.LocationName);
                if (loc != null)
                {
                    monConfig.SelectedLocation = this.settings.Location;
                }
            }

            loc = monConfig.SelectedLocation;
            // A selected location with an existing config file is loaded as Existing. Anything
            // else, including a null location, is loaded as a New configuration.
            if (loc != null && File.Exists(loc.ConfigFile))
            {
                // Load the specified location information
                LoadLocationInfo(loc, LocationMode.Existing);
            }
            else
            {
                // Load a new location configuration
                LoadLocationInfo(loc, LocationMode.New);
            }
        }

        #endregion
    }
}
