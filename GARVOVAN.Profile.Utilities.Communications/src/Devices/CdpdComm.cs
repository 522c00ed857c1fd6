using System;
using System.Diagnostics;
using System.Timers;
using System.Net.Sockets;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	/// <summary>
	/// A TCP link that retries connection attempts for up to 60 seconds, and after a connection
	/// reset reconnects and resends the last message.
	/// </summary>
	public class CdpdComm:TCPIPComm
	{
		private const int CONNECT_TIMEOUT = 60000; // in msec (60 sec)
		private byte[] lastMessage = new byte[1048];
		private int lastOffset = 0;
		private int lastBytesToSend = 0;
		private string lastConnectString = "";
		private System.Resources.ResourceManager resMgr = null;

		public CdpdComm():base()
		{
            resMgr = new System.Resources.ResourceManager("GARVOVAN.Profile.Utilities.Communications.Devices.CommDevices", this.GetType().Assembly);
			string test = resMgr.GetString("ConnErr");
		}

		public CdpdComm(Socket socket):base(socket)
		{
            resMgr = new System.Resources.ResourceManager("GARVOVAN.Profile.Utilities.Communications.Devices.CommDevices", this.GetType().Assembly);
			string test = resMgr.GetString("ConnErr");
		}

		public override void Connect(string ConnectString)
		{
			// The post-connect delay is given in milliseconds; 1500 is 1.5 seconds.
			Connect(ConnectString, 15*100 /*Default value of 1.5 seconds*/);
		}

		public void Connect(string ConnectString, int PostConnectDelay)
		{
			if( ConnectString != null )
			{
				// Store the values for later use
				lastConnectString = ConnectString;
				
				// Set the connect String in the base class
				this.ConnectString = ConnectString;

				// Set the ReceiveTimeout to 45 seconds
				this.ReceiveTimeout = 45*1000;

				// Create the connect timer (60 seconds)
				TimeoutTimer t = new TimeoutTimer(CONNECT_TIMEOUT);
				t.Start();
				int cnt=0;
				// Only a timeout error leads to another attempt while the timer runs; any other
				// failure stops the timer and is rethrown.
				while( !t.Expired )
				{
					cnt++;
					Trace.WriteLine("Connect attempt " +cnt);
					try
					{
						// Attempt the connect
						base.Connect(ConnectString);
						t.Stop();
						Debug.WriteLine(String.Format("Connected, delaying {0} seconds",PostConnectDelay/1000));
						System.Threading.Thread.Sleep(PostConnectDelay); //Gives it a chance to login
					}
					catch(CommunicationException e)
					{
						if( e.StatusCode == CommErr.ErrTimedOut )
						{
							continue;
						}
						t.Stop();
						throw e;
					}
					catch(Exception e)
					{
						t.Stop();
						throw new CommunicationException(CommErr.ErrFail,resMgr.GetString("ConnErr"), e);
					}
					// The loop ends after the first successful connect; if the timer expires
					// first, a timeout error is thrown.
					return;
				}	// End of connect loop
				throw new CommunicationException(CommErr.ErrTimedOut, resMgr.GetString("ConnErr"));
			}	// End of if( ConnectString != null )
			else
			{
				throw new ArgumentNullException("Connect string");
			}
		}


		public override int Send(byte[] message, int offset, int bytesToSend)
		{
			if( message != null)
			{
				if( offset >= 0 )
				{
					if( bytesToSend > 0 )
					{
						// make a copy of the line
						if( message.Length > lastMessage.Length )
							lastMessage = new byte[message.Length];
						message.CopyTo(lastMessage,0);
						lastOffset = offset;
						lastBytesToSend = bytesToSend;
	
						return base.Send(message, offset, bytesToSend); 
					}
					else
					{
						throw new ArgumentOutOfRangeException(String.Format(resMgr.GetString("G0Param"),"Number of bytes to send"));
					}
				}
				else
				{
					throw new ArgumentOutOfRangeException(String.Format(resMgr.GetString("GE0Param"),"Offset"));
				}
			}
			else
			{
				throw new ArgumentNullException("Message");
			}
		}

		public override int Receive(ref byte[] buffer, int offset, int maxBytesToReceive)
		{
			int bytesRead;
			if( buffer != null )
			{
				if( offset >= 0 )
				{
					if( maxBytesToReceive > 0 )
					{ 
						// We want to try up to 3 reconnects to CDPD in case of CONNRESET
						for(int i=0; i<3; i++)
						{
							try
							{
								bytesRead = base.Receive(ref buffer, offset, maxBytesToReceive); 
								// If we didn't get an exception, we are good to go!
								return bytesRead;
							}
							catch(CommunicationException e)
							{
								if (e.StatusCode == CommErr.ErrConnReset)
								{
									try
									{
										Debug.WriteLine("CONNRESET exception, attempting to reconnect");
										base.Disconnect();
										// This goes through this class's Connect, so the reconnect
										// uses the same 60-second retry loop.
										Connect(lastConnectString);
										try
										{
											// Send the data again
											Trace.WriteLine("Reconnected, resending last message");
											base.Send(lastMessage, lastOffset, lastBytesToSend);
										}
										catch(Exception e3)
										{
											throw new CommunicationException(CommErr.ErrConnReset, resMgr.GetString("ConnResetErr"), e3);
										}
									}
									catch(Exception e2)
									{
										throw new CommunicationException(CommErr.ErrConnReset, resMgr.GetString("ReconnErr"), e2);
									}
								}
								else
								{
									Debug.WriteLine(String.Format("Receive error {0}: {1}", e.StatusCode.ToString(), e.Message));
									throw e;
								}
							}
							catch(Exception e)
							{
								throw new CommunicationException(CommErr.ErrFail, resMgr.GetString("RespRecvErr"), e);
							}
						}

						//3 tries to get information failed
						throw new CommunicationException(CommErr.ErrConnReset,resMgr.GetString("RemoteClose"));
					}
					else
					{
						throw new ArgumentOutOfRangeException(String.Format(resMgr.GetString("G0Param"),"Number of bytes to receive"));
					}
				}
				else
				{
					throw new ArgumentOutOfRangeException(String.Format(resMgr.GetString("GE0Param"),"Offset"));
				}
			}
			else
			{
				throw new ArgumentNullException("Message");
			}
		}

		/// <summary>
		/// A one-shot timer: it fires once, sets Expired and stops itself.
		/// </summary>
		public class TimeoutTimer: System.Timers.Timer
		{
			private bool timedOut = false;		// true if this timer has timed out

			public TimeoutTimer(double Interval): base(Interval)
			{
				// add event handler for when timer expires
				this.Elapsed += new ElapsedEventHandler(OnTimeout);
				this.AutoReset = false;
			}

			public bool Expired
			{
				get
				{
					return timedOut;
				}

			}

			private void OnTimeout(object sender, ElapsedEventArgs e)
			{
				this.timedOut = true;
				this.Stop();
			}
		} // End timer
	}
}
