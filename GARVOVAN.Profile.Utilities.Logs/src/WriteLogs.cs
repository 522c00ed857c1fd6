/*
 * Appends log entries to monthly XML files and saves whole collections back to disk. Adding one
 * entry is a read-modify-write: the current month's file is loaded through ReadLogs, or a new
 * empty collection of the right type is created, the entry is added, and the full collection is
 * written out again. The file name uses the same stems and MM-yyyy stamp as ReadLogs, but the
 * stamp is taken from the first entry's DateTimeValue rather than from the clock.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Static writer for the per-kind log files; it has no state of its own.
    /// </summary>
    public class WriteLogs
    {

		#region Constructor

		/// <summary>
		/// Empty constructor; every method is static.
		/// </summary>
		public WriteLogs()
		{
		}

		#endregion

        #region Public Methods

        /// <summary>
        /// Adds one entry to this month's file for the given kind. The month read is the current
        /// clock month, while the month written is that of the collection's first entry, so the two
        /// name the same file only when that first entry falls in the current month.
        /// </summary>
        public static void WriteLogsFile(CommunicationLogs type, string locationFolder, Log log)
        {
            // Errors from reading, such as a file locked by another handle, propagate out of this
            // method before anything is written.
            Logs logs = ReadLogs.ReadXmlLogsFile(type, locationFolder);

            // A null result means no file exists yet for this month, so an empty collection of the
            // matching type is created; it must be the same type the serializer below expects.
            if (logs == null)
            {
                switch (type)
                {
                    case CommunicationLogs.DepthConfirmation:
                        logs = new DepthConfirmations();
                        break;

                    case CommunicationLogs.Calibration:
                        logs = new Calibrations();
                        break;

                    case CommunicationLogs.DiagnosticReading:
                        logs = new DiagnosticReadings();
                        break;

                    case CommunicationLogs.Collect:
                        logs = new CollectLogs();
                        break;

                    case CommunicationLogs.Activate:
                        logs = new ActivateLogs();
                        break;

                    case CommunicationLogs.Deactivate:
                        logs = new DeactivateLogs();
                        break;

                    case CommunicationLogs.VelocityProfile:
                        logs = new VelocityProfiles();
                        break;

                    case CommunicationLogs.Checklist:
                        logs = new Checklists();
                        break;

                    case CommunicationLogs.WeirConfirmation:
                        logs = new WeirConfirmations();
                        break;

					case CommunicationLogs.Comment:
						logs = new Comments();
						break;
					
					case CommunicationLogs.SiteVisit:
                        logs = new SiteVisits();
                        break;
					
					case CommunicationLogs.SetTime:
						logs = new SetTimeLogs();
						break;

					case CommunicationLogs.TcpIpStatus:
						logs = new TcpIpStatusLogs();
						break;

					case CommunicationLogs.FirmwareDownload:
						logs = new FirmwareDownloadLogs();
						break;
						
					case CommunicationLogs.FlowSharkConfiguration:
						logs = new FlowSharkConfigurations();
						break;
						
					case CommunicationLogs.TritonConfiguration:
						logs = new TritonConfigurations();
						break;
						
					case CommunicationLogs.EchoConfiguration:
					    logs = new EchoConfigurations();
					    break;
						
					case CommunicationLogs.PowerSaving:
					    logs = new PowerSavingLogs();
					    break;
						
					case CommunicationLogs.MonitorStatus:
						logs = new MonitorStatusLogs();
						break;
				}
            }

            // Still null only for a kind with no case, in which case the entry is dropped silently
            // and nothing is written.
            if (logs != null)
            {
                logs.Add(log);
                // Rewrites the whole file with the old entries plus the new one.
                WriteLogsFile(type, locationFolder, logs);
            }
        }

        /// <summary>
        /// Serializes a complete collection to the file for its kind and month, replacing any
        /// existing file.
        /// </summary>
        public static void WriteLogsFile(CommunicationLogs type, string locationFolder, Logs logs)
        {
            StreamWriter streamWriter = null;
            XmlSerializer xmlLogsSerializer = null;
            string filePath = locationFolder + @"\";

            try
            {
                // With a null or empty collection the stamp stays empty, giving a name such as
                // Calibrations-.xml.
                string dateMonthYear = string.Empty;
                if (logs != null && logs.Count > 0)
                {
                    // Only the first entry decides the month; later entries from other months are
                    // still written into the same file.
                    Log log = (Log)logs[0];
                    dateMonthYear += log.DateTimeValue.ToString(@"MM-yyyy");
                }

                // Stems and root types must match those in ReadLogs exactly, or files written here
                // will not be found or will fail to deserialize there.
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

                    case CommunicationLogs.Activate:
                        filePath += "ActivateLogs";
                        xmlLogsSerializer = new XmlSerializer(typeof(ActivateLogs));
                        break;

                    case CommunicationLogs.Deactivate:
                        filePath += "DeactivateLogs";
                        xmlLogsSerializer = new XmlSerializer(typeof(DeactivateLogs));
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

                // Produces stem-MM-yyyy.xml, the same shape ReadLogs looks for.
                filePath += "-";
                filePath += dateMonthYear;
                filePath += ".xml";

                // An unlisted kind leaves the serializer null, so no file is created or changed.
                if (xmlLogsSerializer != null)
                {
                    // FileMode.Create truncates an existing file, so the collection passed in must
                    // already hold every entry to keep. FileShare.None makes this fail while any
                    // reader has the file open.
                    streamWriter = new StreamWriter(new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None));
                    xmlLogsSerializer.Serialize(streamWriter, logs);
                }
            }
            catch (Exception ex)
            {
                // Unlike the readers, only the outer exception's message is included, not any
                // inner one.
                throw new Exception(string.Format("{0}: {1}", filePath, ex.Message));
            }
            finally
            {
                // Closing the writer flushes buffered XML to the file and releases the exclusive
                // handle, even after an error.
                streamWriter?.Close();
            }
        }

        #endregion
    }
}
