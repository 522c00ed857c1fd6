/*
 * Holds flow-loss detection settings. They default to 25 percent, Normal sensitivity, LowFlow
 * type, and no pattern-history clearing. The type may be FlowLoss or the enum value after it.
 * Equals requires base equality plus all four settings to match.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class TritonFlowLoss : Device
    {
        /// <summary>
        /// Not limited to a range; negative values or values over 100 are stored unchanged.
        /// </summary>
        public int Percent { get; set; } = 25;
        public FlowLossSensitivity Sensitivity { get; set; } = FlowLossSensitivity.Normal;
        public FlowLossType FlowLossType { get; set; } = FlowLossType.LowFlow;
        public bool ClearPatternHistory { get; set; } = false;

        public TritonFlowLoss()
        {
            // Direct field write, so the setter's check is not run here.
            type = DeviceType.FlowLoss;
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
                    case DeviceType.FlowLoss:
                    // FlowLoss + 1 is the next DeviceType value by number, and it is accepted too.
                    case DeviceType.FlowLoss + 1:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be Flow Loss");
                }
            }
        }

        public override bool Equals(object obj)
        {
            bool isEqual = false;

            if (obj != null && obj is TritonFlowLoss)
            {
                if (base.Equals(obj))
                {
                    TritonFlowLoss flowLoss = (TritonFlowLoss)obj;
                    // All four properties must match, and an unequal ClearPatternHistory flag by
                    // itself makes the records unequal.
                    if (Percent == flowLoss.Percent &&
                        Sensitivity == flowLoss.Sensitivity &&
                        FlowLossType == flowLoss.FlowLossType &&
                        ClearPatternHistory == flowLoss.ClearPatternHistory)
                        isEqual = true;
                }
            }
            return isEqual;
        }

        public override int GetHashCode()
        {
            // Uses the base hash, so these four properties do not affect it.
            return base.GetHashCode();
        }
    }
}
