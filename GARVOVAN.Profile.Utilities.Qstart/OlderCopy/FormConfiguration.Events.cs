/*
 * Event handlers and helpers for the monitor configuration form. They build the device series for
 * a monitor model, turn progress callbacks from upload, download, programming and deactivation
 * routines into status text, and guard switching between locations. Devices are created with a
 * type-specific Description and then either wrapped in DisplayItem entries in seriesDevices or
 * returned as default lists after passing through UpdateSeriesDevice. The progress handlers share
 * currentBlock and totalBlocks, so each transfer's start event must arrive before its block
 * events; tritonDownloadType, stored by TritonDownloadHandler, picks the programming message.
 * Before MonConfigLocChanged loads a newly chosen location, it calls CheckForSave, which compares
 * the form's current configuration for lastLocation with its saved Lif file and offers to write
 * it.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using GARVOVAN.FileIO;
    using GARVOVAN.Profile.Utilities.Communications.Protocol;
    using GARVOVAN.Profile.Utilities.Core;
    using System;
    using System.Collections;
    using System.Drawing.Printing;
    using System.IO;
    using System.IO.Ports;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FormConfiguration : Form
    {
        /// <summary>
        /// Adds a DisplayItem for the given device type to seriesDevices. If GetDevice returns a
        /// device of that type, that object is reused as it is, keeping its own Name and
        /// Description. Otherwise a new device is built that is active, on monitoring point 0 and
        /// named from the argument. The display item always shows the name argument, even when a
        /// reused device carries a different Name.
        /// </summary>
        private void AddSeriesDevice(DeviceTypes type, string name)
        {
            GARVOVAN.FileIO.Device info = null;
            GARVOVAN.FileIO.Device device = this.GetDevice(type);
            if (device != null)
            {
                info = device;
            }
            else
            {
                info = new GARVOVAN.FileIO.DeviceClass();
                info.Type = type;
                info.MonitoringPoint = 0;
                info.Active = true;
                info.Name = name;
                // Picks the Description class for a new device. Several types share one class: for
                // example, Device5k_AIn1 through Device5k_AInOdd all get Device5kAnalogInputClass,
                // and Device8k_ComboX26 gets the same Device8kCombo1Class as Device8k_Combo1. This
                // method assigns no Description to a type that has no case here.
                switch (info.Type)
                {
                    case DeviceTypes.Device8k_Combo1:
                        info.Description = new GARVOVAN.FileIO.Device8kCombo1Class();
                        break;

                    case DeviceTypes.Generic_MLI:
                    case DeviceTypes.Generic_Gateway:
                        info.Description = new GARVOVAN.FileIO.DeviceMLIClass();
                        break;

                    case DeviceTypes.X6_Flow:
                    case DeviceTypes.X6_HydraulicJump:
                        info.Description = new GARVOVAN.FileIO.DeviceX6FlowClass();
                        break;

                    case DeviceTypes.Device5k_Ultra:
                    case DeviceTypes.Device5k_Blanking:
                        info.Description = new GARVOVAN.FileIO.Device5kUltraClass();
                        break;

                    case DeviceTypes.Device5k_Velocity:
                    case DeviceTypes.Device5k_Vertical:
                        info.Description = new GARVOVAN.FileIO.Device5kVelocityClass();
                        break;

                    case DeviceTypes.Device5k_Pressure:
                    case DeviceTypes.Device5k_Level:
                        info.Description = new GARVOVAN.FileIO.Device5kPressureClass();
                        break;

                    case DeviceTypes.Device5k_MLI:
                    case DeviceTypes.Device5k_Gateway:
                        info.Description = new GARVOVAN.FileIO.Device5kMLIClass();
                        break;

                    case DeviceTypes.Device5k_Rain:
                    case DeviceTypes.Device5k_RainTot:
                        info.Description = new GARVOVAN.FileIO.Device5kRainGaugeClass();
                        break;

                    case DeviceTypes.Device5k_BIn:
                    case DeviceTypes.Device5k_BInOdd:
                        info.Description = new GARVOVAN.FileIO.Device5kDigitalClass();
                        break;

                    case DeviceTypes.Device5k_Flow:
                    case DeviceTypes.Device5k_Totalized:
                        info.Description = new GARVOVAN.FileIO.Device5kFlowClass();
                        break;

                    case DeviceTypes.Device5k_AIn1:
                    case DeviceTypes.Device5k_AIn2:
                    case DeviceTypes.Device5k_AIn3:
                    case DeviceTypes.Device5k_AInOdd:
                        info.Description = new GARVOVAN.FileIO.Device5kAnalogInputClass();
                        break;

                    case DeviceTypes.Device5k_AOut1:
                    case DeviceTypes.Device5k_AOut1Odd:
                    case DeviceTypes.Device5k_AOut2:
                    case DeviceTypes.Device5k_AOut2Odd:
                        info.Description = new GARVOVAN.FileIO.Device5kAnalogOutputClass();
                        break;

                    case DeviceTypes.Device5k_Temp:
                    case DeviceTypes.Device5k_Status:
                        info.Description = new GARVOVAN.FileIO.Device5kTemperatureClass();
                        break;

                    case DeviceTypes.Device6k_MLI:
                        info.Description = new GARVOVAN.FileIO.Device6kMLIClass();
                        break;

                    case DeviceTypes.Device6k_Float:
                        info.Description = new GARVOVAN.FileIO.Device6kFloatClass();
                        break;

                    case DeviceTypes.Device6k_Rain:
                        info.Description = new GARVOVAN.FileIO.Device6kRainClass();
                        break;

                    case DeviceTypes.Device6k_Gateway:
                        info.Description = new GARVOVAN.FileIO.Device6kGatewayClass();
                        break;

                    case DeviceTypes.Device6k_Pressure:
                        info.Description = new GARVOVAN.FileIO.Device6kPressureClass();
                        break;

                    case DeviceTypes.Device6k_Notification:
                        info.Description = new GARVOVAN.FileIO.Device6kNotificationClass();
                        break;

                    case DeviceTypes.Device6k_RSSI:
                        info.Description = new GARVOVAN.FileIO.Device6kRSSIClass();
                        break;

                    case DeviceTypes.Device6k_Pump1:
                        info.Description = new GARVOVAN.FileIO.Device6kPumpClass();
                        break;

                    case DeviceTypes.Device8k_ComboX26:
                        info.Description = new GARVOVAN.FileIO.Device8kCombo1Class();
                        break;

                    case DeviceTypes.Device8k_Combo3:
                    case DeviceTypes.Device8k_ComboX36:
                        info.Description = new GARVOVAN.FileIO.Device8kCombo3Class();
                        break;

                    case DeviceTypes.Device8k_Velocity1:
                    case DeviceTypes.Device8k_Velocity2:
                        info.Description = new GARVOVAN.FileIO.Device8kUltraClass();
                        break;

                    case DeviceTypes.Device8k_Modem:
                        info.Description = new GARVOVAN.FileIO.Device8kModemClass();
                        break;

                    case DeviceTypes.Device8k_PeakSF1:
                    case DeviceTypes.Device8k_PeakSF2:
                        info.Description = new GARVOVAN.FileIO.Device8kPeakSFClass();
                        break;

                    case DeviceTypes.Device8k_Profiler:
                    case DeviceTypes.Device8k_ProfilerX36:
                        info.Description = new GARVOVAN.FileIO.Device8kProfilerClass();
                        break;

                    case DeviceTypes.Device8k_Push:
                        info.Description = new GARVOVAN.FileIO.Device8kPushClass();
                        break;

                    case DeviceTypes.Device8k_FtpDiag:
                        info.Description = new GARVOVAN.FileIO.Device8kFtpDiagClass();
                        break;

                    case DeviceTypes.Device8k_Analog:
                        info.Description = new GARVOVAN.FileIO.Device8kAnalogClass();
                        break;

                    case DeviceTypes.Device8k_Clock:
                        info.Description = new GARVOVAN.FileIO.Device8kClockClass();
                        break;

                    case DeviceTypes.Device8k_XIO:
                        info.Description = new GARVOVAN.FileIO.Device8kXIOClass();
                        break;

                    case DeviceTypes.Device8k_Notification:
                        info.Description = new GARVOVAN.FileIO.Device8kNotificationClass();
                        break;

                    case DeviceTypes.Device8k_Surcharge1:
                    case DeviceTypes.Device8k_Surcharge2:
                        info.Description = new GARVOVAN.FileIO.Device8kSurchargeClass();
                        break;

                    case DeviceTypes.Device9k_Advanced:
                        info.Description = new GARVOVAN.FileIO.Device9kAdvancedClass();
                        break;

                    case DeviceTypes.Device9k_RainII:
                        info.Description = new GARVOVAN.FileIO.Device9kRainClass();
                        break;

                    case DeviceTypes.Device9k_DataDelivery:
                        info.Description = new GARVOVAN.FileIO.Device9kDataDeliveryClass();
                        break;

                    case DeviceTypes.Device9k_Clock:
                        info.Description = new GARVOVAN.FileIO.Device9kClockClass();
                        break;

                    case DeviceTypes.Device9k_Alarm:
                        info.Description = new GARVOVAN.FileIO.Device9kAlarmClass();
                        break;
                }
            }
            // Runs for both reused and new devices. Nothing here checks seriesDevices for an
            // existing entry before adding.
            DisplayItem item = new DisplayItem(name, info);
            this.seriesDevices.Add(item);
        }

        /// <summary>
        /// Builds the default device series for a monitor model. Each device is active, on
        /// monitoring point 0 and named from a resource string. Each is passed through
        /// UpdateSeriesDevice, and the list holds what that call returns, in the order built.
        /// Models without a case get an empty list, so callers must handle zero devices.
        /// </summary>
        private ArrayList GetDefaultDevices(MonitorType type)
        {
            ArrayList list = new ArrayList();
            switch (type)
            {
                // These four models share one default set: a combo device, an MLI device and a
                // flow device, in that order.
                case MonitorType.Triton:
                case MonitorType.FlowHawk:
                case MonitorType.TritonIM:
                case MonitorType.TritonPlus:
                    {
                        GARVOVAN.FileIO.Device unassigned = new GARVOVAN.FileIO.DeviceClass();
                        unassigned.Type = DeviceTypes.Device8k_Combo1;
                        unassigned.Description = new GARVOVAN.FileIO.Device8kCombo1Class();
                        unassigned.MonitoringPoint = 0;
                        unassigned.Active = true;
                        unassigned.Name = this.resourceManager.GetString("strDevicePeakCombo1");
                        list.Add(this.UpdateSeriesDevice(unassigned));
                        GARVOVAN.FileIO.Device device2 = new GARVOVAN.FileIO.DeviceClass();
                        device2.Type = DeviceTypes.Generic_MLI;
                        device2.Description = new GARVOVAN.FileIO.DeviceMLIClass();
                        device2.MonitoringPoint = 0;
                        device2.Active = true;
                        device2.Name = this.resourceManager.GetString("strDeviceMLI1");
                        list.Add(this.UpdateSeriesDevice(device2));
                        GARVOVAN.FileIO.Device device3 = new GARVOVAN.FileIO.DeviceClass();
                        device3.Type = DeviceTypes.X6_Flow;
                        device3.Description = new GARVOVAN.FileIO.DeviceX6FlowClass();
                        device3.MonitoringPoint = 0;
                        device3.Active = true;
                        device3.Name = this.resourceManager.GetString("strDeviceFlow1");
                        list.Add(this.UpdateSeriesDevice(device3));
                        return list;
                    }
                // FlowAlert gets a single float device.
                case MonitorType.FlowAlert:
                    {
                        GARVOVAN.FileIO.Device device4 = new GARVOVAN.FileIO.DeviceClass();
                        device4.Type = DeviceTypes.Device6k_Float;
                        device4.Description = new GARVOVAN.FileIO.Device6kFloatClass();
                        device4.MonitoringPoint = 0;
                        device4.Active = true;
                        device4.Name = this.resourceManager.GetString("strDeviceFloat");
                        list.Add(this.UpdateSeriesDevice(device4));
                        return list;
                    }
                // The three FlowShark variants get ultrasonic, velocity, pressure and MLI devices,
                // in that order.
                case MonitorType.FlowShark:
                case MonitorType.FlowSharkIS:
                case MonitorType.FlowSharkRT:
                    {
                        GARVOVAN.FileIO.Device device5 = new GARVOVAN.FileIO.DeviceClass();
                        device5.Type = DeviceTypes.Device5k_Ultra;
                        device5.Description = new GARVOVAN.FileIO.Device5kUltraClass();
                        device5.MonitoringPoint = 0;
                        device5.Active = true;
                        device5.Name = this.resourceManager.GetString("strDeviceUltrasonic1");
                        list.Add(this.UpdateSeriesDevice(device5));
                        GARVOVAN.FileIO.Device device6 = new GARVOVAN.FileIO.DeviceClass();
                        device6.Type = DeviceTypes.Device5k_Velocity;
                        device6.Description = new GARVOVAN.FileIO.Device5kVelocityClass();
                        device6.MonitoringPoint = 0;
                        device6.Active = true;
                        device6.Name = this.resourceManager.GetString("strDeviceVelocity1");
                        list.Add(this.UpdateSeriesDevice(device6));
                        GARVOVAN.FileIO.Device device7 = new GARVOVAN.FileIO.DeviceClass();
                        device7.Type = DeviceTypes.Device5k_Pressure;
                        device7.Description = new GARVOVAN.FileIO.Device5kPressureClass();
                        device7.MonitoringPoint = 0;
                        device7.Active = true;
                        device7.Name = this.resourceManager.GetString("strDevicePressure1");
                        list.Add(this.UpdateSeriesDevice(device7));
                        GARVOVAN.FileIO.Device device8 = new GARVOVAN.FileIO.DeviceClass();
                        device8.Type = DeviceTypes.Device5k_MLI;
                        device8.Description = new GARVOVAN.FileIO.Device5kMLIClass();
                        device8.MonitoringPoint = 0;
                        device8.Active = true;
                        device8.Name = this.resourceManager.GetString("strDeviceMLI1");
                        list.Add(this.UpdateSeriesDevice(device8));
                        return list;
                    }
                // RainAlertII gets a single rain gauge device of the 6k family.
                case MonitorType.RainAlertII:
                    {
                        GARVOVAN.FileIO.Device device9 = new GARVOVAN.FileIO.DeviceClass();
                        device9.Type = DeviceTypes.Device6k_Rain;
                        device9.Description = new GARVOVAN.FileIO.Device6kRainClass();
                        device9.MonitoringPoint = 0;
                        device9.Active = true;
                        device9.Name = this.resourceManager.GetString("strDeviceRainGauge");
                        list.Add(this.UpdateSeriesDevice(device9));
                        return list;
                    }
                // RainAlertIII gets a 9k rain gauge followed by a clock device; its clock shares
                // its resource name with the one used for Echo.
                case MonitorType.RainAlertIII:
                    {
                        GARVOVAN.FileIO.Device device10 = new GARVOVAN.FileIO.DeviceClass();
                        device10.Type = DeviceTypes.Device9k_RainII;
                        device10.Description = new GARVOVAN.FileIO.Device9kRainClass();
                        device10.MonitoringPoint = 0;
                        device10.Active = true;
                        device10.Name = this.resourceManager.GetString("strDeviceRainGauge");
                        list.Add(this.UpdateSeriesDevice(device10));
                        GARVOVAN.FileIO.Device device11 = new GARVOVAN.FileIO.DeviceClass();
                        device11.Type = DeviceTypes.Device9k_Clock;
                        device11.Description = new GARVOVAN.FileIO.Device9kClockClass();
                        device11.MonitoringPoint = 0;
                        device11.Active = true;
                        device11.Name = this.resourceManager.GetString("strDeviceEchoClock");
                        list.Add(this.UpdateSeriesDevice(device11));
                        return list;
                    }
                // Echo gets five devices: surcharge, clock, advanced, alarm and data delivery. The
                // surcharge and alarm Descriptions get non-default values in their initializers
                // before being passed to UpdateSeriesDevice.
                case MonitorType.Echo:
                    {
                        GARVOVAN.FileIO.Device device12 = new GARVOVAN.FileIO.DeviceClass();
                        device12.Type = DeviceTypes.Device8k_Surcharge1;
                        device12.Description = new GARVOVAN.FileIO.Device8kSurchargeClass
                        {
                            PhysicalOffset = 14f
                        };
                        device12.MonitoringPoint = 0;
                        device12.Active = true;
                        device12.Name = this.resourceManager.GetString("strDeviceSurcharge1");
                        list.Add(this.UpdateSeriesDevice(device12));
                        GARVOVAN.FileIO.Device device13 = new GARVOVAN.FileIO.DeviceClass();
                        device13.Type = DeviceTypes.Device9k_Clock;
                        device13.Description = new GARVOVAN.FileIO.Device9kClockClass();
                        device13.MonitoringPoint = 0;
                        device13.Active = true;
                        device13.Name = this.resourceManager.GetString("strDeviceEchoClock");
                        list.Add(this.UpdateSeriesDevice(device13));
                        GARVOVAN.FileIO.Device device14 = new GARVOVAN.FileIO.DeviceClass();
                        device14.Type = DeviceTypes.Device9k_Advanced;
                        device14.Description = new GARVOVAN.FileIO.Device9kAdvancedClass();
                        device14.MonitoringPoint = 0;
                        device14.Active = true;
                        device14.Name = this.resourceManager.GetString("strDeviceAdvanced");
                        list.Add(this.UpdateSeriesDevice(device14));
                        GARVOVAN.FileIO.Device device15 = new GARVOVAN.FileIO.DeviceClass();
                        device15.Type = DeviceTypes.Device9k_Alarm;
                        device15.Description = new GARVOVAN.FileIO.Device9kAlarmClass
                        {
                            BatteryLowThreshold = 6f
                        };
                        device15.MonitoringPoint = 0;
                        device15.Active = true;
                        device15.Name = this.resourceManager.GetString("strDeviceAlarms");
                        list.Add(this.UpdateSeriesDevice(device15));
                        GARVOVAN.FileIO.Device device16 = new GARVOVAN.FileIO.DeviceClass();
                        device16.Type = DeviceTypes.Device9k_DataDelivery;
                        device16.Description = new GARVOVAN.FileIO.Device9kDataDeliveryClass();
                        device16.MonitoringPoint = 0;
                        device16.Active = true;
                        device16.Name = this.resourceManager.GetString("strDeviceDataDelivery");
                        list.Add(this.UpdateSeriesDevice(device16));
                        return list;
                    }
                // Any other model yields an empty list rather than an error.
                default:
                    return list;
            }
        }

        /// <summary>
        /// Stores the current download kind. EchoEventHandler and TritonEventHandler both read
        /// tritonDownloadType when a Programming event arrives, so it must be set before
        /// programming starts.
        /// </summary>
        private void TritonDownloadHandler(TritonDownloadType type)
        {
            this.tritonDownloadType = type;
        }

        /// <summary>
        /// Stores the Echo download kind in echoDownloadType for later reads.
        /// </summary>
        private void EchoDownloadHandler(EchoDownloadType type)
        {
            this.echoDownloadType = type;
        }

        /// <summary>
        /// Turns upload progress into status text. The boxed data must match the event: an int
        /// block total for UploadStarted and a float value for Data, because the unboxing casts
        /// throw otherwise. Example: UploadStarted with 12 resets currentBlock to 0, so the next
        /// BlockUploaded events format with currentBlock 1 and totalBlocks 12, then 2 and 12, and
        /// so on. Other events change nothing.
        /// </summary>
        private void UploadEventHandler(UploadEvent ev, object data, string name)
        {
            switch (ev)
            {
                case UploadEvent.UploadStarted:
                    this.currentBlock = 0;
                    this.totalBlocks = (int)data;
                    this.SetStatus(string.Format(this.resourceManager.GetString("strDownloadingBlocks"), this.totalBlocks));
                    return;

                case UploadEvent.BlockUploaded:
                    this.currentBlock++;
                    SetStatus(string.Format(this.resourceManager.GetString("strDownloadedBlocks"), this.currentBlock, this.totalBlocks));
                    break;

                case UploadEvent.Data:
                    {
                        float num = (float)data;
                        // Data events report a named value with a literal format string rather
                        // than a resource string.
                        this.SetStatus(string.Format("Uploaded {0}: {1}", name, num));
                        break;
                    }
            }
        }

        /// <summary>
        /// Starts a new download count, in the same way as the start events in the other handlers.
        /// BlockDownloadedHandler relies on this reset to count from 1 again.
        /// </summary>
        private void BlocksToDownloadHandler(int blocks, int board)
        {
            this.currentBlock = 0;
            this.totalBlocks = blocks;
            this.SetStatus(string.Format(this.resourceManager.GetString("strDownloadingBlocks"), blocks));
        }

        /// <summary>
        /// The number shown comes from currentBlock, not from the block argument, so it counts the
        /// callbacks received since the last reset.
        /// </summary>
        private void BlockDownloadedHandler(int block)
        {
            this.currentBlock++;
            this.SetStatus(string.Format(this.resourceManager.GetString("strDownloadedBlocks"), this.currentBlock, this.totalBlocks));
        }

        /// <summary>
        /// Same progress pattern for Echo transfers: BlocksToDownload takes its total from count,
        /// and BlockDownloaded increments currentBlock. Programming picks its message from
        /// tritonDownloadType: configuration and down-convert downloads show the
        /// programming-monitor text, and any other value shows the flash-burning text. Other events
        /// leave the status unchanged.
        /// </summary>
        private void EchoEventHandler(EchoEvent ev, int data, int count, string name)
        {
            switch (ev)
            {
                case EchoEvent.BlocksToDownload:
                    this.currentBlock = 0;
                    this.totalBlocks = count;
                    this.SetStatus(string.Format(this.resourceManager.GetString("strDownloadingBlocks"), count));
                    return;

                case EchoEvent.BlockDownloaded:
                    this.currentBlock++;
                    SetStatus(string.Format(this.resourceManager.GetString("strDownloadedBlocks"), this.currentBlock, this.totalBlocks));
                    break;

                case EchoEvent.Programming:
                    switch (this.tritonDownloadType)
                    {
                        case TritonDownloadType.DeviceConfiguration:
                        case TritonDownloadType.DownConvert:
                            this.SetStatus(this.resourceManager.GetString("strProgrammingMonitor"));
                            break;

                        default:
                            this.SetStatus(this.resourceManager.GetString("strBurningFlash"));
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Matches EchoEventHandler except in BlockDownloaded. There the block number shown is the
        /// count argument from the event, and currentBlock is not advanced, so only the total comes
        /// from shared state.
        /// </summary>
        private void TritonEventHandler(TritonEvent ev, int data, int count, string name)
        {
            switch (ev)
            {
                case TritonEvent.BlocksToDownload:
                    this.currentBlock = 0;
                    this.totalBlocks = count;
                    this.SetStatus(string.Format(this.resourceManager.GetString("strDownloadingBlocks"), count));
                    return;

                case TritonEvent.BlockDownloaded:
                    this.SetStatus(string.Format(this.resourceManager.GetString("strDownloadedBlocks"), count, this.totalBlocks));
                    break;

                case TritonEvent.Programming:
                    switch (this.tritonDownloadType)
                    {
                        case TritonDownloadType.DeviceConfiguration:
                        case TritonDownloadType.DownConvert:
                            this.SetStatus(this.resourceManager.GetString("strProgrammingMonitor"));
                            break;

                        default:
                            this.SetStatus(this.resourceManager.GetString("strBurningFlash"));
                            break;
                    }
                    break;
            }
        }

        private void StatusMessageHandler(string status)
        {
        }

        /// <summary>
        /// Collects raw connection bytes in connectBuffer and picks between two status messages. A
        /// chunk is appended only if the new total stays strictly below the buffer length. A chunk
        /// that would reach or pass the end is dropped whole, while the scan and status update
        /// still run. Example: with a 256-byte buffer already holding 250 bytes, a 5-byte chunk is
        /// kept (255) but a 6-byte chunk is not.
        /// </summary>
        private void ReceivedCharactersHandler(byte[] characters)
        {
            if ((characters.Length + this.connectBytesReceived) < this.connectBuffer.Length)
            {
                Array.Copy(characters, 0, this.connectBuffer, this.connectBytesReceived, characters.Length);
                this.connectBytesReceived += characters.Length;
            }
            string strMessage = this.resourceManager.GetString("strReceivingCharacters");
            // Scans everything received so far, not just the new chunk, so a 0x41 byte followed by
            // 0x54 is found even when the two arrive in separate callbacks. Starting the pair test
            // at i > 0 keeps i - 1 in range, and the first match switches the message to
            // strReceivingModem.
            for (int i = 0; i < this.connectBytesReceived; i++)
            {
                if (((i > 0) && (this.connectBuffer[i - 1] == 0x41)) && (this.connectBuffer[i] == 0x54))
                {
                    strMessage = this.resourceManager.GetString("strReceivingModem");
                    break;
                }
            }
            this.SetStatus(strMessage);
        }

        /// <summary>
        /// Reports deactivation progress. Powerdown and Delay store their value in totalBlocks,
        /// which PowerdownProgress and DelayProgress then read, so each start event must come
        /// before its progress events. Any event without a case shows the message argument
        /// directly.
        /// </summary>
        private void ActivateEventHandler(GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent ev, int v, string message)
        {
            string strMessage = null;
            switch (ev)
            {
                case GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.Powerdown:
                    this.totalBlocks = v;
                    strMessage = string.Format(this.resourceManager.GetString("strDeactivateDownload"), this.totalBlocks);
                    this.SetStatus(strMessage);
                    return;

                case GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.PowerdownProgress:
                    // The format gets the stored total first and the current value second.
                    strMessage = string.Format(this.resourceManager.GetString("strDeactivateBlock"), this.totalBlocks, v);
                    this.SetStatus(strMessage);
                    return;

                case GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.Delay:
                    this.totalBlocks = v;
                    strMessage = string.Format(this.resourceManager.GetString("strDeactivateDelay"), this.totalBlocks);
                    this.SetStatus(strMessage);
                    return;

                case GARVOVAN.Profile.Utilities.Communications.Protocol.ActivateEvent.DelayProgress:
                    {
                        // Shows what remains: Delay with 30 followed by DelayProgress with 10
                        // gives 20. A progress value above the stored total gives a negative
                        // number.
                        int num = this.totalBlocks - v;
                        strMessage = string.Format(this.resourceManager.GetString("strDeactivateDelay"), num);
                        this.SetStatus(strMessage);
                        return;
                    }
            }
            this.SetStatus(message);
        }

        private void MonConfigSampleRateChanged(int sampleRate)
        {
            // A sample rate of 0 labels the button with strDeactivate; any other rate labels it
            // with strActivate.
            this.buttonActivate.Text = (sampleRate == 0) ? this.resourceManager.GetString("strDeactivate") : this.resourceManager.GetString("strActivate");
        }

        /// <summary>
        /// Records the location being edited, which CheckForSave and MonConfigLocChanged use as the
        /// current location. Both monitoring point panels get the same name.
        /// </summary>
        private void MonConfigLocationNameChanged(string locName)
        {
            this.lastLocation = locName;
            this.monPtConfig1.LocationName = locName;
            this.monPtConfig2.LocationName = locName;
        }

        /// <summary>
        /// Handles the choice of a different location. If a location-changed subscription exists,
        /// it is removed while this method runs, and flag records whether to attach it again at the
        /// end. When the name differs from lastLocation and CheckForSave returns false, the
        /// previous name is put back into monConfig and nothing is loaded.
        /// </summary>
        private void MonConfigLocChanged(Location loc)
        {
            bool flag = false;
            try
            {
                if (this.monConfig.IsLocationChangedSubscribed)
                {
                    this.monConfig.UnsubscribeLocationChanged();
                    flag = true;
                }
                if (((this.lastLocation != null) && (loc.LocationName != this.lastLocation)) && !this.CheckForSave())
                {
                    this.monConfig.LocationName = this.lastLocation;
                    return;
                }
                // Series change notifications are detached while the location loads, so changes
                // made by UpdateLocation and LoadLocationInfo do not reach MonConfigSeriesChanged.
                this.monConfig.seriesChanged -= new SeriesChanged(this.MonConfigSeriesChanged);
                if (loc != null)
                {
                    // A location with no Lif path, or whose file is not on disk, is passed to
                    // UpdateLocation before being loaded in Existing mode.
                    if ((loc.LifFile == null) || !File.Exists(loc.LifFile))
                    {
                        this.UpdateLocation(loc);
                    }
                    this.LoadLocationInfo(loc, LocationMode.Existing);
                }
            }
            catch (Exception exception)
            {
                // Any failure is shown to the user and swallowed, and the finally block still
                // restores both subscriptions.
                MessageBox.Show(exception.Message);
            }
            finally
            {
                // Removing before adding avoids stacking a second MonConfigSeriesChanged
                // subscription, because removing a delegate that is not attached does nothing.
                // This runs on every exit, including the early return after a declined save.
                this.monConfig.seriesChanged -= new SeriesChanged(this.MonConfigSeriesChanged);
                this.monConfig.seriesChanged += new SeriesChanged(this.MonConfigSeriesChanged);
                if (flag)
                {
                    // Attached again directly with +=, and only when it was subscribed on entry.
                    this.monConfig.locationChanged += new LocationChanged(this.MonConfigLocChanged);
                }
            }
        }

        /// <summary>
        /// A File connection disables the connect and status buttons and sensor readings on both
        /// panels, and enables the advanced button. Any other connection type does the reverse.
        /// </summary>
        private void MonConfigConnectionTypeChanged(GARVOVAN.Profile.Utilities.Core.ConnectionType type)
        {
            bool flag = type != ConnectionType.File;
            this.buttonConnect.Enabled = flag;
            this.buttonStatus.Enabled = flag;
            this.buttonAdvanced.Enabled = !flag;
            this.monPtConfig1.EnableSensorReadings = flag;
            this.monPtConfig2.EnableSensorReadings = flag;
        }

        /// <summary>
        /// Decides whether leaving lastLocation may go ahead, offering to save it first. It returns
        /// false only when the stored name fails validation and the user answers Yes to the
        /// conflict prompt. Every other path returns true, including declining to save and errors
        /// while saving.
        /// </summary>
        private bool CheckForSave()
        {
            try
            {
                string str = this.resourceManager.GetString("strNewLoc");
                // There is nothing to save for no name, an empty name or the new-location
                // placeholder. Only lastLocation is upper-cased, so the placeholder test matches
                // only when the resource text is itself upper case.
                if (((this.lastLocation == null) || (this.lastLocation == string.Empty)) || (this.lastLocation.ToUpper() == str))
                {
                    return true;
                }
                string strError = null;
                if (!this.ValidateLocationName(this.lastLocation, out strError))
                {
                    // The conflict prompt shows the invalid name, the Lif name that CreateLifName
                    // gives with false, and the validation error. Yes keeps the user on this
                    // location by returning false; No lets the change go ahead without saving.
                    string str3 = this.CreateLifName(this.lastLocation, false);
                    if (MessageBox.Show(string.Format(this.resourceManager.GetString("strLocationNameConflict"), this.lastLocation, str3, strError), this.resourceManager.GetString("strInvalidLocationName"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        return false;
                    }
                    return true;
                }
                Location loc = this.monConfig.GetLocation(this.lastLocation);
                bool flag = false;
                // Builds the Lif for the form's current settings. It is compared with the saved
                // file and, if the user agrees, written out.
                GARVOVAN.FileIO.Lif lif = this.GenerateLifInfo(this.lastLocation);
                // A missing location entry or a missing file counts as a change, so the user is
                // asked. Otherwise the saved file is read and LifCompare decides.
                if ((loc == null) || !File.Exists(loc.LifFile))
                {
                    flag = true;
                }
                else
                {
                    Lif lif2 = new LifClass();
                    lif2.Read(loc.LifFile);
                    LifCompare compare = new LifCompare();
                    if (!compare.Compare(lif, lif2))
                    {
                        flag = true;
                    }
                }
                if (flag && (MessageBox.Show(string.Format(this.resourceManager.GetString("strConfigurationChanged"), this.lastLocation), this.resourceManager.GetString("strSaveChanges"), MessageBoxButtons.YesNo) == DialogResult.Yes))
                {
                    // A location that monConfig does not know is created with a Lif name from
                    // CreateLifName with true and added to the location list before writing.
                    if (loc == null)
                    {
                        loc = new Location(this.lastLocation, this.CreateLifName(this.lastLocation, true));
                        this.AddLocationToList(new DisplayItem(loc.LocationName, loc));
                    }
                    // If the recorded file does not exist, the path is replaced by a fresh
                    // CreateLifName result, so the write goes to a newly generated name.
                    if (!File.Exists(loc.LifFile))
                    {
                        loc.LifFile = this.CreateLifName(this.lastLocation, true);
                    }
                    // The file is written before the location is added to the archive, so a write
                    // that throws skips the archive step.
                    lif.Write(loc.LifFile);
                    this.AddLocationToArchive(loc);
                }
            }
            catch (Exception exception)
            {
                // Save errors are shown but not rethrown, and the method still returns true, so a
                // failed save does not block the location change.
                MessageBox.Show(string.Format(this.resourceManager.GetString("strErrorSaving"), exception.Message));
            }
            return true;
        }
    }
}
