/*
 * Declares managed wrappers for six COM classes that expose device settings. The classes hold no
 * code or state of their own: every member is extern, so the runtime forwards each call to the
 * underlying COM object. Constructing one of these classes asks COM to create the object whose
 * class identifier is given in its Guid attribute, so construction works only where that class is
 * registered. Plain settings are properties, while settings that take an index are split into get_
 * and set_ methods that share one dispatch identifier, as the read and write halves of one COM
 * property. Each class also names an event source interface through which the COM object raises
 * events to managed handlers.
 */
namespace GARVOVAN.FileIO
{
    using System.Runtime.InteropServices;
    
    
    
    /// <summary>
    /// ComImport with this Guid makes the identifier the key for activation.
    /// ClassInterfaceType.None means no extra class interface is generated, so callers reach
    /// members through the implemented interfaces or these extern declarations. The event string
    /// follows the ComSourceInterfaces format: each fully qualified interface name ends in a null
    /// character, and a second null ends the list, so another source interface would go before that
    /// final terminator.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("BA253B3E-7E81-4516-A9CB-707E65786D3C")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfacesAttribute("GARVOVAN.FileIO._IDevice6kMLIEvents\0\0")]
    public class Device6kMLIClass : IDevice6kMLI, Device6kMLI, _IDevice6kMLIEvents_Event {
        
        /// <summary>
        /// A get_ and a set_ with the same DispId are the two halves of one indexed COM property.
        /// For example, set_BasicTriggerEnable(1, true) is sent as a property put on dispatch id 2
        /// with index 1, and get_BasicTriggerEnable(1) reads the same entry back from id 2. The ids
        /// must match the type library of this class.
        /// </summary>
        [DispIdAttribute(2)]
        public virtual extern bool get_BasicTriggerEnable(short Index);
        
        /// <summary>
        /// The value being written comes last, after the index, following the COM rule that a
        /// property put takes its new value as the final argument.
        /// </summary>
        [DispIdAttribute(2)]
        public virtual extern void set_BasicTriggerEnable(short Index, bool pVal);

        [DispIdAttribute(3)]
        public virtual extern float get_BasicTriggerThresholdOn(short Index);
        
        [DispIdAttribute(3)]
        public virtual extern void set_BasicTriggerThresholdOn(short Index, float pVal);

        [DispIdAttribute(4)]
        public virtual extern float get_BasicTriggerThresholdOff(short Index);
        
        [DispIdAttribute(4)]
        public virtual extern void set_BasicTriggerThresholdOff(short Index, float pVal);

        [DispIdAttribute(5)]
        public virtual extern bool get_BasicTriggerMore(short Index);
        
        [DispIdAttribute(5)]
        public virtual extern void set_BasicTriggerMore(short Index, bool pVal);

        /// <summary>
        /// TypicalDay takes two keys, a bool and a short index, ahead of the value. Both are passed
        /// to COM in that order, so swapping them changes which entry is read or written.
        /// </summary>
        [DispIdAttribute(16)]
        public virtual extern float get_TypicalDay(bool Weekday, short Index);
        
        [DispIdAttribute(16)]
        public virtual extern void set_TypicalDay(bool Weekday, short Index, float pVal);

        [DispIdAttribute(17)]
        public virtual extern float get_PipeCurve(short Index);
        
        [DispIdAttribute(17)]
        public virtual extern void set_PipeCurve(short Index, float pVal);
        /// <summary>
        /// Scalar settings are ordinary properties. Reading calls the COM property get and
        /// assigning calls the property put, both under DispId 18 here, with float carried as a
        /// 4-byte single.
        /// </summary>
        [DispId(18)]
        public virtual extern float DdrThreshold { get; set; }
        /// <summary>
        /// DualDataRate is declared as a 32-bit int while most neighbouring settings are 16-bit
        /// short. The declared width must match the COM signature, because it decides how the
        /// argument is marshaled.
        /// </summary>
        [DispId(19)]
        public virtual extern int DualDataRate { get; set; }
        /// <summary>
        /// By default, bool in COM declarations like these is marshaled as VARIANT_BOOL, so true
        /// crosses as -1 and false as 0 rather than as a single byte.
        /// </summary>
        [DispId(20)]
        public virtual extern bool FlowLossEnable { get; set; }
        [DispId(21)]
        public virtual extern short FlowLossEntity { get; set; }
        [DispId(22)]
        public virtual extern float FlowLossPercentageLoss { get; set; }
        [DispId(23)]
        public virtual extern short FlowLossWetRecovery { get; set; }
        [DispId(24)]
        public virtual extern short FlowsToAverage { get; set; }
        [DispId(25)]
        public virtual extern bool Holidays { get; set; }
        [DispId(26)]
        public virtual extern bool PressureCalibration { get; set; }
        [DispId(27)]
        public virtual extern bool SamplerEnable { get; set; }
        [DispId(28)]
        public virtual extern short SamplerEntity { get; set; }
        [DispId(29)]
        public virtual extern float SamplerFPQuantityThreshold { get; set; }
        [DispId(30)]
        public virtual extern short SamplerFPQuantityType { get; set; }
        [DispId(31)]
        public virtual extern short SamplerMode { get; set; }
        [DispId(32)]
        public virtual extern short SamplerNumBottles { get; set; }
        [DispId(33)]
        public virtual extern short SamplerPulseWidth { get; set; }
        [DispId(34)]
        public virtual extern float SamplerThresholdOff { get; set; }
        [DispId(35)]
        public virtual extern float SamplerThresholdOn { get; set; }
        [DispId(36)]
        public virtual extern bool StoreAverageUnidepth { get; set; }
        [DispId(37)]
        public virtual extern short UnidepthsToAverage { get; set; }
        /// <summary>
        /// Only a getter is declared for this entry, so this class offers no way to write it. [In]
        /// on a by-value short matches the default direction and does not change marshaling.
        /// </summary>
        [DispId(38)]
        public virtual extern short get_BasicTriggerEntity([In] short Index);
    }

    /// <summary>
    /// Uses the same activation pattern as the MLI class, but with its own class identifier and
    /// event interface. Its DispIds form a separate numbering, so an id here says nothing about a
    /// member with the same id in another class.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("48DF26DD-8912-41A2-8A8D-94E0B36479EA")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfacesAttribute("GARVOVAN.FileIO._IDevice6kPumpEvents\0\0")]
    public class Device6kPumpClass : IDevice6kPump, Device6kPump, _IDevice6kPumpEvents_Event {
        
        [DispIdAttribute(5)]
        public virtual extern float get_WetWellDepth(short Index);
        
        [DispIdAttribute(5)]
        public virtual extern void set_WetWellDepth(short Index, float pVal);
        
        [DispIdAttribute(6)]
        public virtual extern float get_WetWellVolume(short Index);
        
        [DispIdAttribute(6)]
        public virtual extern void set_WetWellVolume(short Index, float pVal);

        /// <summary>
        /// Pump tables take two indices, the pump first and the entry second, before the value. For
        /// example, set_PumpRate(0, 2, 5.0f) writes entry 2 of pump 0 under dispatch id 9.
        /// </summary>
        [DispIdAttribute(8)]
        public virtual extern float get_PumpWetWellDepth(short Pump, short Index);
        
        [DispIdAttribute(8)]
        public virtual extern void set_PumpWetWellDepth(short Pump, short Index, float pVal);

        [DispIdAttribute(9)]
        public virtual extern float get_PumpRate(short Pump, short Index);
        
        [DispIdAttribute(9)]
        public virtual extern void set_PumpRate(short Pump, short Index, float pVal);

        /// <summary>
        /// PumpNumEntries is keyed by pump alone and holds a short count. These declarations do no
        /// range checking of their own: every index and count is passed to COM unchanged.
        /// </summary>
        [DispIdAttribute(10)]
        public virtual extern short get_PumpNumEntries(short Pump);
        
        [DispIdAttribute(10)]
        public virtual extern void set_PumpNumEntries(short Pump, short pVal);
        /// <summary>
        /// The scalar pump settings from here down use ids 11 to 17 and are all readable and
        /// writable through plain property syntax.
        /// </summary>
        [DispId(11)]
        public virtual extern float LevelPumpOff { get; set; }
        [DispId(12)]
        public virtual extern short MaxPumpTables { get; set; }
        [DispId(13)]
        public virtual extern short MaxPumps { get; set; }
        [DispId(14)]
        public virtual extern short MaxTableEntries { get; set; }
        [DispId(15)]
        public virtual extern short NumPumps { get; set; }
        [DispId(16)]
        public virtual extern bool WetWellLevelEnable { get; set; }
        [DispId(17)]
        public virtual extern short WetWellNumEntries { get; set; }
        /// <summary>
        /// This last member is a read-only indexed getter on id 18, with no matching setter
        /// declared in this class.
        /// </summary>
        [DispId(18)]
        public virtual extern float get_LevelPumpOn([In] short Index);
    }

    /// <summary>
    /// Unlike the other classes, this one takes int (32-bit) indices. The parameter type must stay
    /// int to match the COM signature, because a short index would be marshaled at a different
    /// width.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("8B223095-2614-4599-B02E-D1F352EA2790")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfacesAttribute("GARVOVAN.FileIO._IDevice8kAnalogEvents\0\0")]
    public class Device8kAnalogClass : IDevice8kAnalog, Device8kAnalog, _IDevice8kAnalogEvents_Event {
        
        /// <summary>
        /// Every indexed member from here to id 10 is a get_/set_ pair on one DispId. The value
        /// types short, int, float and bool each marshal at their own width.
        /// </summary>
        [DispIdAttribute(2)]
        public virtual extern short get_ReadWrite(int Index);
        
        [DispIdAttribute(2)]
        public virtual extern void set_ReadWrite(int Index, short pVal);
        
        [DispIdAttribute(3)]
        public virtual extern short get_Style(int Index);
        
        [DispIdAttribute(3)]
        public virtual extern void set_Style(int Index, short pVal);
        
        /// <summary>
        /// MinimumRegister and MaximumRegister carry int values, while TritonRegister and
        /// ModuleRegister carry short values. A caller must pass the declared type, and a value
        /// outside the short range cannot be stored through the short setters.
        /// </summary>
        [DispIdAttribute(4)]
        public virtual extern int get_MinimumRegister(int Index);
        
        [DispIdAttribute(4)]
        public virtual extern void set_MinimumRegister(int Index, int pVal);
        
        [DispIdAttribute(5)]
        public virtual extern int get_MaximumRegister(int Index);
        
        [DispIdAttribute(5)]
        public virtual extern void set_MaximumRegister(int Index, int pVal);
        
        [DispIdAttribute(6)]
        public virtual extern short get_TritonRegister(int Index);
        
        [DispIdAttribute(6)]
        public virtual extern void set_TritonRegister(int Index, short pVal);
        
        [DispIdAttribute(7)]
        public virtual extern float get_MinimumVariable(int Index);
        
        [DispIdAttribute(7)]
        public virtual extern void set_MinimumVariable(int Index, float pVal);
        
        [DispIdAttribute(8)]
        public virtual extern float get_MaximumVariable(int Index);
        
        [DispIdAttribute(8)]
        public virtual extern void set_MaximumVariable(int Index, float pVal);
        
        [DispIdAttribute(9)]
        public virtual extern short get_ModuleRegister(int Index);
        
        [DispIdAttribute(9)]
        public virtual extern void set_ModuleRegister(int Index, short pVal);
        
        [DispIdAttribute(10)]
        public virtual extern bool get_StoreData(int Index);
        
        [DispIdAttribute(10)]
        public virtual extern void set_StoreData(int Index, bool pVal);
        /// <summary>
        /// DispId is the short form of the same DispIdAttribute type used above. Only a getter is
        /// declared here, so this class cannot write this entry.
        /// </summary>
        [DispId(11)]
        public virtual extern short get_ModbusID([In] int Index);
    }

    /// <summary>
    /// This class has one indexed pair followed by many scalar properties. UltrasonicOffsets uses
    /// DispId 9 here but 10 in the Ultra class, so code that calls by dispatch id must use the id
    /// of the class it actually holds.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("276FAC35-CD2B-495A-ABBF-2072F6F16BF6")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfacesAttribute("GARVOVAN.FileIO._IDevice8kCombo3Events\0\0")]
    public class Device8kCombo3Class : IDevice8kCombo3, Device8kCombo3, _IDevice8kCombo3Events_Event {
        
        [DispIdAttribute(9)]
        public virtual extern float get_UltrasonicOffsets(short Index);
        
        [DispIdAttribute(9)]
        public virtual extern void set_UltrasonicOffsets(short Index, float pVal);
        /// <summary>
        /// The DownwardVelocity settings occupy ids 10 to 21 as plain read-write properties. Most
        /// are short, with bool enable and store flags and a float maximum.
        /// </summary>
        [DispId(10)]
        public virtual extern short DownwardVelocityCoefficientA { get; set; }
        [DispId(11)]
        public virtual extern short DownwardVelocityCoefficientB { get; set; }
        [DispId(12)]
        public virtual extern short DownwardVelocityCrossCheckGain { get; set; }
        [DispId(13)]
        public virtual extern short DownwardVelocityDacGain { get; set; }
        [DispId(14)]
        public virtual extern short DownwardVelocityDirection { get; set; }
        [DispId(15)]
        public virtual extern short DownwardVelocityDuration { get; set; }
        [DispId(16)]
        public virtual extern bool DownwardVelocityEnable { get; set; }
        [DispId(17)]
        public virtual extern short DownwardVelocityFrequency { get; set; }
        [DispId(18)]
        public virtual extern float DownwardVelocityMaximum { get; set; }
        [DispId(19)]
        public virtual extern short DownwardVelocityPingAmplitude { get; set; }
        [DispId(20)]
        public virtual extern short DownwardVelocitySensitivity { get; set; }
        [DispId(21)]
        public virtual extern bool DownwardVelocityStoreData { get; set; }
        /// <summary>
        /// The pressure, sensor and temperature settings continue the numbering from 22 to 28,
        /// ahead of the ultrasonic and velocity groups.
        /// </summary>
        [DispId(22)]
        public virtual extern float PressureElectronicOffset { get; set; }
        [DispId(23)]
        public virtual extern bool PressureEnable { get; set; }
        [DispId(24)]
        public virtual extern bool PressureStoreData { get; set; }
        [DispId(25)]
        public virtual extern short SensorChannel { get; set; }
        [DispId(26)]
        public virtual extern float SensorPhysicalOffset { get; set; }
        [DispId(27)]
        public virtual extern short TemperatureSensor { get; set; }
        [DispId(28)]
        public virtual extern bool TemperatureStoreData { get; set; }
        [DispId(29)]
        public virtual extern short UltrasonicDacGain { get; set; }
        [DispId(30)]
        public virtual extern bool UltrasonicDisableSurchargeDetection { get; set; }
        [DispId(31)]
        public virtual extern bool UltrasonicEnable { get; set; }
        [DispId(32)]
        public virtual extern short UltrasonicMode { get; set; }
        [DispId(33)]
        public virtual extern bool UltrasonicStoreData { get; set; }
        [DispId(34)]
        public virtual extern short VelocityDacGain { get; set; }
        [DispId(35)]
        public virtual extern short VelocityDirection { get; set; }
        [DispId(36)]
        public virtual extern bool VelocityEnable { get; set; }
        [DispId(37)]
        public virtual extern short VelocityFlowType { get; set; }
        [DispId(38)]
        public virtual extern short VelocityFrequency { get; set; }
        [DispId(39)]
        public virtual extern float VelocityMaximum { get; set; }
        [DispId(40)]
        public virtual extern short VelocityPingAmplitude { get; set; }
        [DispId(41)]
        public virtual extern short VelocitySensitivity { get; set; }
        [DispId(42)]
        public virtual extern bool VelocityStoreData { get; set; }
    }

    /// <summary>
    /// This class declares a subset of the Combo3 setting names, but as a separate COM class with
    /// its own identifier and numbering. SensorChannel is id 25 in Combo3 and 11 here, so one
    /// class's ids cannot be used with the other.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("888D41C8-1128-4367-BF9A-790D8B4D4723")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfacesAttribute("GARVOVAN.FileIO._IDevice8kUltraEvents\0\0")]
    public class Device8kUltraClass : IDevice8kUltra, Device8kUltra, _IDevice8kUltraEvents_Event {
        
        /// <summary>
        /// This is the only indexed pair in this class. Its short index and float value are passed
        /// to COM as given.
        /// </summary>
        [DispIdAttribute(10)]
        public virtual extern float get_UltrasonicOffsets(short Index);
        
        [DispIdAttribute(10)]
        public virtual extern void set_UltrasonicOffsets(short Index, float pVal);
        [DispId(11)]
        public virtual extern short SensorChannel { get; set; }
        [DispId(12)]
        public virtual extern float SensorPhysicalOffset { get; set; }
        [DispId(13)]
        public virtual extern short TemperatureSensor { get; set; }
        [DispId(14)]
        public virtual extern bool TemperatureStoreData { get; set; }
        [DispId(15)]
        public virtual extern short UltrasonicDacGain { get; set; }
        [DispId(16)]
        public virtual extern bool UltrasonicDisableSurchargeDetection { get; set; }
        [DispId(17)]
        public virtual extern bool UltrasonicEnable { get; set; }
        [DispId(18)]
        public virtual extern short UltrasonicMode { get; set; }
        [DispId(19)]
        public virtual extern bool UltrasonicStoreData { get; set; }
    }

    /// <summary>
    /// Almost every member here is an indexed pair keyed by a short index, each pair sharing one
    /// DispId from 2 to 16.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("B6F89543-2797-4F50-9E0F-801881AE0D8B")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfacesAttribute("GARVOVAN.FileIO._IDevice8kXIOEvents\0\0")]
    public class Device8kXIOClass : IDevice8kXIO, Device8kXIO, _IDevice8kXIOEvents_Event {
        
        [DispIdAttribute(2)]
        public virtual extern float get_AnalogInputMinimum(short Index);
        
        [DispIdAttribute(2)]
        public virtual extern void set_AnalogInputMinimum(short Index, float pVal);
        
        [DispIdAttribute(3)]
        public virtual extern float get_AnalogInputMaximum(short Index);
        
        [DispIdAttribute(3)]
        public virtual extern void set_AnalogInputMaximum(short Index, float pVal);
        
        [DispIdAttribute(4)]
        public virtual extern bool get_AnalogInputStoreData(short Index);
        
        [DispIdAttribute(4)]
        public virtual extern void set_AnalogInputStoreData(short Index, bool pVal);
        
        /// <summary>
        /// The Entity members take and return short values, while the Minimum, Maximum and Manual
        /// members use float. Mixing them up changes the marshaled type.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern short get_AnalogOutputEntity(short Index);
        
        [DispIdAttribute(5)]
        public virtual extern void set_AnalogOutputEntity(short Index, short pVal);
        
        [DispIdAttribute(6)]
        public virtual extern float get_AnalogOutputMinimum(short Index);
        
        [DispIdAttribute(6)]
        public virtual extern void set_AnalogOutputMinimum(short Index, float pVal);
        
        [DispIdAttribute(7)]
        public virtual extern float get_AnalogOutputMaximum(short Index);
        
        [DispIdAttribute(7)]
        public virtual extern void set_AnalogOutputMaximum(short Index, float pVal);
        
        [DispIdAttribute(8)]
        public virtual extern float get_AnalogOutputManual(short Index);
        
        [DispIdAttribute(8)]
        public virtual extern void set_AnalogOutputManual(short Index, float pVal);
        
        /// <summary>
        /// This is the bool enable flag for manual output. It is a separate dispatch id from the
        /// float manual value at id 8, so setting one is a separate call from setting the other.
        /// </summary>
        [DispIdAttribute(9)]
        public virtual extern bool get_AnalogOutputEnableManual(short Index);
        
        [DispIdAttribute(9)]
        public virtual extern void set_AnalogOutputEnableManual(short Index, bool pVal);
        
        [DispIdAttribute(10)]
        public virtual extern short get_DigitalInputEntity(short Index);
        
        [DispIdAttribute(10)]
        public virtual extern void set_DigitalInputEntity(short Index, short pVal);
        
        [DispIdAttribute(11)]
        public virtual extern bool get_DigitalInputStoreData(short Index);
        
        [DispIdAttribute(11)]
        public virtual extern void set_DigitalInputStoreData(short Index, bool pVal);
        
        [DispIdAttribute(12)]
        public virtual extern short get_DigitalOutputEntity(short Index);
        
        [DispIdAttribute(12)]
        public virtual extern void set_DigitalOutputEntity(short Index, short pVal);
        
        /// <summary>
        /// The averaging and the three Store flags are four separate bool pairs on ids 13 to 16.
        /// Each is read or written with its own call under its own dispatch id.
        /// </summary>
        [DispIdAttribute(13)]
        public virtual extern bool get_AnalogInputAverage(short Index);
        
        [DispIdAttribute(13)]
        public virtual extern void set_AnalogInputAverage(short Index, bool pVal);
        
        [DispIdAttribute(14)]
        public virtual extern bool get_AnalogInputStoreMin(short Index);
        
        [DispIdAttribute(14)]
        public virtual extern void set_AnalogInputStoreMin(short Index, bool pVal);
        
        [DispIdAttribute(15)]
        public virtual extern bool get_AnalogInputStoreMax(short Index);
        
        [DispIdAttribute(15)]
        public virtual extern void set_AnalogInputStoreMax(short Index, bool pVal);
        
        [DispIdAttribute(16)]
        public virtual extern bool get_AnalogInputStoreAvg(short Index);
        
        [DispIdAttribute(16)]
        public virtual extern void set_AnalogInputStoreAvg(short Index, bool pVal);
        /// <summary>
        /// The analog input entity is exposed only as a getter on id 17. No setter is declared, so
        /// this class cannot write it.
        /// </summary>
        [DispId(17)]
        public virtual extern short get_AnalogInputEntity([In] short Index);
    }
}
