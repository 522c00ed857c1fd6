/*
 * Reads location files from a folder tree, picks devices out of the two monitoring-point
 * configurations, builds the device list for a monitor series and edits lookup tables.
 * LoadLocations fills a caller's list with DisplayItems that wrap Location objects. The GetDevice
 * overloads search the Devices lists of monPtConfig1 and monPtConfig2, whose entries are
 * DisplayItems holding a Device in Object. GetSeriesDevices rebuilds the seriesDevices field, and
 * UpdateSeriesDevice later puts live Device objects into its entries. DisplayLookupTable and
 * EditLookup write a new lookup table and pipe height back into a monitoring-point configuration
 * and then call UpdateLocation; PipeTypeChanged prunes FlowShark device lists.
 */
using System;
using System.IO;
using System.Resources;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Globalization;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Controls;


namespace GARVOVAN.Profile.Utilities.Qstart
{
 public partial class FormConfiguration : Form
 {
  #region update methods ongoing

  /// <summary>
  /// Walks the folder tree under path depth-first and appends one DisplayItem to locs for each
  /// qualifying LIF file. A path that does not exist adds nothing, and the files of a folder are
  /// added before those of its subfolders.
  /// </summary>
  private void LoadLocations(ArrayList locs, string path)
  {
   if (Directory.Exists(path))
   {
    // The search pattern selects the files, and the case-insensitive invariant-culture suffix
    // check below is a second filter before any file is opened.
    foreach (string file in Directory.GetFiles(path, "*.lif"))
    {
     if (file.EndsWith("lif", true, CultureInfo.InvariantCulture))
     {
      // Any exception while reading or inspecting a file, including a failed cast of the monitor
      // description, is swallowed by the empty catch, so that file is skipped and the scan goes
      // on.
      try
      {
       Lif lif = new LifClass();
       lif.Read(file);

       Monitor monitor = LifHelper.GetMonitor(lif);
       if (monitor != null && monitor.Description != null)
       {
        bool limited = ((x600Description)monitor.Description).Limited;

        // The flag becomes true if any one monitoring point has one of the five listed
        // installation types. The loop does not stop at the first match.
        bool fhOrTriton = false;
        Array mps = (Array)lif.MonitoringPoints;
        if (mps != null)
        {
         foreach (MonitoringPoint mp in mps)
         {
          if (mp.InstallationType == InstallationTypes.FlowHawkBoundaryVelocity ||
           mp.InstallationType == InstallationTypes.FlowHawkSurcharge ||
           mp.InstallationType == InstallationTypes.TritonBoundaryVelocity ||
           mp.InstallationType == InstallationTypes.TritonSurcharge ||
           mp.InstallationType == InstallationTypes.MercurySurcharge)
          {
           fhOrTriton = true;
          }
         }
        }
        if (fhOrTriton)
        {
         Location loc = null;
         // Only series 5000, 6000, 8000 and 9000 give a location. For example, a file whose
         // monitor reports series 7000 is read but adds nothing, even when the flag is set.
         switch (monitor.Series)
         {
          case 5000:
          case 6000:
          case 8000:
          case 9000:
           // The Location keeps the full path of the file it came from, and its name becomes the
           // display text of the list entry.
           loc = new Location(lif.LocationName, file);
           locs.Add(new DisplayItem(loc.LocationName, loc));
           break;
         }
        }
       }
       lif.ReleaseLif();
      }
      catch { }
     }
    }
    // Recursing after the file loop means every subfolder at any depth is scanned with the same
    // rules and adds to the same list.
    foreach (string dir in Directory.GetDirectories(path))
    {
     LoadLocations(locs, dir);
    }
   }
  }

  #endregion

  #region support routines for events

  /// <summary>
  /// Returns the first device, in list order, that belongs to the requested class, or null if none
  /// does. Plain sensor types match at once. Combo and profiler types match only when the matching
  /// LifHelper check reports that function enabled on that device. For example, with devices
  /// [Velocity1, Ultrasonic1] and class Surface, Velocity1 is skipped and Ultrasonic1 is returned.
  /// </summary>
  private Device GetDevice(MonitoringPointConfiguration mpc, DeviceClass devClass)
  {
   Device dev = null;
   foreach (DisplayItem devDI in mpc.Devices)
   {
    Device d = (Device)devDI.Object;
    switch (devClass)
    {
     case DeviceClass.Surface:
      switch (d.Type)
      {
       case DeviceTypes.UltrasonicDepth1:
       case DeviceTypes.UltrasonicBeta1:
       case DeviceTypes.PeakSurface1:
       case DeviceTypes.SurfaceSL1:
       case DeviceTypes.SLDepth1:
       case DeviceTypes.SurfaceDepth1:
       case DeviceTypes.Ultrasonic1:
       case DeviceTypes.Ultrasonic2:
       case DeviceTypes.SmartDepth1:
       case DeviceTypes.SmartDepth2:
       case DeviceTypes.Surcharge1:
       case DeviceTypes.Surcharge2:
        dev = d;
        break;
       case DeviceTypes.PeakCombo1:
       case DeviceTypes.ProfilerMedium1:
       case DeviceTypes.SurfaceCombo1:
       case DeviceTypes.PeakCombo2:
       case DeviceTypes.ProfilerMedium2:
       case DeviceTypes.SurfaceCombo2:
       case DeviceTypes.PeakComboSL1:
       case DeviceTypes.PeakComboSL2:
        if (LifHelper.IsComboUltrasonicEnabled(d))
        {
         dev = (Device)devDI.Object;
        }
        break;
      }
      // This break only leaves the class switch. The loop is stopped by the null check further
      // down.
      break;
     case DeviceClass.Velocity:
      switch (d.Type)
      {
       case DeviceTypes.BoundaryVelocity1:
       case DeviceTypes.SurchargeVelocity1:
       case DeviceTypes.MercurySurcharge1:
       case DeviceTypes.Velocity1:
       case DeviceTypes.Velocity2:
        dev = d;
        break;
       case DeviceTypes.PeakCombo1:
       case DeviceTypes.ProfilerMedium1:
       case DeviceTypes.SurfaceCombo1:
       case DeviceTypes.PeakCombo2:
       case DeviceTypes.ProfilerMedium2:
       case DeviceTypes.SurfaceCombo2:
       case DeviceTypes.PeakComboSL1:
       case DeviceTypes.PeakComboSL2:
        if (LifHelper.IsComboVelocityEnabled(d))
        {
         dev = d;
        }
        break;
      }
      break;
     case DeviceClass.Pressure:
      switch (d.Type)
      {
       case DeviceTypes.DepthPressure1:
       case DeviceTypes.PeakPressure1:
       case DeviceTypes.SurchargePressure1:
       case DeviceTypes.Pressure1:
       case DeviceTypes.Pressure2:
       case DeviceTypes.Pressure:
        dev = d;
        break;
       // The pressure case lists no PeakComboSL types, so those devices are never returned as
       // pressure devices.
       case DeviceTypes.PeakCombo1:
       case DeviceTypes.ProfilerMedium1:
       case DeviceTypes.SurfaceCombo1:
       case DeviceTypes.PeakCombo2:
       case DeviceTypes.ProfilerMedium2:
       case DeviceTypes.SurfaceCombo2:
        if (LifHelper.IsComboPressureEnabled(d))
        {
         dev = d;
        }
        break;
      }
      break;
     // Rain has no combo branch: only the four rain types match.
     case DeviceClass.Rain:
      switch (d.Type)
      {
       case DeviceTypes.RainLegacy:
       case DeviceTypes.RainGauge:
       case DeviceTypes.RainGauge2:
       case DeviceTypes.Rain:
        dev = d;
        break;
      }
      break;
    }
    // Stopping at the first hit means that when two devices fit the class, the earlier entry in
    // mpc.Devices wins.
    if (dev != null)
    {
     break;
    }
   }
   return dev;
  }

  /// <summary>
  /// Any monPt other than 1, such as 0 or 3, selects the second monitoring point's configuration.
  /// </summary>
  private Device GetDevice(int monPt, DeviceClass devClass)
  {
   MonitoringPointConfiguration config;
   if (monPt == 1)
   {
    config = this.monPtConfig1;
   }
   else
   {
    config = this.monPtConfig2;
   }
   return GetDevice(config, devClass);
  }

  /// <summary>
  /// Exact type match: returns the first device whose Type equals type, or null when the list has
  /// none.
  /// </summary>
  private Device GetDevice(MonitoringPointConfiguration mpc, DeviceTypes type)
  {
   Device dev = null;
   foreach (DisplayItem di in mpc.Devices)
   {
    if (((Device)di.Object).Type == type)
    {
     dev = (Device)di.Object;
     break;
    }
   }
   return dev;
  }

  /// <summary>
  /// As with the class overload, 1 selects the first configuration and every other value selects
  /// the second.
  /// </summary>
  private Device GetDevice(int monPt, DeviceTypes type)
  {
   MonitoringPointConfiguration config;
   if (monPt == 1)
   {
    config = this.monPtConfig1;
   }
   else
   {
    config = this.monPtConfig2;
   }
   return GetDevice(config, type);
  }

  /// <summary>
  /// Searches the first monitoring point's devices and then the second's. If both hold a device of
  /// this type, the one from the first configuration is returned.
  /// </summary>
  private Device GetDevice(DeviceTypes type)
  {
   Device device = null;
   foreach (DisplayItem di in monPtConfig1.Devices)
   {
    Device d = (Device)di.Object;
    if (d.Type == type)
    {
     device = d;
     break;
    }
   }
   if (device == null)
   {
    foreach (DisplayItem di in monPtConfig2.Devices)
    {
     Device d = (Device)di.Object;
     if (d.Type == type)
     {
      device = d;
      break;
     }
    }
   }
   return device;
  }

  #endregion

  #region series devices

  /// <summary>
  /// Replaces seriesDevices with a new list on every call, so earlier entries and any Device
  /// objects placed in them by UpdateSeriesDevice are dropped. The order of the AddSeriesDevice
  /// calls sets the list order, and a monitor type with no case here leaves the list empty. Display
  /// texts are read from resourceManager by key at call time.
  /// </summary>
  private void GetSeriesDevices(MonitorType type, ConnectionType connType)
  {
   this.seriesDevices = new ArrayList();
   switch (type)
   {
    // Triton and FlowHawk receive the same fourteen entries.
    case MonitorType.Triton:
     AddSeriesDevice(DeviceTypes.PeakCombo1, this.resourceManager.GetString("strDevicePeakCombo1"));
     AddSeriesDevice(DeviceTypes.PeakCombo2, this.resourceManager.GetString("strDevicePeakCombo2"));
     AddSeriesDevice(DeviceTypes.PeakComboSL1, this.resourceManager.GetString("strDevicePeakComboSL1"));
     AddSeriesDevice(DeviceTypes.PeakComboSL2, this.resourceManager.GetString("strDevicePeakComboSL2"));
     AddSeriesDevice(DeviceTypes.SurfaceCombo1, this.resourceManager.GetString("strDeviceSurfaceCombo1"));
     AddSeriesDevice(DeviceTypes.SurfaceCombo2, this.resourceManager.GetString("strDeviceSurfaceCombo2"));
     AddSeriesDevice(DeviceTypes.SmartDepth1, this.resourceManager.GetString("strDeviceSmartDepth1"));
     AddSeriesDevice(DeviceTypes.SmartDepth2, this.resourceManager.GetString("strDeviceSmartDepth2"));
     AddSeriesDevice(DeviceTypes.ModemSetup, this.resourceManager.GetString("strDeviceModemSetup"));
     AddSeriesDevice(DeviceTypes.Flow1, this.resourceManager.GetString("strDeviceFlow1"));
     AddSeriesDevice(DeviceTypes.Flow2, this.resourceManager.GetString("strDeviceFlow2"));
     AddSeriesDevice(DeviceTypes.DataDelivery, this.resourceManager.GetString("strDeviceDataDelivery"));
     AddSeriesDevice(DeviceTypes.MultipleLevelController1, this.resourceManager.GetString("strDeviceMLI1"));
     AddSeriesDevice(DeviceTypes.MultipleLevelController2, this.resourceManager.GetString("strDeviceMLI2"));
     break;

    case MonitorType.FlowHawk:
     AddSeriesDevice(DeviceTypes.PeakCombo1, this.resourceManager.GetString("strDevicePeakCombo1"));
     AddSeriesDevice(DeviceTypes.PeakCombo2, this.resourceManager.GetString("strDevicePeakCombo2"));
     AddSeriesDevice(DeviceTypes.PeakComboSL1, this.resourceManager.GetString("strDevicePeakComboSL1"));
     AddSeriesDevice(DeviceTypes.PeakComboSL2, this.resourceManager.GetString("strDevicePeakComboSL2"));
     AddSeriesDevice(DeviceTypes.SurfaceCombo1, this.resourceManager.GetString("strDeviceSurfaceCombo1"));
     AddSeriesDevice(DeviceTypes.SurfaceCombo2, this.resourceManager.GetString("strDeviceSurfaceCombo2"));
     AddSeriesDevice(DeviceTypes.SmartDepth1, this.resourceManager.GetString("strDeviceSmartDepth1"));
     AddSeriesDevice(DeviceTypes.SmartDepth2, this.resourceManager.GetString("strDeviceSmartDepth2"));
     AddSeriesDevice(DeviceTypes.ModemSetup, this.resourceManager.GetString("strDeviceModemSetup"));
     AddSeriesDevice(DeviceTypes.Flow1, this.resourceManager.GetString("strDeviceFlow1"));
     AddSeriesDevice(DeviceTypes.Flow2, this.resourceManager.GetString("strDeviceFlow2"));
     AddSeriesDevice(DeviceTypes.DataDelivery, this.resourceManager.GetString("strDeviceDataDelivery"));
     AddSeriesDevice(DeviceTypes.MultipleLevelController1, this.resourceManager.GetString("strDeviceMLI1"));
     AddSeriesDevice(DeviceTypes.MultipleLevelController2, this.resourceManager.GetString("strDeviceMLI2"));
     break;

    case MonitorType.TritonIM:
    case MonitorType.TritonPlus:
     AddSeriesDevice(DeviceTypes.PeakCombo1, this.resourceManager.GetString("strDevicePeakCombo1"));
     AddSeriesDevice(DeviceTypes.PeakCombo2, this.resourceManager.GetString("strDevicePeakCombo2"));
     AddSeriesDevice(DeviceTypes.PeakComboSL1, this.resourceManager.GetString("strDevicePeakComboSL1"));
     AddSeriesDevice(DeviceTypes.PeakComboSL2, this.resourceManager.GetString("strDevicePeakComboSL2"));
     AddSeriesDevice(DeviceTypes.SurfaceCombo1, this.resourceManager.GetString("strDeviceSurfaceCombo1"));
     AddSeriesDevice(DeviceTypes.SurfaceCombo2, this.resourceManager.GetString("strDeviceSurfaceCombo2"));
     AddSeriesDevice(DeviceTypes.SmartDepth1, this.resourceManager.GetString("strDeviceSmartDepth1"));
     AddSeriesDevice(DeviceTypes.SmartDepth2, this.resourceManager.GetString("strDeviceSmartDepth2"));
     AddSeriesDevice(DeviceTypes.ModemSetup, this.resourceManager.GetString("strDeviceModemSetup"));
     AddSeriesDevice(DeviceTypes.Flow1, this.resourceManager.GetString("strDeviceFlow1"));
     AddSeriesDevice(DeviceTypes.Flow2, this.resourceManager.GetString("strDeviceFlow2"));
     AddSeriesDevice(DeviceTypes.DataDelivery, this.resourceManager.GetString("strDeviceDataDelivery"));
     AddSeriesDevice(DeviceTypes.MultipleLevelController1, this.resourceManager.GetString("strDeviceMLI1"));
     AddSeriesDevice(DeviceTypes.MultipleLevelController2, this.resourceManager.GetString("strDeviceMLI2"));
     if (type == MonitorType.TritonIM || type == MonitorType.TritonPlus)
     {
      // TritonIM stops after the FTP and clock entries, while TritonPlus also adds analog, XIO,
      // notification, surcharge and profiler entries.
      AddSeriesDevice(DeviceTypes.FTPOperational, this.resourceManager.GetString("strDeviceFTPOperational"));
      AddSeriesDevice(DeviceTypes.Clock, this.resourceManager.GetString("strDeviceClock"));
      if (type == MonitorType.TritonPlus)
      {
       AddSeriesDevice(DeviceTypes.Analog, this.resourceManager.GetString("strDeviceAnalog"));
       AddSeriesDevice(DeviceTypes.XIO, this.resourceManager.GetString("strDeviceXIO"));
       AddSeriesDevice(DeviceTypes.Notification, this.resourceManager.GetString("strDeviceNotification"));
       AddSeriesDevice(DeviceTypes.Surcharge1, this.resourceManager.GetString("strDeviceSurcharge1"));
       AddSeriesDevice(DeviceTypes.Surcharge2, this.resourceManager.GetString("strDeviceSurcharge2"));
       AddSeriesDevice(DeviceTypes.ProfilerMedium1, this.resourceManager.GetString("strDeviceProfiler1"));
       AddSeriesDevice(DeviceTypes.ProfilerMedium2, this.resourceManager.GetString("strDeviceProfiler2"));
      }
     }
     break;
    case MonitorType.FlowAlert:
     AddSeriesDevice(DeviceTypes.Float, this.resourceManager.GetString("strDeviceFloat"));
     AddSeriesDevice(DeviceTypes.Pressure, this.resourceManager.GetString("strDevicePressure"));
     AddSeriesDevice(DeviceTypes.AlertNotification, this.resourceManager.GetString("strDeviceNotification"));
     // A USB connection leaves out the RSSI entry. Every other connection type includes it.
     if (connType != ConnectionType.USB)
     {
      AddSeriesDevice(DeviceTypes.RSSI, this.resourceManager.GetString("strDeviceRSSI"));
     }
     break;
    case MonitorType.RainAlertII:
     AddSeriesDevice(DeviceTypes.Rain, this.resourceManager.GetString("strDeviceRain"));
     AddSeriesDevice(DeviceTypes.AlertNotification, this.resourceManager.GetString("strDeviceNotification"));
     if (connType != ConnectionType.USB)
     {
      AddSeriesDevice(DeviceTypes.RSSI, this.resourceManager.GetString("strDeviceRSSI"));
     }
     break;
    // FlowShark and FlowSharkRT share the full two-channel list of seventeen entries.
    // FilterFlowSharkDevices later removes the rain-gauge and analog entries by their display
    // text.
    case MonitorType.FlowShark:
    case MonitorType.FlowSharkRT:
     AddSeriesDevice(DeviceTypes.Ultrasonic1, this.resourceManager.GetString("strDeviceUltrasonic1"));
     AddSeriesDevice(DeviceTypes.Ultrasonic2, this.resourceManager.GetString("strDeviceUltrasonic2"));
     AddSeriesDevice(DeviceTypes.Velocity1, this.resourceManager.GetString("strDeviceVelocity1"));
     AddSeriesDevice(DeviceTypes.Velocity2, this.resourceManager.GetString("strDeviceVelocity2"));
     AddSeriesDevice(DeviceTypes.Pressure1, this.resourceManager.GetString("strDevicePressure1"));
     AddSeriesDevice(DeviceTypes.Pressure2, this.resourceManager.GetString("strDevicePressure2"));
     AddSeriesDevice(DeviceTypes.MLI1, this.resourceManager.GetString("strDeviceMLI1"));
     AddSeriesDevice(DeviceTypes.MLI2, this.resourceManager.GetString("strDeviceMLI2"));
     AddSeriesDevice(DeviceTypes.FlowSharkFlow1, this.resourceManager.GetString("strDeviceFlow1"));
     AddSeriesDevice(DeviceTypes.FlowSharkFlow2, this.resourceManager.GetString("strDeviceFlow2"));
     AddSeriesDevice(DeviceTypes.Temperature1, this.resourceManager.GetString("strDeviceTemperature1"));
     AddSeriesDevice(DeviceTypes.Temperature2, this.resourceManager.GetString("strDeviceTemperature2"));
     AddSeriesDevice(DeviceTypes.RainGauge, this.resourceManager.GetString("strDeviceRainGauge"));
     AddSeriesDevice(DeviceTypes.AnalogInput1, this.resourceManager.GetString("strDeviceAnalogInput1"));
     AddSeriesDevice(DeviceTypes.AnalogInput2, this.resourceManager.GetString("strDeviceAnalogInput2"));
     AddSeriesDevice(DeviceTypes.AnalogOutput1, this.resourceManager.GetString("strDeviceAnalogOutput1"));
     AddSeriesDevice(DeviceTypes.AnalogOutput2, this.resourceManager.GetString("strDeviceAnalogOutput2"));
     break;
    // FlowSharkIS gets only the channel-1 sensor, MLI and temperature entries.
    case MonitorType.FlowSharkIS:
     AddSeriesDevice(DeviceTypes.Ultrasonic1, this.resourceManager.GetString("strDeviceUltrasonic1"));
     AddSeriesDevice(DeviceTypes.Velocity1, this.resourceManager.GetString("strDeviceVelocity1"));
     AddSeriesDevice(DeviceTypes.Pressure1, this.resourceManager.GetString("strDevicePressure1"));
     AddSeriesDevice(DeviceTypes.MLI1, this.resourceManager.GetString("strDeviceMLI1"));
     AddSeriesDevice(DeviceTypes.Temperature1, this.resourceManager.GetString("strDeviceTemperature1"));
     break;
    case MonitorType.Echo:
     // The Surcharge1 device type is shown under the long-range depth label for Echo monitors.
     AddSeriesDevice(DeviceTypes.Surcharge1, this.resourceManager.GetString("strDeviceLongRangeDepth"));
     AddSeriesDevice(DeviceTypes.EchoClock, this.resourceManager.GetString("strDeviceEchoClock"));
     AddSeriesDevice(DeviceTypes.Alarm, this.resourceManager.GetString("strDeviceAlarm"));
     AddSeriesDevice(DeviceTypes.EchoDataDelivery, this.resourceManager.GetString("strDeviceDataDelivery"));
     AddSeriesDevice(DeviceTypes.Advanced, this.resourceManager.GetString("strDeviceAdvanced"));
     break;
    case MonitorType.RainAlertIII:
     AddSeriesDevice(DeviceTypes.EchoRain, this.resourceManager.GetString("strDeviceRain"));
     AddSeriesDevice(DeviceTypes.EchoClock, this.resourceManager.GetString("strDeviceEchoClock"));
     AddSeriesDevice(DeviceTypes.EchoDataDelivery, this.resourceManager.GetString("strDeviceDataDelivery"));
     AddSeriesDevice(DeviceTypes.Advanced, this.resourceManager.GetString("strDeviceAdvanced"));
     break;
   }
  }

  /// <summary>
  /// Finds the first series entry whose stored device has the same Type as dev, puts dev into that
  /// entry in place and returns the entry. It returns null when no entry has that type, and dev
  /// must not be null because its Type is read.
  /// </summary>
  private DisplayItem UpdateSeriesDevice(Device dev)
  {
   DisplayItem diFound = null;
   foreach (DisplayItem di in seriesDevices)
   {
    if (((Device)di.Object).Type == dev.Type)
    {
     di.Object = dev;
     diFound = di;
     break;
    }
   }
   return diFound;
  }

  #endregion

  #region pipe types for flowshark

  /// <summary>
  /// Acts only for monitoring point 2 on FlowShark or FlowSharkRT monitors, and only when that
  /// point's specific installation type is not None. Then it filters the device lists of both
  /// points. A change on point 1 does nothing here.
  /// </summary>
  private void PipeTypeChanged(short monitoringPoint)
  {
   if (monitoringPoint == 2)
   {
    MonitorType type = (MonitorType)monConfig.Series;
    if (type == MonitorType.FlowShark || type == MonitorType.FlowSharkRT)
    {
     if (monPtConfig2.InstallationSpecificType != InstallationSpecificType.None)
     {
      FilterFlowSharkDevices(monPtConfig1);
      FilterFlowSharkDevices(monPtConfig2);
     }
    }
   }
  }

  #endregion

  #region lookup methods needed by controls

  /// <summary>
  /// Any monitoringPoint other than 1 selects the second configuration. With no table yet, the
  /// editor opens directly. With a table, a dialog asks whether to edit a new table or view the
  /// current one, and cancelling that dialog does nothing.
  /// </summary>
  private void DisplayLookupTable(short monitoringPoint)
  {
   MonitoringPointConfiguration mpConfig;
   if (monitoringPoint == 1)
   {
    mpConfig = this.monPtConfig1;
   }
   else
   {
    mpConfig = this.monPtConfig2;
   }
   if (mpConfig.LookupTable != null)
   {
    FormWhichLookup frmWho = new FormWhichLookup();
    frmWho.StartPosition = FormStartPosition.CenterParent;
    if (frmWho.ShowDialog() == DialogResult.OK)
    {
     if (frmWho.Mode == LookupMode.EditNew)
     {
      EditLookup(mpConfig);
     }
     else
     {
      // The view path only displays the current table with the current units and does not change
      // the configuration.
      FormListView frmView = new FormListView();
      frmView.LoadLookup("Lookup", mpConfig.LookupTable, unitsInformation);
      frmView.ShowDialog();
     }
    }
   }
   else
   {
    EditLookup(mpConfig);
   }
  }

  /// <summary>
  /// Needs a Location for the lookup editor. It uses the selected location, or builds one from the
  /// typed location name once that name passes ValidateLocationName. On OK it writes the editor's
  /// maximum depth and entries into mpc and calls UpdateLocation. Any exception is caught and shown
  /// in a message box, so none reaches the caller.
  /// </summary>
  private void EditLookup(MonitoringPointConfiguration mpc)
  {
   try
   {
    Location loc = monConfig.SelectedLocation;
    if (loc == null)
    {
     string name = monConfig.LocationName;
     string locName = null;
     // When validation fails, locName holds the conflicting location's name for the message, and
     // the method returns without opening the editor.
     bool valid = ValidateLocationName(name, out locName);
     if (!valid)
     {
      string lifName = CreateLifName(name, false);
      MessageBox.Show(string.Format("The location name {0} conflicts with the LIF file {1} for location {2}.  Please enter a new name", name, lifName, locName));
      return;
     }
     loc = new Location(name, CreateLifName(name, true));
    }
    FormLookup frmLookup = new FormLookup(loc, mpc.MonitoringPoint, settings.CsvDelimiter, settings.CsvDecimal, unitsInformation);
    // Seeding the editor with the current pipe height means an unchanged value is written back as
    // it was.
    frmLookup.MaximumDepth = mpc.PipeHeight;
    if (frmLookup.ShowDialog() == DialogResult.OK)
    {
     // Answering No when asked to overwrite an existing table returns before anything is assigned,
     // so the pipe height and table stay as they were.
     if (mpc.LookupTable != null)
     {
      if (MessageBox.Show("The current monitoring point already has a lookup table assigned to it.  Do you want to overwrite it (this will update the LIF)?", "Information", MessageBoxButtons.YesNo) == DialogResult.No)
      {
       return;
      }
     }
     mpc.PipeHeight = frmLookup.MaximumDepth;
     mpc.LookupTable = frmLookup.Entries;
     // Called only after both values are set, so the location update sees the new table and height
     // together.
     UpdateLocation();
    }
   }
   catch (Exception ex)
   {
    MessageBox.Show(string.Format("Error editing lookup table: {0}", ex.Message));
   }
  }

  #endregion

  #region flowshark series methods

  /// <summary>
  /// Builds a new list from mpc.Devices without entries whose Description equals the localized
  /// rain-gauge, analog-input or analog-output text, keeping the order of the rest. The match is on
  /// display text, so it depends on entries having been labelled from the same resource strings.
  /// The filtered list is assigned back to mpc.Devices.
  /// </summary>
  private void FilterFlowSharkDevices(MonitoringPointConfiguration mpc)
  {
   ArrayList diArray = mpc.Devices;
   ArrayList devices = new ArrayList();
   foreach (DisplayItem di in diArray)
   {
    bool keep = true;
    if (di.Description == resourceManager.GetString("strDeviceRainGauge"))
    {
     keep = false;
    }
    if (di.Description == resourceManager.GetString("strDeviceAnalogInput1"))
    {
     keep = false;
    }
    if (di.Description == resourceManager.GetString("strDeviceAnalogInput2"))
    {
     keep = false;
    }
    if (di.Description == resourceManager.GetString("strDeviceAnalogOutput1"))
    {
     keep = false;
    }
    if (di.Description == resourceManager.GetString("strDeviceAnalogOutput2"))
    {
     keep = false;
    }
    if (keep)
    {
     devices.Add(di);
    }
   }
   // A new ArrayList is assigned, and the list that was read from mpc.Devices is not modified.
   mpc.Devices = devices;
  }

  #endregion
 }
}
