using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    // include this class and derived classes so XmlSerializer knows about it
    [XmlInclude(typeof(SetTimeLog))]
    public class SetTimeLogs : Logs
    {
        #region Constructor

        // needed by XmlSerializer
        public SetTimeLogs()
        {
        }

        #endregion
    }
}
