/*
 * Names nineteen log kinds in alphabetical order with implicit values 0 to 18, so inserting a
 * member changes the number of every member after it.
 */
#region namespaces
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public enum LogType
    {
        Accelerometer,
        Activate,
        AnalogInput,
        Collect,
        Configuration,
        Confirmation,
        Deactivate,
        FirmwareUpgrade,
        Flow,
        LongRange,
        ModemPower,
        MonitorStatus,
        Pressure,
        Rain,
        SetTime,
        SmartBat,
        Ultrasonic,
        UpwardUltrasonic,
        Velocity
    }
}
