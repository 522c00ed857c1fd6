/*
 * Configuration for an Echo clock device: time zone and UTC offset strings, a daylight saving
 * switch with its DSTRule, and a time sync flag. The Type setter keeps Type fixed to EchoClock.
 * Equals adds these five settings to the shared Device comparison.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class EchoClock: Device
    {
        public EchoClock()
        {
            type = DeviceType.EchoClock;
        }

        #region Private Variables
        /// <summary>
        /// Both strings start empty rather than null, and no format is checked when they are set.
        /// </summary>
        string timeZone = string.Empty;
        string utcOffset = string.Empty;
        bool enableDST = false;
        /// <summary>
        /// Each clock creates its own DSTRule, so the rule exists even while EnableDST is false,
        /// and Equals still compares it.
        /// </summary>
        DSTRule dstRule = new DSTRule();
        bool syncTime = true;
        #endregion
        #region Properties
        public string TimeZone
        {
            get { return timeZone; }
            set
            {
                timeZone = value;
            }
        }
        public string UTCOffset
        {
            get { return utcOffset; }
            set
            {
                utcOffset = value;
            }
        }
        public bool EnableDST
        {
            get { return enableDST; }
            set
            {
                enableDST = value;
            }
        }

        public DSTRule DSTRule
        {
            get { return dstRule; }
            set
            {
                dstRule = value;
            }
        }

        /// <summary>
        /// Any value other than EchoClock throws System.Exception before the assignment.
        /// </summary>
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch(value)
                {
                    case DeviceType.EchoClock:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be clock");
                }
                
            }
        }

        public bool SyncTime { get => syncTime; set => syncTime = value; }

        #endregion
        /// <summary>
        /// TimeZone and UTCOffset are compared case-sensitively, so "utc" and "UTC" differ, unlike
        /// Device.Name. The DSTRule is compared through its own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is EchoClock))
            {
               EchoClock g = (EchoClock)obj;
                if(!base.Equals(obj))
                {
                    return retVal;
                }
                if (enableDST == g.enableDST && 
                    (string.Compare(timeZone, g.timeZone, false) == 0) && 
                    (string.Compare(utcOffset, g.utcOffset, false) == 0) && 
                    (dstRule.Equals(g.dstRule)) &&
                    syncTime == g.syncTime)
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
