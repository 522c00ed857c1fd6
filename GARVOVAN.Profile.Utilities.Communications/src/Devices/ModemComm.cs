using System.Resources;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	/// <summary>
	/// Defines results of all communication I/O operations
	/// </summary>
	public enum CommErr
	{
		/// <summary>
		/// Carried by CommunicationException to classify failures; ErrSuccess is the only code for
		/// success.
		/// </summary>
		ErrSuccess			= 0,
		ErrIsConn				= 1,
		ErrNotConn			= 2,
		ErrConnReset 		= 3,
		ErrIsListening		= 4,
		ErrInvalidString	= 5,
		ErrInternal			= 6,
		ErrTimedOut			= 7,
		ErrFail				= 8,
	}

	// comm types in the vault
	public enum CommunicationConnectType
	{
		CDPD			= 0,
		MODEM			= 1,
		SERIAL			= 2
	}
	/// <summary>
	/// This defines its own SocketError, which hides the System.Net.Sockets type of the same name
	/// in this namespace; values are the native Winsock error numbers.
	/// </summary>
	public enum SocketError 
	{
		WsaeIntr 			= 10004, 
		WsaeAcces 			= 10013, 
		WsaeFault 			= 10014, 
		WsaeInval 			= 10022, 
		WsaeMfile 			= 10024, 
		WsaeWouldBlock 		= 10035, 
		WsaeInProgress 		= 10036, 
		WsaeAlready	 		= 10037, 
		WsaeNotSock			= 10038, 
		WsaeDestAddrReq 	= 10039, 
		WsaeMsgSize 		= 10040, 
		WsaePrototype 		= 10041, 
		WsaeNoProtoOpt 		= 10042, 
		WsaeProtoNoSupport 	= 10043, 
		WsaeSocktNoSupport 	= 10044, 
		WsaeOpNotSupp 		= 10045, 
		WsaePfNoSupport 	= 10046, 
		WsaeAfNoSupport 	= 10047, 
		WsaeAddrInUse		= 10048, 
		WsaeAddrNotAvail	= 10049, 
		WsaeNetDown			= 10050, 
		WsaeNetUnreach		= 10051, 
		WsaeNetReset		= 10052, 
		WsaeConnAborted		= 10053, 
		WsaeConnReset		= 10054, 
		WsaeNoBufs			= 10055, 
		WsaeIsConn			= 10056, 
		WsaeNotConn			= 10057, 
		WsaeShutDown		= 10058, 
		WsaeTooManyRefs		= 10059, 
		/// <summary>
		/// Compared against SocketException.ErrorCode to detect connect and receive timeouts.
		/// </summary>
		WsaeTimedOut		= 10060, 
		WsaeConnRefused		= 10061, 
		WsaeLoop			= 10062, 
		WsaeNameTooLong		= 10063, 
		WsaeHostDown		= 10064, 
		WsaeHostUnreach		= 10065, 
		WsaeNotEmpty		= 10066, 
		WsaeProcLim			= 10067, 
		WsaeUsers			= 10068, 
		WsaeDquot			= 10069, 
		WsaeStale			= 10070, 
		WsaeRemote			= 10071, 
		WsaSysNotReady		= 10091, 
		WsaVerNotSupported	= 10092, 
		WsaNotInitialised	= 10093, 
		WsaeDiscon			= 10101, 
		WsaeNoMore			= 10102, 
		WsaeCancelled		= 10103, 
		WsaeInvalidProcTable = 10104, 
		WsaeInvalidProvider	= 10105, 
		WsaeProviderFailedInit = 10106, 
		WsaSysCallFailure	= 10107, 
		WsaService_Not_Found = 10108, 
		WsaType_Not_Found	= 10109, 
		Wsa_E_No_More		= 10110, 
		Wsa_E_Cancelled		= 10111, 
		WsaeRefused			= 10112
	}
	/// <summary>
	/// Used to determine which function call failed.
	/// </summary>
	public enum CommRequestMethod
	{
		Connect = 0,
		Send = 1,
		Receive = 2,
		Disconnect = 3,
		Listen = 4,
		StopListen = 5,
		Accept = 6
	}

	/// <summary>
	/// Explicit values are kept for serial configuration and must stay in this order.
	/// </summary>
	public enum StopBits
	{
		// Summary:
		//     Specifies 1 stop bit.
		One	 = 0,
		//
		// Summary:
		//     Specifies 1.5 stop bits.
		OneAndHalf = 1,
		//
		// Summary:
		//     Specifies 2 stop bits.
		Two = 2,
	}

	public enum Parity
	{
		//
		// Summary:
		//     No parity check occurs.
		None	  = 0,
		//
		// Summary:
		//     Sets the parity bit so that the count of bits set is an odd number.
		Odd = 1,
		//
		// Summary:
		//     Sets the parity bit so that the count of bits set is an even number.
		Even = 2,
		//
		// Summary:
		//     Leaves the parity bit set to 1.
		Mark = 3,
		//
		// Summary:
		//     Leaves the parity bit set to 0.
		Space = 4,
	}

	public enum FlowControl
	{
		// Summary:
		//     No control.
		None		  = 0,
		//
		// Summary:
		//     Uses software (XON/XOFF) control protocol.
		XOnXOff = 1,
		//
		// Summary:
		//     Uses hardware (CTS) control protocol.
		Hardware = 2,
	}

	#region Delegates
	public delegate void ModemProgressDelegate(string progress);
	/// <summary>
	/// errorCode is unsigned to hold native error values; retMsg carries the bytes that were read
	/// or written.
	/// </summary>
	public delegate void ModemCommDelegate(bool isRead, int numBytes, uint errorCode, byte[] retMsg);
	#endregion
}
