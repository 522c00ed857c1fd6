/*
 * Drives the form's link to a monitor: opening and closing the connection, pulling the monitor's
 * configuration back, and handing the open connection to dialogs. Connect is the gate for the
 * monitor operations here. It builds the shared conn field once and tunes it by series and model.
 * Later calls reuse it until Hangup, an exception or a rejected connect sets it back to null.
 * UploadLif and UploadXmlFtp each fetch the monitor-side configuration and compare it with the
 * local one; when the user accepts, or settings.AlwaysUseMonitorLif is set, they write it locally
 * and reload the location. SetupAbort and Abort coordinate abort flags and button states around
 * long operations, and the Get helpers read monConfig on its own UI thread.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Resources;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Controls;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Procedures;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using GARVOVAN.FileIO;
using GARVOVAN.FileIO.FileIO;
using Ionic.Zip;
using GARVOVAN.Profile.Utilities.Qstart.LifTritonPlus;


namespace GARVOVAN.Profile.Utilities.Qstart {
	public partial class FormConfiguration : Form {

		#region Upload

		/// <summary>
		/// Fetches the configuration kept on FTP server slot 0 of the data delivery device and
		/// compares it with the XML generated from the form. The remote file is looked up as
		/// &lt;FtpFolder&gt;/&lt;LocationName&gt;/&lt;LocationName&gt;.xml and downloaded to
		/// upload.xml beside the location's LIF. Any exception is shown in a message box, and the
		/// finally block restores the cursor and the ready status on every path, early returns
		/// included.
		/// </summary>
		private void UploadXmlFtp() {
			try {
				UpdateLocation();
				Location location = monConfig.SelectedLocation;
				string folder = Path.GetDirectoryName(location.LifFile);

				Device device = GetDevice(DeviceTypes.DataDelivery);
				if (device == null || device.Description == null) {
					MessageBox.Show("You must configure a data delivery device");
					return;
				}

				Device9kDataDelivery d9k = (Device9kDataDelivery)device.Description;
				// Index 0 selects FTP server 1; unless operations are enabled there, the method
				// stops before any server is contacted.
				if (!d9k.get_FtpEnableOperations(0)) {
					MessageBox.Show("You must configure FTP Server 1 for Operations.");
					return;
				}

				Cursor.Current = Cursors.WaitCursor;

				string configuration = GenerateXmlConfiguration();
				string uploadFile = string.Format("{0}\\upload.xml", Path.GetDirectoryName(location.LifFile));
				string ftpServer = d9k.get_FtpServer(0);
				string ftpUser = d9k.get_FtpUsername(0);
				string ftpPassword = d9k.get_FtpPassword(0);
				// FTP mode 1 means passive transfers; any other value uses active mode.
				bool passive = d9k.get_FtpMode(0) == 1;
				string remoteFile = string.Format("{0}.xml", location.LocationName);
				string remoteFolder = string.Format("{0}/{1}", d9k.get_FtpFolder(0), location.LocationName);
				string[] files = FTP.GetDirectoryFiles(ftpServer, ftpUser, ftpPassword, remoteFolder, passive);
				string found = null;
				// Only listing entries of the form folder/name are considered, and the first match
				// wins. For example "LOC1/loc1.xml" splits into two parts and matches "LOC1.xml"
				// because the compare ignores case. A path that splits into three parts is
				// skipped.
				foreach (string file in files) {
					string[] sa = file.Split('/');
					if (sa.Length == 2) {
						string f = sa[1];
						if (string.Compare(f, remoteFile, true) == 0) {
							found = f;
							break;
						}
					}
				}

				if (found != null) {
					SetStatus(string.Format(resourceManager.GetString("strUploadingFile"), found));
					FTP.DownloadFile(ftpServer, ftpUser, ftpPassword, remoteFolder, found, uploadFile, passive);

					// Both sides are parsed into Monitor objects so they are compared by value
					// rather than as raw text.
					Profile.Utilities.XmlConfiguration.Monitor config = Profile.Utilities.XmlConfiguration.Monitor.Read(configuration);
					Profile.Utilities.XmlConfiguration.Monitor upload = Profile.Utilities.XmlConfiguration.Monitor.Read(uploadFile);

					if (config.Equals(upload)) {
						// With AlwaysUseMonitorLif set, a match is accepted without any message.
						if (!settings.AlwaysUseMonitorLif) {
							MessageBox.Show(resourceManager.GetString("strLifsMatch"));
						}
					} else {
						// AlwaysUseMonitorLif skips the mismatch dialog and adopts the downloaded
						// file directly. Otherwise the dialog, filled with the mismatch list of
						// the generated configuration, must return OK before the location is
						// rebuilt from upload.xml.
						bool mismatch = settings.AlwaysUseMonitorLif;
						if (!mismatch) {
							FormLifMismatch f = new FormLifMismatch();
							f.DisplayItems = new ArrayList(config.Mismatches);
							f.StartPosition = FormStartPosition.CenterParent;
							if (f.ShowDialog() == DialogResult.OK) {
								mismatch = true;
							}
						}

						if (mismatch) {
							lastLocation = null;
							GenerateLifInfoFromXml(uploadFile);
						}
					}

				} else {
					MessageBox.Show("No configuration to upload.");
				}

			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			} finally {
				Cursor.Current = Cursors.Default;
				SetStatus(resourceManager.GetString("strReady"));
			}
		}

		/// <summary>
		/// Runs only once Connect succeeds. It pulls the LIF from the monitor, saves it as
		/// upload.lifx beside the local LIF, compares the two and may replace or create the local
		/// LIF. The stream is closed right after the first write so the comparison reads a complete
		/// file. The finally block closes whatever stream is still open, which covers the second
		/// write in the sync branch.
		/// </summary>
		private void UploadLif() {
			if (Connect()) {
				byte[] lifData = null;
				Location location = monConfig.SelectedLocation;
				string uploadFile = string.Format("{0}\\upload.lifx", Path.GetDirectoryName(location.LifFile));
				FileStream lifStream = null;

				Cursor.Current = Cursors.WaitCursor;

				try {
					// A null result means nothing was uploaded, and the method ends with no
					// message.
					lifData = conn.YappComm.TritonUploadLIF(new UploadEventDelegate(UploadEventHandler), 8);
					if (lifData != null) {
						lifStream = new FileStream(uploadFile, FileMode.Create, FileAccess.Write);
						BinaryWriter lifWriter = new BinaryWriter(lifStream);
						lifWriter.Write(lifData);
						lifWriter.Flush();
						lifStream.Close();
						lifStream = null;
                        
						LifCompare compare = new LifCompare();
						// This is the file comparison result; for the monitor types in the switch
						// below it is replaced.
						bool compareSuccess = compare.Compare(location.LifFile, uploadFile);

						// Retrieve updated silt and gain information
						float[] gains = null;
						float[] silts = null;
						// For these types gain and silt are read live from monitor symbols and
						// compared with the form's monitoring point settings. For any other type
						// gains and silts stay null, and they are still passed on to
						// WriteSiltGain.
						switch ((MonitorType)monConfig.Series) {
							case MonitorType.Triton:
							case MonitorType.FlowHawk:
							case MonitorType.TritonIM:
							case MonitorType.TritonPlus:
								gains = new float[compare.NumMonitorMonPts];
								silts = new float[compare.NumMonitorMonPts];

								// Gain is read only when CheckGain allows it; otherwise that array
								// entry stays 0.
								if (compare.CheckGain[0]) {
									gains[0] = conn.YappComm.GetSymbolValue("VG10");
									if (gains[0] != monPtConfig1.Gain) compare.Mismatches.Add(resourceManager.GetString("strGain1"));
								}
								// The comparison is exact float equality, so any difference in the
								// read value adds a mismatch entry.
								silts[0] = conn.YappComm.GetSymbolValue("SILT");
								if (silts[0] != monPtConfig1.Silt) compare.Mismatches.Add(resourceManager.GetString("strSilt1"));

								// The second point is checked only when the monitor reports two
								// points and the form has the second point programmed.
								if (compare.NumMonitorMonPts == 2 && monPtConfig2.InstallationSpecificType != InstallationSpecificType.NotProgrammed) {
									if (compare.CheckGain[1]) {
										gains[1] = conn.YappComm.GetSymbolValue("VG11");
										if (gains[1] != monPtConfig2.Gain) compare.Mismatches.Add(resourceManager.GetString("strGain2"));
									}
									silts[1] = conn.YappComm.GetSymbolValue("SILT2");
									if (silts[1] != monPtConfig2.Silt) compare.Mismatches.Add(resourceManager.GetString("strSilt2"));
								}

								// Success now rests only on the mismatch list being empty,
								// replacing the value Compare returned.
								compareSuccess = compare.Mismatches.Count == 0;
								break;
						}

						if (compareSuccess) {
							if (!settings.AlwaysUseMonitorLif) {
								MessageBox.Show(resourceManager.GetString("strLifsMatch"));
							}

						} else {
							// Confirm sync
							bool sync = settings.AlwaysUseMonitorLif;
							if (!sync) {
								FormLifMismatch f = new FormLifMismatch();
								f.DisplayItems = compare.Mismatches;
								f.StartPosition = FormStartPosition.CenterParent;
								if (f.ShowDialog() == DialogResult.OK) {
									sync = true;
								}
							}

							if (sync) {
								// Update LIF
								string localFile = null;
								// When the monitor's name equals the selected location's name, the
								// existing LIF is overwritten. Otherwise a new LIF name is built
								// from the monitor name, so a monitor reporting another name
								// yields a separate file.
								if (location.LocationName == compare.MonitorName) {
									localFile = location.LifFile;
								} else {
									localFile = CreateLifName(compare.MonitorName, true);
								}
								lifStream = new FileStream(localFile, FileMode.Create, FileAccess.Write);
								BinaryWriter lifWriter2 = new BinaryWriter(lifStream);
								lifWriter2.Write(lifData);
								lifWriter2.Flush();

								// The gains and silts read above are written after the LIF,
								// including null arrays for types outside the switch.
								WriteSiltGain(compare.MonitorName, gains, silts);

								// Reload
								lastLocation = null;
								// The location is looked up by the monitor's name: a missing one
								// is created from the file just written, and an existing one is
								// reloaded.
								location = monConfig.GetLocation(compare.MonitorName);
                                if (location == null)
                                {
                                    CreateLocation(compare.MonitorName, localFile);
                                }
                                else
                                {
                                    LoadLocationInfo(location, LocationMode.Existing);
                                }
							}
						}
					}
				} catch (Exception ex) {
					MessageBox.Show(ex.Message);
				} finally {
					if (lifStream != null) {
						lifStream.Close();
						lifStream = null;
					}
					Cursor.Current = Cursors.Default;
					SetStatus(resourceManager.GetString("strReady"));
				}
			}
		}

		#endregion

		#region Connection

		// this function returns true if the connection is open
		private bool Connect() {
			// Returns true at once when conn already exists, so calls reuse the open link; a new
			// link is built only when conn is null. A missing location or LIF file returns false.
			// The finally block still runs then, clearing the connect buffer and setting
			// monConfig.Online and buttonAdvanced from the result.
			bool isConnected = false;

			try {
				UpdateLocation();
				Location loc = monConfig.SelectedLocation;
				if (loc == null || loc.LifFile == null || !File.Exists(loc.LifFile)) {
					return false;
				}

				Cursor.Current = Cursors.WaitCursor;
				if (conn != null) {
					isConnected = true;
				} else {
					string linkPath = null, port = null;
					// The log path is <userFolder>\log\ plus a file name. For example, a serial
					// port setting of COM1 gives log\COM1BUG.TXT, while TCP/IP always uses
					// TCPIP.TXT.
					string log = string.Format(@"{0}\log\", userFolder);
					switch (monConfig.Connect) {
						case ConnectionType.Modem:
							port = settings.ModemPort;
							linkPath = monConfig.LinkPath;
							log += string.Format(@"{0}BUG.TXT", settings.ModemPort);
							break;
						case ConnectionType.TcpIp:
							linkPath = monConfig.LinkPath;
							log += @"TCPIP.TXT";
							break;
						case ConnectionType.Bluetooth:
							port = settings.BluetoothPort;
							linkPath = monConfig.LinkPath;
							log += string.Format(@"{0}BUG.TXT", settings.BluetoothPort);
							break;
						// Serial is also the fallback for any unlisted connection type, which then
						// uses the serial port and no link path.
						case ConnectionType.Serial:
						default:
							port = settings.SerialPort;
							log += string.Format(@"{0}BUG.TXT", settings.SerialPort);
							break;
					}

					// A fresh 1024-byte buffer and counter are prepared for the receive handler
					// during the connect attempt; the finally block drops them again.
					connectBuffer = new byte[1024];
					connectBytesReceived = 0;

					conn = new Connection(log);
					// 19200 baud is the default; only series 9000 raises it below.
					conn.BaudRate = 19200;
					conn.onStatusMsg += new StatusMessageDelegate(StatusMessageHandler);
					conn.onReceiveCharacters += new ReceivedCharactersDelegate(ReceivedCharactersHandler);
					if (monConfig.Connect == ConnectionType.Modem) {
						conn.ScriptFolder = userFolder;
					}

					// Series and model start at 8000 and 0 and are passed by reference, so these
					// are the values used if GetSeries leaves them unchanged.
					short series = 8000;
					short model = 0;
					GetSeries(ref series, ref model);
					// Series 5000 model 1 and every series 6000 model set IntrinsicallySafe.
					// Series 5000 model 2 sets RealTime, and series 9000 uses 115200 baud. Any
					// other combination keeps the defaults.
					switch (series) {
						case 5000:
							if (model == 1) {
								conn.IntrinsicallySafe = true;
							} else if (model == 2) {
								conn.RealTime = true;
							}
							break;
						case 6000:
							conn.IntrinsicallySafe = true;
							break;
						case 9000:
							conn.BaudRate = 115200;
							break;
					}

					SetStatus(resourceManager.GetString("strConnecting"));
					ConnectionType cType = monConfig.Connect;
					ConnectResult res = conn.Connect(cType, series, model, monConfig.SerialNumber, linkPath, port, false);
					TritonSystemInformation tsi = null;
					switch (res) {
						case ConnectResult.OK:
						case ConnectResult.AuthenticationAccepted:
							// AuthenticationAccepted still counts as connected, only with a
							// warning that the serial number could not be retrieved.
							if (res == ConnectResult.AuthenticationAccepted) {
								MessageBox.Show(resourceManager.GetString("strErrorRetrievingSerialNumber"));
							}
							// The receive handler is attached only for the handshake and is
							// detached once connected.
							conn.onReceiveCharacters -= new ReceivedCharactersDelegate(ReceivedCharactersHandler);
							isConnected = true;
							buttonConnect.Text = resourceManager.GetString("strHangup");
							buttonConnect.BackColor = Color.Green;

							// System information, and with it the high-speed flag checked below,
							// is read only for series 8000 over serial; otherwise tsi stays null.
							if (series == 8000 && cType == ConnectionType.Serial) {
								SetStatus(resourceManager.GetString("strRetrievingSystemInformation"));
								tsi = conn.YappComm.TritonGetSystemInformation();
							}
							SetStatus(resourceManager.GetString("strConnected"));
							break;

						// An ID mismatch has three outcomes. With AlwaysUseMonitorLif on series
						// 8000, the monitor's ID is adopted and its serial number copied into the
						// configuration. Series 9000, or series 8000 over TCP/IP, is refused and
						// hung up, since && binds before || in that test. Every other case asks
						// the user through HandleIncorrectID.
						case ConnectResult.IDMismatch:
							if (settings.AlwaysUseMonitorLif && series == 8000) {
								conn.YappComm.DeviceId = conn.MonitorID;

								SetStatus(resourceManager.GetString("strRetrievingSystemInformation"));
								tsi = conn.YappComm.TritonGetSystemInformation();

								monConfig.SerialNumber = tsi.SerialNumber;
								UpdateLocation();
								isConnected = true;
								conn.onReceiveCharacters -= new ReceivedCharactersDelegate(ReceivedCharactersHandler);
								isConnected = true;
								buttonConnect.Text = resourceManager.GetString("strHangup");
								buttonConnect.BackColor = Color.Green;
								SetStatus(resourceManager.GetString("strConnected"));

							} else if (series == 9000 || series == 8000 && cType == ConnectionType.TcpIp) {
								MessageBox.Show(string.Format("Incorrect serial number.  Monitor returned {0}", conn.MonitorID));
								conn.HangUp();
								conn = null;
								SetStatus("Disconnected, incorrect ID");

							} else {
								isConnected = HandleIncorrectID(out tsi);
							}
							break;

						case ConnectResult.IncorrectModel:
							MessageBox.Show(string.Format("Incorrect monitor model.  The monitor returned {0}", GetMonitorName(series, conn.Model)));
							conn.HangUp();
							conn = null;
							SetStatus("Disconnected, incorrect model");
							break;

						case ConnectResult.DeviceInUse:
							MessageBox.Show(resourceManager.GetString("AuthenticationDenied"));
							conn.HangUp();
							conn = null;
							SetStatus(resourceManager.GetString("strDisconnected"));
							break;

						case ConnectResult.AuthenticationError:
							MessageBox.Show(resourceManager.GetString("AuthenticationError"));
							conn.HangUp();
							conn = null;
							SetStatus(resourceManager.GetString("strDisconnected"));
							break;

						// Any other result is reported as unable to connect, and conn is cleared.
						default:
							MessageBox.Show(resourceManager.GetString("strUnableToConnect"));
							conn = null;
							SetStatus(resourceManager.GetString("strDisconnected"));
							break;
					}

					// Set communications
					if (isConnected) {
						// Streaming is set to 32 blocks for series 9000 always. For series 8000 it
						// is set only when the stream is ready and the link is either TCP/IP with
						// local communications active or serial. High-speed serial is requested
						// only if the system information read earlier reports it.
						switch (series) {
							case 8000:
								SetStatus(resourceManager.GetString("strRetrievingCommunicationInformation"));
								InitializationInfo init = conn.YappComm.GetInitializationInfo(false);
								if (conn.YappComm.StreamStatus == StreamStatus.Ready) {
									if (cType == ConnectionType.TcpIp && init.LocalCommunicationsStatus) {
										conn.YappComm.BlocksToStream = 32;
									} else if (cType == ConnectionType.Serial) {
										conn.YappComm.BlocksToStream = 32;

										if (tsi != null && tsi.HighSpeedSerial) {
											SetHighSpeedSerial();
										}
									}
								}
								break;

							case 9000:
								conn.YappComm.BlocksToStream = 32;
								break;
						}
					}
				}
			} catch (Exception ex) {
				// Any exception during connect hangs up, which resets the connect button, and
				// leaves conn null so the next call starts over.
				isConnected = false;
				MessageBox.Show(ex.Message);
				Hangup();
				conn = null;
				SetStatus(resourceManager.GetString("strDisconnected"));
			} finally {
				Cursor.Current = Cursors.Default;
				connectBuffer = null;
				connectBytesReceived = 0;
				buttonAdvanced.Enabled = isConnected;
				monConfig.Online = isConnected;
			}

			return isConnected;
		}

		/// <summary>
		/// Errors are shown using the resource format string but not rethrown, so a failed speed
		/// change leaves conn in place.
		/// </summary>
		private void SetHighSpeedSerial() {
			try {
				if (conn != null && conn.YappComm != null) {
					SetStatus(resourceManager.GetString("strSettingHighSpeedCommunications"));
					conn.YappComm.SetHighSpeedSerial();
				}
			} catch (Exception ex) {
				MessageBox.Show(string.Format(resourceManager.GetString("strErrorSettingHighSpeedComm"), ex.Message));
			}

		}

		/// <summary>
		/// Asks the user how to resolve a monitor ID that differs from the configured one, and
		/// returns true when the link stays open. The dialog gets the last two digits of the
		/// configured serial number, for example 1234 % 100 = 34. Cancel hangs up and clears conn.
		/// OK either adopts the monitor's identity into the configuration or writes the
		/// configuration's identity to the monitor. tsi is set only on the paths that read system
		/// information.
		/// </summary>
		private bool HandleIncorrectID(out TritonSystemInformation tsi) {
			bool result = false;
			FormIDMismatch f = new FormIDMismatch();
			f.MonitorID = conn.MonitorID;
			f.LIFID = monConfig.SerialNumber % 100;
			f.StartPosition = FormStartPosition.CenterParent;

			tsi = null;

			if (f.ShowDialog() == DialogResult.OK) {
				// When the location is to be updated and YappComm exists, the full serial number
				// is read from the monitor; without it, the monitor ID alone becomes the serial
				// number.
				if (f.CorrectID == CorrectionType.UpdateLocation) {
					if (conn.YappComm != null) {
						conn.YappComm.DeviceId = conn.MonitorID;

						tsi = conn.YappComm.TritonGetSystemInformation();
						monConfig.SerialNumber = tsi.SerialNumber;

					} else {
						monConfig.SerialNumber = conn.MonitorID;
					}

					UpdateLocation();
				} else if (conn.YappComm != null) {
					// Get information from the monitor to so we can update the system information including the monitor id
					Yapp yappComm = conn.YappComm;
					int serialNumber = monConfig.SerialNumber % 100;
					yappComm.DeviceId = conn.MonitorID;

					SetStatus(resourceManager.GetString("strRetrievingSystemInformation"));
					tsi = yappComm.TritonGetSystemInformation();
					tsi.SerialNumber = monConfig.SerialNumber;

					SetStatus(resourceManager.GetString("strUpdatingSystemInformation"));
					yappComm.TritonSetSystemInformation(tsi);
					yappComm.DeviceId = serialNumber;
				} else {
					// Get information from the monitor to so we can update the system information including the monitor id
					AccuYapp yappComm = conn.AccuYappComm;

					SetStatus(resourceManager.GetString("strRetrievingSiteParameters"));
					SiteParameters sp = yappComm.GetSiteParameters(false);
					((FlowSharkSiteParameters)sp).SerialNumber = monConfig.SerialNumber.ToString();

					SetStatus(resourceManager.GetString("strUpdatingSiteParameters"));
					yappComm.SetSiteParameters(false, sp);
				}

				// On OK the receive handler is detached and the button shows hang up, matching a
				// normal successful connect.
				conn.onReceiveCharacters -= new ReceivedCharactersDelegate(ReceivedCharactersHandler);

				result = true;
				buttonConnect.Text = resourceManager.GetString("strHangup");
				buttonConnect.BackColor = Color.Green;

				SetStatus(resourceManager.GetString("strConnected"));
			} else {
				conn.HangUp();
				conn = null;
				SetStatus(resourceManager.GetString("strDisconnected"));
			}

			return result;
		}
		
		#endregion

		// Confirm one of the devices
		private void ConfirmDevice(Device device) {
			// Only the listed series support confirmations, and any other series shows a message
			// and returns before connecting. The first group builds the form from the level,
			// velocity and flow rate devices of the same monitoring point; the second group passes
			// the single device given.
			try {
				bool setupConf = true;
				switch ((MonitorType)monConfig.Series) {
					case MonitorType.FlowShark:
					case MonitorType.FlowSharkIS:
					case MonitorType.FlowSharkRT:
						setupConf = false;
						break;
					case MonitorType.Triton:
					case MonitorType.FlowHawk:
					case MonitorType.TritonIM:
					case MonitorType.TritonPlus:
						break;
					default:
						MessageBox.Show(resourceManager.GetString("strConfirmationsNotApplicable"));
						return;
				}

				if (Connect()) {
					Location loc = monConfig.SelectedLocation;
					float pipeHeight = monPtConfig1.PipeHeight;
					// device.MonitoringPoint counts from zero here: 1 selects the second point's
					// pipe height. The value passed to GetDevice is one more, so point 0 becomes
					// GetDevice(1, ...).
					if (device.MonitoringPoint == 1) {
						pipeHeight = monPtConfig2.PipeHeight;
					}

					FormConfirm f = null;
					if (setupConf) {
						f = new FormConfirm(conn, device, pipeHeight, loc, monConfig.TimeZoneOffset, unitsInformation, settings.DataType);
					} else {
						Device level = GetDevice(device.MonitoringPoint + 1, DeviceClass.Level);
						Device velocity = GetDevice(device.MonitoringPoint + 1, DeviceClass.Velocity);
						Device flowrate = GetDevice(device.MonitoringPoint + 1, DeviceClass.FlowRate);

						f = new FormConfirm(conn, level, velocity, flowrate, pipeHeight, loc, monConfig.TimeZoneOffset, unitsInformation, settings.DataType);
					}

					f.ShowDialog();
					// The location is archived only when the dialog reports that it wrote a
					// confirmation.
					if (f.WroteConfirmation) {
						AddLocationToArchive(loc, null, null, true);
					}
				}

			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			} finally {
				SetStatus(resourceManager.GetString("strReady"));
			}
		}

		// Abort any commands in progress
		private void Abort() {
			// Sets the form's abort flag and the flag of whichever protocol object exists;
			// yappCollect is flagged only on the AccuYapp path. With no connection, only the
			// Archive connection type sets the flag, and any other case does nothing.
			try {
				if (conn != null) {
					abort = true;
					SetStatus(resourceManager.GetString("strWaitingForAbort"));
					if (conn.YappComm != null) {
						conn.YappComm.Abort = true;
					} else if (conn.AccuYappComm != null) {
						conn.AccuYappComm.Abort = true;
						if (yappCollect != null) {
							yappCollect.Abort = true;
						}
					}
				} else if (monConfig.Connect == ConnectionType.Archive) {
					abort = true;
				}
			} catch (Exception ex) {
				MessageBox.Show(string.Format(resourceManager.GetString("strErrorAborting"), ex.Message));
			}
		}

		// Put the current devices into a grid
		private void ReadAllDevices(short monitoringPoint) {
			// monitoringPoint counts from one: 1 picks the first point's configuration and any
			// other value picks the second. The pipe table index is monitoringPoint - 1, so point
			// 2 reads table 1. A pipe table is read only for channel installations; otherwise null
			// goes to the dialog.
			try {
				if (Connect()) {
					Location location = monConfig.SelectedLocation;

					ReadDevice readDevice = new ReadDevice(conn, location, monConfig.TimeZoneOffset);

					MonitoringPointConfiguration monPtConfig = ((monitoringPoint == 1) ? monPtConfig1 : monPtConfig2);
					readDevice.PipeHeight = monPtConfig.PipeHeight;

					ILif lif = new LifClass();
					lif.Read(location.LifFile);
					Array pipeTable = null;
					if (monPtConfig.InstallationType == InstallationType.Channel) {
						pipeTable = (Array)lif.GetPipeTable((short)(monitoringPoint - 1));
					}

					ArrayList installedDevices = GetMonitoringPointDevices(monPtConfig.Devices);

					new FormReadAll(location, GetMonitorType(), readDevice, installedDevices, unitsInformation, pipeTable, monPtConfig.Gain, monPtConfig.Silt) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
				}
			} catch (Exception ex) {
				MessageBox.Show(string.Format(resourceManager.GetString("strErrorReadingDevices"), ex.Message));
			}
		}

		private void Hangup() {
			// The finally block resets the button and clears conn and the monitor status even when
			// HangUp throws, so the form always ends up disconnected. Online and the advanced
			// button are then switched off.
			Cursor.Current = Cursors.WaitCursor;
			try {
				// Close connection
				if (conn != null) {
					SetStatus(resourceManager.GetString("strDisconnecting"));
					conn.HangUp();
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			} finally {
				SetStatus(resourceManager.GetString("strDisconnected"));
				buttonConnect.Text = resourceManager.GetString("strConnect");
				buttonConnect.BackColor = Color.Red;
				conn = null;
				ClearMonitorStatus();
				Cursor.Current = Cursors.Default;
			}
			monConfig.Online = false;
			buttonAdvanced.Enabled = false;
		}

		private void ShowHelp() {
			// The help file is looked up in the folder of the running executable.
			string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			string helpFile = string.Format(@"{0}\GARVOVAN_Qstart_Online_Help.chm", path);
			Help.ShowHelp(this, helpFile);
		}

		private void LoadToolTips() {
			// Each command button's tooltip text is taken from its own resource key.
			toolTip.SetToolTip(buttonConnect, resourceManager.GetString("strMainConnect"));
			toolTip.SetToolTip(buttonCollect, resourceManager.GetString("strMainCollect"));
			toolTip.SetToolTip(buttonActivate, resourceManager.GetString("strMainActivate"));
			toolTip.SetToolTip(buttonArchive, resourceManager.GetString("strMainArchive"));
			toolTip.SetToolTip(buttonData, resourceManager.GetString("strMainData"));
			toolTip.SetToolTip(buttonDefault, resourceManager.GetString("strMainDefault"));
			toolTip.SetToolTip(buttonLogs, resourceManager.GetString("strMainLogs"));
			toolTip.SetToolTip(buttonNew, resourceManager.GetString("strMainNew"));
			toolTip.SetToolTip(buttonSave, resourceManager.GetString("strMainSave"));
			toolTip.SetToolTip(buttonSetDefault, resourceManager.GetString("strMainSetDefault"));
			toolTip.SetToolTip(buttonSettings, resourceManager.GetString("strMainSettings"));
			toolTip.SetToolTip(buttonStatus, resourceManager.GetString("strMainStatus"));
			toolTip.SetToolTip(buttonUpgrade, resourceManager.GetString("strMainUpgrade"));
			toolTip.SetToolTip(buttonUpload, resourceManager.GetString("strMainUpload"));
			toolTip.SetToolTip(buttonHelp, resourceManager.GetString("strMainHelp"));
		}

		private void SetupAbort(bool enable) {
			// Calls itself again on the UI thread when invoked from another thread, since it
			// changes controls. It always clears the abort flags first, so each operation starts
			// unaborted.
			if (InvokeRequired) {
				Invoke(new SendBoolean(SetupAbort), new object[] { enable });
				return;
			}

			abort = false;
			if (conn != null) {
				if (conn.YappComm != null) {
					conn.YappComm.Abort = false;
				} else if (conn.AccuYappComm != null) {
					conn.AccuYappComm.Abort = false;
				}
			}
			// While an operation runs, the connect button becomes a yellow abort button.
			// Afterwards it shows hang up or connect, depending on whether conn is still set.
			if (enable) {
				this.SetButtonInfo(buttonConnect, Color.Yellow, resourceManager.GetString("strAbort"));
			} else {
				if (conn != null) {
					this.SetButtonInfo(buttonConnect, Color.Green, resourceManager.GetString("strHangup"));
				} else {
					this.SetButtonInfo(buttonConnect, Color.Red, resourceManager.GetString("strConnect"));
				}
			}

			MonitorType series = (MonitorType)monConfig.Series;
			// During an operation every visible command button other than connect is disabled.
			// Afterwards they are re-enabled, except that Advanced and Upload are enabled only for
			// the types in the first case group and stay disabled for all others.
			foreach (Button button in groupBoxCommands.Controls) {
				if (button.Visible) {
					if (button != buttonConnect) {
						if (!enable) {
							if (button == buttonAdvanced || button == buttonUpload) {
								switch (series) {
									case MonitorType.Triton:
									case MonitorType.FlowHawk:
									case MonitorType.TritonIM:
									case MonitorType.TritonPlus:
									case MonitorType.RainAlertIII:
									case MonitorType.Echo:
										button.Enabled = true;
										break;
									case MonitorType.FlowShark:
									case MonitorType.FlowSharkRT:
									case MonitorType.FlowAlert:
									case MonitorType.RainAlertII:
									default:
										button.Enabled = false;
										break;
								}

							} else {
								button.Enabled = true;
							}

						} else {
							button.Enabled = false;
						}
					}
				}
			}
		}

		private MonitorType GetMonitorType() {
			MonitorType type = MonitorType.Triton;
			
			// Invoke runs the lambda synchronously on the control's thread, so type is assigned
			// before it is returned; GetLinkPath and GetSelectedLocation use the same pattern.
			if(monConfig.InvokeRequired) {
				monConfig.Invoke(new System.Windows.Forms.MethodInvoker(() => {
					type = (MonitorType) monConfig.Series;
				}));
			} else {
				type = (MonitorType)monConfig.Series;
			}

			return type;
		}

		private MonitorType GetMonitorType(int series, int model) {
			// Unknown series, and series 8000 with a model other than 1, 2 or 3, return this
			// initial value. Series 5000 and 9000 fall back to their own default type for unknown
			// models, and series 6000 treats every model except 1 alike.
			MonitorType type = MonitorType.TritonPlus;

			switch (series) {
				case 5000:
					switch (model) {
						case 1:
							type = MonitorType.FlowSharkIS;
							break;
						case 2:
							type = MonitorType.FlowSharkRT;
							break;
						default:
							type = MonitorType.FlowShark;
							break;
					}
					break;
				case 6000:
					if (model == 1) {
						type = MonitorType.RainAlertII;
					} else {
						type = MonitorType.FlowAlert;
					}
					break;
				case 8000:
					switch (model) {
						case 1:
							type = MonitorType.FlowHawk;
							break;
						case 2:
							type = MonitorType.TritonIM;
							break;
						case 3:
							type = MonitorType.TritonPlus;
							break;
					}
					break;
				case 9000:
					switch (model) {
						case 1:
							type = MonitorType.Echo;
							break;
						default:
							type = MonitorType.RainAlertIII;
							break;
					}
					break;
			}

			return type;
		}

		private string GetMonitorName(int series, int model) {
			// Used for the incorrect-model message. It follows the same mapping as GetMonitorType,
			// except that series 8000 model 0 has its own name. Series 8000 models outside 0 to 3,
			// like unknown series, give UNKNOWN.
			string name = "UNKNOWN";

			switch (series) {
				case 5000:
					switch (model) {
						case 1:
							name = "FlowShark IS";
							break;
						case 2:
							name = "FlowShark RT";
							break;
						default:
							name = "FlowShark";
							break;
					}
					break;
				case 6000:
					if (model == 1) {
						name = "RainAlert II";
					} else {
						name = "FlowAlert";
					}
					break;
				case 8000:
					switch (model) {
						case 0:
							name = "FS Triton";
							break;
						case 1:
							name = "FlowHawk";
							break;
						case 2:
							name = "FS Triton IM";
							break;
						case 3:
							name = "TRITON+";
							break;
					}
					break;
				case 9000:
					switch (model) {
						case 1:
							name = "ECHO";
							break;
						default:
							name = "RainAlert III";
							break;
					}
					break;
			}

			return name;
		}

		private string GetLinkPath() {
            // Read through Invoke when called off the UI thread, as in GetMonitorType.
            string linkPath = string.Empty;

            if (monConfig.InvokeRequired)
            {
                monConfig.Invoke(new MethodInvoker(() => {
                    linkPath = monConfig.LinkPath;
                }));
            }
            else
            {
                linkPath = monConfig.LinkPath;
            }

            return linkPath;
		}

		private Location GetSelectedLocation() {
            // Read through Invoke when called off the UI thread, as in GetMonitorType.
            Location loc = null;

            if (monConfig.InvokeRequired)
            {
                monConfig.Invoke(new MethodInvoker(() => {
                    loc = monConfig.SelectedLocation;
                }));
            }
            else {
                loc = monConfig.SelectedLocation;
            }

            return loc;
		}
	}
}
