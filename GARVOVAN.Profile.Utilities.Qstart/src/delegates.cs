/*
 * Declares the delegate signatures the Qstart code uses to pass events and UI updates between
 * components. Most of them take a monitoring point number, a Device, a status string, or a control
 * together with the text or colour to apply to it. Every one returns void except
 * UpdateSeriesDevice.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using System.Drawing;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public delegate void ReadAllDevices(short monitoringPoint);
    public delegate void ConfirmDevice(Device device);
    public delegate void ViewDevice(Device device);
    public delegate void UpdateDeviceResults(ArrayList results);
    public delegate void DisplayLookupTable(short monitoringPoint);
    public delegate void PipeTypeChanged(short monitoringPoint);
    public delegate void DisplayAvailableDevices(short monitoringPoint);
    /// <summary>
    /// Carries the monitor's clock and the local time side by side, so a receiver can show both or
    /// their difference.
    /// </summary>
    public delegate void UpdateMonitorTime(System.DateTime monitorTime, System.DateTime localTime);
    public delegate void UpdateMonitorStatus(float voltage, int sampleRate, System.DateTime monitorTime, System.DateTime localTime);
    public delegate void SampleRateChanged(int sampleRate);
    public delegate void LocationNameChanged(string locName);
    /// <summary>
    /// This is the only delegate here with a result: the handler returns a Device for the one
    /// passed in.
    /// </summary>
    public delegate Device UpdateSeriesDevice(Device device);
    public delegate void ControlEnable(Control control, bool enable);
    public delegate void StatusMessage(string status);
    public delegate void SendBoolean(bool b);
    public delegate void SeriesChanged(MonitorType type);
    public delegate void ConnectionTypeChanged(GARVOVAN.Profile.Utilities.Core.ConnectionType type);
    public delegate void UpdateButton(Button btn, Color color, String text);
    public delegate void ToolStripText(ToolStripStatusLabel label, String text);
    public delegate void ToolStripTextColor(ToolStripStatusLabel label, Color color, String text);
    public delegate void TritonDownload(TritonDownloadType type);
    public delegate void EchoDownload(EchoDownloadType type);
    public delegate void CommunicationStatus(string status);
    public delegate void LocationChanged(Location loc);
}
