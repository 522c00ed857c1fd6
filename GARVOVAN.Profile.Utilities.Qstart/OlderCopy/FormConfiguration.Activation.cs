/*
 * Holds the activation-side operations of the configuration form. Activation first checks the
 * selected monitor series, CSV settings and FTP device setup. It then either hands a prepared
 * FtpHelper to ActivateTritonFtp or ActivateEchoFtp, or connects directly and drives an
 * ActivateMonitor object whose events feed the form's status and progress handlers. Deactivation,
 * firmware upgrade, FTP tasklist editing and configuration upload follow the same pattern. Each
 * works from monConfig.SelectedLocation and the shared conn object, reports through SetStatus or
 * message boxes, and writes a result log into the folder of the location's LIF file where one
 * applies.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.IO;

using Ionic.Zip;

using GARVOVAN.FileIO;
using GARVOVAN.Legacy2;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.Profile.Utilities.Controls;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public partial class FormConfiguration : Form
	{
		#region private methods

		void UpdateTasklist(Location loc, Device9kDataDelivery dd, string folder, string filename)
		{
			string remote9kFile = string.Format("{0}_tasklist.txt", loc.LocationName);
			string local9kFile = string.Format("{0}\\ftpFile", Path.GetDirectoryName(loc.LifFile));
			// A scratch file left over from an earlier run is removed, so the later File.Exists
			// test reflects only what this download produced.
			if (File.Exists(local9kFile)) { File.Delete(local9kFile); }

			// For this device type, a mode value of 0 selects passive FTP and any other value
			// selects active.
			bool usePassive = (dd.FtpMode == (short)0);
			try
			{
				GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.DownloadFile(dd.FtpServer, dd.FtpUsername, dd.FtpPassword, folder, remote9kFile, local9kFile, usePassive);
			}
			catch (Exception ex)
			{
				// An FTP 550 reply means the remote tasklist does not exist yet. That case is
				// tolerated: no local file is created, and the append step below starts a new list
				// holding just this entry.
				if (!ex.Message.Contains("550"))
				{
					throw;
				}
			}

			FileStream fs = null;
			try
			{
				string tasklistEntry = string.Format("D {0}", Path.GetFileName(filename));
				bool tasklistExists = false;

				// open the 9k taskfile and scan for the tasklist entry
				if (File.Exists(local9kFile))
				{
					fs = new FileStream(local9kFile, FileMode.Open, FileAccess.Read);
					StreamReader sr = new StreamReader(fs);
					string line = null;
					while ((line = sr.ReadLine()) != null)
					{
						// The comparison ignores case and needs the whole line to match, so "d
						// ABC.CSV" counts as present but "D abc.csv " with a trailing space does
						// not.
						if (string.Compare(line, tasklistEntry, true) == 0) { tasklistExists = true; break; }
					}
					// The reader is closed and fs cleared before the append step, so the finally
					// block does not close it twice and the file can be reopened for writing.
					fs.Close();
					fs = null;
				}

				// if tasklist entry does not exist
				if (!tasklistExists)
				{
					// open the 9k taskfile to append the entry
					fs = new FileStream(local9kFile, FileMode.Append , FileAccess.Write);
					// FileMode.Append creates the file when the download produced none, so a
					// first-time list is uploaded with one line.
					StreamWriter sw = new StreamWriter(fs);
					sw.WriteLine(tasklistEntry);
					sw.Flush();
					// Flushing before closing the stream ensures the new line is on disk before
					// the upload reads the file.
					fs.Close();

					// upload the 9k taskfile
					GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.UploadFile(dd.FtpServer, dd.FtpUsername, dd.FtpPassword, folder, local9kFile, remote9kFile, usePassive);
				}

				// The scratch copy is deleted whether or not an upload was needed. If the entry
				// was already present, the remote file is left untouched.
				if (File.Exists(local9kFile))
				{
					File.Delete(local9kFile);
				}

				return;
			}
			catch
			{
				throw;
			}
			finally
			{
				if (fs != null) { fs.Close(); }
			}
		}

		/// <summary>
		/// Downloads a firmware image through the AccuYapp link, reporting block progress to the
		/// two handlers. It then reads back the SP software version and revision. A firmware log
		/// entry is written in every case, carrying either the success text or the first error
		/// message.
		/// </summary>
		private void UpgradeGatewayFirmware(string firmware)
		{
			bool error = false;
			string statusResult = resourceManager.GetString("strSuccess");

			// download the new firmware image to the memory block
			try
			{
				SetStatus(resourceManager.GetString("strFirmwareUpgrading"));
				conn.AccuYappComm.DownloadFirmware(string.Empty, null, null, firmware, new BlocksToDownloadDelegate(this.BlocksToDownloadHandler), new BlockDownloadedDelegate(this.BlockDownloadedHandler));
				SetStatus(resourceManager.GetString("strFirmwareWait"));
				// Waits a fixed 15 seconds after the download before the unit is queried for its
				// version.
				Thread.Sleep(15000);
			}
			catch (Exception ex)
			{
				error = true;
				statusResult = string.Format(resourceManager.GetString("strErrorUpgradingFirmware"), ex.Message);
				SetStatus(statusResult);
			}

			int firmwareMajor = 0;
			int firmwareMinor = 0;
			// Skipped when the download failed, so the logged version stays 0.0 in that case.
			if (!error)
			{
				
				try
				{
					// get current firmware information
					SetStatus(resourceManager.GetString("strRetrievingVersion"));
					UnitParameters up = conn.AccuYappComm.GetUnitParameters(true);
					firmwareMajor = up.SPSoftwareVersion;
					firmwareMinor = up.SPSoftwareRevision;
					SetStatus(resourceManager.GetString("strFirmwareUpgraded"));
				}
				catch (Exception ex)
				{
					error = true;
					statusResult = string.Format(resourceManager.GetString("strErrorRetrievingVersion"), ex.Message);
					SetStatus(statusResult);
				}

			}

			// log the results
			try
			{
				Location loc = monConfig.SelectedLocation;
				FirmwareDownloadLog fwDownloadLog = new FirmwareDownloadLog(
					loc.LocationName,
					System.DateTime.Now,
					statusResult,
					(int)0,
					(int)0,
					firmwareMajor,
					firmwareMinor,
					System.String.Empty,
					firmware);
				// Failure to write the log is shown to the user and is not rethrown, so a logging
				// problem never hides the upgrade result already shown in the status bar.
				WriteLogs.WriteLogsFile(CommunicationLogs.FirmwareDownloadLogs,
					Path.GetDirectoryName(loc.LifFile), fwDownloadLog);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(resourceManager.GetString("strErrorWritingLog"), ex.Message));
			}

		}

		/// <summary>
		/// Runs the whole activation for the selected location. It validates the series-specific
		/// preconditions and asks for confirmation through a five-second cancellable countdown. It
		/// then activates over FTP or over a direct connection. Every exception is caught here and
		/// shown in a message box, and the finally block restores the cursor, including the wait
		/// cursor set inside ActivateTritonFtp and ActivateEchoFtp.
		/// </summary>
		void ActivateMonitor()
		{
			try
			{
				Location loc = monConfig.SelectedLocation;

				// for ftp activations, verify that csv delimiter and decimal settings are not the same value
				FtpHelper ftpHelper = null;

				// monConfig.Series is cast straight to MonitorType, so every later switch depends
				// on that numeric value matching the enum.
				MonitorType mt = (MonitorType)monConfig.Series;
                if (mt == MonitorType.Echo && monPtConfig1.InstallationType != InstallationType.Pipe)
				{
					MessageBox.Show("ECHO monitors currently support pipe installations only.");
					return;
				}
				if (mt == MonitorType.Echo || mt == MonitorType.Triton || mt == MonitorType.FlowHawk || mt == MonitorType.TritonIM || mt == MonitorType.TritonPlus || mt == MonitorType.RainAlertIII)
				{
					// The CSV delimiter character and decimal string are compared as text. With
					// ',' for both, activation stops before any device or connection is touched.
					if (settings.CsvDelimiter.ToString() == settings.CsvDecimal)
					{
						MessageBox.Show(resourceManager.GetString("strCsvWarning"));
						return;
					}

					// An FtpHelper is built only for TritonIM and TritonPlus (from the FTP device)
					// and for Echo (from the data delivery device, and only when its operations
					// flag is set). Every other series leaves it null.
					switch (mt)
					{
						case MonitorType.TritonIM:
						case MonitorType.TritonPlus:
							Device device = this.GetDevice(DeviceTypes.Ftp);
							if (device != null && device.Description != null)
							{
								ftpHelper = new FtpHelper(loc, (Device8kFtpDiag)device.Description, monConfig.SerialNumber);
							}
							break;
                        case MonitorType.Echo:
                            Device deviceDD = this.GetDevice(DeviceTypes.DataDelivery);
                            if (deviceDD != null && deviceDD.Description != null)
                            {
                                Device9kDataDelivery ddDesc = (Device9kDataDelivery)deviceDD.Description;
                                if (ddDesc.FtpEnableOperations)
                                {
                                    ftpHelper = new FtpHelper(loc, ddDesc, monConfig.SerialNumber);
                                }
                            }
                            break;
					}

					// Only FTP connections require the helper. A direct connection can still carry
					// one, in which case the remote folder is created after a successful
					// activation.
					if (monConfig.Connect == ConnectionType.Ftp)
					{
						switch (mt)
						{
							case MonitorType.TritonIM:
							case MonitorType.TritonPlus:
								if (ftpHelper == null)
								{
									MessageBox.Show(resourceManager.GetString("strConfigureFtpOperational"));
									return;
								}
								break;
                                case MonitorType.Echo:
                                if (ftpHelper == null)
                                {
                                    MessageBox.Show("You must configure the Data Delivery device for Operations mode.");
									return;
								}
								break;
						}
					}
				}

				// get countdown timer value before activating
				FormTimer ft = new FormTimer(resourceManager.GetString("strActivateCancel"), resourceManager.GetString("strActivate"), 5);
				ft.StartPosition = FormStartPosition.CenterParent;
				// Cancelling the countdown returns before any connection is made.
				if (ft.ShowDialog() == DialogResult.Cancel)
				{
					SetStatus(resourceManager.GetString("strActivateCanceled"));
					return;
				}

				if (monConfig.Connect == ConnectionType.Ftp)
				{
					switch (mt)
					{
						case MonitorType.TritonIM:
						case MonitorType.TritonPlus:
							ActivateTritonFtp(ftpHelper);
							break;
                            case MonitorType.Echo:
							ActivateEchoFtp(ftpHelper);
							break;
					}
				}
				else
				{
					// Connect() returning false ends the method silently; any reporting of the
					// failure is left to Connect itself.
					if (Connect())
					{
						Cursor.Current = Cursors.WaitCursor;
						// Only a Dual installation on the second point gives two points. Every
						// other installation type uses one.
						int pointCount = monPtConfig2.InstallationSpecificType == InstallationSpecificType.Dual ? 2 : 1;
						float[] gain = new float[pointCount];
						float[] silt = new float[pointCount];
						// Series not listed here, such as RainAlertIII and Echo, pass arrays of
						// zeros. FlowAlert sets silt only, leaving gain at zero.
						switch (mt)
						{
							case MonitorType.Triton:
							case MonitorType.FlowHawk:
							case MonitorType.FlowShark:
							case MonitorType.FlowSharkIS:
							case MonitorType.FlowSharkRT:
							case MonitorType.TritonIM:
							case MonitorType.TritonPlus:
								gain[0] = monPtConfig1.Gain;
								silt[0] = monPtConfig1.Silt;
								if (pointCount == 2)
								{
									gain[1] = monPtConfig2.Gain;
									silt[1] = monPtConfig2.Silt;
								}
								break;
							case MonitorType.FlowAlert:
								silt[0] = monPtConfig1.Silt;
								if (pointCount == 2) { silt[1] = monPtConfig2.Silt; }
								break;
						}

						// parse new linkpath format
						string legacyLinkPath = string.Format("{0}:{1}", GetConnect(monConfig.Connect), monConfig.LinkPath);

						ActivateMonitor am = new ActivateMonitor(conn, loc, mt, gain, silt, unitsInformation, applicationFolder, userFolder, monConfig.SerialNumber, legacyLinkPath);
						am.onStatusMessage += new StatusMessage(this.SetStatus);
						// The Triton family and the RainAlertIII/Echo family subscribe to
						// different download and event handlers. Both get the CSV settings that
						// were checked above. The FlowShark and FlowAlert series get neither.
						switch (mt)
						{
							case MonitorType.Triton:
							case MonitorType.FlowHawk:
							case MonitorType.TritonIM:
							case MonitorType.TritonPlus:
								am.onTritonDownload += new TritonDownload(this.TritonDownloadHandler);
								am.onTritonEvent += new TritonEventDelegate(this.TritonEventHandler);
								am.CsvDecimal = settings.CsvDecimal;
								am.CsvDelimiter = settings.CsvDelimiter;
								break;
							case MonitorType.RainAlertIII:
                            case MonitorType.Echo:
                                am.onEchoDownload += new EchoDownload(this.EchoDownloadHandler);
                                am.onEchoEvent += new EchoEventDelegate(this.EchoEventHandler);
                                am.CsvDecimal = settings.CsvDecimal;
                                am.CsvDelimiter = settings.CsvDelimiter;
                                break;
						}
						am.onActivateEvent += new ActivateEventDelegate(this.ActivateEventHandler);
						am.onMonitorStatus += new UpdateMonitorStatus(this.UpdateMonitorStatus);
						string ipAddress = null;
						// The address comes from the first modem network interface's PhoneNumber
						// when it is non-empty, otherwise from the second interface. It stays null
						// when neither has one.
						Device deviceMli = GetDevice(DeviceTypes.ModemNetworkInterface);
						if (deviceMli != null && deviceMli.Description != null)
						{
							DeviceMLI device = (DeviceMLI)deviceMli.Description;
							if (device.PhoneNumber != null && device.PhoneNumber.Length > 0) { ipAddress = device.PhoneNumber; }
						}
						if (ipAddress == null)
						{
							deviceMli = GetDevice(DeviceTypes.ModemNetworkInterface2);
							if (deviceMli != null && deviceMli.Description != null)
							{
								DeviceMLI device = (DeviceMLI)deviceMli.Description;
								if (device.PhoneNumber != null && device.PhoneNumber.Length > 0) { ipAddress = device.PhoneNumber; }
							}
						}
						am.IpAddress = ipAddress;

						am.Activate();
						if (am.Result == ActivateResult.Ok)
						{
							if (ftpHelper != null)
							{
								// The remote folder is created only after a successful activation.
								// ConfigureFtpServer reports its own errors, so the success status
								// below is still shown if folder creation fails.
								ConfigureFtpServer(ftpHelper, loc.LocationName);
							}
							SetStatus(resourceManager.GetString("strActivateSuccessful"));
						}
						else
						{
							MessageBox.Show(string.Format(resourceManager.GetString("strActivateUnsuccessful"), am.TerminationMessage));
						}

					}
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Activates a TritonIM or TritonPlus monitor over FTP through the prepared helper. It
		/// refreshes the location first so the activation uses the form's current values. It passes
		/// "FTP" as the link path instead of a connection string.
		/// </summary>
		void ActivateTritonFtp(FtpHelper ftpHelper)
		{
			this.UpdateLocation();
			
			Location loc = this.monConfig.SelectedLocation;
			
			// show wait cursor
			Cursor.Current = Cursors.WaitCursor;
			
			// Unlike the direct-connection path, any installation type other than Single gives two
			// points here, so Dual and every other non-Single value both read the second point's
			// gain and silt.
			int pointCount = this.monPtConfig2.InstallationSpecificType == InstallationSpecificType.Single ? 1 : 2;
			float[] gain = new float[pointCount];
			float[] silt = new float[pointCount];

			gain[0] = this.monPtConfig1.Gain;
			silt[0] = this.monPtConfig1.Silt;
			if (pointCount == 2)
			{
				gain[1] = this.monPtConfig2.Gain;
				silt[1] = this.monPtConfig2.Silt;
			}

			ActivateMonitor am = new ActivateMonitor(conn, loc, GetMonitorType(), gain, silt, unitsInformation, applicationFolder, userFolder, monConfig.SerialNumber, "FTP");
			am.onStatusMessage += new StatusMessage(this.SetStatus);
			am.onTritonDownload += new TritonDownload(this.TritonDownloadHandler);
			am.onTritonEvent += new TritonEventDelegate(this.TritonEventHandler);
			am.CsvDecimal = this.settings.CsvDecimal;
			am.CsvDelimiter = this.settings.CsvDelimiter;
			am.onActivateEvent += new ActivateEventDelegate(this.ActivateEventHandler);
			am.onMonitorStatus += new UpdateMonitorStatus(this.UpdateMonitorStatus);

			// Uses the same address selection as ActivateMonitor: the first interface's non-empty
			// PhoneNumber, else the second's, else null.
			string ipAddress = null;
			Device deviceMli = GetDevice(DeviceTypes.ModemNetworkInterface);
			if (deviceMli != null && deviceMli.Description != null)
			{
				DeviceMLI device = (DeviceMLI)deviceMli.Description;
				if (device.PhoneNumber != null && device.PhoneNumber.Length > 0) { ipAddress = device.PhoneNumber; }
			}
			if (ipAddress == null)
			{
				deviceMli = GetDevice(DeviceTypes.ModemNetworkInterface2);
				if (deviceMli != null && deviceMli.Description != null)
				{
					DeviceMLI device = (DeviceMLI)deviceMli.Description;
					if (device.PhoneNumber != null && device.PhoneNumber.Length > 0) { ipAddress = device.PhoneNumber; }
				}
			}
			am.IpAddress = ipAddress;

			am.ActivateFtp(ftpHelper);
			
			if (am.Result == ActivateResult.Ok)
			{
				this.SetStatus(resourceManager.GetString("strActivateSuccessful"));
			}
			else
			{
				MessageBox.Show(string.Format(resourceManager.GetString("strActivateUnsuccessful"), am.TerminationMessage));
				// A failure gets both a message box with the termination message and a separate
				// status-bar text.
				this.SetStatus(resourceManager.GetString("strActivateUnsuccessful2"));
			}

		}

        /// <summary>
        /// Activates an Echo monitor over FTP. It passes null gain and silt arrays and sets no IP
        /// address, and subscribes the Triton download and event handlers rather than the Echo
        /// ones. The result is reported the same way as for Triton FTP activation.
        /// </summary>
        void ActivateEchoFtp(FtpHelper ftpHelper)
        {
            UpdateLocation();

            Location loc = monConfig.SelectedLocation;

            // show wait cursor
            Cursor.Current = Cursors.WaitCursor;

            int pointCount = monPtConfig2.InstallationSpecificType == InstallationSpecificType.Dual ? 2 : 1;

            ActivateMonitor am = new ActivateMonitor(conn, loc, GetMonitorType(), null, null, unitsInformation, applicationFolder, userFolder, monConfig.SerialNumber, "FTP");
            am.onStatusMessage += new StatusMessage(this.SetStatus);
            am.onTritonDownload += new TritonDownload(this.TritonDownloadHandler);
            am.onTritonEvent += new TritonEventDelegate(this.TritonEventHandler);
            am.CsvDecimal = this.settings.CsvDecimal;
            am.CsvDelimiter = this.settings.CsvDelimiter;
            am.onActivateEvent += new ActivateEventDelegate(this.ActivateEventHandler);
            am.onMonitorStatus += new UpdateMonitorStatus(this.UpdateMonitorStatus);

            am.ActivateFtp(ftpHelper);

            if (am.Result == ActivateResult.Ok)
            {
                this.SetStatus(resourceManager.GetString("strActivateSuccessful"));
            }
            else
            {
                MessageBox.Show(string.Format(resourceManager.GetString("strActivateUnsuccessful"), am.TerminationMessage));
                this.SetStatus(resourceManager.GetString("strActivateUnsuccessful2"));
            }
        }

		/// <summary>
		/// Deactivates the selected monitor after a five-second cancellable countdown, choosing the
		/// routine by series. The connection is always hung up afterwards, because the finally
		/// block also runs on cancel and on error. The outcome is logged to the location's folder.
		/// </summary>
		void DeactivateMonitor()
		{
			string resultStatus = null;
			Location loc = null;

			try
			{
				// show countdown window before deactivating
				FormTimer ft = new FormTimer(resourceManager.GetString("strDeactivateCancel"), resourceManager.GetString("strDeactivate"), 5);
				ft.StartPosition = FormStartPosition.CenterParent;
				if (ft.ShowDialog() == DialogResult.Cancel)
				{
					SetStatus(resourceManager.GetString("strDeactivateCanceled"));
					return;
				}

				if (Connect())
				{
					loc = monConfig.SelectedLocation;
					Cursor.Current = Cursors.WaitCursor;
					// Triton-family series use the YAPP deactivation file, RainAlertIII and Echo
					// use ActivateMonitor, and every other series falls to the AccuYapp
					// board-level deactivation.
					switch ((MonitorType)monConfig.Series)
					{
						case MonitorType.Triton:
						case MonitorType.FlowHawk:
						case MonitorType.TritonIM:
						case MonitorType.TritonPlus:
							DeactivateYapp(loc);
							break;
						case MonitorType.RainAlertIII:
						case MonitorType.Echo:
							DeactivateEcho(loc);
							break;
						default:
							DeactivateAccuYapp(loc);
							break;
					}
					// The success box appears only when the selected routine returned without
					// throwing. Any exception skips it and its message becomes the logged status.
					MessageBox.Show(resourceManager.GetString("strDeactivateSuccessful"));
					resultStatus = resourceManager.GetString("strSuccess");
				}
				else
				{
					resultStatus = resourceManager.GetString("strUnableToConnect");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				resultStatus = ex.Message;
			}
			finally
			{
				Hangup();
				Cursor.Current = Cursors.Default;
			}

			// attempt to log the deactivation
			try
			{
				// loc is set only after Connect succeeds, so a cancelled countdown or a failed
				// connection writes no deactivation log.
				if (loc != null)
				{
					DeactivateLog deactivateLog = new DeactivateLog(loc.LocationName, System.DateTime.Now, resultStatus);
					WriteLogs.WriteLogsFile(CommunicationLogs.DeactivateLogs,
						Path.GetDirectoryName(loc.LifFile), deactivateLog);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(resourceManager.GetString("strErrorWritingLog"), ex.Message));
			}
		}

		/// <summary>
		/// Builds the "UNA27.CFG" deactivation data for the location in the user folder. It then
		/// sends "deact.bas" from the LIF folder to the monitor through the YAPP Activate call,
		/// with no other data files. Progress goes to ActivateEventHandler.
		/// </summary>
		private void DeactivateYapp(Location loc)
		{
			string deactivateFile = "UNA27.CFG";

			// create deactivate data file from site information
			ActivateData ad = new ActivateData();
			ad.CreateDeactivateData(loc.LocationName, userFolder, deactivateFile);

			// downloaded modified activation basic file to monitor
			string activateBas = string.Format("{0}\\deact.bas", Path.GetDirectoryName(loc.LifFile));
			SetStatus(resourceManager.GetString("strDeactivatingMonitor"));
			conn.YappComm.Activate(activateBas, null, null, null, null, null, false, new ActivateEventDelegate(this.ActivateEventHandler));
		}

		private void DeactivateEcho(Location loc)
		{
			SetStatus(resourceManager.GetString("strDeactivatingMonitor"));

			// create the activate monitor object to deactivate the hardware
			ActivateMonitor am = new ActivateMonitor(this.conn, loc, unitsInformation, userFolder);
			am.DeactivateEcho();
		}

		/// <summary>
		/// Deactivates one or two SP boards through the shared AccuYapp connection. The board
		/// number is a property of that shared object, so it is saved first and restored in
		/// finally. Later callers then see the original board even if a Deactivate call throws.
		/// </summary>
		private void DeactivateAccuYapp(Location loc)
		{
			int saveBoardNumber = conn.AccuYappComm.BoardNumber;
			try
			{
				// deactivate first SP hardware (on 9603/9303, this is boardnumber 1)
				conn.AccuYappComm.BoardNumber = 1;
				SetStatus(resourceManager.GetString("strDeactivatingMonitor"));
				conn.AccuYappComm.Deactivate();

				// deactivate second SP hardware if dual (on 9603/9303, this is boardnumber 3)
				if (monPtConfig2.InstallationSpecificType != InstallationSpecificType.Single)
				{
					conn.AccuYappComm.BoardNumber = 3;
					conn.AccuYappComm.Deactivate();
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				conn.AccuYappComm.BoardNumber = saveBoardNumber;
			}
		}

		/// <summary>
		/// Creates "&lt;helper folder&gt;/&lt;location name&gt;" on the FTP server with the
		/// helper's credentials and passive setting. Errors are shown in a message box and not
		/// rethrown.
		/// </summary>
		private void ConfigureFtpServer(FtpHelper ftpHelper, string locationName)
		{
			try
			{
				SetStatus(resourceManager.GetString("strConfigureFtpServer"));
				string folder = string.Format("{0}/{1}", ftpHelper.Folder, locationName);
				GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.CreateDirectory(ftpHelper.Server, ftpHelper.Username, ftpHelper.Password, folder, ftpHelper.UsePassive);
				SetStatus(resourceManager.GetString("strConfiguredFtpServer"));
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(resourceManager.GetString("strErrorConfigureFtpServer"), ex.Message));
			}
		}

		/// <summary>
		/// Fetches the newest encoded LIF that the monitor uploaded to the FTP server and decodes
		/// it. It compares the result with the local LIF and, after confirmation or when
		/// AlwaysUseMonitorLif is set, replaces the local LIF and reloads the location. The cursor
		/// and the "ready" status are restored in finally on every path.
		/// </summary>
		private void UploadLifFtp()
		{
			this.UpdateLocation();
			
			Location loc = this.monConfig.SelectedLocation;
			string locationPath = Path.GetDirectoryName(loc.LifFile);

			// find the ftp device
			Device device = this.GetDevice(DeviceTypes.Ftp);
			// Only a missing device is checked here. A device whose Description is null fails at
			// the cast or field reads below, and the catch reports it.
			if (device == null)
			{
                MessageBox.Show(resourceManager.GetString("strConfigureFtpOperational"));
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			try
			{
                Device8kFtpDiag ftpDiag = (Device8kFtpDiag)device.Description;
                string ftpServer = ftpDiag.Address;
                string ftpUserName = ftpDiag.Username;
                string ftpPassword = ftpDiag.Password;
                // For this device type, a mode value of 1 selects passive FTP.
                bool ftpPassive = (ftpDiag.FtpMode == 1);
                int serialNumber = this.monConfig.SerialNumber;
                // The serial number is zero-padded to six digits. Location "SITE" with serial 123
                // gives "SITE_000123".
                string matchName = string.Format("{0}_{1:D6}", loc.LocationName, serialNumber);
                string remoteFolder = string.Format("{0}/{1}", ftpDiag.Folder, loc.LocationName);
                string tempLifEncode = string.Format("{0}\\upload.lifx", locationPath);

                string[] files = GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.GetDirectoryFiles(ftpServer, ftpUserName, ftpPassword, remoteFolder, ftpPassive);
				int biggestMatch = 0;
				string matchFileName = null;

				foreach (string file in files)
				{
					string[] splits = file.Split(new char[] {'/'});
					if (splits.Length == 2)
					{
						string filename = splits[1];
						if (filename.StartsWith(matchName, StringComparison.InvariantCultureIgnoreCase) && filename.EndsWith("_LIF.encode", StringComparison.InvariantCultureIgnoreCase))
						{
							// Skips the name plus one separator character and splits the rest on
							// '_'. "SITE_000123_42_LIF.encode" leaves "42_LIF.encode", which
							// splits into "42" and "LIF.encode", giving 42. A non-numeric first
							// part throws and ends the method through the catch.
							splits = filename.Substring(matchName.Length + 1).Split(new char[] {'_'});
							if (splits.Length == 2)
							{
								int match = Convert.ToInt32(splits[0]);
								// The highest number wins, and on a tie the first listed file is
								// kept. Because the search starts at 0, files numbered 0 or below
								// are never picked.
								if (match > biggestMatch)
								{
									biggestMatch = match;
									matchFileName = filename;
								}
							}
						}
					}
				}
				if (matchFileName != null)
				{
					// download that file to the LIF folder
					SetStatus(string.Format(resourceManager.GetString("strUploadingFile"), matchFileName));
					string localEncodeFile = string.Format("{0}\\{1}_LIF.encode", locationPath, loc.LocationName);
					GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.DownloadFile(ftpServer, ftpUserName, ftpPassword, remoteFolder, matchFileName, localEncodeFile, ftpPassive);

					ASCIIEncodeDecode decoder = new ASCIIEncodeDecode();
					// The decoded LIF goes to upload.lifx in the location folder. If decoding
					// reports failure, nothing further happens and no message is shown.
					if (decoder.DecodeFile(localEncodeFile, tempLifEncode))
					{
						LifCompare lc = new LifCompare();
						if (lc.Compare(loc.LifFile, tempLifEncode))
						{
							if (!this.settings.AlwaysUseMonitorLif)
							{
								MessageBox.Show(resourceManager.GetString("strLifsMatch"));
							}
						}
						else
						{
							// lif mismatch, get affirmative...
							bool doUpdate = this.settings.AlwaysUseMonitorLif;
							if (!doUpdate)
							{
								// show mismatch alert window
								FormLifMismatch fm = new FormLifMismatch();
								fm.DisplayItems = lc.Mismatches;
								fm.StartPosition = FormStartPosition.CenterParent;
								if (fm.ShowDialog() == DialogResult.OK) { doUpdate = true; }
							}
							if (doUpdate)
							{
								// before updating, check to see if the location name changed in the lif file
								string fileName = null;
								// When the monitor reports a different location name, the decoded
								// file is written to a LIF path made for that name instead of
								// overwriting the current location's file.
								if (loc.LocationName == lc.MonitorName)
								{
									fileName = loc.LifFile;
								}
								else
								{
									fileName = this.CreateLifName(lc.MonitorName, true);
								}
								
								// File.Replace moves the decoded temporary file over the target,
								// so upload.lifx no longer exists afterwards.
								File.Replace(tempLifEncode, fileName, null);

								// update the monitor object in the location collection with the new information
								this.lastLocation = null;
								loc = this.monConfig.GetLocation(lc.MonitorName);
								if (loc == null)
								{
									this.CreateLocation(lc.MonitorName, fileName);
								}
								else
								{
									LoadLocationInfo(loc, LocationMode.Existing);
								}
							}
						}
					}
				}
				else
				{
					MessageBox.Show(resourceManager.GetString("strNoLifToUpload"));
				}

				return;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				this.SetStatus(resourceManager.GetString("strReady"));
			}
		}

		/// <summary>
		/// Sends the upload request to the routine that fits the monitor type and connection.
		/// Triton and FlowHawk always use the direct LIF upload. TritonIM and TritonPlus use the
		/// LIF, over FTP or directly. RainAlertIII and Echo use the XML configuration. All other
		/// series, including the default case, do nothing.
		/// </summary>
		private void UploadConfiguration()
		{
			switch (GetMonitorType())
			{
				default:
					return;
				case MonitorType.Triton:
				case MonitorType.FlowHawk:
					this.UploadLif();
					return;
				case MonitorType.TritonIM:
				case MonitorType.TritonPlus:
					if (monConfig.Connect == ConnectionType.Ftp)
					{
						this.UploadLifFtp();
					}
					else
					{
						this.UploadLif();
					}
					return;
				case MonitorType.RainAlertIII:
                case MonitorType.Echo:
					if (monConfig.Connect == ConnectionType.Ftp)
					{
						this.UploadXmlFtp();
					}
					else
					{
						this.UploadXml();
					}
					return;
				case MonitorType.FlowShark:
				case MonitorType.FlowSharkIS:
				case MonitorType.FlowSharkRT:
				case MonitorType.FlowAlert:
				case MonitorType.RainAlertII:
					return;
			}

		}

		/// <summary>
		/// Reads the XML configuration back from an Echo-protocol monitor over the direct
		/// connection. It compares it with XML generated from the form's current settings and, on a
		/// mismatch that the user accepts or AlwaysUseMonitorLif allows, rebuilds the location's
		/// information from the uploaded file.
		/// </summary>
		private void UploadXml()
		{
			bool lifExists = false;

			try
			{
				// If refreshing the location throws, the error is shown and no connection is
				// attempted.
				this.UpdateLocation();
				lifExists = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

			if (lifExists)
			{
				if (this.Connect())
				{
					FileStream fs = null;
					Cursor.Current = Cursors.WaitCursor;
					try
					{
						// get the xml configuration
						Location loc = this.monConfig.SelectedLocation;
						// The form's current settings are written out as XML first, so the
						// comparison below checks the monitor against what the form would send.
						string compareFile = this.GenerateXmlConfiguration();
						string uploadFile = string.Format("{0}\\upload.xml", Path.GetDirectoryName(loc.LifFile));
						byte[] fileContents = this.conn.YappComm.EchoUploadConfiguration(new UploadEventDelegate(this.UploadEventHandler), (short)32);
						// A null result from the monitor skips the comparison and ends quietly,
						// with only the status reset in finally.
						if (fileContents != null)
						{
							fs = new FileStream(uploadFile, FileMode.Create, FileAccess.Write);
							BinaryWriter bw = new BinaryWriter(fs);
							// The last three bytes of the received data are dropped before saving.
							// Data shorter than three bytes makes this write throw, and the catch
							// below shows the error.
							bw.Write(fileContents, 0, fileContents.Length - 3);
							bw.Flush();
							fs.Close();
							// Closing and clearing fs here releases upload.xml before Monitor.Read
							// opens it, and keeps the finally block from closing it again.
							fs = null;

							// get the monitor information from the compare file and the upload file
							GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor mon1 = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(compareFile);
							GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor mon2 = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor.Read(uploadFile);

							if (mon1.Equals(mon2))
							{
								// compare files equal, inform user
								if (!this.settings.AlwaysUseMonitorLif)
								{
									MessageBox.Show(resourceManager.GetString("strLifsMatch"));
								}
							}
							else
							{

								// compare files not equal, show mismatch
								bool doUpdate = this.settings.AlwaysUseMonitorLif;
								if (!doUpdate)
								{
									FormLifMismatch fm = new FormLifMismatch();
									// The mismatch list is taken from the monitor read from the
									// generated file, after its Equals call against the uploaded
									// one.
									fm.DisplayItems = new ArrayList(mon1.Mismatches);
									fm.StartPosition = FormStartPosition.CenterParent;
									if (fm.ShowDialog() == DialogResult.OK) { doUpdate = true; }
								}

								// if they accepted the download, do it
								if (doUpdate)
								{
									this.lastLocation = null;
									this.GenerateLifInfoFromXml(uploadFile);
								}
							}
						}

						return;
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
						return;
					}
					finally
					{
						if (fs != null) { fs.Close(); fs = null; }
						Cursor.Current = Cursors.Default;
						this.SetStatus(resourceManager.GetString("strReady"));
					}
				}

			}
		}
		#endregion
	}
}
