/*
 * Monitor models have explicit values 0 to 10. Because the numbers are written out, each model
 * keeps its value even if members are reordered.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum MonitorType
    {
        Triton = 0,
        FlowHawk = 1,
        FlowShark = 2,
        FlowSharkIS = 3,
        FlowSharkRT = 4,
        FlowAlert = 5,
        RainAlertII = 6,
        TritonIM = 7,
        TritonPlus = 8,
        RainAlertIII = 9,
        Echo = 10,
    }
}
