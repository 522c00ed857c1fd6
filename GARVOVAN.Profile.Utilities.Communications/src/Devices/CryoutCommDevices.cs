/*
 * Enumerations for communication status events, their outcome and logical device kinds, plus two
 * handler signatures that receive the raising device as a plain object together with an event-args
 * value.
 */
using GARVOVAN.Profile.Utilities.Communications.Protocol;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	#region Enumerations

	public enum CommStatusEventType
	{
		UNKNOWN					= 0,
		CONNECTION_OPENED		= 1,
		CONNECTION_CLOSED		= 2,
		REQUESTING_DEVICE_DATA	= 3,
		RECEIVING_DEVICE_DATA	= 4,
		PROCESSING_DEVICE_DATA	= 5,
		DATAREADY				= 6,
	}

	/// <summary>
	/// UNKNOWN is zero, the default value of any unset field of this type.
	/// </summary>
	public enum CommStatusStatusType
	{
		UNKNOWN		= 0,
		SUCCEEDED	= 1,
		FAILED		= 2,
	}

	public enum LogicalDeviceType
	{
		UNKNOWN		= 0,
		ULTRASONIC	= 1,
		TEMPERATURE	= 2,
		PRESSURE	= 3,
		VELOCITY	= 4,
	}

	#endregion

	#region Delegates

	public delegate void CommDataEventHandler(object device, CommDataEventArgs eventInfo);

	public delegate void CommStatusEventHandler(object device, CommStatusEventArgs eventInfo);

	#endregion
}
