/*
 * Rates a velocity profile taken at a monitoring point against its initial and final calibration
 * readings. The profile holds left, center and right slices of up to three readings each. Analyze
 * averages the nonzero readings, takes the peak of the two calibration velocities, and counts five
 * quality flags to choose Good, Poor or Bad. It then calls CreateQualityAssessment, which builds a
 * text summary of the flags and the rating from string resources. Calibration, with both of its
 * field measurements, must be set before Analyze is called.
 */
using System;
using System.Xml.Serialization;
using System.Resources;
using System.Reflection;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// One slice holds three readings; a reading of exactly zero counts as missing in
    /// VelocityProfile.Analyze.
    /// </summary>
    public class VelocityProfileSlice
    {
        private float mReading1;
        private float mReading2;
        private float mReading3;

        public VelocityProfileSlice()
        {
        }

        #region Properties

        public float Reading1
        {
            set
            {
                mReading1 = value;
            }

            get
            {
                return mReading1;
            }
        }

        public float Reading2
        {
            set
            {
                mReading2 = value;
            }

            get
            {
                return mReading2;
            }
        }

        public float Reading3
        {
            set
            {
                mReading3 = value;
            }

            get
            {
                return mReading3;
            }
        }

        #endregion
    }

    // include this class and derived classes so XmlSerializer knows about it
    [XmlInclude(typeof(VelocityProfileSlice))]
    [XmlInclude(typeof(Calibration))]
    public class VelocityProfile : Log
    {
        private short mMonitoringPoint;
        private Calibration mCalibration;
        private VelocityProfileSlice mLeft;
        private VelocityProfileSlice mCenter;
        private VelocityProfileSlice mRight;
        private float mAverageVelocity;         // average velocity from all readings
        private float mAverageToPeak;           // average velocity divided by peak velocity
        private float mPeakVelocity;            // maximum velocity from the initial and final calibrations
        /// <summary>
        /// Quality, the five flags, the averages and the assessment text are all overwritten by
        /// Analyze, so values set through the properties last only until the next call.
        /// </summary>
        private QualityRating mQuality;
        private string mQualityAssessment = String.Empty;
        private bool mAverageDepthTooLow;
        private bool mCalibrationTimesTooFarApart;
        private bool mChangeInDepthTooHigh;
        private bool mChangeInVelocityTooHigh;
        private bool mProfileVelocityTooLow;

        public VelocityProfile()
        {
        }

        #region Properties

        public short MonitoringPoint
        {
            set
            {
                mMonitoringPoint = value;
            }

            get
            {
                return mMonitoringPoint;
            }
        }

        public float AverageVelocity
        {
            set
            {
                mAverageVelocity = value;
            }

            get
            {
                return mAverageVelocity;
            }
        }

        public float PeakVelocity
        {
            set
            {
                mPeakVelocity = value;
            }

            get
            {
                return mPeakVelocity;
            }
        }

        public float AverageToPeak
        {
            set
            {
                mAverageToPeak = value;
            }

            get
            {
                return mAverageToPeak;
            }
        }

        public Calibration Calibration
        {
            set
            {
                mCalibration = value;
            }

            get
            {
                return mCalibration;
            }
        }

        public VelocityProfileSlice Left
        {
            set
            {
                mLeft = value;
            }

            get
            {
                return mLeft;
            }
        }

        public VelocityProfileSlice Center
        {
            set
            {
                mCenter = value;
            }

            get
            {
                return mCenter;
            }
        }

        public VelocityProfileSlice Right
        {
            set
            {
                mRight = value;
            }

            get
            {
                return mRight;
            }
        }

        public QualityRating Quality
        {
            set
            {
                mQuality = value;
            }

            get
            {
                return mQuality;
            }
        }

        public bool AverageDepthTooLow
        {
            set
            {
                mAverageDepthTooLow = value;
            }

            get
            {
                return mAverageDepthTooLow;
            }
        }

        public bool CalibrationTimesTooFarApart
        {
            set
            {
                mCalibrationTimesTooFarApart = value;
            }

            get
            {
                return mCalibrationTimesTooFarApart;
            }
        }

        public bool ChangeInDepthTooHigh
        {
            set
            {
                mChangeInDepthTooHigh = value;
            }

            get
            {
                return mChangeInDepthTooHigh;
            }
        }

        public bool ChangeInVelocityTooHigh
        {
            set
            {
                mChangeInVelocityTooHigh = value;
            }

            get
            {
                return mChangeInVelocityTooHigh;
            }
        }

        public bool ProfileVelocityTooLow
        {
            set
            {
                mProfileVelocityTooLow = value;
            }

            get
            {
                return mProfileVelocityTooLow;
            }
        }

        public string QualityAssessment
        {
            set
            {
                mQualityAssessment = value;
            }

            get
            {
                return mQualityAssessment;
            }
        }

        #endregion

        // determine the rating of the velocity profile
        public void Analyze()
        {
            // Resetting every flag first keeps flags from an earlier call out of this result.
            mQuality = QualityRating.Good;
            mAverageDepthTooLow = false;
            mCalibrationTimesTooFarApart = false;
            mChangeInDepthTooHigh = false;
            mChangeInVelocityTooHigh = false;
            mProfileVelocityTooLow = false;

            // determine the average velocity from the left, center, and right readings
            // and determine the peak velocity
            mPeakVelocity = 0.0f;
            // A null Calibration or a null initial or final measurement throws
            // NullReferenceException here.
            FieldMeasurement initialCalibration = mCalibration.FieldMeasurementInitial;
            FieldMeasurement finalCalibration = mCalibration.FieldMeasurementFinal;

            // The peak starts at zero, so if both calibration velocities are zero or negative the
            // peak stays zero.
            if (initialCalibration.Velocity1 > mPeakVelocity)
            {
                mPeakVelocity = initialCalibration.Velocity1;
            }

            if (finalCalibration.Velocity1 > mPeakVelocity)
            {
                mPeakVelocity = finalCalibration.Velocity1;
            }

            // Zero readings are left out of both the sum and the count, and null slices are
            // skipped. For example, left readings 1.0, 0 and 2.0, no center slice, and right
            // readings 3.0, 0 and 0 give a sum of 6.0 over a count of 3, an average of 2.0.
            int count = 0;
            mAverageVelocity = 0f;
            if (mLeft != null)
            {
                if (mLeft.Reading1 != 0)
                {
                    mAverageVelocity += mLeft.Reading1;
                    count++;
                }

                if (mLeft.Reading2 != 0)
                {
                    mAverageVelocity += mLeft.Reading2;
                    count++;
                }

                if (mLeft.Reading3 != 0)
                {
                    mAverageVelocity += mLeft.Reading3;
                    count++;
                }
            }

            if (mCenter != null)
            {
                if (mCenter.Reading1 != 0)
                {
                    mAverageVelocity += mCenter.Reading1;
                    count++;
                }

                if (mCenter.Reading2 != 0)
                {
                    mAverageVelocity += mCenter.Reading2;
                    count++;
                }

                if (mCenter.Reading3 != 0)
                {
                    mAverageVelocity += mCenter.Reading3;
                    count++;
                }
            }

            if (mRight != null)
            {
                if (mRight.Reading1 != 0)
                {
                    mAverageVelocity += mRight.Reading1;
                    count++;
                }

                if (mRight.Reading2 != 0)
                {
                    mAverageVelocity += mRight.Reading2;
                    count++;
                }

                if (mRight.Reading3 != 0)
                {
                    mAverageVelocity += mRight.Reading3;
                    count++;
                }
            }

            // With no nonzero readings the average stays 0. When count or peak is zero,
            // mAverageToPeak keeps whatever value it had before.
            if (count > 0)
            {
                mAverageVelocity /= count;

                // With the example average of 2.0 and a peak of 4.0, average to peak is 0.5.
                if (mPeakVelocity != 0)
                {
                    mAverageToPeak = mAverageVelocity / mPeakVelocity;
                }
            }

            // determine the actual velocity profile rating
            // if any of the following is true then the rating goes down - resulting in a "bad" profile
            // if the average depth is too low
            // if the time between the initial and final calibration is too great
            // if the change in depth between the initial and final calibration is too great
            // if the change in velocity between the initial and final calibration is too great
            // if the 2 velocities are below the average velocity
            int badReasons = 0;
            float initialVelocity = initialCalibration.Velocity1;
            float finalVelocity = finalCalibration.Velocity1;
            // Flags a shallow site when the mean of the two UsedDOF values is at or below 5; for
            // example 4 and 6 average to 5 and set the flag.
            if ((finalCalibration.UsedDOF + initialCalibration.UsedDOF) / 2 <= 5.0f)
            {
                mAverageDepthTooLow = true;
                badReasons++;
            }

            // Duration makes the gap absolute, so the order of the two calibrations does not
            // matter; readings at 10:00 and 10:15 are exactly 15 minutes apart and set the flag.
            if ((Log.StringToDate(initialCalibration.DateTime) - Log.StringToDate(finalCalibration.DateTime)).Duration() >= new TimeSpan(0, 15, 0))
            {
                mCalibrationTimesTooFarApart = true;
                badReasons++;
            }

            // Uses the initial depth as the base and is skipped when it is zero, which avoids
            // dividing by zero.
            if (initialCalibration.UsedDOF != 0 && Math.Abs(finalCalibration.UsedDOF - initialCalibration.UsedDOF) / initialCalibration.UsedDOF >= 0.15)
            {
                mChangeInDepthTooHigh = true;
                badReasons++;
            }

            // The velocity test uses a strict greater-than: an initial 2.0 and a final 2.4 give
            // 0.4 / 2.0 = 0.2, above 0.15, and set the flag, while a change of exactly 0.15 does
            // not.
            if (initialVelocity != 0 && Math.Abs(finalVelocity - initialVelocity) / initialVelocity > 0.15)
            {
                mChangeInVelocityTooHigh = true;
                badReasons++;
            }

            // Set when neither calibration velocity exceeds the profile average; with the average
            // of 0 that follows from no readings, it holds whenever both velocities are zero or
            // negative.
            if (initialVelocity <= mAverageVelocity && finalVelocity <= mAverageVelocity)
            {
                mProfileVelocityTooLow = true;
                badReasons++;
            }

            // if there are no "bad" reasons applied above then set the velocity profile rating as "good"
            if (badReasons == 0)
            {
                mQuality = QualityRating.Good;
            }
            else if (badReasons < 3)
            {
                // One or two flags give Poor; three, four or all five give Bad.
                mQuality = QualityRating.Poor;
            }
            else
            {
                mQuality = QualityRating.Bad;
            }

            // Called last so the text reflects the flags and rating just computed.
            CreateQualityAssessment();
        }

        // create a text string containing the details why the velocity profile quality is the way it is
        private void CreateQualityAssessment()
        {
            // The string table is looked up by name in the executing assembly; a missing resource
            // set makes GetString throw MissingManifestResourceException.
            ResourceManager rm = new ResourceManager(
                "GARVOVAN.Profile.Communications.Procedures.Strings", System.Reflection.Assembly.GetExecutingAssembly());
            // Each set flag adds its own line ending in CRLF, in the same order as the checks in
            // Analyze, and the rating word comes last.
            mQualityAssessment = string.Empty;

            if (mAverageDepthTooLow)
            {
                mQualityAssessment += rm.GetString("strBadAverageDepth") + "\r\n";
            }

            if (mCalibrationTimesTooFarApart)
            {
                mQualityAssessment += rm.GetString("strBadTimes") + "\r\n";
            }

            if (mChangeInDepthTooHigh)
            {
                mQualityAssessment += rm.GetString("strBadDepths") + "\r\n";
            }

            if (mChangeInVelocityTooHigh)
            {
                mQualityAssessment += rm.GetString("strBadVelocities") + "\r\n";
            }

            if (mProfileVelocityTooLow)
            {
                mQualityAssessment += rm.GetString("strHighVelocities") + "\r\n";
            }

            // The switch replaces this string for Good, Poor and Bad; it is kept only if mQuality
            // holds any other value.
            string result = rm.GetString("strVelocityProfileQuality");
            switch (mQuality)
            {
                case QualityRating.Good:
                {
                    result = rm.GetString("strGood");
                    break;
                }

                case QualityRating.Poor:
                {
                    result = rm.GetString("strPoor");
                    break;
                }

                case QualityRating.Bad:
                {
                    result = rm.GetString("strBad");
                    break;
                }
            }

            // For example, with only the depth flag set the text is the strBadAverageDepth line
            // followed by the strPoor text.
            mQualityAssessment += result;
        }
    }
}
