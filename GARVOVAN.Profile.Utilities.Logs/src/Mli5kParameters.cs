/*
 * Builds a 5k MLI parameter set from a Device, or starts empty for later property assignment. The
 * Device constructor validates the device and its type, then casts its description to Device5kMLI.
 * It copies dial-out, dual data rate, flow-loss, sampler, averaging and holiday settings, plus
 * four basic triggers, into this class and its MliParameters base. Each trigger's enable, entity
 * and more flag goes into parallel four-element arrays, while its on and off thresholds go to a
 * named field pair chosen by index. Integer codes are cast to enums.
 */
using System;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class Mli5kParameters : MliParameters
    {
        #region Constructors

        public Mli5kParameters(Device device)
        {
            // These defaults are set before the null and type checks. The three arrays are fresh
            // four-element arrays that replace those from the field initializers.
            mDialOutRetries = 3;
            mSamplerMore = true;
            mBasicTriggerEntity = new SystemVariable[4];
            mBasicTriggerEnable = new bool[4];
            mBasicTriggerMore = new bool[4];

            if (device == null)
            {
                throw new ArgumentNullException("MLI device is null.");
            }
            if (device.Description == null)
            {
                throw new ArgumentNullException("MLI device description is null.");
            }
            // Only the MLI1 and MLI2 device types pass. Anything else throws a plain
            // System.Exception rather than an argument exception.
            if ((device.Type != DeviceTypes.DEVICE_5K_MLI1) &&
            (device.Type != DeviceTypes.DEVICE_5K_MLI2))
            {
                throw new System.Exception("Device must be MLI.");
            }

            // Throws InvalidCastException if the description is not a Device5kMLI.
            Device5kMLI mli = (Device5kMLI)device.Description;
            mDDRThreshold = mli.DdrThreshold;
            mDialOutEnable = mli.DialOutEnable;
            mDialOutInterval = mli.DialOutInterval;
            mPhoneNumber = mli.DialOutPhoneNumber;
            mDialOutRetries = mli.DialOutRetries;
            // These enum casts do not check that the code names a defined member, so an unknown
            // code is kept as an undefined enum value.
            mDualDataRate = (DualDataRate)mli.DualDataRate;
            mFlowLossEnable = mli.FlowLossEnable;
            mFlowLossEntity = (SystemVariable)mli.FlowLossEntity;
            mFlowLossMore = mli.FlowLossMore;
            mFlowLossPercentageLoss = mli.FlowLossPercentageLoss;
            mFlowLossWetRecovery = (WetRecoveryMode)mli.FlowLossWetRecovery;
            mFlowsToAverage = mli.FlowsToAverage;
            // Index i selects one of the four basic triggers on the description.
            for (short i = 0; i < 4; i++)
            {
                mBasicTriggerEnable[i] = mli.get_BasicTriggerEnable(i);
                mBasicTriggerEntity[i] = (SystemVariable)mli.get_BasicTriggerEntity(i);
                mBasicTriggerMore[i] = mli.get_BasicTriggerMore(i);
                // Thresholds are routed by index: 0 to high depth, 1 to high-high depth, 2 to low
                // depth and 3 to rain. For example, at i = 2, ThresholdOn(2) becomes
                // LowDepthThreshold and ThresholdOff(2) becomes LowDepthReturn.
                switch (i)
                {
                    case 0:
                        mHighDepthThreshold = mli.get_BasicTriggerThresholdOn(i);
                        mHighDepthReturn = mli.get_BasicTriggerThresholdOff(i);
                        break;
                    case 1:
                        mHighHighDepthThreshold = mli.get_BasicTriggerThresholdOn(i);
                        mHighHighDepthReturn = mli.get_BasicTriggerThresholdOff(i);
                        break;
                    case 2:
                        mLowDepthThreshold = mli.get_BasicTriggerThresholdOn(i);
                        mLowDepthReturn = mli.get_BasicTriggerThresholdOff(i);
                        break;
                    case 3:
                        mRainThreshold = mli.get_BasicTriggerThresholdOn(i);
                        mRainReturn = mli.get_BasicTriggerThresholdOff(i);
                        break;
                }
                mHolidays = mli.Holidays;
                mPreLoadPipeCurve = mli.PreLoadPipeCurve;
                mPressureCalibration = mli.PressureCalibration;
                mSamplerEnable = mli.SamplerEnable;
                mSamplerEntity = (SystemVariable)mli.SamplerEntity;
                mSamplerFPQuantityThreshold = mli.SamplerFPQuantityThreshold;
                mSamplerFPQuantityType = mli.SamplerFPQuantityType;
                mSamplerMode = (SamplerMode)mli.SamplerMode;
                mSamplerMore = mli.SamplerMore;
                mSamplesPerWakeup = mli.SamplerNumBottles;
                mSamplerPulseWidth = mli.SamplerPulseWidth;
                mSamplerThreshold = mli.SamplerThresholdOn;
                mSamplerReturn = mli.SamplerThresholdOff;
                mStoreAverageUnidepth = mli.StoreAverageUnidepth;
                mUnidepthsToAverage = mli.UnidepthsToAverage;
            }            
        }

        /// <summary>
        /// Leaves the field defaults in place: four-element trigger arrays, three dial-out retries,
        /// SamplerMore true and a null PipeCurve.
        /// </summary>
        public Mli5kParameters() { }


		#endregion //Constructors
		#region PVs.

		/// <summary>
		/// These are parallel arrays indexed by basic trigger number 0 to 3, while each index's
		/// thresholds live in separate named fields.
		/// </summary>
		private SystemVariable[] mBasicTriggerEntity = new SystemVariable[4];
		private bool[] mBasicTriggerEnable = new bool[4];
		private bool[] mBasicTriggerMore = new bool[4];
		/// <summary>
		/// The device constructor never sets this, so it stays null until PipeCurve is assigned.
		/// </summary>
		private float[] mPipeCurve;

		private SystemVariable mFlowLossEntity;
		private bool mFlowLossMore;
		private bool mFlowLossEnable;

		// Threshold values
		private float mHighDepthReturn;
		private float mHighHighDepthReturn;

		private float mLowDepthThreshold;
		private float mLowDepthReturn;

		private float mRainThreshold;
		private float mRainReturn;

		// Sampler Trigger.
		private SamplerMode mSamplerMode;
		private SystemVariable mSamplerEntity;
		private bool mSamplerEnable;
		private bool mSamplerMore = true;
		private float mSamplerThreshold;
		private float mSamplerReturn;

		private short mSamplerFPQuantityType = 0;
		private float mSamplerFPQuantityThreshold;
		private float mSamplerPulseWidth;
		
		// Modem Items.
		private bool mDialOutEnable;		

		private bool mPreLoadPipeCurve;			
		/// <summary>
		/// Three retries by default, which the device constructor overwrites with the description's
		/// value.
		/// </summary>
		private short mDialOutRetries =3;
		private long mDialOutInterval;
		#endregion //PVs

		#region Public Properties

		public float[] PipeCurve
		{
			get
			{
				return mPipeCurve;
			}
			set
			{
				mPipeCurve = value;
			}
		}

        /// <summary>
        /// The getter returns the live array, and the setter stores any array as given, of any
        /// length or null. The same holds for BasicTriggerEnable and BasicTriggerMore.
        /// </summary>
        public SystemVariable[] BasicTriggerEntity
		{
			get
			{
				return mBasicTriggerEntity;
			}
			set
			{
				mBasicTriggerEntity = value;
			}
		}

		public bool[] BasicTriggerEnable
		{
			get
			{
				return mBasicTriggerEnable;
			}
			set
			{
				mBasicTriggerEnable = value;
			}
		}

		public bool[] BasicTriggerMore
		{
			get
			{
				return mBasicTriggerMore;
			}
			set
			{
				mBasicTriggerMore = value;
			}
		}

		/// <summary>
		/// Pairs with the high depth on-threshold taken from trigger 0. Neither this setter nor the
		/// other threshold setters check any ordering.
		/// </summary>
		public float HighDepthReturn
		{
			get
			{
				return mHighDepthReturn;
			}
			set
			{
				mHighDepthReturn = value;
			}
		}

		public float HighHighDepthReturn
		{
			get
			{
				return mHighHighDepthReturn;
			}
			set
			{
				mHighHighDepthReturn = value;
			}
		}

		public float LowDepthThreshold
		{
			get
			{
				return mLowDepthThreshold;
			}
			set
			{
				mLowDepthThreshold = value;
			}
		}

		public float LowDepthReturn
		{
			get
			{
				return mLowDepthReturn;
			}
			set
			{
				mLowDepthReturn = value;
			}
		}

		public float RainThreshold
		{
			get
			{
				return mRainThreshold;
			}
			set
			{
				mRainThreshold = value;
			}
		}

		public float RainReturn
		{
			get
			{
				return mRainReturn;
			}
			set
			{
				mRainReturn = value;
			}
		}

		public SystemVariable SamplerEntity
		{
			get
			{
				return mSamplerEntity;
			}
			set
			{
				mSamplerEntity = value;
			}
		}

		public bool SamplerEnable
		{
			get
			{
				return mSamplerEnable;
			}
			set
			{
				mSamplerEnable = value;
			}
		}

		public SamplerMode SamplerMode
		{
			get
			{
				return mSamplerMode;
			}
			set
			{
				mSamplerMode = value;
			}
		}
		
		public bool SamplerMore
		{
			get
			{
				return mSamplerMore;
			}
			set
			{
				mSamplerMore = value;
			}
		}

		public float SamplerThreshold
		{
			get
			{
				return mSamplerThreshold;
			}
			set
			{
				mSamplerThreshold = value;
			}
		}

		public float SamplerReturn
		{
			get
			{
				return mSamplerReturn;
			}
			set
			{
				mSamplerReturn = value;
			}
		}

		/// <summary>
		/// Sampler Flow Proportional Quantity Type.
		/// </summary>
		/// <remarks>
		/// This is to allow Flow Proportional Quantity sampler mode.
		/// It's a 2-bit value.
		/// 0x00 = total
		/// 0x01 = positive
		/// 0x10 = reverse
		/// </remarks>
		public short SamplerFPQuantityType
		{
			get
			{
				return mSamplerFPQuantityType;
			}
			// Any short is accepted, and no check restricts it to the values listed in the
			// remarks.
			set
			{
				mSamplerFPQuantityType = value;
			}
		}

		/// <summary>
		/// This is to allow Flow Proportional Quantity sampler mode.
		/// </summary>
		public float SamplerFPQuantityThreshold
		{
			get
			{
				return mSamplerFPQuantityThreshold;
			}
			set
			{
				mSamplerFPQuantityThreshold = value;
			}
		}

		/// <summary>
		/// This is to allow Pulse Width Sampler Mode
		/// </summary>
		public float SamplerPulseWidth
		{
			get
			{
				return mSamplerPulseWidth;
			}
			set
			{
				mSamplerPulseWidth = value;
			}
		}

		public bool DialOutEnable
		{
			get
			{
				return mDialOutEnable;
			}
			set
			{
				mDialOutEnable = value;
			}
		}
		public bool PreLoadPipeCurve
		{
			get
			{
				return mPreLoadPipeCurve;
			}
			set
			{
				mPreLoadPipeCurve = value;
			}
		}

		/// <summary>
		/// Held as a short and not range-checked, unlike ENSCommParameters.Retries.
		/// </summary>
		public short DialOutRetries
		{
			get
			{
				return mDialOutRetries;
			}
			set
			{
				mDialOutRetries = value;
			}
		}

		/// <summary>
		/// Held as a long and copied as is from the description's DialOutInterval.
		/// </summary>
		public long DialOutInterval
		{
			get
			{
				return mDialOutInterval;
			}
			set
			{
				mDialOutInterval = value;
			}
		}

		public bool FlowLossEnable
		{
			get
			{
				return mFlowLossEnable;
			}
			set
			{
				mFlowLossEnable = value;
			}
		}

		/// <summary>
		/// The device constructor casts this from the description's code, and the setter takes any
		/// SystemVariable.
		/// </summary>
		public SystemVariable FlowLossEntity
		{
			get
			{
				return mFlowLossEntity;
			}
			set
			{
				mFlowLossEntity = value;
			}
		}

		public bool FlowLossMore
		{
			get
			{
				return mFlowLossMore;
			}
			set
			{
				mFlowLossMore = value;
			}
		}
		#endregion
    }
}
