/*
 * Builds the Monitor configuration object from the form's monitor settings (monConfig) and its one
 * or two monitoring point settings (monPtConfig1, monPtConfig2), and holds the form's status-bar,
 * file-naming and log-display helpers. GenerateConfiguration calls ValidateConfiguration first,
 * which rejects bad device setups and also fills some device fields. It then maps the monitor type
 * to a series and model through GetSeries, builds one installation per configured point with its
 * rating table and reordered device list, and adds unit and CSV formatting. The status setters
 * move onto the UI thread through Invoke before touching controls. GetBinFile and GetCsvFile share
 * one numbering sequence across the bin.NNN and dataNNN.csv files in a location folder, and
 * WriteBinFile writes collected byte buffers to the chosen file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Globalization;

using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Procedures;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using EchoClock = GARVOVAN.Profile.Utilities.XmlConfiguration.EchoClock;
using EchoAlarm = GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class FormConfiguration : Form
    {
        #region Methods

        /// <summary>
        /// Returns a new Monitor named after locationName. Exceptions from validation, from the
        /// protocol switch or from a stream point without a lookup table propagate to the caller,
        /// and no partial Monitor is returned.
        /// </summary>
        private Monitor GenerateConfiguration(string locationName)
        {
            // Validation has to come first: it throws on invalid setups, and it writes
            // notification sender and alarm threshold values into the devices before they are
            // copied into the installations below.
            ValidateConfiguration();

            var monConfiguration = new Monitor();

            monConfiguration.Name = locationName;
            monConfiguration.SerialNumber = monConfig.SerialNumber;
            monConfiguration.Communication.ConnectionType = monConfig.Connect;
            monConfiguration.Communication.Address = monConfig.LinkPath;
            monConfiguration.TimeZoneOffset = (short)monConfig.TimeZoneOffset;
            monConfiguration.Communication.ModbusID = (int)monConfig.ModbusID;
            monConfiguration.Communication.BaudRate = monConfig.BaudRate;
            monConfiguration.ManholeDepth = monConfig.ManholeDepth;

            // These starting values are always overwritten, because every branch of GetSeries
            // assigns both.
            short series = 8000;
            short model = 0;

            GetSeries(ref series, ref model);

            monConfiguration.Series = series;

            // GetSeries only produces 8000 or 9000, so every monitor type it maps ends up with
            // Modbus.
            switch (series)
            {
                case 8000:
                case 9000:
                    monConfiguration.Communication.ProtocolType = ProtocolType.Modbus;
                    break;
                default:
                    throw new Exception("Invalid protocol type");
            }

            // A sample rate of zero falls back to the last known rate. For example, SampleRate 0
            // with LastSampleRate 300 gives a normal rate of 300.
            if (monConfig.SampleRate != 0)
            {
                monConfiguration.SampleRateNormal = monConfig.SampleRate;
            }
            else
            {
                monConfiguration.SampleRateNormal = monConfig.LastSampleRate;
            }

            monConfiguration.Model = (short)model;

            monConfiguration.Collect.AutoCollectStartTime = monConfig.CollectStart;

            int fastSampleRateSeconds = monConfig.FastRate;
            int defaultSampleRateSeconds = monConfig.SamplerRate;

            // Only series 9000 changes the fast rate. Model 0 (RainAlertIII) uses the normal rate
            // for both the fast and default rates. Model 1 (Echo) keeps FastRate. Series 8000
            // keeps FastRate and SamplerRate as they were read.
            switch (series)
            {
                case 9000:
                    switch (model)
                    {
                        case 0:
                            fastSampleRateSeconds = monConfiguration.SampleRateNormal;
                            defaultSampleRateSeconds = monConfiguration.SampleRateNormal;
                            break;
                        case 1:
                            fastSampleRateSeconds = monConfig.FastRate;
                            defaultSampleRateSeconds = monConfiguration.SampleRateNormal;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            monConfiguration.SampleRateFast = fastSampleRateSeconds;

            monConfiguration.ScanRateNormal = monConfig.ScanRate;
            // The fast scan rate follows the fast sample rate, so for a 9000 model 0 monitor it
            // equals the normal sample rate.
            monConfiguration.ScanRateFast = fastSampleRateSeconds;
            monConfiguration.Communication.ModbusResponseDelay = monConfig.ModbusResponseDelay;

            monConfiguration.Collect.ManualCollectStartTime = monConfig.ManualStart;
            monConfiguration.Collect.ManualCollectEndTime = monConfig.ManualEnd;
            monConfiguration.Collect.AutoCollect = true;

            // A second installation is built only when point 2 has an installation-specific type
            // other than None. Otherwise point 2 is ignored entirely.
            int cfgCount = 1;

            if (monPtConfig2.InstallationSpecificType != InstallationSpecificType.None)
            {
                cfgCount = 2;
            }

            for (short i = 0; i < (short)cfgCount; i++)
            {
                // Index 0 always reads point 1 and index 1 reads point 2. The same index is stored
                // as installation.Number below, and ValidateConfiguration relies on it to pick the
                // pipe height for alarms.
                var monCfgPt = (i == 0 ? monPtConfig1 : monPtConfig2);

                Installation installation = null;

                switch (monCfgPt.InstallationType)
                {
                    // Pipe shares its branch with default, so any installation type not listed
                    // below is built as a pipe.
                    case InstallationType.Pipe:
                    default:
                        installation = new PipeInstallation();

                        var pipeInstallation = (PipeInstallation)installation;

                        pipeInstallation.Height = monCfgPt.PipeHeight;
                        pipeInstallation.Width = monCfgPt.PipeWidth;
                        pipeInstallation.Description = monCfgPt.Description;
                        pipeInstallation.FrictionFactor = (short)monCfgPt.FrictionFactor;
                        pipeInstallation.HC = monCfgPt.HC;
                        pipeInstallation.Silt = monCfgPt.Silt;

                        // The HC value stored on the installation is kept as entered. Only the
                        // copy used for the table is replaced: an HC below 0.001, such as 0,
                        // becomes 1.0 before the flow table is calculated.
                        float hc = pipeInstallation.HC;

                        if (hc < 0.001f)
                            hc = 1.0f;

                        // InstallationSpecificType is reused as the pipe, weir or flume subtype,
                        // depending on the branch taken.
                        pipeInstallation.PipeType = (PipeType)monCfgPt.InstallationSpecificType;

                        List<DetailedPipeTableEntry> detailedTable = monCfgPt.GetPipeTable();
                        pipeInstallation.Table = GetPipeTable(detailedTable, hc, pipeInstallation.Silt);
                        break;
                    case InstallationType.Weir:
                        installation = new WeirInstallation();

                        var weirInstallation = (WeirInstallation)installation;

                        weirInstallation.Description = monCfgPt.Description;

                        // For weirs the point's PipeHeight field carries the range and PipeWidth
                        // carries the coefficient. The rating table is then derived from the
                        // filled installation, so these assignments must come before GetWeirTable.
                        weirInstallation.Range = monCfgPt.PipeHeight;
                        weirInstallation.Coefficient = monCfgPt.PipeWidth;

                        weirInstallation.Breadth = monCfgPt.Breadth;
                        weirInstallation.Length = monCfgPt.Length;

                        weirInstallation.Capacity = monCfgPt.Capacity;
                        weirInstallation.Height = monCfgPt.WeirHeight;

                        weirInstallation.WeirType = (WeirType)monCfgPt.InstallationSpecificType;

                        weirInstallation.Table = Calculations.GetWeirTable(weirInstallation);
                        break;
                    case InstallationType.Flume:
                        installation = new FlumeInstallation();

                        var flume = (FlumeInstallation)installation;

                        flume.Description = monCfgPt.Description;

                        // As with weirs, the flume range and width come from the pipe height and
                        // width fields, and the table is computed after they are set.
                        flume.Range = monCfgPt.PipeHeight;
                        flume.Width = monCfgPt.PipeWidth;

                        flume.Capacity = monCfgPt.Capacity;

                        flume.FlumeType = (FlumeType)monCfgPt.InstallationSpecificType;

                        flume.Table = Calculations.GetFlumeTable(flume);
                        break;
                    case InstallationType.Rain:
                        // A rain installation gets no description, range or table, only the shared
                        // fields set after the switch.
                        installation = new RainInstallation();
                        break;
                    case InstallationType.Stream:
                        installation = new StreamInstallation();

                        var stream = (StreamInstallation)installation;

                        stream.Description = monCfgPt.Description;

                        stream.Range = monCfgPt.PipeHeight;
                        stream.Capacity = monCfgPt.Capacity;

                        // A stream has no computed table, so a missing lookup table stops
                        // generation with an exception instead of producing an installation with
                        // no table.
                        if (monCfgPt.LookupTable == null)
                        {
                            throw new Exception("You must configure the lookup table");
                        }

                        stream.Table = monCfgPt.LookupTable;
                        break;
                }

                installation.Number = (short)i;
                installation.Elevation = monCfgPt.Elevation;
                installation.Latitude = monCfgPt.Latitude;
                installation.Longitude = monCfgPt.Longitude;
                installation.ClosestRainGauge = monCfgPt.ClosestRainGauge;
                installation.DrainageBasinNumber = monCfgPt.DrainageBasinNumber;
                // All five general descriptions are always added, so the list has five entries
                // even when some of them are empty or null.
                installation.GeneralDescriptions.Add(monCfgPt.GeneralDesc1);
                installation.GeneralDescriptions.Add(monCfgPt.GeneralDesc2);
                installation.GeneralDescriptions.Add(monCfgPt.GeneralDesc3);
                installation.GeneralDescriptions.Add(monCfgPt.GeneralDesc4);
                installation.GeneralDescriptions.Add(monCfgPt.GeneralDesc5);

                if (installation is FlowInstallation)
                {
                    ((FlowInstallation)installation).DepthSensor = monCfgPt.DepthSensor;
                    ((FlowInstallation)installation).VelocitySensor = monCfgPt.VelocitySensor;
                }

                // Devices are reordered into sensor, installation and rain/alarm groups, and
                // composite devices are split into their parts, before being attached.
                List<Device> devices = GetConfigurationDevices(monCfgPt.Devices);

                installation.Devices.AddRange(devices);

                monConfiguration.Installations.Add(installation);
            }

            // Without loaded unit settings, a default UnitsInformation supplies the factors and
            // titles of the eight units added below.
            if (unitsInformation == null)
                unitsInformation = new UnitsInformation();

            monConfiguration.Formatting.Units.Add(new Unit(Units.Velocity, unitsInformation.GetFactor(Units.Velocity), unitsInformation.GetTitle(Units.Velocity)));
            monConfiguration.Formatting.Units.Add(new Unit(Units.Area, unitsInformation.GetFactor(Units.Area), unitsInformation.GetTitle(Units.Area)));
            monConfiguration.Formatting.Units.Add(new Unit(Units.Small_Distance, unitsInformation.GetFactor(Units.Small_Distance), unitsInformation.GetTitle(Units.Small_Distance)));
            monConfiguration.Formatting.Units.Add(new Unit(Units.LargeDistance, unitsInformation.GetFactor(Units.LargeDistance), unitsInformation.GetTitle(Units.LargeDistance)));
            monConfiguration.Formatting.Units.Add(new Unit(Units.Flow, unitsInformation.GetFactor(Units.Flow), unitsInformation.GetTitle(Units.Flow)));
            monConfiguration.Formatting.Units.Add(new Unit(Units.Rain, unitsInformation.GetFactor(Units.Rain), unitsInformation.GetTitle(Units.Rain)));
            monConfiguration.Formatting.Units.Add(new Unit(Units.Ultrasonic, unitsInformation.GetFactor(Units.Ultrasonic), unitsInformation.GetTitle(Units.Ultrasonic)));
            monConfiguration.Formatting.Units.Add(new Unit(Units.Temperature, unitsInformation.GetFactor(Units.Temperature), unitsInformation.GetTitle(Units.Temperature)));

            DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;

            // The timestamp format follows the current culture, for example "M/d/yyyy h:mm:ss tt"
            // under en-US, so the same settings can produce different formats on different
            // machines.
            monConfiguration.Formatting.DateTimeFormat = string.Format("{0} {1}", dtfi.ShortDatePattern, dtfi.LongTimePattern);
            monConfiguration.Formatting.CsvDecimal = settings.CsvDecimal;
            monConfiguration.Formatting.CsvDelimiter = settings.CsvDelimiter.ToString();

            return monConfiguration;
        }

        /// <summary>
        /// Produces one PipeTableEntry per detailed row, in the same order. A is the row's area and
        /// Q is the Manning flow at that row's depth, computed against the whole detailed table
        /// with the given HC and silt. An empty list throws from Last().
        /// </summary>
        public List<PipeTableEntry> GetPipeTable(List<DetailedPipeTableEntry> detailed, float HC, float silt)
        {
            float maxDepth = detailed.Last().Depth;
            var table = new List<PipeTableEntry>(detailed.Count);

            detailed.ForEach(e =>
            {
                var entry = new PipeTableEntry
                {
                    A = e.Area,

                    Q = Calculations.CalculateManning(detailed, e.Depth, HC, silt)
                };

                table.Add(entry);
            });

            return table;
        }

        /// <summary>
        /// Returns the devices regrouped in a fixed order: level/velocity sensors first, then
        /// installation devices (including the parts of composite devices), then rain and alarm
        /// devices. Within each group the input order is kept.
        /// </summary>
        private List<Device> GetConfigurationDevices(List<Device> devices)
        {
            var otherDevices = new List<Device>();
            var installationDevices = new List<Device>();
            var extraDevices = new List<Device>();
            var addDevices = new List<Device>();

            foreach (var d in devices)
            {
                switch (d.Type)
                {
                    case DeviceType.Rain:
                    case DeviceType.Alarm:
                        extraDevices.Add(d);
                        break;
                    case DeviceType.TritonPeak:
                    case DeviceType.TritonAvGated:
                    case DeviceType.TritonSurface:
                    case DeviceType.TritonSmartBat:
                    case DeviceType.EchoPeak:
                    case DeviceType.EchoAvGated:
                    case DeviceType.EchoBasic:
                    case DeviceType.EchoSmartBat:
                    case DeviceType.TritonPeakSlimLine:
                    case DeviceType.EchoPeakSlimLine:
                        otherDevices.Add(d);
                        break;
                    // A combined EchoRain entry is not added itself. Its Rain and Alarm parts are
                    // added to the installation group, not to the rain/alarm group that standalone
                    // Rain and Alarm devices go to.
                    case DeviceType.EchoRain:
                        {
                            var er = (ConfigureEchoRain)d;
                            installationDevices.Add(er.Rain);
                            installationDevices.Add(er.Alarm);
                            break;
                        }
                    // EchoAdvanced is likewise split into its battery, modem, notification and
                    // temperature parts.
                    case DeviceType.EchoAdvanced:
                        {
                            var ea = (ConfigureEchoAdvanced)d;
                            installationDevices.Add(ea.Battery);
                            installationDevices.Add(ea.Modem);
                            installationDevices.Add(ea.Notification);
                            installationDevices.Add(ea.Temperature);
                            break;
                        }
                    default:
                        installationDevices.Add(d);
                        break;
                }
            }

            var list = new List<Device>();

            list.AddRange(otherDevices);
            list.AddRange(installationDevices);
            list.AddRange(extraDevices);
            list.AddRange(addDevices);

            return list;
        }

        /// <summary>
        /// Throws on configurations that cannot be generated, and also fills notification sender
        /// addresses and alarm full-pipe thresholds on the devices it visits.
        /// </summary>
        private void ValidateConfiguration()
        {
            // The monitor type here is cast directly from monConfig.Series, while the notification
            // switch further down uses GetMonitorType().
            var monitorType = (MonitorType)monConfig.Series;

            // Only pipes are currently supported for echo.
            if (monitorType == MonitorType.Echo && (monPtConfig1.InstallationType != InstallationType.Pipe))
            {
                throw new Exception("ECHO monitors currently support pipe installations only.  Please configure a pipe installation.");
            }

            // Devices returns a new list, so appending point 2's devices leaves point 1's list as
            // it is.
            List<Device> devices = monPtConfig1.Devices;
            devices.AddRange(monPtConfig2.Devices);

            // With no device, nothing below runs. That skips the channel, rain, clock,
            // notification and alarm handling as well as the channel count.
            if (devices.Count > 0)
            {
                int depthCount = 0;
                int velocityCount = 0;

                foreach (var device in devices)
                {
                    // Only the sensor cases below assign a channel. Channel 1 is counted as a
                    // depth sensor and channel 2 as a velocity sensor, and any other value counts
                    // as neither.
                    int channel = -1;

                    switch (device.Type)
                    {
                        case DeviceType.TritonPeak:
                        case DeviceType.EchoPeak:
                            {
                                var peak = (TritonPeak)device;

                                channel = peak.Channel;
                                break;
                            }
                        case DeviceType.TritonSurface:
                        case DeviceType.EchoBasic:
                            {
                                var surface = (TritonSurface)device;

                                channel = surface.Channel;
                                break;
                            }
                        case DeviceType.TritonSmartBat:
                        case DeviceType.EchoSmartBat:
                            {
                                var smartbat = (TritonSmartBat)device;

                                channel = smartbat.Channel;
                                break;
                            }
                        case DeviceType.TritonPeakSlimLine:
                        case DeviceType.EchoPeakSlimLine:
                            {
                                var peakSlimLine = (TritonPeakSlimLine)device;

                                channel = peakSlimLine.Channel;
                                break;
                            }
                        case DeviceType.TritonAvGated:
                        case DeviceType.EchoAvGated:
                            {
                                var avgated = (TritonAvGated)device;

                                channel = avgated.Channel;
                                break;
                            }
                        // Long range depth sensors take part in the channel check only on
                        // TritonPlus monitors. On other types their channel stays -1.
                        case DeviceType.TritonLongRangeDepth:
                        case DeviceType.EchoLongRangeDepth:
                            {
                                if (monitorType == MonitorType.TritonPlus)
                                {
                                    var triLrd = (TritonLongRangeDepth)device;
                                    channel = triLrd.Channel;
                                }
                                break;
                            }
                        case DeviceType.EchoRain:
                            var echoRain = (ConfigureEchoRain)device;

                            // Log UK Intensity requires a sample rate of 120 seconds, or 0, which
                            // GenerateConfiguration replaces with the last sample rate. For
                            // example, a rate of 60 throws.
                            if (echoRain.Rain.LogUKIntensity)
                            {
                                if (monConfig.SampleRate != 120 && monConfig.SampleRate != 0)
                                {
                                    throw new Exception("Log UK Intensity is only valid with a 2 minute sample rate");
                                }
                            }
                            break;
                        case DeviceType.EchoClock:
                            {
                                var echoClock = (EchoClock)device;

                                // An EchoClock with an empty time zone string is rejected, since
                                // SetMonitorTime reads its offsets from this device.
                                if (echoClock.TimeZone.Length == 0)
                                {
                                    throw new Exception("Time Zone device is not configured");
                                }
                                break;
                            }
                        case DeviceType.EchoAdvanced:
                            {
                                var echoAdvanced = (ConfigureEchoAdvanced)device;

                                // The sender address is chosen by monitor type. Types not listed
                                // keep whatever address the device already holds.
                                switch (GetMonitorType())
                                {
                                    case MonitorType.Echo:
                                        echoAdvanced.Notification.SmtpSenderAddress = "ECHO@monitors.example";
                                        break;
                                    case MonitorType.TritonPlus:
                                        echoAdvanced.Notification.SmtpSenderAddress = "TritonPlus@monitors.example";
                                        break;
                                    case MonitorType.RainAlertIII:
                                        echoAdvanced.Notification.SmtpSenderAddress = "RainAlert@monitors.example";
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            }
                        case DeviceType.EchoAlarm:
                        case DeviceType.EchoAlarmRev2:
                            {
                                var echoAlarm = (EchoAlarm)device;

                                // Alarms on installation 0 use point 1's pipe height as the
                                // full-pipe threshold, and every other installation number uses
                                // point 2's.
                                echoAlarm.FullPipeThreshold = device.InstallationNumber == 0 ? monPtConfig1.PipeHeight : monPtConfig2.PipeHeight;
                                break;
                            }
                        default:
                            channel = -1;
                            break;
                    }

                    if (channel == 1)
                    {
                        depthCount++;
                    }
                    else if (channel == 2)
                    {
                        velocityCount++;
                    }
                }

                // Two sensors on the same channel are rejected. For example, two devices both on
                // channel 1 give a depth count of 2 and throw, while one on channel 1 and one on
                // channel 2 pass.
                if (depthCount > 1 || velocityCount > 1)
                {
                    throw new Exception("You must configure the combo sensors on different channels");
                }
            }
        }

        /// <summary>
        /// Returns DataPath\locationName\locationName.xml. For example, DataPath "Data" and
        /// location "Site1" give "Data\Site1\Site1.xml". With createPath set, the location folder
        /// is created first, and an existing folder is left as it is.
        /// </summary>
        private string CreateConfigName(string locationName, bool createPath)
        {
            string configFile = settings.DataPath + "\\" + locationName;

            if (createPath)
            {
                System.IO.Directory.CreateDirectory(configFile);
            }

            configFile += "\\" + locationName + ".xml";

            return configFile;
        }

        /// <summary>
        /// Maps the configured monitor type to a series and model: TritonPlus and any unlisted type
        /// give 8000/3, RainAlertIII gives 9000/0, and Echo gives 9000/1. Both ref values are
        /// always assigned.
        /// </summary>
        private void GetSeries(ref short series, ref short model)
        {
            switch ((MonitorType)monConfig.Series)
            {
                case MonitorType.TritonPlus:
                default:
                    series = 8000;
                    model = 3;
                    break;
                case MonitorType.RainAlertIII:
                    series = 9000;
                    model = 0;
                    break;
                case MonitorType.Echo:
                    series = 9000;
                    model = 1;
                    break;
            }
        }

        /// <summary>
        /// Shows the voltage with one decimal and turns it red below the per-type minimum: 7.5 V by
        /// default (TritonPlus and unlisted types), 6.0 V for RainAlertIII and 6.5 V for Echo. For
        /// example, 7.46 on a TritonPlus displays as "7.5 V" but in red.
        /// </summary>
        private void SetBatteryVoltage(float voltage)
        {
            var color = Color.Black;
            float minvoltage = 7.5f;

            switch (GetMonitorType())
            {
                case MonitorType.TritonPlus:
                    break;
                case MonitorType.RainAlertIII:
                    minvoltage = 6.0f;
                    break;
                case MonitorType.Echo:
                    minvoltage = 6.5f;
                    break;
            }

            if (voltage < minvoltage)
            {
                color = Color.Red;
            }

            SetToolStripText(toolStripVoltage, color, string.Format("{0:F1} V", voltage));
        }

        /// <summary>
        /// A rate of zero is shown in red as a warning. Any other value is shown in black.
        /// </summary>
        private void SetSampleRate(int rate)
        {
            var color = Color.Black;

            if (rate == 0)
            {
                color = Color.Red;
            }

            SetToolStripText(toolStripSampleRate, color, string.Format("{0} seconds", rate));
        }

        /// <summary>
        /// Signal strength is always shown in black. No threshold is applied.
        /// </summary>
        private void SetSignalStrength(int rssi)
        {
            var color = Color.Black;

            SetToolStripText(toolStripSignalStrength, color, string.Format("{0} dB", rssi));
        }

        /// <summary>
        /// Compares the monitor's clock with the expected local time and turns the label red when
        /// they differ by more than 30 seconds. For example, a monitor at 12:00:45 against an
        /// expected 12:00:10 is 35 seconds off and shows red.
        /// </summary>
        private void SetMonitorTime(DateTime monitorTime, DateTime localTime)
        {
            var color = Color.Black;
            // By default the expected time is the PC's local time shifted by the configured time
            // zone offset in hours.
            var adjustedLocalTime = localTime.AddHours(monConfig.TimeZoneOffset);

            var monitorType = GetMonitorType();

            switch (monitorType)
            {
                case MonitorType.Echo:
                case MonitorType.RainAlertIII:
                case MonitorType.TritonPlus:

                    var device = GetDevice(DeviceType.EchoClock);

                    // When an EchoClock device is configured, the expected time is instead rebuilt
                    // from the current UTC time plus the device's UTC and daylight-saving offsets,
                    // and the localTime argument is not used.
                    if (device != null)
                    {
                        var utcTimeSpan = new TimeSpan();
                        var dstTimeSpan = new TimeSpan();

                        XmlConfigurationHelper.GetUtcOffsetDelta((EchoClock)device, ref dstTimeSpan, ref utcTimeSpan);

                        var utc = DateTime.UtcNow;

                        adjustedLocalTime = utc.AddHours((utcTimeSpan + dstTimeSpan).TotalHours);
                    }
                    break;
            }

            if (Math.Abs((monitorTime - adjustedLocalTime).TotalSeconds) > new TimeSpan(0, 0, 30).TotalSeconds)
            {
                color = Color.Red;
            }

            SetToolStripText(toolStripMonitorTime, color, string.Format("{0}", monitorTime));
        }

        private void SetStatus(string status)
        {
            SetToolStripText(toolStripStatus, status);
        }

        /// <summary>
        /// Calls from a worker thread are re-sent synchronously to the UI thread through Invoke, so
        /// the caller waits until the label is updated.
        /// </summary>
        private void SetToolStripText(ToolStripStatusLabel label, string text)
        {
            if (InvokeRequired)
            {
                Invoke(new ToolStripText(SetToolStripText), label, text);
            }
            else
            {
                label.Text = text;

                Cursor current = Cursor.Current;
                
                // DoEvents lets the status strip repaint right away. The current cursor is saved
                // and restored around it, so a wait cursor set by the caller survives the message
                // processing.
                Application.DoEvents();

                Cursor.Current = current;
            }
        }

        /// <summary>
        /// Sets the colour and then delegates to the text-only overload. By that point the code is
        /// already on the UI thread, so no second Invoke happens.
        /// </summary>
        private void SetToolStripText(ToolStripStatusLabel label, Color color, string text)
        {
            if (InvokeRequired)
            {
                Invoke(new ToolStripTextColor(SetToolStripText), label, color, text);
            }
            else
            {
                label.ForeColor = color;
                SetToolStripText(label, text);
            }
        }

        /// <summary>
        /// Same thread marshalling as the status label setters, applied to a button's background
        /// colour and caption.
        /// </summary>
        private void SetButtonInfo(Button btn, Color color, string text)
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateButton(SetButtonInfo), btn, color, text);
            }
            else
            {
                btn.BackColor = color;
                btn.Text = text;
            }
        }

        /// <summary>
        /// Enables or disables a control, moving to the UI thread first when called from another
        /// thread.
        /// </summary>
        private void SetControlEnable(Control control, bool enable)
        {
            if (InvokeRequired)
            {
                Invoke(new ControlEnable(SetControlEnable), control, enable);
            }
            else
                control.Enabled = enable;
        }

        /// <summary>
        /// Loads the localized string table from this assembly. It must be called before
        /// DisplayLogs, which reads its messages through resourceManager.
        /// </summary>
        private void LoadResourceManager()
        {
            resourceManager = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", this.GetType().Assembly);
        }

        /// <summary>
        /// Opens the log viewer as a modal dialog for the selected location. A missing selection or
        /// a missing location folder shows a localized message instead, and any exception is
        /// reported in a message box rather than passed to the caller.
        /// </summary>
        private void DisplayLogs()
        {
            try
            {
                Location location = monConfig.SelectedLocation;

                if (location == null)
                {
                    MessageBox.Show(resourceManager.GetString("strInvalidLocation"));
                }
                else if (!System.IO.Directory.Exists(Path.GetDirectoryName(location.ConfigFile)))
                {
                    MessageBox.Show(resourceManager.GetString("strNoLocationFolder"));
                }
                else
                {
                    FormLogs form = new FormLogs(location, (MonitorType)monConfig.Series, unitsInformation);

                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog();
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void WriteSiltGain(string locName, float[] gain, float[] silt)
        {
        }

        /// <summary>
        /// Maps the connection type to its display keyword: RAS gives MODEM, Ethernet gives TCP/IP,
        /// FTP gives FTP, and any other type falls back to SERIAL.
        /// </summary>
        private string GetConnect(ConnectionType connectionType)
        {
            string connect = "SERIAL";

            switch (connectionType)
            {
                case ConnectionType.RAS:
                    connect = "MODEM";
                    break;
                case ConnectionType.Ethernet:
                    connect = "TCP/IP";
                    break;
                case ConnectionType.FTP:
                    connect = "FTP";
                    break;
            }

            return connect;
        }

        /// <summary>
        /// Picks the next bin.NNN name by taking the highest numeric suffix across both bin.* and
        /// data*.csv files. For example, bin.003 and data005.csv give bin.006. An empty folder
        /// gives bin.001.
        /// </summary>
        private string GetBinFile(string locationFolder)
        {
            string binFile = locationFolder + "\\" + "bin.001";
            int highest = 1;
            bool update = false;

            var binFiles = Directory.GetFiles(locationFolder, "bin.*");

            foreach (var f in binFiles)
            {
                // Files whose extension is not a number, such as bin.txt, fail TryParse and are
                // skipped.
                if (Path.HasExtension(f))
                {
                    int count = 0;

                    if (Int32.TryParse(Path.GetExtension(f).Substring(1), out count))
                    {
                        // Because highest starts at 1, a file numbered 0 never sets update. A
                        // folder holding only bin.000 therefore still yields bin.001, while one
                        // holding bin.001 yields bin.002.
                        if (count >= highest)
                        {
                            highest = count;
                            update = true;
                        }
                    }
                }
            }

            var csvFiles = Directory.GetFiles(locationFolder, "data*.csv");

            foreach (var f in csvFiles)
            {
                if (f.EndsWith(".csv", true, CultureInfo.CurrentCulture))
                {
                    string fName = Path.GetFileName(f);

                    int count = 0;

                    // Strips the four-character "data" prefix and the four-character ".csv"
                    // suffix. For example, "data007.csv" (11 characters) gives Substring(4, 3),
                    // which is "007".
                    string p = fName.Substring(4, fName.Length - 4 - 4);

                    if (Int32.TryParse(p, out count))
                    {
                        if (count >= highest)
                        {
                            highest = count;
                            update = true;
                        }
                    }
                }
            }

            if(update)
            {
                highest++;
            }

            binFile = locationFolder + "\\" + "bin." + highest.ToString("000");

            return binFile;
        }

        /// <summary>
        /// Uses the same numbering as GetBinFile over both file kinds, so bin and CSV outputs share
        /// one sequence, but it returns a dataNNN.csv name. For example, bin.003 alone gives
        /// data004.csv.
        /// </summary>
        private string GetCsvFile(string locationFolder)
        {
            string binFile = locationFolder + "\\" + "bin.001";
            int highest = 1;
            bool update = false;

            var binFiles = Directory.GetFiles(locationFolder, "bin.*");

            foreach (var f in binFiles)
            {
                if (Path.HasExtension(f))
                {
                    int count = 0;

                    if (Int32.TryParse(Path.GetExtension(f).Substring(1), out count))
                    {
                        if (count >= highest)
                        {
                            highest = count;
                            update = true;
                        }
                    }
                }
            }

            var csvFiles = Directory.GetFiles(locationFolder, "data*.csv");

            foreach (var f in csvFiles)
            {
                if (f.EndsWith(".csv", true, CultureInfo.CurrentCulture))
                {
                    string fName = Path.GetFileName(f);

                    int count = 0;

                    string p = fName.Substring(4, fName.Length - 4 - 4);

                    if (Int32.TryParse(p, out count))
                    {
                        if (count >= highest)
                        {
                            highest = count;
                            update = true;
                        }
                    }
                }
            }

            if (update)
            {
                highest++;
            }

            binFile = locationFolder + "\\" + "data" + highest.ToString("000") + ".csv";

            return binFile;
        }

        /// <summary>
        /// Creates or truncates binFile with exclusive access and writes each buffer back to back,
        /// with no separators or length prefixes. Every element of collectedData must be a byte
        /// array, or the foreach cast throws.
        /// </summary>
        private void WriteBinFile(string binFile, ArrayList collectedData)
        {
            FileStream fs = null;
            BinaryWriter bw = null;

            try
            {
                fs = new FileStream(binFile, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                bw = new BinaryWriter(fs);

                foreach (byte[] buf in collectedData)
                {
                    bw.Write(buf);
                }

                bw.Close();
                fs.Close();
            }
            catch
            {
                throw;
            }
            finally
            {
                // The finally block closes the writer and the stream whether the writes succeed or
                // throw, so the file handle is released either way.
                if (bw != null)
                    bw.Close();

                if (fs != null)
                    fs.Close();
            }
        }

        #endregion
    }
}
