/*
 * Pairs a description with a pipe type, set once in the constructor and exposed read-only; the
 * constructor argument always overwrites the Round initializer.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
	public class PipeTypeRecord
	{
		private string description;
		private GARVOVAN.Profile.Utilities.Core.PipeType pipeType = GARVOVAN.Profile.Utilities.Core.PipeType.Round;

		public PipeTypeRecord(string desc , GARVOVAN.Profile.Utilities.Core.PipeType type)
		{
			description = desc;
			pipeType = type;
		}

		public string Description
		{
			get
			{
				return description;
			}
		}

		public GARVOVAN.Profile.Utilities.Core.PipeType PipeType
		{
			get
			{
				return pipeType;
			}
		}
	}
}
