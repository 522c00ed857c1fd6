/*
 * Gives device kinds numeric codes and declares managed classes that stand for COM objects holding
 * each device's settings. The DeviceTypes enum assigns codes in blocks, each starting at an
 * explicit number and counting upward. It then adds a sentinel, aliases spelled in a different
 * case, and a long run of further names from 1000. The ComImport classes have no managed bodies:
 * constructing one activates the COM class registered under its Guid, and the runtime routes each
 * extern member to that object. Indexed settings appear as get_/set_ method pairs sharing one
 * DispId, and unindexed ones as ordinary properties.
 */
using System;
using System.Runtime.InteropServices;

namespace GARVOVAN.FileIO {
    /// <summary>
    /// Only the first member of each block has an explicit number, and each following member is one
    /// greater. Inserting a name mid-block therefore renumbers every member after it, up to the
    /// next explicit value.
    /// </summary>
    public enum DeviceTypes
    {
        /// <summary>
        /// The first block runs from 1 to 26, ending at DEVICE_X5CUSTOM2. Zero has no name, so
        /// default(DeviceTypes) formats as "0".
        /// </summary>
        DEVICE_ULTRA = 1,
        DEVICE_PRESSURE,
        DEVICE_RAINGAUGE,
        DEVICE_SAMPLER,
        DEVICE_VELOCITY,
        DEVICE_PUMPSTATUS,
        DEVICE_ALARM,
        DEVICE_BASICCODE,
        DEVICE_EXTERNALTEMP,
        DEVICE_PRINTERSTATION,
        DEVICE_VEL130,
        DEVICE_SURCHARGE,
        DEVICE_MAGMETER,
        DEVICE_VENTURI,
        DEVICE_X5SAMPLER,
        DEVICE_X5CUSTOM,
        DEVICE_ULTRA2,
        DEVICE_VEL130_2,
        DEVICE_X5EVENT_1,
        DEVICE_X5EVENT_2,
        DEVICE_X5EVENT_3,
        DEVICE_X5EVENT_4,
        DEVICE_PUMPSTATUS_2,
        DEVICE_ANALOGDEVICE,
        DEVICE_PUMPDEV,
        DEVICE_X5CUSTOM2,
        /// <summary>
        /// The count restarts at 100, so DEVICE_X6_SAMPLER is 112 and 27 to 99 have no name.
        /// </summary>
        DEVICE_X6_EVENT1 = 100,
        DEVICE_X6_FLOW1,
        DEVICE_X6_FLOW2,
        DEVICE_X6_FLOW3,
        DEVICE_X6_PHONES,
        DEVICE_X6_FLOW4,
        DEVICE_X6_PRESSURE2,
        DEVICE_X6_TEMPERATURE,
        DEVICE_X6_CONDUCTIVITY,
        DEVICE_X6_XWAKEUP,
        DEVICE_X6_REMOTE1,
        DEVICE_X6_DIAGNOSTICS,
        DEVICE_X6_SAMPLER,
        /// <summary>
        /// 0x81 is 129, so 113 to 128 are skipped. Counting on, DEVICE_X6_EVENT16 is 143,
        /// DEVICE_X6_REMOTE2 is 144 and DEVICE_X6_ANALOG_IN1 is 151.
        /// </summary>
        DEVICE_X6_EVENT2 = 0x81,
        DEVICE_X6_EVENT3,
        DEVICE_X6_EVENT4,
        DEVICE_X6_EVENT5,
        DEVICE_X6_EVENT6,
        DEVICE_X6_EVENT7,
        DEVICE_X6_EVENT8,
        DEVICE_X6_EVENT9,
        DEVICE_X6_EVENT10,
        DEVICE_X6_EVENT11,
        DEVICE_X6_EVENT12,
        DEVICE_X6_EVENT13,
        DEVICE_X6_EVENT14,
        DEVICE_X6_EVENT15,
        DEVICE_X6_EVENT16,
        DEVICE_X6_REMOTE2,
        DEVICE_X6_REMOTE3,
        DEVICE_X6_REMOTE4,
        DEVICE_X6_ANALOG_OUT1,
        DEVICE_X6_PRESSURE1,
        DEVICE_X6_LCD,
        DEVICE_X6_VELOCITY2,
        DEVICE_X6_ANALOG_IN1,
        /// <summary>
        /// 0x99 is 153, which leaves 152 unnamed. From here the block runs without gaps to
        /// DEVICE_MLIv4_2 at 184.
        /// </summary>
        DEVICE_X6_DIGITAL1 = 0x99,
        DEVICE_X6_DIGITAL2,
        DEVICE_X6_PUMPS,
        DEVICE_X6_ULTRA1,
        DEVICE_X6_SURCHARGE,
        DEVICE_X6_ULTRA2,
        DEVICE_X6_RAINGAUGE,
        DEVICE_X6_CUSTOM1,
        DEVICE_X6_CUSTOM2,
        DEVICE_X6_VELOCITY1,
        DEVICE_X6_ANALOG_OUT2,
        DEVICE_X6_ANALOG_IN2,
        DEVICE_X6_ANALOG_IN3,
        DEVICE_X6_ANALOG_IN4,
        DEVICE_X6_ANALOG_IN5,
        DEVICE_X6_ANALOG_IN6,
        DEVICE_X6_SMARTBAT1,
        DEVICE_X6_ANALOG_IN7,
        DEVICE_X6_ANALOG_IN8,
        DEVICE_X6_ANALOG_IN9,
        DEVICE_X6_ANALOG_IN10,
        DEVICE_X6_ANALOG_IN11,
        DEVICE_X6_ANALOG_IN12,
        DEVICE_X6_SMARTBAT2,
        DEVICE_X6_SURCHAGE_SMARTBAT,
        DEVICE_X6_SCADA_INTERFACE,
        DEVICE_X6_PUMP_LCD,
        DEVICE_MLIv1,
        DEVICE_MLIv2,
        DEVICE_MLIv3,
        DEVICE_MLIv4_1,
        DEVICE_MLIv4_2,
        /// <summary>
        /// This is the last explicit start before the sentinel. It runs unbroken through the 5K,
        /// 6K, 8K and 9K names, so DEVICE_6K_FLOAT is 224, DEVICE_8K_ANALOG is 245 and
        /// DEVICE_9K_ALARM is 255.
        /// </summary>
        DEVICE_5K_ULTRASONIC1 = 200,
        DEVICE_5K_ULTRASONIC2,
        DEVICE_5K_VELOCITY1,
        DEVICE_5K_VELOCITY2,
        DEVICE_5K_PRESSURE1,
        DEVICE_5K_PRESSURE2,
        DEVICE_5K_MLI1,
        DEVICE_5K_MLI2,
        DEVICE_5K_RAINGAUGE1,
        DEVICE_5K_RAINGAUGE2,
        DEVICE_5K_ANALOG_IN1,
        DEVICE_5K_ANALOG_IN2,
        DEVICE_5K_ANALOG_IN3,
        DEVICE_5K_ANALOG_IN4,
        DEVICE_5K_ANALOG_OUT1,
        DEVICE_5K_ANALOG_OUT2,
        DEVICE_5K_ANALOG_OUT3,
        DEVICE_5K_ANALOG_OUT4,
        DEVICE_5K_DIGITAL1,
        DEVICE_5K_DIGITAL2,
        DEVICE_5K_FLOW1,
        DEVICE_5K_FLOW2,
        DEVICE_5K_TEMPERATURE1,
        DEVICE_5K_TEMPERATURE2,
        DEVICE_6K_FLOAT,
        DEVICE_6K_GATEWAY,
        DEVICE_6K_MLI,
        DEVICE_6K_RAIN,
        DEVICE_6K_PRESSURE,
        DEVICE_6K_NOTIFICATION,
        DEVICE_6K_RSSI,
        DEVICE_6K_PUMP,
        DEVICE_8K_COMBO1,
        DEVICE_8K_PROFILER_1,
        DEVICE_8K_COMBO3,
        DEVICE_8K_ULTRA,
        DEVICE_8K_MODEM,
        DEVICE_8K_COMBO1_2,
        DEVICE_8K_PROFILER_2,
        DEVICE_8K_COMBO3_2,
        DEVICE_8K_ULTRA_2,
        DEVICE_8K_PEAKSF_1,
        DEVICE_8K_PEAKSF_2,
        DEVICE_8K_PUSH,
        DEVICE_8K_FTP_DIAG,
        DEVICE_8K_ANALOG,
        DEVICE_8K_CLOCK,
        DEVICE_8K_XIO,
        DEVICE_8K_NOTIFICATION,
        DEVICE_8K_SURCHARGE_1,
        DEVICE_8K_SURCHARGE_2,
        DEVICE_9K_RAIN,
        DEVICE_9K_ADVANCED,
        DEVICE_9K_DATA_DELIVERY,
        DEVICE_9K_CLOCK,
        DEVICE_9K_ALARM,
        /// <summary>
        /// Fixed at 300, apart from every assigned value, so it cannot collide with a device type.
        /// </summary>
        DEVICE_UNKNOWN = 300,
        /// <summary>
        /// Names the older program reads. One that differs from a member above only in case is that
        /// member; the others are kinds the blocks above don't hold, numbered from 1000.
        /// </summary>
        DEVICE_8k_ANALOG = DEVICE_8K_ANALOG,
        /// <summary>
        /// Enum.Parse is case-sensitive by default, so "DEVICE_8k_CLOCK" parses to 246, the same
        /// value as DEVICE_8K_CLOCK. Going back from 246 to text may give either name, because
        /// which of two equal-valued names ToString returns is not fixed.
        /// </summary>
        DEVICE_8k_CLOCK = DEVICE_8K_CLOCK,
        DEVICE_8k_COMBO1 = DEVICE_8K_COMBO1,
        DEVICE_8k_COMBO3 = DEVICE_8K_COMBO3,
        DEVICE_8k_FTP_DIAG = DEVICE_8K_FTP_DIAG,
        DEVICE_8k_MODEM = DEVICE_8K_MODEM,
        DEVICE_8k_XIO = DEVICE_8K_XIO,
        DEVICE_9k_ADVANCED = DEVICE_9K_ADVANCED,
        DEVICE_9k_ALARM = DEVICE_9K_ALARM,
        DEVICE_9k_CLOCK = DEVICE_9K_CLOCK,
        DEVICE_9k_RAIN = DEVICE_9K_RAIN,
        /// <summary>
        /// This starts the second run of names at 1000, and each later name counts up, so
        /// DEVICE_9k_PUSH is 1016 and Device3kAlarm is 1017. Names here that resemble members above
        /// are separate values: DEVICE_8k_DATADELIVERY is 1000, while DEVICE_9K_DATA_DELIVERY is
        /// 253.
        /// </summary>
        DEVICE_8k_DATADELIVERY = 1000,
        DEVICE_8k_EMAIL_NOTIFY,
        DEVICE_8k_FIXED_FLOW,
        DEVICE_8k_FLOW,
        DEVICE_8k_MLI,
        DEVICE_8k_MLI_V4,
        DEVICE_8k_OCM_LONG_RANGE_DEPTH,
        DEVICE_8k_OCM_PEAK,
        DEVICE_8k_OCM_PEAK_SL,
        DEVICE_8k_OCM_PING,
        DEVICE_8k_OCM_RADAR,
        DEVICE_8k_PEAK_SL,
        DEVICE_8k_PROFILER,
        DEVICE_8k_SURCHARGE_LONG_RANGE_DEPTH,
        DEVICE_8k_ULTRASONIC,
        DEVICE_8k_VELOCITY_PROFILE,
        DEVICE_9k_PUSH,
        Device3kAlarm,
        Device3kAnalogInput,
        Device3kDepth,
        Device3kDopplerVelocity,
        Device3kEncoderPurge,
        Device5kAlarm,
        Device5kAnalogInput,
        Device5kDualEncoder,
        Device5kOpticalEncoder,
        Device5kRESERVED1,
        Device5kRESERVED2,
        Device5kRESERVED3,
        Device5kRESERVED4,
        Device5kRefractor,
        Device8kAdvanced1c,
        Device8kAdvanced3c,
        Device8kAdvanced5c,
        Device8kAdvanced9I,
        Device8kAdvanced9c,
        Device8kHorizonSensor,
        Device8kLevelLogger,
        Device8kSfPeak1d,
        Device8kSfPeak1m,
        Device8kSmartCombo1A,
        Device8kSmartCombo3A,
        Device8kSmartCombo5A,
        Device8kSmartMulti9A,
        /// <summary>
        /// Device9kClock works out to 1044, not the 254 shared by DEVICE_9K_CLOCK and
        /// DEVICE_9k_CLOCK, so comparing it with either of them gives false.
        /// </summary>
        Device9kClock,
        DeviceIsco,
        DeviceLd,
        DeviceLdo,
        DeviceLtx,
        DeviceUsgs,
        DeviceUsgsPressure,
        Float,
        FlowShark_Press_420,
        FlowShark_Press_820,
        FlowShark_Ultra_420,
        FlowShark_Ultra_820,
        FlowShark_Velocity_420,
        FlowShark_Velocity_820,
        MultiLevel,
        MultiLevel5k,
        Notification,
        Pressure,
        Pump,
        Rain,
        Sampler,
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot begin with a digit.
        /// Parsing text into these members requires the underscore as part of the exact spelling.
        /// </summary>
        _5KAIN1SENTRY,
        _5KAIN2SENTRY,
        _5KAOUT1SENTRY,
        _5KAOUT2SENTRY,
        _5KAnalogIn2,
        _5KAnalogOut2,
        _5kAnalogIn1,
        _5kAnalogOut1,
        _5kBuiltIn,
        _5kBuiltInSentry,
        _5kDiscreteIn,
        _5kDiscreteInSentry,
        _5kMLI,
        _5kMLISentry,
        _5kPower,
        _5kPowerSentry,
        _5kPressure,
        _5kPressureSentry,
        _5kRainGauge,
        _5kRainGaugeSentry,
        _5kUltra,
        _5kUltraSentry,
        _5kVelocity,
        _5kVelocitySentry,
        /// <summary>
        /// The names continue the same count without gaps to the end. Adding a member anywhere
        /// except after profile_6k_rainwater shifts the number of everything that follows it.
        /// </summary>
        profile_x6_liquid_flow,
        profile_x6_ultra_sonic,
        profile_8k_combo3,
        profile_8k_ultra,
        PeakCombo1,
        AVGated1,
        SurfaceCombo1,
        SmartDepthCombo1,
        PeakComboSL1,
        PeakCombo2,
        AVGated2,
        SurfaceCombo2,
        SmartDepthCombo2,
        PeakComboSL2,
        IplCombo1,
        IplCombo2,
        profile_5k_1hz_ultra_sonic,
        profile_5k_50hz_ultra_sonic,
        profile_5k_analog_channel_1,
        profile_5k_analog_channel_2,
        profile_5k_depth,
        profile_5k_piezometer,
        profile_5k_low_vel,
        profile_5k_high_vel,
        profile_5k_rainwater,
        profile_5k_rainwater_2,
        profile_6k_depth,
        profile_6k_rainwater
    }

    /// <summary>
    /// ComImport with this Guid makes new Device9kAdvancedClass() create the COM class registered
    /// under that CLSID. ClassInterface 0 is ClassInterfaceType.None, so no class interface is
    /// generated and members are reached through the implemented interfaces. TypeLibType 2 is the
    /// FCanCreate flag. The ComSourceInterfaces string lists event interface names separated by
    /// null characters.
    /// </summary>
    [ComImport, Guid("7F279CCB-FCA8-4AD6-B887-86D46421A002"), TypeLibType((short) 2), ClassInterface((short) 0), ComSourceInterfaces("GARVOVAN.FileIO._IDevice9kAdvancedEvents\0\0")]
    public class Device9kAdvancedClass : IDevice9kAdvanced, Device9kAdvanced, _IDevice9kAdvancedEvents_Event {
        /// <summary>
        /// Each get_/set_ pair sharing a DispId is one indexed COM property. C# cannot declare a
        /// named property with a parameter, so the accessors appear as methods taking Index first.
        /// Both map to the same dispatch member, and reads and writes are told apart by invoke
        /// kind.
        /// </summary>
        [DispId(4)]
        public virtual extern bool get_TemperatureStore(short Index);
        [DispId(4)]
        public virtual extern void set_TemperatureStore(short Index, [In] bool pVal);
        [DispId(5)]
        public virtual extern bool get_TemperatureStoreAverage(short Index);
        [DispId(5)]
        public virtual extern void set_TemperatureStoreAverage(short Index, [In] bool pVal);
        [DispId(6)]
        public virtual extern bool get_TemperatureStoreUsingSecondary(short Index);
        [DispId(6)]
        public virtual extern void set_TemperatureStoreUsingSecondary(short Index, [In] bool pVal);
        /// <summary>
        /// The BStr attribute on the return value and on pVal marshals these recipient strings as
        /// COM BSTRs in both directions.
        /// </summary>
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(0x12)]
        public virtual extern string get_NotificationEmailRecipients(short Index);
        [DispId(0x12)]
        public virtual extern void set_NotificationEmailRecipients(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(0x13)]
        public virtual extern string get_NotificationSmsRecipients(short Index);
        [DispId(0x13)]
        public virtual extern void set_NotificationSmsRecipients(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        /// <summary>
        /// The SMS start and end hours are separate indexed shorts. Nothing here ties one to the
        /// other, so each is set on its own for a given Index.
        /// </summary>
        [DispId(0x1a)]
        public virtual extern short get_NotificationSmsStartHour(short Index);
        [DispId(0x1a)]
        public virtual extern void set_NotificationSmsStartHour(short Index, [In] short pVal);
        [DispId(0x1b)]
        public virtual extern short get_NotificationSmsEndHour(short Index);
        [DispId(0x1b)]
        public virtual extern void set_NotificationSmsEndHour(short Index, [In] short pVal);
        /// <summary>
        /// Unindexed settings are plain properties whose get and set accessors share one DispId.
        /// They are numbered consecutively from 28 to 46, after the indexed members.
        /// </summary>
        [DispId(28)]
        public virtual extern bool BatteryStore { get; set; }
        [DispId(29)]
        public virtual extern bool BatteryStoreAverage { get; set; }
        [DispId(30)]
        public virtual extern string ModemApnProvider { get; set; }
        [DispId(31)]
        public virtual extern short ModemAuthenticationType { get; set; }
        [DispId(32)]
        public virtual extern string ModemPassword { get; set; }
        [DispId(33)]
        public virtual extern string ModemUsername { get; set; }
        [DispId(34)]
        public virtual extern bool NotificationCheckInEnable { get; set; }
        [DispId(35)]
        public virtual extern short NotificationCheckInHour { get; set; }
        [DispId(36)]
        public virtual extern int NotificationEmailFastInterval { get; set; }
        [DispId(37)]
        public virtual extern int NotificationEmailNormalInterval { get; set; }
        [DispId(38)]
        public virtual extern string NotificationSmtpPassword { get; set; }
        [DispId(39)]
        public virtual extern string NotificationSmtpSenderAddress { get; set; }
        [DispId(40)]
        public virtual extern string NotificationSmtpServer { get; set; }
        [DispId(41)]
        public virtual extern string NotificationSmtpUsername { get; set; }
        [DispId(42)]
        public virtual extern float TemperatureCompensatedHigh { get; set; }
        [DispId(43)]
        public virtual extern float TemperatureCompensatedLow { get; set; }
        [DispId(44)]
        public virtual extern float TemperatureExternalPhysicalOffset { get; set; }
        [DispId(45)]
        public virtual extern short TemperaturePseudoType { get; set; }
        [DispId(46)]
        public virtual extern float TemperatureTargetedDistance { get; set; }
        /// <summary>
        /// Unlike the indexed accessors above, this one marks its Index [In]. For a short passed by
        /// value that is already the default direction, so marshaling is unchanged.
        /// </summary>
        [DispId(47)]
        public virtual extern bool get_TemperatureEnable([In] short Index);
    }

    /// <summary>
    /// This follows the same COM wrapper pattern as Device9kAdvancedClass, with its own CLSID and
    /// event interface. The different order of the attributes has no effect.
    /// </summary>
    [ClassInterface((short) 0), Guid("39B82236-B89F-4AE8-9F13-FCD0DBC96737"), ComSourceInterfaces("GARVOVAN.FileIO._IDevice9kDataDeliveryEvents\0\0"), TypeLibType((short) 2), ComImport]
    public class Device9kDataDeliveryClass : IDevice9kDataDelivery, Device9kDataDelivery, _IDevice9kDataDeliveryEvents_Event {
        /// <summary>
        /// The Ftp settings occupy DispIds 5 to 12, each read or written per Index. The FlowView
        /// settings that follow take no index and are ordinary properties.
        /// </summary>
        [DispId(5)]
        public virtual extern int get_FtpFastInterval(short Index);
        [DispId(5)]
        public virtual extern void set_FtpFastInterval(short Index, [In] int pVal);
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(6)]
        public virtual extern string get_FtpFolder(short Index);
        [DispId(6)]
        public virtual extern void set_FtpFolder(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(7)]
        public virtual extern string get_FtpServer(short Index);
        [DispId(7)]
        public virtual extern void set_FtpServer(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(8)]
        public virtual extern string get_FtpUsername(short Index);
        [DispId(8)]
        public virtual extern void set_FtpUsername(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(9)]
        public virtual extern string get_FtpPassword(short Index);
        [DispId(9)]
        public virtual extern void set_FtpPassword(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(10)]
        public virtual extern short get_FtpMode(short Index);
        [DispId(10)]
        public virtual extern void set_FtpMode(short Index, [In] short pVal);
        [DispId(11)]
        public virtual extern int get_FtpCsvFormat(short Index);
        [DispId(11)]
        public virtual extern void set_FtpCsvFormat(short Index, [In] int pVal);
        [DispId(12)]
        public virtual extern bool get_FtpEnableOperations(short Index);
        [DispId(12)]
        public virtual extern void set_FtpEnableOperations(short Index, [In] bool pVal);
        /// <summary>
        /// The FlowView intervals are ints and the server is a string. Being unindexed, each has a
        /// single value for the whole object, not one per Index.
        /// </summary>
        [DispId(13)]
        public virtual extern int FlowViewFastInterval { get; set; }
        [DispId(14)]
        public virtual extern int FlowViewNormalInterval { get; set; }
        [DispId(15)]
        public virtual extern string FlowViewServer { get; set; }
        /// <summary>
        /// get_FtpNormalInterval sits at DispId 16, after the unindexed properties, rather than
        /// next to get_FtpFastInterval at 5. Code binding by DispId must use 16 for it.
        /// </summary>
        [DispId(16)]
        public virtual extern int get_FtpNormalInterval([In] short Index);
    }

    /// <summary>
    /// Only two indexed members are declared on this class: Offsets at DispId 7 and
    /// ProcessVariables at 15. Both are floats read and written per Index.
    /// </summary>
    [Guid("B4336F98-BC15-401B-8938-1A9478834C33"), ComImport, TypeLibType((short) 2), ComSourceInterfaces("GARVOVAN.FileIO._IDeviceUltraEvents\0\0"), ClassInterface((short) 0)]
    public class DeviceUltraClass : IDeviceUltra, DeviceUltra, _IDeviceUltraEvents_Event {
        [DispId(7)]
        public virtual extern float get_Offsets([In] short Index);
        [DispId(7)]
        public virtual extern void set_Offsets([In] short Index, [In] float pVal);
        [DispId(15)]
        public virtual extern float get_ProcessVariables([In] short Index);
        [DispId(15)]
        public virtual extern void set_ProcessVariables([In] short Index, [In] float pVal);
    }

    /// <summary>
    /// Here the index parameter is named channelNumber. Each of the four settings, at DispIds 2 to
    /// 5, is read or written for one channel.
    /// </summary>
    [ComImport, ClassInterface((short) 0), Guid("8B8293D3-7651-4F2F-B97D-CFCD8D0F3B70"), ComSourceInterfaces("GARVOVAN.FileIO._IDeviceX6AnalogOutEvents\0\0"), TypeLibType((short) 2)]
    public class DeviceX6AnalogOutClass : IDeviceX6AnalogOut, DeviceX6AnalogOut, _IDeviceX6AnalogOutEvents_Event {
        [DispId(2)]
        public virtual extern int get_TriggerType([In] short channelNumber);
        [DispId(2)]
        public virtual extern void set_TriggerType([In] short channelNumber, [In] int pVal);
        [DispId(3)]
        public virtual extern int get_AuxTrigger([In] short channelNumber);
        [DispId(3)]
        public virtual extern void set_AuxTrigger([In] short channelNumber, [In] int pVal);
        /// <summary>
        /// The maximum and minimum outputs are separate floats per channel, and each has its own
        /// DispId, 4 and 5.
        /// </summary>
        [DispId(4)]
        public virtual extern float get_MaximumOutput([In] short channelNumber);
        [DispId(4)]
        public virtual extern void set_MaximumOutput([In] short channelNumber, [In] float pVal);
        [DispId(5)]
        public virtual extern float get_MinimumOutput([In] short channelNumber);
        [DispId(5)]
        public virtual extern void set_MinimumOutput([In] short channelNumber, [In] float pVal);
    }

    /// <summary>
    /// Offsets here is DispId 6, while DeviceUltraClass exposes its Offsets at 7. The two classes'
    /// DispIds are therefore not interchangeable, even for settings with the same name.
    /// </summary>
    [ComSourceInterfaces("GARVOVAN.FileIO._IDeviceX6UltraEvents\0\0"), ComImport, Guid("BCC99868-E507-47D8-A8FE-904569937164"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class DeviceX6UltraClass : IDeviceX6Ultra, DeviceX6Ultra, _IDeviceX6UltraEvents_Event {
        [DispId(6)]
        public virtual extern float get_Offsets([In] short Index);
        [DispId(6)]
        public virtual extern void set_Offsets([In] short Index, [In] float pVal);
    }
}
