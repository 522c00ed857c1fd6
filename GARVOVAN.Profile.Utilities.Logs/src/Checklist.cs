/*
 * Checklist is a Log that records a set of yes/no observations, plus a confidence level for a
 * velocity test and a flow direction. Checklists is a Logs collection for these records. Its
 * XmlInclude attribute lets XmlSerializer recognise Checklist items. The fields are public and are
 * also wrapped by matching properties, so setting either one changes the same stored value.
 */
using GARVOVAN.Profile.Utilities.Core;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    // Checklist Log
    public class Checklist : Log
    {
        /// <summary>
        /// Every flag starts false, so a new checklist reads as no for each observation until it is
        /// set.
        /// </summary>
        public bool mAllSensorsScrubbed = false;
        public bool mPressureOffsetConsistent = false;
        public bool mGasTestPositive = false;
        public bool mCalibrationTaken = false;
        public bool mDebrisOnUltrasonic = false;
        public bool mWaterInPressureHose = false;
        public bool mEvidenceOfSurcharge = false;
        public bool mGroundwaterGaugeChecked = false;
        public bool mDebrisOnVelocity = false;
        public bool mEvidenceOfOverflow = false;
        public bool mOverflowActive = false;
        public bool mChalkVisible = false;
        /// <summary>
        /// The velocity test confidence starts at Medium rather than at the enum's zero value.
        /// </summary>
        public ConfidenceLevel mVelocityTestConfidence = ConfidenceLevel.Medium;
        /// <summary>
        /// With no initializer, the flow direction holds the enum's zero value until it is set.
        /// </summary>
        public FlowDirection mFlowDirection;

        /// <summary>
        /// Leaves every field at its default value; XmlSerializer also needs this parameterless
        /// constructor to build instances.
        /// </summary>
        public Checklist() { }

        public bool AllSensorsScrubbed
        {
            get { return mAllSensorsScrubbed; }
            set { mAllSensorsScrubbed = value; }
        }
        public bool PressureOffsetConsistent
        {
            get { return mPressureOffsetConsistent; }
            set { mPressureOffsetConsistent = value; }
        }
        public bool GasTestPositive
        {
            get { return mGasTestPositive; }
            set { mGasTestPositive = value; }
        }
        public bool CalibrationTaken
        {
            get { return mCalibrationTaken; }
            set { mCalibrationTaken = value; }
        }
        public bool DebrisOnUltrasonic
        {
            get { return mDebrisOnUltrasonic; }
            set { mDebrisOnUltrasonic = value; }
        }
        public bool WaterInPressureHose
        {
            get { return mWaterInPressureHose; }
            set { mWaterInPressureHose = value; }
        }
        public bool EvidenceOfSurcharge
        {
            get { return mEvidenceOfSurcharge; }
            set { mEvidenceOfSurcharge = value; }
        }
        public bool GroundwaterGaugeChecked
        {
            get { return mGroundwaterGaugeChecked; }
            set { mGroundwaterGaugeChecked = value; }
        }
        public bool DebrisOnVelocity
        {
            get { return mDebrisOnVelocity; }
            set { mDebrisOnVelocity = value; }
        }
        public bool EvidenceOfOverflow
        {
            get { return mEvidenceOfOverflow; }
            set { mEvidenceOfOverflow = value; }
        }
        public bool OverflowActive
        {
            get { return mOverflowActive; }
            set { mOverflowActive = value; }
        }
        public bool ChalkVisible
        {
            get { return mChalkVisible; }
            set { mChalkVisible = value; }
        }
        /// <summary>
        /// Reads and writes the same field as mVelocityTestConfidence, so a value set through
        /// either name is seen through the other.
        /// </summary>
        public ConfidenceLevel VelocityTestConfidence
        {
            get { return mVelocityTestConfidence; }
            set { mVelocityTestConfidence = value; }
        }
        public FlowDirection FlowDirection
        {
            get { return mFlowDirection; }
            set { mFlowDirection = value; }
        }
    }

    /// <summary>
    /// Without this attribute, XmlSerializer cannot handle Checklist items stored in this Logs
    /// collection.
    /// </summary>
    [XmlInclude(typeof(Checklist))]
    public class Checklists : Logs
    {
        /// <summary>
        /// The collection starts empty, and items are added through the inherited Logs members.
        /// </summary>
        public Checklists() { }
    }
}
