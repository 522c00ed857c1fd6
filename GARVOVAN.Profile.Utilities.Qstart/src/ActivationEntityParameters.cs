/*
 * Holds one entity's tuning values (hydraulic coefficient, silt, roughness, slope, friction factor
 * and gain) and an optional average-to-peak lookup table, all as read-write properties. The full
 * constructor and the FrictionFactor setter apply the same range rule to the friction factor, so
 * it is kept between 2.0 and 3.0 whichever way it is set.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Hides the class from COM clients even if the assembly exposes its other types to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class ActivationEntityParameters
    {
        private float mHydraulicCoefficient = 1.0f;
        private float mSilt = 0.0f;
        private float mRoughness = 0.0f;
        private float mSlope = 0.0f;
        private float mFrictionFactor = 3.0f;
        private float mGain = 0.9f;
        /// <summary>
        /// Stays null unless passed to the full constructor or assigned through the
        /// AverageToPeakTable property, so callers must check it before looking up coefficients.
        /// </summary>
        private AverageToPeakTable mAverageToPeakTable = null;

        public ActivationEntityParameters()
        {
        }

        public ActivationEntityParameters(float hydraulicCoefficient, float silt, float roughness, float slope, float frictionFactor, float gain, AverageToPeakTable avgToPeakTable)
        {
            mHydraulicCoefficient = hydraulicCoefficient;
            mSilt = silt;
            mRoughness = roughness;
            mSlope = slope;
            // A value outside the range becomes the default 3.0, not the nearest bound. For
            // example, 1.5 and 3.5 both become 3.0, while 2.5 is kept.
            if (frictionFactor < 2.0f || frictionFactor > 3.0f)
            {
                mFrictionFactor = 3.0f;
            }
            else
            {
                mFrictionFactor = frictionFactor;
            }
            mGain = gain;
            mAverageToPeakTable = avgToPeakTable;
        }

        public float HydraulicCoefficient
        {
            get { return mHydraulicCoefficient; }
            set { mHydraulicCoefficient = value; }
        }

        public float Gain
        {
            get { return mGain; }
            set { mGain = value; }
        }

        public float Silt
        {
            get { return mSilt; }
            set { mSilt = value; }
        }

        public float Roughness
        {
            get { return mRoughness; }
            set { mRoughness = value; }
        }

        public float Slope
        {
            get { return mSlope; }
            set { mSlope = value; }
        }

        public float FrictionFactor
        {
            get { return mFrictionFactor; }
            set
            {
                // This is the constructor's rule again. The float is widened to double only for
                // the comparison.
                if (value < 2.0 || value > 3.0)
                {
                    mFrictionFactor = 3.0f;
                }
                else
                {
                    mFrictionFactor = value;
                }
            }
        }

        public AverageToPeakTable AverageToPeakTable
        {
            get { return mAverageToPeakTable; }
            set { mAverageToPeakTable = value; }
        }
    }

}
