/*
 * Declares the callback signatures that the Qstart code passes around. They cover status text,
 * updates to WinForms labels, buttons and controls, and notices keyed by a short monitoring point,
 * a device, a location or a monitor setting. Each signature fixes the arguments that a handler
 * receives, so callers and handlers must agree on the delegate type.
 */
#region namespaces
using System;
using System.Windows.Forms;
using System.Drawing;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.DataProcess;
#endregion

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public delegate void StatusMessage(string status);
    public delegate void CommunicationStatus(string status);
    /// <summary>
    /// The label is passed in with the text, so one handler can serve any status label.
    /// </summary>
    public delegate void ToolStripText(ToolStripStatusLabel label, string text);
    public delegate void ToolStripTextColor(ToolStripStatusLabel label, Color color, string text);
    public delegate void ControlEnable(Control control, bool enable);
    public delegate void UpdateButton(Button btn, Color color, string text);
    /// <summary>
    /// Results arrive as an untyped ArrayList, so handlers must cast each element to its real type.
    /// </summary>
    public delegate void UpdateDeviceResults(System.Collections.ArrayList results);
    public delegate void DisplayAvailableDevices(short monitoringPoint);
    public delegate void DisplayLookupTable(short monitoringPoint);
    public delegate void TritonDownload(TritonDownloadType type);
    public delegate void EchoDownload(EchoDownloadType type);
    public delegate void ConfirmDevice(Device device);
    public delegate void ReadAllDevices(short monitoringPoint);
    public delegate void ViewDevice(Device device);
    public delegate void PipeTypeChanged(short monitoringPoint);
    public delegate void SampleRateChanged(int sampleRate);
    public delegate void ConnectionTypeChanged(ConnectionType type);
    public delegate void SendBoolean(bool b);
    public delegate void SeriesChanged(MonitorType type);
    /// <summary>
    /// This is the only delegate declared here that returns a value: the DisplayItem produced for
    /// the given device.
    /// </summary>
    public delegate DisplayItem UpdateSeriesDevice(Device device);
    public delegate void LocationChanged(Location loc);
    public delegate void LocationNameChanged(string locName);
    /// <summary>
    /// Voltage and sample rate travel together with both the monitor clock and the local clock in a
    /// single call.
    /// </summary>
    public delegate void UpdateMonitorStatus(float voltage, int sampleRate,
        DateTime monitorTime, DateTime localTime);
    /// <summary>
    /// Carries the same pair of times as UpdateMonitorStatus, without voltage and sample rate.
    /// </summary>
    public delegate void UpdateMonitorTime(DateTime monitorTime, DateTime localTime);
}
