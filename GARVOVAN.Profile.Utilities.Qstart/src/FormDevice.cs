/*
 * Edits one device's settings in a modal dialog. During Load it builds a single editor in
 * panelDevice that matches the device type and fills it from the device. On OK it copies the
 * editor's values back into the same Device object the caller passed in. When a connection exists
 * and the type supports diagnostics, Read builds a ReadDevice, lists its results in units scaled
 * by UnitsInformation, and draws the pipe or manhole. The flow editor builds its choices from the
 * sibling devices supplied through Devices, and the Echo data-delivery editor may query firmware
 * and move FTPS certificates over the live link. Load reads the properties, so callers must set
 * Devices, Depths, Chords, PipeDescription, ManholeDepth and InstallationType before showing the
 * form.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using GARVOVAN.Profile.Utilities.Communications;
    using GARVOVAN.Profile.Utilities.Communications.Devices;
    using GARVOVAN.Profile.Utilities.Communications.Protocol;
    using GARVOVAN.Profile.Utilities.Controls;
    using GARVOVAN.Profile.Utilities.Core;
    using GARVOVAN.Profile.Utilities.Logs;
    using GARVOVAN.Profile.Utilities.XmlConfiguration;
    using ClockParameters = GARVOVAN.Profile.Utilities.Controls.ClockParameters;
    using FlowLossParameters = GARVOVAN.Profile.Utilities.Controls.FlowLossParameters;
    using SamplerParameters = GARVOVAN.Profile.Utilities.Controls.SamplerParameters;
    using InclinometerParameters = GARVOVAN.Profile.Utilities.Controls.InclinometerParameters;

    /// <summary>
    /// Edit dialog for one device's settings. It optionally takes live readings and manages FTPS
    /// certificates on the connected monitor.
    /// </summary>
    public class FormDevice : Form
    {
        /// <summary>
        /// A temperature reading passes through UnitsInformation.ConvertFtoC only when the
        /// temperature factor of the current unit set equals this value.
        /// </summary>
        private const float UsEnglishTemperatureFactor = 9801f;

        /// <summary>
        /// The designer positions of these controls are only starting points. The constructor,
        /// LoadProfilerCombo and LoadEchoAdvanced move OK and Cancel and resize the form at run
        /// time, so any layout change here must be checked against those adjustments.
        /// </summary>
        private System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// For every type that Load handles, the panel holds exactly one editor, and each Update
        /// and Read method casts Controls[0] back to that editor's type. Types with no Load case
        /// leave the panel empty, and no Update or Read case touches them.
        /// </summary>
        private System.Windows.Forms.Panel panelDevice;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Read is visible only when the constructor finds both a connection and a type accepted by
        /// IsDiagnosticsAvailable. Its click handler is the way into the sensor reading methods
        /// further down.
        /// </summary>
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.GroupBox groupBoxResults;
        /// <summary>
        /// Each reading method clears this list before adding lines, so it shows only the latest
        /// reading. A change of combo component also clears it.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxResults;
        private System.Windows.Forms.StatusStrip statusStrip;
        /// <summary>
        /// This label is written only through SetStatus, which also pumps messages so the text
        /// appears during blocking calls.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// The pipe view starts hidden. Reading methods show it when they draw a depth, and hide it
        /// for velocity, temperature and rain readings.
        /// </summary>
        private PipeControl pipeControl;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the device being edited. Its Type selects the editor in Load, the write-back in
        /// buttonOK_Click, the reader in buttonRead_Click and the help topic, and the Update
        /// methods change this object in place.
        /// </summary>
        private Device device = null;
        private Device secondaryDevice = null;
        /// <summary>
        /// Null means offline editing. The constructor layout, LoadProfilerCombo,
        /// LoadEchoDataDelivery, LoadEchoRain, the accelerometer handlers and the component-change
        /// handler each branch on it.
        /// </summary>
        private Connection conn = null;
        /// <summary>
        /// The constructor replaces this default with the caller's unit set. Its factors and titles
        /// scale every reading shown in the results list, and most editors receive it as well.
        /// </summary>
        private UnitsInformation unitsInformation = new UnitsInformation();
        /// <summary>
        /// Starts as an empty list, so if Devices is never set, LoadFlow finds no sources and
        /// offers no flow type.
        /// </summary>
        private List<Device> devices = new List<Device>();
        /// <summary>
        /// Zero is treated as unknown by the Triton long-range editor, which then keeps its own
        /// pipe height.
        /// </summary>
        private float pipeHeight = 0;
        /// <summary>
        /// The depths and chords of the pipe shape; they are used only when a depth reading is
        /// drawn.
        /// </summary>
        private float[] depths = null;
        private float[] chords = null;
        /// <summary>
        /// The pipe description is passed both to each ReadDevice and to PipeControl.DrawPipe.
        /// </summary>
        private string pipeDescription = null;
        /// <summary>
        /// Set before the form is shown; the long-range editors copy it during Load.
        /// </summary>
        public float ManholeDepth { get; set; } = 0;
        /// <summary>
        /// Passed unchanged to every ReadDevice that the form creates.
        /// </summary>
        private int timeZoneOffset = 0;
        /// <summary>
        /// The location supplies the window title, the context for ReadDevice and, through
        /// ConfigFile, the starting folder for saved certificates.
        /// </summary>
        private Location location = null;
        private string coefficientsFolder = null;
        /// <summary>
        /// Used only to look up the error text shown when Load fails.
        /// </summary>
        private System.Resources.ResourceManager resourceManager = null;
        /// <summary>
        /// The monitor type picks between the Echo and Triton long-range editors, readers and
        /// write-backs. It also decides how the firmware version is parsed, the default SMTP
        /// sender, the alarm groups and the battery defaults.
        /// </summary>
        private MonitorType monitorType = MonitorType.TritonPlus;
        /// <summary>
        /// Defaults to Primary, which in LoadFlow offers Intersection when a velocity source exists
        /// and QManning when none does.
        /// </summary>
        private InstallationType installationType = InstallationType.Primary;
        /// <summary>
        /// Rain total read when the rain editor opens with a connection; it stays 0 otherwise.
        /// </summary>
        private float initialRain = 0;

        /// <summary>
        /// dev and loc must be non-null because the title reads their names. connection may be null
        /// for editing without a monitor; that hides Read and the results area.
        /// </summary>
        public FormDevice(Device dev, Connection connection, Location loc, UnitsInformation units, MonitorType type, float pipeHt, int tzOffset, System.Resources.ResourceManager resMgr)
        {
            // The controls must exist before the code below reads the OK, Cancel and results
            // positions.
            InitializeComponent();

            this.device = dev;
            this.conn = connection;
            this.unitsInformation = units;
            this.pipeHeight = pipeHt;
            this.timeZoneOffset = tzOffset;
            this.location = loc;
            this.monitorType = type;
            this.Text = String.Format("{0} - {1}", loc.LocationName, dev.Name);
            this.resourceManager = resMgr;

            // Both conditions are tested only once, here. A type that can take readings still
            // loses Read when the form is opened without a connection.
            if ((this.conn == null) || !this.IsDiagnosticsAvailable(dev.Type))
            {
                // Without a connection, or for a type that has no live reading, OK and Cancel move
                // to the top of the results column and keep their designer spacing. At designer
                // scale that puts OK at (485, 10) and Cancel 33 px lower at (485, 43). The read
                // controls are hidden and the form narrows by 150 px.
                int d = this.buttonCancel.Top - this.buttonOK.Top;
                // The gap d must be captured before OK moves. Cancel then copies OK's new location
                // and adds the same gap, so these steps only work in this order.
                this.buttonOK.Location = new Point(this.groupBoxResults.Left, this.groupBoxResults.Top + 10);
                this.buttonCancel.Location = this.buttonOK.Location;
                this.buttonCancel.Top += d;
                this.buttonRead.Visible = false;
                this.groupBoxResults.Visible = false;
                // At designer scale the client width drops from 722 to 572. OK's right edge then
                // sits at 485 + 64 = 549, still inside the form.
                this.Width -= 150;
            }
            else
            {
                this.buttonRead.Visible = true;
                this.groupBoxResults.Visible = true;
            }

            // A default is set so the accelerometer tolerance checks have values even if the
            // caller never assigns one.
            this.AdvancedParameters = new AdvancedSystemParameters();
        }

        /// <summary>
        /// Builds only the controls and default advanced parameters; device, connection and
        /// resources stay null.
        /// </summary>
        private FormDevice()
        {
            InitializeComponent();
            this.AdvancedParameters = new AdvancedSystemParameters();
        }

        #region "Properties"

        /// <summary>
        /// The caller may replace this object. Only its accelerometer slope and rotation tolerances
        /// are read, by the ultrasonic branches of the surface, smart-depth, peak and profiler
        /// readers.
        /// </summary>
        public AdvancedSystemParameters AdvancedParameters { get; set; }
        /// <summary>
        /// Passed unchanged to PipeControl.DrawPipe, so it must be set before a reading is taken.
        /// </summary>
        public float[] Depths
        {
            set { this.depths = value; }
        }

        /// <summary>
        /// Chords are passed to DrawPipe together with Depths each time a depth reading is drawn.
        /// </summary>
        public float[] Chords
        {
            set { this.chords = value; }
        }

        /// <summary>
        /// The pipe description reaches ReadDevice and DrawPipe in every depth reader.
        /// </summary>
        public string PipeDescription
        {
            set { this.pipeDescription = value; }
        }
        public Device SecondaryDevice
        {
            set { this.secondaryDevice = value; }
        }

        /// <summary>
        /// Read during Load to build the flow source lists; set it before the form is shown.
        /// </summary>
        public List<Device> Devices
        {
            set { this.devices = value; }
        }

        public string CoefficientsFolder
        {
            get { return this.coefficientsFolder; }
            set { this.coefficientsFolder = value; }
        }

        /// <summary>
        /// Read only in LoadFlow, so setting it after the form has loaded changes nothing.
        /// </summary>
        public InstallationType InstallationType
        {
            set { this.installationType = value; }
        }

        #endregion

        /// <summary>
        /// Builds the editor for device.Type. The long-range types pick the Echo or Triton editor
        /// by monitor type rather than device type, so the device object must be the class that
        /// matches the monitor, or the cast throws and the error message is shown.
        /// </summary>
        private void FormDevice_Load(object sender, EventArgs e)
        {
            // A cast failure or a device error in any Load method lands in this catch. Whatever
            // that method had already added to the panel stays there, and the form stays open.
            try
            {
                switch (this.device.Type)
                {
                    // Flow and FlowShark share the flow editor, so either type must be a
                    // TritonFlow object or the cast in LoadFlow throws.
                    case DeviceType.Flow:
                    case DeviceType.FlowShark:
                        this.LoadFlow();
                        break;

                    // Limit and FlowLoss share the flow-loss editor, so a Limit device must also
                    // be a TritonFlowLoss object.
                    case DeviceType.Limit:
                    case DeviceType.FlowLoss:
                        this.LoadFlowLoss();
                        break;

                    case DeviceType.LongRange:
                    case DeviceType.EchoLongRangeDepth:
                        if (this.monitorType == MonitorType.Echo)
                        {
                            this.LoadEchoLongRangeDepth();
                        }
                        else
                        {
                            this.LoadTritonLongRangeDepth();
                        }
                        break;

                    case DeviceType.EchoRain:
                        this.LoadEchoRain();
                        break;

                    case DeviceType.EchoAdvanced:
                        this.LoadEchoAdvanced();
                        break;

                    case DeviceType.EchoDataDelivery:
                        this.LoadEchoDataDelivery();
                        break;

                    case DeviceType.EchoClock:
                        this.LoadEchoClock();
                        break;

                    case DeviceType.EchoAlarm:
                    case DeviceType.EchoAlarmRainGauge:
                        this.LoadEchoAlarm();
                        break;

                    case DeviceType.Sampler:
                        this.LoadSampler();
                        break;

                    case DeviceType.Inclinometer:
                        this.LoadInclinometer();
                        break;

                    case DeviceType.PeakCombo:
                    case DeviceType.PeakCombo1:
                        this.LoadPeakCombo();
                        break;

                    case DeviceType.PeakComboSL:
                    case DeviceType.PeakComboSL1:
                        this.LoadPeakComboSL();
                        break;

                    case DeviceType.ProfilerCombo:
                    case DeviceType.ProfilerCombo1:
                        this.LoadProfilerCombo();
                        break;

                    case DeviceType.SurfaceCombo:
                    case DeviceType.SurfaceCombo1:
                        this.LoadSurfaceCombo();
                        break;

                    case DeviceType.SmartDepthCombo:
                    case DeviceType.SmartDepthCombo1:
                        this.LoadSmartDepth();
                        break;

                    case DeviceType.Clock:
                        this.LoadClock();
                        break;

                    // A type with no case leaves the panel empty, but the form still opens with
                    // only OK, Cancel and possibly Read.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The resource text is used as a format string with the exception message as its
                // only argument. After the message the empty or partly built dialog remains open.
                MessageBox.Show(String.Format(this.resourceManager.GetString("strErrorViewingDevice"), ex.Message));
            }
        }

        /// <summary>
        /// ManholeDepth and PipeHeight come from the form, not the device, and
        /// UpdateTritonLongRangeDepth does not write them back.
        /// </summary>
        private void LoadTritonLongRangeDepth()
        {
            // The local variable shadows the field with a typed view of the same object. A device
            // of another class throws InvalidCastException here, and the Load handler shows it.
            TritonLongRangeDepth device = (TritonLongRangeDepth)this.device;

            LongRangeParameters parameters = new LongRangeParameters();
            parameters.UnitsInformation = this.unitsInformation;

            if (this.pipeHeight != 0)
            {
                parameters.PipeHeight = this.pipeHeight;
            }

            parameters.ManholeDepth = this.ManholeDepth;
            parameters.PhysicalOffset = device.PhysicalOffset;
            parameters.ElectronicOffset = device.ElectronicOffset;
            parameters.Channel = device.Channel;
            parameters.Blanking = device.Blanking;
            parameters.Power = device.Power;
            parameters.Frequency = device.Frequency;
            parameters.GainControl = device.GainControl;
            // The stored enum goes through int to reach the editor's short field.
            parameters.TemperatureSensor = (short)(int)device.TemperatureSensor;
            // Capacitance flags, surcharge threshold and store flag pass straight through, and the
            // Update method writes each one back.
            parameters.DisableCapacitance = device.DisableCapacitance;
            parameters.LogCapacitance = device.LogCapacitance;
            parameters.SurchargeThreshold = device.SurchargeThreshold;
            parameters.StoreData = device.StoreData;
            // The March and September compensated temperatures map onto the editor's
            // MarchTemperature and SeptemberTemperature fields, and are saved back under the same
            // pairing.
            parameters.MarchTemperature = device.CompensatedTemperatureMarch;
            parameters.SeptemberTemperature = device.CompensatedTemperatureSeptember;
            // The editor is added only after every value is set, so it is fully filled before it
            // becomes part of the form.
            this.panelDevice.Controls.Add(parameters);
        }

        private void LoadInclinometer()
        {
            TritonInclinometer device = (TritonInclinometer)this.device;

            InclinometerParameters parameters = new InclinometerParameters();
            parameters.StoreData = device.StoreData;
            // Threshold and StoreData are the only inclinometer settings, and UpdateInclinometer
            // writes both back without conversion.
            parameters.Threshold = device.Threshold;
            this.panelDevice.Controls.Add(parameters);
        }

        private void LoadSampler()
        {
            TritonSampler device = (TritonSampler)this.device;

            SamplerParameters parameters = new SamplerParameters();
            // The sampler editor receives the unit set. The inclinometer, clock and flow-loss
            // editors do not.
            parameters.UnitsInformation = this.unitsInformation;
            parameters.Sampling = device.SamplingType;
            parameters.SamplingTrigger = device.Trigger;
            parameters.SamplingDelay = device.Delay;
            parameters.SamplesPerWakeup = device.SamplesPerWakeup;
            this.panelDevice.Controls.Add(parameters);
        }

        private void LoadClock()
        {
            TritonClock device = (TritonClock)this.device;

            ClockParameters parameters = new ClockParameters();
            // Only the month, day and hour of the daylight and standard transitions are copied
            // into the clock editor.
            parameters.DSTMonth = device.DstMonth;
            parameters.DSTDay = device.DstDay;
            parameters.DSTHour = device.DstHour;
            parameters.StandardMonth = device.StandardMonth;
            parameters.StandardDay = device.StandardDay;
            parameters.StandardHour = device.StandardHour;

            this.panelDevice.Controls.Add(parameters);
        }

        private void LoadSurfaceCombo()
        {
            TritonSurface device = (TritonSurface)this.device;

            SurfaceCombo combo = new SurfaceCombo();
            combo.UnitsInformation = this.unitsInformation;
            combo.Channel = device.Channel;
            combo.PhysicalOffset = device.PhysicalOffset;
            // The form's pipe height is passed even when it is 0. The Triton long-range editor, by
            // contrast, skips a zero height.
            combo.PipeHeight = this.pipeHeight;

            // The temperature choice travels as an int. UpdateSurfaceCombo casts it back to
            // ComboWhichTemperature, so the editor's numbering must match that enum.
            combo.Temperature.Sensor = (int)device.TemperatureSensor;
            combo.Temperature.StoreData = device.TemperatureStoreData;

            combo.Ultrasonic.ElectronicOffset = device.UltrasonicElectronicOffset;
            combo.Ultrasonic.DisableSurchargeDetection = device.UltrasonicDisableSurchargeDetection;
            combo.Ultrasonic.DacGain = device.UltrasonicDacGain;
            // LoadBlanking takes whole units, so the stored blanking loses its fraction: 12.6
            // loads as 12.
            combo.Ultrasonic.LoadBlanking((int)device.UltrasonicBlanking, this.pipeHeight);
            // The ultrasonic part of this editor is always enabled.
            combo.Ultrasonic.Enable = true;
            combo.Ultrasonic.Mode = device.UltrasonicMode;
            combo.Ultrasonic.StoreData = device.UltrasonicStoreData;

            // The velocity, pressure and downward-velocity sections are copied field by field.
            // UpdateSurfaceCombo reverses each one, narrowing to short or widening to float where
            // the stored type differs.
            combo.Velocity.Enable = device.VelocityEnable;
            combo.Velocity.StoreData = device.VelocityStoreData;
            combo.Velocity.Sensitivity = device.VelocitySensitivity;
            combo.Velocity.Direction = device.VelocityDirection;
            combo.Velocity.FlowType = device.VelocityFlowType;
            combo.Velocity.Frequency = device.VelocityFrequency;
            combo.Velocity.MaximumVelocity = device.VelocityMaximum;
            combo.Velocity.DacGain = (int)device.VelocityDacGain;
            combo.Velocity.PingAmplitude = (int)device.VelocityPingAmplitude;
            combo.Velocity.Gain = device.VelocityGain;
            combo.Velocity.EnableScrubbing = device.VelocityScrubbing;

            combo.Pressure.Enable = device.PressureEnable;
            combo.Pressure.ElectronicOffset = device.PressureElectronicOffset;
            combo.Pressure.StoreData = device.PressureStoreData;
            combo.Pressure.AutomaticCalibration = device.PressureCalibration;

            // The downward-velocity tab reads the SurfaceVelocity* properties. DacGain, Duration
            // and PingAmplitude are truncated to int on the way in, so a stored 3.7 appears as 3
            // and is saved back as 3.0.
            combo.DownwardVelocity.DacGain = (int)device.SurfaceVelocityDacGain;
            combo.DownwardVelocity.Direction = device.SurfaceVelocityDirection;
            combo.DownwardVelocity.Duration = (int)device.SurfaceVelocityDuration;
            combo.DownwardVelocity.Enable = device.SurfaceVelocityEnable;
            combo.DownwardVelocity.Frequency = device.SurfaceVelocityFrequency;
            combo.DownwardVelocity.MaximumVelocity = device.SurfaceVelocityMaximum;
            combo.DownwardVelocity.PingAmplitude = (int)device.SurfaceVelocityPingAmplitude;
            combo.DownwardVelocity.Sensitivity = device.SurfaceVelocitySensitivity;
            combo.DownwardVelocity.StoreData = device.SurfaceVelocityStoreData;
            combo.DownwardVelocity.EnableScrubbing = device.SurfaceVelocityScrubbing;
            combo.DownwardVelocity.Gain = device.SurfaceVelocityGain;

            // Only this editor reports component changes. Switching components clears the earlier
            // reading so it is not shown under another component.
            combo.selectedComboComponentChanged += this.OnSelectedComboComponentChanged;

            this.panelDevice.Controls.Add(combo);
        }

        private void LoadSmartDepth()
        {
            // Smart depth uses the same temperature and ultrasonic setup as the surface editor,
            // but has no velocity or pressure section and no component-change subscription.
            TritonSmartBat device = (TritonSmartBat)this.device;

            ComboUltrasonicBatParameters parameters = new ComboUltrasonicBatParameters();
            parameters.UnitsInformation = this.unitsInformation;

            parameters.Channel = device.Channel;
            parameters.PhysicalOffset = device.PhysicalOffset;
            parameters.PipeHeight = this.pipeHeight;

            parameters.Temperature.Sensor = (int)device.TemperatureSensor;
            parameters.Temperature.StoreData = device.TemperatureStoreData;

            parameters.Ultrasonic.ElectronicOffset = device.UltrasonicElectronicOffset;
            parameters.Ultrasonic.DisableSurchargeDetection = device.UltrasonicDisableSurchargeDetection;
            parameters.Ultrasonic.DacGain = device.UltrasonicDacGain;
            // Ultrasonic is forced on here as well, and UpdateSmartDepth writes UltrasonicEnable
            // true to match.
            parameters.Ultrasonic.Enable = true;
            parameters.Ultrasonic.Mode = device.UltrasonicMode;
            parameters.Ultrasonic.LoadBlanking((int)device.UltrasonicBlanking, this.pipeHeight);
            parameters.Ultrasonic.StoreData = device.UltrasonicStoreData;
            this.panelDevice.Controls.Add(parameters);
        }

        private void LoadPeakCombo()
        {
            // Unlike the surface and smart-depth editors, the peak editor takes its ultrasonic
            // Enable from the stored flag and uses Deadband instead of blanking.
            TritonPeak device = (TritonPeak)this.device;

            PeakCombo combo = new PeakCombo();
            combo.UnitsInformation = this.unitsInformation;

            combo.Channel = device.Channel;
            combo.PhysicalOffset = device.PhysicalOffset;

            combo.Temperature.Sensor = (int)device.TemperatureSensor;
            combo.Temperature.StoreData = device.TemperatureStoreData;

            combo.Ultrasonic.ElectronicOffset = device.UltrasonicElectronicOffset;
            // DacGain is narrowed to int here. UpdatePeakCombo assigns it back without a cast.
            combo.Ultrasonic.DacGain = (int)device.UltrasonicDacGain;
            combo.Ultrasonic.Deadband = device.UltrasonicDeadband;
            combo.Ultrasonic.Enable = device.UltrasonicEnable;
            // Both tabs show the single stored VelocityFlowType.
            combo.Ultrasonic.FlowType = device.VelocityFlowType;
            combo.Ultrasonic.PingAmplitude = (int)device.UltrasonicPingAmplitude;
            combo.Ultrasonic.StoreData = device.UltrasonicStoreData;

            combo.Velocity.Enable = device.VelocityEnable;
            combo.Velocity.StoreData = device.VelocityStoreData;
            combo.Velocity.Sensitivity = device.VelocitySensitivity;
            combo.Velocity.EnableScrubbing = device.VelocityScrubbing;
            combo.Velocity.Direction = device.VelocityDirection;
            combo.Velocity.FlowType = device.VelocityFlowType;
            combo.Velocity.Frequency = device.VelocityFrequency;
            combo.Velocity.MaximumVelocity = device.VelocityMaximum;
            combo.Velocity.DacGain = (int)device.VelocityDacGain;
            combo.Velocity.PingAmplitude = (int)device.VelocityPingAmplitude;
            combo.Velocity.Gain = device.VelocityGain;

            combo.Pressure.Enable = device.PressureEnable;
            combo.Pressure.ElectronicOffset = device.PressureElectronicOffset;
            combo.Pressure.StoreData = device.PressureStoreData;
            combo.Pressure.AutomaticCalibration = device.PressureCalibration;
            combo.PipeHeight = this.pipeHeight;

            this.panelDevice.Controls.Add(combo);
        }

        private void LoadProfilerCombo()
        {
            // This editor needs 30 px more height. The buttons only follow when a connection
            // exists; without one they already sit at the top of the results column.
            this.panelDevice.Height += 30;
            this.Height += 30;
            if (this.conn != null)
            {
                this.buttonOK.Top += 30;
                this.buttonCancel.Top += 30;
            }

            // The height changes above run before this cast. A device of the wrong class still
            // leaves the form 30 px taller when the error message appears.
            TritonAvGated device = (TritonAvGated)this.device;

            ProfilerCombo combo = new ProfilerCombo();
            combo.UnitsInformation = this.unitsInformation;

            combo.Channel = device.Channel;
            combo.PhysicalOffset = device.PhysicalOffset;
            combo.Temperature.Sensor = (int)device.TemperatureSensor;
            combo.Temperature.StoreData = device.TemperatureStoreData;

            combo.Ultrasonic.ElectronicOffset = device.UltrasonicElectronicOffset;
            combo.Ultrasonic.DacGain = (int)device.UltrasonicDacGain;
            combo.Ultrasonic.Deadband = device.UltrasonicDeadband;
            combo.Ultrasonic.Enable = device.UltrasonicEnable;
            combo.Ultrasonic.FlowType = device.VelocityFlowType;
            combo.Ultrasonic.PingAmplitude = (int)device.UltrasonicPingAmplitude;
            combo.Ultrasonic.StoreData = device.UltrasonicStoreData;

            combo.Velocity.Enable = device.VelocityEnable;
            combo.Velocity.StoreData = device.VelocityStoreData;
            combo.Velocity.Direction = device.VelocityDirection;
            combo.Velocity.FlowType = device.VelocityFlowType;
            // The profiler velocity tab has minimum velocity and data acquisition in place of
            // sensitivity, frequency and gain. UpdateProfilerCombo saves exactly this set.
            combo.Velocity.MinimumVelocity = device.VelocityMinimum;
            combo.Velocity.MaximumVelocity = device.VelocityMaximum;
            combo.Velocity.DataAcquisition = device.VelocityAcquisition;
            combo.Velocity.DacGain = (int)device.VelocityDacGain;
            combo.Velocity.PingAmplitude = (int)device.VelocityPingAmplitude;
            combo.Velocity.EnableScrubbing = device.VelocityScrubbing;

            combo.Pressure.Enable = device.PressureEnable;
            combo.Pressure.ElectronicOffset = device.PressureElectronicOffset;
            combo.Pressure.StoreData = device.PressureStoreData;
            combo.Pressure.AutomaticCalibration = device.PressureCalibration;
            combo.PipeHeight = this.pipeHeight;

            this.panelDevice.Controls.Add(combo);
        }

        private void LoadPeakComboSL()
        {
            TritonPeakSlimLine device = (TritonPeakSlimLine)this.device;

            // The slim-line editor has no pressure section, which matches LoadFlow counting only
            // its ultrasonic and velocity sources.
            PeakComboSL combo = new PeakComboSL();
            combo.UnitsInformation = this.unitsInformation;

            combo.Channel = device.Channel;
            combo.PhysicalOffset = device.PhysicalOffset;

            combo.Temperature.Sensor = (int)device.TemperatureSensor;
            combo.Temperature.StoreData = device.TemperatureStoreData;

            combo.Ultrasonic.ElectronicOffset = device.UltrasonicElectronicOffset;
            combo.Ultrasonic.DacGain = (int)device.UltrasonicDacGain;
            combo.Ultrasonic.Deadband = device.UltrasonicDeadband;
            combo.Ultrasonic.Enable = device.UltrasonicEnable;
            combo.Ultrasonic.FlowType = device.VelocityFlowType;
            combo.Ultrasonic.PingAmplitude = (int)device.UltrasonicPingAmplitude;
            combo.Ultrasonic.StoreData = device.UltrasonicStoreData;

            combo.Velocity.Enable = device.VelocityEnable;
            combo.Velocity.StoreData = device.VelocityStoreData;
            combo.Velocity.Sensitivity = device.VelocitySensitivity;
            combo.Velocity.EnableScrubbing = device.VelocityScrubbing;
            combo.Velocity.Direction = device.VelocityDirection;
            combo.Velocity.FlowType = device.VelocityFlowType;
            combo.Velocity.Frequency = device.VelocityFrequency;
            combo.Velocity.MaximumVelocity = device.VelocityMaximum;
            combo.Velocity.DacGain = (int)device.VelocityDacGain;
            combo.Velocity.PingAmplitude = (int)device.VelocityPingAmplitude;
            combo.Velocity.Gain = device.VelocityGain;
            combo.PipeHeight = this.pipeHeight;

            this.panelDevice.Controls.Add(combo);
        }

        private void LoadFlowLoss()
        {
            TritonFlowLoss device = (TritonFlowLoss)this.device;

            FlowLossParameters parameters = new FlowLossParameters();
            // Sensitivity and flow-loss type are enums passed to the editor as int positions.
            // Percent and ClearPatternHistory pass unchanged.
            parameters.Sensitivity = (int)device.Sensitivity;
            parameters.FlowLossType =  (int)device.FlowLossType;
            parameters.Percent = device.Percent;
            parameters.ClearPatternHistory = device.ClearPatternHistory;

            this.panelDevice.Controls.Add(parameters);
        }

        /// <summary>
        /// Builds the flow-type choices from the depth and velocity sources that other devices at
        /// the location have enabled. A sensor on channel one maps to the One* source codes; any
        /// other channel maps to Two*.
        /// </summary>
        private void LoadFlow()
        {
            TritonFlow device = (TritonFlow)this.device;

            FlowParameters parameters = new FlowParameters();
            ArrayList flowTypes = new ArrayList();
            // This local list shadows the depths field used for pipe drawing; the field is not
            // touched. The counts of these lists decide which flow types are offered below.
            ArrayList depths = new ArrayList();
            ArrayList velocities = new ArrayList();

            // Each sibling adds entries according to its class and channel. Types not listed add
            // nothing. Two devices enabling the same sensor add two entries with the same label,
            // because nothing here removes duplicates.
            foreach (Device d in this.devices)
            {
                switch (d.Type)
                {
                    case DeviceType.PeakCombo:
                    case DeviceType.PeakCombo1:
                        TritonPeak peak = (TritonPeak)d;
                        // Example: a peak sensor on channel one with ultrasonic and velocity
                        // enabled adds depth "Upward Ultrasonic 1" as OneA and velocity "Peak
                        // Velocity 1" as OneA. Enabling pressure adds a second depth, OneC.
                        if (peak.Channel == (short)TritonChannel.ChannelOne)
                        {
                            if (peak.UltrasonicEnable)
                            {
                                depths.Add(new ComboBoxPair("Upward Ultrasonic 1", (int)SourceType.OneA));
                            }

                            if (peak.PressureEnable)
                            {
                                depths.Add(new ComboBoxPair("Pressure 1", (int)SourceType.OneC));
                            }

                            if (peak.VelocityEnable)
                            {
                                velocities.Add(new ComboBoxPair("Peak Velocity 1", (int)SourceType.OneA));
                            }
                        }
                        else
                        {
                            if (peak.UltrasonicEnable)
                            {
                                depths.Add(new ComboBoxPair("Upward Ultrasonic 1", (int)SourceType.TwoA));
                            }

                            if (peak.PressureEnable)
                            {
                                depths.Add(new ComboBoxPair("Pressure 1", (int)SourceType.TwoC));
                            }

                            if (peak.VelocityEnable)
                            {
                                velocities.Add(new ComboBoxPair("Peak Velocity 1", (int)SourceType.TwoA));
                            }
                        }

                        break;

                    case DeviceType.ProfilerCombo:
                    case DeviceType.ProfilerCombo1:
                        TritonAvGated avg = (TritonAvGated)d;
                        if (avg.Channel == (short)TritonChannel.ChannelOne)
                        {
                            if (avg.UltrasonicEnable)
                            {
                                depths.Add(new ComboBoxPair("Upward Ultrasonic 1", (int)SourceType.OneA));
                            }

                            if (avg.PressureEnable)
                            {
                                depths.Add(new ComboBoxPair("Pressure 1", (int)SourceType.OneC));
                            }

                            if (avg.VelocityEnable)
                            {
                                velocities.Add(new ComboBoxPair("AV|Gated Velocity 1", (int)SourceType.OneA));
                            }
                        }
                        else
                        {
                            if (avg.UltrasonicEnable)
                            {
                                depths.Add(new ComboBoxPair("Upward Ultrasonic 1", (int)SourceType.TwoA));
                            }

                            if (avg.PressureEnable)
                            {
                                depths.Add(new ComboBoxPair("Pressure 1", (int)SourceType.TwoC));
                            }

                            if (avg.VelocityEnable)
                            {
                                velocities.Add(new ComboBoxPair("AV|Gated Velocity 1", (int)SourceType.TwoA));
                            }
                        }

                        break;

                    case DeviceType.SurfaceCombo:
                    case DeviceType.SurfaceCombo1:
                        // Surface sensors add a depth from UltrasonicEnable and a velocity from
                        // SurfaceVelocityEnable. Their pressure and upward-velocity settings are
                        // not consulted here.
                        TritonSurface surface = (TritonSurface)d;
                        if (surface.Channel == (short)TritonChannel.ChannelOne)
                        {
                            if (surface.UltrasonicEnable)
                            {
                                depths.Add(new ComboBoxPair("Smart Depth 3", (int)SourceType.OneA));
                            }

                            if (surface.SurfaceVelocityEnable)
                            {
                                velocities.Add(new ComboBoxPair("Surface Velocity 3", (int)SourceType.OneA));
                            }
                        }
                        else
                        {
                            if (surface.UltrasonicEnable)
                            {
                                depths.Add(new ComboBoxPair("Smart Depth 3", (int)SourceType.TwoA));
                            }

                            if (surface.SurfaceVelocityEnable)
                            {
                                velocities.Add(new ComboBoxPair("Surface Velocity 3", (int)SourceType.TwoA));
                            }
                        }

                        break;

                    case DeviceType.SmartDepthCombo:
                    case DeviceType.SmartDepthCombo1:
                        // Smart depth adds only depth sources. At a location whose only sensors
                        // are smart depth, no velocity list is built, so a primary installation
                        // offers QManning.
                        TritonSmartBat smartbat = (TritonSmartBat)d;
                        if (smartbat.Channel == (short)TritonChannel.ChannelOne)
                        {
                            if (smartbat.UltrasonicEnable)
                            {
                                depths.Add(new ComboBoxPair("Smart Depth 3", (int)SourceType.OneA));
                            }
                        }
                        else
                        {
                            if (smartbat.UltrasonicEnable)
                            {
                                depths.Add(new ComboBoxPair("Smart Depth 3", (int)SourceType.TwoA));
                            }
                        }

                        break;

                    case DeviceType.PeakComboSL:
                    case DeviceType.PeakComboSL1:
                        // Only ultrasonic and velocity flags are checked, matching the slim-line
                        // editor, which has no pressure section.
                        TritonPeakSlimLine peakslim = (TritonPeakSlimLine)d;
                        if (peakslim.Channel == (short)TritonChannel.ChannelOne)
                        {
                            if (peakslim.UltrasonicEnable)
                            {
                                depths.Add(new ComboBoxPair("Upward Ultrasonic 1", (int)SourceType.OneA));
                            }

                            if (peakslim.VelocityEnable)
                            {
                                velocities.Add(new ComboBoxPair("Peak Velocity 1", (int)SourceType.OneA));
                            }
                        }
                        else
                        {
                            if (peakslim.UltrasonicEnable)
                            {
                                depths.Add(new ComboBoxPair("Upward Ultrasonic 1", (int)SourceType.TwoA));
                            }

                            if (peakslim.VelocityEnable)
                            {
                                velocities.Add(new ComboBoxPair("Peak Velocity 1", (int)SourceType.TwoA));
                            }
                        }

                        break;

                    case DeviceType.LongRange:
                    case DeviceType.EchoLongRangeDepth:
                        TritonLongRangeDepth longrange = (TritonLongRangeDepth)d;
                        if (longrange.Channel == (short)TritonChannel.ChannelOne)
                        {
                            // A long-range depth counts only when Active. Its label follows the
                            // channel, while the other sensors keep the same label on both
                            // channels.
                            if (longrange.Active)
                            {
                                depths.Add(new ComboBoxPair("Long Range Depth 1", (int)SourceType.OneA));
                            }
                        }
                        else
                        {
                            if (longrange.Active)
                            {
                                depths.Add(new ComboBoxPair("Long Range Depth 2", (int)SourceType.TwoA));
                            }
                        }
                        break;

                    default:
                        break;
                }
            }

            // The raw velocity and unidepth entries are added only when at least one real source
            // exists. They are numbered by this flow device's installation: 0 gives the "1"
            // entries and any other number gives the "2" entries.
            if (velocities.Count > 0)
            {
                // Example: with InstallationNumber 1 and one peak velocity on channel one, the
                // velocity list becomes "Peak Velocity 1" (OneA) followed by "Raw Velocity 2"
                // (TwoRaw).
                if (device.InstallationNumber == 0)
                    velocities.Add(new ComboBoxPair("Raw Velocity 1", (int)SourceType.OneRaw));
                else
                    velocities.Add(new ComboBoxPair("Raw Velocity 2", (int)SourceType.TwoRaw));
            }

            if (depths.Count > 0)
            {
                if(device.InstallationNumber == 0)
                    depths.Add(new ComboBoxPair("Unidepth 1", (int)SourceType.OneU));
                else
                    depths.Add(new ComboBoxPair("Unidepth 2", (int)SourceType.TwoU));

                // No flow type is offered without a depth source. For a primary installation, any
                // velocity source offers Intersection; otherwise only QManning is offered.
                switch (this.installationType)
                {
                    case InstallationType.Primary:
                        if (velocities.Count > 0)
                        {
                            // Intersection uses the enum name as its text and the enum's own
                            // number as its value, unlike the Q* entries below.
                            flowTypes.Add(new ComboBoxPair(FlowDeviceFlowType.Intersection.ToString(), (int)FlowDeviceFlowType.Intersection));
                        }
                        else
                        {
                            // The Manning, flume, weir and lookup choices all carry
                            // SourceType.OneU as their value, whatever the installation number.
                            flowTypes.Add(new ComboBoxPair("QManning", (int)SourceType.OneU));
                        }

                        break;

                    // Flume, weir and lookup installations offer their single choice whatever the
                    // velocity list holds.
                    case InstallationType.Flume:
                        flowTypes.Add(new ComboBoxPair("QFlume", (int)SourceType.OneU));
                        break;

                    case InstallationType.Weir:
                        flowTypes.Add(new ComboBoxPair("QWeir", (int)SourceType.OneU));
                        break;

                    case InstallationType.LookupTable:
                        flowTypes.Add(new ComboBoxPair("QLookup", (int)SourceType.OneU));
                        break;

                    // Any other installation type leaves flowTypes empty, which leads to the
                    // message below.
                    default:
                        break;
                }
            }

            // With no flow type the user gets a message, but the editor is still added so
            // StoreData can be edited and saved.
            if (flowTypes.Count > 0)
            {
                // Only the flow-type list goes to the editor. The depth and velocity lists built
                // above serve solely to decide which flow types appear.
                parameters.LoadFlowTypes(flowTypes);
            }
            else
            {
                MessageBox.Show("You need to select a depth and velocity device");
            }

            parameters.StoreData = device.StoreData;

            this.panelDevice.Controls.Add(parameters);
        }

        private void LoadEchoLongRangeDepth()
        {
            // Full names separate the configuration class from the editor control of the same name
            // in the Controls namespace.
            GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth device = (GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth)this.device;

            GARVOVAN.Profile.Utilities.Controls.EchoLongRangeDepth parameters = new GARVOVAN.Profile.Utilities.Controls.EchoLongRangeDepth();
            parameters.UnitsInformation = this.unitsInformation;

            // The manhole depth comes from the form property. UpdateEchoLongRangeDepth does not
            // store the editor's value.
            parameters.ManholeDepth = this.ManholeDepth;
            parameters.PhysicalOffset = device.PhysicalOffset;
            parameters.Blanking = device.Blanking;
            // Power is widened to int for the editor and narrowed back to short on save.
            parameters.Power = (int)device.Power;
            parameters.GainControl = device.GainControl;
            parameters.StoreData = device.StoreData;
            parameters.PressureStore = device.PressureStore;
            parameters.CompensatedMarch = device.CompensatedTemperatureMarch;
            parameters.CompensatedSeptember = device.CompensatedTemperatureSeptember;
            parameters.TemperatureSensor = (int)device.TemperatureSensor;
            parameters.ElectronicOffset = device.ElectronicOffset;
            // HoldLastValue appears in the editor as UnidepthHoldLastValue and is saved under the
            // same pairing.
            parameters.UnidepthHoldLastValue = device.HoldLastValue;
            this.panelDevice.Controls.Add(parameters);
        }

        private void LoadEchoDataDelivery()
        {
            GARVOVAN.Profile.Utilities.XmlConfiguration.EchoDataDelivery device = (GARVOVAN.Profile.Utilities.XmlConfiguration.EchoDataDelivery)this.device;

            GARVOVAN.Profile.Utilities.Controls.EchoDataDelivery parameters = new GARVOVAN.Profile.Utilities.Controls.EchoDataDelivery();

            // With no live link the certificate actions are disabled and hidden, because the
            // handler below uses conn.YappComm directly. Any other interface keeps the control's
            // own defaults for these options.
            if ((this.conn == null) || (this.conn.YappComm == null))
            {
                parameters.EnableRootCACerts = false;
                parameters.ShowRootCACerts = false;
            }
            else if ((this.conn.YappComm.CommInterface is Serial) || (this.conn.YappComm.CommInterface is Bluetooth))
            {
                string[] arrayValues = null;
                // In the non-Echo branch a version that is never parsed stays 0, so the 6.44 test
                // below turns the certificate options off.
                float nMainFirmwareVersion = 0f;
                int nMainRevision = 0;
                int versionIndex = -1;

                this.SetStatus("Uploading configuration");
                try
                {
                    // On serial and Bluetooth links the monitor's configuration strings are
                    // fetched first: element 0 carries the firmware version and element 5 the
                    // modem details. On failure a message is shown, and the certificate options
                    // keep whatever was set before the exception.
                    arrayValues = this.conn.YappComm.UploadStringArrayValues("X800$", null);
                    // RainAlertIII replies are parsed with the same "Echo_V" marker rule as Echo.
                    if ((this.monitorType == MonitorType.Echo) || (this.monitorType == MonitorType.RainAlertIII))
                    {
                        // The marker is parsed only when IndexOf finds it after the first
                        // character. Otherwise the version stays 0 and the certificate flag keeps
                        // the control's own value.
                        versionIndex = arrayValues[0].IndexOf("Echo_V");
                        if (versionIndex > 0)
                        {
                            // Echo firmware puts its version right after the "Echo_V" marker: four
                            // characters for the version, one separator, then a three-character
                            // revision. A first string holding "...Echo_V8.12.003" reads as
                            // version 8.12, revision 3.
                            nMainFirmwareVersion = Convert.ToSingle(arrayValues[0].Substring(versionIndex + 6, 4));
                            nMainRevision = Convert.ToInt32(arrayValues[0].Substring(versionIndex + 11, 3));
                            // Root CA certificate options need Echo firmware 8.12 or later; at
                            // exactly 8.12 any revision that parses as non-negative qualifies.
                            // 8.11 is refused and 8.13 is accepted whatever its revision.
                            parameters.EnableRootCACerts = (nMainFirmwareVersion > 8.12f) ||
                                (((nMainFirmwareVersion == 8.12f) && (nMainRevision >= 0)));
                        }
                    }
                    else
                    {
                        int count = 0;
                        versionIndex = arrayValues[0].IndexOf("version");
                        if (versionIndex > 0)
                        {
                            // Other monitor types report "version" plus one separator character.
                            // At most four characters after that are taken, fewer when the string
                            // ends sooner, so "...version 6.44" reads as 6.44.
                            count = arrayValues[0].Length - versionIndex - 8;
                            if (count > 4) count = 4;
                            nMainFirmwareVersion = Convert.ToSingle(arrayValues[0].Substring(versionIndex + 8, count));
                        }

                        versionIndex = arrayValues[0].IndexOf("revision");
                        if (versionIndex > 0)
                        {
                            count = arrayValues[0].Length - versionIndex - 8;
                            // The revision runs from the character right after "revision" to the
                            // end of the string. Any text after the number makes Convert.ToInt32
                            // throw, and control goes to the catch below.
                            nMainRevision = Convert.ToInt32(arrayValues[0].Substring(versionIndex + 8, count));
                        }

                        // Non-Echo monitors need firmware 6.44 or later; the revision plays no
                        // part in this test.
                        parameters.EnableRootCACerts = nMainFirmwareVersion >= 6.44f;
                    }

                    if (parameters.EnableRootCACerts)
                    {
                        // Passing the firmware test is not enough. Certificates stay enabled only
                        // when the modem entry at index 5 names one particular cellular module and
                        // carries the expected software prefix; any other modem turns them off.
                        // The reply must therefore hold at least six strings.
                        if (arrayValues[5].Contains("ME910C1-WW"))
                        {
                            // Both substrings are searched in the same element, so the module name
                            // and its software line must arrive together in entry 5.
                            parameters.EnableRootCACerts = arrayValues[5].Contains("SW: 30.01.");
                        }
                        else
                        {
                            parameters.EnableRootCACerts = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // After the message, loading continues and the editor is still filled with the
                    // stored FTP settings below.
                    MessageBox.Show(ex.Message, "Error Uploading Configuration");
                }

                // Ready follows the catch, so it is set on success and failure alike.
                this.SetStatus("Ready");
            }

            // The handler is attached on every path, including when the certificate options were
            // hidden above.
            parameters.RaiseCertificateEvent += this.P_RaiseCertificateEvent;

            // The FlowView server and its two intervals pass straight through, and
            // UpdateEchoDataDelievery writes all three back.
            parameters.FlowViewNormalInterval = device.FlowViewNormalInterval;
            parameters.FlowViewFastInterval = device.FlowViewFastInterval;
            parameters.FlowViewServer = device.FlowViewServer;

            // FtpServers must hold at least two entries.
            parameters.FtpCsvFormat1 = (int)device.FtpServers[0].CsvFormat;
            parameters.FtpEnableOperations1 = device.FtpServers[0].EnableOperations;
            parameters.FtpFastInterval1 = device.FtpServers[0].FastInterval;
            parameters.FtpFolder1 = device.FtpServers[0].Folder;
            parameters.FtpMode1 = (int)device.FtpServers[0].Mode;
            parameters.FtpNormalInterval1 = device.FtpServers[0].NormalInterval;
            parameters.FtpPassword1 = device.FtpServers[0].Password;
            parameters.FtpServer1 = device.FtpServers[0].Server;
            parameters.FtpUsername1 = device.FtpServers[0].Username;
            parameters.FtpsEnabled1 = device.FtpServers[0].EnableFTPs;

            // Server 2's operations flag is not loaded into the editor at all.
            parameters.FtpCsvFormat2 = (int)device.FtpServers[1].CsvFormat;
            parameters.FtpFastInterval2 = device.FtpServers[1].FastInterval;
            parameters.FtpFolder2 = device.FtpServers[1].Folder;
            parameters.FtpMode2 = (int)device.FtpServers[1].Mode;
            parameters.FtpNormalInterval2 = device.FtpServers[1].NormalInterval;
            parameters.FtpPassword2 = device.FtpServers[1].Password;
            parameters.FtpServer2 = device.FtpServers[1].Server;
            parameters.FtpUsername2 = device.FtpServers[1].Username;
            parameters.FtpsEnabled2 = device.FtpServers[1].EnableFTPs;

            // ShowOperations is set only for Echo. Other types keep the control's default
            // visibility.
            switch (this.monitorType)
            {
                case MonitorType.Echo:
                    parameters.ShowOperations = true;
                    break;

                default:
                    // Other monitor types load server 1 with operations cleared, so saving writes
                    // false for them.
                    parameters.FtpEnableOperations1 = false;
                    break;
            }

            this.panelDevice.Controls.Add(parameters);
        }

        /// <summary>
        /// Handles read, send and delete requests for the FTPS root CA certificate. FtpsId 2
        /// selects server 2 and any other id selects server 1. Each action reaches the monitor at
        /// once, so Cancel on the dialog does not undo it. Any other command only resets the
        /// status.
        /// </summary>
        private void P_RaiseCertificateEvent(object sender, CertificateEventArgs e)
        {
            // Commands are compared as exact, case-sensitive strings, so "Read" or "read " falls
            // through to the final Ready.
            if (e.Command == "read")
            {
                byte[] certBuffer = null;
                UploadType uploadType = UploadType.EchoUploadFtps1RootCaCert;
                if (e.FtpsId == 2)
                {
                    uploadType = UploadType.EchoUploadFtps2RootCaCert;
                }
                // For FtpsId 2 the status reads "Read FTPs_2 Root CA Certificate from monitor".
                this.SetStatus("Read FTPs_" + e.FtpsId + " Root CA Certificate from monitor");
                try
                {
                    // A null buffer means the monitor holds no certificate. An exception also
                    // leaves the buffer null, so the save step is skipped in both cases.
                    certBuffer = this.conn.YappComm.EchoUploadFtpsCert(uploadType, null, 32);
                    if (certBuffer == null)
                    {
                        this.SetStatus("No certificate");
                        MessageBox.Show("No certificate found");
                    }
                }
                catch (Exception ex)
                {
                    // The message shows the exception text followed by its HResult in parentheses.
                    MessageBox.Show(ex.Message + "(" + ex.HResult + ")");
                }

                if (certBuffer != null)
                {
                    try
                    {
                        SaveFileDialog fc = new SaveFileDialog();
                        fc.Filter = "PEM files (*.pem;*.crt)|*.pem;*.crt|All files (*.*)|*.*";
                        // Filter index 1 selects the PEM pattern, so .pem and .crt files are
                        // listed first.
                        fc.FilterIndex = 1;
                        // RestoreDirectory makes the dialog put the process's current directory
                        // back after it closes, so choosing a folder here does not change where
                        // relative paths point.
                        fc.RestoreDirectory = true;
                        fc.FileName = "FtpsCert" + e.FtpsId.ToString() + ".pem";
                        // The dialog opens in the folder of the location's configuration file and
                        // proposes FtpsCert1.pem or FtpsCert2.pem.
                        fc.InitialDirectory = Path.GetDirectoryName(this.location.ConfigFile);
                        this.SetStatus("Save certificate to file...");
                        if (fc.ShowDialog() == DialogResult.OK)
                        {
                            // FileMode.Create overwrites an existing file, and the bytes are
                            // written exactly as received.
                            using (FileStream fs = new FileStream(fc.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                            {
                                BinaryWriter w = new BinaryWriter(fs);
                                w.Write(certBuffer, 0, certBuffer.Length);
                                // The writer is never disposed, so this Flush is what moves its
                                // bytes into the stream before the using block closes it.
                                w.Flush();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors in choosing or writing the file show only their message, and the
                        // certificate bytes read from the monitor are discarded.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else if (e.Command == "delete")
            {
                this.SetStatus("Delete FTPs_" + e.FtpsId + " Root CA Certificate from monitor");
                try
                {
                    EchoDownloadType downloadType = EchoDownloadType.EchoDownloadFtps1RootCaCert;
                    if (e.FtpsId == 2)
                    {
                        downloadType = EchoDownloadType.EchoDownloadFtps2RootCaCert;
                    }
                    // A certificate is deleted by downloading a zero-length file into its slot on
                    // the monitor. GetTempFileName already creates that file empty.
                    string emptyFile = Path.GetTempFileName();
                    // Opening and closing the temp file adds no content, so it stays at zero bytes
                    // when it is downloaded.
                    FileStream fs = File.Open(emptyFile, FileMode.Open, FileAccess.Write, FileShare.None);
                    fs.Close();
                    this.conn.YappComm.EchoDownloadFileX(emptyFile, downloadType, this.conn.YappComm.BlocksToStream, null);
                    File.Delete(emptyFile);
                }
                catch (Exception ex)
                {
                    this.SetStatus("Error sending certificate");
                    MessageBox.Show(ex.Message);
                }
            }
            else if (e.Command == "send")
            {
                // The status line shows only the part of the path from the last backslash on.
                this.SetStatus("Send FTPs_" + e.FtpsId + " Root CA Certificate to monitor: .." + e.FileName.Substring(e.FileName.LastIndexOf('\\')));
                try
                {
                    EchoDownloadType downloadType = EchoDownloadType.EchoDownloadFtps1RootCaCert;
                    if (e.FtpsId == 2)
                    {
                        downloadType = EchoDownloadType.EchoDownloadFtps2RootCaCert;
                    }
                    this.conn.YappComm.EchoDownloadFileX(e.FileName, downloadType, this.conn.YappComm.BlocksToStream, null);
                }
                catch (Exception ex)
                {
                    this.SetStatus("Error sending certificate");
                    MessageBox.Show(ex.Message);
                }
            }
            // Runs after every command, so the label always ends at Ready, even right after an
            // error status.
            this.SetStatus("Ready");
        }

        private void LoadEchoAlarm()
        {
            GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm device = (GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm)this.device;

            GARVOVAN.Profile.Utilities.Controls.EchoAlarm parameters = new GARVOVAN.Profile.Utilities.Controls.EchoAlarm();
            parameters.UnitsInformation = this.unitsInformation;

            parameters.LowLevelEnable = device.LowLevelEnable;
            parameters.LowLevelThreshold = device.LowLevelThreshold;
            parameters.HighLevelEnable = device.HighLevelEnable;
            parameters.HighLevelThreshold = device.HighLevelThreshold;
            parameters.HighHighEnable = device.HighHighEnable;
            parameters.HighHighThreshold = device.HighHighThreshold;
            // The enable flags and thresholds for the low, high, high-high, high-flow, overflow,
            // tilt and battery alarms are copied one to one and written back by UpdateEchoAlarm.
            parameters.FullPipeEnable = device.FullPipeEnable;
            // The full-pipe threshold always equals the pipe height given to the form, and
            // UpdateEchoAlarm writes that same height back, so the editor's value is never stored.
            parameters.FullPipeThreshold = this.pipeHeight;
            parameters.HighFlowEnable = device.HighFlowEnable;
            parameters.HighFlowThreshold = device.HighFlowThreshold;
            parameters.OverflowEnable = device.OverflowEnable;
            parameters.TiltEnable = device.TiltEnable;
            parameters.TiltThreshold = device.TiltThreshold;
            parameters.BatteryLowEnable = device.BatteryLowEnable;
            parameters.BatteryLowThreshold = device.BatteryLowThreshold;
            parameters.UnidepthsToAverage = device.UnidepthsToAverage;
     
            // Group enabling depends only on the monitor type. Echo enables tilt and disables high
            // flow, and every other type does the reverse.
            switch (this.monitorType)
            {
                case MonitorType.Echo:
                    parameters.EnableTiltGroup = true;
                    parameters.EnableHighFlowGroup = false;
                    // A threshold below 1.0 counts as unset. Echo monitors default to 6.5 and
                    // others to 7.5, so a stored 0 opens as 6.5 on an Echo and is saved as 6.5 on
                    // OK.
                    if(parameters.BatteryLowThreshold < 1.0f) {
                        parameters.BatteryLowThreshold = 6.5f;
                    }
                    break;

                default:
                    parameters.EnableTiltGroup = false;
                    parameters.EnableHighFlowGroup = true;
                    // The rain-gauge alarm on non-Echo monitors has no battery alarm; it is
                    // disabled and cleared, so saving writes it off.
                    if (device.Type == DeviceType.EchoAlarmRainGauge)
                    {
                        parameters.EnableBatteryLowGroup = false;
                        parameters.BatteryLowEnable = false;
                    }
                    if (parameters.BatteryLowThreshold < 1.0f) {
                        // Example: a stored 0.5 opens as 7.5 on a non-Echo monitor, while a stored
                        // 6.0 is kept.
                        parameters.BatteryLowThreshold = 7.5f;
                    }
                    break;
            }
                    
            this.panelDevice.Controls.Add(parameters);
        }

        private void LoadEchoClock()
        {
            GARVOVAN.Profile.Utilities.XmlConfiguration.EchoClock device = (GARVOVAN.Profile.Utilities.XmlConfiguration.EchoClock)this.device;

            GARVOVAN.Profile.Utilities.Controls.EchoClock parameters = new GARVOVAN.Profile.Utilities.Controls.EchoClock();
            parameters.EnableSyncTime = device.SyncTime;
            // TimeZone holds a system time-zone id, which UpdateEchoClock later resolves with
            // FindSystemTimeZoneById.
            parameters.TimeZone = device.TimeZone;
            // EnableDST is copied only for a non-empty zone id; otherwise the editor keeps its
            // default. device.TimeZone must not be null.
            if (device.TimeZone.Length > 0)
            {
                parameters.EnableDST = device.EnableDST;
            }

            this.panelDevice.Controls.Add(parameters);
        }

        private void LoadEchoAdvanced()
        {
            // The editor is measured before the device cast, so a device of the wrong class still
            // leaves the form resized when the error appears.
            EchoAdvanced parameters = new EchoAdvanced();

            // The form widens by however much the editor is wider than the panel, and OK and
            // Cancel shift right by the same amount. An editor 700 px wide against the 479 px
            // designer panel adds 221 px.
            int deltaWidth = parameters.Width - this.panelDevice.Width;
            this.Width += deltaWidth;
            this.panelDevice.Width += deltaWidth;
            this.buttonOK.Left += deltaWidth;
            this.buttonCancel.Left += deltaWidth;

            // The form height changes by the gap between panel and editor heights. A taller editor
            // makes deltaHeight negative and the form grows; the panel keeps its own height.
            int deltaHeight = this.panelDevice.Height - parameters.Height;
            this.Height -= deltaHeight;

            ConfigureEchoAdvanced device = (ConfigureEchoAdvanced)this.device;

            parameters.NotificationCheckInEnable = device.Notification.CheckInEnable;
            parameters.NotificationCheckInHour = device.Notification.CheckInHour;
            // There are exactly five e-mail and five SMS recipient slots, so the device's
            // recipient lists must hold at least five entries each.
            for (int i = 0; i < 5; i++)
            {
                parameters.SetNotificationEmailReipient(i, device.Notification.EmailRecipients[i].Recipient);
                // A new EchoSmsRecipient is built from each device entry, so the editor never
                // holds the device's own recipient objects.
                parameters.SetNotificationSmsRecipient(i, new EchoSmsRecipient(device.Notification.SmsRecipients[i].Recipient, device.Notification.SmsRecipients[i].StartHour, device.Notification.SmsRecipients[i].EndHour));
            }
            parameters.NotificationSmtpPassword = device.Notification.SmtpPassword;
            parameters.NotificationSmtpSenderAddress = device.Notification.SmtpSenderAddress;
            parameters.NotificationSmtpServer = device.Notification.SmtpServer;
            parameters.NotificationSmtpUsername = device.Notification.SmtpUsername;
            // The e-mail intervals always show as 0 whatever the device holds, so saving writes 0
            // back.
            parameters.NotificationEmailNormalInterval = 0;
            parameters.NotificationEmailFastInterval = 0;

            // Only temperature channel 0 is shown, and UpdateEchoAdvanced saves only that channel.
            parameters.TemperatureStore = device.Temperature.Store[0];
            // BatteryStore is 0 only for "store data without averaging". Every other combination,
            // including StoreData false, shows as 1.
            int battery = 1;
            if (device.Battery.StoreData && !device.Battery.StoreAverage)
            {
                battery = 0;
            }
            parameters.BatteryStore = battery;

            parameters.ModemUsername = device.Modem.Username;
            parameters.ModemPassword = device.Modem.Password;
            parameters.ModemAPNProvider = device.Modem.ApnProvider;
            // The authentication type passes as its enum number and is cast back to
            // CellularModemAuthentication on save.
            parameters.ModemAuthenticationType = (int)device.Modem.AuthenticationType;

            // Diagnostics, the accelerometer hooks and the default SMTP sender depend on monitor
            // type. Any other type keeps the control's defaults for all three.
            switch (this.monitorType)
            {
                case MonitorType.RainAlertIII:
                    parameters.EnableDiagnostics = false;
                    // An empty sender, or one starting with "ECHO", gets this monitor's default
                    // address. A sender starting with any other text is kept.
                    if ((parameters.NotificationSmtpSenderAddress == string.Empty) || parameters.NotificationSmtpSenderAddress.StartsWith("ECHO"))
                    {
                        parameters.NotificationSmtpSenderAddress = "RainAlert@mail.example";
                    }
                    break;
                case MonitorType.TritonPlus:
                    parameters.EnableDiagnostics = false;
                    // Same rule as above: an empty sender or one starting with "ECHO" is replaced.
                    if ((parameters.NotificationSmtpSenderAddress == string.Empty) || parameters.NotificationSmtpSenderAddress.StartsWith("ECHO"))
                    {
                        parameters.NotificationSmtpSenderAddress = "TritonPlus@mail.example";
                    }
                    break;
                case MonitorType.Echo:
                    // Accelerometer read and set need a live connection. Both handlers cast
                    // panelDevice.Controls[0] to EchoAdvanced, which holds because only this
                    // editor subscribes them.
                    if (this.conn != null)
                    {
                        parameters.EnableDiagnostics = true;
                        parameters.readAccelerometer += this.ReadEchoAccelerometer;
                        parameters.setAccelerometer += this.SetEchoAccelerometer;
                    }
                    else
                    {
                        parameters.EnableDiagnostics = false;
                    }
                    // For MonitorType.Echo an empty sender or one starting with "RainAlert" is
                    // replaced; a sender starting with "TritonPlus" is kept unchanged.
                    if ((parameters.NotificationSmtpSenderAddress == string.Empty) || parameters.NotificationSmtpSenderAddress.StartsWith("RainAlert"))
                    {
                        parameters.NotificationSmtpSenderAddress = "ECHO@mail.example";
                    }
                    break;
                default:
                    break;
            }

            this.panelDevice.Controls.Add(parameters);
        }

        /// <summary>
        /// Runs when the EchoAdvanced editor raises readAccelerometer. Without a YappComm it does
        /// nothing, leaving the displayed results as they were.
        /// </summary>
        private void ReadEchoAccelerometer()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if ((this.conn != null) && (this.conn.YappComm != null))
                {
                    ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
                    // The result is cast to EchoAccelerometerResults. Any other result type throws
                    // and appears in the error message below.
                    EchoAccelerometerResults results = (EchoAccelerometerResults)r.ReadEchoAccelerometer();

                    EchoAdvanced advanced = (EchoAdvanced)this.panelDevice.Controls[0];
                    List<string> accelResults = new List<string>();
                    // Values are formatted with their default ToString, without unit scaling.
                    accelResults.Add(String.Format("X: {0}", results.X));
                    accelResults.Add(String.Format("Y: {0}", results.Y));
                    accelResults.Add(String.Format("Z: {0}", results.Z));
                    accelResults.Add(String.Format("X Ref: {0}", results.XReference));
                    accelResults.Add(String.Format("Y Ref: {0}", results.YReference));
                    accelResults.Add(String.Format("Z Ref: {0}", results.ZReference));
                    accelResults.Add(String.Format("Tilt: {0}", results.Tilt));
                    accelResults.Add(String.Format("Tilt Detect: {0}", results.TiltDetected));
                    advanced.SetAccelerometerResults(accelResults);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Error reading accelerometer: {0}", ex.Message));
            }
            finally
            {
                // The cursor is reset in finally, so a failed read does not leave the wait cursor
                // showing.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Follows the read flow above, but only the three reference values come back for display.
        /// </summary>
        private void SetEchoAccelerometer()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if ((this.conn != null) && (this.conn.YappComm != null))
                {
                    ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
                    EchoAccelerometerResults results = (EchoAccelerometerResults)r.SetEchoAccelerometer();

                    EchoAdvanced advanced = (EchoAdvanced)this.panelDevice.Controls[0];
                    List<string> accelResults = new List<string>();
                    accelResults.Add(String.Format("X Ref: {0}", results.XReference));
                    accelResults.Add(String.Format("Y Ref: {0}", results.YReference));
                    accelResults.Add(String.Format("Z Ref: {0}", results.ZReference));
                    advanced.SetAccelerometerResults(accelResults);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Error setting accelerometer: {0}", ex.Message));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void LoadEchoRain()
        {
            ConfigureEchoRain device = (ConfigureEchoRain)this.device;

            EchoRainGauge parameters = new EchoRainGauge();
            parameters.UnitsInformation = this.unitsInformation;

            // Rain per tip, intensity interval and the two intensity logging flags pass straight
            // through. UpdateEchoRain narrows the interval to short on save.
            parameters.RainPerTip = device.Rain.RainPerTip;
            parameters.RainIntensityInterval = device.Rain.IntensityInterval;
            parameters.LogUK = device.Rain.LogUKIntensity;
            parameters.LogIntensity = device.Rain.LogIntensity;
            // Mode is synchronous whenever LogAsynchronous is false.
            parameters.DataLoggingMode = (short)(device.Rain.LogAsynchronous ? DataLoggingMode.Asynchronous : DataLoggingMode.Synchronous);

            parameters.AlarmEnable = device.Alarm.RainEnable;
            parameters.AlarmThreshold = device.Alarm.RainThreshold;
            parameters.AlarmReturnToNormal = device.Alarm.RainReturnToNormal;
            // The editor is added before the initial rain read, so a failed read still leaves a
            // usable editor; the error reaches the Load handler's message.
            this.panelDevice.Controls.Add(parameters);

            if (this.conn != null)
            {
                this.SetStatus("Reading initial rain");
                ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
                // This initial read passes false, while ReadEchoRain passes true for the Read
                // button.
                RainX6Results rainResults = (RainX6Results)r.ReadEchoRain(this.device, false);
                // The raw total is kept without unit scaling.
                this.initialRain = rainResults.Rain;
                this.SetStatus("Ready");
            }
        }

        /// <summary>
        /// Writes the editor's values into the same Device object the caller passed in, then closes
        /// with OK. Cancel gets its DialogResult from the designer and skips all of this, leaving
        /// the device unchanged. Types with no case here close with OK but change nothing.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            switch (this.device.Type)
            {
                case DeviceType.SurfaceCombo:
                case DeviceType.SurfaceCombo1:
                    this.UpdateSurfaceCombo();
                    break;

                case DeviceType.SmartDepthCombo:
                case DeviceType.SmartDepthCombo1:
                    this.UpdateSmartDepth();
                    break;

                case DeviceType.Flow:
                case DeviceType.FlowShark:
                    this.UpdateFlow();
                    break;

                case DeviceType.Limit:
                case DeviceType.FlowLoss:
                    this.UpdateFlowLoss();
                    break;

                case DeviceType.LongRange:
                case DeviceType.EchoLongRangeDepth:
                    // The same monitor-type choice as in Load, so the editor in the panel is the
                    // class this Update expects.
                    if (this.monitorType == MonitorType.Echo)
                    {
                        this.UpdateEchoLongRangeDepth();
                    }
                    else
                    {
                        this.UpdateTritonLongRangeDepth();
                    }
                    break;

                case DeviceType.EchoRain:
                    this.UpdateEchoRain();
                    break;

                case DeviceType.EchoAdvanced:
                    this.UpdateEchoAdvanced();
                    break;

                case DeviceType.EchoDataDelivery:
                    this.UpdateEchoDataDelievery();
                    break;

                case DeviceType.EchoClock:
                    this.UpdateEchoClock();
                    break;

                case DeviceType.EchoAlarm:
                case DeviceType.EchoAlarmRainGauge:
                    this.UpdateEchoAlarm();
                    break;

                case DeviceType.Sampler:
                    this.UpdateSampler();
                    break;

                case DeviceType.Inclinometer:
                    this.UpdateInclinometer();
                    break;

                case DeviceType.PeakCombo:
                case DeviceType.PeakCombo1:
                    this.UpdatePeakCombo();
                    break;

                case DeviceType.PeakComboSL:
                case DeviceType.PeakComboSL1:
                    this.UpdatePeakComboSL();
                    break;

                case DeviceType.ProfilerCombo:
                case DeviceType.ProfilerCombo1:
                    this.UpdateProfilerCombo();
                    break;

                default:
                    break;
            }

            // Setting DialogResult closes the modal form. If an Update method throws before this
            // line, the form stays open and any fields assigned before the exception remain
            // changed on the device.
            this.DialogResult = DialogResult.OK;
        }

        private void UpdateSampler()
        {
            // Samples per wakeup, sampling type, trigger and delay go back without conversion.
            TritonSampler device = (TritonSampler)this.device;

            SamplerParameters parameters = (SamplerParameters)this.panelDevice.Controls[0];
            device.SamplesPerWakeup = parameters.SamplesPerWakeup;
            device.SamplingType = parameters.Sampling;
            device.Trigger = parameters.SamplingTrigger;
            device.Delay = parameters.SamplingDelay;
        }

        private void UpdateInclinometer()
        {
            TritonInclinometer device = (TritonInclinometer)this.device;

            InclinometerParameters parameters = (InclinometerParameters)this.panelDevice.Controls[0];
            device.StoreData = parameters.StoreData;
            device.Threshold = parameters.Threshold;
        }

        private void UpdateSurfaceCombo()
        {
            TritonSurface device = (TritonSurface)this.device;
            SurfaceCombo combo = (SurfaceCombo)this.panelDevice.Controls[0];

            // The short casts run unchecked, so an int outside the short range, such as 40000,
            // would become -25536 instead of throwing.
            device.Channel = (short)combo.Channel;
            device.PhysicalOffset = combo.PhysicalOffset;

            device.TemperatureSensor = (ComboWhichTemperature)combo.Temperature.Sensor;
            device.TemperatureStoreData = combo.Temperature.StoreData;

            device.UltrasonicDisableSurchargeDetection = combo.Ultrasonic.DisableSurchargeDetection;
            device.UltrasonicDacGain = (short)combo.Ultrasonic.DacGain;
            // UltrasonicEnable is always written true, whatever the control shows.
            device.UltrasonicEnable = true;
            device.UltrasonicElectronicOffset = combo.Ultrasonic.ElectronicOffset;
            // Blanking returns through float, so a blanking loaded as 12 from a stored 12.6 is
            // saved as 12.0 unless it was edited.
            device.UltrasonicBlanking = (float)combo.Ultrasonic.Blanking;
            device.UltrasonicMode = (short)combo.Ultrasonic.Mode;
            device.UltrasonicStoreData = combo.Ultrasonic.StoreData;

            device.VelocityEnable = combo.Velocity.Enable;
            device.VelocityStoreData = combo.Velocity.StoreData;
            // The double cast first narrows sensitivity to the short range, then widens it back to
            // the int property.
            device.VelocitySensitivity = (int)(short)combo.Velocity.Sensitivity;
            device.VelocityDirection = (short)combo.Velocity.Direction;
            device.VelocityFlowType = (short)combo.Velocity.FlowType;
            device.VelocityFrequency = combo.Velocity.Frequency;
            device.VelocityMaximum = combo.Velocity.MaximumVelocity;
            device.VelocityDacGain = (float)combo.Velocity.DacGain;
            device.VelocityPingAmplitude = (float)combo.Velocity.PingAmplitude;
            device.VelocityScrubbing = combo.Velocity.EnableScrubbing;
            device.VelocityGain = combo.Velocity.Gain;

            device.PressureEnable = combo.Pressure.Enable;
            device.PressureElectronicOffset = combo.Pressure.ElectronicOffset;
            device.PressureStoreData = combo.Pressure.StoreData;
            device.PressureCalibration = combo.Pressure.AutomaticCalibration;

            device.SurfaceVelocityDacGain = (float)combo.DownwardVelocity.DacGain;
            device.SurfaceVelocityDirection = (short)combo.DownwardVelocity.Direction;
            device.SurfaceVelocityDuration = (float)combo.DownwardVelocity.Duration;
            device.SurfaceVelocityEnable = combo.DownwardVelocity.Enable;
            // Frequency is narrowed to short before widening to float.
            device.SurfaceVelocityFrequency = (float)(short)combo.DownwardVelocity.Frequency;
            device.SurfaceVelocityMaximum = combo.DownwardVelocity.MaximumVelocity;
            device.SurfaceVelocityPingAmplitude = (float)combo.DownwardVelocity.PingAmplitude;
            device.SurfaceVelocitySensitivity = (int)(short)combo.DownwardVelocity.Sensitivity;
            device.SurfaceVelocityStoreData = combo.DownwardVelocity.StoreData;
            device.SurfaceVelocityScrubbing = combo.DownwardVelocity.EnableScrubbing;
            device.SurfaceVelocityGain = combo.DownwardVelocity.Gain;
        }

        private void UpdateSmartDepth()
        {
            TritonSmartBat device = (TritonSmartBat)this.device;
            ComboUltrasonicBatParameters parameters = (ComboUltrasonicBatParameters)this.panelDevice.Controls[0];

            // Smart depth saves channel, offset, temperature and ultrasonic settings, the same set
            // that LoadSmartDepth filled.
            device.Channel = (short)parameters.Channel;
            device.PhysicalOffset = parameters.PhysicalOffset;

            device.TemperatureSensor = (ComboWhichTemperature)parameters.Temperature.Sensor;
            device.TemperatureStoreData = parameters.Temperature.StoreData;

            device.UltrasonicDisableSurchargeDetection = parameters.Ultrasonic.DisableSurchargeDetection;
            device.UltrasonicDacGain = (short)parameters.Ultrasonic.DacGain;
            device.UltrasonicEnable = true;
            device.UltrasonicElectronicOffset = parameters.Ultrasonic.ElectronicOffset;
            device.UltrasonicBlanking = (float)parameters.Ultrasonic.Blanking;
            device.UltrasonicMode = (short)parameters.Ultrasonic.Mode;
            device.UltrasonicStoreData = parameters.Ultrasonic.StoreData;
        }

        private void UpdatePeakCombo()
        {
            TritonPeak device = (TritonPeak)this.device;

            PeakCombo combo = (PeakCombo)this.panelDevice.Controls[0];
            device.Channel = (short)combo.Channel;
            device.PhysicalOffset = combo.PhysicalOffset;

            device.TemperatureSensor = (ComboWhichTemperature)combo.Temperature.Sensor;
            device.TemperatureStoreData = combo.Temperature.StoreData;

            device.UltrasonicElectronicOffset = combo.Ultrasonic.ElectronicOffset;
            device.UltrasonicDacGain = combo.Ultrasonic.DacGain;
            // Deadband and the ultrasonic ping amplitude are narrowed to short. The velocity
            // DacGain and PingAmplitude below widen to float instead.
            device.UltrasonicDeadband = (short)combo.Ultrasonic.Deadband;
            device.UltrasonicEnable = combo.Ultrasonic.Enable;
            // The ultrasonic and velocity tabs both edit VelocityFlowType. The velocity tab's
            // value is assigned a few lines later and is the one stored.
            device.VelocityFlowType = (short)combo.Ultrasonic.FlowType;
            device.UltrasonicPingAmplitude = (short)combo.Ultrasonic.PingAmplitude;
            device.UltrasonicStoreData = combo.Ultrasonic.StoreData;

            device.VelocityEnable = combo.Velocity.Enable;
            device.VelocityStoreData = combo.Velocity.StoreData;
            device.VelocitySensitivity = (int)(short)combo.Velocity.Sensitivity;
            device.VelocityScrubbing = combo.Velocity.EnableScrubbing;
            device.VelocityDirection = (short)combo.Velocity.Direction;
            device.VelocityFlowType = (short)combo.Velocity.FlowType;
            device.VelocityFrequency = combo.Velocity.Frequency;
            device.VelocityMaximum = combo.Velocity.MaximumVelocity;
            // The velocity DacGain and PingAmplitude, which LoadPeakCombo truncated to int, are
            // saved back as whole-number floats.
            device.VelocityDacGain = (float)combo.Velocity.DacGain;
            device.VelocityPingAmplitude = (float)combo.Velocity.PingAmplitude;
            device.VelocityGain = combo.Velocity.Gain;

            device.PressureEnable = combo.Pressure.Enable;
            device.PressureElectronicOffset = combo.Pressure.ElectronicOffset;
            device.PressureStoreData = combo.Pressure.StoreData;
            device.PressureCalibration = combo.Pressure.AutomaticCalibration;
        }

        private void UpdateProfilerCombo()
        {
            TritonAvGated device = (TritonAvGated)this.device;

            ProfilerCombo combo = (ProfilerCombo)this.panelDevice.Controls[0];
            device.Channel = (short)combo.Channel;
            device.PhysicalOffset = combo.PhysicalOffset;

            device.TemperatureSensor = (ComboWhichTemperature)combo.Temperature.Sensor;
            device.TemperatureStoreData = combo.Temperature.StoreData;

            device.UltrasonicElectronicOffset = combo.Ultrasonic.ElectronicOffset;
            device.UltrasonicDacGain = combo.Ultrasonic.DacGain;
            device.UltrasonicDeadband = (short)combo.Ultrasonic.Deadband;
            device.UltrasonicEnable = combo.Ultrasonic.Enable;
            // As in UpdatePeakCombo, the velocity tab's flow type assigned below overwrites this
            // one.
            device.VelocityFlowType = (short)combo.Ultrasonic.FlowType;
            device.UltrasonicPingAmplitude = (short)combo.Ultrasonic.PingAmplitude;
            device.UltrasonicStoreData = combo.Ultrasonic.StoreData;

            device.VelocityEnable = combo.Velocity.Enable;
            device.VelocityStoreData = combo.Velocity.StoreData;
            device.VelocityDirection = (short)combo.Velocity.Direction;
            device.VelocityFlowType = (short)combo.Velocity.FlowType;
            device.VelocityMinimum = combo.Velocity.MinimumVelocity;
            device.VelocityMaximum = combo.Velocity.MaximumVelocity;
            // VelocityAcquisition passes through short before returning to int, as sensitivity
            // does elsewhere.
            device.VelocityAcquisition = (int)(short)combo.Velocity.DataAcquisition;
            device.VelocityDacGain = (float)combo.Velocity.DacGain;
            device.VelocityPingAmplitude = (float)combo.Velocity.PingAmplitude;
            device.VelocityScrubbing = combo.Velocity.EnableScrubbing;

            device.PressureEnable = combo.Pressure.Enable;
            device.PressureElectronicOffset = combo.Pressure.ElectronicOffset;
            device.PressureStoreData = combo.Pressure.StoreData;
            device.PressureCalibration = combo.Pressure.AutomaticCalibration;
        }

        private void UpdatePeakComboSL()
        {
            TritonPeakSlimLine device = (TritonPeakSlimLine)this.device;

            PeakComboSL combo = (PeakComboSL)this.panelDevice.Controls[0];
            device.Channel = (short)combo.Channel;
            device.PhysicalOffset = combo.PhysicalOffset;

            device.TemperatureSensor = (ComboWhichTemperature)combo.Temperature.Sensor;
            device.TemperatureStoreData = combo.Temperature.StoreData;

            device.UltrasonicElectronicOffset = combo.Ultrasonic.ElectronicOffset;
            device.UltrasonicDacGain = combo.Ultrasonic.DacGain;
            device.UltrasonicDeadband = (short)combo.Ultrasonic.Deadband;
            device.UltrasonicEnable = combo.Ultrasonic.Enable;
            // As in UpdatePeakCombo, the velocity tab's flow type assigned below overwrites this
            // one.
            device.VelocityFlowType = (short)combo.Ultrasonic.FlowType;
            device.UltrasonicPingAmplitude = (short)combo.Ultrasonic.PingAmplitude;
            device.UltrasonicStoreData = combo.Ultrasonic.StoreData;

            device.VelocityEnable = combo.Velocity.Enable;
            device.VelocityStoreData = combo.Velocity.StoreData;
            device.VelocitySensitivity = (int)(short)combo.Velocity.Sensitivity;
            device.VelocityScrubbing = combo.Velocity.EnableScrubbing;
            device.VelocityDirection = (short)combo.Velocity.Direction;
            device.VelocityFlowType = (short)combo.Velocity.FlowType;
            device.VelocityFrequency = combo.Velocity.Frequency;
            device.VelocityMaximum = combo.Velocity.MaximumVelocity;
            device.VelocityDacGain = (float)combo.Velocity.DacGain;
            device.VelocityPingAmplitude = (float)combo.Velocity.PingAmplitude;
            device.VelocityGain = combo.Velocity.Gain;
        }

        private void UpdateTritonLongRangeDepth()
        {
            TritonLongRangeDepth device = (TritonLongRangeDepth)this.device;

            LongRangeParameters parameters = (LongRangeParameters)this.panelDevice.Controls[0];
            device.PhysicalOffset = parameters.PhysicalOffset;
            device.ElectronicOffset = parameters.ElectronicOffset;
            device.Channel = (short)parameters.Channel;
            device.Blanking = parameters.Blanking;
            // Power, Frequency and GainControl are assigned without casts, mirroring
            // LoadTritonLongRangeDepth.
            device.Power = parameters.Power;
            device.Frequency = parameters.Frequency;
            device.GainControl = parameters.GainControl;
            device.DisableCapacitance = parameters.DisableCapacitance;
            device.LogCapacitance = parameters.LogCapacitance;
            device.StoreData = parameters.StoreData;
            // The editor's short becomes LongRangeWhichTemperature through int, reversing the
            // conversion in LoadTritonLongRangeDepth.
            device.TemperatureSensor = (LongRangeWhichTemperature)(int)parameters.TemperatureSensor;
            device.CompensatedTemperatureMarch = parameters.MarchTemperature;
            device.CompensatedTemperatureSeptember = parameters.SeptemberTemperature;
            device.SurchargeThreshold = parameters.SurchargeThreshold;
        }

        private void UpdateFlow()
        {
            TritonFlow device = (TritonFlow)this.device;

            FlowParameters parameters = (FlowParameters)this.panelDevice.Controls[0];
            // Only StoreData goes back to the device.
            device.StoreData = parameters.StoreData;
        }

        private void UpdateFlowLoss()
        {
            TritonFlowLoss device = (TritonFlowLoss)this.device;

            FlowLossParameters parameters = (FlowLossParameters)this.panelDevice.Controls[0];
            // The editor's integers are cast straight back to the enums, so its item order must
            // match the enum values.
            device.FlowLossType = (FlowLossType)parameters.FlowLossType;
            device.Sensitivity = (FlowLossSensitivity)parameters.Sensitivity;
            device.Percent = parameters.Percent;
            device.ClearPatternHistory = parameters.ClearPatternHistory;
        }

        private void UpdateEchoLongRangeDepth()
        {
            GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth device = (GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth)this.device;

            GARVOVAN.Profile.Utilities.Controls.EchoLongRangeDepth parameters = (GARVOVAN.Profile.Utilities.Controls.EchoLongRangeDepth)this.panelDevice.Controls[0];
            device.PhysicalOffset = parameters.PhysicalOffset;
            device.Blanking = parameters.Blanking;
            // Power returns to short, reversing the widening in LoadEchoLongRangeDepth.
            device.Power = (short)parameters.Power;
            device.GainControl = parameters.GainControl;
            device.StoreData = parameters.StoreData;
            device.PressureStore = parameters.PressureStore;
            device.CompensatedTemperatureMarch = parameters.CompensatedMarch;
            device.CompensatedTemperatureSeptember = parameters.CompensatedSeptember;
            // The editor's int is cast straight to the enum, with no intermediate cast as in the
            // Triton path.
            device.TemperatureSensor = (LongRangeWhichTemperature)parameters.TemperatureSensor;
            device.HoldLastValue = parameters.UnidepthHoldLastValue;
            device.ElectronicOffset = parameters.ElectronicOffset;
        }

        private void UpdateEchoDataDelievery()
        {
            GARVOVAN.Profile.Utilities.XmlConfiguration.EchoDataDelivery device = (GARVOVAN.Profile.Utilities.XmlConfiguration.EchoDataDelivery)this.device;

            GARVOVAN.Profile.Utilities.Controls.EchoDataDelivery parameters = (GARVOVAN.Profile.Utilities.Controls.EchoDataDelivery)this.panelDevice.Controls[0];
            device.FlowViewServer = parameters.FlowViewServer;
            device.FlowViewNormalInterval = parameters.FlowViewNormalInterval;
            device.FlowViewFastInterval = parameters.FlowViewFastInterval;

            // CsvFormat and Mode are cast back from the editor's integers, so the editor's item
            // order must match EchoCsvFormat and FtpMode.
            device.FtpServers[0].CsvFormat = (EchoCsvFormat)parameters.FtpCsvFormat1;
            device.FtpServers[0].EnableOperations = parameters.FtpEnableOperations1;
            device.FtpServers[0].FastInterval = parameters.FtpFastInterval1;
            device.FtpServers[0].Folder = parameters.FtpFolder1;
            device.FtpServers[0].Mode = (FtpMode)parameters.FtpMode1;
            device.FtpServers[0].NormalInterval = parameters.FtpNormalInterval1;
            device.FtpServers[0].Password = parameters.FtpPassword1;
            device.FtpServers[0].Server = parameters.FtpServer1;
            device.FtpServers[0].Username = parameters.FtpUsername1;
            device.FtpServers[0].EnableFTPs = parameters.FtpsEnabled1;

            device.FtpServers[1].CsvFormat = (EchoCsvFormat)parameters.FtpCsvFormat2;
            device.FtpServers[1].FastInterval = parameters.FtpFastInterval2;
            device.FtpServers[1].Folder = parameters.FtpFolder2;
            device.FtpServers[1].Mode = (FtpMode)parameters.FtpMode2;
            device.FtpServers[1].NormalInterval = parameters.FtpNormalInterval2;
            device.FtpServers[1].Password = parameters.FtpPassword2;
            device.FtpServers[1].Server = parameters.FtpServer2;
            device.FtpServers[1].Username = parameters.FtpUsername2;
            // Server 2 never has operations enabled. Server 1 follows its checkbox.
            device.FtpServers[1].EnableOperations = false;
            device.FtpServers[1].EnableFTPs = parameters.FtpsEnabled2;
        }

        private void UpdateEchoClock()
        {
            GARVOVAN.Profile.Utilities.XmlConfiguration.EchoClock device = (GARVOVAN.Profile.Utilities.XmlConfiguration.EchoClock)this.device;

            GARVOVAN.Profile.Utilities.Controls.EchoClock parameters = (GARVOVAN.Profile.Utilities.Controls.EchoClock)this.panelDevice.Controls[0];
            // SyncTime, TimeZone and EnableDST are stored before the lookup below, so they are
            // already changed if that lookup throws.
            device.SyncTime = parameters.EnableSyncTime;
            device.TimeZone = parameters.TimeZone;
            device.EnableDST = parameters.EnableDST;

            // The id comes from the clock editor. An id this machine does not know throws here,
            // and buttonOK_Click then stops before DialogResult is set.
            TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById(device.TimeZone);

            // TimeSpan.ToString gives the standard-time offset as [-]hh:mm:ss with no plus sign.
            // UTC-5 becomes "-05:00:00" and UTC+5:30 becomes "05:30:00"; daylight saving is never
            // included here.
            device.UTCOffset = timeZone.BaseUtcOffset.ToString();

            if (device.EnableDST)
            {
                // Current UTC plus the base offset gives local standard time. It is used only to
                // pick the adjustment rule in force today.
                DateTime dateTime = DateTime.UtcNow + timeZone.BaseUtcOffset;
                // Stays null when no rule covers today, which leads to the else branch that turns
                // DST off.
                TimeZoneInfo.AdjustmentRule timeZoneRule = null;
                foreach (var rule in timeZone.GetAdjustmentRules())
                {
                    // Both bounds are exclusive and the loop does not break, so if rules
                    // overlapped, the last matching rule listed would be the one kept.
                    if ((rule.DateStart < dateTime) && (rule.DateEnd > dateTime))
                    {
                        timeZoneRule = rule;
                    }
                }

                if (timeZoneRule != null)
                {
                    TimeZoneInfo.TransitionTime startTransition = timeZoneRule.DaylightTransitionStart;
                    TimeZoneInfo.TransitionTime endTransition = timeZoneRule.DaylightTransitionEnd;

                    // The delta is stored in hours: 1.0 for a one-hour shift, 0.5 for thirty
                    // minutes.
                    device.DSTRule.Delta = (float)timeZoneRule.DaylightDelta.TotalHours;
                    // The rule's own validity range is stored. An adjustment rule with no end
                    // reports DateTime.MaxValue.Date as DateEnd.
                    device.DSTRule.Start = timeZoneRule.DateStart;
                    device.DSTRule.End = timeZoneRule.DateEnd;

                    // Month, week and day are copied exactly as TransitionTime exposes them; in
                    // that type, week 5 means the last week of the month.
                    device.DSTRule.TransitionStart.Month = (short)startTransition.Month;
                    device.DSTRule.TransitionStart.Week = (short)startTransition.Week;
                    device.DSTRule.TransitionStart.Day = (short)startTransition.Day;
                    // TimeOfDay is a DateTime whose date part carries no meaning; only hour,
                    // minute and second are kept.
                    device.DSTRule.TransitionStart.Hour = (short)startTransition.TimeOfDay.Hour;
                    device.DSTRule.TransitionStart.Minute = (short)startTransition.TimeOfDay.Minute;
                    device.DSTRule.TransitionStart.Second = (short)startTransition.TimeOfDay.Second;

                    device.DSTRule.TransitionEnd.Month = (short)endTransition.Month;
                    device.DSTRule.TransitionEnd.Week = (short)endTransition.Week;
                    device.DSTRule.TransitionEnd.Day = (short)endTransition.Day;
                    // The end transition is copied field by field in the same way as the start.
                    device.DSTRule.TransitionEnd.Hour = (short)endTransition.TimeOfDay.Hour;
                    device.DSTRule.TransitionEnd.Minute = (short)endTransition.TimeOfDay.Minute;
                    device.DSTRule.TransitionEnd.Second = (short)endTransition.TimeOfDay.Second;
                }
                else
                {
                    // A zone with no rule covering today saves with DST off, even when the box was
                    // ticked. That includes zones that never observe daylight saving and zones
                    // whose rules have ended.
                    device.EnableDST = false;
                }
            }
        }

        private void UpdateEchoAlarm()
        {
            GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm device = (GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm)this.device;

            GARVOVAN.Profile.Utilities.Controls.EchoAlarm parameters = (GARVOVAN.Profile.Utilities.Controls.EchoAlarm)this.panelDevice.Controls[0];
            // Every alarm enable and threshold follows the editor except the full-pipe threshold,
            // which is set from the form's pipe height.
            device.LowLevelEnable = parameters.LowLevelEnable;
            device.LowLevelThreshold = parameters.LowLevelThreshold;
            device.HighLevelEnable = parameters.HighLevelEnable;
            device.HighLevelThreshold = parameters.HighLevelThreshold;
            device.HighHighEnable = parameters.HighHighEnable;
            device.HighHighThreshold = parameters.HighHighThreshold;
            device.FullPipeEnable = parameters.FullPipeEnable;
            device.FullPipeThreshold = this.pipeHeight;
            device.HighFlowEnable = parameters.HighFlowEnable;
            device.HighFlowThreshold = parameters.HighFlowThreshold;
            device.OverflowEnable = parameters.OverflowEnable;
            // UnidepthsToAverage is saved as the editor shows it, with no range check here.
            device.UnidepthsToAverage = parameters.UnidepthsToAverage;
            device.TiltEnable = parameters.TiltEnable;
            device.TiltThreshold = parameters.TiltThreshold;
            device.BatteryLowEnable = parameters.BatteryLowEnable;
            device.BatteryLowThreshold = parameters.BatteryLowThreshold;
        }

        private void UpdateEchoAdvanced()
        {
            ConfigureEchoAdvanced device = (ConfigureEchoAdvanced)this.device;

            EchoAdvanced parameters = (EchoAdvanced)this.panelDevice.Controls[0];
            // StoreData is always set on save and only StoreAverage follows the selection. So a
            // device loaded with StoreData false comes back with both flags true.
            device.Battery.StoreAverage = parameters.BatteryStore == 1;
            device.Battery.StoreData = true;
            device.Temperature.Store[0] = parameters.TemperatureStore;
            // Temperature channel 0 is always enabled on save.
            device.Temperature.Enable[0] = true;
            device.Notification.CheckInEnable = parameters.NotificationCheckInEnable;
            device.Notification.CheckInHour = (short)parameters.NotificationCheckInHour;
            for (int i = 0; i < 5; i++)
            {
                // E-mail recipients are replaced with new objects, while SMS recipients are
                // updated in place and must already exist.
                device.Notification.EmailRecipients[i] = new EchoEmailRecipient();
                device.Notification.EmailRecipients[i].Recipient = parameters.GetNotificationEmailReipient(i);
                EchoSmsRecipient smsRecipient = parameters.GetNotificationSmsReipient(i);
                device.Notification.SmsRecipients[i].Recipient = smsRecipient.Recipient;
                device.Notification.SmsRecipients[i].StartHour = smsRecipient.StartHour;
                device.Notification.SmsRecipients[i].EndHour = smsRecipient.EndHour;
            }
            device.Notification.SmtpPassword = parameters.NotificationSmtpPassword;
            device.Notification.SmtpSenderAddress = parameters.NotificationSmtpSenderAddress;
            device.Notification.SmtpServer = parameters.NotificationSmtpServer;
            device.Notification.SmtpUsername = parameters.NotificationSmtpUsername;
            device.Notification.EmailNormalInterval = parameters.NotificationEmailNormalInterval;
            device.Notification.EmailFastInterval = parameters.NotificationEmailFastInterval;

            // The modem settings are written back in the reverse of the order in which
            // LoadEchoAdvanced read them.
            device.Modem.AuthenticationType = (CellularModemAuthentication)parameters.ModemAuthenticationType;
            device.Modem.ApnProvider = parameters.ModemAPNProvider;
            device.Modem.Username = parameters.ModemUsername;
            device.Modem.Password = parameters.ModemPassword;
        }

        private void UpdateEchoRain()
        {
            ConfigureEchoRain device = (ConfigureEchoRain)this.device;

            EchoRainGauge parameters = (EchoRainGauge)this.panelDevice.Controls[0];
            // Rain settings map one to one, except IntensityInterval, which is narrowed to short.
            device.Rain.LogIntensity = parameters.LogIntensity;
            device.Rain.RainPerTip = parameters.RainPerTip;
            device.Rain.IntensityInterval = (short)parameters.RainIntensityInterval;
            device.Rain.LogUKIntensity = parameters.LogUK;
            // Both flags come from one mode value, so at most one of them is set.
            device.Rain.LogAsynchronous = (parameters.DataLoggingMode == (short)DataLoggingMode.Asynchronous);
            device.Rain.LogSynchronous = (parameters.DataLoggingMode == (short)DataLoggingMode.Synchronous);

            device.Alarm.RainEnable = parameters.AlarmEnable;
            // The rain alarm's enable flag, threshold and return-to-normal value pass straight
            // back to device.Alarm.
            device.Alarm.RainThreshold = parameters.AlarmThreshold;
            device.Alarm.RainReturnToNormal = parameters.AlarmReturnToNormal;
        }

        /// <summary>
        /// These are the types that can take a live diagnostic reading; the constructor hides Read
        /// and the results for every other type.
        /// </summary>
        private bool IsDiagnosticsAvailable(DeviceType type)
        {
            // These cases match those in buttonRead_Click, so every type that shows Read has a
            // reader. A type added here needs a case there too.
            bool avail = false;
            switch (type)
            {
                case DeviceType.PeakCombo:
                case DeviceType.ProfilerCombo:
                case DeviceType.SurfaceCombo:
                case DeviceType.SmartDepthCombo:
                case DeviceType.PeakCombo1:
                case DeviceType.ProfilerCombo1:
                case DeviceType.SurfaceCombo1:
                case DeviceType.SmartDepthCombo1:
                case DeviceType.PeakComboSL:
                case DeviceType.PeakComboSL1:
                case DeviceType.LongRange:
                case DeviceType.EchoLongRangeDepth:
                case DeviceType.EchoRain:
                    avail = true;
                    break;

                default:
                    break;
            }

            return avail;
        }

        /// <summary>
        /// Runs the reading for device.Type. Errors appear as a message box, and the finally block
        /// resets the status and cursor either way.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            // The list is cleared before the try, so a failed read leaves it empty rather than
            // showing the previous result.
            this.listBoxResults.Items.Clear();
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                switch (this.device.Type)
                {
                    case DeviceType.PeakCombo:
                    case DeviceType.PeakCombo1:
                        this.ReadPeakCombo();
                        break;

                    case DeviceType.PeakComboSL:
                    case DeviceType.PeakComboSL1:
                        this.ReadPeakComboSL();
                        break;

                    case DeviceType.ProfilerCombo:
                    case DeviceType.ProfilerCombo1:
                        this.ReadProfilerCombo();
                        break;

                    case DeviceType.SurfaceCombo:
                    case DeviceType.SurfaceCombo1:
                        this.ReadSurfaceCombo();
                        break;

                    case DeviceType.SmartDepthCombo:
                    case DeviceType.SmartDepthCombo1:
                        this.ReadSmartDepth();
                        break;

                    case DeviceType.LongRange:
                    case DeviceType.EchoLongRangeDepth:
                        // The Echo and Triton long-range readers are chosen by monitor type,
                        // matching the editor that Load placed in the panel.
                        switch (this.monitorType)
                        {
                            case MonitorType.Echo:
                                this.ReadEchoLongRangeDepth();
                                break;

                            default:
                                this.ReadLongRangeDepth();
                                break;
                        }
                        break;

                    case DeviceType.EchoRain:
                        this.ReadEchoRain();
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The finally block runs after the catch's message box is closed, so the wait
                // cursor stays until the user dismisses the error.
                this.SetStatus("Ready");
                Cursor.Current = Cursors.Default;
            }
        }

        private void ReadEchoRain()
        {
            this.listBoxResults.Items.Clear();
            EchoRainGauge parameters = (EchoRainGauge)this.panelDevice.Controls[0];

            ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            // statusMessage forwards ReadDevice's progress text to SetStatus, so the label updates
            // while the read blocks.
            r.statusMessage += this.SetStatus;
            RainX6Results results = (RainX6Results)r.ReadEchoRain(this.device, true);
            // The rain total is scaled by the rain factor and labelled with that unit's title.
            float factor = this.unitsInformation.GetFactor(Units.Rain);
            string title = this.unitsInformation.GetTitle(Units.Rain);
            // Example: with a factor of 25.4 and title "mm", a total of 0.5 shows as "Rain: 12.7
            // mm". The format has no fixed precision.
            this.listBoxResults.Items.Add(string.Format("Rain: {0} {1}", results.Rain * factor, title));
            this.pipeControl.Visible = false;
        }

        private void ReadSurfaceCombo()
        {
            this.listBoxResults.Items.Clear();
            SurfaceCombo combo = (SurfaceCombo)this.panelDevice.Controls[0];
            // The selected component is read once before the reading. The same string then picks
            // the result cast below, so both must agree.
            string which = combo.SelectedComponent;
            ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            r.PipeHeight = this.pipeHeight;
            r.PipeDescription = this.pipeDescription;
            r.statusMessage += this.SetStatus;
            SensorResults results = r.ReadSurfaceCombo(this.device, combo, which);

            // The selected component name is matched by substring in this order, so the first
            // keyword found wins. A name that matches none leaves the list empty and the pipe view
            // unchanged.
            if (which.Contains("Smart"))
            {
                ComboUltrasonicResults filteredResults = (ComboUltrasonicResults)results;

                // Only the first range, quality, signal and gain are shown, so these arrays must
                // not be empty.
                this.listBoxResults.Items.Add(string.Format("Depth: {0:F3}", filteredResults.AverageDepth * this.unitsInformation.Factors[(int)Units.Length]));
                this.listBoxResults.Items.Add(string.Format("Range: {0:F3}", filteredResults.Ranges[0] * this.unitsInformation.Factors[(int)Units.Length]));
                // Quality is a fraction shown as a percentage: 0.873 displays as 87.30.
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Qualities[0] * 100.0f));
                this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", filteredResults.MaximumSignal[0]));
                this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", filteredResults.DacGain[0]));

                // Slope and rotation are listed only when both are present.
                if (filteredResults.AccelerometerSlope.HasValue && filteredResults.AccelerometerRotation.HasValue)
                {
                    string message;
                    // The nullable value is formatted directly, so a slope of 3.14159 shows as
                    // "Sensor Slope: 3.1°".
                    message = string.Format("Sensor Slope: {0:F1}°", filteredResults.AccelerometerSlope);
                    // A warning is added when the magnitude exceeds the tolerance. With a
                    // tolerance of 5, -6.2° is flagged and 5.0° is not.
                    if (Math.Abs(filteredResults.AccelerometerSlope.Value) > this.AdvancedParameters.AccelerometerSlopeTolerance)
                    {
                        message += " (WARNING)";
                    }
                    this.listBoxResults.Items.Add(message);
                    message = string.Format("Sensor Rotation: {0:F1}°", filteredResults.AccelerometerRotation);
                    if (Math.Abs(filteredResults.AccelerometerRotation.Value) > this.AdvancedParameters.AccelerometerRotationTolerance)
                    {
                        message += " (WARNING)";
                    }
                    this.listBoxResults.Items.Add(message);
                }

                float temperature = filteredResults.AverageTemperature;
                // With any other temperature factor, the reading is shown exactly as ReadDevice
                // returns it.
                if (this.unitsInformation.GetFactor(Units.Temperature) == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = true;
                // DrawPipe takes the depth in stored units plus the length factor; only the list
                // entries are pre-scaled.
                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords, this.unitsInformation.GetFactor(Units.Length), this.pipeDescription, filteredResults.AverageDepth);
            }
            else if (which.Contains("Surface"))
            {
                ComboDownwardVelocityResults filteredResults = (ComboDownwardVelocityResults)results;

                // Velocity is scaled by the velocity factor and shown with three decimals. Signal
                // and gain are shown raw.
                this.listBoxResults.Items.Add(string.Format("Velocity {0:F3}", filteredResults.Velocity * this.unitsInformation.Factors[(int)Units.Velocity]));
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Quality * 100.0f));
                this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", filteredResults.MaximumSignal));
                this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", filteredResults.DacGain));

                float temperature = filteredResults.Temperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
            else if (which.Contains("Peak"))
            {
                ComboVelocityResults filteredResults = (ComboVelocityResults)results;

                this.listBoxResults.Items.Add(string.Format("Velocity {0:F3}", filteredResults.Velocity * this.unitsInformation.Factors[(int)Units.Velocity]));
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Quality * 100.0f));
                this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", filteredResults.MaximumSignal));
                this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", filteredResults.DacGain));

                float temperature = filteredResults.Temperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
            else if (which.Contains("Temp"))
            {
                TemperatureResults temperatureResults = (TemperatureResults)results;

                float temperature = temperatureResults.Temperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
            else
                if (which.Contains("Pressure"))
            {
                ComboPressureResults filteredResults = (ComboPressureResults)results;

                // The pressure branch lists the adjusted depth and its quality, then draws the
                // pipe with that depth unscaled.
                this.listBoxResults.Items.Add(string.Format("Depth {0:F3}", filteredResults.AdjustedDepth * this.unitsInformation.Factors[(int)Units.Length]));
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Quality * 100.0f));

                this.pipeControl.Visible = true;
                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords, this.unitsInformation.GetFactor(Units.Length), this.pipeDescription, filteredResults.AdjustedDepth);
            }
        }

        /// <summary>
        /// Smart depth has only one component, so no SelectedComponent is read, and the pipe view
        /// is always drawn.
        /// </summary>
        private void ReadSmartDepth()
        {
            this.listBoxResults.Items.Clear();
            ComboUltrasonicBatParameters combo = (ComboUltrasonicBatParameters)this.panelDevice.Controls[0];
            ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            r.PipeHeight = this.pipeHeight;
            r.PipeDescription = this.pipeDescription;
            r.statusMessage += this.SetStatus;
            ComboUltrasonicResults results = (ComboUltrasonicResults)r.ReadSmartDepth(this.device, combo);

            this.listBoxResults.Items.Add(string.Format("Depth: {0:F3}", results.AverageDepth * this.unitsInformation.Factors[(int)Units.Length]));
            this.listBoxResults.Items.Add(string.Format("Range: {0:F3}", results.Ranges[0] * this.unitsInformation.Factors[(int)Units.Length]));
            this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", results.Qualities[0] * 100.0f));
            this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", results.MaximumSignal[0]));
            this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", results.DacGain[0]));

            if (results.AccelerometerSlope.HasValue && results.AccelerometerRotation.HasValue)
            {
                string message;
                message = string.Format("Sensor Slope: {0:F1}°", results.AccelerometerSlope);
                if (Math.Abs(results.AccelerometerSlope.Value) > this.AdvancedParameters.AccelerometerSlopeTolerance)
                {
                    message += " (WARNING)";
                }
                this.listBoxResults.Items.Add(message);
                message = string.Format("Sensor Rotation: {0:F1}°", results.AccelerometerRotation);
                if (Math.Abs(results.AccelerometerRotation.Value) > this.AdvancedParameters.AccelerometerRotationTolerance)
                {
                    message += " (WARNING)";
                }
                this.listBoxResults.Items.Add(message);
            }

            float temperature = results.AverageTemperature;
            if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
            {
                temperature = UnitsInformation.ConvertFtoC(temperature);
            }
            this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

            this.pipeControl.Visible = true;
            this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords, this.unitsInformation.GetFactor(Units.Length), this.pipeDescription, results.AverageDepth);
        }

        private void ReadLongRangeDepth()
        {
            this.listBoxResults.Items.Clear();
            LongRangeParameters parameters = (LongRangeParameters)this.panelDevice.Controls[0];

            ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            r.PipeHeight = this.pipeHeight;
            r.PipeDescription = this.pipeDescription;
            r.statusMessage += this.SetStatus;
            LongRangeDepthResults results = (LongRangeDepthResults)r.ReadLongRangeDepth(this.device, parameters);

            // Depth and range are scaled by the length factor. Capacitance, signal and gain are
            // shown raw.
            this.listBoxResults.Items.Add(string.Format("Depth: {0:F3}", results.Depth * this.unitsInformation.Factors[(int)Units.Length]));
            this.listBoxResults.Items.Add(string.Format("Range: {0:F3}", results.Range * this.unitsInformation.Factors[(int)Units.Length]));
            this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", results.Quality * 100.0f));
            this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", results.MaximumSignal));
            this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", results.Gain));

            float temperature = results.Temperature;
            if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
            {
                temperature = UnitsInformation.ConvertFtoC(temperature);
            }
            this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

            this.listBoxResults.Items.Add(string.Format("Capacitance: {0:F3}", results.Capacitance));
            this.listBoxResults.Items.Add(string.Format("Cap Quality: {0:F2}", results.CapacitanceQuality * 100.0f));
            // Submerged is an integer flag: 1 shows True and any other value shows False.
            this.listBoxResults.Items.Add(string.Format("Submerged: {0}", results.Submerged == 1));

            this.pipeControl.Visible = true;
            // DrawManhole takes the raw depth and the editor's manhole depth, so an unsaved edit
            // to that field still shapes the drawing.
            this.pipeControl.DrawManhole(parameters.ManholeDepth, this.pipeHeight, results.Depth);
        }

        private void ReadEchoLongRangeDepth()
        {
            this.listBoxResults.Items.Clear();
            GARVOVAN.Profile.Utilities.Controls.EchoLongRangeDepth parameters = (GARVOVAN.Profile.Utilities.Controls.EchoLongRangeDepth)this.panelDevice.Controls[0];

            ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            r.PipeHeight = this.pipeHeight;
            r.PipeDescription = this.pipeDescription;
            r.statusMessage += this.SetStatus;
            EchoLongRangeDepthResults results = (EchoLongRangeDepthResults)r.ReadEchoLongRangeDepth(this.device, parameters);

            // ApplyFactor is used here instead of multiplying by Factors, while the pressure depth
            // further down still multiplies directly.
            this.listBoxResults.Items.Add(string.Format("Depth: {0:F3}", this.unitsInformation.ApplyFactor(results.Depth, Units.Length)));
            this.listBoxResults.Items.Add(string.Format("Range: {0:F3}", this.unitsInformation.ApplyFactor(results.Range, Units.Length)));
            this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", results.Quality * 100.0f));
            this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", results.MaximumSignal));
            this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", results.Gain));

            float temperature = results.Temperature;
            if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
            {
                temperature = UnitsInformation.ConvertFtoC(temperature);
            }
            this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

            this.listBoxResults.Items.Add(string.Format("Pressure Voltage: {0:F3}", results.PressureVoltage));
            this.listBoxResults.Items.Add(string.Format("Pressure Depth: {0:F2}", results.PressureDepth * this.unitsInformation.Factors[(int)Units.Length]));
            // Overflow follows the same rule as Submerged: only 1 shows True.
            this.listBoxResults.Items.Add(string.Format("Overflow: {0}", results.Overflow == 1));

            this.pipeControl.Visible = true;
            // Like the Triton reader, this uses DrawManhole with the unscaled depth.
            this.pipeControl.DrawManhole(parameters.ManholeDepth, this.pipeHeight, results.Depth);
        }

        /// <summary>
        /// Lists only the capacitance and its quality as a percentage, and leaves the pipe view as
        /// it was.
        /// </summary>
        private void ReadLongRangeCapacitance()
        {
            this.listBoxResults.Items.Clear();
            LongRangeParameters parameters = (LongRangeParameters)this.panelDevice.Controls[0];

            ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            r.PipeHeight = this.pipeHeight;
            r.PipeDescription = this.pipeDescription;
            r.statusMessage += this.SetStatus;
            LongRangeCapacitanceResults results = (LongRangeCapacitanceResults)r.ReadLongRangeCapacitance(this.device, parameters);

            this.listBoxResults.Items.Add(string.Format("Capacitance: {0:F3}", results.Capacitance));
            this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", results.Quality * 100.0f));
        }

        private void ReadPeakCombo()
        {
            this.listBoxResults.Items.Clear();
            PeakCombo combo = (PeakCombo)this.panelDevice.Controls[0];
            string which = combo.SelectedComponent;
            ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            r.PipeHeight = this.pipeHeight;
            r.PipeDescription = this.pipeDescription;
            r.statusMessage += this.SetStatus;
            SensorResults results = r.ReadPeakCombo(device, combo, which);

            // Ultra is tested first, then Velocity, Temp and Pressure. A name matching none leaves
            // the list empty and the pipe view unchanged.
            if (which.Contains("Ultra"))
            {
                ComboUpwardUltrasonicResults filteredResults = (ComboUpwardUltrasonicResults)results;

                this.listBoxResults.Items.Add(string.Format("Depth: {0:F3}", filteredResults.AdjustedDepth * this.unitsInformation.Factors[(int)Units.Length]));
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Quality * 100.0f));
                this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", filteredResults.MaximumSignal));
                this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", filteredResults.DacGain));

                if (filteredResults.AccelerometerSlope.HasValue && filteredResults.AccelerometerRotation.HasValue)
                {
                    string message;
                    message = string.Format("Sensor Slope: {0:F1}°", filteredResults.AccelerometerSlope);
                    if (Math.Abs(filteredResults.AccelerometerSlope.Value) > this.AdvancedParameters.AccelerometerSlopeTolerance)
                    {
                        message += " (WARNING)";
                    }
                    this.listBoxResults.Items.Add(message);
                    message = string.Format("Sensor Rotation: {0:F1}°", filteredResults.AccelerometerRotation);
                    if (Math.Abs(filteredResults.AccelerometerRotation.Value) > this.AdvancedParameters.AccelerometerRotationTolerance)
                    {
                        message += " (WARNING)";
                    }
                    this.listBoxResults.Items.Add(message);
                }

                float temperature = filteredResults.AverageTemperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = true;
                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords, this.unitsInformation.GetFactor(Units.Length), this.pipeDescription, filteredResults.AdjustedDepth);
            }
            else if (which.Contains("Velocity"))
            {
                ComboVelocityResults filteredResults = (ComboVelocityResults)results;

                this.listBoxResults.Items.Add(string.Format("Velocity {0:F3}", filteredResults.Velocity * this.unitsInformation.Factors[(int)Units.Velocity]));
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Quality * 100.0f));
                this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", filteredResults.MaximumSignal));
                this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", filteredResults.DacGain));

                float temperature = filteredResults.Temperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
            else if (which.Contains("Temp"))
            {
                TemperatureResults temperatureResults = (TemperatureResults)results;

                float temperature = temperatureResults.Temperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
            else if (which.Contains("Pressure"))
            {
                // The local factor is the same Factors entry the other branches use inline.
                float factor = this.unitsInformation.Factors[(int)Units.Length];
                ComboPressureResults filteredResults = (ComboPressureResults)results;

                this.listBoxResults.Items.Add(string.Format("Depth: {0:F3}", filteredResults.AdjustedDepth * factor));
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Quality * 100.0f));

                this.pipeControl.Visible = true;
                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords, this.unitsInformation.GetFactor(Units.Length), this.pipeDescription, filteredResults.AdjustedDepth);
            }
        }

        void ReadProfilerCombo()
        {
            this.listBoxResults.Items.Clear();
            ProfilerCombo combo = (ProfilerCombo)this.panelDevice.Controls[0];
            string which = combo.SelectedComponent;
            ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            r.PipeHeight = this.pipeHeight;
            r.PipeDescription = this.pipeDescription;
            r.statusMessage += this.SetStatus;
            SensorResults results = r.ReadProfilerCombo(this.device, combo, which);

            if (which.Contains("Ultra"))
            {
                ComboUpwardUltrasonicResults filteredResults = (ComboUpwardUltrasonicResults)results;

                this.listBoxResults.Items.Add(string.Format("Depth: {0:F3}", filteredResults.AdjustedDepth * this.unitsInformation.Factors[(int)Units.Length]));
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Quality * 100.0f));
                this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", filteredResults.MaximumSignal));
                this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", filteredResults.DacGain));
                if (filteredResults.AccelerometerSlope.HasValue && filteredResults.AccelerometerRotation.HasValue)
                {
                    string message;
                    message = string.Format("Sensor Slope: {0:F1}°", filteredResults.AccelerometerSlope);
                    if (Math.Abs(filteredResults.AccelerometerSlope.Value) > this.AdvancedParameters.AccelerometerSlopeTolerance)
                    {
                        message += " (WARNING)";
                    }
                    this.listBoxResults.Items.Add(message);
                    message = string.Format("Sensor Rotation: {0:F1}°", filteredResults.AccelerometerRotation);
                    if (Math.Abs(filteredResults.AccelerometerRotation.Value) > this.AdvancedParameters.AccelerometerRotationTolerance)
                    {
                        message += " (WARNING)";
                    }
                    this.listBoxResults.Items.Add(message);
                }
                float temperature = filteredResults.AverageTemperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = true;
                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords, this.unitsInformation.GetFactor(Units.Length), this.pipeDescription, filteredResults.AdjustedDepth);
            }
            else if (which.Contains("Velocity"))
            {
                // The profiler velocity result carries a list of gates as well as the summary
                // values listed first.
                ComboProfilerVelocityResults filteredResults = (ComboProfilerVelocityResults)results;

                this.listBoxResults.Items.Add(string.Format("Velocity {0:F3}", filteredResults.Velocity * this.unitsInformation.Factors[(int)Units.Velocity]));
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Quality * 100.0f));
                this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", filteredResults.MaximumSignal));
                this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", filteredResults.DacGain));

                float temperature = filteredResults.Temperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

                float depthFactor = this.unitsInformation.GetFactor(Units.Length);
                float velocityFactor = this.unitsInformation.GetFactor(Units.Velocity);
                // One line per gate, with depth and velocity each scaled by their own factor.
                for (int i = 0; i < filteredResults.Gates.Count; i++ )
                {
                    // Example: gate index 3 at depth 0.45 and velocity 1.2, with both factors 1,
                    // prints "Gate 3: Depth 0.45, Velocity 1.20".
                    this.listBoxResults.Items.Add(String.Format(String.Format("Gate {0}: Depth {1:F2}, Velocity {2:F2}",
                        filteredResults.Gates[i].Index, filteredResults.Gates[i].Depth * depthFactor, filteredResults.Gates[i].Velocity * velocityFactor)));
                }

                this.pipeControl.Visible = false;
                // Gate profiles are drawn in the velocity tab's own pipe control, so the form's
                // pipe view is hidden.
                combo.Velocity.PipeControl.Visible = true;
                // The unit titles go with the factors, so the gate drawing labels its axes in the
                // same units as the list.
                combo.Velocity.PipeControl.DrawProfilerGates(filteredResults.Gates, depthFactor, velocityFactor, this.unitsInformation.GetTitle(Units.Length), this.unitsInformation.GetTitle(Units.Velocity));
            }
            else if (which.Contains("Temp"))
            {
                TemperatureResults temperatureResults = (TemperatureResults)results;

                float temperature = temperatureResults.Temperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
            else
                if (which.Contains("Pressure"))
            {
                float factor = this.unitsInformation.Factors[(int)Units.Length];
                ComboPressureResults filteredResults = (ComboPressureResults)results;

                this.listBoxResults.Items.Add(string.Format("Depth: {0:F3}", filteredResults.AdjustedDepth * factor));
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Quality * 100.0f));

                this.pipeControl.Visible = true;
                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords, this.unitsInformation.GetFactor(Units.Length), this.pipeDescription, filteredResults.AdjustedDepth);
            }
        }

        /// <summary>
        /// The slim-line reader has no pressure branch, and its ultrasonic branch lists no slope or
        /// rotation.
        /// </summary>
        void ReadPeakComboSL()
        {
            this.listBoxResults.Items.Clear();
            PeakComboSL combo = (PeakComboSL)this.panelDevice.Controls[0];
            string which = combo.SelectedComponent;
            ReadDevice r = new ReadDevice(this.conn, this.location, this.timeZoneOffset);
            r.PipeHeight = this.pipeHeight;
            r.PipeDescription = this.pipeDescription;
            r.statusMessage += this.SetStatus;
            SensorResults results = r.ReadPeakComboSL(this.device, combo, which);

            if (which.Contains("Ultra"))
            {
                ComboUpwardUltrasonicResults filteredResults = (ComboUpwardUltrasonicResults)results;

                this.listBoxResults.Items.Add(string.Format("Depth: {0:F3}", filteredResults.AdjustedDepth * this.unitsInformation.Factors[(int)Units.Length]));
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Quality * 100.0f));
                // Signal and gain are shown raw, as in the other combo readers.
                this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", filteredResults.MaximumSignal));
                this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", filteredResults.DacGain));

                float temperature = filteredResults.AverageTemperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = true;
                this.pipeControl.DrawPipe(this.pipeHeight, this.depths, this.chords, this.unitsInformation.GetFactor(Units.Length), this.pipeDescription, filteredResults.AdjustedDepth);
            }
            else if (which.Contains("Velocity"))
            {
                ComboVelocityResults filteredResults = (ComboVelocityResults)results;

                this.listBoxResults.Items.Add(string.Format("Velocity {0:F3}", filteredResults.Velocity * this.unitsInformation.Factors[(int)Units.Velocity]));
                this.listBoxResults.Items.Add(string.Format("Quality: {0:F2}", filteredResults.Quality * 100.0f));
                this.listBoxResults.Items.Add(string.Format("Max Signal: {0}", filteredResults.MaximumSignal));
                this.listBoxResults.Items.Add(string.Format("AGC Gain: {0}", filteredResults.DacGain));

                float temperature = filteredResults.Temperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature: {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
            else if (which.Contains("Temp"))
            {
                TemperatureResults temperatureResults = (TemperatureResults)results;

                float temperature = temperatureResults.Temperature;
                if (this.unitsInformation.Factors[(int)Units.Temperature] == UsEnglishTemperatureFactor)
                {
                    temperature = UnitsInformation.ConvertFtoC(temperature);
                }
                this.listBoxResults.Items.Add(string.Format("Temperature {0:F2}", temperature));

                this.pipeControl.Visible = false;
            }
        }

        /// <summary>
        /// DoEvents lets the label repaint while a blocking read runs on the UI thread. It also
        /// handles other pending messages, so clicks queued during a read can run before it
        /// finishes.
        /// </summary>
        private void SetStatus(string status)
        {
            // The text stays until the next SetStatus call, and the read paths end with "Ready".
            this.toolStripStatusLabel1.Text = status;
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the help file beside the executable at the topic for the device type; other types
        /// open at the file's default page.
        /// </summary>
        private void ShowHelp()
        {
            string path = string.Format("{0}\\GARVOVAN_Qstart_Online_Help.chm", Path.GetDirectoryName(Application.ExecutablePath));

            // Only the combo, flow, modem and data-delivery types have a topic. Modem and
            // DataDelivery get a topic even though Load builds no editor for them.
            switch (this.device.Type)
            {
                case DeviceType.PeakCombo:
                case DeviceType.PeakCombo1:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Peak_Combo.htm");
                    break;

                case DeviceType.PeakComboSL:
                case DeviceType.PeakComboSL1:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Peak_Combo_SL.htm");
                    break;

                case DeviceType.ProfilerCombo:
                case DeviceType.ProfilerCombo1:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Profiler_Combo.htm");
                    break;

                case DeviceType.SurfaceCombo:
                case DeviceType.SurfaceCombo1:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Surface_Combo.htm");
                    break;

                case DeviceType.SmartDepthCombo:
                case DeviceType.SmartDepthCombo1:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Smart_Depth.htm");
                    break;

                case DeviceType.Flow:
                case DeviceType.FlowShark:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Flow_-_FlowShark_Triton_And_FlowHawk.htm");
                    break;

                case DeviceType.Modem:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Modem_Setup.htm");
                    break;

                case DeviceType.DataDelivery:
                    Help.ShowHelp(this, path, HelpNavigator.Topic, "Push_Setup.htm");
                    break;

                default:
                    Help.ShowHelp(this, path);
                    break;
            }
        }

        private void FormDevice_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Raised by F1 or by the title-bar help button. That button appears because HelpButton
            // is true while MinimizeBox and MaximizeBox are both false.
            this.ShowHelp();
        }

        /// <summary>
        /// Returns the first sibling device of the given type, or null when the list has none.
        /// </summary>
        private Device GetDevice(DeviceType type)
        {
            Device dev = null;

            foreach (Device d in this.devices)
            {
                if (d.Type == type)
                {
                    dev = d;
                    // Stops at the first match, so with duplicates only the earliest device in the
                    // list is returned.
                    break;
                }
            }

            return dev;
        }

        /// <summary>
        /// Acts only with a connection, because without one the results area is hidden.
        /// </summary>
        private void OnSelectedComboComponentChanged(string component)
        {
            if (this.conn != null)
            {
                this.listBoxResults.Items.Clear();
                // Hiding the pipe view keeps a drawing from the earlier component off screen until
                // the next reading.
                this.pipeControl.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout that the constructor and Load methods adjust at run time. OK
        /// has no DialogResult of its own, so closing with OK depends on buttonOK_Click setting it,
        /// while Cancel closes through its designer DialogResult. AutoScaleMode is Font, so the
        /// pixel examples in this class hold at designer scale.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelDevice = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonRead = new System.Windows.Forms.Button();
            this.groupBoxResults = new System.Windows.Forms.GroupBox();
            this.listBoxResults = new System.Windows.Forms.ListBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pipeControl = new GARVOVAN.Profile.Utilities.Controls.PipeControl();
            this.groupBoxResults.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(646, 523);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(64, 27);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelDevice
            // 
            this.panelDevice.Location = new System.Drawing.Point(0, 0);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(479, 594);
            this.panelDevice.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(646, 556);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(64, 27);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(646, 239);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(64, 27);
            this.buttonRead.TabIndex = 1;
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // groupBoxResults
            // 
            this.groupBoxResults.Controls.Add(this.listBoxResults);
            this.groupBoxResults.Location = new System.Drawing.Point(485, 0);
            this.groupBoxResults.Name = "groupBoxResults";
            this.groupBoxResults.Size = new System.Drawing.Size(225, 230);
            this.groupBoxResults.TabIndex = 5;
            this.groupBoxResults.TabStop = false;
            this.groupBoxResults.Text = "Results";
            // 
            // listBoxResults
            // 
            this.listBoxResults.FormattingEnabled = true;
            this.listBoxResults.Location = new System.Drawing.Point(8, 19);
            this.listBoxResults.Name = "listBoxResults";
            this.listBoxResults.Size = new System.Drawing.Size(211, 199);
            this.listBoxResults.TabIndex = 0;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip.Location = new System.Drawing.Point(0, 597);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(722, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 6;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // pipeControl
            // 
            this.pipeControl.Location = new System.Drawing.Point(485, 271);
            this.pipeControl.Name = "pipeControl";
            this.pipeControl.Size = new System.Drawing.Size(225, 225);
            this.pipeControl.TabIndex = 7;
            this.pipeControl.Visible = false;
            // 
            // FormDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 619);
            this.Controls.Add(this.pipeControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBoxResults);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panelDevice);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDevice";
            this.Text = "Device";
            this.Load += new System.EventHandler(this.FormDevice_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormDevice_HelpRequested);
            this.groupBoxResults.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
