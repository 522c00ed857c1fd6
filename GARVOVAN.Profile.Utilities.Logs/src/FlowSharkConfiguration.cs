/*
** USING
*/
using GARVOVAN.Profile.Utilities.Core;
using System.Xml.Serialization;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// container of a flow shark configuration and the parameters of a gateway and site
    /// </summary>
    public class FlowSharkConfiguration : Log
    {
        /// <summary>
        /// all system parameters
        /// </summary>
        private AllSystemParameters[] mAllSysParams;

        /// <summary>
        /// data log perimeters
        /// </summary>
        private DataLogParameters[] mDataLogs;

        /// <summary>
        /// monitor times
        /// </summary>
        private string[] mMonitorTimes;

        /// <summary>
        /// device configurations
        /// </summary>
        private DeviceConfiguration[] mDeviceConfig;

        /// <summary>
        /// pipe parameters
        /// </summary>
        private PipeCharacteristics[] mPipeCharacteristics;

        /// <summary>
        /// ens parameters
        /// </summary>
        private ENSParameters[] mEnsParams;

        /// <summary>
        /// ens communication parameters
        /// </summary>
        private ENSCommParameters mEnsCommParams;

        /// <summary>
        /// ens communication gateway parameters
        /// </summary>
        private ENSCommParametersGateway mEnsCommParamsGateway;

        /// <summary>
        /// description depths
        /// </summary>
        private float[][] mDepths;

        /// <summary>
        /// describes areas
        /// </summary>
        private float[][] mAreas;

        /// <summary>
        /// describes curves
        /// </summary>
        private float[][] mCurves;

        /// <summary>
        /// site parameters
        /// </summary>
        private SiteParameters[] mSiteParams;

        /// <summary>
        /// flow loss parameters
        /// </summary>
        private FlowLossParameters[] mFlowLossParams;

        /// <summary>
        /// typical week days table
        /// </summary>
        private FlowLossTable[] mTypicalWeekDays;

        /// <summary>
        /// typical week end day table
        /// </summary>
        private FlowLossTable[] mTypicalWeekendDays;

        /// <summary>
        /// holiday tables
        /// </summary>
        private HolidayTable[] mHolidayTables;

        /// <summary>
        /// communication system parameters
        /// </summary>
        private CommSystemParameters mCommSysParams;

        /// <summary>
        /// communication unit parameters
        /// </summary>
        private CommUnitParameters mCommUnitParams;

        /// <summary>
        /// pump parameters
        /// </summary>
        private PumpParameters[] mPumpParams;

        /// <summary>
        /// pump tables
        /// </summary>
        private PumpTable[][] mPumpTables;

        /// <summary>
        /// default constructor
        /// </summary>
        public FlowSharkConfiguration()
        {
        }

        /// <summary>
        /// all sys params propert y
        /// </summary>
        public AllSystemParameters[] AllSysParams
        {
            // All array fields stay null until assigned; the default constructor allocates none of
            // them.
            get { return mAllSysParams; }
            set { mAllSysParams = value; }
        }

        /// <summary>
        /// data log params property
        /// </summary>
        public DataLogParameters[] DataLogParams
        {
            // The property name differs from the field name; the XML element uses the property
            // name.
            get { return mDataLogs; }
            set { mDataLogs = value; }
        }

        /// <summary>
        /// monitor times property
        /// </summary>
        public string[] MonitorTimes
        {
            get { return mMonitorTimes; }
            set { mMonitorTimes = value; }
        }

        /// <summary>
        /// device configs property
        /// </summary>
        public DeviceConfiguration[] DeviceConfigs
        {
            // The XML element uses the property name DeviceConfigs, so renaming the property
            // breaks reading of saved files.
            get { return mDeviceConfig; }
            set { mDeviceConfig = value; }
        }

        /// <summary>
        /// pipe characterisitcs property
        /// </summary>
        public PipeCharacteristics[] PipeChars
        {
            // The XML element uses the short name PipeChars.
            get { return mPipeCharacteristics; }
            set { mPipeCharacteristics = value; }
        }

        /// <summary>
        /// site parameters property
        /// </summary>
        public SiteParameters[] SiteParams
        {
            get { return mSiteParams; }
            set { mSiteParams = value; }
        }

        /// <summary>
        /// ens parameters property
        /// </summary>
        public ENSParameters[] EnsParams
        {
            get { return mEnsParams; }
            set { mEnsParams = value; }
        }

        /// <summary>
        /// ens communcation parameters property
        /// </summary>
        public ENSCommParameters EnsCommParams
        {
            // A single object rather than an array, unlike EnsParams.
            get { return mEnsCommParams; }
            set { mEnsCommParams = value; }
        }

        /// <summary>
        /// ens communication gateway parameters property
        /// </summary>
        public ENSCommParametersGateway EnsCommParamsGateway
        {
            // Null unless the configuration came from a gateway.
            get { return mEnsCommParamsGateway; }
            set { mEnsCommParamsGateway = value; }
        }

        /// <summary>
        /// comn system paramters property
        /// </summary>
        public CommSystemParameters CommSysParams
        {
            get { return mCommSysParams; }
            set { mCommSysParams = value; }
        }

        /// <summary>
        /// comm unit parameters property
        /// </summary>
        public CommUnitParameters CommUnitParams
        {
            get { return mCommUnitParams; }
            set { mCommUnitParams = value; }
        }

        /// <summary>
        /// pump parameters property
        /// </summary>
        public PumpParameters[] PumpParams
        {
            get { return mPumpParams; }
            set { mPumpParams = value; }
        }

        /// <summary>
        /// pump table property
        /// </summary>
        public PumpTable[][] PumpTables
        {
            // Jagged array; inner arrays may differ in length, and a null inner array is
            // serialized as an empty element.
            get { return mPumpTables; }
            set { mPumpTables = value; }
        }

        /// <summary>
        /// flow loss parameters property
        /// </summary>
        public FlowLossParameters[] FlowLossParams
        {
            get { return mFlowLossParams; }
            set { mFlowLossParams = value; }
        }

        /// <summary>
        /// typical week day property
        /// </summary>
        public FlowLossTable[] TypicalWeekDays
        {
            get { return mTypicalWeekDays; }
            set { mTypicalWeekDays = value; }
        }

        /// <summary>
        /// typical week end day property
        /// </summary>
        public FlowLossTable[] TypicalWeekendDays
        {
            get { return mTypicalWeekendDays; }
            set { mTypicalWeekendDays = value; }
        }

        /// <summary>
        /// holidy tables property
        /// </summary>
        public HolidayTable[] HolidayTables
        {
            get { return mHolidayTables; }
            set { mHolidayTables = value; }
        }

        /// <summary>
        /// depths property
        /// </summary>
        public float[][] Depths
        {
            // Jagged array; inner lengths are not tied to Areas or Curves by this class.
            get { return mDepths; }
            set { mDepths = value; }
        }

        /// <summary>
        /// areas property
        /// </summary>
        public float[][] Areas
        {
            // Nothing here keeps the row count equal to Depths; callers must keep the two aligned.
            get { return mAreas; }
            set { mAreas = value; }
        }

        /// <summary>
        /// curves property
        /// </summary>
        public float[][] Curves
        {
            // Null until assigned, as with the other tables.
            get { return mCurves; }
            set { mCurves = value; }
        }

    }
    /// <summary>
    /// wrapper class for flow shark configurations
    /// </summary>
    [XmlInclude(typeof(FlowSharkConfiguration))]
    public class FlowSharkConfigurations : Logs
    {

    }
}
