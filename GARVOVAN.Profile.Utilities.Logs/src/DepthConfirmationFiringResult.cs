/*
 * Holds up to three firing readings for one sensor and, for the AWLS device type, averages the
 * selected ones against a field depth to get a difference and a new EO from the old EO. Every
 * setter of a stored input except Sensor and DeviceType calls Update, so Average, Difference and
 * NewEO follow the inputs without an explicit call. The Converted properties scale stored values
 * by a depth or velocity factor on each read, and their setters divide back before storing.
 * Equality compares the stored and derived values one by one.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;
using System.IO.Ports;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class DepthConfirmationFiringResult
    {
        private string mSensor;
        private DeviceClass mType;
        /// <summary>
        /// Firings are stored in base units; the Converted properties multiply by a factor on read
        /// and never change these fields except through their setters.
        /// </summary>
        private float mFiring1, mFiring2, mFiring3;
        /// <summary>
        /// Written only by Update, which resets both to 0 on every call.
        /// </summary>
        private float mAverage, mDifference;
        /// <summary>
        /// mNewEO is written only by Update and only for AWLS, so for other device types it keeps
        /// whatever value it last had.
        /// </summary>
        private float mOldEO, mNewEO;
        private float mFieldDepth;

        //conversion factors
        private float mDepthFactor = (float)1.0;		//factors from inches to selected
        private float mVelocityFactor = (float)1.0;	//factors from feet per second to selected

        //used firings
        private bool mUseFiring1 = true;
        private bool mUseFiring2 = true;
        private bool mUseFiring3 = true;

        public DepthConfirmationFiringResult()
        {
        }

        /// <summary>
        /// Write-only. Zero is rejected because the Converted setters divide by this factor.
        /// Setting it does not call Update, and needs no Update, because converted values are
        /// computed on each read.
        /// </summary>
        public float DepthFactor
        {
            set
            {
                if (value == 0)
                {
                    throw new ArgumentOutOfRangeException("Depth Factor", value, "Depth factor cannot be 0");
                }
                else
                {
                    mDepthFactor = value;
                }
            }
        }

        /// <summary>
        /// Used in place of DepthFactor only when DeviceType is Velocity; zero is rejected for the
        /// same division reason.
        /// </summary>
        public float VelocityFactor
        {
            set
            {
                if (value == 0)
                {
                    throw new ArgumentOutOfRangeException("Velocity Factor", value, "Velocity factor cannot be 0");
                }
                else
                {
                    mVelocityFactor = value;
                }
            }
        }

        #region Current Values

        /// <summary>
        /// These two setters do not call Update, so after changing DeviceType the derived values
        /// still reflect the previous type until another input setter or an explicit Update runs.
        /// </summary>
        public string Sensor { get { return this.mSensor; } set { this.mSensor = value; } }
        public DeviceClass DeviceType { get { return this.mType; } set { this.mType = value; } }

        /// <summary>
        /// Each setter stores its value and then recalculates, so when a serializer assigns these
        /// properties the XmlIgnore results below are rebuilt rather than read back.
        /// </summary>
        public bool UseFiring1 { get { return this.mUseFiring1; } set { this.mUseFiring1 = value; Update(); } }
        public float Firing1 { get { return this.mFiring1; } set { this.mFiring1 = value; Update(); } }
        public bool UseFiring2 { get { return this.mUseFiring2; } set { this.mUseFiring2 = value; Update(); } }
        public float Firing2 { get { return this.mFiring2; } set { this.mFiring2 = value; Update(); } }
        public bool UseFiring3 { get { return this.mUseFiring3; } set { this.mUseFiring3 = value; Update(); } }
        public float Firing3 { get { return this.mFiring3; } set { this.mFiring3 = value; Update(); } }

        public float OldEO { get { return this.mOldEO; } set { this.mOldEO = value; Update(); } }
        public float FieldDepth { get { return this.mFieldDepth; } set { this.mFieldDepth = value; Update(); } }

        /// <summary>
        /// Read-only results of Update; marked XmlIgnore because they are recalculated from the
        /// inputs.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public float Average { get { return this.mAverage; } }
        [System.Xml.Serialization.XmlIgnore]
        public float Difference { get { return this.mDifference; } }
        [System.Xml.Serialization.XmlIgnore]
        public float NewEO { get { return this.mNewEO; } }

        #endregion
        #region Converted Values

        /// <summary>
        /// The getter and setter pick the same factor, so values round-trip: with DepthFactor 2.54,
        /// setting 25.4 stores 10 and reading gives 25.4 again, within float rounding.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public float ConvertedFiring1
        {
            get
            {
                float factor = this.mDepthFactor;
                if (this.mType == DeviceClass.Velocity)
                {
                    factor = this.mVelocityFactor;
                }
                return mFiring1 * factor;
            }
            set
            {
                float factor = this.mDepthFactor;
                if (this.mType == DeviceClass.Velocity)
                {
                    factor = this.mVelocityFactor;
                }
                this.mFiring1 = value / factor;
                Update();
            }
        }

        /// <summary>
        /// Same factor choice and round-trip as ConvertedFiring1, applied to the second firing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public float ConvertedFiring2
        {
            get
            {
                float factor = this.mDepthFactor;
                if (this.mType == DeviceClass.Velocity)
                {
                    factor = this.mVelocityFactor;
                }
                return mFiring2 * factor;
            }
            set
            {
                float factor = this.mDepthFactor;
                if (this.mType == DeviceClass.Velocity)
                {
                    factor = this.mVelocityFactor;
                }
                this.mFiring2 = value / factor;
                Update();
            }
        }

        /// <summary>
        /// Same factor choice and round-trip as ConvertedFiring1, applied to the third firing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public float ConvertedFiring3
        {
            get
            {
                float factor = this.mDepthFactor;
                if (this.mType == DeviceClass.Velocity)
                {
                    factor = this.mVelocityFactor;
                }
                return mFiring3 * factor;
            }
            set
            {
                float factor = this.mDepthFactor;
                if (this.mType == DeviceClass.Velocity)
                {
                    factor = this.mVelocityFactor;
                }
                this.mFiring3 = value / factor;
                Update();
            }
        }

        /// <summary>
        /// Uses the same factor as the firings, so it equals the average of the converted selected
        /// firings.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public float ConvertedAverage
        {
            get
            {
                float factor = this.mDepthFactor;
                if (this.mType == DeviceClass.Velocity)
                {
                    factor = this.mVelocityFactor;
                }
                return mAverage * factor;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public float ConvertedDifference
        {
            get
            {
                float factor = this.mDepthFactor;
                if (this.mType == DeviceClass.Velocity)
                {
                    factor = this.mVelocityFactor;
                }
                return mDifference * factor;
            }
        }

        /// <summary>
        /// Always uses DepthFactor, even when DeviceType is Velocity.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public float ConvertedOldEO
        {
            get
            {
                return this.mOldEO * this.mDepthFactor;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public float ConvertedNewEO
        {
            get
            {
                return this.mNewEO * this.mDepthFactor;
            }
        }

        #endregion

        #region "Functions"

        /// <summary>
        /// Example for AWLS: firings 10, 12 and 14 with UseFiring2 false give average (10 + 14) / 2
        /// = 12. A FieldDepth of 13 then gives difference 1, and an OldEO of 5 gives NewEO 6. For
        /// any other type, Average and Difference stay 0.
        /// </summary>
        public void Update()
        {
            this.mAverage = 0;
            this.mDifference = 0;

            if (this.mType == DeviceClass.AWLS)
            {
                float num = 0;

                if (this.mUseFiring1)
                {
                    this.mAverage += this.mFiring1;
                    num++;
                }

                if (this.mUseFiring2)
                {
                    this.mAverage += this.mFiring2;
                    num++;
                }

                if (this.mUseFiring3)
                {
                    this.mAverage += this.mFiring3;
                    num++;
                }

                // With no firing selected, the division is skipped and NewEO falls back to OldEO
                // unchanged.
                if (num > 0)
                {
                    this.mAverage = this.mAverage / num;
                    this.mDifference = this.mFieldDepth - this.mAverage;
                    this.mNewEO = this.mOldEO + this.mDifference;
                }
                else
                {
                    this.mDifference = 0;
                    this.mNewEO = this.mOldEO;
                }
            }
        }

        #endregion

        #region "Comparison"

        /// <summary>
        /// Determines if two DepthConfirmationFiringResult objects are equals to each other
        /// </summary>
        /// <param name="r1">DepthConfirmationFiringResult 1</param>
        /// <param name="r2">DepthConfirmationFiringResult 2</param>
        /// <returns>True if the DepthConfirmationFiringResults are equal</returns>
        public static Boolean operator ==(DepthConfirmationFiringResult r1, DepthConfirmationFiringResult r2)
        {
            try
            {
                // The casts to Object make these null tests use reference comparison instead of
                // calling this operator again.
                if ((Object)r1 == null || (Object)r2 == null)
                {
                    if ((Object)r1 == null && (Object)r2 == null) return true;
                    else return false;
                }

                // An instance of a derived type is never equal to a base instance, even with
                // identical values.
                if (r1.GetType() != r2.GetType()) return false;

                return r1.Equals(r2);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Determines if two DepthConfirmationFiringResult objects are not equals to each other
        /// </summary>
        /// <param name="r1">DepthConfirmationFiringResult 1</param>
        /// <param name="r2">DepthConfirmationFiringResult 2</param>
        /// <returns>True if the DepthConfirmationFiringResults are not equal</returns>
        public static Boolean operator !=(DepthConfirmationFiringResult r1, DepthConfirmationFiringResult r2)
        {
            return !(r1 == r2);
        }

        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// A non-null object of another type makes the cast throw, which is caught and returns
        /// false; a null argument casts to null and is rejected below.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            DepthConfirmationFiringResult rp = null;
            try
            {
                rp = (DepthConfirmationFiringResult)obj;
            }
            catch
            {
                return false;
            }

            if ((Object)rp == null) return false;

            // Floats are compared exactly, so values that differ only by rounding count as
            // unequal. The conversion factors are not compared.
            if (this.Average != rp.Average) return false;
            if (this.Difference != rp.Difference) return false;
            if (this.FieldDepth != rp.FieldDepth) return false;
            if (this.Firing1 != rp.Firing1) return false;
            if (this.Firing2 != rp.Firing2) return false;
            if (this.Firing3 != rp.Firing3) return false;
            if (this.DeviceType != rp.DeviceType) return false;
            if (this.NewEO != rp.NewEO) return false;
            if (this.OldEO != rp.OldEO) return false;
            // Strings compare by content here; null and empty count as different.
            if (this.Sensor != rp.Sensor) return false;
            if (this.UseFiring1 != rp.UseFiring1) return false;
            if (this.UseFiring2 != rp.UseFiring2) return false;
            if (this.UseFiring3 != rp.UseFiring3) return false;

            return true;
        }

        #endregion
    }
}
