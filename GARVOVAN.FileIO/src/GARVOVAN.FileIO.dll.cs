/*
 * Declares the managed side of COM components that read and write binary data files and hold
 * device settings. Each class marked ComImport carries a CLSID in its Guid attribute, so creating
 * it with new makes the runtime create the COM object and pass the extern member calls on to it;
 * none of those members has a managed body. The sink helpers implement event interfaces and carry
 * a cookie field that starts at zero. A get and set method that share one DispId form a single
 * indexed COM property, so both must keep the same ID and the same key order.
 */
namespace GARVOVAN.FileIO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM sees
    /// this helper only through the event interface it implements. FHidden hides the type from type
    /// library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _Ix500DescriptionEvents_SinkHelper : _Ix500DescriptionEvents
    {
        /// <summary>
        /// Public so that code outside the helper can read and assign it; nothing in this file
        /// gives it a value other than zero.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create a sink helper.
        /// </summary>
        internal _Ix500DescriptionEvents_SinkHelper() { m_dwCookie = 0; }
    }
    
	/// <summary>
	/// Follows the same pattern as the first helper: no class interface, hidden type, and a cookie
	/// that starts at zero.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IDevice6kNotificationEvents_SinkHelper : _IDevice6kNotificationEvents { public int m_dwCookie; internal _IDevice6kNotificationEvents_SinkHelper() { m_dwCookie = 0; } }
	
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IDevice8kCombo2Events_SinkHelper : _IDevice8kCombo2Events { public int m_dwCookie; internal _IDevice8kCombo2Events_SinkHelper() { m_dwCookie = 0; } }
    
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IDevice8kFtpDiagEvents_SinkHelper : _IDevice8kFtpDiagEvents { public int m_dwCookie; internal _IDevice8kFtpDiagEvents_SinkHelper() { m_dwCookie = 0; } }
	
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IDevice8kAnalogEvents_SinkHelper : _IDevice8kAnalogEvents { public int m_dwCookie; internal _IDevice8kAnalogEvents_SinkHelper() { m_dwCookie = 0; } }
    
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IStreamInstallationEvents_SinkHelper : _IStreamInstallationEvents { public int m_dwCookie; internal _IStreamInstallationEvents_SinkHelper() { m_dwCookie = 0; } }
    
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFlumeInstallationEvents_SinkHelper : _IFlumeInstallationEvents { public int m_dwCookie; internal _IFlumeInstallationEvents_SinkHelper() { m_dwCookie = 0; } }
    
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IDevice8kXIOEvents_SinkHelper : _IDevice8kXIOEvents { public int m_dwCookie; internal _IDevice8kXIOEvents_SinkHelper() { m_dwCookie = 0; } }

	/// <summary>
	/// (short) 2 is TypeLibTypeFlags.FCanCreate and (short) 0 is ClassInterfaceType.None. The
	/// ComSourceInterfaces string lists event interface names separated by nulls and ends with a
	/// double null; here it names one interface.
	/// </summary>
	[ComImport, TypeLibType((short) 2), ComSourceInterfaces("GARVOVAN.FileIO._IBinFileEvents\0\0"), ClassInterface((short) 0), Guid("6CE85B18-732B-484C-B7C2-5D05083A5E4F")]
public class BinFileClass : IBinFile, BinFile, _IBinFileEvents_Event
{
	/// <summary>
	/// The path crosses as a BSTR passed by reference. UnmanagedType.Struct returns a VARIANT, so
	/// the run-time type of the returned object depends on what the COM side puts in it.
	/// </summary>
	[DispId(1)]
	[return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern object Read([In, MarshalAs(UnmanagedType.BStr)] ref string fullPath);
	
	/// <summary>
	/// Strings cross as BSTRs, the DateTime values as COM DATE values, and DataArray as a VARIANT.
	/// The COM side fills fileName on return, so the caller gets the name without supplying one.
	/// </summary>
	[DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Write([In, MarshalAs(UnmanagedType.BStr)] ref string path, [MarshalAs(UnmanagedType.BStr)] out string fileName, [In] DateTime startDate, [In] DateTime endDate, [In, MarshalAs(UnmanagedType.BStr)] string monitorID, [In, MarshalAs(UnmanagedType.Struct)] object DataArray);
	
	/// <summary>
	/// The caller supplies only the path; the COM side writes both dates through the out
	/// parameters.
	/// </summary>
	[DispId(3)]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetFirstAndLastDate([In, MarshalAs(UnmanagedType.BStr)] ref string fullPath, out DateTime firstDate, out DateTime lastDate);
	
	/// <summary>
	/// Returns a VARIANT in the same way as Read, limited to the start and end dates passed in as
	/// COM DATE values.
	/// </summary>
	[DispId(4)]
	[return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern object ReadDateRange([In, MarshalAs(UnmanagedType.BStr)] ref string path, [In] DateTime startDate, [In] DateTime endDate);
}

	/// <summary>
	/// Uses the same attribute pattern as BinFileClass: the class can be created, has no class
	/// interface, and declares a single event source interface.
	/// </summary>
	[ComImport, ComSourceInterfaces("GARVOVAN.FileIO._IDevice5kMLIEvents\0\0"), TypeLibType((short) 2), Guid("C0B5C772-8B61-4457-B7EE-5CED0B1C8CCE"), ClassInterface((short) 0)]
public class Device5kMLIClass : IDevice5kMLI, Device5kMLI, _IDevice5kMLIEvents_Event
{
	/// <summary>
	/// Shares DispId 2 with the setter below, so the two form one indexed property in which Index
	/// picks the element. The bool crosses as a COM VARIANT_BOOL.
	/// </summary>
	[DispId(2), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool get_BasicTriggerEnable(short Index);
	
	[DispId(2), SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_BasicTriggerEnable(short Index, [In] bool pVal);
	
	[DispId(3), SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern float get_BasicTriggerThresholdOn(short Index);
	
	[DispId(3), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_BasicTriggerThresholdOn(short Index, [In] float pVal);
	
	[DispId(4), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern float get_BasicTriggerThresholdOff(short Index);
	
	[DispId(4), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_BasicTriggerThresholdOff(short Index, [In] float pVal);
	
	[DispId(5), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool get_BasicTriggerMore(short Index);
	
	[DispId(5), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_BasicTriggerMore(short Index, [In] bool pVal);
	
	/// <summary>
	/// This property takes two keys, Weekday then Index. The setter repeats both keys in the same
	/// order and puts the new value last.
	/// </summary>
	[DispId(20), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern float get_TypicalDay(bool Weekday, short Index);
	
	[DispId(20), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_TypicalDay(bool Weekday, short Index, [In] float pVal);
	
	[DispId(21), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern float get_PipeCurve(short Index);
	
	[DispId(21), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_PipeCurve(short Index, [In] float pVal);
	/// <summary>
	/// From here on the properties take no index, and each getter and setter pair shares the DispId
	/// placed on the property.
	/// </summary>
	[DispId(22)]
	public virtual extern float DdrThreshold { get; set; }
	[DispId(23)]
	public virtual extern bool DialOutEnable { get; set; }
	[DispId(24)]
	public virtual extern int DialOutInterval { get; set; }
	/// <summary>
	/// The string crosses as a BSTR in both directions.
	/// </summary>
	[DispId(25)]
	public virtual extern string DialOutPhoneNumber { get; set; }
	[DispId(26)]
	public virtual extern short DialOutRetries { get; set; }
	[DispId(27)]
	public virtual extern short DualDataRate { get; set; }
	[DispId(28)]
	public virtual extern bool FlowLossEnable { get; set; }
	[DispId(29)]
	public virtual extern short FlowLossEntity { get; set; }
	[DispId(30)]
	public virtual extern bool FlowLossMore { get; set; }
	[DispId(31)]
	public virtual extern float FlowLossPercentageLoss { get; set; }
	[DispId(32)]
	public virtual extern short FlowLossWetRecovery { get; set; }
	[DispId(33)]
	public virtual extern short FlowsToAverage { get; set; }
	[DispId(34)]
	public virtual extern bool Holidays { get; set; }
	[DispId(35)]
	public virtual extern bool PreLoadPipeCurve { get; set; }
	[DispId(36)]
	public virtual extern bool PressureCalibration { get; set; }
	[DispId(37)]
	public virtual extern bool SamplerEnable { get; set; }
	[DispId(38)]
	public virtual extern short SamplerEntity { get; set; }
	[DispId(39)]
	public virtual extern float SamplerFPQuantityThreshold { get; set; }
	[DispId(40)]
	public virtual extern short SamplerFPQuantityType { get; set; }
	[DispId(41)]
	public virtual extern short SamplerMode { get; set; }
	[DispId(42)]
	public virtual extern bool SamplerMore { get; set; }
	[DispId(43)]
	public virtual extern short SamplerNumBottles { get; set; }
	[DispId(44)]
	public virtual extern float SamplerPulseWidth { get; set; }
	[DispId(45)]
	public virtual extern float SamplerThresholdOff { get; set; }
	[DispId(46)]
	public virtual extern float SamplerThresholdOn { get; set; }
	[DispId(47)]
	public virtual extern bool StoreAverageUnidepth { get; set; }
	[DispId(48)]
	public virtual extern short UnidepthsToAverage { get; set; }
	/// <summary>
	/// Indexed like the earlier trigger properties but declared as plain methods without
	/// SpecialName. The getter and setter still share DispId 49, so COM treats them as one
	/// property.
	/// </summary>
	[DispId(49)]
	public virtual extern short get_BasicTriggerEntity([In] short Index);
	[DispId(49)]
	public virtual extern void set_BasicTriggerEntity([In] short Index, [In] short pVal);
}

	/// <summary>
	/// Same creation and event pattern as the other COM classes; its Guid is the CLSID the runtime
	/// uses to create the object.
	/// </summary>
	[ComImport, TypeLibType((short) 2), ComSourceInterfaces("GARVOVAN.FileIO._IDevice6kFloatEvents\0\0"), Guid("7CAC6D09-F994-4EBA-BA7D-F4D3875456A9"), ClassInterface((short) 0)]
public class Device6kFloatClass : IDevice6kFloat, Device6kFloat, _IDevice6kFloatEvents_Event
{
	[DispId(2), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool get_FloatEnable(short Index);
	
	[DispId(2), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_FloatEnable(short Index, [In] bool pVal);
	
	/// <summary>
	/// Debounce is read and written as a short for each Index.
	/// </summary>
	[DispId(3), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern short get_Debounce(short Index);
	
	[DispId(3), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Debounce(short Index, [In] short pVal);
	
	[DispId(4), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern float get_Elevation(short Index);
	
	[DispId(4), SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Elevation(short Index, [In] float pVal);
	/// <summary>
	/// Only a getter is declared, so code using this class can read AlarmType but cannot set it.
	/// </summary>
	[DispId(5)]
	public virtual extern short get_AlarmType([In] short Index);
}
}
