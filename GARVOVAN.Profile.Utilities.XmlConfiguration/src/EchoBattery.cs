/*
 * Configuration for an Echo battery voltage device: two storage flags on top of the shared Device
 * fields. Its Type setter accepts only EchoBatteryVoltage, and Equals requires the shared fields
 * and both flags to match.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class EchoBattery: Device
    {
        public EchoBattery()
        {
            type = DeviceType.EchoBatteryVoltage;
        }
        #region Private Variables
        /// <summary>
        /// Both storage flags start true.
        /// </summary>
        bool storeData = true;
        bool storeAverage = true;
        #endregion
        #region Properties
        public bool StoreData
        {
            get { return storeData; }
            set
            {
                storeData = value;
            }
        }

        public bool StoreAverage
        {
            get { return storeAverage; }
            set
            {
                storeAverage = value;
            }
        }
        #endregion

        /// <summary>
        /// Any value other than EchoBatteryVoltage throws System.Exception, and the stored type
        /// stays as it was.
        /// </summary>
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch(value)
                {
                    case DeviceType.EchoBatteryVoltage:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be battery");
                }
                
            }
        }
        /// <summary>
        /// Casts before calling Device.Equals, unlike most sibling classes. The result is the same:
        /// false unless obj is an EchoBattery with equal shared fields, StoreData and StoreAverage.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is EchoBattery))
            {
                EchoBattery g = (EchoBattery)obj;
                if(base.Equals(obj))
                {
                    if ((storeData == g.storeData) && (storeAverage == g.storeAverage))
                    {
                        retVal = true;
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
