using System;
using System.Xml.Serialization;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    /// <summary>
    /// Combo Device
    /// </summary>
    public class TritonAvGated : TritonComboDevice 
    {
        /// <summary>
        /// Ultrasonic Electronic Offset, this device specific property is inherited by subclasses.
        /// Value must be in range: -1.0f ... 0.2f
        /// </summary>
        public float UltrasonicElectronicOffset { get; set; }

        /// <summary>
        /// Ultrasonic Dac Gain, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 ... 0xFFFF
        /// </summary>
        public float UltrasonicDacGain { get; set; } = 840.0f;

        /// <summary>
        /// Ultrasonic Deadband, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 ... 0xFFFF
        /// </summary>
        public short UltrasonicDeadband { get; set; }

        /// <summary>
        /// Ultrasonic StoreData, this device specific property is inherited by subclasses.
        /// </summary>
        public bool UltrasonicStoreData { get; set; } = true;

        /// <summary>
        /// Ultrasonic Enable, this device specific property is inherited by subclasses.
        /// </summary>
        public bool UltrasonicEnable { get; set; } = true;

        /// <summary>
        /// Ultrasonic FlowType, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 ... 2
        /// </summary>
        public short UltrasonicFlowType { get; set; }

        /// <summary>
        /// Returns Flow Meter velocity values, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 ... 2
        /// </summary>
        public short VelocityFlowType { get; set; } = 0;

        /// <summary>
        /// Flow Meter velocity max value, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 … 200ft/s, default = 0
        /// </summary>
        public float VelocityMaximum{ get; set; } = 0.0f;

        /// <summary>
        /// Flow Meter velocity direction. 1 or -1, default 1
        /// </summary>
        public short VelocityDirection { get; set; } = 1;

        /// <summary>
        /// Flow Meter velocity min value, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 … 200ft/s, default 0.05
        /// </summary>
        public float VelocityMinimum { get; set; } = 0.05f;

        /// <summary>
        /// Supported Values: 0-Enhanced, 2-Conventional, this device specific property is inherited by subclasses.
        /// </summary>
        public int VelocityAcquisition { get; set; } = 0;

        /// <summary>
        /// Value must be in range: 0 ... 0xFFFF, this device specific property is inherited by subclasses.
        /// </summary>
        public float VelocityDacGain { get; set; } = 840.0f;

        /// <summary>
        /// Value must be in range: 0 ... 0xFF, this device specific property is inherited by subclasses.
        /// </summary>
		public float VelocityPingAmplitude { get; set; } = 0f;

        /// <summary>
        /// Velocity StoreData, this device specific property is inherited by subclasses.
        /// </summary>
		public bool VelocityStoreData { get; set; } = true;

        /// <summary>
        /// Velocity Enable, this device specific property is inherited by subclasses.
        /// </summary>
		public bool VelocityEnable { get; set; } = true;

        /// <summary>
        /// Velocity Gain, this device specific property is inherited by subclasses.
        /// Value must be in range: 1 ... 2
        /// </summary>
		public float VelocityGain { get; set; } = 1f;

        /// <summary>
        /// Velocity Scrubbing, this device specific property is inherited by subclasses.
        /// </summary>
		public bool VelocityScrubbing { get; set; } = true;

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
        /// Ultrasonic Pingamp, this device specific property is inherited by subclasses.
        /// Value must be in range: 0 ... 0xFF
        /// </summary>
		public float UltrasonicPingAmplitude { get; set; }

		/// <summary>
		/// The constructor writes the type field directly, so the Type setter's check does not run
		/// here; every new instance starts as the AV gated combo type.
		/// </summary>
		public TritonAvGated() : base() 
        {
            type = DeviceType.DT_TRITON_AVG_COMBO;
        }

        /// <summary>
        /// Only the AV gated combo type and its SB variant are accepted. Any other value throws and
        /// leaves the current type unchanged, so the two variants share all the settings in this
        /// class.
        /// </summary>
        public override DeviceType Type 
        {
            get { return type; }
            set 
            {
                if (value == DeviceType.DT_TRITON_AVG_COMBO || value == DeviceType.DT_TRITON_SB_COMBO)
                    type = value;
                else 
                    throw new Exception("Type must be AVGated Combo");
            }
        }

        /// <summary>
        /// Two devices are equal only when the base device fields match and every setting below
        /// matches exactly.
        /// </summary>
        public override bool Equals(object obj)
        {
            var equals = false;
            // Null and any object that is not a TritonAvGated are unequal; an instance of a
            // subclass passes this check.
            if (obj != null && obj is TritonAvGated)
            {
                // Base fields are checked first; when they differ, the device settings below are
                // never compared.
                if (base.Equals(obj))
                {
                    var tritonAVGated = (TritonAvGated)obj;
                    // Floats are compared with ==, so 840.0f and 840.0001f differ, and a NaN value
                    // never matches, not even on the same instance. No mismatch text is recorded
                    // at this level; the owning installation records only a message naming the
                    // device.
                    if (PressureElectronicOffset == tritonAVGated.PressureElectronicOffset &&
                   PressureEnable == tritonAVGated.PressureEnable &&
                   PressureStoreData == tritonAVGated.PressureStoreData &&
                   PressureCalibration == tritonAVGated.PressureCalibration &&
                   VelocityScrubbing == tritonAVGated.VelocityScrubbing &&                   
                   TemperatureEnable == tritonAVGated.TemperatureEnable &&
                   TemperatureStoreData == tritonAVGated.TemperatureStoreData &&
                   UltrasonicDacGain == tritonAVGated.UltrasonicDacGain &&
                   UltrasonicDeadband == tritonAVGated.UltrasonicDeadband &&
                   UltrasonicElectronicOffset == tritonAVGated.UltrasonicElectronicOffset &&
                   UltrasonicEnable == tritonAVGated.UltrasonicEnable &&
                   UltrasonicFlowType == tritonAVGated.UltrasonicFlowType && 
                   UltrasonicPingAmplitude == tritonAVGated.UltrasonicPingAmplitude &&
                   UltrasonicStoreData == tritonAVGated.UltrasonicStoreData &&
                   VelocityDacGain == tritonAVGated.VelocityDacGain &&
                   VelocityDirection == tritonAVGated.VelocityDirection &&
                   VelocityEnable == tritonAVGated.VelocityEnable &&
                   VelocityFlowType == tritonAVGated.VelocityFlowType && 
                   VelocityAcquisition == tritonAVGated.VelocityAcquisition && 
                   VelocityMaximum == tritonAVGated.VelocityMaximum &&
                   VelocityPingAmplitude == tritonAVGated.VelocityPingAmplitude &&
                   VelocityMinimum == tritonAVGated.VelocityMinimum &&                                     
                   VelocityStoreData == tritonAVGated.VelocityStoreData &&                   
                   VelocityGain == tritonAVGated.VelocityGain)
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
