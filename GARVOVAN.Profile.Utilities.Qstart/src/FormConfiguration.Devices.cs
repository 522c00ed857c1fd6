/*
 * Finds saved monitor configurations on disk and builds the device list the configuration form
 * shows for two monitoring points. LoadLocations walks a folder tree and collects a Location for
 * each folder whose same-named XML monitor file passes an installation and series filter. The
 * GetDevice overloads search monPtConfig1 and monPtConfig2 for a device by class or by exact type.
 * GetSeriesDevices rebuilds seriesDevices for a monitor type through AddSeriesDevice, which reuses
 * a configured device or creates a default one, and UpdateSeriesDevice maps a loaded device onto
 * that list, so GetSeriesDevices has to run first. DisplayLookupTable and EditLookup let the user
 * view or replace a monitoring point's lookup table, and a replaced table is saved with
 * UpdateLocation.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using System.Resources;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Communications;
using EchoDataDelivery = GARVOVAN.Profile.Utilities.XmlConfiguration.EchoDataDelivery;
using EchoLongRangeDepth = GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth;
using EchoClock = GARVOVAN.Profile.Utilities.XmlConfiguration.EchoClock;
using EchoAlarm = GARVOVAN.Profile.Utilities.XmlConfiguration.EchoAlarm;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public partial class FormConfiguration : Form
	{
        #region Methods

        /// <summary>
        /// Depth-first walk that appends to locs: a folder's own location is added before those of
        /// its subfolders, and every subfolder is visited whether or not the current folder held a
        /// usable file.
        /// </summary>
        private void LoadLocations(List<Location> locs, string path)
        {
            // You cannot use XML monitor parsing here because it is too slow.
            // XML monitor parsing will modify monitoring point lists.

            if (Directory.Exists(path))
            {
                // Expects a file named after the last folder segment, e.g. path "C:\data\SiteA"
                // gives "C:\data\SiteA\SiteA.xml".
                string xmlFile = path + "\\" + path.Split(Path.DirectorySeparatorChar).Last<string>() + ".xml";

                if (File.Exists(xmlFile))
                {
                    // Any exception from reading or inspecting the file is caught and only written
                    // to debug output, so a bad file drops just this folder and the recursion
                    // still goes on.
                    try
                    {
                        Monitor mon = Monitor.Read(xmlFile);

                        if (mon != null)
                        {
                            // Starts true and is cleared by any installation whose type is outside
                            // the five listed; a monitor with no installations stays included.
                            bool includeMon = true;

                            foreach (var inst in mon.Installations)
                            {
                                switch (inst.Type)
                                {
                                    case InstallationType.TritonPlus:
                                    case InstallationType.Echo:
                                    case InstallationType.Illuminator:
                                    case InstallationType.FlowShark:
                                    case InstallationType.RainAlert:
                                        // Here continue moves to the next installation, while the
                                        // break in default only leaves the switch; the flag is
                                        // already false by then, so later installations cannot set
                                        // it back.
                                        continue;
                                    default:
                                        includeMon = false;
                                        break;
                                }
                            }

                            if (includeMon)
                            {
                                Location loc = null;

                                // Only series 5000, 6000, 8000 and 9000 yield a Location; a
                                // monitor of any other series is skipped with no message.
                                switch (mon.Series)
                                {
                                    case 5000:
                                    case 6000:
                                    case 8000:
                                    case 9000:
                                        // OCM or QM Serial Only

                                        loc = new Location(mon.Name, xmlFile);
                                        // The Location keeps the monitor name and the XML path it
                                        // came from.
                                        locs.Add(loc);
                                        break;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Only the debug output records the failure; the caller's list simply
                        // lacks this folder.
                        Debug.WriteLine("Bad configuration " + xmlFile);
                    }
                }
            }

            var children = Directory.GetDirectories(path);

            foreach (var child in children)
            {
                LoadLocations(locs, child);
            }
        }

        
        /// <summary>
        /// Returns the first device in mpc.Devices, in list order, that can serve devClass, or
        /// null. Depth takes smart and long-range depth types outright and combo sensor types only
        /// when their ultrasonic part is enabled; velocity and pressure take combo types only when
        /// that sensor is enabled. Pressure leaves out the slim-line types.
        /// </summary>
        private Device GetDevice(MonitoringPointConfiguration mpc, DeviceClass devClass)
        {
            Device dev = null;

            // The break statements inside the class switch only leave the switch; the check after
            // it is what ends the scan.
            foreach (Device d in mpc.Devices)
            {
                switch (devClass)
                {
                    case DeviceClass.Depth:

                        switch (d.Type)
                        {
                            case DeviceType.TritonSmartBat:
                            case DeviceType.EchoSmartBat:
                            case DeviceType.TritonLongRangeDepth:
                            case DeviceType.EchoLongRangeDepth:
                                dev = d;
                                break;
                            case DeviceType.TritonPeak:
                            case DeviceType.EchoPeak:
                            case DeviceType.TritonAvGated:
                            case DeviceType.EchoAvGated:
                            case DeviceType.TritonSurface:
                            case DeviceType.EchoSurface:
                            case DeviceType.TritonPeakSlimLine:
                            case DeviceType.EchoPeakSlimLine:
                                // A combo sensor counts as a depth device only through its
                                // ultrasonic part. For example, an EchoPeak whose ultrasonic part
                                // is disabled is skipped here, though it may still match Velocity.
                                if (XmlConfigurationHelper.IsComboUltrasonicEnabled(d))
                                {
                                    dev = d;
                                }
                                break;
                        }
                        break;

                    case DeviceClass.Velocity:

                        switch (d.Type)
                        {
                            case DeviceType.TritonPeak:
                            case DeviceType.EchoPeak:
                            case DeviceType.TritonAvGated:
                            case DeviceType.EchoAvGated:
                            case DeviceType.TritonSurface:
                            case DeviceType.EchoSurface:
                            case DeviceType.TritonPeakSlimLine:
                            case DeviceType.EchoPeakSlimLine:
                                if (XmlConfigurationHelper.IsComboVelocityEnabled(d))
                                {
                                    dev = d;
                                }
                                break;
                        }
                        break;

                    case DeviceClass.Pressure:

                        switch (d.Type)
                        {
                            case DeviceType.TritonPeak:
                            case DeviceType.TritonAvGated:
                            case DeviceType.TritonSurface:
                            case DeviceType.EchoPeak:
                            case DeviceType.EchoAvGated:
                            case DeviceType.EchoSurface:

                                if (XmlConfigurationHelper.IsComboPressureEnabled(d))
                                {
                                    dev = d;
                                }
                                break;
                        }
                        break;

                    // The inner switch has no cases, so Temperature never matches and this
                    // overload returns null for it.
                    case DeviceClass.Temperature:

                        switch (d.Type)
                        {
                            // None supported yet.
                        }

                        break;
                }

                // Stops at the first match, so when two devices qualify the earlier one in
                // mpc.Devices wins.
                if (dev != null)
                {
                    break;
                }
            }


            return dev;
        }


        /// <summary>
        /// Only monPt 1 selects the first monitoring point; any other value, including 0, selects
        /// monPtConfig2.
        /// </summary>
        private Device GetDevice(int monPt, DeviceClass devClass)
        {
            MonitoringPointConfiguration mpc = monPt == 1 ? monPtConfig1 : monPtConfig2;

            return GetDevice(mpc, devClass);
        }

        /// <summary>
        /// Matches the Type value exactly and returns the first such device, or null.
        /// </summary>
        private Device GetDevice(MonitoringPointConfiguration mpc, DeviceType type)
        {
            Device dev = null;

            foreach (Device d in mpc.Devices)
            {
                if (d.Type == type)
                {
                    dev = d;
                    break;
                }
            }

            return dev;
        }

        private Device GetDevice(int monPt, DeviceType type)
        {
            MonitoringPointConfiguration mpc = monPt == 1 ? monPtConfig1 : monPtConfig2;

            return GetDevice(mpc, type);
        }

        /// <summary>
        /// Searches point 1 first and looks at point 2 only when point 1 has no device of this
        /// type, so point 1 wins when both have one.
        /// </summary>
        private Device GetDevice(DeviceType type)
        {
            Device dev = null;
            Device tempDev = monPtConfig1.Devices.Where(d => d.Type == type).FirstOrDefault<Device>();

            if (tempDev == null)
            {
                tempDev = monPtConfig2.Devices.Where(d => d.Type == type).FirstOrDefault<Device>();
            }

            if (tempDev != null)
            {
                // Long-range depth devices pass only if their concrete class suits the current
                // monitor type. Because point 2 is not searched once point 1 has a device of this
                // type, a mismatched device on point 1 yields null even if point 2 holds a fitting
                // one.
                switch (type)
                {
                    case DeviceType.EchoLongRangeDepth:
                    case DeviceType.TritonLongRangeDepth:

                        MonitorType monType = GetMonitorType();

                        // The test is on the runtime class, not on the Type value: an Echo monitor
                        // accepts only an EchoLongRangeDepth object and a TritonPlus monitor only
                        // a TritonLongRangeDepth object. Any other monitor type accepts neither.
                        if ((monType == MonitorType.Echo && tempDev is GARVOVAN.Profile.Utilities.XmlConfiguration.EchoLongRangeDepth) ||
                            (monType == MonitorType.TritonPlus && tempDev is GARVOVAN.Profile.Utilities.XmlConfiguration.TritonLongRangeDepth))
                        {
                            dev = tempDev;
                        }

                        break;

                    default:

                        dev = tempDev;
                        break;
                }                
            }

            return dev;
        }

        /// <summary>
        /// The order of the AddSeriesDevice calls is the order of seriesDevices. A monitor type not
        /// handled below leaves the list empty. Labels come from resourceManager, apart from the
        /// inclinometer's literal name.
        /// </summary>
        private void GetSeriesDevices(MonitorType type, ConnectionType connType)
        {
            // A new list on each call keeps devices from an earlier monitor type out of the
            // result; anything still holding the old list keeps its old contents.
            seriesDevices = new List<Device>();

            switch (type)
            {
                case MonitorType.TritonPlus:

                    AddSeriesDevice(DeviceType.TritonAvGated, resourceManager.GetString("strDeviceProfiler1"));
                    AddSeriesDevice(DeviceType.EchoAvGated, resourceManager.GetString("strDeviceProfiler2"));

                    AddSeriesDevice(DeviceType.TritonPeak, resourceManager.GetString("strDevicePeakCombo1"));
                    AddSeriesDevice(DeviceType.EchoPeak, resourceManager.GetString("strDevicePeakCombo2"));

                    AddSeriesDevice(DeviceType.TritonSurface, resourceManager.GetString("strDeviceSurfaceCombo1"));
                    AddSeriesDevice(DeviceType.EchoSurface, resourceManager.GetString("strDeviceSurfaceCombo2"));

                    AddSeriesDevice(DeviceType.TritonSmartBat, resourceManager.GetString("strDeviceSmartDepth1"));
                    AddSeriesDevice(DeviceType.EchoSmartBat, resourceManager.GetString("strDeviceSmartDepth2"));

                    AddSeriesDevice(DeviceType.TritonLongRangeDepth, resourceManager.GetString("strDeviceSurcharge1"));
                    AddSeriesDevice(DeviceType.EchoLongRangeDepth, resourceManager.GetString("strDeviceSurcharge2"));

                    AddSeriesDevice(DeviceType.TritonFlow, resourceManager.GetString("strDeviceFlow1"));
                    AddSeriesDevice(DeviceType.EchoFlow, resourceManager.GetString("strDeviceFlow2"));

                    AddSeriesDevice(DeviceType.TritonFlowLoss, resourceManager.GetString("strDeviceFlowLoss1"));
                    AddSeriesDevice(DeviceType.EchoFlowLoss, resourceManager.GetString("strDeviceFlowLoss2"));

                    AddSeriesDevice(DeviceType.TritonAlarms, resourceManager.GetString("strDeviceAlarm1"));
                    AddSeriesDevice(DeviceType.EchoAlarms, resourceManager.GetString("strDeviceAlarm2"));

                    AddSeriesDevice(DeviceType.TritonDataDelivery, resourceManager.GetString("strDeviceDataDelivery"));

                    AddSeriesDevice(DeviceType.EchoClock, resourceManager.GetString("strDeviceEchoClock"));

                    AddSeriesDevice(DeviceType.EchoAdvanced, resourceManager.GetString("strDeviceAdvanced"));

                    // AddSeriesDevice creates no default for TritonModem, so a modem entry appears
                    // only when one of the monitoring points already has one.
                    AddSeriesDevice(DeviceType.TritonModem, resourceManager.GetString("strDeviceModemSetup"));

                    AddSeriesDevice(DeviceType.TritonAnalog, resourceManager.GetString("strDeviceAnalog"));

                    AddSeriesDevice(DeviceType.TritonXIO, resourceManager.GetString("strDeviceXIO"));
                    AddSeriesDevice(DeviceType.TritonInclinometer, "Inclinometer");
                    AddSeriesDevice(DeviceType.SamplerManager, resourceManager.GetString("strDeviceSampler"));

                    break;

                case MonitorType.Echo:

                    // Echo monitors request the Triton long-range type here, but AddSeriesDevice
                    // builds an EchoLongRangeDepth object for them when none is configured.
                    AddSeriesDevice(DeviceType.TritonLongRangeDepth, resourceManager.GetString("strDeviceLongRangeDepth"));
                    AddSeriesDevice(DeviceType.EchoClock, resourceManager.GetString("strDeviceEchoClock"));
                    AddSeriesDevice(DeviceType.TritonAlarms, resourceManager.GetString("strDeviceAlarm1"));
                    AddSeriesDevice(DeviceType.TritonDataDelivery, resourceManager.GetString("strDeviceDataDelivery"));
                    AddSeriesDevice(DeviceType.EchoAdvanced, resourceManager.GetString("strDeviceAdvanced"));

                    break;

                case MonitorType.RainAlertIII:

                    // No separate alarm entry is listed for Rain Alert III; UpdateSeriesDevice
                    // folds a TritonAlarms device into the rain entry.
                    AddSeriesDevice(DeviceType.EchoRain, resourceManager.GetString("strDeviceRain"));
                    AddSeriesDevice(DeviceType.EchoClock, resourceManager.GetString("strDeviceEchoClock"));
                    AddSeriesDevice(DeviceType.TritonDataDelivery, resourceManager.GetString("strDeviceDataDelivery"));
                    AddSeriesDevice(DeviceType.EchoAdvanced, resourceManager.GetString("strDeviceAdvanced"));

                    break;
            }
        }

        /// <summary>
        /// Returns the seriesDevices entry under which dev belongs, or null when the list has no
        /// slot for it. Rain, battery, temperature, notification and modem devices are stored into
        /// a composite entry, and that composite is returned. For alarms and other types, dev
        /// itself is returned once a list entry of the same type exists. The casts expect those
        /// exact classes, so any other object throws InvalidCastException.
        /// </summary>
        private Device UpdateSeriesDevice(Device dev)
        {
            Device retVal = null;

            switch (dev.Type)
            {
                case DeviceType.EchoRain:
                    
                    retVal = seriesDevices.Where(x => x.Type == DeviceType.EchoRain).FirstOrDefault<Device>();

                    if (retVal != null)
                    {
                        ConfigureEchoRain rain = (ConfigureEchoRain)retVal;
                        rain.Rain = (EchoRain)dev;
                    }

                    break;
                case DeviceType.TritonAlarms:

                    // Rain Alert III lists no alarm entry, so its alarm is attached to the
                    // ConfigureEchoRain composite and both settings travel through that one entry.
                    if (GetMonitorType() == MonitorType.RainAlertIII)
                    {
                        retVal = seriesDevices.Where(x => x.Type == DeviceType.EchoRain).FirstOrDefault<Device>();

                        if (retVal != null)
                        {
                            ConfigureEchoRain rain = (ConfigureEchoRain)retVal;
                            rain.Alarm = (EchoAlarm)dev;
                        }
                    }
                    else
                    { 
                        retVal = seriesDevices.Where(x => x.Type == DeviceType.TritonAlarms).FirstOrDefault<Device>();

                        if (retVal != null)
                        {
                            // The lookup only confirms that a slot exists. The incoming dev is
                            // returned and seriesDevices is left as it was. For example, a default
                            // EchoAlarm in the list plus a loaded alarm gives back the loaded
                            // alarm while the list still holds the default.
                            retVal = dev;
                        }
                    }
                    break;

                case DeviceType.EchoAlarms:

                    retVal = seriesDevices.Where(x => x.Type == DeviceType.EchoAlarms).FirstOrDefault<Device>();

                    if (retVal != null)
                    {
                        retVal = dev;
                    }

                    break;

                // Battery, temperature, notification and modem have no entries of their own; each
                // one fills the matching property of the single ConfigureEchoAdvanced entry.
                case DeviceType.EchoBattery:

                    retVal = seriesDevices.Where(x => x.Type == DeviceType.EchoAdvanced).FirstOrDefault<Device>();

                    if (retVal != null)
                    {
                        ConfigureEchoAdvanced adv = (ConfigureEchoAdvanced)retVal;
                        adv.Battery = (EchoBattery)dev;
                    }
                    break;

                case DeviceType.EchoTemperature:

                    retVal = seriesDevices.Where(x => x.Type == DeviceType.EchoAdvanced).FirstOrDefault<Device>();

                    if (retVal != null)
                    {
                        ConfigureEchoAdvanced adv = (ConfigureEchoAdvanced)retVal;
                        adv.Temperature = (EchoTemperature)dev;
                    }
                    break;

                case DeviceType.EchoNotification:

                    retVal = seriesDevices.Where(x => x.Type == DeviceType.EchoAdvanced).FirstOrDefault<Device>();

                    if (retVal != null)
                    {
                        ConfigureEchoAdvanced adv = (ConfigureEchoAdvanced)retVal;
                        adv.Notification = (EchoNotification)dev;
                    }
                    break;

                case DeviceType.EchoModem:

                    retVal = seriesDevices.Where(x => x.Type == DeviceType.EchoAdvanced).FirstOrDefault<Device>();

                    if (retVal != null)
                    {
                        ConfigureEchoAdvanced adv = (ConfigureEchoAdvanced)retVal;
                        adv.Modem = (EchoModem)dev;
                    }
                    break;

                default:

                    // Every other type follows the alarm rule: dev is returned if any list entry
                    // has the same Type, and the list entry itself is not replaced.
                    foreach (Device d in seriesDevices)
                    {
                        if (d.Type == dev.Type)
                        {
                            retVal = dev;
                            break;
                        }
                    }
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// With no table, this goes straight to the editor; otherwise FormWhichLookup chooses
        /// between editing a new table and viewing the current one. Cancelling that choice does
        /// nothing. A monitoring point of 1 selects monPtConfig1, and any other value selects the
        /// second.
        /// </summary>
        private void DisplayLookupTable(short monitoringPoint)
        {
            MonitoringPointConfiguration mpc = monitoringPoint == 1 ? monPtConfig1 : monPtConfig2;

            if (mpc.LookupTable != null)
            {
                FormWhichLookup frm = new FormWhichLookup();
                frm.StartPosition = FormStartPosition.CenterParent;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.Mode == LookupMode.EditNew)
                    {
                        EditLookup(mpc);
                    }
                    else
                    {
                        FormListView frmV = new FormListView();
                        // The current table is shown with the form's units information; nothing
                        // from this view is written back to mpc.
                        frmV.LoadLookup("Lookup", mpc.LookupTable, unitsInformation);
                        frmV.ShowDialog();
                    }
                }
            }
            else
            {
                EditLookup(mpc);
            }
        }

        /// <summary>
        /// FormLookup needs a Location, so this uses the selected one or builds one from the typed
        /// name. The table and depth are written only on OK and after any overwrite is confirmed,
        /// and then saved. Any exception is reported in a message box instead of reaching the
        /// caller.
        /// </summary>
        private void EditLookup(MonitoringPointConfiguration mpc)
        {
            try
            {
                Location loc = monConfig.SelectedLocation;

                if (loc == null)
                {
                    // can't update an existing location without a name..
                    string locName = monConfig.LocationName;
                    string badName = null;

                    // A name that fails validation comes back with the conflicting location in
                    // badName, and the editor is not opened at all.
                    if (!ValidateLocationName(locName, out badName))
                    {
                        string xmlName = CreateConfigName(locName, false);

                        MessageBox.Show(string.Format("The location name {0} conflicts with the XML configuration file {1} for location {2}.  Please enter a new name", locName, xmlName, badName));
                        return;
                    }

                    // The new Location exists only for the editor and is not added to any list
                    // here.
                    loc = new Location(locName, CreateConfigName(locName, true));
                }

                FormLookup frm = new FormLookup(loc, mpc.MonitoringPoint, settings.CsvDelimiter, settings.CsvDecimal, unitsInformation);
                // The editor starts from the pipe height as its maximum depth; the value it
                // returns replaces PipeHeight on OK.
                frm.MaximumDepth = mpc.PipeHeight;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The overwrite prompt comes after the editor closes with OK, so answering No
                    // throws away both the edited table and the edited depth.
                    if (mpc.LookupTable != null)
                    {
                        if (MessageBox.Show("The current monitoring point already has a lookup table assigned to it.  Do you want to overwrite it (this will update the configuration)?",
                            "Information", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // Depth and table are both assigned before UpdateLocation, so the saved
                    // configuration holds both changes together.
                    mpc.PipeHeight = frm.MaximumDepth;
                    mpc.LookupTable = frm.Table;

                    // Must update here since we changed something..
                    UpdateLocation();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Error editing lookup table: {0}", e.Message));
            }
        }

        /// <summary>
        /// A device already configured on either monitoring point is reused as it is, with its
        /// name, active flag and installation number untouched. Otherwise a default object is made
        /// for the type, with most Echo/Triton pairs sharing one class. A type with no case throws.
        /// </summary>
        private void AddSeriesDevice(DeviceType type, string name)
        {
            Device dev = null;
            Device tempDev = GetDevice(type);

            if (tempDev != null)
            {
                dev = tempDev;
            }
            else
            {
                switch (type)
                {
                    case DeviceType.SamplerManager:

                        // The sampler manager type is backed by a TritonSampler object.
                        dev = new TritonSampler();
                        break;

                    case DeviceType.TritonFlow:
                    case DeviceType.EchoFlow:

                        dev = new TritonFlow();
                        break;

                    case DeviceType.TritonPeak:
                    case DeviceType.EchoPeak:

                        dev = new TritonPeak();
                        break;

                    case DeviceType.TritonSurface:
                    case DeviceType.EchoSurface:

                        dev = new TritonSurface();
                        break;

                    case DeviceType.TritonSmartBat:
                    case DeviceType.EchoSmartBat:

                        dev = new TritonSmartBat();
                        break;

                    case DeviceType.TritonModem:

                        // No default modem is created; the null skips both the default settings
                        // and the final Add.
                        dev = null;
                        break;

                    case DeviceType.TritonAvGated:
                    case DeviceType.EchoAvGated:

                        dev = new TritonAvGated();
                        break;

                    case DeviceType.TritonPeakSlimLine:
                    case DeviceType.EchoPeakSlimLine:

                        dev = new TritonPeakSlimLine();
                        break;

                    case DeviceType.TritonAnalog:

                        dev = new TritonAnalog();
                        break;

                    case DeviceType.TritonClock:

                        dev = new TritonClock();
                        break;

                    case DeviceType.TritonXIO:

                        dev = new TritonXIO();
                        break;

                    case DeviceType.TritonLongRangeDepth:
                    case DeviceType.EchoLongRangeDepth:

                        // Uses the same rule as GetDevice(type): Echo monitors get the Echo class
                        // and every other monitor type the Triton class, whichever of the two Type
                        // values was asked for.
                        MonitorType monType = GetMonitorType();

                        if (monType == MonitorType.Echo)
                        {
                            dev = new EchoLongRangeDepth();
                        }
                        else
                        {
                            dev = new TritonLongRangeDepth();
                        }

                        break;

                    case DeviceType.EchoAdvanced:

                        dev = new ConfigureEchoAdvanced();
                        break;

                    case DeviceType.EchoRain:

                        dev = new ConfigureEchoRain();
                        break;

                    case DeviceType.TritonDataDelivery:

                        // The Triton data delivery type is backed by the EchoDataDelivery class
                        // from the alias above; EchoClock and EchoAlarm likewise come from the
                        // XmlConfiguration namespace.
                        dev = new EchoDataDelivery();
                        break;

                    case DeviceType.TritonInclinometer:

                        dev = new TritonInclinometer();
                        break;

                    case DeviceType.EchoClock:

                        dev = new EchoClock();
                        break;

                    case DeviceType.EchoAlarms:
                    case DeviceType.TritonAlarms:

                        dev = new EchoAlarm();
                        break;

                    case DeviceType.TritonFlowLoss:
                    case DeviceType.EchoFlowLoss:

                        dev = new TritonFlowLoss();
                        break;

                    // Reached only when no configured device of this type exists; every type that
                    // GetSeriesDevices requests has a case above.
                    default:

                        // Don't support other types.
                        throw new Exception("Invalid device");
                }

                if (dev != null)
                {
                    // Type is set explicitly because shared classes serve two values; for example,
                    // a TritonPeak object made for EchoPeak gets Type EchoPeak.
                    dev.Type = type;
                    dev.Active = true;
                    dev.Name = name;

                    switch (type)
                    {
                        case DeviceType.EchoFlow:
                        case DeviceType.EchoPeak:
                        case DeviceType.EchoAvGated:
                        case DeviceType.EchoSurface:
                        case DeviceType.EchoSmartBat:
                        case DeviceType.EchoPeakSlimLine:
                        case DeviceType.EchoLongRangeDepth:
                        case DeviceType.EchoAlarms:
                        case DeviceType.EchoFlowLoss:

                            // Echo sensor and alarm types default to installation 1, so EchoPeak
                            // gets 1 while TritonPeak gets 0. EchoClock and EchoAdvanced are not
                            // in this list and get 0.
                            dev.InstallationNumber = 1;
                            break;

                        default:

                            dev.InstallationNumber = 0;
                            break;
                    }
                }
            }


            // Reused devices and new defaults are both appended; dev is null only for a
            // TritonModem that no monitoring point has.
            if (dev != null) seriesDevices.Add(dev);
        }
        #endregion // Methods


	}
}
