/*
 * Holds a description string paired with an installation type, both set in the constructor and
 * exposed read-only.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class InstallTypeRecord
    {
        private string description = null;
        private Utilities.Core.InstallationType installType = Core.InstallationType.Circular;

        public InstallTypeRecord(string desc, Utilities.Core.InstallationType type)
        {
            description = desc;
            installType = type;
        }

        public string Description
        {
            get { return description; }
        }

        public Utilities.Core.InstallationType InstallType
        {
            get { return installType; }
        }
    }
}
