/*
 * Holds serializable parameter sets for a gateway notification setup, for float, pressure, rain,
 * notification and RSSI devices, and for gateway serial settings. Each device-specific class has a
 * constructor that checks the FileIO Device it is given: the device must not be null, its
 * Description must not be null, and its Type must be the expected DeviceTypes value. It then casts
 * Description to the matching description class and copies the settings into its own fields. The
 * parameterless constructors leave field defaults in place. ENSCommParametersGateway keeps its
 * recipient and notification-type arrays at exactly three entries whenever they are set.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Xml.Serialization;

using GARVOVAN.FileIO;

using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// The XmlInclude attribute names ENSCommParameters as an extra type the XmlSerializer must
    /// recognise when it handles this class.
    /// </summary>
    [XmlInclude(typeof(ENSCommParameters))]
    public class ENSCommParametersGateway : ENSCommParameters
    {
        #region members

        /// <summary>
        /// Fixes the length of both arrays below; the constructor and both setters build arrays of
        /// exactly this size, so indices 0 to 2 are filled after either runs.
        /// </summary>
        private const int MaxRecipients = 3;

        private bool diagnosticsEnable;
        private bool checkInEnable;
        private int checkInHour;
        
        /// <summary>
        /// Starts at MaxRecipients entries; the constructor fills every slot with an empty string
        /// so no slot is left null.
        /// </summary>
        private string[] recipients = new string[MaxRecipients];
        /// <summary>
        /// Kept at the same length as recipients; every slot starts as SMS until a setter replaces
        /// the array.
        /// </summary>
        private NotificationType[] notificationTypes = new NotificationType[MaxRecipients];

        #endregion

        #region (de)constructors

        /// <summary>
        /// Besides setting the inherited retry interval, fills all three recipient slots with empty
        /// strings and all three notification types with SMS.
        /// </summary>
        public ENSCommParametersGateway()
        {
            // Set retry to 237
            this.retryInterval = 237;

            for (int i = 0; i < MaxRecipients; i++)
            {
                this.recipients[i] = "";
                this.notificationTypes[i] = NotificationType.SMS;
            }

        }

        #endregion

        #region properties

        public string[] Recipients
        {
            get { return this.recipients; }
            // Always builds a new three-slot array instead of keeping the caller's array. A null
            // value, a short array or a null entry leaves the unfilled slots as empty strings, and
            // entries past the third are dropped. For example, {"a", null} becomes {"a", "", ""}.
            set 
            {
                this.recipients = new string[MaxRecipients];
                for (int i = 0; i < MaxRecipients; i++)
                {
                    if (value != null && i < value.Length && value[i] != null)
                    {
                        // Entries may hold at most 39 characters. The message uses a 1-based
                        // position, so a 40-character third entry reports "Recipient 3". The new
                        // array is already in the field when this throws, so earlier slots are
                        // copied and later ones stay null.
                        if (value[i].Length > 39)
                        {
                            throw new ArgumentOutOfRangeException(
                                String.Format("Recipient {0} must not be longer than 39 characters.", i + 1));
                        }
                        this.recipients[i] = value[i];
                    }
                    else
                    {
                        this.recipients[i] = "";
                    }
                }
            }
        }

        public NotificationType[] NotificationTypes
        {
            get { return this.notificationTypes; }
            // Works like the Recipients setter: the result always has three entries. Slots that
            // the given array does not cover, or all three slots when value is null, become SMS,
            // and any entries past the third are ignored.
            set 
            {                
                this.notificationTypes = new NotificationType[MaxRecipients];
                for (int i = 0; i < MaxRecipients; i++)
                {
                    if (value != null && i < value.Length)
                    {
                        this.notificationTypes[i] = value[i];
                    }
                    else
                    {
                        this.notificationTypes[i] = NotificationType.SMS;
                    }
                }
            }
        }

        public bool DiagnosticsEnable
        {
            get { return this.diagnosticsEnable; }
            set { this.diagnosticsEnable = value; }
        }

        public bool CheckInEnable
        {
            get { return this.checkInEnable; }
            set { this.checkInEnable = value; }
        }

        /// <summary>
        /// Stored as given, with no range check on the hour.
        /// </summary>
        public int CheckInHour
        {
            get { return this.checkInHour; }
            set { this.checkInHour = value; }
        }

        #endregion

    }
    /// <summary>
    /// Holds settings for the two channels, A and B, of a float device. Channel A is read from
    /// index 0 and channel B from index 1 of the Device6kFloat accessors.
    /// </summary>
    public class Float6kParameters : DeviceParameters
    {
        public Float6kParameters(Device dev)
        {
            if (dev == null)
                throw new ArgumentNullException("Device is null");
            if (dev.Description == null)
                throw new ArgumentNullException("Device description is null");
            // This type check is what makes the cast below valid. A Description of any other class
            // would make the cast throw InvalidCastException.
            if (dev.Type != DeviceTypes.DEVICE_6K_FLOAT)
                throw new ArgumentException("Device is not a float sensor");

            Device6kFloat d = (Device6kFloat)dev.Description;

            // Alarm type, debounce and elevation are each read through indexed getter methods, so
            // A and B always come from the same description object.
            this.alarmTypeA = d.get_AlarmType(0);
            this.alarmTypeB = d.get_AlarmType(1);
            
            this.debounceIntervalA = d.get_Debounce(0);
            this.debounceIntervalB = d.get_Debounce(1);

            this.elevationA = d.get_Elevation(0);
            this.elevationB = d.get_Elevation(1);
        }

        public Float6kParameters()
        { }



        private int alarmTypeA;
        public int AlarmTypeA
        {
            get { return this.alarmTypeA; }
            set { this.alarmTypeA = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this derived text out of the XML. Only the numeric AlarmTypeA is stored,
        /// and the text is rebuilt from it on each read.
        /// </summary>
        [XmlIgnore]
        public string AlarmTypeStringA
        {
            get 
            {
                string retVal = "None";
                // Maps 0 to "None", 1 to "High" and 2 to "High High". Any other value, such as 3
                // or -1, also gives "None", so an unknown alarm type is shown the same way as no
                // alarm.
                switch (this.alarmTypeA)
                {
                    case 0:
                        retVal = "None";
                        break;
                    case 1:
                        retVal = "High";
                        break;
                    case 2:
                        retVal = "High High";
                        break;
                    default:
                        retVal = "None";
                        break;
                }
                return retVal;
            }
        }
        private int alarmTypeB;
        public int AlarmTypeB
        {
            get { return this.alarmTypeB; }
            set { this.alarmTypeB = value; }
        }
        /// <summary>
        /// Repeats the channel A mapping for channel B. The two switch statements must be kept in
        /// step if alarm types are added.
        /// </summary>
        [XmlIgnore]
        public string AlarmTypeStringB
        {
            get 
            {
                string retVal = "None";
                switch (this.alarmTypeB)
                {
                    case 0:
                        retVal = "None";
                        break;
                    case 1:
                        retVal = "High";
                        break;
                    case 2:
                        retVal = "High High";
                        break;
                    default:
                        retVal = "None";
                        break;
                }
                return retVal;
            }
        }
        private int debounceIntervalA;
        public int DebounceIntervalA
        {
            get { return this.debounceIntervalA; }
            set { this.debounceIntervalA = value; }
        }
        private int debounceIntervalB;
        public int DebounceIntervalB
        {
            get { return this.debounceIntervalB; }
            set { this.debounceIntervalB = value; }
        }
        private float elevationA;
        public float ElevationA
        {
            get { return this.elevationA; }
            set { this.elevationA = value; }
        }
        private float elevationB;
        public float ElevationB
        {
            get { return this.elevationB; }
            set { this.elevationB = value; }
        }

    }
    /// <summary>
    /// A plain bag of serial-link style settings, each held as a float with a public property. The
    /// fields are internal, so other code in the same assembly can set them without going through
    /// the properties.
    /// </summary>
    public class GatewayParameters
    {
        public GatewayParameters()
        {

        }

        internal float vendor;
        public float Vendor
        {
            get { return this.vendor; }
            set { this.vendor = value; }
        }

        internal float protocol;
        public float Protocol
        {
            get { return this.protocol; }
            set { this.protocol = value; }
        }

        internal float retries;
        public float Retries
        {
            get { return this.retries; }
            set { this.retries = value; }
        }

        internal float dataRate;
        public float DataRate
        {
            get { return this.dataRate; }
            set { this.dataRate = value; }
        }

        internal float dataBits;
        public float DataBits
        {
            get { return this.dataBits; }
            set { this.dataBits = value; }
        }

        internal float parity;
        public float Parity
        {
            get { return this.parity; }
            set { this.parity = value; }
        }

        internal float stopBits;
        public float StopBits
        {
            get { return this.stopBits; }
            set { this.stopBits = value; }
        }

    }
    /// <summary>
    /// ComVisible(false) keeps this class out of COM exposure even if the assembly itself is
    /// COM-visible.
    /// </summary>
    [ComVisible(false)]
    public class Notification6kParameters : DeviceParameters
    {
        /// <summary>
        /// Constructs a new Notification6kParameters class
        /// </summary>
        public Notification6kParameters()
        { }

        /// <summary>
        /// Constructs a new Notification6kParameters class from the passed device
        /// </summary>
        /// <param name="device">Source device</param>
        /// <exception cref="ArgumentNullException"><c>device</c> is null.</exception>
        public Notification6kParameters(Device device)
        {
            // -------------------
            // SANITY CHECK
            // -------------------
            if (device == null)
                throw new ArgumentNullException("Notification device is null");

            if (device.Description == null)
                throw new ArgumentNullException(
                    "Notification device description is null");

            // The thrown exception carries the actual device type as its value, so the caller can
            // see which type was passed.
            if (device.Type != DeviceTypes.DEVICE_6K_NOTIFICATION)
                throw new ArgumentOutOfRangeException("Type", device.Type,
                    "Device type must be a notification");
            // -------------------

            Device6kNotification d = (Device6kNotification) device.Description;

            // monitoringPoint is not declared in this class; it is inherited from DeviceParameters
            // and is taken from the Device itself rather than from its Description.
            this.monitoringPoint = device.MonitoringPoint;

            this.alarmInterval = d.AlarmInterval;
            this.alarmRetries = d.AlarmRetries;
            this.checkInEnable = d.CheckInEnable;        
            this.checkInHour = d.CheckInHour;
            this.diagnosticsEnable = d.DiagnosticsEnable;
            // The description's IntelliServeRecipient is copied into the field behind the
            // IntelliserveRecipient property.
            this.intelliserveRecipient = d.IntelliServeRecipient;
            this.notificationEnable = d.NotificationEnable;
            this.recipient1 = d.Recipient1;
            this.recipient2 = d.Recipient2;
            this.recipient3 = d.Recipient3;
            // The raw recipient type values are converted with plain enum casts. A number with no
            // matching NotificationType member is kept as that number rather than rejected.
            this.recipientType1 = (NotificationType) d.RecipientType1;
            this.recipientType2 = (NotificationType) d.RecipientType2;
            this.recipientType3 = (NotificationType) d.RecipientType3;
            
        }

        #region properties

        private int alarmInterval;
        public int AlarmInterval
        {
            get { return alarmInterval; }
            set { alarmInterval = value; }
        }

        private short alarmRetries;
        public short AlarmRetries
        {
            get { return alarmRetries; }
            set { alarmRetries = value; }
        }

        /// <summary>
        /// With the parameterless constructor, all three recipient types start as UseMCFormat.
        /// ENSCommParametersGateway starts its notification types as SMS instead.
        /// </summary>
        private NotificationType recipientType1 = NotificationType.UseMCFormat;
        public NotificationType RecipientType1
        {
            get { return recipientType1; }
            set { recipientType1 = value; }
        }

        private NotificationType recipientType2 = NotificationType.UseMCFormat;
        public NotificationType RecipientType2
        {
            get { return recipientType2; }
            set { recipientType2 = value; }
        }

        private NotificationType recipientType3 = NotificationType.UseMCFormat;
        public NotificationType RecipientType3
        {
            get { return recipientType3; }
            set { recipientType3 = value; }
        }

        private bool checkInEnable;
        public bool CheckInEnable
        {
            get { return checkInEnable; }
            set { checkInEnable = value; }
        }
    
        private short checkInHour;
        public short CheckInHour
        {
            get { return checkInHour; }
            set { checkInHour = value; }
        }

        private bool diagnosticsEnable;
        public bool DiagnosticsEnable
        {
            get { return diagnosticsEnable; }
            set { diagnosticsEnable = value; }
        }

        private string intelliserveRecipient;
        public string IntelliserveRecipient
        {
            get { return intelliserveRecipient; }
            set { intelliserveRecipient = value; }
        }

        private bool notificationEnable;
        public bool NotificationEnable
        {
            get { return notificationEnable; }
            set { notificationEnable = value; }
        }

        private string recipient1;
        public string Recipient1
        {
            get { return recipient1; }
            set { recipient1 = value; }
        }

        private string recipient2;
        public string Recipient2
        {
            get { return recipient2; }
            set { recipient2 = value; }
        }

        private string recipient3;
        public string Recipient3
        {
            get { return recipient3; }
            set { recipient3 = value; }
        }

        #endregion
    }
    /// <summary>
    /// Extends the 5k pressure parameters with high, high-high and low alarm thresholds, averaging
    /// and DMLI storage. The coefficient, offset and serial number fields assigned in the
    /// constructor are declared in the base class.
    /// </summary>
    public class Pressure6kParameters : Pressure5kParameters
    {

        public Pressure6kParameters(Device dev)
        {
            if (dev == null)
                throw new ArgumentNullException("Device is null");
            if (dev.Description == null)
                throw new ArgumentNullException("Device description is null");
            if (dev.Type != DeviceTypes.DEVICE_6K_PRESSURE)
                throw new ArgumentException("Device is not a pressure sensor");

            Device6kPressure d = (Device6kPressure)dev.Description;

            this.mCoeffA1 = d.CoeffA1;
            this.mCoeffA2 = d.CoeffA2;
            this.mCoeffB1 = d.CoeffB1;
            this.mCoeffB2 = d.CoeffB2;
            this.mCoeffC1 = d.CoeffC1;
            this.mCoeffC2 = d.CoeffC2;
            this.mElectronicOffset = d.ElectronicOffset;         
            // The description's PhysicalOffset is stored in the inherited depth offset field; the
            // names differ, so map them with care when adding fields.
            this.mDepthOffset = d.PhysicalOffset;
            this.mHighEnable = d.HighEnable;
            // Each alarm level has an enable flag, a trigger value and a return value, copied as a
            // set for high, high-high and low.
            this.mHighTrigger = d.HighTrigger;
            this.mHighReturn = d.HighReturn;
            this.mHighHighEnable = d.HighHighEnable;
            this.mHighHighTrigger = d.HighHighTrigger;
            this.mHighHighReturn = d.HighHighReturn;
            this.mLowEnable = d.LowEnable;
            this.mLowTrigger = d.LowTrigger;
            this.mLowReturn = d.LowReturn;
            this.mReadingsToAverage = d.ReadingsToAverage;
            this.mSerialNumber = d.SerialNumber;
            this.mStoreDMLI = d.StoreDMLI;
            this.mTemperatureOffset = d.TemperatureOffset;
        }

        public Pressure6kParameters()
        { }

        #region members

        private bool mHighEnable;
        public bool HighEnable
        {
            get { return mHighEnable; }
            set { mHighEnable = value; }
        }

        private float mHighTrigger;
        public float HighTrigger
        {
            get { return mHighTrigger; }
            set { mHighTrigger = value; }
        }

        private float mHighReturn;
        public float HighReturn
        {
            get { return mHighReturn; }
            set { mHighReturn = value; }
        }

        private bool mHighHighEnable;
        public bool HighHighEnable
        {
            get { return mHighHighEnable; }
            set { mHighHighEnable = value; }
        }

        private float mHighHighTrigger;
        public float HighHighTrigger
        {
            get { return mHighHighTrigger; }
            set { mHighHighTrigger = value; }
        }

        private float mHighHighReturn;
        public float HighHighReturn
        {
            get { return mHighHighReturn; }
            set { mHighHighReturn = value; }
        }

        private bool mLowEnable;
        public bool LowEnable
        {
            get { return mLowEnable; }
            set { mLowEnable = value; }
        }

        private float mLowTrigger;
        public float LowTrigger
        {
            get { return mLowTrigger; }
            set { mLowTrigger = value; }
        }

        private float mLowReturn;
        public float LowReturn
        {
            get { return mLowReturn; }
            set { mLowReturn = value; }
        }

        /// <summary>
        /// Defaults to averaging one reading when built without a device. The device constructor
        /// overwrites it with the description's value.
        /// </summary>
        private short mReadingsToAverage = 1;
        public short ReadingsToAverage
        {
            get { return mReadingsToAverage; }
            set { mReadingsToAverage = value; }
        }

        private bool mStoreDMLI;
        public bool StoreDMLI
        {
            get { return mStoreDMLI; }
            set { mStoreDMLI = value; }
        }

        #endregion

        
    }
    /// <summary>
    /// Extends the 5k rain parameters with an alarm on/off pair and a LogUK flag, and fills the
    /// inherited averaging interval and scale from a Device6kRain description.
    /// </summary>
    public class Rain6kParameters : Rain5kParameters
    {
        public Rain6kParameters(Device dev)
        {
            if (dev == null)
                throw new ArgumentNullException("Device is null");
            if (dev.Description == null)
                throw new ArgumentNullException("Device description is null");
            if (dev.Type != DeviceTypes.DEVICE_6K_RAIN)
                throw new ArgumentException("Device is not a rain sensor");

            Device6kRain d = (Device6kRain)dev.Description;

            this.alarmEnable = d.AlarmEnable;
            // The description's AlarmOn and AlarmOff values become the trigger and return
            // thresholds here.
            this.alarmTrigger = d.AlarmOn;
            this.alarmReturn = d.AlarmOff;
            this.logUK = d.LogUK;
            // Interval is converted with an explicit int cast before it is stored in the inherited
            // averaging field.
            this.mAverageInterval = (int)d.Interval;
            this.mScale = d.Scale;
        }

        public Rain6kParameters()
        { }

        #region members

        private bool alarmEnable;
        public bool AlarmEnable
        {
            get { return alarmEnable; }
            set { alarmEnable = value; }
        }

        private float alarmTrigger;
        public float AlarmTrigger
        {
            get { return alarmTrigger; }
            set { alarmTrigger = value; }
        }

        private float alarmReturn;
        public float AlarmReturn
        {
            get { return alarmReturn; }
            set { alarmReturn = value; }
        }

        private bool logUK;
        public bool LogUK
        {
            get { return logUK; }
            set { logUK = value; }
        }

        #endregion
    }
    #region RssiParameters

    /// <summary>
    /// RSSI parameters add only a Log flag to the inherited device parameters. The flag is true by
    /// default, whichever constructor is used.
    /// </summary>
    public class RssiParameters : DeviceParameters
    {

        private bool log = true;

        //--------------------------------------------
        // Constructors

        public RssiParameters()
        { }

        public RssiParameters(FileIO.Device device)
        {
            // Log is set before the checks below, so it is true whether or not the device is
            // valid. A failed check throws, and no object is returned.
            this.log = true;
            // -------------------
            // SANITY CHECK
            // -------------------
            if (device == null)
                throw new ArgumentNullException("RSSI device is null");

            if (device.Description == null)
                throw new ArgumentNullException(
                    "RSSI device description is null");

            // Like the notification class, this reports a wrong device type with
            // ArgumentOutOfRangeException, while the float, pressure and rain classes use
            // ArgumentException.
            if (device.Type != DeviceTypes.DEVICE_6K_RSSI)
                throw new ArgumentOutOfRangeException("Type", device.Type,
                    "Device type must be a RSSI");
            // -------------------

            Device6kRSSI d = (Device6kRSSI)device.Description;

            // The monitoring point is the only value taken from the device, and it comes from the
            // Device itself. Log keeps its default of true.
            this.monitoringPoint = device.MonitoringPoint;

        }

        //
        //--------------------------------------------

        #region properties

        public bool Log
        {
            get { return this.log; }
            set { this.log = value; }
        }

        #endregion

    }
    #endregion
}
