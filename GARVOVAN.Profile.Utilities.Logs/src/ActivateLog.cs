/*
 * Records one activation session with a monitoring device as a log entry that can be written to
 * and read from XML, built on Log, which receives the location name and time. The constructor
 * fixes the session outcome: the log type as version, the result, time online, the termination
 * message and the device list. Everything else is filled in afterwards through get/set properties:
 * communication settings, parameter and result objects for a first and second sensor of each kind,
 * per-installation arrays and Modbus settings. Each property only stores or returns its backing
 * field, with no checks or copying, so XmlSerializer reads a log back by calling the parameterless
 * constructor and then one setter per element. ActivateLogs is the collection type that lets a
 * Logs list hold these entries when serialized.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;
using System.Collections;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{

    // XmlSerializer can only write or read a derived type held in a base-typed member or an
    // untyped ArrayList if that type is listed here. Any new parameter or result class stored in
    // DeviceParams or a DeviceParameters property must be added, or serializing the log throws.
    [XmlInclude(typeof(UltrasonicX6Parameters))]
    [XmlInclude(typeof(VelocityX6Parameters))]
    [XmlInclude(typeof(PressureX6Parameters))]
    [XmlInclude(typeof(RainX6Parameters))]
    [XmlInclude(typeof(Ultrasonic5kParameters))]
    [XmlInclude(typeof(Velocity5kParameters))]
    [XmlInclude(typeof(Pressure5kParameters))]
    [XmlInclude(typeof(Rain5kParameters))]
    [XmlInclude(typeof(Float6kParameters))]
    [XmlInclude(typeof(Rain6kParameters))]
    [XmlInclude(typeof(Pressure6kParameters))]
    [XmlInclude(typeof(Notification6kParameters))]
    [XmlInclude(typeof(RssiParameters))]
    [XmlInclude(typeof(UltrasonicResults))]
    [XmlInclude(typeof(VelocityResults))]
    [XmlInclude(typeof(PressureResults))]
    [XmlInclude(typeof(UltrasonicX6Results))]
    [XmlInclude(typeof(VelocityX6Results))]
    [XmlInclude(typeof(PressureX6Results))]
    [XmlInclude(typeof(Ultrasonic5kResults))]
    [XmlInclude(typeof(Velocity5kResults))]
    [XmlInclude(typeof(Pressure5kResults))]
    [XmlInclude(typeof(MonitorStatus))]
    [XmlInclude(typeof(ComboPressureResults))]
    [XmlInclude(typeof(ComboUltrasonicResults))]
    [XmlInclude(typeof(ComboUpwardUltrasonicResults))]
    [XmlInclude(typeof(ComboVelocityResults))]
    [XmlInclude(typeof(ComboProfilerVelocityResults))]
    [XmlInclude(typeof(GARVOVAN.Profile.Utilities.Core.ProfilerGate))]
    [XmlInclude(typeof(ComboDownwardVelocityResults))]
    [XmlInclude(typeof(ComboPressureParameters))]
    [XmlInclude(typeof(ComboUpwardUltrasonicParameters))]
    [XmlInclude(typeof(ComboUltrasonicParameters))]
    [XmlInclude(typeof(ComboVelocityParameters))]
    [XmlInclude(typeof(ComboProfilerVelocityParameters))]
    [XmlInclude(typeof(ComboDownwardVelocityParameters))]
    [XmlInclude(typeof(TemperatureResults))]
    [XmlInclude(typeof(ComboTemperatureParameters))]
    [XmlInclude(typeof(MliParameters))]
    [XmlInclude(typeof(Mli5kParameters))]
    [XmlInclude(typeof(MliX6Parameters))]
    [XmlInclude(typeof(AnalogInputX6Parameters))]
    [XmlInclude(typeof(AnalogOutputX6Parameters))]
    [XmlInclude(typeof(AnalogIn5kParameters))]
    [XmlInclude(typeof(AnalogOut5kParameters))]
    [XmlInclude(typeof(ModemSetupParameters))]
    [XmlInclude(typeof(DataDeliveryParameters))]
    [XmlInclude(typeof(FlowX6Parameters))]
    [XmlInclude(typeof(FtpDiagnosticParameters))]
    [XmlInclude(typeof(AnalogParameters))]
    [XmlInclude(typeof(ClockParameters))]
    [XmlInclude(typeof(XIOParameters))]
    [XmlInclude(typeof(NotificationParameters))]
    [XmlInclude(typeof(EchoLongRangeDepthParameters))]
    [XmlInclude(typeof(EchoLongRangeDepthResults))]
    [XmlInclude(typeof(LongRangeDepthParameters))]
    [XmlInclude(typeof(LongRangeDepthResults))]
    [XmlInclude(typeof(LongRangeCapacitanceParameters))]
    [XmlInclude(typeof(LongRangeCapacitanceResults))]
    [XmlInclude(typeof(EchoAdvancedParameters))]
    [XmlInclude(typeof(EchoRainGaugeParameters))]
    [XmlInclude(typeof(EchoDataDeliveryParameters))]
    [XmlInclude(typeof(EchoClockParameters))]
    [XmlInclude(typeof(EchoAlarmParameters))]
    [XmlInclude(typeof(GARVOVAN.Profile.Utilities.Core.EchoEmailRecipient))]
    [XmlInclude(typeof(GARVOVAN.Profile.Utilities.Core.EchoSmsRecipient))]
    [XmlInclude(typeof(GARVOVAN.Profile.Utilities.Core.DSTRule))]
    [XmlInclude(typeof(GARVOVAN.Profile.Utilities.Core.DSTTransitionTime))]
    public class ActivateLog : Log
    {
        // Defaults to 1 for logs built with the parameterless constructor, which the XML reader
        // uses; a saved file without a Version element keeps this value.
        private int mVersion = 1;
        // Starts empty, but the constructor assigns its argument unchecked, so a null passed there
        // replaces the empty string and the element is then left out of the XML.
        private string mTerminationMessage = String.Empty;
        // Exposed as ActiveDevices rather than under a matching name, so the XML element for this
        // value is ActiveDevices.
        private string mDevices = String.Empty;
        // Starts empty rather than null so a log read back without these elements still gives
        // strings to the communication code.
        private string mSerialNumber = String.Empty;                // needed for communications
        private string mConnectString = String.Empty;                // needed for communications
        // Stays Unknown unless a result is given in the constructor or set later, so a missing
        // Result element in XML reads back as Unknown.
        private ActivateResult mResult = ActivateResult.Unknown;    // indicates reason for exit
        // Not checked for sign or range; zero stays when the parameterless constructor is used and
        // no element is read.
        private int mTimeOnline = 0;                                // amount of time unit was online
        // Holds mixed parameter objects with no element type, so every type put in it must appear
        // in the XmlInclude list above.
        private ArrayList mDeviceParameters = new ArrayList();
        // These three are set only through their properties, never by the constructor, so they
        // stay 0 on a log that never assigns them.
        private int mFastRate = 0;
        private int mTimeZoneOffset = 0;
        private int mModbusID = 0;
        // The only Modbus setting not zero by default; a file without this element reads back as
        // 10, not 0.
        private int mModbusResponseDelay = 10;
        #region Device Parameters
        // Declared as the base DeviceParameters, so the stored object can be any derived parameter
        // class; XmlSerializer then writes its actual type name, which only works for classes in
        // the XmlInclude list.
        private DeviceParameters mUltrasonicParameters;
        private DeviceParameters mVelocityParameters;
        private DeviceParameters mPressureParameters;
        private DeviceParameters mRainParameters;
        private DeviceParameters mMliParameters;

        // Unlike the DeviceParameters slots above, these are each typed to one concrete class per
        // family, so each can hold only that class or one derived from it.
        private UltrasonicX6Parameters mUltraX6;
        private VelocityX6Parameters mVelocityX6;
        private PressureX6Parameters mPressureX6;
        private RainX6Parameters mRainX6;

        private Ultrasonic5kParameters mUltra5k;
        private Velocity5kParameters mVelocity5k;
        private Pressure5kParameters mPressure5k;
        private Rain5kParameters mRain5k;
        #endregion
        #region Device Results
        // Result objects stay null until assigned and are left out of the XML while null.
        private UltrasonicResults mUltrasonicResults;
        private PressureResults mPressureResults;
        private VelocityResults mVelocityResults;
        #endregion
        #region Device Parameters 2
        // The second set mirrors the first for a second sensor of each kind; there is no rain
        // entry in this set.
        private DeviceParameters mUltrasonicParameters2;
        private DeviceParameters mVelocityParameters2;
        private DeviceParameters mPressureParameters2;
        private DeviceParameters mMliParameters2;

        // The X6 and 5k second-sensor slots are typed the same way as the first set, again with no
        // rain slot.
        private UltrasonicX6Parameters mUltraX6_2;
        private VelocityX6Parameters mVelocityX6_2;
        private PressureX6Parameters mPressureX6_2;

        private Ultrasonic5kParameters mUltra5k_2;
        private Velocity5kParameters mVelocity5k_2;
        private Pressure5kParameters mPressure5k_2;
        #endregion
        #region Device Results 2
        // Second-sensor results, null until set, like the first set.
        private UltrasonicResults mUltrasonicResults_2;
        private PressureResults mPressureResults_2;
        private VelocityResults mVelocityResults_2;
        #endregion
        // Arrays stay null until assigned; XmlSerializer omits null members, so a reader must
        // check for null rather than for an empty array.
        private float[] mSilts;
        // Same null-until-set rule as Silts; nothing ties the lengths of these arrays to each
        // other or to the number of devices.
        private float[] mGains;
        private float[] mHCs;
        private int[] mDepthSensor;
        private int[] mVelocitySensor;
        private double[] mLatitude;
        private double[] mLongitude;
        private string[] mMpDesc;
        // A single value rather than an array, so unlike the arrays above it is written even when
        // never set, as 0.
        private float mManholeDepth = 0;
        // These uint arrays are not read anywhere in this class; they are held and serialized as
        // given.
        private uint[] mDataVariables;
        private uint[] mDiagVariables;

        // Null until set; its type is also in the XmlInclude list, so an instance can also appear
        // inside DeviceParams.
        private MonitorStatus mMonitorStatus;
        // A plain flag with no effect inside this class; false unless set.
        private bool mClearData = false;

        // Serial number, connect string and the per-device objects are not taken here and must be
        // set through their properties after construction.
        public ActivateLog(LogType version, ActivateResult result, 
            string locName, DateTime dateTime, int timeOnline, string terminationMessage,
            string devices)
            : base(locName, dateTime)
        {
            // The LogType enum is cast to its underlying number, so the stored and serialized
            // version is that number, not the enum name; a LogType value of 2, for example, is
            // written as Version 2.
            mVersion = (int)version;
            mResult = result;
            // Stored as given; a negative value is not rejected.
            mTimeOnline = timeOnline;
            mTerminationMessage = terminationMessage;
            mDevices = devices;
        }
        // Needed by XmlSerializer, which creates the object empty and then fills it through the
        // public setters.
        public ActivateLog() { }

        // The setter accepts null; unlike the empty default, a null value is left out of the XML
        // and reads back as the empty default.
        public string ConnectString
        {
            get { return mConnectString; }
            set { mConnectString = value; }
        }
        public ActivateResult Result
        {
            get { return mResult; }
            set { mResult = value; }
        }
        public int TimeOnline
        {
            get { return mTimeOnline; }
            set { mTimeOnline = value; }
        }
        public string TerminationMessage
        {
            get { return mTerminationMessage; }
            set { mTerminationMessage = value; }
        }

        // Returns the array the log holds rather than a copy, so changes a caller makes to its
        // elements show up in the log and in the next serialization.
        public uint[] DataVariables
        {
            get { return mDataVariables; }
            set { mDataVariables = value; }
        }
        public uint[] DiagVariables
        {
            get { return mDiagVariables; }
            set { mDiagVariables = value; }
        }
        public int TimeZoneOffset
        {
            get { return mTimeZoneOffset; }
            set { mTimeZoneOffset = value; }
        }
        public string SerialNumber
        {
            get { return mSerialNumber; }
            set { mSerialNumber = value; }
        }
        public int FastRate
        {
            get { return mFastRate; }
            set { mFastRate = value; }
        }
        // Reads and writes mDevices, the same value the constructor's devices argument sets.
        public string ActiveDevices
        {
            get { return mDevices; }
            set { mDevices = value; }
        }

        // The setter replaces the whole list and may set it to null; the serializer also uses it
        // when reading.
        public ArrayList DeviceParams
        {
            get { return mDeviceParameters; }
            set { mDeviceParameters = value; }
        }


        #region Get Set Device Parameters
        // These properties are typed as DeviceParameters, so assigning any derived parameter
        // object compiles; serializing it works only if that class is listed in XmlInclude.
        public DeviceParameters UltrasonicParameters
        {
            get { return mUltrasonicParameters; }
            set { mUltrasonicParameters = value; }
        }
        public DeviceParameters VelocityParameters
        {
            get { return mVelocityParameters; }
            set { mVelocityParameters = value; }
        }
        public DeviceParameters PressureParameters
        {
            get { return mPressureParameters; }
            set { mPressureParameters = value; }
        }
        public DeviceParameters RainParameters
        {
            get { return mRainParameters; }
            set { mRainParameters = value; }
        }
        public DeviceParameters MliParameters
        {
            get { return mMliParameters; }
            set { mMliParameters = value; }
        }
        public DeviceParameters UltrasonicParameters2
        {
            get { return mUltrasonicParameters2; }
            set { mUltrasonicParameters2 = value; }
        }
        public DeviceParameters VelocityParameters2
        {
            get { return mVelocityParameters2; }
            set { mVelocityParameters2 = value; }
        }
        public DeviceParameters PressureParameters2
        {
            get { return mPressureParameters2; }
            set { mPressureParameters2 = value; }
        }
        public DeviceParameters MliParameters2
        {
            get { return mMliParameters2; }
            set { mMliParameters2 = value; }
        }
        #endregion

        #region Get Set Device Parameters X6 5k
        // Each setter only swaps the reference; assigning an object here does not touch the
        // matching DeviceParameters slot or DeviceParams, so they can hold different objects for
        // the same sensor.
        public UltrasonicX6Parameters UltraX6
        {
            get { return mUltraX6; }
            set { mUltraX6 = value; }
        }
        public VelocityX6Parameters VelocityX6
        {
            get { return mVelocityX6; }
            set { mVelocityX6 = value; }
        }
        public PressureX6Parameters PressureX6
        {
            get { return mPressureX6; }
            set { mPressureX6 = value; }
        }
        public RainX6Parameters RainX6
        {
            get { return mRainX6; }
            set { mRainX6 = value; }
        }

        public Ultrasonic5kParameters Ultra5k
        {
            get { return mUltra5k; }
            set { mUltra5k = value; }
        }
        public Velocity5kParameters Velocity5k
        {
            get { return mVelocity5k; }
            set { mVelocity5k = value; }
        }
        public Pressure5kParameters Pressure5k
        {
            get { return mPressure5k; }
            set { mPressure5k = value; }
        }
        public Rain5kParameters Rain5k
        {
            get { return mRain5k; }
            set { mRain5k = value; }
        }

        #endregion

        #region Get Set Device Results
        // Result setters keep the caller's object itself, so later changes to that object are seen
        // in the log.
        public UltrasonicResults UltrasonicResults
        {
            get { return mUltrasonicResults; }
            set { mUltrasonicResults = value; }
        }
        public VelocityResults VelocityResults
        {
            get { return mVelocityResults; }
            set { mVelocityResults = value; }
        }
        public PressureResults PressureResults
        {
            get { return mPressureResults; }
            set { mPressureResults = value; }
        }
        #endregion

        #region Get Set Device Parameters X6 5k 2
        // Second-sensor counterparts of the X6 and 5k properties above, with the same
        // reference-only setters.
        public UltrasonicX6Parameters UltraX6_2
        {
            get { return mUltraX6_2; }
            set { mUltraX6_2 = value; }
        }
        public VelocityX6Parameters VelocityX6_2
        {
            get { return mVelocityX6_2; }
            set { mVelocityX6_2 = value; }
        }
        public PressureX6Parameters PressureX6_2
        {
            get { return mPressureX6_2; }
            set { mPressureX6_2 = value; }
        }
        public Ultrasonic5kParameters Ultra5k_2
        {
            get { return mUltra5k_2; }
            set { mUltra5k_2 = value; }
        }
        public Velocity5kParameters Velocity5k_2
        {
            get { return mVelocity5k_2; }
            set { mVelocity5k_2 = value; }
        }
        public Pressure5kParameters Pressure5k_2
        {
            get { return mPressure5k_2; }
            set { mPressure5k_2 = value; }
        }
        #endregion

        #region Get Set Device Results 2
        public UltrasonicResults UltrasonicResults_2
        {
            get { return mUltrasonicResults_2; }
            set { mUltrasonicResults_2 = value; }
        }
        public VelocityResults VelocityResults_2
        {
            get { return mVelocityResults_2; }
            set { mVelocityResults_2 = value; }
        }
        public PressureResults PressureResults_2
        {
            get { return mPressureResults_2; }
            set { mPressureResults_2 = value; }
        }
        #endregion
        // Stored by reference, so a caller that changes the array afterwards also changes the log.
        public float[] Silts
        {
            get { return mSilts; }
            set { mSilts = value; }
        }
        public float[] Gains
        {
            get { return mGains; }
            set { mGains = value; }
        }
        // One entry per installation, like Silts.
        public float[] HCs
        {
            get { return mHCs; }
            set { mHCs = value; }
        }
        public int[] DepthSensor
        {
            get { return mDepthSensor; }
            set { mDepthSensor = value; }
        }
        public int[] VelocitySensor
        {
            get { return mVelocitySensor; }
            set { mVelocitySensor = value; }
        }
        public double[] Latitude
        {
            get { return mLatitude; }
            set { mLatitude = value; }
        }
        public double[] Longitude
        {
            get { return mLongitude; }
            set { mLongitude = value; }
        }
        public string[] MpDesc
        {
            get { return mMpDesc; }
            set { mMpDesc = value; }
        }
        // Accepts any float, including negative values and NaN; no check is made against the
        // per-installation arrays.
        public float ManholeDepth
        {
            get { return mManholeDepth; }
            set { mManholeDepth = value; }
        }

        public MonitorStatus MonitorStatus
        {
            get { return mMonitorStatus; }
            set { mMonitorStatus = value; }
        }
        public bool ClearData
        {
            get { return mClearData; }
            set { mClearData = value; }
        }
        // Public so that XmlSerializer can replace the default of 1 with the stored number when
        // reading a saved log; the constructor sets it from the LogType instead.
        public int Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }

        // Not range-checked here; 0 is kept until set.
        public int ModbusID
        {
            get { return mModbusID; }
            set { mModbusID = value; }
        }
        // No limit is applied; a 0 set here is stored and written as 0, whereas an absent element
        // leaves 10.
        public int ModbusResponseDelay
        {
            get { return mModbusResponseDelay; }
            set { mModbusResponseDelay = value; }
        }
    }

    /// <summary>
    /// Lets the collection serialize its items as ActivateLog elements.
    /// </summary>
    [XmlInclude(typeof(ActivateLog))]
    public class ActivateLogs : Logs
    {

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the collection
        /// before reading its items.
        /// </summary>
        public ActivateLogs() { }
    }
}
