/*
 * Builds the settings editor for one device and writes the user's edits back when OK is pressed.
 * Each Load method casts the form's device.Description to its matching description type, copies
 * the stored settings into a new editor control, and adds that control to panelDevice. Some values
 * come from form-level fields instead, such as unitsInformation, pipeHeight, gain,
 * coefficientsFolder and monitorType. When a connection (conn) is present, the rain loaders and
 * the accelerometer handlers also query the live device through ReadDevice. buttonOK_Click picks
 * the Update method that matches device.Type and then sets the dialog result to OK.
 */
namespace GARVOVAN.Profile.Utilities.Qstart {
    using System;
    using System.Windows.Forms;
    using GARVOVAN.Profile.Utilities;
    using GARVOVAN.Profile.Utilities.Qstart;
    using GARVOVAN.Profile.Utilities.Logs;
    using GARVOVAN.Profile.Utilities.Communications;
    using GARVOVAN.Profile.Utilities.Core;
    using GARVOVAN.Profile.Utilities.Procedures;
    using GARVOVAN.FileIO;
    using GARVOVAN.Profile.Utilities.Controls;
    using System.Collections.Generic;
    
    
    public partial class FormDevice : System.Windows.Forms.Form {
        
        /// <summary>
        /// Fills the velocity editor from a Device5kVelocity description. The cast throws
        /// InvalidCastException if device.Description is any other type, so callers must only
        /// invoke this for velocity devices.
        /// </summary>
        private void LoadFlowSharkVelocity() {
            Device5kVelocity description = ((Device5kVelocity)(device.Description));
            FlowSharkVelocityParameters Vel = new FlowSharkVelocityParameters();
            Vel.UnitsInformation = this.unitsInformation;
            Vel.UseDefaults = description.UseDefaults;
            // Description values that are numeric or enum-typed are cast to int here because the
            // editor's properties take plain integers.
            Vel.NumDataSamples = ((int)(description.NumDataSamples));
            Vel.Sensitivity = ((int)(description.Sensitivity));
            Vel.Direction = ((int)(description.Direction));
            Vel.MaxVelocity = description.MaxVelocity;
            Vel.MinSignal = ((int)(description.MinimumSignal));
            // Gain comes from the form's own gain field, not from the description, so whatever set
            // that field earlier decides what is shown.
            Vel.Gain = this.gain;
            this.panelDevice.Controls.Add(Vel);
        }
        
        /// <summary>
        /// Copies the serial number, both offsets and the six A/B/C coefficients into the pressure
        /// editor.
        /// </summary>
        private void LoadFlowSharkPressure() {
            Device5kPressure description = ((Device5kPressure)(device.Description));
            FlowSharkPressureParameters flowM = new FlowSharkPressureParameters();
            flowM.UnitsInformation = this.unitsInformation;
            flowM.SerialNumber = description.SerialNumber;
            flowM.PhysicalOffset = description.PhysicalOffset;
            flowM.ElectronicOffset = description.ElectronicOffset;
            flowM.A1 = description.CoeffA1;
            flowM.A2 = description.CoeffA2;
            flowM.B1 = description.CoeffB1;
            flowM.B2 = description.CoeffB2;
            flowM.C1 = description.CoeffC1;
            flowM.C2 = description.CoeffC2;
            // Pipe height and the coefficients folder come from form fields, so the editor shares
            // them with the rest of the form rather than with the device description.
            flowM.PipeHeight = this.pipeHeight;
            flowM.CoefficientsFolder = this.coefficientsFolder;
            this.panelDevice.Controls.Add(flowM);
        }
        
        /// <summary>
        /// Shows the rain gauge settings. When a connection exists, it also reads the gauge once so
        /// that its current count is known before any edit.
        /// </summary>
        private void LoadFlowSharkRain() {
            Device5kRainGauge description = ((Device5kRainGauge)(device.Description));
            FlowSharkRainGaugeParameters flowP = new FlowSharkRainGaugeParameters();
            flowP.UnitsInformation = this.unitsInformation;
            flowP.RainIntensityInterval = ((int)(description.Interval));
            flowP.RainScale = description.Scale;
            this.panelDevice.Controls.Add(flowP);
            // Without a connection the editor is still shown, but initialRain keeps whatever value
            // it already had.
            if ((this.conn != null)) {
                this.SetStatus("Reading initial rain");
                ReadDevice readDevice = new ReadDevice(conn, this.location, this.timeZoneOffset);
                // This read is not wrapped in a try block here, so any exception from
                // ReadFlowSharkRain or from the cast reaches the caller, and the status line is
                // not set back to "Ready".
                Rain5kResults rain = ((Rain5kResults)(readDevice.ReadFlowSharkRain(device, false)));
                // The total tip count from this read is stored in initialRain for later use by the
                // form.
                this.initialRain = rain.TotalCounts;
                this.SetStatus("Ready");
            }
        }
        
        /// <summary>
        /// Derives the input channel number from the numeric value of device.Type. For example, a
        /// type value of 210 gives index 0 and passes 1 to the editor, and 211 gives index 1 and
        /// passes 2.
        /// </summary>
        private void LoadFlowSharkAnalogInput() {
            Device5kAnalogInput description = ((Device5kAnalogInput)(device.Description));
            int index = (((int)(device.Type)) 
                        - (200 + 10));
            FlowSharkAnalogInputParameters analog = new FlowSharkAnalogInputParameters((index + 1));
            analog.UnitsInformation = this.unitsInformation;
            analog.Entity = description.Entity;
            analog.MinimumValue = description.MinimumValue;
            analog.MaximumValue = description.MaximumValue;
            analog.MinimumInput = description.MinimumInput;
            analog.ResistorValue = description.ResistorValue;
            this.panelDevice.Controls.Add(analog);
        }
        
        /// <summary>
        /// Copies the output settings as stored: the entity, hold-on-error, the manual override and
        /// its value, and the range limits.
        /// </summary>
        private void LoadFlowSharkAnalogOutput() {
            Device5kAnalogOutput description = ((Device5kAnalogOutput)(device.Description));
            FlowSharkAnalogOutputParameters analog = new FlowSharkAnalogOutputParameters();
            analog.UnitsInformation = this.unitsInformation;
            analog.Entity = description.Entity;
            analog.HoldOnError = description.HoldOnError;
            analog.ManualEnable = description.ManualEnable;
            analog.ManualValue = description.ManualValue;
            analog.MaximumValue = description.MaximumValue;
            analog.MinimumValue = description.MinimumValue;
            this.panelDevice.Controls.Add(analog);
        }
        
        /// <summary>
        /// The two flags passed to the temperature editor depend on which other devices exist on
        /// this monitor, not on the temperature description itself.
        /// </summary>
        private void LoadFlowSharkTemperature() {
            Device5kTemperature description = ((Device5kTemperature)(device.Description));
            bool depth = false;
            // depth is true when an ultrasonic device of either variant is found through
            // GetDevice.
            if (((GetDevice(DeviceTypes.FlowSharkUltrasonicA) != null) 
                        || (GetDevice(DeviceTypes.FlowSharkUltrasonicTaped) != null))) {
                depth = true;
            }
            bool velocity = false;
            // velocity is true when a pressure device of either variant is found. This decides the
            // second constructor argument.
            if (((GetDevice(DeviceTypes.FlowSharkPressureA) != null) 
                        || (GetDevice(DeviceTypes.FlowSharkPressureMA) != null))) {
                velocity = true;
            }
            FlowSharkTemperatureParameters flowT = new FlowSharkTemperatureParameters(depth, velocity);
            flowT.Sensor = ((int)(description.TemperatureSensor));
            this.panelDevice.Controls.Add(flowT);
        }
        
        /// <summary>
        /// Loads the surcharge (Device8kSurcharge) description into the long-range depth editor.
        /// buttonOK_Click only saves with UpdateEchoLongRangeDepth when monitorType is Echo, and
        /// uses UpdateSurcharge otherwise.
        /// </summary>
        private void LoadEchoLongRangeDepth() {
            Device8kSurcharge description = ((Device8kSurcharge)(device.Description));
            EchoLongRangeDepth longRange = new EchoLongRangeDepth();
            longRange.UnitsInformation = this.unitsInformation;
            longRange.ManholeDepth = description.ManholeDepth;
            longRange.PhysicalOffset = description.PhysicalOffset;
            longRange.Blanking = description.Blanking;
            longRange.Power = ((int)(description.Power));
            longRange.GainControl = ((int)(description.GainControl));
            longRange.StoreData = description.StoreData;
            longRange.PressureStore = description.PressureStore;
            // The March and September temperatures map to the editor's Compensated properties.
            longRange.CompensatedMarch = description.MarchTemperature;
            longRange.CompensatedSeptember = description.SeptemberTemperature;
            longRange.TemperatureSensor = ((int)(description.TemperatureSensor));
            longRange.ElectronicOffset = description.ElectronicOffset;
            // The flag is inverted: hold-last-value is shown as on exactly when DisableCapacitance
            // is false.
            longRange.UnidepthHoldLastValue = !description.DisableCapacitance;
            this.panelDevice.Controls.Add(longRange);
        }
        
        /// <summary>
        /// Copies two FTP slots, indexed 0 and 1 on the description's indexed getters, into the
        /// editor's properties ending in 1 and 2, plus the interval and server settings for flow
        /// view.
        /// </summary>
        private void LoadEchoDataDelivery() {
            Device9kDataDelivery description = ((Device9kDataDelivery)(device.Description));
            EchoDataDelivery delivery = new EchoDataDelivery();
            delivery.FlowViewNormalInterval = description.FlowViewNormalInterval;
            delivery.FlowViewFastInterval = description.FlowViewFastInterval;
            delivery.FlowViewServer = description.FlowViewServer;
            delivery.FtpCsvFormat1 = description.get_FtpCsvFormat(((short)(0)));
            // Enable-operations is read only for slot 0. Slot 2 in the editor gets no such value
            // from here.
            delivery.FtpEnableOperations1 = description.get_FtpEnableOperations(((short)(0)));
            delivery.FtpFastInterval1 = description.get_FtpFastInterval(((short)(0)));
            delivery.FtpFolder1 = description.get_FtpFolder(((short)(0)));
            delivery.FtpMode1 = ((int)(description.get_FtpMode(((short)(0)))));
            delivery.FtpNormalInterval1 = description.get_FtpNormalInterval(((short)(0)));
            delivery.FtpPassword1 = description.get_FtpPassword(((short)(0)));
            delivery.FtpServer1 = description.get_FtpServer(((short)(0)));
            delivery.FtpUsername1 = description.get_FtpUsername(((short)(0)));
            delivery.FtpCsvFormat2 = description.get_FtpCsvFormat(((short)(1)));
            delivery.FtpFastInterval2 = description.get_FtpFastInterval(((short)(1)));
            delivery.FtpFolder2 = description.get_FtpFolder(((short)(1)));
            delivery.FtpMode2 = ((int)(description.get_FtpMode(((short)(1)))));
            delivery.FtpNormalInterval2 = description.get_FtpNormalInterval(((short)(1)));
            delivery.FtpPassword2 = description.get_FtpPassword(((short)(1)));
            delivery.FtpServer2 = description.get_FtpServer(((short)(1)));
            delivery.FtpUsername2 = description.get_FtpUsername(((short)(1)));
            // Only Echo monitors show the operations section. Other monitor types leave
            // ShowOperations at the control's default.
            if ((this.monitorType == MonitorType.Echo)) {
                delivery.ShowOperations = true;
                delivery.FtpEnableOperations1 = description.get_FtpEnableOperations(((short)(0)));
            }
            this.panelDevice.Controls.Add(delivery);
        }
        
        /// <summary>
        /// Alarm thresholds and enables are copied one for one from the description, except for the
        /// full-pipe threshold.
        /// </summary>
        private void LoadEchoAlarm() {
            Device9kAlarm description = ((Device9kAlarm)(device.Description));
            EchoAlarm alarm = new EchoAlarm();
            alarm.UnitsInformation = this.unitsInformation;
            alarm.LowLevelEnable = description.LowLevelEnable;
            alarm.LowLevelThreshold = description.LowLevelThreshold;
            alarm.HighLevelEnable = description.HighLevelEnable;
            alarm.HighLevelThreshold = description.HighLevelThreshold;
            alarm.HighHighEnable = description.HighHighEnable;
            alarm.HighHighThreshold = description.HighHighThreshold;
            alarm.FullPipeEnable = description.FullPipeEnable;
            // The full-pipe threshold is taken from the form's pipeHeight, not from the
            // description, so it always matches the pipe height the form holds.
            alarm.FullPipeThreshold = this.pipeHeight;
            alarm.OverflowEnable = description.OverflowEnable;
            alarm.TiltEnable = description.TiltEnable;
            alarm.TiltThreshold = description.TiltThreshold;
            alarm.BatteryLowEnable = description.BatteryLowEnable;
            alarm.BatteryLowThreshold = description.BatteryLowThreshold;
            alarm.UnidepthsToAverage = description.UnidepthsToAverage;
            this.panelDevice.Controls.Add(alarm);
        }
        
        /// <summary>
        /// Shows the stored time zone. The DST flag is copied only when a time zone is set.
        /// </summary>
        private void LoadEchoClock() {
            Device9kClock description = ((Device9kClock)(device.Description));
            EchoClock clock = new EchoClock();
            clock.TimeZone = description.TimeZone;
            // With an empty time zone, EnableDST keeps the control's default instead of the stored
            // value.
            if ((description.TimeZone.Length > 0)) {
                clock.EnableDST = description.EnableDST;
            }
            this.panelDevice.Controls.Add(clock);
        }
        
        /// <summary>
        /// Resizes the form to fit the wider advanced editor before filling it, then wires the
        /// accelerometer buttons for Echo monitors that have a connection.
        /// </summary>
        private void LoadEchoAdvanced() {
            EchoAdvanced advanced = new EchoAdvanced();
            // dw is how much wider the editor is than the panel. For example, an editor 600 wide
            // in a 400-wide panel gives 200, so the form and panel each grow by 200 and both
            // buttons shift right by 200, keeping their distance from the right edge.
            int dw = (advanced.Width - this.panelDevice.Width);
            this.Width += dw;
            this.panelDevice.Width += dw;
            this.buttonOK.Left += dw;
            this.buttonCancel.Left += dw;
            // This reuses dw for height: the form shrinks by how much taller the panel is than the
            // editor, or grows if the editor is taller.
            dw = (this.panelDevice.Height - advanced.Height);
            this.Height -= dw;
            Device9kAdvanced description = ((Device9kAdvanced)(this.device.Description));
            advanced.NotificationCheckInEnable = description.NotificationCheckInEnable;
            advanced.NotificationCheckInHour = ((int)(description.NotificationCheckInHour));
            // Five recipient slots, 0 to 4, are copied. Each SMS recipient is bundled with its own
            // start and end hour.
            for (int i = 0; (i < 5); i++) {
                advanced.SetNotificationEmailReipient(i, description.get_NotificationEmailRecipients(((short)(i))));
                advanced.SetNotificationSmsRecipient(i, new EchoSmsRecipient(description.get_NotificationSmsRecipients(((short)(i))), description.get_NotificationSmsStartHour(((short)(i))), description.get_NotificationSmsEndHour(((short)(i)))));
            }
            advanced.NotificationSmtpPassword = description.NotificationSmtpPassword;
            advanced.NotificationSmtpSenderAddress = description.NotificationSmtpSenderAddress;
            advanced.NotificationSmtpServer = description.NotificationSmtpServer;
            advanced.NotificationSmtpUsername = description.NotificationSmtpUsername;
            advanced.NotificationEmailNormalInterval = description.NotificationEmailNormalInterval;
            advanced.NotificationEmailFastInterval = description.NotificationEmailFastInterval;
            // Only the first temperature-store slot (index 0) is shown.
            advanced.TemperatureStore = description.get_TemperatureStore(((short)(0)));
            // Maps two stored flags to a list position. Storing enabled without averaging gives 0.
            // Every other combination gives 1, including storing turned off.
            int index = 1;
            if ((description.BatteryStore && !description.BatteryStoreAverage)) {
                index = 0;
            }
            advanced.BatteryStore = index;
            advanced.ModemUsername = description.ModemUsername;
            advanced.ModemPassword = description.ModemPassword;
            advanced.ModemAPNProvider = description.ModemApnProvider;
            advanced.ModemAuthenticationType = description.ModemAuthenticationType;
            // Only RainAlertIII and Echo are handled here. For any other monitor type, diagnostics
            // stay at the control's default and no accelerometer handlers are attached.
            switch (this.monitorType) {
                case MonitorType.RainAlertIII:
                    advanced.EnableDiagnostics = false;
                    break;
                case MonitorType.Echo:
                    // Diagnostics need a live connection. Without one, the accelerometer buttons
                    // would have nothing to talk to, so they are disabled and no handlers are
                    // attached.
                    if ((this.conn != null)) {
                        advanced.EnableDiagnostics = true;
                        // The handlers are combined into the control's delegate fields. The
                        // control is created fresh on each call, so each handler is attached once
                        // per editor.
                        advanced.readAccelerometer = (advanced.readAccelerometer + new MethodInvoker(this.ReadEchoAccelerometer));
                        advanced.setAccelerometer = (advanced.setAccelerometer + new MethodInvoker(this.SetEchoAccelerometer));
                    }
                    else {
                        advanced.EnableDiagnostics = false;
                    }
                    // For Echo, a stored sender address that starts with this fixed prefix is
                    // replaced in the editor with a fixed default address. The description itself
                    // is not changed here.
                    if (description.NotificationSmtpSenderAddress.StartsWith("RainAlert")) {
                        advanced.NotificationSmtpSenderAddress = "ECHO@devices.example";
                    }
                    break;
            }
            this.panelDevice.Controls.Add(advanced);
        }
        
        /// <summary>
        /// Invoked through the advanced editor's readAccelerometer delegate. It reads the live
        /// accelerometer and shows eight labelled lines: X, Y and Z, their three references, tilt,
        /// and tilt-detected.
        /// </summary>
        private void ReadEchoAccelerometer() {
            Cursor.Current = Cursors.WaitCursor;
            try {
                // If the connection or its YappComm is null, the method does nothing at all, with
                // no message.
                if (((this.conn != null) 
                            && (this.conn.YappComm != null))) {
                    ReadDevice readDevice = new ReadDevice(conn, this.location, this.timeZoneOffset);
                    EchoAccelerometerResults results = ((EchoAccelerometerResults)(readDevice.ReadEchoAccelerometer()));
                    // Assumes the advanced editor is the first control in panelDevice, as
                    // LoadEchoAdvanced adds it there.
                    EchoAdvanced advanced = ((EchoAdvanced)(this.panelDevice.Controls[0]));
                    System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();
                    items.Add(string.Format("X: {0}", results.X));
                    items.Add(string.Format("Y: {0}", results.Y));
                    items.Add(string.Format("Z: {0}", results.Z));
                    items.Add(string.Format("X Ref: {0}", results.XReference));
                    items.Add(string.Format("Y Ref: {0}", results.YReference));
                    items.Add(string.Format("Z Ref: {0}", results.ZReference));
                    items.Add(string.Format("Tilt: {0}", results.Tilt));
                    items.Add(string.Format("Tilt Detect: {0}", results.TiltDetected));
                    advanced.SetAccelerometerResults(items);
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(string.Format("Error reading accelerometer: {0}", ex.Message));
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Invoked through the setAccelerometer delegate. It asks the device to set its
        /// accelerometer reference and shows only the three returned reference values.
        /// </summary>
        private void SetEchoAccelerometer() {
            Cursor.Current = Cursors.WaitCursor;
            try {
                // Uses the same guard as the read handler: with no connection or YappComm, nothing
                // happens.
                if (((this.conn != null) 
                            && (this.conn.YappComm != null))) {
                    ReadDevice readDevice = new ReadDevice(conn, this.location, this.timeZoneOffset);
                    EchoAccelerometerResults results = ((EchoAccelerometerResults)(readDevice.SetEchoAccelerometer()));
                    EchoAdvanced advanced = ((EchoAdvanced)(this.panelDevice.Controls[0]));
                    System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();
                    items.Add(string.Format("X Ref: {0}", results.XReference));
                    items.Add(string.Format("Y Ref: {0}", results.YReference));
                    items.Add(string.Format("Z Ref: {0}", results.ZReference));
                    advanced.SetAccelerometerResults(items);
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(string.Format("Error setting accelerometer: {0}", ex.Message));
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Loads the stored rain settings into the rain editor. When a connection exists, it also
        /// reads the gauge to record its current rain value in initialRain.
        /// </summary>
        private void LoadEchoRain() {
            Device9kRain description = ((Device9kRain)(device.Description));
            EchoRainGauge rain = new EchoRainGauge();
            rain.UnitsInformation = this.unitsInformation;
            rain.RainPerTip = description.RainPerTip;
            rain.RainIntensityInterval = description.IntensityInterval;
            rain.LogUK = description.LogUKIntensity;
            rain.LogIntensity = description.LogIntensity;
            rain.DataLoggingMode = description.LoggingMode;
            rain.AlarmEnable = description.AlarmEnable;
            rain.AlarmThreshold = description.AlarmThreshold;
            rain.AlarmReturnToNormal = description.AlarmReturnToNormal;
            this.panelDevice.Controls.Add(rain);
            if ((this.conn != null)) {
                this.SetStatus("Reading initial rain");
                ReadDevice readDevice = new ReadDevice(conn, this.location, this.timeZoneOffset);
                // As in LoadFlowSharkRain, there is no try block, so a failed read or cast
                // propagates and leaves the status at "Reading initial rain".
                RainX6Results rain1 = ((RainX6Results)(readDevice.ReadEchoRain(device, false)));
                this.initialRain = rain1.Rain;
                this.SetStatus("Ready");
            }
        }
        
        /// <summary>
        /// Saves the edited values through the Update method that matches device.Type. Several
        /// types share one Update method. Types listed with a bare break, and types not listed at
        /// all, save nothing, yet the dialog still returns OK.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e) {
            switch (device.Type) {
                case DeviceTypes.FlowSharkLongPipeA:
                case DeviceTypes.FlowSharkLongPipeTaped:
                    this.UpdatePeakCombo();
                    break;
                case DeviceTypes.FlowSharkLongPipeSls:
                case DeviceTypes.FlowSharkLongPipeSlt:
                    this.UpdatePeakComboSL();
                    break;
                case DeviceTypes.FlowSharkProfilerA:
                case DeviceTypes.FlowSharkProfilerTaped:
                    this.UpdateProfilerCombo();
                    break;
                case DeviceTypes.FlowSharkSurfaceVelocityA:
                case DeviceTypes.FlowSharkSurfaceVelocityTaped:
                    this.UpdateSurfaceCombo();
                    break;
                case DeviceTypes.FlowSharkSmartDepthA:
                case DeviceTypes.FlowSharkSmartDepthTaped:
                    this.UpdateSmartDepth();
                    break;
                case DeviceTypes.FlowSharkModemSetup:
                    this.UpdateModemSetup();
                    break;
                case DeviceTypes.FlowSharkDataDelivery:
                    this.UpdateDataDelivery();
                    break;
                case DeviceTypes.FlowSharkFtpDiagnostics:
                    this.UpdateFtpDiagnostic();
                    break;
                case DeviceTypes.FlowSharkClock:
                    this.UpdateClock();
                    break;
                case DeviceTypes.FlowSharkNotification:
                    this.UpdateNotification();
                    break;
                case DeviceTypes.BaselineFlow:
                case DeviceTypes.PolusFlow:
                    this.UpdateFlow();
                    break;
                case DeviceTypes.FlowSharkUltrasonicA:
                case DeviceTypes.FlowSharkUltrasonicTaped:
                    this.UpdateFlowSharkUltrasonic();
                    break;
                case DeviceTypes.FlowSharkVelocityA:
                case DeviceTypes.FlowSharkVelocityMA:
                    this.UpdateFlowSharkVelocity();
                    break;
                case DeviceTypes.FlowSharkPressureA:
                case DeviceTypes.FlowSharkPressureMA:
                    this.UpdateFlowSharkPressure();
                    break;
                case DeviceTypes.FlowSharkRainA:
                case DeviceTypes.FlowSharkRainMA:
                    this.UpdateFlowSharkRain();
                    break;
                case DeviceTypes.FlowSharkTemperatureA:
                case DeviceTypes.FlowSharkTemperatureMA:
                    this.UpdateFlowSharkTemperature();
                    break;
                case DeviceTypes.FlowSharkAnalogI1A:
                case DeviceTypes.FlowSharkAnalogI2A:
                case DeviceTypes.FlowSharkAnalogI1MA:
                case DeviceTypes.FlowSharkAnalogI2MA:
                    this.UpdateFlowSharkAnalogInput();
                    break;
                case DeviceTypes.FlowSharkAnalogO1A:
                case DeviceTypes.FlowSharkAnalogO1MA:
                case DeviceTypes.FlowSharkAnalogO2A:
                case DeviceTypes.FlowSharkAnalogO2MA:
                    this.UpdateFlowSharkAnalogOutput();
                    break;
                case DeviceTypes.GatewayFloat:
                    this.UpdateGatewayFloat();
                    break;
                case DeviceTypes.GatewayRain:
                    this.UpdateGatewayRain();
                    break;
                case DeviceTypes.GatewayPressure:
                    this.UpdateGatewayPressure();
                    break;
                case DeviceTypes.GatewayNotification:
                    this.UpdateGatewayNotification();
                    break;
                // Both surcharge types share this branch. The saver is chosen by monitorType,
                // matching the editor that was loaded for that monitor.
                case DeviceTypes.RainAlertIIISurcharge:
                case DeviceTypes.Echo8kSurcharge:
                    if ((this.monitorType == MonitorType.Echo)) {
                        this.UpdateEchoLongRangeDepth();
                    }
                    else {
                        this.UpdateSurcharge();
                    }
                    break;
                case DeviceTypes.Echo9kRainGauge:
                    this.UpdateEchoRain();
                    break;
                case DeviceTypes.Echo9kAdvanced:
                    this.UpdateEchoAdvanced();
                    break;
                case DeviceTypes.Echo9kDataDelivery:
                    this.UpdateEchoDataDelievery();
                    break;
                case DeviceTypes.Echo9kClock:
                    this.UpdateEchoClock();
                    break;
                case DeviceTypes.Echo9kAlarm:
                    this.UpdateEchoAlarm();
                    break;
                // The cases from here to the end of the switch do nothing on OK, so any edits
                // shown for these types are not written back by this handler.
                case DeviceTypes.FlowSharkDepthA:
                    break;
                case DeviceTypes.FlowSharkDepthMA:
                    break;
                case DeviceTypes.FlowSharkAnalogI3A:
                    break;
                case DeviceTypes.FlowSharkAnalogI3MA:
                    break;
                case DeviceTypes.FlowSharkAnalogI4A:
                    break;
                case DeviceTypes.FlowSharkAnalogI4MA:
                    break;
                case DeviceTypes.GatewayHumidity:
                    break;
                case DeviceTypes.GatewayWindSpeed:
                    break;
                case DeviceTypes.GatewayPower:
                    break;
                case DeviceTypes.GatewayDiversion:
                    break;
                case DeviceTypes.FlowSharkPanel:
                    break;
                case DeviceTypes.GatewayRelayDevice:
                    break;
            }
            // Setting DialogResult on a form shown with ShowDialog closes it. If an Update method
            // above throws, this line is never reached and the form stays open.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
