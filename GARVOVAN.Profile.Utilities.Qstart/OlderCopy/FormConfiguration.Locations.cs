/*
 * Builds and maintains monitoring locations for the configuration form: it turns the form's
 * monitor and monitoring-point settings into LIF files, creates and reloads locations, and records
 * each location's bin and csv files for later archiving into a zip. Location creation and the XML
 * import both end by selecting the location, which reloads the form through MonConfigLocChanged or
 * LoadLocationInfo. Saving goes through UpdateLocation, which builds a fresh LIF with
 * GenerateLifInfo, writes it, and then stores changed gain and silt values in a database for most
 * monitor types. The archive list is loaded and saved as a whole each time a file is added, and
 * Archive clears it only after every listed location's files have been zipped and the zip is
 * saved.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
    using System.IO;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

	public partial class FormConfiguration : System.Windows.Forms.Form
	{
        /// <summary>
        /// Add a location with its bin and csv files to the locations to archive
        /// </summary>
        /// <param name="loc">The location</param>
        /// <param name="binFile">the bin file</param>
        /// <param name="csvFile">the csv file</param>
        /// <param name="confirmation">confirmation flag</param>
        private void AddLocationToArchive(Location loc, string binFile, string csvFile, bool confirmation)
        {
            // Any failure while loading, updating or saving the archive list is shown in a message
            // box, and the list is then left as it was last saved.
            try
            {
                // Loads the full list, changes it in memory, and writes it all back at the end, so
                // each call is a read-modify-write of the stored list.
                ArchiveLocations locations = LoadLocationsToArchive();
                ArchiveLocation archLoc = new ArchiveLocation(DateTime.Now, loc.LocationName);
                // The new entry is stamped with the current time, and IndexOf decides whether an
                // equal entry for this location already exists.
                int i = locations.IndexOf(archLoc);

                if (i != -1)
                {
                    // An existing entry is reused, so it keeps its original creation time, which
                    // Archive later uses to pick which xml logs to include.
                    archLoc = (GARVOVAN.Profile.Utilities.Qstart.ArchiveLocation)locations[i];
                }
                else
                {
                    locations.Add(archLoc);
                }
                // Add file to bin files if not added already
                if (System.IO.File.Exists(binFile) && !archLoc.BinFiles.Contains(binFile))
                    archLoc.BinFiles.Add(binFile);
                // Add file to csv files if not added already
                if (System.IO.File.Exists(csvFile) && !archLoc.CsvFiles.Contains(csvFile))
                    archLoc.CsvFiles.Add(csvFile);
                
                // The flag is only ever set here, never cleared, so once a location needs
                // confirmation files it keeps needing them until the list is cleared.
                if (confirmation)
                    archLoc.Confirmation = true;

                SaveLocationsToArchive(locations);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Creates a zip file in the data folder with the files of all locations to archive.
        /// </summary>
        private void Archive()
        {
            // Holds the path of the file being added at each step, so that the error message can
            // name the file that made the archive fail.
            string fileObj = null;
            try
            {
                ArchiveLocations locations = LoadLocationsToArchive();
                
                // With an empty list no zip is created, but the list is still cleared and success
                // is reported below.
                if (locations.Count > 0)
                {
                    string datetimeFormat = "MMMddyy HHmmss";

                    // The name holds the abbreviated month, two-digit day and year, then hours,
                    // minutes and seconds, so two archives made within the same second get the
                    // same path.
                    string zipPath = string.Format(@"{0}\GARVOVAN {1}.zip", settings.DataPath, DateTime.Now.ToString(datetimeFormat));
                    if (File.Exists(zipPath))
                    {
                        // If the user declines to overwrite, the method returns before clearing
                        // the list, so the pending locations stay queued for the next attempt.
                        if (MessageBox.Show(string.Format(resourceManager.GetString("strArchiveExists"), zipPath),
                            resourceManager.GetString("strWarningArchiveExists"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                            == DialogResult.No)
                            return;

                        File.Delete(zipPath);
                    }
                    // Entries are only collected here; nothing is written to disk until zip.Save
                    // at the end.
                    Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(zipPath);
                    
                    // Archive all files
                    foreach (ArchiveLocation loc in locations)
                    {
                         // Archive entries whose location is no longer known to the form are
                         // silently skipped and still cleared afterwards.
                         Location qstartLoc = monConfig.GetLocation(loc.LocationName);

                         if (qstartLoc != null)
                         {
                             // Every auxiliary file below is looked up in the folder that holds
                             // the location's LIF file.
                             string dir = Path.GetDirectoryName(qstartLoc.LifFile);
                             
                             // All files of one location go into the same folder inside the zip,
                             // named from the location.
                             string entryLoc = SplitLocationName(qstartLoc.LocationName);

                             fileObj = qstartLoc.LifFile;
                             // The LIF itself is added without an existence check, so a missing
                             // LIF aborts the whole archive and is named in the error message.
                             zip.AddFile(qstartLoc.LifFile, entryLoc);

                             // Tracks paths already added so a file listed twice is zipped only
                             // once; adding the same entry twice to the zip would fail.
                             ArrayList arr = new ArrayList();
                             foreach (string binFile in loc.BinFiles)
                             {
                                 if (File.Exists(binFile) && !arr.Contains(binFile))
                                 {
                                     fileObj = binFile;
                                     zip.AddFile(binFile, entryLoc);
                                     arr.Add(binFile);
                                 }
                             }
                             // Reset arr and zip csv files
                             arr = new ArrayList();
                             foreach (string csvFile in loc.CsvFiles)
                             {
                                 if (File.Exists(csvFile) && !arr.Contains(csvFile))
                                 {
                                     fileObj = csvFile;
                                     zip.AddFile(csvFile, entryLoc);
                                     arr.Add(csvFile);
                                 }
                             }

                             arr = null;

                             // Confirmation files are added only for locations flagged through
                             // AddLocationToArchive, and only for the data types that produce
                             // them.
                             if (loc.Confirmation)
                             {
                                 // archive confirmation files if csv individual profile or mutli     
                                 if (settings.DataType == DataType.Both || settings.DataType == DataType.CSV)
                                 {
                                     // With DataType.Both both the csv and the pal confirmation
                                     // files are added, each only if it exists.
                                     string confCsv = String.Format(@"{0}\confirm.csv", dir);
                                     if (File.Exists(confCsv))
                                     {
                                         fileObj = confCsv;
                                         zip.AddFile(confCsv, entryLoc);
                                     }
                                 }
                                 // archive confirmation files if individual profile
                                 if (settings.DataType == DataType.Both || settings.DataType == DataType.IndProfileCustom)
                                 {
                                     string confPal = String.Format(@"{0}\profile_calib.pal", dir);
                                     if (File.Exists(confPal))
                                     {
                                         fileObj = confPal;
                                         zip.AddFile(confPal, entryLoc);
                                     }
                                 }
                             }

                             // The first point's silt and gain files are added whenever they
                             // exist, regardless of point count.
                             fileObj = String.Format(@"{0}\SILT.DAT", dir);
                             if (File.Exists(fileObj))
                                zip.AddFile(fileObj, entryLoc);

                             fileObj = String.Format(@"{0}\VGAIN.DAT", dir);
                             if (File.Exists(fileObj))
                                 zip.AddFile(fileObj, entryLoc);

                             // The second point's SILT and VGAIN files are included only when the
                             // archived location's own LIF has a second monitoring point, not the
                             // location currently loaded in the form.
                             GARVOVAN.FileIO.Lif archLif = new GARVOVAN.FileIO.LifClass();
                             // The LIF is read again here so the point count comes from the
                             // archived location's file, not from whatever the form currently
                             // shows.
                             archLif.Read(qstartLoc.LifFile);
                             Array archPoints = LifHelper.GetMonitoringPoints(archLif);
                             if (archPoints != null && archPoints.Length > 1)
                             {
                                 fileObj = String.Format(@"{0}\SILT.M02", dir);
                                 if (File.Exists(fileObj))
                                     zip.AddFile(fileObj, entryLoc);

                                 fileObj = String.Format(@"{0}\VGAIN.M02", dir);
                                 if (File.Exists(fileObj))
                                     zip.AddFile(fileObj, entryLoc);
                             }

                             // Both pressure files are optional and added only when present.
                             fileObj = String.Format(@"{0}\PRESSK.DAT", dir);
                             if (File.Exists(fileObj))
                                 zip.AddFile(fileObj, entryLoc);
                             fileObj = String.Format(@"{0}\PRESSK2.DAT", dir);
                             if (File.Exists(fileObj))
                                 zip.AddFile(fileObj, entryLoc);

                             // Archive xml log files from the month the location was added

                             DateTime dt = new DateTime(loc.CreatedAt.Year, loc.CreatedAt.Month, 1);

                             string[] xmlFiles = Directory.GetFiles(dir, "*.xml");
                             // A fixed culture is used so the month-year parsing and the prefix
                             // checks do not depend on the user's regional settings.
                             CultureInfo ci = new CultureInfo("en-US");
                             
                             foreach (string xmlFile in xmlFiles)
                             {
                                 string xmlFileName = Path.GetFileName(xmlFile);
                                 // for all pow save log, collect data log, diagnostic, firmware download and monitor status xml files after the month of asset
                                 if (xmlFileName.StartsWith("ActivateLogs", true, ci) ||
                                     xmlFileName.StartsWith("CollectLogs", true, ci) ||
                                     xmlFileName.StartsWith("DiagnosticReadings", true, ci) ||
                                     xmlFileName.StartsWith("FirmwareDownloads", true, ci) ||
                                     xmlFileName.StartsWith("MonitorStatus", true, ci) ||
                                     xmlFileName.StartsWith("PowerSaving", true, ci) ||
                                     xmlFileName.StartsWith("SetTime", true, ci) ||
									 xmlFileName.StartsWith("Deactivate", true, ci))
                                 {
                                     // For a name shaped like "CollectLogs-MM-yyyy.xml", the text
                                     // after the first '-' is "MM-yyyy.xml", and dropping the last
                                     // four characters leaves "MM-yyyy".
                                     string xmlMonth = xmlFileName.Substring(xmlFileName.IndexOf('-') + 1); // after the '-'
									 xmlMonth = xmlMonth.Substring(0, xmlMonth.Length - 4); // remove .xml extension
                                     // The initial value is only a placeholder; TryParseExact
                                     // overwrites it.
                                     DateTime xmlDateTime = DateTime.Now;

                                     // Names whose remaining text is not exactly a two-digit
                                     // month, '-', and a four-digit year fail to parse and are
                                     // skipped rather than archived.
                                     if (DateTime.TryParseExact(xmlMonth, "MM-yyyy", ci, DateTimeStyles.None, out xmlDateTime))
                                     {
                                         // The parsed value is the first of that month at
                                         // midnight, so a log from the creation month compares
                                         // equal to dt and is included.
                                         if (xmlDateTime >= dt)
                                         {
                                             fileObj = xmlFile;
                                             zip.AddFile(xmlFile, entryLoc);
                                         }
                                     }
                                 }
                             }
                         }                          
                    }

                    // The zip is written only after all locations were processed; an exception
                    // before this point leaves no zip and keeps the list.
                    zip.Save();
                }
                // Reached only when no exception occurred, so a failed archive keeps every pending
                // location for a retry.
                ClearLocationsToArchive();
                SetStatus(resourceManager.GetString("strArchiveSuccess"));
            }
            catch (Exception e)
            {
                // The message gets the exception text and the last file being handled, which may
                // be null if the failure came before any file was touched.
                MessageBox.Show(String.Format(resourceManager.GetString("strArchiveError"), e.Message, fileObj));
            }
        }

        /// <summary>
        /// Saves the selected location if there is one; otherwise creates a new location from the
        /// name typed into the form.
        /// </summary>
        private void UpdateLocation()
        {
            Location loc = monConfig.SelectedLocation;
            if (loc != null)
            {
                UpdateLocation(loc);
            }
            else
            {
                CreateLocation();
            }
        }

        /// <summary>
        /// Fills the monitor panel and both monitoring-point panels from a location's LIF, or
        /// resets them to defaults when there is no location or its LIF file is missing.
        /// </summary>
        private void LoadLocationInfo(Location loc, LocationMode mode)
        {
            try
            {
                GARVOVAN.FileIO.Lif lifInfo = null;
                // A null location or a missing LIF leaves lifInfo null, and the rest of the method
                // then takes the default branch.
                if (loc != null && System.IO.File.Exists(loc.LifFile))
                {
                    lifInfo = new GARVOVAN.FileIO.LifClass();
                    lifInfo.Read(loc.LifFile);
                }

                // The monitor panel is loaded first because the series and connection read just
                // below come from it.
                monConfig.LoadMonitorInfo(lifInfo, mode);
                
                Array monitoringPoints = null;
                if (lifInfo != null)
                    monitoringPoints = (Array)lifInfo.MonitoringPoints;
                
                MonitorType monType = (MonitorType) monConfig.Series;
                // Remembers the type just loaded so later code can compare against the previous
                // monitor type.
                lastMonType = monType;

                GetSeriesDevices(monType, monConfig.Connect);
                EnableFunctions(monType);

                string locName = monConfig.LocationName;

                // Point panels are loaded from the LIF when it has points, otherwise both are
                // reset and the first gets the default devices for the monitor type.
                if (monitoringPoints != null)
                {
                    // load both monitoring points
                    for (int i = 0; i < 2; i++)
                    {
                        MonitoringPointConfiguration monPt = (i == 0) ? monPtConfig1 : monPtConfig2;
                        GARVOVAN.FileIO.MonitoringPoint mon = null;
                        // When the LIF holds a single point, the second panel is loaded with a
                        // null point, which clears it.
                        if (i < monitoringPoints.Length)
                            mon = (GARVOVAN.FileIO.MonitoringPoint)monitoringPoints.GetValue(i);
                        monPt.LoadMonitoringPointInfo(lifInfo, mon, monType, userFolder);

                        // assign location name even if lif was not computed
                        if (lifInfo == null)
                            monPt.LocationName = locName;
                    }
                }
                else
                {
                    monPtConfig1.LoadMonitoringPointInfo(null, null, monType, null);
                    monPtConfig1.Devices = GetDefaultDevices(monType);
                    monPtConfig2.LoadMonitoringPointInfo(null, null, monType, null);
                    // assign location name even if lif was not computed
                    monPtConfig1.LocationName = locName;
                    monPtConfig2.LocationName = locName;
                }

                if (lifInfo != null)
                {
                    // The LIF is released once both panels have read from it, and the reference is
                    // dropped so it is not used afterwards.
                    lifInfo.ReleaseLif();
                    lifInfo = null;
                }
                // The advanced button is enabled only for Ethernet when no connection object is
                // present.
                if (conn == null && monConfig.Connect == GARVOVAN.Profile.Utilities.Core.ConnectionType.Ethernet)
                {
                    buttonAdvanced.Enabled = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(String.Format("Error loading location: {0}", e.Message));
            }
        }

        /// <summary>
        /// Creates a new location from the name currently entered in the monitor panel, with no LIF
        /// file yet.
        /// </summary>
        private void CreateLocation()
        {
            string locationName = monConfig.LocationName;
            CreateLocation(locationName, null);
        }

        /// <summary>
        /// Rejects empty names and names whose LIF path already belongs to another location, then
        /// adds the location to the list and selects it.
        /// </summary>
        private void CreateLocation(string locationName, string lifFile)
        {
            if (locationName == null || locationName.Length == 0)
            {
                MessageBox.Show("Please enter a location name");
                return;
            }

            string lifLocName = null;
            // Example: if the name maps to a LIF whose stored location name differs (ignoring
            // case), the user is told which location owns that file and nothing is created.
            if (!ValidateLocationName(locationName, out lifLocName))
            {
                string fileName = CreateLifName(locationName, false);

                MessageBox.Show(String.Format("The location name {0} conflicts with the LIF file {1} for location {2}.  Please enter a new name", locationName, fileName, lifLocName));
                return;
            }

            // Captured before the selection changes, because loading the new location can change
            // the connection type; it is reapplied afterwards so an Echo monitor keeps USB.
            bool setConTypeToUSB = GetMonitorType() == MonitorType.Echo && (monConfig.Connect == GARVOVAN.Profile.Utilities.Core.ConnectionType.USB);
            
            Location location = new Location(locationName, lifFile);
            DisplayItem di = new DisplayItem(location.LocationName, location);

            AddLocationToList(di);
            // Selecting the item's own Location object keeps the list entry and the selection
            // pointing at the same instance.
            monConfig.SelectedLocation = (Location)di.Object;
            MonConfigLocChanged(monConfig.SelectedLocation);

            if (setConTypeToUSB)
                monConfig.Connect = GARVOVAN.Profile.Utilities.Core.ConnectionType.USB;
        }

        /// <summary>
        /// Returns false only when the LIF path derived from the name exists and its stored
        /// location name differs ignoring case; lifLocName then holds the stored name, otherwise it
        /// is null.
        /// </summary>
        private bool ValidateLocationName(string locationName, out string lifLocName)
        {
            // See if lif file already exists under a different name
            bool isValid = true;
            lifLocName = null;

            // The second argument is false here, while UpdateLocation and the XML import pass true
            // when they are about to write a LIF.
            string fileName = CreateLifName(locationName, false);
            if (File.Exists(fileName))
            {
                GARVOVAN.FileIO.Lif li = new GARVOVAN.FileIO.LifClass();
                li.Read(fileName);

                lifLocName = li.LocationName;

                // lif file exists and location name does not match
                li.ReleaseLif();
                // Example: "north" against a stored "NORTH" is valid, since both sides are
                // upper-cased before comparing.
                if (lifLocName.ToUpper() != locationName.ToUpper())
                    isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Replaces the location list with a sorted copy that includes the new item, without
        /// letting the replacement trigger a location-changed handler.
        /// </summary>
        private void AddLocationToList(DisplayItem di)
        {
            ArrayList arLoc = monConfig.Locations;
            // Works on a copy so the list the panel returns is not modified in place.
            ArrayList arLocTemp = new ArrayList();
            if (arLoc != null)
                arLocTemp.AddRange(arLoc);

            arLocTemp.Add(di);
            // Sorting relies on the items' own ordering, so the new location lands in its sorted
            // position rather than at the end.
            arLocTemp.Sort();

            bool isLocationChangedSubscribed = false;

            // The handler is detached while the list is replaced, so the assignment does not
            // select and load some other location on the way.
            if (monConfig.IsLocationChangedSubscribed)
            {
                isLocationChangedSubscribed = true;
                monConfig.UnsubscribeLocationChanged();
            }

            monConfig.Locations = arLocTemp;

            // Reattaches only if it had been attached before, so a form that was not listening
            // stays unsubscribed.
            if (isLocationChangedSubscribed)
                monConfig.locationChanged += new LocationChanged(MonConfigLocChanged);

            // if this is the only location, no-one catches location changed event.  Need to catch it manually
            if (arLoc == null || arLoc.Count == 0)
            {
                // With no earlier locations the new one is the first entry and no change event
                // fires, so the form is loaded for it here.
                MonConfigLocChanged((Location)di.Object);
            }
        }

        /// <summary>
        /// Writes the form's current settings to the location's LIF and, for most monitor types,
        /// records changed gain and silt values.
        /// </summary>
        private void UpdateLocation(Location loc)
        {
            // The reserved name is matched ignoring case, and the exception is not caught here, so
            // it reaches the caller.
            if (loc.LocationName.ToUpper() == "NEW_LOC")
            {
                throw new Exception(String.Format("{0} is a reserved name for a new location.  Please enter a new name", loc.LocationName));
            }

            // A location without a LIF path, or whose file has gone, gets a new path derived from
            // its name before writing.
            if (loc.LifFile == null || !File.Exists(loc.LifFile))
            {
                string lifFile = CreateLifName(loc.LocationName, true);
                loc.LifFile = lifFile;
            }

            // The LIF is rebuilt from the form and overwrites the file, so it reflects the form
            // rather than merging with the old file's contents.
            GARVOVAN.FileIO.Lif lif = GenerateLifInfo(loc.LocationName);
            lif.Write(loc.LifFile);
            lif.ReleaseLif();

            AddLocationToArchive(loc);

            // save preferences in database
            MonitorType monType = GetMonitorType();
            // RainAlert II, RainAlert III and Echo monitors store no gain or silt history; every
            // other type does.
            switch (monType)
            {
                case MonitorType.RainAlertII:
                case MonitorType.RainAlertIII:
                case MonitorType.Echo:
                    break;

                default:
                    Legacy2.DbData DbData = (Legacy2.DbData)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new System.Guid("2794F671-49B1-476E-B186-024204F378D4")));

                    // Seconds elapsed from 1970-01-01 to the current local clock, used as the
                    // timestamp of any data point added below.
                    int irightNow = (int)(System.DateTime.Now - new System.DateTime(1970, 1, 1)).TotalSeconds;
                    // update gain if needed
                    float lastEntityGain = DbData.GetLastEntityValue(userFolder, loc.LocationName, "VGAIN");
                    // A point is added only when the form value differs from the last stored one,
                    // so saving unchanged settings adds nothing.
                    if (monPtConfig1.Gain != lastEntityGain)
                        DbData.AddDataPoint(userFolder, loc.LocationName, "VGAIN", irightNow, monPtConfig1.Gain);

                    // Second-point values are tracked under separate "-M02" names, and only when a
                    // second point is configured.
                    if (monPtConfig2.InstallationSpecificType != InstallationSpecificType.None)
                    {
                        lastEntityGain = DbData.GetLastEntityValue(userFolder, loc.LocationName, "VGAIN-M02");
                        if (monPtConfig2.Gain != lastEntityGain)
                            DbData.AddDataPoint(userFolder, loc.LocationName, "VGAIN-M02", irightNow, monPtConfig2.Gain);
                    }

                    // update silt if needed
                    float lastEntitySilt = DbData.GetLastEntityValue(userFolder, loc.LocationName, "SILT");
                    if (monPtConfig1.Silt != lastEntitySilt)
                        DbData.AddDataPoint(userFolder, loc.LocationName, "SILT", irightNow, monPtConfig1.Silt);

                    if (monPtConfig2.InstallationSpecificType != InstallationSpecificType.None)
                    {
                        lastEntitySilt = DbData.GetLastEntityValue(userFolder, loc.LocationName, "SILT-M02");
                        if (monPtConfig2.Silt != lastEntitySilt)
                            DbData.AddDataPoint(userFolder, loc.LocationName, "SILT-M02", irightNow, monPtConfig2.Silt);
                    }

                    break;
            }
        }

        /// <summary>
        /// Reads a monitor configuration from an XML file and turns it into a LIF and location; a
        /// missing file or any error is reported in a message box.
        /// </summary>
        private void GenerateLifInfoFromXml(string xmlFile)
        {
            try
            {
                if (!File.Exists(xmlFile))
                {
                    MessageBox.Show("File does not exist");
                    return;
                }

                GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor xmlMon = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(xmlFile);

                GenerateLifInfoFromXml(xmlMon);
            }
            catch (Exception e)
            {
                MessageBox.Show(String.Format("Error generating LIF from XML configuration: {0}", e.Message)); 
            }
        }

        /// <summary>
        /// Builds a LIF from the XML configuration, writes it to the path derived from its location
        /// name, and then creates or reloads that location.
        /// </summary>
        private void GenerateLifInfoFromXml(GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor xmlMon)
        {
            try
            {
                XmlConfigurationHelper xmlCh = new XmlConfigurationHelper();
                GARVOVAN.FileIO.Lif lif = xmlCh.GenerateLifFromXml(xmlMon);
                
                string locationName = lif.LocationName;
                // The file name comes from the location name stored in the generated LIF, so an
                // existing LIF for that name is overwritten.
                string lifFile = CreateLifName(locationName, true);

                lif.Write(lifFile);

                // reset lastlocation so that no UI will inadvertantly be saved to LIF
                lastLocation = null;

                // A new name becomes a new location pointing at the written file; a known name is
                // reloaded from that file as an existing location.
                Location loc = monConfig.GetLocation(locationName);
                if (loc == null)
                {
                    CreateLocation(locationName, lifFile);
                }
                else
                {
                    LoadLocationInfo(loc, LocationMode.Existing);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(String.Format("Error generating LIF from XML configuration: {0}", e.Message)); 
            }
        }

        /// <summary>
        /// Builds an in-memory LIF with one monitor, one or two monitoring points and the combined
        /// device list from the form; the caller writes and releases it.
        /// </summary>
        private GARVOVAN.FileIO.Lif GenerateLifInfo(string locationName)
        {
            // Validate config
            ValidateConfiguration();

            GARVOVAN.FileIO.Lif lif = new GARVOVAN.FileIO.LifClass();

            lif.Create(locationName);
            GARVOVAN.FileIO.Monitor mon = new GARVOVAN.FileIO.MonitorClass();

            mon.SerialNumber = monConfig.SerialNumber;
            mon.LinkPath = String.Format("{0}:{1}", GetConnect(monConfig.Connect), monConfig.LinkPath);

            lif.TimeZoneOffset = (short)monConfig.TimeZoneOffset;

            mon.ModbusID = monConfig.ModbusID;
            mon.BaudRate = monConfig.BaudRate;
            // Defaults passed by reference; GetSeries overwrites them with the series and limited
            // variant for the selected monitor.
            short series = 8000;
            short limited = 0;
            GetSeries(ref series, ref limited);
            mon.Series = series;
            // series 8000 & 9000 is legacy, use type 2
            if (series == 8000 || series == 9000)
                mon.Type = 2;
            else
                mon.Type = 3;

            GARVOVAN.FileIO.x600Description monDesc = new GARVOVAN.FileIO.x600DescriptionClass();
            // A sample rate of zero means none is set, so the last known rate is used instead.
            if (monConfig.SampleRate != 0)
                monDesc.NormalRate = monConfig.SampleRate;
            else
                monDesc.NormalRate = monConfig.LastSampleRate;

            monDesc.Limited = limited;
            monDesc.LastAutoStartTime = monConfig.CollectStart;

            int fastRate = monConfig.FastRate;
            int samplerRate = monConfig.SamplerRate;
            int variableRate = monConfig.VariableRate;

            // For series 9000 the limited value decides which rates can differ from the normal
            // rate; other limited values and other series keep the form's rates.
            if (series == 9000)
            {
                switch (limited)
                {
                    // Plain 9000: all three rates follow the normal rate, so a normal rate of 15
                    // gives fast, sampler and variable rates of 15.
                    case 0:
                        // 9000
                        fastRate = monDesc.NormalRate;
                        samplerRate = monDesc.NormalRate;
                        variableRate = monDesc.NormalRate;
                        break;
                    // 9000 Fast: only the fast rate is kept from the form; with normal 15 and fast
                    // 5, fast stays 5 and the other two become 15.
                    case 1:
                        // 9000 Fast
                        fastRate = monConfig.FastRate;
                        samplerRate = monDesc.NormalRate;
                        variableRate = monDesc.NormalRate;
                        break;
                }
            }

            monDesc.FastRate = fastRate;
            monDesc.SamplerRate = samplerRate;
            monDesc.VariableRate = variableRate;
            monDesc.ModbusResponseDelay = monConfig.ModbusResponseDelay;
            monDesc.CollectStartTime = monConfig.ManualStart;
            monDesc.CollectEndTime = monConfig.ManualEnd;
            monDesc.AutoCollect = true;

            mon.Description = monDesc;

            // The monitor array is wrapped in DispatchWrapper so it is passed to the COM LIF
            // object as IDispatch references.
            DispatchWrapper[] monArr = new DispatchWrapper[1];
            monArr[0] = new DispatchWrapper(mon);
            lif.Monitors = monArr;

            // A second point is written only when its installation specific type is not None.
            int count = (monPtConfig2.InstallationSpecificType == InstallationSpecificType.None) ? 1 : 2;

            DispatchWrapper[] monPtArr = new DispatchWrapper[count];

            for (short i = 0; i < (short)count; i++)
            {
                MonitoringPointConfiguration monPtConfig = (i == 0) ? monPtConfig1 : monPtConfig2;

                GARVOVAN.FileIO.IMonitoringPoint monPt = new GARVOVAN.FileIO.MonitoringPointClass();

                // Points are numbered from zero in the order of the two form panels.
                monPt.monitoringPointNumber = i;
                monPt.InstallationType = GARVOVAN.FileIO.InstallationTypes.NonSpecific;
                monPt.Elevation = monPtConfig.Elevation;
                monPt.Latitude = monPtConfig.Latitude;
                monPt.Longitude = monPtConfig.Longitude;
                monPt.ClosestRainGauge = monPtConfig.ClosestRainGauge;
				monPt.DrainageBasinNumber = monPtConfig.DrainageBasinNumber;
                // The count is fixed at five to match the five descriptions copied below.
                monPt.NumOfGeneralDesc = 5;
                monPt.GeneralDesc1 = monPtConfig.GeneralDesc1;
                monPt.GeneralDesc2 = monPtConfig.GeneralDesc2;
                monPt.GeneralDesc3 = monPtConfig.GeneralDesc3;
                monPt.GeneralDesc4 = monPtConfig.GeneralDesc4;
                monPt.GeneralDesc5 = monPtConfig.GeneralDesc5;

                // Unknown installation types fall through to the pipe case, so every point gets a
                // description object.
                switch (monPtConfig.InstallationType)
                {
                    default:
                    case InstallationType.Pipe:
                        GARVOVAN.FileIO.IPipeInstallation pipeIns = new GARVOVAN.FileIO.PipeInstallationClass();
                        pipeIns.Height = monPtConfig.PipeHeight;
                        pipeIns.Width = monPtConfig.PipeWidth;
                        monPt.Description = pipeIns;
                        pipeIns.FrictionFactorTable = (short)monPtConfig.FrictionFactor;

                        pipeIns.Computation = (short)monPtConfig.InstallationSpecificType;
                        break;

                    case InstallationType.Weir:
                        monPt.InstallationType = GARVOVAN.FileIO.InstallationTypes.Weir;
                        GARVOVAN.FileIO.IWeirInstallation weirIns = new GARVOVAN.FileIO.WeirInstallationClass();
                        // Weir and flume reuse the form's height field as maximum range and its
                        // width field as coefficient or width.
                        weirIns.MaximumRange = monPtConfig.PipeHeight;
                        weirIns.Coefficient = monPtConfig.PipeWidth;
                        weirIns.BreadthOfCrest = monPtConfig.Breadth;
                        weirIns.LengthOfWeir = monPtConfig.Length;
                        weirIns.MaximumCapacity = monPtConfig.Capacity;
                        weirIns.HeightOfCrest = monPtConfig.WeirHeight;

                        // Weir installation type values offset by 300 from WeirTypes enum
                        weirIns.Type = (short)(monPtConfig.InstallationSpecificType - 300 + 1);

                        monPt.Description = weirIns;
                        break;

                    case InstallationType.Flume:
                        monPt.InstallationType = GARVOVAN.FileIO.InstallationTypes.Flume;
                        GARVOVAN.FileIO.IFlumeInstallation flumeIns = new GARVOVAN.FileIO.FlumeInstallationClass();
                        flumeIns.MaximumRange = monPtConfig.PipeHeight;
                        flumeIns.Width = monPtConfig.PipeWidth;
                        flumeIns.MaximumCapacity = monPtConfig.Capacity;

                        // Flume installation type values offset by 400 from FlumeTypes enum
                        flumeIns.Type = (short)(monPtConfig.InstallationSpecificType - 400 + 1);
                        monPt.Description = flumeIns;
                        break;

                    case InstallationType.RainGauge:
                        monPt.InstallationType = GARVOVAN.FileIO.InstallationTypes.RainGauge;
                        GARVOVAN.FileIO.RainGaugeInstallation rainIns = new GARVOVAN.FileIO.RainGaugeInstallationClass();
                        monPt.Description = rainIns;
                        break;

                    case InstallationType.Stream:
                        monPt.InstallationType = GARVOVAN.FileIO.InstallationTypes.Stream;
                        GARVOVAN.FileIO.IStreamInstallation streamIns = new GARVOVAN.FileIO.StreamInstallationClass();
                        streamIns.MaximumRange = monPtConfig.PipeHeight;
                        streamIns.MaximumCapacity = monPtConfig.Capacity;
                        streamIns.Computation = (short)monPtConfig.InstallationSpecificType;
                        monPt.Description = streamIns;
                        break;
                }

                monPtArr[i] = new DispatchWrapper(monPt);
            }

            // Set before the loop below, which hands the lif and each point index to the table
            // helpers.
            lif.MonitoringPoints = monPtArr;

            // Only pipe and stream points get table updates; weir, flume and rain gauge points are
            // left as built above.
            for (short i = 0; i < count; i++)
            {
                MonitoringPointConfiguration monPtConfig = (i == 0) ? monPtConfig1 : monPtConfig2;

                if (monPtConfig.InstallationType == InstallationType.Pipe)
                {
                    LifHelper.UpdatePipeTable(lif, mon.Series, i, monPtConfig.InstallationSpecificType,
                        monPtConfig.Description, monPtConfig.PipeHeight, monPtConfig.PipeWidth);
                }
                else if (monPtConfig.InstallationType == InstallationType.Stream)
                {
                    // Update lookup table if needed
                    ArrayList lookupTable = monPtConfig.LookupTable;
                    // The returned table is stored back on the panel so the form holds the same
                    // lookup table that went into the LIF.
                    monPtConfig.LookupTable = LifHelper.UpdateLookupTable(lif, mon.Series, i, monPtConfig.Description, lookupTable);
                }
            }

            // The first point's devices come first, followed by the second point's only when a
            // second point is configured.
            ArrayList arDevices = monPtConfig1.Devices;
            if (monPtConfig2.InstallationSpecificType != InstallationSpecificType.None)
                arDevices.AddRange(monPtConfig2.Devices);

            // Only series 8000 and 9000 need devices in the grouped order produced by SortDevices;
            // other series keep panel order.
            if (series == 8000 || series == 9000)
                arDevices = SortDevices(arDevices);

            // Generate devices
            if (arDevices.Count > 0)
            {
                DispatchWrapper[] deviceArray = new DispatchWrapper[arDevices.Count];
                for (short i = 0; i < arDevices.Count; i++)
                {
                    GARVOVAN.Profile.Utilities.Qstart.DisplayItem di = (DisplayItem)arDevices[i];
                    deviceArray[i] = new DispatchWrapper(di.Object);
                }
                lif.Devices = deviceArray;
            }

            return lif;
        }

        // Order as follows for 8000 and 9000: weather sensors, other devices, analog, user analog
        private ArrayList SortDevices(ArrayList devices)
        {
            ArrayList arWS = new ArrayList();
            ArrayList arDefault = new ArrayList();
            ArrayList arAnalog = new ArrayList();
            ArrayList arUserAnalog = new ArrayList();

            foreach (DisplayItem di in devices)
            {
                // Each item's Object must be a Device, since its type decides the group.
                switch (((GARVOVAN.FileIO.Device)di.Object).Type)
                {
                    // Weather Sensors
                    case GARVOVAN.FileIO.DeviceTypes.WindSpeedVane:
                    case GARVOVAN.FileIO.DeviceTypes.PrecipLevel:
                    case GARVOVAN.FileIO.DeviceTypes.LightningDetector:
                    case GARVOVAN.FileIO.DeviceTypes.LightningDetector2:
                    case GARVOVAN.FileIO.DeviceTypes.LightningDetector3:
                    case GARVOVAN.FileIO.DeviceTypes.LightningDetector4:
                    case GARVOVAN.FileIO.DeviceTypes.LightningDetector5:
                    case GARVOVAN.FileIO.DeviceTypes.LightningDetector6:
                    case GARVOVAN.FileIO.DeviceTypes.LightningDetector7:
                    case GARVOVAN.FileIO.DeviceTypes.LightningDetector8:
                        arWS.Add(di);
                        break;

                    // Listed separately but placed in the same group as any type not named here.
                    case GARVOVAN.FileIO.DeviceTypes.WS600_UMB:
                        arDefault.Add(di);
                        break;

                    // Analog
                    case GARVOVAN.FileIO.DeviceTypes.AnalogLeveltroll:
                    case GARVOVAN.FileIO.DeviceTypes.AnalogAWQ:
                        arAnalog.Add(di);
                        break;

                    // User analog
                    case GARVOVAN.FileIO.DeviceTypes.UserAnalog:
                    case GARVOVAN.FileIO.DeviceTypes.UserAnalog2:
                        arUserAnalog.Add(di);
                        break;

                    default:
                        arDefault.Add(di);
                        break;
                }
            }

            ArrayList arSorted = new ArrayList();
            arSorted.AddRange(arWS);
            arSorted.AddRange(arDefault);
            arSorted.AddRange(arAnalog);
            arSorted.AddRange(arUserAnalog);

            return arSorted;
        }
	}
}
