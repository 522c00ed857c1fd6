/*
 * Holds a sampler's sampling type, trigger, delay and samples per wakeup, each copied one to one
 * from a TritonSampler.
 */
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class SamplerParameters : DeviceParameters 
    {
        public short SamplingType { get; set; } = 0;
        public float Trigger { get; set; } = 0f;
        public short Delay { get; set; } = 2;
        public short SamplesPerWakeup { get; set; } = 1;


        public SamplerParameters(TritonSampler dev)
        {
            this.SamplingType = dev.SamplingType;
            this.Trigger = dev.Trigger;
            this.Delay = dev.Delay;
            this.SamplesPerWakeup = dev.SamplesPerWakeup;
        }

        /// <summary>
        /// Keeps the defaults: sampling type 0, trigger 0, delay 2 and one sample per wakeup.
        /// </summary>
        public SamplerParameters() { }
    }
}
