using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    // include this class and derived classes so XmlSerializer knows about it
    [XmlInclude(typeof(TcpIpStatusLog))]
    public class TcpIpStatusLogs : Logs
    {
        #region Constructor

        // needed by XmlSerializer
        public TcpIpStatusLogs()
        {
        }

        #endregion
    }
}
