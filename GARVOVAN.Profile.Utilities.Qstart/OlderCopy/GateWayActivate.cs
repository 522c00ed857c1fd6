/*
 * Configures a monitor that has up to two monitoring points over an AccuYapp link, using the
 * settings in a LIF. Activate runs in four passes. It first initializes the DSP board of each
 * point (board 1 for the first point, board 3 for the second) and then the communication board 2.
 * It next sends the full per-point configuration. It then sets callout, system parameters and time
 * on board 2. Last, it sets the time on each DSP board again. SetDeviceConfiguration walks the LIF
 * devices of one point, fills the configuration structures and two bit masks of logged variables,
 * and leaves its results in mENSParameters and mNotification, which later steps read. Progress
 * goes out through SendActivateEvent to both events, and the caller's board number is restored at
 * the end.
 */
using System;
using System.Collections;
using System.IO;

using GARVOVAN.FileIO;

using GARVOVAN.Profile.Utilities.Core;

using GARVOVAN.Profile.Utilities.Communications.Devices;
using GARVOVAN.Profile.Utilities.Communications.Protocol;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	/// <summary>
	/// This class implements the operations for activating a MLI monitor
	/// </summary>
	public class GatewayActivate
	{
		/// <summary>
		/// Source of all settings; the constructor checks that it and its monitor list are present.
		/// </summary>
		private GARVOVAN.FileIO.Lif mLif;
		private AccuYapp mAccuYapp;
		/// <summary>
		/// Only consulted in InitializeDSP, where it decides whether the rain-variable progress
		/// event is raised.
		/// </summary>
		private MonitorType mMonType = MonitorType.FlowAlert;
		private string mApplicationFolder;
		private const int AverageToPeakEntries = 30;
		/// <summary>
		/// Looked up by monitoring point number in SetPipeCharacteristics; when this is null or too
		/// short, default entity parameters are used.
		/// </summary>
		private ActivationEntityParametersCollection mEntityParametersCollection = null;
		/// <summary>
		/// Copied into the data log Append flag of every monitoring point.
		/// </summary>
		private bool mAppendData = true;
		/// <summary>
		/// One logged-variable mask per configured point, indexed by loop position rather than
		/// monitoring point number; created by Activate.
		/// </summary>
		private uint[] mDataVariables;
		private uint[] mDiagVariables;
		/// <summary>
		/// Rebuilt by every SetDeviceConfiguration call, so it holds the alarm settings of the
		/// point being configured; it stays null when that call is not activating, and each device
		/// setter then skips its trigger setup.
		/// </summary>
		private ENSParameters mENSParameters = null;
		/// <summary>
		/// Set only when an enabled notification device is seen and never cleared. After both
		/// points are configured, it holds the last enabled notification found, which
		/// SetEnsCallOutParameters uses.
		/// </summary>
		private GARVOVAN.FileIO.Device6kNotification mNotification = null;
		/// <summary>
		/// Stays Failure unless Activate runs to the end without an exception.
		/// </summary>
		private GARVOVAN.Profile.Utilities.Core.ActivateResult result = GARVOVAN.Profile.Utilities.Core.ActivateResult.Failure;

		#region Public Events and Event Handlers

		/// <summary>
		/// Raised with the event kind, a number and the text; the constructor assigns it directly
		/// from its delegate argument, replacing any subscriber.
		/// </summary>
		public event ActivateEventDelegate activateStatus;
		/// <summary>
		/// Receives only the message text of each progress step.
		/// </summary>
		public event CommunicationStatus communicationStatus;

		#endregion

		#region Public Methods and Properties

		/// <summary>
		/// Creates the activation for the monitor described by the given LIF
		/// </summary>
        public GatewayActivate(AccuYapp accuYapp, GARVOVAN.FileIO.Lif lif,
			MonitorType monType, string applicationFolder, GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEventDelegate onActivateEvent)
		{
			// The arguments are stored before they are checked, so an exception below still leaves
			// the fields set on the half-built object.
			mLif = lif;
			mAccuYapp = accuYapp;
			mMonType = monType;
			mApplicationFolder = applicationFolder;
			activateStatus = onActivateEvent;

			// The constructor requires a non-null LIF and a non-empty monitor array whose first
			// entry has a description; that entry is cast to Monitor, so an element of another
			// type throws InvalidCastException.
			if (mLif == null)
				throw new ArgumentNullException("LIF is null");
			if (mLif.Monitors == null)
				throw new ArgumentNullException("LIF monitor is null");
			// get the first monitor
			Array monitors = mLif.Monitors;
			if (monitors.Length == 0)
				throw new System.ApplicationException("No valid monitor configuration");
			if (((GARVOVAN.FileIO.Monitor)monitors.GetValue(0)).Description == null)
				throw new ArgumentNullException("LIF monitor description is null");
		}

		/// <summary>
		/// A collection of entity parameters
		/// </summary>
		public ActivationEntityParametersCollection EntityParametersCollection
		{
			// Write-only; must be set before Activate to take effect.
			set
			{
				mEntityParametersCollection = value;
			}
		}

		/// <summary>
		/// Write-only; defaults to true.
		/// </summary>
		public bool AppendData
		{
			set
			{
				mAppendData = value;
			}
		}

		/// <summary>
		/// The data variables as configured.
		/// </summary>
		public uint[] DataVariables
		{
			// Null until Activate has started; after it, element x belongs to the x-th configured
			// monitoring point.
			get
			{
				return mDataVariables;
			}
		}

		/// <summary>
		/// The diagnostic variables as configured.
		/// </summary>
		public uint[] DiagVariables
		{
			get
			{
				return mDiagVariables;
			}
		}

		/// <summary>
		/// The result of the activation.
		/// </summary>
		public GARVOVAN.Profile.Utilities.Core.ActivateResult Result
		{
			get
			{
				// Read after Activate returns; an exception leaves this at Failure.
				return result;
			}
		}


		/// <summary>
		/// This method activates the monitor. 
		/// </summary>
		public void Activate()
		{
			// Saved so the finally block can put the interface back on the caller's board after
			// Activate switches boards.
			int originalBoardNum = mAccuYapp.BoardNumber;
			try
			{
				// Monitoring points are checked here rather than in the constructor, so a bad LIF
				// is found only when activating.
				if (mLif.MonitoringPoints == null)
					throw new System.ApplicationException("LIF monitoring points are null");
				Array monitoringPoints = mLif.MonitoringPoints;
				if (monitoringPoints.Length == 0)
					throw new System.ApplicationException("No valid monitoring points");

				// Only the first two points are configured; for example, a LIF with three points
				// gives maxMON 2 and ignores the third.
				int maxMON = monitoringPoints.Length;
				if (maxMON > 2)	// maximum 2 monitoring points
					maxMON = 2;

				mDataVariables = new uint[maxMON];
				mDiagVariables = new uint[maxMON];

				Monitor monitor = LifHelper.GetMonitor(mLif);
				MonitoringPoint monPoint = null;
				short monPt = 0;

				// First pass: each DSP board is initialized while selected. With two points, each
				// board is powered down after its step before the next board is selected.
				for (short x = 0; x < maxMON; x++)
				{
					monPoint = ((MonitoringPoint)(monitoringPoints.GetValue(x)));
					monPt = monPoint.monitoringPointNumber;
					if (x == 0)
						mAccuYapp.BoardNumber = 1;
					else
						mAccuYapp.BoardNumber = 3;
					InitializeDSP();
					if (maxMON > 1)
						mAccuYapp.PowerDown(mAccuYapp.BoardNumber);
				}
				// Leaves the interface on board 2; the next pass selects the DSP board again for
				// each point.
				InitializeComm();

				// Second pass: sends the full configuration of each point to its DSP board, in the
				// order pipe curve, typical days, holidays, then pipe table, pipe characteristics,
				// alarm, device, site, log, time and system parameters.
				for (short x = 0; x < maxMON; x++)
				{
					monPoint = ((MonitoringPoint)(monitoringPoints.GetValue(x)));
					monPt = monPoint.monitoringPointNumber;
					if (x == 0)
						mAccuYapp.BoardNumber = 1;
					else
						mAccuYapp.BoardNumber = 3;

					GARVOVAN.FileIO.Device5kMLI mli = null;
					// The MLI device is found by loop index x, while the other lookups use
					// monitoringPointNumber. When it is missing, mli stays null and the three
					// setters below send empty or default tables.
					GARVOVAN.FileIO.Device dev = LifHelper.GetDevice(mLif, DeviceTypes.MultiLevel5k, x);
					if (dev != null && dev.Description != null)
						mli = ((Device5kMLI)dev.Description);

					SetPipeCurve(mli, x);
					SetTypicalDays(mli, x);
					SetHolidays(mli, x);
					// Fresh structures for each point, filled through the ref arguments of
					// SetDeviceConfiguration.
					AllSystemParameters allSys = new AllSystemParameters();
					DataLogParameters logParams = new DataLogParameters();
					DeviceConfiguration devconfig = new DeviceConfiguration();
					// Passing true makes SetDeviceConfiguration rebuild mENSParameters for this
					// point. Devices such as pumps are sent to the board during this call.
					SetDeviceConfiguration(true, monPoint, ref allSys,
						ref devconfig, ref logParams);
					mDiagVariables[x] = logParams.DiagnosticVariables;
					mDataVariables[x] = logParams.DataVariables;
					// Logging starts (Stop false) and follows the AppendData setting.
					logParams.Stop = false;
					logParams.Append = mAppendData;

					SetPipeTable(monPoint);
					SetPipeCharacteristics(monPoint);

					// Because SetDeviceConfiguration was called with true, the alarm parameters
					// are always present and sent here.
					if (mENSParameters != null)
					{
						SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingEnsParameters, 0,
							"Setting alarm parameters");
						mAccuYapp.SetENSParameters(false, mENSParameters);
					}

					SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingDeviceConfiguration, 0,
						"Setting device configuration for monitoring point " + (monPt + 1));
					mAccuYapp.SetDeviceConfig(false, devconfig);
					SetSiteParameters(monPt);
					SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingDataLogParams, 0,
						"Setting data log parameters for monitoring point " + (monPt + 1));
					mAccuYapp.SetDataLogParameters(false, logParams);

					// Monitor time is the PC clock shifted by the LIF offset in hours; for
					// example, an offset of -5 at 12:00 gives 07:00.
					int tzOffset = mLif.TimeZoneOffset;
					DateTime dt = System.DateTime.Now + new TimeSpan(tzOffset, 0, 0);

					mAccuYapp.SetMonitorTime(false, dt);
					// The monitor description must be an x600Description here. Its NormalRate is
					// in seconds and is divided down to whole minutes, so 900 gives 15 and 90
					// gives 1.
					x600Description x600 = ((x600Description)monitor.Description);
					allSys.SystemParams.AlarmInterval = (x600.NormalRate / 60);	// normal rate is in seconds
					allSys.SystemParams.MonitorType = AccuYappMonitorType.ADSMLI;
					SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingSysParams, 0,
						"Setting system parameters for monitoring point " + (monPt + 1));
					mAccuYapp.SetAllSystemParameters(false, allSys);
					if (maxMON > 1)
						mAccuYapp.PowerDown(mAccuYapp.BoardNumber);
				}

				// communication board
				mAccuYapp.BoardNumber = 2;
				// Pauses one second after selecting the communication board and before sending it
				// the callout parameters.
				System.Threading.Thread.Sleep(1000);
				// Uses whatever notification the device loops of both points left in
				// mNotification.
				SetEnsCallOutParameters();
				SetCommSystemParameters(monitor);

				SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingTime, 0,
					"Setting time for communication board");
				// The communication board gets the same offset-adjusted clock as the DSP boards.
				int tzo = mLif.TimeZoneOffset;
					DateTime localTime = System.DateTime.Now + new TimeSpan(tzo, 0, 0);

				mAccuYapp.SetMonitorTime(false, localTime);
				
				// set dsp times
				for (short x = 0; x < maxMON; x++)
				{
					// Third pass: the board mapping is repeated so that each DSP board gets a
					// fresh time after the communication board has been set.
					monPoint = ((MonitoringPoint)(monitoringPoints.GetValue(x)));
					monPt = monPoint.monitoringPointNumber;
					if (x == 0)
						mAccuYapp.BoardNumber = 1;
					else
						mAccuYapp.BoardNumber = 3;

					SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingTime, 0,
						"Setting time for monitoring point " + (monPt + 1));
					int tzO = mLif.TimeZoneOffset;
					localTime = System.DateTime.Now + new TimeSpan(tzO, 0, 0);

					mAccuYapp.SetMonitorTime(false, localTime);

					if (maxMON > 1)
						mAccuYapp.PowerDown(mAccuYapp.BoardNumber);
				}
				// Reached only when every step succeeded.
				result = ActivateResult.Success;
			}
			catch
			{
				// Rethrows unchanged; the finally block still runs.
				throw;
			}
			finally
			{
				// Restores the caller's board number on success and on failure alike.
				if (originalBoardNum != mAccuYapp.BoardNumber)
					mAccuYapp.BoardNumber = originalBoardNum;
			}
		}
		#endregion

		#region sub-install methods

		/// <summary>
		/// Sends 32 velocity values only when the MLI has flow loss and pipe curve preload enabled.
		/// Otherwise a new PipeCurveData is sent with its default velocities. The monPt argument is
		/// not read.
		/// </summary>
		private void SetPipeCurve(GARVOVAN.FileIO.Device5kMLI mli, short monPt)
		{
			PipeCurveData pcd = new PipeCurveData();

			if (mli != null)
			{
				if (mli.FlowLossEnable && mli.PreLoadPipeCurve)
				{
					// Fixed at 32 entries, indexed 0 to 31 through get_PipeCurve.
					float[] velocity = new float[32];
					for (short i = 0; i < 32; i++)
						velocity[i] = mli.get_PipeCurve(i);
					pcd.AverageVelocity = velocity;
				}
			}

			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingPipeCurveData, 0,
				"Sending pipe curve data");
			mAccuYapp.SetPipeCurveData(false, pcd);
		}

		private void SetTypicalDays(GARVOVAN.FileIO.Device5kMLI mli, short monPt)
		{
			// 96 slots of 15 minutes cover one day (24 × 4). The tables stay all zero when there
			// is no MLI or flow loss is off, and they are sent either way.
			float[] weekday = new float[96];
			float[] weekend = new float[96];

			if (mli != null)
			{
				if (mli.FlowLossEnable)
				{
					for (short j = 0; j < 96; j++)
					{
						// Passing true reads the weekday table and false reads the weekend/holiday
						// table.
						weekday[j] = mli.get_TypicalDay(true, j);	// 15 min FL quantity table
						weekend[j] = mli.get_TypicalDay(false, j);	// 15 min FL quantity table
					}
				}
			}
			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingTypicalDays, 0,
				"Sending typical days");
			mAccuYapp.SetWeekdayFlowLossTable(false, weekday);
			mAccuYapp.SetWeekendHolidayFlowLossTable(false, weekend);
		}
		
		private void SetHolidays(GARVOVAN.FileIO.Device5kMLI mli, short monPt)
		{
			// The board always gets 32 entries. Slots not filled from the file keep the 2035 date,
			// which the comment marks as invalid.
			int max = 32;
			ArrayList holidays = new ArrayList();
			for (int i = 0; i < max; i++)
				holidays.Add(new System.DateTime(2035, 1, 1)); //fill with invalid dates

			if (mli != null)
			{
				if (mli.FlowLossEnable && mli.Holidays)
				{	// use external holidays file
					// The file is read only when flow loss and holidays are both enabled; a
					// missing file silently leaves all slots at the default date.
					string holidaysFile = string.Format(@"{0}\SYS\holidays.dat", mApplicationFolder);
					if (File.Exists(holidaysFile))
					{
						FileStream fs = null;
						try
						{
							fs = new FileStream(holidaysFile, FileMode.Open, FileAccess.Read, FileShare.Read);
							BinaryReader br = new BinaryReader(fs);
							int count = 0;
							// Reads until the stream runs out or 32 records are stored; any
							// further records are ignored.
							while (br.PeekChar() > -1 && count < max)
							{
								// Each record holds a 21-character description followed by a
								// 32-bit count of seconds since 1 Jan 1970; for example, 86400
								// gives 2 Jan 1970.
								string desc = new string(br.ReadChars(21));	// skip description
								uint uSecs = (uint)br.ReadInt32();
								DateTime dt = new System.DateTime(1970, 1, 1).AddSeconds(uSecs);	// in UTC
								holidays[count++] = dt;
							}
						}
						catch (Exception e)
						{
							// Any read or parse error is rethrown as ApplicationException carrying
							// the original message; the finally block still closes the file.
							throw new ApplicationException("Error reading holidays.dat: " + e.Message);
						}
						finally
						{
							if (fs != null)
								fs.Close();
						}
					}
				}
			}
			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingHolidays, 0,
				"Sending holidays");
			mAccuYapp.SetHolidays(false, holidays);
		}

		/// <summary>
		/// Reads the current communication parameters and writes them back with only ScanRate
		/// changed to 0, so the board's other settings are kept.
		/// </summary>
		private void SetCommSystemParameters(GARVOVAN.FileIO.Monitor monitor)
		{
			// get the current comm system params to get the defaults
			CommSystemParameters commSystemParameters = mAccuYapp.GetAllSystemParametersComm(false);
			commSystemParameters.ScanRate = 0;
		
			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingHolidays, 0,
				"Sending communication system parameters");
			mAccuYapp.SetAllSystemParametersComm(false, commSystemParameters);
		}

		/// <summary>
		/// Always sends a callout setting to the communication board: from the notification device
		/// when one was enabled, or all-dialout with empty recipients and 3 retries when none was.
		/// </summary>
		private void SetEnsCallOutParameters()
		{
			// api117 - send even if no notification object to reset/set settings
			if (mNotification != null)
			{
					// Changes the stored notification object itself, so the replaced recipient
					// stays in mNotification.
					if (mNotification.IntelliServeRecipient != null)
						mNotification.IntelliServeRecipient = mNotification.IntelliServeRecipient.Replace(':', '.');	// replace ':' with '.'
					NotificationType[] recipientTypes = new NotificationType[3];
					string[] recipients = new string[3];
					bool diagnostics = false;
					bool checkInFlag = false;
					int checkInHour = 0;
					// With a data modem interface, all three recipients become dialout with empty
					// addresses and diagnostics and check-in off. The IntelliServe recipient and
					// retry count still come from the notification.
					if((mAccuYapp.CommInterface is DataModem) == true)
					{
						//everything to dialout for data modem
						recipientTypes[0] = NotificationType.Dialout;
						recipientTypes[1] = NotificationType.Dialout;
						recipientTypes[2] = NotificationType.Dialout;
						recipients[0] = "";
						recipients[1] = "";
						recipients[2] = "";
					}
					else
					{
						diagnostics = mNotification.DiagnosticsEnable;
						checkInFlag = mNotification.CheckInEnable;
						checkInHour = mNotification.CheckInHour;
						// Recipient types are cast straight from the device values to
						// NotificationType.
						recipientTypes[0] = (NotificationType)mNotification.RecipientType1;
						recipientTypes[1] = (NotificationType)mNotification.RecipientType2;
						recipientTypes[2] = (NotificationType)mNotification.RecipientType3;
						recipients[0] = mNotification.Recipient1;
						recipients[1] = mNotification.Recipient2;
						recipients[2] = mNotification.Recipient3;
					}
					SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingHolidays, 0,
						"Sending communication alarm parameters");
					mAccuYapp.SetCryoutGateway(true, mNotification.IntelliServeRecipient,
						(int)mNotification.AlarmRetries, 237, diagnostics, checkInFlag,
						checkInHour, recipientTypes, recipients);
			}
			else
			{
				NotificationType[] recipientTypes = new NotificationType[3];
				recipientTypes[0] = NotificationType.Dialout;
				recipientTypes[1] = NotificationType.Dialout;
				recipientTypes[2] = NotificationType.Dialout;

				string[] recipients = new string[3];
				recipients[0] = string.Empty;
				recipients[1] = string.Empty;
				recipients[2] = string.Empty;

				mAccuYapp.SetCryoutGateway(true, string.Empty,
					3, 237, false, false, 0, recipientTypes, recipients);
			}
		}

		/// <summary>
		/// Serial number and link path stay null when no monitor is found; the installer name is
		/// fixed and the location comes from the LIF. mpNum is used only in the progress text.
		/// </summary>
		private void SetSiteParameters(short mpNum)
		{
			string serialNum = null;
			string linkPath = null;
			string hypMterInstName = "GARVOVAN";
			string locationName = mLif.LocationName;
			Monitor monitor = LifHelper.GetMonitor(mLif);
			if (monitor != null)
			{
				serialNum = monitor.SerialNumber.ToString();
				linkPath = monitor.LinkPath;
			}
			SiteParameters params_Renamed = new SiteParameters(locationName, serialNum, hypMterInstName, linkPath);
			params_Renamed.GetAsByteArray();
			// send site params
			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingSiteParams, 0,
				"Setting site parameters for monitoring point " + (mpNum + 1));
			mAccuYapp.SetSiteParameters(false, params_Renamed);
		}

		
		/// <summary>
		/// Runs on whichever DSP board the caller selected. The board is woken first, then given a
		/// blank device configuration, followed by its ENS variables, message table and rain
		/// variables.
		/// </summary>
		private void InitializeDSP()
		{
			if (mAccuYapp == null)
				throw new System.ApplicationException("Monitor Initialization:  Communication interface is null");

			mAccuYapp.Snooze();

		
			DeviceConfiguration dsConfig = new DeviceConfiguration();
			
			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SetDeviceConfig, 0,
				"Initializing device configuration");
			mAccuYapp.SetDeviceConfig(true, dsConfig);
			mAccuYapp.InitializeENSVariables(false);
			mAccuYapp.InitializeENSMessageTable(false);
			// Only the progress event depends on the monitor type; rain variables are initialized
			// for every type.
			if (mMonType == MonitorType.RainAlertII) 
			{
				//Rain variables
				SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.InitializeRainVars, 0,
					"Initializing rain variables");
			}
			mAccuYapp.InitializeRainVariables(false);
		}

		/// <summary>
		/// Selects board 2 and leaves it selected for the caller.
		/// </summary>
		private void InitializeComm()
		{
			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.InitializeEns, 0,
				"Initializing ENS communications");
			mAccuYapp.BoardNumber = 2;
			mAccuYapp.SetCryout(true, string.Empty, 0, 1);	// COM port 1
		}

		/// <summary>
		/// Combines the LIF pipe height with per-point entity parameters and stamps the gain date
		/// with the PC clock.
		/// </summary>
		private void SetPipeCharacteristics(GARVOVAN.FileIO.MonitoringPoint monPt)
		{
			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingPipeChar, 0,
				"Setting pipe characteristics for monitoring point " + (monPt.monitoringPointNumber + 1));

			//	DSP Pipe Characteristics
			float height = LifHelper.GetPipeHeight(mLif, monPt.monitoringPointNumber);

			ActivationEntityParameters entityParameters = null;
			// An index past the end of the collection, or a missing collection, falls back to a
			// default ActivationEntityParameters.
			if (mEntityParametersCollection != null && monPt.monitoringPointNumber < mEntityParametersCollection.Count)
				entityParameters = (ActivationEntityParameters)mEntityParametersCollection[monPt.monitoringPointNumber];

			if (entityParameters == null)
				entityParameters = new ActivationEntityParameters();

			PipeCharacteristics chars = new PipeCharacteristics();
			chars.FrictionFactor = entityParameters.FrictionFactor;
			chars.HydraulicCoefficient = entityParameters.HydraulicCoefficient;
			chars.Roughness = entityParameters.Roughness;
			chars.Silt = entityParameters.Silt;
			chars.Slope = entityParameters.Slope;
			chars.PipeHeight = height;
			chars.Gain = entityParameters.Gain;
			chars.GainDate = System.DateTime.Now;

			// Maps the installation type to the board's pipe type code; any type not listed
			// becomes -1.
			switch (monPt.InstallationType)
			{
				case InstallationTypes.Pipe:
					chars.Type = 0;		// pipe
					break;
				case InstallationTypes.Flume:
					chars.Type = 3;		// special flume
					break;
				case InstallationTypes.Weir:
					chars.Type = 5;		// sutro
					break;
				case InstallationTypes.Lookup:
					chars.Type = 4;		// segmented
					break;
				default:
					chars.Type = -1;		// unspecified
					break;
			}

			// velocity k, for pipes this will be the gain
			// the power law velocity coefficients are set in the activate as part of the initial configuration
			// and left to their default
			float[] veloK = new float[30];
			// All 30 velocity-K entries receive the same gain.
			for (int i = 0; i < 30; i++)
				veloK[i] = entityParameters.Gain;
			chars.VelK = veloK;

			mAccuYapp.SetPipeCharacteristics(false, chars);

		}

		/// <summary>
		/// Fills 257-entry tables for depth, area, velocity, lookup and weir values, then sends all
		/// five tables with ids 0, 1, 3, 4 and 5. Tables that do not apply to the installation type
		/// stay zero.
		/// </summary>
		private void SetPipeTable(GARVOVAN.FileIO.MonitoringPoint monPt)
		{
			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingPipeTable, 0,
				"Sending pipe table for monitoring point " + (monPt.monitoringPointNumber + 1));

			//	Pipe Table Characteristics
			short monPtNum = monPt.monitoringPointNumber;
			float[] depths = new float[257];
			float[] areas = new float[257];
			float[] velocities = new float[257];
			float[] lookupValues = new float[257];
			float[] weirLookup = new float[257];
			float range = 0;

			switch (monPt.InstallationType)
			{
				case InstallationTypes.Pipe:
					Array pipeTableArray = (Array)mLif.GetPipeTable(monPtNum);
					if (pipeTableArray != null)
					{
						// Pipe data is copied only when the LIF table has exactly 257 entries;
						// otherwise depth and area are sent as zeros.
						if (pipeTableArray.Length == 257)
						{
							int index = 0;
							foreach (PipeTableElement pte in pipeTableArray)
							{
								depths[index] = (float)pte.Depth;
								areas[index] = (float)pte.Area;

								index++;
							}
						}
					}
					break;
				case InstallationTypes.Flume:
					// Flume depths are 257 evenly spaced values from 0 to MaximumRange; for
					// example, a range of 25.6 gives steps of 0.1 and depths[256] = 25.6.
					range = ((GARVOVAN.FileIO.FlumeInstallation)monPt.Description).MaximumRange / 256f;
					for (int i = 0; i < 257; i++)
						depths[i] = (float)i * range;
					// The returned array replaces the zero table outright, so its length is
					// whatever the calculation returns.
					velocities = Calculations.CalculateFlumeQuantities(mLif, monPt.monitoringPointNumber);
					break;
				case InstallationTypes.Weir:
					range = ((GARVOVAN.FileIO.WeirInstallation)monPt.Description).MaximumRange / 256f;
					for (int i = 0; i < 257; i++)
						depths[i] = (float)i * range;					
					// Weir depths use the same spacing as the flume case; the calculated
					// quantities go to table 5.
					weirLookup = Calculations.CalculateWeirQuantities(mLif, monPt.monitoringPointNumber);		// get weir lookup table
					break;
				case InstallationTypes.Lookup:
					Array lookupTableArray = (Array)mLif.GetLookupTable(monPtNum);
					if (lookupTableArray != null)
					{
						// Lookup tables also need exactly 257 entries; Quantity goes into the
						// lookup table rather than the area table.
						if (lookupTableArray.Length == 257)
						{
							int index = 0;
							foreach (LookupTableElement lte in lookupTableArray)
							{
								depths[index] = (float)lte.Depth;
								lookupValues[index] = (float)lte.Quantity;

								index++;
							}
						}
					}
					break;
			}
			mAccuYapp.SetPipeTable(false, 0, depths);
			mAccuYapp.SetPipeTable(false, 1, areas);
			mAccuYapp.SetPipeTable(false, 3, velocities);
			mAccuYapp.SetPipeTable(false, 4, lookupValues);
			mAccuYapp.SetPipeTable(false, 5, weirLookup);
		}

		#endregion

		#region Device Configuration SubVersions

		/// <summary>
		/// Public so it can also be called with activatingMonitor false. In that case
		/// mENSParameters is left null and every alarm-trigger step is skipped, but the masks and
		/// configuration are still built.
		/// </summary>
		public void SetDeviceConfiguration(bool activatingMonitor, GARVOVAN.FileIO.MonitoringPoint monPt,
			ref AllSystemParameters allSys, ref DeviceConfiguration deviceConfig, ref DataLogParameters logParams)
		{
			uint bitMaskDataVar = 0x00000000;
			uint bitMaskDiagVar = 0x00000000;
			short monPoint = monPt.monitoringPointNumber;

			Array devices = mLif.Devices;
			GARVOVAN.FileIO.Device6kMLI mli = null;
			mENSParameters = null;
			if (activatingMonitor == true)	// dont build the ens parameters when just setting the device configuration (for diagnostics in Qconfig)
				mENSParameters = new ENSParameters();

			// Only active devices that have a description and belong to this monitoring point are
			// considered; device types not listed below are ignored.
			foreach (GARVOVAN.FileIO.Device device in devices)
			{
				if (device.Active && device.MonitoringPoint == monPoint && device.Description != null)
				{
					GARVOVAN.FileIO.DeviceTypes type = device.Type;
					switch (type)
					{
						case DeviceTypes.Pressure:
							GARVOVAN.FileIO.Device6kPressure press = (GARVOVAN.FileIO.Device6kPressure)device.Description;
							SetPressureParameters(press, ref allSys, ref deviceConfig, ref bitMaskDataVar, ref bitMaskDiagVar);
							break;
						case DeviceTypes.Rain:
							GARVOVAN.FileIO.Device6kRain rain = (GARVOVAN.FileIO.Device6kRain)device.Description;
							SetRainParameters(rain, ref allSys, ref deviceConfig, ref bitMaskDataVar, ref bitMaskDiagVar);
							break;
						case DeviceTypes.MultiLevel:
							deviceConfig.ENSEnable = true; // api115 - moved from mapper and api116 - generalized to any device
							// The MLI is only remembered here and processed after the loop, so
							// that SetMliParameters sees PressureDepthEnable whatever order the
							// devices come in. If several MLIs match, the last one is used.
							mli = (GARVOVAN.FileIO.Device6kMLI)device.Description;
							break;
						case DeviceTypes.Float:
							GARVOVAN.FileIO.Device6kFloat flt = (GARVOVAN.FileIO.Device6kFloat)device.Description;
							SetFloatParameters(flt, ref allSys, ref deviceConfig, ref bitMaskDataVar, ref bitMaskDiagVar);
							break;
						case DeviceTypes.Notification:
							GARVOVAN.FileIO.Device6kNotification note = (GARVOVAN.FileIO.Device6kNotification)device.Description;
							if (note.NotificationEnable)
								deviceConfig.ENSEnable = true;	// turn on if any notification enabled
							SetNotificationParameters(note);
							break;
						case DeviceTypes.Sampler:
							SetMask(SystemVariable.samplerSt, ref bitMaskDataVar, ref bitMaskDiagVar);	// always log the sampler state
							break;
						case DeviceTypes.Pump:
							GARVOVAN.FileIO.Device6kPump pump = (GARVOVAN.FileIO.Device6kPump)device.Description;
							// Pump parameters and tables go to the board right away, before the
							// device configuration itself is sent.
							SetPumpParameters(pump, monPoint, ref bitMaskDataVar, ref bitMaskDiagVar);
							break;
					}
				}
			}

			if (mli != null)
				SetMliParameters(mli, ref allSys, ref deviceConfig, ref bitMaskDataVar, ref bitMaskDiagVar);
			// The active rate is logged for every point, even one with no matching devices.
			SetMask(SystemVariable.activeRate, ref bitMaskDataVar, ref bitMaskDiagVar);	// always log the active rate

			logParams.DataVariables = bitMaskDataVar;
			logParams.DiagnosticVariables = bitMaskDiagVar;
		}

		/// <summary>
		/// Marks the six pump variables for logging, sends the level and wet-well settings, then
		/// sends one table per pump with a 1-based number in the event data.
		/// </summary>
		private void SetPumpParameters(GARVOVAN.FileIO.Device6kPump pump, short monPt, ref uint logVariables, ref uint diagVariables)
		{
			SetMask(SystemVariable.pump1SpeedVar, ref logVariables, ref diagVariables);
			SetMask(SystemVariable.pump2SpeedVar, ref logVariables, ref diagVariables);
			SetMask(SystemVariable.pump3SpeedVar, ref logVariables, ref diagVariables);
			SetMask(SystemVariable.pump4SpeedVar, ref logVariables, ref diagVariables);
			SetMask(SystemVariable.pumpStateVar, ref logVariables, ref diagVariables);
			SetMask(SystemVariable.pumpVolumeVar, ref logVariables, ref diagVariables);

			PumpParameters pumpParams = new PumpParameters();
			pumpParams.NumPumps = (int)pump.NumPumps;
			pumpParams.UseWetWellLevel = pump.WetWellLevelEnable;
			pumpParams.LevelOff = pump.LevelPumpOff;
			// Copies MaxPumps on-levels and MaxTableEntries wet-well rows, independent of NumPumps
			// and WetWellNumEntries.
			for (short pumpSpeed = 0; pumpSpeed < pump.MaxPumps; pumpSpeed++)
				pumpParams.LevelOn[pumpSpeed] = pump.get_LevelPumpOn(pumpSpeed);
			pumpParams.WetWell.NumEntries = (int)pump.WetWellNumEntries;
			for (short ww = 0; ww < pump.MaxTableEntries; ww++)
			{
				pumpParams.WetWell.Depths[ww] = pump.get_WetWellDepth(ww);
				pumpParams.WetWell.Volumes[ww] = pump.get_WetWellVolume(ww);
			}

			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingPumpParams, 0,
				"Sending pump parameters for monitoring point " + (monPt + 1));
			mAccuYapp.SetPumpParameters(false, pumpParams);

			for (short j = 0; j < pump.MaxPumpTables; j++)
			{
				PumpTable pumpTable = new PumpTable();
				pumpTable.NumEntries = (int)pump.get_PumpNumEntries(j);
				for (short k = 0; k < pump.MaxTableEntries; k++)
				{
					pumpTable.Depths[k] = pump.get_PumpWetWellDepth(j, k);
					pumpTable.Rates[k] = pump.get_PumpRate(j, k);
				}
				string msg = string.Format("Sending pump table {0} for monitoring point {1}", j + 1, (monPt + 1));
				SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingPumpTable, j + 1,
					msg);
				mAccuYapp.SetPumpTable(false, j, pumpTable);
			}
		}

		/// <summary>
		/// Handles two floats: index 0 fills the A fields and logs float1State, and index 1 fills
		/// the B fields and logs float2State.
		/// </summary>
		private void SetFloatParameters(GARVOVAN.FileIO.Device6kFloat f, ref AllSystemParameters allSys,
			ref DeviceConfiguration deviceConfig, ref uint logVariables, ref uint diagVariables)
		{
			for (short x = 0; x < 2; x++)
			{
				if (f.get_FloatEnable(x))
				{
					if (x == 0)
					{
						allSys.FloatParams.AlarmTypeA = (int)f.get_AlarmType(x);
						allSys.FloatParams.DebounceIntervalA = (int)f.get_Debounce(x);
						allSys.FloatParams.ElevationA = f.get_Elevation(x);
						SetMask(SystemVariable.float1State, ref logVariables, ref diagVariables);
					}
					else
					{
						allSys.FloatParams.AlarmTypeB = (int)f.get_AlarmType(x);
						allSys.FloatParams.DebounceIntervalB = (int)f.get_Debounce(x);
						allSys.FloatParams.ElevationB = f.get_Elevation(x);
						SetMask(SystemVariable.float2State, ref logVariables, ref diagVariables);
					}
					// api115 - configure the ens entity/trigger for the float state 
					short floatAlarmType = f.get_AlarmType(x);
					// Alarm type 1 uses trigger slot 0 and type 2 uses slot 1, with the float
					// state compared against 0.8 on and 0.1 off. If both floats use the same type,
					// the second one overwrites the slot.
					if (floatAlarmType == 1)	// HighHigh
					{
						SetMask(SystemVariable.hhTrigger, ref logVariables, ref diagVariables);
						if (mENSParameters != null)
						{
							AlarmTrigger alarm = mENSParameters.BasicTriggers[0];
							alarm.AlarmEnable = true;
							alarm.FunctionType = AlarmFunctionType.GreaterThan;
							alarm.LogVariable = (x == 0) ? SystemVariable.float1State : SystemVariable.float2State;
							alarm.OnThreshold = (float)0.8;
							alarm.OffThreshold = (float)0.1;
						}
					}
					else if (floatAlarmType == 2)	// WetWell
					{
						SetMask(SystemVariable.wetWatchTrigger, ref logVariables, ref diagVariables);
						if (mENSParameters != null)
						{
							AlarmTrigger alarm = mENSParameters.BasicTriggers[1];
							alarm.AlarmEnable = true;
							alarm.FunctionType = AlarmFunctionType.GreaterThan;
							alarm.LogVariable = (x == 0) ? SystemVariable.float1State : SystemVariable.float2State;
							alarm.OnThreshold = (float)0.8;
							alarm.OffThreshold = (float)0.1;
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns on pressure depth, passes the calibration coefficients and offsets through, and
		/// logs pressure and depth.
		/// </summary>
		private void SetPressureParameters(GARVOVAN.FileIO.Device6kPressure press, ref AllSystemParameters allSys,
			ref DeviceConfiguration deviceConfig, ref uint logVariables, ref uint diagVariables)
		{
			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingPressParams, 0,
				"Setting pressure parameters");
			deviceConfig.PressureDepthEnable = true;


			allSys.PressureParams = new GARVOVAN.Profile.Utilities.Core.PressureParameters(press.CoeffA1, press.CoeffA2, press.CoeffB1,
				press.CoeffB2, press.CoeffC1, press.CoeffC2, press.PhysicalOffset, press.TemperatureOffset, press.ElectronicOffset);

			SetMask(SystemVariable.Pressure, ref logVariables, ref diagVariables);
			SetMask(SystemVariable.depth, ref logVariables, ref diagVariables);
			// High uses slot 0, high-high uses slot 1 and low uses slot 2 (less-than), all on
			// depth. When an MLI is present, SetMliParameters later assigns a new BasicTriggers
			// array and its own averaging values.
			if (mENSParameters != null)
			{
				if (press.HighEnable)
				{
					SetMask(SystemVariable.hhTrigger, ref logVariables, ref diagVariables);
					AlarmTrigger alarm = mENSParameters.BasicTriggers[0];
					alarm.AlarmEnable = press.HighEnable;
					alarm.FunctionType = AlarmFunctionType.GreaterThan;
					alarm.LogVariable = SystemVariable.depth;
					alarm.OnThreshold = press.HighTrigger;
					alarm.OffThreshold = press.HighReturn;
				}
				if (press.HighHighEnable)
				{
					SetMask(SystemVariable.wetWatchTrigger, ref logVariables, ref diagVariables);
					AlarmTrigger alarm = mENSParameters.BasicTriggers[1];
					alarm.AlarmEnable = press.HighHighEnable;
					alarm.FunctionType = AlarmFunctionType.GreaterThan;
					alarm.LogVariable = SystemVariable.depth;
					alarm.OnThreshold = press.HighHighTrigger;
					alarm.OffThreshold = press.HighHighReturn;
				}
				if (press.LowEnable)
				{
					SetMask(SystemVariable.pressLow, ref logVariables, ref diagVariables);
					AlarmTrigger alarm = mENSParameters.BasicTriggers[2];
					alarm.AlarmEnable = press.LowEnable;
					alarm.FunctionType = AlarmFunctionType.LessThan;
					alarm.LogVariable = SystemVariable.depth;
					alarm.OnThreshold = press.LowTrigger;
					alarm.OffThreshold = press.LowReturn;
				}
				// configure the unidepths to average in DSP
				mENSParameters.UnidepthsToAverage = (int)press.ReadingsToAverage;
				mENSParameters.StoreAverageUnidepths = press.StoreDMLI;
				if (press.StoreDMLI)
				{
					SetMask(SystemVariable.avgDepth, ref logVariables, ref diagVariables);
				}
			}
		}

		/// <summary>
		/// Rain processing uses the device scale and interval with the last coefficient fixed at 1.
		/// The total is logged only when LogUK is set, while peak and rate are always logged.
		/// </summary>
		private void SetRainParameters(GARVOVAN.FileIO.Device6kRain rain, ref AllSystemParameters allSys,
			ref DeviceConfiguration deviceConfig, ref uint logVariables, ref uint diagVariables)
		{
			SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.SettingRainParams, 0,
				"Setting rain parameters");
			deviceConfig.RainProcessingEnable = true;
			allSys.RainParams = new RainParameters(rain.Scale, rain.Interval, rain.LogUK, 1.00F);	// just set hc to 1

			if (rain.LogUK)
			{
				SetMask(SystemVariable.rainTot, ref logVariables, ref diagVariables);
			}
			SetMask(SystemVariable.rainPeak, ref logVariables, ref diagVariables);
			SetMask(SystemVariable.rainRate, ref logVariables, ref diagVariables);
			if (mENSParameters != null)
			{
				// Slot 3 is written even when the rain alarm is disabled, with its enable flag
				// copied as false.
				AlarmTrigger alarm = mENSParameters.BasicTriggers[3];
				alarm.AlarmEnable = rain.AlarmEnable;
				alarm.LogVariable = SystemVariable.rainRate;
				alarm.FunctionType = AlarmFunctionType.GreaterThan;
				alarm.OnThreshold = rain.AlarmOn;
				alarm.OffThreshold = rain.AlarmOff;
				if (rain.AlarmEnable)
				{
					SetMask(SystemVariable.rainAlarm, ref logVariables, ref diagVariables);
				}
			}
		
		}

		/// <summary>
		/// A disabled notification does not replace a stored enabled one, but it still sets
		/// DialOutEnable to false for this point.
		/// </summary>
		private void SetNotificationParameters(GARVOVAN.FileIO.Device6kNotification note)
		{
			if (note.NotificationEnable)
			{
				mNotification = note;
			}
			if (mENSParameters != null)
			{
				mENSParameters.DialOutEnable = note.NotificationEnable;
			}
		}

		/// <summary>
		/// Enables pipe-curve velocity and builds the four basic triggers, the flow-loss trigger
		/// and the sampler trigger. It stores them in mENSParameters when that object exists and
		/// adds their variables to the masks.
		/// </summary>
		private void SetMliParameters(GARVOVAN.FileIO.Device6kMLI mli, ref AllSystemParameters allSys,
			ref DeviceConfiguration deviceConfig, ref uint logVariables, ref uint diagVariables)
		{
			if (mli != null)
			{
				deviceConfig.VelocityPipeCurveEnable = true;
				// Auto pressure calibration needs an ultrasonic depth flag, pressure depth from a
				// pressure device on this point, and the MLI calibration flag; otherwise it is
				// switched off.
				if ((deviceConfig.UltrasonicDepthEnable || deviceConfig.ISUltrasonicDepthEnable)
					&& deviceConfig.PressureDepthEnable && mli.PressureCalibration)
				{
					deviceConfig.AutoPressureCalibration = true;
					SetMask(SystemVariable.isPressureCalibration, ref logVariables, ref diagVariables);
				}
				else
					deviceConfig.AutoPressureCalibration = false;
				// basic triggers
				AlarmTrigger[] basicTriggers = new AlarmTrigger[4];
				for (short ind = 0; ind < 4; ind++)
				{
					basicTriggers[ind] = new AlarmTrigger();
					short entity = mli.get_BasicTriggerEntity(ind);
					// The MLI entity number is cast straight to SystemVariable.
					basicTriggers[ind].LogVariable = (SystemVariable)entity;
					basicTriggers[ind].AlarmEnable = mli.get_BasicTriggerEnable(ind);
					if (basicTriggers[ind].AlarmEnable)
					{
						//[API117] hard coded the logging of the hh, low, and high triggers
						switch (ind)
						{
							case 0:
								SetMask(SystemVariable.hhTrigger, ref logVariables, ref diagVariables);
								break;
							case 1:
								SetMask(SystemVariable.wetWatchTrigger, ref logVariables, ref diagVariables);
								break;
							case 2:
								SetMask(SystemVariable.pressLow, ref logVariables, ref diagVariables);
								break;
							case 3:
								SetMask(SystemVariable.rainAlarm, ref logVariables, ref diagVariables);
								break;
						}
					}

					// The More flag picks greater-than; otherwise the trigger fires below its
					// threshold.
					if (mli.get_BasicTriggerMore(ind))
						basicTriggers[ind].FunctionType = AlarmFunctionType.GreaterThan;
					else
						basicTriggers[ind].FunctionType = AlarmFunctionType.LessThan;
					basicTriggers[ind].OffThreshold = mli.get_BasicTriggerThresholdOff(ind);
					basicTriggers[ind].OnThreshold = mli.get_BasicTriggerThresholdOn(ind);
				}

				FlowLossParameters flowLoss = new FlowLossParameters();
				if (mli.FlowLossEnable)
				{
					deviceConfig.LowFlowAlarmEnable = true;
					SetMask(SystemVariable.flowLossTrigger, ref logVariables, ref diagVariables);
					// additional triggers for rainfall and instantaneous flow
					flowLoss.PercentageLoss = mli.FlowLossPercentageLoss;
					flowLoss.HolidayEnable = mli.Holidays;
					flowLoss.WetRecovery = (WetRecoveryMode)mli.FlowLossWetRecovery;
					// A flow entity logs total rainfall, and flow as well only when more than one
					// flow is averaged; an average-depth entity logs instantaneous flow loss
					// instead.
					SystemVariable fType = (SystemVariable)mli.FlowLossEntity;
					if (fType == SystemVariable.flow)
					{
						SetMask(SystemVariable.totRainfall, ref logVariables, ref diagVariables);
						if (mli.FlowsToAverage > 1)	// api117 - only needed if averaging
						{
							SetMask(SystemVariable.flow, ref logVariables, ref diagVariables);
						}
					}
					else if (fType == SystemVariable.avgDepth)
					{
						SetMask(SystemVariable.instFlowLoss, ref logVariables, ref diagVariables);
					}
				}
				// Assigned even when flow loss is disabled, in which case the default
				// FlowLossParameters is sent.
				allSys.FlowLossParams = flowLoss;

				// api115 - there is only a function/entity for flowloss and sampler
				AlarmFunctionType flowLossFunction = AlarmFunctionType.LessThan;

				AlarmTrigger flowLossTrigger = new AlarmTrigger((SystemVariable)mli.FlowLossEntity,
					mli.FlowLossEnable, flowLossFunction, 0, 0, 0);
				flowLossFunction = AlarmFunctionType.GreaterThan;	// sampler entity has thresholds
				AlarmTrigger samplerTrigger = new AlarmTrigger((SystemVariable)mli.SamplerEntity,
					mli.SamplerEnable, flowLossFunction, mli.SamplerThresholdOn, mli.SamplerThresholdOff, 0);
				SamplerMode sMode = (SamplerMode)mli.SamplerMode;
				SamplerAlarmTrigger samplerAlarm = new SamplerAlarmTrigger(samplerTrigger, sMode,
					(QuantityType)mli.SamplerFPQuantityType, mli.SamplerFPQuantityThreshold,
					mli.SamplerPulseWidth, (int)mli.SamplerNumBottles);
				if (mli.SamplerEnable && sMode != SamplerMode.Disabled)
				{
					SetMask(SystemVariable.samplerTrigger, ref logVariables, ref diagVariables);
				}

				Monitor monitor = LifHelper.GetMonitor(mLif);	// api113 - to configure ddr rate based on normal rate
				// Falls back to 300 s when no monitor description is found; otherwise the
				// monitor's FastRate in seconds is used.
				int ddrWakeupInterval = 5 * 60;	// 5 minutes
				if (monitor != null && monitor.Description != null)
				{
					ddrWakeupInterval = ((x600Description)monitor.Description).FastRate;
				}

				if (mENSParameters != null)
				{
					mENSParameters.BasicTriggers = basicTriggers;
					mENSParameters.FlowLossTrigger = flowLossTrigger;
					mENSParameters.SamplerTrigger = samplerAlarm;
					
					mENSParameters.DDREnable = (DualDataRate)mli.DualDataRate;
					// Converts to whole minutes, so 300 s gives 5.
					mENSParameters.DDRWakeupInterval = ddrWakeupInterval / 60;	// in minutes for dsp
					mENSParameters.DualDataRateThreshold = mli.DdrThreshold;
					mENSParameters.StoreAverageUnidepths = mli.StoreAverageUnidepth;
					mENSParameters.UnidepthsToAverage = (int)mli.UnidepthsToAverage;
					mENSParameters.FlowsToAverage = (int)mli.FlowsToAverage;
				}

				if (mli.StoreAverageUnidepth)
				{
					SetMask(SystemVariable.avgDepth, ref logVariables, ref diagVariables);	// always log the average depth
				}

			}
		}

		/// <summary>
		/// Entities 0–31 set bit (entity) in the data mask; entities 32 and up set bit (entity %
		/// 32) in the diagnostic mask. For example, entity 5 sets 0x20 in the data mask and entity
		/// 37 sets 0x20 in the diagnostic mask. Repeated calls are harmless because the bits are
		/// OR-ed in.
		/// </summary>
		private void SetMask(SystemVariable var, ref uint logVariables, ref uint diagVariables)
		{
			int entity = (int)var;
			uint mask = 0x00000001;
			mask = (uint)(mask << (int)(entity % 32));
			if (entity < 32)
				logVariables |= mask;
			else
				diagVariables |= mask;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Send an event
		/// </summary>
		private void SendActivateEvent(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent status, 
			int data, string message)
		{
			// Raises the detailed event first, then the text-only event; either one may have no
			// subscribers.
			SendStatusMessage(status, data, message);
			if (communicationStatus != null)
			{
				communicationStatus(message);
			}
		}

		private void SendStatusMessage(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent status,
			int data, string message)
		{
			if (activateStatus != null)
				activateStatus(status, data, message);
		}
		#endregion

	}
}
