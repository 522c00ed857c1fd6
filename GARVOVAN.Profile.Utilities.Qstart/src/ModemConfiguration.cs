/*
 * Plain data holder with only settable properties: a modem's identity (model, revision, IMEI,
 * ICCID), whether it was checked, its firmware-over-the-air state and a monitor string.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
  public class ModemConfiguration
  {
    public ModemConfiguration()
    {

    }

    public string Model { get; set; }
    public string Revision { get; set; }
    public string IMEI { get; set; }
    public string ICCID { get; set; }
    public bool ModemChecked { get; set; }
    public bool FotaAvailable { get; set; }
    public bool FotaScheduled { get; set; }
    public string FotaRevision { get; set; }
    public string Monitor { get; set; }
  }
}
