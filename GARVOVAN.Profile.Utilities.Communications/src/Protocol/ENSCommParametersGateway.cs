using System;
using System.Text;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// Provides a representation of Gateway Communications Parameters.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ENSCommParameters))]
    public class ENSCommParametersGateway : ENSCommParameters
    {
        #region Constructors

        /// <summary>
        /// Constructs a new instance of the ENSCommParametersGateway class.
        /// </summary>
        public ENSCommParametersGateway()
        {
            // This base value is replaced by the Interval argument in the full constructor, but a
            // default instance keeps 237.
            this.retryInterval = 1 * 237;

            for (int i = 0; i < MaxRecipients; i++)
            {
                recipients[i] = "";
                notificationTypes[i] = NotificationType.EMAIL;
            }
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
        /// <param name="Recipient1">
        /// Provides the address that will serve as the first notification recipient.
        /// </param>
        /// <param name="NotificationType1">
        /// The notification type corresponding to Recipient1.
        /// </param>
        /// <param name="Recipient2">
        /// Provides the address that will serve as the second notification recipient.
        /// </param>
        /// <param name="NotificationType2">
        /// The notification type corresponding to Recipient2.
        /// </param>
        /// <param name="Recipient3">
        /// Provides the address that will serve as the third notification recipient.
        /// </param>
        /// <param name="NotificationType3">
        /// The notification type corresponding to Recipient3.
        /// </param>
        /// <param name="Diagnostics_Enable">
        /// Indicates whether diagnostics are enabled or disabled.
        /// </param>
        /// <param name="CheckIn_Enable">
        /// Indicates whether daily check-in messages are disabled or disabled.
        /// </param>
        /// <param name="CheckIn_Hour">
        /// Indicates the time of day that the unit will send a check-in message if
        /// daily check-in messages are enabled.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// An attempt was made to specify an invalid number of retries or retry interval, or
        /// an invalid time of day.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// An attempt was made to create an instance with an invalid IP address or Recipient list.
        /// </exception>
        public ENSCommParametersGateway(string ConnectString, int Retries, int Interval, ConnectionType ConnType,
                                    string Recipient1, NotificationType NotificationType1,
                                    string Recipient2, NotificationType NotificationType2,
                                    string Recipient3, NotificationType NotificationType3,
                                    bool Diagnostics_Enable, bool CheckIn_Enable, int CheckIn_Hour)
        {
            if (ConnType == ConnectionType.TCP)
            {
                try
                {
                    // A null or empty TCP connect string is accepted and leaves connString empty,
                    // unlike the base class, which would throw.
                    if (ConnectString != null && ConnectString.Length > 0)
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

            // Recipients are limited to 39 characters so that they fit the 40 slots of their
            // block. A null recipient throws NullReferenceException here.
            if (Recipient1.Length <= 39)
            {
                this.recipients[0] = Recipient1;
            }
            else
            {
                throw new ArgumentException("Recipient 1 string may not be longer than 39 characters.", "Recipient1");
            }
            if (Recipient2.Length <= 39)
            {
                this.recipients[1] = Recipient2;
            }
            else
            {
                throw new ArgumentException("Recipient 2 string may not be longer than 39 characters.", "Recipient2");
            }
            if (Recipient3.Length <= 39)
            {
                this.recipients[2] = Recipient3;
            }
            else
            {
                throw new ArgumentException("Recipient 3 string may not be longer than 39 characters.", "Recipient3");
            }
            this.notificationTypes[0] = NotificationType1;
            this.notificationTypes[1] = NotificationType2;
            this.notificationTypes[2] = NotificationType3;

            this.diagnosticsEnable = Diagnostics_Enable;
            this.checkInEnable = CheckIn_Enable;
            // The check-in hour is stored without a range check.
            this.checkInHour = CheckIn_Hour;
            
        }

        /// <summary>
        /// Constructs a new instance of the ENSCommParametersGateway class using the specified
        /// data buffer for its source data.
        /// </summary>
        /// <param name="Data">
        /// The buffer from which to obtain the communications parameters gateway data used to
        /// initialize the communications parameters gateway instance.
        /// </param>
        /// <param name="Offset">
        /// The offset into the specified buffer at which the communications parameters
        /// gateway data is located.
        /// </param>
        public ENSCommParametersGateway(byte[] Data, int Offset)
        {
            StringBuilder sb = new StringBuilder();
            int position = 0;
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
            this.numRetries = BitConverter.ToInt32(Data, Offset + 64);
            this.retryInterval = BitConverter.ToInt32(Data, Offset + 68);

            // Each recipient takes 40 four-byte slots (160 bytes), starting at 72, 232 and 392;
            // reading stops at the first zero byte.
            for (int i = 0; i < MaxRecipients; i++)
            {
                position = 72 + (i * 4 * 40);
                sb = new StringBuilder();
                for (int j = 0; j < 40; j++)
                {
                    if (Data[position + Offset] != 0)
                    {
                        sb.Append(Encoding.ASCII.GetString(Data, position + Offset, 1));
                    }
                    else
                    {
                        break;
                    }
                    position += 4;
                }
                this.recipients[i] = sb.ToString();
            }
            // The three notification types follow the recipients at 552, 556 and 560.
            position = 552;
            for (int i = 0; i < MaxRecipients; i++)
            {
                this.notificationTypes[i] = (NotificationType)BitConverter.ToInt32(Data, Offset + position);
                position += 4;
            }
            // Only an exact 1 counts as enabled; any other value reads as false.
            this.diagnosticsEnable = (BitConverter.ToInt32(Data, Offset + 564) == 1) ? true : false;
            this.checkInEnable = (BitConverter.ToInt32(Data, Offset + 568) == 1) ? true : false;
            this.checkInHour = BitConverter.ToInt32(Data, Offset + 572);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the communications parameters gateway data represented as a byte array.
        /// </summary>
        /// <returns>
        /// A byte array that contains the communications parameters gateway data.
        /// </returns>
        public override byte[] GetAsByteArray()
        {
            // 576 bytes are the 72-byte base layout, three 160-byte recipient blocks, three
            // notification types and the diagnostics, check-in enable and check-in hour integers
            // at 564, 568 and 572.
            byte[] data = new byte[576];
            ASCIIEncoding encoding = new ASCIIEncoding();
            for (int i = 0; i < connString.Length; i++)
            {
                encoding.GetBytes(connString, i, 1, data, i * 4);
            }
            Array.Copy(BitConverter.GetBytes(numRetries), 0, data, 64, 4);
            Array.Copy(BitConverter.GetBytes(retryInterval), 0, data, 68, 4);
            int position = 0;
            for (int i = 0; i < MaxRecipients; i++)
            {
                position = 72 + (i * 4 * 40);
                encoding = new ASCIIEncoding();
                // The setters and constructors limit recipients to 39 characters, so the last of
                // the 40 slots stays zero and ends the string on reading.
                for (int j = 0; j < recipients[i].Length; j++)
                {
                    encoding.GetBytes(recipients[i], j, 1, data, position);
                    position += 4;
                }
            }
            position = 552;
            for (int i = 0; i < MaxRecipients; i++)
            {
                int notType = (int)notificationTypes[i];
                Array.Copy(BitConverter.GetBytes(notType), 0, data, position, 4);
                position += 4;
            }
            
            int de = (diagnosticsEnable) ? 1 : 0;
            Array.Copy(BitConverter.GetBytes(de), 0, data, 564, 4);

            int cie = (checkInEnable) ? 1 : 0;
            Array.Copy(BitConverter.GetBytes(cie), 0, data, 568, 4);
            Array.Copy(BitConverter.GetBytes(checkInHour), 0, data, 572, 4);
            return data;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the list of recipients that the accuYapp will release its data to in turn.
        /// </summary>
        public string[] Recipients
        {
            get
            {
                return recipients;
            }

            set
            {
                // The result always has exactly three entries; missing or null entries become
                // empty strings and extra entries are ignored.
                recipients = new string[ENSCommParametersGateway.MaxRecipients];
                for (int i = 0; i < ENSCommParametersGateway.MaxRecipients; i++)
                {
                    if ((value != null) && (i < value.Length) && value[i] != null)
                    {
                        if (value[i].Length > 39)
                        {
                            // An entry that is too long throws partway through, after recipients
                            // has already been replaced by a partly filled array.
                            throw new ArgumentOutOfRangeException(String.Format("Recipient {0} must not be longer than 39 characters.", i + 1));
                        }
                        else
                        {
                            recipients[i] = value[i];
                        }
                    }
                    else
                    {
                        recipients[i] = "";
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets an array of notification types that indicate the notification type that corresponds
        /// to entries of the same index in the Recipients string array.
        /// </summary>
        public NotificationType[] NotificationTypes
        {
            get
            {
                return notificationTypes;
            }

            set
            {
                // Missing entries default to EMAIL, which matches the default constructor.
                notificationTypes = new NotificationType[ENSCommParametersGateway.MaxRecipients];
                for (int i = 0; i < ENSCommParametersGateway.MaxRecipients; i++)
                {
                    if ((value != null) && 
                        (i < value.Length))
                    {
                        notificationTypes[i] = value[i];
                    }
                    else
                    {
                        notificationTypes[i] = NotificationType.EMAIL;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that indicatess whether diagnostics messages will be released in lock down mode.
        /// </summary>
        public bool DiagnosticsEnable
        {
            get
            {
                return diagnosticsEnable;
            }

            set
            {
                diagnosticsEnable = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether daily status check-in messages will be sent.
        /// </summary>
        public bool CheckInEnable
        {
            get
            {
                return checkInEnable;
            }

            set
            {
                checkInEnable = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates the time of day that the unit will send status check-in messages.
        /// </summary>
        public int CheckInHour
        {
            get
            {
                return checkInHour;
            }

            set
            {
                checkInHour = value;
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Constant that represents the maximum number of recipients.
        /// </summary>
        private const int MaxRecipients = 3;

        /// <summary>
        /// List of recipients.
        /// </summary>
        private string[] recipients = new string[MaxRecipients];

        /// <summary>
        /// List of notification types corresponding to the recipients.
        /// </summary>
        private NotificationType[] notificationTypes = new NotificationType[MaxRecipients];

        /// <summary>
        /// Diagnostics enable.
        /// </summary>
        private bool diagnosticsEnable = false;

        /// <summary>
        /// Check-in message enable.
        /// </summary>
        private bool checkInEnable = false;
        
        /// <summary>
        /// Time of day the unit sends the check-in message.
        /// </summary>
        private int checkInHour = 0;
        #endregion
    }
}
