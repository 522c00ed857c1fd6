/*
 * Reads field sensors over an open Connection and turns the results into labelled readings and
 * diagnostic log entries. There are two calling styles. Methods that take only a Device read every
 * enabled sensor of an already configured device and stop between steps once Abort is set; they
 * append DeviceReading rows to an ArrayList and copy depths and velocities into the FlowDepths and
 * FlowVelocities slot whose FlowDevices entry has the same installation number. Overloads that
 * also take a settings object build a fresh device from those settings, read the one sensor that
 * the component string names, and return the raw SensorResults. Most reads route reader status
 * text through SetStatus to statusMessage and write a DiagnosticReading into the directory of the
 * location's config file.
 */
using System;
using System.Collections;

using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Procedures;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using ComboPressureParameters = GARVOVAN.Profile.Utilities.Logs.ComboPressureParameters;
using ComboUltrasonicParameters = GARVOVAN.Profile.Utilities.Logs.ComboUltrasonicParameters;
using ComboDownwardVelocityParameters = GARVOVAN.Profile.Utilities.Logs.ComboDownwardVelocityParameters;
using ComboUpwardUltrasonicParameters = GARVOVAN.Profile.Utilities.Logs.ComboUpwardUltrasonicParameters;
using ComboTemperatureParameters = GARVOVAN.Profile.Utilities.Logs.ComboTemperatureParameters;
using XIOParameters = GARVOVAN.Profile.Utilities.Logs.XIOParameters;
using AnalogParameters = GARVOVAN.Profile.Utilities.Logs.AnalogParameters;
using EchoAlarm = GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm;
using ComboVelocityParameters = GARVOVAN.Profile.Utilities.Logs.ComboVelocityParameters;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Keeps one connection, location and time-zone offset for its lifetime. Each sensor step
    /// builds a new reader object, while flowDepths, flowVelocities, pipeHeight, ManholeDepth and
    /// abort persist across calls until a caller or a later read changes them.
    /// </summary>
    public class ReadDevice {
        /// <summary>
        /// Raised only through SetStatus with the text that protocol readers report; while no
        /// handler is attached, that text is dropped.
        /// </summary>
        public event StatusMessage statusMessage = null;

        /// <summary>
        /// Supplies YappComm to most readers and AccuYappComm to the last three; the reading
        /// methods dereference it with no null check, so it must be set through the constructor
        /// before any read.
        /// </summary>
        Connection conn = null;
        /// <summary>
        /// Handed unchanged to every reader constructor; this class does no time arithmetic with
        /// it, and the accelerometer methods stamp results with DateTime.Now instead.
        /// </summary>
        int timeZoneOffset = 0;
        /// <summary>
        /// LocationName labels each diagnostic entry, and Path.GetDirectoryName of ConfigFile
        /// decides where the log file goes; for example, a ConfigFile of sites\a\site.xml sends the
        /// entries to sites\a.
        /// </summary>
        Location location = null;

        /// <summary>
        /// Starts at 0 until PipeHeight is set; it is passed to the pressure, ultrasonic and
        /// downward velocity readers and to several logged parameter objects, so it must be set
        /// before those reads for them to see it.
        /// </summary>
        float pipeHeight = 0.0F;
        string pipeDescription = null;
        /// <summary>
        /// Only the ArrayList-returning readers test it, and only between sensor steps, so a step
        /// already in progress runs to completion. Nothing in this class clears it, so a caller
        /// must set Abort back to false before the next run.
        /// </summary>
        bool abort = false;

        /// <summary>
        /// Read only by the device-only long range overloads; the overloads that take a settings
        /// object use the manhole depth carried by that object instead.
        /// </summary>
        public float ManholeDepth { get; set; } = 0.0F;

        // Flow Devices
        private Device[] flowDevices = new Device[2];
        /// <summary>
        /// Index i of flowDepths and flowVelocities belongs to the device in flowDevices[i]. A
        /// value is written only when a reading's installation number matches that slot, so slots
        /// whose device is null or unmatched keep their old value, which starts at 0.
        /// </summary>
        private float[] flowDepths = new float[2];
        private float[] flowVelocities = new float[2];

        /// <summary>
        /// Stores the arguments without checks; connection and loc must be non-null because every
        /// logged read uses loc.ConfigFile and loc.LocationName.
        /// </summary>
        public ReadDevice(Connection connection, Location loc, int timezoneOffset) {
            conn = connection;
            timeZoneOffset = timezoneOffset;
            location = loc;
        }

        /// <summary>
        /// Write-only; the stored value is used only inside this class, when readers and logged
        /// parameter objects are built.
        /// </summary>
        public float PipeHeight {
            set {
                pipeHeight = value;
            }
        }

        public string PipeDescription {
            set {
                pipeDescription = value;
            }
        }

        public Location Location {
            get {
                return location;
            }
        }

        /// <summary>
        /// Returns the backing array itself, not a copy, so callers fill the two slots by assigning
        /// FlowDevices[0] and FlowDevices[1]; this class never assigns them. Each slot that can
        /// match a reading must hold a TritonFlow, because the update helpers cast to that type.
        /// </summary>
        public Device[] FlowDevices {
            get {
                return flowDevices;
            }
        }

        /// <summary>
        /// A live array: values a caller already holds keep changing as later reads run.
        /// </summary>
        public float[] FlowDepths {
            get {
                return flowDepths;
            }
        }

        /// <summary>
        /// A live array like FlowDepths; velocity steps write into it through UpdateFlowVelocities.
        /// </summary>
        public float[] FlowVelocities {
            get {
                return flowVelocities;
            }
        }

        /// <summary>
        /// Setting this to true from another caller makes the running reader skip its remaining
        /// steps and return the rows gathered so far.
        /// </summary>
        public bool Abort {
            set {
                abort = value;
            }
        }

        /// <summary>
        /// Reads up to four sensors in a fixed order: upward ultrasonic, velocity, pressure, then
        /// temperature. Each of the first three runs only if its enable flag is true and Abort is
        /// clear; the rows are labelled UpDepth, PeakVel, PDepth and Temperature. dev must be a
        /// TritonPeak, or the cast throws InvalidCastException before anything is read.
        /// </summary>
        public ArrayList ReadPeakCombo(Device dev) {
            ArrayList results = new ArrayList();
            TritonPeak device = (TritonPeak) dev;
            string name = dev.Name;
            DeviceParameters parameters = null;

            // Each step creates its own reader and attaches SetStatus, so progress text from every
            // step reaches statusMessage listeners.
            if (device.UltrasonicEnable && !abort) {
                ComboReadUpwardUltrasonic ucomboRead = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ucomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboUpwardUltrasonicResults uresults = (ComboUpwardUltrasonicResults)ucomboRead.Read(dev);
                // Quality is multiplied by 100 before it is stored, so 0.87 becomes 87; the depth
                // stored is AdjustedDepth, in feet.
                results.Add(new DeviceReading(name, "UpDepth", uresults.AdjustedDepth, uresults.Quality * 100, Units.feet));
                // update the flow depths
                FlowDeviceDepthType type = (((TritonDevice)device).Channel == 1) ? FlowDeviceDepthType.CHANNEL_1_UPWARD_DEPTH : FlowDeviceDepthType.CHANNEL_2_UPWARD_DEPTH;
                // Channel 1 selects a CHANNEL_1 depth type and any other channel value selects
                // CHANNEL_2. The depth is written to every FlowDevices slot whose installation
                // number equals dev.InstallationNumber.
                UpdateFlowDepths(dev.InstallationNumber, type, uresults.AdjustedDepth);

                // parameters is reassigned at every step, so each log entry pairs that step's
                // settings with that step's results.
                parameters = new ComboUpwardUltrasonicParameters((TritonComboDevice)dev, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, uresults));
            }

            if (device.VelocityEnable && !abort) {
                ComboReadVelocity vcomboRead = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboVelocityResults vresults = (ComboVelocityResults)vcomboRead.Read(dev);
                // Velocity is stored in feet per second with its quality scaled by 100, in the
                // same way as the depth row.
                results.Add(new DeviceReading(name, "PeakVel", vresults.Velocity, vresults.Quality * 100, Units.feet_per_second));
                // update the Flow velocity
                FlowDeviceVelocityType type = (((TritonDevice)device).Channel == 1) ? FlowDeviceVelocityType.CHANNEL_1_VELOCITY : FlowDeviceVelocityType.CHANNEL_2_VELOCITY;
                // Whether or not this device matches a flow slot, the PeakVel row is still added
                // to the returned list.
                UpdateFlowVelocities(dev.InstallationNumber, type, vresults.Velocity);

                parameters = new ComboVelocityParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, vresults));
            }

            if (device.PressureEnable && !abort) {
                ComboReadPressure pcomboRead = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboPressureResults presults = (ComboPressureResults)pcomboRead.Read(dev);
                results.Add(new DeviceReading(name, "PDepth", presults.AdjustedDepth, presults.Quality * 100, Units.feet));
                // update the flow depths
                FlowDeviceDepthType type = (((TritonDevice)device).Channel == 1) ? FlowDeviceDepthType.CHANNEL_1_PRESSURE_DEPTH : FlowDeviceDepthType.CHANNEL_2_PRESSURE_DEPTH;
                // When both ultrasonic and pressure are enabled, this pressure depth is written
                // after the ultrasonic one, so it is the value left in FlowDepths for the matching
                // slot.
                UpdateFlowDepths(dev.InstallationNumber, type, presults.AdjustedDepth);

                parameters = new ComboPressureParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, presults));
            }
            // Temperature has no enable flag, so a device with all three sensors disabled still
            // yields one Temperature row unless Abort is set.
            if (!abort) {
                // temperatures are on all three sensors
                ComboReadTemperature tcomboRead = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                tcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                TemperatureResults tresults = (TemperatureResults)tcomboRead.Read(dev);
                // The temperature row always gets a quality of 100 because the temperature results
                // supply no quality here.
                results.Add(new DeviceReading(name, "Temperature", tresults.Temperature, 100, Units.degrees_fahrenheit));

                parameters = new ComboTemperatureParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, tresults));
            }
            // If Abort was set partway through, the list holds only the rows from the steps that
            // finished; an empty list means Abort was set before the first step.
            return results;
        }

        /// <summary>
        /// Builds a new TritonPeak from the settings in c and takes only Type and
        /// InstallationNumber from device, so the read uses c's settings and not those of the
        /// caller's device. Abort is not checked and no flow slot is updated.
        /// </summary>
        public SensorResults ReadPeakCombo(Device device, PeakCombo c, string component) {
            SensorResults results = null;
            TritonPeak d = new TritonPeak();

            d.Type = device.Type;
            // The installation number carried over here is what ties the fresh object to the
            // physical device on the connection.
            d.InstallationNumber = device.InstallationNumber;
            TritonPeak peak = (TritonPeak) d;

            // comboInputs:
            peak.Channel = (short)c.Channel;
            peak.TemperatureSensor = (ComboWhichTemperature)c.Temperature.Sensor;
            peak.PhysicalOffset = c.PhysicalOffset;

            // comboUltrasonicInputs:
            peak.UltrasonicDeadband = (short)c.Ultrasonic.Deadband;
            // Values passed through (short) arrive unchanged only if they fit the range -32768 to
            // 32767.
            peak.VelocityFlowType = (short)c.Velocity.FlowType;
            peak.UltrasonicDacGain = (float)c.Ultrasonic.DacGain;
            peak.UltrasonicPingAmplitude = (float)c.Ultrasonic.PingAmplitude;

            // triton peak specifics
            peak.Channel = (short)c.Channel;
            peak.UltrasonicElectronicOffset = c.Ultrasonic.ElectronicOffset;

            // comboVelocityInputs:
            peak.VelocityDacGain = (float)c.Velocity.DacGain;
            peak.VelocityDirection = (short)c.Velocity.Direction;
            peak.VelocityFlowType = (short)c.Velocity.FlowType;
            peak.VelocityFrequency = c.Velocity.Frequency;
            peak.VelocityMaximum = c.Velocity.MaximumVelocity;
            peak.VelocityPingAmplitude = (float)c.Velocity.PingAmplitude;
            // Sensitivity is narrowed to short before being widened to int, so a value outside the
            // 16-bit range does not arrive unchanged.
            peak.VelocitySensitivity = (int)(short)c.Velocity.Sensitivity;

            // comboPressureInputs:
            peak.PressureElectronicOffset = c.Pressure.ElectronicOffset;


            // do the read
            DeviceParameters parameters = null;
            // component is tested with case-sensitive String.Contains in the order Ultra,
            // Velocity, Temp, Pressure, and the first match wins; for example, "UltraTemp" reads
            // the ultrasonic sensor. If nothing matches, no read or log happens and null is
            // returned.
            if (component.Contains("Ultra")) {
                ComboReadUpwardUltrasonic ucomboRead = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ucomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                // The returned SensorResults is passed back to the caller as-is; only the other
                // branches cast it to a concrete results type first.
                results = ucomboRead.Read(peak);

                // The logged parameters come from the freshly built peak, so they record the
                // settings from c.
                parameters = new ComboUpwardUltrasonicParameters((TritonComboDevice)peak, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Velocity")) {
                ComboReadVelocity vcomboRead = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (ComboVelocityResults)vcomboRead.Read(peak);

                parameters = new ComboVelocityParameters((TritonComboDevice)peak);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Temp")) {
                ComboReadTemperature tcomboRead = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                tcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (TemperatureResults)tcomboRead.Read(peak);

                parameters = new ComboTemperatureParameters((TritonComboDevice)peak);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Pressure")) {
                ComboReadPressure pcomboRead = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (ComboPressureResults)pcomboRead.Read(peak);

                parameters = new ComboPressureParameters((TritonComboDevice)peak);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            }

            return results;
        }

        /// <summary>
        /// Follows the same pattern as the PeakCombo overload, but for a TritonPeakSlimLine. No
        /// pressure offset is copied and there is no Pressure branch, so a component that matches
        /// only "Pressure" returns null without reading.
        /// </summary>
        public SensorResults ReadPeakComboSL(Device device, PeakComboSL c, string component) {
            SensorResults results = null;
            TritonPeakSlimLine d = new TritonPeakSlimLine();

            d.Type = device.Type;
            d.InstallationNumber = device.InstallationNumber;
            TritonPeakSlimLine slPeak = (TritonPeakSlimLine) d;

            // comboInputs:
            slPeak.Channel = (short)c.Channel;
            slPeak.TemperatureSensor = (ComboWhichTemperature)c.Temperature.Sensor;
            slPeak.PhysicalOffset = c.PhysicalOffset;

            // comboUltrasonicInputs:
            slPeak.UltrasonicDeadband = (short)c.Ultrasonic.Deadband;
            slPeak.VelocityFlowType = (short)c.Velocity.FlowType;
            slPeak.UltrasonicDacGain = (float)c.Ultrasonic.DacGain;
            slPeak.UltrasonicPingAmplitude = (float)c.Ultrasonic.PingAmplitude;

            // triton peak specifics
            slPeak.Channel = (short)c.Channel;
            slPeak.UltrasonicElectronicOffset = c.Ultrasonic.ElectronicOffset;

            // comboVelocityInputs:
            slPeak.VelocityDacGain = (float)c.Velocity.DacGain;
            slPeak.VelocityDirection = (short)c.Velocity.Direction;
            slPeak.VelocityFlowType = (short)c.Velocity.FlowType;
            slPeak.VelocityFrequency = c.Velocity.Frequency;
            slPeak.VelocityMaximum = c.Velocity.MaximumVelocity;
            slPeak.VelocityPingAmplitude = (float)c.Velocity.PingAmplitude;
            slPeak.VelocitySensitivity = (int)(short)c.Velocity.Sensitivity;

            // do the read
            DeviceParameters parameters = null;
            // Branches are checked in the order Ultra, Velocity, Temp, with the same
            // case-sensitive first-match rule as ReadPeakCombo.
            if (component.Contains("Ultra")) {
                ComboReadUpwardUltrasonic ucomboRead = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ucomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (ComboUpwardUltrasonicResults)ucomboRead.Read(slPeak);

                parameters = new ComboUpwardUltrasonicParameters((TritonComboDevice)slPeak, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Velocity")) {
                ComboReadVelocity vcomboRead = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (ComboVelocityResults)vcomboRead.Read(slPeak);

                parameters = new ComboVelocityParameters((TritonComboDevice)slPeak);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Temp")) {
                ComboReadTemperature tcomboRead = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                tcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (TemperatureResults)tcomboRead.Read(slPeak);

                parameters = new ComboTemperatureParameters((TritonComboDevice)slPeak);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            }

            return results;
        }

        /// <summary>
        /// Like ReadPeakCombo(Device) but without a pressure step: upward ultrasonic, velocity,
        /// then temperature. dev must be a TritonPeakSlimLine, or the cast throws before any read.
        /// </summary>
        public ArrayList ReadPeakComboSL(Device dev) {
            ArrayList results = new ArrayList();
            TritonPeakSlimLine device = (TritonPeakSlimLine) dev;
            string name = dev.Name;
            DeviceParameters parameters = null;

            if (device.UltrasonicEnable && !abort) {
                ComboReadUpwardUltrasonic ucomboRead = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ucomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboUpwardUltrasonicResults uresults = (ComboUpwardUltrasonicResults)ucomboRead.Read(dev);
                results.Add(new DeviceReading(name, "UpDepth", uresults.AdjustedDepth, uresults.Quality * 100, Units.feet));
                // update the flow depths
                FlowDeviceDepthType type = (((TritonDevice)device).Channel == 1) ? FlowDeviceDepthType.CHANNEL_1_UPWARD_DEPTH : FlowDeviceDepthType.CHANNEL_2_UPWARD_DEPTH;
                // Only the upward ultrasonic step feeds FlowDepths on this device, so the depth it
                // writes stays in the slot until the next read.
                UpdateFlowDepths(dev.InstallationNumber, type, uresults.AdjustedDepth);

                parameters = new ComboUpwardUltrasonicParameters((TritonComboDevice)dev, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, uresults));
            }

            if (device.VelocityEnable && !abort) {
                ComboReadVelocity vcomboRead = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboVelocityResults vresults = (ComboVelocityResults)vcomboRead.Read(dev);
                results.Add(new DeviceReading(name, "PeakVel", vresults.Velocity, vresults.Quality * 100, Units.feet_per_second));
                // update the Flow velocity
                FlowDeviceVelocityType type = (((TritonDevice)device).Channel == 1) ? FlowDeviceVelocityType.CHANNEL_1_VELOCITY : FlowDeviceVelocityType.CHANNEL_2_VELOCITY;
                // The velocity goes into the matching flow slot in the same way as for the peak
                // combo.
                UpdateFlowVelocities(dev.InstallationNumber, type, vresults.Velocity);

                parameters = new ComboVelocityParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, vresults));
            }

            if (!abort) {
                // temperatures are on the lone ultrasonic sensor. No separate Pressure or Velocity Temperatures. Use Ultrasonic
                ComboReadTemperature tcomboRead = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                tcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                TemperatureResults tresults = (TemperatureResults)tcomboRead.Read(dev);
                results.Add(new DeviceReading(name, "Temperature", tresults.Temperature, 100, Units.degrees_fahrenheit));

                parameters = new ComboTemperatureParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, tresults));
            }
            return results;
        }

        /// <summary>
        /// Same sequence and Abort handling as ReadPeakCombo(Device), for a TritonAvGated. Velocity
        /// comes from ComboReadProfilerVelocity, is labelled AV|Gated, and is logged with
        /// ComboProfilerVelocityParameters.
        /// </summary>
        public ArrayList ReadProfilerCombo(Device dev) {
            ArrayList results = new ArrayList();
            TritonAvGated device = (TritonAvGated)dev;
            string name = dev.Name;
            DeviceParameters parameters = null;

            if (device.UltrasonicEnable && !abort) {
                ComboReadUpwardUltrasonic ucomboRead = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ucomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboUpwardUltrasonicResults uresults = (ComboUpwardUltrasonicResults)ucomboRead.Read(dev);
                results.Add(new DeviceReading(name, "UpDepth", uresults.AdjustedDepth, uresults.Quality * 100, Units.feet));
                // update the flow depths
                FlowDeviceDepthType type = (((TritonDevice)device).Channel == 1) ? FlowDeviceDepthType.CHANNEL_1_UPWARD_DEPTH : FlowDeviceDepthType.CHANNEL_2_UPWARD_DEPTH;
                UpdateFlowDepths(dev.InstallationNumber, type, uresults.AdjustedDepth);

                parameters = new ComboUpwardUltrasonicParameters((TritonComboDevice)dev, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, uresults));
            }

            if (device.VelocityEnable && !abort) {
                ComboReadProfilerVelocity vcomboRead = new ComboReadProfilerVelocity(conn.YappComm, timeZoneOffset);
                vcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                // The profiler reader's result must be a ComboVelocityResults, or a type derived
                // from it, for this cast to succeed.
                ComboVelocityResults vresults = (ComboVelocityResults)vcomboRead.Read(dev);
                results.Add(new DeviceReading(name, "AV|Gated", vresults.Velocity, vresults.Quality * 100, Units.feet_per_second));
                // update the Flow velocity
                FlowDeviceVelocityType type = (((TritonDevice)device).Channel == 1) ? FlowDeviceVelocityType.CHANNEL_1_VELOCITY : FlowDeviceVelocityType.CHANNEL_2_VELOCITY;
                UpdateFlowVelocities(dev.InstallationNumber, type, vresults.Velocity);

                parameters = new ComboProfilerVelocityParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, vresults));
            }

            if (device.PressureEnable && !abort) {
                ComboReadPressure pcomboRead = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboPressureResults presults = (ComboPressureResults)pcomboRead.Read(dev);
                results.Add(new DeviceReading(name, "PDepth", presults.AdjustedDepth, presults.Quality * 100, Units.feet));
                // update the flow depths
                FlowDeviceDepthType type = (((TritonDevice)device).Channel == 1) ? FlowDeviceDepthType.CHANNEL_1_PRESSURE_DEPTH : FlowDeviceDepthType.CHANNEL_2_PRESSURE_DEPTH;
                // As with the peak combo, when both depth sensors are enabled the pressure depth
                // is written last into the flow slot.
                UpdateFlowDepths(dev.InstallationNumber, type, presults.AdjustedDepth);

                parameters = new ComboPressureParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, presults));
            }

            if (!abort) {
                // temperatures are on all three sensors
                ComboReadTemperature tcomboRead = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                tcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                TemperatureResults tresults = (TemperatureResults)tcomboRead.Read(dev);
                results.Add(new DeviceReading(name, "Temperature", tresults.Temperature, 100, Units.degrees_fahrenheit));

                parameters = new ComboTemperatureParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, tresults));
            }
            return results;
        }

        /// <summary>
        /// Builds a fresh TritonAvGated from c. In place of frequency and sensitivity it copies the
        /// profiler settings VelocityMinimum and VelocityAcquisition; the component matching order
        /// is the same as in the PeakCombo overload.
        /// </summary>
        public SensorResults ReadProfilerCombo(Device device, ProfilerCombo c, string component) {
            SensorResults results = null;
            TritonAvGated d = new TritonAvGated();

            d.Type = device.Type;
            d.InstallationNumber = device.InstallationNumber;
            TritonAvGated avGated = (TritonAvGated) d;

            // comboInputs:
            avGated.Channel = (short)c.Channel;
            avGated.TemperatureSensor = (ComboWhichTemperature)c.Temperature.Sensor;
            avGated.PhysicalOffset = c.PhysicalOffset;

            // comboUltrasonicInputs:
            avGated.UltrasonicDeadband = (short)c.Ultrasonic.Deadband;
            avGated.VelocityFlowType = (short)c.Velocity.FlowType;
            avGated.UltrasonicDacGain = (float)c.Ultrasonic.DacGain;
            avGated.UltrasonicPingAmplitude = (float)c.Ultrasonic.PingAmplitude;

            // triton avGated specifics
            avGated.Channel = (short)c.Channel;
            avGated.UltrasonicElectronicOffset = c.Ultrasonic.ElectronicOffset;

            // comboVelocityInputs:
            avGated.VelocityDacGain = (float)c.Velocity.DacGain;
            avGated.VelocityDirection = (short)c.Velocity.Direction;
            avGated.VelocityFlowType = (short)c.Velocity.FlowType;
            avGated.VelocityMaximum = c.Velocity.MaximumVelocity;
            avGated.VelocityPingAmplitude = (float)c.Velocity.PingAmplitude;
            avGated.VelocityMinimum = c.Velocity.MinimumVelocity;
            // DataAcquisition passes through short before being widened to int, so it must fit the
            // 16-bit range to arrive unchanged.
            avGated.VelocityAcquisition = (int)(short)c.Velocity.DataAcquisition;

            // comboPressureInputs:
            avGated.PressureElectronicOffset = c.Pressure.ElectronicOffset;


            // do the read
            DeviceParameters parameters = null;
            if (component.Contains("Ultra")) {
                ComboReadUpwardUltrasonic ucomboRead = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ucomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = ucomboRead.Read(avGated);

                parameters = new ComboUpwardUltrasonicParameters((TritonComboDevice)avGated, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Velocity")) {
                ComboReadProfilerVelocity vcomboRead = new ComboReadProfilerVelocity(conn.YappComm, timeZoneOffset);
                vcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                // This branch casts to ComboProfilerVelocityResults, a narrower type than the
                // device-only overload uses, and throws InvalidCastException if the reader returns
                // anything else.
                results = (ComboProfilerVelocityResults)vcomboRead.Read(avGated);

                parameters = new ComboProfilerVelocityParameters((TritonComboDevice)avGated);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Temp")) {
                ComboReadTemperature tcomboRead = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                tcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (TemperatureResults)tcomboRead.Read(avGated);

                parameters = new ComboTemperatureParameters((TritonComboDevice)avGated);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Pressure")) {
                ComboReadPressure pcomboRead = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (ComboPressureResults)pcomboRead.Read(avGated);

                parameters = new ComboPressureParameters((TritonComboDevice)avGated);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            }

            return results;
        }

        /// <summary>
        /// Builds a TritonSmartBat from c and reads its ultrasonic sensor unconditionally; there is
        /// no component string, no temperature step, no Abort check and no flow update.
        /// </summary>
        public SensorResults ReadSmartDepth(Device device, ComboUltrasonicBatParameters c) {
            SensorResults results = null;
            TritonSmartBat d = new TritonSmartBat();

            d.Type = device.Type;
            d.InstallationNumber = device.InstallationNumber;
            TritonSmartBat sbat = (TritonSmartBat)d;

            sbat.Channel = (short)c.Channel;
            sbat.TemperatureSensor = (ComboWhichTemperature)c.Temperature.Sensor;
            sbat.PhysicalOffset = c.PhysicalOffset;

            float offset = c.Ultrasonic.ElectronicOffset;

            sbat.UltrasonicElectronicOffset = offset;
            // The (short) cast drops any fractional part, truncating toward zero, so a gain of
            // 12.7 would become 12; the peak and profiler setups keep their gains as float.
            sbat.UltrasonicDacGain = (short)c.Ultrasonic.DacGain;
            sbat.UltrasonicMode = (short)c.Ultrasonic.Mode;
            sbat.UltrasonicDisableSurchargeDetection = c.Ultrasonic.DisableSurchargeDetection;
            sbat.UltrasonicBlanking = (float)c.Ultrasonic.Blanking;

            ComboReadUltrasonic ucomboRead = new ComboReadUltrasonic(conn.YappComm, timeZoneOffset, pipeHeight);
            ucomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            // ComboReadUltrasonic receives pipeHeight, so the depth it returns depends on
            // PipeHeight having been set beforehand.
            results = (ComboUltrasonicResults)ucomboRead.Read(sbat);

            DeviceParameters parameters = new ComboUltrasonicParameters((TritonComboDevice)sbat, pipeHeight);
            WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));

            return results;
        }

        /// <summary>
        /// Runs two steps, each guarded only by Abort. The ultrasonic depth is stored as SDepth
        /// using AverageDepth and the first entry of Qualities, and then temperature is read.
        /// Unlike the depth step, the temperature step writes no diagnostic log entry.
        /// </summary>
        public ArrayList ReadSmartDepth(Device dev) {
            ArrayList results = new ArrayList();
            string name = dev.Name;

            if (!abort) {
                ComboReadUltrasonic ucomboRead = new ComboReadUltrasonic(conn.YappComm, timeZoneOffset, pipeHeight);
                ucomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboUltrasonicResults uresults = (ComboUltrasonicResults)ucomboRead.Read(dev);
                // Qualities must hold at least one entry, or indexing [0] throws
                // IndexOutOfRangeException after the read has already finished.
                results.Add(new DeviceReading(name, "SDepth", uresults.AverageDepth, uresults.Qualities[0] * 100, Units.feet));
                // update the flow depths
                TritonSmartBat sbat = (TritonSmartBat)dev;
                FlowDeviceDepthType type = (sbat.Channel == 1) ? FlowDeviceDepthType.CHANNEL_1_UPWARD_DEPTH : FlowDeviceDepthType.CHANNEL_2_UPWARD_DEPTH;
                UpdateFlowDepths(dev.InstallationNumber, type, uresults.AverageDepth);

                DeviceParameters parameters = new ComboUltrasonicParameters((TritonComboDevice)dev, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, uresults));
            }

            if (!abort) {
                 // temperatures are on the lone ultrasonic sensor. No separate Pressure or Velocity Temperatures. Use Upward Ultrasonic
                ComboReadTemperature tcomboRead = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                tcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                TemperatureResults tresults = (TemperatureResults)tcomboRead.Read(dev);
                results.Add(new DeviceReading(name, "Temperature", tresults.Temperature, 100, Units.degrees_fahrenheit));
            }
            return results;
        }

        /// <summary>
        /// Builds the XmlConfiguration EchoLongRangeDepth from the Controls-side settings object
        /// lrd; the two types share a simple name, which is why both are fully qualified. The
        /// manhole depth comes from lrd, not from the ManholeDepth property.
        /// </summary>
        public SensorResults ReadEchoLongRangeDepth(Device device, GARVOVAN.Profile.Utilities.Controls.EchoLongRangeDepth lrd) {
            SensorResults results = null;
            GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth eld = new GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth();
            eld.Type = device.Type;
            eld.InstallationNumber = device.InstallationNumber;

            eld.TemperatureSensor = (LongRangeWhichTemperature)lrd.TemperatureSensor;
            eld.Blanking = lrd.Blanking;
            // Power passes through short, so it must fit the 16-bit range to arrive unchanged.
            eld.Power = (short)lrd.Power;
            eld.PhysicalOffset = lrd.PhysicalOffset;
            eld.ElectronicOffset = lrd.ElectronicOffset;

            EchoReadLongRangeDepth lrdRead = new EchoReadLongRangeDepth(conn.YappComm, timeZoneOffset, lrd.ManholeDepth);
            lrdRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            results = (EchoLongRangeDepthResults)lrdRead.Read(eld);

            DeviceParameters parameters = new EchoLongRangeDepthParameters(eld, lrd.ManholeDepth);
            // No Abort check and no flow update here; the results go straight back to the caller
            // after logging.
            WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));

            return results;
        }

        /// <summary>
        /// One read supplies two rows: Depth, with its quality scaled by 100, and Temperature, with
        /// a fixed quality of 100. ManholeDepth must be set first, because at its default of 0 both
        /// the reader and the logged parameters receive 0. No flow slot is updated.
        /// </summary>
        public ArrayList ReadEchoLongRangeDepth(Device dev) {
            ArrayList results = new ArrayList();
            string name = dev.Name;

            if (!abort) {
                EchoReadLongRangeDepth lrdRead = new EchoReadLongRangeDepth(conn.YappComm, timeZoneOffset, ManholeDepth);
                lrdRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                EchoLongRangeDepthResults depthResults = (EchoLongRangeDepthResults) lrdRead.Read(dev);
                results.Add(new DeviceReading(name, "Depth", depthResults.Depth, depthResults.Quality * 100, Units.feet));

                results.Add(new DeviceReading(name, "Temperature", depthResults.Temperature, 100, Units.degrees_fahrenheit));

                DeviceParameters parameters = new EchoLongRangeDepthParameters(dev, ManholeDepth);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, depthResults));
            }
            return results;
        }

        /// <summary>
        /// Copies channel, temperature sensor, blanking, frequency, power and both offsets from s
        /// into a fresh TritonLongRangeDepth; the manhole depth comes from s, not from
        /// ManholeDepth.
        /// </summary>
        public SensorResults ReadLongRangeDepth(Device device, LongRangeParameters s) {
            SensorResults results = null;
            TritonLongRangeDepth rd = new TritonLongRangeDepth();
            rd.Type = device.Type;
            rd.InstallationNumber = device.InstallationNumber;

            rd.Channel = (short)s.Channel;
            rd.TemperatureSensor = (LongRangeWhichTemperature)s.TemperatureSensor;
            rd.Blanking = s.Blanking;
            rd.Frequency = s.Frequency;
            rd.Power = s.Power;
            rd.PhysicalOffset = s.PhysicalOffset;
            rd.ElectronicOffset = s.ElectronicOffset;

            TritonReadLongRangeDepth lrdRead = new TritonReadLongRangeDepth(conn.YappComm, timeZoneOffset, s.ManholeDepth);
            lrdRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            // Abort is not checked, so a caller-driven single read always goes through to the
            // device.
            results = (LongRangeDepthResults)lrdRead.Read(rd);

            DeviceParameters parameters = new LongRangeDepthParameters(rd, s.ManholeDepth);
            WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));

            return results;
        }

        /// <summary>
        /// Reads depth and temperature in one call and feeds the depth into the matching flow slot
        /// as an upward depth type. Unlike most depth rows, Quality is stored exactly as returned,
        /// without being multiplied by 100, so 0.9 stays 0.9.
        /// </summary>
        public ArrayList ReadLongRangeDepth(Device dev) {
            ArrayList results = new ArrayList();
            string name = dev.Name;

            if (!abort) {
                TritonReadLongRangeDepth lrdRead = new TritonReadLongRangeDepth(conn.YappComm, timeZoneOffset, ManholeDepth);
                lrdRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                LongRangeDepthResults depthResults = (LongRangeDepthResults) lrdRead.Read(dev);
                results.Add(new DeviceReading(name, "Depth", depthResults.Depth, depthResults.Quality, Units.feet));

                results.Add(new DeviceReading(name, "Temperature", depthResults.Temperature, 100, Units.degrees_fahrenheit));

                // update the flow depths for Triton
                TritonLongRangeDepth tritonLrd = (TritonLongRangeDepth)dev;
                FlowDeviceDepthType type = (tritonLrd.Channel == 1) ? FlowDeviceDepthType.CHANNEL_1_UPWARD_DEPTH : FlowDeviceDepthType.CHANNEL_2_UPWARD_DEPTH;
                UpdateFlowDepths(dev.InstallationNumber, type, depthResults.Depth);

                DeviceParameters parameters = new LongRangeDepthParameters(dev, ManholeDepth);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, depthResults));
            }
            return results;
        }

        /// <summary>
        /// Only Channel is copied from s into the TritonLongRangeDepth used to carry the request;
        /// the other settings in s do not reach this read.
        /// </summary>
        public SensorResults ReadLongRangeCapacitance(Device device, LongRangeParameters s) {
            SensorResults results = null;
            TritonLongRangeDepth rc = new TritonLongRangeDepth();
            rc.Type = device.Type;
            rc.InstallationNumber = device.InstallationNumber;

            rc.Channel = (short)s.Channel;

            TritonReadLongRangeCapacitance lrdRead = new TritonReadLongRangeCapacitance(conn.YappComm, timeZoneOffset);
            lrdRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            results = (LongRangeCapacitanceResults)lrdRead.Read(rc);

            DeviceParameters parameters = new LongRangeCapacitanceParameters(rc);
            WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));

            return results;
        }

        /// <summary>
        /// Stores one Capacitance row with no units and the quality unscaled, as in
        /// ReadLongRangeDepth(Device). No flow slot is updated.
        /// </summary>
        public ArrayList ReadLongRangeCapacitance(Device dev) {
            ArrayList results = new ArrayList();
            string name = dev.Name;

            if (!abort) {
                TritonReadLongRangeCapacitance lrdRead = new TritonReadLongRangeCapacitance(conn.YappComm, timeZoneOffset);
                lrdRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                LongRangeCapacitanceResults capResults = (LongRangeCapacitanceResults)lrdRead.Read(dev);
                results.Add(new DeviceReading(name, "Capacitance", capResults.Capacitance, capResults.Quality, Units.nounits));

                DeviceParameters parameters = new LongRangeCapacitanceParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, capResults));
            }
            return results;
        }

        /// <summary>
        /// Builds a fresh TritonSurface from c, including both the downward (surface) velocity
        /// settings and the velocity settings. component is matched case-sensitively in the order
        /// Smart, Surface, Peak, Temp, Pressure, first match wins: "Peak Velocity" reaches the Peak
        /// branch, while "Surface Peak" reads the surface velocity. If nothing matches, null is
        /// returned.
        /// </summary>
        public SensorResults ReadSurfaceCombo(Device device, SurfaceCombo c, string component) {
            SensorResults results = null;
            TritonSurface d = new TritonSurface();

            d.Type = device.Type;
            d.InstallationNumber = device.InstallationNumber;
            TritonSurface surface = (TritonSurface)d;

            // comboInputs:
            surface.Channel = (short)c.Channel;
            surface.TemperatureSensor = (ComboWhichTemperature)c.Temperature.Sensor;
            surface.PhysicalOffset = c.PhysicalOffset;

            // comboUltrasonicInputs:
            float offset = c.Ultrasonic.ElectronicOffset;
            surface.UltrasonicElectronicOffset = offset;
            surface.UltrasonicDacGain = (short)c.Ultrasonic.DacGain;
            surface.UltrasonicMode = (short)c.Ultrasonic.Mode;
            surface.UltrasonicDisableSurchargeDetection = c.Ultrasonic.DisableSurchargeDetection;
            surface.UltrasonicBlanking = (float)c.Ultrasonic.Blanking;


            // Surface Velocity
            surface.SurfaceVelocityFrequency = (float)(short)c.DownwardVelocity.Frequency;
            surface.SurfaceVelocityMaximum = c.DownwardVelocity.MaximumVelocity;
            surface.SurfaceVelocityDuration = (float)c.DownwardVelocity.Duration;
            surface.SurfaceVelocitySensitivity = (int)(short)c.DownwardVelocity.Sensitivity;
            surface.SurfaceVelocityDirection = (short)c.DownwardVelocity.Direction;
            surface.SurfaceVelocityDacGain = (float)c.DownwardVelocity.DacGain;
            surface.SurfaceVelocityPingAmplitude = (float)c.DownwardVelocity.PingAmplitude;

            // comboVelocityInputs:
            surface.VelocityFrequency = c.Velocity.Frequency;
            surface.VelocityMaximum = c.Velocity.MaximumVelocity;
            surface.VelocityFlowType = (short)c.Velocity.FlowType;
            surface.VelocitySensitivity = (int)(short)c.Velocity.Sensitivity;
            surface.VelocityDirection = (short)c.Velocity.Direction;
            surface.VelocityDacGain = (float)c.Velocity.DacGain;
            surface.VelocityPingAmplitude = (float)c.Velocity.PingAmplitude;

            // comboPressureInputs:
            surface.PressureElectronicOffset = c.Pressure.ElectronicOffset;


            // do the read
            DeviceParameters parameters = null;
            if (component.Contains("Smart")) {
                ComboReadUltrasonic comboRead = new ComboReadUltrasonic(conn.YappComm, timeZoneOffset, pipeHeight);
                comboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (ComboUltrasonicResults)comboRead.Read(surface);

                // Unlike the other combo overloads, the logged parameters are built from the
                // caller's device rather than the freshly built surface, so they record that
                // device's settings, and device must be a TritonComboDevice or the cast throws
                // after the read.
                parameters = new ComboUltrasonicParameters((TritonComboDevice)device, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Surface")) {
                ComboReadDownwardVelocity vcomboRead = new ComboReadDownwardVelocity(conn.YappComm, timeZoneOffset, pipeHeight);
                vcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                // The downward velocity reader also receives pipeHeight, so PipeHeight affects
                // this result as well as the ultrasonic depth.
                results = (ComboDownwardVelocityResults)vcomboRead.Read(surface);
                
                parameters = new ComboDownwardVelocityParameters((TritonComboDevice)device);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Peak")) {
                ComboReadVelocity vcomboRead = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (ComboVelocityResults)vcomboRead.Read(surface);

                parameters = new ComboVelocityParameters((TritonComboDevice)device);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Temp")) {
                ComboReadTemperature tcomboRead = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                tcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (TemperatureResults)tcomboRead.Read(surface);

                parameters = new ComboTemperatureParameters((TritonComboDevice)device);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            } else if (component.Contains("Pressure")) {
                ComboReadPressure pcomboRead = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                results = (ComboPressureResults)pcomboRead.Read(surface);

                parameters = new ComboPressureParameters((TritonComboDevice)device);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            }

            return results;
        }

        /// <summary>
        /// Reads up to five sensors in order: ultrasonic depth (SDepth), surface velocity
        /// (SVelocity), velocity (PVelocity), pressure (PDepth), then temperature. Each runs only
        /// if it is enabled and Abort is clear. dev must be a TritonSurface.
        /// </summary>
        public ArrayList ReadSurfaceCombo(Device dev) {
            ArrayList results = new ArrayList();
            TritonSurface device = (TritonSurface)dev;
            string name = dev.Name;
            DeviceParameters parameters = null;

            if (device.UltrasonicEnable && !abort) {
                ComboReadUltrasonic comboRead = new ComboReadUltrasonic(conn.YappComm, timeZoneOffset, pipeHeight);
                comboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboUltrasonicResults uresults = (ComboUltrasonicResults)comboRead.Read(dev);
                // Qualities must hold at least one entry; only its first quality, scaled by 100,
                // is stored with AverageDepth.
                results.Add(new DeviceReading(name, "SDepth", uresults.AverageDepth, uresults.Qualities[0] * 100, Units.feet));
                // update the flow depths
                FlowDeviceDepthType type = (((TritonDevice)device).Channel == 1) ? FlowDeviceDepthType.CHANNEL_1_UPWARD_DEPTH : FlowDeviceDepthType.CHANNEL_2_UPWARD_DEPTH;
                UpdateFlowDepths(dev.InstallationNumber, type, uresults.AverageDepth);

                parameters = new ComboUltrasonicParameters((TritonComboDevice)dev, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, uresults));
            }

            if (device.SurfaceVelocityEnable && !abort) {
                ComboReadDownwardVelocity dcomboRead = new ComboReadDownwardVelocity(conn.YappComm, timeZoneOffset, pipeHeight);
                dcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboDownwardVelocityResults dresults = (ComboDownwardVelocityResults)dcomboRead.Read(dev);
                results.Add(new DeviceReading(name, "SVelocity", dresults.Velocity, dresults.Quality * 100, Units.feet_per_second));
                // update the Flow velocity
                FlowDeviceVelocityType type = (((TritonDevice)device).Channel == 1) ? FlowDeviceVelocityType.CHANNEL_1_VELOCITY : FlowDeviceVelocityType.CHANNEL_2_VELOCITY;
                // The surface velocity is the only velocity on this device that feeds a flow slot.
                UpdateFlowVelocities(dev.InstallationNumber, type, dresults.Velocity);

                parameters = new ComboDownwardVelocityParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, dresults));
            }

            // The PVelocity row is recorded only in the list; it leaves FlowVelocities unchanged,
            // so the surface velocity written above stays in the slot.
            if (device.VelocityEnable && !abort) {
                ComboReadVelocity vcomboRead = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboVelocityResults vresults = (ComboVelocityResults)vcomboRead.Read(dev);
                results.Add(new DeviceReading(name, "PVelocity", vresults.Velocity, vresults.Quality * 100, Units.feet_per_second));

                parameters = new ComboVelocityParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, vresults));
            }

            if (device.PressureEnable && !abort) {
                ComboReadPressure pcomboRead = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboPressureResults presults = (ComboPressureResults)pcomboRead.Read(dev);
                // The pressure depth here is recorded only as a row; on this device only the
                // ultrasonic depth updates FlowDepths.
                results.Add(new DeviceReading(name, "PDepth", presults.AdjustedDepth, presults.Quality * 100, Units.feet));

                parameters = new ComboPressureParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, presults));
            }

            if (!abort) {
                // temperatures are on the lone ultrasonic sensor. No separate Pressure or Velocity Temperatures. Use Upward Ultrasonic
                ComboReadTemperature tcomboRead = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                tcomboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                TemperatureResults tresults = (TemperatureResults)tcomboRead.Read(dev);
                results.Add(new DeviceReading(name, "Temperature", tresults.Temperature, 100, Units.degrees_fahrenheit));

                parameters = new ComboTemperatureParameters((TritonComboDevice)dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, tresults));
            }
            return results;
        }

        /// <summary>
        /// The read runs before Abort is looked at, so the device is queried even when Abort is
        /// already set; Abort then only suppresses rows. Inputs whose type is -1 are skipped. Each
        /// remaining analog input gives a current-value row named by
        /// XIOParameters.GetAnalogInputName and an average row (AVG_A1 or AVG_A2), and each digital
        /// input gives DI1 or DI2 with no units. No log entry is written.
        /// </summary>
        public ArrayList ReadTritonXIO(Device dev) {
            ArrayList results = new ArrayList();
            string name = dev.Name;

            TritonReadXIO readXIO = new TritonReadXIO(conn.YappComm, timeZoneOffset);
            readXIO.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            XIOResults xioResult = (XIOResults) readXIO.Read(dev);
            XIOParameters parameters = new XIOParameters(dev);

            // The type, value and average arrays must each hold at least two entries, because
            // indexes 0 and 1 are read directly.
            if (xioResult.AnalogInputType[0] != -1 && !abort) {
                results.Add(new DeviceReading(name, parameters.GetAnalogInputName(0), xioResult.AnalogInputValue[0], 100, parameters.GetAnalogInputUnits(0)));
                results.Add(new DeviceReading(name, "AVG_A1", xioResult.AnalogInputAverageValue[0], 100, parameters.GetAnalogInputUnits(0)));
            }
            if (xioResult.AnalogInputType[1] != -1 && !abort) {
                results.Add(new DeviceReading(name, parameters.GetAnalogInputName(1), xioResult.AnalogInputValue[1], 100, parameters.GetAnalogInputUnits(1)));
                results.Add(new DeviceReading(name, "AVG_A2", xioResult.AnalogInputAverageValue[1], 100, parameters.GetAnalogInputUnits(1)));
            }
            // Digital values carry no units and a fixed quality of 100.
            if (xioResult.DigitalInputType[0] != -1 && !abort) {
                results.Add(new DeviceReading(name, "DI1", xioResult.DigitalInputValue[0], 100, Units.nounits));
            }
            if (xioResult.DigitalInputType[1] != -1 && !abort) {
                results.Add(new DeviceReading(name, "DI2", xioResult.DigitalInputValue[1], 100, Units.nounits));
            }
            return results;
        }

        /// <summary>
        /// Queries the device before Abort is checked and writes no log entry. It scans exactly
        /// eight channels, so AnalogID, AnalogType and AnalogValue must each have at least eight
        /// entries.
        /// </summary>
        public ArrayList ReadTritonAnalog(Device dev) {
            ArrayList results = new ArrayList();
            string name = dev.Name;

            TritonReadAnalog readAnalog = new TritonReadAnalog(conn.YappComm, timeZoneOffset);
            readAnalog.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            AnalogResults analogResult = (AnalogResults) readAnalog.Read(dev);
            AnalogParameters parameters = new AnalogParameters(dev);
            
            //AnalogType can be 0-Analog, 1-Thermistor
            //We will only read analogs; no thermistors
            for (int axIx = 0; axIx < 8; axIx++) {
                // A channel yields a row only when its AnalogID is nonzero and its AnalogType is
                // 0. Names use the 1-based index, so index 2 becomes "Analog Input 3", and the
                // values are reported in volts.
                if (analogResult.AnalogID[axIx] != 0 && analogResult.AnalogType[axIx] == 0 && !abort)  //Not 0-NONE and is analog
                { results.Add(new DeviceReading(name, string.Format("Analog Input {0}",(axIx+1)), analogResult.AnalogValue[axIx], 100, Units.volts));
                }
            }
            return results;
        }

        /// <summary>
        /// Reads the rain gauge and returns the raw results. The ConfigureEchoRain casts are
        /// reached only when log is true, so only logged calls need device to be a
        /// ConfigureEchoRain; its Rain and Alarm settings make up the logged parameters.
        /// </summary>
        public SensorResults ReadEchoRain(Device device, bool log) {
            SensorResults results = null;
            EchoReadRainGauge comboRead = new EchoReadRainGauge(conn.YappComm, timeZoneOffset);
            comboRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            results = (RainX6Results)comboRead.Read(device);

            if (log) {
                EchoRain cfg = ((ConfigureEchoRain)device).Rain;
                EchoAlarm alarm = ((ConfigureEchoRain)device).Alarm;
                DeviceParameters parameters = new EchoRainGaugeParameters(cfg, alarm);

                WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            }

            return results;
        }

        public SensorResults ReadEchoRain(Device device, EchoRainGauge pars) {
            SensorResults results = null;

            return results;
        }

        /// <summary>
        /// Appends a single Rain row, in inches with quality 100, to a list the caller supplies, so
        /// results must be non-null. There is no Abort check and no log entry.
        /// </summary>
        public void ReadEchoRain(Device dev, ArrayList results) {
            string name = dev.Name;
            EchoReadRainGauge rainRead = new EchoReadRainGauge(conn.YappComm, timeZoneOffset);
            rainRead.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            RainX6Results rainResult = (RainX6Results)rainRead.Read(dev);
            results.Add(new DeviceReading(name, "Rain", rainResult.Rain, 100, Units.inches));
        }

        /// <summary>
        /// Calls EchoReadAccelerometer on the connection directly, with no reader object and no
        /// SetStatus subscription, so nothing reaches statusMessage. The axis values, tilt and
        /// tamper flags and stored references are copied into a results object with MonitoringPoint
        /// 0.
        /// </summary>
        public SensorResults ReadEchoAccelerometer() {
            EchoAccelerometerReading reading = conn.YappComm.EchoReadAccelerometer();
            EchoAccelerometerResults results = new EchoAccelerometerResults() {
                DateTimeValue = System.DateTime.Now,
                MonitoringPoint = 0,
                TamperDetected = reading.TamperDetected,
                Tilt = reading.Tilt,
                TiltDetected = reading.TiltDetected,
                X = reading.X,
                Y = reading.Y,
                Z = reading.Z,
                XReference = reading.XReference,
                YReference = reading.YReference,
                ZReference = reading.ZReference
            };

            // ReadAccelerometer = true marks this log entry as a live read; SetEchoAccelerometer
            // logs the same parameter type with false.
            EchoAccelerometerParameters parameters = new EchoAccelerometerParameters() {
                ReadAccelerometer = true
            };

            // DateTime.Now is taken again here, so the log timestamp can differ slightly from the
            // DateTimeValue stored in results.
            WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            return results;
        }

        /// <summary>
        /// Calls EchoSetAccelerometer and returns only the X, Y and Z references it reports; the
        /// live axis values and tilt and tamper fields keep their default values in the returned
        /// object.
        /// </summary>
        public SensorResults SetEchoAccelerometer() {
            EchoAccelerometerReference reading = conn.YappComm.EchoSetAccelerometer();
            EchoAccelerometerResults results = new EchoAccelerometerResults() {
                DateTimeValue = System.DateTime.Now,
                MonitoringPoint = 0,
                XReference = reading.XReference,
                YReference = reading.YReference,
                ZReference = reading.ZReference
            };

            EchoAccelerometerParameters parameters = new EchoAccelerometerParameters() {
                ReadAccelerometer = false
            };

            WriteLogs.WriteLogsFile(CommunicationLogs.DIAGNOSTIC, System.IO.Path.GetDirectoryName(location.ConfigFile), new DiagnosticReading(location.LocationName, System.DateTime.Now, parameters, results));
            return results;
        }

        #region Flow Computations and Surcharge
        /// <summary>
        /// Walks both slots and writes depth into every slot whose device has installation number
        /// monPt. With no match nothing changes, and if both slots share the number, both get the
        /// value. A matching slot must hold a TritonFlow, or the cast throws InvalidCastException.
        /// </summary>
        private void UpdateFlowDepths(int monPt, FlowDeviceDepthType type, float depth) {
            for (int i = 0; i < 2; i++) {
                if (flowDevices[i] != null && flowDevices[i].InstallationNumber == monPt) {
                    TritonFlow flow = (TritonFlow) flowDevices[i];
                    flowDepths[i] = depth;
                }
            }
        }

        /// <summary>
        /// Same matching rule as UpdateFlowDepths, writing into flowVelocities instead.
        /// </summary>
        private void UpdateFlowVelocities(int monPt, FlowDeviceVelocityType type, float vel) {
            for (int i = 0; i < 2; i++) {
                if (flowDevices[i] != null && flowDevices[i].InstallationNumber == monPt) {
                    TritonFlow flow = (TritonFlow) flowDevices[i];
                    flowVelocities[i] = vel;
                }
            }
        }

        /// <summary>
        /// Uses conn.AccuYappComm rather than YappComm and takes a FileIO Device. There is no Abort
        /// check and no flow update, and depth is reported in Units.Meters with a fixed quality of
        /// 100, unlike the feet-based combo readers.
        /// </summary>
        public ArrayList ReadFlowSharkUltrasonic(GARVOVAN.FileIO.Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            AccuYappReadUltrasonic ultrasonic = new AccuYappReadUltrasonic(conn.AccuYappComm, timeZoneOffset, false);
            ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            Ultrasonic5kResults reading = (Ultrasonic5kResults)ultrasonic.Read(dev);

            // The stored depth is AverageDepth; the reading's own quality is not carried into the
            // row.
            results.Add(new DeviceReading(deviceName, "Depth", reading.AverageDepth, 100.0f, Units.Meters));

            // Write data to log file
            DeviceParameters logParams = new Ultrasonic5kParameters(dev, pipeHeight);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, System.IO.Path.GetDirectoryName(location.ConfigFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));

            return results;
        }

        /// <summary>
        /// Velocity is stored in feet per second with a fixed quality of 100; there is no Abort
        /// check and no flow slot update.
        /// </summary>
        public ArrayList ReadFlowSharkVelocity(GARVOVAN.FileIO.Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            AccuYappReadVelocity velocity = new AccuYappReadVelocity(conn.AccuYappComm, timeZoneOffset, false);
            velocity.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            Velocity5kResults reading = (Velocity5kResults)velocity.Read(dev);

            results.Add(new DeviceReading(deviceName, "Velocity", reading.Velocity, 100.0f, Units.feet_per_second));

            // Write data to log file
            DeviceParameters logParams = new Velocity5kParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, System.IO.Path.GetDirectoryName(location.ConfigFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));

            return results;
        }

        /// <summary>
        /// Stores AdjustedDepth in meters with a fixed quality of 100. pipeHeight reaches only the
        /// logged Pressure5kParameters here, not the reader.
        /// </summary>
        public ArrayList ReadFlowSharkPressure(GARVOVAN.FileIO.Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            AccuYappReadPressure pressure = new AccuYappReadPressure(conn.AccuYappComm, timeZoneOffset, false);
            pressure.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            Pressure5kResults reading = (Pressure5kResults)pressure.Read(dev);

            results.Add(new DeviceReading(deviceName, "Depth", reading.AdjustedDepth, 100.0f, Units.Meters));

            // Write data to log file
            DeviceParameters logParams = new Pressure5kParameters(dev, pipeHeight);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, System.IO.Path.GetDirectoryName(location.ConfigFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));

            return results;
        }

        /// <summary>
        /// Attached to every reader's communicationStatus and forwards each message to
        /// statusMessage; the null test means that when no handler is attached, messages are
        /// dropped instead of causing a NullReferenceException.
        /// </summary>
        private void SetStatus(string status) {
            if (statusMessage != null) {
                statusMessage(status);
            }
        }

        #endregion
    }
}
