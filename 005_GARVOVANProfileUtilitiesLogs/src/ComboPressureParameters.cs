namespace GARVOVAN.Profile.Utilities.Logs
{
	using System;
	using System.Xml.Serialization;
	using GARVOVAN.Profile.Utilities.Core;

	/// <summary>
	/// Summary description for ComboPressureParameters.
	/// </summary>
	[Serializable()]
	public class ComboPressureParameters : ComboParameters
	{
		private float electronicOffset;
		
		public ComboPressureParameters()
		{
		}

		/// <summary>
		/// Loads values from an existing device.
		/// </summary>
		/// <param name="device">Device to load values from.</param>
		public ComboPressureParameters(GARVOVAN.FileIO.Device device)
		{
			// Only the six combo types pass; any other value throws before the description is
			// read.
			this.ComboDevice = (short)device.Type;
			if (device.Description == null)
				throw new ArgumentNullException("Device description is null");
			this.monitoringPoint = device.MonitoringPoint;
			// Each accepted type family has its own branch. The parameterless constructor leaves
			// comboDevice at the base default of 232.
			if (device.Type == GARVOVAN.FileIO.DeviceTypes.Combo1_Ultrasonic || device.Type == GARVOVAN.FileIO.DeviceTypes.Combo1New_Ultrasonic)
			{
				GARVOVAN.FileIO.Device8kCombo1 dev = (GARVOVAN.FileIO.Device8kCombo1)device.Description;
                this.temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.storeData = dev.PressureStoreData;
                this.electronicOffset = dev.PressureElectronicOffset;
                this.physicalOffset = dev.SensorPhysicalOffset;
                this.enable = dev.PressureEnable;
                this.channel = dev.SensorChannel;
			}
			else if (device.Type == GARVOVAN.FileIO.DeviceTypes.Combo2_Profiler || device.Type == GARVOVAN.FileIO.DeviceTypes.Combo2_Profiler_NoUL)
			{
				GARVOVAN.FileIO.Device8kProfiler dev = (GARVOVAN.FileIO.Device8kProfiler)device.Description;
                this.temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.storeData = dev.PressureStoreData;
                this.electronicOffset = dev.PressureElectronicOffset;
                this.physicalOffset = dev.SensorPhysicalOffset;
                this.enable = dev.PressureEnable;
                this.channel = dev.SensorChannel;
			}
			else if (device.Type == GARVOVAN.FileIO.DeviceTypes.Combo3_Ultrasonic || device.Type == GARVOVAN.FileIO.DeviceTypes.Combo3_Combined)
			{
				GARVOVAN.FileIO.Device8kCombo3 dev = (GARVOVAN.FileIO.Device8kCombo3)device.Description;
                this.temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.storeData = dev.PressureStoreData;
                this.electronicOffset = dev.PressureElectronicOffset;
                this.physicalOffset = dev.SensorPhysicalOffset;
                this.enable = dev.PressureEnable;
				this.channel = dev.SensorChannel;
			}
		}

		/// <summary>
		/// Unlike loading from a device, this sets pipe height from the argument.
		/// </summary>
		public ComboPressureParameters(GARVOVAN.FileIO.DeviceTypes type, int monPt, float pressPipeHeight, ComboWhichTemperature pressTempSensor,
			float pressPhysicalOffset, float pressElectronicOffset, bool pressStoreData, bool pressEnable, short pressChannel)
		{
			this.ComboDevice = (short)type;
			this.monitoringPoint = monPt;
			this.pipeHeight = pressPipeHeight;
			this.physicalOffset = pressPhysicalOffset;
			this.temperatureSensor = pressTempSensor;
			this.electronicOffset = pressElectronicOffset;
			this.storeData = pressStoreData;
			this.enable = pressEnable;
			this.channel = pressChannel;
		}

		public override short ComboDevice
		{
			get
			{
				return comboDevice;
			}
			set
			{
				// Staff and peak-flow types are rejected here even though they are accepted for
				// upward ultrasonic.
				switch ((GARVOVAN.FileIO.DeviceTypes)value)
				{
					case GARVOVAN.FileIO.DeviceTypes.Combo1_Ultrasonic:
					case GARVOVAN.FileIO.DeviceTypes.Combo2_Profiler:
					case GARVOVAN.FileIO.DeviceTypes.Combo3_Ultrasonic:
					case GARVOVAN.FileIO.DeviceTypes.Combo1New_Ultrasonic:
					case GARVOVAN.FileIO.DeviceTypes.Combo2_Profiler_NoUL:
					case GARVOVAN.FileIO.DeviceTypes.Combo3_Combined:
						comboDevice = value;
						break;
					default:
						throw new Exception("Device type must be combo device.");
				}
			}
		}

		public float ElectronicOffset
		{
			get { return electronicOffset; }
			set { electronicOffset = value; }
		}
	}
}
