using System;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// A class that describes the parameters for the Event Notification System.
    /// </summary>
    [Serializable]
    public class ENSParameters
    {
        #region Private members

        /// <summary>
        /// GetAsByteArray reads elements 0 through 3 directly, so this array must hold four
        /// non-null triggers when serializing.
        /// </summary>
        private AlarmTrigger[] triggers = new AlarmTrigger[4];
        private AlarmTrigger flowloss = new AlarmTrigger();
        private SamplerAlarmTrigger sampler_trigger = new SamplerAlarmTrigger();
        private DualDataRate ddr_enable = DualDataRate.Off;
        private float ddr_wakeup_interval = 5;
        private bool dial_out_enable = false;
        private float ddr_threshold = 0;
        private bool store_avg_unidepths = false;
        private float unidepths_to_average = 1;
        private float flows_to_average = 1;

        #endregion

        #region Constructors

        /// <summary>
        /// Create a new instance.
        /// </summary>
        public ENSParameters()
        {
            // Fills all four slots so a default instance can be serialized without null elements.
            this.triggers[0] = new AlarmTrigger();
            this.triggers[1] = new AlarmTrigger();
            this.triggers[2] = new AlarmTrigger();
            this.triggers[3] = new AlarmTrigger();
        }

        /// <summary>
        /// Create a new instance from data array.
        /// </summary>
        /// <param name="Data">Data array.</param>
        /// <param name="Offset">Offset of first element in array.</param>
        /// <exception cref="System.ArgumentNullException">Data array is null.</exception>
        /// <exception cref="System.ArgumentException">Data array is too small.</exception>
        /// <exception cref="System.ArgumentException">Offset value is less than 0.</exception>
        public ENSParameters(byte[] Data, int Offset)
        {
            if (Data != null)
            {
                // Requires 196 bytes from Offset. Five 24-byte triggers take 0 to 119, the sampler
                // trigger takes 120 to 167, and seven 4-byte fields take 168 to 195.
                if (Data.Length - Offset >= 196)
                {
                    if (Offset >= 0)
                    {
                        // Each trigger is read at a 24-byte stride, matching AlarmTrigger's fixed
                        // size.
                        this.triggers[0] = new AlarmTrigger(Data, Offset);
                        this.triggers[1] = new AlarmTrigger(Data, Offset + 24);
                        this.triggers[2] = new AlarmTrigger(Data, Offset + 48);
                        this.triggers[3] = new AlarmTrigger(Data, Offset + 72);
                        this.flowloss = new AlarmTrigger(Data, Offset + 96);
                        this.sampler_trigger = new SamplerAlarmTrigger(Data, Offset + 120);
                        this.ddr_enable = (DualDataRate)Enum.ToObject(typeof(DualDataRate), (int)BitConverter.ToSingle(Data, Offset + 168));
                        this.ddr_wakeup_interval = BitConverter.ToSingle(Data, Offset + 172);
                        // Only an exact 1.0 counts as enabled here. The store-average flag two
                        // fields below treats any nonzero value as true.
                        this.dial_out_enable = BitConverter.ToSingle(Data, Offset + 176) == 1 ? true : false;
                        this.ddr_threshold = BitConverter.ToSingle(Data, Offset + 180);
                        this.store_avg_unidepths = !(BitConverter.ToSingle(Data, Offset + 184) == 0);
                        this.unidepths_to_average = BitConverter.ToSingle(Data, Offset + 188);
                        // The averaging counts are taken as read. The 1 to 24 range applies only
                        // to the other constructor and the setters.
                        this.flows_to_average = BitConverter.ToSingle(Data, Offset + 192);
                    }
                    else
                        throw new ArgumentException("Offset value may not be less than 0.", "Offset");
                }
                else
                    throw new ArgumentException("Data array is too small.", "Data");
            }
            else
                throw new ArgumentNullException("Data", "Data argument may not be null.");
        }

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="Basic_Triggers">Array of basic alarm triggers (maximum 4 elements).</param>
        /// <param name="Flow_Loss_Trigger">Flow loss trigger.</param>
        /// <param name="Sampler_Trigger">Sampler_Trigger.</param>
        /// <param name="DDR_Enable">Dual data rate mode.</param>
        /// <param name="DDR_Wakeup_Interval">Dual data rate wakeup interval (minutes).</param>
        /// <param name="Dial_Out_Enable">Dial-out events enabled.</param>
        /// <param name="DualDataRateThreshold">Level threshold to exceed before going into dual data rate mode.</param>
        /// <param name="StoreAvgUnidepths">Store unidepths average calculation to history.</param>
        /// <param name="UnidepthsToAverage">Number of unidepths values to average.</param>
        /// <param name="FlowsToAverage">Number of flow values to average.</param>
        /// <exception cref="System.ArgumentException">More than four alarm trigger objects provided.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Unidepths to average value not in range 1 to 24.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Flows to average value not in range 1 to 24.</exception>
        public ENSParameters(AlarmTrigger[] Basic_Triggers, AlarmTrigger Flow_Loss_Trigger, SamplerAlarmTrigger Sampler_Trigger,
            DualDataRate DDR_Enable, float DDR_Wakeup_Interval, bool Dial_Out_Enable, float DualDataRateThreshold, bool StoreAvgUnidepths,
            int UnidepthsToAverage, int FlowsToAverage)
        {
            // Null and arrays shorter than four are accepted here, but GetAsByteArray then fails
            // on the missing elements.
            if (Basic_Triggers == null || Basic_Triggers != null && !(Basic_Triggers.Length > 4))
            {
                if (UnidepthsToAverage >= 1 && UnidepthsToAverage <= 24)
                {
                    if (FlowsToAverage >= 1 && FlowsToAverage <= 24)
                    {
                        // The caller's array and trigger objects are kept by reference, not
                        // copied.
                        this.triggers = Basic_Triggers;
                        this.flowloss = Flow_Loss_Trigger;
                        this.sampler_trigger = Sampler_Trigger;
                        this.ddr_enable = DDR_Enable;
                        this.ddr_wakeup_interval = DDR_Wakeup_Interval;
                        this.dial_out_enable = Dial_Out_Enable;
                        this.ddr_threshold = DualDataRateThreshold;
                        this.store_avg_unidepths = StoreAvgUnidepths;
                        this.unidepths_to_average = (float)UnidepthsToAverage;
                        this.flows_to_average = (float)FlowsToAverage;
                    }
                    else
                        throw new ArgumentOutOfRangeException("Flows to average", FlowsToAverage, "Property value must be in range 1 to 24.");
                }
                else
                    throw new ArgumentOutOfRangeException("Unidepths to average", UnidepthsToAverage, "Property value must be in range 1 to 24.");
            }
            else
                throw new ArgumentException("More than four basic alarm triggers.", "Basic_Triggers");
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Get the equivalent byte array representation of the ENS Parameters.
        /// </summary>
        /// <returns>The byte array representation.</returns>
        public byte[] GetAsByteArray()
        {
            byte[] t1 = this.triggers[0].GetAsByteArray();
            byte[] t2 = this.triggers[1].GetAsByteArray();
            byte[] t3 = this.triggers[2].GetAsByteArray();
            byte[] t4 = this.triggers[3].GetAsByteArray();
            byte[] flt = this.flowloss.GetAsByteArray();
            byte[] st = this.sampler_trigger.GetAsByteArray();

            // Sizes come from each part's own serializer, so the output follows any change in
            // AlarmTrigger or SamplerAlarmTrigger length.
            byte[] bvr = new byte[t1.Length + t2.Length + t3.Length + t4.Length + flt.Length + st.Length + 88];
            int offset = 0;

            Array.Copy(t1, 0, bvr, offset, t1.Length);
            offset += t1.Length;

            Array.Copy(t2, 0, bvr, offset, t2.Length);
            offset += t2.Length;

            Array.Copy(t3, 0, bvr, offset, t3.Length);
            offset += t3.Length;

            Array.Copy(t4, 0, bvr, offset, t4.Length);
            offset += t4.Length;

            Array.Copy(flt, 0, bvr, offset, flt.Length);
            offset += flt.Length;

            Array.Copy(st, 0, bvr, offset, st.Length);
            offset += st.Length;

            // The trailing scalars are written in the same order and at the same 4-byte steps as
            // the byte constructor reads them from offset 168.
            var ddr = (float)this.ddr_enable;
            Array.Copy(BitConverter.GetBytes(ddr), 0, bvr, offset, 4);
            Array.Copy(BitConverter.GetBytes(this.ddr_wakeup_interval), 0, bvr, offset + 4, 4);
            ddr = this.dial_out_enable ? 1F : 0F;
            Array.Copy(BitConverter.GetBytes(ddr), 0, bvr, offset + 8, 4);
            Array.Copy(BitConverter.GetBytes(this.ddr_threshold), 0, bvr, offset + 12, 4);
            ddr = this.store_avg_unidepths ? 1F : 0F;
            Array.Copy(BitConverter.GetBytes(ddr), 0, bvr, offset + 16, 4);
            Array.Copy(BitConverter.GetBytes(this.unidepths_to_average), 0, bvr, offset + 20, 4);
            Array.Copy(BitConverter.GetBytes(this.flows_to_average), 0, bvr, offset + 24, 4);

            return bvr;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Get/Set the basic alarm triggers array.Maximum allowed Length of array is 4.
        /// </summary>
        /// <exception cref="System.ArgumentException">More than four basic alarm triggers.</exception>
        public AlarmTrigger[] BasicTriggers
        {
            get { return this.triggers; }
            set
            {
                if (value == null || value != null && !(value.Length > 4))
                    this.triggers = value;
                else
                    throw new ArgumentException("More than four basic alarm triggers.", "Basic_Triggers");
            }
        }

        /// <summary>
        /// Get/Set the flow loss alarm trigger.
        /// </summary>
        public AlarmTrigger FlowLossTrigger
        {
            get { return this.flowloss; }
            set { this.flowloss = value; }
        }

        /// <summary>
        /// Get/Set the sampler alarm trigger.
        /// </summary>
        public SamplerAlarmTrigger SamplerTrigger
        {
            get { return this.sampler_trigger; }
            set { this.sampler_trigger = value; }
        }

        /// <summary>
        /// Get/Set the dual data rate mode.
        /// </summary>
        public DualDataRate DDREnable
        {
            get { return this.ddr_enable; }
            set { this.ddr_enable = value; }
        }

        /// <summary>
        /// Get/Set the dual data rate wakeup interval.
        /// </summary>
        public float DDRWakeupInterval
        {
            get { return this.ddr_wakeup_interval; }
            set { this.ddr_wakeup_interval = value; }
        }

        /// <summary>
        /// Get/Set the dial-out event occurrence flag.
        /// </summary>
        public bool DialOutEnable
        {
            get { return this.dial_out_enable; }
            set { this.dial_out_enable = value; }
        }

        /// <summary>
        /// Get/Set the DDR threshold value.
        /// </summary>
        public float DualDataRateThreshold
        {
            get { return this.ddr_threshold; }
            set { this.ddr_threshold = value; }
        }

        /// <summary>
        /// Get/Set the store average unidepths flag.
        /// </summary>
        public bool StoreAverageUnidepths
        {
            get { return this.store_avg_unidepths; }
            set { this.store_avg_unidepths = value; }
        }

        /// <summary>
        /// Get/Set the unidepths average value.
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">Unidepths to average value not in range 1 to 24.</exception>
        public int UnidepthsToAverage
        {
            // The count is stored as float for the wire and truncated back to int here.
            get { return (int)this.unidepths_to_average; }
            set
            {
                if (value >= 1 && value <= 24)
                    this.unidepths_to_average = (float)value;
                else
                    throw new ArgumentOutOfRangeException("Unidepths to average", value, "Property value must be in range 1 to 24.");
            }
        }

        /// <summary>
        /// Get/Set the flows to average value.
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">Flows to average value not in range 1 to 24.</exception>
        public int FlowsToAverage
        {
            get { return (int)this.flows_to_average; }
            set
            {
                if (value >= 1 && value <= 24)
                    this.flows_to_average = (float)value;
                else
                    throw new ArgumentOutOfRangeException("Flows to average", value, "Property value must be in range 1 to 24.");
            }
        }

        #endregion
    }
}
