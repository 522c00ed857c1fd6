/*
 * Depth and temperature of a pressure reading. The properties are virtual so subclasses can
 * override access, and ComboPressureResults fills the measured and adjusted depth through the
 * protected fields in its constructor.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Summary description for Results.
	/// </summary>
	public class PressureResults : SensorResults
	{
        #region  *** Public Properties ***

        protected float mMeasuredDepth;
        public virtual float MeasuredDepth
        {
            get { return mMeasuredDepth; }
            set { mMeasuredDepth = value; }
        }

        protected float mAdjustedDepth;
        public virtual float AdjustedDepth
        {
            get { return mAdjustedDepth; }
            set { mAdjustedDepth = value; }
        }

        /// <summary>
        /// No constructor here or in ComboPressureResults sets the temperature, so it stays 0 until
        /// assigned.
        /// </summary>
        protected float mTemperature;
        public virtual float Temperature
        {
            get { return mTemperature; }
            set { mTemperature = value; }
        }

		#endregion

		#region  *** Public Methods ***

        internal PressureResults(DateTime dateTime, int monitoringPoint): base(dateTime, monitoringPoint)
        {
        }

		public PressureResults()
		{
		}

		#endregion
	}
}
