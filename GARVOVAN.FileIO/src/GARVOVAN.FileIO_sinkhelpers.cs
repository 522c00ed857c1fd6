/*
 * Declares fifteen event-sink classes, one for each event interface named in this namespace, each
 * sealed and carrying a single public integer cookie that starts at zero. Apart from the interface
 * they implement, every class is built the same way: an internal constructor and two interop
 * attributes. FHidden marks the type as hidden in type library browsers, and
 * ClassInterfaceType.None stops COM from generating a class interface, so COM clients see only the
 * implemented event interface. No class here shares state with another, and each instance holds
 * only its own cookie.
 */
using System.Runtime.InteropServices;

namespace GARVOVAN.FileIO
{
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IMonitorEvents_SinkHelper : GARVOVAN.FileIO._IMonitorEvents
    {
        
        /// <summary>
        /// Public and writable so that other code can store a value here after construction; this
        /// class itself only ever writes zero to it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code inside this assembly can create an instance, even though the
        /// class itself is public.
        /// </summary>
        internal _IMonitorEvents_SinkHelper()
        {
            // Sets the value an int field already has by default, so the cookie reads 0 until some
            // other code writes to it.
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDevice5kFlowEvents_SinkHelper : GARVOVAN.FileIO._IDevice5kFlowEvents
    {
        
        /// <summary>
        /// This is an instance field, not a static one, so two sinks of this type never share a
        /// cookie.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Takes no arguments, so the interface this class implements is all that tells it apart
        /// from the other sinks.
        /// </summary>
        internal _IDevice5kFlowEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDevice6kGatewayEvents_SinkHelper : GARVOVAN.FileIO._IDevice6kGatewayEvents
    {
        
        /// <summary>
        /// No member of this class reads this field; only code holding the instance can make use of
        /// the value stored here.
        /// </summary>
        public int m_dwCookie;
        
        internal _IDevice6kGatewayEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDevice8kModemEvents_SinkHelper : GARVOVAN.FileIO._IDevice8kModemEvents
    {
        
        public int m_dwCookie;
        
        /// <summary>
        /// Because construction is internal, callers outside the assembly can receive this sink
        /// through its event interface but cannot create one.
        /// </summary>
        internal _IDevice8kModemEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDevice9kAdvancedEvents_SinkHelper : GARVOVAN.FileIO._IDevice9kAdvancedEvents
    {
        
        /// <summary>
        /// Keeps whatever value outside code assigns; a freshly built instance reports 0.
        /// </summary>
        public int m_dwCookie;
        
        internal _IDevice9kAdvancedEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDevicePressureEvents_SinkHelper : GARVOVAN.FileIO._IDevicePressureEvents
    {
        
        public int m_dwCookie;
        
        /// <summary>
        /// Same shape as every other sink here: the constructor's only effect is zeroing the
        /// cookie.
        /// </summary>
        internal _IDevicePressureEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDeviceX6AnalogInputEvents_SinkHelper : GARVOVAN.FileIO._IDeviceX6AnalogInputEvents
    {
        
        /// <summary>
        /// Public field with no property or validation around it, so any int, negative values
        /// included, can be stored.
        /// </summary>
        public int m_dwCookie;
        
        internal _IDeviceX6AnalogInputEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDevice8kNotificationEvents_SinkHelper : GARVOVAN.FileIO._IDevice8kNotificationEvents
    {
        
        public int m_dwCookie;
        
        /// <summary>
        /// Internal visibility matches every other sink constructor in this namespace.
        /// </summary>
        internal _IDevice8kNotificationEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IIFVDataFileEvents_SinkHelper : GARVOVAN.FileIO._IIFVDataFileEvents
    {
        
        /// <summary>
        /// One cookie per sink object for this event interface.
        /// </summary>
        public int m_dwCookie;
        
        internal _IIFVDataFileEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IBinFileEvents_SinkHelper : GARVOVAN.FileIO._IBinFileEvents
    {
        
        public int m_dwCookie;
        
        /// <summary>
        /// Leaves the cookie at 0; no events are handled by code in this class.
        /// </summary>
        internal _IBinFileEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDevice8kPushEvents_SinkHelper : GARVOVAN.FileIO._IDevice8kPushEvents
    {
        
        /// <summary>
        /// Plain int, so reads and writes need no interop conversion.
        /// </summary>
        public int m_dwCookie;
        
        internal _IDevice8kPushEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDevice8kSurchargeEvents_SinkHelper : GARVOVAN.FileIO._IDevice8kSurchargeEvents
    {
        
        public int m_dwCookie;
        
        /// <summary>
        /// Constructing the sink does no other setup beyond zeroing the cookie.
        /// </summary>
        internal _IDevice8kSurchargeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDevice5kRainGaugeEvents_SinkHelper : GARVOVAN.FileIO._IDevice5kRainGaugeEvents
    {
        
        /// <summary>
        /// Stays 0 until assigned; this class never changes it afterwards.
        /// </summary>
        public int m_dwCookie;
        
        internal _IDevice5kRainGaugeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDeviceX6PressureEvents_SinkHelper : GARVOVAN.FileIO._IDeviceX6PressureEvents
    {
        
        public int m_dwCookie;
        
        /// <summary>
        /// Identical to the other constructors apart from the class it builds.
        /// </summary>
        internal _IDeviceX6PressureEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    [global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IDevice9kRainEvents_SinkHelper : GARVOVAN.FileIO._IDevice9kRainEvents
    {
        
        /// <summary>
        /// Last of the fifteen cookies; like the rest, it belongs to this instance alone.
        /// </summary>
        public int m_dwCookie;
        
        internal _IDevice9kRainEvents_SinkHelper()
        {
            // Starts the cookie at 0, matching every other sink in this namespace.
            this.m_dwCookie = 0;
        }
    }
}
