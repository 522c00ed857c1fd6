using System;
using System.IO.Ports;
using System.Net.Sockets;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	/// <summary>
	/// Tracks how many connections are in use; inUse turns true when the count reaches
	/// maxConnections and false as soon as it drops below.
	/// </summary>
	public class CommDevice
	{
		public enum deviceTypeEnum  {SERIAL_PORT, MODEM_PORT, DMI_PORT, CDPD_MODEM, GPRS_MODEM, RADIO_DIRECT, RADIO_MODEM, SOCKET_TCP, SOCKET_UDP };
		private bool inService = false;												// Is the device working
		private bool inUse     = false;												// Is the device in use already
		private deviceTypeEnum deviceType = deviceTypeEnum.MODEM_PORT;	// Type of device

		// Connection information	
		private string deviceName;		// The name of the device in the system
		private string deviceInternalName;
		private int maxConnections = 1;	// The maximum number of connections supported
		private int numConnections = 0;	// The number of connections currently in use.

		public const int MAXTIMEOUT = -1;
	
		// Constructor
		public CommDevice(bool used, bool working, deviceTypeEnum type, string name, string internalName)
		{	// Check for null
			bool i = false;
			if( name == null )
			{
				throw(new ArgumentNullException());
			}

			// Check for valid type enumeration
			try
			{
				i = Enum.IsDefined(typeof(deviceTypeEnum), type);
			}
			catch(Exception e)
			{
				throw e;
			}
			i = Enum.IsDefined(typeof(deviceTypeEnum), deviceTypeEnum.SOCKET_TCP);
			// Any value outside the defined members of the device type enum is rejected.
			if( !System.Enum.IsDefined(typeof(deviceTypeEnum), type) )
			{
				throw(new ArgumentOutOfRangeException());
			}
			inUse = used; 
			inService = working; 
			deviceType = type; 
			deviceName = name;
			deviceInternalName = internalName;
		}
	
		#region Public Property Accessors

		public bool DeviceInService
		{
			get { return inService; }
			set { inService = value; }
		}

		public bool DeviceInUse
		{
			get { return inUse; }
			set { inUse = value; }
		}

		public deviceTypeEnum DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}

		public string deviceNameProp
		{
			get { return deviceName; }
			set { deviceName = value; }
		}

		public string deviceInternalNameProp
		{
			get { return deviceInternalName; }
			// Assignments are ignored, so the internal name can be set only in the constructor.
			set { }
		}

		public int DeviceMaxConnections
		{
			get { return maxConnections; }
			set { maxConnections = value; }
		}

		#endregion Public Property Accessors


		#region General methods

		// The Connect message will cause an increment of the current connections
		public void Connect()
		{
			// A connect past the maximum throws rather than being queued.
			if( numConnections < maxConnections )
			{
				numConnections++;
				if( numConnections >= maxConnections )
				{
					inUse = true;	// We just reached the max connections
				}
			}
			else
			{
				throw( new Exception("CommDevice maxConnections exceeded") );
			}
		}

		// The Disconnect message will cause a descrementing of the current connections
		// if valid.
		public void Disconnect()
		{
			// A disconnect when the count is already zero throws rather than letting the count go
			// negative.
			if( numConnections > 0 )
			{
				numConnections--;
				if( numConnections < maxConnections)
				{
					inUse = false;	// We just enabled more connections
				}
			}
			else
			{
				throw( new Exception("CommDevice attempt to disconnect invalid connection"));
			}
		}
		#endregion General methods
	}
}
