/*
 * Wraps a COM object's connection points so .NET code can reach its outgoing event interfaces,
 * with one sealed provider class per event interface, each built the same way. The constructor
 * only stores the source object, cast to IConnectionPointContainer. The private Init then asks
 * that container for the connection point matching a fixed interface ID and creates an empty list
 * for sink helpers. The constructor does not call Init, so the connection point and the list stay
 * null until Init has run after construction. Dispose only suppresses finalization and leaves the
 * stored COM references untouched.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace GARVOVAN.FileIO
{
		internal sealed partial class _IDevice5kPressureEvents_EventProvider : _IDevice5kPressureEvents_Event, IDisposable
		{
				/// <summary>
				/// The COM object the events come from; set once in the constructor and afterwards
				/// only read by Init.
				/// </summary>
				private IConnectionPointContainer m_ConnectionPointContainer;
				/// <summary>
				/// Holds event sink helpers for this connection; null until Init runs, then an
				/// empty list.
				/// </summary>
				private System.Collections.ArrayList m_aEventSinkHelpers;
				/// <summary>
				/// Null until Init succeeds; afterwards the connection point for this class's event
				/// interface.
				/// </summary>
				private IConnectionPoint m_ConnectionPoint;
				/// <summary>
				/// Must run after the constructor, because it dereferences
				/// m_ConnectionPointContainer. Calling it a second time replaces both the
				/// connection point and the list, dropping whatever the old list held.
				/// </summary>
				private void Init()
				{
						IConnectionPoint pCP = null;
						// The Guid(byte[]) constructor needs exactly 16 bytes and reads the first
						// three fields little-endian, so this array is not in the order of the
						// GUID's text form.
						Guid riid = new Guid(new byte[] { 0x7b, 0x8b, 0x8e, 0xc, 0x85, 0x42, 0xf0, 0x42, 0x97, 0x29, 0xa9, 0x68, 0x71, 0xc3, 0x4e, 0xbc });
						// The ComTypes declaration turns a failing HRESULT, such as a container
						// with no connection point for this IID, into a COMException, which leaves
						// both fields below unset.
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						// This runs only after the lookup succeeds, so a failed lookup leaves the
						// list null as well.
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDevice5kPressureEvents_EventProvider(Object pContainer)
				{
						// An object that does not implement IConnectionPointContainer makes this
						// cast throw InvalidCastException. A null argument passes the cast and
						// fails only later, when Init dereferences it.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				/// <summary>
				/// The provider has no finalizer of its own, so this only tells the GC not to finalize
				/// it.
				/// </summary>
				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IMonitorEvents_EventProvider : _IMonitorEvents_Event, IDisposable
		{
				/// <summary>
				/// Stays the same object for the provider's lifetime; no member shown here
				/// reassigns it.
				/// </summary>
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				/// <summary>
				/// Differs from the other providers' Init only in the interface ID it looks up.
				/// </summary>
				private void Init()
				{
						IConnectionPoint pCP = null;
						// Changing any byte here targets a different event interface, and one the
						// container lacks makes the lookup below throw.
						Guid riid = new Guid(new byte[] { 0x31, 0xd6, 0x4d, 0xd4, 0xfb, 0x90, 0x95, 0x42, 0x81, 0x2d, 0x6f, 0x26, 0x32, 0xab, 0xbc, 0x3d });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						// A new, empty list each time Init runs, so sink entries never carry over
						// between calls.
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IMonitorEvents_EventProvider(Object pContainer)
				{
						// Only stores the reference; no COM call happens until Init.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				/// <summary>
				/// Performs no COM call and no Unadvise; the stored references are left for the
				/// garbage collector.
				/// </summary>
				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDevice5kFlowEvents_EventProvider : _IDevice5kFlowEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// Each provider class has its own IID, and its connection point is found
						// only through this value.
						Guid riid = new Guid(new byte[] { 0xb7, 0xd, 0x33, 0x73, 0xe3, 0x2b, 0xeb, 0x43, 0x8a, 0x2, 0xa2, 0xc3, 0x62, 0xa4, 0x11, 0x99 });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						// The out parameter is already typed IConnectionPoint, so this cast never
						// changes the value.
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDevice5kFlowEvents_EventProvider(Object pContainer)
				{
						// Construction cannot fail on COM grounds, because the container is not
						// queried until Init.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDevice6kGatewayEvents_EventProvider : _IDevice6kGatewayEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// A 16-byte array is required; a shorter or longer one makes the Guid
						// constructor throw ArgumentException before any COM call.
						Guid riid = new Guid(new byte[] { 0x86, 0x1e, 0xf7, 0xfe, 0x80, 0x43, 0xe, 0x45, 0xae, 0x60, 0x84, 0x15, 0x8, 0x4d, 0x6f, 0x5a });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						// Stored only when FindConnectionPoint returns without an exception.
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDevice6kGatewayEvents_EventProvider(Object pContainer)
				{
						// Casting a COM object to the interface triggers a QueryInterface, so an
						// object that refuses it throws here.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDevice8kModemEvents_EventProvider : _IDevice8kModemEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// Both the ref IID and the out pointer are passed by reference, as the
						// ComTypes signature requires.
						Guid riid = new Guid(new byte[] { 0x98, 0xbb, 0x8b, 0x57, 0xd1, 0x8d, 0x44, 0x40, 0xb0, 0x5, 0x2, 0x27, 0xa5, 0x65, 0x38, 0x70 });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						// Created after the lookup, so a thrown lookup leaves no half-built state
						// beyond the stored container.
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDevice8kModemEvents_EventProvider(Object pContainer)
				{
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDevice9kAdvancedEvents_EventProvider : _IDevice9kAdvancedEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;

				private void Init()
				{
						IConnectionPoint pCP = null;
						// The same pattern as the providers above; only this IID selects which
						// event interface is bound.
						Guid riid = new Guid(new byte[] { 0xec, 0x53, 0x4c, 0x3e, 0xd4, 0xce, 0xa3, 0x40, 0xb8, 0x3, 0x3, 0x77, 0x3d, 0x2b, 0xf4, 0x97 });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						// The list starts empty even when the connection point is valid.
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDevice9kAdvancedEvents_EventProvider(Object pContainer)
				{
						// The container reference is shared by any later Init call on this
						// instance.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDevicePressureEvents_EventProvider : _IDevicePressureEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// Reusing another class's IID here would bind this provider to that
						// class's event interface instead.
						Guid riid = new Guid(new byte[] { 0x3b, 0xbf, 0xe2, 0x2b, 0x28, 0x6f, 0x2f, 0x48, 0x9f, 0xef, 0x2c, 0x7b, 0x3d, 0x6, 0x25, 0xca });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						// Left null if Init is never called, so code reading it must run after
						// Init.
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDevicePressureEvents_EventProvider(Object pContainer)
				{
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDeviceX6AnalogInputEvents_EventProvider : _IDeviceX6AnalogInputEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// Exactly sixteen bytes, read as one interface ID for this provider's
						// lookup.
						Guid riid = new Guid(new byte[] { 0x9f, 0x95, 0x90, 0x73, 0xee, 0x88, 0xdf, 0x41, 0x9a, 0x82, 0x81, 0x4c, 0xdf, 0x7c, 0x75, 0xe3 });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDeviceX6AnalogInputEvents_EventProvider(Object pContainer)
				{
						// A null pContainer is accepted here and surfaces only as a
						// NullReferenceException in Init.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDevice8kNotificationEvents_EventProvider : _IDevice8kNotificationEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// Only this value distinguishes this provider's lookup from its siblings'.
						Guid riid = new Guid(new byte[] { 0x88, 0xdf, 0xad, 0x7b, 0x4e, 0x1e, 0x44, 0x40, 0xb2, 0x91, 0xb7, 0x59, 0xc9, 0x50, 0xcf, 0xb9 });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDevice8kNotificationEvents_EventProvider(Object pContainer)
				{
						// Passing a container of another kind still throws InvalidCastException at
						// this point.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IIFVDataFileEvents_EventProvider : _IIFVDataFileEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// The same byte-order rule applies: the first eight bytes form the first
						// three fields, little-endian.
						Guid riid = new Guid(new byte[] { 0xae, 0x73, 0x4a, 0x5c, 0x46, 0xc6, 0x38, 0x40, 0xa9, 0x58, 0x6d, 0x13, 0x90, 0xb4, 0x4f, 0x87 });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IIFVDataFileEvents_EventProvider(Object pContainer)
				{
						// Stores the container as given; one provider instance per container
						// object.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IBinFileEvents_EventProvider : _IBinFileEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// A container that does not expose this IID makes FindConnectionPoint
						// throw, and m_ConnectionPoint stays null.
						Guid riid = new Guid(new byte[] { 0xa8, 0x22, 0x4a, 0x76, 0x64, 0xc, 0x29, 0x4c, 0xb1, 0x5e, 0xfc, 0x98, 0x30, 0xb4, 0x14, 0x4a });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IBinFileEvents_EventProvider(Object pContainer)
				{
						// Init is not called here, so the connection point and the sink list start
						// out null.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDevice8kPushEvents_EventProvider : _IDevice8kPushEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// Fixed per class; each provider binds exactly one event interface.
						Guid riid = new Guid(new byte[] { 0x91, 0x8c, 0x5, 0xe3, 0x85, 0xf4, 0xb7, 0x42, 0xaf, 0xab, 0xcd, 0x49, 0x12, 0x5b, 0xeb, 0x3a });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDevice8kPushEvents_EventProvider(Object pContainer)
				{
						// The cast fails fast on objects that are not connection point containers.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDevice8kSurchargeEvents_EventProvider : _IDevice8kSurchargeEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// Looked up fresh on every Init call, with no caching beyond
						// m_ConnectionPoint.
						Guid riid = new Guid(new byte[] { 0x6, 0x57, 0x69, 0xb5, 0x9a, 0x1d, 0x97, 0x47, 0x94, 0x88, 0x22, 0xb8, 0x2f, 0xb8, 0xee, 0xd3 });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDevice8kSurchargeEvents_EventProvider(Object pContainer)
				{
						// Holds the only reference to the source object that this provider keeps.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDevice5kRainGaugeEvents_EventProvider : _IDevice5kRainGaugeEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// Has to match an outgoing interface the container actually supports, or
						// the lookup throws.
						Guid riid = new Guid(new byte[] { 0x56, 0x20, 0x5a, 0xf8, 0xed, 0x8f, 0x30, 0x4b, 0x97, 0x79, 0x4a, 0xd0, 0xbd, 0x90, 0x19, 0x87 });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDevice5kRainGaugeEvents_EventProvider(Object pContainer)
				{
						// The provider does nothing with the container until Init runs.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDeviceX6PressureEvents_EventProvider : _IDeviceX6PressureEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;
				private void Init()
				{
						IConnectionPoint pCP = null;
						// The lookup key for this class's events; it has to stay exactly sixteen
						// bytes.
						Guid riid = new Guid(new byte[] { 0xfa, 0xd0, 0x7f, 0xc4, 0x99, 0x5e, 0xc9, 0x48, 0xbf, 0x3d, 0xb1, 0xe9, 0x9e, 0x19, 0x48, 0xf5 });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDeviceX6PressureEvents_EventProvider(Object pContainer)
				{
						// Keeps construction cheap; all COM lookups are deferred to Init.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						System.GC.SuppressFinalize(this);
				}
		}

		internal sealed partial class _IDevice9kRainEvents_EventProvider : _IDevice9kRainEvents_Event, IDisposable
		{
				private IConnectionPointContainer m_ConnectionPointContainer;
				private System.Collections.ArrayList m_aEventSinkHelpers;
				private IConnectionPoint m_ConnectionPoint;

				private void Init()
				{
						IConnectionPoint pCP = null;
						// The last provider follows the same pattern: only this IID differs.
						Guid riid = new Guid(new byte[] { 0x58, 0xc4, 0x1c, 0x3, 0x3, 0x17, 0x55, 0x43, 0x9e, 0x1c, 0x37, 0x20, 0x74, 0xf5, 0xb6, 0x83 });
						this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
						// After this assignment the provider is bound to the container's
						// connection point for this IID.
						this.m_ConnectionPoint = (IConnectionPoint)pCP;
						this.m_aEventSinkHelpers = new System.Collections.ArrayList();
				}

				public _IDevice9kRainEvents_EventProvider(Object pContainer)
				{
						// Throws InvalidCastException when pContainer does not support
						// IConnectionPointContainer.
						this.m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
				}

				public void Dispose()
				{
						// Suppressing finalization changes nothing else here: the connection point
						// and the sink list keep their references.
						System.GC.SuppressFinalize(this);
				}
		}
}
