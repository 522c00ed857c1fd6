/*
 * Loads, edits and saves the configuration form's settings and reacts to the user's choices of
 * monitor series and devices. LoadSettings runs first: it creates the per-user folders, reads
 * settings.xml or asks for new settings, fills the unit tables and locations, and then subscribes
 * the handlers to the monitor and monitoring-point controls. After that, a series change resets
 * the devices of both monitoring points and enables the matching buttons. The device list and
 * device-view dialogs filter devices and open the editor for each device type. The archive list
 * and the adsglob.dat path file are stored as files in the same user folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Resources;
using System.Collections;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Controls;



namespace GARVOVAN.Profile.Utilities.Qstart
    {
	public partial class FormConfiguration : System.Windows.Forms.Form
    {
        #region EVENT HANDLERS
        /// <summary>
        /// Runs when the monitor series changes, and only when the new series differs from
        /// lastMonType. Moving between two series of one family keeps the device lists, which are
        /// only trimmed to what the new model supports. Any other move resets both monitoring
        /// points to the new series' defaults.
        /// </summary>
        private void MonConfigSeriesChanged(MonitorType type)
        {

            
            // Returning early keeps the devices the user picked when the same series is raised
            // again.
            if (type == lastMonType) { return; }

            switch (type)
            {
                case MonitorType.Triton:
                case MonitorType.FlowHawk:
                case MonitorType.TritonIM:
                case MonitorType.TritonPlus:
                    // Within the Triton family (Triton, FlowHawk, TritonIM, TritonPlus), the
                    // chosen devices stay and are filtered for the new model. For example,
                    // TritonIM to Triton also removes the clock and FTP devices from both points.
                    if (lastMonType == MonitorType.Triton ||
                        lastMonType == MonitorType.FlowHawk ||
                        lastMonType == MonitorType.TritonIM ||
                        lastMonType == MonitorType.TritonPlus)
                    {
                        lastMonType = type;
                        GetSeriesDevices(type, monConfig.Connect);
                        FilterTritonDevices(type, monPtConfig1);
                        FilterTritonDevices(type, monPtConfig2);
                        return;
                    }
                    else
                    {
                        // Entering the Triton family from any other series clears the Modbus ID
                        // before the full reset below.
                        monConfig.ModbusID = 0;
                    }
                    break;
                case MonitorType.FlowShark:
                case MonitorType.FlowSharkRT:
                    // FlowSharkRT always gets Modbus ID 1, even when it is only switching from
                    // FlowShark and the method returns straight after.
                    if (type == MonitorType.FlowSharkRT)
                        monConfig.ModbusID = 1;
                    if (lastMonType == MonitorType.FlowShark || lastMonType == MonitorType.FlowSharkRT)
                        return;
                    break;
            };


            // lastMonType is recorded only once a full reset is certain, so the early returns
            // above see the old value.
            lastMonType = type;

            // for the rainalerts force the installation type.
            if (type == MonitorType.RainAlertII || type == MonitorType.RainAlertIII)
            {
                // Rain alert series always get the rain alert installation at point 1 and none at
                // point 2, whatever was set before.
                monPtConfig1.InstallationSpecificType = InstallationSpecificType.RainAlert;
                monPtConfig2.InstallationSpecificType = InstallationSpecificType.None;
            }
            else
            {
                // default to whatever was there last time.
                // need to force here.
                if (monPtConfig1.InstallationType == InstallationType.BaroMeter)
                {
                    // A barometer installation at point 1 is forced again, because changing
                    // MonitorType below could otherwise leave the specific type out of step.
                    monPtConfig1.InstallationSpecificType = InstallationSpecificType.BaroMeter;
                    monPtConfig2.InstallationSpecificType = InstallationSpecificType.None;
                }

            }
            // set up the monitoring points.
            monPtConfig1.MonitorType = type;
            monPtConfig2.MonitorType = type;
            // seriesDevices is refreshed for the new series and connection, and
            // DisplayAvailableDevices later reads from that list.
            GetSeriesDevices(type, monConfig.Connect);

            
            // grab the new default devices
            ArrayList defaultDevices = GetDefaultDevices(type);
            
            // Button and point-2 state follow the series, and this depends on Connect as well as
            // type.
            EnableFunctions(type);

            // Point 1 gets the series defaults and point 2 is emptied, so a series change never
            // carries devices over to the second point.
            monPtConfig1.Devices = defaultDevices;
            monPtConfig2.Devices = null;
        }

        /// <summary>
        /// Removes the devices the chosen Triton-family model lacks from one monitoring point's
        /// list. Triton and FlowHawk lose nine items, TritonIM loses seven, and TritonPlus or any
        /// other type keeps all of them.
        /// </summary>
        private void FilterTritonDevices(MonitorType type, MonitoringPointConfiguration monPtConfig)
        {

            ArrayList monPt1Devices = monPtConfig.Devices;
            // A point with no device list is left as it is.
            if (monPt1Devices == null)
                return;

                // These probe items carry only a localized description and a null object.
                // ArrayList.Remove matches them through DisplayItem's Equals, so an entry is
                // dropped only if that comparison treats the two as equal.
                DisplayItem itemXIO = new DisplayItem(resourceManager.GetString("strDeviceXIO"), null);
                DisplayItem itemAnalog = new DisplayItem(resourceManager.GetString("strDeviceAnalog"), null);
                DisplayItem itemClock = new DisplayItem(resourceManager.GetString("strDeviceClock"), null);
                DisplayItem itemFTP = new DisplayItem(resourceManager.GetString("strDeviceFTPOperational"), null);
                DisplayItem itemNotification = new DisplayItem(resourceManager.GetString("strDeviceNotification"), null);
                DisplayItem itemSurcharge1 = new DisplayItem(resourceManager.GetString("strDeviceSurcharge1"), null);
                DisplayItem itemSurcharge2 = new DisplayItem(resourceManager.GetString("strDeviceSurcharge2"), null);
                DisplayItem itemProfiler1 = new DisplayItem(resourceManager.GetString("strDeviceProfiler1"), null);
                DisplayItem itemProfiler2 = new DisplayItem(resourceManager.GetString("strDeviceProfiler2"), null);
            switch (type)
            {
                case MonitorType.Triton:
                case MonitorType.FlowHawk:
                    // Remove the unavailable devices
                    monPt1Devices.Remove(itemXIO);
                    monPt1Devices.Remove(itemAnalog);
                    monPt1Devices.Remove(itemClock);
                    monPt1Devices.Remove(itemFTP);
                    monPt1Devices.Remove(itemNotification);
                    monPt1Devices.Remove(itemSurcharge1);
                    monPt1Devices.Remove(itemSurcharge2);
                    monPt1Devices.Remove(itemProfiler1);
                    monPt1Devices.Remove(itemProfiler2);
                    break;

                // Unlike Triton and FlowHawk, TritonIM keeps the clock and FTP devices.
                case MonitorType.TritonIM:
                    // Remove the unavailable devices
                    monPt1Devices.Remove(itemXIO);
                    monPt1Devices.Remove(itemAnalog);
                    
                    monPt1Devices.Remove(itemNotification);
                    monPt1Devices.Remove(itemSurcharge1);
                    monPt1Devices.Remove(itemSurcharge2);
                    monPt1Devices.Remove(itemProfiler1);
                    monPt1Devices.Remove(itemProfiler2);
                    break;


            }


            // Writing the list back goes through the Devices setter, so the control sees the
            // change even though the same list object was changed in place.
            monPtConfig.Devices = monPt1Devices;


        }
        

        /// <summary>
        /// Sets which actions are available for a series. The connect button is disabled only for
        /// the Device connection type, whatever the series.
        /// </summary>
        private void EnableFunctions(MonitorType type)
        {
            buttonConnect.Enabled = !(monConfig.Connect == ConnectionType.Device);

            switch (type)
            {
                case MonitorType.Triton:
                case MonitorType.FlowHawk:
                case MonitorType.TritonIM:
                case MonitorType.TritonPlus:
                case MonitorType.Echo:
                    buttonUpload.Enabled = true;
                    monPtConfig2.Enabled = true;
                    break;
                // RainAlertII allows neither upload nor a second monitoring point, while
                // RainAlertIII allows upload but still only one point.
                case MonitorType.RainAlertII:
                    buttonUpload.Enabled = false;
                    monPtConfig2.Enabled = false;
                    break;
                case MonitorType.RainAlertIII:
                    buttonUpload.Enabled = true;
                    monPtConfig2.Enabled = false;
                    break;
                // Series not listed, such as the FlowShark models, keep point 2 but cannot upload.
                default:
                    monPtConfig2.Enabled = true;
                    buttonUpload.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Shows a picker of the series devices that monitoringPoint (1 or 2) may take, then stores
        /// the choice on that point. Any value other than 1 is treated as point 2.
        /// </summary>
        private void DisplayAvailableDevices(short monitoringPoint)
        {
        
        	try
        	{
        		ArrayList filteredItems = new ArrayList();
                MonitoringPointConfiguration monPt = 
                    monitoringPoint == 1 ? monPtConfig1 : monPtConfig2;
                
                MonitoringPointConfiguration otherMonPt = 
                    monitoringPoint == 1 ? monPtConfig2 : monPtConfig1;
                
                // The current series is read from the control again rather than from lastMonType.
                MonitorType monType = (MonitorType)monConfig.Series;
                
        		foreach (DisplayItem item in this.seriesDevices)
        		{
                    // If the series device is not listed for the other monitoring point
        			bool addDevice = true;
        			// A device type already on the other point is left out, so no type is listed
        			// on both points. Both Object fields are cast to Device, so a DisplayItem with
        			// another object type raises an exception, which the catch below reports.
        			foreach(DisplayItem otherMonPtItem in otherMonPt.Devices)
        			{
        				if (((Device)item.Object ).Type == ((Device)otherMonPtItem.Object).Type)
        				{
        					addDevice = false;
                            break;
        				}
        			}
        			
                    // For flowshark with an installation at the second point, hide the rain gauge and analog devices
                    if (addDevice)
                    {
                        // On FlowShark models with an installation at point 2, the rain gauge and
                        // the four analog channels are hidden. Items are matched by localized
                        // description, so this depends on the resource strings matching the device
                        // names exactly.
                        if ((monType == MonitorType.FlowShark) || (monType == MonitorType.FlowSharkRT))
                        {
                            if (monPtConfig2.InstallationSpecificType != InstallationSpecificType.None) // if rainGauge connected, it must be at monitoringPoint 2
                            {
                                if (item.Description == resourceManager.GetString("strDeviceRainGauge"))
                                {
                                    addDevice = false;
                                }

                                if (item.Description == resourceManager.GetString("strDeviceAnalogInput1"))
                                {
                                    addDevice = false;
                                }
                                if (item.Description == resourceManager.GetString("strDeviceAnalogInput2"))
                                {
                                    addDevice = false;
                                }
                                if (item.Description == resourceManager.GetString("strDeviceAnalogOutput1"))
                                {
                                    addDevice = false;
                                }
                                if (item.Description == resourceManager.GetString("strDeviceAnalogOutput2"))
                                {
                                    addDevice = false;
                                }
                            }
                        }
                    }
        
        			if(addDevice)
        			{
        				filteredItems.Add(item);
        			}
        		}
    			FormList formList = new FormList();
				formList.DisplayItems = filteredItems;

				// The picker opens with the point's current devices already selected.
				formList.SetSelectedDevices(monPt.Devices);
                if (formList.ShowDialog() == DialogResult.OK)
				{
                    // On OK the selection replaces the point's list. On cancel the list is left
                    // unchanged.
                    monPt.Devices = formList.SelectedItems;
                    foreach (DisplayItem item in monPt.Devices)
					{
						Device device = (Device)item.Object;
                        // Device.MonitoringPoint is zero-based, while the method argument is
                        // one-based: picking for point 2 stores 1. ViewDevice relies on this when
                        // it maps 0 to point 1.
                        device.MonitoringPoint = (short)(monitoringPoint - 1);
					}
				}
                    
        	}
                
                
			catch(Exception ex)
			{
				// Any failure, including an invalid cast above, is shown as a message and the
				// point's devices keep their last assigned value.
				MessageBox.Show(String.Format(resourceManager.GetString("strErrorDisplayAvailableDevices"), ex.Message));
			}
        }
        
        /// <summary>
        /// Opens the editor dialog for one device type. It chooses the monitoring point from the
        /// device's zero-based MonitoringPoint, so 0 means point 1 and anything else means point 2.
        /// Any exception is shown as a message.
        /// </summary>
        public void ViewDevice(Device device)
        {
            try
            {
                MonitoringPointConfiguration monPoint = (device.MonitoringPoint == 0 ? monPtConfig1 : monPtConfig2);


                Location location = this.monConfig.SelectedLocation;

                MonitorType type = this.GetMonitorType();

                if (location == null)
                {
                    // With no saved location selected, a temporary Location is built from the
                    // typed name, so the dialogs always receive a location.
                    location = new Location(this.monConfig.LocationName, null);
                }

                bool configureCoefficients = false;

                ArrayList components = null;

                FormDevice formDevice = null;

                switch (device.Type)
                {
                    case DeviceTypes.Level1:
                    case DeviceTypes.Level2:

                        // GetComboSensors expects a one-based point, so 1 is added to the
                        // zero-based MonitoringPoint.
                        components = this.GetComboSensors(device.MonitoringPoint + 1);

                        formDevice = new 
                            FormDevice(
                                device, 
                                this.conn, 
                                location, 
                                this.unitsInformation, 
                                type, 
                                monPoint.PipeHeight,
                                this.monConfig.TimeZoneOffset,
                                this.resourceManager);

                        // Level devices also get the plain Device objects of their point and the
                        // installation type.
                        formDevice.Devices = this.GetMonitoringPointDevices(monPoint.Devices);
                        formDevice.InstallationType = monPoint.InstallationType;
                        formDevice.ShowDialog();
                        break;
                    case DeviceTypes.MLI:
                    case DeviceTypes.Echo:

                        components = this.GetComboSensors(device.MonitoringPoint + 1);

                        MonitorType monType = (MonitorType)monConfig.Series;
                        // Only TritonIM and TritonPlus count as Triton here, and the other
                        // Triton-family series do not.
                        bool isTriton = (monType == MonitorType.TritonIM 
                            || monType == MonitorType.TritonPlus);

                        bool isConnected =  monConfig.Connect == GARVOVAN.Profile.Utilities.Core.ConnectionType.Direct;


                        // The MLI editor is told it is not connected for every connection type
                        // except Direct.
                        FormMLI frmMLI = new FormMLI(device, !isConnected, components,
                            this.unitsInformation, isTriton);
                        frmMLI.ShowDialog();
                        break;
                    case DeviceTypes.FlowSharkMLI:
                    case DeviceTypes.FlowSharkMLI_Range:
                        // The FlowShark MLI editor receives true only when the connection is by
                        // modem.
                        FormFlowSharkMLI frm = new FormFlowSharkMLI(device,
                            (this.monConfig.Connect == ConnectionType.Modem),
                            this.unitsInformation);
                        frm.ShowDialog();
                        break;
                    case DeviceTypes.Analog:
                        FormAnalog frmAnalog = new FormAnalog(device, this.unitsInformation);
                        frmAnalog.ShowDialog();
                        break;
                    case DeviceTypes.XIO:
                        FormXIO frmXIO = new FormXIO(device, this.unitsInformation);
                        frmXIO.ShowDialog();
                        break;
                    case DeviceTypes.Notification:
                        formDevice = new 
                            FormDevice(
                                device, 
                                this.conn, 
                                location, 
                                this.unitsInformation, 
                                type, 
                                monPoint.PipeHeight,
                                this.monConfig.TimeZoneOffset,
                                this.resourceManager);
                        formDevice.ShowDialog();
                        break;
                    case DeviceTypes.Clock:
                        // The clock editor gets its time zone from the device rather than from the
                        // location. Both spans start at zero, so without a connection the offset
                        // passed is 0.
                        TimeSpan utcDelta = new TimeSpan(0, 0, 0);
                        TimeSpan utcOffset = new TimeSpan(0, 0, 0);
                        if (this.conn != null)
                        {
                            LifHelper.GetUtcOffsetDelta(this.GetDevice(DeviceTypes.DataDelivery), ref utcOffset, ref utcDelta);
                        }
                        // The sum is cut to whole hours by the int cast. For example, an offset of
                        // 5:30 with a delta of -1:00 gives 4.5 hours, which becomes 4.
                        int timeZoneOffset = (int)(utcDelta + utcOffset).TotalHours;

                        formDevice = new 
                            FormDevice(
                                device, 
                                this.conn, 
                                location, 
                                this.unitsInformation, 
                                type, 
                                monPoint.PipeHeight,
                                timeZoneOffset,
                                this.resourceManager);
                        formDevice.ShowDialog();
                        break;
                    default:
                        formDevice = new 
                            FormDevice(
                                device, 
                                this.conn, 
                                location, 
                                this.unitsInformation, 
                                type, 
                                monPoint.PipeHeight,
                                this.monConfig.TimeZoneOffset,
                                this.resourceManager);


                        // Accelerometer tolerances come from the user settings, so edits made in
                        // DisplaySettings reach new device dialogs.
                        formDevice.AdvancedParameters = new AdvancedSystemParameters();

                        formDevice.AdvancedParameters.AccelerometerSlopeTolerance = this.settings.AccelerometerSlopeTolerance;
                        formDevice.AdvancedParameters.AccelerometerRotationTolerance = this.settings.AccelerometerRotationTolerance;



                        if (LifHelper.HasDepth(device))
                        {
                            // Both arrays hold 129 entries and are filled by the monitoring
                            // point's installation before the dialog sees them.
                            float[] depths = new float[129];
                            float[] chords = new float[129];

                            monPoint.UpdateInstallation(ref depths, ref chords);
                            formDevice.Depths = depths;
                            formDevice.Chords = chords;
                            formDevice.PipeDescription = monPoint.Description;

                            // Only Area1Velocity1, Area1Velocity2 and SoloDBaro devices with a
                            // depth use the coefficients folder, and only these write it back
                            // after the dialog.
                            if (device.Type == DeviceTypes.Area1Velocity1 ||
                                device.Type == DeviceTypes.Area1Velocity2 ||
                                device.Type == DeviceTypes.SoloDBaro)
                            {
                                configureCoefficients = true;
                                formDevice.CoefficientsFolder = this.settings.CoefficientsFolder;
                            }
                        }
                        if (LifHelper.HasVelocity(device))
                        {
                            formDevice.Gain = monPoint.Gain;
                        }

                        if (device.Type == DeviceTypes.SoloDTemp)
                        {
                            // SoloD temperature and barometer devices are paired, and each gets
                            // the other one on the same point as its secondary device (null if
                            // that point has none).
                            formDevice.SecondaryDevice = this.GetDevice(monPoint, DeviceTypes.SoloDBaro);
                        }
                        if (device.Type == DeviceTypes.SoloDBaro)
                        {
                            formDevice.SecondaryDevice = this.GetDevice(monPoint, DeviceTypes.SoloDTemp);
                        }

                        if (device.Type == DeviceTypes.CImateRH || device.Type == DeviceTypes.CImateBaro)
                        {
                            formDevice.Devices = GetMonitoringPointDevices(monPoint.Devices);
                        }



                        // The folder picked in the dialog is saved only when the user confirms and
                        // coefficients apply.
                        if ((formDevice.ShowDialog() == DialogResult.OK) && configureCoefficients)
                        {
                            this.settings.CoefficientsFolder = formDevice.CoefficientsFolder;
                        }
                        break;
                 }
        	}
            catch (Exception ex)
            {
                MessageBox.Show(String.Format(resourceManager.GetString("strErrorViewingDevice"), ex.Message));
            }
        }

        /// <summary>
        /// Unwraps the DisplayItems of a point into their Object values, in the same order. An
        /// empty list gives an empty result.
        /// </summary>
        private ArrayList GetMonitoringPointDevices(ArrayList monPtDevices)
        {
            ArrayList devices = new ArrayList();

            foreach (DisplayItem item in monPtDevices)
            {
                devices.Add(item.Object);
            }
            return devices;

        }

        /// <summary>
        /// Lists which of twelve sensor types are present at the one-based point monPt, in fixed
        /// order. For example, a point with only Area1 and Q2 gives [Area1, Q2].
        /// </summary>
        private ArrayList GetComboSensors(int monPt)
        {
            ArrayList components = new ArrayList();
            if (this.GetDevice(monPt, DeviceTypes.Velocity1) != null)
            {
                components.Add(DeviceTypes.Velocity1);
            }
            if (this.GetDevice(monPt, DeviceTypes.Area1) != null)
            {
                components.Add(DeviceTypes.Area1);
            }
            if (this.GetDevice(monPt, DeviceTypes.Level3) != null)
            {
                components.Add(DeviceTypes.Level3);
            }
            if (this.GetDevice(monPt, DeviceTypes.Level3ATTSSonic) != null)
            {
                components.Add(DeviceTypes.Level3ATTSSonic);
            }
            if (this.GetDevice(monPt, DeviceTypes.SoloDVelocityFM) != null)
            {
                components.Add(DeviceTypes.SoloDVelocityFM);
            }
            if (this.GetDevice(monPt, DeviceTypes.Q2) != null)
            {
                components.Add(DeviceTypes.Q2);
            }
            if (this.GetDevice(monPt, DeviceTypes.SQ) != null)
            {
                components.Add(DeviceTypes.SQ);
            }
            if (this.GetDevice(monPt, DeviceTypes.GCIRadar) != null)
            {
                components.Add(DeviceTypes.GCIRadar);
            }
            if (this.GetDevice(monPt, DeviceTypes.Pluvio2) != null)
            {
                components.Add(DeviceTypes.Pluvio2);
            }
            if (this.GetDevice(monPt, DeviceTypes.PluvioTB) != null)
            {
                components.Add(DeviceTypes.PluvioTB);
            }
            if (this.GetDevice(monPt, DeviceTypes.TLS) != null)
            {
                components.Add(DeviceTypes.TLS);
            }
            if (this.GetDevice(monPt, DeviceTypes.WDVelocity) != null)
            {
                components.Add(DeviceTypes.WDVelocity);
            }
            return components;

        }
		#endregion

        #region PRIVATE METHODS

        #region BEHAVIOUR EVENT METHODS


        /// <summary>
        /// Progress callback for each block collected. It counts up from the zero set by
        /// BlocksToCollectHandler, which must run first for the "n of total" status to make sense.
        /// </summary>
        private void BlockCollectedHandler()
        {
            currentBlock++;
            SetStatus(String.Format(resourceManager.GetString("strCollectedBlock"), currentBlock, totalBlocks));
        }
        /// <summary>
        /// Starts a collection by storing the expected total and resetting the counter.
        /// </summary>
        private void BlocksToCollectHandler(int blocks)
        {
            totalBlocks = blocks;
            currentBlock = 0;
            SetStatus(String.Format(resourceManager.GetString("strCollectingBlocks"), blocks));
        }

        #region Behaviour
        /// <summary>
        /// Makes the currently selected location the default saved in settings.
        /// </summary>
        private void SetDefaultLocation()
        {
        	try
        	{
        		// The location is updated first so that SelectedLocation holds the user's current
        		// entry. If SelectedLocation is still null, the next line throws and the message
        		// box reports it.
        		UpdateLocation();
        	
	        	settings.DefaultLocation = this.monConfig.SelectedLocation.LocationName;
	        	
	        	SetStatus(String.Format(resourceManager.GetString("strSetDefaultLocation"), settings.DefaultLocation));
        	}
        	catch(Exception ex)
        	{
        		MessageBox.Show(ex.Message);
        	}
        }
        
   		  
        

        /// <summary>
        /// Startup sequence, in order: ensure the user folders exist, load or create the settings,
        /// set the title, fill the unit tables, load the locations, subscribe to control events,
        /// restore the default location, and then load that location's information. Units and title
        /// depend on settings, and LoadLocationInfo depends on the subscriptions and the selected
        /// location being in place.
        /// </summary>
        private void LoadSettings()
        {
        	applicationFolder = Path.GetDirectoryName(Application.ExecutablePath);
            // Settings, logs, temporary files, the archive and adsglob.dat all live under this
            // per-user application data folder.
            userFolder = String.Format(@"{0}\garvovan llc\qstart", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            
            
            if (!Directory.Exists(userFolder))
            {
                Directory.CreateDirectory(userFolder);
            }
            
            string logFolder = String.Format(@"{0}\LOG",userFolder);
        	if (!System.IO.Directory.Exists(logFolder))
            {
            	System.IO.Directory.CreateDirectory(logFolder);
			}

        	string tmpFolder = String.Format(@"{0}\TMP",userFolder);
        	if (!System.IO.Directory.Exists(tmpFolder))
            {
            	System.IO.Directory.CreateDirectory(tmpFolder);
			}
        	
            
            
            string settingsFile = String.Format(@"{0}\settings.xml", userFolder);
            this.settings = null;

            if (File.Exists(settingsFile))
            {
                StreamReader sr = null;
                System.Xml.Serialization.XmlSerializer xmlSerializer = null;
                try
                {
                    xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Settings));
                    if (xmlSerializer != null)
                    {
                        // FileShare.None opens the settings file exclusively while it is read.
                        sr = new System.IO.StreamReader(new System.IO.FileStream(settingsFile, FileMode.Open, FileAccess.Read, FileShare.None));
                        this.settings = (Settings)xmlSerializer.Deserialize(sr);
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(String.Format(resourceManager.GetString("strErrorOpenSettings") + ex.Message));
                    // A settings file that cannot be read is reported and then rethrown, so
                    // startup does not go on with null settings.
                    throw;
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();
                    }
                }
            }
            else
            {
                // With no settings file, the user must supply settings first, and any earlier
                // location archive is deleted.
                FormSettings form = new FormSettings();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    ClearLocationsToArchive();

                    settings = new Settings(form.DataPath,
                                        null, 
                                        form.SerialPort, 
                                        form.ModemPort,
                                        form.BluetoothPort,
                                        form.DataType,
                                        form.UnitsType,
										form.DefaultLocation,
                                        form.GARVOVANDate,
                                        form.AlwaysUseMonitorLif,
                                        form.CsvDelimiter,
                                        form.CsvDecimal,
                                        form.AdvancedParameters.AccelerometerSlopeTolerance,
                                        form.AdvancedParameters.AccelerometerRotationTolerance);
                }
                else
                {
                    // Cancelling the first-run dialog closes the form and returns before any
                    // handlers are wired. settings stays null.
                    this.Close();
                    return;
                }
            }

            // Update the form title with the file name
            if (settings.DataPath != null)
            {
                // The title shows the last segment of the data path, so "C:\Data\Site1" gives
                // "GARVOVAN Qstart - Site1". A path ending in a backslash gives an empty name.
                string[] dirs = settings.DataPath.Split('\\');
                this.Text = string.Format("GARVOVAN Qstart - {0}", dirs[dirs.Length - 1]);
                this.UpdateGarvovanGlobDat();
            }

            // Load units information
            LoadUnitsInformation();

            // Add event handlers
            // Load the location name
            // then search the locations for the default current location.

            // load locations
            LoadLocations();

            // subscribe to monitor config events
            monConfig.locationChanged += new LocationChanged(MonConfigLocChanged);
            // Each handler is added once here. DisplaySettings removes and re-adds only
            // locationChanged, so the others must not be subscribed again elsewhere, or they would
            // fire twice.
            monConfig.seriesChanged += new SeriesChanged(MonConfigSeriesChanged);
            monConfig.locationNameChanged += new LocationNameChanged(MonConfigLocationNameChanged);
            monConfig.sampleRateChanged += new SampleRateChanged(MonConfigSampleRateChanged);
            monConfig.connectionTypeChanged += new ConnectionTypeChanged(MonConfigConnectionTypeChanged);

            // subscribe to monitoring point config events
            monPtConfig1.displayAvailableDevices += new DisplayAvailableDevices(this.DisplayAvailableDevices);
            monPtConfig2.displayAvailableDevices += new DisplayAvailableDevices(this.DisplayAvailableDevices);
            monPtConfig1.viewDevice += new ViewDevice(this.ViewDevice);
            monPtConfig2.viewDevice += new ViewDevice(this.ViewDevice);
            monPtConfig1.confirmDevice += new ConfirmDevice(ConfirmDevice);
            monPtConfig2.confirmDevice += new ConfirmDevice(ConfirmDevice);
            monPtConfig1.readAllDevices += new ReadAllDevices(ReadAllDevices);
            monPtConfig2.readAllDevices += new ReadAllDevices(ReadAllDevices);
            monPtConfig1.updateSeriesDevice += new UpdateSeriesDevice(UpdateSeriesDevice);
            monPtConfig2.updateSeriesDevice += new UpdateSeriesDevice(UpdateSeriesDevice);
            monPtConfig1.pipeTypeChanged += new PipeTypeChanged(PipeTypeChanged);
            monPtConfig2.pipeTypeChanged += new PipeTypeChanged(PipeTypeChanged);

            monPtConfig1.displayLookupTable += new DisplayLookupTable(DisplayLookupTable);
            monPtConfig2.displayLookupTable += new DisplayLookupTable(DisplayLookupTable);

            // load the default location of the user
            Location location = null;
            if (settings != null && settings.Location != null)
            {
                // The stored default is used only if a location of that name still exists among
                // the loaded locations.
                location = this.monConfig.GetLocation(settings.Location.LocationName);
                if (location != null)
                {
                    this.monConfig.SelectedLocation = settings.Location;
                }
            }

            // load the information of the selected location
            location = this.monConfig.SelectedLocation;
            // A location counts as existing only when its LIF file is present on disk. Otherwise
            // it is opened as new, even when the location is null.
            if (location != null && File.Exists(location.LifFile))
            {
                // this is an existing location, load the information
                this.LoadLocationInfo(location, GARVOVAN.Profile.Utilities.Core.LocationMode.Existing);
            }
            else
            {
                // this is a new location don't try to load the information
                this.LoadLocationInfo(location, GARVOVAN.Profile.Utilities.Core.LocationMode.New);
            }
        }



        /// <summary>
        /// Writes settings.xml, along with the selected location, only when settings hold a data
        /// path that exists as a directory. Otherwise nothing is saved.
        /// </summary>
        private void SaveSettings()
        {
        	if (settings != null && 
        	    settings.DataPath != null &&
        	    settings.DataPath.Length > 0 &&
                System.IO.Directory.Exists(settings.DataPath))
            {
                string filepath = String.Format(@"{0}\settings.xml", userFolder );
                System.IO.StreamWriter sw = null;
                System.Xml.Serialization.XmlSerializer xmlSerializer = null;
                try
                {
                    xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Settings));
                    if (xmlSerializer != null)
                    {
                        // FileMode.Create overwrites the previous settings file completely.
                        sw = new System.IO.StreamWriter(new System.IO.FileStream(filepath, FileMode.Create, FileAccess.Write, FileShare.None));
                        settings.Location = this.monConfig.SelectedLocation;
                        xmlSerializer.Serialize(sw, settings);
                    }
                }
                catch (Exception ex)
                {
                    // A failed save is only reported and not rethrown, so a caller such as form
                    // closing carries on.
                    MessageBox.Show(String.Format(resourceManager.GetString("strErrorSaveSettings"), ex.Message)); 
                }
                finally
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Edits the settings in a dialog. On OK it copies every field back, reloads the units,
        /// and, if the data path changed, reloads locations for the new path and the selected
        /// location.
        /// </summary>
        private void DisplaySettings()
        {
            try
            {
                FormSettings form = new FormSettings();
                // The old path is kept so that a changed data path can be detected after the
                // dialog closes.
                string originalDataPath = settings.DataPath;

                // set the current settings
                form.DataPath = settings.DataPath;
                form.SerialPort = settings.SerialPort;
                form.ModemPort = settings.ModemPort;
                form.BluetoothPort = settings.BluetoothPort;
                form.DataType = settings.DataType;
                form.UnitsType = settings.UnitsType;
                form.DefaultLocation = settings.DefaultLocation;
                form.GARVOVANDate = settings.GARVOVANDateFormat;
                form.AlwaysUseMonitorLif = settings.AlwaysUseMonitorLif;
                form.StartPosition = FormStartPosition.CenterParent;
                form.CsvDelimiter = settings.CsvDelimiter;
                form.CsvDecimal = settings.CsvDecimal;
                
                form.AdvancedParameters.AccelerometerSlopeTolerance = settings.AccelerometerSlopeTolerance;
                form.AdvancedParameters.AccelerometerRotationTolerance = settings.AccelerometerRotationTolerance;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // update the settings
                    settings.DataPath = form.DataPath;
                    settings.SerialPort = form.SerialPort;
                    settings.ModemPort = form.ModemPort;
                    settings.BluetoothPort = form.BluetoothPort;
                    settings.DataType = form.DataType;
                    settings.UnitsType = form.UnitsType;
                    settings.DefaultLocation = form.DefaultLocation;
                    settings.GARVOVANDateFormat = form.GARVOVANDate;
                    settings.AlwaysUseMonitorLif = form.AlwaysUseMonitorLif;
                    settings.CsvDelimiter = form.CsvDelimiter;
                    settings.CsvDecimal = form.CsvDecimal;

                    settings.AccelerometerSlopeTolerance = form.AdvancedParameters.AccelerometerSlopeTolerance;
                    settings.AccelerometerRotationTolerance = form.AdvancedParameters.AccelerometerRotationTolerance;


                    // update unit information
                    LoadUnitsInformation();

                    // look for a new file path
                    if (originalDataPath != settings.DataPath)
                    {
                        // unscubscribe to capture the initial location loaded
                        // subscribe later when the file has been created.
                        this.monConfig.UnsubscribeLocationChanged();
                        this.LoadLocations(); 

                        string[] dirs = settings.DataPath.Split('\\');
                        this.Text = string.Format("GARVOVAN Qstart - {0}", dirs[dirs.Length - 1]);
                        this.UpdateGarvovanGlobDat();

                        // locationChanged is subscribed again after the reload. This relies on
                        // UnsubscribeLocationChanged having removed the earlier subscription, so
                        // the handler is not added twice.
                        monConfig.locationChanged += new LocationChanged(MonConfigLocChanged);

                        Location location = this.monConfig.SelectedLocation;
                        if (location != null && File.Exists(location.LifFile))
                        {
                            this.LoadLocationInfo(location, GARVOVAN.Profile.Utilities.Core.LocationMode.Existing);
                        }
                        else
                        {
                            this.LoadLocationInfo(location, GARVOVAN.Profile.Utilities.Core.LocationMode.New);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills the shared units tables for the chosen unit system, one factor and title per
        /// index, and passes the same object to both monitoring points. A UnitsType other than US
        /// or Metric leaves the tables unchanged.
        /// </summary>
        private void LoadUnitsInformation()
        {
            // These are fixed slots in unitsInformation.Factors and Titles, and the other parts of
            // the code that read those arrays must use the same indexes.
            int pressure = 0;
            int velocity = 9;
            int flow = 12;
            int temperature = 18;
            int rainDepth = 32;
            int volume = 6;
            int rateOfRise = 2;
            int logFlow24h = 24;

            // pull the new unit information
            switch (settings.UnitsType)
            {
                case UnitsType.US:
                    unitsInformation.Factors[pressure] = 1f;
                    unitsInformation.Titles[pressure] = "in";

                    unitsInformation.Factors[velocity] = 1f;
                    unitsInformation.Titles[velocity] = "fps";

                    unitsInformation.Factors[flow] = 1f;
                    unitsInformation.Titles[flow] = "MGD";

                    unitsInformation.Factors[temperature] = 9800f;
                    unitsInformation.Titles[temperature] = "F";

                    unitsInformation.Factors[rainDepth] = 1.0f;
                    unitsInformation.Titles[rainDepth] = "in";

                    unitsInformation.Factors[rateOfRise] = 1f;
                    unitsInformation.Titles[rateOfRise] = "in/h";

                    unitsInformation.Factors[volume] = 1000000.0f;
                    unitsInformation.Titles[volume] = "gal";

                    unitsInformation.Factors[logFlow24h] = 1f;
                    unitsInformation.Titles[logFlow24h] = "TG";

                    break;
                case UnitsType.Metric:
                    // Metric uses 25.4 for inch to millimetre and 0.3048 for foot to metre,
                    // matching the titles on each slot.
                    unitsInformation.Factors[pressure] = 25.400f;
                    unitsInformation.Titles[pressure] = "mm";

                    unitsInformation.Factors[velocity] = 0.3048f;
                    unitsInformation.Titles[velocity] = "m/s";

                    unitsInformation.Factors[flow] = 43.81134f;
                    unitsInformation.Titles[flow] = "l/s";

                    unitsInformation.Factors[temperature] = 9801f;
                    unitsInformation.Titles[temperature] = "C";

                    unitsInformation.Factors[rainDepth] = 25.40f;
                    unitsInformation.Titles[rainDepth] = "mm";

                    unitsInformation.Factors[rateOfRise] = 25.40f;
                    unitsInformation.Titles[rateOfRise] = "mm/h";

                    unitsInformation.Factors[volume] = 3.7854f;
                    unitsInformation.Titles[volume] = "Ml";

                    unitsInformation.Factors[logFlow24h] = 3.7854f;
                    unitsInformation.Titles[logFlow24h] = "Tl";

                    break;
            }

            // Update monitoring point configurations
            monPtConfig1.UnitsInformation = unitsInformation;
            monPtConfig2.UnitsInformation = unitsInformation;
        }


        /// <summary>
        /// Rewrites adsglob.dat (append is false) with the system, log, temporary and data paths as
        /// KEY=value lines, using short path names. It must run after settings.DataPath is set,
        /// because that value is written into the file.
        /// </summary>
        private void UpdateGarvovanGlobDat()
        {
        	try
        	{
        		// If a write throws, the writer is not closed before the catch shows the error.
        		StreamWriter sw = new StreamWriter(String.Format(@"{0}\adsglob.dat",userFolder),false);
        		sw.WriteLine(String.Format(@"GARVOVAN_SYSPATH={0}\Sys",GetShortName(applicationFolder)));
				sw.WriteLine(String.Format(@"GARVOVAN_SYSPATH_FS={0}\Sys",GetShortName(applicationFolder)));
        		sw.WriteLine(String.Format(@"GARVOVAN_LOGPATH={0}\Log",GetShortName(userFolder)));
        		sw.WriteLine(String.Format(@"GARVOVAN_TMPPATH={0}\Tmp",GetShortName(userFolder)));
        		sw.WriteLine(String.Format(@"GARVOVAN_DATPATH={0}",GetShortName(settings.DataPath)));
        		sw.Flush();
        		sw.Close();
        	}
        	catch(Exception ex)
        	{
        		MessageBox.Show(String.Format(resourceManager.GetString("strErrorUpdateAdsglob"), ex.Message));
        	}
        }

        /// <summary>
        /// Turns a location name into a relative path: each underscore-separated part becomes a
        /// folder, cut to its first 8 characters. For example, "NORTHSIDEPARK_MH12" becomes
        /// "NORTHSID\MH12". An empty part gives an empty segment, and a null name throws.
        /// </summary>
        private string SplitLocationName(string locationName)
        {
            string fileName = null;

            string[] segs = locationName.Split('_');
            string seg = null;
            foreach (string s in segs)
            {
                if (fileName != null)
                {
                    fileName += "\\";
                }
                seg = s;
                if (s.Length > 8)
                {
                    seg = s.Remove(8, s.Length - 8);
                }
                fileName += seg;
            }
            return fileName;        	
        }
        
        
        /// <summary>
        /// Asks Windows GetShortPathName for the 8.3 short form of the path, using a 1024-character
        /// buffer. The return value is not checked, so whatever is in the buffer is returned.
        /// </summary>
        private string GetShortName(string longFileName)
        {
            int shortNameSize = 1024;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(shortNameSize);
            GetShortPathName(longFileName, sb, (uint)shortNameSize );
            return sb.ToString();
        }

        #region Archive
        /// <summary>
        /// Reads the list of locations to archive from archive.xml. A missing file gives an empty
        /// list. A read or parse error is shown and then rethrown to the caller.
        /// </summary>
        private ArchiveLocations LoadLocationsToArchive()
        {
            ArchiveLocations temp = null;
            string filepath = String.Format(@"{0}\archive.xml", userFolder);

            if (File.Exists(filepath))
            {
                StreamReader sr = null;
                System.Xml.Serialization.XmlSerializer xmlSerializer = null;
                try
                {
                    xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ArchiveLocations));
                    if (xmlSerializer != null)
                    {
                        sr = new System.IO.StreamReader(new System.IO.FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.None));
                        temp = (ArchiveLocations)xmlSerializer.Deserialize(sr);
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(String.Format(resourceManager.GetString("strErrorAddLocationArchive"), ex.Message));
                    throw;
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();
                    }
                }
            }
            else
            {
                temp = new ArchiveLocations();
            }

            return temp;
        }

        /// <summary>
        /// Writes the whole archive list back to archive.xml, replacing the file. Failures are
        /// raised again as ApplicationException with a localized message.
        /// </summary>
        private void SaveLocationsToArchive(ArchiveLocations locs)
        {
            string filepath = String.Format(@"{0}\archive.xml", userFolder);
            System.IO.StreamWriter sw = null  ;
            System.Xml.Serialization.XmlSerializer xmlSerializer= null;
            try
            {
                xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ArchiveLocations));
                if (xmlSerializer != null)
                {
                    sw = new System.IO.StreamWriter(new System.IO.FileStream(filepath, FileMode.Create, FileAccess.Write, FileShare.None));
                    xmlSerializer.Serialize(sw, locs);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(String.Format(resourceManager.GetString("strErrorSaveLocsArchive"), ex.Message));
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Deletes archive.xml if it exists. LoadSettings calls this when settings are created for
        /// the first time.
        /// </summary>
        private void ClearLocationsToArchive()
        {
            try
            {
                string filepath = String.Format(@"{0}\archive.xml", userFolder);
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
            }
            catch (Exception ex)
            {
                // A delete failure is rethrown as an ApplicationException. LoadSettings does not
                // catch it, so it leaves startup.
                throw new ApplicationException(String.Format(resourceManager.GetString("strErrorClearLocsArchive"), ex.Message));
            }
        }



        /// <summary>
        /// Adds a location to the archive file, stamped with the current time, by loading the list,
        /// adding the entry and saving it again. Any error along the way is only shown as a
        /// message.
        /// </summary>
        private void AddLocationToArchive(Location loc)
        {
        	try
        	{
                ArchiveLocations locs = LoadLocationsToArchive();
                ArchiveLocation newLoc = new ArchiveLocation(DateTime.Now, loc.LocationName);
                // IndexOf uses ArchiveLocation's Equals. When an equal entry is already in the
                // list, no new entry is added and the stored entry keeps its original time.
                int index = locs.IndexOf(newLoc);

                if (index != -1)
                {
                    newLoc = (ArchiveLocation)locs[index];

                }
                else
                {
                    locs.Add(newLoc);
                }

                // The file is rewritten even when nothing was added.
                SaveLocationsToArchive(locs);
        	}
        	catch(Exception ex)
        	{
        		MessageBox.Show(ex.Message);
        	}
        }
      
        #endregion

       #endregion

       #endregion
        #endregion
    }
}
