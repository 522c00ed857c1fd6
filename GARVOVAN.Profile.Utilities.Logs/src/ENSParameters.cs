/*
 * Groups the alarm and averaging settings of an ENS configuration: four basic AlarmTrigger slots,
 * a flow-loss trigger, a sampler trigger, dual data rate settings and two averaging counts. Every
 * trigger object exists from construction, so a freshly built instance hands out no null trigger.
 * The averaging counts are stored as floats but read and written as ints in the range 1 to 24.
 */
using System;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class ENSParameters
    {
        #region Private Data

        private DualDataRate ddr_enable;
        private bool dial_out_enable;
        /// <summary>
        /// Defaults to 5, and like the DDR threshold it is never range-checked.
        /// </summary>
        private float ddr_wakeup_interval = 5;
        private float ddr_threshold;
        private bool store_avg_unidepths;
        private float unidepths_to_average = 1;
        private float flows_to_average = 1;
        /// <summary>
        /// The array has four slots, which the constructor fills.
        /// </summary>
        private AlarmTrigger[] triggers = new AlarmTrigger[4];
        private AlarmTrigger flowloss = new AlarmTrigger();
        private SamplerAlarmTrigger sampler_trigger = new SamplerAlarmTrigger();

        #endregion Private Data

        #region Constructors

        /// <summary>
        /// Replaces the four null slots left by the array initializer with distinct AlarmTrigger
        /// objects, so BasicTriggers[0] to [3] can be used at once.
        /// </summary>
        public ENSParameters()
        {
            // We need these initialized.
            triggers[0] = new AlarmTrigger();
            triggers[1] = new AlarmTrigger();
            triggers[2] = new AlarmTrigger();
            triggers[3] = new AlarmTrigger();
        }

        #endregion Constructors

        #region Public Properties

        public AlarmTrigger[] BasicTriggers
        {
            get
            {
                return triggers;
            }
            // Arrays longer than four throw ArgumentException. Null and shorter arrays are
            // accepted, so after a set BasicTriggers may be null or hold fewer than four entries.
            set
            {
                if ((value != null) && (value.Length > 4))
                {
                    throw new ArgumentException("More than four basic alarm triggers.", "Basic_Triggers");
                }
                triggers = value;
            }
        }

        public AlarmTrigger FlowLossTrigger
        {
            get
            {
                return flowloss;
            }
            // This setter and the SamplerTrigger setter accept null, dropping the objects created
            // by the field initializers.
            set
            {
                flowloss = value;
            }
        }
        public SamplerAlarmTrigger SamplerTrigger
        {
            get
            {
                return sampler_trigger;
            }
            set
            {
                sampler_trigger = value;
            }
        }
        public DualDataRate DDREnable
        {
            get
            {
                return ddr_enable;
            }
            set
            {
                ddr_enable = value;
            }
        }

        public float DDRWakeupInterval
        {
            get
            {
                return ddr_wakeup_interval;
            }
            set
            {
                ddr_wakeup_interval = value;
            }
        }
        public bool DialOutEnable
        {
            get
            {
                return dial_out_enable;
            }
            set
            {
                dial_out_enable = value;
            }
        }
        public float DualDataRateThreshold
        {
            get
            {
                return ddr_threshold;
            }
            set
            {
                ddr_threshold = value;
            }
        }
        public bool StoreAverageUnidepths
        {
            get
            {
                return store_avg_unidepths;
            }
            set
            {
                store_avg_unidepths = value;
            }
        }
        /// <summary>
        /// The float field only ever receives whole numbers from 1 to 24, so the (int) cast returns
        /// exactly what was set; for example, 12 in gives 12 out. Out-of-range values throw and
        /// keep the old count.
        /// </summary>
        public int UnidepthsToAverage
        {
            get
            {
                return (int)unidepths_to_average;
            }
            set
            {
                if ((value >= 1) && (value <= 24))
                {
                    unidepths_to_average = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Unidepths to average", value, "Property value must be in range 1 to 24.");
                }
            }
        }
        public int FlowsToAverage
        {
            get
            {
                return (int)flows_to_average;
            }
            // Follows the same 1 to 24 rule as UnidepthsToAverage, so 0 or 25 throws
            // ArgumentOutOfRangeException.
            set
            {
                if ((value >= 1) && (value <= 24))
                {
                    flows_to_average = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Flows to average", value, "Property value must be in range 1 to 24.");
                }
            }
        }
        #endregion Public Properties
    }
}
