/*
 * Declares the COM event plumbing for the location-file library's objects so the interop layer can
 * expose it to .NET. Each source comes as a pair. The first half is an IDispatch-only source
 * interface (InterfaceType 2, TypeLibType 4096 = dispatchable) that carries the library's Guid.
 * The second is a hidden _Event interface (TypeLibType 16) whose ComEventInterface attribute names
 * that source and a provider type. Object interfaces in the lif file inherit the _Event half,
 * which is how a monitor, monitoring point, installation or device interface gains its event
 * surface. A closing group of _Event interfaces has no ComImport, Guid or ComEventInterface, so no
 * source stands behind them.
 */
using System;
using System.Runtime.InteropServices;

namespace GARVOVAN.FileIO {
    /// <summary>
    /// Event source interfaces of the COM classes, with the Guid that each provider asks its container
    /// for. They declare no events: nothing in the program handles one.
    /// </summary>
    [ComImport, Guid("764A22A8-0C64-4C29-B15E-FC9830B4144A"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IBinFileEvents { }
    /// <summary>
    /// ComEventInterface takes the source interface first and the provider type second, and the
    /// runtime routes an event subscription on this interface through that provider. No interface
    /// in the lif file inherits this pair.
    /// </summary>
    [ComEventInterface(typeof(_IBinFileEvents), typeof(_IBinFileEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IBinFileEvents_Event { }
    /// <summary>
    /// InterfaceType 2 makes each source a pure dispinterface. The library calls into a sink only
    /// through IDispatch.Invoke with a DispId, so slot order here does not matter, but an event
    /// method added to a source must carry the DispId the library raises it with.
    /// </summary>
    [ComImport, Guid("7DD32F4A-5AA6-4A86-B3FF-34076669EC7E"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice5kAnalogInputEvents { }
    /// <summary>
    /// Device5kAnalogInput in the lif file inherits this _Event interface beside
    /// IDevice5kAnalogInput, so a reference of that type carries both the properties and this event
    /// surface.
    /// </summary>
    [ComEventInterface(typeof(_IDevice5kAnalogInputEvents), typeof(_IDevice5kAnalogInputEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice5kAnalogInputEvents_Event { }
    [ComImport, Guid("8F0788B3-6895-4AD4-B3DF-100640E3DF32"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice5kAnalogOutputEvents { }
    /// <summary>
    /// The 5k analog output, pressure and rain gauge _Event interfaces are likewise inherited by
    /// the lif interfaces Device5kAnalogOutput, Device5kPressure and Device5kRainGauge.
    /// </summary>
    [ComEventInterface(typeof(_IDevice5kAnalogOutputEvents), typeof(_IDevice5kAnalogOutputEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice5kAnalogOutputEvents_Event { }
    [ComImport, Guid("B47A0B59-5F72-4FF8-8D33-E3031A3B5608"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice5kDigitalEvents { }
    [ComEventInterface(typeof(_IDevice5kDigitalEvents), typeof(_IDevice5kDigitalEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice5kDigitalEvents_Event { }
    [ComImport, Guid("73330DB7-2BE3-43EB-8A02-A2C362A41199"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice5kFlowEvents { }
    /// <summary>
    /// Nothing in the lif file inherits the 5k flow, 6k gateway or 6k MLI _Event interfaces
    /// declared from here to the 6k notification pair.
    /// </summary>
    [ComEventInterface(typeof(_IDevice5kFlowEvents), typeof(_IDevice5kFlowEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice5kFlowEvents_Event { }
    [ComImport, Guid("0C8E8B7B-4285-42F0-9729-A96871C34EBC"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice5kPressureEvents { }
    [ComEventInterface(typeof(_IDevice5kPressureEvents), typeof(_IDevice5kPressureEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice5kPressureEvents_Event { }
    [ComImport, Guid("F85A2056-8FED-4B30-9779-4AD0BD901987"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice5kRainGaugeEvents { }
    [ComEventInterface(typeof(_IDevice5kRainGaugeEvents), typeof(_IDevice5kRainGaugeEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice5kRainGaugeEvents_Event { }
    [ComImport, Guid("FEF71E86-4380-450E-AE60-8415084D6F5A"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice6kGatewayEvents { }
    [ComEventInterface(typeof(_IDevice6kGatewayEvents), typeof(_IDevice6kGatewayEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice6kGatewayEvents_Event { }
    [ComImport, Guid("7ADABD1D-A529-47D9-9D75-E3A8EB5AAA1D"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice6kMLIEvents { }
    [ComEventInterface(typeof(_IDevice6kMLIEvents), typeof(_IDevice6kMLIEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice6kMLIEvents_Event { }
    [ComImport, Guid("64B3165C-58C1-4C3D-8B95-72D43E9B5439"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice6kNotificationEvents { }
    /// <summary>
    /// Device6kNotification inherits this one. The 6k pressure, rain and RSSI interfaces in the lif
    /// file inherit no _Event interface at all, so those references expose no event surface through
    /// these declarations.
    /// </summary>
    [ComEventInterface(typeof(_IDevice6kNotificationEvents), typeof(_IDevice6kNotificationEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice6kNotificationEvents_Event { }
    [ComImport, Guid("DBC1BAAF-8BBB-416F-9298-905C5FDB6349"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice8kAnalogEvents { }
    /// <summary>
    /// The 8k analog and combo-2 pairs have no inheriting interface in the lif file, and the lif's
    /// Device8kCombo1 and Device8kPeakSF inherit no _Event interface.
    /// </summary>
    [ComEventInterface(typeof(_IDevice8kAnalogEvents), typeof(_IDevice8kAnalogEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice8kAnalogEvents_Event { }
    [ComImport, Guid("6C39C7AA-0778-48F2-B386-856AF316E8F8"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice8kCombo2Events { }
    [ComEventInterface(typeof(_IDevice8kCombo2Events), typeof(_IDevice8kCombo2Events_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice8kCombo2Events_Event { }
    [ComImport, Guid("4BF8A309-258B-40AF-996E-824990584A11"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice8kFtpDiagEvents { }
    /// <summary>
    /// From here through the surcharge pair, each 8k source has a lif interface of the matching
    /// name that inherits its _Event half: Device8kFtpDiag, Device8kModem, Device8kNotification,
    /// Device8kProfiler, Device8kPush and Device8kSurcharge.
    /// </summary>
    [ComEventInterface(typeof(_IDevice8kFtpDiagEvents), typeof(_IDevice8kFtpDiagEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice8kFtpDiagEvents_Event { }
    [ComImport, Guid("578BBB98-8DD1-4044-B005-0227A5653870"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice8kModemEvents { }
    [ComEventInterface(typeof(_IDevice8kModemEvents), typeof(_IDevice8kModemEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice8kModemEvents_Event { }
    [ComImport, Guid("7BADDF88-1E4E-4044-B291-B759C950CFB9"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice8kNotificationEvents { }
    [ComEventInterface(typeof(_IDevice8kNotificationEvents), typeof(_IDevice8kNotificationEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice8kNotificationEvents_Event { }
    [ComImport, Guid("A6CC7E13-40C7-4FE0-AF0C-F31D5DEB0794"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice8kProfilerEvents { }
    [ComEventInterface(typeof(_IDevice8kProfilerEvents), typeof(_IDevice8kProfilerEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice8kProfilerEvents_Event { }
    [ComImport, Guid("E3058C91-F485-42B7-AFAB-CD49125BEB3A"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice8kPushEvents { }
    [ComEventInterface(typeof(_IDevice8kPushEvents), typeof(_IDevice8kPushEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice8kPushEvents_Event { }
    [ComImport, Guid("B5695706-1D9A-4797-9488-22B82FB8EED3"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice8kSurchargeEvents { }
    [ComEventInterface(typeof(_IDevice8kSurchargeEvents), typeof(_IDevice8kSurchargeEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice8kSurchargeEvents_Event { }
    [ComImport, Guid("03E16A1C-D10D-4019-BE32-E8A5D1DC1F9F"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice8kXIOEvents { }
    /// <summary>
    /// The XIO pair closes the 8k group and is not inherited by any interface in the lif file.
    /// </summary>
    [ComEventInterface(typeof(_IDevice8kXIOEvents), typeof(_IDevice8kXIOEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice8kXIOEvents_Event { }
    [ComImport, Guid("3E4C53EC-CED4-40A3-B803-03773D2BF497"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice9kAdvancedEvents { }
    /// <summary>
    /// Of the 9k pairs, the lif interfaces Device9kAlarm, Device9kClock and Device9kRain inherit
    /// the alarm, clock and rain _Event halves. The advanced and data delivery halves have no
    /// inheriting interface.
    /// </summary>
    [ComEventInterface(typeof(_IDevice9kAdvancedEvents), typeof(_IDevice9kAdvancedEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice9kAdvancedEvents_Event { }
    [ComImport, Guid("EFC7078D-D25D-4628-8C32-92897A3F26BF"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice9kAlarmEvents { }
    [ComEventInterface(typeof(_IDevice9kAlarmEvents), typeof(_IDevice9kAlarmEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice9kAlarmEvents_Event { }
    [ComImport, Guid("85987456-B764-4854-ABD4-CFC8E1313B68"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice9kClockEvents { }
    [ComEventInterface(typeof(_IDevice9kClockEvents), typeof(_IDevice9kClockEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice9kClockEvents_Event { }
    [ComImport, Guid("F4970662-55CD-4496-ADEC-13CC0326264E"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice9kDataDeliveryEvents { }
    [ComEventInterface(typeof(_IDevice9kDataDeliveryEvents), typeof(_IDevice9kDataDeliveryEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice9kDataDeliveryEvents_Event { }
    [ComImport, Guid("031CC458-1703-4355-9E1C-372074F5B683"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevice9kRainEvents { }
    [ComEventInterface(typeof(_IDevice9kRainEvents), typeof(_IDevice9kRainEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevice9kRainEvents_Event { }
    [ComImport, Guid("2DA6133D-935C-440B-87E3-A029FBC4C618"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDeviceMLIEvents { }
    /// <summary>
    /// DeviceMLI in the lif file inherits this one. It is a separate type from
    /// _IDevice5kMLIEvents_Event near the end of the file, which carries no Guid or
    /// ComEventInterface, so the two are not interchangeable.
    /// </summary>
    [ComEventInterface(typeof(_IDeviceMLIEvents), typeof(_IDeviceMLIEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDeviceMLIEvents_Event { }
    [ComImport, Guid("2BE2BF3B-6F28-482F-9FEF-2C7B3D0625CA"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDevicePressureEvents { }
    /// <summary>
    /// No lif interface inherits the _IDevicePressureEvents pair. The lif's Device5kPressure takes
    /// the 5k _Event half and Device6kPressure takes none.
    /// </summary>
    [ComEventInterface(typeof(_IDevicePressureEvents), typeof(_IDevicePressureEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDevicePressureEvents_Event { }
    [ComImport, Guid("7390959F-88EE-41DF-9A82-814CDF7C75E3"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDeviceX6AnalogInputEvents { }
    /// <summary>
    /// Among the X6 pairs, only the flow one has an inheriting interface in the lif file,
    /// DeviceX6Flow. The analog input, pressure, pump LCD, rain gauge and temperature halves have
    /// none there.
    /// </summary>
    [ComEventInterface(typeof(_IDeviceX6AnalogInputEvents), typeof(_IDeviceX6AnalogInputEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDeviceX6AnalogInputEvents_Event { }
    [ComImport, Guid("20DC0D4A-BF4A-424A-A2A4-1136B4E2B9B9"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDeviceX6FlowEvents { }
    [ComEventInterface(typeof(_IDeviceX6FlowEvents), typeof(_IDeviceX6FlowEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDeviceX6FlowEvents_Event { }
    [ComImport, Guid("C47FD0FA-5E99-48C9-BF3D-B1E99E1948F5"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDeviceX6PressureEvents { }
    [ComEventInterface(typeof(_IDeviceX6PressureEvents), typeof(_IDeviceX6PressureEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDeviceX6PressureEvents_Event { }
    [ComImport, Guid("64A8FAE9-D680-4E2A-A10C-6CFE7B4D4FEA"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDeviceX6PumpLCDEvents { }
    [ComEventInterface(typeof(_IDeviceX6PumpLCDEvents), typeof(_IDeviceX6PumpLCDEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDeviceX6PumpLCDEvents_Event { }
    [ComImport, Guid("A5CE1D97-C861-4676-BCC7-E42CDEE9716B"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDeviceX6RainGaugeEvents { }
    [ComEventInterface(typeof(_IDeviceX6RainGaugeEvents), typeof(_IDeviceX6RainGaugeEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDeviceX6RainGaugeEvents_Event { }
    [ComImport, Guid("7940FC24-43B5-496A-AAC6-0D9615AEF3F4"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IDeviceX6TemperatureEvents { }
    [ComEventInterface(typeof(_IDeviceX6TemperatureEvents), typeof(_IDeviceX6TemperatureEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IDeviceX6TemperatureEvents_Event { }
    [ComImport, Guid("DEEA0836-2A1D-4DA2-B518-547C1EA6D396"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IFlumeInstallationEvents { }
    /// <summary>
    /// FlumeInstallation inherits this half, as StreamInstallation inherits the stream one. The
    /// lif's PipeInstallation and WeirInstallation inherit no _Event interface.
    /// </summary>
    [ComEventInterface(typeof(_IFlumeInstallationEvents), typeof(_IFlumeInstallationEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IFlumeInstallationEvents_Event { }
    [ComImport, Guid("5C4A73AE-C646-4038-A958-6D1390B44F87"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IIFVDataFileEvents { }
    /// <summary>
    /// No lif interface inherits _IIFVDataFileEvents_Event or _ILifUpdateParametersEvents_Event.
    /// </summary>
    [ComEventInterface(typeof(_IIFVDataFileEvents), typeof(_IIFVDataFileEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IIFVDataFileEvents_Event { }
    [ComImport, Guid("4A6685D2-9B43-4C62-AFE6-03F3B6F0B131"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _ILifUpdateParametersEvents { }
    [ComEventInterface(typeof(_ILifUpdateParametersEvents), typeof(_ILifUpdateParametersEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _ILifUpdateParametersEvents_Event { }
    [ComImport, Guid("D44DD631-90FB-4295-812D-6F2632ABBC3D"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IMonitorEvents { }
    /// <summary>
    /// Monitor and MonitoringPoint in the lif file inherit this and the next _Event interface
    /// respectively.
    /// </summary>
    [ComEventInterface(typeof(_IMonitorEvents), typeof(_IMonitorEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IMonitorEvents_Event { }
    [ComImport, Guid("E98A62C8-0C10-4030-BDB4-1450AC2FB6A5"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IMonitoringPointEvents { }
    [ComEventInterface(typeof(_IMonitoringPointEvents), typeof(_IMonitoringPointEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IMonitoringPointEvents_Event { }
    [ComImport, Guid("E3F516FE-526E-49AD-9D7B-4AE45D6ED464"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IPipeTableElementEvents { }
    /// <summary>
    /// PipeTableElement inherits this half. PipeTableElementClass also names
    /// _IPipeTableElementEvents in ComSourceInterfaces, making it the one coclass in the lif file
    /// that declares an outgoing source.
    /// </summary>
    [ComEventInterface(typeof(_IPipeTableElementEvents), typeof(_IPipeTableElementEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IPipeTableElementEvents_Event { }
    [ComImport, Guid("3023BD09-B229-4635-8B45-3AF9A47FB927"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _IStreamInstallationEvents { }
    [ComEventInterface(typeof(_IStreamInstallationEvents), typeof(_IStreamInstallationEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _IStreamInstallationEvents_Event { }
    [ComImport, Guid("297CF864-AB4F-4C3E-9A42-8A6628A1EE5C"), InterfaceType((short) 2), TypeLibType((short) 4096)]
    public interface _Ix500DescriptionEvents { }
    /// <summary>
    /// The x500 pair has no inheriting lif interface, and the lif's x600Description derives only
    /// from Ix600Description.
    /// </summary>
    [ComEventInterface(typeof(_Ix500DescriptionEvents), typeof(_Ix500DescriptionEvents_EventProvider)), TypeLibType((short) 16)]
    public interface _Ix500DescriptionEvents_Event { }

    /// <summary>
    /// Sources whose interface and provider this assembly lacks; their classes name only these.
    /// </summary>
    [TypeLibType((short) 16)]
    public interface _IDevice5kMLIEvents_Event { }
    /// <summary>
    /// These hidden interfaces lack ComImport, a Guid and ComEventInterface, so they are plain
    /// managed types. An event added to one would have no provider to subscribe through, and no
    /// interface in the lif file inherits any of them.
    /// </summary>
    [TypeLibType((short) 16)]
    public interface _IDevice6kFloatEvents_Event { }
    [TypeLibType((short) 16)]
    public interface _IDevice6kPumpEvents_Event { }
    [TypeLibType((short) 16)]
    public interface _IDevice8kCombo3Events_Event { }
    [TypeLibType((short) 16)]
    public interface _IDevice8kUltraEvents_Event { }
    [TypeLibType((short) 16)]
    public interface _IDeviceUltraEvents_Event { }
    [TypeLibType((short) 16)]
    public interface _IDeviceX6AnalogOutEvents_Event { }
    /// <summary>
    /// _IDeviceX6UltraEvents_Event, like _IDevice8kUltraEvents_Event and _IDeviceUltraEvents_Event,
    /// has no counterpart among the lif's Ultra interfaces: IDevice5kUltra and Device5kUltra
    /// inherit no _Event interface.
    /// </summary>
    [TypeLibType((short) 16)]
    public interface _IDeviceX6UltraEvents_Event { }
}
