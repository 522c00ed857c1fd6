using System;
using System.IO.Ports;
using System.Threading;
using System.Diagnostics;
using System.Text;

using GARVOVAN.Profile.Utilities.Communications;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	/// <summary>
	/// A paired wireless serial link that uses hardware flow control and two stop bits; pairing
	/// needs the monitor serial number.
	/// </summary>
	public class Bluetooth : Serial
	{
		private int serialNumber = 0;
		public Bluetooth(uint BaudRate, int TimeOut, int monitorSerialNumber) : base( BaudRate, TimeOut )		
		{
			portFlow = FlowControl.Hardware;
			portStopBits = StopBits.Two;
			serialNumber = monitorSerialNumber;
		}

		#region IComm methods

		#region Connect methods

		/// <summary>
		/// The port is opened, configured, then paired with ATC followed by ATP; if either command
		/// fails or anything throws, the finally block disconnects so that no half-open port is
		/// left behind.
		/// </summary>
		public override void Connect(string Port)
		{
			bool isConnected = false;
			try
			{	// Create the port
                Debug.WriteLine("In Bluetooth connect");
                stream = new SerialStream();

				// Set the RTS and DTR lines always high (except for busy)
                string p = Port == "" ? "COM1" : Port;
				stream.Open(p);

				SerialStream.DCB newDCB;
				newDCB = new SerialStream.DCB();
				stream.GetPortSettings(out newDCB);
				// DTR and RTS are held high, and only CTS gates output; DSR and XON/XOFF flow
				// control are turned off.
				newDCB.fDtrControl = (uint)1/*DtrControl.Enable*/;
                newDCB.fOutxDsrFlow = (uint)0;
                newDCB.fDsrSensitivity = (uint)0;
                newDCB.fRtsControl = (uint)1/*RtsControl.Enable*/;
                newDCB.fOutxCtsFlow = (uint)1;
                newDCB.fOutX = (uint)0;
                newDCB.fInX = (uint)0;
                newDCB.XonChar = 0x11;
                newDCB.XoffChar = 0x13;
				newDCB.BaudRate = portBaudRate;
				newDCB.ByteSize = (byte)portByteSize;
				newDCB.Parity = (byte)portParity;
				newDCB.StopBits = (byte)portStopBits;
				stream.SetPortSettings(newDCB);
                Debug.WriteLine(String.Format("In Bluetooth connect, baud {0}, stop bits {1}", newDCB.BaudRate, newDCB.StopBits));

				// Set the port to do a blocking read on a read with a longer timeout
				stream.SetTimeouts(0,0,readTimeout,0,200);

				// Do the pairing command with the data string
				if ((SendCommand(String.Format("ATC 01 01 {0:D6}",serialNumber), "OK")) &&
					(SendCommand("ATP", "DATA")))
					isConnected = true;
			}
			catch(Exception e)
			{
                Debug.WriteLine(String.Empty);
                Debug.WriteLine(String.Format("Error receiving pairing response: {0}", e.Message));
				throw e;
			}
			finally
			{
				// If not valid close the port.
				if (!isConnected)
					Disconnect();
			}
		}

		/// <summary>
		/// The command is sent with a CR LF ending, and the reply is read one byte at a time until
		/// the text ends with the expected response, or until 30 seconds have passed.
		/// </summary>
		private bool SendCommand( string command, string response )
		{
			bool result = false;

			// Create an ascii encoder
			ASCIIEncoding ascii = new ASCIIEncoding();

			// Encode the command into a byte buffer
			byte[] Source = new byte[256];
			int cnt = 0;

			// Copy the offset bytes into the buffer
			for( int i = 0; i < command.Length; i++ )
			{	Source[i] = ((byte)command[i]);
			cnt++;
			}
			Source[cnt++] = 0x0d;	// Carriage return
			Source[cnt++] = 0x0a;	// Line feed

			// Send the command data
            Debug.WriteLine(String.Format("Sending {0}",command));
			Send(Source, 0, cnt);

			// Read the response
			int nLen = response.Length;
			byte[] ByteBuffer = new byte[nLen+1];
			string bufferString1 = String.Empty;

			// Receive data from the unit
		     DateTime timeOutTime = DateTime.Now.AddSeconds(30);
			 
			while (DateTime.Now < timeOutTime)
			{
				// Only need to read one byte at a time since the null may come at any time
				int nRetLen = Receive(ref ByteBuffer, 0, 1);

				string strTmp;
                if (nRetLen > 0)
                {
                    strTmp = ascii.GetString(ByteBuffer, 0, nRetLen);
                    Debug.Write(strTmp);
                    bufferString1 = bufferString1 + strTmp;

                    if( bufferString1.Length >= nLen )
                    {
                        // Get the last n characters where n = number of response characters
                        strTmp = bufferString1.Substring( bufferString1.Length-nLen, nLen );
                        if( strTmp == response )
                        {
                            result = true;
                            Debug.WriteLine(String.Empty);
                            Debug.WriteLine(String.Format("Got the response: {0}",response));
                            break;
                        }

                        // Whenever the trailing window of received text begins with ERR, or the
                        // received text ends with ERR when the expected response is shorter than ERR,
                        // the command is sent again; the overall 30-second deadline is not reset.
                        if (strTmp.StartsWith("ERR") || (nLen < 3 && bufferString1.EndsWith("ERR")))
                        {
                            Debug.WriteLine(String.Format("Received an error: {0}, resending {1}",strTmp,command));
                            Send(Source, 0, cnt);
                        }
                    }
                }
			}		//End of while loop searching for Offset response
			return result;
		}
		#endregion Connect methods

		#region Disconnect methods
		// Function to hangup the modem
		public override void Disconnect()
		{
			try
			{
			  // Toggle the DTR
			  ToggleDtr(200);

			  // Create an ascii encoder
			  ASCIIEncoding ascii = new ASCIIEncoding();

			  string message = "ATH";

			  // Encode the message into a byte buffer
			  byte[] Source = new byte[256];
			  int cnt = 0;

			  // Copy the offset bytes into the buffer
			  for( int i = 0; i < message.Length; i++ )
			  {	Source[i] = ((byte)message[i]);
			  cnt++;
			  }
			  Source[cnt++] = 0x0d;	// Carriage return
			  Source[cnt++] = 0x0a;	// Line feed

			  // Send the request
              Debug.WriteLine("Sending ATH");
			  Send(Source, 0, cnt);
  
			  // Receive data from the unit
              byte[] ByteBuffer = new byte[5];

			  // Fill the variable local to this object
			  string OkString    = "OK";
			  string ErrString   = "ERR";
              string bufferString1 = String.Empty;

		      DateTime timeOutTime = DateTime.Now.AddSeconds(30);
              int timeoutCount = 0;

			  while (DateTime.Now < timeOutTime)
			  {
				  // Only need to read one byte at a time since the null may come at any time
				  int nRetLen = Receive(ref ByteBuffer, 0, 1);
  
                  if (nRetLen > 0)
                  {
                      string strTmp = ascii.GetString(ByteBuffer, 0, nRetLen);
                      Debug.Write(strTmp);
                      bufferString1 = bufferString1 + strTmp;

                      // Checking OK before ERR needs only two characters, so a short reply can end
                      // the wait before three bytes have arrived.
                      if (bufferString1.Length < 2)
                          continue;

                      // Get the last two characters
                      strTmp = bufferString1.Substring(bufferString1.Length - 2, 2);
                      if (strTmp == OkString)
                      {
                          Debug.WriteLine(String.Empty);
                          Debug.WriteLine("Got the OK response!");
                          break;
                      }
                      if (bufferString1.Length < 3)
                          continue;

                      // Get the last three characters
                      strTmp = bufferString1.Substring(bufferString1.Length - 3, 3);
                      if (strTmp == ErrString)
                      {
                          Debug.WriteLine(String.Empty);
                          Debug.WriteLine("Got the ERR response!");
                          break;
                      }
                      timeoutCount = 0;
                  }
                  else
                  {
                      // Timeout occurred waiting for response
                      if (timeoutCount++ > 100)
                      {
                          // Send the command again
                          ToggleDtr(200);
                          Send(Source, 0, cnt);
                          timeoutCount = 0;
                      }
                  }
			  }   //End of while loop searching for OK response
			  base.Disconnect();
			}
			catch(Exception e)
			{
				Debug.WriteLine(String.Format("Error disconnecting: {0}",e.Message));
				throw e;
			}
		}

		#endregion Disconnect methods

		// Function to toggle the DTR (false, pause for delay, set true)
		private bool ToggleDtr(int delay)
		{
            Debug.WriteLine("Toggling DTR");
            bool retVal = true;
			Thread.Sleep(10);
			retVal = stream.ClrDtr();
			if (!retVal)
			{
				Debug.WriteLine("Retry clearing DTR");
				retVal = stream.ClrDtr();
			}
			Thread.Sleep(delay);
			retVal = stream.SetDtr();
			if (!retVal)
			{
				Debug.WriteLine("Retry setting DTR");
				retVal = stream.SetDtr();
			}
			Thread.Sleep(10);
            return retVal;
		}

		#region Send methods

		// Send to the comm port
		// Overridden because BlueTooth doesn't seem to handle flow control correctly.
		public override int Send(byte[] Source, int Offset, int NumberBytesToSend)
		{
			int bytesSent = 0;
			int offset = Offset;
			int numberToSend = 2;
			Stopwatch sw = Stopwatch.StartNew();
			double delayTimeout;
			bool cts = true;

            try
            {
                // CTS is polled only when it was high at the start; otherwise cts stays true and
                // only the base delays apply.
                bool hadCtsInit = (stream.GetModemStatus() & 0x10) == 0x10;

                while (bytesSent < NumberBytesToSend)
                {
                    // Sending in pairs keeps bytesSent even, except after the final single byte,
                    // so this test fires at 0, 20, 40 and so on.
                    if (bytesSent % 20 == 0)
                    {
                        delayTimeout = sw.Elapsed.TotalMilliseconds + 40;
                        while (delayTimeout > sw.Elapsed.TotalMilliseconds) { }
                        if (hadCtsInit)
                            cts = ((stream.GetModemStatus() & 0x10) == 0x10);
                        if (!cts)
                        {
                            delayTimeout += 20;
                            while (delayTimeout > sw.Elapsed.TotalMilliseconds) { }
                            Debug.WriteLine("Elapsed: {0} ms cts {1} cnt {2}", new Object[] { sw.Elapsed.TotalMilliseconds, cts, bytesSent });
                        }
                    }
                    else
                    {
                        delayTimeout = sw.Elapsed.TotalMilliseconds + 2;
                        if (hadCtsInit)
                        {
                            cts = ((stream.GetModemStatus() & 0x10) == 0x10);
                            if (!cts)
                                delayTimeout += 5;
                        }
                        while (delayTimeout > sw.Elapsed.TotalMilliseconds) { }
                    }

                    if ((NumberBytesToSend - bytesSent) > 1)
                        numberToSend = 2;
                    else
                        numberToSend = 1;

                    stream.Write(Source, offset, numberToSend);

                    offset += numberToSend;
                    bytesSent += numberToSend;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

			return NumberBytesToSend;
		}

		#endregion Send methods

		#endregion IComm methods
    }
}
