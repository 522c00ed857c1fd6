/*
 * Reads sensors on field devices and turns each reading into returned results plus a diagnostic
 * log record. Methods that take a parameter object build a fresh device description from those
 * settings, pick one component by substring match, and return a single SensorResults. Methods that
 * take only a Device read every enabled sensor from its stored description, collect labelled
 * DeviceReading entries in an ArrayList, and copy depths and velocities into the shared flowDepths
 * and flowVelocities slots for matching entries in flowDevices. Every read makes a new protocol
 * reader over conn.YappComm or conn.AccuYappComm and routes its status text through SetStatus to
 * the statusMessage event. The abort flag, set from outside, is checked between sensor blocks in
 * many list reads, so setting it mid-run returns a shorter list.
 */
using System;
using System.Collections;
using System.Linq;
using System.IO;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Procedures;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Holds one connection, one location and a time zone offset for a whole read session, and
    /// keeps two flow slots that list reads fill as they go. The pipe height, pipe description and
    /// abort flag are set-only properties, so their values are read only inside this class.
    /// </summary>
    public class ReadDevice
    {
        #region Private Member Variables

        /// <summary>
        /// Source of both protocol channels: YappComm feeds the Combo, Echo and Triton readers and
        /// AccuYappComm feeds the AccuYapp readers; the connection is never opened or closed here.
        /// </summary>
        private Connection conn;
        /// <summary>
        /// Handed unchanged to every reader constructor; log timestamps do not use it and come from
        /// DateTime.Now instead.
        /// </summary>
        private int timeZoneOffset;
        /// <summary>
        /// Two flow device slots, indexes 0 and 1, both null until a caller fills them through the
        /// FlowDevices getter, which returns this same array. A null slot is skipped by
        /// UpdateFlowDepths and UpdateFlowVelocities.
        /// </summary>
        private Device[] flowDevices = new Device[2];
        /// <summary>
        /// Depth for each flow slot, same index as flowDevices; it keeps its last written value
        /// until a later matching read replaces it.
        /// </summary>
        private float[] flowDepths = new float[2];
        /// <summary>
        /// Velocity for each flow slot, same index as flowDevices, written only by
        /// UpdateFlowVelocities.
        /// </summary>
        private float[] flowVelocities = new float[2];
        /// <summary>
        /// Gives the location name recorded in every log entry, and its LifFile path, whose
        /// directory receives the diagnostic log.
        /// </summary>
        private Location location;
        /// <summary>
        /// Passed into the ultrasonic, downward velocity, pressure readers and into several log
        /// parameter objects; it stays 0 until the PipeHeight setter runs, so it must be set before
        /// reads that use it.
        /// </summary>
        private float pipeHeight;
        private string pipeDescription;

        /// <summary>
        /// Checked before each sensor block in the list reads and before each input in
        /// ReadTritonXIO and ReadTritonAnalog. It is never cleared here, so once set it stays set
        /// until the caller writes false.
        /// </summary>
        private bool abort;

        #endregion

        #region Public Event Handlers

        /// <summary>
        /// Raised with each status text that any reader reports, through SetStatus.
        /// </summary>
        public event StatusMessage statusMessage;

        #endregion

        #region Public Constructor/Destructor

        /// <summary>
        /// Only stores its arguments; no connection is made and no device is contacted until a read
        /// method runs.
        /// </summary>
        public ReadDevice(Connection connection, Location loc, int timezoneOffset)
        {
            conn = connection;
            timeZoneOffset = timezoneOffset;
            location = loc;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Write-only; the value is used as read, with no range check.
        /// </summary>
        public float PipeHeight
        {
            set { pipeHeight = value; }
        }

        public string PipeDescription
        {
            set { pipeDescription = value; }
        }

        public Location Location
        {
            get { return location; }
        }

        /// <summary>
        /// Returns the live array, not a copy, so callers assign flow devices into its two slots
        /// directly, and UpdateFlowDepths and UpdateFlowVelocities see those changes.
        /// </summary>
        public Device[] FlowDevices
        {
            get { return flowDevices; }
        }

        /// <summary>
        /// Returns the live array, so values read here change as later list reads update the slots.
        /// </summary>
        public float[] FlowDepths
        {
            get { return flowDepths; }
        }

        public float[] FlowVelocities
        {
            get { return flowVelocities; }
        }

        /// <summary>
        /// Setting true makes list reads skip every block not yet started; a read already in
        /// progress runs to its end.
        /// </summary>
        public bool Abort
        {
            set { abort = value; }
        }

        #endregion

        #region Public Read Functions

        /// <summary>
        /// Reads each enabled sensor of a stored combo device in a fixed order: upward ultrasonic,
        /// velocity, pressure, then temperature, which runs whenever abort is clear. The
        /// description must be a Device8kCombo1, otherwise the cast throws before any read. Each
        /// block adds one reading, logs one record, and the depth and velocity blocks also update
        /// the flow slots. An abort set midway returns only the readings taken so far.
        /// </summary>
        public ArrayList ReadPeakCombo(Device dev)
        {
            ArrayList results = new ArrayList();
            // The enable flags and SensorChannel read below all come from this stored description,
            // not from a parameter object.
            Device8kCombo1 description = (Device8kCombo1)dev.Description;
            string deviceName = dev.Name;
            DeviceParameters logParams = null;

            // Runs only when the description enables ultrasonic and abort is still clear;
            // otherwise nothing is added for depth.
            if (description.UltrasonicEnable && !abort)
            {
                ComboReadUpwardUltrasonic ultrasonic = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboUpwardUltrasonicResults reading = (ComboUpwardUltrasonicResults)ultrasonic.Read(dev);

                // Quality is scaled by 100 before storing; a quality of 0.85 is stored as 85.
                results.Add(new DeviceReading(deviceName, "UpDepth", reading.AdjustedDepth, reading.Quality * 100.0f, Units.meters));

                // Channel 1 maps to the first combo depth type; any other value, 2 or 0 alike,
                // maps to the second.
                FlowDeviceDepthType ultraSite = ((description.SensorChannel == 1) ? FlowDeviceDepthType.SingleUltrasonicCombo1 : FlowDeviceDepthType.SingleUltrasonicCombo2);
                UpdateFlowDepths(dev.MonitoringPoint, ultraSite, reading.AdjustedDepth);

                // Write data to log file
                logParams = new ComboUpwardUltrasonicParameters(dev, pipeHeight);
                // Logs are written to the directory holding location.LifFile, one record per
                // sensor read, stamped with local DateTime.Now.
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            if (description.VelocityEnable && !abort)
            {
                ComboReadVelocity vel = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vel.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboVelocityResults reading = (ComboVelocityResults)vel.Read(dev);

                // Velocity quality gets the same times-100 scaling as depth.
                results.Add(new DeviceReading(deviceName, "PeakVel", reading.Velocity, reading.Quality * 100.0f, Units.feetPerSecond));

                // Same channel rule as for depth: 1 gives Combo1, anything else gives Combo2.
                FlowDeviceVelocityType velSite = (description.SensorChannel == 1) ? FlowDeviceVelocityType.Combo1 : FlowDeviceVelocityType.Combo2;
                UpdateFlowVelocities(dev.MonitoringPoint, velSite, reading.Velocity);

                // Write data to log file
                logParams = new ComboVelocityParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            // Pressure depth uses the pressure combo depth types, so it updates a flow slot only
            // if that slot's depth type is one of them; the combo fallbacks in UpdateFlowDepths
            // accept only ultrasonic types.
            if (description.PressureEnable && !abort)
            {
                ComboReadPressure pressure = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pressure.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboPressureResults reading = (ComboPressureResults)pressure.Read(dev);

                results.Add(new DeviceReading(deviceName, "PDepth", reading.AdjustedDepth, reading.Quality * 100.0f, Units.meters));

                // The ultraSite name is reused here for a pressure depth type.
                FlowDeviceDepthType ultraSite = ((description.SensorChannel == 1) ? FlowDeviceDepthType.PressureCombo1 : FlowDeviceDepthType.PressureCombo2);
                UpdateFlowDepths(dev.MonitoringPoint, ultraSite, reading.AdjustedDepth);

                // Write data to log file
                logParams = new ComboPressureParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            // Temperature has no enable flag: it is read whenever abort is clear, and its quality
            // is fixed at 100.
            if (!abort)
            {
                ComboReadTemperature temperature = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                temperature.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                TemperatureResults ret = (TemperatureResults)temperature.Read(dev);

                results.Add(new DeviceReading(deviceName, "Temperature", ret.Temperature, 100.0f, Units.DegreesCelsius));

                logParams = new ComboTemperatureParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            }

            // The list may be empty when abort was set before the first block or when no sensor
            // was enabled and abort was set before temperature.
            return results;
        }

        /// <summary>
        /// Reads one component of a combo device using settings from c, not from the stored
        /// description. A new DeviceClass gets only the Type and MonitoringPoint of the given
        /// device, so the caller's device object is not changed. The component string is tested in
        /// order for Ultra, Velocity, Temp, Pressure, and the first match wins; no match returns
        /// null, and a null component throws on Contains. This overload ignores abort and does not
        /// touch the flow slots.
        /// </summary>
        public SensorResults ReadPeakCombo(Device device, PeakCombo c, string component)
        {
            SensorResults ret = null;

            // Name and enable flags are not copied to the new device; only what the readers and
            // log parameters below take from Type, MonitoringPoint and the description settings.
            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device8kCombo1Class();
            Device8kCombo1 d = (Device8kCombo1)dev.Description;

            // Integer settings are cast to short and gains and amplitudes to float to fit the
            // description's fields.
            d.SensorChannel = (short)c.Channel;
            d.TemperatureSensor = (short)c.Temperature.Sensor;
            d.SensorPhysicalOffset = c.PhysicalOffset;
            d.UltrasonicDeadband = (short)c.Ultrasonic.Deadband;
            d.VelocityFlowType = (short)c.Velocity.FlowType;
            d.UltrasonicDacGain = (float)c.Ultrasonic.DacGain;
            d.UltrasonicPingAmplitude = (float)c.Ultrasonic.PingAmplitude;
            d.SensorChannel = (short)c.Channel;

            d.UltrasonicElectronicOffset = c.Ultrasonic.ElectronicOffset;
            d.VelocityDacGain = (float)c.Velocity.DacGain;
            d.VelocityDirection = (short)c.Velocity.Direction;
            d.VelocityFlowType = (short)c.Velocity.FlowType;
            d.VelocityFrequency = c.Velocity.Frequency;
            d.VelocityMaximum = c.Velocity.MaximumVelocity;
            d.VelocityPingAmplitude = (float)c.Velocity.PingAmplitude;
            d.VelocitySensitivity = (short)c.Velocity.Sensitivity;
            d.PressureElectronicOffset = c.Pressure.ElectronicOffset;

            DeviceParameters logParams = null;

            // Order matters: a string such as UltraVelocity contains Ultra first, so it reads the
            // ultrasonic sensor.
            if (component.Contains("Ultra"))
            {
                ComboReadUpwardUltrasonic ultrasonic = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = ultrasonic.Read(dev);

                // Write data to log file
                logParams = new ComboUpwardUltrasonicParameters(dev, pipeHeight);
				WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic,  Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Velocity"))
            {
                ComboReadVelocity vel = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vel.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (ComboVelocityResults)vel.Read(dev);

                // Write data to log file
                logParams = new ComboVelocityParameters(dev);
				WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Temp"))
            {
                ComboReadTemperature temperature = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                temperature.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (TemperatureResults)temperature.Read(dev);

                logParams = new ComboTemperatureParameters(dev);
				WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Pressure"))
            {
                ComboReadPressure pressure = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pressure.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (ComboPressureResults)pressure.Read(dev);

                logParams = new ComboPressureParameters(dev);
				WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }

            // Holds whichever reader result ran, typed only as SensorResults; callers must cast to
            // the matching results type.
            return ret;
        }

        /// <summary>
        /// Same one-component pattern as the combo overload above, but on a Device8kPeakSF
        /// description. It has no pressure branch and copies no pressure offset, so a component
        /// naming only Pressure returns null.
        /// </summary>
        public SensorResults ReadPeakComboSL(Device device, PeakComboSL c, string component)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device8kPeakSFClass();
            Device8kPeakSF d = (Device8kPeakSF)dev.Description;

            // These assignments mirror the combo overload line for line, except that no
            // PressureElectronicOffset is copied.
            d.SensorChannel = (short)c.Channel;
            d.TemperatureSensor = (short)c.Temperature.Sensor;
            d.SensorPhysicalOffset = c.PhysicalOffset;
            d.UltrasonicDeadband = (short)c.Ultrasonic.Deadband;
            d.VelocityFlowType = (short)c.Velocity.FlowType;
            d.UltrasonicDacGain = (float)c.Ultrasonic.DacGain;
            d.UltrasonicPingAmplitude = (float)c.Ultrasonic.PingAmplitude;
            d.SensorChannel = (short)c.Channel;

            d.UltrasonicElectronicOffset = c.Ultrasonic.ElectronicOffset;
            d.VelocityDacGain = (float)c.Velocity.DacGain;
            d.VelocityDirection = (short)c.Velocity.Direction;
            d.VelocityFlowType = (short)c.Velocity.FlowType;
            d.VelocityFrequency = c.Velocity.Frequency;
            d.VelocityMaximum = c.Velocity.MaximumVelocity;
            d.VelocityPingAmplitude = (float)c.Velocity.PingAmplitude;
            d.VelocitySensitivity = (short)c.Velocity.Sensitivity;

            DeviceParameters logParams = null;

            // Tested in order Ultra, Velocity, Temp; the first substring found decides the reader.
            if (component.Contains("Ultra"))
            {
                ComboReadUpwardUltrasonic ultrasonic = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (ComboUpwardUltrasonicResults)ultrasonic.Read(dev);

                // Write data to log file
                logParams = new ComboUpwardUltrasonicParameters(dev, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Velocity"))
            {
                ComboReadVelocity vel = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vel.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (ComboVelocityResults)vel.Read(dev);

                // Write data to log file
                logParams = new ComboVelocityParameters(dev);
				WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Temp"))
            {
                ComboReadTemperature temperature = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                temperature.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (TemperatureResults)temperature.Read(dev);

                logParams = new ComboTemperatureParameters(dev);
				WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }

            return ret;
        }

        /// <summary>
        /// List read for a device whose stored description is a Device8kPeakSF; the cast throws for
        /// any other type. Order is upward ultrasonic, velocity, then temperature, with no pressure
        /// block, and each block is skipped once abort is set.
        /// </summary>
        public ArrayList ReadPeakComboSL(Device dev)
        {
            ArrayList results = new ArrayList();
            Device8kPeakSF description = (Device8kPeakSF)dev.Description;
            string deviceName = dev.Name;
            DeviceParameters logParams = null;

            // Enabled ultrasonic depth is added as UpDepth and also offered to the flow depth
            // slots.
            if (description.UltrasonicEnable && !abort)
            {
                ComboReadUpwardUltrasonic ultrasonic = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboUpwardUltrasonicResults reading = (ComboUpwardUltrasonicResults)ultrasonic.Read(dev);

                results.Add(new DeviceReading(deviceName, "UpDepth", reading.AdjustedDepth, reading.Quality * 100.0f, Units.meters));

                FlowDeviceDepthType ultraSite = ((description.SensorChannel == 1) ? FlowDeviceDepthType.SingleUltrasonicCombo1 : FlowDeviceDepthType.SingleUltrasonicCombo2);
                UpdateFlowDepths(dev.MonitoringPoint, ultraSite, reading.AdjustedDepth);

                // Write data to log file
                logParams = new ComboUpwardUltrasonicParameters(dev, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            // Enabled velocity is added as PeakVel and offered to the flow velocity slots under
            // Combo1 for channel 1, Combo2 otherwise.
            if (description.VelocityEnable && !abort)
            {
                ComboReadVelocity vel = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vel.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboVelocityResults reading = (ComboVelocityResults)vel.Read(dev);

                results.Add(new DeviceReading(deviceName, "PeakVel", reading.Velocity, reading.Quality * 100.0f, Units.feetPerSecond));

                FlowDeviceVelocityType velSite = (description.SensorChannel == 1) ? FlowDeviceVelocityType.Combo1 : FlowDeviceVelocityType.Combo2;
                UpdateFlowVelocities(dev.MonitoringPoint, velSite, reading.Velocity);

                // Write data to log file
                logParams = new ComboVelocityParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            // Temperature runs whenever abort is clear, with a fixed quality of 100.
            if (!abort)
            {
                ComboReadTemperature temperature = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                temperature.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                TemperatureResults ret = (TemperatureResults)temperature.Read(dev);

                results.Add(new DeviceReading(deviceName, "Temperature", ret.Temperature, 100.0f, Units.DegreesCelsius));

                logParams = new ComboTemperatureParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            }

            return results;
        }

        /// <summary>
        /// List read for a profiler combo device; the description must be a Device8kProfiler or the
        /// cast throws. Its velocity block uses the profiler velocity reader and logs with profiler
        /// velocity parameters, while depth, pressure and temperature follow the same steps as
        /// ReadPeakCombo.
        /// </summary>
        public ArrayList ReadProfilerCombo(Device dev)
        {
            ArrayList results = new ArrayList();
            Device8kProfiler description = (Device8kProfiler)dev.Description;
            string deviceName = dev.Name;
            DeviceParameters logParams = null;

            if (description.UltrasonicEnable && !abort)
            {
                ComboReadUpwardUltrasonic ultrasonic = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboUpwardUltrasonicResults reading = (ComboUpwardUltrasonicResults)ultrasonic.Read(dev);

                results.Add(new DeviceReading(deviceName, "UpDepth", reading.AdjustedDepth, reading.Quality * 100.0f, Units.meters));

                FlowDeviceDepthType ultraSite = ((description.SensorChannel == 1) ? FlowDeviceDepthType.SingleUltrasonicCombo1 : FlowDeviceDepthType.SingleUltrasonicCombo2);
                UpdateFlowDepths(dev.MonitoringPoint, ultraSite, reading.AdjustedDepth);

                // Write data to log file
                logParams = new ComboUpwardUltrasonicParameters(dev, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            if (description.VelocityEnable && !abort)
            {
                // The result is cast to ComboVelocityResults here, while the one-component
                // overload casts the same reader's result to ComboProfilerVelocityResults.
                ComboReadProfilerVelocity vel = new ComboReadProfilerVelocity(conn.YappComm, timeZoneOffset);
                vel.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboVelocityResults reading = (ComboVelocityResults)vel.Read(dev);

                // The label contains a vertical bar, AV|Gated; anything that splits reading names
                // on that character will see two parts.
                results.Add(new DeviceReading(deviceName, "AV|Gated", reading.Velocity, reading.Quality * 100.0f, Units.feetPerSecond));

                FlowDeviceVelocityType velSite = (description.SensorChannel == 1) ? FlowDeviceVelocityType.Combo1 : FlowDeviceVelocityType.Combo2;
                UpdateFlowVelocities(dev.MonitoringPoint, velSite, reading.Velocity);

                // Write data to log file
                logParams = new ComboProfilerVelocityParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            // Pressure is read only when enabled and abort is clear, and reaches a flow slot only
            // through an exact pressure depth type match.
            if (description.PressureEnable && !abort)
            {
                ComboReadPressure pressure = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pressure.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboPressureResults reading = (ComboPressureResults)pressure.Read(dev);

                results.Add(new DeviceReading(deviceName, "PDepth", reading.AdjustedDepth, reading.Quality * 100.0f, Units.meters));

                FlowDeviceDepthType ultraSite = ((description.SensorChannel == 1) ? FlowDeviceDepthType.PressureCombo1 : FlowDeviceDepthType.PressureCombo2);
                UpdateFlowDepths(dev.MonitoringPoint, ultraSite, reading.AdjustedDepth);

                // Write data to log file
                logParams = new ComboPressureParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            if (!abort)
            {
                ComboReadTemperature temperature = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                temperature.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                TemperatureResults ret = (TemperatureResults)temperature.Read(dev);

                results.Add(new DeviceReading(deviceName, "Temperature", ret.Temperature, 100.0f, Units.DegreesCelsius));

                logParams = new ComboTemperatureParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            }

            return results;
        }

        /// <summary>
        /// Reads one component of a profiler device using settings from c. It sets VelocityMinimum
        /// and VelocityTransducer, which the combo overloads do not, and skips VelocityFrequency
        /// and VelocitySensitivity. Component is tested in order Ultra, Velocity, Temp, Pressure,
        /// and no match returns null.
        /// </summary>
        public SensorResults ReadProfilerCombo(Device device, ProfilerCombo c, string component)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device8kProfilerClass();
            Device8kProfiler d = (Device8kProfiler)dev.Description;

            d.SensorChannel = (short)c.Channel;
            d.TemperatureSensor = (short)c.Temperature.Sensor;
            d.SensorPhysicalOffset = c.PhysicalOffset;
            d.UltrasonicDeadband = (short)c.Ultrasonic.Deadband;
            d.VelocityFlowType = (short)c.Velocity.FlowType;
            d.UltrasonicDacGain = (float)c.Ultrasonic.DacGain;
            d.UltrasonicPingAmplitude = (float)c.Ultrasonic.PingAmplitude;
            d.SensorChannel = (short)c.Channel;

            d.UltrasonicElectronicOffset = c.Ultrasonic.ElectronicOffset;
            d.VelocityDacGain = (float)c.Velocity.DacGain;
            d.VelocityDirection = (short)c.Velocity.Direction;
            d.VelocityFlowType = (short)c.Velocity.FlowType;
            d.VelocityMaximum = c.Velocity.MaximumVelocity;
            d.VelocityPingAmplitude = (float)c.Velocity.PingAmplitude;
            d.VelocityMinimum = c.Velocity.MinimumVelocity;
            // The transducer setting is taken from the DataAcquisition value of the velocity
            // parameters.
            d.VelocityTransducer = (short)c.Velocity.DataAcquisition;
            d.PressureElectronicOffset = c.Pressure.ElectronicOffset;

            DeviceParameters logParams = null;

            if (component.Contains("Ultra"))
            {
                ComboReadUpwardUltrasonic ultrasonic = new ComboReadUpwardUltrasonic(conn.YappComm, timeZoneOffset);
                ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = ultrasonic.Read(dev);

                // Write data to log file
                logParams = new ComboUpwardUltrasonicParameters(dev, pipeHeight);
				WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Velocity"))
            {
                // Velocity for this description uses the profiler reader and is logged with
                // profiler velocity parameters.
                ComboReadProfilerVelocity vel = new ComboReadProfilerVelocity(conn.YappComm, timeZoneOffset);
                vel.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (ComboProfilerVelocityResults)vel.Read(dev);

                // Write data to log file
                logParams = new ComboProfilerVelocityParameters(dev);
				WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Temp"))
            {
                ComboReadTemperature temperature = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                temperature.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (TemperatureResults)temperature.Read(dev);

                logParams = new ComboTemperatureParameters(dev);
				WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Pressure"))
            {
                ComboReadPressure pressure = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pressure.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (ComboPressureResults)pressure.Read(dev);

                logParams = new ComboPressureParameters(dev);
				WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }

            return ret;
        }

        /// <summary>
        /// Reads the smart depth ultrasonic sensor once using settings from c, with no component
        /// choice and no abort check. The read and the log always both run, and the flow slots are
        /// not updated.
        /// </summary>
        public SensorResults ReadSmartDepth(Device device, ComboUltrasonicBatParameters c)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device8kUltraClass();
            Device8kUltra desc = (Device8kUltra)dev.Description;

            desc.SensorChannel = (short)c.Channel;
            desc.TemperatureSensor = (short)c.Temperature.Sensor;
            desc.SensorPhysicalOffset = c.PhysicalOffset;
            // The electronic offset and the blanking value are both written through
            // set_UltrasonicOffsets, indexed by members of the Ultrasonic type cast to short,
            // rather than through named fields.
            float ultraEO = c.Ultrasonic.ElectronicOffset;
            desc.set_UltrasonicOffsets((short)Ultrasonic.ElectronicOffset, ultraEO);
            desc.UltrasonicDacGain = (float)c.Ultrasonic.DacGain;
            desc.UltrasonicMode = (short)c.Ultrasonic.Mode;
            desc.UltrasonicDisableSurchargeDetection = c.Ultrasonic.DisableSurchargeDetection;
            desc.set_UltrasonicOffsets((short)Ultrasonic.Blanking, (float)c.Ultrasonic.Blanking);

            // This reader, unlike the upward ultrasonic reader, is given pipeHeight.
            ComboReadUltrasonic ultrasonic = new ComboReadUltrasonic(conn.YappComm, timeZoneOffset, pipeHeight);
            ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (ComboUltrasonicResults)ultrasonic.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new ComboUltrasonicParameters(dev, pipeHeight);
			WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// List read for a smart depth device: one ultrasonic block and one temperature block, each
        /// skipped once abort is set. The description cast to Device8kUltra happens only inside the
        /// first block, after the read.
        /// </summary>
        public ArrayList ReadSmartDepth(Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            if (!abort)
            {
                ComboReadUltrasonic ultrasonic = new ComboReadUltrasonic(conn.YappComm, timeZoneOffset, pipeHeight);
                ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboUltrasonicResults reading = (ComboUltrasonicResults)ultrasonic.Read(dev);

                // Quality here is taken from Qualities[0] as is, with no times-100 scaling, so a
                // value of 0.85 is stored as 0.85.
                results.Add(new DeviceReading(deviceName, "SDepth", reading.AverageDepth, reading.Qualities[0], Units.meters));

                Device8kUltra description = (Device8kUltra)dev.Description;
                // Smart depth maps to the dual ultrasonic depth types: channel 1 gives
                // DualUltrasonicCombo1, anything else DualUltrasonicCombo2.
                FlowDeviceDepthType ultraSite = ((description.SensorChannel == 1) ? FlowDeviceDepthType.DualUltrasonicCombo1 : FlowDeviceDepthType.DualUltrasonicCombo2);
                UpdateFlowDepths(dev.MonitoringPoint, ultraSite, reading.AverageDepth);

                // Write data to log file
                DeviceParameters logParams = new ComboUltrasonicParameters(dev, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            // Temperature is added with quality 100; this block writes no diagnostic log record.
            if (!abort)
            {
                ComboReadTemperature temperature = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                temperature.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                TemperatureResults ret = (TemperatureResults)temperature.Read(dev);

                results.Add(new DeviceReading(deviceName, "Temperature", ret.Temperature, 100.0f, Units.DegreesCelsius));
            }

            return results;
        }

        /// <summary>
        /// Reads long range depth from an Echo device using settings from lrd. No abort check, no
        /// component choice, no flow slot update.
        /// </summary>
        public SensorResults ReadEchoLongRangeDepth(Device device, EchoLongRangeDepth lrd)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device8kSurchargeClass();
            Device8kSurcharge desc = (Device8kSurcharge)dev.Description;

            // The channel is always set to 1 here, whatever lrd holds.
            desc.SensorChannel = 1;
            desc.TemperatureSensor = (short)lrd.TemperatureSensor;
            desc.Blanking = lrd.Blanking;
            desc.ManholeDepth = lrd.ManholeDepth;
            desc.Power = (short)lrd.Power;
            desc.PhysicalOffset = lrd.PhysicalOffset;
            desc.ElectronicOffset = lrd.ElectronicOffset;

            EchoReadLongRangeDepth depth = new EchoReadLongRangeDepth(conn.YappComm, timeZoneOffset);
            depth.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (EchoLongRangeDepthResults)depth.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new EchoLongRangeDepthParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// List read for an Echo long range depth device; one reader call supplies both the depth
        /// and the temperature entries, so both are added or neither is.
        /// </summary>
        public ArrayList ReadEchoLongRangeDepth(Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            if (!abort)
            {
                EchoReadLongRangeDepth ultrasonic = new EchoReadLongRangeDepth(conn.YappComm, timeZoneOffset);
                ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                EchoLongRangeDepthResults reading = (EchoLongRangeDepthResults)ultrasonic.Read(dev);

                // Depth quality is scaled by 100, as in the combo reads.
                results.Add(new DeviceReading(deviceName, "Depth", reading.Depth, reading.Quality * 100.0f, Units.meters));
                // Temperature comes from the same depth reading, with a fixed quality of 100.
                results.Add(new DeviceReading(deviceName, "Temperature", reading.Temperature, 100.0f, Units.DegreesCelsius));

                // Write data to log file
                DeviceParameters logParams = new EchoLongRangeDepthParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            return results;
        }

        /// <summary>
        /// Reads long range depth from a Triton device using settings from s, including the mask
        /// levels. No abort check and no flow slot update.
        /// </summary>
        public SensorResults ReadLongRangeDepth(Device device, LongRangeParameters s)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device8kSurchargeClass();
            Device8kSurcharge d = (Device8kSurcharge)dev.Description;

            d.SensorChannel = (short)s.Channel;
            d.TemperatureSensor = (short)s.TemperatureSensor;
            d.Blanking = s.Blanking;
            d.Frequency = s.Frequency;
            d.ManholeDepth = s.ManholeDepth;
            d.Power = s.Power;
            d.PhysicalOffset = s.PhysicalOffset;
            d.ElectronicOffset = s.ElectronicOffset;

            // Each mask value is written at its own index, so mask i in s becomes mask level i in
            // the description; an empty Masks list writes none.
            for (short i = 0; i < s.Masks.Count; i++)
            {
                d.set_MaskLevel(i, (float)s.Masks[i]);
            }

            // Triton long range depth goes through YappComm, the same channel as the combo
            // readers.
            TritonReadLongRangeDepth depth = new TritonReadLongRangeDepth(conn.YappComm, timeZoneOffset);
            depth.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (LongRangeDepthResults)depth.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new LongRangeDepthParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// List read for a Triton long range depth device, giving one depth and one temperature
        /// entry from a single reading when abort is clear.
        /// </summary>
        public ArrayList ReadLongRangeDepth(Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            if (!abort)
            {
                TritonReadLongRangeDepth ultrasonic = new TritonReadLongRangeDepth(conn.YappComm, timeZoneOffset);
                ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                LongRangeDepthResults reading = (LongRangeDepthResults)ultrasonic.Read(dev);

                // Quality is stored as the reader returns it, with no times-100 scaling, unlike
                // the Echo long range depth read.
                results.Add(new DeviceReading(deviceName, "Depth", reading.Depth, reading.Quality, Units.meters));
                results.Add(new DeviceReading(deviceName, "Temperature", reading.Temperature, 100.0f, Units.DegreesCelsius));

                // Write data to log file
                DeviceParameters logParams = new LongRangeDepthParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            return results;
        }

        /// <summary>
        /// Reads capacitance from a Triton long range device using settings from s. Only the
        /// channel, log flag and minimum come from s.
        /// </summary>
        public SensorResults ReadLongRangeCapacitance(Device device, LongRangeParameters s)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device8kSurchargeClass();
            Device8kSurcharge d = (Device8kSurcharge)dev.Description;

            d.SensorChannel = (short)s.Channel;
            d.LogCapacitance = s.LogCapacitance;
            d.MinimumCapacitance = s.MinimumCapacitance;
            // The maximum is always 120, whatever s holds.
            d.MaximumCapacitance = 120.0f;

            TritonReadLongRangeCapacitance capacitance = new TritonReadLongRangeCapacitance(conn.YappComm, timeZoneOffset);
            capacitance.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (LongRangeCapacitanceResults)capacitance.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new LongRangeCapacitanceParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// List read for a Triton capacitance device; one entry when abort is clear, none
        /// otherwise.
        /// </summary>
        public ArrayList ReadLongRangeCapacitance(Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            if (!abort)
            {
                TritonReadLongRangeCapacitance cap = new TritonReadLongRangeCapacitance(conn.YappComm, timeZoneOffset);
                cap.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                LongRangeCapacitanceResults reading = (LongRangeCapacitanceResults)cap.Read(dev);

                // Capacitance is stored under the percent unit, with quality passed through
                // unscaled.
                results.Add(new DeviceReading(deviceName, "Capacitance", reading.Capacitance, reading.Quality, Units.percent));

                // Write data to log file
                DeviceParameters logParams = new LongRangeCapacitanceParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            return results;
        }

        /// <summary>
        /// Reads one component of a surface combo device using settings from c. Component is tested
        /// in order Smart, Surface, Peak, Temp, Pressure and the first match wins, so a string
        /// holding both Surface and Peak reads the downward velocity sensor. No match returns null.
        /// The readers receive the new dev, while the log parameter objects in every branch are
        /// built from the passed device.
        /// </summary>
        public SensorResults ReadSurfaceCombo(Device device, SurfaceCombo c, string component)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device8kCombo3Class();
            Device8kCombo3 d = (Device8kCombo3)dev.Description;

            d.SensorChannel = (short)c.Channel;
            d.TemperatureSensor = (short)c.Temperature.Sensor;
            d.SensorPhysicalOffset = c.PhysicalOffset;
            float ultraEO = c.Ultrasonic.ElectronicOffset;
            // As in ReadSmartDepth, electronic offset and blanking go through
            // set_UltrasonicOffsets by index.
            d.set_UltrasonicOffsets((short)Ultrasonic.ElectronicOffset, ultraEO);
            d.UltrasonicDacGain = (float)c.Ultrasonic.DacGain;
            d.UltrasonicMode = (short)c.Ultrasonic.Mode;
            d.UltrasonicDisableSurchargeDetection = c.Ultrasonic.DisableSurchargeDetection;
            d.set_UltrasonicOffsets((short)Ultrasonic.Blanking, (float)c.Ultrasonic.Blanking);

            // The downward velocity settings and the peak velocity settings are filled from two
            // separate parameter groups, DownwardVelocity and Velocity.
            d.DownwardVelocityFrequency = (short)c.DownwardVelocity.Frequency;
            d.DownwardVelocityMaximum = c.DownwardVelocity.MaximumVelocity;
            d.DownwardVelocityDuration = (float)c.DownwardVelocity.Duration;
            d.DownwardVelocitySensitivity = (short)c.DownwardVelocity.Sensitivity;
            d.DownwardVelocityDirection = (short)c.DownwardVelocity.Direction;
            d.DownwardVelocityDacGain = (float)c.DownwardVelocity.DacGain;
            d.DownwardVelocityPingAmplitude = (float)c.DownwardVelocity.PingAmplitude;
            d.DownwardVelocityCoefficientA = c.DownwardVelocity.CoefficientA;
            d.DownwardVelocityCoefficientB = c.DownwardVelocity.CoefficientB;
            d.VelocityFrequency = c.Velocity.Frequency;
            d.VelocityMaximum = c.Velocity.MaximumVelocity;
            d.VelocityFlowType = (short)c.Velocity.FlowType;
            d.VelocitySensitivity = (short)c.Velocity.Sensitivity;
            d.VelocityDirection = (short)c.Velocity.Direction;
            d.VelocityDacGain = (float)c.Velocity.DacGain;
            d.VelocityPingAmplitude = (float)c.Velocity.PingAmplitude;
            d.PressureElectronicOffset = c.Pressure.ElectronicOffset;

            // Smart selects the ultrasonic depth reader; Surface selects the downward velocity
            // reader; Peak selects the peak velocity reader.
            if (component.Contains("Smart"))
            {
                ComboReadUltrasonic ultrasonic = new ComboReadUltrasonic(conn.YappComm, timeZoneOffset, pipeHeight);
                ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (ComboUltrasonicResults)ultrasonic.Read(dev);

                // Write data to log file
                DeviceParameters logParams = new ComboUltrasonicParameters(device, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Surface"))
            {
                ComboReadDownwardVelocity vel = new ComboReadDownwardVelocity(conn.YappComm, timeZoneOffset, pipeHeight);
                vel.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (ComboDownwardVelocityResults)vel.Read(dev);

                // Write data to log file
                DeviceParameters logParams = new ComboDownwardVelocityParameters(device);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Peak"))
            {
                ComboReadVelocity vel = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vel.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (ComboVelocityResults)vel.Read(dev);

                // Write data to log file
                DeviceParameters logParams = new ComboVelocityParameters(device);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Temp"))
            {
                ComboReadTemperature temperature = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                temperature.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (TemperatureResults)temperature.Read(dev);

                DeviceParameters logParams = new ComboTemperatureParameters(device);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }
            else if (component.Contains("Pressure"))
            {
                ComboReadPressure pressure = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pressure.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ret = (ComboPressureResults)pressure.Read(dev);

                DeviceParameters logParams = new ComboPressureParameters(device);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }

            return ret;
        }

        /// <summary>
        /// List read for a surface combo device: ultrasonic depth, downward velocity, peak
        /// velocity, pressure and temperature, each skipped once abort is set and the first four
        /// also gated by their enable flags. Only ultrasonic depth and downward velocity reach the
        /// flow slots.
        /// </summary>
        public ArrayList ReadSurfaceCombo(Device dev)
        {
            ArrayList results = new ArrayList();
            Device8kCombo3 description = (Device8kCombo3)dev.Description;
            string deviceName = dev.Name;
            DeviceParameters logParams = null;

            // Ultrasonic depth is enabled by UltrasonicEnable and stored as SDepth.
            if (description.UltrasonicEnable && !abort)
            {
                ComboReadUltrasonic ultrasonic = new ComboReadUltrasonic(conn.YappComm, timeZoneOffset, pipeHeight);
                ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboUltrasonicResults reading = (ComboUltrasonicResults)ultrasonic.Read(dev);

                // Unlike ReadSmartDepth, this Qualities[0] is multiplied by 100, so 0.85 becomes
                // 85.
                results.Add(new DeviceReading(deviceName, "SDepth", reading.AverageDepth, reading.Qualities[0] * 100.0f, Units.meters));

                // Dual ultrasonic depth types are used, with the same channel 1 versus any other
                // split.
                FlowDeviceDepthType ultraSite = ((description.SensorChannel == 1) ? FlowDeviceDepthType.DualUltrasonicCombo1 : FlowDeviceDepthType.DualUltrasonicCombo2);
                UpdateFlowDepths(dev.MonitoringPoint, ultraSite, reading.AverageDepth);

                // Write data to log file
                logParams = new ComboUltrasonicParameters(dev, pipeHeight);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            // Downward velocity has its own enable flag and is stored as SVelocity.
            if (description.DownwardVelocityEnable && !abort)
            {
                ComboReadDownwardVelocity vel = new ComboReadDownwardVelocity(conn.YappComm, timeZoneOffset, pipeHeight);
                vel.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboDownwardVelocityResults reading = (ComboDownwardVelocityResults)vel.Read(dev);

                results.Add(new DeviceReading(deviceName, "SVelocity", reading.Velocity, reading.Quality * 100.0f, Units.feetPerSecond));

                // Downward velocity is what feeds the flow velocity slots for this device, as
                // Combo1 or Combo2 by channel.
                FlowDeviceVelocityType velSite = (description.SensorChannel == 1) ? FlowDeviceVelocityType.Combo1 : FlowDeviceVelocityType.Combo2;
                UpdateFlowVelocities(dev.MonitoringPoint, velSite, reading.Velocity);

                // Write data to log file
                logParams = new ComboDownwardVelocityParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            // Peak velocity is stored as PVelocity only; it is not passed to UpdateFlowVelocities,
            // so it does not overwrite the downward velocity already placed in a slot.
            if (description.VelocityEnable && !abort)
            {
                ComboReadVelocity vel = new ComboReadVelocity(conn.YappComm, timeZoneOffset);
                vel.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboVelocityResults reading = (ComboVelocityResults)vel.Read(dev);

                results.Add(new DeviceReading(deviceName, "PVelocity", reading.Velocity, reading.Quality * 100.0f, Units.feetPerSecond));

                // Write data to log file
                logParams = new ComboVelocityParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            // Pressure depth is stored as PDepth only; it is not passed to UpdateFlowDepths here.
            if (description.PressureEnable && !abort)
            {
                ComboReadPressure pressure = new ComboReadPressure(conn.YappComm, timeZoneOffset, pipeHeight);
                pressure.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                ComboPressureResults reading = (ComboPressureResults)pressure.Read(dev);

                results.Add(new DeviceReading(deviceName, "PDepth", reading.AdjustedDepth, reading.Quality * 100.0f, Units.meters));

                // Write data to log file
                logParams = new ComboPressureParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));
            }

            // Temperature runs whenever abort is clear, last, with quality 100.
            if (!abort)
            {
                ComboReadTemperature temperature = new ComboReadTemperature(conn.YappComm, timeZoneOffset);
                temperature.communicationStatus += new CommunicationStatusDelegate(SetStatus);
                TemperatureResults ret = (TemperatureResults)temperature.Read(dev);

                results.Add(new DeviceReading(deviceName, "Temperature", ret.Temperature, 100.0f, Units.DegreesCelsius));

                logParams = new ComboTemperatureParameters(dev);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            }

            return results;
        }

        /// <summary>
        /// Reads a gateway pressure sensor using calibration coefficients, offsets and alarm
        /// settings from pars. The AccuYapp reader is given true for its third argument, as in
        /// every AccuYapp read that builds its own description from parameters. No abort check and
        /// no flow slot update.
        /// </summary>
        public SensorResults ReadGatewayPressure(Device device, GatewayPressureParameters pars)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device6kPressureClass();
            Device6kPressure p = (Device6kPressure)dev.Description;

            p.CoeffA1 = pars.A1;
            p.CoeffA2 = pars.A2;
            p.CoeffB1 = pars.B1;
            p.CoeffB2 = pars.B2;
            p.CoeffC1 = pars.C1;
            p.CoeffC2 = pars.C2;
            p.ElectronicOffset = pars.ElectronicOffset;
            p.PhysicalOffset = pars.PhysicalOffset;
            p.HighEnable = pars.HighEnable;
            p.HighHighEnable = pars.HighHighEnable;
            p.HighHighReturn = pars.HighHighReturn;
            p.HighHighTrigger = pars.HighHighTrigger;
            p.HighReturn = pars.HighReturn;
            p.HighTrigger = pars.HighTrigger;
            p.LowEnable = pars.LowEnable;
            p.LowReturn = pars.LowReturn;
            p.LowTrigger = pars.LowTrigger;
            // Readings to average is cast to short to fit the description field.
            p.ReadingsToAverage = (short)pars.ReadingsToAverage;
            p.SerialNumber = pars.SerialNumber;
            p.StoreDMLI = pars.StoreDMLI;

            // Gateway pressure goes through AccuYappComm, not YappComm.
            AccuYappReadPressure pressure = new AccuYappReadPressure(conn.AccuYappComm, timeZoneOffset, true);
            pressure.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (Pressure5kResults)pressure.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new Pressure5kParameters(dev, pipeHeight);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// List read for a gateway pressure device from its stored description, passing false to
        /// the reader's third argument. It ignores abort and always performs the read.
        /// </summary>
        public ArrayList ReadGatewayPressure(Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            AccuYappReadPressure pressure = new AccuYappReadPressure(conn.AccuYappComm, timeZoneOffset, false);
            pressure.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            Pressure5kResults reading = (Pressure5kResults)pressure.Read(dev);

            // Depth is added with a fixed quality of 100, because this reading gives none.
            results.Add(new DeviceReading(deviceName, "Depth", reading.AdjustedDepth, 100.0f, Units.meters));

            // Write data to log file
            DeviceParameters logParams = new Pressure5kParameters(dev, pipeHeight);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));

            return results;
        }

        /// <summary>
        /// Reads a gateway rain gauge from the device as given; updateParams is passed straight to
        /// the reader's third argument, so the caller decides what the other rain overloads fix at
        /// true or false.
        /// </summary>
        public SensorResults ReadGatewayRain(Device device, bool updateParams)
        {
            SensorResults ret = null;

            // The result is logged with Rain6kParameters built from the passed device.
            AccuYappReadRainGauge gaugeBasic = new AccuYappReadRainGauge(conn.AccuYappComm, timeZoneOffset, updateParams);
            gaugeBasic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (Rain5kResults)gaugeBasic.Read(device);

            // Write data to log file
            DeviceParameters logParams = new Rain6kParameters(device);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// Reads a gateway rain gauge using alarm, interval, scale and log settings from pars, with
        /// the reader's third argument set to true.
        /// </summary>
        public SensorResults ReadGatewayRain(Device device, GatewayRainParameters pars)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device6kRainClass();
            Device6kRain d = (Device6kRain)dev.Description;

            d.AlarmEnable = pars.AlarmEnable;
            d.AlarmOn = pars.AlarmOn;
            d.AlarmOff = pars.AlarmOff;
            // The intensity interval is cast to float for the description.
            d.Interval = (float)(pars.RainIntensityInterval);
            d.Scale = pars.RainScale;
            d.LogUK = pars.LogUK;

            AccuYappReadRainGauge gaugeBasic = new AccuYappReadRainGauge(conn.AccuYappComm, timeZoneOffset, true);
            gaugeBasic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (Rain5kResults)gaugeBasic.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new Rain6kParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// Appends one Rain entry to the caller's list instead of returning a new one, so results
        /// must be a non-null list. The reader's third argument is false and abort is not checked.
        /// </summary>
        public void ReadGatewayRain(Device dev, ArrayList results)
        {
            string deviceName = dev.Name;

            AccuYappReadRainGauge gaugeBasic = new AccuYappReadRainGauge(conn.AccuYappComm, timeZoneOffset, false);
            gaugeBasic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            Rain5kResults reading = (Rain5kResults)gaugeBasic.Read(dev);

            // Rain is stored in inches with quality 100.
            results.Add(new DeviceReading(deviceName, "Rain", reading.Rain, 100.0f, Units.inches));

            // Write data to log file
            DeviceParameters logParams = new Rain6kParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));

        }


        /// <summary>
        /// Reads a FlowShark ultrasonic sensor using settings from pars, passing true to the
        /// reader's third argument. No abort check and no flow slot update.
        /// </summary>
        public SensorResults ReadFlowSharkUltrasonic(Device device, FlowSharkUltrasonicParameters pars)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device5kUltraClass();
            Device5kUltra d = (Device5kUltra)dev.Description;

            d.UseDefaults = pars.UseDefaults;
            d.Blanking = pars.Blanking;
            d.DepthOffset = pars.DepthOffset;
            d.RefireEnable = pars.RefireEnable;
            d.ScrubbingWindow = pars.ScrubbingWindow;
            d.TemperatureOffset = pars.TemperatureOffset;

            // All FlowShark reads go through AccuYappComm.
            AccuYappReadUltrasonic ultrasonic = new AccuYappReadUltrasonic(conn.AccuYappComm, timeZoneOffset, true);
            ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (Ultrasonic5kResults)ultrasonic.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new Ultrasonic5kParameters(dev, pipeHeight);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// List read for a FlowShark ultrasonic device from its stored description; it always
        /// reads, ignoring abort, and adds one Depth entry with quality 100.
        /// </summary>
        public ArrayList ReadFlowSharkUltrasonic(Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            AccuYappReadUltrasonic ultrasonic = new AccuYappReadUltrasonic(conn.AccuYappComm, timeZoneOffset, false);
            ultrasonic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            Ultrasonic5kResults reading = (Ultrasonic5kResults)ultrasonic.Read(dev);

            results.Add(new DeviceReading(deviceName, "Depth", reading.AverageDepth, 100.0f, Units.meters));

            // Write data to log file
            DeviceParameters logParams = new Ultrasonic5kParameters(dev, pipeHeight);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));

            return results;
        }

        /// <summary>
        /// Reads a FlowShark velocity sensor using settings from pars, passing true to the reader's
        /// third argument.
        /// </summary>
        public SensorResults ReadFlowSharkVelocity(Device device, FlowSharkVelocityParameters pars)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device5kVelocityClass();
            Device5kVelocity desc = (Device5kVelocity)dev.Description;

            desc.UseDefaults = pars.UseDefaults;
            // Sample count and minimum signal become floats, sensitivity and direction become
            // shorts, to fit the description fields.
            desc.NumDataSamples = (float)pars.NumDataSamples;
            desc.Sensitivity = (short)pars.Sensitivity;
            desc.Direction = (short)pars.Direction;
            desc.MaxVelocity = pars.MaxVelocity;
            desc.MinimumSignal = (float)pars.MinSignal;

            AccuYappReadVelocity velocity = new AccuYappReadVelocity(conn.AccuYappComm, timeZoneOffset, true);
            velocity.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (Velocity5kResults)velocity.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new Velocity5kParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// List read for a FlowShark velocity device; one Velocity entry in feet per second with
        /// quality 100, abort not checked, flow slots untouched.
        /// </summary>
        public ArrayList ReadFlowSharkVelocity(Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            AccuYappReadVelocity velocity = new AccuYappReadVelocity(conn.AccuYappComm, timeZoneOffset, false);
            velocity.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            Velocity5kResults reading = (Velocity5kResults)velocity.Read(dev);

            results.Add(new DeviceReading(deviceName, "Velocity", reading.Velocity, 100.0f, Units.feetPerSecond));

            // Write data to log file
            DeviceParameters logParams = new Velocity5kParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));

            return results;
        }

        /// <summary>
        /// Reads a FlowShark pressure sensor using the six coefficients, offsets and serial number
        /// from pars, passing true to the reader's third argument.
        /// </summary>
        public SensorResults ReadFlowSharkPressure(Device device, FlowSharkPressureParameters pars)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device5kPressureClass();
            Device5kPressure d = (Device5kPressure)dev.Description;

            d.CoeffA1 = pars.A1;
            d.CoeffA2 = pars.A2;
            d.CoeffB1 = pars.B1;
            d.CoeffB2 = pars.B2;
            d.CoeffC1 = pars.C1;
            d.CoeffC2 = pars.C2;
            d.ElectronicOffset = pars.ElectronicOffset;
            d.PhysicalOffset = pars.PhysicalOffset;
            d.SerialNumber = pars.SerialNumber;

            AccuYappReadPressure pressure = new AccuYappReadPressure(conn.AccuYappComm, timeZoneOffset, true);
            pressure.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (Pressure5kResults)pressure.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new Pressure5kParameters(dev, pipeHeight);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// List read for a FlowShark pressure device; one Depth entry with quality 100, abort not
        /// checked.
        /// </summary>
        public ArrayList ReadFlowSharkPressure(Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            AccuYappReadPressure pressure = new AccuYappReadPressure(conn.AccuYappComm, timeZoneOffset, false);
            pressure.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            Pressure5kResults reading = (Pressure5kResults)pressure.Read(dev);

            results.Add(new DeviceReading(deviceName, "Depth", reading.AdjustedDepth, 100.0f, Units.meters));

            // Write data to log file
            DeviceParameters logParams = new Pressure5kParameters(dev, pipeHeight);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));

            return results;
        }

        /// <summary>
        /// Reads a FlowShark rain gauge from the device as given, passing updateParams through and
        /// logging with Rain5kParameters, where the gateway version uses Rain6kParameters.
        /// </summary>
        public SensorResults ReadFlowSharkRain(Device device, bool updateParams)
        {
            SensorResults ret = null;

            AccuYappReadRainGauge gaugeBasic = new AccuYappReadRainGauge(conn.AccuYappComm, timeZoneOffset, updateParams);
            gaugeBasic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (Rain5kResults)gaugeBasic.Read(device);

            // Write data to log file
            DeviceParameters logParams = new Rain5kParameters(device);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// Reads a FlowShark rain gauge using interval and scale from pars, with the reader's third
        /// argument set to true.
        /// </summary>
        public SensorResults ReadFlowSharkRain(Device device, FlowSharkRainGaugeParameters pars)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device5kRainGaugeClass();
            Device5kRainGauge d = (Device5kRainGauge)dev.Description;

            d.Interval = (float)(pars.RainIntensityInterval);
            d.Scale = pars.RainScale;

            AccuYappReadRainGauge gaugeBasic = new AccuYappReadRainGauge(conn.AccuYappComm, timeZoneOffset, true);
            gaugeBasic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (Rain5kResults)gaugeBasic.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new Rain5kParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// Appends one Rain entry in inches to the caller's list; results must be non-null, and
        /// abort is not checked.
        /// </summary>
        public void ReadFlowSharkRain(Device dev, ArrayList results)
        {
            string deviceName = dev.Name;

            AccuYappReadRainGauge gaugeBasic = new AccuYappReadRainGauge(conn.AccuYappComm, timeZoneOffset, false);
            gaugeBasic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            Rain5kResults reading = (Rain5kResults)gaugeBasic.Read(dev);

            results.Add(new DeviceReading(deviceName, "Rain", reading.Rain, 100.0f, Units.inches));

            // Write data to log file
            DeviceParameters logParams = new Rain5kParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));

        }

        /// <summary>
        /// Reads a FlowShark analog input using entity, range and resistor settings from pars,
        /// passing true to the reader's third argument.
        /// </summary>
        public SensorResults ReadFlowSharkAnalogInput(Device device, FlowSharkAnalogInputParameters pars)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device5kAnalogInputClass();
            Device5kAnalogInput desc = (Device5kAnalogInput)dev.Description;

            desc.Entity = pars.Entity;
            desc.MinimumValue = pars.MinimumValue;
            desc.MaximumValue = pars.MaximumValue;
            desc.MinimumInput = pars.MinimumInput;
            desc.ResistorValue = pars.ResistorValue;

            AccuYappReadAnalogInput analog = new AccuYappReadAnalogInput(conn.AccuYappComm, timeZoneOffset, true);
            analog.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (AnalogInputResults)analog.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new AnalogIn5kParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// List read for a FlowShark analog input; one entry labelled Counts with quality 100,
        /// abort not checked.
        /// </summary>
        public ArrayList ReadFlowSharkAnalogInput(Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            AccuYappReadAnalogInput analog = new AccuYappReadAnalogInput(conn.AccuYappComm, timeZoneOffset, false);
            analog.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            AnalogInputResults reading = (AnalogInputResults)analog.Read(dev);

            // The value is stored under the counts unit with the label Counts, whatever entity the
            // stored description names.
            results.Add(new DeviceReading(deviceName, "Counts", reading.Value, 100.0f, Units.counts));

            // Write data to log file
            DeviceParameters logParams = new AnalogIn5kParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));

            return results;
        }

        /// <summary>
        /// Reads all Triton XIO inputs with one reader call, then adds entries only for inputs
        /// whose type is not -1, checking abort before each. The read itself always happens; abort
        /// only limits which entries are added. No diagnostic log record is written.
        /// </summary>
        public ArrayList ReadTritonXIO(Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            TritonReadXIO xio = new TritonReadXIO(conn.YappComm, timeZoneOffset);
            xio.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            XIOResults reading = (XIOResults)xio.Read(dev);

            // Built from the same device to supply the names and units for the analog entries.
            XIOParameters xioParams = new XIOParameters(dev);

            // Each used analog input gives two entries: the current value under its configured
            // name and the average under a fixed label, AVG_A1 for index 0, AVG_A2 for index 1.
            if (reading.AnalogInputType[0] != -1 && !abort)
            {
                results.Add(new DeviceReading(deviceName, xioParams.GetAnalogInputName(0), reading.AnalogInputValue[0],
                    100.0f, xioParams.GetAnalogInputUnits(0)));
                results.Add(new DeviceReading(deviceName, "AVG_A1", reading.AnalogInputAverageValue[0],
                    100.0f, xioParams.GetAnalogInputUnits(0)));
            }

            if (reading.AnalogInputType[1] != -1 && !abort)
            {
                results.Add(new DeviceReading(deviceName, xioParams.GetAnalogInputName(1), reading.AnalogInputValue[1],
                    100.0f, xioParams.GetAnalogInputUnits(1)));
                results.Add(new DeviceReading(deviceName, "AVG_A2", reading.AnalogInputAverageValue[1],
                    100.0f, xioParams.GetAnalogInputUnits(1)));
            }

            // Digital inputs are added under fixed labels DI1 and DI2 with the percent unit.
            if (reading.DigitalInputType[0] != -1 && !abort)
            {
                results.Add(new DeviceReading(deviceName, "DI1", reading.DigitalInputValue[0],
                    100.0f, Units.percent));
            }

            if (reading.DigitalInputType[1] != -1 && !abort)
            {
                results.Add(new DeviceReading(deviceName, "DI2", reading.DigitalInputValue[1],
                    100.0f, Units.percent));
            }

            return results;
        }

        /// <summary>
        /// Reads all Triton analog channels with one call and adds an entry for each of the eight
        /// indexes whose ID is non-zero and whose type is zero. The result arrays must hold at
        /// least eight items. No diagnostic log record is written.
        /// </summary>
        public ArrayList ReadTritonAnalog(Device dev)
        {
            ArrayList results = new ArrayList();
            string deviceName = dev.Name;

            TritonReadAnalog analog = new TritonReadAnalog(conn.YappComm, timeZoneOffset);
            analog.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            AnalogResults reading = (AnalogResults)analog.Read(dev);

            AnalogParameters analogParams = new AnalogParameters(dev);

            // The loop bound is fixed at eight, whatever the device holds.
            for (int i = 0; i < 8; i++)
            {
                // A channel is added only if its ID is non-zero, its type is zero and abort is
                // clear; for example index 2 with ID 5 and type 0 is added as Analog Input 3.
                if ((reading.AnalogID[i] != 0) && (reading.AnalogType[i] == 0) && !abort)
                {
                    // Labels count from 1, so index i is named Analog Input i+1.
                    results.Add(new DeviceReading(deviceName, string.Format("Analog Input {0}", i + 1), reading.AnalogValue[i],
                        100.0f, Units.counts));
                }
            }

            return results;
        }

        /// <summary>
        /// Reads an Echo rain gauge from the device as given; the log flag decides only whether a
        /// diagnostic record is written, and the read happens either way.
        /// </summary>
        public SensorResults ReadEchoRain(Device device, bool log)
        {
            SensorResults ret = null;

            EchoReadRainGauge gaugeBasic = new EchoReadRainGauge(conn.YappComm, timeZoneOffset);
            gaugeBasic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (RainX6Results)gaugeBasic.Read(device);

            if (log)
            {
                // Write data to log file
                DeviceParameters logParams = new EchoRainGaugeParameters(device);
                WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                    new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));
            }

            return ret;
        }

        /// <summary>
        /// Reads an Echo rain gauge using interval, per-tip amount, intensity and logging mode
        /// settings from pars, and always logs the result.
        /// </summary>
        public SensorResults ReadEchoRain(Device device, EchoRainGauge pars)
        {
            SensorResults ret = null;

            Device dev = new DeviceClass();
            dev.Type = device.Type;
            dev.MonitoringPoint = device.MonitoringPoint;
            dev.Description = new Device9kRainClass();
            Device9kRain d = (Device9kRain)dev.Description;

            d.IntensityInterval = pars.RainIntensityInterval;
            d.LogUKIntensity = pars.LogUK;
            d.RainPerTip = pars.RainPerTip;
            d.LogIntensity = pars.LogIntensity;
            d.LoggingMode = pars.DataLoggingMode;

            EchoReadRainGauge gaugeBasic = new EchoReadRainGauge(conn.YappComm, timeZoneOffset);
            gaugeBasic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            ret = (RainX6Results)gaugeBasic.Read(dev);

            // Write data to log file
            DeviceParameters logParams = new EchoRainGaugeParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// Appends one Rain entry in inches to the caller's list; results must be non-null, and
        /// abort is not checked.
        /// </summary>
        public void ReadEchoRain(Device dev, ArrayList results)
        {
            string deviceName = dev.Name;

            EchoReadRainGauge gaugeBasic = new EchoReadRainGauge(conn.YappComm, timeZoneOffset);
            gaugeBasic.communicationStatus += new CommunicationStatusDelegate(SetStatus);
            RainX6Results reading = (RainX6Results)gaugeBasic.Read(dev);

            results.Add(new DeviceReading(deviceName, "Rain", reading.Rain, 100.0f, Units.inches));

            // Write data to log file
            DeviceParameters logParams = new EchoRainGaugeParameters(dev);
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, reading));

        }

        /// <summary>
        /// Reads the accelerometer directly through YappComm with no reader object, so SetStatus
        /// and statusMessage receive nothing from it. The returned object copies tamper, tilt, axis
        /// values and reference values from the reading.
        /// </summary>
        public SensorResults ReadEchoAccelerometer()
        {
            EchoAccelerometerReading a = conn.YappComm.EchoReadAccelerometer();
            EchoAccelerometerResults ret = new EchoAccelerometerResults();

            ret.DateTimeValue = DateTime.Now;
            // The monitoring point is always 0 for accelerometer results.
            ret.MonitoringPoint = 0;
            ret.TamperDetected = a.TamperDetected;
            ret.Tilt = a.Tilt;
            ret.TiltDetected = a.TiltDetected;
            ret.X = a.X;
            ret.Y = a.Y;
            ret.Z = a.Z;
            ret.XReference = a.XReference;
            ret.YReference = a.YReference;
            ret.ZReference = a.ZReference;

            EchoAccelerometerParameters logParams = new EchoAccelerometerParameters();
            // True marks the log record as a read, where SetEchoAccelerometer writes false for the
            // same kind of record.
            logParams.ReadAccelerometer = true;
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        /// <summary>
        /// Asks the device to set its accelerometer reference and returns only the X, Y and Z
        /// reference values it reports; tilt, tamper and axis values keep their defaults in the
        /// result.
        /// </summary>
        public SensorResults SetEchoAccelerometer()
        {
            EchoAccelerometerReference a = conn.YappComm.EchoSetAccelerometer();
            EchoAccelerometerResults ret = new EchoAccelerometerResults();

            ret.DateTimeValue = DateTime.Now;
            ret.MonitoringPoint = 0;
            ret.XReference = a.XReference;
            ret.YReference = a.YReference;
            ret.ZReference = a.ZReference;

            EchoAccelerometerParameters logParams = new EchoAccelerometerParameters();
            // False marks the log record as a reference set rather than a read.
            logParams.ReadAccelerometer = false;
            WriteLogs.WriteLogsFile(CommunicationLogs.Diagnostic, Path.GetDirectoryName(location.LifFile),
                new DiagnosticReading(location.LocationName, DateTime.Now, logParams, ret));

            return ret;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Copies a depth into every flow slot whose device is present, has monitoring point monPt,
        /// and accepts type. The slot's description is cast to DeviceX6Flow, which throws for any
        /// other description. Both slots can be written by one call when both match.
        /// </summary>
        private void UpdateFlowDepths(int monPt, FlowDeviceDepthType type, float depth)
        {
            for (int i = 0; i < 2; i++)
            {
                // A null slot or one at another monitoring point is left unchanged.
                if ((flowDevices[i] != null) && (flowDevices[i].MonitoringPoint == monPt))
                {
                    // The slot's depth type is stored as a number and cast to the enum for
                    // comparison.
                    FlowDeviceDepthType x = (FlowDeviceDepthType)(((DeviceX6Flow)flowDevices[i].Description).DepthType);

                    // An exact match always wins: a slot set to PressureCombo2 takes a pressure
                    // depth from channel 2 at its monitoring point.
                    if (x == type)
                    {
                        flowDepths[i] = depth;
                    }
                    else if (x == FlowDeviceDepthType.DepthCombo)
                    {
                        // A DepthCombo slot accepts only first-combo ultrasonic depths, single or
                        // dual, and only at monitoring point 0. For example monPt 0 with
                        // SingleUltrasonicCombo1 is stored; monPt 1 with the same type is ignored.
                        if (monPt == 0 && (type == FlowDeviceDepthType.DualUltrasonicCombo1 || type == FlowDeviceDepthType.SingleUltrasonicCombo1))
                        {
                            flowDepths[i] = depth;
                        }
                    }
                    else if (x == FlowDeviceDepthType.DepthComboSL)
                    {
                        // A DepthComboSL slot accepts only second-combo ultrasonic depths, and
                        // only at monitoring point 1; pressure types never reach either fallback.
                        if (monPt == 1 && (type == FlowDeviceDepthType.DualUltrasonicCombo2 || type == FlowDeviceDepthType.SingleUltrasonicCombo2))
                        {
                            flowDepths[i] = depth;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies a velocity into every flow slot whose device is present, has monitoring point
        /// monPt, and has exactly this velocity type; there is no fallback as in UpdateFlowDepths.
        /// </summary>
        private void UpdateFlowVelocities(int monPt, FlowDeviceVelocityType type, float vel)
        {
            for (int i = 0; i < 2; i++)
            {
                if ((flowDevices[i] != null) && (flowDevices[i].MonitoringPoint == monPt))
                {
                    // The slot stores its velocity type as an int, so the enum is cast to int for
                    // the comparison; a non-DeviceX6Flow description makes the cast throw.
                    if (((DeviceX6Flow)flowDevices[i].Description).VelocityType == (int)type)
                    {
                        flowVelocities[i] = vel;
                    }
                }
            }
        }

        #endregion

        #region Private Event Handlers

        /// <summary>
        /// Forwards reader status text to statusMessage subscribers; with none attached the text is
        /// dropped, because the null check skips the raise.
        /// </summary>
        private void SetStatus(string status)
        {
            if (statusMessage != null)
            {
                statusMessage(status);
            }
        }

        #endregion

    }
}
