/*
 * Holds one monitor point's settings as internal fields with defaults; kFactors starts as thirty
 * zeros and nextLogTime as the construction time.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	public class IfvMonitorPointInfo
	{
		internal int      monPointId         = 0;
		internal string   monPointDesc       = "";
		internal int      linearUnits        = 1;
		internal string   pipeDescription    = "none";
		internal int      pipeShapeCode      = 1;
		internal float     pipeHeight         = 1;
		internal float     pipeWidth          = 1;
		/// <summary>
		/// Thirty entries, all zero until assigned.
		/// </summary>
		internal float[]  kFactors           = new float[30];
		internal string   pipeTableFilename  = "";
		internal float     silt               = 1;
		internal long     logRate            = 0;
		internal DateTime nextLogTime        = DateTime.Now;
		internal int      velocityAlgorithm  = 1; 

		public IfvMonitorPointInfo()
		{

		}
	}
}
