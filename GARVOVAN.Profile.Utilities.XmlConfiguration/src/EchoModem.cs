/*
 * Configuration for an Echo cellular modem: APN provider, username, password and authentication
 * type, with Type fixed to EchoModem. Equals extends the shared Device comparison with all four
 * modem settings.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class EchoModem: Device
    {
        public EchoModem()
        {
            type = DeviceType.EchoModem;
        }
        /// <summary>
        /// Any value other than EchoModem throws System.Exception before the assignment, keeping
        /// the current type.
        /// </summary>
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch(value)
                {
                    case DeviceType.EchoModem:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be modem setup");
                }
                
            }
        }
        #region Private Variables
        /// <summary>
        /// Each string starts with a fixed non-empty default, and the authentication type starts as
        /// Chap.
        /// </summary>
        string apnProvider = "CELLULAR.EXAMPLE";
        string username = "client";
        string password = "PASSWORD";
        CellularModemAuthentication authenticationType = CellularModemAuthentication.Chap;
        #endregion
        #region Properties
        public string ApnProvider
        {
            get { return apnProvider; }
            set
            {
                apnProvider = value;
            }
        }

        public string Username
        {
            get { return username; }
            set
            {
                username = value;
            }
        }

        public string Password
        {
            get { return password; }
            set
            {
                password = value;
            }
        }
        public CellularModemAuthentication AuthenticationType
        {
            get { return authenticationType; }
            set
            {
                authenticationType = value;
            }
        }
        
        #endregion
        /// <summary>
        /// All three strings are compared ignoring case, so two modems whose passwords differ only
        /// in letter case count as equal. The authentication enum must match exactly.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is EchoModem))
            {
                if( !base.Equals(obj))
                {
                    return retVal;
                }
                EchoModem g = (EchoModem)obj;
                if ((string.Compare(this.apnProvider, g.apnProvider, true) == 0) &&
                    (string.Compare(this.username, g.username, true) == 0) &&
                    (string.Compare(this.password, g.password, true) == 0)&&
                    (this.authenticationType == g.authenticationType))
                {
                    retVal = true;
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
