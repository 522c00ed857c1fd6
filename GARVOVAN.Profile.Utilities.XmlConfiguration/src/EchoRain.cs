/*
 * Configuration for an Echo rain gauge: the rain amount per tip, an intensity interval and four
 * logging flags, with Type fixed to EchoRain. Equals checks the shared Device fields first, then
 * all six rain settings.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class EchoRain: Device
    {
        public EchoRain()
        {
            type = DeviceType.EchoRain;
        }
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                // Only EchoRain passes; any other value throws System.Exception and leaves the
                // type unchanged.
                switch(value)
                {
                    case DeviceType.EchoRain:
                      
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be Echo rain gauge sensor");
                }
                
            }
        }
        

        #region Private Variables
        /// <summary>
        /// The defaults are 0.01 per tip and an interval of 60, with synchronous logging as the
        /// only logging flag switched on.
        /// </summary>
        float rainPerTip = .01f;
        short intensityInterval = 60;
        /// <summary>
        /// The four logging flags are independent; nothing stops LogSynchronous and LogAsynchronous
        /// from both being true or both false.
        /// </summary>
        bool logUKIntensity = false;
        bool logIntensity = false;
        bool logAsynchronous = false;
        bool logSynchronous = true;
        #endregion
        #region Properties
        /// <summary>
        /// Any float is stored, including zero or negative values.
        /// </summary>
        public float RainPerTip
        {
            get { return rainPerTip; }
            set
            {
                rainPerTip = value;
            }
        }

        /// <summary>
        /// A short with no range check, so an interval of 0 or a negative interval is kept.
        /// </summary>
        public short IntensityInterval
        {
            get { return intensityInterval; }
            set
            {
                intensityInterval = value;
            }
        }
        public bool LogUKIntensity
        {
            get { return logUKIntensity; }
            set
            {
                logUKIntensity = value;
            }
        }
        public bool LogIntensity
        {
            get { return logIntensity; }
            set
            {
                logIntensity = value;
            }
        }
        public bool LogSynchronous
        {
            get { return logSynchronous; }
            set
            {
                logSynchronous = value;
            }
        }

        public bool LogAsynchronous
        {
            get { return logAsynchronous; }
            set
            {
                logAsynchronous = value;
            }
        }
        #endregion
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is EchoRain))
            {
                if (!base.Equals(obj))
                {
                    return retVal;
                }
                EchoRain g = (EchoRain)obj;
                // RainPerTip uses exact float ==, so 0.01 and 0.0100001 are different settings.
                // The other five fields are compared by value.
                if ((logIntensity == g.logIntensity)&&
                    (intensityInterval == g.intensityInterval)&&
                    (logUKIntensity == g.logUKIntensity)&&
                    (rainPerTip==g.rainPerTip)&&
                    (logAsynchronous == g.logAsynchronous) && 
                    logSynchronous == g.logSynchronous)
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
