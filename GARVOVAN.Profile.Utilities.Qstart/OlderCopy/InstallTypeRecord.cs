/*
 * Pairs a display description with an installation type; both are fixed at construction and read
 * through get-only properties, and the constructor always replaces the Pipe initializer.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
	public class InstallTypeRecord
	{
		private string description;
		private GARVOVAN.Profile.Utilities.Core.InstallationType installType = GARVOVAN.Profile.Utilities.Core.InstallationType.Pipe;

		public InstallTypeRecord(string desc , GARVOVAN.Profile.Utilities.Core.InstallationType type)
		{
			description = desc;
			installType = type;
		}

		public string Description
		{
			get
			{
				return description;
			}
		}

		public GARVOVAN.Profile.Utilities.Core.InstallationType InstallType
		{
			get
			{
				return installType;
			}
		}
	}
}
