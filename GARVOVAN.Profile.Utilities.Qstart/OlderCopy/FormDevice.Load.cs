/*
 * Builds the settings control for the device being edited and places it in panelDevice. Most Load
 * methods cast this.device.Description to one concrete description type, create the matching
 * control, and copy the stored values into it, adding the form-level unitsInformation, pipeHeight
 * and gain fields where the control uses them. The caller must choose the method that matches the
 * description's real type, because every direct cast throws InvalidCastException on a mismatch.
 * LoadFlow works differently: it scans all of this.devices to build the depth, velocity and flow
 * choice lists from whichever sensors are enabled, then applies the flow device's saved
 * selections. LoadProfilerCombo also makes the panel and form 30 pixels taller before adding its
 * larger control.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class FormDevice : Form
    {
        /// <summary>
        /// Fills a SurfaceCombo from a Device8kCombo3 description. This is the only loader in the
        /// file that subscribes the form to a control event, so component-selection changes are
        /// reported back only for this device kind.
        /// </summary>
        private void LoadSurfaceCombo()
        {
            Device8kCombo3 device8KCombo3 = (Device8kCombo3)this.device.Description;
            SurfaceCombo surfaceCombo = new SurfaceCombo();
            // unitsInformation, pipeHeight and gain are form fields shared by all the loaders, so
            // each control built here reflects the same units, pipe height and gain.
            surfaceCombo.UnitsInformation = this.unitsInformation;

            surfaceCombo.Channel = device8KCombo3.SensorChannel;
            surfaceCombo.PhysicalOffset = device8KCombo3.SensorPhysicalOffset;
            surfaceCombo.PipeHeight = this.pipeHeight;

            surfaceCombo.Temperature.Sensor = device8KCombo3.TemperatureSensor;
            surfaceCombo.Temperature.StoreData = device8KCombo3.TemperatureStoreData;

            // UltrasonicOffsets must hold at least two entries. Index 0 becomes the electronic
            // offset and index 1 goes to LoadBlanking below; a shorter array throws
            // IndexOutOfRangeException.
            surfaceCombo.Ultrasonic.ElectronicOffset = device8KCombo3.UltrasonicOffsets[0];
            surfaceCombo.Ultrasonic.DisableSurchargeDetection = device8KCombo3.UltrasonicDisableSurchargeDetection;
            surfaceCombo.Ultrasonic.DacGain = device8KCombo3.UltrasonicDacGain;
            // LoadBlanking receives both the stored offset and the form's pipeHeight. pipeHeight
            // therefore feeds the control twice: through PipeHeight above and through this call.
            surfaceCombo.Ultrasonic.LoadBlanking(device8KCombo3.UltrasonicOffsets[1], this.pipeHeight);
            // Ultrasonic is switched on unconditionally, whatever the description holds. Velocity,
            // Pressure and DownwardVelocity take their Enable flags from the stored description
            // instead.
            surfaceCombo.Ultrasonic.Enable = true;
            surfaceCombo.Ultrasonic.Mode = device8KCombo3.UltrasonicMode;
            surfaceCombo.Ultrasonic.StoreData = device8KCombo3.UltrasonicStoreData;

            surfaceCombo.Velocity.Enable = device8KCombo3.VelocityEnable;
            surfaceCombo.Velocity.StoreData = device8KCombo3.VelocityStoreData;
            surfaceCombo.Velocity.Sensitivity = device8KCombo3.VelocitySensitivity;
            surfaceCombo.Velocity.Direction = device8KCombo3.VelocityDirection;
            surfaceCombo.Velocity.FlowType = device8KCombo3.VelocityFlowType;
            surfaceCombo.Velocity.Frequency = device8KCombo3.VelocityFrequency;
            surfaceCombo.Velocity.MaximumVelocity = device8KCombo3.VelocityMaximum;
            surfaceCombo.Velocity.DacGain = device8KCombo3.VelocityDacGain;
            surfaceCombo.Velocity.PingAmplitude = device8KCombo3.VelocityPingAmplitude;
            // Gain comes from the form rather than the description. The same value also goes to
            // DownwardVelocity.Gain, so both velocity sections share one gain.
            surfaceCombo.Velocity.Gain = this.gain;

            surfaceCombo.Pressure.Enable = device8KCombo3.PressureEnable;
            surfaceCombo.Pressure.ElectronicOffset = device8KCombo3.PressureElectronicOffset;
            surfaceCombo.Pressure.StoreData = device8KCombo3.PressureStoreData;

            // The downward-velocity section is fed from its own set of DownwardVelocity*
            // properties and is kept separate from the upward Velocity values above.
            surfaceCombo.DownwardVelocity.CoefficientA = device8KCombo3.DownwardVelocityCoefficientA;
            surfaceCombo.DownwardVelocity.CoefficientB = device8KCombo3.DownwardVelocityCoefficientB;
            surfaceCombo.DownwardVelocity.CrossCheckGain = device8KCombo3.DownwardVelocityCrossCheckGain;
            surfaceCombo.DownwardVelocity.DacGain = device8KCombo3.DownwardVelocityDacGain;
            surfaceCombo.DownwardVelocity.Direction = device8KCombo3.DownwardVelocityDirection;
            surfaceCombo.DownwardVelocity.Duration = device8KCombo3.DownwardVelocityDuration;
            surfaceCombo.DownwardVelocity.Enable = device8KCombo3.DownwardVelocityEnable;
            surfaceCombo.DownwardVelocity.Frequency = device8KCombo3.DownwardVelocityFrequency;
            surfaceCombo.DownwardVelocity.MaximumVelocity = device8KCombo3.DownwardVelocityMaximum;
            surfaceCombo.DownwardVelocity.PingAmplitude = device8KCombo3.DownwardVelocityPingAmplitude;
            surfaceCombo.DownwardVelocity.Sensitivity = device8KCombo3.DownwardVelocitySensitivity;
            surfaceCombo.DownwardVelocity.StoreData = device8KCombo3.DownwardVelocityStoreData;
            surfaceCombo.DownwardVelocity.Gain = this.gain;

            // Subscribing before the control is added means any change raised once the control is
            // on screen reaches OnSelectedComboComponentChanged.
            surfaceCombo.selectedComboComponentChanged += this.OnSelectedComboComponentChanged;
            // The control is added only after every property is set, so it joins the panel fully
            // populated.
            panelDevice.Controls.Add(surfaceCombo);
        }

        /// <summary>
        /// Fills an ultrasonic-only control from a Device8kUltra description, with channel,
        /// temperature and ultrasonic sections. It applies no gain and subscribes to no event.
        /// </summary>
        private void LoadSmartDepth()
        {
            Device8kUltra device8kUltra = (Device8kUltra)this.device.Description;
            ComboUltrasonicBatParameters comboUltrasonicBatParameters = new ComboUltrasonicBatParameters();
            comboUltrasonicBatParameters.UnitsInformation = this.unitsInformation;

            comboUltrasonicBatParameters.Channel = device8kUltra.SensorChannel;
            comboUltrasonicBatParameters.PhysicalOffset = device8kUltra.SensorPhysicalOffset;
            comboUltrasonicBatParameters.PipeHeight = this.pipeHeight;

            comboUltrasonicBatParameters.Temperature.Sensor = device8kUltra.TemperatureSensor;
            comboUltrasonicBatParameters.Temperature.StoreData = device8kUltra.TemperatureStoreData;

            // As in LoadSurfaceCombo, UltrasonicOffsets needs at least two entries: index 0 is the
            // electronic offset and index 1 is the blanking input.
            comboUltrasonicBatParameters.Ultrasonic.ElectronicOffset = device8kUltra.UltrasonicOffsets[0];
            comboUltrasonicBatParameters.Ultrasonic.DisableSurchargeDetection = device8kUltra.UltrasonicDisableSurchargeDetection;
            comboUltrasonicBatParameters.Ultrasonic.DacGain = device8kUltra.UltrasonicDacGain;
            // Ultrasonic is forced on here too, independent of any flag in the description.
            comboUltrasonicBatParameters.Ultrasonic.Enable = true;
            comboUltrasonicBatParameters.Ultrasonic.Mode = device8kUltra.UltrasonicMode;
            comboUltrasonicBatParameters.Ultrasonic.LoadBlanking(device8kUltra.UltrasonicOffsets[1], this.pipeHeight);
            comboUltrasonicBatParameters.Ultrasonic.StoreData = device8kUltra.UltrasonicStoreData;

            panelDevice.Controls.Add(comboUltrasonicBatParameters);
        }

        /// <summary>
        /// Fills a PeakCombo from a Device8kCombo1 description. Unlike the smart-depth loaders,
        /// this one takes the ultrasonic Enable flag from the description and uses a single
        /// UltrasonicElectronicOffset rather than an offsets array.
        /// </summary>
        private void LoadPeakCombo()
        {
            Device8kCombo1 device8kCombo1 = (Device8kCombo1)this.device.Description;
            PeakCombo peakCombo = new PeakCombo();
            peakCombo.UnitsInformation = this.unitsInformation;

            peakCombo.Channel = device8kCombo1.SensorChannel;
            peakCombo.PhysicalOffset = device8kCombo1.SensorPhysicalOffset;

            peakCombo.Temperature.Sensor = device8kCombo1.TemperatureSensor;
            peakCombo.Temperature.StoreData = device8kCombo1.TemperatureStoreData;

            peakCombo.Ultrasonic.ElectronicOffset = device8kCombo1.UltrasonicElectronicOffset;
            peakCombo.Ultrasonic.DacGain = device8kCombo1.UltrasonicDacGain;
            peakCombo.Ultrasonic.Deadband = device8kCombo1.UltrasonicDeadband;
            peakCombo.Ultrasonic.Enable = device8kCombo1.UltrasonicEnable;
            // The ultrasonic section's FlowType is fed from VelocityFlowType, so both sections
            // always show the same stored flow type.
            peakCombo.Ultrasonic.FlowType = device8kCombo1.VelocityFlowType;
            peakCombo.Ultrasonic.PingAmplitude = device8kCombo1.UltrasonicPingAmplitude;
            peakCombo.Ultrasonic.StoreData = device8kCombo1.UltrasonicStoreData;

            peakCombo.Velocity.Enable = device8kCombo1.VelocityEnable;
            peakCombo.Velocity.StoreData = device8kCombo1.VelocityStoreData;
            peakCombo.Velocity.Sensitivity = device8kCombo1.VelocitySensitivity;
            peakCombo.Velocity.CrossCheckGain = device8kCombo1.VelocityCrossCheckGain;
            peakCombo.Velocity.Direction = device8kCombo1.VelocityDirection;
            peakCombo.Velocity.FlowType = device8kCombo1.VelocityFlowType;
            peakCombo.Velocity.Frequency = device8kCombo1.VelocityFrequency;
            peakCombo.Velocity.MaximumVelocity = device8kCombo1.VelocityMaximum;
            peakCombo.Velocity.DacGain = device8kCombo1.VelocityDacGain;
            peakCombo.Velocity.PingAmplitude = device8kCombo1.VelocityPingAmplitude;
            // The velocity gain comes from the form's gain field, not from the description.
            peakCombo.Velocity.Gain = this.gain;

            peakCombo.Pressure.Enable = device8kCombo1.PressureEnable;
            peakCombo.Pressure.ElectronicOffset = device8kCombo1.PressureElectronicOffset;
            peakCombo.Pressure.StoreData = device8kCombo1.PressureStoreData;

            // PipeHeight is applied after all sections are filled, whereas LoadSurfaceCombo sets
            // it before them.
            peakCombo.PipeHeight = this.pipeHeight;
            panelDevice.Controls.Add(peakCombo);
        }

        /// <summary>
        /// Fills a ProfilerCombo from a Device8kProfiler description and first grows the layout by
        /// 30 pixels to fit it.
        /// </summary>
        private void LoadProfilerCombo()
        {
            panelDevice.Height += 30;
            this.Height += 30;
            // The OK and Cancel buttons move down only when conn is non-null. With a null conn
            // they keep their positions, while the panel and the form still grow.
            if (this.conn != null)
            {
                buttonOK.Top += 30;
                buttonCancel.Top += 30;
            }

            Device8kProfiler device8kProfiler = (Device8kProfiler)this.device.Description;
            ProfilerCombo profilerCombo = new ProfilerCombo();
            profilerCombo.UnitsInformation = this.unitsInformation;

            profilerCombo.Channel = device8kProfiler.SensorChannel;
            profilerCombo.PhysicalOffset = device8kProfiler.SensorPhysicalOffset;

            profilerCombo.Temperature.Sensor = device8kProfiler.TemperatureSensor;
            profilerCombo.Temperature.StoreData = device8kProfiler.TemperatureStoreData;

            profilerCombo.Ultrasonic.ElectronicOffset = device8kProfiler.UltrasonicElectronicOffset;
            profilerCombo.Ultrasonic.DacGain = device8kProfiler.UltrasonicDacGain;
            profilerCombo.Ultrasonic.Deadband = device8kProfiler.UltrasonicDeadband;
            profilerCombo.Ultrasonic.Enable = device8kProfiler.UltrasonicEnable;
            // As in LoadPeakCombo, the ultrasonic FlowType reuses the stored VelocityFlowType.
            profilerCombo.Ultrasonic.FlowType = device8kProfiler.VelocityFlowType;
            profilerCombo.Ultrasonic.PingAmplitude = device8kProfiler.UltrasonicPingAmplitude;
            profilerCombo.Ultrasonic.StoreData = device8kProfiler.UltrasonicStoreData;

            profilerCombo.Velocity.Enable = device8kProfiler.VelocityEnable;
            profilerCombo.Velocity.StoreData = device8kProfiler.VelocityStoreData;
            profilerCombo.Velocity.Direction = device8kProfiler.VelocityDirection;
            profilerCombo.Velocity.FlowType = device8kProfiler.VelocityFlowType;
            // The profiler's velocity section takes both a minimum and a maximum velocity. It gets
            // no sensitivity, frequency or form gain, so this.gain does not reach this control.
            profilerCombo.Velocity.MinimumVelocity = device8kProfiler.VelocityMinimum;
            profilerCombo.Velocity.MaximumVelocity = device8kProfiler.VelocityMaximum;
            profilerCombo.Velocity.DacGain = device8kProfiler.VelocityDacGain;
            profilerCombo.Velocity.PingAmplitude = device8kProfiler.VelocityPingAmplitude;
            // The stored VelocityTransducer value is shown as the control's DataAcquisition
            // setting.
            profilerCombo.Velocity.DataAcquisition = device8kProfiler.VelocityTransducer;

            profilerCombo.Pressure.Enable = device8kProfiler.PressureEnable;
            profilerCombo.Pressure.ElectronicOffset = device8kProfiler.PressureElectronicOffset;
            profilerCombo.Pressure.StoreData = device8kProfiler.PressureStoreData;

            profilerCombo.PipeHeight = this.pipeHeight;
            panelDevice.Controls.Add(profilerCombo);
        }

        /// <summary>
        /// Fills a PeakComboSL from a Device8kPeakSF description. It matches LoadPeakCombo except
        /// that there is no pressure section.
        /// </summary>
        private void LoadPeakComboSL()
        {
            Device8kPeakSF device8kPeakSF = (Device8kPeakSF)this.device.Description;
            PeakComboSL peakComboSL = new PeakComboSL();
            peakComboSL.UnitsInformation = this.unitsInformation;

            peakComboSL.Channel = device8kPeakSF.SensorChannel;
            peakComboSL.PhysicalOffset = device8kPeakSF.SensorPhysicalOffset;

            peakComboSL.Temperature.Sensor = device8kPeakSF.TemperatureSensor;
            peakComboSL.Temperature.StoreData = device8kPeakSF.TemperatureStoreData;

            peakComboSL.Ultrasonic.ElectronicOffset = device8kPeakSF.UltrasonicElectronicOffset;
            peakComboSL.Ultrasonic.DacGain = device8kPeakSF.UltrasonicDacGain;
            peakComboSL.Ultrasonic.Deadband = device8kPeakSF.UltrasonicDeadband;
            peakComboSL.Ultrasonic.Enable = device8kPeakSF.UltrasonicEnable;
            // The ultrasonic FlowType again reuses the stored VelocityFlowType.
            peakComboSL.Ultrasonic.FlowType = device8kPeakSF.VelocityFlowType;
            peakComboSL.Ultrasonic.PingAmplitude = device8kPeakSF.UltrasonicPingAmplitude;
            peakComboSL.Ultrasonic.StoreData = device8kPeakSF.UltrasonicStoreData;

            peakComboSL.Velocity.Enable = device8kPeakSF.VelocityEnable;
            peakComboSL.Velocity.StoreData = device8kPeakSF.VelocityStoreData;
            peakComboSL.Velocity.Sensitivity = device8kPeakSF.VelocitySensitivity;
            peakComboSL.Velocity.CrossCheckGain = device8kPeakSF.VelocityCrossCheckGain;
            peakComboSL.Velocity.Direction = device8kPeakSF.VelocityDirection;
            peakComboSL.Velocity.FlowType = device8kPeakSF.VelocityFlowType;
            peakComboSL.Velocity.Frequency = device8kPeakSF.VelocityFrequency;
            peakComboSL.Velocity.MaximumVelocity = device8kPeakSF.VelocityMaximum;
            peakComboSL.Velocity.DacGain = device8kPeakSF.VelocityDacGain;
            peakComboSL.Velocity.PingAmplitude = device8kPeakSF.VelocityPingAmplitude;
            peakComboSL.Velocity.Gain = this.gain;

            peakComboSL.PipeHeight = this.pipeHeight;
            panelDevice.Controls.Add(peakComboSL);
        }

        /// <summary>
        /// Copies the modem's Parameter entries into the setup control by position. Indices 0–6
        /// become Parameter1–Parameter7 and indices 7–9 become the APN username, password and host.
        /// The array must hold at least ten entries, or indexing throws. No units information is
        /// passed.
        /// </summary>
        private void LoadModemSetup()
        {
            Device8kModem device8kModem = (Device8kModem)this.device.Description;
            ModemSetup modemSetup = new ModemSetup();

            modemSetup.Parameter1 = device8kModem.Parameter[0];
            modemSetup.Parameter2 = device8kModem.Parameter[1];
            modemSetup.Parameter3 = device8kModem.Parameter[2];
            modemSetup.Parameter4 = device8kModem.Parameter[3];
            modemSetup.Parameter5 = device8kModem.Parameter[4];
            modemSetup.Parameter6 = device8kModem.Parameter[5];
            modemSetup.Parameter7 = device8kModem.Parameter[6];
            modemSetup.APNUsername = device8kModem.Parameter[7];
            modemSetup.APNPassword = device8kModem.Parameter[8];
            modemSetup.APNHost = device8kModem.Parameter[9];
            
            panelDevice.Controls.Add(modemSetup);
        }

        /// <summary>
        /// Builds the flow configuration control from a DeviceX6Flow description and the other
        /// devices in this.devices. The depth and velocity choices come only from sensors whose
        /// enable flags are set. The flow choices depend on installationType.
        /// </summary>
        private void LoadFlow()
        {
            DeviceX6Flow deviceX6Flow = (DeviceX6Flow)this.device.Description;
            FlowParameters flowParameters = new FlowParameters();

            // Each list collects ComboBoxPair entries, each a label and an integer code, and these
            // become the flow control's drop-down contents.
            ArrayList flowTypes = new ArrayList();
            ArrayList depthTypes = new ArrayList();
            ArrayList velocityTypes = new ArrayList();

            // Devices are visited in list order, so entries appear in the drop-downs in the same
            // order as this.devices. Two devices can add pairs with the same label.
            foreach (Device d in this.devices)
            {
                switch (d.Type)
                {
                    case DeviceTypes.Combo1Sensor:
                    case DeviceTypes.Combo1Sensor3SP:
                        Device8kCombo1 device8kCombo1 = (Device8kCombo1)d.Description;
                        // The channel decides only the codes, not the labels. On channel 1 the
                        // codes are 0 for ultrasonic, 2 for pressure and 0 for velocity; any other
                        // channel gives 1, 3 and 1. For example, a channel-2 Combo1 with
                        // ultrasonic and velocity enabled adds ("Upward Ultrasonic 1", 1) and
                        // ("Peak Velocity 1", 1).
                        if (device8kCombo1.SensorChannel == 1)
                        {
                            if (device8kCombo1.UltrasonicEnable)
                                depthTypes.Add(new ComboBoxPair("Upward Ultrasonic 1", 0));

                            if (device8kCombo1.PressureEnable)
                                depthTypes.Add(new ComboBoxPair("Pressure 1", 2));

                            if (device8kCombo1.VelocityEnable)
                                velocityTypes.Add(new ComboBoxPair("Peak Velocity 1", 0));
                        }
                        else
                        {
                            if (device8kCombo1.UltrasonicEnable)
                                depthTypes.Add(new ComboBoxPair("Upward Ultrasonic 1", 1));

                            if (device8kCombo1.PressureEnable)
                                depthTypes.Add(new ComboBoxPair("Pressure 1", 3));

                            if (device8kCombo1.VelocityEnable)
                                velocityTypes.Add(new ComboBoxPair("Peak Velocity 1", 1));
                        }
                        break;
                        
                    case DeviceTypes.Profiler3Sensor:
                    case DeviceTypes.Profiler3SensorSF:
                        // Profilers use the same channel-to-code mapping as Combo1. The velocity
                        // label is built by String.Format as the literal text "AV|Gated Velocity
                        // 1".
                        Device8kProfiler device8kProfiler = (Device8kProfiler)d.Description;
                        if (device8kProfiler.SensorChannel == 1)
                        {
                            if (device8kProfiler.UltrasonicEnable)
                                depthTypes.Add(new ComboBoxPair("Upward Ultrasonic 1", 0));

                            if (device8kProfiler.PressureEnable)
                                depthTypes.Add(new ComboBoxPair("Pressure 1", 2));

                            if (device8kProfiler.VelocityEnable)
                                velocityTypes.Add(new ComboBoxPair(String.Format("{0} Velocity 1", "AV|Gated"), 0));
                        }
                        else
                        {
                            if (device8kProfiler.UltrasonicEnable)
                                depthTypes.Add(new ComboBoxPair("Upward Ultrasonic 1", 1));

                            if (device8kProfiler.PressureEnable)
                                depthTypes.Add(new ComboBoxPair("Pressure 1", 3));

                            if (device8kProfiler.VelocityEnable)
                                velocityTypes.Add(new ComboBoxPair(String.Format("{0} Velocity 1", "AV|Gated"), 1));
                        }
                        break;

                    case DeviceTypes.Combo3Sensor:
                    case DeviceTypes.Combo3Sensor3SP:
                        // For Combo3 only UltrasonicEnable and DownwardVelocityEnable are checked.
                        // Its upward VelocityEnable and PressureEnable add nothing, so this device
                        // offers only a depth entry and a surface-velocity entry.
                        Device8kCombo3 device8kCombo3 = (Device8kCombo3)d.Description;
                        if (device8kCombo3.SensorChannel == 1)
                        {
                            if (device8kCombo3.UltrasonicEnable)
                                depthTypes.Add(new ComboBoxPair("Smart Depth 3", 0));
                            if (device8kCombo3.DownwardVelocityEnable)
                                velocityTypes.Add(new ComboBoxPair("Surface Velocity 3", 0));
                        }
                        else
                        {
                            if (device8kCombo3.UltrasonicEnable)
                                depthTypes.Add(new ComboBoxPair("Smart Depth 3", 1));
                            if (device8kCombo3.DownwardVelocityEnable)
                                velocityTypes.Add(new ComboBoxPair("Surface Velocity 3", 1));
                        }
                        break;

                    case DeviceTypes.Ultra3Sensor:
                    case DeviceTypes.Ultra3Sensor3SP:
                        // Ultra devices contribute depth choices only, with code 0 on channel 1
                        // and 1 otherwise.
                        Device8kUltra device8kUltra = (Device8kUltra)d.Description;
                        if (device8kUltra.SensorChannel == 1)
                        {
                            if (device8kUltra.UltrasonicEnable)
                                depthTypes.Add(new ComboBoxPair("Smart Depth 3", 0));
                        }
                        else
                        {
                            if (device8kUltra.UltrasonicEnable)
                                depthTypes.Add(new ComboBoxPair("Smart Depth 3", 1));
                        }
                        break;
                    case DeviceTypes.PeakSF:
                    case DeviceTypes.PeakSL3SP:
                        // PeakSF types follow the Combo1 mapping minus pressure, since that
                        // description offers no pressure entry here.
                        Device8kPeakSF device8kPeakSF = (Device8kPeakSF)d.Description;
                        if (device8kPeakSF.SensorChannel == 1)
                        {
                            if (device8kPeakSF.UltrasonicEnable)
                                depthTypes.Add(new ComboBoxPair("Upward Ultrasonic 1", 0));

                            if (device8kPeakSF.VelocityEnable)
                                velocityTypes.Add(new ComboBoxPair("Peak Velocity 1", 0));
                        }
                        else
                        {
                            if (device8kPeakSF.UltrasonicEnable)
                                depthTypes.Add(new ComboBoxPair("Upward Ultrasonic 1", 1));

                            if (device8kPeakSF.VelocityEnable)
                                velocityTypes.Add(new ComboBoxPair("Peak Velocity 1", 1));
                        }
                        break;
                    // These types never read their description or any enable flag, so they always
                    // add one depth pair and one velocity pair. MonitoringPoint 0 gives codes 18
                    // and 14; any other value gives 19 and 15.
                    case DeviceTypes.Ultrasonic5k:
                    case DeviceTypes.Ultrasonic5kSL:
                        if (d.MonitoringPoint == 0)
                        {
                            depthTypes.Add(new ComboBoxPair("Unidepth 1", 18));
                            velocityTypes.Add(new ComboBoxPair("Raw Velocity 1", 14));
                        }
                        else
                        {
                            depthTypes.Add(new ComboBoxPair("Unidepth 2", 19));
                            velocityTypes.Add(new ComboBoxPair("Raw Velocity 2", 15));
                        }
                        break;
                    // UltraModem and every unlisted type add nothing to any list.
                    case DeviceTypes.UltraModem:
                        break;
                    default:
                        break;
                }

            }

            // Flow choices are offered only when at least one depth source exists. For example, a
            // Weir installation whose only device is a 5k ultrasonic at point 0 yields depth
            // ("Unidepth 1", 18), velocity ("Raw Velocity 1", 14) and flow ("QWeir", 18).
            if (depthTypes.Count > 0)
            {
                switch (installationType)
                {
                    // A station also needs a velocity source. It uses the enum member's name as
                    // the label and its numeric value as the code.
                    case InstallationType.Station:
                        if (velocityTypes.Count > 0)
                            flowTypes.Add(new ComboBoxPair(FlowDeviceFlowType.FlowStation.ToString(), (int)FlowDeviceFlowType.FlowStation));
                        break;
                    // Flume, Weir and GaugingStation each add one entry with code 18, whether or
                    // not any velocity source exists. Installation types not listed add no flow
                    // choice.
                    case InstallationType.Flume:
                        flowTypes.Add(new ComboBoxPair("QFlume", 18));
                        break;
                    case InstallationType.Weir:
                        flowTypes.Add(new ComboBoxPair("QWeir", 18));
                        break;
                    case InstallationType.GaugingStation:
                        flowTypes.Add(new ComboBoxPair("QLookup", 18));
                        break;
                }
            }

            // flowTypes can be non-empty only when depthTypes is, so in effect the lists load when
            // any depth or velocity source was found.
            if (depthTypes.Count > 0 || velocityTypes.Count > 0 || flowTypes.Count > 0)
            {
                flowParameters.LoadDepthTypes(depthTypes);
                flowParameters.LoadFlowTypes(flowTypes);
                flowParameters.LoadVelocityTypes(velocityTypes);
            }
            else
            {
                // The message does not stop the method. The stored selections below are still
                // assigned, and the control is still added, with none of its lists loaded.
                MessageBox.Show("You need to select a depth and velocity device");
            }

            // DepthType and VelocityType are always copied from the description, even if the
            // loaded lists contain no matching code.
            flowParameters.DepthType = deviceX6Flow.DepthType;

            // A stored FlowType of zero is skipped, leaving whatever flow selection the control
            // already has. Any non-zero value is cast to int and applied.
            if (deviceX6Flow.FlowType != 0)
            {
                flowParameters.FlowType = (int)deviceX6Flow.FlowType;
            }
            flowParameters.VelocityType = deviceX6Flow.VelocityType;
            flowParameters.StoreData = deviceX6Flow.StoreData;
            panelDevice.Controls.Add(flowParameters);
        }

        /// <summary>
        /// Fills an ultrasonic parameters control from a Device5kUltra description. It copies the
        /// form's units and pipe height, the UseDefaults and RefireEnable flags, and four numeric
        /// settings.
        /// </summary>
        private void LoadFlowSharkUltrasonic()
        {
            Device5kUltra device5kUltra = (Device5kUltra)this.device.Description;
            FlowSharkUltrasonicParameters flowSharkUltrasonicParameters = new FlowSharkUltrasonicParameters();
            flowSharkUltrasonicParameters.UnitsInformation = this.unitsInformation;

            flowSharkUltrasonicParameters.PipeHeight = this.pipeHeight;
            // UseDefaults and RefireEnable are set before the numeric values that follow.
            flowSharkUltrasonicParameters.UseDefaults = device5kUltra.UseDefaults;
            flowSharkUltrasonicParameters.RefireEnable = device5kUltra.RefireEnable;

            // DepthOffset, ScrubbingWindow, TemperatureOffset and Blanking are copied straight
            // from the description, with no conversion in this method.
            flowSharkUltrasonicParameters.DepthOffset = device5kUltra.DepthOffset;
            flowSharkUltrasonicParameters.ScrubbingWindow = device5kUltra.ScrubbingWindow;
            flowSharkUltrasonicParameters.TemperatureOffset = device5kUltra.TemperatureOffset;
            flowSharkUltrasonicParameters.Blanking = device5kUltra.Blanking;
            panelDevice.Controls.Add(flowSharkUltrasonicParameters);
        }
    }
}
