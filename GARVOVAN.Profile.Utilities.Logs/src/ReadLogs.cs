/*
 * Reads monthly XML log files from a folder and turns them into typed log collections. Each kind
 * of log has its own file-name stem and its own XmlSerializer root type, picked by a switch on
 * CommunicationLogs. Names are built as stem, a dash, a month-year stamp in MM-yyyy form, and
 * ".xml". Two methods load a single month: one uses the current clock, the other a caller-supplied
 * stamp. A third loads every matching file in the folder, merges them and sorts the result. Any
 * failure is rethrown as a plain Exception whose message starts with the path involved.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Holds no state; all three readers are static, so an instance is never needed.
    /// </summary>
    public class ReadLogs
    {
		#region Constructor

		/// <summary>
		/// Empty constructor; nothing to set up because every method is static.
		/// </summary>
		public ReadLogs()
		{
		}

		#endregion

        #region Public Methods

        /// <summary>
        /// Loads the file for the current month of the given log kind, or returns null when there
        /// is no such file or the kind has no case below. WriteLogs.WriteLogsFile depends on that
        /// null to know it must start a new collection.
        /// </summary>
        public static Logs ReadXmlLogsFile(CommunicationLogs type, string locationFolder)
        {
            Logs communicationLogs = null;
            StreamReader streamReader = null;
            XmlSerializer xmlLogsSerializer = null;
            // A literal backslash is used as the separator, so the folder should be passed without
            // a trailing separator or the path will contain two.
            string filePath = locationFolder + @"\";

            try
            {
                // Each case sets two things that must stay paired: the file-name stem and the
                // concrete collection type used as the XML root. A kind not listed leaves the
                // serializer null, and the method then returns null without touching the disk.
                switch (type)
                {
                    case CommunicationLogs.Calibration:
                        filePath += "Calibrations";
                        xmlLogsSerializer = new XmlSerializer(typeof(Calibrations));
                        break;

                    case CommunicationLogs.DepthConfirmation:
                        filePath += "DepthConfirmations";
                        xmlLogsSerializer = new XmlSerializer(typeof(DepthConfirmations));
                        break;

                    case CommunicationLogs.DiagnosticReading:
                        filePath += "DiagnosticReadings";
                        xmlLogsSerializer = new XmlSerializer(typeof(DiagnosticReadings));
                        break;
						
                    case CommunicationLogs.Activate:
                        filePath += "ActivateLogs";
                        xmlLogsSerializer = new XmlSerializer(typeof(ActivateLogs));
                        break;

                    case CommunicationLogs.Deactivate:
                        filePath += "DeactivateLogs";
                        xmlLogsSerializer = new XmlSerializer(typeof(DeactivateLogs));
                        break;

					case CommunicationLogs.SetTime:
						filePath += "SetTimeLogs";
						xmlLogsSerializer = new XmlSerializer(typeof(SetTimeLogs));
						break;
					
					case CommunicationLogs.TcpIpStatus:
						filePath += "TcpIpStatusLogs";
						xmlLogsSerializer = new XmlSerializer(typeof(TcpIpStatusLogs));
						break;
					
					case CommunicationLogs.Collect:
                        filePath += "CollectLogs";
                        xmlLogsSerializer = new XmlSerializer(typeof(CollectLogs));
                        break;

					case CommunicationLogs.Comment:
						filePath += "Comments";
						xmlLogsSerializer = new XmlSerializer(typeof(Comments));
						break;
					
					case CommunicationLogs.Checklist:
                        filePath += "Checklists";
                        xmlLogsSerializer = new XmlSerializer(typeof(Checklists));
                        break;

                    case CommunicationLogs.VelocityProfile:
                        filePath += "VelocityProfiles";
                        xmlLogsSerializer = new XmlSerializer(typeof(VelocityProfiles));
                        break;

                    case CommunicationLogs.WeirConfirmation:
                        filePath += "WeirConfirmations";
                        xmlLogsSerializer = new XmlSerializer(typeof(WeirConfirmations));
                        break;

					case CommunicationLogs.SiteVisit:
						filePath += "SiteVisits";
						xmlLogsSerializer = new XmlSerializer(typeof(SiteVisits));
						break;
					
					// The stem here is "FirmwareDownloads" while the type is FirmwareDownloadLogs;
					// stems and types are not named alike, so copy both from the writer when
					// adding a kind.
					case CommunicationLogs.FirmwareDownload:
						filePath += "FirmwareDownloads";
						xmlLogsSerializer = new XmlSerializer(typeof(FirmwareDownloadLogs));
						break;
					
					case CommunicationLogs.FlowSharkConfiguration:
						filePath += "FlowSharkConfigurations";
						xmlLogsSerializer = new XmlSerializer(typeof(FlowSharkConfigurations));
						break;
					
					case CommunicationLogs.TritonConfiguration:
						filePath += "TritonConfigurations";
						xmlLogsSerializer = new XmlSerializer(typeof(TritonConfigurations));
						break;
					
					case CommunicationLogs.EchoConfiguration:
					    filePath += "EchoConfigurations";
					    xmlLogsSerializer = new XmlSerializer(typeof(EchoConfigurations));
					    break;
						
					// The file stem is "PowerSavingConfigurations" even though the enum member and
					// type are named PowerSaving and PowerSavingLogs.
					case CommunicationLogs.PowerSaving:
					    filePath += "PowerSavingConfigurations";
					    xmlLogsSerializer = new XmlSerializer(typeof(PowerSavingLogs));
					    break;
						
					case CommunicationLogs.MonitorStatus:
						filePath += "MonitorStatus";
						xmlLogsSerializer = new XmlSerializer(typeof(MonitorStatusLogs));
						break;
				}

                filePath += "-";
                // MM-yyyy gives a two-digit month, a dash and a four-digit year, so a file name
                // looks like Calibrations-MM-yyyy.xml. The month comes from the local clock at
                // call time.
                filePath += DateTime.Now.ToString(@"MM-yyyy");
                filePath += ".xml";

                // A missing file is not an error: the method falls through and returns null.
                if (xmlLogsSerializer != null && File.Exists(filePath))
                {
                    // FileShare.None makes the open fail if any other handle has the file open,
                    // including a writer; that failure surfaces through the catch below.
                    streamReader = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None));
                    // Deserialize returns object, so the cast requires each root type in the
                    // switch to derive from Logs.
                    communicationLogs = (Logs)xmlLogsSerializer.Deserialize(streamReader);
                }
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception with the path and messages folded into the text,
                // so callers lose the original exception type and can only inspect the message.
                if (ex.InnerException != null)
                {
                    throw new Exception(string.Format("{0}: {1} - {2}", filePath, ex.Message, ex.InnerException.Message));
                }

                throw new Exception(string.Format("{0}: {1}", filePath, ex.Message));
            }
            finally
            {
                // Closing in finally releases the exclusive file handle whether deserialization
                // succeeded or threw.
                streamReader?.Close();
            }

            return communicationLogs;
        }

        /// <summary>
        /// Same as the clock-based overload except the month-year part of the name comes from
        /// monthYearString. It is used as given with no check, so it must match the MM-yyyy stamp
        /// the writer produces, or no file is found and null is returned.
        /// </summary>
        public static Logs ReadXmlLogsFile(string monthYearString, CommunicationLogs type, string locationFolder)
        {
            Logs communicationLogs = null;
            StreamReader streamReader = null;
            XmlSerializer xmlLogsSerializer = null;
            string filePath = locationFolder + @"\";

            try
            {
                switch (type)
                {
                    case CommunicationLogs.Calibration:
                        filePath += "Calibrations";
                        xmlLogsSerializer = new XmlSerializer(typeof(Calibrations));
                        break;

                    case CommunicationLogs.DepthConfirmation:
                        filePath += "DepthConfirmations";
                        xmlLogsSerializer = new XmlSerializer(typeof(DepthConfirmations));
                        break;

                    case CommunicationLogs.DiagnosticReading:
                        filePath += "DiagnosticReadings";
                        xmlLogsSerializer = new XmlSerializer(typeof(DiagnosticReadings));
                        break;
						
                    case CommunicationLogs.Activate:
                        filePath += "ActivateLogs";
                        xmlLogsSerializer = new XmlSerializer(typeof(ActivateLogs));
                        break;

                    case CommunicationLogs.Deactivate:
                        filePath += "DeactivateLogs";
                        xmlLogsSerializer = new XmlSerializer(typeof(DeactivateLogs));
                        break;

                    case CommunicationLogs.Collect:
                        filePath += "CollectLogs";
                        xmlLogsSerializer = new XmlSerializer(typeof(CollectLogs));
                        break;

                    case CommunicationLogs.SetTime:
                        filePath += "SetTimeLogs";
                        xmlLogsSerializer = new XmlSerializer(typeof(SetTimeLogs));
                        break;
					
					case CommunicationLogs.TcpIpStatus:
						filePath += "TcpIpStatusLogs";
						xmlLogsSerializer = new XmlSerializer(typeof(TcpIpStatusLogs));
						break;

					case CommunicationLogs.Comment:
						filePath += "Comments";
						xmlLogsSerializer = new XmlSerializer(typeof(Comments));
						break;
					
					case CommunicationLogs.Checklist:
                        filePath += "Checklists";
                        xmlLogsSerializer = new XmlSerializer(typeof(Checklists));
                        break;

                    case CommunicationLogs.VelocityProfile:
                        filePath += "VelocityProfiles";
                        xmlLogsSerializer = new XmlSerializer(typeof(VelocityProfiles));
                        break;

                    case CommunicationLogs.WeirConfirmation:
                        filePath += "WeirConfirmations";
                        xmlLogsSerializer = new XmlSerializer(typeof(WeirConfirmations));
                        break;

					case CommunicationLogs.SiteVisit:
						filePath += "SiteVisits";
						xmlLogsSerializer = new XmlSerializer(typeof(SiteVisits));
						break;
					
					case CommunicationLogs.FirmwareDownload:
						filePath += "FirmwareDownloads";
						xmlLogsSerializer = new XmlSerializer(typeof(FirmwareDownloadLogs));
						break;
					
					case CommunicationLogs.FlowSharkConfiguration:
						filePath += "FlowSharkConfigurations";
						xmlLogsSerializer = new XmlSerializer(typeof(FlowSharkConfigurations));
						break;
					
					case CommunicationLogs.TritonConfiguration:
						filePath += "TritonConfigurations";
						xmlLogsSerializer = new XmlSerializer(typeof(TritonConfigurations));
						break;
					
					case CommunicationLogs.EchoConfiguration:
					    filePath += "EchoConfigurations";
					    xmlLogsSerializer = new XmlSerializer(typeof(EchoConfigurations));
					    break;
						
					case CommunicationLogs.PowerSaving:
					    filePath += "PowerSavingConfigurations";
					    xmlLogsSerializer = new XmlSerializer(typeof(PowerSavingLogs));
					    break;
						
					case CommunicationLogs.MonitorStatus:
						filePath += "MonitorStatus";
						xmlLogsSerializer = new XmlSerializer(typeof(MonitorStatusLogs));
						break;
				}

                filePath += "-";
                // The stamp is inserted between the dash and the extension verbatim.
                filePath += monthYearString;
                filePath += ".xml";

                // As in the other overload, an absent file or an unlisted kind yields null, not an
                // exception.
                if (xmlLogsSerializer != null && File.Exists(filePath))
                {
                    streamReader = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None));
                    communicationLogs = (Logs)xmlLogsSerializer.Deserialize(streamReader);
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    throw new Exception(string.Format("{0}: {1} - {2}", filePath, ex.Message, ex.InnerException.Message));
                }

                throw new Exception(string.Format("{0}: {1}", filePath, ex.Message));
            }
            finally
            {
                streamReader?.Close();
            }

            return communicationLogs;
        }

        /// <summary>
        /// Loads every file of one log kind in the folder, across all months, into one collection
        /// and sorts it. For a listed kind the result is never null: with no matching files it is
        /// an empty collection. An unlisted kind returns null.
        /// </summary>
        public static Logs ReadAllXmlLogsFile(CommunicationLogs type, string locationFolder)
        {
            Logs communicationLogs = null;
            StreamReader streamReader = null;
            XmlSerializer xmlLogsSerializer = null;
            // Stays null until the first file is opened, so an error before that, such as a
            // missing folder, yields a message that starts with ": ".
            string filePath = null; 

            try
            {
                // Filters are the file-name stem followed by a wildcard, so they match every
                // month's file for that kind.
                string filter = string.Empty;

                switch (type)
                {
                    case CommunicationLogs.Calibration:
                        filter = "Calibrations*.xml";
                        // The empty collection is created up front so that a folder with no
                        // matching files still returns an empty result.
                        communicationLogs = new Calibrations();
                        xmlLogsSerializer = new XmlSerializer(typeof(Calibrations));
                        break;

                    case CommunicationLogs.DepthConfirmation:
                        filter = "DepthConfirmations*.xml";
                        xmlLogsSerializer = new XmlSerializer(typeof(DepthConfirmations));
                        communicationLogs = new DepthConfirmations();
                        break;

                    case CommunicationLogs.DiagnosticReading:
                        filter = "DiagnosticReadings*.xml";
                        xmlLogsSerializer = new XmlSerializer(typeof(DiagnosticReadings));
                        communicationLogs = new DiagnosticReadings();
                        break;
						
                    case CommunicationLogs.Activate:
                        filter = "ActivateLogs*.xml";
                        xmlLogsSerializer = new XmlSerializer(typeof(ActivateLogs));
                        communicationLogs = new ActivateLogs();
                        break;

                    case CommunicationLogs.Deactivate:
                        filter = "DeactivateLogs*.xml";
                        xmlLogsSerializer = new XmlSerializer(typeof(DeactivateLogs));
                        communicationLogs = new DeactivateLogs();
                        break;

                    case CommunicationLogs.Collect:
                        filter = "CollectLogs*.xml";
                        xmlLogsSerializer = new XmlSerializer(typeof(CollectLogs));
                        communicationLogs = new CollectLogs();
                        break;

                    case CommunicationLogs.SetTime:
                        filter = "SetTimeLogs*.xml";
                        xmlLogsSerializer = new XmlSerializer(typeof(SetTimeLogs));
                        communicationLogs = new SetTimeLogs();
                        break;
					
					case CommunicationLogs.TcpIpStatus:
						filter = "TcpIpStatusLogs*.xml";
						xmlLogsSerializer = new XmlSerializer(typeof(TcpIpStatusLogs));
						communicationLogs = new TcpIpStatusLogs();
						break;

					case CommunicationLogs.Comment:
						filter = "Comments*.xml";
						xmlLogsSerializer = new XmlSerializer(typeof(Comments));
						communicationLogs = new Comments();
						break;
					
					case CommunicationLogs.Checklist:
                        filter = "Checklists*.xml";
                        xmlLogsSerializer = new XmlSerializer(typeof(Checklists));
                        communicationLogs = new Checklists();
                        break;

                    case CommunicationLogs.VelocityProfile:
                        filter = "VelocityProfiles*.xml";
                        xmlLogsSerializer = new XmlSerializer(typeof(VelocityProfiles));
                        communicationLogs = new VelocityProfiles();
                        break;

                    case CommunicationLogs.WeirConfirmation:
                        filter = "WeirConfirmations*.xml";
                        xmlLogsSerializer = new XmlSerializer(typeof(WeirConfirmations));
                        communicationLogs = new WeirConfirmations();
                        break;

					case CommunicationLogs.SiteVisit:
						filter = "SiteVisits*.xml";
						xmlLogsSerializer = new XmlSerializer(typeof(SiteVisits));
						communicationLogs = new SiteVisits();
						break;
					
					case CommunicationLogs.FirmwareDownload:
						filter = "FirmwareDownloads*.xml";
						xmlLogsSerializer = new XmlSerializer(typeof(FirmwareDownloadLogs));
						communicationLogs = new FirmwareDownloadLogs();
						break;
					
					case CommunicationLogs.FlowSharkConfiguration:
						filter = "FlowSharkConfigurations*.xml";
						xmlLogsSerializer = new XmlSerializer(typeof(FlowSharkConfigurations));
						communicationLogs = new FlowSharkConfigurations();
						break;
					
					case CommunicationLogs.TritonConfiguration:
						filter = "TritonConfigurations*.xml";
						xmlLogsSerializer = new XmlSerializer(typeof(TritonConfigurations));
						communicationLogs = new TritonConfigurations();
						break;
					
					case CommunicationLogs.EchoConfiguration:
					    filter = "EchoConfigurations*.xml";
					    xmlLogsSerializer = new XmlSerializer(typeof(EchoConfigurations));
					    communicationLogs = new EchoConfigurations();
					    break;
						
					case CommunicationLogs.PowerSaving:
					    // This filter uses the shorter prefix "PowerSaving", which still matches
					    // the "PowerSavingConfigurations-" files the writer creates, and also any
					    // other file starting with that prefix.
					    filter = "PowerSaving*.xml";
					    xmlLogsSerializer = new XmlSerializer(typeof(PowerSavingLogs));
					    communicationLogs = new PowerSavingLogs();
					    break;
						
					case CommunicationLogs.MonitorStatus:
						filter = "MonitorStatus*.xml";
						xmlLogsSerializer = new XmlSerializer(typeof(MonitorStatusLogs));
						communicationLogs = new MonitorStatusLogs();
						break;
				}

                // Both values are set together in every case, so this is false only for a kind
                // with no case.
                if (xmlLogsSerializer != null && communicationLogs != null)
                {
                    // Directory.GetFiles makes no promise about order, which is why the merged
                    // entries are sorted after the loop.
                    string[] files = Directory.GetFiles(locationFolder, filter);
                    foreach (string file in files)
                    {
                        // Records the current file so an error message names the file that failed.
                        filePath = file;
                        streamReader = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None));
                        Logs logs = (Logs)xmlLogsSerializer.Deserialize(streamReader);
                        // Each file's entries are appended to the shared collection; one bad file
                        // aborts the whole call through the catch.
                        communicationLogs.AddRange(logs);
                        // Each reader is closed before the next file is opened and then set to
                        // null so the finally block does not close it a second time.
                        streamReader.Close();
                        streamReader = null;
                    }

                    // Sorting happens once after all files are merged, so entries from different
                    // months end up in one ordered list.
                    communicationLogs.Sort();
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    throw new Exception(string.Format("{0}: {1} - {2}", filePath, ex.Message, ex.InnerException.Message));
                }

                throw new Exception(string.Format("{0}: {1}", filePath, ex.Message));
            }
            finally
            {
                // Only a reader left open by an exception mid-loop reaches this point non-null.
                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader = null;
                }
            }

            return communicationLogs;
        }
        #endregion
    }
}
