/*
 * Holds calibration table rows and a list to gather them. Each row keeps depth, depth accuracy,
 * velocity, quantity, an HC value, a measured-velocity flag, a date stored as text and an
 * average-to-peak ratio. The list is an untyped ArrayList, so code that reads it must cast each
 * item back to a row.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class CalibrationTableEntry
    {
        private float mDepth = 0f;
        private float mDepthAccuracy = 0f;
        private float mVelocity = 0f;
        private float mQuantity = 0f;
        private float mHC = 0f;
        private bool mMeasuredVelocity = true;
        /// <summary>
        /// The date is kept as a string; a row built with the parameterless constructor starts at
        /// Log.DefaultDate.
        /// </summary>
        private string mDateTime = Log.DefaultDate;
        /// <summary>
        /// Defaults to 0.90 unless the full constructor supplies another ratio.
        /// </summary>
        private float mAverageToPeak = 0.90f;

        public CalibrationTableEntry() { }

        /// <summary>
        /// The DateTime argument is turned into text through Log.DateToString, so the DateTime
        /// property later returns that string and not a DateTime value.
        /// </summary>
        public CalibrationTableEntry(DateTime dateTime, float depth, float accuracy, float velocity, bool measuredVelocity, float quantity, float hc, float avgToPeak)
        {
            mDateTime = Log.DateToString(dateTime);
            mDepth = depth;
            mDepthAccuracy = accuracy;
            mVelocity = velocity;
            mMeasuredVelocity = measuredVelocity;
            mQuantity = quantity;
            mHC = hc;
            mAverageToPeak = avgToPeak;
        }
        public string DateTime
        {
            get { return mDateTime; }
            set { mDateTime = value; }
        }
        public float Depth
        {
            get { return mDepth; }
            set { mDepth = value; }
        }
        public float DepthAccuracy
        {
            get { return mDepthAccuracy; }
            set { mDepthAccuracy = value; }
        }
        public float Velocity
        {
            get { return mVelocity; }
            set { mVelocity = value; }
        }
        public float Quantity
        {
            get { return mQuantity; }
            set { mQuantity = value; }
        }
        public float HC
        {
            get { return mHC; }
            set { mHC = value; }
        }
        public bool MeasuredVelocity
        {
            get { return mMeasuredVelocity; }
            set { mMeasuredVelocity = value; }
        }
        public float AverageToPeak
        {
            get { return mAverageToPeak; }
            set { mAverageToPeak = value; }
        }
    }

    /// <summary>
    /// ArrayList accepts any object, but readers such as CalculateStandardDeviation cast every item
    /// to CalibrationTableEntry, so any other item type throws InvalidCastException there.
    /// </summary>
    public class CalibrationTableEntries : System.Collections.ArrayList
    {
        public CalibrationTableEntries() { }

    }
}
