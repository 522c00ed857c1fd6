/*
 * Holds the alarm configuration of an Echo device: pairs of enable flags and float thresholds for
 * rain, battery, level, full pipe, flow, overflow and tilt conditions, three temperature flags,
 * and UnidepthsToAverage. Every property is a plain wrapper over its field with no range check, so
 * any float or short is stored as given. The Type setter accepts only the two alarm device types.
 * Equals extends Device.Equals with a comparison of every alarm field.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class EchoAlarm: Device
    {
        /// <summary>
        /// Writes the field directly rather than going through the Type setter. EchoAlarms is one
        /// of the two values that setter would also accept.
        /// </summary>
        public EchoAlarm()
        {
            type = DeviceType.EchoAlarms;
        }
        public bool RainEnable
        {
            get { return rainEnable; }
            set
            {
                rainEnable = value;
            }
        }

        /// <summary>
        /// Stored independently of RainEnable, so a threshold keeps its value while its flag is
        /// off. Equals compares both, so two alarms that differ only in a disabled threshold are
        /// not equal.
        /// </summary>
        public float RainThreshold
        {
            get { return rainThreshold; }
            set
            {
                rainThreshold= value;
            }
        }

        /// <summary>
        /// Separate from RainThreshold; nothing here requires it to lie above or below that
        /// threshold.
        /// </summary>
        public float RainReturnToNormal
        {
            get { return rainReturnToNormal; }
            set
            {
                rainReturnToNormal = value;
            }
        }

        public bool BatteryLowEnable
        {
            get { return batteryLowEnable; }
            set
            {
                batteryLowEnable = value;
            }
        }

        public float BatteryLowThreshold
        {
            get { return batteryLowThreshold; }
            set
            {
                batteryLowThreshold = value;
            }
        }

        /// <summary>
        /// Battery dead has an enable flag only, with no threshold field of its own.
        /// </summary>
        public bool BatteryDeadEnable
        {
            get { return batteryDeadEnable; }
            set
            {
                batteryDeadEnable = value;
            }
        }

        /// <summary>
        /// The three temperature alarms are flags only; none has a threshold.
        /// </summary>
        public bool TemperatureInternalEnable
        {
            get { return temperatureInternalEnable; }
            set
            {
                temperatureInternalEnable = value;
            }
        }

        public bool TemperatureExternalEnable
        {
            get { return temperatureExternalEnable; }
            set
            {
                temperatureExternalEnable = value;
            }
        }

        public bool TemperaturePseudoEnable
        {
            get { return temperaturePseudoEnable; }
            set
            {
                temperaturePseudoEnable = value;
            }
        }

        public bool LowLevelEnable
        {
            get { return lowLevelEnable; }
            set
            {
                lowLevelEnable = value;
            }
        }

        /// <summary>
        /// No ordering is enforced between the low, high and high-high thresholds; each setter
        /// accepts any float.
        /// </summary>
        public float LowLevelThreshold
        {
            get { return lowLevelThreshold; }
            set
            {
                lowLevelThreshold = value;
            }
        }

        public bool HighLevelEnable
        {
            get { return highLevelEnable; }
            set
            {
                highLevelEnable = value;
            }
        }

        public float HighLevelThreshold
        {
            get { return highLevelThreshold; }
            set
            {
                highLevelThreshold = value;
            }
        }

        /// <summary>
        /// High-high is a separate pair from high level, and each pair is enabled and compared on
        /// its own.
        /// </summary>
        public bool HighHighEnable
        {
            get { return highHighEnable; }
            set
            {
                highHighEnable = value;
            }
        }

        public float HighHighThreshold
        {
            get { return highHighThreshold; }
            set
            {
                highHighThreshold = value;
            }
        }

        public bool FullPipeEnable
        {
            get { return fullPipeEnable; }
            set
            {
                fullPipeEnable = value;
            }
        }

        public float FullPipeThreshold
        {
            get { return fullPipeThreshold; }
            set
            {
                fullPipeThreshold = value;
            }
        }

        public bool HighFlowEnable
        {
            get { return highFlowEnable; }
            set
            {
                highFlowEnable = value;
            }
        }

        public float HighFlowThreshold
        {
            get { return highFlowThreshold; }
            set
            {
                highFlowThreshold = value;
            }
        }

        public bool OverflowEnable
        {
            get { return overflowEnable; }
            set
            {
                overflowEnable = value;
            }
        }

        public float OverflowThreshold
        {
            get { return overflowThreshold; }
            set
            {
                overflowThreshold = value;
            }
        }

        public bool TiltEnable
        {
            get { return tiltEnable; }
            set
            {
                tiltEnable = value;
            }
        }

        /// <summary>
        /// Defaults to 5, the only alarm threshold that does not start at 0.
        /// </summary>
        public float TiltThreshold
        {
            get { return tiltThreshold; }
            set
            {
                tiltThreshold = value;
            }
        }

        /// <summary>
        /// Defaults to 1. It is a short with no bounds check, so zero or negative values are stored
        /// as given.
        /// </summary>
        public short UnidepthsToAverage
        {
            get { return unidepthsToAverage; }
            set
            {
                unidepthsToAverage = value;
            }
        }

        /// <summary>
        /// Accepts EchoAlarms or EchoLongRangeDepthAlarm. Any other value throws System.Exception
        /// before the assignment, leaving the current type unchanged.
        /// </summary>
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch(value)
                {
                    case DeviceType.EchoAlarms:
                    case DeviceType.EchoLongRangeDepthAlarm:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be alarm");
                }
                
            }
        }
        #region Private Variables
        /// <summary>
        /// All enable flags start false, so a new EchoAlarm has every alarm switched off.
        /// </summary>
        bool rainEnable = false;
        float rainThreshold = 0;
        float rainReturnToNormal = 0;
        
        bool batteryLowEnable = false;
        float batteryLowThreshold = 0;
        bool batteryDeadEnable = false;

        bool temperatureInternalEnable = false;
        bool temperatureExternalEnable = false;
        bool temperaturePseudoEnable = false;
        
        bool lowLevelEnable = false;
        float lowLevelThreshold = 0;
        bool highLevelEnable = false;
        float highLevelThreshold = 0;
        bool highHighEnable = false;
        float highHighThreshold = 0;
        bool fullPipeEnable = false;
        float fullPipeThreshold = 0;
        bool highFlowEnable = false;
        float highFlowThreshold = 0;
        bool overflowEnable = false;
        float overflowThreshold = 0;
        bool tiltEnable = false;
        float tiltThreshold = 5;

        short unidepthsToAverage = 1;
        #endregion
        
        /// <summary>
        /// Returns false at once when obj is not an EchoAlarm or the shared Device fields differ.
        /// It then requires all 24 alarm fields to match. Floats are compared with ==, so 1.0 and
        /// 1.00001 differ and a NaN threshold never matches.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is EchoAlarm))
            {
                 if(!base.Equals(obj))
                 {
                    return retVal;
                 }

                EchoAlarm g = (EchoAlarm)obj;
                // The && chain stops at the first mismatch; the order of the checks does not
                // change the result.
                if ((batteryDeadEnable == g.batteryDeadEnable) && (batteryLowEnable == g.batteryLowEnable)
                    && (batteryLowThreshold == g.batteryLowThreshold) &&
                    (rainEnable == g.rainEnable) &&(rainThreshold == g.rainThreshold)&&
                    (rainReturnToNormal == g.rainReturnToNormal)
                    &&(temperatureExternalEnable == g.temperatureExternalEnable) && 
                    temperatureInternalEnable == g.temperatureInternalEnable && 
                    temperaturePseudoEnable == g.temperaturePseudoEnable
                   && (lowLevelEnable == g.lowLevelEnable)&&(lowLevelThreshold == g.lowLevelThreshold)
                   &&(highLevelEnable == g.highLevelEnable)&&(highLevelThreshold == g.highLevelThreshold)
                   &&(highHighEnable == g.highHighEnable)&&(highHighThreshold == g.highHighThreshold)
                   &&(fullPipeEnable == g.fullPipeEnable)&&(fullPipeThreshold == g.fullPipeThreshold)
                   &&(highFlowEnable == g.highFlowEnable)&&(highFlowThreshold == g.highFlowThreshold)
                   &&(overflowEnable == g.overflowEnable)&&(overflowThreshold == g.overflowThreshold) &&(unidepthsToAverage == g.unidepthsToAverage)
                    && (tiltEnable == g.tiltEnable) && (tiltThreshold == g.tiltThreshold))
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
