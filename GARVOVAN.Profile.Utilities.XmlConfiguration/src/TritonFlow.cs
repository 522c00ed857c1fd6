/*
 * Holds a flow device's settings, which add only a StoreData flag (default true) to the base. Its
 * type may be Flow or the enum value just after it. Equality needs base equality and matching
 * StoreData.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class TritonFlow : Device
    {
        public bool StoreData { get; set; } = true;

        public TritonFlow()
        {
            // Assigned to the field, bypassing the setter; new instances always start as Flow.
            type = DeviceType.Flow;
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch (value)
                {
                    case DeviceType.Flow:
                    // Adds one to Flow's numeric value, so the setter also accepts whichever
                    // member comes right after Flow in DeviceType.
                    case DeviceType.Flow + 1:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be Flow");
                }
            }
        }

        public override bool Equals(object obj)
        {
            bool isEqual = false;

            if (obj != null && obj is TritonFlow)
            {
                if (base.Equals(obj))
                {
                    TritonFlow flow = (TritonFlow)obj;
                    // This flag is the only field that this class adds to the base comparison.
                    if (StoreData == flow.StoreData) isEqual = true;
                }
            }
            return isEqual;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
