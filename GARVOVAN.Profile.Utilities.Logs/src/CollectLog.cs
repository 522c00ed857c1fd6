/*
** USING
*/
using GARVOVAN.Profile.Utilities.Core;
using System;
using System.Collections;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// Log used for a collection, the parameters and the results
    /// Changes made:
    ///  - Allow for a dual result collect
    /// </summary>
    /// <remarks>
    /// This class was removed from Garvovan.Run because it needed to be used in other parts of the code
    /// But references to Garvovan.Run could not be made and it also has references to classes that are in Garvovan.FileIO
    /// This was moved here so this class could be used in other projects (Garvovan.Aqua and Profile...)
    /// 8/13/2021: Modified to extend Log class to recording time of collect log creation
    /// </remarks>
    // xml serialization helpers
    [XmlInclude(typeof(MonitorStatus))]
    [XmlInclude(typeof(UltrasonicX6Parameters))]
    [XmlInclude(typeof(VelocityX6Parameters))]
    [XmlInclude(typeof(PressureX6Parameters))]
    [XmlInclude(typeof(Ultrasonic5kParameters))]
    [XmlInclude(typeof(Velocity5kParameters))]
    [XmlInclude(typeof(Pressure5kParameters))]
    [XmlInclude(typeof(UltrasonicResults))]
    [XmlInclude(typeof(VelocityResults))]
    [XmlInclude(typeof(PressureResults))]
    [XmlInclude(typeof(UltrasonicX6Results))]
    [XmlInclude(typeof(VelocityX6Results))]
    [XmlInclude(typeof(PressureX6Results))]
    [XmlInclude(typeof(Ultrasonic5kResults))]
    [XmlInclude(typeof(Velocity5kResults))]
    [XmlInclude(typeof(Pressure5kResults))]
    [XmlInclude(typeof(ProcessedDatasets))]
    [XmlInclude(typeof(ComboPressureResults))]
    [XmlInclude(typeof(ComboUltrasonicResults))]
    [XmlInclude(typeof(ComboUpwardUltrasonicResults))]
    [XmlInclude(typeof(ComboVelocityResults))]
    [XmlInclude(typeof(ComboDownwardVelocityResults))]
    [XmlInclude(typeof(ComboProfilerVelocityResults))]
    [XmlInclude(typeof(GARVOVAN.Profile.Utilities.Core.ProfilerGate))]
    [XmlInclude(typeof(ComboPressureParameters))]
    [XmlInclude(typeof(ComboUpwardUltrasonicParameters))]
    [XmlInclude(typeof(ComboUltrasonicParameters))]
    [XmlInclude(typeof(ComboVelocityParameters))]
    [XmlInclude(typeof(ComboProfilerVelocityParameters))]
    [XmlInclude(typeof(ComboDownwardVelocityParameters))]
    [XmlInclude(typeof(SiteDrResults))]
    [XmlInclude(typeof(TemperatureResults))]
    [XmlInclude(typeof(ComboTemperatureParameters))]
    [XmlInclude(typeof(LongRangeDepthParameters))]
    [XmlInclude(typeof(LongRangeDepthResults))]
    [XmlInclude(typeof(EchoLongRangeDepthParameters))]
    [XmlInclude(typeof(EchoLongRangeDepthResults))]
    public class CollectLog : Log
    {
        /// <summary>
        /// ultrasonic x6 parameters, used for collecting data
        /// </summary>
        private UltrasonicX6Parameters mUltraX6;

        /// <summary>
        /// pressure x6 parameters, used for collecting data
        /// </summary>
        private PressureX6Parameters mPressureX6;

        /// <summary>
        /// ultrasonic 5000 parameters, used for collecting data
        /// </summary>
        private Ultrasonic5kParameters mUltra5k;

        /// <summary>
        /// pressure 5000 parameters, used for collecting data
        /// </summary>
        private Pressure5kParameters mPressure5k;

        /// <summary>
        /// ultrasonic x6 parameters, second ultrasonic, used for collecting data
        /// </summary>
        private UltrasonicX6Parameters mUltraX6_2;

        /// <summary>
        /// pressure x6 parameters, second ultrasonic, used for collecting data
        /// </summary>
        private PressureX6Parameters mPressureX6_2;

        /// <summary>
        /// ultrasonic 5000 parameters, second ultrasonic, used for collecting data
        /// </summary>
        private Ultrasonic5kParameters mUltra5k_2;

        /// <summary>
        /// pressure 5000 parameters, second ultrasonic, used for collecting data
        /// </summary>
        private Pressure5kParameters mPressure5k_2;

        /// <summary>
        /// ultrasonic parameters after offline processing of both collect attempts
        /// </summary>
        private DeviceParameters mUltrasonicParameters;

        /// <summary>
        /// pressure parameters after offline processing of both collect attempts
        /// </summary>
        private DeviceParameters mPressureParameters;

        /// <summary>
        /// ultrasonic extra parameters after offline processing of both collect attempts
        /// </summary>
        private DeviceParameters mUltrasonicParameters2;

        /// <summary>
        /// pressure extra parameters after offline processing of both collect attempts
        /// </summary>
        private DeviceParameters mPressureParameters2;

        /// <summary>
        /// ultrasonic device results after the collect
        /// </summary>
        private UltrasonicResults mUltrasonicResults;

        /// <summary>
        /// pressure device results after the collect
        /// </summary>
        private PressureResults mPressureResults;

        /// <summary>
        /// ultrasonic device results after the collect for second ultrasonic
        /// </summary>
        private UltrasonicResults mUltrasonicResults_2;

        /// <summary>
        /// pressure device results after the collect for second ultrasonic
        /// </summary>
        private PressureResults mPressureResults_2;

        /// <summary>
        /// monitor status after the collect
        /// </summary>
        private MonitorStatus mMonitorStatus;

        // Holds untyped entries, so XmlSerializer can write only element types listed in the
        // XmlInclude attributes above; adding an unlisted type to this list makes serialization
        // throw at run time.
        private ArrayList mProcessedDatasets;
        // Untyped like the processed list; entries are expected to be SiteDrResults, which is why
        // that type appears in the XmlInclude list on this class.
        private ArrayList mSdrResults;
        /// <remarks>
        /// 4/14/2021: Changed default start and end dates from "new DateTime()" to seed year 1970 vs 0000
        /// </remarks>
        private DateTime mCollectDataStart = new DateTime(1970, 1, 1);
        // Seeded to 1970-01-01 like the start time, so an unset end time reads as that seed value
        // rather than DateTime.MinValue.
        private DateTime mCollectDataEnd = new DateTime(1970, 1, 1);
        // Processed times share the same seed; a caller testing whether processing ran should
        // compare against 1970-01-01, not default(DateTime).
        private DateTime mProcessedDataStart = new DateTime(1970, 1, 1);
        // Unset processed end time stays at the 1970 seed until a caller assigns it.
        private DateTime mProcessedDataEnd = new DateTime(1970, 1, 1);
        /// <summary>
        /// time allocated to devices for collecting data
        /// </summary>
        private int mTimeOnline = 0;

        /// <summary>
        /// results of the collect
        /// </summary>
        private CollectResult mResult = CollectResult.Failed;

        /// <summary>
        /// processing message after the collect
        /// </summary>
        private string mProcessMessage;

        /// <summary>
        /// error message after the collect
        /// </summary>
        private string mErrorMessage;

        /// <summary>
        /// serial number of the gateway or profiler
        /// </summary>
        private string mSerialNumber = string.Empty;

        /// <summary>
        /// if an x6, key to unique connection
        /// </summary>
        private string mConnectString = string.Empty;

        /// <summary>
        /// pipe height before the collect
        /// </summary>
        private float[] mPipeHeight = new float[2];

        /// <summary>
        /// pipe width before the collect
        /// </summary>
        private float[] mPipeWidth = new float[2];

        /// <summary>
        /// General Data Variables regardless of device used
        /// The pipe, pipe system and pipe sections contribute to data variables
        /// </summary>
        private uint[] mDataVariables;

        /// <summary>
        /// Diag Variables used by the arbitration
        /// </summary>
        private uint[] mDiagVariables;

        /// <summary>
        /// default constructor
        /// </summary>
        public CollectLog()
        {
        }

        /// <summary>
        /// main constructor for this class
        /// </summary>
        /// <param name="locName">name of the location</param>
        /// <param name="dateTime">date and time of the collect</param>
        public CollectLog(string locName, DateTime dateTime) : base(locName, dateTime)
        {
        }

        /// <summary>
        /// connect string property
        /// </summary>
        public string ConnectString
        {
            // Empty by default rather than null, so readers can use the value without a null check
            // unless a caller assigns null.
            get { return mConnectString; }
            set { mConnectString = value; }
        }

        /// <summary>
        /// time online property
        /// </summary>
        public int TimeOnline
        {
            // Defaults to zero until a caller records the online time.
            get { return mTimeOnline; }
            set { mTimeOnline = value; }
        }

        /// <summary>
        /// start of data acquisition time
        /// </summary>
        public DateTime CollectDataStartTime
        {
            // Returns the 1970-01-01 seed until the caller assigns a start time.
            get { return mCollectDataStart; }
            set { mCollectDataStart = value; }
        }

        /// <summary>
        /// end of data acquisition time
        /// </summary>
        public DateTime CollectDataEndTime
        {
            // Returns the 1970-01-01 seed until the caller assigns an end time.
            get { return mCollectDataEnd; }
            set { mCollectDataEnd = value; }
        }

        /// <summary>
        /// start of processed time
        /// </summary>
        public DateTime ProcessedDataStartTime
        {
            // Returns the 1970-01-01 seed until processing assigns a start time.
            get { return mProcessedDataStart; }
            set { mProcessedDataStart = value; }
        }

        /// <summary>
        /// end of processed time
        /// </summary>
        public DateTime ProcessedDataEndTime
        {
            // Returns the 1970-01-01 seed until processing assigns an end time.
            get { return mProcessedDataEnd; }
            set { mProcessedDataEnd = value; }
        }

        /// <summary>
        /// result of the capture
        /// </summary>
        public CollectResult Result
        {
            // Starts as CollectResult.Failed, so a log saved before any result is assigned records
            // a failure.
            get { return mResult; }
            set { mResult = value; }
        }

        /// <summary>
        /// retreived data variables from gateway or profiler
        /// </summary>
        public uint[] DataVariables
        {
            // Null until assigned; the array is stored by reference, not copied.
            get { return mDataVariables; }
            set { mDataVariables = value; }
        }

        /// <summary>
        /// retreived diagnostic variables from gateway or profiler
        /// </summary>
        public uint[] DiagVariables
        {
            // Null until assigned; the array is stored by reference, not copied.
            get { return mDiagVariables; }
            set { mDiagVariables = value; }
        }

        /// <summary>
        /// list of any messages generated during the collect
        /// </summary>
        public string ProcessMessage
        {
            // Null until assigned, unlike the serial number and connect string, which start empty.
            get { return mProcessMessage; }
            set { mProcessMessage = value; }
        }

        /// <summary>
        /// messages generated during the collect
        /// </summary>
        public string ErrorMessage
        {
            // Null until assigned; a null value is omitted from the XML rather than written as an
            // empty element.
            get { return mErrorMessage; }
            set { mErrorMessage = value; }
        }

        /// <summary>
        /// serial number the gatway or profiler
        /// </summary>
        public string SerialNumber
        {
            // Starts as an empty string, not null.
            get { return mSerialNumber; }
            set { mSerialNumber = value; }
        }

        /// <summary>
        /// monitor status of the collection
        /// </summary>
        public MonitorStatus MonitorStatus
        {
            // Null until the collect assigns a status.
            get { return mMonitorStatus; }
            set { mMonitorStatus = value; }
        }

        /// <summary>
        /// ultrasonic parameters used on the first collection
        /// </summary>
        public DeviceParameters UltrasonicParameters
        {
            // Declared as the base DeviceParameters type; the concrete subtype assigned here must
            // appear in the XmlInclude list for the log to serialize.
            get { return mUltrasonicParameters; }
            set { mUltrasonicParameters = value; }
        }

        /// <summary>
        /// pressure parameters used on the first collection
        /// </summary>
        public DeviceParameters PressureParameters
        {
            // Base-typed like the ultrasonic parameters; the assigned subtype must be listed in
            // XmlInclude.
            get { return mPressureParameters; }
            set { mPressureParameters = value; }
        }

        /// <summary>
        /// ultrasonic extra parameters used on the second collection
        /// </summary>
        public DeviceParameters UltrasonicParameters2
        {
            // Base-typed; holds the parameters of the second attempt in a dual result collect.
            get { return mUltrasonicParameters2; }
            set { mUltrasonicParameters2 = value; }
        }

        /// <summary>
        /// pressure extra parameters used on the second collection
        /// </summary>
        public DeviceParameters PressureParameters2
        {
            // Base-typed; holds the second-attempt pressure parameters.
            get { return mPressureParameters2; }
            set { mPressureParameters2 = value; }
        }

        /// <summary>
        /// ultrasonic x6 parameters, used for collecting data
        /// </summary>
        public UltrasonicX6Parameters UltraX6
        {
            // Null unless the collect used this device family; the first-attempt and
            // second-attempt fields are independent.
            get { return mUltraX6; }
            set { mUltraX6 = value; }
        }

        /// <summary>
        /// pressure x6 parameters, used for collecting data
        /// </summary>
        public PressureX6Parameters PressureX6
        {
            // Null unless the collect used this device family.
            get { return mPressureX6; }
            set { mPressureX6 = value; }
        }

        /// <summary>
        /// ultrasonic 5000 parameters, used for collecting data
        /// </summary>
        public Ultrasonic5kParameters Ultra5k
        {
            // Null unless the collect used this device family.
            get { return mUltra5k; }
            set { mUltra5k = value; }
        }

        /// <summary>
        /// pressure 5000 parameters, used for collecting data
        /// </summary>
        public Pressure5kParameters Pressure5k
        {
            // Null unless the collect used this device family.
            get { return mPressure5k; }
            set { mPressure5k = value; }
        }

        /// <summary>
        /// main
        /// </summary>
        public UltrasonicResults UltrasonicResults
        {
            // Results of the first attempt; the _2 property holds the second attempt of a dual
            // result collect.
            get { return mUltrasonicResults; }
            set { mUltrasonicResults = value; }
        }

        /// <summary>
        /// main
        /// </summary>
        public PressureResults PressureResults
        {
            // Results of the first attempt; the _2 property holds the second attempt.
            get { return mPressureResults; }
            set { mPressureResults = value; }
        }

        /// <summary>
        /// ultrasonic x6 parameters, used for collecting data
        /// </summary>
        public UltrasonicX6Parameters UltraX6_2
        {
            // Second-attempt counterpart of UltraX6; null when only one attempt was collected.
            get { return mUltraX6_2; }
            set { mUltraX6_2 = value; }
        }

        /// <summary>
        /// pressure x6 parameters, used for collecting data
        /// </summary>
        public PressureX6Parameters PressureX6_2
        {
            // Second-attempt counterpart of PressureX6; null when only one attempt was collected.
            get { return mPressureX6_2; }
            set { mPressureX6_2 = value; }
        }

        /// <summary>
        /// ultrasonic 5000 parameters, used for collecting data
        /// </summary>
        public Ultrasonic5kParameters Ultra5k_2
        {
            // Second-attempt counterpart of Ultra5k; null when only one attempt was collected.
            get { return mUltra5k_2; }
            set { mUltra5k_2 = value; }
        }

        /// <summary>
        /// pressure 5000 parameters, used for collecting data
        /// </summary>
        public Pressure5kParameters Pressure5k_2
        {
            // Second-attempt counterpart of Pressure5k; null when only one attempt was collected.
            get { return mPressure5k_2; }
            set { mPressure5k_2 = value; }
        }

        /// <summary>
        /// extra
        /// </summary>
        public UltrasonicResults UltrasonicResults_2
        {
            // Second-attempt results; null when only one attempt was collected.
            get { return mUltrasonicResults_2; }
            set { mUltrasonicResults_2 = value; }
        }

        /// <summary>
        /// extra
        /// </summary>
        public PressureResults PressureResults_2
        {
            // Second-attempt results; null when only one attempt was collected.
            get { return mPressureResults_2; }
            set { mPressureResults_2 = value; }
        }

        /// <summary>
        /// list of processed dataset from Ultrasonic, Velocity, Pressure monitors
        /// the object data type is ProcessedDataset class from Garvovan.Run
        /// cannot use a reference to Garvovan.Run for profiler so changed this file
        /// </summary>
        public ArrayList ProcessedDatasets { get { return mProcessedDatasets; } set { mProcessedDatasets = value; } }

        /// <summary>
        /// list of SDR results from  SmartBat X6 monitors
        /// the object data type is SdrResults class from Garvovan.Run
        /// cannot use a reference to Garvovan.Run so changed this file
        /// </summary>
        public ArrayList SiteDrResults { get { return mSdrResults; } set { mSdrResults = value; } }

        /// <summary>
        /// pipe height retreived from the device
        /// </summary>
        public float[] PipeHeight { get { return mPipeHeight; } set { mPipeHeight = value; } }

        /// <summary>
        /// pipe width retreived from the device
        /// </summary>
        public float[] PipeWidth { get { return mPipeWidth; } set { mPipeWidth = value; } }
    }

    /// <summary>
    /// Without this attribute, XmlSerializer rejects CollectLog entries stored in the base Logs
    /// wrapper.
    /// </summary>
    [XmlInclude(typeof(CollectLog))]
    public class CollectLogs : Logs
    {
    }
}
