using System;
using System.Resources;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	/// <summary>
	/// Encapsulates TCP/IP socket I/O operations
	/// </summary>
	public class TCPIPComm : IComm
	{
		/// <summary>
		/// Send timeout applied to every socket that Connect creates; ReceiveTimeout is
		/// configurable, this one is not.
		/// </summary>
		private const int SENDRECV_TIMEOUT = 45000;
		private string connectString;
		/// <summary>
		/// Default port used when Connect is given no ":port" suffix; Connect overwrites it with
		/// the parsed value.
		/// </summary>
		private ushort port = 2100;
		private string ipAddress = "";
		protected Socket socket = null;
		private int receiveTimeout = 45000;
		private ResourceManager resMgr = null;

		/// <summary>
		/// Initializes a new instance of TCPIPComm.
		/// </summary>
		public TCPIPComm()
		{
			// The looked-up string is discarded; only the ResourceManager is kept for the error
			// messages built later.
			resMgr = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Devices.CommDevices", GetType().Assembly);
			string l_sResource = resMgr.GetString("ConnErr");
		}

		/// <summary>
		/// Initializes a new instance of TCPIPComm around an existing socket.
		/// </summary>
		/// <param name="newSocket">The socket to be used in communications operations.</param>
		public TCPIPComm(Socket newSocket)
		{
			resMgr = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Devices.CommDevices", GetType().Assembly);
			string l_sResource = resMgr.GetString("ConnErr");

			// An accepted socket is wrapped as-is, so its timeouts and blocking mode are whatever
			// the listener produced.
			if (newSocket != null)
			{
				socket = newSocket;
			}
			else
			{
				throw new ArgumentNullException("Socket");
			}
		}

		/// <summary>
		/// The string used to open the port.
		/// </summary>
		public string ConnectString
		{
			get{return connectString;}
			set{connectString = value;}
		}
		
		/// <summary>
		/// True if the socket is bound to a remote address.
		/// </summary>
		public bool IsConnected
		{
			get
			{
				if(socket != null)
				{
					// Socket.Connected only reflects the last operation, so this runs a zero-byte
					// probe send to refresh it.
					return CheckSocketConnection();
				}
				else
					return false;
			}
		}
		/// <summary>
		/// True if the socket is accepting connections.
		/// </summary>
		public bool IsListening
		{
			get
			{
				if(socket != null)
				{
					try
					{
						// AcceptConnection reads nonzero only after Listen has been called on this
						// socket.
						int l_nListen = (int)socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.AcceptConnection);
						if(l_nListen != 0)
							return true;
					}
					catch(Exception )
					{
						// Any failure to read the option, such as on a closed socket, is treated
						// as not listening.
						;
					}
				}
				return false;
				
			}
		}

		/// <summary>
		/// Receive Timeout in milliseconds.
		/// </summary>
		/// 
		public int ReceiveTimeout
		{
			// Only takes effect on the next socket that Connect creates; an open socket keeps its
			// current timeout until SetTimeouts is called.
			get { return this.receiveTimeout; }
			set { this.receiveTimeout = value; }
		}
		/// <summary>
		/// Callback for an asynchronous socket connect.
		/// </summary>
		/// <param name="ar"></param>
		private static void ConnectCallback(IAsyncResult ar)
		{
			// The event is signalled before EndConnect runs, so a waiter can wake while the
			// connect is still being completed.
			allDone.Set();
			try
			{
				if(ar.AsyncState is Socket)
				{
					Socket socket = (Socket)ar.AsyncState;
					socket.EndConnect(ar);
					System.Diagnostics.Debug.WriteLine("Socket.EndConnect()");
				}
				else
				{
					System.Diagnostics.Debug.WriteLine(ar.ToString());
				}
			}
			catch(SocketException ex)
			{
				System.Diagnostics.Debug.WriteLine("socket " + ex.Message);
			}
			catch(ObjectDisposedException ex)
			{
				System.Diagnostics.Debug.WriteLine("obj " + ex.Message);
			}
			catch(Exception ex)
			{
				System.Diagnostics.Debug.WriteLine("ex " + ex.Message);
			}
		}

		/// <summary>
		/// Connect to the device specified by address (or name).
		/// </summary>
		/// <param name="ConnectString">The string identifying the device: IP-Address[:Port](192.168.1.36:2100)</param> Port is 2100 by default.
		/// <exception cref="ArgumentNullException">ConnectString is null. </exception>
		/// <exception cref="InvalidOperationException">Connection to TCPIP Comm instance already open</exception>
		/// <exception cref="CommunicationException">Cannot open the TCPIP connection.</exception>
		public virtual void Connect(string ConnectString)
		{
			if(ConnectString != null)
			{
				// ParseIpPort also sets the ipAddress and port fields, even when the connection
				// attempt that follows fails.
				if(ParseIpPort(ConnectString, out ipAddress, out port))
				{

					// The socket is created only once; if a previous Connect failed, the socket it
					// created is reused here.
					if(socket == null)
					{
						try
						{
							// create the client end of the connection
							socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
							socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, this.receiveTimeout);
							// Converted only for the debug message, e.g. 45000 ms prints as
							// "45.000" seconds.
							float seconds = (float)receiveTimeout / 1000;
							System.Diagnostics.Debug.WriteLine(String.Format("Set receive timeout to {0} seconds.", seconds.ToString("F3")));
							socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, SENDRECV_TIMEOUT);

						}
						catch(Exception ex)
						{
							throw new CommunicationException(CommErr.ErrInternal, resMgr.GetString("SockCreateErr"), ex);
						}
					}
					// connect the client using the IPAddress and TCP port supplied
					if(!IsConnected && !IsListening)
					{
						try
						{
							socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Error);
							socket.Connect(new IPEndPoint(IPAddress.Parse(ipAddress), port));
						}
						catch(SocketException sex)
						{
							System.Diagnostics.Debug.WriteLine("SocketException {0}: {1}: {2}", sex.ErrorCode, sex.SocketErrorCode, sex.Message);
							// A timeout is reported as ErrTimedOut so callers can tell it apart
							// from a refused or unreachable connection.
							if(sex.ErrorCode == (int)SocketError.WsaeTimedOut)
							{
								throw new CommunicationException(CommErr.ErrTimedOut, resMgr.GetString("ConnTimeout"), sex);
							}
							else
							{
								throw new CommunicationException(CommErr.ErrFail, resMgr.GetString("ConnErr"), sex);
							}
						}
						catch(Exception ex)
						{
							throw new CommunicationException(CommErr.ErrFail, resMgr.GetString("ConnErr"), ex);
						}
						
					}
					else
					{
						// Connect never replaces a live connection; the caller must Disconnect or
						// StopListen first.
						if(IsConnected)
							throw new CommunicationException(CommErr.ErrIsConn,resMgr.GetString("DevConnErr"));
						else
							throw new CommunicationException(CommErr.ErrIsListening, resMgr.GetString("DevListenErr"));
					}
				}
				else
				{
					throw new CommunicationException(CommErr.ErrInvalidString, resMgr.GetString("InvalidConnString"));
				}
			}
			else
			{
				throw new ArgumentNullException("Connect string");
			}
		}

		/// <summary>
		/// Parses a standard IP address plus port number connect string.
		/// </summary>
		/// <param name="strConnectString">Full socket string, e.g "192.168.19.25:2101"</param>
		/// <param name="strIpAddress">IP address part, e.g "192.168.10.25"</param>
		/// <param name="usPort">TCP port number, e.g. 2101</param>
		/// <returns>True if success, false if unable to parse string</returns>
		internal static bool ParseIpPort(string strConnectString, 
			out string strIpAddress, out UInt16 usPort)
		{
			int nIndex = 0;
			usPort = 2100;
			strIpAddress = "";

			string[] strNumbers = strConnectString.Split(new char[]{'.'},4);
			// there must be four parts, separated by dots
			if(strNumbers.Length == 4)
			{
				// Also allow port to be part of connect string
				if((nIndex = strNumbers[3].IndexOf(":")) > 0)
				{
					// e.g. "36:2101" has the colon at index 2, giving a port length of 7 - 2 - 1 =
					// 4.
					int nPortLen = strNumbers[3].Length - nIndex - 1;
					string strPort = "2100";
					// A trailing colon with no digits, as in "36:", falls back to port 2100.
					if(nPortLen > 0)
					{
						strPort = strNumbers[3].Substring(nIndex + 1, nPortLen);
					}
					// Remove the port spec from the last IP number
					strNumbers[3] = strNumbers[3].Substring(0, nIndex);
					try
					{
						// Non-numeric text or a value above 65535 makes the parse fail instead of
						// being truncated.
						usPort = Convert.ToUInt16(strPort);
					}
					catch(Exception ex)
					{
						string errorMessage = ex.Message; 
						return false;
					}
				}
				else if(nIndex == 0)
				{
					// A colon at the start of the last part, as in "1.2.3.:80", means the last
					// address number is missing.
					return false;
				}

				// connect string is OK, where the socket functions need it in the format
				// 192.168.1.25 as a string.
				strIpAddress = string.Join(".", strNumbers);
				try
				{
					// Catches parts that are non-numeric, empty, or above 255, which the dot count
					// alone does not check.
					IPAddress.Parse(strIpAddress);
				}
				catch(FormatException)
				{
					
					return false;
				}
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Disconnect from the device.
		/// </summary>
		/// <exception cref="CommunicationException">Unable to close the device.</exception>
		public virtual void Disconnect()
		{
			if(socket != null)
			{
				if(!IsListening)
				{
					try
					{
						// Shutdown runs before Close so pending data is flushed; a socket that is
						// already shut down throws and is reported as DisconnErr.
						try
						{
							socket.Shutdown(SocketShutdown.Both);
						}
						finally
						{
							// Closed and cleared even when Shutdown fails, so the handle is
							// always released.
							socket.Close();
							socket = null;
						}
					}
					catch(Exception ex)
					{
						throw new CommunicationException(CommErr.ErrFail, resMgr.GetString("DisconnErr"), ex);
					}
				}
				else
				{
					// A listening socket must be released with StopListen, not Disconnect.
					throw new CommunicationException(CommErr.ErrIsListening, resMgr.GetString("DevListen"));
				}
			}
		}

		private bool CheckSocketConnection()
		{
			bool result = false;
			// The blocking state is restored in finally because Receive and Send depend on
			// blocking calls with timeouts.
			bool blockingState = socket.Blocking;
			try
			{
				byte[] tmp = new byte[1];

				if(socket.Connected)
				{
					// Set to non-blocking so we get SocketError.WouldBlock if not connected.
					socket.Blocking = false;
                    // A zero-length send transmits no data but updates Connected and surfaces
                    // errors on a dropped link.
                    socket.Send(tmp, 0, SocketFlags.None);
					result = socket.Connected;
				}
			}
			catch(SocketException se)
			{
				// 10035 == WSAEWOULDBLOCK
				if (se.NativeErrorCode.Equals(10035))
					System.Diagnostics.Debug.WriteLine("Still Connected, but the Send would block");
				else
				{
					// Any error other than would-block leaves the result false.
					System.Diagnostics.Debug.WriteLine(String.Format("Disconnected: error code {0}!", se.NativeErrorCode));
				}
			}
			finally
			{
				// Reset socket to back to original blocking state.
				socket.Blocking = blockingState;
			}
			System.Diagnostics.Debug.WriteLine(String.Format("Connected: {0}", result));
			return (result);
		}

		/// <summary>
		/// Receive a message from the device.
		/// </summary>
		/// <param name="buffer">array of bytes to receive data into. </param>
		/// <param name="offset"> of bytes read.</param>
		/// <param name="maxBytesToReceive">max BytesToRead.</param>
		/// <returns>number of bytes read.</returns>
		/// <exception cref="ArgumentNullException">Buffer null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Negative Offset or number of bytes to read.</exception>
		/// <exception cref="CommunicationException">Error exists on the port interface.</exception>
		public virtual int Receive(ref byte[] buffer, int offset, int maxBytesToReceive)
		{
			if(buffer != null)
			{
				if(offset >= 0)
				{
					if(maxBytesToReceive > 0)
					{
						if(socket != null)
						{
							// Each check runs a probe send, so every Receive and Send does an
							// extra round on the socket before any data moves.
							if(!IsListening && IsConnected)
							{
								try
								{
									// Receive bytes here
									// This is a blocking version of Receive
									int nBytesRead = socket.Receive(buffer, offset, maxBytesToReceive, SocketFlags.None);
									// Zero bytes read from a blocking socket means the peer closed
									// the connection gracefully.
									if(nBytesRead > 0)
									{
										return nBytesRead;
									}
									else
									{
										throw new CommunicationException(CommErr.ErrConnReset, resMgr.GetString("RemoteClose"));
									}
								}
								catch(SocketException sex)
								{
									// A timeout after ReceiveTimeout elapses is reported as
									// ErrTimedOut, separate from other receive failures.
									if(sex.ErrorCode == (int)SocketError.WsaeTimedOut)
									{
										throw new CommunicationException(CommErr.ErrTimedOut, resMgr.GetString("RexcvTimeout"), sex);
									}
									else
									{
										throw new CommunicationException(CommErr.ErrFail, resMgr.GetString("RecvErr"), sex);
									}
								}
							}
							else
							{
								if(!IsListening)
								{
									throw new CommunicationException(CommErr.ErrNotConn, resMgr.GetString("DevNotConn"));
								}
								else
								{
									throw new CommunicationException(CommErr.ErrIsListening, resMgr.GetString("DevListen"));
								}
							}
						}
						else
						{
							throw new CommunicationException(CommErr.ErrNotConn, resMgr.GetString("DevNotConn"));
						}
					}
					else
					{
						// Offset and count are not checked against the buffer length here; an
						// overrun surfaces from Socket.Receive as RecvErr.
						throw new ArgumentOutOfRangeException(string.Format(resMgr.GetString("GE0Param"), "Number of bytes to receive"));
					}
				}
				else
				{
					throw new ArgumentOutOfRangeException(string.Format(resMgr.GetString("G0Param"), "Offset"));
				}
			}
			else
			{
				throw new ArgumentNullException("Message");
			}
		}

		/// <summary>
		/// Send a message to the connected device.
		/// </summary>
		/// <param name="message">array of bytes to send.</param>
		/// <param name="offset">of Message</param>
		/// <param name="bytesToSend">Number of bytes in array to send.</param>
		/// <returns>Number of bytes sent.</returns>
		/// <exception cref="ArgumentNullException">Message null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Negative Offset or number of bytes to send.</exception>
		/// <exception cref="CommunicationException">Error exists on the port interface.</exception>
		public virtual int Send(byte[] message, int offset, int bytesToSend)
		{
			if(message != null)
			{
				if(offset >= 0)
				{
					if(bytesToSend > 0)
					{
						if(socket != null)
						{
							if(!IsListening && IsConnected)
							{
								try
								{
									// Clean receive buffer in case there are stale responses by clearing before each Send.
									// Send bytes here
									int nBytesToFlush = socket.Available;
									if(nBytesToFlush > 0)
									{
										byte[] nFlushBytes = new Byte[nBytesToFlush];
										// A single Receive may return fewer bytes than Available;
										// any remainder stays queued.
										socket.Receive(nFlushBytes, 0, nBytesToFlush, SocketFlags.None);
									}
									// With a blocking socket this normally sends everything, but
									// callers should still check the returned count.
									return socket.Send(message, offset, bytesToSend, SocketFlags.None);
								}
								catch(Exception ex)
								{
									throw new CommunicationException(CommErr.ErrFail, resMgr.GetString("SendErr"), ex);
								}						
							}
							else
							{
								if(!IsConnected)
								{
									throw new CommunicationException(CommErr.ErrNotConn, resMgr.GetString("DevNotConn"));
								}
								else
								{
									throw new CommunicationException(CommErr.ErrIsListening, resMgr.GetString("DevListen"));
								}
							}
						}
						else
						{
							throw new CommunicationException(CommErr.ErrNotConn, resMgr.GetString("DevNotConn"));
						}
					}
					else
					{
						throw new ArgumentOutOfRangeException(string.Format(resMgr.GetString("GE0Param"),"Number of bytes to send"));
					}
				}
				else
				{
					throw new ArgumentOutOfRangeException(string.Format(resMgr.GetString("G0Param"),"Offset"));
				}
			}
			else
			{
				throw new ArgumentNullException("Message");
			}
		}

		public virtual void Listen(string Port, AcceptDelegate OnAccept)
		{
			if(Port != null)
			{
				if(OnAccept != null)
				{
					// If a socket already exists, even an unconnected one left over from Connect,
					// it is reused for listening.
					if(socket == null)
					{
						try
						{
							// create the listening socket
							socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
						}
						catch(Exception ex)
						{
							throw new CommunicationException(CommErr.ErrFail, resMgr.GetString("SockCreateErr"), ex);
						}
					}
					if(!IsListening && !IsConnected)
					{					
						try
						{
							// Establish the local endpoint for the socket.
							IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
							// Binds to the first address DNS returns for this host; on a
							// multi-homed machine that may not be the interface devices can reach.
							IPEndPoint localEndPoint = new IPEndPoint(hostEntry.AddressList[0],
								Convert.ToInt32(Port));
							// Bind the socket to the local endpoint and listen for incoming connections.
							socket.Bind(localEndPoint);
						}
						catch(Exception ex)
						{
							socket.Close();
							socket = null;
							throw new CommunicationException(CommErr.ErrFail, resMgr.GetString("SockBindErr"),ex);
						}

						try
						{
							// Backlog of 5 pending connections before new ones are refused.
							socket.Listen(5);
						}
						catch (Exception ex)
						{
							socket.Close();
							socket = null;
							throw new CommunicationException(CommErr.ErrFail, resMgr.GetString("ListenFail"), ex);
						}

						// Accept connections
						try
						{
							// The accept callback is passed as the async state so OnConnectRequest
							// can re-arm with the same delegate.
							socket.BeginAccept(new AsyncCallback(OnConnectRequest), OnAccept);
						}
						catch(Exception ex)
						{
							socket.Close();
							socket = null;
							throw new CommunicationException(CommErr.ErrFail, resMgr.GetString("BeginAcptErr"), ex);
						}
					}
					else
					{
						// When the socket is already listening, a repeated Listen call is silently
						// ignored.
						if(IsConnected)
							throw new CommunicationException(CommErr.ErrIsListening,resMgr.GetString("DevConnErr"));
					}
				}
				else
				{
					throw new ArgumentNullException("OnAccept");
				}
			}
			else
			{
				throw new ArgumentNullException("Port");
			}
		}

		private void OnConnectRequest(IAsyncResult asyncResult)
		{
			// Runs on a thread-pool thread, so the callback must marshal any UI work itself.
			AcceptDelegate callback = (AcceptDelegate)asyncResult.AsyncState;

			// After StopListen closes the socket this is false, and the final pending accept
			// completes without action.
			if(IsListening)
			{
				try
				{
					Socket acceptedSocket = socket.EndAccept(asyncResult);
					// Create a new instance of TCPIPComm for the accepted connection.
					TCPIPComm closure = new TCPIPComm(acceptedSocket);
					// The accept loop is re-armed only after the callback returns, so a callback
					// that blocks holds up further accepts.
					callback(closure);

					try
					{
						socket.BeginAccept(new AsyncCallback(OnConnectRequest), callback);
					}
					catch
					{
						// some catastrophic failure trying to re-listen on the socket.
						// close and dispose it!
						try
						{
							socket.Close();
						}
						catch(Exception)
						{
						}
						finally
						{
							socket = null;
						}
					}
				}
				catch(ObjectDisposedException)
				{
					// A socket closed while an accept is pending ends the loop without error.
					;
				}
				catch(Exception ex)
				{
					// A failed accept or a throwing callback must not stop the accept loop.
					System.Diagnostics.Debug.WriteLine("accept " + ex.Message);
					try
					{
						socket.BeginAccept(new AsyncCallback(OnConnectRequest), callback);
					}
					catch(Exception)
					{
					}
				}
			}
		}

		public virtual void StopListen()
		{
			if(socket != null)
			{
				if(IsListening)
				{
					try
					{
						// Closing cancels the pending BeginAccept; OnConnectRequest then sees that
						// the socket is no longer listening.
						socket.Close();
					}
					catch(Exception)
					{

					}
					finally
					{
						socket = null;
					}
				}
			}
		}

		/// <summary>
		/// Set the timeouts for socket operations.
		/// Note: This only supports the ReadTotalTimeoutConstant and the WriteTotalTimeoutConstant. 
		/// </summary>
		/// <param name="ReadTotalTimeoutConstant">Specify the minimum number of milliseconds per read operation.</param>
		public void SetTimeouts(int ReadIntervalTimeout, int ReadTotalTimeoutMultiplier, int ReadTotalTimeoutConstant,
			int WriteTotalTimeoutMultiplier, int WriteTotalTimeoutConstant)
		{
			// Assume timeout is in units of milliseconds
			try
			{
				// Only the constant terms map to socket options; the interval and multiplier
				// arguments are ignored.
				socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, ReadTotalTimeoutConstant);
				System.Diagnostics.Debug.WriteLine(String.Format("TCPIP::SetTimeouts - set receive timeout to {0}.", ReadTotalTimeoutConstant));
			}
			catch(Exception ex)
			{
				string msg = String.Format(resMgr.GetString("RecvTimeoutSetErr"),ex.Message);
				throw new ApplicationException(msg, ex);
			}
			try
			{
				socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, WriteTotalTimeoutConstant);
				System.Diagnostics.Debug.WriteLine(String.Format("TCPIP::SetTimeouts - set write timeout to {0}.", WriteTotalTimeoutConstant));
			}
			catch(Exception ex)
			{
				string msg = String.Format(resMgr.GetString("SendTimeoutSetErr"),ex.Message);
				throw new ApplicationException(msg, ex);
			}
		}

		/// <summary>
		/// Return the current timeouts values.
		/// Note: for TCPIPComm, only ReadTotalTimeoutConstant and WriteTotalTimeoutConstant are supported.
		/// </summary>
		/// <param name="ReadTotalTimeoutConstant"></param>
		public void GetTimeouts(out int ReadIntervalTimeout, out int ReadTotalTimeoutMultiplier, out int ReadTotalTimeoutConstant,
			out int WriteTotalTimeoutMultiplier, out int WriteTotalTimeoutConstant)
		{
			// The unsupported values always read back as 0.
			ReadIntervalTimeout = 0;
			ReadTotalTimeoutMultiplier = 0;
			ReadTotalTimeoutConstant = 0;
			WriteTotalTimeoutMultiplier = 0;
			WriteTotalTimeoutConstant = 0;

			try
			{
				// The option value comes back as 4 bytes and is read as an Int32 in milliseconds.
				ReadTotalTimeoutConstant = BitConverter.ToInt32(socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 4),0);
			}
			catch(Exception ex)
			{
				string msg = String.Format(resMgr.GetString("RecvTimeoutGetErr"), ex.Message);
				throw new ApplicationException(msg, ex);
			}
			try
			{
				WriteTotalTimeoutConstant = BitConverter.ToInt32(socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 4),0);
			}
			catch(Exception ex)
			{
				string msg = String.Format(resMgr.GetString("SendTimeoutGetErr"), ex.Message);
				throw new ApplicationException(msg, ex);
			}
		}

		public GARVOVAN.Profile.Utilities.Core.ConnectionType GetConnectionType()
		{
			return GARVOVAN.Profile.Utilities.Core.ConnectionType.TCPIP;
		}

		/// <summary>
		/// Parse the IP address from the socket.RemoteEndPoint value.
		/// </summary>
		/// <returns></returns>
		public string GetIpPort()
		{
			// RemoteEndPoint should return an IPEndPoint e.g. "192.168.19.23:2445"
			// the port number indicates the port OUR socket is using, not theirs.
			// The port number is indicated in the connect string.
			string[] parsedIpPort = socket.RemoteEndPoint.ToString().Split(new char[]{':'},2);
			// Splitting at the first colon is correct for IPv4 only; an IPv6 endpoint string would
			// be cut short.
			return parsedIpPort[0];
		}

		/// <summary>
		/// Format the specified bytes in a string suitable for showing in Debug window in VStudio.
		/// </summary>
		/// <param name="iBuffer"></param>
		/// <param name="nOffset"></param>
		/// <param name="nNumBytes"></param>
		/// <returns></returns>
		internal string BuildDebugLines(ref byte[] iBuffer, int nOffset, int nNumBytes)
		{
			int nRemaining = nNumBytes;
			string strLines = "";
			// Gives one line per 16 bytes plus one; an exact multiple of 16, such as 32 bytes,
			// ends with an empty "[]" line.
			for(int i = 0; i < nNumBytes / 16 + 1; i ++)
			{
				if(i > 0)
					strLines += "\n";
				// open the 'line'
				strLines += "[";
				int nLineSize = Math.Min(16, nRemaining);
				nRemaining -= nLineSize;
				for(int j = 0; j < nLineSize; j ++)
				{
					if(j > 0)
						strLines += " ";
					// Reads iBuffer from nOffset with no bounds check, so nOffset + nNumBytes must
					// stay within the buffer.
					strLines += String.Format("{0:X2}", iBuffer[nOffset + (i * 16) + j]);
				}
				strLines += "]";
			}
			return strLines;
		}

		/// <summary>
		/// Static, so it is shared by every instance; once set it stays set because nothing resets
		/// it.
		/// </summary>
		private static ManualResetEvent allDone = new ManualResetEvent(false);
	}
}
