namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// This class contains the settings used to control the sampler.
    /// </summary>
    public class SamplerAlarmTrigger
    {
        /// <summary>
        /// mode
        /// </summary>
        private SamplerMode mode;

        /// <summary>
        /// quantity_type
        /// </summary>
        private QuantityType quantity_type;

        /// <summary>
        /// quantity_threshold
        /// </summary>
        private float quantity_threshold;

        /// <summary>
        /// pulse_width
        /// </summary>
        private float pulse_width;

        /// <summary>
        /// trigger
        /// </summary>
        private AlarmTrigger trigger = new AlarmTrigger();

        /// <summary>
        /// num_bottles
        /// </summary>
        private int num_bottles = 1;

        /// <summary>
        /// Initializes a new instance of the SamplerAlarmTrigger
        /// </summary>
        public SamplerAlarmTrigger()
        {
        }

        /// <summary>
        /// Trigger type.
        /// </summary>
        public AlarmTrigger Trigger
        {
            get
            {
                return trigger;
            }
            set
            {
                trigger = value;
            }
        }

        /// <summary>
        /// Sampler mode.
        /// </summary>
        public SamplerMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
            }
        }

        /// <summary>
        /// Sampler quantity type
        /// </summary>
        public QuantityType Type
        {
            get
            {
                return quantity_type;
            }
            set
            {
                quantity_type = value;
            }
        }

        /// <summary>
        /// Number of sampler bottles.
        /// </summary>
        public int NumBottles
        {
            get
            {
                return num_bottles;
            }
            set
            {
                num_bottles = value;
            }
        }

        /// <summary>
        /// Sampler quantity level to trigger on.
        /// </summary>
        public float QuantityThreshold
        {
            get
            {
                return quantity_threshold;
            }
            set
            {
                quantity_threshold = value;
            }
        }

        /// <summary>
        /// Sampler trigger pulse width.
        /// </summary>
        public float PulseWidth
        {
            get
            {
                return pulse_width;
            }
            set
            {
                pulse_width = value;
            }
        }
    }
}
