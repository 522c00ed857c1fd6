/*
 * Copies the settings a user edited in the editor control hosted in panelDevice back into the
 * description object held by the form's device. Each Update method pairs one description type with
 * one editor control type: it casts device.Description and panelDevice.Controls[0], then assigns
 * the values one by one, narrowing numbers to short or float where the description's fields need
 * it. All the methods share the form's device and panelDevice fields, so the panel's first control
 * must be the editor that matches the description type. A caller therefore has to run the method
 * that matches the editor placed there, or a cast throws InvalidCastException. None of the methods
 * return a value or check ranges; they only write.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using GARVOVAN.FileIO;
    using GARVOVAN.Profile.Utilities.Controls;
    using System.Windows.Forms;

    public partial class FormDevice : Form
    {
        /// <summary>
        /// Writes the surface-combo editor into a Device8kCombo3 description. Both casts happen
        /// before any assignment, so a wrong editor type (InvalidCastException) or an empty panel
        /// (the Controls[0] lookup throws) leaves the description unchanged.
        /// </summary>
        private void UpdateSurfaceCombo()
        {
            Device8kCombo3 description = (Device8kCombo3)device.Description;
            SurfaceCombo selected = (SurfaceCombo)panelDevice.Controls[0];

            // Channel is stored as a short, so the editor's value is narrowed here; every (short)
            // and (float) cast below follows the same pattern, converting the editor's numeric
            // type to the field type of the description.
            description.SensorChannel = (short)selected.Channel;
            description.SensorPhysicalOffset = selected.PhysicalOffset;

            description.TemperatureSensor = (short)selected.Temperature.Sensor;
            description.TemperatureStoreData = selected.Temperature.StoreData;

            description.UltrasonicDisableSurchargeDetection = selected.Ultrasonic.DisableSurchargeDetection;
            description.UltrasonicDacGain = (float)selected.Ultrasonic.DacGain;
            // Ultrasonic is switched on here without reading the editor, so saving this device
            // always leaves ultrasonic enabled, whatever the control showed.
            description.UltrasonicEnable = true;
            // set_UltrasonicOffsets is an indexed-property setter: slot 0 receives the electronic
            // offset as it is, and slot 1 receives the blanking distance converted to float.
            description.set_UltrasonicOffsets((short)0, selected.Ultrasonic.ElectronicOffset);
            description.set_UltrasonicOffsets((short)1, (float)selected.Ultrasonic.Blanking);
            description.UltrasonicMode = (short)selected.Ultrasonic.Mode;
            description.UltrasonicStoreData = selected.Ultrasonic.StoreData;

            // The velocity group copies enable, store, sensitivity, direction, flow type,
            // frequency, maximum and the two float-converted signal settings; frequency and
            // maximum go across without a cast.
            description.VelocityEnable = selected.Velocity.Enable;
            description.VelocityStoreData = selected.Velocity.StoreData;
            description.VelocitySensitivity = (short)selected.Velocity.Sensitivity;
            description.VelocityDirection = (short)selected.Velocity.Direction;
            description.VelocityFlowType = (short)selected.Velocity.FlowType;
            description.VelocityFrequency = selected.Velocity.Frequency;
            description.VelocityMaximum = selected.Velocity.MaximumVelocity;
            description.VelocityDacGain = (float)selected.Velocity.DacGain;
            description.VelocityPingAmplitude = (float)selected.Velocity.PingAmplitude;

            description.PressureEnable = selected.Pressure.Enable;
            description.PressureElectronicOffset = selected.Pressure.ElectronicOffset;
            description.PressureStoreData = selected.Pressure.StoreData;

            // Downward velocity is a second velocity group with its own coefficients, cross-check
            // gain and direction; unlike the forward VelocityFrequency above, its frequency is
            // narrowed to short, and its duration is converted to float.
            description.DownwardVelocityCoefficientA = selected.DownwardVelocity.CoefficientA;
            description.DownwardVelocityCoefficientB = selected.DownwardVelocity.CoefficientB;
            description.DownwardVelocityCrossCheckGain = selected.DownwardVelocity.CrossCheckGain;
            description.DownwardVelocityDacGain = (float)selected.DownwardVelocity.DacGain;
            description.DownwardVelocityDirection = (short)selected.DownwardVelocity.Direction;
            description.DownwardVelocityDuration = (float)selected.DownwardVelocity.Duration;
            description.DownwardVelocityEnable = selected.DownwardVelocity.Enable;
            description.DownwardVelocityFrequency = (short)selected.DownwardVelocity.Frequency;
            description.DownwardVelocityMaximum = selected.DownwardVelocity.MaximumVelocity;
            description.DownwardVelocityPingAmplitude = (float)selected.DownwardVelocity.PingAmplitude;
            description.DownwardVelocitySensitivity = (short)selected.DownwardVelocity.Sensitivity;
            description.DownwardVelocityStoreData = selected.DownwardVelocity.StoreData;
        }

        /// <summary>
        /// Writes a ComboUltrasonicBatParameters editor into a Device8kUltra description. It covers
        /// only the sensor, temperature and ultrasonic groups, in the same order and with the same
        /// casts as the start of UpdateSurfaceCombo, and sets no velocity or pressure values.
        /// </summary>
        private void UpdateSmartDepth()
        {
            Device8kUltra description = (Device8kUltra)device.Description;
            ComboUltrasonicBatParameters selected = (ComboUltrasonicBatParameters)panelDevice.Controls[0];

            description.SensorChannel = (short)selected.Channel;
            description.SensorPhysicalOffset = selected.PhysicalOffset;

            description.TemperatureSensor = (short)selected.Temperature.Sensor;
            description.TemperatureStoreData = selected.Temperature.StoreData;

            description.UltrasonicDisableSurchargeDetection = selected.Ultrasonic.DisableSurchargeDetection;
            description.UltrasonicDacGain = (float)selected.Ultrasonic.DacGain;
            // As in UpdateSurfaceCombo, ultrasonic is forced on here rather than taken from the
            // editor.
            description.UltrasonicEnable = true;
            description.set_UltrasonicOffsets((short)0, selected.Ultrasonic.ElectronicOffset);
            description.set_UltrasonicOffsets((short)1, (float)selected.Ultrasonic.Blanking);
            description.UltrasonicMode = (short)selected.Ultrasonic.Mode;
            description.UltrasonicStoreData = selected.Ultrasonic.StoreData;
        }

        /// <summary>
        /// Writes a PeakCombo editor into a Device8kCombo1 description. Its ultrasonic group uses a
        /// dedicated UltrasonicElectronicOffset property and a deadband instead of the two-slot
        /// offsets setter, and the ultrasonic enable flag comes from the editor.
        /// </summary>
        private void UpdatePeakCombo()
        {
            Device8kCombo1 description = (Device8kCombo1)device.Description;
            PeakCombo selected = (PeakCombo)panelDevice.Controls[0];

            description.SensorChannel = (short)selected.Channel;
            description.SensorPhysicalOffset = selected.PhysicalOffset;

            description.TemperatureSensor = (short)selected.Temperature.Sensor;
            description.TemperatureStoreData = selected.Temperature.StoreData;

            description.UltrasonicElectronicOffset = selected.Ultrasonic.ElectronicOffset;
            description.UltrasonicDacGain = (float)selected.Ultrasonic.DacGain;
            description.UltrasonicDeadband = (short)selected.Ultrasonic.Deadband;
            description.UltrasonicEnable = selected.Ultrasonic.Enable;
            description.VelocityFlowType = (short)selected.Ultrasonic.FlowType;
            // Ping amplitude passes through short before float, so any fractional part is dropped
            // toward zero first: a value of 3.9 is stored as 3.0. The velocity ping amplitude
            // further down is cast straight to float.
            description.UltrasonicPingAmplitude = (float)((short)selected.Ultrasonic.PingAmplitude);
            description.UltrasonicStoreData = selected.Ultrasonic.StoreData;

            description.VelocityEnable = selected.Velocity.Enable;
            description.VelocityStoreData = selected.Velocity.StoreData;
            description.VelocitySensitivity = (short)selected.Velocity.Sensitivity;
            // This description takes a velocity cross-check gain, which is copied without
            // conversion.
            description.VelocityCrossCheckGain = selected.Velocity.CrossCheckGain;
            description.VelocityDirection = (short)selected.Velocity.Direction;
            description.VelocityFlowType = (short)selected.Velocity.FlowType;
            description.VelocityFrequency = selected.Velocity.Frequency;
            description.VelocityMaximum = selected.Velocity.MaximumVelocity;
            description.VelocityDacGain = (float)selected.Velocity.DacGain;
            description.VelocityPingAmplitude = (float)selected.Velocity.PingAmplitude;

            // The pressure group is last; enable, electronic offset and store flag are copied as
            // they are.
            description.PressureEnable = selected.Pressure.Enable;
            description.PressureElectronicOffset = selected.Pressure.ElectronicOffset;
            description.PressureStoreData = selected.Pressure.StoreData;
        }

        /// <summary>
        /// Writes a ProfilerCombo editor into a Device8kProfiler description. The sensor,
        /// temperature, ultrasonic and pressure groups match UpdatePeakCombo. The velocity group
        /// differs: it stores both minimum and maximum velocity and a transducer setting, and has
        /// no sensitivity, cross-check gain or frequency.
        /// </summary>
        private void UpdateProfilerCombo()
        {
            Device8kProfiler description = (Device8kProfiler)device.Description;
            ProfilerCombo selected = (ProfilerCombo)panelDevice.Controls[0];

            description.SensorChannel = (short)selected.Channel;
            description.SensorPhysicalOffset = selected.PhysicalOffset;

            description.TemperatureSensor = (short)selected.Temperature.Sensor;
            description.TemperatureStoreData = selected.Temperature.StoreData;

            description.UltrasonicElectronicOffset = selected.Ultrasonic.ElectronicOffset;
            description.UltrasonicDacGain = (float)selected.Ultrasonic.DacGain;
            description.UltrasonicDeadband = (short)selected.Ultrasonic.Deadband;
            description.UltrasonicEnable = selected.Ultrasonic.Enable;
            description.VelocityFlowType = (short)selected.Ultrasonic.FlowType;
            // The same short-then-float conversion as in UpdatePeakCombo, so a fractional ping
            // amplitude loses its fraction.
            description.UltrasonicPingAmplitude = (float)((short)selected.Ultrasonic.PingAmplitude);
            description.UltrasonicStoreData = selected.Ultrasonic.StoreData;

            description.VelocityEnable = selected.Velocity.Enable;
            description.VelocityStoreData = selected.Velocity.StoreData;
            description.VelocityDirection = (short)selected.Velocity.Direction;
            description.VelocityFlowType = (short)selected.Velocity.FlowType;
            description.VelocityMinimum = selected.Velocity.MinimumVelocity;
            description.VelocityMaximum = selected.Velocity.MaximumVelocity;
            // The transducer field is filled from the editor's DataAcquisition property, narrowed
            // to short.
            description.VelocityTransducer = (short)selected.Velocity.DataAcquisition;
            description.VelocityDacGain = (float)selected.Velocity.DacGain;
            description.VelocityPingAmplitude = (float)selected.Velocity.PingAmplitude;

            description.PressureEnable = selected.Pressure.Enable;
            description.PressureElectronicOffset = selected.Pressure.ElectronicOffset;
            description.PressureStoreData = selected.Pressure.StoreData;
        }

        /// <summary>
        /// Writes a PeakComboSL editor into a Device8kPeakSF description. The ultrasonic and
        /// velocity assignments repeat those of UpdatePeakCombo line for line, but this method
        /// writes no pressure values.
        /// </summary>
        private void UpdatePeakComboSL()
        {
            Device8kPeakSF description = (Device8kPeakSF)device.Description;
            PeakComboSL selected = (PeakComboSL)panelDevice.Controls[0];

            description.SensorChannel = (short)selected.Channel;
            description.SensorPhysicalOffset = selected.PhysicalOffset;

            description.TemperatureSensor = (short)selected.Temperature.Sensor;
            description.TemperatureStoreData = selected.Temperature.StoreData;

            description.UltrasonicElectronicOffset = selected.Ultrasonic.ElectronicOffset;
            description.UltrasonicDacGain = (float)selected.Ultrasonic.DacGain;
            description.UltrasonicDeadband = (short)selected.Ultrasonic.Deadband;
            description.UltrasonicEnable = selected.Ultrasonic.Enable;
            description.VelocityFlowType = (short)selected.Ultrasonic.FlowType;
            // Same truncating conversion as the other peak-style methods: the amplitude goes
            // through short before becoming float.
            description.UltrasonicPingAmplitude = (float)((short)selected.Ultrasonic.PingAmplitude);
            description.UltrasonicStoreData = selected.Ultrasonic.StoreData;

            description.VelocityEnable = selected.Velocity.Enable;
            description.VelocityStoreData = selected.Velocity.StoreData;
            description.VelocitySensitivity = (short)selected.Velocity.Sensitivity;
            description.VelocityCrossCheckGain = selected.Velocity.CrossCheckGain;
            description.VelocityDirection = (short)selected.Velocity.Direction;
            description.VelocityFlowType = (short)selected.Velocity.FlowType;
            description.VelocityFrequency = selected.Velocity.Frequency;
            description.VelocityMaximum = selected.Velocity.MaximumVelocity;
            description.VelocityDacGain = (float)selected.Velocity.DacGain;
            description.VelocityPingAmplitude = (float)selected.Velocity.PingAmplitude;
        }

        /// <summary>
        /// Writes a LongRangeParameters editor into a Device8kSurcharge description. This
        /// description uses flat properties rather than the Sensor/Temperature/Ultrasonic groups,
        /// so scalar settings are copied first and the mask levels after them.
        /// </summary>
        private void UpdateSurcharge()
        {
            Device8kSurcharge description = (Device8kSurcharge)device.Description;
            LongRangeParameters selected = (LongRangeParameters)panelDevice.Controls[0];

            description.ManholeDepth = selected.ManholeDepth;
            description.PhysicalOffset = selected.PhysicalOffset;
            description.ElectronicOffset = selected.ElectronicOffset;
            description.SensorChannel = (short)selected.Channel;
            description.Blanking = selected.Blanking;
            description.Power = selected.Power;
            description.Frequency = selected.Frequency;
            // Gain control is the only scalar here that is explicitly converted, to float.
            description.GainControl = (float)selected.GainControl;
            description.DisableCapacitance = selected.DisableCapacitance;
            description.StoreData = selected.StoreData;
            description.LogCapacitance = selected.LogCapacitance;
            description.MinimumCapacitance = selected.MinimumCapacitance;
            description.MaximumCapacitance = selected.TemperatureTargetedDistance;
            description.TemperatureSensor = selected.TemperatureSensor;
            description.MaskDeadband = selected.MaskDeadband;
            description.MarchTemperature = selected.MarchTemperature;
            description.SeptemberTemperature = selected.SeptemberTemperature;
            description.SurchargeThreshold = selected.SurchargeThreshold;

            // Mask levels are written by position, using a short index that matches the setter:
            // mask i becomes level i, so three masks write levels 0, 1 and 2. With no masks,
            // nothing is written, and any level at or beyond Masks.Count keeps the value the
            // description already held.
            for (short i = 0; i < selected.Masks.Count; i++)
            {
                description.set_MaskLevel(i, (float)selected.Masks[i]);
            }
        }

        /// <summary>
        /// Writes a ModemSetup editor into a Device8kModem description's ten indexed parameter
        /// slots. Meaning comes only from the slot number, so the order of these calls is what ties
        /// each value to its slot.
        /// </summary>
        private void UpdateModemSetup()
        {
            Device8kModem description = (Device8kModem)device.Description;
            ModemSetup selected = (ModemSetup)panelDevice.Controls[0];

            // Slots 0 to 6 take Parameter1 to Parameter7, so the one-based editor names map to
            // zero-based slots; slots 7, 8 and 9 hold the APN username, password and host.
            description.set_Parameter(0, selected.Parameter1);
            description.set_Parameter(1, selected.Parameter2);
            description.set_Parameter(2, selected.Parameter3);
            description.set_Parameter(3, selected.Parameter4);
            description.set_Parameter(4, selected.Parameter5);
            description.set_Parameter(5, selected.Parameter6);
            description.set_Parameter(6, selected.Parameter7);
            description.set_Parameter(7, selected.APNUsername);
            description.set_Parameter(8, selected.APNPassword);
            description.set_Parameter(9, selected.APNHost);
        }

        /// <summary>
        /// Writes a DataDeliveryParameters editor into a Device8kPush description: FTP folder,
        /// credentials and site, interval, delivery mode and FTP mode. Only the two modes are
        /// narrowed to short; Interval is copied without a cast.
        /// </summary>
        private void UpdateDataDelivery()
        {
            Device8kPush description = (Device8kPush)device.Description;
            DataDeliveryParameters selected = (DataDeliveryParameters)panelDevice.Controls[0];

            description.FtpFolder = selected.FtpFolder;
            description.FtpPassword = selected.FtpPassword;
            description.FtpSite = selected.FtpSite;
            description.FtpUsername = selected.FtpUsername;
            description.Interval = selected.Interval;
            description.Mode = (short)selected.Mode;
            description.FtpMode = (short)selected.FtpMode;
        }

        /// <summary>
        /// Writes an FtpDiagnosticParameters editor into a Device8kFtpDiag description. Unlike
        /// UpdateDataDelivery, the interval here is narrowed to short along with the FTP mode.
        /// </summary>
        private void UpdateFtpDiagnostic()
        {
            Device8kFtpDiag description = (Device8kFtpDiag)device.Description;
            FtpDiagnosticParameters selected = (FtpDiagnosticParameters)panelDevice.Controls[0];

            description.Folder = selected.Folder;
            description.Password = selected.Password;
            description.Address = selected.Address;
            description.Username = selected.Username;
            description.Interval = (short)selected.Interval;
            description.FtpMode = (short)selected.FtpMode;
        }

        /// <summary>
        /// Writes a NotificationParameters editor into a Device8kNotification description. It
        /// copies five fixed recipient slots, each with a type, then alert texts for high,
        /// high-high, low level, low flow and low battery, return-to-normal texts, the daily
        /// check-in and the SMTP account.
        /// </summary>
        private void UpdateNotification()
        {
            Device8kNotification description = (Device8kNotification)device.Description;
            NotificationParameters selected = (NotificationParameters)panelDevice.Controls[0];

            description.Recipient1 = selected.Recipient1;
            description.Recipient2 = selected.Recipient2;
            description.Recipient3 = selected.Recipient3;
            description.Recipient4 = selected.Recipient4;
            description.Recipient5 = selected.Recipient5;
            // RecipientTypeN belongs to RecipientN by number; each type is narrowed to short.
            description.RecipientType1 = (short)selected.RecipientType1;
            description.RecipientType2 = (short)selected.RecipientType2;
            description.RecipientType3 = (short)selected.RecipientType3;
            description.RecipientType4 = (short)selected.RecipientType4;
            description.RecipientType5 = (short)selected.RecipientType5;
            description.HighLevelText = selected.HighLevelText;
            description.HighHighText = selected.HighHighText;
            description.LowLevelText = selected.LowLevelText;
            description.LowFlowText = selected.LowFlowText;
            description.LowBatteryText = selected.LowBatteryText;
            // Return texts exist for four of the five alert kinds; low battery has no return text
            // in this description.
            description.HighLevelRtnText = selected.HighLevelRtnText;
            description.HighHighRtnText = selected.HighHighRtnText;
            description.LowLevelRtnText = selected.LowLevelRtnText;
            description.LowFlowRtnText = selected.LowFlowRtnText;
            description.CheckInEnable = selected.CheckInEnable;
            // Check-in hour is narrowed to short; the enable flag above is copied as it is.
            description.CheckInHour = (short)selected.CheckInHour;
            description.SmtpServer = selected.SmtpServer;
            description.SmtpUsername = selected.SmtpUsername;
            description.SmtpPassword = selected.SmtpPassword;
            description.EmailAddress = selected.EmailAddress;
        }

        /// <summary>
        /// Writes a FlowParameters editor into a DeviceX6Flow description; the four values (depth,
        /// flow and velocity type, store flag) are copied with no conversion.
        /// </summary>
        private void UpdateFlow()
        {
            DeviceX6Flow description = (DeviceX6Flow)device.Description;
            FlowParameters selected = (FlowParameters)panelDevice.Controls[0];

            description.DepthType = selected.DepthType;
            description.FlowType = selected.FlowType;
            description.VelocityType = selected.VelocityType;
            description.StoreData = selected.StoreData;
        }

        /// <summary>
        /// Writes a FlowSharkUltrasonicParameters editor into a Device5kUltra description. All six
        /// values, including the use-defaults flag and the scrubbing window, go across unconverted.
        /// </summary>
        private void UpdateFlowSharkUltrasonic()
        {
            Device5kUltra description = (Device5kUltra)device.Description;
            FlowSharkUltrasonicParameters selected = ((FlowSharkUltrasonicParameters)(panelDevice.Controls[0]));

            description.UseDefaults = selected.UseDefaults;
            description.RefireEnable = selected.RefireEnable;
            description.DepthOffset = selected.DepthOffset;
            description.ScrubbingWindow = selected.ScrubbingWindow;
            description.TemperatureOffset = selected.TemperatureOffset;
            description.Blanking = selected.Blanking;
        }

        /// <summary>
        /// Writes a FlowSharkVelocityParameters editor into a Device5kVelocity description. The
        /// sample count and minimum signal become floats, and sensitivity and direction are
        /// narrowed to short.
        /// </summary>
        private void UpdateFlowSharkVelocity()
        {
            Device5kVelocity description = (Device5kVelocity)device.Description;
            FlowSharkVelocityParameters selected = ((FlowSharkVelocityParameters)(panelDevice.Controls[0]));

            description.UseDefaults = selected.UseDefaults;
            description.NumDataSamples = (float)selected.NumDataSamples;
            description.Sensitivity = (short)selected.Sensitivity;
            description.Direction = (short)selected.Direction;
            description.MaxVelocity = selected.MaxVelocity;
            // The editor's MinSignal property feeds the description's MinimumSignal.
            description.MinimumSignal = (float)selected.MinSignal;
        }

        /// <summary>
        /// Writes a FlowSharkPressureParameters editor into a Device5kPressure description: serial
        /// number, both offsets and six coefficients, where A1 to C2 map to CoeffA1 to CoeffC2.
        /// </summary>
        private void UpdateFlowSharkPressure()
        {
            Device5kPressure description = (Device5kPressure)device.Description;
            FlowSharkPressureParameters selected = ((FlowSharkPressureParameters)(panelDevice.Controls[0]));

            description.SerialNumber = selected.SerialNumber;
            description.PhysicalOffset = selected.PhysicalOffset;
            description.ElectronicOffset = selected.ElectronicOffset;
            description.CoeffA1 = selected.A1;
            description.CoeffA2 = selected.A2;
            description.CoeffB1 = selected.B1;
            description.CoeffB2 = selected.B2;
            description.CoeffC1 = selected.C1;
            description.CoeffC2 = selected.C2;

            // The coefficients folder is not stored in the description but in the form's
            // coefficientsFolder field. It is the only write in this file outside
            // device.Description, so it does not live on the device.
            coefficientsFolder = selected.CoefficientsFolder;
        }

        /// <summary>
        /// Writes a FlowSharkRainGaugeParameters editor into a Device5kRainGauge description; the
        /// rain intensity interval is stored as the float Interval, and the scale is copied as it
        /// is.
        /// </summary>
        private void UpdateFlowSharkRain()
        {
            Device5kRainGauge description = (Device5kRainGauge)device.Description;
            FlowSharkRainGaugeParameters selected = ((FlowSharkRainGaugeParameters)(panelDevice.Controls[0]));

            description.Interval = (float)selected.RainIntensityInterval;
            description.Scale = selected.RainScale;
        }

        /// <summary>
        /// Writes a FlowSharkTemperatureParameters editor into a Device5kTemperature description.
        /// Only the sensor selection is copied, narrowed to short.
        /// </summary>
        private void UpdateFlowSharkTemperature()
        {
            Device5kTemperature description = (Device5kTemperature)device.Description;
            FlowSharkTemperatureParameters selected = ((FlowSharkTemperatureParameters)(panelDevice.Controls[0]));

            description.TemperatureSensor = (short)selected.Sensor;
        }

        /// <summary>
        /// Writes a FlowSharkAnalogInputParameters editor into a Device5kAnalogInput description.
        /// The entity, value range, minimum input and resistor value are copied unconverted, and
        /// nothing checks that the minimum lies below the maximum.
        /// </summary>
        private void UpdateFlowSharkAnalogInput()
        {
            Device5kAnalogInput description = (Device5kAnalogInput)device.Description;
            FlowSharkAnalogInputParameters selected = ((FlowSharkAnalogInputParameters)(panelDevice.Controls[0]));

            description.Entity = selected.Entity;
            description.MinimumValue = selected.MinimumValue;
            description.MaximumValue = selected.MaximumValue;
            description.MinimumInput = selected.MinimumInput;
            description.ResistorValue = selected.ResistorValue;
        }
    }
}
