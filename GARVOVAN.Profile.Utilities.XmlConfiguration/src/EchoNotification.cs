/*
 * Configuration for Echo notifications: a daily check-in, SMTP settings, five email and five SMS
 * recipient slots, two statistics flags and email intervals. The constructor fills all ten
 * recipient slots. Equals compares the scalar settings first, then email recipients by address,
 * then SMS recipients by hour window and address, and stops at the first difference.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class EchoNotification: Device
    {
        public EchoNotification()
        {
            type = DeviceType.EchoNotification;
            // Filling every slot up front lets Equals read Recipient and the hours from each entry
            // of a new object.
            for (short i = 0; i < 5; i++)
            {
                emailRecipients[i] = new EchoEmailRecipient();
                smsRecipients[i] = new EchoSmsRecipient();
            }
        }
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch(value)
                {
                    case DeviceType.EchoNotification:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be notification");
                }
                
            }
        }

        #region Private Variables
        bool checkInEnable=false;
        /// <summary>
        /// CheckInHour is a short with no 0 to 23 check, so any value is stored.
        /// </summary>
        short checkInHour=0;
        /// <summary>
        /// The SMTP strings start null, not empty. string.Compare treats two nulls as equal and
        /// null as less than any string, so a null value and an empty value do not match.
        /// </summary>
        string smtpSenderAddress = null;
        string smtpServer = null;
        string smtpUsername = null;
        string smtpPassword = null;
        /// <summary>
        /// Both arrays have five slots, but the setters below can replace them with arrays of
        /// another length. Equals loops over this object's array lengths while indexing the other
        /// object's arrays, so both objects need arrays at least as long as this one's.
        /// </summary>
        EchoEmailRecipient[] emailRecipients = new EchoEmailRecipient[5];

        EchoSmsRecipient[] smsRecipients = new EchoSmsRecipient[5];

        /// <summary>
        /// Both statistics flags start true; check-in starts disabled at hour 0.
        /// </summary>
        bool includeModemStatistics = true;
        bool includeDeviceStatistics =true;

        /// <summary>
        /// The defaults are 3600 and 900, the same pair EchoDataDelivery uses for FlowView.
        /// </summary>
        int emailNormalInterval = 3600;
        int emailFastInterval = 900;
        #endregion
        public bool CheckInEnable
        {
            get { return checkInEnable; }
            set
            {
                checkInEnable = value;
            }
        }

        public short CheckInHour
        {
            get { return checkInHour; }
            set
            {
                checkInHour = value;
            }
        }
        public string SmtpSenderAddress
        {
            get { return smtpSenderAddress; }
            set
            {
                smtpSenderAddress = value;
            }
        }
        public string SmtpServer
        {
            get { return smtpServer; }
            set
            {
                smtpServer = value;
            }
        }

        public string SmtpUsername
        {
            get { return smtpUsername; }
            set
            {
                smtpUsername = value;
            }
        }

        public string SmtpPassword
        {
            get { return smtpPassword; }
            set
            {
                smtpPassword = value;
            }
        }

        /// <summary>
        /// Returns the array itself, so callers edit recipients in place. The setter swaps in any
        /// array without checking it.
        /// </summary>
        public EchoEmailRecipient[] EmailRecipients
        {
            get { return emailRecipients; }
            set
            {
                emailRecipients = value;
            }
        }

        public EchoSmsRecipient[] SmsRecipients
        {
            get { return smsRecipients; }
            set
            {
                smsRecipients = value;
            }
        }

        public bool IncludeModemStatistics
        {
            get { return includeModemStatistics; }
            set
            {
                includeModemStatistics = value;
            }
        }

        public bool IncludeDeviceStatistics
        {
            get { return includeDeviceStatistics; }
            set
            {
                includeDeviceStatistics = value;
            }
        }

        public int EmailNormalInterval
        {
            get { return emailNormalInterval; }
            set
            {
                emailNormalInterval = value;
            }
        }

        public int EmailFastInterval
        {
            get { return emailFastInterval; }
            set
            {
                emailFastInterval = value;
            }
        }

	 

	    public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is EchoNotification))
            {
                if(!base.Equals(obj))
                {
                    return retVal;
                }
                EchoNotification g = (EchoNotification)obj;
                // The SMTP fields are compared case-sensitively, and the interval and flag values
                // must be equal.
                if((checkInEnable == g.checkInEnable)&&
                    (checkInHour == g.checkInHour) && 
                    (string.Compare(smtpSenderAddress, g.smtpSenderAddress, false) == 0) &&
                    (string.Compare(smtpPassword, g.smtpPassword, false) == 0)&&
                    (string.Compare(smtpServer, g.smtpServer, false) == 0) &&
                    (string.Compare(smtpUsername, g.smtpUsername, false) == 0)&&
                    (includeModemStatistics == g.includeModemStatistics) &&
                    (includeDeviceStatistics == g.includeDeviceStatistics) &&
					(emailNormalInterval == g.emailNormalInterval) && 
                    (emailFastInterval == g.emailFastInterval))
                {
                    bool match = true;
                    // Email recipients are compared only on Recipient, case-sensitively and slot
                    // by slot, so the same addresses in a different order do not match.
                    for (int i = 0; i < emailRecipients.Length; i++)
                    {
                        if(string.Compare(emailRecipients[i].Recipient, g.emailRecipients[i].Recipient,false) != 0)
                        {
                            match = false;
                            break;
                        }
                    }
                    if (match)
                    {
                        // SMS entries must agree on StartHour, EndHour and Recipient at each
                        // index. This loop runs only when every email slot matched.
                        for (int j = 0; j < smsRecipients.Length; j++)
                        {
                            if((smsRecipients[j].StartHour != g.smsRecipients[j].StartHour)||
                                (smsRecipients[j].EndHour != g.smsRecipients[j].EndHour))
                            {
                                match = false;
                                break;
                            }
                            if(string.Compare(smsRecipients[j].Recipient, g.smsRecipients[j].Recipient, false) !=0)
                            {
                                match = false;
                                break;
                            }
                        }
                        // retVal becomes true only after both loops finish without a mismatch.
                        if(match)
                        {
                            retVal = true;
                        }
                    }

                }
            }
            return retVal;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }
}
