using System;
using System.Text;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// Provides a representation of Event Notification System communications parameters.
    /// </summary>
    [Serializable]
    public class ENSCommParameters
    {
        #region Constructors

        /// <summary>
        /// Constructs a new instance of the ENSCommParameters class.
        /// </summary>
        public ENSCommParameters()
        {
            // No special actions necessary
        }

        /// <summary>
        /// Constructs a new instance of the ENSCommParameters class by initializing
        /// it with the specified values.
        /// </summary>
        /// <param name="ConnectString">
        /// Provides the connect string.
        /// </param>
        /// <param name="Retries">
        /// Provides the number of retry attempts to be made.
        /// </param>
        /// <param name="Interval">
        /// Provides the retry interval.
        /// </param>
        /// <param name="ConnType">
        /// Provides the connection type to be used when making communications attempts.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// An attempt was made to specify an invalid number of retries or retry interval.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// An attempt was made to create an instance with an invalid IP address.
        /// </exception>
        public ENSCommParameters(string ConnectString, int Retries, int Interval, ConnectionType ConnType)
        {
            // For TCP the string is parsed as IPv4 with an optional port and rebuilt; other
            // connection types keep the raw text.
            if (ConnType == ConnectionType.TCP)
            {
                try
                {
                    this.ExtractIp(ConnectString, out connString, out port);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Invalid connect string", "Connect string", ex);
                }
            }
            else if (ConnectString.Length < 16)
            {
                this.connString = ConnectString;
            }
            else
            {
                throw new ArgumentException("Connect string may not be longer than 15 characters.", "ConnectString");
            }
            // Retries and interval are checked together and assigned only when both pass, so a
            // failure leaves neither set.
            if ((Retries >= 0) && (Retries <= 8))
            {
                if ((Interval >= 0) && (Interval <= 1440))
                {
                    this.numRetries = Retries;
                    this.retryInterval = Interval;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Interval", Interval, "Interval must be in range 0 to 1440.");
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException("Retries", Retries, "Number of retries must be in range 0 to 8.");
            }
            this.connType = ConnType;

        }

        /// <summary>
        /// Constructs a new instance of the ENSCommParameters class using the specified
        /// data buffer for its source data.
        /// </summary>
        /// <param name="Data">
        /// The buffer from which to obtain the communications parameters data used to
        /// initialize the communications parameters instance.
        /// </param>
        /// <param name="Offset">
        /// The offset into the specified buffer at which the communications parameters
        /// data is located.
        /// </param>
        public ENSCommParameters(byte[] Data, int Offset)
        {
            StringBuilder sb = new StringBuilder();
            // Each character sits in its own 4-byte slot and only the first byte of each slot is
            // read. Reading stops at the first zero, so at most 16 characters are read.
            for (int i = 0; i < 16; i++)
            {
                if (Data[(i * 4) + Offset] != 0)
                {
                    sb.Append(Encoding.ASCII.GetString(Data, (i * 4) + Offset, 1));
                }
                else
                {
                    break;
                }
            }
            this.connString = sb.ToString();
            // The block only carries the string and the two integers; port and connType keep their
            // defaults, and the read values are not range-checked.
            this.numRetries = BitConverter.ToInt32(Data, Offset + 64);
            this.retryInterval = BitConverter.ToInt32(Data, Offset + 68);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the communications parameters data represented as a byte array.
        /// </summary>
        /// <returns>
        /// A byte array that contains the communications parameters data.
        /// </returns>
        public virtual byte[] GetAsByteArray()
        {
            // 72 bytes are 16 four-byte character slots followed by retries at 64 and interval at
            // 68. A connString longer than 16 characters writes past offset 64 and makes GetBytes
            // throw once it reaches the end of the array.
            byte[] data = new byte[72];
            ASCIIEncoding encoding = new ASCIIEncoding();
            for (int i = 0; i < connString.Length; i++)
            {
                encoding.GetBytes(connString, i, 1, data, i * 4);
            }
            Array.Copy(BitConverter.GetBytes(numRetries), 0, data, 64, 4);
            Array.Copy(BitConverter.GetBytes(retryInterval), 0, data, 68, 4);
            return data;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the connect string on which the accuYapp will receive the released data.
        /// </summary>
        public string ConnectString
        {
            get
            {
                return connString;
            }

            set
            {
                // Unlike the constructor, this setter applies no length check or IP parsing.
                connString = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of times that the accuYapp will make repeated attempts to
        /// release its data to the event notification system.
        /// </summary>
        public int Retries
        {
            get
            {
                return numRetries;
            }

            set
            {
                if ((value >= 0) && (value <= 8))
                {
                    this.numRetries = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Retries", value, "Number of retries must be in range 0 to 8.");
                }
            }
        }

        /// <summary>
        /// Gets or sets the interval in minutes between release attempts if enabled.
        /// </summary>
        public int Interval
        {
            get
            {
                return retryInterval;
            }

            set
            {
                if ((value >= 0) && (value <= 1440))
                {
                    this.retryInterval = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Interval", value, "Interval must be in range 0 to 1440.");
                }
            }
        }

        #endregion

        #region Protected Fields

        /// <summary>
        /// The string used to contact the ENS.
        /// </summary>
        protected string connString = "";

        /// <summary>
        /// Number of times to retry accuData connection.
        /// </summary>
        protected int numRetries = 4;

        /// <summary>
        /// Interval in minutes between connection retries.
        /// </summary>
        protected int retryInterval = 1;

        /// <summary>
        /// Port through which the selected communications profile contacts the ENS.
        /// </summary>
        protected int port = 2100;

        /// <summary>
        /// Indicates the type of connection to the ENS to use.
        /// </summary>
        protected ConnectionType connType = ConnectionType.Modem;
        #endregion

        #region Protected Methods

        /// <summary>
        /// Extracts the IP address and port number from a specified IP address and port.
        /// </summary>
        /// <param name="ConnectString">
        /// The listing of IP address and (optionally) port.
        /// </param>
        /// <param name="IpAddress">
        /// The variable that will receive the IP address and port number.
        /// </param>
        /// <param name="Port">
        /// A reference to the variable that will receive the elements of the IP address and port number.
        /// </param>
        /// <exception cref="ArgumentException">
        /// An attempt was made to specifiy an invalid connect string.
        /// </exception>
        protected void ExtractIp(string ConnectString, out string IpAddress, out int Port)
        {
            string[] octets = ConnectString.Split(new char[] { '.', ':' }, 5);
            int[] convertedOctets = new int[4];
            if (octets.Length >= 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    try
                    {
                        convertedOctets[i] = Convert.ToInt32(octets[i]);
                    }
                    catch (Exception e)
                    {
                        throw new ArgumentException("Invalid IP address", "Connect String", e);
                    }
                    // Octet values below 0 or above 255 are rejected.
                    if ((convertedOctets[i] < 0) || (convertedOctets[i] > 255))
                    {
                        throw new ArgumentException("Invalid IP address", "Connect String");
                    }
                }
                IpAddress = String.Format("{0:d}.{1:d}.{2:d}.{3:d}", convertedOctets[0], convertedOctets[1], convertedOctets[2], convertedOctets[3]);
                // A missing port falls back to 2100, the same as the field default.
                Port = (octets.Length == 5) ? Convert.ToInt32(octets[4], 10) : 2100;
            }
            else
            {
                throw new ArgumentException("Invalid IP address.", "Connect String");
            }
        }
        #endregion
    }
}
