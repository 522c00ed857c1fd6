/*
 * Implements the configuration form's monitor workflows: viewing historical data already on disk,
 * reading monitor status, and collecting new data either over a direct device link or from an FTP
 * server. Status and collection go through the shared conn object. Collections run on a worker
 * thread that reads the shared abort flag between steps, fills a CollectLog passed in from the UI
 * thread, and writes that log to the location folder at the end. Collected raw data is saved as a
 * bin file, processed into EntityData lists, exported or archived according to settings.DataType,
 * and then displayed. Status-bar fields are updated through the SetXxx helpers.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Devices;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Logicals = GARVOVAN.Profile.Utilities.DataProcess.Logicals;
using Monitor = GARVOVAN.Profile.Utilities.XmlConfiguration.Monitor;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	/// <summary>
	///		QStart configuration form.
	/// </summary>
	public partial class FormConfiguration : Form
	{
		#region Historical

		/// <summary>
		///		Display historical data.
		/// </summary>
		private void DisplayHistoricalData()
		{
			// Any exception from reading the configuration or the data files is shown in a message
			// box, so the method never throws to the caller.
			try
			{
				// get the current location
				Location loc = monConfig.SelectedLocation;
				if (loc == null)
				{
					MessageBox.Show(resourceManager.GetString("strInvalidLocation"));
				}
				else
				{
					// set paths
					string folder = Path.GetDirectoryName(loc.ConfigFile);
					// The data files are looked for in the same folder as the location's
					// configuration file.
					if (Directory.Exists(folder))
					{
						// display time range form
						FormHistorical formHistorical = new FormHistorical();
						formHistorical.StartPosition = FormStartPosition.CenterParent;
						// Nothing is loaded unless the user confirms the time-range dialog, which
						// supplies the data type, the span and the start and end times used below.
						if (formHistorical.ShowDialog() == DialogResult.OK)
						{
							// load units conversion information
							string filename = string.Format(@"{0}\sys\units.txt", applicationFolder);
							// One units map is shared by every file read below, so all data is
							// converted the same way.
							UnitsMap map = new UnitsMap(filename);
							// storage for all data retrieved
							ArrayList allData = new ArrayList();
							// Every file read in either branch adds to the same allData list, so
							// the report shows data from all matching files in one view.
							if (formHistorical.DataType == HistoricalDataType.BinDat)
							{
								// load logicals information
								filename = string.Format(@"{0}\sys\logicals.dat", applicationFolder);
								Logicals logicals = new Logicals(filename);
								Monitor mon;
								// get monitor configuration
								mon = Monitor.Read(loc.ConfigFile);
								// load the file list of all *.###
								string[] files;
								// The pattern "bin.*" also matches names whose extension is not a
								// number; those are filtered out in the loop.
								files = Directory.GetFiles(folder,
									"bin.*");
								// for each file, load the data
								foreach (string file in files)
								{
									if (Path.HasExtension(file))
									{
										int dummy = 0;
										// Only numeric extensions are accepted: "bin.003" gives
										// "003", which parses, while "bin.bak" fails TryParse and
										// is skipped.
										if (Int32.TryParse(Path.GetExtension(file).Substring(1),
																out dummy))
										{
											BinDat bindat;
											bindat = new BinDat(file);
											bindat.UnitsMap = map;
											// Whole span reads every record; any other span limits
											// processing to the start and end times chosen in the
											// dialog.
											if (formHistorical.Span == HistoricalDataSpan.Whole)
											{
												bindat.Process(mon, logicals, allData);
											}
											else
											{
												bindat.Process(mon, logicals, allData,
																formHistorical.StartTime,
																formHistorical.EndTime);
											}
										}
									}
								}
							}
							else
							{
								string[] files;
								CSV csv;
								// get list of data files
								files = Directory.GetFiles(folder,
								  "data*.csv");
								// for each file, load if a readable monitor
								csv = new CSV(settings.CsvDelimiter);
								// One CSV reader is configured with the delimiter, decimal
								// separator and units map from the settings, then reused for each
								// file.
								csv.DecimalSeparator = settings.CsvDecimal;
								csv.UnitsMap = map;
								foreach (string file in files)
								{
									// get the monitor number
									string fname = Path.GetFileName(file);
									string tmp;
									// Takes the text between the "data" prefix and the first dot:
									// "data012.csv" gives "012", which parses to 12. For
									// "data.csv" the substring is empty, TryParse fails and the
									// file is skipped.
									tmp = fname.Substring(4, fname.IndexOf('.') - 4);
									int n = 0;
									if (Int32.TryParse(tmp,
														out n))
									{
										if (formHistorical.Span == HistoricalDataSpan.Whole)
										{
											csv.Read(file, allData);
										}
										else
										{
											csv.Read(file, allData,
														formHistorical.StartTime,
														formHistorical.EndTime);
										}
									}
								}
							}
							// display results
							FormReport f;
							// The report receives everything collected from all files, even when
							// allData is empty.
							f = new FormReport(loc.LocationName, allData, unitsInformation);
							f.StartPosition = FormStartPosition.CenterScreen;
							f.ShowDialog();
						}
					}
					else
					{
						MessageBox.Show(resourceManager.GetString("strNoLocationFolder"));
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		#endregion

		#region Retrieve Status

		/// <summary>
		///		Retrievie status.
		/// </summary>
		private void RetrieveStatus()
		{
			// The status read is attempted only when Connect() succeeds. The finally block
			// restores the cursor and the "Ready" status in every case.
			try
			{
				// make sure we can connect to the device
				if (Connect())
				{
					Cursor.Current = Cursors.WaitCursor;
					// display the mentor status if YAPP
					if (conn.YappComm != null)
					{
						// Only a connection with a YappComm shows status here; for any other
						// connection nothing is displayed.
						RetrieveYappStatus(true);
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
				SetStatus(resourceManager.GetString("strReady"));
			}
		}

		/// <summary>
		///		Retrieve the monitor's initial status.
		/// </summary>
		private void RetrieveInitialStatus()
		{
			// Reads battery voltage, sample rate, monitor time and, on a CdpdComm link, signal
			// strength, then puts them in the status bar. Errors are shown in a message box.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				SetStatus(resourceManager.GetString("strRetrievingMonitorStatus"));
				if (conn.YappComm != null)
				{
					// yapp monitor
					InitializationInfo info;
					DateTime currDateTime;
					info = conn.YappComm.GetInitializationInfo(false);
					currDateTime = DateTime.Now;

					// On a CdpdComm link the signal-strength pane is shown and the status pane is
					// narrowed to statusWidth. Otherwise the signal pane is hidden and its width
					// is given back to the status pane, so the bar's total width stays the same.
					if (conn.YappComm.CommInterface is CdpdComm)
					{
						// references the CDPD module that depends upon CDMA signal
						toolStripStatus.Width = statusWidth;
						toolStripSignalStrength.Visible = true;
						CdpdModemStatus cdpd = conn.YappComm.GetCdpdStatus();
						UpdateMonitorStatus(info.BatteryVoltage, (int)info.SampleRate,
											cdpd.RSSI,
											info.CurrentMonitorTime, currDateTime);
					}
					else
					{
						toolStripStatus.Width = statusWidth + toolStripSignalStrength.Width;
						toolStripSignalStrength.Visible = false;
						UpdateMonitorStatus(info.BatteryVoltage, (int)info.SampleRate,
											info.CurrentMonitorTime, currDateTime);
					}
				}
				else
				{
					// accuyap monitor
					SystemVariables vars;
					DateTime monitorTime;
					DateTime currDateTime;
					vars = conn.AccuYappComm.GetSystemVariables(false);
					monitorTime = conn.AccuYappComm.GetMonitorTime(false);
					currDateTime = DateTime.Now;

					// This branch follows the same pane layout rule as the YappComm branch but
					// reads its values from system variables and the communication parameters.
					if (conn.AccuYappComm.CommInterface is CdpdComm)
					{
						// references the CDPD module that depends upon CDMA signal
						toolStripStatus.Width = statusWidth;
						toolStripSignalStrength.Visible = true;
						CommSystemParameters commParams;
						commParams = conn.AccuYappComm.GetAllSystemParametersComm(false);
						// The value of system variable 24 is multiplied by 60 before it is passed
						// as the sample rate, so 15 becomes 900.
						UpdateMonitorStatus(vars.GetSystemVariable(12),
											(int)vars.GetSystemVariable(24) * 60,
											(int)commParams.SignalStrength,
											monitorTime, currDateTime);
					}
					else
					{
						toolStripStatus.Width = statusWidth + toolStripSignalStrength.Width;
						toolStripSignalStrength.Visible = false;
						UpdateMonitorStatus(vars.GetSystemVariable(12),
											(int)vars.GetSystemVariable(24) * 60,
											monitorTime, currDateTime);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				SetStatus(resourceManager.GetString("strReady"));
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		///		Update the monitor status.
		/// </summary>
		/// <param name="voltage">Voltage.</param>
		/// <param name="sampleRate">Sample rate.</param>
		/// <param name="monitorTime">Monitor time.</param>
		/// <param name="localTime">Local/host time.</param>
		private void UpdateMonitorStatus(float voltage, int sampleRate,
										DateTime monitorTime, DateTime localTime)
		{
			SetBatteryVoltage(voltage);
			SetSampleRate(sampleRate);
			SetMonitorTime(monitorTime, localTime);
		}

		/// <summary>
		///		Update the monitor status.
		/// </summary>
		/// <param name="voltage">Voltage.</param>
		/// <param name="sampleRate">Sample rate.</param>
		/// <param name="rssi">CDPD RSSI.</param>
		/// <param name="monitorTime">Monitor time.</param>
		/// <param name="localTime">Local/host time.</param>
		private void UpdateMonitorStatus(float voltage, int sampleRate, int rssi,
										DateTime monitorTime, DateTime localTime)
		{
			SetBatteryVoltage(voltage);
			SetSampleRate(sampleRate);
			SetSignalStrength(rssi);
			SetMonitorTime(monitorTime, localTime);
		}

		/// <summary>
		///		Clear the monitor status fields.
		/// </summary>
		private void ClearMonitorStatus()
		{
			// Status fields may be cleared from a worker thread, so the call is passed back to the
			// UI thread with Invoke before the controls are changed.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(ClearMonitorStatus));
			}
			else
			{
				toolStripVoltage.Text = null;
				toolStripSampleRate.Text = null;
				toolStripMonitorTime.Text = null;
				toolStripSignalStrength.Text = null;
			}
		}

		/// <summary>
		///		Retrieve Yapp monitor status.
		/// </summary>
		/// <param name="display">Display the results.</param>
		/// <returns>Monitor status.</returns>
		private MonitorStatus RetrieveYappStatus(bool display)
		{
			// Builds a MonitorStatus from the initialization info and any TCP/IP modem data,
			// updates the status bar and, when display is true, shows the status and adds a record
			// to the monitor status log. CollectThread calls it with display false only to get the
			// returned status.
			MonitorType type;

			SetStatus(resourceManager.GetString("strRetrievingMonitorStatus"));
			// yapp monitor
			InitializationInfo info = conn.YappComm.GetInitializationInfo(false);
			DateTime currDateTime = DateTime.Now;

			// build the status structure
			MonitorStatus ms = new MonitorStatus();
			type = GetMonitorType();
			// Only three monitor types set MonitorSeries; for any other type it keeps its default
			// value.
			switch (type)
			{
				case MonitorType.TritonPlus:
					ms.MonitorSeries = "TRITON+";
					break;
				case MonitorType.RainAlertIII:
					ms.MonitorSeries = "RainAlertIII";
					break;
				case MonitorType.Echo:
					ms.MonitorSeries = "ECHO";
					break;
			}
			// The host time is read again with DateTime.Now here; currDateTime, read earlier, is
			// what goes to the status bar.
			ms.CurrentHostTime = Log.DateToString(DateTime.Now);
			ms.CurrentMonitorTime = Log.DateToString(info.CurrentMonitorTime);
			ms.DataStartTime = Log.DateToString(info.OldestEntryTime);
			ms.DataEndTime = Log.DateToString(info.NewestEntryTime);
			ms.SampleRate = (int)info.SampleRate;
			ms.BatteryVoltage = info.BatteryVoltage;
			ms.MonitorTemperature = info.MonitorTemperature;
			ms.LocalCommunicationsStatus = info.LocalCommunicationsStatus;
			ms.PromVersion = info.PromVersion;
			ms.ModelNumber = info.ModelNumber;
			ms.PressureContainmentStatus = info.PressureContainmentStatus;
			ms.BasicProgramFlag = info.BasicProgramFlag;
			ms.BasicFaultStatus = info.BasicFaultStatus;
			ms.EventsPendingStatus = info.EventsPendingStatus;
			ms.NumberOfAbnormalResets = info.NumberOfAbnormalResets;
			ms.DataStorageCapability = info.DataStorageCapability;
			// add in TCP/IP modem status if present
			RetrieveYappTcpIpStatus(ref ms);

			// The overload that takes a signal strength is used only when the modem query filled
			// in modem data, so the signal pane gets a value only in that case.
			if (ms.TcpIpModemPresent)
			{
				UpdateMonitorStatus(info.BatteryVoltage, (int)info.SampleRate,
									(int)ms.TcpIpModemSignalStrength,
									info.CurrentMonitorTime, currDateTime);
			}
			else
			{
				UpdateMonitorStatus(info.BatteryVoltage, (int)info.SampleRate,
									info.CurrentMonitorTime, currDateTime);
			}

			// display the status
			if (display)
			{
				// The location name labels both the displayed status and the log record, and the
				// log is written in the location's configuration folder.
				Location loc;
				loc = GetSelectedLocation();
				DisplayResults displayResults = new DisplayResults(loc.LocationName,
													type, unitsInformation);
				displayResults.DisplayYappStatus(ms);

				// write record to the monitor status log
				MonitorStatusLog monLog = new MonitorStatusLog(loc.LocationName,
															   DateTime.Now, ms);

				WriteLogs.WriteLogsFile(CommunicationLogs.Monitor,
										Path.GetDirectoryName(loc.ConfigFile), monLog);
			}

			return ms;
		}

		/// <summary>
		///		Retrieve the TCP/IP modem status information.
		/// </summary>
		/// <param name="status">Monitor status.</param>
		private void RetrieveYappTcpIpStatus(ref MonitorStatus status)
		{
			// Modem status is requested for a direct CdpdComm link, or for a DataModem link when
			// the system information reports a TCPIP connect type. For any other link, status is
			// left unchanged.
			bool retrieve = false;

			if (conn.YappComm.CommInterface is CdpdComm)
				retrieve = true;		// direct CDPD connect
			else if (conn.YappComm.CommInterface is Communications.Devices.DataModem)
			{
				// could be a CDPD modem connect?
				TritonSystemInformation tsys;
				tsys = conn.YappComm.TritonGetSystemInformation();
				if (tsys.ConnectType == TritonConnectType.TCPIP)
					retrieve = true;
			}
			if (retrieve)
			{
				CdpdModemStatus cdpd;

				SetStatus(resourceManager.GetString("strRetrievingTcpIpStatus"));
				cdpd = conn.YappComm.GetCdpdStatus();

				// These fields are set only when a modem was queried; otherwise they keep their
				// previous values.
				status.TcpIpModemPresent = true;
				status.TcpIpModemBatteryVoltage = cdpd.BatteryVoltage;
				status.TcpIpModemFirmwareVersion = cdpd.FirmwareVersion;
				status.TcpIpModemSignalStrength = cdpd.RSSI;
			}
		}

		#endregion

		#region Collection/Upload

		/// <summary>
		///		Collect from the monitor.
		/// </summary>
		private void CollectMonitor()
		{
			// UpdateLocation runs first so that the selected location and monConfig values used
			// below are current.
			UpdateLocation();
			Location loc = monConfig.SelectedLocation;
			if (loc == null)
			{
				MessageBox.Show(resourceManager.GetString("strInvalidLocation"));
			}
			else
			{
				// FTP is a special case
				MonitorType type = GetMonitorType();
				// The two monitor types in this test use the FTP path when the connection type is
				// FTP. Every other type or connection uses the direct-collect path below.
				if ((type == MonitorType.TritonPlus || type == MonitorType.Echo)
					 && monConfig.Connect == ConnectionType.FTP)
				{
					CollectFtp(loc);
				}
				else
				{
					// determine local time, start, end times
					DateTime startTime = monConfig.CollectStart;
					DateTime endTime;
					// The default end time is the host clock moved by the configured time-zone
					// offset in hours: with offset -2 and host time 12:00, endTime is 10:00.
					endTime = DateTime.Now.AddHours(monConfig.TimeZoneOffset);		//Local Time
					// check if Echo
					switch (type)
					{
						case MonitorType.Echo:
						case MonitorType.MapCON:
						case MonitorType.MapCON_PlusPower:
						{
							// When a clock device is configured, the end time is replaced. Without
							// one, the offset-based end time above is kept.
							Device device = GetDevice(DeviceType.EchoClock);
							if (device != null)
							{
								TimeSpan winterDelta = new TimeSpan();
								TimeSpan summerDelta = new TimeSpan();
								XmlConfigurationHelper.GetUtcOffsetDelta((EchoClock)device,
																		 ref summerDelta,
																		 ref winterDelta);
								//Begin Local Time
								DateTime serverUtc = DateTime.UtcNow;

								// echoUtc is server UTC plus the summer and winter deltas
								// together. The next step adds (echoUtc - Now) to Now, so endTime
								// works out to echoUtc itself: UTC 17:00 with deltas summing to
								// -5h gives 12:00.
								DateTime echoUtc = serverUtc.AddHours((winterDelta + summerDelta).TotalHours);

								DateTime echoLocal = DateTime.Now;
								endTime = echoLocal.AddHours((echoUtc - DateTime.Now).TotalHours);
								//End Local Time
							}
							break;
						}
					}
					// display times form 
					FormCollect formCollect = new FormCollect();
					formCollect.StartTime = startTime;
					formCollect.EndTime = endTime;
					formCollect.StartPosition = FormStartPosition.CenterParent;
					if (formCollect.ShowDialog() == DialogResult.OK)
					{
						// If the user enters the times in reverse order, they are swapped so that
						// the start time is never later than the end time.
						if (formCollect.StartTime > formCollect.EndTime)
						{
							endTime = formCollect.StartTime;
							startTime = formCollect.EndTime;
						}
						else
						{
							startTime = formCollect.StartTime;
							endTime = formCollect.EndTime;
						}
						// create collect log
						CollectLog log = new CollectLog();
						log.LocationName = loc.LocationName;
						log.SerialNumber = monConfig.SerialNumber.ToString();
						log.ConnectString = string.Format("{0}:{1}",
															GetConnect(monConfig.Connect),
															monConfig.LinkPath);
						log.CollectDataStartTime = startTime;
						log.CollectDataEndTime = endTime;
						// Index 0 holds the first monitoring point and index 1 the second.
						// Circular and rectangular installations copy height and width,
						// area-velocity and trapezoidal copy only height, and other types leave
						// both unset.
						switch (monPtConfig1.InstallationType)
						{
							case InstallationType.Circular:
								log.PipeHeight[0] = monPtConfig1.PipeHeight;
								log.PipeWidth[0] = monPtConfig1.PipeWidth;
								break;
							case InstallationType.Area_Velocity:
								log.PipeHeight[0] = monPtConfig1.PipeHeight;
								break;
							case InstallationType.Rectangular:
								log.PipeHeight[0] = monPtConfig1.PipeHeight;
								log.PipeWidth[0] = monPtConfig1.PipeWidth;
								break;
							case InstallationType.Trapezoidal:
								log.PipeHeight[0] = monPtConfig1.PipeHeight;
								break;
						}
						switch (monPtConfig2.InstallationType)
						{
							case InstallationType.Circular:
								log.PipeHeight[1] = monPtConfig2.PipeHeight;
								log.PipeWidth[1] = monPtConfig2.PipeWidth;
								break;
							case InstallationType.Area_Velocity:
								log.PipeHeight[1] = monPtConfig2.PipeHeight;
								break;
							case InstallationType.Rectangular:
								log.PipeHeight[1] = monPtConfig2.PipeHeight;
								log.PipeWidth[1] = monPtConfig2.PipeWidth;
								break;
							case InstallationType.Trapezoidal:
								log.PipeHeight[1] = monPtConfig2.PipeHeight;
								break;
						}
						// connect and collect data
						if (Connect())
						{
							// create thread to run the collection
							SetupAbort(true);
							// Collection runs off the UI thread. SetupAbort(true) comes before
							// Start so the abort state is set before the thread checks it, and the
							// log carries the time range to the thread.
							Thread thread = new Thread(CollectThread);
							thread.Priority = ThreadPriority.Normal;
							thread.Start(log);
						}
						else
						{
							// log that the device could not be reached
							log.Result = CollectResult.NoConnection;
							// A failed connection still writes a collect log, with zero time
							// online, as long as the configuration path has a folder part.
							log.DateTimeValue = DateTime.Now;
							string folder = Path.GetDirectoryName(loc.ConfigFile);
							if (folder != null)
							{
								log.TimeOnline = 0;
								WriteCollectLog(folder, log);
							}
						}
					}
				}
			}
		}

		/// <summary>
		///		Run a collection.
		/// </summary>
		/// <param name="obj">Collect log (contains start/end times, etc.).</param>
		private void CollectThread(object obj)
		{
			// Runs the status read, data request, processing, logging and display in order. The
			// abort flag is checked before each device step, and once a step is skipped, the steps
			// after it are skipped too.
			CollectLog log = (CollectLog)obj;

			ArrayList processedData = null;
			MonitorStatus ms = null;

			// start is used both as the log timestamp and as the reference point for the
			// seconds-online count.
			DateTime start = DateTime.Now;
			log.DateTimeValue = start;
			CollectResult result = CollectResult.Other;
			MonitorType type = GetMonitorType();
			Location loc = GetSelectedLocation();
			string locationFolder = Path.GetDirectoryName(loc.ConfigFile);

			try
			{
				// request monitor status as well
				if (!abort)
				{
					// The status is read silently here and stored in the log later as
					// log.MonitorStatus.
					ms = RetrieveYappStatus(false);
				}
				else
				{
					result = CollectResult.Aborted;
				}

				// start the data collection
				ArrayList rawData = null;
				if (!abort)
				{
					SetStatus(resourceManager.GetString("strRequestingData"));
					DateTime startDT = log.CollectDataStartTime;
					DateTime endDT = log.CollectDataEndTime;
					// CollectData reports progress through the two block delegates and may change
					// result through the ref argument, for example to a partial or aborted
					// outcome.
					rawData = conn.YappComm.CollectData(startDT, endDT,
							new BlocksToCollectDelegate(BlocksToCollectHandler),
							new BlockCollectedDelegate(BlockCollectedHandler),
							ref result
					);
				}
				else
				{
					result = CollectResult.Aborted;
				}
				// process rawdata
				if (rawData != null && rawData.Count > 0)
				{
					// Processing happens only when at least one raw record arrived. An empty or
					// null result is recorded as NoData unless the user aborted, and the user is
					// told in both cases.
					processedData = ProcessData(loc, locationFolder, rawData, ref log);
				}
				else
				{
					if (!abort)
					{
						result = CollectResult.NoData;
					}
					MessageBox.Show(resourceManager.GetString("strNoDataCollected"));
				}
			}
			catch (Exception ex)
			{
				log.ErrorMessage = ex.Message;
				MessageBox.Show(ex.Message);
			}
			finally
			{
				SetStatus(resourceManager.GetString("strReady"));
				SetupAbort(false);
			}
			// The result and status are saved after the finally block, so they are stored even
			// when an exception interrupted the collection.
			log.Result = result;
			log.MonitorStatus = ms;
			// notify if partial collect
			if (result == CollectResult.PartialCollect || 
				(result == CollectResult.UserAbort && processedData != null))
			{
				// The user is warned when the collection was only partial, or when a user abort
				// still left some processed data.
				MessageBox.Show(resourceManager.GetString("strAllDataNotCollected"),
								resourceManager.GetString("strPartialCollect"));

			}
			// write collect log
			if (locationFolder != null)
			{
				// write the time online
				log.TimeOnline = (int)(DateTime.Now - start).TotalSeconds;
				// Time online is a whole number of seconds: a start at 10:00:00 and an end at
				// 10:02:30 give 150.
				WriteCollectLog(locationFolder, log);
			}
			// update pressk's from pressk pullup
			if (processedData != null)
			{
				// PressK values are updated for one monitor type only, but the collected data is
				// displayed for every type that produced processed data.
				if (type == MonitorType.TritonPlus)
					UpdatePressK(processedData);
				// display results
				DisplayCollectedData(loc, processedData);
			}
		}

		/// <summary>
		///		Data collect the FTP way.
		/// </summary>
		/// <param name="loc">Location.</param>
		private void CollectFtp(Location loc)
		{
			// create partial collect log
			CollectLog log = new CollectLog();
			// The FTP path fills only the location, serial number and pipe sizes here. The connect
			// string is added in GetFtpHelper, and the data times come from the processed files.
			log.LocationName = loc.LocationName;
			log.SerialNumber = monConfig.SerialNumber.ToString();
			// Here only circular, area-velocity and rectangular installations copy sizes. Any
			// other type leaves the entries unset.
			switch (monPtConfig1.InstallationType)
			{
				case InstallationType.Circular:
					log.PipeHeight[0] = monPtConfig1.PipeHeight;
					log.PipeWidth[0] = monPtConfig1.PipeWidth;
					break;
				case InstallationType.Area_Velocity:
					log.PipeHeight[0] = monPtConfig1.PipeHeight;
					break;
				case InstallationType.Rectangular:
					log.PipeHeight[0] = monPtConfig1.PipeHeight;
					log.PipeWidth[0] = monPtConfig1.PipeWidth;
					break;
			}
			switch (monPtConfig2.InstallationType)
			{
				case InstallationType.Circular:
					log.PipeHeight[1] = monPtConfig2.PipeHeight;
					log.PipeWidth[1] = monPtConfig2.PipeWidth;
					break;
				case InstallationType.Area_Velocity:
					log.PipeHeight[1] = monPtConfig2.PipeHeight;
					break;
				case InstallationType.Rectangular:
					log.PipeHeight[1] = monPtConfig2.PipeHeight;
					log.PipeWidth[1] = monPtConfig2.PipeWidth;
					break;
			}
			// create object to use during thread
			FtpHelper helper = GetFtpHelper(loc, log);
			// A null helper means the data delivery device is missing or not set for operations;
			// GetFtpHelper has already told the user, so no thread is started.
			if (helper != null)
			{
				SetupAbort(true);
				Thread thread = new Thread(CollectFtpThread);
				thread.Priority = ThreadPriority.Normal;
				thread.Start(helper);
			}
		}

		/// <summary>
		///		Get FTP helper.
		/// </summary>
		/// <param name="loc">Location.</param>
		/// <returns>Ftp helper.</returns>
		private FtpHelper GetFtpHelper(Location loc)
		{
			// This overload passes no log, so the connect string is not written anywhere.
			return GetFtpHelper(loc, null);
		}

		/// <summary>
		///		Get FTP helper.
		/// </summary>
		/// <param name="loc">Location.</param>
		/// <param name="log">Collect log.</param>
		/// <returns>Use for thread.</returns>
		private FtpHelper GetFtpHelper(Location loc, CollectLog log)
		{
			// Only the first FTP server entry of the data delivery device is checked and used.
			// Without the device, or with operations disabled on that entry, the method shows a
			// message and returns null.
			FtpHelper helper = null;
			EchoDataDelivery delivery;
			Device dev;
			// get transfer device
			dev = GetDevice(DeviceType.EchoDataDelivery);
			if (dev != null)
			{
				delivery = (EchoDataDelivery)dev;
				if (!delivery.FtpServers[0].EnableOperations)
				{
					MessageBox.Show("You must configure the Data Delivery device for Operations mode.");
				}
				else
				{
					// The connect string is recorded as "FTP:" followed by the server name from
					// the first server entry.
					if (log != null)
					{
						log.ConnectString = string.Format("FTP:{0}",
														  delivery.FtpServers[0].Server);
					}
					// build the class object
					helper = new FtpHelper(loc, delivery, monConfig.SerialNumber, log);
				}
			}
			else
			{
				MessageBox.Show("You must configure the Data Delivery device for Operations mode.");
			}
			return helper;
		}

		// FTP thread

		private void CollectFtpThread(object obj)
		{
			// Runs on a worker thread: lists the location's folder on the server, downloads and
			// deletes each matching CSV, then processes, logs and displays the local copies. The
			// helper supplies every server setting and the collect log.
			FtpHelper helper = (FtpHelper)obj;
			CollectLog log = helper.CollectLog;
			ArrayList processedData = null;

			DateTime start = DateTime.Now;
			log.DateTimeValue = start;

			ArrayList files = new ArrayList();
			CollectResult result = CollectResult.Other;
			Location loc = helper.Location;
			string locationFolder = Path.GetDirectoryName(loc.ConfigFile);

			// buttonConnect is set with true here and with false in the finally block, which runs
			// on every outcome of the transfer.
			SetControlEnable(buttonConnect, true);

			try
			{
				// start the file transfer
				if (!abort)
				{
					SetStatus(resourceManager.GetString("strRequestingData"));
					if (!abort)
					{
						// get data so we may display later
						string server = helper.Server;
						string user = helper.Username;
						string password = helper.Password;
						// pattern: <locationname>_<serial#>_DAT.csv
						string locationSerialDAT;
						// Builds the required file-name prefix, with the serial number padded to
						// six digits: location "Site" and serial 42 give "Site_000042".
						locationSerialDAT = string.Format("{0}_{1:D6}",
															loc.LocationName, helper.SerialNumber);
						bool passive = helper.UsePassive;
						// The SSL choice is set before any FTP call, so the listing, downloads and
						// deletes that follow all use it.
						FTP.EnableSSL = helper.UseSSL;

						string directory = string.Format("{0}/{1}", helper.Folder,
															loc.LocationName);
						string[] fileNames;
						fileNames = FTP.GetDirectoryFiles(server, user, password,
														directory, passive);
						foreach (string path in fileNames)
						{
							// An abort between files stops the loop and marks the result as
							// PartialCollect; files already downloaded are still processed.
							if (abort)
							{
								result = CollectResult.PartialCollect;
								break;
							}
							// was it at the correct level? location/file.csv
							string[] parts = path.Split('/');
							// Only entries exactly one level deep, such as
							// "Site/Site_000042_x_DAT.csv", are considered; deeper or flat paths
							// are ignored.
							if (parts.Length == 2)
							{
								string shortName = parts[1];
								// does the filename pattern match?
								if (shortName.StartsWith(locationSerialDAT,
														 StringComparison.InvariantCultureIgnoreCase)
									&&
									shortName.EndsWith("_DAT.csv",
														StringComparison.InvariantCultureIgnoreCase))
								{
									// download the file
									SetStatus(string.Format(resourceManager.GetString("strDownloading"),
															shortName));
									// Each file is saved under a local name from GetCsvFile in the
									// location folder, and only then deleted from the server, so a
									// file is removed only after its download call has returned.
									string csvFile = GetCsvFile(locationFolder);
									FTP.DownloadFile(server, user, password,
														directory, shortName, csvFile, passive);
									// store for later processing
									files.Add(csvFile);
									// delete the file
									FTP.DeleteFile(server, user, password,
													directory, shortName, passive);
								}
							}
						}
						// The result is Complete only when the listing loop ended without an
						// abort.
						if (!abort)
						{
							result = CollectResult.Complete;
						}
					}
					else
					{
						result = CollectResult.Aborted;
					}
				}
				else
				{
					result = CollectResult.Aborted;
				}
			}
			catch (Exception ex)
			{
				log.ErrorMessage = ex.Message;
				MessageBox.Show(ex.Message);
			}
			finally
			{
				SetStatus(resourceManager.GetString("strReady"));
				SetControlEnable(buttonConnect, false);
				SetupAbort(false);
			}
			// now process the data
			try
			{
				// Processing is wrapped in its own try block, so an error here is reported
				// separately from a transfer error, and the collect log is not written in that
				// case.
				if (files.Count > 0)
				{
					// process the data
					processedData = ProcessCsvData(loc, locationFolder, files, ref log);
					if (processedData.Count > 0)
					{
						// For FTP, the collect range comes from the processed data's actual first
						// and last times, not from a range the user entered.
						log.CollectDataStartTime = log.ProcessedDataStartTime;
						log.CollectDataEndTime = log.ProcessedDataEndTime;
					}
				}
				else
				{
					if (!abort)
					{
						result = CollectResult.NoData;
					}
					// notify user
					MessageBox.Show(resourceManager.GetString("strNoDataCollected"));
				}
				log.Result = result;
				// notify if partial upload
				if (result == CollectResult.PartialCollect)
				{
					MessageBox.Show(resourceManager.GetString("strAllDataNotCollected"),
									resourceManager.GetString("strPartialCollect"));
				}
				// write collect log
				if (locationFolder != null)
				{
					// write the time online
					log.TimeOnline = (int)(DateTime.Now - start).TotalSeconds;
					WriteCollectLog(locationFolder, log);
				}
				// update pressk's from pressk pullup
				if (processedData != null)
				{
					// Unlike the direct path, PressK is updated here for every monitor type.
					UpdatePressK(processedData);
					// display results
					DisplayCollectedData(loc, processedData);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format("Error processing data: {0}", ex.Message));
			}
		}

		/// <summary>
		///		Update location's pressk node.
		/// </summary>
		/// <param name="entityData">Entity data collection.</param>
		private void UpdatePressK(ArrayList entityData)
		{
			try
			{
				Location loc;
				loc = GetSelectedLocation();
				// get the latest pressk value(s)
				DateTime minDT = new DateTime(1970, 1, 1);
				// Both trackers start at 1970-01-01, so any real sample timestamp is later than
				// the starting value.
				DataPoint point1 = new DataPoint(minDT, 0f, 0);
				DataPoint point2 = new DataPoint(minDT, 0f, 0);
				// make a time span of local difference
				DateTime compareDT = DateTime.Now.AddHours(monConfig.TimeZoneOffset);
				// compareDT is local monitor time, meaning the host clock plus the time-zone
				// offset, and samples must lie within 24 hours of it.
				TimeSpan maxDelta = new TimeSpan(24, 0, 0);
				// get latest logged value of specified type
				foreach (EntityData ed in entityData)
				{
					// PRESSK and PRESSK2 are tracked separately; point1 holds the first and point2
					// the second.
					if (ed.Entity == "PRESSK" || ed.Entity == "PRESSK2")
					{
						DataPoint latest;
						latest = ed.Entity == "PRESSK" ? point1 : point2;
						foreach (DataPoint dp in ed.Data)
						{
							if (dp.Timestamp > latest.Timestamp)
							{
								// check that the value is recent
								if ((dp.Timestamp - compareDT).Duration() < maxDelta.Duration())
								{
									// Duration() gives an absolute value, so a sample 23 hours in
									// the future is accepted, while one 25 hours away on either
									// side is rejected.
									latest.Timestamp = dp.Timestamp;
									latest.Value = dp.Value;
									latest.Quality = dp.Quality;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format(resourceManager.GetString("strErrorUpdatingPressk"),
												ex.Message));
			}
		}

		/// <summary>
		///		Process entity data.
		/// </summary>
		/// <param name="loc">Location.</param>
		/// <param name="locFolder">Location folder.</param>
		/// <param name="data">Data.</param>
		/// <param name="log">Collect log.</param>
		/// <returns>Processed data.</returns>
		private ArrayList ProcessData(Location loc, string locFolder, ArrayList data,
										ref CollectLog log)
		{
			// Saves the raw records to a bin file, decodes it with the logicals, units map and
			// monitor configuration, and records the processed range and per-entity counts in the
			// log. It then exports or archives according to settings.DataType and returns the
			// entity list.
			ArrayList entityData = null;
			// write out tmp bin.001
			string filename = GetBinFile(locFolder);
			// The raw data is written to disk before processing because BinDat reads from a file
			// name.
			WriteBinFile(filename, data);
			// process
			string pathLogicals = string.Format(@"{0}\sys\logicals.dat",
												applicationFolder);
			Logicals logicals = new Logicals(pathLogicals);
			// load units conversion information
			string pathUnits = string.Format(@"{0}\sys\units.txt",
												applicationFolder);
			UnitsMap map = new UnitsMap(pathUnits);

			BinDat bindat = new BinDat(filename);
			bindat.UnitsMap = map;
			Monitor mon;
			mon = Monitor.Read(loc.ConfigFile);
			entityData = bindat.Process(mon, logicals);
			// The log and the auto-collect start are updated only when entities were produced and
			// BinDat reported a real end time.
			if (entityData.Count > 0 && bindat.ProcessedEnd != DateTime.MinValue)
			{
				log.ProcessedDataStartTime = bindat.ProcessedStart;
				log.ProcessedDataEndTime = bindat.ProcessedEnd;
				// load log strings with processed counts
				ArrayList datasets;
				datasets = new ArrayList();
				foreach (EntityData ed in entityData)
				{
					// Each dataset line is entity, sample count and average quality to two
					// decimals. Point 1 gives "FLOW, 1440, 0.98"; point 2 gives "FLOW-M02, 1440,
					// 0.98".
					if (ed.MonitoringPoint == 1)
					{
						datasets.Add(string.Format("{0}, {1}, {2:F2}",
													ed.Entity, ed.Data.Count,
													ed.AverageQuality));
					}
					else
					{
						datasets.Add(string.Format("{0}-M{1:D2}, {2}, {3:F2}",
													ed.Entity, ed.MonitoringPoint,
													ed.Data.Count,
													ed.AverageQuality));
					}
				}
				// The next auto-collect start is set one second after the last processed sample.
				// It is copied into the form and written back to the configuration file.
				log.ProcessedDatasets = datasets;
				// update auto collect start time
				mon.Collect.AutoCollectStartTime = bindat.ProcessedEnd.AddSeconds(1);
				// update controls
				monConfig.CollectStart = mon.Collect.AutoCollectStartTime;
				// update XML monitor file
				mon.WriteXml(loc.ConfigFile);
			}
			// rename bin.xxx extension
			int lastBin;
			// The bin file's numeric extension gives the CSV name: bin.007 becomes data007.csv. A
			// non-numeric extension makes Convert.ToInt32 throw a FormatException.
			lastBin = Convert.ToInt32(Path.GetExtension(filename).Substring(1));
			// pattern: \data<nnn>.csv
			string formFilename = string.Format(@"{0}\data{1:000}.csv", locFolder,
													lastBin);
			// CSV mode exports, deletes the bin file and archives only the CSV; Both archives both
			// files; BinDat and any other value archive only the bin file.
			switch (settings.DataType)
			{
				case DataType.CSV:
					Export.ToCSV(FilterCSVEntityData(entityData), formFilename,
									unitsInformation,
									settings.CsvDelimiter, settings.CsvDecimal,
									settings.GARVOVANDateFormat, settings.CsvQualityValues);
					File.Delete(filename);	// remove bin.xxx file
					AddLocationToArchive(loc, null, formFilename, false);
					break;
				// Unlike the CSV case, the bin file is kept here because it is archived with the
				// CSV.
				case DataType.Both:
					Export.ToCSV(FilterCSVEntityData(entityData), formFilename,
									unitsInformation,
									settings.CsvDelimiter, settings.CsvDecimal,
									settings.GARVOVANDateFormat, settings.CsvQualityValues);
					AddLocationToArchive(loc, filename, formFilename, false);
					break;
				case DataType.BinDat:
				default:
					AddLocationToArchive(loc, filename, null, false);
					break;
			}
			return entityData;
		}

		#endregion
	}
}
