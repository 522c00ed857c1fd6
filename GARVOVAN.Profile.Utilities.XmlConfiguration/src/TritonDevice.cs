/*
 * Abstract base for Triton devices that adds a Channel number, default 1, to the shared Device
 * fields. Type stays abstract, so each subclass defines it.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public abstract class TritonDevice: Device
    {
        #region Private Variables
        short channel = 1;
        #endregion
        #region Properties
        public short Channel
        {
            get { return channel; }
            set
            {
                channel = value;
            }
        }

        #endregion

        /// <summary>
        /// Equal only when obj is a TritonDevice with equal shared Device fields and the same
        /// channel.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (obj != null && (obj is TritonDevice))
            {
                if(!base.Equals(obj))
                {
                    return retVal;
                }
                TritonDevice d = (TritonDevice)obj;
                if (this.channel == d.channel)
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
