/*
 * Builds the parameters of a flow device from the configured device and names the depth and
 * velocity sources it uses. The device constructor accepts only a TritonFlow, copying its
 * installation number into the inherited monitoringPoint and its StoreData flag. GetFlowDepthType
 * and GetFlowVelocityType search a list of sensor devices for one whose channel matches the
 * requested source, then write a label into depthType or velocityType. Both stop at the first
 * device after which the label is set, so they rely on the field being null when they start.
 */
using System;
using System.Collections;

using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// Flow Device Parameters
	/// </summary>
	public class FlowX6Parameters : DeviceParameters
	{
		private string depthType;
		private string velocityType;
		private string flowType;


		#region Constructors and Destructors

		/// <summary>
		/// The configured flow device keeps no depth, velocity or flow type, so all three stay
		/// null.
		/// </summary>
		public FlowX6Parameters(Device device)
		{
			if (device == null)
			{
				throw new ArgumentNullException("Flow device is null");
			}

			// Any other Device subtype throws, reporting device.Type as the rejected value.
			if (!(device is TritonFlow))
			{
				throw new ArgumentOutOfRangeException("Type", device.Type, @"Device type must be flow");
			}

			this.monitoringPoint = device.InstallationNumber;
			this.StoreData = ((TritonFlow)device).StoreData;
		}

		/// <summary>
		/// Leaves all three type strings null and StoreData false.
		/// </summary>
		public FlowX6Parameters()
		{
		}
		#endregion

		#region Properties

		public string DepthType
		{
			get { return depthType; }
			set { depthType = value; }
		}

		public string VelocityType
		{
			get { return velocityType; }
			set { velocityType = value; }
		}

		public string FlowType
		{
			get { return flowType; }
			set { flowType = value; }
		}

		public bool StoreData { get; set; }
		
		#endregion

		#region Methods

		/// <summary>
		/// Ultra1 matches a sensor on channel 1 and Ultra2 one on channel 2. Pressure1 and
		/// Pressure2 both give "Pressure 1", and enum values with no case leave depthType unchanged
		/// without reading the list.
		/// </summary>
		private void GetFlowDepthType(FlowDeviceDepthType type, ArrayList devices)
		{
			switch (type)
			{
				case FlowDeviceDepthType.Ultra1:
				case FlowDeviceDepthType.Ultra2:
				{
					// Each element is cast to Device, and each case below casts again according to
					// device.Type, so an element whose class does not match its Type throws
					// InvalidCastException.
					foreach (Device device in devices)
					{
						switch (device.Type)
						{
							case DeviceType.TritonPeak:
							case DeviceType.TritonPeakAv:
							{
								TritonPeak sensor = (TritonPeak)device;
								if ((sensor.Channel == 1 && type == FlowDeviceDepthType.Ultra1) ||
									(sensor.Channel == 2 && type == FlowDeviceDepthType.Ultra2))
								{
									// Peak and slim-line sensors give the same label on either
									// channel. For example, a TritonPeak on channel 2 with Ultra2
									// still yields "Upward Ultrasonic 1".
									depthType = @"Upward Ultrasonic 1";	
								}
								break;
							}
							case DeviceType.TritonPeakSlimLine:
							case DeviceType.TritonPeakSlimLineAv:
							{	
								TritonPeakSlimLine sensor = (TritonPeakSlimLine)device;
								if ((sensor.Channel == 1 && type == FlowDeviceDepthType.Ultra1) ||
									(sensor.Channel == 2 && type == FlowDeviceDepthType.Ultra2))
								{
									depthType = @"Upward Ultrasonic 1";	
								}
								break;
							}
							case DeviceType.TritonSurface:
							case DeviceType.TritonSurfaceAv:
							{
								TritonSurface sensor = (TritonSurface)device;
								if ((sensor.Channel == 1 && type == FlowDeviceDepthType.Ultra1) ||
									(sensor.Channel == 2 && type == FlowDeviceDepthType.Ultra2))
								{
									depthType = @"Smart Depth 3";	
								}
								break;
							}
							case DeviceType.TritonSmartBat:
							case DeviceType.TritonSmartBatAv:
							{
								// The inverted surface types are the Smart Bat devices.
								TritonSmartBat sensor = (TritonSmartBat)device;
								if ((sensor.Channel == 1 && type == FlowDeviceDepthType.Ultra1) ||
									(sensor.Channel == 2 && type == FlowDeviceDepthType.Ultra2))
								{
									depthType = @"Smart Depth 3";	
								}
								break;
							}
						}
						if (depthType != null)
						{
							break;
						}
					}
					break;
				}
				case FlowDeviceDepthType.Pressure1:
				case FlowDeviceDepthType.Pressure2:
				{
					depthType = "Pressure 1";
					break;
				}
				case FlowDeviceDepthType.Unidepth1:
				{
					depthType = "Unidepth 1";
					break;
				}
				case FlowDeviceDepthType.Unidepth2:
				{
					depthType = "Unidepth 2";
					break;
				}
			}
		}


		/// <summary>
		/// Unlike the depth search, this scans the list whatever the requested type is.
		/// PeakVelocity1 matches channel 1 and PeakVelocity2 matches channel 2, and surface sensors
		/// give "Surface Velocity 3". Device types without a case, including Smart Bat, are
		/// skipped.
		/// </summary>
		private void GetFlowVelocityType(FlowDeviceVelocityType type, ArrayList devices)
		{
			foreach (Device device in devices)
			{
				switch (device.Type)
				{
					case DeviceType.TritonPeak:
					case DeviceType.TritonPeakAv:
					{
						TritonPeak sensor = (TritonPeak)device;
						if ((sensor.Channel == 1 && type == FlowDeviceVelocityType.PeakVelocity1) ||
							(sensor.Channel == 2 && type == FlowDeviceVelocityType.PeakVelocity2))
						{
							velocityType = "Peak Velocity 1";	
						}
						break;
					}
					case DeviceType.TritonPeakSlimLine:
					case DeviceType.TritonPeakSlimLineAv:
					{	
						TritonPeakSlimLine sensor = (TritonPeakSlimLine)device;
						if ((sensor.Channel == 1 && type == FlowDeviceVelocityType.PeakVelocity1) ||
							(sensor.Channel == 2 && type == FlowDeviceVelocityType.PeakVelocity2))
						{
							velocityType = "Peak Velocity 1";	
						}
						break;
					}
					case DeviceType.TritonSurface:
					case DeviceType.TritonSurfaceAv:
					{
						TritonSurface sensor = (TritonSurface)device;
						if ((sensor.Channel == 1 && type == FlowDeviceVelocityType.PeakVelocity1) ||
							(sensor.Channel == 2 && type == FlowDeviceVelocityType.PeakVelocity2))
						{
							velocityType = "Surface Velocity 3";	
						}
						break;
					}
				}
				if (velocityType != null)
				{
					break;
				}
			}
		}

		#endregion
	}
}
