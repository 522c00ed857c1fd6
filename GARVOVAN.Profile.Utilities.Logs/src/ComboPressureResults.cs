/*
 * A combo pressure reading whose constructor stores the raw depth and computes the adjusted depth
 * once, using offsets chosen by the sensor kind.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	using System;
	using GARVOVAN.Profile.Utilities.Core;

	/// <summary>
	/// Summary description for ComboPressureResults.
	/// </summary>
	public class ComboPressureResults : PressureResults
	{
		private float mQuality;

		public ComboPressureResults()
		{
		}

		public ComboPressureResults(DateTime dateTime, int monitoringPoint, ComboSensor sensor,
			float depth, float quality, float pipeHeight, float electronicOffset, float physicalOffset, float pressK)
			: base(dateTime, monitoringPoint)
		{
			mMeasuredDepth = depth;
			// Combined sensors use depth + pipeHeight + electronic - physical, so 10 + 2 + 0.5 - 1
			// = 11.5. Other sensors ignore pipe height and use depth + physical + electronic -
			// pressK, so 10 + 1 + 0.5 - 0.25 = 11.25.
			if (sensor == ComboSensor.Combo3SensorCombined)
				mAdjustedDepth = depth + pipeHeight + electronicOffset - physicalOffset;
			else
				mAdjustedDepth = depth + physicalOffset + electronicOffset - pressK;
			mQuality = quality;
		}

		public float Quality
		{
			get { return mQuality; }
			set { mQuality = value; }
		}
	}
}
