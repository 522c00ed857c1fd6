/*
 * Holds modem identity strings, a checked flag and firmware-over-the-air status in freely settable
 * properties, with no validation.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public class ModemConfiguration
    {
        public String Model { get; set; }
        public String Revision { get; set; }
        public String IMEI { get; set; }
        public String ICCID { get; set; }

        public Boolean ModemChecked { get; set; }
        public Boolean FotaAvailable { get; set; }
        public Boolean FotaScheduled { get; set; }
        public String FotaRevision { get; set; }
        public String Monitor { get; set; }
    }
}
