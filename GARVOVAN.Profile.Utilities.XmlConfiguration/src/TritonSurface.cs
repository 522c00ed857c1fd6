using System;
using System.Xml.Serialization;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    /// <summary>
    /// Combo Device
    /// </summary>
    public class TritonSurface : TritonComboDevice
    {
        /// <summary>
        /// Surcharge Detection, this device specific property is inherited by subclasses.
        /// </summary>
        public bool UltrasonicDisableSurchargeDetection { get; set; } = false;

        /// <summary>
        /// Ultrasonic Electronic Offset, this device specific property is inherited by subclasses.
        /// Value must be in range: -1.0f ... 0.2f
        /// </summary>
        public float UltrasonicElectronicOffset { get; set; } = 0.0f;

        /// <summary>
        /// Ultrasonic DacGain, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 ... 0xFFFF
        /// </summary>
        public short UltrasonicDacGain { get; set; } = 840;

        /// <summary>
        /// Ultrasonic Blanking, this device specific property is inherited by subclasses.
        /// </summary>
        public float UltrasonicBlanking { get; set; } = 0.0f;

        /// <summary>
        /// Ultrasonic Mode, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 ... 3
        /// </summary>
        public short UltrasonicMode { get; set; } = 0;

        /// <summary>
        /// Ultrasonic StoreData, this device specific property is inherited by subclasses.
        /// </summary>
        public bool UltrasonicStoreData { get; set; } = true;

        /// <summary>
        /// Ultrasonic Enable, this device specific property is inherited by subclasses.
        /// </summary>
        public bool UltrasonicEnable { get; set; } = true;

        /// <summary>
        /// Sensitivity, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 ... 255
        /// </summary>
        public int VelocitySensitivity { get; set; } = 10;

        /// <summary>
        /// Direction, this device specific property is inherited by subclasses.
        /// Value must be in range: 1, -1
        /// </summary>
        public short VelocityDirection { get; set; } = 1;

        /// <summary>
        /// Flow Meter velocity max value, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 … 200ft/s, default = 0
        /// </summary>
        public float VelocityMaximum { get; set; } = 0.0f;

        /// <summary>
        /// Returns Flow Meter velocity values, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 ... 2
        /// </summary>
        public short VelocityFlowType { get; set; } = 0;

        /// <summary>
        /// FrequencyDacGain, this device specific property is inherited by subclasses.
        /// Value must be in range: 0.0f ... 0xFFFF
        /// </summary>
        public float VelocityDacGain { get; set; } = 840f;

        /// <summary>
        /// FrequencyPingAmplitude, this device specific property is inherited by subclasses.
        /// Value must be in range: 0.0f ... 0xFF
        /// </summary>
        public float VelocityPingAmplitude { get; set; } = 0f;

        /// <summary>
        /// Frequency, this device specific property is inherited by subclasses.
        /// Value must be in range: 0.1f ... 0xFFFF
        /// </summary>
        public float VelocityFrequency { get; set; } = 1.0f;

        /// <summary>
        /// Velocity StoreData, this device specific property is inherited by subclasses.
        /// </summary>
        public bool VelocityStoreData { get; set; } = true;

        /// <summary>
        /// Velocity Enable, this device specific property is inherited by subclasses.
        /// </summary>
        public bool VelocityEnable { get; set; } = true;

        /// <summary>
        /// Gain, this device specific property is inherited by subclasses.
        /// Value must be in range: 1 ... 2
        /// </summary>
        public float VelocityGain { get; set; } = 0.9f;

        /// <summary>
        /// Scrubbing, this device specific property is inherited by subclasses.
        /// </summary>
        public bool VelocityScrubbing { get; set; } = true;

		/// <summary>
		/// Frequency, this device specific property is inherited by subclasses.
		/// Value must be in range: 0.1f ...0xFFFF
		/// </summary>
		public float SurfaceVelocityFrequency { get; set; } = 0f;

		/// <summary>
		/// Surface Velocity Sensitivity, this device specific property is inherited by subclasses.
		/// Value must be in range: 0 ... 255
		/// </summary>
		public int SurfaceVelocitySensitivity { get; set; } = 12;

		/// <summary>
		/// Direction, this device specific property is inherited by subclasses.
		/// Value must be in range: 1, -1
		/// </summary>
		public short SurfaceVelocityDirection { get; set; } = 1;

		/// <summary>
		/// Flow Meter velocity max value, this device specific property is inherited by subclasses.
		/// Value must be in range: 0 … 200ft/s, default = 0
		/// </summary>
		public float SurfaceVelocityMaximum { get; set; } = 0f;

		/// <summary>
		/// Surface Velocity Duration, this device specific property is inherited by subclasses.
		/// </summary>
		public float SurfaceVelocityDuration { get; set; } = 3.0f;

		/// <summary>
		/// Surface Velocity Gain, this device specific property is inherited by subclasses.
		/// Value must be in range: 1.0f ... 2.0f (wrong in old site profile: 0.0f ... 1.0f)
		/// </summary>
		public float SurfaceVelocityGain { get; set; } = 0.9f;

		/// <summary>
		/// Surface Velocity Dac Gain, this device specific property is inherited by subclasses.
		/// Value must be in range: 0.0f ... 0xFFFF
		/// </summary>
		public float SurfaceVelocityDacGain { get; set; } = 840f;

		/// <summary>
		/// Surface Velocity Ping Amplitude, this device specific property is inherited by subclasses.
		/// Value must be in range: 0.0f ... 0xFF
		/// </summary>
		public float SurfaceVelocityPingAmplitude { get; set; } = 0f;

		/// <summary>
		/// Surface Velocity StoreData, this device specific property is inherited by subclasses.
		/// </summary>
		public bool SurfaceVelocityStoreData { get; set; } = true;

		/// <summary>
		/// Surface Velocity Enable, this device specific property is inherited by subclasses.
		/// </summary>
		public bool SurfaceVelocityEnable { get; set; } = true;

		/// <summary>
		/// Surface Velocity Scrubbing, this device specific property is inherited by subclasses.
		/// </summary>
		public bool SurfaceVelocityScrubbing { get; set; } = true;

		/// <summary>
		/// Value must be in range: -20.9f ... 4387.78f
        /// </summary>
		public float PressureElectronicOffset { get; set; }

        /// <summary>
        /// Pressure StoreData, this device specific property is inherited by subclasses.
        /// </summary>
        public bool PressureStoreData { get; set; } = true;

        /// <summary>
        /// Pressure Enable, this device specific property is inherited by subclasses.
        /// </summary>
        public bool PressureEnable { get; set; } = true;

        /// <summary>
        /// Pressure Calibration, this device specific property is inherited by subclasses.
        /// </summary>
        public bool PressureCalibration { get; set; } = true;

        /// <summary>
        /// Temperature StoreData, this device specific property is inherited by subclasses.
        /// </summary>
        public bool TemperatureStoreData { get; set; } = true;

        /// <summary>
        /// Temperature Enable, this device specific property is inherited by subclasses.
        /// </summary>
        public bool TemperatureEnable { get; set; } = true;

        /// <summary>
        /// The constructor writes the type field directly, bypassing the setter's check; new
        /// instances start as the surface combo type.
        /// </summary>
        public TritonSurface() : base()
        {
            type = DeviceType.DT_TRITON_SURFACE_COMBO;
        }

        /// <summary>
        /// Only the surface combo type and its SB variant are accepted. Any other value throws and
        /// leaves the current type unchanged.
        /// </summary>
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                if (value == DeviceType.DT_TRITON_SURFACE_COMBO || value == DeviceType.DT_TRITON_SURFACE_SB_COMBO)
                    type = value;
                else
                    throw new Exception("Type must be Surface Combo");
            }
        }

        /// <summary>
        /// Equal only when the base device fields match and every ultrasonic, velocity, surface
        /// velocity, pressure and temperature setting below matches exactly.
        /// </summary>
        public override bool Equals(object obj)
        {
            var equals = false;
            // Null and any object that is not a TritonSurface are unequal; an instance of a
            // subclass passes this check.
            if (obj != null && obj is TritonSurface)
            {
                // Base fields are checked first; when they differ, the device settings are never
                // compared.
                if (base.Equals(obj))
                {
                    var tritonSurface = (TritonSurface)obj;
                    // The Velocity and SurfaceVelocity groups are compared independently, so a
                    // change in either group makes two devices unequal. Floats use ==, so a NaN
                    // value never matches. UltrasonicDacGain is a short here, so it compares as a
                    // whole number. No mismatch text is recorded at this level.
                    if (PressureElectronicOffset == tritonSurface.PressureElectronicOffset &&
                   PressureEnable == tritonSurface.PressureEnable &&
                   PressureStoreData == tritonSurface.PressureStoreData &&
                   PressureCalibration == tritonSurface.PressureCalibration &&
                   VelocityScrubbing == tritonSurface.VelocityScrubbing &&
                   SurfaceVelocityScrubbing == tritonSurface.SurfaceVelocityScrubbing &&
                   TemperatureEnable == tritonSurface.TemperatureEnable &&
                   TemperatureStoreData == tritonSurface.TemperatureStoreData &&
                   UltrasonicDacGain == tritonSurface.UltrasonicDacGain &&
                   UltrasonicDisableSurchargeDetection == tritonSurface.UltrasonicDisableSurchargeDetection &&
                   UltrasonicElectronicOffset == tritonSurface.UltrasonicElectronicOffset &&
                   UltrasonicEnable == tritonSurface.UltrasonicEnable &&
                   UltrasonicBlanking == tritonSurface.UltrasonicBlanking &&
                   UltrasonicMode == tritonSurface.UltrasonicMode &&
                   UltrasonicStoreData == tritonSurface.UltrasonicStoreData &&
                   VelocityDacGain == tritonSurface.VelocityDacGain &&
                   VelocityDirection == tritonSurface.VelocityDirection &&
                   VelocityEnable == tritonSurface.VelocityEnable &&
                   VelocityFlowType == tritonSurface.VelocityFlowType &&
                   VelocityFrequency == tritonSurface.VelocityFrequency &&
                   VelocityMaximum == tritonSurface.VelocityMaximum &&
                   VelocityPingAmplitude == tritonSurface.VelocityPingAmplitude &&
                   VelocitySensitivity == tritonSurface.VelocitySensitivity &&
                   VelocityStoreData == tritonSurface.VelocityStoreData &&
                   VelocityGain == tritonSurface.VelocityGain &&
                   SurfaceVelocityGain == tritonSurface.SurfaceVelocityGain &&
                   SurfaceVelocityDacGain == tritonSurface.SurfaceVelocityDacGain &&
                   SurfaceVelocityDirection == tritonSurface.SurfaceVelocityDirection &&
                   SurfaceVelocityDuration == tritonSurface.SurfaceVelocityDuration &&
                   SurfaceVelocityEnable == tritonSurface.SurfaceVelocityEnable &&
                   SurfaceVelocityFrequency == tritonSurface.SurfaceVelocityFrequency &&
                   SurfaceVelocityMaximum == tritonSurface.SurfaceVelocityMaximum &&
                   SurfaceVelocityPingAmplitude == tritonSurface.SurfaceVelocityPingAmplitude &&
                   SurfaceVelocitySensitivity == tritonSurface.SurfaceVelocitySensitivity &&                  
                   SurfaceVelocityStoreData == tritonSurface.SurfaceVelocityStoreData)
                        equals = true;
                }
            }
            return equals;
        }

        /// <summary>
        /// None of the settings declared in this class feed into the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
