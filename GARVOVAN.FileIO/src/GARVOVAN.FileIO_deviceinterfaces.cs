/*
 * Declares managed views of COM interfaces exposed by device configuration objects, one interface
 * per device kind or module. Each interface has a fixed GUID, and TypeLibType(4160) combines the
 * dual and dispatchable type-library flags. Callers obtain these interfaces by casting a COM
 * object; the runtime then routes each call through the interface's vtable in declaration order.
 * Indexed settings appear as get_/set_ method pairs that share one DispId, while plain settings
 * are ordinary properties. Member order, parameter types and DispIds must match the registered
 * type library, so reordering or retyping a member can silently call the wrong slot or marshal the
 * wrong size.
 */
namespace GARVOVAN.FileIO;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Settings for the 5k MLI kind. With no InterfaceType attribute, a ComImport interface is treated
/// as dual, so the position of each member after the IDispatch slots selects the native method.
/// Inserting a member above another shifts every later call.
/// </summary>
[ComImport]
[TypeLibType(4160)]
[Guid("AD3B070C-B76F-4E98-9EC7-48EEF04F057B")]
public interface IDevice5kMLI
{
    /// <summary>
    /// A getter and a setter with the same DispId together form one indexed COM property. Over
    /// late-bound IDispatch, the DispId plus the get/put invoke flag picks the accessor. The short
    /// Index selects which trigger entry is read or written.
    /// </summary>
    [DispId(2)]
    bool get_BasicTriggerEnable(short Index);
    [DispId(2)]
    void set_BasicTriggerEnable(short Index, [In] bool pVal);
    [DispId(3)]
    float get_BasicTriggerThresholdOn(short Index);
    [DispId(3)]
    void set_BasicTriggerThresholdOn(short Index, [In] float pVal);
    [DispId(4)]
    float get_BasicTriggerThresholdOff(short Index);
    [DispId(4)]
    void set_BasicTriggerThresholdOff(short Index, [In] float pVal);
    [DispId(5)]
    bool get_BasicTriggerMore(short Index);
    [DispId(5)]
    void set_BasicTriggerMore(short Index, [In] bool pVal);
    /// <summary>
    /// This indexed property takes two keys: the Weekday flag picks one of two tables, and Index
    /// selects the entry within that table.
    /// </summary>
    [DispId(20)]
    float get_TypicalDay(bool Weekday, short Index);
    [DispId(20)]
    void set_TypicalDay(bool Weekday, short Index, [In] float pVal);
    [DispId(21)]
    float get_PipeCurve(short Index);
    [DispId(21)]
    void set_PipeCurve(short Index, [In] float pVal);
    /// <summary>
    /// Non-indexed settings are declared as C# properties. Each one still takes a get and a put
    /// vtable slot, in that order, at its position in the list.
    /// </summary>
    [DispId(22)]
    float DdrThreshold { get; set; }
    [DispId(23)]
    bool DialOutEnable { get; set; }
    [DispId(24)]
    int DialOutInterval { get; set; }
    /// <summary>
    /// A string property is marshalled as a BSTR by default in COM interop.
    /// </summary>
    [DispId(25)]
    string DialOutPhoneNumber { get; set; }
    [DispId(26)]
    short DialOutRetries { get; set; }
    /// <summary>
    /// This property is a short here but an int in IDevice6kMLI. The declared width must match the
    /// type library of each interface and must not be unified.
    /// </summary>
    [DispId(27)]
    short DualDataRate { get; set; }
    [DispId(28)]
    bool FlowLossEnable { get; set; }
    [DispId(29)]
    short FlowLossEntity { get; set; }
    [DispId(30)]
    bool FlowLossMore { get; set; }
    [DispId(31)]
    float FlowLossPercentageLoss { get; set; }
    [DispId(32)]
    short FlowLossWetRecovery { get; set; }
    [DispId(33)]
    short FlowsToAverage { get; set; }
    [DispId(34)]
    bool Holidays { get; set; }
    [DispId(35)]
    bool PreLoadPipeCurve { get; set; }
    [DispId(36)]
    bool PressureCalibration { get; set; }
    [DispId(37)]
    bool SamplerEnable { get; set; }
    [DispId(38)]
    short SamplerEntity { get; set; }
    [DispId(39)]
    float SamplerFPQuantityThreshold { get; set; }
    [DispId(40)]
    short SamplerFPQuantityType { get; set; }
    [DispId(41)]
    short SamplerMode { get; set; }
    [DispId(42)]
    bool SamplerMore { get; set; }
    [DispId(43)]
    short SamplerNumBottles { get; set; }
    [DispId(44)]
    float SamplerPulseWidth { get; set; }
    [DispId(45)]
    float SamplerThresholdOff { get; set; }
    [DispId(46)]
    float SamplerThresholdOn { get; set; }
    [DispId(47)]
    bool StoreAverageUnidepth { get; set; }
    [DispId(48)]
    short UnidepthsToAverage { get; set; }
    /// <summary>
    /// This indexed pair carries the highest DispId in the interface and sits last, so its two
    /// slots come after every property above.
    /// </summary>
    [DispId(49)]
    short get_BasicTriggerEntity([In] short Index);
    [DispId(49)]
    void set_BasicTriggerEntity([In] short Index, [In] short pVal);
}

/// <summary>
/// Per-index float switch settings for the 6k float kind. Each index addresses one float input.
/// </summary>
[ComImport]
[TypeLibType(4160)]
[Guid("867E72B2-3928-40E3-9F82-8DFA0CD63284")]
public interface IDevice6kFloat
{
    [DispId(2)]
    bool get_FloatEnable(short Index);
    [DispId(2)]
    void set_FloatEnable(short Index, [In] bool pVal);
    [DispId(3)]
    short get_Debounce(short Index);
    [DispId(3)]
    void set_Debounce(short Index, [In] short pVal);
    [DispId(4)]
    float get_Elevation(short Index);
    [DispId(4)]
    void set_Elevation(short Index, [In] float pVal);
    /// <summary>
    /// Only a get_ method is declared for AlarmType here. Because it is the last member, it takes
    /// the final vtable slot of this interface.
    /// </summary>
    [DispId(5)]
    short get_AlarmType([In] short Index);
}

/// <summary>
/// Settings for the 6k MLI kind, laid out like IDevice5kMLI but with its own GUID and DispIds. It
/// has no dial-out or "More" flag properties after the trigger pairs, so every later DispId is
/// lower.
/// </summary>
[ComImport]
[TypeLibType(4160)]
[Guid("7D3939DC-9A42-447A-965B-C66C90B6F119")]
public interface IDevice6kMLI
{
    [DispId(2)]
    bool get_BasicTriggerEnable(short Index);
    [DispId(2)]
    void set_BasicTriggerEnable(short Index, [In] bool pVal);
    [DispId(3)]
    float get_BasicTriggerThresholdOn(short Index);
    [DispId(3)]
    void set_BasicTriggerThresholdOn(short Index, [In] float pVal);
    [DispId(4)]
    float get_BasicTriggerThresholdOff(short Index);
    [DispId(4)]
    void set_BasicTriggerThresholdOff(short Index, [In] float pVal);
    [DispId(5)]
    bool get_BasicTriggerMore(short Index);
    [DispId(5)]
    void set_BasicTriggerMore(short Index, [In] bool pVal);
    /// <summary>
    /// Members with the same name use different DispIds in the two MLI interfaces, 16 here and 20
    /// in 5k. A late-bound lookup by name must resolve against the right interface.
    /// </summary>
    [DispId(16)]
    float get_TypicalDay(bool Weekday, short Index);
    [DispId(16)]
    void set_TypicalDay(bool Weekday, short Index, [In] float pVal);
    [DispId(17)]
    float get_PipeCurve(short Index);
    [DispId(17)]
    void set_PipeCurve(short Index, [In] float pVal);
    [DispId(18)]
    float DdrThreshold { get; set; }
    /// <summary>
    /// This is an int here, while IDevice5kMLI declares it as a short.
    /// </summary>
    [DispId(19)]
    int DualDataRate { get; set; }
    [DispId(20)]
    bool FlowLossEnable { get; set; }
    [DispId(21)]
    short FlowLossEntity { get; set; }
    [DispId(22)]
    float FlowLossPercentageLoss { get; set; }
    [DispId(23)]
    short FlowLossWetRecovery { get; set; }
    [DispId(24)]
    short FlowsToAverage { get; set; }
    [DispId(25)]
    bool Holidays { get; set; }
    [DispId(26)]
    bool PressureCalibration { get; set; }
    [DispId(27)]
    bool SamplerEnable { get; set; }
    [DispId(28)]
    short SamplerEntity { get; set; }
    [DispId(29)]
    float SamplerFPQuantityThreshold { get; set; }
    [DispId(30)]
    short SamplerFPQuantityType { get; set; }
    [DispId(31)]
    short SamplerMode { get; set; }
    [DispId(32)]
    short SamplerNumBottles { get; set; }
    /// <summary>
    /// This is a short here, while IDevice5kMLI declares it as a float.
    /// </summary>
    [DispId(33)]
    short SamplerPulseWidth { get; set; }
    [DispId(34)]
    float SamplerThresholdOff { get; set; }
    [DispId(35)]
    float SamplerThresholdOn { get; set; }
    [DispId(36)]
    bool StoreAverageUnidepth { get; set; }
    [DispId(37)]
    short UnidepthsToAverage { get; set; }
    /// <summary>
    /// Declared as a getter only, and it occupies the last slot of this interface.
    /// </summary>
    [DispId(38)]
    short get_BasicTriggerEntity([In] short Index);
}

/// <summary>
/// Wet-well and pump-table settings for the 6k pump kind. The wet-well tables are indexed by entry,
/// and the pump tables by both pump and entry.
/// </summary>
[ComImport]
[Guid("E7AA7FD9-6A0D-4F9F-BDC5-60AF88C36927")]
[TypeLibType(4160)]
public interface IDevice6kPump
{
    [DispId(5)]
    float get_WetWellDepth(short Index);
    [DispId(5)]
    void set_WetWellDepth(short Index, [In] float pVal);
    [DispId(6)]
    float get_WetWellVolume(short Index);
    [DispId(6)]
    void set_WetWellVolume(short Index, [In] float pVal);
    /// <summary>
    /// The first key selects the pump and the second selects a row in that pump's table. Depth and
    /// rate rows with the same pair of keys belong together.
    /// </summary>
    [DispId(8)]
    float get_PumpWetWellDepth(short Pump, short Index);
    [DispId(8)]
    void set_PumpWetWellDepth(short Pump, short Index, [In] float pVal);
    [DispId(9)]
    float get_PumpRate(short Pump, short Index);
    [DispId(9)]
    void set_PumpRate(short Pump, short Index, [In] float pVal);
    /// <summary>
    /// PumpNumEntries is indexed by pump alone and holds the row count for that pump's table.
    /// </summary>
    [DispId(10)]
    short get_PumpNumEntries(short Pump);
    [DispId(10)]
    void set_PumpNumEntries(short Pump, [In] short pVal);
    [DispId(11)]
    float LevelPumpOff { get; set; }
    /// <summary>
    /// MaxPumpTables, MaxPumps and MaxTableEntries are declared with both get and set accessors,
    /// like every other property here.
    /// </summary>
    [DispId(12)]
    short MaxPumpTables { get; set; }
    [DispId(13)]
    short MaxPumps { get; set; }
    [DispId(14)]
    short MaxTableEntries { get; set; }
    [DispId(15)]
    short NumPumps { get; set; }
    [DispId(16)]
    bool WetWellLevelEnable { get; set; }
    [DispId(17)]
    short WetWellNumEntries { get; set; }
    /// <summary>
    /// LevelPumpOn is indexed and declared with a getter only, unlike the non-indexed LevelPumpOff
    /// property above.
    /// </summary>
    [DispId(18)]
    float get_LevelPumpOn([In] short Index);
}

/// <summary>
/// Per-channel analog register mappings for the 8k kind. Unlike the other interfaces, its indexes
/// are int rather than short, and a short argument would not match the marshalled signature.
/// </summary>
[ComImport]
[Guid("13D29799-BFB6-4402-9DB7-5EF07AAC89E1")]
[TypeLibType(4160)]
public interface IDevice8kAnalog
{
    [DispId(2)]
    short get_ReadWrite(int Index);
    [DispId(2)]
    void set_ReadWrite(int Index, [In] short pVal);
    [DispId(3)]
    short get_Style(int Index);
    [DispId(3)]
    void set_Style(int Index, [In] short pVal);
    /// <summary>
    /// The minimum and maximum registers are int values, while the minimum and maximum variables
    /// further down are float values for the same index.
    /// </summary>
    [DispId(4)]
    int get_MinimumRegister(int Index);
    [DispId(4)]
    void set_MinimumRegister(int Index, [In] int pVal);
    [DispId(5)]
    int get_MaximumRegister(int Index);
    [DispId(5)]
    void set_MaximumRegister(int Index, [In] int pVal);
    [DispId(6)]
    short get_TritonRegister(int Index);
    [DispId(6)]
    void set_TritonRegister(int Index, [In] short pVal);
    [DispId(7)]
    float get_MinimumVariable(int Index);
    [DispId(7)]
    void set_MinimumVariable(int Index, [In] float pVal);
    [DispId(8)]
    float get_MaximumVariable(int Index);
    [DispId(8)]
    void set_MaximumVariable(int Index, [In] float pVal);
    [DispId(9)]
    short get_ModuleRegister(int Index);
    [DispId(9)]
    void set_ModuleRegister(int Index, [In] short pVal);
    [DispId(10)]
    bool get_StoreData(int Index);
    [DispId(10)]
    void set_StoreData(int Index, [In] bool pVal);
    /// <summary>
    /// ModbusID is declared with a getter only, as the last slot.
    /// </summary>
    [DispId(11)]
    short get_ModbusID([In] int Index);
}

/// <summary>
/// Combo sensor settings for the 8k kind, grouping ultrasonic, pressure, temperature, velocity and
/// downward-velocity options. Only the ultrasonic offsets are indexed.
/// </summary>
[ComImport]
[Guid("046D2E89-7DF3-4178-9825-679E981AB028")]
[TypeLibType(4160)]
public interface IDevice8kCombo3
{
    /// <summary>
    /// The offsets pair comes first in this interface, so its two slots precede every property
    /// below.
    /// </summary>
    [DispId(9)]
    float get_UltrasonicOffsets([In] short Index);
    [DispId(9)]
    void set_UltrasonicOffsets([In] short Index, [In] float pVal);
    [DispId(10)]
    short DownwardVelocityCoefficientA { get; set; }
    [DispId(11)]
    short DownwardVelocityCoefficientB { get; set; }
    [DispId(12)]
    short DownwardVelocityCrossCheckGain { get; set; }
    [DispId(13)]
    short DownwardVelocityDacGain { get; set; }
    [DispId(14)]
    short DownwardVelocityDirection { get; set; }
    [DispId(15)]
    short DownwardVelocityDuration { get; set; }
    [DispId(16)]
    bool DownwardVelocityEnable { get; set; }
    [DispId(17)]
    short DownwardVelocityFrequency { get; set; }
    [DispId(18)]
    float DownwardVelocityMaximum { get; set; }
    [DispId(19)]
    short DownwardVelocityPingAmplitude { get; set; }
    [DispId(20)]
    short DownwardVelocitySensitivity { get; set; }
    [DispId(21)]
    bool DownwardVelocityStoreData { get; set; }
    /// <summary>
    /// The pressure settings are an electronic offset as a float plus enable and store flags.
    /// </summary>
    [DispId(22)]
    float PressureElectronicOffset { get; set; }
    [DispId(23)]
    bool PressureEnable { get; set; }
    [DispId(24)]
    bool PressureStoreData { get; set; }
    [DispId(25)]
    short SensorChannel { get; set; }
    [DispId(26)]
    float SensorPhysicalOffset { get; set; }
    [DispId(27)]
    short TemperatureSensor { get; set; }
    [DispId(28)]
    bool TemperatureStoreData { get; set; }
    [DispId(29)]
    short UltrasonicDacGain { get; set; }
    [DispId(30)]
    bool UltrasonicDisableSurchargeDetection { get; set; }
    [DispId(31)]
    bool UltrasonicEnable { get; set; }
    [DispId(32)]
    short UltrasonicMode { get; set; }
    [DispId(33)]
    bool UltrasonicStoreData { get; set; }
    [DispId(34)]
    short VelocityDacGain { get; set; }
    [DispId(35)]
    short VelocityDirection { get; set; }
    [DispId(36)]
    bool VelocityEnable { get; set; }
    [DispId(37)]
    short VelocityFlowType { get; set; }
    [DispId(38)]
    short VelocityFrequency { get; set; }
    [DispId(39)]
    float VelocityMaximum { get; set; }
    [DispId(40)]
    short VelocityPingAmplitude { get; set; }
    [DispId(41)]
    short VelocitySensitivity { get; set; }
    [DispId(42)]
    bool VelocityStoreData { get; set; }
}

/// <summary>
/// Ultrasonic-only settings for the 8k kind. Its member names overlap part of IDevice8kCombo3, but
/// the GUID, DispIds and slot positions differ, so one interface cannot be cast or used in place of
/// the other.
/// </summary>
[ComImport]
[Guid("7FB9D43D-0BEE-4E64-ADC4-FACEFFDF6524")]
[TypeLibType(4160)]
public interface IDevice8kUltra
{
    [DispId(10)]
    float get_UltrasonicOffsets([In] short Index);
    [DispId(10)]
    void set_UltrasonicOffsets([In] short Index, [In] float pVal);
    [DispId(11)]
    short SensorChannel { get; set; }
    [DispId(12)]
    float SensorPhysicalOffset { get; set; }
    [DispId(13)]
    short TemperatureSensor { get; set; }
    [DispId(14)]
    bool TemperatureStoreData { get; set; }
    [DispId(15)]
    short UltrasonicDacGain { get; set; }
    [DispId(16)]
    bool UltrasonicDisableSurchargeDetection { get; set; }
    [DispId(17)]
    bool UltrasonicEnable { get; set; }
    [DispId(18)]
    short UltrasonicMode { get; set; }
    [DispId(19)]
    bool UltrasonicStoreData { get; set; }
}

/// <summary>
/// Per-index analog and digital input/output settings for the 8k XIO module. Every indexed member
/// takes a short index.
/// </summary>
[ComImport]
[Guid("A48EB0C1-7DD9-42F9-B116-9D8B416CCFBD")]
[TypeLibType(4160)]
public interface IDevice8kXIO
{
    [DispId(2)]
    float get_AnalogInputMinimum(short Index);
    [DispId(2)]
    void set_AnalogInputMinimum(short Index, [In] float pVal);
    [DispId(3)]
    float get_AnalogInputMaximum(short Index);
    [DispId(3)]
    void set_AnalogInputMaximum(short Index, [In] float pVal);
    [DispId(4)]
    bool get_AnalogInputStoreData(short Index);
    [DispId(4)]
    void set_AnalogInputStoreData(short Index, [In] bool pVal);
    [DispId(5)]
    short get_AnalogOutputEntity(short Index);
    [DispId(5)]
    void set_AnalogOutputEntity(short Index, [In] short pVal);
    [DispId(6)]
    float get_AnalogOutputMinimum(short Index);
    [DispId(6)]
    void set_AnalogOutputMinimum(short Index, [In] float pVal);
    [DispId(7)]
    float get_AnalogOutputMaximum(short Index);
    [DispId(7)]
    void set_AnalogOutputMaximum(short Index, [In] float pVal);
    [DispId(8)]
    float get_AnalogOutputManual(short Index);
    [DispId(8)]
    void set_AnalogOutputManual(short Index, [In] float pVal);
    [DispId(9)]
    bool get_AnalogOutputEnableManual(short Index);
    [DispId(9)]
    void set_AnalogOutputEnableManual(short Index, [In] bool pVal);
    [DispId(10)]
    short get_DigitalInputEntity(short Index);
    [DispId(10)]
    void set_DigitalInputEntity(short Index, [In] short pVal);
    [DispId(11)]
    bool get_DigitalInputStoreData(short Index);
    [DispId(11)]
    void set_DigitalInputStoreData(short Index, [In] bool pVal);
    [DispId(12)]
    short get_DigitalOutputEntity(short Index);
    [DispId(12)]
    void set_DigitalOutputEntity(short Index, [In] short pVal);
    /// <summary>
    /// The average flag and the three store flags (min, max, avg) are separate indexed booleans,
    /// each with its own DispId and get/set slots.
    /// </summary>
    [DispId(13)]
    bool get_AnalogInputAverage(short Index);
    [DispId(13)]
    void set_AnalogInputAverage(short Index, [In] bool pVal);
    [DispId(14)]
    bool get_AnalogInputStoreMin(short Index);
    [DispId(14)]
    void set_AnalogInputStoreMin(short Index, [In] bool pVal);
    [DispId(15)]
    bool get_AnalogInputStoreMax(short Index);
    [DispId(15)]
    void set_AnalogInputStoreMax(short Index, [In] bool pVal);
    [DispId(16)]
    bool get_AnalogInputStoreAvg(short Index);
    [DispId(16)]
    void set_AnalogInputStoreAvg(short Index, [In] bool pVal);
    /// <summary>
    /// AnalogInputEntity is declared with a getter only. Unlike the other analog input members, it
    /// sits in the last slot of the interface rather than beside them.
    /// </summary>
    [DispId(17)]
    short get_AnalogInputEntity([In] short Index);
}
