/*
 * Holds the data objects for site logs and device settings, and the attributes the XML serializer
 * needs to read and write them. Weir confirmations keep a monitoring point, a site visit and a set
 * of readings, and a matching collection type gathers them. The two parameter classes each check a
 * Device and copy the settings out of its typed description. A list of depth confirmation firing
 * results pushes unit conversion factors into each of its items. A monitor measurement keeps up to
 * three result sets and reports the earliest time among them.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.FileIO;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// The XmlInclude attributes register SiteVisit and WeirReadings with XmlSerializer, so values
    /// of those types found in the properties below can be written and read back.
    /// </summary>
    [XmlInclude(typeof(SiteVisit)), XmlInclude(typeof(WeirReadings))]
    public class WeirConfirmation : Log
    {
        /// <summary>
        /// This is kept as a plain short. It is not checked against a Device or against the site
        /// visit, so it only matches them if the caller sets it that way.
        /// </summary>
        private short mMonitoringPoint;
        private WeirReadings mReadings;
        private SiteVisit mSiteVisit;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. The three fields stay at their
        /// defaults until the serializer or a caller sets them: zero for the monitoring point and
        /// null for the visit and readings.
        /// </summary>
        public WeirConfirmation()
        {
        }

        public short MonitoringPoint
        {
            get
            {
                return this.mMonitoringPoint;
            }
            set
            {
                this.mMonitoringPoint = value;
            }
        }

        public SiteVisit SiteVisit
        {
            get
            {
                return this.mSiteVisit;
            }
            set
            {
                this.mSiteVisit = value;
            }
        }

        public WeirReadings Readings
        {
            get
            {
                return this.mReadings;
            }
            set
            {
                this.mReadings = value;
            }
        }
    }
}


namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.FileIO;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Registering WeirConfirmation lets the serializer handle instances of that type when it
    /// writes or reads this class.
    /// </summary>
    [XmlInclude(typeof(WeirConfirmation))]
    public class WeirConfirmations : Logs
    {
        public WeirConfirmations()
        {
        }
    }
}


namespace GARVOVAN.Profile.Utilities.Logs
{
    using GARVOVAN.FileIO;
    using Core;
    using GARVOVAN.FileIO;
    using System;

    /// <summary>
    /// These settings come from a data delivery Device. Callers either build them from that device
    /// through the checking constructor, or the serializer builds them through the empty one and
    /// then sets each property.
    /// </summary>
    public class DataDeliveryParameters : DeviceParameters
    {
        private DataDeliveryMode mode;
        private string ftpFolder;
        private string ftpPassword;
        private string ftpUsername;
        private string ftpSite;
        private FtpMode ftpMode;
        /// <summary>
        /// This initializer gives the default interval used by the parameterless constructor. The
        /// device constructor replaces it with the description's value.
        /// </summary>
        private int interval = 0xe10;

        /// <summary>
        /// The checks run in a fixed order: null device, then null description, then wrong type.
        /// Only after all three pass does any setting get copied, so a failing device leaves the
        /// fields as they were.
        /// </summary>
        public DataDeliveryParameters(Device device)
        {
            // This sets the default again before validation. On success, the description's
            // interval overwrites it further down.
            this.interval = 0xe10;
            if (device == null)
            {
                throw new ArgumentNullException("Data delivery device is null");
            }
            if (device.Description == null)
            {
                throw new ArgumentNullException("Data delivery device description is null");
            }
            // Both sides are cast to int, so the check compares the numeric values of the two
            // enumerations rather than the enum members themselves.
            if ((int)device.Type != (int)DeviceType.DataDelivery)
            {
                throw new ArgumentOutOfRangeException("Type", device.Type, "Device type must be data delivery");
            }
            // This is a direct cast. If the description of a data delivery device is some other
            // type, it throws InvalidCastException instead of one of the argument exceptions
            // above.
            Device8kPush description = (Device8kPush) device.Description;
            this.ftpFolder = description.FtpFolder;
            this.ftpPassword = description.FtpPassword;
            this.ftpSite = description.FtpSite;
            this.ftpUsername = description.FtpUsername;
            this.interval = description.Interval;
            // The cast to the enum does not check the value. A number that matches no defined
            // member of DataDeliveryMode or FtpMode is stored as it is.
            this.mode = (DataDeliveryMode) description.Mode;
            this.ftpMode = (FtpMode) description.FtpMode;
            // The monitoring point is stored in the base DeviceParameters field, so the base class
            // exposes it rather than this class.
            base.monitoringPoint = device.MonitoringPoint;
        }

        /// <summary>
        /// This constructor is for deserialization. The FTP strings stay null, mode and FTP mode
        /// take their zero values, and the interval keeps its initializer default.
        /// </summary>
        public DataDeliveryParameters()
        {
        }

        public int Interval
        {
            get
            {
                return this.interval;
            }
            set
            {
                this.interval = value;
            }
        }

        public string FtpSite
        {
            get
            {
                return this.ftpSite;
            }
            set
            {
                this.ftpSite = value;
            }
        }

        public string FtpPassword
        {
            get
            {
                return this.ftpPassword;
            }
            set
            {
                this.ftpPassword = value;
            }
        }

        public string FtpUsername
        {
            get
            {
                return this.ftpUsername;
            }
            set
            {
                this.ftpUsername = value;
            }
        }

        public string FtpFolder
        {
            get
            {
                return this.ftpFolder;
            }
            set
            {
                this.ftpFolder = value;
            }
        }

        public DataDeliveryMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }

        public FtpMode FtpMode
        {
            get
            {
                return this.ftpMode;
            }
            set
            {
                this.ftpMode = value;
            }
        }
    }
}


namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.FileIO;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// The collection is an untyped ArrayList. The XmlInclude attribute lets the serializer
    /// recognize DepthConfirmationFiringResult items inside it.
    /// </summary>
    [XmlInclude(typeof(DepthConfirmationFiringResult))]
    public class DepthConfirmationFiringResults : ArrayList
    {
        public DepthConfirmationFiringResults()
        {
        }

        /// <summary>
        /// This property can only be set. Assigning it writes the meters factor into each item's
        /// DepthFactor and the meters per second factor into each item's VelocityFactor. Only items
        /// already in the list get the factors, so items added later must be updated by assigning
        /// again. On an empty list the value is never read. On a non-empty list a null value
        /// throws, and so does any item that is not a DepthConfirmationFiringResult, because of the
        /// cast in foreach.
        /// </summary>
        public UnitsInformation UnitsInformation
        {
            set
            {
                foreach (DepthConfirmationFiringResult result in this)
                {
                    result.DepthFactor = value.GetFactor(Units.Meters);
                    result.VelocityFactor = value.GetFactor(Units.MetersPerSecond);
                }
            }
        }
    }
}


namespace GARVOVAN.Profile.Utilities.Logs
{
    using GARVOVAN.FileIO;
    using Core;
    using GARVOVAN.FileIO;
    using System;

    /// <summary>
    /// Modem settings follow the same build pattern as the data delivery parameters: a debug switch
    /// and ten free-form string parameters copied from a modem Device.
    /// </summary>
    public class ModemSetupParameters : DeviceParameters
    {
        private bool enableDebug;
        /// <summary>
        /// Every parameter starts as an empty string, so an object made by the parameterless
        /// constructor reports empty strings rather than null.
        /// </summary>
        private string parameter1 = string.Empty;
        private string parameter2 = string.Empty;
        private string parameter3 = string.Empty;
        private string parameter4 = string.Empty;
        private string parameter5 = string.Empty;
        private string parameter6 = string.Empty;
        private string parameter7 = string.Empty;
        private string parameter8 = string.Empty;
        private string parameter9 = string.Empty;
        private string parameter10 = string.Empty;

        public ModemSetupParameters(Device device)
        {
            // The same empty defaults are set again here, before validation, just like the
            // interval in DataDeliveryParameters.
            this.parameter1 = string.Empty;
            this.parameter2 = string.Empty;
            this.parameter3 = string.Empty;
            this.parameter4 = string.Empty;
            this.parameter5 = string.Empty;
            this.parameter6 = string.Empty;
            this.parameter7 = string.Empty;
            this.parameter8 = string.Empty;
            this.parameter9 = string.Empty;
            this.parameter10 = string.Empty;
            if (device == null)
            {
                throw new ArgumentNullException("Modem setup device is null");
            }
            if (device.Description == null)
            {
                throw new ArgumentNullException("Modem setup device description is null");
            }
            // As in the data delivery class, the type check compares the numeric values of the two
            // enumerations.
            if ((int)device.Type != (int)DeviceType.Modem)
            {
                throw new ArgumentOutOfRangeException("Type", device.Type, "Device type must be a modem setup");
            }
            // A modem device whose description is not a Device8kModem fails here with
            // InvalidCastException.
            Device8kModem description = (Device8kModem) device.Description;
            this.enableDebug = description.EnableDebug;
            // The ten indexed values are read with zero-based indexes 0 to 9, which map to the
            // one-based properties Parameter1 to Parameter10. Each parameter takes whatever value
            // the description returns.
            this.parameter1 = description.get_Parameter(0);
            this.parameter2 = description.get_Parameter(1);
            this.parameter3 = description.get_Parameter(2);
            this.parameter4 = description.get_Parameter(3);
            this.parameter5 = description.get_Parameter(4);
            this.parameter6 = description.get_Parameter(5);
            this.parameter7 = description.get_Parameter(6);
            this.parameter8 = description.get_Parameter(7);
            this.parameter9 = description.get_Parameter(8);
            this.parameter10 = description.get_Parameter(9);
        }

        /// <summary>
        /// This parameterless constructor is used for XML deserialization and leaves all ten
        /// parameters empty and EnableDebug false.
        /// </summary>
        public ModemSetupParameters()
        {
        }

        public bool EnableDebug
        {
            get
            {
                return this.enableDebug;
            }
            set
            {
                this.enableDebug = value;
            }
        }

        public string Parameter1
        {
            get
            {
                return this.parameter1;
            }
            set
            {
                this.parameter1 = value;
            }
        }

        public string Parameter2
        {
            get
            {
                return this.parameter2;
            }
            set
            {
                this.parameter2 = value;
            }
        }

        public string Parameter3
        {
            get
            {
                return this.parameter3;
            }
            set
            {
                this.parameter3 = value;
            }
        }

        public string Parameter4
        {
            get
            {
                return this.parameter4;
            }
            set
            {
                this.parameter4 = value;
            }
        }

        public string Parameter5
        {
            get
            {
                return this.parameter5;
            }
            set
            {
                this.parameter5 = value;
            }
        }

        public string Parameter6
        {
            get
            {
                return this.parameter6;
            }
            set
            {
                this.parameter6 = value;
            }
        }

        public string Parameter7
        {
            get
            {
                return this.parameter7;
            }
            set
            {
                this.parameter7 = value;
            }
        }

        public string Parameter8
        {
            get
            {
                return this.parameter8;
            }
            set
            {
                this.parameter8 = value;
            }
        }

        public string Parameter9
        {
            get
            {
                return this.parameter9;
            }
            set
            {
                this.parameter9 = value;
            }
        }

        public string Parameter10
        {
            get
            {
                return this.parameter10;
            }
            set
            {
                this.parameter10 = value;
            }
        }
    }
}


namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.FileIO;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Each of these types is registered so the serializer can handle derived result types stored
    /// in the three base-typed fields, along with the other listed types.
    /// </summary>
    [XmlInclude(typeof(UltrasonicX6Results)), XmlInclude(typeof(VelocityX6Results)), XmlInclude(typeof(PressureX6Results)), XmlInclude(typeof(Ultrasonic5kResults)), XmlInclude(typeof(Velocity5kResults)), XmlInclude(typeof(Pressure5kResults)), XmlInclude(typeof(UltrasonicResults)), XmlInclude(typeof(VelocityResults)), XmlInclude(typeof(PressureResults)), XmlInclude(typeof(ComboUltrasonicResults)), XmlInclude(typeof(ComboUpwardUltrasonicResults)), XmlInclude(typeof(ComboVelocityResults)), XmlInclude(typeof(ComboDownwardVelocityResults)), XmlInclude(typeof(ComboProfilerVelocityResults)), XmlInclude(typeof(ProfilerGate)), XmlInclude(typeof(ComboPressureResults)), XmlInclude(typeof(LongRangeDepthParameters)), XmlInclude(typeof(LongRangeDepthResults)), XmlInclude(typeof(EchoLongRangeDepthParameters)), XmlInclude(typeof(EchoLongRangeDepthResults))]
    public class MonitorMeasurement
    {
        protected UltrasonicResults mUltrasonicResults;
        protected VelocityResults mVelocityResults;
        protected PressureResults mPressureResults;

        /// <summary>
        /// Any of the three arguments may be null. The DateTime property skips missing results, and
        /// the plain getters return null for them.
        /// </summary>
        public MonitorMeasurement(UltrasonicResults ultrasonicResults, VelocityResults velocityResults, PressureResults pressureResults)
        {
            this.mUltrasonicResults = ultrasonicResults;
            this.mPressureResults = pressureResults;
            this.mVelocityResults = velocityResults;
        }

        public MonitorMeasurement()
        {
        }

        /// <summary>
        /// Returns DateTime.MaxValue when there are no results, so callers comparing
        /// times should treat MaxValue as "no time available".
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                // The value starts at MaxValue so that any real result time replaces it. A result
                // whose own time is MaxValue therefore looks the same as having no results.
                DateTime maxValue = DateTime.MaxValue;
                // For example, with ultrasonic at 10:05, velocity at 10:00 and pressure null, the
                // first check gives 10:05, the second lowers it to 10:00, the third is skipped,
                // and 10:00 is returned.
                if ((this.mUltrasonicResults != null) && (this.mUltrasonicResults.DateTimeValue < maxValue))
                {
                    maxValue = this.mUltrasonicResults.DateTimeValue;
                }
                if ((this.mVelocityResults != null) && (this.mVelocityResults.DateTimeValue < maxValue))
                {
                    maxValue = this.mVelocityResults.DateTimeValue;
                }
                if ((this.mPressureResults != null) && (this.mPressureResults.DateTimeValue < maxValue))
                {
                    maxValue = this.mPressureResults.DateTimeValue;
                }
                return maxValue;
            }
        }

        /// <summary>
        /// The setters replace a result set without any other update. Because DateTime is worked
        /// out on each read, it reflects the change right away.
        /// </summary>
        public UltrasonicResults UltrasonicResults
        {
            get
            {
                return this.mUltrasonicResults;
            }
            set
            {
                this.mUltrasonicResults = value;
            }
        }

        public VelocityResults VelocityResults
        {
            get
            {
                return this.mVelocityResults;
            }
            set
            {
                this.mVelocityResults = value;
            }
        }

        public PressureResults PressureResults
        {
            get
            {
                return this.mPressureResults;
            }
            set
            {
                this.mPressureResults = value;
            }
        }
    }
}
