/*
 * Adds a silt value and two sensor settings, each sensor defaulting to 100, to the shared
 * installation fields, and extends equality so flow installations match only when the base fields
 * and these three values do.
 */
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public abstract class FlowInstallation : Installation
    {
        public float Silt = 0.0f;

        public int DepthSensor { get; set; } = 100;
        public int VelocitySensor { get; set; } = 100;

        public FlowInstallation() : base()
        {
        }

        public override bool Equals(object obj)
        {
            var equals = false;
            if (obj != null && obj is FlowInstallation)
            {
                if (base.Equals(obj))
                {
                    var flowInstallation = (FlowInstallation)obj;
                    // One message covers silt and both sensor settings, so a difference in
                    // DepthSensor alone is still recorded as silt; when base.Equals fails, only
                    // the base class's messages are recorded.
                    if (Silt == flowInstallation.Silt &&
                       DepthSensor == flowInstallation.DepthSensor &&
                       VelocitySensor == flowInstallation.VelocitySensor)
                        equals = true;
                    else
                    {
                        mismatches.Add("Flow installation silt");
                    }

                }
            }
            else
            {
                mismatches.Add("Flow installation type");
            }
            return equals;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
