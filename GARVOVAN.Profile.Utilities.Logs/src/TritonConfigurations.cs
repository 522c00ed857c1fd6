using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    // include this class and derived classes so XmlSerializer knows about it
    [XmlInclude(typeof(TritonConfiguration))]
    public class TritonConfigurations : Logs
    {
        #region Constructor

        // needed by XmlSerializer
        public TritonConfigurations()
        {
        }

        #endregion
    }
}
