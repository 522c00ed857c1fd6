/*
 * Holds the settings of one alarm trigger as plain read/write properties: the Core.SystemVariable
 * it tracks, an enable flag, an AlarmFunctionType, separate on and off thresholds and a numeric
 * id. Nothing is validated or computed here.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// Summary description for AlarmTrigger.
	/// </summary>
	public class AlarmTrigger
	{
		#region Private Data

		private Core.SystemVariable log_var;
		private bool alarm_enable;
		private AlarmFunctionType alarm_function_type;
		/// <summary>
		/// OnThreshold and OffThreshold are stored independently, and nothing orders them or
		/// requires them to differ.
		/// </summary>
		private float alarm_on_threshold;
		private float alarm_off_threshold;
		/// <summary>
		/// Kept as a float, not an integer, and exposed unchanged by GarvovanId.
		/// </summary>
		private float garvovan_id;

		#endregion Private Data

		#region Constructors

		public AlarmTrigger()
		{
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// Returns and sets the log variable to track.
		/// </summary>
		public Core.SystemVariable LogVariable
		{
			get
			{
				return log_var;
			}
			set
			{
				log_var = value;
			}
		}
		public bool AlarmEnable
		{
			get
			{
				return alarm_enable;
			}
			set
			{
				alarm_enable = value;
			}
		}
		public AlarmFunctionType FunctionType
		{
			get
			{
				return alarm_function_type;
			}
			set
			{
				alarm_function_type = value;
			}
		}
		public float OnThreshold
		{
			get
			{
				return alarm_on_threshold;
			}
			set
			{
				alarm_on_threshold = value;
			}
		}
		public float OffThreshold
		{
			get
			{
				return alarm_off_threshold;
			}
			set
			{
				alarm_off_threshold = value;
			}
		}
		public float GarvovanId
		{
			get
			{
				return garvovan_id;
			}
			set
			{
				garvovan_id = value;
			}
		}
		#endregion Public Properties
	}
}
