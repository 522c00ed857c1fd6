using System;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Communications
{
	/// <summary>
	/// Called once for each connection accepted by Listen, with a new IComm wrapping the accepted
	/// socket.
	/// </summary>
	public delegate void AcceptDelegate(IComm commInterface);

	public delegate void StatusMessageDelegate(string status);

	/// <summary>
	/// Explicit values keep these results stable wherever they are stored or exchanged as integers.
	/// </summary>
	public enum ConnectResult
	{
		Connected=0,
		NotConnected = 1,
		InvalidCommInterface = 2,
		IncorrectID = 3,
		AuthenticationDenied = 4,
		AuthenticationError = 5,
		SiteParametersError = 6,
		Failed = 7,
		IncorrectModel = 8,
		ModelNotFound = 9,
		Success = Connected,
		InvalidID = IncorrectID,
		InvalidModel = IncorrectModel,
		CommunicationInterfaceError = InvalidCommInterface
	}

	/// <summary>
	/// Describes the interface implemented by all the types of communication transports available.
	/// </summary>
	public interface IComm
	{
		/// <summary>
		/// Establish a connection to the device using the specified connect string.
		/// The implementation is dependent on the actual mechanism employed.
		/// </summary>
		/// <param name="connectString"></param>
		void Connect(string connectString);

		/// <summary>
		/// Identifies whether a connection has been established to the device.
		/// </summary>
		bool IsConnected
		{
			// Implementations may touch the link to answer; TCPIPComm runs a probe send each time
			// this is read.
			get;
		}
		/// <summary>
		/// Identifies the listen status of the TCPIP connection.
		/// </summary>
		bool IsListening
		{
			get;
		}
		/// <summary>
		/// Disconnect from the device.
		/// </summary>
		void Disconnect();
		/// <summary>
		/// Send the Message to the device.
		/// </summary>
		/// <param name="Message">Buffer containing data to send to the device</param>
		/// <param name="Offset">The offset in the buffer to begin writing</param>
		/// <param name="BytesToSend">The number of bytes to send</param>
		/// <returns>The number of bytes written.</returns>
		int Send(byte[] Message, int Offset, int BytesToSend);
		/// <summary>
		/// Receive a response from the device.
		/// </summary>
		/// <param name="Buffer">Buffer in which the data read will be written</param>
		/// <param name="Offset">The offset within the buffer where the data will be written</param>
		/// <param name="BytesToReceive">The number of bytes to receive</param>
		/// <returns>The number of bytes read</returns>
		int Receive( ref byte[] Buffer, int Offset, int BytesToReceive );

		/// <summary>
		/// Place this communications object in a listen state, expecting connection requests.
		/// </summary>
		void Listen(string Port, AcceptDelegate acceptDelegate);

		/// <summary>
		/// Stop listening for connection requests.
		/// </summary>
		void StopListen();

		/// <summary>
		/// Return the connection type
		/// </summary>
		/// <returns></returns>
		GARVOVAN.Profile.Utilities.Core.ConnectionType GetConnectionType();

		/// <summary>
		/// Set the read and write timeouts.
		/// </summary>
		void SetTimeouts(int ReadIntervalTimeout, int ReadTotalTimeoutMultiplier, int ReadTotalTimeoutConstant,
			int WriteTotalTimeoutMultiplier, int WriteTotalTimeoutConstant);

		/// <summary>
		/// Implementations may return 0 for any timeout they do not support.
		/// </summary>
		void GetTimeouts(out int ReadIntervalTimeout, out int ReadTotalTimeoutMultiplier, out int ReadTotalTimeoutConstant,
			out int WriteTotalTimeoutMultiplier, out int WriteTotalTimeoutConstant);

		/// <summary>
		/// Get the IP address (only) of the connected monitor, if any.
		/// </summary>
		string GetIpPort();
	}
}
