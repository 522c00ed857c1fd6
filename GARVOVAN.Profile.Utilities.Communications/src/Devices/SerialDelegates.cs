/*
 * Delegate types for serial port events: closing, completed reads or writes, and update
 * notifications.
 */
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	#region Delegates
	//----------------------------------------------------------------------
	// Delegates
	//----------------------------------------------------------------------
    public delegate void SerialCloseDelegate();
    /// <summary>
    /// Same parameter list as ModemCommDelegate, so one handler method can be bound to either
    /// delegate type.
    /// </summary>
    public delegate void SerialCommDelegate(bool isRead, int numBytes, uint errorCode, byte[] retMsg);
    public delegate void SerialUpdateDelegate(bool isRead, bool isClear);
	#endregion
}
