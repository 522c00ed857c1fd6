/*
 * Pressure-sensor settings of a combo device, built from a configured TritonComboDevice or from
 * explicit values. Both constructors set ComboDevice first, so a kind the pressure setter rejects
 * throws before any other field is written. The device constructor copies the same pressure fields
 * from a TritonPeak, TritonAvGated or TritonSurface. Any other type that passes the kind check
 * loads nothing beyond its kind and monitoring point.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	using System;
	using System.Xml.Serialization;
	using GARVOVAN.Profile.Utilities.Core;
	using GARVOVAN.Profile.Utilities.XmlConfiguration;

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
		public ComboPressureParameters(TritonComboDevice device)
		{
			// If ComboDeviceOf maps the device to a SmartBat or PeakSL kind, the setter below
			// rejects it, so the constructor throws here before any field is copied.
			this.ComboDevice = ComboDeviceOf(device);
			// The installation number also becomes the monitoring point, so installation 0 gives
			// monitoring point 0 and a first-kind device.
			this.monitoringPoint = device.InstallationNumber;
			// No branch reads a pipe height from the device, so pipeHeight stays 0 until
			// PipeHeight is set afterward.
			if (device is TritonPeak)
			{
				TritonPeak dev = (TritonPeak)device;
                this.temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.storeData = dev.PressureStoreData;
                this.electronicOffset = dev.PressureElectronicOffset;
                this.physicalOffset = dev.PhysicalOffset;
                this.enable = dev.PressureEnable;
                this.AutomaticCalibration = dev.PressureCalibration;
                this.channel = dev.Channel;
			}
			else if (device is TritonAvGated)
			{
				TritonAvGated dev = (TritonAvGated)device;
                this.temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.storeData = dev.PressureStoreData;
                this.electronicOffset = dev.PressureElectronicOffset;
                this.physicalOffset = dev.PhysicalOffset;
                this.enable = dev.PressureEnable;
                this.AutomaticCalibration = dev.PressureCalibration;
                this.channel = dev.Channel;
			}
			else if (device is TritonSurface)
			{
				TritonSurface dev = (TritonSurface)device;
                this.temperatureSensor = (ComboWhichTemperature)dev.TemperatureSensor;
                this.storeData = dev.PressureStoreData;
                this.electronicOffset = dev.PressureElectronicOffset;
                this.physicalOffset = dev.PhysicalOffset;
                this.enable = dev.PressureEnable;
                this.AutomaticCalibration = dev.PressureCalibration;
				this.channel = dev.Channel;
			}
		}

		public ComboPressureParameters(DeviceType type, int monPt, float pressPipeHeight, ComboWhichTemperature pressTempSensor,
			float pressPhysicalOffset, float pressElectronicOffset, bool pressStoreData, bool pressEnable, short pressChannel)
		{
			// Any DeviceType can be cast here, but the overriding setter throws for a kind outside
			// the six pressure kinds. AutomaticCalibration is not among the arguments, so it stays
			// false.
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
				// Accepts the first and second Peak, AVGated and Surface combo kinds. It throws a
				// plain Exception for every other value and leaves the stored kind unchanged.
				switch ((DeviceType)value)
				{
					case DeviceType.PeakCombo1:
					case DeviceType.AVGated1:
					case DeviceType.SurfaceCombo1:
					case DeviceType.PeakCombo2:
					case DeviceType.AVGated2:
					case DeviceType.SurfaceCombo2:
						comboDevice = value;
						break;
					default:
						throw new Exception("Device type must be combo device.");
				}
			}
		}

		/// <summary>
		/// Whether the pressure sensor calibrates itself
		/// </summary>
		public bool AutomaticCalibration { get; set; }

		public float ElectronicOffset
		{
			get { return electronicOffset; }
			set { electronicOffset = value; }
		}
	}
}
