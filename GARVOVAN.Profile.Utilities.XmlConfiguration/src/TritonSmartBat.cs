using System;
using System.Xml.Serialization;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    /// <summary>
    /// Smart Bat Device
    /// </summary>
    public class TritonSmartBat : TritonComboDevice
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
		/// Temperature StoreData, this device specific property is inherited by subclasses.
		/// </summary>
		public bool TemperatureStoreData { get; set; } = true;

		/// <summary>
		/// Temperature Enable, this device specific property is inherited by subclasses.
		/// </summary>
		public bool TemperatureEnable { get; set; } = true;

		/// <summary>
		/// The constructor writes the type field directly, bypassing the setter's check; new
		/// instances start as the smart bat combo type.
		/// </summary>
		public TritonSmartBat() : base()
		{
            type = DeviceType.DT_TRITON_SMART_BAT_COMBO;
		}

		/// <summary>
		/// Only the smart bat combo type and its SB variant are accepted. Any other value throws
		/// and leaves the current type unchanged.
		/// </summary>
		public override DeviceType Type 
		{
			get { return type; }
			set
			{
                if (value == DeviceType.DT_TRITON_SMART_BAT_COMBO || value == DeviceType.DT_TRITON_SMART_BAT_SB_COMBO)
					type = value;
				else
					throw new Exception("Type must be a Smart Bat");
			}
		}

		/// <summary>
		/// Equal only when the base device fields match and the temperature and ultrasonic settings
		/// below match exactly. Null and non-TritonSmartBat objects are unequal, and no mismatch
		/// text is recorded.
		/// </summary>
		public override bool Equals(object obj)
		{
			var equals = false;
			if (obj != null && obj is TritonSmartBat)
			{
				if (base.Equals(obj))
				{
					var tritonSmartBat = (TritonSmartBat)obj;
                    if (TemperatureEnable == tritonSmartBat.TemperatureEnable &&
                   TemperatureStoreData == tritonSmartBat.TemperatureStoreData &&
                   UltrasonicDacGain == tritonSmartBat.UltrasonicDacGain &&
                   UltrasonicDisableSurchargeDetection == tritonSmartBat.UltrasonicDisableSurchargeDetection &&
                   UltrasonicElectronicOffset == tritonSmartBat.UltrasonicElectronicOffset &&
                   UltrasonicEnable == tritonSmartBat.UltrasonicEnable &&
                   UltrasonicMode == tritonSmartBat.UltrasonicMode &&
                   UltrasonicBlanking == tritonSmartBat.UltrasonicBlanking &&
                   UltrasonicStoreData == tritonSmartBat.UltrasonicStoreData)
                        equals = true;
                }
            }
            return equals;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
