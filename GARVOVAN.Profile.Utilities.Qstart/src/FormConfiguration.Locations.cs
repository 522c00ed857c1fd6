/*
 * Keeps the configuration form's settings and locations on disk and in step with its controls.
 * Settings are written as XML to settings.xml in the user folder and edited through a modal
 * dialog. A changed data path reloads the locations and rewrites adsglob.dat with short path
 * names. Locations are created, checked against existing config files and saved, and each save or
 * data collection adds an entry to archive.xml. Archive later zips the listed locations' config,
 * data, calibration and log files into the data folder and deletes archive.xml. The methods share
 * the form's settings, monConfig, monPtConfig1/monPtConfig2, userFolder and unitsInformation.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;
using System.Threading;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Procedures;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Ionic.Zip;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    public partial class FormConfiguration : Form
    {
        /// <summary>Method to save the configuration settings memorized from the previous execution.</summary>
        private void SaveSettings()
        {
            // Nothing is written unless the data path is set and names an existing folder, so a
            // run with no valid data folder leaves any earlier settings.xml unchanged.
            if (settings == null || settings.DataPath == null || settings.DataPath.Length == 0 || !Directory.Exists(settings.DataPath))
            {
                return;
            }

            // settings.xml lives in the per-user folder, not in the data folder that the guard
            // above checks.
            string path = string.Format(@"{0}\settings.xml", userFolder);
            StreamWriter writer = null;
            XmlSerializer xmlSerializer = null;

            try
            {
                xmlSerializer = new XmlSerializer(typeof(Settings));

                if (xmlSerializer != null)
                {
                    // FileMode.Create truncates an existing settings.xml, so each save replaces
                    // the whole file rather than merging with it.
                    FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
                    writer = new StreamWriter(fileStream);
                    settings.Location = monConfig.SelectedLocation; //must set selected location from last run
                    xmlSerializer.Serialize(writer, settings);
                }
            }
            catch (Exception ex)
            {
                // A failed save is reported and then swallowed, so the caller carries on as if the
                // save had worked.
                MessageBox.Show(resourceManager.GetString("strErrorSaveSettings") + ": " + ex.Message);
            }
            finally
            {
                // Closing the writer flushes the serialized XML and also closes the underlying
                // FileStream.
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>Method to display a window to show the settings memorized from the previous execution.</summary>
        private void DisplaySettings()
        {
            try
            {
                FormSettings settingsDialog = new FormSettings();
                // The data path from before the dialog is kept so that the location reload further
                // down runs only when the user actually changed it.
                string lastPath = settings.DataPath;
                settingsDialog.DataPath = settings.DataPath;
                settingsDialog.SerialPort = settings.SerialPort;
                settingsDialog.ModemPort = settings.ModemPort;
                settingsDialog.BluetoothPort = settings.BluetoothPort;
                settingsDialog.DataType = settings.DataType;
                settingsDialog.UnitsType = settings.UnitsType;
                settingsDialog.DefaultLocation = settings.DefaultLocation;
                settingsDialog.GARVOVANDate = settings.GARVOVANDateFormat;
                settingsDialog.AlwaysUseMonitorLif = settings.AlwaysUseMonitorLif;
                settingsDialog.StartPosition = FormStartPosition.CenterParent;
                // The delimiter is held as a single char in settings but edited as a string in the
                // dialog, and it is converted back when the dialog closes.
                settingsDialog.CsvDelimiter = settings.CsvDelimiter.ToString();
                settingsDialog.CsvQualityEnabled = settings.CsvQualityValues;
                settingsDialog.CsvDecimal = settings.CsvDecimal;
                settingsDialog.AdvancedParameters.AccelerometerSlopeTolerance = settings.AccelerometerSlopeTolerance;
                settingsDialog.AdvancedParameters.AccelerometerRotationTolerance = settings.AccelerometerRotationTolerance;
                // Values are copied back only when the dialog returns OK, so a Cancel leaves
                // settings exactly as they were.
                if (settingsDialog.ShowDialog() == DialogResult.OK)
                {
                    settings.DataPath = settingsDialog.DataPath;
                    settings.SerialPort = settingsDialog.SerialPort;
                    settings.ModemPort = settingsDialog.ModemPort;
                    settings.BluetoothPort = settingsDialog.BluetoothPort;
                    settings.DataType = settingsDialog.DataType;
                    settings.UnitsType = settingsDialog.UnitsType;
                    settings.DefaultLocation = settingsDialog.DefaultLocation;
                    settings.GARVOVANDateFormat = settingsDialog.GARVOVANDate;
                    settings.AlwaysUseMonitorLif = settingsDialog.AlwaysUseMonitorLif;
                    // Only the first character of the edited delimiter is kept. An empty string
                    // makes the indexer throw, which the catch below reports, and the fields
                    // copied before this line keep their new values.
                    settings.CsvDelimiter = settingsDialog.CsvDelimiter[0];
                    settings.CsvQualityValues = settingsDialog.CsvQualityEnabled;
                    settings.CsvDecimal = settingsDialog.CsvDecimal;
                    settings.AccelerometerSlopeTolerance = settingsDialog.AdvancedParameters.AccelerometerSlopeTolerance;
                    settings.AccelerometerRotationTolerance = settingsDialog.AdvancedParameters.AccelerometerRotationTolerance;
                    
                    // The unit tables are rebuilt after every OK, whether or not the units type
                    // changed, so all three controls get the current factors.
                    LoadUnitsInformation();

                    if (lastPath != settings.DataPath)
                    {
                        // The location-changed handler is detached while the location list is
                        // reloaded for the new data path and attached again afterwards. The
                        // selected location is then loaded explicitly below.
                        monConfig.UnsubscribeLocationChanged();
                        LoadLocations();
                        // The window title shows only the last folder of the data path; for
                        // example, C:\Data\SiteA gives "GARVOVAN Qstart XML - SiteA".
                        string[] folders = settings.DataPath.Split(new char[] { '\\' });
                        Text = string.Format("GARVOVAN Qstart XML - {0}", folders[folders.Length - 1]);
                        // adsglob.dat carries the data path in its GARVOVAN_DATPATH line, so it
                        // has to be rewritten whenever the data path changes.
                        UpdateGarvovanGlobDat();
                        monConfig.locationChanged += new LocationChanged(MonConfigLocChanged);
                        Location loc = monConfig.SelectedLocation;
                        // A selected location whose config file exists is loaded as Existing. A
                        // null selection or a missing file falls through to New, which makes
                        // LoadLocationInfo fill in defaults.
                        if (loc != null && File.Exists(loc.ConfigFile))
                        {
                            LoadLocationInfo(loc, LocationMode.Existing);
                        }
                        else
                        {
                            LoadLocationInfo(loc, LocationMode.New);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog round trip or the reload is shown as a plain message
                // and is not rethrown.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Method to load the units type with the correct conversion settings memorized from the previous execution.</summary>
        private void LoadUnitsInformation()
        {
            // The indices are fixed slots in the shared Factors and Titles arrays and are not
            // contiguous. Only these eight slots are set here, and every other slot keeps whatever
            // it already held.
            int indexAnalog1 = 0, indexVelocity = 9, indexDepth = 12, indexTemp = 18, indexAnalog2 = 32, indexRain = 6, indexRainrate = 2, indexRainadv = 24;
            // Any units type other than Metric, including values not listed here, gets the US
            // table through the default label.
            switch (settings.UnitsType)
            {
                case UnitsType.US:
                default:
                    unitsInformation.Factors[indexAnalog1] = 1; unitsInformation.Titles[indexAnalog1] = "in";
                    unitsInformation.Factors[indexVelocity] = 1; unitsInformation.Titles[indexVelocity] = "fps";
                    unitsInformation.Factors[indexDepth] = 1; unitsInformation.Titles[indexDepth] = "MGD";
                    unitsInformation.Factors[indexTemp] = 9800f; unitsInformation.Titles[indexTemp] = "F";
                    unitsInformation.Factors[indexAnalog2] = 1; unitsInformation.Titles[indexAnalog2] = "in";
                    unitsInformation.Factors[indexRainrate] = 1; unitsInformation.Titles[indexRainrate] = "in/h";
                    unitsInformation.Factors[indexRain] = 1e6f; unitsInformation.Titles[indexRain] = "gal";
                    unitsInformation.Factors[indexRainadv] = 1; unitsInformation.Titles[indexRainadv] = "TG";
                    break;
                case UnitsType.Metric:
                    // The length and speed factors are the standard US-to-metric conversions: 25.4
                    // mm per inch and 0.3048 m per foot.
                    unitsInformation.Factors[indexAnalog1] = 25.4f; unitsInformation.Titles[indexAnalog1] = "mm";
                    unitsInformation.Factors[indexVelocity] = 0.3048f; unitsInformation.Titles[indexVelocity] = "m/s";
                    unitsInformation.Factors[indexDepth] = 43.81134f; unitsInformation.Titles[indexDepth] = "l/s";
                    unitsInformation.Factors[indexTemp] = 9801f; unitsInformation.Titles[indexTemp] = "C";
                    unitsInformation.Factors[indexAnalog2] = 25.4f; unitsInformation.Titles[indexAnalog2] = "mm";
                    unitsInformation.Factors[indexRainrate] = 25.4f; unitsInformation.Titles[indexRainrate] = "mm/h";
                    unitsInformation.Factors[indexRain] = 3.7854f; unitsInformation.Titles[indexRain] = "Ml";
                    unitsInformation.Factors[indexRainadv] = 3.7854f; unitsInformation.Titles[indexRainadv] = "Tl";
                    break;
            }
            // All three controls receive the same unitsInformation object, so they read the same
            // factors and titles.
            this.monPtConfig1.UnitsInformation = unitsInformation;
            this.monPtConfig2.UnitsInformation = unitsInformation;
            this.monConfig.UnitsInformation = unitsInformation;
        }

        /// <summary>Method to update the adsglob file based on the settings form values.</summary>
        private void UpdateGarvovanGlobDat()
        {
            try
            {
                // With append set to false, any earlier adsglob.dat is overwritten completely.
                StreamWriter sw = new StreamWriter(string.Format(@"{0}\adsglob.dat", userFolder), false);
                // Each line is a KEY=value pair. The Sys path is built from the application
                // folder, the Log and Tmp paths from the user folder, and the data path comes from
                // settings, each passed through GetShortName.
                sw.WriteLine(string.Format("GARVOVAN_SYSPATH={0}\\Sys", GetShortName(applicationFolder)));
                sw.WriteLine(string.Format("GARVOVAN_SYSPATH_FS={0}\\Sys", GetShortName(applicationFolder)));
                sw.WriteLine(string.Format("GARVOVAN_LOGPATH={0}\\Log", GetShortName(userFolder)));
                sw.WriteLine(string.Format("GARVOVAN_TMPPATH={0}\\Tmp", GetShortName(userFolder)));
                sw.WriteLine(string.Format("GARVOVAN_DATPATH={0}", GetShortName(settings.DataPath)));
                sw.Flush();
                sw.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(resourceManager.GetString("strErrorUpdateAdsglob"), ex.Message));
            }
        }

        /// <summary>Method to format the location name.</summary>
        /// <param name="locationName">Location name.</param>
        /// <returns>The formatted location name.</returns>
        private string SplitLocationName(string locationName)
        {
            // result stays null until the first part is added, so the backslash is placed only
            // between parts. For example, "NorthStreet_Manhole12" becomes "NorthStr\Manhole1".
            string result = null;
            string[] partNames = locationName.Split(new char[] { '_' });
            string partName = null;
            foreach (string str in partNames)
            {
                if (result != null)
                {
                    result += "\\";
                }
                partName = str;
                // Each underscore-separated part is cut to its first 8 characters, while parts of
                // 8 or fewer characters are kept whole.
                if (str.Length > 8)
                {
                    partName = str.Remove(8, str.Length - 8);
                }
                result += partName;
            }
            // An empty name splits into a single empty part, and null plus "" gives "", so the
            // result is an empty string rather than null.
            return result;
        }

        /// <summary>Method to create a short path/file name.</summary>
        /// <param name="longFileName">Long path/file name to shorten.</param>
        /// <returns>The shortened path/file name.</returns>
        private string GetShortName(string longFileName)
        {
            // The 1024-character buffer caps the length of the short path that GetShortPathName
            // can write back.
            const int bufferSize = 1024;
            StringBuilder shortNameBuffer = new StringBuilder(bufferSize);
            try
            {
                GetShortPathName(longFileName, shortNameBuffer, bufferSize);
            }
            catch (TypeLoadException)
            {
                // No GetShortPathName (Mono off Windows): no short names there, so the long one stands.
                return longFileName;
            }
            return shortNameBuffer.ToString();
        }

        /// <summary>Method to load the locations to the archive.</summary>
        /// <returns>The list of locations to the archive.</returns>
        private ArchiveLocations LoadLocationsToArchive()
        {
            // A missing archive.xml gives an empty ArchiveLocations, so callers can add to it and
            // save it without checking for a first run.
            ArchiveLocations result = null;
            string path = string.Format(@"{0}\archive.xml", userFolder);
            if (File.Exists(path))
            {
                StreamReader reader = null;
                XmlSerializer xmlSerializer = null;

                try
                {
                    xmlSerializer = new XmlSerializer(typeof(ArchiveLocations));

                    if (xmlSerializer != null)
                    {
                        // FileShare.None keeps other handles from opening archive.xml while it is
                        // being read.
                        FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None);
                        reader = new StreamReader(fileStream);
                        result = (ArchiveLocations)xmlSerializer.Deserialize(reader);
                    }
                }
                catch (Exception ex)
                {
                    // The error is shown here and then rethrown. Callers that catch it, such as
                    // AddLocationToArchive, show a second message of their own.
                    MessageBox.Show(string.Format(resourceManager.GetString("strErrorAddLocationArchive"), ex.Message));
                    throw;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            else
            {
                result = new ArchiveLocations();
            }
            return result;
        }

        /// <summary>Method to save the locations to the archive.</summary>
        /// <param name="locs">Locations to save into the archive file.</param>
        private void SaveLocationsToArchive(ArchiveLocations locs)
        {

            string path = string.Format(@"{0}\archive.xml", userFolder);
            StreamWriter writer = null;
            XmlSerializer xmlSerializer = null;

            try
            {
                xmlSerializer = new XmlSerializer(typeof(ArchiveLocations));

                if (xmlSerializer != null)
                {
                    // FileMode.Create replaces the whole archive.xml with the list passed in, so
                    // callers must pass the full list they loaded and not just new entries.
                    FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
                    writer = new StreamWriter(fileStream);
                    xmlSerializer.Serialize(writer, locs);
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped in an ApplicationException carrying a localized message.
                // Both AddLocationToArchive overloads and Archive catch it and display it.
                throw new ApplicationException(string.Format(resourceManager.GetString("strErrorSaveLocsArchive"), ex.Message));
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>Method to clear the locations to the archive.</summary>
        private void ClearLocationsToArchive()
        {
            try
            {
                string path = string.Format(@"{0}\archive.xml", userFolder);
                if (File.Exists(path))
                {
                    // Deleting archive.xml empties the pending archive list, and the next load
                    // starts again from an empty ArchiveLocations.
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(string.Format(resourceManager.GetString("strErrorClearLocsArchive"), ex.Message));
            }
        }

        /// <summary>Method to add a location to the archive.</summary>
        /// <param name="loc">Location to save into the archive file.</param>
        private void AddLocationToArchive(Location loc)
        {
            try
            {
                // The archive list is updated by a full load-modify-save cycle on archive.xml, so
                // every call rereads and rewrites the file.
                ArchiveLocations locs = LoadLocationsToArchive();
                ArchiveLocation archLoc = new ArchiveLocation(DateTime.Now, loc.LocationName);
                // If the list already holds an entry that ArchiveLocations.IndexOf matches to the
                // new one, that stored entry is kept. Otherwise the new entry, stamped with the
                // current time, is appended.
                int index = locs.IndexOf(archLoc);
                if (index != -1)
                {
                    archLoc = (ArchiveLocation)locs[index];
                }
                else
                {
                    locs.Add(archLoc);
                }
                // This overload records only the location itself. The data files and confirmation
                // flag are added by the four-argument overload.
                SaveLocationsToArchive(locs);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Method to add a location to the archive.</summary>
        /// <param name="loc">Location to save into the archive file.</param>
        /// <param name="binFile">Bin/Dat data file name to archive.</param>
        /// <param name="csvFile">CSV data file name to archive.</param>
        /// <param name="confirmation">True if confirmation for monitoring point files were requested, otherwise false.</param>
        private void AddLocationToArchive(Location loc, string binFile, string csvFile, bool confirmation)
        {
            try
            {
                ArchiveLocations locs = LoadLocationsToArchive();
                ArchiveLocation archLoc = new ArchiveLocation(DateTime.Now, loc.LocationName);
                // Reusing the matched stored entry means file names added now accumulate onto the
                // lists saved by earlier calls.
                int index = locs.IndexOf(archLoc);
                if (index != -1)
                {
                    archLoc = (ArchiveLocation)locs[index];
                }
                else
                {
                    locs.Add(archLoc);
                }

                // A data file is recorded only if it exists now and is not already in the list, so
                // repeated collections of the same file add it once.
                if (File.Exists(binFile))
                {
                    if (!archLoc.BinFiles.Contains(binFile))
                    {
                        archLoc.BinFiles.Add(binFile);
                    }
                }
                if (File.Exists(csvFile))
                {
                    if (!archLoc.CsvFiles.Contains(csvFile))
                    {
                        archLoc.CsvFiles.Add(csvFile);
                    }
                }

                // The confirmation flag can only be set here, never cleared. Once any call passes
                // true, the entry keeps it until the archive list is cleared.
                if (confirmation)
                {
                    archLoc.Confirmation = true;
                }

                SaveLocationsToArchive(locs);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Method to archive location based on user call or archive definition in memory.</summary>
        private void Archive()
        {
            // fileName always holds the file most recently being added, so the error message at
            // the end can name the file where archiving stopped.
            string fileName = null;
            try
            {
                ArchiveLocations locs = LoadLocationsToArchive();
                // An empty list creates no zip, but execution still reaches
                // ClearLocationsToArchive and the success status below.
                if (locs.Count > 0)
                {
                    const string MON_DATE = "MMMddyy HHmmss";
                    // The zip is named from the current time down to the second, with a month
                    // abbreviation from the current culture. Two archives made within the same
                    // second therefore get the same name, which triggers the overwrite prompt.
                    string path = string.Format(@"{0}\GARVOVAN {1}.zip", settings.DataPath, DateTime.Now.ToString(MON_DATE));
                    if (File.Exists(path))
                    {
                        if (MessageBox.Show(string.Format(resourceManager.GetString("strArchiveExists"), path), resourceManager.GetString("strWarningArchiveExists"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            // Declining the overwrite returns before ClearLocationsToArchive, so
                            // the pending list in archive.xml is kept for the next attempt.
                            return;
                        }
                        else
                        {
                            File.Delete(path);
                        }
                    }
                    ZipFile zipFile = new ZipFile(path);

                    foreach (ArchiveLocation archLoc in locs)
                    {
                        // Archive entries whose name no longer matches a known location are
                        // skipped silently, and they are still cleared with the rest.
                        Location loc = monConfig.GetLocation(archLoc.LocationName);
                        if (loc != null)
                        {
                            string locFolder = Path.GetDirectoryName(loc.ConfigFile);
                            string entryName = loc.LocationName;

                            //archive monitor lif file
                            fileName = loc.ConfigFile;
                            // In DotNetZip the second AddFile argument is the folder inside the
                            // zip, so every file of a location goes under a folder named after
                            // that location.
                            zipFile.AddFile(loc.ConfigFile, entryName);

                            //archive data files
                            ArrayList temp = new ArrayList();
                            foreach (string fn in archLoc.BinFiles)
                            {
                                if (File.Exists(fn))
                                {
                                    if (!temp.Contains(fn))
                                    {
                                        fileName = fn;
                                        zipFile.AddFile(fn, entryName);
                                        temp.Add(fn);
                                    }
                                }
                            }
                            temp = new ArrayList();
                            foreach (string fn in archLoc.CsvFiles)
                            {
                                if (File.Exists(fn))
                                {
                                    if (!temp.Contains(fn))
                                    {
                                        fileName = fn;
                                        zipFile.AddFile(fn, entryName);
                                        temp.Add(fn);
                                    }
                                }
                            }
                            temp = null;

                            //archive confirmations
                            if (archLoc.Confirmation)
                            {
                                // Confirmation files are added by data type. CSV output adds
                                // confirm.csv, Bin/Dat output adds profile_calib.pal, and Both
                                // adds whichever of the two exists.
                                if (settings.DataType == DataType.Both || settings.DataType == DataType.CSV)
                                {
                                    string fn = string.Format(@"{0}\confirm.csv", locFolder);
                                    if (File.Exists(fn))
                                    {
                                        fileName = fn;
                                        zipFile.AddFile(fn, entryName);
                                    }
                                }
                                if (settings.DataType == DataType.Both || settings.DataType == DataType.BinDat)
                                {
                                    string fn = string.Format(@"{0}\profile_calib.pal", locFolder);
                                    if (File.Exists(fn))
                                    {
                                        fileName = fn;
                                        zipFile.AddFile(fn, entryName);
                                    }
                                }
                            }

                            //archive other monitoring point files
                            fileName = string.Format(@"{0}\SILT.DAT", locFolder);
                            if (File.Exists(fileName))
                            {
                                zipFile.AddFile(fileName, entryName);
                            }
                            fileName = string.Format(@"{0}\VGAIN.DAT", locFolder);
                            if (File.Exists(fileName))
                            {
                                zipFile.AddFile(fileName, entryName);
                            }
                            // The second sensor's files are checked from the archived location's own
                            // config file, not from the location currently loaded in the form.
                            GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor archMon = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(loc.ConfigFile);
                            // The .M02 files of a second monitoring point are added only when the
                            // location's config lists more than one installation.
                            if (archMon != null && archMon.Installations != null && archMon.Installations.Count > 1) //dual sensor
                            {
                                fileName = string.Format(@"{0}\SILT.M02", locFolder);
                                if (File.Exists(fileName))
                                {
                                    zipFile.AddFile(fileName, entryName);
                                }
                                fileName = string.Format(@"{0}\VGAIN.M02", locFolder);
                                if (File.Exists(fileName))
                                {
                                    zipFile.AddFile(fileName, entryName);
                                }
                            }
                            fileName = string.Format(@"{0}\PRESSK.DAT", locFolder);
                            if (File.Exists(fileName))
                            {
                                zipFile.AddFile(fileName, entryName);
                            }
                            fileName = string.Format(@"{0}\PRESSK2.DAT", locFolder);
                            if (File.Exists(fileName))
                            {
                                zipFile.AddFile(fileName, entryName);
                            }

                            //archive log files
                            DateTime fromDate = new DateTime(archLoc.CreatedAt.Year, archLoc.CreatedAt.Month, 1);
                            string[] locFiles = Directory.GetFiles(locFolder, "*.xml");
                            // Prefix matching ignores case and uses a fixed en-US culture, so the
                            // same files match whatever the machine's culture is.
                            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
                            foreach (string fn in locFiles)
                            {
                                string name = Path.GetFileName(fn);
                                if (name.StartsWith("ActivateLogs", true, ci) || name.StartsWith("CollectLogs", true, ci) || name.StartsWith("DiagnosticReadings", true, ci) ||
                                    name.StartsWith("FirmwareDownloads", true, ci) || name.StartsWith("MonitorStatus", true, ci) || name.StartsWith("PowerSaving", true, ci) ||
                                    name.StartsWith("SetTime", true, ci) || name.StartsWith("Deactivate", true, ci))
                                {
                                    // For a name such as CollectLogs-05-YYYY.xml, the text after
                                    // the first hyphen, minus the four-character ".xml", must
                                    // parse exactly as MM-yyyy. A name with a different form is
                                    // skipped.
                                    string date = name.Substring(name.IndexOf('-') + 1);
                                    date = date.Substring(0, date.Length - 4); //remove .xml
                                    DateTime dt = DateTime.Now;
                                    if (DateTime.TryParseExact(date, "MM-yyyy", ci, DateTimeStyles.None, out dt))
                                    {
                                        if (dt >= fromDate)
                                        {
                                            fileName = fn;
                                            zipFile.AddFile(fn, entryName);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The zip is written only when Save runs, so a failure while adding files
                    // leaves no archive on disk.
                    zipFile.Save();
                }
                // The list is cleared after a successful save or when it was empty. If this step
                // throws, the catch below reports it as an archive error.
                ClearLocationsToArchive();
                SetStatus(resourceManager.GetString("strArchiveSuccess"));
            }
            catch (Exception ex)
            {
                // The message includes the last file that was attempted, which helps find the file
                // that failed.
                MessageBox.Show(string.Format(resourceManager.GetString("strArchiveError"), ex.Message, fileName));
            }
        }

        /// <summary>Method to update the currently selected location.</summary>
        private void UpdateLocation()
        {
            // With no location selected, the name typed into monConfig is used to create a new
            // location instead of updating one.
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

        /// <summary>Method to load the location information into the monitor configuration and monitoring point configurations.</summary>
        /// <param name="loc">The location to load.</param>
        /// <param name="mode">New or existing configuration.</param>
        private void LoadLocationInfo(Location loc, LocationMode mode)
        {
            try
            {
                // Both monitoring point controls are cleared first, so devices from the previously
                // loaded location cannot carry over.
                monPtConfig1.ClearDevices();
                monPtConfig2.ClearDevices();
                GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor m = null;
                if (loc != null && File.Exists(loc.ConfigFile))
                {
                    m = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(loc.ConfigFile);
                }
                // m stays null for a null location or a missing config file, and LoadMonitorInfo
                // receives that null together with the mode.
                monConfig.LoadMonitorInfo(m, mode);

                // The monitor type is taken from monConfig after it has loaded, and it is stored
                // in lastMonType before the device list and enabled functions are set from it.
                MonitorType type = (MonitorType)monConfig.Series;
                lastMonType = type;
                this.GetSeriesDevices(type, monConfig.Connect);
                EnableFunctions(type);

                string locationName = monConfig.LocationName;
                // A monitor that was read but has no Installations list takes the defaults branch
                // below, just like a missing config file.
                if (m != null && m.Installations != null)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        MonitoringPointConfiguration monPtConfig = i == 0 ? monPtConfig1 : monPtConfig2;
                        Installation installation = null;
                        // A config with a single installation still loads the second control, but
                        // with a null installation.
                        if (i < m.Installations.Count)
                        {
                            installation = m.Installations[i];
                        }
                        monPtConfig.LoadMonitoringPointInfo(m, installation, type);
                        monPtConfig.LocationName = locationName;
                    }
                }
                else
                {
                    // With no config, point 1 gets the default devices for the monitor type,
                    // TritonPlus also gets its depth-velocity sensors, and both points get
                    // coordinates of zero.
                    monPtConfig1.LoadMonitoringPointInfo(null, null, type);
                    monPtConfig1.Devices = GetDefaultDevices(type);
                    if (type == MonitorType.TritonPlus)
                    {
                        monPtConfig1.LoadDepthVelocitySensors();
                    }
                    monPtConfig2.LoadMonitoringPointInfo(null, null, type);
                    monPtConfig1.LocationName = locationName;
                    monPtConfig2.LocationName = locationName;
                    monPtConfig1.Latitude = 0;
                    monPtConfig2.Latitude = 0;
                    monPtConfig1.Longitude = 0;
                    monPtConfig2.Longitude = 0;
                }

                // The Advanced button is enabled here only when there is no open connection and
                // the location's connection type is Bluetooth. It is never disabled here.
                if (conn == null)
                {
                    if (monConfig.Connect == GARVOVAN.Profile.Utilities.Core.ConnectionType.Bluetooth)
                    {
                        buttonAdvanced.Enabled = true;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(string.Format("Error loading location: {0}", ex.Message));
            }
        }

        /// <summary>Method to create a location.</summary>
        private void CreateLocation()
        {
            // The new location takes the name currently entered in monConfig, and null is passed
            // for the config file.
            string locationName = monConfig.LocationName;
            CreateLocation(locationName, null);
        }

        /// <summary>Method to create a location.</summary>
        /// <param name="locationName">The new location name.</param>
        /// <param name="ConfigFile">The path for the location.</param>
        private void CreateLocation(string locationName, string ConfigFile)
        {
            // A null or empty name is rejected with a message and nothing is created.
            if (locationName == null || locationName.Length == 0)
            {
                MessageBox.Show("Please enter a location name");
                return;
            }
            string existingLocationName = null;
            // A clash is reported with the config path derived from the name and the location name
            // stored in that file.
            if (!ValidateLocationName(locationName, out existingLocationName))
            {
                string configFile = CreateConfigName(locationName, false);
                MessageBox.Show(string.Format("The location name {0} conflicts with the config file {1} for location {2}.  Please enter a new name", locationName, configFile, existingLocationName));
                return;
            }

            // The check is taken before the new location is selected. If the monitor is an Echo
            // reached over USB, the connection is set back to USB after the selection change
            // below.
            bool TritonToEcho = GetMonitorType() == MonitorType.Echo && monConfig.Connect == GARVOVAN.Profile.Utilities.Core.ConnectionType.USB;

            Location loc = new Location(locationName, ConfigFile);
            AddLocationToList(loc);
            monConfig.SelectedLocation = loc;
            // The location-changed handler is called directly for the new selection, so the form
            // loads it even if setting SelectedLocation fired no event.
            MonConfigLocChanged(monConfig.SelectedLocation);

            if (TritonToEcho)
            {
                monConfig.Connect = GARVOVAN.Profile.Utilities.Core.ConnectionType.USB;
            }
        }

        /// <summary>Method to validate the new location name.</summary>
        /// <param name="locationName">An entered location name.</param>
        /// <param name="lifLocName">Location name valid or conflicted with the lif file.</param>
        /// <returns>True if valid, otherwise false.</returns>
        private bool ValidateLocationName(string locationName, out string lifLocName)
        {
            bool valid = true;
            lifLocName = null;
            // The name is valid if no config file exists yet for it. If one exists, the monitor
            // name stored in it must match the entered name, ignoring case; for example, "SiteA"
            // against a stored "SITEA" is valid.
            string configFile = CreateConfigName(locationName, false);
            if (File.Exists(configFile))
            {
                GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor m = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(configFile);
                lifLocName = m.Name;
                if (lifLocName.ToUpper() != locationName.ToUpper())
                {
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>Method to add a location to a list.</summary>
        /// <param name="loc">The location to add.</param>
        private void AddLocationToList(Location loc)
        {
            List<Location> locations = monConfig.Locations;
            // A new list is built and sorted by LocationName and then assigned, rather than adding
            // to the list held by monConfig.
            List<Location> loc1 = new List<Location>();

            if (locations != null)
            {
                loc1.AddRange(locations);
            }
            loc1.Add(loc);
            loc1 = loc1.OrderBy(l => l.LocationName).ToList();

            bool subed = false;
            // The handler is detached while the new list is assigned and reattached only if it had
            // been attached, so the subscription state is the same afterwards.
            if (monConfig.IsLocationChangedSubscribed)
            {
                subed = true;
                monConfig.UnsubscribeLocationChanged();
            }
            monConfig.Locations = loc1;
            if (subed)
            {
                monConfig.locationChanged += new LocationChanged(MonConfigLocChanged);
            }

            // When the list was null or empty before this call, the handler is run for the added
            // location so that it gets loaded as the first one.
            if (locations == null || locations.Count == 0) //first time
            {
                MonConfigLocChanged(loc);
            }
        }

        /// <summary>Method to update a location.</summary>
        /// <param name="loc">The location to update.</param>
        private void UpdateLocation(Location loc)
        {
            // "NEW_LOC" is reserved whatever its case. The exception goes to the caller, because
            // this overload has no catch.
            if (loc.LocationName.ToUpper() == "NEW_LOC")
            {
                throw new Exception(string.Format("{0} is a reserved name for a new location.  Please enter a new name", loc.LocationName));
            }
            // A missing or nonexistent config path is replaced with the one derived from the
            // location name before anything is written.
            if (loc.ConfigFile == null || !File.Exists(loc.ConfigFile))
            {
                string configFile = CreateConfigName(loc.LocationName, true);
                loc.ConfigFile = configFile;
            }
            // The configuration is generated from the current form state under the location's
            // name, written to its config file, and then the location is added to the archive
            // list.
            GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor m = GenerateConfiguration(loc.LocationName);
            m.WriteXml(loc.ConfigFile);
            AddLocationToArchive(loc);
        }
    }
}
