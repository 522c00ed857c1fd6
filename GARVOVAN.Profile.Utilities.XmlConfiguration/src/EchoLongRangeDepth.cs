/*
 * Configuration for a long range depth sensor: offsets, blanking, power, frequency, gain, two
 * compensated temperatures, a temperature sensor choice and storage flags. The Type setter accepts
 * both the Echo and the Triton long range depth types, so one object can carry either type. Equals
 * compares all thirteen sensor fields after the shared Device fields.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class EchoLongRangeDepth: Device
    {
        public EchoLongRangeDepth()
        {
            // Starts as the Echo type. Assigning TritonLongRangeDepth through Type switches it to
            // the Triton type.
            type = DeviceType.EchoLongRangeDepth;
        }
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch(value)
                {
                    case DeviceType.EchoLongRangeDepth:
                    case DeviceType.TritonLongRangeDepth:
                        type = value;
                        break;
                    default:
                        // Only a long range depth type is accepted (an Echo unit's series list keeps
                        // the Triton type). Any other value throws and keeps the current type.
                        throw new Exception("Type must be a long range depth sensor");
                }
                
            }
        }

        #region - Private Variables 
        /// <summary>
        /// Non-zero defaults are PhysicalOffset 14, GainControl 840, and 55 and 73 for the two
        /// compensated temperatures. No setter checks a range, so any value is kept.
        /// </summary>
        float physicalOffset = 14;
        float blanking = 0;
        short power = 0;
        short frequency = 0;
        int gainControl = 840;
        float compensatedTemperatureMarch = 55;
        float compensatedTemperatureSeptember = 73;
        

        /// <summary>
        /// StoreData, UnidepthStore and HoldLastValue start true; PressureStore starts false.
        /// </summary>
        bool storeData = true;
        bool pressureStore = false;

        /// <summary>
        /// Starts as Unknown rather than a specific sensor.
        /// </summary>
        LongRangeWhichTemperature temperatureSensor = LongRangeWhichTemperature.Unknown;
        bool unidepthStore = true;
        bool holdLastValue = true;

        float electronicOffset=0;
        #endregion
        #region Properties
        public float PhysicalOffset
        {
            get { return physicalOffset; }
            set
            {
                physicalOffset = value;
            }
        }

        public float Blanking
        {
            get { return blanking; }
            set
            {
                blanking = value;
            }
        }

        /// <summary>
        /// Power and Frequency are shorts that start at 0, and neither is validated.
        /// </summary>
        public short Power
        {
            get { return power; }
            set
            {
                power = value;
            }
        }

        public int GainControl
        {
            get { return gainControl; }
            set
            {
                gainControl = value;
            }
        }

        /// <summary>
        /// The March and September values are two independent settings; nothing here derives one
        /// from the other.
        /// </summary>
        public float CompensatedTemperatureMarch
        {
            get { return compensatedTemperatureMarch; }
            set
            {
                compensatedTemperatureMarch = value;
            }
        }

        public float CompensatedTemperatureSeptember
        {
            get { return compensatedTemperatureSeptember; }
            set
            {
                compensatedTemperatureSeptember = value;
            }
        }

        public bool PressureStore
        {
            get { return pressureStore; }
            set
            {
                pressureStore = value;
            }
        }

        public bool StoreData
        {
            get { return storeData; }
            set
            {
                storeData = value;
            }
        }


        public short Frequency
        {
            get { return frequency; }
            set
            {
                frequency = value;
            }
        }

        public LongRangeWhichTemperature TemperatureSensor
        {
            get { return temperatureSensor; }
            set
            {
                temperatureSensor = value;
            }
        }

        public bool UnidepthStore
        {
            get { return unidepthStore; }
            set
            {
                unidepthStore = value;
            }
        }

        public bool HoldLastValue
        {
            get { return holdLastValue; }
            set
            {
                holdLastValue = value;
            }
        }

        /// <summary>
        /// Kept separate from PhysicalOffset; the class stores both values and never combines them.
        /// </summary>
        public float ElectronicOffset
        {
            get { return electronicOffset; }
            set
            {
                electronicOffset = value;
            }
        }
        #endregion
        /// <summary>
        /// Returns false unless obj is an EchoLongRangeDepth with equal shared fields; after that
        /// every field must match exactly. Floats use ==, so a PhysicalOffset of 14 and one of
        /// 14.0001 differ. Because Device.Equals compares type, an Echo-typed and a Triton-typed
        /// sensor with identical settings are never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is EchoLongRangeDepth))
            {
                if(!base.Equals(obj))
                {
                    return retVal;
                }
                EchoLongRangeDepth g = (EchoLongRangeDepth)obj;
                if ((blanking == g.blanking) && (compensatedTemperatureMarch == g.compensatedTemperatureMarch) &&
                    (compensatedTemperatureSeptember == g.compensatedTemperatureSeptember) &&
                    (frequency == g.frequency) && (gainControl == g.gainControl) && (physicalOffset == g.physicalOffset) &&
                    (power == g.power) && (pressureStore == g.pressureStore) && (storeData == g.storeData) &&
                    (temperatureSensor == g.temperatureSensor)&& (unidepthStore == g.unidepthStore) &&
                    (holdLastValue == g.holdLastValue)&&(electronicOffset == g.electronicOffset))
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
