/*
 * Carries the outcome of a site field-check analysis as a set of independent yes/no flags: a
 * success flag, flags describing the recorded data, and Check flags. Every flag starts false, so a
 * fresh instance reports an unsuccessful analysis with nothing flagged. The setters store any
 * combination without cross-checks, so nothing here requires SdrAnalysisSuccessful to be true for
 * the other flags to be set.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// SDR Wizard field-check results
	/// </summary>
	public class SiteDrResults
	{
		/// <summary>
		/// False by default, so a result that is never filled in reads as a failed analysis.
		/// </summary>
		private bool mSdrAnalysisSuccessful = false;
		private bool mCheckPipeHeight = false;
		private bool mQuestionableLowDepths = false;
		
		/// <summary>
		/// These flags, and the ones in the groups below them, are stored separately from the Check
		/// flags. Setting one of them does not set any Check flag.
		/// </summary>
		private bool mDofIsBelowSiltLevel = false;
		private bool mDepthHasLowQuality = false;
		private bool mPressHasLowQuality = false;
		private bool mVelocityHasLowQuality = false;

		private bool mVelocityIsErratic = false;
		private bool mTooManyZeroVelocities = false;

		private bool mDepthZerosButNotVel = false;
		private bool mUnusualVtoD = false;
		private bool mBadUltraTempSensors = false;

		/// <summary>
		/// The Check flags are plain switches with no link to one another. For example,
		/// CheckUltraTemps can be true while CheckUltras is false.
		/// </summary>
		private bool mCheckMissingData = false;
		private bool mCheckBattery = false;
		
		private bool mCheckUltras = false;
		private bool mCheckUltraTemps = false;

		private bool mCheckVelocity = false;
		private bool mCheckVelAlgorithm = false;
		private bool mCheckVelSensitivity = false;
		private bool mCheckMaxCarrierSuppression = false;
		
		private bool mCheckPressure = false;
		
		private bool mCheckSiltLevel = false;


		#region Constructors and Destructors

		public SiteDrResults()
		{
		}
		
		#endregion

		#region Properties

		/// <summary>
		/// Each property is a direct get/set of its field, with no validation and no side effects
		/// on the other flags.
		/// </summary>
		public bool SdrAnalysisSuccessful
		{
			get { return mSdrAnalysisSuccessful; }
			set { mSdrAnalysisSuccessful = value; }
		}

		public bool CheckPipeHeight
		{
			get { return mCheckPipeHeight; }
			set { mCheckPipeHeight = value; }
		}

		public bool QuestionableLowDepths
		{
			get { return mQuestionableLowDepths; }
			set { mQuestionableLowDepths = value; }
		}

		public bool DofIsBelowSiltLevel
		{
			get { return mDofIsBelowSiltLevel; }
			set { mDofIsBelowSiltLevel = value; }
		}

		public bool DepthHasLowQuality
		{
			get { return mDepthHasLowQuality; }
			set { mDepthHasLowQuality = value; }
		}

		public bool PressHasLowQuality
		{
			get { return mPressHasLowQuality; }
			set { mPressHasLowQuality = value; }
		}

		public bool VelocityHasLowQuality
		{
			get { return mVelocityHasLowQuality; }
			set { mVelocityHasLowQuality = value; }
		}

		/// <summary>
		/// VelocityIsErratic and TooManyZeroVelocities are separate flags, so both, either or
		/// neither may be true.
		/// </summary>
		public bool VelocityIsErratic
		{
			get { return mVelocityIsErratic; }
			set { mVelocityIsErratic = value; }
		}

		public bool TooManyZeroVelocities
		{
			get { return mTooManyZeroVelocities; }
			set { mTooManyZeroVelocities = value; }
		}

		public bool DepthZerosButNotVel
		{
			get { return mDepthZerosButNotVel; }
			set { mDepthZerosButNotVel = value; }
		}

		public bool UnusualVtoD
		{
			get { return mUnusualVtoD; }
			set { mUnusualVtoD = value; }
		}

		public bool BadUltraTempSensors
		{
			get { return mBadUltraTempSensors; }
			set { mBadUltraTempSensors = value; }
		}

		public bool CheckMissingData
		{
			get { return mCheckMissingData; }
			set { mCheckMissingData = value; }
		}

		public bool CheckBattery
		{
			get { return mCheckBattery; }
			set { mCheckBattery = value; }
		}

		public bool CheckUltras
		{
			get { return mCheckUltras; }
			set { mCheckUltras = value; }
		}

		public bool CheckUltraTemps
		{
			get { return mCheckUltraTemps; }
			set { mCheckUltraTemps = value; }
		}
		public bool CheckVelocity
		{
			get { return mCheckVelocity; }
			set { mCheckVelocity = value; }
		}

		public bool CheckVelAlgorithm
		{
			get { return mCheckVelAlgorithm; }
			set { mCheckVelAlgorithm = value; }
		}

		public bool CheckVelSensitivity
		{
			get { return mCheckVelSensitivity; }
			set { mCheckVelSensitivity = value; }
		}

		public bool CheckMaxCarrierSuppression
		{
			get { return mCheckMaxCarrierSuppression; }
			set { mCheckMaxCarrierSuppression = value; }
		}

		public bool CheckPressure
		{
			get { return mCheckPressure; }
			set { mCheckPressure = value; }
		}

		/// <summary>
		/// Setting CheckSiltLevel does not change DofIsBelowSiltLevel. The two are kept separately.
		/// </summary>
		public bool CheckSiltLevel
		{
			get { return mCheckSiltLevel; }
			set { mCheckSiltLevel = value; }
		}

		#endregion
	}
}
