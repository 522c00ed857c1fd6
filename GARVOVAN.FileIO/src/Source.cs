/*
 * Defines nine sealed event-provider classes, each wrapping a COM object seen through
 * IConnectionPointContainer and tied to one event interface. The constructor only stores the
 * container. Init then asks the container for the connection point matching a class-specific
 * 16-byte interface ID, and creates an empty list for sink helpers, so those two fields stay null
 * until Init has run. Dispose only tells the garbage collector to skip finalization. The classes
 * differ only in the event interface they implement and the ID bytes passed to
 * FindConnectionPoint.
 */
namespace GARVOVAN.FileIO {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    internal sealed partial class _IDeviceX6PumpLCDEvents_EventProvider : _IDeviceX6PumpLCDEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once by the constructor. Init dereferences it, so a null container makes Init throw
        /// NullReferenceException.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Non-generic list that each Init call replaces with a fresh empty one. It is null before
        /// the first Init.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Holds whatever FindConnectionPoint returned for this class's interface ID, and stays
        /// null until Init completes.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Binds the provider to one connection point. Both fields are assigned after the lookup,
        /// so if FindConnectionPoint throws, neither m_ConnectionPoint nor m_aEventSinkHelpers is
        /// changed.
        /// </summary>
        private void Init() {
            IConnectionPoint tempConnectionPoint = null;
            // Guid(byte[]) requires exactly 16 bytes and reads its first three fields
            // little-endian, so the array must keep this length and order to name the same
            // interface.
            Guid tempGuid = new Guid(new byte[] { 0xe9, 0xfa, 0xa8, 100, 0x80, 0xd6, 0x2a, 0x4e, 0xa1, 12, 0x6c, 0xfe, 0x7b, 0x4d, 0x4f, 0xea });
            // The ID goes by ref because the COM signature takes a pointer to it, and the
            // connection point comes back through the out local.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// The explicit cast throws InvalidCastException for an object lacking
        /// IConnectionPointContainer, while null passes the cast and is stored as is. No lookup
        /// happens here; that waits for Init.
        /// </summary>
        public _IDeviceX6PumpLCDEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Only suppresses finalization. The container, connection point and sink list are left
        /// untouched, and no COM reference is released here.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _Ix500DescriptionEvents_EventProvider : _Ix500DescriptionEvents_Event, IDisposable {
        
        /// <summary>
        /// Same role as in the pump LCD provider: stored by the constructor and read only by Init.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            IConnectionPoint tempConnectionPoint = null;
            // Each provider uses its own ID. Copying the bytes from another class would make the
            // container return that other interface's connection point, or none.
            Guid tempGuid = new Guid(new byte[] { 100, 0xf8, 0x7c, 0x29, 0x4f, 0xab, 0x3e, 0x4c, 0x9a, 0x42, 0x8a, 0x66, 40, 0xa1, 0xee, 0x5c });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// As with every provider here, the cast fails fast on the wrong object type, but a null
        /// container is only noticed when Init runs.
        /// </summary>
        public _Ix500DescriptionEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Same as the other providers: nothing is unadvised or released.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice6kNotificationEvents_EventProvider : _IDevice6kNotificationEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// A repeated Init discards the previous sink list and overwrites the stored connection
        /// point with a new lookup result.
        /// </summary>
        private void Init() {
            IConnectionPoint tempConnectionPoint = null;
            // Sixteen bytes, matching the length the Guid constructor demands; fewer or more
            // throws ArgumentException.
            Guid tempGuid = new Guid(new byte[] { 0x5c, 0x16, 0xb3, 100, 0xc1, 0x58, 0x3d, 0x4c, 0x8b, 0x95, 0x72, 0xd4, 0x3e, 0x9b, 0x54, 0x39 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Keeps the container for the later lookup in Init.
        /// </summary>
        public _IDevice6kNotificationEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice8kCombo2Events_EventProvider : _IDevice8kCombo2Events_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Follows the same three steps as every Init here: build the ID, look up the connection
        /// point, then create the sink list.
        /// </summary>
        private void Init() {
            IConnectionPoint tempConnectionPoint = null;
            // This class's own interface ID, passed to FindConnectionPoint.
            Guid tempGuid = new Guid(new byte[] { 170, 199, 0x39, 0x6c, 120, 7, 0xf2, 0x48, 0xb3, 0x86, 0x85, 0x6a, 0xf3, 0x16, 0xe8, 0xf8 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Construction never contacts the connection point, so a provider can exist with
        /// m_ConnectionPoint still null.
        /// </summary>
        public _IDevice8kCombo2Events_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice8kFtpDiagEvents_EventProvider : _IDevice8kFtpDiagEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Until this runs, m_aEventSinkHelpers is null, so any code touching the list must follow
        /// Init.
        /// </summary>
        private void Init() {
            IConnectionPoint tempConnectionPoint = null;
            // The ID selecting this provider's connection point in the container.
            Guid tempGuid = new Guid(new byte[] { 9, 0xa3, 0xf8, 0x4b, 0x8b, 0x25, 0xaf, 0x40, 0x99, 110, 130, 0x49, 0x90, 0x58, 0x4a, 0x11 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        public _IDevice8kFtpDiagEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Suppressing finalization has no visible effect unless a finalizer is declared for the
        /// class.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice8kAnalogEvents_EventProvider : _IDevice8kAnalogEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same lookup order as the other providers, keyed on this class's ID.
        /// </summary>
        private void Init() {
            IConnectionPoint tempConnectionPoint = null;
            Guid tempGuid = new Guid(new byte[] { 0xaf, 0xba, 0xc1, 0xdb, 0xbb, 0x8b, 0x6f, 0x41, 0x92, 0x98, 0x90, 0x5c, 0x5f, 0xdb, 99, 0x49 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Casts and stores the container, with the same failure behaviour as the other
        /// constructors.
        /// </summary>
        public _IDevice8kAnalogEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IStreamInstallationEvents_EventProvider : _IStreamInstallationEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            IConnectionPoint tempConnectionPoint = null;
            // The ID for this provider's connection point, built through the same Guid(byte[])
            // constructor as the others.
            Guid tempGuid = new Guid(new byte[] { 9, 0xbd, 0x23, 0x30, 0x29, 0xb2, 0x35, 70, 0x8b, 0x45, 0x3a, 0xf9, 0xa4, 0x7f, 0xb9, 0x27 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// The container object is kept as given; nothing is looked up until Init.
        /// </summary>
        public _IStreamInstallationEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IFlumeInstallationEvents_EventProvider : _IFlumeInstallationEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            IConnectionPoint tempConnectionPoint = null;
            // The bytes differ from every other provider's, so each class reaches its own
            // connection point.
            Guid tempGuid = new Guid(new byte[] { 0x36, 8, 0xea, 0xde, 0x1d, 0x2a, 0xa2, 0x4d, 0xb5, 0x18, 0x54, 0x7c, 30, 0xa6, 0xd3, 150 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Stores the container cast from the argument.
        /// </summary>
        public _IFlumeInstallationEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice8kXIOEvents_EventProvider : _IDevice8kXIOEvents_Event, IDisposable {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Last of the nine identical Init methods: the lookup result and a fresh empty list
        /// replace the previous field values.
        /// </summary>
        private void Init() {
            IConnectionPoint tempConnectionPoint = null;
            // This provider's 16-byte interface ID.
            Guid tempGuid = new Guid(new byte[] { 0x1c, 0x6a, 0xe1, 3, 13, 0xd1, 0x19, 0x40, 190, 50, 0xe8, 0xa5, 0xd1, 220, 0x1f, 0x9f });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Same cast-and-store as the other constructors.
        /// </summary>
        public _IDevice8kXIOEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Leaves the connection point and sink list as they are, like every Dispose here.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
}
