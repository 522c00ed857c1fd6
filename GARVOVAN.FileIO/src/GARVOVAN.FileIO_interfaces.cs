/*
 * Declares the COM interfaces that managed code uses to read and write binary data files and
 * device settings objects, along with the coclass interfaces that let new create the matching
 * class. IBinFile takes file paths as BSTRs and hands data back as VARIANTs. The device interfaces
 * expose indexed settings as get_ and set_ method pairs that share a DispId, and single settings
 * as ordinary properties. TypeLibType 4160 is 0x1000 (dispatchable) plus 0x40 (dual).
 */
using System;
using System.Runtime.InteropServices;

namespace GARVOVAN.FileIO {
    /// <summary>
    /// Dispatch-based COM interface; each member is bound by its DispId, so the ids must stay as
    /// they are even if members are reordered or renamed.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("1437A18B-9E0F-44B8-AEB3-8FED401B2C98")]
    public interface IBinFile {
        /// <summary>
        /// Returns the file contents as a VARIANT, because UnmanagedType.Struct marshals object
        /// that way. The path is passed by ref but marked In, so only the inbound direction is
        /// marshaled.
        /// </summary>
        [return:
            MarshalAs(UnmanagedType.Struct)]
        [DispId(1)]
        object Read([In, MarshalAs(UnmanagedType.BStr)] ref string fullPath);
        /// <summary>
        /// The file name comes back through the out parameter; the data goes in as a VARIANT, so
        /// its shape is up to the COM side.
        /// </summary>
        [DispId(2)]
        void Write([In, MarshalAs(UnmanagedType.BStr)] ref string path, [Out, MarshalAs(UnmanagedType.BStr)] out string fileName, [In] DateTime startDate, [In] DateTime endDate, [In, MarshalAs(UnmanagedType.BStr)] string monitorID, [In, MarshalAs(UnmanagedType.Struct)] object DataArray);
        /// <summary>
        /// Reports the file's date span through two out parameters, which a caller can feed
        /// straight into ReadDateRange as startDate and endDate; DateTime values cross as OLE DATE.
        /// </summary>
        [DispId(3)]
        void GetFirstAndLastDate([In, MarshalAs(UnmanagedType.BStr)] ref string fullPath, out DateTime firstDate, out DateTime lastDate);
        /// <summary>
        /// Works like Read but takes a start and end date; which records fall inside those bounds
        /// is decided by the COM side.
        /// </summary>
        [return:
            MarshalAs(UnmanagedType.Struct)]
        [DispId(4)]
        object ReadDateRange([In, MarshalAs(UnmanagedType.BStr)] ref string path, [In] DateTime startDate, [In] DateTime endDate);
    }

    /// <summary>
    /// Its DispIds match Device9kAdvancedClass member for member, from 4 through 47, and the two
    /// must be kept in step when either one changes.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("A7F07F93-C803-4728-82ED-561CD8F35419")]
    public interface IDevice9kAdvanced {
        [DispId(4)]
        bool get_TemperatureStore(short Index);
        [DispId(4)]
        void set_TemperatureStore(short Index, [In] bool pVal);
        [DispId(5)]
        bool get_TemperatureStoreAverage(short Index);
        [DispId(5)]
        void set_TemperatureStoreAverage(short Index, [In] bool pVal);
        [DispId(6)]
        bool get_TemperatureStoreUsingSecondary(short Index);
        [DispId(6)]
        void set_TemperatureStoreUsingSecondary(short Index, [In] bool pVal);
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(0x12)]
        string get_NotificationEmailRecipients(short Index);
        [DispId(0x12)]
        void set_NotificationEmailRecipients(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(0x13)]
        string get_NotificationSmsRecipients(short Index);
        [DispId(0x13)]
        void set_NotificationSmsRecipients(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(0x1a)]
        short get_NotificationSmsStartHour(short Index);
        [DispId(0x1a)]
        void set_NotificationSmsStartHour(short Index, [In] short pVal);
        [DispId(0x1b)]
        short get_NotificationSmsEndHour(short Index);
        [DispId(0x1b)]
        void set_NotificationSmsEndHour(short Index, [In] short pVal);
        /// <summary>
        /// From DispId 28 on, the settings have no Index, so the object holds a single value for
        /// each of them.
        /// </summary>
        [DispId(28)]
        bool BatteryStore { get; set; }
        [DispId(29)]
        bool BatteryStoreAverage { get; set; }
        [DispId(30)]
        string ModemApnProvider { get; set; }
        [DispId(31)]
        short ModemAuthenticationType { get; set; }
        [DispId(32)]
        string ModemPassword { get; set; }
        [DispId(33)]
        string ModemUsername { get; set; }
        [DispId(34)]
        bool NotificationCheckInEnable { get; set; }
        [DispId(35)]
        short NotificationCheckInHour { get; set; }
        [DispId(36)]
        int NotificationEmailFastInterval { get; set; }
        [DispId(37)]
        int NotificationEmailNormalInterval { get; set; }
        [DispId(38)]
        string NotificationSmtpPassword { get; set; }
        [DispId(39)]
        string NotificationSmtpSenderAddress { get; set; }
        [DispId(40)]
        string NotificationSmtpServer { get; set; }
        [DispId(41)]
        string NotificationSmtpUsername { get; set; }
        [DispId(42)]
        float TemperatureCompensatedHigh { get; set; }
        [DispId(43)]
        float TemperatureCompensatedLow { get; set; }
        [DispId(44)]
        float TemperatureExternalPhysicalOffset { get; set; }
        [DispId(45)]
        short TemperaturePseudoType { get; set; }
        [DispId(46)]
        float TemperatureTargetedDistance { get; set; }
        /// <summary>
        /// Only a getter is declared for DispId 47, so TemperatureEnable can be read but not set
        /// through this interface.
        /// </summary>
        [DispId(47)]
        bool get_TemperatureEnable([In] short Index);
    }

    /// <summary>
    /// DispIds 5 to 12 take an Index to pick an FTP account, while 13 to 15 are single FlowView
    /// settings shared by the whole object.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("C6883C9C-EFB5-4851-ACCE-45D7D6C65F5C")]
    public interface IDevice9kDataDelivery {
        [DispId(5)]
        int get_FtpFastInterval(short Index);
        [DispId(5)]
        void set_FtpFastInterval(short Index, [In] int pVal);
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(6)]
        string get_FtpFolder(short Index);
        [DispId(6)]
        void set_FtpFolder(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(7)]
        string get_FtpServer(short Index);
        [DispId(7)]
        void set_FtpServer(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(8)]
        string get_FtpUsername(short Index);
        [DispId(8)]
        void set_FtpUsername(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [return:
            MarshalAs(UnmanagedType.BStr)]
        [DispId(9)]
        string get_FtpPassword(short Index);
        [DispId(9)]
        void set_FtpPassword(short Index, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(10)]
        short get_FtpMode(short Index);
        [DispId(10)]
        void set_FtpMode(short Index, [In] short pVal);
        [DispId(11)]
        int get_FtpCsvFormat(short Index);
        [DispId(11)]
        void set_FtpCsvFormat(short Index, [In] int pVal);
        [DispId(12)]
        bool get_FtpEnableOperations(short Index);
        [DispId(12)]
        void set_FtpEnableOperations(short Index, [In] bool pVal);
        [DispId(13)]
        int FlowViewFastInterval { get; set; }
        [DispId(14)]
        int FlowViewNormalInterval { get; set; }
        [DispId(15)]
        string FlowViewServer { get; set; }
        /// <summary>
        /// FtpNormalInterval declares only a getter at DispId 16, whereas FtpFastInterval at DispId
        /// 5 has both a getter and a setter.
        /// </summary>
        [DispId(16)]
        int get_FtpNormalInterval([In] short Index);
    }

    /// <summary>
    /// This interface declares no members, so calls through it reach none of the indexed Offsets or
    /// ProcessVariables that DeviceUltraClass declares; a caller needs the class type for those.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("4335419B-4DBE-4E75-891B-F1E2B0536044")]
    public interface IDeviceUltra { }

    /// <summary>
    /// This interface is also empty, so TriggerType, AuxTrigger and the output limits are reachable
    /// only through DeviceX6AnalogOutClass.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("F2289FC8-ADA0-4120-8377-AC2213454017")]
    public interface IDeviceX6AnalogOut { }

    /// <summary>
    /// It declares the same Offsets pair at DispId 6 as DeviceX6UltraClass, so this member is
    /// reachable through the interface as well as the class.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("148F31EF-2796-450E-901E-181AFBEE1D68")]
    public interface IDeviceX6Ultra {
        [DispId(6)]
        float get_Offsets([In] short Index);
        [DispId(6)]
        void set_Offsets([In] short Index, [In] float pVal);
    }

    /// <summary>
    /// The interfaces that stand for the classes: each carries its default interface's Guid and
    /// names its class, so that new on one of them creates its class.
    /// </summary>
    [ComImport, Guid("1437A18B-9E0F-44B8-AEB3-8FED401B2C98"), CoClass(typeof(BinFileClass))]
    public interface BinFile : IBinFile, _IBinFileEvents_Event { }
    [ComImport, Guid("AD3B070C-B76F-4E98-9EC7-48EEF04F057B"), CoClass(typeof(Device5kMLIClass))]
    public interface Device5kMLI : IDevice5kMLI, _IDevice5kMLIEvents_Event { }
    [ComImport, Guid("867E72B2-3928-40E3-9F82-8DFA0CD63284"), CoClass(typeof(Device6kFloatClass))]
    public interface Device6kFloat : IDevice6kFloat, _IDevice6kFloatEvents_Event { }
    [ComImport, Guid("7D3939DC-9A42-447A-965B-C66C90B6F119"), CoClass(typeof(Device6kMLIClass))]
    public interface Device6kMLI : IDevice6kMLI, _IDevice6kMLIEvents_Event { }
    [ComImport, Guid("E7AA7FD9-6A0D-4F9F-BDC5-60AF88C36927"), CoClass(typeof(Device6kPumpClass))]
    public interface Device6kPump : IDevice6kPump, _IDevice6kPumpEvents_Event { }
    [ComImport, Guid("13D29799-BFB6-4402-9DB7-5EF07AAC89E1"), CoClass(typeof(Device8kAnalogClass))]
    public interface Device8kAnalog : IDevice8kAnalog, _IDevice8kAnalogEvents_Event { }
    [ComImport, Guid("046D2E89-7DF3-4178-9825-679E981AB028"), CoClass(typeof(Device8kCombo3Class))]
    public interface Device8kCombo3 : IDevice8kCombo3, _IDevice8kCombo3Events_Event { }
    [ComImport, Guid("7FB9D43D-0BEE-4E64-ADC4-FACEFFDF6524"), CoClass(typeof(Device8kUltraClass))]
    public interface Device8kUltra : IDevice8kUltra, _IDevice8kUltraEvents_Event { }
    [ComImport, Guid("A48EB0C1-7DD9-42F9-B116-9D8B416CCFBD"), CoClass(typeof(Device8kXIOClass))]
    public interface Device8kXIO : IDevice8kXIO, _IDevice8kXIOEvents_Event { }
    /// <summary>
    /// It shares its Guid with IDevice9kAdvanced, so casting between the two asks the COM object
    /// for the same interface.
    /// </summary>
    [ComImport, Guid("A7F07F93-C803-4728-82ED-561CD8F35419"), CoClass(typeof(Device9kAdvancedClass))]
    public interface Device9kAdvanced : IDevice9kAdvanced, _IDevice9kAdvancedEvents_Event {
        /// <summary>
        /// These are compile-time constants, read as Device9kAdvanced.MAX_SMS_RECIPIENTS and
        /// NUM_TEMP_SENSORS. Because they are const, their values are copied into every calling
        /// assembly, so changing one means rebuilding those callers.
        /// </summary>
        const short MAX_SMS_RECIPIENTS = 5;
        const short NUM_TEMP_SENSORS = 3;
    }
    [ComImport, Guid("C6883C9C-EFB5-4851-ACCE-45D7D6C65F5C"), CoClass(typeof(Device9kDataDeliveryClass))]
    public interface Device9kDataDelivery : IDevice9kDataDelivery, _IDevice9kDataDeliveryEvents_Event {
        /// <summary>
        /// This constant sits beside the indexed Ftp members of IDevice9kDataDelivery. Like the
        /// constants above, it is baked into callers when they compile.
        /// </summary>
        const short MAX_FTP_ACCOUNTS = 2;
    }
    /// <summary>
    /// new DeviceUltra() creates a DeviceUltraClass but gives back the empty interface, so the
    /// indexed members need a cast to the class first.
    /// </summary>
    [ComImport, Guid("4335419B-4DBE-4E75-891B-F1E2B0536044"), CoClass(typeof(DeviceUltraClass))]
    public interface DeviceUltra : IDeviceUltra, _IDeviceUltraEvents_Event { }
    [ComImport, Guid("F2289FC8-ADA0-4120-8377-AC2213454017"), CoClass(typeof(DeviceX6AnalogOutClass))]
    public interface DeviceX6AnalogOut : IDeviceX6AnalogOut, _IDeviceX6AnalogOutEvents_Event { }
    /// <summary>
    /// DeviceX6Ultra adds nothing to IDeviceX6Ultra, so Offsets at DispId 6 can be used straight
    /// from the object that new returns.
    /// </summary>
    [ComImport, Guid("148F31EF-2796-450E-901E-181AFBEE1D68"), CoClass(typeof(DeviceX6UltraClass))]
    public interface DeviceX6Ultra : IDeviceX6Ultra, _IDeviceX6UltraEvents_Event { }
}
