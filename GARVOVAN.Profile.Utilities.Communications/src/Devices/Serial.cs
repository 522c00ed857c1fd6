using System;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
    public class Serial : IComm
    {
	    #region Constants
	    //Default timeouts
	    internal const int DEFAULT_WRITE_TIMEOUT = 200;
        internal const int DEFAULT_READ_TIMEOUT  = 60000;
        #endregion

        #region serial i/o event class

        internal class SerialIoEvent
        {
            internal ManualResetEvent completeEvent = new ManualResetEvent(false);
            internal int bytesRead = 0;

            public SerialIoEvent()
            {
            }

            public void SetComplete(int NumBytesRead)
            {
                this.bytesRead = NumBytesRead;
                this.completeEvent.Set();
            }

            public int BytesRead
            {
                get
                {
                    return this.bytesRead;
                }
                set
                {
                    this.bytesRead = value;
                }
            }

            public ManualResetEvent CompletionEvent
            {
                get
                {
                    return this.completeEvent;
                }
            }
        }
        #endregion

        #region private members

        //serial port stuff!
        internal SerialStream stream = null;
        internal string comPort = "COM1";

        internal UInt32 portBaudRate = 9600;
        internal int portByteSize = 8;
        internal Parity portParity = Parity.None;
        internal FlowControl portFlow = FlowControl.None;
        internal StopBits portStopBits = StopBits.One;
        internal int readTimeout = DEFAULT_READ_TIMEOUT;

        #endregion
        #region construction

        public Serial() : this(9600, DEFAULT_READ_TIMEOUT, 8, Parity.None, StopBits.One)
        {
        }

	    public Serial(UInt32 BaudRate) : this(BaudRate, DEFAULT_READ_TIMEOUT, 8, Parity.None, StopBits.One)
	    {
	    }

        public Serial(UInt32 BaudRate, int TimeOut) : this(BaudRate, TimeOut, 8, Parity.None, StopBits.One)
	    {
	    }

        public Serial(UInt32 BaudRate, int TimeOut, int ByteSize) : this(BaudRate, TimeOut, ByteSize, Parity.None, StopBits.One)
	    {
	    }

        public Serial(UInt32 BaudRate, int TimeOut, int ByteSize, Parity Parity) : this(BaudRate, TimeOut, ByteSize, Parity, StopBits.One)
	    {
	    }

        /// <summary>
        /// The settings are only stored here and take effect on the next Connect. Changing them
        /// after connecting does not reconfigure an open port.
        /// </summary>
        public Serial(UInt32 BaudRate, int TimeOut, int ByteSize, Parity Parity, StopBits StopBits)
	    {
            try
            {
                this.portBaudRate = BaudRate;
                this.readTimeout = TimeOut;
                this.portByteSize = ByteSize;
                this.portParity = Parity;
                this.portStopBits = StopBits;
            }
            catch(Exception e)
            {
                throw e;
            }
	    }

        #endregion

        #region IComm Members

        /// <summary>
        /// Attempt to connect, default to COM1.
        /// </summary>
        public void Connect()
        {
            try
            {
                Connect("COM1");
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Connects/opens to the com port specified and applies the configured port settings and timeouts.
        /// </summary>
        /// <param name="Port">The port to configure and open; empty means COM1.</param>
        public virtual void Connect(string Port)
        {
            try
            {
                // A new stream is created on every call, and the stream reference is replaced even
                // if the later configuration steps throw.
                this.stream = new SerialStream();

                // Only an exactly empty string falls back to COM1; a null Port is passed on to
                // Open unchanged.
                string port = Port == "" ? "COM1" : Port;

                this.stream.Open(port);

                SerialStream.DCB s;
                s = new SerialStream.DCB();
                // The current port settings are read first so that every DCB field not assigned
                // below keeps the value the port already had.
                this.stream.GetPortSettings(out s);


                // DTR and RTS are driven with a fixed value of 1 instead of being used for
                // handshaking, and CTS/DSR output flow control is off. The device therefore never
                // gates our output.
                s.fDtrControl = 1; //pretend we have a dtr control
                s.fOutxDsrFlow = 0; //off
                s.fDsrSensitivity = 0; //so the dsr value we return to the user is whatever we said it is
                s.fRtsControl = 1; //same as dtr control

                s.fOutxCtsFlow = 0;
                s.fOutX = 0; //no sw flow control on output
                s.fInX = 0; //don't worry about input sw flow control

                // With fOutX and fInX both 0, these XON/XOFF characters are only stored and are
                // not used for flow control.
                s.XonChar = 17;
                s.XoffChar = 19;

                // portFlow is never applied here; flow control comes only from the fixed flags
                // above.
                s.BaudRate = this.portBaudRate;
                // ByteSize is narrowed to a byte without a range check; the port rejects or
                // misapplies values outside what it supports when SetPortSettings runs.
                s.ByteSize = (byte)this.portByteSize;
                // Parity and StopBits are written as their numeric enum values, so the enum
                // members must keep the numbers the DCB expects.
                s.Parity = (byte)this.portParity;
                s.StopBits = (byte)this.portStopBits;

                this.stream.SetPortSettings(s);
                // Arguments follow the SetTimeouts order below: read interval, read multiplier,
                // read constant, write multiplier, write constant. Only the two constants are
                // nonzero, so with the defaults a read waits up to 60000 ms in total and a write
                // up to 200 ms, whatever the byte count.
                this.stream.SetTimeouts(0, 0, this.readTimeout, 0, DEFAULT_WRITE_TIMEOUT);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Disconnects from the port.
        /// </summary>
        public virtual void Disconnect()
        {
            // This is safe to call before Connect or more than once, because it only closes a
            // stream that exists and is still open.
            if(this.stream != null && !this.stream.Closed)
            {
                Debug.WriteLine("Closing serial port in Serial::Disconnect");

                this.stream.Close();
            }
        }

        /// <summary>
        /// true is connected.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return this.stream != null && !this.stream.Closed;
            }
        }

	    /// <summary>
	    /// We never listen.
	    /// </summary>
	    public bool		IsListening {get{return false;}}

	    /// <summary>
	    ///  Unimplemented
	    /// </summary>
	    public void Listen(string notused, AcceptDelegate unused) 
	    {
		    // Serial ports have no accept side, so listening is rejected outright.
		    throw new Exception ("Interface not implemented.");
	    }

        #region Send/Receive related methods
        /// <summary>
        /// Attempts to read a number of bytes from the serial port.
        /// </summary>
        /// <param name="Buffer">Where to put the bytes.</param>
        /// <param name="Offset">Offset to start writing to in the byte array.</param>
        /// <param name="NumBytesToRead">How many bytes we want to read.</param>
        /// <returns>How many bytes were actually read.</returns>
        public int Receive(ref byte[] Buffer, int Offset, int NumBytesToRead)
        {
            try
            {
                // Returns what the stream delivered, which can be fewer than NumBytesToRead when
                // the read timeout expires first. Throws if Connect has not been called.
                return this.stream.Read(Buffer, Offset, NumBytesToRead);
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Attempts to send a number of bytes from a byte array to the serial port.
        /// </summary>
        /// <param name="Source">Stuff to send</param>
        /// <param name="Offset">Offset to start sending from.</param>
        /// <param name="NumberBytesToSend">How many bytes to send, starting at Offset.</param>
        /// <returns>How many of the bytes we were able to send successfully.</returns>
        public virtual int Send(byte[] Source, int Offset, int NumberBytesToSend)
        {
            try
            {
                stream.Write(Source, Offset, NumberBytesToSend);
                // Reports the full requested count on success, because Write either completes or
                // throws.
                return NumberBytesToSend;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
#endregion
        #endregion

        #region IComm Members


        /// <summary>
        /// It's never going to happen.
        /// </summary>
        public void StopListen()
        {
	        throw new System.Exception("Interface not implemented.");
        }

        #endregion 

        /// <summary>
        /// These values go straight to the open stream and override the ones Connect applied. They
        /// last only until the next Connect.
        /// </summary>
        public void SetTimeouts(int ReadIntervalTimeout, 
            int ReadTotalTimeoutMultiplier, 
            int ReadTotalTimeoutConstant, 
            int WriteTotalTimeoutMultiplier, 
            int WriteTotalTimeoutConstant)
        {
            this.stream.SetTimeouts(ReadIntervalTimeout,
                ReadTotalTimeoutMultiplier,
                ReadTotalTimeoutConstant,
                WriteTotalTimeoutMultiplier,
                WriteTotalTimeoutConstant);

        }


        public void GetTimeouts(out int ReadIntervalTimeout, 
            out int ReadTotalTimeoutMultiplier, 
            out int ReadTotalTimeoutConstant, 
            out int WriteTotalTimeoutMultiplier, 
            out int WriteTotalTimeoutConstant)
        {
            this.stream.GetTimeouts(out  ReadIntervalTimeout,
                out ReadTotalTimeoutMultiplier,
                out  ReadTotalTimeoutConstant,
                out  WriteTotalTimeoutMultiplier,
                out  WriteTotalTimeoutConstant);

        }




        public string GetIpPort()
        {
            // Goes through the Stream property, so this fails before Connect. On success it
            // returns the COM port name rather than an IP port.
            return this.Stream.Port;
        }

        /// <summary>
        /// Returns the type of IComm object we are.
        /// </summary>
        /// <returns>Enumerated type of this IComm object.</returns>
        public GARVOVAN.Profile.Utilities.Core.ConnectionType GetConnectionType()
        {
            return ConnectionType.Serial;
        }

        /// <summary>
        /// Returns appropriate SerialStream object that we use to read/write.
        /// </summary>
        public SerialStream Stream
        {
            get
            {
                return this.stream;
            }
        }


    }
}
