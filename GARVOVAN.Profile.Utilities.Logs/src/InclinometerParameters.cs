/*
 * Holds an inclinometer's store-data flag and threshold, copied from a TritonInclinometer or left
 * at true and 0 by the empty constructor.
 */
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class InclinometerParameters : DeviceParameters
    {
        public bool StoreData { get; set; } = true;
        public float Threshold { get; set; } = 0f;

        public InclinometerParameters(TritonInclinometer dev)
        {
            this.StoreData = dev.StoreData;
            this.Threshold = dev.Threshold;
        }

        public InclinometerParameters() { }
    }
}
