using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Core;
using System.Runtime.InteropServices;

namespace GARVOVAN.Profile.Utilities.Logs
{
    // include this class and derived classes so XmlSerializer knows about it
    [XmlInclude(typeof(MonitorStatusLog))]
    [ComVisible(false)]
    public class MonitorStatusLogs : Logs
    {
        #region Constructor

        // needed by XmlSerializer
        public MonitorStatusLogs()
        {
        }

        #endregion
    }
}
