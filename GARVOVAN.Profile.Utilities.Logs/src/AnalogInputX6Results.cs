/*
 * Adds an EPROM version to the inherited analog input results. It is held as a float, starts at 0
 * and is stored without checks.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// Analog Input Results
	/// </summary>
	public class AnalogInputX6Results : AnalogInputResults
	{
		private float mEpromVersion;


		#region Constructors and Destructors

		public AnalogInputX6Results() : base()
		{
		}

		#endregion

		#region Properties

		public float EpromVersion
		{
			get { return mEpromVersion; }
			set { mEpromVersion = value; }
		}

		#endregion
	}
}
