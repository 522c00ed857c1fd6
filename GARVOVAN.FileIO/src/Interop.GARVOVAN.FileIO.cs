#pragma warning disable 1591

namespace GARVOVAN.FileIO {
    using System.Runtime.InteropServices;
    
    
    internal sealed partial class _IDevice9kDataDeliveryEvents_EventProvider : _IDevice9kDataDeliveryEvents_Event, System.IDisposable {
        
        /// <summary>
        /// The container that Init queries; only the constructor sets it. If the constructor was
        /// given null, it stays null and Init throws NullReferenceException when it makes the call.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Starts null and becomes an empty ArrayList only in Init. Being untyped, it accepts any
        /// object, so its element type is kept by convention rather than by the compiler.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The connection point for this provider's event interface, filled by Init; it is null
        /// until Init has completed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for one fixed interface ID and prepares an empty helper
        /// list. If FindConnectionPoint fails, the COM error reaches the caller as an exception
        /// before either field is assigned, so both keep their earlier values (null on a first
        /// call). A second call repeats the lookup and replaces the list with a new empty one.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            // The ID is written byte by byte into a 16-byte array because Guid(byte[]) takes
            // exactly 16 bytes and throws ArgumentException for any other length.
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 98;
            tmp_byteArray[1] = 6;
            tmp_byteArray[2] = 151;
            tmp_byteArray[3] = 244;
            tmp_byteArray[4] = 205;
            tmp_byteArray[5] = 85;
            tmp_byteArray[6] = 150;
            tmp_byteArray[7] = 68;
            tmp_byteArray[8] = 173;
            tmp_byteArray[9] = 236;
            tmp_byteArray[10] = 19;
            tmp_byteArray[11] = 204;
            tmp_byteArray[12] = 3;
            tmp_byteArray[13] = 38;
            tmp_byteArray[14] = 38;
            tmp_byteArray[15] = 78;
            // Guid(byte[]) reads bytes 0–3, 4–5 and 6–7 as little-endian integers and takes bytes
            // 8–15 in order, so the string form of this Guid does not list the bytes in array
            // order.
            tmp_iid = new System.Guid(tmp_byteArray);
            // tmp_iid is passed by ref because the COM method takes the interface ID by reference.
            // The container returns either the connection point for that outgoing interface or a
            // failing HRESULT.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            // The cast targets the type the out variable already has, so it keeps the same
            // reference and cannot fail here.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            // The list is created after the lookup, so a failed lookup leaves it unset.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Stores the container without calling Init, so no lookup happens at construction. The
        /// cast throws InvalidCastException when the object does not implement
        /// IConnectionPointContainer; on a COM object that check is made through QueryInterface.
        /// </summary>
        public _IDevice9kDataDeliveryEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDevice9kDataDeliveryEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // This is the whole body: the connection point, the container and the helper list are
            // not released or cleared, and repeated calls have no further effect.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IPipeTableElementEvents_EventProvider : _IPipeTableElementEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Holds the object given to the constructor, cast once; Init reads it to find the
        /// connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null before Init and an empty ArrayList after it; a second Init call swaps in a new
        /// empty list.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Follows the same three steps as every Init here (build the ID, find the connection
        /// point, create the list) and differs only in the 16 ID bytes.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 254;
            tmp_byteArray[1] = 22;
            tmp_byteArray[2] = 245;
            tmp_byteArray[3] = 227;
            tmp_byteArray[4] = 110;
            tmp_byteArray[5] = 82;
            tmp_byteArray[6] = 173;
            tmp_byteArray[7] = 73;
            tmp_byteArray[8] = 157;
            tmp_byteArray[9] = 123;
            tmp_byteArray[10] = 74;
            tmp_byteArray[11] = 228;
            tmp_byteArray[12] = 93;
            tmp_byteArray[13] = 110;
            tmp_byteArray[14] = 212;
            tmp_byteArray[15] = 100;
            // All 16 slots must be set as shown; a slot left out would keep its default value and
            // change the ID, and with it the connection point requested.
            tmp_iid = new System.Guid(tmp_byteArray);
            // A container that does not expose this interface answers with a failing HRESULT,
            // which reaches the caller as an exception and leaves m_ConnectionPoint unassigned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Construction only casts and stores; Init has to run separately before m_ConnectionPoint
        /// or m_aEventSinkHelpers is read.
        /// </summary>
        public _IPipeTableElementEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IPipeTableElementEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Leaves all three fields as they are; no COM reference is released here.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice6kMLIEvents_EventProvider : _IDevice6kMLIEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Held for the provider's lifetime; nothing in this class sets it back to null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Assigned from the out result of FindConnectionPoint; it stays null if Init never ran or
        /// threw.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Each step depends on the one before: the ID must exist before the lookup, and the lookup
        /// runs before the helper list is created.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 29;
            tmp_byteArray[1] = 189;
            tmp_byteArray[2] = 218;
            tmp_byteArray[3] = 122;
            tmp_byteArray[4] = 41;
            tmp_byteArray[5] = 165;
            tmp_byteArray[6] = 217;
            tmp_byteArray[7] = 71;
            tmp_byteArray[8] = 157;
            tmp_byteArray[9] = 117;
            tmp_byteArray[10] = 227;
            tmp_byteArray[11] = 168;
            tmp_byteArray[12] = 235;
            tmp_byteArray[13] = 90;
            tmp_byteArray[14] = 170;
            tmp_byteArray[15] = 29;
            // The Guid copies the 16 bytes, so passing tmp_iid by ref to the COM call cannot alter
            // the array.
            tmp_iid = new System.Guid(tmp_byteArray);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// A null argument passes the cast unchanged, so the problem shows only later, when Init
        /// dereferences the container.
        /// </summary>
        public _IDevice6kMLIEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDevice6kMLIEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Only finalization of this object is suppressed; the three fields keep their
            // references until the object is collected.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice9kClockEvents_EventProvider : _IDevice9kClockEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// An ArrayList rather than a generic list, so items come back as object and need a cast
        /// when read.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Uses the same lookup pattern as the other providers; only the sixteen bytes, and so the
        /// interface requested, differ.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 86;
            tmp_byteArray[1] = 116;
            tmp_byteArray[2] = 152;
            tmp_byteArray[3] = 133;
            tmp_byteArray[4] = 100;
            tmp_byteArray[5] = 183;
            tmp_byteArray[6] = 84;
            tmp_byteArray[7] = 72;
            tmp_byteArray[8] = 171;
            tmp_byteArray[9] = 212;
            tmp_byteArray[10] = 207;
            tmp_byteArray[11] = 200;
            tmp_byteArray[12] = 225;
            tmp_byteArray[13] = 49;
            tmp_byteArray[14] = 59;
            tmp_byteArray[15] = 104;
            // Bytes 8 to 15 go unchanged into the Guid's last eight bytes, while the first eight
            // are grouped into one 4-byte and two 2-byte little-endian fields.
            tmp_iid = new System.Guid(tmp_byteArray);
            // On success pOutConnectionPoint holds the connection point; the field is set only on
            // the next line, after the call has returned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Keeps only the container; the event interface is not looked up until Init.
        /// </summary>
        public _IDevice9kClockEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDevice9kClockEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Calling it more than once repeats the same call with no extra effect.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDeviceX6TemperatureEvents_EventProvider : _IDeviceX6TemperatureEvents_Event, System.IDisposable {
        
        /// <summary>
        /// The target of the constructor's cast and the only source Init uses to locate the
        /// connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Stays null if the container reports no connection point for this ID, because the failing
        /// call throws before the assignment.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Running Init again repeats the lookup and replaces both the connection point and the
        /// helper list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 36;
            tmp_byteArray[1] = 252;
            tmp_byteArray[2] = 64;
            tmp_byteArray[3] = 121;
            tmp_byteArray[4] = 181;
            tmp_byteArray[5] = 67;
            tmp_byteArray[6] = 106;
            tmp_byteArray[7] = 73;
            tmp_byteArray[8] = 170;
            tmp_byteArray[9] = 198;
            tmp_byteArray[10] = 13;
            tmp_byteArray[11] = 150;
            tmp_byteArray[12] = 21;
            tmp_byteArray[13] = 174;
            tmp_byteArray[14] = 243;
            tmp_byteArray[15] = 244;
            // The Guid is rebuilt from a local array on every Init call, and the array is
            // discarded afterwards.
            tmp_iid = new System.Guid(tmp_byteArray);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// The parameter is object, so the compiler cannot check that the argument implements
        /// IConnectionPointContainer; the cast checks it at run time.
        /// </summary>
        public _IDeviceX6TemperatureEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDeviceX6TemperatureEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Resets no state, so as far as this method is concerned the provider can still be
            // used after Dispose.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice8kProfilerEvents_EventProvider : _IDevice8kProfilerEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Created empty; Init adds nothing to it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// After a normal return, both m_ConnectionPoint and m_aEventSinkHelpers have just been
        /// assigned.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 19;
            tmp_byteArray[1] = 126;
            tmp_byteArray[2] = 204;
            tmp_byteArray[3] = 166;
            tmp_byteArray[4] = 199;
            tmp_byteArray[5] = 64;
            tmp_byteArray[6] = 224;
            tmp_byteArray[7] = 79;
            tmp_byteArray[8] = 175;
            tmp_byteArray[9] = 12;
            tmp_byteArray[10] = 243;
            tmp_byteArray[11] = 29;
            tmp_byteArray[12] = 93;
            tmp_byteArray[13] = 235;
            tmp_byteArray[14] = 7;
            tmp_byteArray[15] = 148;
            // The sixteen assignments above cover every index from 0 to 15, so no slot keeps its
            // default value.
            tmp_iid = new System.Guid(tmp_byteArray);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Stores the cast container; several providers built over one container each hold their
        /// own reference to the same object.
        /// </summary>
        public _IDevice8kProfilerEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDevice8kProfilerEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Returns nothing and gives the caller no sign of whether Init ever ran.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDeviceMLIEvents_EventProvider : _IDeviceMLIEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Each provider instance keeps its own reference to the container it was given.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Filled once per Init call; an earlier value is overwritten without being released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs the same steps as the other Init methods, for this provider's own interface ID.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 61;
            tmp_byteArray[1] = 19;
            tmp_byteArray[2] = 166;
            tmp_byteArray[3] = 45;
            tmp_byteArray[4] = 92;
            tmp_byteArray[5] = 147;
            tmp_byteArray[6] = 11;
            tmp_byteArray[7] = 68;
            tmp_byteArray[8] = 135;
            tmp_byteArray[9] = 227;
            tmp_byteArray[10] = 160;
            tmp_byteArray[11] = 41;
            tmp_byteArray[12] = 251;
            tmp_byteArray[13] = 196;
            tmp_byteArray[14] = 198;
            tmp_byteArray[15] = 24;
            tmp_iid = new System.Guid(tmp_byteArray);
            // The lookup must follow the Guid construction because tmp_iid is definitely assigned
            // only then; the compiler rejects passing an unassigned local by ref.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Init only works if the object is non-null and implements IConnectionPointContainer; the
        /// constructor itself rejects only an object of the wrong type.
        /// </summary>
        public _IDeviceMLIEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDeviceMLIEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Leaves m_ConnectionPoint and the container untouched.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDeviceX6FlowEvents_EventProvider : _IDeviceX6FlowEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds sink helpers as objects; its count is 0 right after Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Creates the ID, queries the container and resets the helper list, in that order.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 74;
            tmp_byteArray[1] = 13;
            tmp_byteArray[2] = 220;
            tmp_byteArray[3] = 32;
            tmp_byteArray[4] = 74;
            tmp_byteArray[5] = 191;
            tmp_byteArray[6] = 74;
            tmp_byteArray[7] = 66;
            tmp_byteArray[8] = 162;
            tmp_byteArray[9] = 164;
            tmp_byteArray[10] = 17;
            tmp_byteArray[11] = 54;
            tmp_byteArray[12] = 180;
            tmp_byteArray[13] = 226;
            tmp_byteArray[14] = 185;
            tmp_byteArray[15] = 185;
            // Produces the same ID on every call, because the bytes are constants.
            tmp_iid = new System.Guid(tmp_byteArray);
            // Called on the stored container; it throws NullReferenceException when the
            // constructor received null.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Fails at once with InvalidCastException for an object of the wrong type, before any Init
        /// call.
        /// </summary>
        public _IDeviceX6FlowEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDeviceX6FlowEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Affects only finalization; the fields keep their values.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDeviceX6RainGaugeEvents_EventProvider : _IDeviceX6RainGaugeEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Assigned once in the constructor and read in Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The connection point found for this provider's fixed ID, or null before Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Uses the same three-step sequence, keyed by this provider's 16 bytes.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 151;
            tmp_byteArray[1] = 29;
            tmp_byteArray[2] = 206;
            tmp_byteArray[3] = 165;
            tmp_byteArray[4] = 97;
            tmp_byteArray[5] = 200;
            tmp_byteArray[6] = 118;
            tmp_byteArray[7] = 70;
            tmp_byteArray[8] = 188;
            tmp_byteArray[9] = 199;
            tmp_byteArray[10] = 228;
            tmp_byteArray[11] = 44;
            tmp_byteArray[12] = 222;
            tmp_byteArray[13] = 233;
            tmp_byteArray[14] = 113;
            tmp_byteArray[15] = 107;
            tmp_iid = new System.Guid(tmp_byteArray);
            // If the container throws here, m_ConnectionPoint and m_aEventSinkHelpers keep the
            // values they had before the call.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            // Resetting the list here also discards any items added after an earlier Init.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Construction makes no COM call beyond the type check that the cast performs.
        /// </summary>
        public _IDeviceX6RainGaugeEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDeviceX6RainGaugeEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Nothing is closed or released; the COM references remain held.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice5kDigitalEvents_EventProvider : _IDevice5kDigitalEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Empty after Init; earlier contents are lost on a repeat call.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Must run after the constructor, because it dereferences m_ConnectionPointContainer.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 89;
            tmp_byteArray[1] = 11;
            tmp_byteArray[2] = 122;
            tmp_byteArray[3] = 180;
            tmp_byteArray[4] = 114;
            tmp_byteArray[5] = 95;
            tmp_byteArray[6] = 248;
            tmp_byteArray[7] = 79;
            tmp_byteArray[8] = 141;
            tmp_byteArray[9] = 51;
            tmp_byteArray[10] = 227;
            tmp_byteArray[11] = 3;
            tmp_byteArray[12] = 26;
            tmp_byteArray[13] = 59;
            tmp_byteArray[14] = 86;
            tmp_byteArray[15] = 8;
            // Converts the sixteen constants to a Guid; the array length is 16, so the constructor
            // accepts it.
            tmp_iid = new System.Guid(tmp_byteArray);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Only casts and stores the container; the event interface is not resolved until Init.
        /// </summary>
        public _IDevice5kDigitalEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDevice5kDigitalEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Leaves the container, the connection point and the helper list in place.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice5kAnalogOutputEvents_EventProvider : _IDevice5kAnalogOutputEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// A fresh, empty ArrayList after each Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Identical in shape to the other Init methods; only the interface ID bytes differ.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 179;
            tmp_byteArray[1] = 136;
            tmp_byteArray[2] = 7;
            tmp_byteArray[3] = 143;
            tmp_byteArray[4] = 149;
            tmp_byteArray[5] = 104;
            tmp_byteArray[6] = 212;
            tmp_byteArray[7] = 74;
            tmp_byteArray[8] = 179;
            tmp_byteArray[9] = 223;
            tmp_byteArray[10] = 16;
            tmp_byteArray[11] = 6;
            tmp_byteArray[12] = 64;
            tmp_byteArray[13] = 227;
            tmp_byteArray[14] = 223;
            tmp_byteArray[15] = 50;
            tmp_iid = new System.Guid(tmp_byteArray);
            // The ID is passed by reference and the connection point comes back through the out
            // argument; a failure surfaces as an exception.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            // Runs only if the lookup returned without throwing.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// A null container is stored as null; the error appears only when Init runs.
        /// </summary>
        public _IDevice5kAnalogOutputEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDevice5kAnalogOutputEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Repeated calls are harmless and do nothing beyond this call.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _ILifUpdateParametersEvents_EventProvider : _ILifUpdateParametersEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null until Init creates it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Resolves this provider's connection point from its fixed ID and starts an empty helper
        /// list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 210;
            tmp_byteArray[1] = 133;
            tmp_byteArray[2] = 102;
            tmp_byteArray[3] = 74;
            tmp_byteArray[4] = 67;
            tmp_byteArray[5] = 155;
            tmp_byteArray[6] = 98;
            tmp_byteArray[7] = 76;
            tmp_byteArray[8] = 175;
            tmp_byteArray[9] = 230;
            tmp_byteArray[10] = 3;
            tmp_byteArray[11] = 243;
            tmp_byteArray[12] = 182;
            tmp_byteArray[13] = 240;
            tmp_byteArray[14] = 177;
            tmp_byteArray[15] = 49;
            // Bytes 0–7 are regrouped into little-endian fields, while bytes 8–15 keep their array
            // order in the Guid.
            tmp_iid = new System.Guid(tmp_byteArray);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            // The result is stored as it is; the cast does not change the reference.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// The cast throws InvalidCastException for an object that is not a connection point
        /// container.
        /// </summary>
        public _ILifUpdateParametersEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _ILifUpdateParametersEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // No field is cleared here.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice9kAlarmEvents_EventProvider : _IDevice9kAlarmEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Initialized in Init, never in the constructor.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Uses the same order as the other providers: build the ID, look it up, create the list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 141;
            tmp_byteArray[1] = 7;
            tmp_byteArray[2] = 199;
            tmp_byteArray[3] = 239;
            tmp_byteArray[4] = 93;
            tmp_byteArray[5] = 210;
            tmp_byteArray[6] = 40;
            tmp_byteArray[7] = 70;
            tmp_byteArray[8] = 140;
            tmp_byteArray[9] = 50;
            tmp_byteArray[10] = 146;
            tmp_byteArray[11] = 137;
            tmp_byteArray[12] = 122;
            tmp_byteArray[13] = 63;
            tmp_byteArray[14] = 38;
            tmp_byteArray[15] = 191;
            tmp_iid = new System.Guid(tmp_byteArray);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            // A second Init call replaces the connection point obtained by the first.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Stores the container for Init; until Init runs, m_ConnectionPoint and
        /// m_aEventSinkHelpers stay null.
        /// </summary>
        public _IDevice9kAlarmEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDevice9kAlarmEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Only suppresses finalization.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IMonitoringPointEvents_EventProvider : _IMonitoringPointEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// An untyped list that Init recreates empty on each call.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Queries the stored container for the connection point matching the sixteen bytes below.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 200;
            tmp_byteArray[1] = 98;
            tmp_byteArray[2] = 138;
            tmp_byteArray[3] = 233;
            tmp_byteArray[4] = 16;
            tmp_byteArray[5] = 12;
            tmp_byteArray[6] = 48;
            tmp_byteArray[7] = 64;
            tmp_byteArray[8] = 189;
            tmp_byteArray[9] = 180;
            tmp_byteArray[10] = 20;
            tmp_byteArray[11] = 80;
            tmp_byteArray[12] = 172;
            tmp_byteArray[13] = 47;
            tmp_byteArray[14] = 182;
            tmp_byteArray[15] = 165;
            // Each Init call builds the same Guid from the constant bytes.
            tmp_iid = new System.Guid(tmp_byteArray);
            // Throws if the container is null or has no connection point for this ID.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Casts once at construction, so later use never has to test the container's type.
        /// </summary>
        public _IMonitoringPointEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IMonitoringPointEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // The fields keep their references after this call.
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IDevice5kAnalogInputEvents_EventProvider : _IDevice5kAnalogInputEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds items as object; its count is 0 right after Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same steps as every Init in the namespace, for this provider's ID.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pOutConnectionPoint = null;
            System.Guid tmp_iid;
            byte[] tmp_byteArray = new byte[16];
            tmp_byteArray[0] = 74;
            tmp_byteArray[1] = 47;
            tmp_byteArray[2] = 211;
            tmp_byteArray[3] = 125;
            tmp_byteArray[4] = 166;
            tmp_byteArray[5] = 90;
            tmp_byteArray[6] = 134;
            tmp_byteArray[7] = 74;
            tmp_byteArray[8] = 179;
            tmp_byteArray[9] = 255;
            tmp_byteArray[10] = 52;
            tmp_byteArray[11] = 7;
            tmp_byteArray[12] = 102;
            tmp_byteArray[13] = 105;
            tmp_byteArray[14] = 236;
            tmp_byteArray[15] = 126;
            // The array holds all sixteen bytes, so Guid(byte[]) accepts it without an
            // ArgumentException.
            tmp_iid = new System.Guid(tmp_byteArray);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out pOutConnectionPoint);
            // Assigned only after the lookup succeeds.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pOutConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Takes any object and checks at run time that it is an IConnectionPointContainer.
        /// </summary>
        public _IDevice5kAnalogInputEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// An implementation of IDisposable.
        /// This is required so that the client can call Dispose
        /// and the Finalize method for _IDevice5kAnalogInputEvents_Event
        /// will be suppressed.
        /// </summary>
        public void Dispose() {
            // Leaves the COM container and the connection point referenced.
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
