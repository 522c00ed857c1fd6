/*
 * Configuration for an Echo temperature device: four three-element flag arrays (enable, store,
 * store average and store using secondary), plus an external physical offset, two compensated
 * values and a targeted distance. Equals compares the four floats first, then the arrays element
 * by element for indexes 0 to 2.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class EchoTemperature: Device
    {

       #region Private Variables
        /// <summary>
        /// Each array starts with three false entries. Equals always reads indexes 0, 1 and 2, so
        /// every array on both objects needs at least three elements.
        /// </summary>
        bool[] enable = new bool[3];
        bool[] store = new bool[3];
        bool[] storeAverage = new bool[3];
        bool[] storeUsingSecondary = new bool[3];

        /// <summary>
        /// All four floats start at 0 and are stored without range checks.
        /// </summary>
        float externalPhysicalOffset=0;
        float compensatedHigh = 0;
        float compensatedLow = 0;
        float targetedDistance = 0;
        #endregion

        public EchoTemperature()
        {
            type = DeviceType.EchoTemperature;
        }

        /// <summary>
        /// The getter returns the array itself, so setting element 1 of the result changes this
        /// device. The setter stores whatever array it is given, of any length.
        /// </summary>
        public bool[] Enable
        {
            get { return enable; }
            set
            {
                enable = value;
            }
        }
        public bool[] Store
        {
            get { return store; }
            set
            {
                store = value;
            }
        }
        public bool[] StoreAverage
        {
            get { return storeAverage; }
            set
            {
                storeAverage = value;
            }
        }
        public bool[] StoreUsingSecondary
        {
            get { return storeUsingSecondary; }
            set
            {
                storeUsingSecondary = value;
            }
        }
        public float ExternalPhysicalOffset
        {
            get { return externalPhysicalOffset; }
            set
            {
                externalPhysicalOffset = value;
            }
        }
        public float CompensatedHigh
        {
            get { return compensatedHigh; }
            set
            {
                compensatedHigh = value;
            }
        }

        public float CompensatedLow
        {
            get { return compensatedLow; }
            set
            {
                compensatedLow = value;
            }
        }
        public float TargetedDistance
        {
            get { return targetedDistance; }
            set
            {
                targetedDistance = value;
            }
        }

        /// <summary>
        /// Only EchoTemperature is accepted; any other value throws System.Exception.
        /// </summary>
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch(value)
                {
                    case DeviceType.EchoTemperature:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be temperature");
                }
                
            }
        }

        /// <summary>
        /// Returns false at the first difference. It checks the shared Device fields, then the four
        /// floats with exact ==, then the four flags at each index i from 0 to 2.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is EchoTemperature))
            {
                if(!base.Equals(obj))
                {
                    return retVal;
                }
                EchoTemperature g = (EchoTemperature)obj;
                if((this.compensatedHigh == g.compensatedHigh)&&
                    (this.compensatedLow ==g.compensatedLow)&&
                    (this.externalPhysicalOffset == g.externalPhysicalOffset) && 
                    (this.targetedDistance == g.targetedDistance))
                {
                    retVal = true;
                    // retVal is set true first, and the loop clears it and breaks on the first
                    // index where any of the four arrays differ. With equal floats but Store[2]
                    // differing, the result is false.
                    for (int i = 0; i < 3; i++)
                    {
                        if((this.enable[i] != g.enable[i])||
                            (this.store[i] != g.store[i])||
                            (this.storeAverage[i] != g.storeAverage[i])||
                            (this.storeUsingSecondary[i] != g.storeUsingSecondary[i]))
                        {
                            retVal = false;
                            break;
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
