/*
 * Models a device whose type is limited to two MLI variants and adds two float thresholds that
 * must match, along with the base device's own comparison, for two instances to be equal.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class TritonMli : Device
    {
        public Single HighThreshold { get; set; }
        public Single HighHighThreshold { get; set; }
        
        public TritonMli() : base()
        {
            // The field is written directly, so a new instance starts as TRITON_MLI without going
            // through the setter's check.
            base.type = DeviceType.TRITON_MLI;
        }

        public override DeviceType Type
        {
            get
            {
                return base.type;
            }
            set
            {
                // Any value other than the two MLI types throws and leaves the current type
                // unchanged.
                switch (value)
                {
                    case DeviceType.TRITON_MLI:
                    case DeviceType.TRITON_XRF_MLI:
                        base.type = value;
                        break;
                    default:
                        throw new Exception("Type must be MLI");
                }
            }
        }

        public override bool Equals(Object obj)
        {
            Boolean RetVal = false;

            if (obj != null && obj is TritonMli && base.Equals(obj))
            {
                TritonMli Dev = (TritonMli)obj;
                // Thresholds are compared with ==, so a NaN threshold never equals another.
                if (HighThreshold == Dev.HighThreshold && HighHighThreshold == Dev.HighHighThreshold)
                {
                    RetVal = true;
                }
            }
            return RetVal;
        }

        public override int GetHashCode()
        {
            // Thresholds are left out of the hash, so devices differing only in thresholds share a
            // hash code.
            return base.GetHashCode();
        }
    }
}
