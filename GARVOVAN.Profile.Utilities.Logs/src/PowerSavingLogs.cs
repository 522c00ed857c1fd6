using System.Xml.Serialization;
using System.Runtime.InteropServices;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    // include this class and derived classes so XmlSerializer knows about it
    [XmlInclude(typeof(PowerSavingLog))]
    [ComVisible(false)]
    public class PowerSavingLogs : Logs
    {
        #region Constructor

        // needed by XmlSerializer
        public PowerSavingLogs()
            : base()
        {
        }

        #endregion
    }
}
