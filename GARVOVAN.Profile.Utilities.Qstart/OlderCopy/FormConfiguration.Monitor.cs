/*
 * Reads a monitor's status and collects its logged data, either over a live connection or by
 * downloading CSV files from an FTP server, then processes, archives, displays and logs the
 * result. CollectMonitor runs on the UI thread: it asks for a time range, builds a CollectLog and,
 * once connected, starts CollectThread on a worker thread. Triton IM, Triton Plus and Echo
 * monitors on an FTP connection go through CollectFtp, GetFtpHelper and CollectFtpThread instead.
 * Both worker paths share the form's abort flag and yappCollect field; each calls SetupAbort(true)
 * before starting and SetupAbort(false) when done. Collected blocks pass through ProcessData, and
 * the processed entities then feed UpdatePressK and DisplayCollectedData.
 */
using System;
using System.Collections;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Devices;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.DataProcess;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public partial class FormConfiguration : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns null if any request throws. With display true it also shows the results and
		/// writes a monitor status log.
		/// </summary>
		private MonitorStatus RetrieveAccuYappStatus(bool display)
		{
			// Declared outside the try so the display step after the finally can use them; after
			// an exception monitorStatus stays null and that step is skipped.
			MonitorStatus monitorStatus=null;
			SystemVariables[] systemVariables=null;
			string[] monitorTime=null;
			string[] currentHostTime=null;
			string[] startTime=null;
			string[] endTime=null;
			DateTime[] monitorEpoch=null;
			DateTime[] currentLocalTime=null;
			DateTime[] startLocalTime=null;
			DateTime[] endLocalTime=null;
			CommUnitParameters commUnitParameters=null;
			UnitParameters[] unitParameters=null;
			string modemAddress=null;

			MonitorType monitorType=GetMonitorType();
			// Saved so the finally block can restore the board selection that the loop below
			// changes.
			int boardNumber=conn.AccuYappComm.BoardNumber;

			try
			{
				// A nonzero IPModem installation type gives two passes: slot 0 reads board 1 and
				// slot 1 reads board 3. Otherwise there is one pass on board 1.
				int count=(GetInstallationSpecificType(InstallationSpecificType.IPModem)!=0 ? 2 : 1);

				systemVariables=new SystemVariables[count];
				startTime=new string[count];
				endTime=new string[count];
				monitorTime=new string[count];
				currentHostTime=new string[count];
				startLocalTime=new DateTime[count];
				endLocalTime=new DateTime[count];
				monitorEpoch=new DateTime[count];
				currentLocalTime=new DateTime[count];
				unitParameters=new UnitParameters[count];

				// Index i of every array holds one board's readings. Only slot 0 (board 1) feeds
				// the summary MonitorStatus; the full arrays go to the display and the log.
				for(int i=0; i<count; i++)
				{
					if(i==0)
					{
						conn.AccuYappComm.BoardNumber=1;
					}
					else
					{
						conn.AccuYappComm.BoardNumber=3;
					}

					SetStatus(resourceManager.GetString("strRetrievingSystemVariables"));
					systemVariables[i]=conn.AccuYappComm.GetSystemVariables(true);

					SetStatus(resourceManager.GetString("strRetrievingMonitorTime"));
					monitorEpoch[i]=conn.AccuYappComm.GetMonitorTime(false);
					// Host time is taken right after the monitor clock is read, so the pair
					// describes nearly the same instant when both reach UpdateMonitorStatus.
					currentLocalTime[i]=DateTime.Now;

					monitorTime[i]=Log.DateToString(monitorEpoch[i]);
					currentHostTime[i]=Log.DateToString(currentLocalTime[i]);

					SetStatus(resourceManager.GetString("strRetrievingDataLogDirectory"));
					DataLogDirectory ddl=conn.AccuYappComm.GetDataLogDirectory(false);

					startLocalTime[i]=ddl.StartLogTime;
					endLocalTime[i]=ddl.LastLogTime;

					startTime[i]=Log.DateToString(startLocalTime[i]);
					endTime[i]=Log.DateToString(endLocalTime[i]);

					SetStatus(resourceManager.GetString("strRetrievingDSPUnitParameters"));
					unitParameters[i]=conn.AccuYappComm.GetUnitParameters(false);
					// With two boards, each one is powered down after it has been read, before the
					// next board is selected.
					if(count>1)
					{
						conn.AccuYappComm.PowerDown(conn.AccuYappComm.BoardNumber);
					}
				}

				// Read once after the loop, so BoardNumber is still the last one selected: 3 with
				// two boards, 1 otherwise.
				SetStatus(resourceManager.GetString("strRetrievingCommUnitParameters"));
				commUnitParameters=conn.AccuYappComm.GetCommUnitParameters(false);
				modemAddress=commUnitParameters.SimAddress;

				string promVersion=null;
				// These three types report only the DSP version, taken from the comm parameters.
				// Every other type combines the comm version with board 1's DSP version. For
				// example, SoftwareVersion 2 and Revision 5 give "DSP V2.5".
				switch(monitorType)
				{
					case MonitorType.FlowSharkIS:
					case MonitorType.FlowAlert:
					case MonitorType.RainAlertII:
						promVersion=string.Format("DSP V{0}.{1}", commUnitParameters.SoftwareVersion, commUnitParameters.SoftwareRevision);
						break;
					default:
						promVersion=string.Format("Comm V{0}.{1}, DSP V{2}.{3}", commUnitParameters.SoftwareVersion, commUnitParameters.SoftwareRevision, unitParameters[0].SPSoftwareVersion, unitParameters[0].SPSoftwareRevision);
						break;
				}

				monitorStatus=new MonitorStatus();
				monitorStatus.MonitorSeries=monitorType.ToString();
				monitorStatus.CurrentHostTime=currentHostTime[0];
				monitorStatus.CurrentMonitorTime=monitorTime[0];
				monitorStatus.DataStartTime=startTime[0];
				monitorStatus.DataEndTime=endTime[0];
				// The sample interval is multiplied by 60 and truncated to int; an interval of 5
				// gives 300.
				monitorStatus.SampleRate=(int)systemVariables[0].GetSystemVariable(SystemVariable.SampleInterval)*60;
				monitorStatus.BatteryVoltage=systemVariables[0].GetSystemVariable(SystemVariable.BatteryVoltage);
				monitorStatus.MonitorTemperature=systemVariables[0].GetSystemVariable(SystemVariable.Temperature);
				monitorStatus.PromVersion=promVersion;
				monitorStatus.ModelNumber=monitorType.ToString();

                // Cellular status is requested only over a CdpdComm interface. Otherwise
                // TcpIpModemPresent keeps its default and the overload without signal strength is
                // used.
                if (conn.AccuYappComm.CommInterface is CdpdComm)
				{
					SetStatus(resourceManager.GetString("strRetrievingTcpIpStatus"));
					CommSystemParameters cellStatus=conn.AccuYappComm.GetAllSystemParametersComm(true);

					monitorStatus.TcpIpModemPresent=true;
					// GSM card version 4 reports the modem battery as the main battery voltage.
					// Any other version uses the Tmit5vPow variable instead.
					if(unitParameters[0].GSMCardVersion==4)
					{
						monitorStatus.TcpIpModemBatteryVoltage=systemVariables[0].GetSystemVariable(SystemVariable.BatteryVoltage);
					}
					else
					{
						monitorStatus.TcpIpModemBatteryVoltage=systemVariables[0].GetSystemVariable(SystemVariable.Tmit5vPow);
					}
					monitorStatus.TcpIpModemSignalStrength=cellStatus.SignalStrength;

					UpdateMonitorStatus(systemVariables[0].GetSystemVariable(SystemVariable.BatteryVoltage), (int)systemVariables[0].GetSystemVariable(SystemVariable.SampleInterval)*60, (int)cellStatus.SignalStrength, monitorEpoch[0], currentLocalTime[0]);
				}
				else
				{
					UpdateMonitorStatus(systemVariables[0].GetSystemVariable(SystemVariable.BatteryVoltage), (int)systemVariables[0].GetSystemVariable(SystemVariable.SampleInterval)*60, monitorEpoch[0], currentLocalTime[0]);
				}
			}
			catch(Exception ex)
			{
				// The error is shown and swallowed, so callers see only a null return.
				System.Windows.Forms.MessageBox.Show(string.Format(resourceManager.GetString("strErrorRetrievingMonitorStatus"), ex.Message));
			}
			finally
			{
				// Restores the caller's board selection whether or not the requests succeeded.
				if(boardNumber!=conn.AccuYappComm.BoardNumber)
				{
					conn.AccuYappComm.BoardNumber=boardNumber;
				}
				// Only the interactive call resets the status text; CollectThread calls with
				// display false and resets it in its own finally.
				if(display)
				{
					SetStatus(resourceManager.GetString("strReady"));
				}
			}

			// The display and status log receive the whole per-board arrays, not just slot 0.
			if(monitorStatus!=null && display)
			{
				Location loc=GetSelectedLocation();

				DisplayResults displayResults=new DisplayResults(loc.LocationName, monitorType, unitsInformation);
				displayResults.DisplayAccuYappStatus(currentHostTime, monitorTime, startTime, endTime, unitParameters, systemVariables, monitorStatus.TcpIpModemPresent, monitorStatus.TcpIpModemBatteryVoltage, monitorStatus.TcpIpModemSignalStrength, modemAddress, commUnitParameters);

				MonitorStatusLog monitorStatusLog=new MonitorStatusLog(loc.LocationName, DateTime.Now, systemVariables, currentLocalTime, monitorEpoch, startLocalTime, endLocalTime, unitParameters, commUnitParameters, monitorStatus.TcpIpModemPresent, monitorStatus.TcpIpModemBatteryVoltage, monitorStatus.TcpIpModemSignalStrength);
				// The status log goes into the folder that holds the location's LIF file.
				WriteLogs.WriteLogsFile(CommunicationLogs.MonitorStatus, Path.GetDirectoryName(loc.LifFile), monitorStatusLog);
			}

			return monitorStatus;
		}

		/// <summary>
		/// Runs on the UI thread. It reads the range from a dialog and leaves the actual collection
		/// to a worker thread.
		/// </summary>
		void CollectMonitor()
		{
			// Refreshes the location before reading SelectedLocation; a null location ends the
			// method with a message.
			UpdateLocation();

			Location loc=monConfig.SelectedLocation;
			if(loc==null)
			{
				System.Windows.Forms.MessageBox.Show(resourceManager.GetString("strInvalidLocation"));
				return;
			}

			MonitorType monitorType=GetMonitorType();
			// Only these three types can use FTP collection, and only when the configured
			// connection is FTP. Every other case falls through to a direct collection.
			switch(monitorType)
			{
				case MonitorType.TritonIM:
				case MonitorType.TritonPlus:
				case MonitorType.Echo:
					if(monConfig.Connect==ConnectionType.FTP)
					{
						CollectFtp(loc);
						return;
					}
					break;
			}

			DateTime collectStart=monConfig.CollectStart;
			// By default the end time is the PC's time shifted by TimeZoneOffset hours; at 12:00
			// with an offset of -2 this gives 10:00.
			DateTime collectEnd=DateTime.Now.AddHours(monConfig.TimeZoneOffset);

			// For RainAlertIII and Echo the end time is recomputed from UTC using the two offsets
			// read from the location device.
			if(monitorType==MonitorType.RainAlertIII || monitorType==MonitorType.Echo)
			{
				GARVOVAN.FileIO.Device location=GetDevice(GARVOVAN.FileIO.DeviceTypes.Location);
				TimeSpan liftime35Components=TimeSpan.Zero, studymonTime=TimeSpan.Zero;

                LifHelper.GetUtcOffsetDelta(location, ref studymonTime, ref liftime35Components);

				// adjust collect end time from this PC's tz to the tz specified in the location device
				// add the delta between studymon tz and lifTime3.5 tz
				DateTime thisPcUTC=DateTime.UtcNow;
				// For example, UTC 10:00 with offsets of +1 h and +0.5 h gives 11:30.
				DateTime endTimeInStudymonTimezone=thisPcUTC.AddHours((liftime35Components+studymonTime).TotalHours);
				DateTime thisPc=DateTime.Now;
				// Adding the difference back onto local now yields endTimeInStudymonTimezone, give
				// or take the time between the two Now calls.
				collectEnd=thisPc.AddHours((endTimeInStudymonTimezone-DateTime.Now).TotalHours);

			}

			FormCollect frm=new FormCollect();
			frm.StartTime=collectStart;
			frm.EndTime=collectEnd;
			frm.StartPosition=FormStartPosition.CenterParent;
			// Cancelling the dialog ends the method without connecting or writing a log.
			if(frm.ShowDialog()==DialogResult.OK)
			{
				// A reversed range is swapped so start never follows end: a start of 5 June and an
				// end of 1 June become 1 June to 5 June.
				if(frm.StartTime>frm.EndTime)
				{
					collectEnd=frm.StartTime;
					collectStart=frm.EndTime;
				}
				else
				{
					collectStart=frm.StartTime;
					collectEnd=frm.EndTime;
				}

				CollectLog collectLog=new CollectLog();
				collectLog.LocationName=loc.LocationName;
				collectLog.SerialNumber=monConfig.SerialNumber.ToString();
				collectLog.ConnectString=string.Format("{0}:{1}", GetConnect(monConfig.Connect), monConfig.LinkPath);
				collectLog.CollectDataStartTime=collectStart;
				collectLog.CollectDataEndTime=collectEnd;
				
				// Index 0 holds monitoring point 1 and index 1 holds point 2. Parshall
				// installations record only the height, and any other installation type leaves
				// both arrays untouched.
				switch(monPtConfig1.InstallationType)
				{
					case InstallationType.Circular:
						collectLog.PipeHeight[0]=monPtConfig1.PipeHeight;
						collectLog.PipeWidth[0]=monPtConfig1.PipeWidth;
						break;
					case InstallationType.Parshall:
						collectLog.PipeHeight[0]=monPtConfig1.PipeHeight;
						break;
					case InstallationType.Rectangular:
						collectLog.PipeHeight[0]=monPtConfig1.PipeHeight;
						collectLog.PipeWidth[0]=monPtConfig1.PipeWidth;
						break;
				}

				switch(monPtConfig2.InstallationType)
				{
					case InstallationType.Circular:
						collectLog.PipeHeight[1]=monPtConfig2.PipeHeight;
						collectLog.PipeWidth[1]=monPtConfig2.PipeWidth;
						break;
					case InstallationType.Parshall:
						collectLog.PipeHeight[1]=monPtConfig2.PipeHeight;
						break;
					case InstallationType.Rectangular:
						collectLog.PipeHeight[1]=monPtConfig2.PipeHeight;
						collectLog.PipeWidth[1]=monPtConfig2.PipeWidth;
						break;
				}

				// On success the abort state is armed before the worker starts. On failure a
				// FailedToConnect log with zero time online is written, but only if the LIF path
				// has a folder.
				if(Connect())
				{
					SetupAbort(true);
					Thread t=new Thread(new ParameterizedThreadStart(CollectThread));
					t.Priority=ThreadPriority.Normal;
					t.Start(collectLog);
				}
				else
				{
					collectLog.Result=CollectResult.FailedToConnect;
					string locFolder=Path.GetDirectoryName(loc.LifFile);
					if(locFolder!=null)
					{
						collectLog.TimeOnline=0;
						WriteCollectLog(locFolder, collectLog);
					}
				}
			}
		}

		/// <summary>
		/// Runs on a worker thread and raises message boxes and status updates from there. The
		/// CollectLog it receives comes from CollectMonitor.
		/// </summary>
		void CollectThread(object obj)
		{
			CollectLog log=(CollectLog)obj;
			ArrayList processedData=null;
			MonitorStatus monitorStatus=null;
			// Start time for TimeOnline. It is also stamped on the log as the moment the
			// collection ran.
			DateTime startTime=DateTime.Now;
			log.DateTimeValue=startTime;

			// Stays Failed if an exception occurs before a collect call sets it.
			CollectResult collectResult=CollectResult.Failed;
			MonitorType monitorType=GetMonitorType();

			Location loc=GetSelectedLocation();
			string locFolder=Path.GetDirectoryName(loc.LifFile);
			try
			{
				// Abort is checked before each phase: status retrieval first, then data
				// collection. An abort in either phase records AbortedByUser.
				if(!abort)
				{
					switch(monitorType)
					{
						case MonitorType.FlowShark:
						case MonitorType.FlowSharkRT:
							// Display is false here, so no results dialog or status log is
							// produced. Any retrieval error comes back as a null status.
							monitorStatus=RetrieveAccuYappStatus(false);
							break;
						case MonitorType.FlowSharkIS:
						case MonitorType.FlowAlert:
						case MonitorType.RainAlertII:
							monitorStatus=RetrieveAccuYappStatus(false);
							break;
						case MonitorType.Triton:
						case MonitorType.TritonPlus:
						default:
							monitorStatus=RetrieveYappStatus(false);
							break;
					}
				}
				else
				{
					collectResult=CollectResult.AbortedByUser;
				}

				ArrayList blockArrayList=null;

				if(!abort)
				{
					SetStatus(resourceManager.GetString("strRequestingData"));
					DateTime from=log.CollectDataStartTime;
					DateTime to=log.CollectDataEndTime;

					switch(monitorType)
					{
						case MonitorType.FlowShark:
						case MonitorType.FlowSharkRT:
							blockArrayList=conn.AccuYappComm.CollectData(true, 0, from, to, true, new BlocksToCollectDelegate(BlocksToCollectHandler), new BlockCollectedDelegate(BlockCollectedHandler), ref collectResult);
							break;
						case MonitorType.FlowSharkIS:
						case MonitorType.FlowAlert:
						case MonitorType.RainAlertII:
							// The Yapp session uses the serial number modulo 100, so 123456
							// becomes 56. It is kept in yappCollect until the finally clears it.
							int serialNumber=monConfig.SerialNumber % 100;
							yappCollect=new Yapp(conn.AccuYappComm.CommInterface, serialNumber, 6000);
							yappCollect.CommMsgDelegate=conn.AccuYappComm.CommMsgDelegate;
							blockArrayList=yappCollect.CollectData(from, to, new BlocksToCollectDelegate(BlocksToCollectHandler), new BlockCollectedDelegate(BlockCollectedHandler), ref collectResult);
							break;
						case MonitorType.TritonIM:
						case MonitorType.TritonPlus:
						case MonitorType.Triton:
						default:
							blockArrayList=conn.YappComm.CollectData(from, to, new BlocksToCollectDelegate(BlocksToCollectHandler), new BlockCollectedDelegate(BlockCollectedHandler), ref collectResult); 
							break;
					}
				}
				else
				{
					collectResult=CollectResult.AbortedByUser;
				}

				// With no blocks the result becomes NoData unless the user aborted. The no-data
				// message is shown in both cases.
				if(blockArrayList!=null && blockArrayList.Count>0)
				{
					processedData=ProcessData(loc, locFolder, blockArrayList, ref log);
				}
				else
				{
					if(!abort)
					{
						collectResult=CollectResult.NoData;
					}
					System.Windows.Forms.MessageBox.Show(resourceManager.GetString("strNoDataCollected"));
				}				
			}
			catch(Exception ex)
			{
				log.ErrorMessage=ex.Message;
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			finally
			{
				yappCollect=null;
				SetStatus(resourceManager.GetString("strReady"));
				SetupAbort(false);
			}

			log.Result=collectResult;
			log.MonitorStatus=monitorStatus;

			// Warns of a partial collect when data came back unprocessed, or when flow data was
			// unavailable but other data was processed.
			if(collectResult==CollectResult.DataCollectedNotProcessed || (collectResult==CollectResult.NoDataFlowMonAvailable && processedData!=null))
			{
				System.Windows.Forms.MessageBox.Show(resourceManager.GetString("strAllDataNotCollected"), resourceManager.GetString("strPartialCollect"));
			}

			// The collect log is written even after a failure. TimeOnline is whole elapsed
			// seconds, so 95.7 s is stored as 95.
			if(locFolder!=null)
			{
				log.TimeOnline=(int)(DateTime.Now-startTime).TotalSeconds;
				WriteCollectLog(locFolder, log);
			}

			if(processedData!=null)
			{
				// Only these types get their PRESSK values pushed to the database; display happens
				// for every type.
				switch(monitorType)
				{
					case MonitorType.Triton:
					case MonitorType.FlowHawk:
					case MonitorType.TritonIM:
					case MonitorType.TritonPlus:
						UpdatePressK(processedData);
						break;
				}
				DisplayCollectedData(loc, processedData);
			}
		}

		/// <summary>
		/// Unlike CollectMonitor, no time-range dialog is shown. The connect string is filled in by
		/// GetFtpHelper.
		/// </summary>
		void CollectFtp(Location loc)
		{
			CollectLog log=new CollectLog();
			log.LocationName=loc.LocationName;
			log.SerialNumber=monConfig.SerialNumber.ToString();
			switch(monPtConfig1.InstallationType)
			{
				case InstallationType.Circular:
					log.PipeHeight[0]=monPtConfig1.PipeHeight;
					log.PipeWidth[0]=monPtConfig1.PipeWidth;
					break;
				case InstallationType.Parshall:
					log.PipeHeight[0]=monPtConfig1.PipeHeight;
					break;
				case InstallationType.Rectangular:
					log.PipeHeight[0]=monPtConfig1.PipeHeight;
					log.PipeWidth[0]=monPtConfig1.PipeWidth;
					break;
			}
			switch(monPtConfig2.InstallationType)
			{
				case InstallationType.Circular:
					log.PipeHeight[1]=monPtConfig2.PipeHeight;
					log.PipeWidth[1]=monPtConfig2.PipeWidth;
					break;
				case InstallationType.Parshall:
					log.PipeHeight[1]=monPtConfig2.PipeHeight;
					break;
				case InstallationType.Rectangular:
					log.PipeHeight[1]=monPtConfig2.PipeHeight;
					log.PipeWidth[1]=monPtConfig2.PipeWidth;
					break;
			}

			// A null helper means the device is missing or not set for operations; GetFtpHelper
			// has already shown the message.
			FtpHelper ftp=GetFtpHelper(loc, log);

			if(ftp!=null)
			{
				SetupAbort(true);
				Thread t=new Thread(new ParameterizedThreadStart(CollectFtpThread));
				t.Priority=ThreadPriority.Normal;
				t.Start(ftp);
			}
		}

		/// <summary>
		/// Without a log, no connect string is recorded.
		/// </summary>
		FtpHelper GetFtpHelper(Location loc)
		{
			return GetFtpHelper(loc, null);
		}

		/// <summary>
		/// Echo needs a Data Delivery device with FTP operations enabled at index 0. Every other
		/// type uses the FtpDiag device. If a log is given, its ConnectString is set to "FTP:" plus
		/// the server or address.
		/// </summary>
		FtpHelper GetFtpHelper(Location loc, CollectLog log)
		{
			FtpHelper ftp=null;

			GARVOVAN.FileIO.Device device=null;
			if(GetMonitorType()==MonitorType.Echo)
			{
				device=GetDevice(GARVOVAN.FileIO.DeviceTypes.DataDelivery);
				if(device!=null)
				{
					GARVOVAN.FileIO.Device9kDataDelivery dataDel=(GARVOVAN.FileIO.Device9kDataDelivery)device.Description;
					if(!dataDel.get_FtpEnableOperations(0))
					{
						System.Windows.Forms.MessageBox.Show("You must configure the Data Delivery device for Operations mode.");
					}
					else
					{
						if(log!=null)
						{
							log.ConnectString=string.Format("FTP:{0}", dataDel.get_FtpServer(0));
						}
						ftp=new FtpHelper(loc, dataDel, monConfig.SerialNumber, log);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("You must configure the Data Delivery device for Operations mode.");
				}
			}
			else
			{
				device=GetDevice(GARVOVAN.FileIO.DeviceTypes.FtpDiag);
				if(device!=null)
				{
					GARVOVAN.FileIO.Device8kFtpDiag diag=(GARVOVAN.FileIO.Device8kFtpDiag)device.Description;
					if(log!=null)
					{
						log.ConnectString=string.Format("FTP:{0}", diag.Address);
					}
					ftp=new FtpHelper(loc, diag, monConfig.SerialNumber, log);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(resourceManager.GetString("strConfigureFtpOperational"));
				}
			}

			return ftp;
		}

		/// <summary>
		/// Worker thread for FTP collection. It downloads matching CSV files and deletes them from
		/// the server, then processes, logs and displays the data.
		/// </summary>
		void CollectFtpThread(object obj)
		{
			FtpHelper ftp=(FtpHelper)obj;
			CollectLog log=ftp.CollectLog;
			ArrayList processedData=null;
			DateTime startTime=DateTime.Now;
			log.DateTimeValue=startTime;

			ArrayList csvFileList=new ArrayList();

			CollectResult collectResult=CollectResult.Failed;

			Location loc=ftp.Location;
			string locFolder=Path.GetDirectoryName(loc.LifFile);

			// buttonConnect is enabled for the duration of the transfer and disabled again in the
			// finally.
			SetControlEnable(buttonConnect, true);

			try
			{
				if(!abort)
				{
					SetStatus(resourceManager.GetString("strRequestingData"));

					if(!abort)
					{
						string ftpServer=ftp.Server;
						string userName=ftp.Username;
						string passWord=ftp.Password;
						// The serial number is zero-padded to six digits, so location "SiteA" with
						// serial 42 gives "SiteA_000042".
						string filePrefix=string.Format("{0}_{1:D6}", loc.LocationName, ftp.SerialNumber);
						bool usePassive=ftp.UsePassive;
						// Files are listed from a per-location subfolder under the configured
						// folder.
						string ftpFolder=string.Format("{0}/{1}", ftp.Folder, loc.LocationName);

						string[] files=global::GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.GetDirectoryFiles(ftpServer, userName, passWord, ftpFolder, usePassive);

						foreach(string file in files)
						{
							// An abort partway through keeps the files already downloaded, and
							// they are still processed below.
							if(abort)
							{
								collectResult=CollectResult.DataCollectedNotProcessed;
								break;
							}

							// Only listing entries with exactly one '/' are considered; the part
							// after it is the file name.
							string[] tokens=file.Split(new char[] {'/'});
							if(tokens.Length==2)
							{
								string fileName=tokens[1];
								// Both the prefix and the "_DAT.csv" suffix are matched
								// case-insensitively, so "sitea_000042_x_dat.CSV" qualifies.
								if(fileName.StartsWith(filePrefix, StringComparison.InvariantCultureIgnoreCase) && fileName.EndsWith("_DAT.csv", StringComparison.InvariantCultureIgnoreCase))
								{
									SetStatus(string.Format(resourceManager.GetString("strDownloading"), fileName));
									// Each file gets its own local CSV path, whose list drives
									// processing below.
									string fileSave=GetCsvFile(locFolder);
									global::GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.DownloadFile(ftpServer, userName, passWord, ftpFolder, fileName, fileSave, usePassive);
									csvFileList.Add(fileSave);
									// Deletion comes after the download; if the download throws,
									// the loop stops before deleting and the file stays on the
									// server.
									global::GARVOVAN.Profile.Utilities.Communications.Protocol.FTP.DeleteFile(ftpServer, userName, passWord, ftpFolder, fileName, usePassive);
								}
							}
						}

						if(!abort)
						{
							// Success is set only if no abort arrived by the end of the file loop.
							collectResult=CollectResult.Success;
						}
					}
					else
					{
						collectResult=CollectResult.AbortedByUser;
					}
				}
				else
				{
					collectResult=CollectResult.AbortedByUser;
				}
			}
			catch(Exception ex)
			{
				log.ErrorMessage=ex.Message;
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			finally
			{
				yappCollect=null;
				SetStatus(resourceManager.GetString("strReady"));
				SetControlEnable(buttonConnect, false);
				SetupAbort(false);
			}

			// Processing errors are caught separately with their own message. If one occurs before
			// WriteCollectLog, no collect log is written.
			try
			{
				if(csvFileList.Count>0)
				{
					processedData=ProcessCsvData(loc, locFolder, csvFileList, ref log);
					if(processedData.Count>0)
					{
						// FTP collection has no requested range, so the log takes the processed
						// range instead.
						log.CollectDataStartTime=log.ProcessedDataStartTime;
						log.CollectDataEndTime=log.ProcessedDataEndTime;
					}
				}
				else
				{
					if(!abort)
					{
						collectResult=CollectResult.NoData;
					}
					System.Windows.Forms.MessageBox.Show(resourceManager.GetString("strNoDataCollected"));
				}

				log.Result=collectResult;
				
				if(collectResult==CollectResult.DataCollectedNotProcessed)
				{
					System.Windows.Forms.MessageBox.Show(resourceManager.GetString("strAllDataNotCollected"), resourceManager.GetString("strPartialCollect"));
				}

				if(locFolder!=null)
				{
					log.TimeOnline=(int)(DateTime.Now-startTime).TotalSeconds;
					WriteCollectLog(locFolder, log);
				}

				if(processedData!=null)
				{
					// Unlike CollectThread, every FTP monitor type updates PRESSK.
					UpdatePressK(processedData);
					DisplayCollectedData(loc, processedData);
				}
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(string.Format("Error processing data: {0}", ex.Message));
			}
		}

		/// <summary>
		/// Finds the newest PRESSK and PRESSK2 points near the monitor's current time and stores
		/// each in the database. Any error is shown as a message and not rethrown.
		/// </summary>
		void UpdatePressK(ArrayList entityData)
		{
			try
			{
				Location loc=GetSelectedLocation();
				// The 1970 timestamp is a sentinel: a tracker still holding it at the end means no
				// point was accepted.
				DateTime date70=new DateTime(1970,1,1);
				DataPoint pressk=new DataPoint(date70,0,0);
				DataPoint pressk2=new DataPoint(date70,0,0);

				// Monitor-local now, using the same TimeZoneOffset shift as CollectMonitor's
				// default end time.
				DateTime monitorTime=DateTime.Now.AddHours(monConfig.TimeZoneOffset);
				TimeSpan maxTimeSpan=new TimeSpan(24,0,0);
				foreach(EntityData ed in entityData)
				{
					if(ed.Entity=="PRESSK" || ed.Entity=="PRESSK2")
					{
						DataPoint dp=(ed.Entity=="PRESSK") ? pressk : pressk2;
						foreach(DataPoint dpChild in ed.Data)
						{
							// A point replaces the current best only if it is newer and lies
							// within 24 hours either side of monitorTime. With monitorTime at
							// 12:00, a point at 09:00 the same day qualifies, but one 30 hours
							// ahead does not.
							if(dpChild.Timestamp>dp.Timestamp)
							{
								TimeSpan delta=dpChild.Timestamp-monitorTime;
								if(delta.Duration()<maxTimeSpan.Duration())
								{
									dp.Timestamp=dpChild.Timestamp;
									dp.Value=dpChild.Value;
									dp.Quality=dpChild.Quality;
								}
							}
						}
					}
				}

				GARVOVAN.Legacy2.DbData db=new GARVOVAN.Legacy2.DbDataClass();

				if(pressk.Timestamp!=date70)
				{
					// Stored as whole seconds since 1970; 1970-01-02 00:00 gives 86400.
					TimeSpan ts=pressk.Timestamp-date70;
					int sTime=(int)ts.TotalSeconds;
					db.AddDataPoint(userFolder, loc.LocationName, "PRESSK", sTime, pressk.Value);
				}
				
				if(pressk2.Timestamp!=date70)
				{
					TimeSpan ts=pressk2.Timestamp-date70;
					int sTime=(int)ts.TotalSeconds;
					db.AddDataPoint(userFolder, loc.LocationName, "PRESSK2", sTime, pressk2.Value);
				}
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(string.Format(resourceManager.GetString("strErrorUpdatingPressk"), ex.Message));
			}
		}

		/// <summary>
		/// Writes the raw blocks to a new bin file and converts them using the location's LIF file.
		/// When data results, it records the processed range and a dataset summary in the log and
		/// moves the next collect start forward. It then exports and archives according to the
		/// DataType setting.
		/// </summary>
		ArrayList ProcessData(Location loc, string locFolder, ArrayList data, ref CollectLog log)
		{
			ArrayList processedData=null;

			string binFile=GetBinFile(locFolder);
			WriteBinFile(binFile, data);

			// The logical definitions and units map are read from the application's sys folder.
			Logicals logicals=new Logicals(string.Format(@"{0}\sys\logicals.dat", applicationFolder));
			UnitsMap unitsMap=new UnitsMap(string.Format(@"{0}\sys\units.txt", applicationFolder));
			BinDat bd=new BinDat(binFile);
			bd.UnitsMap=unitsMap;
			GARVOVAN.FileIO.Lif lif=new GARVOVAN.FileIO.LifClass();
			lif.Read(loc.LifFile);
			processedData=bd.Process(lif, logicals);

			// A DateTime.MinValue end means no processed range, so neither the log ranges nor the
			// LIF are changed.
			if(processedData.Count>0 && bd.ProcessedEnd!=DateTime.MinValue)
			{
				log.ProcessedDataStartTime=bd.ProcessedStart;
				log.ProcessedDataEndTime=bd.ProcessedEnd;
				
				ArrayList processedDatasets=new ArrayList();
				foreach(EntityData ed in processedData)
				{
					if(ed.MonitoringPoint==1)
					{
						// Point 1 entities are listed by name alone; others get a two-digit point
						// suffix. For example, an entity "DEPTH" at point 2 with 100 values and
						// quality 95.5 gives "DEPTH-M02, 100, 95.50".
						string outString=string.Format("{0}, {1}, {2:F2}", ed.Entity, ed.Data.Count, ed.AverageQuality);
						processedDatasets.Add(outString);
					}
					else
					{
						string outString=string.Format("{0}-M{1:D2}, {2}, {3:F2}", ed.Entity, ed.MonitoringPoint, ed.Data.Count, ed.AverageQuality);
						processedDatasets.Add(outString);
					}
				}
				log.ProcessedDatasets=processedDatasets;

				// update last auto start time in the monitor description
				GARVOVAN.FileIO.Monitor monitor=LifHelper.GetMonitor(lif);
				GARVOVAN.FileIO.x600Description x600d=(GARVOVAN.FileIO.x600Description)monitor.Description;
				// The next collection starts one second after the last processed sample: an end of
				// 10:15:00 gives 10:15:01. monConfig.CollectStart also takes this value and later
				// becomes CollectMonitor's default start.
				x600d.LastAutoStartTime=bd.ProcessedEnd.AddSeconds(1);
				monConfig.CollectStart=x600d.LastAutoStartTime;
				monitor.Description=x600d;
				DispatchWrapper[] monitorArray=new DispatchWrapper[1];
				monitorArray[0]=new DispatchWrapper(monitor);
				// The LIF's monitor list is replaced by a one-element array holding the updated
				// monitor before it is written back.
				lif.Monitors=monitorArray;
				lif.Write(loc.LifFile);
			}

			// The LIF is released whether or not it was written.
			lif.ReleaseLif();

			// The collect number comes from the bin file's extension: ".007" gives 7 and the CSV
			// name "data007.csv".
			int collectNumber=System.Convert.ToInt32(Path.GetExtension(binFile).Substring(1));
			string csvFile=string.Format(@"{0}\data{1:000}.csv", locFolder, collectNumber);
			// CSV exports and then deletes the bin file, archiving only the CSV. Both archives the
			// bin and CSV files. BinDat and any other value archive only the bin file.
			switch(settings.DataType)
			{
				case DataType.CSV:
					global::GARVOVAN.Profile.Utilities.DataProcess.Export.ToCSV(FilterCSVEntityData(processedData), csvFile, unitsInformation, settings.CsvDelimiter, settings.CsvDecimal, settings.GARVOVANDateFormat);
					File.Delete(binFile);
					AddLocationToArchive(loc, null, csvFile, false);
					break;
				case DataType.Both:
					global::GARVOVAN.Profile.Utilities.DataProcess.Export.ToCSV(FilterCSVEntityData(processedData), csvFile, unitsInformation, settings.CsvDelimiter, settings.CsvDecimal, settings.GARVOVANDateFormat);
					AddLocationToArchive(loc, binFile, csvFile, false);
					break;
				case DataType.BinDat:
				default:
					AddLocationToArchive(loc, binFile, null, false);
					break;
			}

			return processedData;
		}
	}
}
