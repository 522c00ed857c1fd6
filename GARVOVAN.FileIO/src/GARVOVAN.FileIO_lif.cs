/*
 * Maps the location-file library's COM object model into .NET. A Lif object reads a location file
 * by path and exposes its monitors, monitoring points and devices as arrays, plus pipe and lookup
 * tables that are read and written by monitoring point number. Devices, monitors and monitoring
 * points each carry a Description typed only as object, which a caller casts to one of the
 * description interfaces below to reach its settings. Most interfaces pair an I-prefixed dual
 * interface (TypeLibType 4160 = dispatchable and dual) with a plain-named one of the same Guid. A
 * CoClass on the plain one, as for Lif and the table elements, is what allows new; the rest can
 * only be obtained by casting existing COM objects.
 */
using System;
using System.Runtime.InteropServices;

namespace GARVOVAN.FileIO {
    /// <summary>
    /// The location file (.lif) objects: the file, its monitors, monitoring points, installations and
    /// devices, with their tables. Only the members the program names are declared; their dispatch
    /// ids follow declaration order.
    /// </summary>
    public enum InstallationTypes
    {
        /// <summary>
        /// Members without initializers number from 0 in order, so Pipe is 0, Weir 1, Flume 2,
        /// Stream 3, Lookup 4, Rain 5, CIPP 6, HDPresso 7 and USER 8. These are the integers
        /// carried by IMonitoringPoint.InstallationType, so reordering the members would change
        /// what each stored value means.
        /// </summary>
        Pipe,
        Weir,
        Flume,
        Stream,
        Lookup,
        Rain,
        CIPP,
        HDPresso,
        USER,
        /// <summary>
        /// PIPE, WEIR and FLUME reuse the values 0, 1 and 2, so InstallationTypes.PIPE ==
        /// InstallationTypes.Pipe is true and a switch cannot have case labels for both.
        /// Enum.ToString on such a value may return either name, and Enum.GetValues yields twelve
        /// entries with those three values twice. A value outside 0 to 8, such as 9, stays as the
        /// number and fails Enum.IsDefined.
        /// </summary>
        PIPE = Pipe,
        WEIR = Weir,
        FLUME = Flume
    }

    /// <summary>
    /// Each ComImport interface here is declared without InterfaceType, so it defaults to dual
    /// binding. Early-bound calls go through vtable slots in declaration order after the seven
    /// IUnknown and IDispatch slots, and each property takes one slot for get and then one for set.
    /// Inserting, removing or reordering a member shifts every later slot, while the DispId values
    /// are what late-bound IDispatch callers use.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("0BA97346-E3EE-4887-9EB3-AE8E1CD971B3")]
    public interface IDevice {
        /// <summary>
        /// Description arrives as a VARIANT holding an object. Casting it to one of the description
        /// interfaces makes the runtime QueryInterface for that interface's Guid and throws
        /// InvalidCastException when the object does not support it, so test with as or is when
        /// Type does not settle the kind.
        /// </summary>
        [DispId(1)]
        object Description { get; set; }
        [DispId(2)]
        DeviceTypes Type { get; set; }
        /// <summary>
        /// MonitoringPoint has the same short type as IMonitoringPoint.monitoringPointNumber and as
        /// the monitoringPointNumber argument of the ILif table methods, so the three compare
        /// without conversion.
        /// </summary>
        [DispId(3)]
        short MonitoringPoint { get; set; }
        [DispId(4)]
        string Name { get; set; }
        /// <summary>
        /// bool marshals to a VARIANT_BOOL across COM interfaces, where true is -1 and false is 0.
        /// </summary>
        [DispId(5)]
        bool Active { get; set; }
    }
    /// <summary>
    /// Device shares IDevice's Guid, so casting an IDevice reference to Device queries for the same
    /// interface. With no CoClass attribute, new Device() does not compile, and a Device is
    /// obtained only by casting an existing COM object.
    /// </summary>
    [ComImport, Guid("0BA97346-E3EE-4887-9EB3-AE8E1CD971B3")]
    public interface Device : IDevice {
        /// <summary>
        /// The two kinds whose description is a Device5kMLI.
        /// </summary>
        public static class DeviceType
        {
            /// <summary>
            /// These are const, so their values are copied into each caller at compile time, and a
            /// change here takes effect in a caller only after it is recompiled. As a static class
            /// nested in an interface, DeviceType needs C# 8 or later and adds no vtable slot to
            /// Device.
            /// </summary>
            public const DeviceTypes FlowShark = DeviceTypes.DEVICE_5K_MLI1, FlowSharkWithDepth = DeviceTypes.DEVICE_5K_MLI2;
        }
    }

    [ComImport, TypeLibType((short) 4160), Guid("945D2A85-0DCD-4B09-A511-080429B1544D")]
    public interface IDevice5kUltra {
        [DispId(1)]
        float Blanking { get; set; }
        [DispId(2)]
        float DepthOffset { get; set; }
        [DispId(3)]
        bool RefireEnable { get; set; }
        [DispId(4)]
        short ScrubbingWindow { get; set; }
        [DispId(5)]
        float TemperatureOffset { get; set; }
        [DispId(6)]
        bool UseDefaults { get; set; }
    }
    /// <summary>
    /// CoClass lets callers write new Device5kUltra(), which the compiler turns into new
    /// Device5kUltraClass() cast to this interface. That creates the COM object by the class Guid
    /// and throws a COMException when the class is not registered.
    /// </summary>
    [ComImport, Guid("945D2A85-0DCD-4B09-A511-080429B1544D"), CoClass(typeof(Device5kUltraClass))]
    public interface Device5kUltra : IDevice5kUltra { }
    /// <summary>
    /// ClassInterface 0 (None) gives the class no interface of its own, and TypeLibType 2 marks it
    /// creatable. Its extern members have no body; the runtime forwards each call to the COM object
    /// through the implemented interface.
    /// </summary>
    [ComImport, Guid("C0EA31B1-5774-44AC-B437-1ADAC9816979"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class Device5kUltraClass : IDevice5kUltra, Device5kUltra {
        [DispId(1)]
        public virtual extern float Blanking { get; set; }
        [DispId(2)]
        public virtual extern float DepthOffset { get; set; }
        [DispId(3)]
        public virtual extern bool RefireEnable { get; set; }
        [DispId(4)]
        public virtual extern short ScrubbingWindow { get; set; }
        [DispId(5)]
        public virtual extern float TemperatureOffset { get; set; }
        [DispId(6)]
        public virtual extern bool UseDefaults { get; set; }
    }

    [ComImport, TypeLibType((short) 4160), Guid("E6AF5907-45E3-4B66-9DCE-C1FBFCD659B1")]
    public interface IDevice5kVelocity {
        [DispId(1)]
        short Direction { get; set; }
        [DispId(2)]
        float MaxVelocity { get; set; }
        [DispId(3)]
        short MinimumSignal { get; set; }
        [DispId(4)]
        short NumDataSamples { get; set; }
        [DispId(5)]
        short Sensitivity { get; set; }
        [DispId(6)]
        bool UseDefaults { get; set; }
    }
    /// <summary>
    /// Same pattern as Device5kUltra: new Device5kVelocity() creates Device5kVelocityClass.
    /// Direction, MinimumSignal, NumDataSamples and Sensitivity are shorts, so a computed int must
    /// be cast, and in an unchecked context 40000 becomes -25536.
    /// </summary>
    [ComImport, Guid("E6AF5907-45E3-4B66-9DCE-C1FBFCD659B1"), CoClass(typeof(Device5kVelocityClass))]
    public interface Device5kVelocity : IDevice5kVelocity { }
    [ComImport, Guid("6A84E141-2EF1-4D0C-BB4A-067093FD3B79"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class Device5kVelocityClass : IDevice5kVelocity, Device5kVelocity {
        [DispId(1)]
        public virtual extern short Direction { get; set; }
        [DispId(2)]
        public virtual extern float MaxVelocity { get; set; }
        [DispId(3)]
        public virtual extern short MinimumSignal { get; set; }
        [DispId(4)]
        public virtual extern short NumDataSamples { get; set; }
        [DispId(5)]
        public virtual extern short Sensitivity { get; set; }
        [DispId(6)]
        public virtual extern bool UseDefaults { get; set; }
    }

    [ComImport, TypeLibType((short) 4160), Guid("A94FC9C7-FBB8-4876-BE4F-24461CB3CA85")]
    public interface IFlumeInstallation {
        [DispId(1)]
        float MaximumRange { get; set; }
        [DispId(2)]
        float MaximumCapacity { get; set; }
        [DispId(3)]
        short Type { get; set; }
        [DispId(4)]
        float Width { get; set; }
    }
    /// <summary>
    /// With no CoClass, a FlumeInstallation cannot be created with new; it reaches managed code as
    /// an existing COM object cast to it. Inheriting _IFlumeInstallationEvents_Event adds no
    /// members.
    /// </summary>
    [ComImport, Guid("A94FC9C7-FBB8-4876-BE4F-24461CB3CA85")]
    public interface FlumeInstallation : IFlumeInstallation, _IFlumeInstallationEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("7A549C22-4866-47B7-8D2A-08206A4CC543")]
    public interface ILif {
        [DispId(1)]
        string LocationName { get; set; }
        [DispId(2)]
        int TimeZoneOffset { get; set; }
        /// <summary>
        /// Monitors, MonitoringPoints and Devices come back as SAFEARRAYs marshalled to
        /// System.Array with no declared element type, so each element must be cast. Because a
        /// SAFEARRAY can have a nonzero lower bound, loop with foreach or from GetLowerBound(0) to
        /// GetUpperBound(0) rather than from index 0.
        /// </summary>
        [DispId(3)]
        Array Monitors { get; }
        [DispId(4)]
        Array MonitoringPoints { get; }
        [DispId(5)]
        Array Devices { get; }
        /// <summary>
        /// fullPath is marshalled as a BSTR. A failing HRESULT from Read, as from any member here,
        /// surfaces as an exception: COMException for most codes, or a mapped type such as
        /// ArgumentException for E_INVALIDARG.
        /// </summary>
        [DispId(6)]
        void Read([In] string fullPath);
        /// <summary>
        /// monitoringPointNumber is a short, so passing an int computed elsewhere needs a cast,
        /// which throws OverflowException in a checked context for anything above 32767. The table
        /// comes back as object, so the caller casts it before use.
        /// </summary>
        [DispId(7)]
        object GetPipeTable([In] short monitoringPointNumber);
        [DispId(8)]
        object GetLookupTable([In] short monitoringPointNumber);
        /// <summary>
        /// GetPipeTableInfo returns the table as object and fills three out values in the same
        /// call: pipeTableNumber, pipeTableName and pipeTableValue. Out arguments are written by
        /// the call, so the locals passed need no initial value.
        /// </summary>
        [DispId(9)]
        object GetPipeTableInfo([In] short monitoringPointNumber, out short pipeTableNumber, out string pipeTableName, out short pipeTableValue);
        /// <summary>
        /// object parameters travel as VARIANTs: a managed array passed as pipeTable becomes a
        /// SAFEARRAY inside the VARIANT, and null becomes an empty VARIANT. maximumDepth is a
        /// float, so a double depth must be narrowed with a cast; 1.1 becomes 1.10000002.
        /// </summary>
        [DispId(10)]
        void PutPipeTable([In] short monitoringPointNumber, [In] string description, [In] float maximumDepth, [In] object pipeTable);
        /// <summary>
        /// Takes the same argument shapes as PutPipeTable, so the marshalling notes there hold here
        /// too.
        /// </summary>
        [DispId(11)]
        void PutLookupTable([In] short monitoringPointNumber, [In] string description, [In] float maximumDepth, [In] object lookupTable);
    }
    [ComImport, Guid("7A549C22-4866-47B7-8D2A-08206A4CC543"), CoClass(typeof(LifClass))]
    public interface Lif : ILif { }
    /// <summary>
    /// LifClass is what new Lif() creates through Lif's CoClass attribute. Its extern members
    /// repeat ILif in the same order with the same DispIds.
    /// </summary>
    [ComImport, Guid("01D04080-7127-448B-A4D3-ECA38D4141EA"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class LifClass : ILif, Lif {
        [DispId(1)]
        public virtual extern string LocationName { get; set; }
        [DispId(2)]
        public virtual extern int TimeZoneOffset { get; set; }
        [DispId(3)]
        public virtual extern Array Monitors { get; }
        [DispId(4)]
        public virtual extern Array MonitoringPoints { get; }
        [DispId(5)]
        public virtual extern Array Devices { get; }
        [DispId(6)]
        public virtual extern void Read([In] string fullPath);
        [DispId(7)]
        public virtual extern object GetPipeTable([In] short monitoringPointNumber);
        [DispId(8)]
        public virtual extern object GetLookupTable([In] short monitoringPointNumber);
        [DispId(9)]
        public virtual extern object GetPipeTableInfo([In] short monitoringPointNumber, out short pipeTableNumber, out string pipeTableName, out short pipeTableValue);
        [DispId(10)]
        public virtual extern void PutPipeTable([In] short monitoringPointNumber, [In] string description, [In] float maximumDepth, [In] object pipeTable);
        [DispId(11)]
        public virtual extern void PutLookupTable([In] short monitoringPointNumber, [In] string description, [In] float maximumDepth, [In] object lookupTable);
    }

    [ComImport, TypeLibType((short) 4160), Guid("524ACB0F-EE7C-4831-90F1-FB4FFD5413D2")]
    public interface ILookupTableElement {
        /// <summary>
        /// Depth and Quantity are doubles, while PutLookupTable takes maximumDepth as a float. A
        /// depth taken from an element and passed there must be cast to float and loses precision.
        /// </summary>
        [DispId(1)]
        double Depth { get; set; }
        [DispId(2)]
        double Quantity { get; set; }
    }
    /// <summary>
    /// With a CoClass, new LookupTableElement() creates LookupTableElementClass. It and
    /// PipeTableElement are the element types here that managed code can create directly.
    /// </summary>
    [ComImport, Guid("524ACB0F-EE7C-4831-90F1-FB4FFD5413D2"), CoClass(typeof(LookupTableElementClass))]
    public interface LookupTableElement : ILookupTableElement { }
    [ComImport, Guid("00554733-ADC4-4A1C-A8C0-2BD298239D64"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class LookupTableElementClass : ILookupTableElement, LookupTableElement {
        [DispId(1)]
        public virtual extern double Depth { get; set; }
        [DispId(2)]
        public virtual extern double Quantity { get; set; }
    }

    [ComImport, TypeLibType((short) 4160), Guid("593C48D8-DE11-443E-AED2-8F12D7C10896")]
    public interface IMonitor {
        /// <summary>
        /// Description is again an object-typed VARIANT that must be cast before use. Series,
        /// SerialNumber and BaudRate are ints, while ModbusID is a short.
        /// </summary>
        [DispId(1)]
        object Description { get; set; }
        [DispId(2)]
        string LinkPath { get; set; }
        [DispId(3)]
        int Series { get; set; }
        [DispId(4)]
        short ModbusID { get; set; }
        [DispId(5)]
        int SerialNumber { get; set; }
        [DispId(6)]
        int BaudRate { get; set; }
    }
    [ComImport, Guid("593C48D8-DE11-443E-AED2-8F12D7C10896")]
    public interface Monitor : IMonitor, _IMonitorEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("A37D9894-AB0F-4AD7-9587-FAC59E3DFA70")]
    public interface IMonitoringPoint {
        /// <summary>
        /// The property name starts in lower case, matching the parameter name of the ILif table
        /// methods. As a short it holds -32768 to 32767.
        /// </summary>
        [DispId(1)]
        short monitoringPointNumber { get; set; }
        [DispId(2)]
        object Description { get; set; }
        /// <summary>
        /// InstallationType marshals as the enum's underlying int, so any int the library stores
        /// arrives unchanged whether or not it has a name above.
        /// </summary>
        [DispId(3)]
        InstallationTypes InstallationType { get; set; }
        [DispId(4)]
        short ClosestRainGauge { get; set; }
        [DispId(5)]
        short DrainageBasinNumber { get; set; }
        [DispId(6)]
        float Elevation { get; set; }
        [DispId(7)]
        string GeneralDesc1 { get; set; }
        [DispId(8)]
        string GeneralDesc2 { get; set; }
        [DispId(9)]
        string GeneralDesc3 { get; set; }
        [DispId(10)]
        string GeneralDesc4 { get; set; }
        [DispId(11)]
        string GeneralDesc5 { get; set; }
        /// <summary>
        /// Latitude and Longitude are floats with about seven significant digits, so a longitude of
        /// 123.456789 is stored as 123.456787109375 and prints as 123.45679.
        /// </summary>
        [DispId(12)]
        float Latitude { get; set; }
        [DispId(13)]
        float Longitude { get; set; }
        [DispId(14)]
        short NumOfGeneralDesc { get; set; }
    }
    [ComImport, Guid("A37D9894-AB0F-4AD7-9587-FAC59E3DFA70")]
    public interface MonitoringPoint : IMonitoringPoint, _IMonitoringPointEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("75E3166A-832D-4DDA-8CAD-B4881E7E0BEB")]
    public interface IPipeInstallation {
        [DispId(1)]
        float Height { get; set; }
        [DispId(2)]
        float Width { get; set; }
        [DispId(3)]
        short Computation { get; set; }
    }
    /// <summary>
    /// PipeInstallation, like WeirInstallation, has no CoClass and no _Event interface. Computation
    /// is a short here, as in IStreamInstallation.
    /// </summary>
    [ComImport, Guid("75E3166A-832D-4DDA-8CAD-B4881E7E0BEB")]
    public interface PipeInstallation : IPipeInstallation { }

    [ComImport, TypeLibType((short) 4160), Guid("1606641F-DCE7-44D1-8B18-179C561DC82C")]
    public interface IPipeTableElement {
        [DispId(1)]
        double Depth { get; set; }
        [DispId(2)]
        double Area { get; set; }
        [DispId(3)]
        double Perimeter { get; set; }
        [DispId(4)]
        double Chord { get; set; }
    }
    [ComImport, Guid("1606641F-DCE7-44D1-8B18-179C561DC82C"), CoClass(typeof(PipeTableElementClass))]
    public interface PipeTableElement : IPipeTableElement, _IPipeTableElementEvents_Event { }
    /// <summary>
    /// ComSourceInterfaces takes source type names, each ended by a null character, with an extra
    /// null closing the list. That is why two \0 follow the full name of _IPipeTableElementEvents.
    /// </summary>
    [ComImport, Guid("D1A14DCB-985C-4627-B1D4-A84667FE9D35"), TypeLibType((short) 2), ClassInterface((short) 0), ComSourceInterfaces("GARVOVAN.FileIO._IPipeTableElementEvents\0\0")]
    public class PipeTableElementClass : IPipeTableElement, PipeTableElement, _IPipeTableElementEvents_Event {
        [DispId(1)]
        public virtual extern double Depth { get; set; }
        [DispId(2)]
        public virtual extern double Area { get; set; }
        [DispId(3)]
        public virtual extern double Perimeter { get; set; }
        [DispId(4)]
        public virtual extern double Chord { get; set; }
    }

    [ComImport, TypeLibType((short) 4160), Guid("69A92687-9296-41DC-8859-6378A1D45D3C")]
    public interface IStreamInstallation {
        [DispId(1)]
        float MaximumRange { get; set; }
        [DispId(2)]
        short Computation { get; set; }
        [DispId(3)]
        float MaximumCapacity { get; set; }
    }
    [ComImport, Guid("69A92687-9296-41DC-8859-6378A1D45D3C")]
    public interface StreamInstallation : IStreamInstallation, _IStreamInstallationEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("1AD505F0-3FCF-4C58-9452-5E118E06228D")]
    public interface IWeirInstallation {
        [DispId(1)]
        float MaximumRange { get; set; }
        [DispId(2)]
        float BreadthOfCrest { get; set; }
        [DispId(3)]
        float Coefficient { get; set; }
        [DispId(4)]
        float HeightOfCrest { get; set; }
        [DispId(5)]
        float LengthOfWeir { get; set; }
        [DispId(6)]
        float MaximumCapacity { get; set; }
        /// <summary>
        /// Type here, like IFlumeInstallation.Type, is a plain short rather than an
        /// InstallationTypes, so no enum name describes its values.
        /// </summary>
        [DispId(7)]
        short Type { get; set; }
    }
    [ComImport, Guid("1AD505F0-3FCF-4C58-9452-5E118E06228D")]
    public interface WeirInstallation : IWeirInstallation { }

    /// <summary>
    /// Here the dual interface is Ix600Description, with TypeLibType 4160, and x600Description
    /// below shares its Guid without a CoClass or _Event interface. NormalRate, FastRate,
    /// SamplerRate and VariableRate are ints, while ModbusResponseDelay is a short.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("00BAE876-12B3-470E-A518-A27EEE638F5B")]
    public interface Ix600Description {
        [DispId(1)]
        int NormalRate { get; set; }
        [DispId(2)]
        int FastRate { get; set; }
        [DispId(3)]
        bool Limited { get; set; }
        [DispId(4)]
        short ModbusResponseDelay { get; set; }
        [DispId(5)]
        int SamplerRate { get; set; }
        [DispId(6)]
        int VariableRate { get; set; }
    }
    [ComImport, Guid("00BAE876-12B3-470E-A518-A27EEE638F5B")]
    public interface x600Description : Ix600Description { }

    /// <summary>
    /// Both 5k analog interfaces put Entity at DispId 1, but the rest differ: MaximumValue is
    /// DispId 2 here and 5 on IDevice5kAnalogOutput. Code handling both must go through each
    /// interface separately.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("D714581B-42F9-49C0-9F35-B7EA8C1781F9")]
    public interface IDevice5kAnalogInput {
        [DispId(1)]
        short Entity { get; set; }
        [DispId(2)]
        float MaximumValue { get; set; }
        [DispId(3)]
        float MinimumInput { get; set; }
        [DispId(4)]
        float MinimumValue { get; set; }
        [DispId(5)]
        float ResistorValue { get; set; }
    }
    [ComImport, Guid("D714581B-42F9-49C0-9F35-B7EA8C1781F9")]
    public interface Device5kAnalogInput : IDevice5kAnalogInput, _IDevice5kAnalogInputEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("BB83ED77-DB59-46CE-B828-21227759E30A")]
    public interface IDevice5kAnalogOutput {
        [DispId(1)]
        short Entity { get; set; }
        [DispId(2)]
        bool HoldOnError { get; set; }
        [DispId(3)]
        bool ManualEnable { get; set; }
        [DispId(4)]
        float ManualValue { get; set; }
        [DispId(5)]
        float MaximumValue { get; set; }
        [DispId(6)]
        float MinimumValue { get; set; }
    }
    [ComImport, Guid("BB83ED77-DB59-46CE-B828-21227759E30A")]
    public interface Device5kAnalogOutput : IDevice5kAnalogOutput, _IDevice5kAnalogOutputEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("42B6C8B7-03F3-471C-8E34-6D46E6FAE630")]
    public interface IDevice5kPressure {
        [DispId(1)]
        float CoeffA1 { get; set; }
        [DispId(2)]
        float CoeffA2 { get; set; }
        [DispId(3)]
        float CoeffB1 { get; set; }
        [DispId(4)]
        float CoeffB2 { get; set; }
        [DispId(5)]
        float CoeffC1 { get; set; }
        [DispId(6)]
        float CoeffC2 { get; set; }
        [DispId(7)]
        float ElectronicOffset { get; set; }
        [DispId(8)]
        float PhysicalOffset { get; set; }
        /// <summary>
        /// SerialNumber is a string here and on IDevice6kPressure, but an int on IMonitor. Copying
        /// one to the other needs a conversion such as int.Parse, which throws FormatException on
        /// non-numeric text.
        /// </summary>
        [DispId(9)]
        string SerialNumber { get; set; }
        [DispId(10)]
        float TemperatureOffset { get; set; }
    }
    [ComImport, Guid("42B6C8B7-03F3-471C-8E34-6D46E6FAE630")]
    public interface Device5kPressure : IDevice5kPressure, _IDevice5kPressureEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("BA1ED756-24C6-4812-9EDA-6022CEC8C324")]
    public interface IDevice5kRainGauge {
        [DispId(1)]
        int Interval { get; set; }
        [DispId(2)]
        float Scale { get; set; }
    }
    [ComImport, Guid("BA1ED756-24C6-4812-9EDA-6022CEC8C324")]
    public interface Device5kRainGauge : IDevice5kRainGauge, _IDevice5kRainGaugeEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("52664AD0-395A-459F-88E3-0807BA5FB89B")]
    public interface IDevice5kTemperature {
        [DispId(1)]
        short TemperatureSensor { get; set; }
    }
    [ComImport, Guid("52664AD0-395A-459F-88E3-0807BA5FB89B")]
    public interface Device5kTemperature : IDevice5kTemperature { }

    [ComImport, TypeLibType((short) 4160), Guid("11F0BD5F-3F87-4EBC-B63E-3703362DA3C6")]
    public interface IDevice6kNotification {
        [DispId(1)]
        int AlarmInterval { get; set; }
        [DispId(2)]
        short AlarmRetries { get; set; }
        [DispId(3)]
        bool CheckInEnable { get; set; }
        [DispId(4)]
        short CheckInHour { get; set; }
        [DispId(5)]
        bool DiagnosticsEnable { get; set; }
        [DispId(6)]
        string IntelliServeRecipient { get; set; }
        [DispId(7)]
        bool NotificationEnable { get; set; }
        [DispId(8)]
        string Recipient1 { get; set; }
        [DispId(9)]
        string Recipient2 { get; set; }
        [DispId(10)]
        string Recipient3 { get; set; }
        [DispId(11)]
        short RecipientType1 { get; set; }
        [DispId(12)]
        short RecipientType2 { get; set; }
        [DispId(13)]
        short RecipientType3 { get; set; }
    }
    [ComImport, Guid("11F0BD5F-3F87-4EBC-B63E-3703362DA3C6")]
    public interface Device6kNotification : IDevice6kNotification, _IDevice6kNotificationEvents_Event { }

    /// <summary>
    /// The first seven members (the six coefficients and ElectronicOffset) match IDevice5kPressure,
    /// with DispIds 1 to 7, but from DispId 8 the two diverge. PhysicalOffset is 8 on the 5k
    /// interface and 17 here, so the two are not interchangeable by slot or DispId.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("35AE509F-06C3-4E1B-848C-793E95E33DB2")]
    public interface IDevice6kPressure {
        [DispId(1)]
        float CoeffA1 { get; set; }
        [DispId(2)]
        float CoeffA2 { get; set; }
        [DispId(3)]
        float CoeffB1 { get; set; }
        [DispId(4)]
        float CoeffB2 { get; set; }
        [DispId(5)]
        float CoeffC1 { get; set; }
        [DispId(6)]
        float CoeffC2 { get; set; }
        [DispId(7)]
        float ElectronicOffset { get; set; }
        [DispId(8)]
        bool HighEnable { get; set; }
        [DispId(9)]
        bool HighHighEnable { get; set; }
        [DispId(10)]
        float HighHighReturn { get; set; }
        [DispId(11)]
        float HighHighTrigger { get; set; }
        [DispId(12)]
        float HighReturn { get; set; }
        [DispId(13)]
        float HighTrigger { get; set; }
        [DispId(14)]
        bool LowEnable { get; set; }
        [DispId(15)]
        float LowReturn { get; set; }
        [DispId(16)]
        float LowTrigger { get; set; }
        [DispId(17)]
        float PhysicalOffset { get; set; }
        [DispId(18)]
        short ReadingsToAverage { get; set; }
        [DispId(19)]
        string SerialNumber { get; set; }
        [DispId(20)]
        bool StoreDMLI { get; set; }
        [DispId(21)]
        float TemperatureOffset { get; set; }
    }
    [ComImport, Guid("35AE509F-06C3-4E1B-848C-793E95E33DB2")]
    public interface Device6kPressure : IDevice6kPressure { }

    /// <summary>
    /// IDevice6kRSSI declares no members, so a reference to it offers nothing to call. Casting an
    /// object to it still runs QueryInterface for its Guid, so it works only as a type test.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("81C1AAEE-E8B3-4152-BC46-171C61B83A42")]
    public interface IDevice6kRSSI { }
    [ComImport, Guid("81C1AAEE-E8B3-4152-BC46-171C61B83A42")]
    public interface Device6kRSSI : IDevice6kRSSI { }

    /// <summary>
    /// Interval is an int, as on IDevice5kRainGauge, and Scale sits at DispId 6 here but DispId 2
    /// there.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("36F71BC1-6658-465F-ADD5-AE46D4ADA92F")]
    public interface IDevice6kRain {
        [DispId(1)]
        bool AlarmEnable { get; set; }
        [DispId(2)]
        float AlarmOff { get; set; }
        [DispId(3)]
        float AlarmOn { get; set; }
        [DispId(4)]
        int Interval { get; set; }
        [DispId(5)]
        bool LogUK { get; set; }
        [DispId(6)]
        float Scale { get; set; }
    }
    [ComImport, Guid("36F71BC1-6658-465F-ADD5-AE46D4ADA92F")]
    public interface Device6kRain : IDevice6kRain { }

    [ComImport, TypeLibType((short) 4160), Guid("3F24CC7A-134C-4940-8086-88626211BE57")]
    public interface IDevice8kClock {
        [DispId(1)]
        short DSTDay { get; set; }
        [DispId(2)]
        short DSTHour { get; set; }
        [DispId(3)]
        short DSTMonth { get; set; }
        [DispId(4)]
        short StandardDay { get; set; }
        [DispId(5)]
        short StandardHour { get; set; }
        [DispId(6)]
        short StandardMonth { get; set; }
    }
    [ComImport, Guid("3F24CC7A-134C-4940-8086-88626211BE57")]
    public interface Device8kClock : IDevice8kClock { }

    /// <summary>
    /// Combo1, PeakSF and Profiler share many member names but not positions. SensorChannel is
    /// DispId 4 in Combo1 and Profiler but 1 in PeakSF, and VelocityMaximum is 20 in Combo1, 17 in
    /// PeakSF and 19 in Profiler. A value moved between them must go member by member through each
    /// interface.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("949C762E-2319-492D-AA8E-910114E976E2")]
    public interface IDevice8kCombo1 {
        [DispId(1)]
        float PressureElectronicOffset { get; set; }
        [DispId(2)]
        bool PressureEnable { get; set; }
        [DispId(3)]
        bool PressureStoreData { get; set; }
        [DispId(4)]
        short SensorChannel { get; set; }
        [DispId(5)]
        float SensorPhysicalOffset { get; set; }
        [DispId(6)]
        short TemperatureSensor { get; set; }
        [DispId(7)]
        bool TemperatureStoreData { get; set; }
        [DispId(8)]
        short UltrasonicDacGain { get; set; }
        [DispId(9)]
        short UltrasonicDeadband { get; set; }
        [DispId(10)]
        float UltrasonicElectronicOffset { get; set; }
        [DispId(11)]
        bool UltrasonicEnable { get; set; }
        [DispId(12)]
        short UltrasonicPingAmplitude { get; set; }
        [DispId(13)]
        bool UltrasonicStoreData { get; set; }
        [DispId(14)]
        short VelocityCrossCheckGain { get; set; }
        [DispId(15)]
        short VelocityDacGain { get; set; }
        [DispId(16)]
        short VelocityDirection { get; set; }
        [DispId(17)]
        bool VelocityEnable { get; set; }
        [DispId(18)]
        short VelocityFlowType { get; set; }
        [DispId(19)]
        short VelocityFrequency { get; set; }
        [DispId(20)]
        float VelocityMaximum { get; set; }
        [DispId(21)]
        short VelocityPingAmplitude { get; set; }
        [DispId(22)]
        short VelocitySensitivity { get; set; }
        [DispId(23)]
        bool VelocityStoreData { get; set; }
    }
    [ComImport, Guid("949C762E-2319-492D-AA8E-910114E976E2")]
    public interface Device8kCombo1 : IDevice8kCombo1 { }

    [ComImport, TypeLibType((short) 4160), Guid("3EAB666A-EA60-4256-8D5A-E172B44DB31D")]
    public interface IDevice8kFtpDiag {
        [DispId(1)]
        string Address { get; set; }
        [DispId(2)]
        string Folder { get; set; }
        [DispId(3)]
        int Interval { get; set; }
        [DispId(4)]
        string Password { get; set; }
        [DispId(5)]
        string Username { get; set; }
    }
    [ComImport, Guid("3EAB666A-EA60-4256-8D5A-E172B44DB31D")]
    public interface Device8kFtpDiag : IDevice8kFtpDiag, _IDevice8kFtpDiagEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("728C651B-3BC7-4E5E-81C4-50261675D7FE")]
    public interface IDevice8kModem {
        [DispId(1)]
        bool EnableDebug { get; set; }
        /// <summary>
        /// get_Parameter is an indexed read-only property written as a method, so C# calls it as
        /// get_Parameter(i). It has no setter and takes one vtable slot after EnableDebug's get and
        /// set.
        /// </summary>
        [DispId(2)]
        string get_Parameter([In] int Index);
    }
    [ComImport, Guid("728C651B-3BC7-4E5E-81C4-50261675D7FE")]
    public interface Device8kModem : IDevice8kModem, _IDevice8kModemEvents_Event { }

    /// <summary>
    /// This interface has five Recipient and RecipientType members where IDevice6kNotification has
    /// three. The SMTP members and the text members are strings marshalled as BSTRs.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("0B4BE28D-139D-4661-B379-31CE67E54C87")]
    public interface IDevice8kNotification {
        [DispId(1)]
        bool CheckInEnable { get; set; }
        [DispId(2)]
        short CheckInHour { get; set; }
        [DispId(3)]
        string EmailAddress { get; set; }
        [DispId(4)]
        string HighHighRtnText { get; set; }
        [DispId(5)]
        string HighHighText { get; set; }
        [DispId(6)]
        string HighLevelRtnText { get; set; }
        [DispId(7)]
        string HighLevelText { get; set; }
        [DispId(8)]
        string LowBatteryText { get; set; }
        [DispId(9)]
        string LowFlowRtnText { get; set; }
        [DispId(10)]
        string LowFlowText { get; set; }
        [DispId(11)]
        string LowLevelRtnText { get; set; }
        [DispId(12)]
        string LowLevelText { get; set; }
        [DispId(13)]
        string Recipient1 { get; set; }
        [DispId(14)]
        string Recipient2 { get; set; }
        [DispId(15)]
        string Recipient3 { get; set; }
        [DispId(16)]
        string Recipient4 { get; set; }
        [DispId(17)]
        string Recipient5 { get; set; }
        [DispId(18)]
        short RecipientType1 { get; set; }
        [DispId(19)]
        short RecipientType2 { get; set; }
        [DispId(20)]
        short RecipientType3 { get; set; }
        [DispId(21)]
        short RecipientType4 { get; set; }
        [DispId(22)]
        short RecipientType5 { get; set; }
        [DispId(23)]
        string SmtpPassword { get; set; }
        [DispId(24)]
        string SmtpServer { get; set; }
        [DispId(25)]
        string SmtpUsername { get; set; }
    }
    [ComImport, Guid("0B4BE28D-139D-4661-B379-31CE67E54C87")]
    public interface Device8kNotification : IDevice8kNotification, _IDevice8kNotificationEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("6DF006FE-1091-42B9-84F8-5621BE26335B")]
    public interface IDevice8kPeakSF {
        [DispId(1)]
        short SensorChannel { get; set; }
        [DispId(2)]
        float SensorPhysicalOffset { get; set; }
        [DispId(3)]
        short TemperatureSensor { get; set; }
        [DispId(4)]
        bool TemperatureStoreData { get; set; }
        [DispId(5)]
        short UltrasonicDacGain { get; set; }
        [DispId(6)]
        short UltrasonicDeadband { get; set; }
        [DispId(7)]
        float UltrasonicElectronicOffset { get; set; }
        [DispId(8)]
        bool UltrasonicEnable { get; set; }
        [DispId(9)]
        short UltrasonicPingAmplitude { get; set; }
        [DispId(10)]
        bool UltrasonicStoreData { get; set; }
        [DispId(11)]
        short VelocityCrossCheckGain { get; set; }
        [DispId(12)]
        short VelocityDacGain { get; set; }
        [DispId(13)]
        short VelocityDirection { get; set; }
        [DispId(14)]
        bool VelocityEnable { get; set; }
        [DispId(15)]
        short VelocityFlowType { get; set; }
        [DispId(16)]
        short VelocityFrequency { get; set; }
        [DispId(17)]
        float VelocityMaximum { get; set; }
        [DispId(18)]
        short VelocityPingAmplitude { get; set; }
        [DispId(19)]
        short VelocitySensitivity { get; set; }
        [DispId(20)]
        bool VelocityStoreData { get; set; }
    }
    [ComImport, Guid("6DF006FE-1091-42B9-84F8-5621BE26335B")]
    public interface Device8kPeakSF : IDevice8kPeakSF { }

    [ComImport, TypeLibType((short) 4160), Guid("F8EC446A-1DC5-44E4-B799-6A526DC0AD55")]
    public interface IDevice8kProfiler {
        [DispId(1)]
        float PressureElectronicOffset { get; set; }
        [DispId(2)]
        bool PressureEnable { get; set; }
        [DispId(3)]
        bool PressureStoreData { get; set; }
        [DispId(4)]
        short SensorChannel { get; set; }
        [DispId(5)]
        float SensorPhysicalOffset { get; set; }
        [DispId(6)]
        short TemperatureSensor { get; set; }
        [DispId(7)]
        bool TemperatureStoreData { get; set; }
        [DispId(8)]
        short UltrasonicDacGain { get; set; }
        [DispId(9)]
        short UltrasonicDeadband { get; set; }
        [DispId(10)]
        float UltrasonicElectronicOffset { get; set; }
        [DispId(11)]
        bool UltrasonicEnable { get; set; }
        [DispId(12)]
        short UltrasonicPingAmplitude { get; set; }
        [DispId(13)]
        bool UltrasonicStoreData { get; set; }
        [DispId(14)]
        short VelocityCrossCheckGain { get; set; }
        [DispId(15)]
        short VelocityDacGain { get; set; }
        [DispId(16)]
        short VelocityDirection { get; set; }
        [DispId(17)]
        bool VelocityEnable { get; set; }
        [DispId(18)]
        short VelocityFlowType { get; set; }
        [DispId(19)]
        float VelocityMaximum { get; set; }
        [DispId(20)]
        float VelocityMinimum { get; set; }
        [DispId(21)]
        short VelocityPingAmplitude { get; set; }
        [DispId(22)]
        bool VelocityStoreData { get; set; }
        /// <summary>
        /// VelocityMinimum and VelocityTransducer appear only here among the three sensor
        /// interfaces. VelocityFrequency and VelocitySensitivity, present on Combo1 and PeakSF, are
        /// absent here.
        /// </summary>
        [DispId(23)]
        short VelocityTransducer { get; set; }
    }
    [ComImport, Guid("F8EC446A-1DC5-44E4-B799-6A526DC0AD55")]
    public interface Device8kProfiler : IDevice8kProfiler, _IDevice8kProfilerEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("1BF3BD42-BC65-495A-9829-18DCB317704C")]
    public interface IDevice8kPush {
        [DispId(1)]
        string FtpFolder { get; set; }
        [DispId(2)]
        short FtpMode { get; set; }
        [DispId(3)]
        string FtpPassword { get; set; }
        [DispId(4)]
        string FtpSite { get; set; }
        [DispId(5)]
        string FtpUsername { get; set; }
        [DispId(6)]
        int Interval { get; set; }
        [DispId(7)]
        short Mode { get; set; }
    }
    [ComImport, Guid("1BF3BD42-BC65-495A-9829-18DCB317704C")]
    public interface Device8kPush : IDevice8kPush, _IDevice8kPushEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("DADF41B4-EB25-45D1-90E0-C8963065702F")]
    public interface IDevice8kSurcharge {
        [DispId(1)]
        float Blanking { get; set; }
        [DispId(2)]
        bool DisableCapacitance { get; set; }
        [DispId(3)]
        float ElectronicOffset { get; set; }
        [DispId(4)]
        short Frequency { get; set; }
        [DispId(5)]
        short GainControl { get; set; }
        [DispId(6)]
        float ManholeDepth { get; set; }
        [DispId(7)]
        float MarchTemperature { get; set; }
        [DispId(8)]
        float PhysicalOffset { get; set; }
        [DispId(9)]
        short Power { get; set; }
        [DispId(10)]
        bool PressureStore { get; set; }
        [DispId(11)]
        short SensorChannel { get; set; }
        [DispId(12)]
        float SeptemberTemperature { get; set; }
        [DispId(13)]
        short Spare4 { get; set; }
        [DispId(14)]
        short Spare5 { get; set; }
        [DispId(15)]
        float SurchargeThreshold { get; set; }
        /// <summary>
        /// TemperatureSensor is a short, as on IDevice5kTemperature, Combo1, PeakSF and Profiler,
        /// but its DispId differs: 16 here and 1, 6, 3 and 6 on those interfaces.
        /// </summary>
        [DispId(16)]
        short TemperatureSensor { get; set; }
    }
    [ComImport, Guid("DADF41B4-EB25-45D1-90E0-C8963065702F")]
    public interface Device8kSurcharge : IDevice8kSurcharge, _IDevice8kSurchargeEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("69946813-BE97-47EF-964C-0DD581E8D411")]
    public interface IDevice9kAlarm {
        [DispId(1)]
        bool BatteryLowEnable { get; set; }
        [DispId(2)]
        float BatteryLowThreshold { get; set; }
        [DispId(3)]
        bool FullPipeEnable { get; set; }
        [DispId(4)]
        float FullPipeThreshold { get; set; }
        [DispId(5)]
        bool HighHighEnable { get; set; }
        [DispId(6)]
        float HighHighThreshold { get; set; }
        [DispId(7)]
        bool HighLevelEnable { get; set; }
        [DispId(8)]
        float HighLevelThreshold { get; set; }
        [DispId(9)]
        bool LowLevelEnable { get; set; }
        [DispId(10)]
        float LowLevelThreshold { get; set; }
        [DispId(11)]
        bool OverflowEnable { get; set; }
        [DispId(12)]
        bool TiltEnable { get; set; }
        [DispId(13)]
        float TiltThreshold { get; set; }
        /// <summary>
        /// UnidepthsToAverage is a short at DispId 14 here and at DispId 23 on IDeviceMLI.
        /// </summary>
        [DispId(14)]
        short UnidepthsToAverage { get; set; }
    }
    [ComImport, Guid("69946813-BE97-47EF-964C-0DD581E8D411")]
    public interface Device9kAlarm : IDevice9kAlarm, _IDevice9kAlarmEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("FD79FB04-FF97-4982-B6EA-2864A2BEAD09")]
    public interface IDevice9kClock {
        [DispId(1)]
        bool EnableDST { get; set; }
        /// <summary>
        /// TimeZone is a string here, whereas ILif.TimeZoneOffset is an int. IDevice8kClock gives
        /// its DST and Standard month, day and hour as separate shorts.
        /// </summary>
        [DispId(2)]
        string TimeZone { get; set; }
    }
    [ComImport, Guid("FD79FB04-FF97-4982-B6EA-2864A2BEAD09")]
    public interface Device9kClock : IDevice9kClock, _IDevice9kClockEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("BAB61586-8487-4AF8-9F84-7A05017BBFCB")]
    public interface IDevice9kRain {
        [DispId(1)]
        bool AlarmEnable { get; set; }
        [DispId(2)]
        float AlarmReturnToNormal { get; set; }
        [DispId(3)]
        float AlarmThreshold { get; set; }
        [DispId(4)]
        int IntensityInterval { get; set; }
        [DispId(5)]
        bool LogIntensity { get; set; }
        [DispId(6)]
        bool LogUKIntensity { get; set; }
        [DispId(7)]
        bool LoggingMode { get; set; }
        [DispId(8)]
        float RainPerTip { get; set; }
    }
    [ComImport, Guid("BAB61586-8487-4AF8-9F84-7A05017BBFCB")]
    public interface Device9kRain : IDevice9kRain, _IDevice9kRainEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("15F3EC5A-A5DA-4677-B348-4AA245B0BBD3")]
    public interface IDeviceMLI {
        [DispId(1)]
        short AutoPressureCal { get; set; }
        [DispId(2)]
        bool CrossCheckDepth { get; set; }
        [DispId(3)]
        float CrossCheckDepthTolerance { get; set; }
        [DispId(4)]
        bool CrossCheckVelocity { get; set; }
        [DispId(5)]
        float CrossCheckVelocityTolerance { get; set; }
        [DispId(6)]
        float DdrThreshold { get; set; }
        [DispId(7)]
        short Delay { get; set; }
        [DispId(8)]
        short DepthComboSensor { get; set; }
        [DispId(9)]
        float DepthThreshold1 { get; set; }
        [DispId(10)]
        float DepthThreshold2 { get; set; }
        [DispId(11)]
        short DualDataRate { get; set; }
        [DispId(12)]
        short Holidays { get; set; }
        [DispId(13)]
        short LowFlowAlarm { get; set; }
        [DispId(14)]
        short PercentLoss { get; set; }
        [DispId(15)]
        string PhoneNumber { get; set; }
        [DispId(16)]
        float RainTotal { get; set; }
        [DispId(17)]
        short ReadingsToAverage { get; set; }
        [DispId(18)]
        short SamplesPerWakeup { get; set; }
        [DispId(19)]
        short Sampling { get; set; }
        [DispId(20)]
        short Scada { get; set; }
        [DispId(21)]
        short StoreAverageUnidepth { get; set; }
        [DispId(22)]
        float Trigger { get; set; }
        [DispId(23)]
        short UnidepthsToAverage { get; set; }
        [DispId(24)]
        short UnitOfTime { get; set; }
        [DispId(25)]
        short VelocityComboSensor { get; set; }
        [DispId(26)]
        short VelocityEditing { get; set; }
        [DispId(27)]
        short WetRecovery { get; set; }
        /// <summary>
        /// TypicalDay is a parameterized property split into get_TypicalDay and set_TypicalDay.
        /// Both carry DispId 28 because IDispatch tells a read from a write by its invoke flags,
        /// not by id. Each takes Weekday and Index, and the setter's last argument pVal is the
        /// value written, so set_TypicalDay(true, 3, 1.5f) writes 1.5 at Weekday true, Index 3.
        /// </summary>
        [DispId(28)]
        float get_TypicalDay([In] bool Weekday, [In] short Index);
        /// <summary>
        /// The setter takes the vtable slot right after the getter, so the two must stay adjacent
        /// and in this order.
        /// </summary>
        [DispId(28)]
        void set_TypicalDay([In] bool Weekday, [In] short Index, [In] float pVal);
    }
    [ComImport, Guid("15F3EC5A-A5DA-4677-B348-4AA245B0BBD3")]
    public interface DeviceMLI : IDeviceMLI, _IDeviceMLIEvents_Event { }

    [ComImport, TypeLibType((short) 4160), Guid("C50A8F0F-D9B9-4886-A171-1AA73C274386")]
    public interface IDeviceX6Flow {
        /// <summary>
        /// DepthType, FlowType and VelocityType are shorts with no enum here, so their meanings
        /// rest on the library's numbering.
        /// </summary>
        [DispId(1)]
        short DepthType { get; set; }
        [DispId(2)]
        short FlowType { get; set; }
        [DispId(3)]
        bool StoreData { get; set; }
        [DispId(4)]
        short VelocityType { get; set; }
    }
    /// <summary>
    /// DeviceX6Flow is the only X6 interface in this file and the only one here that inherits an X6
    /// _Event interface.
    /// </summary>
    [ComImport, Guid("C50A8F0F-D9B9-4886-A171-1AA73C274386")]
    public interface DeviceX6Flow : IDeviceX6Flow, _IDeviceX6FlowEvents_Event { }
}

namespace GARVOVAN.FileIO.Downloader {
    /// <summary>
    /// The library's downloader. The program names only its namespace.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("1AC2FB06-661A-4E32-A23D-32A19E3D2B5D")]
    public interface IDownloader { }
}
