/*
 * Pushes a monitor configuration from a Lif object onto one or two measurement boards and a
 * communication board through an AccuYapp connection, and reports progress through two events as
 * it goes. Activate drives the sequence. It resets each measurement board and then the
 * communication board. For each monitoring point it sends pipe curve, flow loss and holiday
 * tables, pipe tables, device configuration, site, data log, time and system parameters. It then
 * sets ENS call-out, communication parameters and the clock on board 2. SetDeviceConfiguration
 * turns the active devices into enable flags and data and diagnostic bit masks, and its ENS step
 * records the dial-out number that the later call-out step sends. Every step acts on whichever
 * board AccuYapp.BoardNumber selects, and Activate restores the caller's board number when it
 * finishes or fails.
 */
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Monitor = GARVOVAN.FileIO.Monitor;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// One activation run. The data and diagnostic masks and the Result only carry meaning after
    /// Activate has been called on the instance.
    /// </summary>
    public class FlowSharkActivate
    {
        Lif mLif;
        AccuYapp mAccuYapp;
        bool mAppendData = true;
        /// <summary>
        /// Stays Failed unless Activate finishes setting the clock for at least one monitoring
        /// point in its final loop. An exception thrown before that leaves it Failed.
        /// </summary>
        private GARVOVAN.Profile.Utilities.Core.ActivateResult mResult = GARVOVAN.Profile.Utilities.Core.ActivateResult.Failed;
        public event CommunicationStatus communicationStatus;
        string mApplicationFolder;
        /// <summary>
        /// Overwritten by the constructor. FlowSharkRT changes the constructor query and the
        /// communication parameters, and FlowSharkIS changes rain initialization and which
        /// ultrasonic flag is enabled.
        /// </summary>
        private MonitorType mMonitorType = MonitorType.FlowShark;
        /// <summary>
        /// Read from the device in the constructor, except for FlowSharkRT, which keeps Confined.
        /// Activate writes it into the system parameters, mapping any value other than FlowShark or
        /// InSitu to Confined.
        /// </summary>
        private AccuYappMonitorType mFlowSharkType = AccuYappMonitorType.Confined;
        private const int AverageToPeakEntries = 30;
        /// <summary>
        /// Optional and indexed by monitoring point number. When it is null, too short, or holds a
        /// non-matching entry, the pipe table and pipe characteristics steps fall back to a new
        /// ActivationEntityParameters.
        /// </summary>
        private ActivationEntityParametersCollection mEntityParametersCollection;
        /// <summary>
        /// One entry per configured monitoring point, at most two, filled during Activate's second
        /// pass. It is null until Activate runs.
        /// </summary>
        uint[] mDataVariables;
        uint[] mDiagVariables;
        /// <summary>
        /// Null until SetEnsParameters sees an MLI with dial-out enabled. The first such MLI wins,
        /// and SetEnsCallOutParameters later sends the number to the communication board.
        /// </summary>
        private string mENSDialOutNumber;
        /// <summary>
        /// Only read when a dial-out number was captured; otherwise the call-out step uses three
        /// retries.
        /// </summary>
        private int mENSDialOutRetries = 0;

        public event ActivateEventDelegate activateStatus;

        public ActivationEntityParametersCollection EntityParametersCollection
        {
            // Write-only; it must be assigned before Activate for per-point friction, silt, gain
            // and similar values to take effect.
            set { mEntityParametersCollection = value; }
        }

        /// <summary>
        /// Validates the Lif before any activation. It throws if Monitors is null or empty, or if
        /// the first monitor has a null Description. Except for FlowSharkRT it also reads system
        /// parameters over the connection, so the AccuYapp link must already be working when the
        /// object is built.
        /// </summary>
        public FlowSharkActivate(AccuYapp accuYappComm, MonitorType type, string applicationFolder, Lif lif,
               ActivateEventDelegate onActivateEvent)
        {
            mAccuYapp = accuYappComm;
            mLif = lif;
            mApplicationFolder = applicationFolder;
            activateStatus = onActivateEvent;
            mMonitorType = type;

            if (mLif.Monitors == null)
            {
                throw new ArgumentNullException("LIF monitor is null");
            }
            Array arrMonitors = mLif.Monitors as Array;
            if (arrMonitors.Length == 0)
            {
                throw new ApplicationException("No valid monitor configuration");
            }

            // Only the first element of Monitors is examined here; Activate later fetches the
            // monitor through LifHelper.GetMonitor.
            Monitor monitor = arrMonitors.GetValue(0) as Monitor;
            if (monitor.Description == null)
            {
                throw new ArgumentNullException("LIF monitor description is null");
            }

            // FlowSharkRT skips the device query and keeps the Confined default for
            // mFlowSharkType.
            if (mMonitorType != MonitorType.FlowSharkRT)
            {
                SystemParameters sysPars = mAccuYapp.GetSystemParameters(false);
                mFlowSharkType = sysPars.MonitorType;
            }
        }

        public bool AppendData
        {
            // Copied into each point's data log parameters as Append during Activate; it defaults
            // to true.
            set { mAppendData = value; }
        }

        public uint[] DataVariables
        {
            get { return mDataVariables; }
        }

        public uint[] DiagVariables
        {
            get { return mDiagVariables; }
        }

        public GARVOVAN.Profile.Utilities.Core.ActivateResult Result
        {
            get { return mResult; }
        }

        public void Activate()
        {
            // The caller's board number is saved here and restored in the finally block, because
            // every pass below switches boards by assigning BoardNumber.
            int boardNumber = mAccuYapp.BoardNumber;

            try
            {
                if (mLif.MonitoringPoints == null)
                {
                    throw new ApplicationException("LIF monitoring points are null");
                }
                Array arrMonitoringPoint = mLif.MonitoringPoints as Array;
                if (arrMonitoringPoint.Length == 0)
                {
                    throw new ApplicationException("No valid monitoring points");
                }
                int monPointLength = arrMonitoringPoint.Length;
                // Only the first two monitoring points are configured and any further ones are
                // ignored. Index 0 is sent to board 1 and index 1 to board 3, in every pass.
                if (monPointLength > 2)
                {
                    monPointLength = 2;
                }
                mDataVariables = new uint[monPointLength];
                mDiagVariables = new uint[monPointLength];

                Monitor monitor = LifHelper.GetMonitor(mLif);
                MonitoringPoint monPoint = null;
                short monPointNumber = 0;

                //At this point write any default PSOC setup calls
                for (short i = 0; i < monPointLength; i++)
                {
                    // First pass: each measurement board is selected and reset by InitializeDSP
                    // before any configuration is written to it.
                    monPoint = arrMonitoringPoint.GetValue(i) as MonitoringPoint;
                    monPointNumber = monPoint.monitoringPointNumber;

                    //Set the accuyapp board number
                    if (i == 0)
                    {
                        mAccuYapp.BoardNumber = 1;
                    }
                    else
                    {
                        mAccuYapp.BoardNumber = 3;
                    }

                    InitializeDSP();

                    // With two points configured, the board just addressed is powered down at the
                    // end of each pass; with a single point this never happens.
                    if (monPointLength > 1)
                    {
                        mAccuYapp.PowerDown(mAccuYapp.BoardNumber);
                    }
                }

                // InitializeComm leaves BoardNumber at 2, which is why the next loop selects the
                // board again for each point.
                InitializeComm();

                //Set any interlevel data from the configuration
                for (short i = 0; i < monPointLength; i++)
                {
                    // Second pass: writes all per-point tables and parameters to the selected
                    // measurement board.
                    monPoint = arrMonitoringPoint.GetValue(i) as MonitoringPoint;
                    monPointNumber = monPoint.monitoringPointNumber;

                    //Set the accuyapp board number
                    if (i == 0)
                    {
                        mAccuYapp.BoardNumber = 1;
                    }
                    else
                    {
                        mAccuYapp.BoardNumber = 3;
                    }

                    //Get 5k MLI from LIF
                    Device5kMLI mli = null;
                    // The MLI is looked up by the loop index i. A null device or description
                    // leaves mli null, and the three table senders below then send default or
                    // zero-filled tables.
                    Device device = LifHelper.GetDevice(mLif, DeviceTypes._5kMLI, i);
                    if ((device != null) && (device.Description != null))
                    {
                        mli = device.Description as Device5kMLI;
                    }

                    //Send pipe curve table to MLI
                    SetPipeCurve(mli, i);

                    //Send flow loss typical days
                    SetTypicalDays(mli, i);

                    //Send flow loss holidays
                    SetHolidays(mli, i);

                    //Set parameters, add defaults to all
                    AllSystemParameters allSys = new AllSystemParameters();
                    DataLogParameters logParams = new DataLogParameters();
                    DeviceConfiguration deviceConfig = new DeviceConfiguration();
                    // Fills allSys, deviceConfig and logParams in place. Passing true also sends
                    // ENS parameters to the selected board, and the call may record the dial-out
                    // number used later by SetEnsCallOutParameters.
                    SetDeviceConfiguration(true, monPoint, ref allSys, ref deviceConfig, ref logParams);

                    //Set data diagnostics mask for use later
                    mDiagVariables[i] = logParams.DiagnosticVariables;
                    mDataVariables[i] = logParams.DataVariables;

                    logParams.Stop = false;
                    logParams.Append = mAppendData;

                    SetPipeTable(monPoint);

                    //Send pipe characteristics table to AccuYapp
                    SetPipeCharacteristics(monPoint);

                    SendActivateEvent(ActivateEvent.ChangingScreen, 0,
                        "Setting device configuration for monitoring point " + (monPointNumber + 1));
                    // Replaces the default configuration that InitializeDSP sent during the first
                    // pass with the one built from this point's devices.
                    mAccuYapp.SetDeviceConfig(false, deviceConfig);

                    SetSiteParameters(monPointNumber);

                    SendActivateEvent(ActivateEvent.SettingDataLogParameters, 0,
                        "Setting data log parameters for monitoring point " + (monPointNumber + 1));
                    mAccuYapp.SetDataLogParameters(false, logParams);

                    // TimeZoneOffset is added as whole hours to the PC's local time; for example,
                    // an offset of -5 at 12:00 local sends 07:00.
                    int offset = mLif.TimeZoneOffset;
                    DateTime time = DateTime.Now + new TimeSpan(offset, 0, 0);
                    mAccuYapp.SetMonitorTime(false, time);

                    //Set all system params
                    x600Description x600desc = monitor.Description as x600Description;

                    //The system paramaters are accessible in minutes so we divide by 60 here
                    allSys.SystemParams.AlarmInterval = (float)(x600desc.NormalRate / 60);

                    // mFlowSharkType holds the device-reported type, or Confined for FlowSharkRT.
                    // Any value other than FlowShark or InSitu is sent as Confined.
                    switch (mFlowSharkType)
                    {
                        case AccuYappMonitorType.FlowShark:
                            allSys.SystemParams.MonitorType = AccuYappMonitorType.FlowShark;
                            break;
                        case AccuYappMonitorType.InSitu:
                            allSys.SystemParams.MonitorType = AccuYappMonitorType.InSitu;
                            break;
                        default:
                            allSys.SystemParams.MonitorType = AccuYappMonitorType.Confined;
                            break;
                    }

                    SendActivateEvent(ActivateEvent.PacketReceived, 0,
                        "Setting system parameters for monitoring point " + (monPointNumber + 1));

                    // The ultrasonic, velocity, pressure, rain, analog and flow loss blocks were
                    // filled by SetDeviceConfiguration. Only the monitor type and alarm interval
                    // are added here before the whole block is sent.
                    mAccuYapp.SetAllSystemParameters(false, allSys);

                    if (monPointLength > 1)
                    {
                        mAccuYapp.PowerDown(mAccuYapp.BoardNumber);
                    }
                }

                // Switches to board 2, which the progress message below calls the communication
                // board, then waits one second before sending to it.
                mAccuYapp.BoardNumber = 2;
                System.Threading.Thread.Sleep(1000);

                // Must follow the second pass, because the dial-out number is only captured while
                // SetDeviceConfiguration processes each point's MLI.
                SetEnsCallOutParameters();

                SetCommSystemParameters(monitor);

                SendActivateEvent(ActivateEvent.SettingTime, 0,
                    "Setting time for communication board");
                int bpoffset = mLif.TimeZoneOffset;
                DateTime bptime = DateTime.Now + new TimeSpan(bpoffset, 0, 0);
                mAccuYapp.SetMonitorTime(false, bptime);

                // Third pass: sets the clock again on each measurement board after the
                // communication board has been configured.
                for (short i = 0; i < monPointLength; i++)
                {
                    monPoint = arrMonitoringPoint.GetValue(i) as MonitoringPoint;
                    monPointNumber = monPoint.monitoringPointNumber;

                    //Set the accuyapp board number
                    if (i == 0)
                    {
                        mAccuYapp.BoardNumber = 1;
                    }
                    else
                    {
                        mAccuYapp.BoardNumber = 3;
                    }

                    SendActivateEvent(ActivateEvent.SettingTime, 0,
                                      "Setting time for monitoring point " + (monPointNumber + 1));

                    int offset = mLif.TimeZoneOffset;
                    DateTime time = DateTime.Now + new TimeSpan(offset, 0, 0);
                    mAccuYapp.SetMonitorTime(false, time);

                    if (monPointLength > 1)
                    {
                        mAccuYapp.PowerDown(mAccuYapp.BoardNumber);
                    }

                    // Assigned inside the loop, so Result becomes Success as soon as the first
                    // point's clock has been set.
                    mResult = ActivateResult.Success;
                }
            }
            catch
            {
                // Exceptions propagate unchanged to the caller; the finally block still runs
                // first.
                throw;
            }
            finally
            {
                // Restores the board number captured at entry, so the caller's board selection
                // survives both success and failure.
                if (boardNumber != mAccuYapp.BoardNumber)
                {
                    mAccuYapp.BoardNumber = boardNumber;
                }
            }
        }

        private void SetCommSystemParameters(Monitor monitor)
        {
            // Read-modify-write: the current communication parameters are fetched from the
            // selected board, and only the scan rate and, for FlowSharkRT, the Modbus fields are
            // changed before writing back. All other fields keep their device values.
            CommSystemParameters commParams = mAccuYapp.GetAllSystemParametersComm(false);

            if (mMonitorType == MonitorType.FlowSharkRT)
            {
                // FlowSharkRT uses a scan rate of -1 and the monitor's Modbus ID. The response
                // delay is copied only when the monitor has a description; all other types get
                // scan rate 0.
                commParams.ScanRate = -1;
                commParams.ModbusSlaveAddress = monitor.ModbusID;
                if (monitor.Description != null)
                {
                    x600Description x600desc = monitor.Description as x600Description;
                    commParams.ModbusResponseDelay = x600desc.ModbusResponseDelay;
                }
            }
            else
            {
                commParams.ScanRate = 0;
            }

            mAccuYapp.SetAllSystemParametersComm(false, commParams);
        }

        private void SetEnsCallOutParameters()
        {
            // Without a captured dial-out number, an empty number with three retries is sent.
            string phoneNumber = string.Empty;
            int retries = 3;

            if (mENSDialOutNumber != null)
            {
                //Replace any colon with a dot
                mENSDialOutNumber = mENSDialOutNumber.Replace(':', '.');
                phoneNumber = mENSDialOutNumber;
                retries = mENSDialOutRetries;
            }

            // Sent to whichever board is selected, which is board 2 when called from Activate. The
            // first argument is true here, while most setters in this class pass false.
            mAccuYapp.SetCryout(true, phoneNumber, retries, 237);
        }        

        private void SetSiteParameters(short mpNum)
        {
            // The serial number and link path come from the Lif's monitor and stay null when
            // LifHelper returns none. The site name comes from LocationName and the location is a
            // fixed constant. The same values are therefore sent for every monitoring point; mpNum
            // only appears in the progress message.
            string serialNumber = null;
            string linkPath = null;
            string location = "GARVOVAN";
            string monitor = mLif.LocationName;

            Monitor device = LifHelper.GetMonitor(mLif);
            if (device != null)
            {
                serialNumber = device.SerialNumber.ToString();
                linkPath = device.LinkPath;
            }

            SiteParameters siteParams = new SiteParameters(monitor, serialNumber, location, linkPath);
            byte[] bytes = siteParams.GetAsByteArray();
            SendActivateEvent(ActivateEvent.SettingSiteParameters, 0, "Setting site parameters for monitoring point " + (mpNum + 1));
            mAccuYapp.SetSiteParameters(false, siteParams);
        }

        private void InitializeDSP()
        {
            // Acts on the currently selected board. The order is Snooze, a default device
            // configuration, an ENS variables and message table reset, and then rain variables,
            // which FlowSharkIS skips.
            if (mAccuYapp == null)
            {
                throw new ApplicationException("Monitor Initialization:  Communication interface is null");
            }

            mAccuYapp.Snooze();

            //Add the ENS configuration so defaults are set
            DeviceConfiguration deviceConfig = new DeviceConfiguration();

            SendActivateEvent(ActivateEvent.InitDevice, 0, "Initializing device configuration");
            mAccuYapp.SetDeviceConfig(true, deviceConfig);

            mAccuYapp.InitializeENSVariables(false);
            mAccuYapp.InitializeENSMessageTable(false);

            if (mMonitorType != MonitorType.FlowSharkIS)
            {
                SendActivateEvent(ActivateEvent.InitRainVariables, 0, "Initializing rain variables");
                mAccuYapp.InitializeRainVariables(false);
            }
        }

        private void InitializeComm()
        {
            //Initialize the com card
            SendActivateEvent(ActivateEvent.InitCryout, 0, "Initializing ENS communications");
            mAccuYapp.BoardNumber = 2;
            mAccuYapp.SetCryout(true, string.Empty, 0, 1);
        }

        private void SetPipeCurve(Device5kMLI mli, short monPt)
        {
            // A default PipeCurveData is always sent, so every activation overwrites the board's
            // curve. The 32-entry velocity table from the MLI is copied only when an MLI exists
            // and both FlowLossEnable and PreLoadPipeCurve are set.
            PipeCurveData curveData = new PipeCurveData();
            if (mli != null)
            {
                if (mli.FlowLossEnable)
                {
                    if (mli.PreLoadPipeCurve)
                    {
                        float[] velocityTable = new float[32];
                        for (short i = 0; i < 32; i++)
                        {
                            velocityTable[i] = mli.get_PipeCurve(i);
                        }
                        curveData.AverageVelocity = velocityTable;
                    }
                }
            }
            SendActivateEvent(ActivateEvent.SendingPipeCurve, 0, "Sending pipe curve data");
            mAccuYapp.SetPipeCurveData(false, curveData);
        }

        private void SetTypicalDays(Device5kMLI mli, short monPt)
        {
            // Builds two 96-entry tables: weekday values from get_TypicalDay(true, i) and weekend
            // or holiday values from get_TypicalDay(false, i). Both stay all zero when there is no
            // MLI or flow loss is disabled, and both are always sent.
            float[] weekday = new float[96];
            float[] weekend = new float[96];

            if (mli != null)
            {
                if (mli.FlowLossEnable)
                {
                    for (short i = 0; i < 96; i++)
                    {
                        weekday[i] = mli.get_TypicalDay(true, i);
                        weekend[i] = mli.get_TypicalDay(false, i);
                    }
                }
            }

            SendActivateEvent(ActivateEvent.SendingTypicalDays, 0, "Sending typical days");
            mAccuYapp.SetWeekdayFlowLossTable(false, weekday);
            mAccuYapp.SetWeekendHolidayFlowLossTable(false, weekend);
        }

        private void SetHolidays(Device5kMLI mli, short monPt)
        {
            // All 32 slots start with the same fixed DateTime. Records read from the file
            // overwrite slots from index 0 upward, and unread slots keep that value. The file is
            // opened only when an MLI exists with flow loss and Holidays enabled and the file
            // exists under the SYS folder of the application folder.
            int numHolidays = 32;
            ArrayList dates = new ArrayList();
            for (int i = 0; i < numHolidays; i++)
            {
                dates.Add(new DateTime(2035, 1, 1));
            }

            if (mli != null)
            {
                if (mli.FlowLossEnable)
                {
                    if (mli.Holidays)
                    {
                        string path = string.Format(@"{0}\SYS\holidays.dat", mApplicationFolder);
                        if (File.Exists(path))
                        {
                            FileStream stream = null;
                            try
                            {
                                stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                                BinaryReader reader = new BinaryReader(stream);

                                int i = 0;
                                // Each record is 21 characters of name, which is read and
                                // discarded, followed by a 32-bit count of seconds since the Unix
                                // epoch. For example, 86400 becomes the day after the epoch.
                                // Reading stops at end of stream or after 32 records.
                                while (reader.PeekChar() > -1 && i < numHolidays)
                                {
                                    string name = new string(reader.ReadChars(21));
                                    uint dt = (uint)reader.ReadInt32();

                                    dates[i++] = new DateTime(1970, 1, 1).AddSeconds(dt);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any read failure, including a record cut short at end of file,
                                // is rethrown as ApplicationException with only the inner message.
                                // The stream is closed in either case.
                                throw new ApplicationException("Error reading holidays.dat: " + ex.Message);
                            }
                            finally
                            {
                                if (stream != null)
                                {
                                    stream.Close();
                                }
                            }
                        }
                    }
                }
            }

            SendActivateEvent(ActivateEvent.SendingHolidays, 0, "Sending holidays");
            mAccuYapp.SetHolidays(false, dates);
        }

        private void SetPipeCharacteristics(MonitoringPoint monPt)
        {
            SendActivateEvent(ActivateEvent.PipeCharacteristics, 0, "Setting pipe characteristics for monitoring point " + (monPt.monitoringPointNumber + 1));
            // Pipe height comes from the Lif for this point number. The other hydraulic values
            // come from the entity parameters at the same index, or from a default instance when
            // none is available.
            float pipeHeight = LifHelper.GetPipeHeight(mLif, monPt.monitoringPointNumber);

            ActivationEntityParameters entityParameters = null;
            if ((mEntityParametersCollection != null) && (monPt.monitoringPointNumber < mEntityParametersCollection.Count))
            {
                entityParameters = mEntityParametersCollection[monPt.monitoringPointNumber] as ActivationEntityParameters;
            }
            if (entityParameters == null)
            {
                entityParameters = new ActivationEntityParameters();
            }

            PipeCharacteristics characteristics = new PipeCharacteristics();
            characteristics.FrictionFactor = entityParameters.FrictionFactor;
            characteristics.HydraulicCoefficient = entityParameters.HydraulicCoefficient;
            characteristics.Roughness = entityParameters.Roughness;
            characteristics.Silt = entityParameters.Silt;
            characteristics.Slope = entityParameters.Slope;
            characteristics.PipeHeight = pipeHeight;
            characteristics.Gain = entityParameters.Gain;
            // GainDate is stamped with the PC's local time at activation, unlike the monitor
            // clock, which gets the time zone offset.
            characteristics.GainDate = DateTime.Now;

            // Installation types map to numeric codes: CIPP 0, Flume 3, HDPresso 4 and Weir 5.
            // Anything else, including rain installations, gets -1.
            switch (monPt.InstallationType)
            {
                case InstallationTypes.CIPP:
                    characteristics.Type = 0;
                    break;
                case InstallationTypes.Flume:
                    characteristics.Type = 3;
                    break;
                case InstallationTypes.Weir:
                    characteristics.Type = 5;
                    break;
                case InstallationTypes.HDPresso:
                    characteristics.Type = 4;
                    break;
                default:
                    characteristics.Type = -1;
                    break;
            }

            // All 30 VelK entries get the same Gain; for example, a Gain of 1.2 yields thirty
            // copies of 1.2.
            float[] velK = new float[30];
            int elem = 0;
            for (elem = 0; elem < 30; elem++)
            {
                velK[elem] = entityParameters.Gain;
            }
            characteristics.VelK = velK;

            mAccuYapp.SetPipeCharacteristics(false, characteristics);
        }

        private void SetPipeTable(MonitoringPoint monPt)
        {
            // Builds five 257-entry tables, of which only the ones for this installation type get
            // values; the rest stay zero. All five are sent every time, at table indexes 0, 1, 3,
            // 4 and 5.
            SendActivateEvent(ActivateEvent.PipeTable, 0, "Sending pipe table for monitoring point " + (monPt.monitoringPointNumber + 1));

            short monPointNumber = monPt.monitoringPointNumber;
            ActivationEntityParameters entityParameters = null;
            if ((mEntityParametersCollection != null) && (monPt.monitoringPointNumber < mEntityParametersCollection.Count))
            {
                entityParameters = mEntityParametersCollection[monPt.monitoringPointNumber] as ActivationEntityParameters;
            }
            if (entityParameters == null)
            {
                entityParameters = new ActivationEntityParameters();
            }

            float entitySilt = entityParameters.Silt;
            float[] depths = new float[257];
            float[] flowSharkArea = new float[257];
            float[] flumeQuantities = new float[257];
            float[] weirQuantities = new float[257];
            float[] imperialQuantities = new float[257];

            float interval = 0;

            switch (monPt.InstallationType)
            {
                case InstallationTypes.CIPP:
                    //fill in depth and area
                    Array arrCrossSection = mLif.GetPipeTable(monPointNumber) as Array;
                    // The pipe table is used only if it has exactly 257 elements; otherwise depths
                    // and areas are all sent as zero. Area is measured from the silt level up to
                    // each depth. For example, with silt 2 a depth of 1.5 gives area 0, while a
                    // depth of 5 gets the area between 2 and 5.
                    if (arrCrossSection != null && arrCrossSection.Length == 257)
                    {
                        int i = 0;

                        foreach (PipeTableElement element in arrCrossSection)
                        {
                            depths[i] = (float)element.Depth;

                            //Calculate the area from the Silt value to the depth
                            if (depths[i] > entitySilt)
                            {
                                float area = 0;
                                float perimeter = 0;
                                float chord = 0;
                                LifHelper.GetAreaPerimeterChord(arrCrossSection, depths[i], entitySilt, ref area, ref perimeter, ref chord);
                                flowSharkArea[i] = area;
                            }
                            else
                            {
                                flowSharkArea[i] = 0f;
                            }
                            i++;
                        }
                    }
                    break;
                case InstallationTypes.Flume:
                    //fill in flume stuff
                    interval = ((FlumeInstallation)monPt.Description).MaximumRange / 256f;
                    for (int i = 0; i < 257; i++)
                    {
                        depths[i] = i * interval;
                    }
                    flumeQuantities = Calculations.CalculateFlumeQuantities(mLif, monPt.monitoringPointNumber);
                    break;
                case InstallationTypes.Weir:
                    //fill in weir stuff
                    interval = ((WeirInstallation)monPt.Description).MaximumRange / 256f;
                    for (int i = 0; i < 257; i++)
                    {
                        depths[i] = i * interval;
                    }
                    weirQuantities = Calculations.CalculateWeirQuantities(mLif, monPt.monitoringPointNumber);
                    break;
                case InstallationTypes.HDPresso:
                    //Fill in from lookup table
                    Array array = mLif.GetLookupTable(monPointNumber) as Array;
                    if (array != null && array.Length == 257)
                    {
                        SortedList orderedElements = new SortedList();
                        int i = 0;
                        foreach (LookupTableElement element in array)
                        {
                            orderedElements.Add(element.Depth, element.Quantity);
                        }

                        float siltQuantity = Calculations.CalculateQuantity(orderedElements, entitySilt);

                        i = 0;
                        foreach (LookupTableElement element in array)
                        {
                            depths[i] = (float)element.Depth;

                            //Calculate the area from the Silt value to the depth
                            if (depths[i] > entitySilt)
                            {
                                // Quantities are sent relative to the silt level. For example, a
                                // quantity of 10 with a silt quantity of 2.5 is sent as 7.5, and
                                // depths at or below silt are sent as 0.
                                imperialQuantities[i] = (float)element.Quantity - siltQuantity;
                            }
                            else
                            {
                                imperialQuantities[i] = 0f;
                            }
                            i++;
                        }
                    }
                    break;
            }


            // Depths go to table 0, CIPP areas to 1, flume to 3, HDPresso to 4 and weir to 5.
            mAccuYapp.SetPipeTable(false, 0, depths);
            mAccuYapp.SetPipeTable(false, 1, flowSharkArea);
            mAccuYapp.SetPipeTable(false, 3, flumeQuantities);
            mAccuYapp.SetPipeTable(false, 4, imperialQuantities);
            mAccuYapp.SetPipeTable(false, 5, weirQuantities);
        }


        public void SetDeviceConfiguration(bool activatingMonitor, MonitoringPoint monPt, ref AllSystemParameters allSys,
            ref DeviceConfiguration deviceConfig, ref DataLogParameters logParams)
        {
            // Both masks start at zero on every call, so bits never carry over from one monitoring
            // point to the next.
            uint logVariables = 0;
            uint diagVariables = 0;
            short monNum = monPt.monitoringPointNumber;

            Array devices = mLif.Devices as Array;
            Device5kMLI mli = null;
            // Considers only devices that are active, have a description, and belong to this
            // monitoring point number. When several devices of one kind match, the last one's
            // parameter block wins, while their mask bits accumulate.
            foreach (Device device in devices)
            {
                if (device.Active && (device.MonitoringPoint == monNum) && (device.Description != null))
                {
                    switch (device.Type)
                    {
                        case DeviceTypes._5kUltra:
                        case DeviceTypes._5kUltraSentry:
                            {
                                //Get description
                                Device5kUltra ult = device.Description as Device5kUltra;

                                // FlowSharkIS uses its own ultrasonic enable flag.
                                // SetEnsParameters later treats either flag as ultrasonic depth
                                // being present.
                                if (mMonitorType == MonitorType.FlowSharkIS)
                                {
                                    deviceConfig.ISUltrasonicDepthEnable = true;
                                }
                                else
                                {
                                    deviceConfig.UltrasonicDepthEnable = true;
                                }
                                allSys.UltraParams = SetUltrasonicParameters(ult);
                                SetMask(SystemVariable.UltraDepth, ref logVariables, ref diagVariables);
                                SetMask(SystemVariable.UltraDistance, ref logVariables, ref diagVariables);
                                SetMask(SystemVariable.UltraPercent, ref logVariables, ref diagVariables);
                                SetMask(SystemVariable.UltraQuality, ref logVariables, ref diagVariables);
                                SetMask(SystemVariable.UltraUnits, ref logVariables, ref diagVariables);
                                SetMask(SystemVariable.UltraFrequency, ref logVariables, ref diagVariables);
                            }
                            break;
                        case DeviceTypes._5kVelocity:
                        case DeviceTypes._5kVelocitySentry:
                            {
                                //Get description
                                deviceConfig.VelocityEnable = true;
                                Device5kVelocity vel = device.Description as Device5kVelocity;
                                allSys.VelocityParams = SetVelocityParameters(vel);
                                SetMask(SystemVariable.Velocity, ref logVariables, ref diagVariables);
                            }
                            break;
                        case DeviceTypes._5kPressure:
                        case DeviceTypes._5kPressureSentry:
                            {
                                //Get description
                                deviceConfig.PressureDepthEnable = true;
                                Device5kPressure press = device.Description as Device5kPressure;
                                allSys.PressureParams = SetPressureParameters(press);
                                SetMask(SystemVariable.PressureDepth, ref logVariables, ref diagVariables);
                                // A pressure device sets the UltraDepth bit as well as
                                // PressureDepth.
                                SetMask(SystemVariable.UltraDepth, ref logVariables, ref diagVariables);
                            }
                            break;
                        case DeviceTypes._5kRainGauge:
                        case DeviceTypes._5kRainGaugeSentry:
                            {
                                //Get description
                                deviceConfig.RainProcessingEnable = true;
                                Device5kRainGauge rain = device.Description as Device5kRainGauge;
                                allSys.RainParams = SetRainParameters(rain);
                                SetMask(SystemVariable.RainIntensity, ref logVariables, ref diagVariables);
                                // RainRate is logged only for rain installations; RainIntensity is
                                // logged for any point with a rain gauge.
                                if (monPt.InstallationType == InstallationTypes.Rain)
                                {
                                    SetMask(SystemVariable.RainRate, ref logVariables, ref diagVariables);
                                }
                            }
                            break;
                        case DeviceTypes._5kDiscreteIn:
                        case DeviceTypes._5kDiscreteInSentry:
                            {
                                //Get description
                                deviceConfig.DiscreteInputEnable = true;
                                //not doing anything here ... no parameters and no special log variables
                            }
                            break;
                        case DeviceTypes._5kBuiltIn:
                        case DeviceTypes._5kBuiltInSentry:
                            {
                                Device5kTemperature temp = device.Description as Device5kTemperature;
                                // The sensor value is cast to SystemVariable. Only InternalTemp
                                // and EnergizerTempTiltVolt set a bit; any other value sets none.
                                switch ((SystemVariable)temp.TemperatureSensor)
                                {
                                    case SystemVariable.InternalTemp:
                                        {
                                            //Get description
                                            SetMask(SystemVariable.InternalTemp, ref logVariables, ref diagVariables);
                                        }
                                        break;
                                    case SystemVariable.EnergizerTempTiltVolt:
                                        {
                                            SetMask(SystemVariable.EnergizerTempTiltVolt, ref logVariables, ref diagVariables);
                                        }
                                        break;
                                }
                            }
                            break;
                        case DeviceTypes._5kPower:
                        case DeviceTypes._5kPowerSentry:
                            // A power device only adds the Tilt bit and sets no enable flag.
                            SetMask(SystemVariable.Tilt, ref logVariables, ref diagVariables);
                            break;
                        case DeviceTypes._5kMLI:
                        case DeviceTypes._5kMLISentry:
                            {
                                deviceConfig.ENSEnable = true;
                                // If several MLIs match this point, the last one in device order
                                // is used for ENS parameters.
                                mli = device.Description as Device5kMLI;
                            }
                            break;
                        case DeviceTypes._5KAIN1SENTRY:
                        case DeviceTypes._5KAIN2SENTRY:
                        case DeviceTypes._5kAnalogIn1:
                        case DeviceTypes._5KAnalogIn2:
                            {
                                if (device.Type == DeviceTypes._5kAnalogIn1 || device.Type == DeviceTypes._5KAIN1SENTRY)
                                {
                                    deviceConfig.AnalogInput1Enable = true;
                                    SetMask(SystemVariable.CustomAnalog1, ref logVariables, ref diagVariables);
                                }
                                else
                                {
                                    deviceConfig.AnalogInput2Enable = true;
                                    SetMask(SystemVariable.CustomAnalog2, ref logVariables, ref diagVariables);
                                }
                                // The current AnalogInParams are passed in so the other channel's
                                // values survive. Two analog inputs on one point therefore combine
                                // into a single parameter block.
                                allSys.AnalogInParams = SetAnalogInputParameters(device, allSys.AnalogInParams);
                            }
                            break;
                        case DeviceTypes._5KAOUT1SENTRY:
                        case DeviceTypes._5KAOUT2SENTRY:
                        case DeviceTypes._5kAnalogOut1:
                        case DeviceTypes._5KAnalogOut2:
                            {
                                if ((device.Type == DeviceTypes._5kAnalogOut1) || (device.Type == DeviceTypes._5KAOUT1SENTRY))
                                {
                                    deviceConfig.AnalogOutput1Enable = true;
                                }
                                else
                                {
                                    deviceConfig.AnalogOutput2Enable = true;
                                }
                                // Same merging as the inputs: only the channel matching this
                                // output's type is replaced.
                                allSys.AnalogOutParams = SetAnalogOutputParameters(device, allSys.AnalogOutParams);
                            }
                            break;
                    }
                }
            }

            //must always send ENS parameters because ENS needs to be reset
            //(even without a 5kMLI configured) after previous activation
            if (mli != null)
            {
                // Runs after the device loop, so the ultrasonic and pressure enable flags it
                // checks reflect every device on the point.
                SetEnsParameters(activatingMonitor, mli, ref allSys, ref deviceConfig, ref logVariables, ref diagVariables);
            }
            else
            {
                // Without an MLI, default ENSParameters are sent to the selected board directly,
                // even when activatingMonitor is false.
                ENSParameters ensParams = new ENSParameters();
                mAccuYapp.SetENSParameters(false, ensParams);
            }

            //add lat and long since it is part of lif
            SetMask(SystemVariable.Latitude, ref logVariables, ref diagVariables);

            //set data variables
            logParams.DataVariables = logVariables;
            // Bits 0 to 31 land in DataVariables and higher variable numbers in
            // DiagnosticVariables, as split by SetMask.
            logParams.DiagnosticVariables = diagVariables;
        }

        private AnalogInputParameters SetAnalogInputParameters(Device device, AnalogInputParameters aiPars)
        {
            // Channel A takes the device's values for input 1 and channel B for input 2, with the
            // other channel copied unchanged from aiPars. Raises a progress event on each call.
            SendActivateEvent(ActivateEvent.AnalogParams, 0, "Setting analog parameters");
            AnalogInputParameters parameters;
            Device5kAnalogInput analog = device.Description as Device5kAnalogInput;
            if ((device.Type == DeviceTypes._5kAnalogIn1) || (device.Type == DeviceTypes._5KAIN1SENTRY))
            {
                parameters = new AnalogInputParameters(
                    analog.MinimumValue, analog.MaximumValue, analog.ResistorValue, analog.MinimumInput, (int)analog.Entity,
                    aiPars.Limit4mARangeB, aiPars.Limit20mARangeB, aiPars.ResistorValueB, aiPars.MinimumThresholdB, aiPars.EntityB);
            }
            else
            {
                parameters = new AnalogInputParameters(
                    aiPars.Limit4mARangeA, aiPars.Limit20mARangeA, aiPars.ResistorValueA, aiPars.MinimumThresholdA, aiPars.EntityA,
                    analog.MinimumValue, analog.MaximumValue, analog.ResistorValue, analog.MinimumInput, (int)analog.Entity);
            }
            return parameters;
        }

        private AnalogOutputParameters SetAnalogOutputParameters(Device device, AnalogOutputParameters aoPars)
        {
            // Output 1 fills channel A and output 2 channel B from the device. The other channel's
            // range, manual value, hold-on-error and variable come from aoPars unchanged.
            SendActivateEvent(ActivateEvent.AnalogParams, 0, "Setting analog parameters");
            AnalogOutputParameters parameters;
            Device5kAnalogOutput analog = device.Description as Device5kAnalogOutput;
            if (device.Type == DeviceTypes._5kAnalogOut1 || device.Type == DeviceTypes._5KAOUT1SENTRY)
            {
                parameters = new AnalogOutputParameters(
                    analog.MinimumValue, analog.MaximumValue, analog.ManualValue, analog.ManualEnable, analog.HoldOnError, (SystemVariable)analog.Entity,
                    aoPars.Limit4mARangeB, aoPars.Limit20mARangeB, aoPars.ManualValueB, aoPars.ManualEnableB, aoPars.HoldOnErrorB, aoPars.WhichVariableB);
            }
            else
            {
                parameters = new AnalogOutputParameters(
                    aoPars.Limit4mARangeA, aoPars.Limit20mARangeA, aoPars.ManualValueA, aoPars.ManualEnableA, aoPars.HoldOnErrorA, aoPars.WhichVariableA,
                    analog.MinimumValue, analog.MaximumValue, analog.ManualValue, analog.ManualEnable, analog.HoldOnError, (SystemVariable)analog.Entity);
            }
            return parameters;
        }

        private UltrasonicParameters SetUltrasonicParameters(Device5kUltra ult)
        {
            // All six ultrasonic settings, including UseDefaults, are passed straight through from
            // the device description.
            SendActivateEvent(ActivateEvent.UltrasonicParams, 0, "Setting ultrasonic parameters");
            return new UltrasonicParameters(
                ult.UseDefaults, ult.DepthOffset, ult.TemperatureOffset, ult.Blanking, ult.ScrubbingWindow, ult.RefireEnable);
        }

        private VelocityParameters SetVelocityParameters(Device5kVelocity vel)
        {
            // Sensitivity is cast to float and direction and minimum signal to their enums. The
            // third and sixth arguments are fixed constants, not device values.
            SendActivateEvent(ActivateEvent.VelocityParams, 0, "Setting velocity parameters");
            return new VelocityParameters(
                vel.UseDefaults, vel.MaxVelocity, (float)vel.Sensitivity, true, vel.NumDataSamples, 4850f, (VelocityDirection)vel.Direction, (VelocityMinSignal)vel.MinimumSignal);
        }

        private PressureParameters SetPressureParameters(Device5kPressure press)
        {
            // The six calibration coefficients and three offsets are passed through in the order
            // the description exposes them.
            SendActivateEvent(ActivateEvent.PressureParams, 0, "Setting pressure parameters");
            return new PressureParameters(
                press.CoeffA1, press.CoeffA2, press.CoeffB1, press.CoeffB2, press.CoeffC1, press.CoeffC2,
                press.PhysicalOffset, press.TemperatureOffset, press.ElectronicOffset);
        }

        private RainParameters SetRainParameters(Device5kRainGauge rain)
        {
            // Only scale and interval come from the gauge; the last two arguments are fixed.
            SendActivateEvent(ActivateEvent.RainParams, 0, "Setting rain parameters");
            return new RainParameters(rain.Scale, rain.Interval, false, 1f);
        }

        private void SetEnsParameters(bool activatingMonitor, Device5kMLI mli, ref AllSystemParameters allSys, ref DeviceConfiguration deviceConfig,
            ref uint logVariables, ref uint diagVariables)
        {
            if (mli != null)
            {
                deviceConfig.VelocityPipeCurveEnable = true;
                // Auto pressure calibration is on only when an ultrasonic depth flag, pressure
                // depth and the MLI's PressureCalibration are all set. For example, ultrasonic
                // plus pressure without the MLI flag gives false.
                if (deviceConfig.UltrasonicDepthEnable || deviceConfig.ISUltrasonicDepthEnable)
                {
                    if (deviceConfig.PressureDepthEnable && mli.PressureCalibration)
                    {
                        deviceConfig.AutoPressureCalibration = true;
                        SetMask(SystemVariable.PressureCalibration, ref logVariables, ref diagVariables);
                    }
                    else
                    {
                        deviceConfig.AutoPressureCalibration = false;
                    }
                }
                else
                {
                    deviceConfig.AutoPressureCalibration = false;
                }

                AlarmTrigger[] triggers = new AlarmTrigger[4];
                // Builds exactly four basic triggers. An enabled trigger at idx sets the
                // BasicTrigger bit numbered idx + 1. Direction comes from get_BasicTriggerMore,
                // and thresholds and entity are copied even for disabled triggers.
                for (short idx = 0; idx < 4; idx++)
                {
                    triggers[idx] = new AlarmTrigger();
                    // Convert.ToInt16 throws OverflowException if the stored entity is outside the
                    // short range.
                    SystemVariable entity = (SystemVariable)Convert.ToInt16(mli.get_BasicTriggerEntity(idx));
                    triggers[idx].LogVariable = entity;
                    triggers[idx].AlarmEnable = mli.get_BasicTriggerEnable(idx);
                    if (triggers[idx].AlarmEnable)
                    {
                        switch (idx)
                        {
                            case 0:
                                SetMask(SystemVariable.BasicTrigger1, ref logVariables, ref diagVariables);
                                break;
                            case 1:
                                SetMask(SystemVariable.BasicTrigger2, ref logVariables, ref diagVariables);
                                break;
                            case 2:
                                SetMask(SystemVariable.BasicTrigger3, ref logVariables, ref diagVariables);
                                break;
                            case 3:
                                SetMask(SystemVariable.BasicTrigger4, ref logVariables, ref diagVariables);
                                break;
                        }
                    }
                    if (mli.get_BasicTriggerMore(idx))
                    {
                        triggers[idx].FunctionType = AlarmFunctionType.MORE;
                    }
                    else
                    {
                        triggers[idx].FunctionType = AlarmFunctionType.LESS;
                    }
                    triggers[idx].OffThreshold = mli.get_BasicTriggerThresholdOff(idx);
                    triggers[idx].OnThreshold = mli.get_BasicTriggerThresholdOn(idx);
                }

                //Alarms for flow loss paramters
                FlowLossParameters flParams = new FlowLossParameters();
                // FlowLossParameters is always assigned below; when flow loss is off it keeps its
                // default values.
                if (mli.FlowLossEnable)
                {
                    deviceConfig.LowFlowAlarmEnable = true;
                    SetMask(SystemVariable.LowFlowAlarmTg, ref logVariables, ref diagVariables);
                    flParams.PercentageLoss = mli.FlowLossPercentageLoss;
                    flParams.HolidayEnable = mli.Holidays;
                    flParams.WetRecovery = (WetRecoveryMode)mli.FlowLossWetRecovery;

                    SystemVariable entity = (SystemVariable)mli.FlowLossEntity;
                    // For LevelVelocityFlow the Level bit is always set, and the LevelVelocityFlow
                    // bit only when more than one flow is averaged. For example, FlowsToAverage 1
                    // logs Level alone. AverageUnidepth logs PressureFlow instead.
                    if (entity == SystemVariable.LevelVelocityFlow)
                    {
                        SetMask(SystemVariable.Level, ref logVariables, ref diagVariables);
                        if (mli.FlowsToAverage > 1)
                        {
                            SetMask(SystemVariable.LevelVelocityFlow, ref logVariables, ref diagVariables);
                        }
                    }
                    else if (entity == SystemVariable.AverageUnidepth)
                    {
                        SetMask(SystemVariable.PressureFlow, ref logVariables, ref diagVariables);
                    }
                }
                allSys.FlowLossParams = flParams;

                AlarmFunctionType type = AlarmFunctionType.LESS;
                // The flow loss trigger always uses LESS with zero thresholds; only its entity and
                // enable come from the MLI.
                AlarmTrigger flowLossTrigger = new AlarmTrigger(
                    (SystemVariable)mli.FlowLossEntity, mli.FlowLossEnable, type, 0f, 0f, 0f);

                type = AlarmFunctionType.MORE;
                // The sampler trigger always uses MORE, with its on and off thresholds taken from
                // the MLI.
                AlarmTrigger samplerTrigger = new AlarmTrigger(
                    (SystemVariable)mli.SamplerEntity, mli.SamplerEnable, type, mli.SamplerThresholdOn, mli.SamplerThresholdOff, 0f);

                SamplerMode mode = (SamplerMode)mli.SamplerMode;
                SamplerAlarmTrigger smTrigger = new SamplerAlarmTrigger(
                    samplerTrigger, mode, (QuantityType)mli.SamplerFPQuantityType, mli.SamplerFPQuantityThreshold,
                    mli.SamplerPulseWidth, mli.SamplerNumBottles);

                //If sampler, set logging

                if (mli.SamplerEnable && mode != SamplerMode.Off)
                {
                    // The Sampler bit is set only when the sampler is enabled and its mode is not
                    // Off.
                    SetMask(SystemVariable.Sampler, ref logVariables, ref diagVariables);
                }

                Monitor mon = LifHelper.GetMonitor(mLif);
                // Falls back to 300 when the Lif has no monitor or description. The division by 60
                // is on int, so it truncates: 300 gives 5 and 90 gives 1.
                int rate = 300;
                if ((mon != null) && (mon.Description != null))
                {
                    rate = (mon.Description as x600Description).FastRate;
                }

                ENSParameters parameters = new ENSParameters(
                    triggers, flowLossTrigger, smTrigger,
                    (DualDataRate)mli.DualDataRate, (float)(rate / 60), //DDR rate is in minutes
                    mli.DialOutEnable, mli.DdrThreshold, mli.StoreAverageUnidepth, (int)mli.UnidepthsToAverage, (int)mli.FlowsToAverage);

                //Send params
                if (activatingMonitor)
                {
                    // ENS parameters are sent only while activating a monitor. The AverageUnidepth
                    // bit and dial-out capture below still happen when activatingMonitor is false.
                    SendActivateEvent(ActivateEvent.AlarmParams, 0, "Setting MLI alarm parameters");
                    mAccuYapp.SetENSParameters(false, parameters);
                }

                if (mli.StoreAverageUnidepth)
                {
                    SetMask(SystemVariable.AverageUnidepth, ref logVariables, ref diagVariables);
                }

                // Captures the dial-out settings only if no earlier MLI already supplied a number
                // during this object's lifetime.
                if (mli.DialOutEnable && (mENSDialOutNumber == null))
                {
                    mENSDialOutNumber = mli.DialOutPhoneNumber;
                    mENSDialOutRetries = mli.DialOutRetries;
                }
            }
        }

        private void SetMask(SystemVariable var, ref uint logVariables, ref uint diagVariables)
        {
            // Variables below 32 set bit num in the log mask; others set bit num % 32 in the
            // diagnostic mask. For example, 5 sets log bit 5 (0x20) and 35 sets diagnostic bit 3
            // (0x8). Setting the same variable twice changes nothing.
            int num = (int)var;
            uint mask = (uint)1 << (num % 32);
            if (num < 32)
            {
                logVariables |= mask;
            }
            else
            {
                diagVariables |= mask;
            }
        }

        private void SendActivateEvent(ActivateEvent status, int data, string message)
        {
            // activateStatus receives status, data and message first, then communicationStatus
            // receives the message alone. Either handler may be unset, and an exception from a
            // handler propagates into the activation step that raised it.
            SendStatusMessage(status, data, message);           

            if (communicationStatus != null)
                communicationStatus(message);
        }

        protected void SendStatusMessage(ActivateEvent status, int data, string message)
        {
            // Raises activateStatus only; the null check skips the call when no handler is
            // attached.
            if (activateStatus != null)
                activateStatus(status, data, message);
        }

    }
}
