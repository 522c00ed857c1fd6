/*
 * Holds four 96-entry float arrays of flow segments (recorded, filtered, upper threshold and lower
 * threshold) plus a segment pointer, a prime flag and an average daily flow.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// Summary description for FlowLossTable.
	/// </summary>
	public class FlowLossTable
	{
		#region Private Data

		private float currentSegPointer;
		private float primeFlag;
		private float currentAvgFlow;
		private float[] recordedFlowSegs = new float[96];
		private float[] filteredFlowSegs = new float[96];
		private float[] upperThresholdSegs = new float[96];
		private float[] lowerThresholdSegs = new float[96];
		#endregion Private Data

		#region Constructors

		public FlowLossTable()
		{
		}
		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// This is the only settable member, and its setter accepts an array of any length. The
		/// other three arrays keep their 96 entries.
		/// </summary>
		public float[] RecordedFlowSegments
		{
			get
			{
				return recordedFlowSegs;
			}
			set
			{
				recordedFlowSegs = value;
			}
		}
		/// <summary>
		/// Get-only, but the getter returns the live array, so callers can change its elements.
		/// </summary>
		public float[] FilteredFlowSegments{get{return filteredFlowSegs;}}
		public float[] UpperThresholdSegments{get{return upperThresholdSegs;}}
		public float[] LowerThresholdSegments{get{return lowerThresholdSegs;}}
		public float CurrentSegmentPointer{get{return currentSegPointer;}}
		public float PrimeFlag{get{return primeFlag;}}
		public float CurrentAverageDailyFlow{get{return currentAvgFlow;}}

		#endregion Public Properties
	}
}
