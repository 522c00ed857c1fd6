/*
 * Validates the monitor configuration, fills the form's status bar, and reads and writes data
 * files for the selected location. ValidateConfiguration checks the devices of both monitoring
 * points and throws on the first problem it finds; it also changes some device settings in place.
 * To read status, the code connects, reads initialization data through the Yapp or Accu-Yapp
 * interface, and passes voltage, sample rate, signal strength and clock values through
 * UpdateMonitorStatus to the status bar setters. Those setters colour each value and marshal onto
 * the UI thread with Invoke. GetBinFile, GetCsvFile and DisplayHistoricalData share one numbering
 * scheme for collection files. LoadResourceManager must run before any method that looks up
 * localized strings through resourceManager.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Globalization;
	using System.IO;
	using System.Xml.Xsl;
	using System.Resources;
	using GARVOVAN.Profile.Utilities.Core;
	using GARVOVAN.Profile.Utilities.Logs;
	using GARVOVAN.Profile.Utilities.Procedures;

	/// <summary>
	/// Summary description for FormConfiguration.
	/// </summary>
	public partial class FormConfiguration : System.Windows.Forms.Form
	{
		#region ValidateConfiguration
		/// <summary>
		/// Throws an Exception whose message is meant for the user at the first rule that fails.
		/// Devices after the failing one are not visited, so their Alarm and Advanced adjustments
		/// below are not applied.
		/// </summary>
		private void ValidateConfiguration()
		{
			// Checked first, so a non-pipe installation on this series fails before any device is
			// examined.
			if(monConfig.Series == (uint)MonitorType.Echo)
			{
				if(monPtConfig1.InstallationType != InstallationType.InlinePipe)
				{
					throw new Exception("ECHO monitors currently support pipe installations only.  Please configure a pipe installation.");
				}
			}

			// have to check to see if the real pipe height was entered for ultrasonic devices
			ArrayList devices = monPtConfig1.Devices;
			// The loop below treats the devices of both monitoring points as one list, so the
			// per-channel limit applies across both points.
			devices.AddRange(monPtConfig2.Devices);
			// With zero devices nothing is validated at all, so the flow, rain, clock,
			// advanced and alarm checks only run when there is at least one device.
			if(devices.Count > 0)
			{
				// These count devices per sensor channel. Only the combo, ultrasonic, SF, profiler
				// and surcharge types set a channel, whatever their kind.
				int numUltrasonicChannel1 = 0;
				int numUltrasonicChannel2 = 0;
				foreach(DisplayItem di in devices)
				{
					FileIO.Device device = (FileIO.Device)di.Object;
					// Stays -1 for device types that carry no channel, so those types are never
					// counted.
					int channel = -1;
					switch(device.Type)
					{
						case FileIO.DeviceTypes.Channel1PeakVelocity:
						case FileIO.DeviceTypes.Channel1TriplePeakVelocity:
							channel = ((FileIO.IDevice8kCombo1)((FileIO.Device8kCombo1)device.Description)).SensorChannel;
							break;
						case FileIO.DeviceTypes.Channel2PeakVelocity:
						case FileIO.DeviceTypes.Channel2TriplePeakVelocity:
							channel = ((FileIO.IDevice8kCombo3)((FileIO.Device8kCombo3)device.Description)).SensorChannel;
							break;
						case FileIO.DeviceTypes.Channel1Ultrasonic:
						case FileIO.DeviceTypes.Channel1TripleUltrasonic:
							channel = ((FileIO.IDevice8kUltra)((FileIO.Device8kUltra)device.Description)).SensorChannel;
							break;
						case FileIO.DeviceTypes.Channel1PeakSF:
						case FileIO.DeviceTypes.Channel1TriplePeakSF:
							channel = ((FileIO.IDevice8kPeakSF)((FileIO.Device8kPeakSF)device.Description)).SensorChannel;
							break;
						case FileIO.DeviceTypes.Channel1Profiler:
						case FileIO.DeviceTypes.Channel1TripleProfiler:
							channel = ((FileIO.IDevice8kProfiler)((FileIO.Device8kProfiler)device.Description)).SensorChannel;
							break;
						case FileIO.DeviceTypes.Channel1Surcharge:
						case FileIO.DeviceTypes.Channel1TripleSurcharge:
							channel = ((FileIO.IDevice8kSurcharge)((FileIO.Device8kSurcharge)device.Description)).SensorChannel;
							break;
						case FileIO.DeviceTypes.FlowPrimaryUsf:
							// A FlowType of 0 means the flow device was added but never set up, so
							// validation stops here.
							if(((FileIO.IDeviceX6Flow)((FileIO.DeviceX6Flow)device.Description)).FlowType == 0)
							{
								throw new Exception("You must configure the flow device");
							}
							break;
						case FileIO.DeviceTypes.FlowSecondaryUsf:
							if(((FileIO.IDeviceX6Flow)((FileIO.DeviceX6Flow)device.Description)).FlowType == 0)
							{
								throw new Exception("You must configure the flow device");
							}
							break;
						case FileIO.DeviceTypes.Rain:
							// The message ties the value 120 to a two-minute rate, so SampleRate
							// is in seconds here. A rate of 60 with LogUKIntensity set throws.
							if(((FileIO.IDevice9kRain)((FileIO.Device9kRain)device.Description)).LogUKIntensity && monConfig.SampleRate != 120)
							{
								throw new Exception("Log UK Intensity is only valid with a 2 minute sample rate");
							}
							break;
						case FileIO.DeviceTypes.Clock:
							// A clock device with an empty TimeZone string is treated as
							// unconfigured.
							if(((FileIO.IDevice9kClock)((FileIO.Device9kClock)device.Description)).TimeZone.Length == 0)
							{
								throw new Exception("Time Zone device is not configured");
							}
							break;
						case FileIO.DeviceTypes.Advanced:
							// Not a check but a change made in place: on this monitor type, a
							// sender address beginning with the given prefix is replaced before
							// the configuration is used.
							if(GetMonitorType() == MonitorType.Echo)
							{
								FileIO.Device9kAdvanced device9k = (FileIO.Device9kAdvanced)device.Description;
								if(device9k.NotificationSmtpSenderAddress.StartsWith("RainAlert"))
								{
									device9k.NotificationSmtpSenderAddress = "ECHO@notify.example";
								}
							}
							break;
						case FileIO.DeviceTypes.Alarm:
							FileIO.Device9kAlarm deviceAlarm = (FileIO.Device9kAlarm)device.Description;
							// Copies the pipe height of the owning point into the alarm:
							// MonitoringPoint 0 uses monPtConfig1, and any other value uses
							// monPtConfig2.
							deviceAlarm.FullPipeThreshold = device.MonitoringPoint == 0 ? monPtConfig1.PipeHeight : monPtConfig2.PipeHeight;
							break;
						default:
							break;
					}

					if(channel == 1)
					{
						numUltrasonicChannel1++;
					}
					else if(channel == 2)
					{
						numUltrasonicChannel2++;
					}
				}

				// Two channel-bearing devices on the same SensorChannel fail here. For example, a
				// Channel1PeakVelocity device and a Channel1Ultrasonic device both set to channel
				// 1 bring numUltrasonicChannel1 to 2.
				if(numUltrasonicChannel1 > 1 || numUltrasonicChannel2 > 1)
				{
					throw new Exception("You must configure the combo sensors on different channels");
				}
			}
		}
		#endregion

		/// <summary>
		/// Builds the .lif path from settings.DataPath, adding one folder per underscore-separated
		/// part of locationName, each cut to 8 characters. For example, "North_Station12345" under
		/// DataPath D:\Data gives D:\Data\North\Station1\Station1.lif. The file name repeats the
		/// last folder.
		/// </summary>
		private string CreateLifName(string locationName, bool createPath)
		{
			string lifFile = settings.DataPath;
			string[] levels = locationName.Split('_');
			string folder = null;
			for(int i = 0; i < levels.Length; i++)
			{
				// Math.Min keeps Substring in range for parts shorter than 8 characters.
				folder = levels[i].Substring(0, Math.Min(8, levels[i].Length));
				lifFile = lifFile + string.Format("\\{0}", folder);
			}

			// Only the folder chain is created, never the .lif file itself. CreateDirectory makes
			// every missing level in one call.
			if(createPath)
			{
				Directory.CreateDirectory(lifFile);
			}

			lifFile = lifFile + string.Format("\\{0}.lif", folder);
			return lifFile;
		}

		/// <summary>
		/// Maps the configured MonitorType to a numeric series and model pair, returned through the
		/// ref arguments. Triton and any unlisted type both give 8000 and 0.
		/// </summary>
		private void GetSeries(ref short series, ref short model)
		{
			switch((MonitorType)monConfig.Series)
			{
				case MonitorType.FlowShark:
					series = 5000;
					model = 0;
					break;
				case MonitorType.FlowSharkIS:
					series = 5000;
					model = 1;
					break;
				case MonitorType.FlowSharkRT:
					series = 5000;
					model = 2;
					break;
				case MonitorType.FlowAlert:
					series = 6000;
					model = 0;
					break;
				case MonitorType.RainAlertII:
					series = 6000;
					model = 1;
					break;
				case MonitorType.FlowHawk:
					series = 8000;
					model = 1;
					break;
				case MonitorType.TritonIM:
					series = 8000;
					model = 2;
					break;
				case MonitorType.TritonPlus:
					series = 8000;
					model = 3;
					break;
				case MonitorType.RainAlertIII:
					series = 9000;
					model = 0;
					break;
				case MonitorType.Echo:
					series = 9000;
					model = 1;
					break;
				case MonitorType.Triton:
				default:
					series = 8000;
					model = 0;
					break;
			}
		}

		#region SetToolStripItems

		/// <summary>
		/// Colours the voltage red when it is below the low-battery threshold for the monitor type.
		/// Types not listed keep the 7.5 V default.
		/// </summary>
		private void SetBatteryVoltage(float voltage)
		{
			Color color = Color.Black;
			float minimumThreshold = 7.5f;

			switch(GetMonitorType())
			{
				case MonitorType.Triton:
				case MonitorType.FlowHawk:
				case MonitorType.TritonIM:
				case MonitorType.TritonPlus:
					minimumThreshold = 7.5f;
					break;
				case MonitorType.FlowAlert:
				case MonitorType.RainAlertII:
					minimumThreshold = 5f;
					break;
				case MonitorType.FlowSharkIS:
					minimumThreshold = 6.5f;
					break;
				case MonitorType.FlowShark:
				case MonitorType.FlowSharkRT:
					minimumThreshold = 8f;
					break;
				case MonitorType.Echo:
					minimumThreshold = 6f;
					break;
				case MonitorType.RainAlertIII:
					minimumThreshold = 6f;
					break;
			}

			// The comparison uses the raw value, not the rounded display. For example, 7.46 V on a
			// 7.5 V threshold shows as "7.5 V" but in red.
			if(voltage < minimumThreshold)
			{
				color = Color.Red;
			}

			SetToolStripText(this.toolStripVoltage, color, string.Format("{0:F1} V", voltage));
		}

		private void SetSampleRate(int rate)
		{
			Color color = Color.Black;
			
			// A rate of 0 is shown in red.
			if(rate == 0)
			{
				color = Color.Red;
			}
			
			SetToolStripText(this.toolStripSampleRate, color, string.Format("{0} seconds", rate));
		}

		private void SetSignalStrength(int rssi)
		{
			Color color = Color.Black;

			SetToolStripText(this.toolStripSignalStrength, color, string.Format("{0} dB", rssi));
		}

		/// <summary>
		/// Marks the monitor clock red when it differs from the expected local monitor time by more
		/// than 30 seconds, either ahead or behind.
		/// </summary>
		private void SetMonitorTime(DateTime monitorTime, DateTime localTime)
		{
			Color color = Color.Black;
			
			// The default expectation is host local time shifted by the configured TimeZoneOffset
			// in hours.
			DateTime localMonitorTime = localTime.AddHours(monConfig.TimeZoneOffset);
			MonitorType monitorType = GetMonitorType();
			
			// For these two types, a Clock device, if present, overrides the default. Its UTC
			// offset plus daylight adjustment is applied to the current UTC time instead of to the
			// localTime argument.
			if(monitorType == MonitorType.RainAlertIII || monitorType == MonitorType.Echo)
			{
				FileIO.Device device = GetDevice(FileIO.DeviceTypes.Clock);
				if(device != null)
				{
					TimeSpan timeZoneUtcOffset = new TimeSpan();
					TimeSpan daylightSavingsTimeAdjustment = new TimeSpan();
					LifHelper.GetUtcOffsetDelta(device, ref daylightSavingsTimeAdjustment, ref timeZoneUtcOffset);
					DateTime utcNow = DateTime.UtcNow;
					TimeSpan total = timeZoneUtcOffset + daylightSavingsTimeAdjustment;
					localMonitorTime = utcNow.AddHours(total.TotalHours);
				}
			}

			// want monitor time to be within 30 seconds
			if(Math.Abs((monitorTime - localMonitorTime).TotalSeconds) > new TimeSpan(0, 0, 30).TotalSeconds)
			{
				color = Color.Red;
			}
			
			SetToolStripText(this.toolStripMonitorTime, color, string.Format("{0}", monitorTime));
		}
		private void SetStatus(string status)
		{
			SetToolStripText(this.toolStripStatus, status);
		}
		private delegate void ToolStripText(ToolStripStatusLabel label, string text);
		/// <summary>
		/// When called from a worker thread, Invoke runs the same method synchronously on the UI
		/// thread. The else branch therefore always runs on the thread that owns the label.
		/// </summary>
		private void SetToolStripText(ToolStripStatusLabel label, string text)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new ToolStripText(SetToolStripText), new object[]{label, text});
			}
			else
			{
				label.Text = text;
				// for some reason the mouse cursor gets reset to the Default cursor after a DoEvents is executed, so this line keeps the behavior as expected
				Cursor cursor = Cursor.Current;
				// Pumps pending window messages so the new text paints even while the caller keeps
				// the UI thread busy with a long operation.
				Application.DoEvents();
				Cursor.Current = cursor;
			}
		}

		private delegate void ToolStripTextColor(ToolStripStatusLabel label, Color color, string text);
		/// <summary>
		/// Sets the colour and then goes through the text-only overload, so the repaint and cursor
		/// handling happen in one place.
		/// </summary>
		private void SetToolStripText(ToolStripStatusLabel label, Color color, string text)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new ToolStripTextColor(SetToolStripText), new object[]{label, color, text});
			}
			else
			{
				label.ForeColor = color;
				SetToolStripText(label, text);
			}
		}
		#endregion

		#region UpdateButton
		private delegate void UpdateButton(Button btn, Color color, string text);
		/// <summary>
		/// Uses the same Invoke pattern as SetToolStripText, so button colour and text can be
		/// changed from any thread.
		/// </summary>
		private void SetButtonInfo(Button btn, Color color, string text)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new UpdateButton(SetButtonInfo), new object[]{btn, color, text});
			}
			else
			{
				btn.BackColor = color;
				btn.Text = text;
			}
		}
		#endregion

		#region SetControlEnable
		private delegate void ControlEnable(Control control, bool enable);
		/// <summary>
		/// Marshals Enabled changes to the UI thread in the same way.
		/// </summary>
		private void SetControlEnable(Control control, bool enable)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ControlEnable(SetControlEnable), new object[]{control, enable});
			}
			else
			{
				control.Enabled = enable;
			}
		}
		#endregion

		#region LoadResourceManager
		/// <summary>
		/// Must run before any resourceManager.GetString call in this form; otherwise those calls
		/// hit a null field.
		/// </summary>
		private void LoadResourceManager()
		{
			// create the resource manager
			this.resourceManager = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", 
				this.GetType().Assembly);
		}
		#endregion

		#region DisplayLogs
		/// <summary>
		/// Opens the log viewer for the selected location, but only if the folder holding its .lif
		/// file exists. Any exception is shown to the user as a message box instead of being
		/// rethrown.
		/// </summary>
		private void DisplayLogs()
		{
			try
			{
				Location location = monConfig.SelectedLocation;
				if(location == null)
				{
					MessageBox.Show(resourceManager.GetString("strInvalidLocation"));
					return;
				}

				if(Directory.Exists(Path.GetDirectoryName(location.LifFile)))
				{
					FormLogs formLogs = new FormLogs(location, (MonitorType)monConfig.Series, unitsInformation);
					formLogs.StartPosition = FormStartPosition.CenterParent;
					formLogs.ShowDialog();
				}
				else
				{
					MessageBox.Show(resourceManager.GetString("strNoLocationFolder"));
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}
		#endregion DisplayLogs

		/// <summary>
		/// Stores gain and silt values for a location through a COM component created from its
		/// CLSID. Index 0 of each array is always written, so an empty array throws
		/// IndexOutOfRangeException.
		/// </summary>
		private void WriteSiltGain(string locName, float[] gain, float[] silt)
		{
			if(gain == null)
			{
				throw new ArgumentNullException(resourceManager.GetString("strNullGainArray"));
			}

			if(silt == null)
			{
				throw new ArgumentNullException(resourceManager.GetString("strNullSiltArray"));
			}

			GARVOVAN.Legacy2.DbData siltGain = (GARVOVAN.Legacy2.DbData) 
				Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("2794F671-49B1-476E-B186-024204F378D4"))); 

			// Seconds elapsed since the epoch constant, computed from the local clock rather than
			// UTC. The same timestamp tags every point written in this call.
			int systemDateTime = (int)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;

			siltGain.AddDataPoint(userFolder, locName, "VGAIN", systemDateTime, gain[0]);

			// The second value is written under the -M02 name only when the array has exactly two
			// entries; any entries after the first two are never written.
			if(gain.Length == 2)
			{
				siltGain.AddDataPoint(userFolder, locName, "VGAIN-M02", systemDateTime, gain[1]);
			}

			siltGain.AddDataPoint(userFolder, locName, "SILT", systemDateTime, silt[0]);

			if(silt.Length == 2)
			{
				siltGain.AddDataPoint(userFolder, locName, "SILT-M02", systemDateTime, silt[1]);
			}
		}

		/// <summary>
		/// Converts a connection type to its label. Serial and any type not listed fall through to
		/// "SERIAL".
		/// </summary>
		private string GetConnect(GARVOVAN.Profile.Utilities.Core.ConnectionType connectionType)
		{
			string s = "SERIAL";

			switch(connectionType)
			{
				case Core.ConnectionType.Modem:
					s = "MODEM";
					break;
				case Core.ConnectionType.Lan:
					s = "TCP/IP";
					break;
				case Core.ConnectionType.Ftp:
					s = "FTP";
					break;
			}

			return s;
		}

		/// <summary>
		/// Returns the next free bin file name, numbering past the highest collection found among
		/// existing bin.* and data*.csv files. For example, bin.003 and data005.csv give bin.006,
		/// and an empty folder gives bin.001.
		/// </summary>
		private string GetBinFile(string locationFolder)
		{
			// Starts at 1 so that a file numbered 0 is never counted as found, and the first
			// collection is numbered 001.
			int maxCollection = 1;
			bool found = false;

			// bin collections only appear in flow locations, which do not have any ultrasonic devices, so we don't need to check for device numbering
			string[] files = Directory.GetFiles(locationFolder, "bin.*");
			foreach(string file in files)
			{
				if(Path.HasExtension(file))
				{
					int collectionNumber = 0;

					// GetExtension includes the dot, so Substring(1) drops it. For bin.012 this
					// parses "012" as 12, while extensions that are not numbers are skipped.
					if(int.TryParse(Path.GetExtension(file).Substring(1), out collectionNumber))
					{
						if(collectionNumber >= maxCollection)
						{
							maxCollection = collectionNumber;
						    found = true;
						}
					}
				}
			}

			files = Directory.GetFiles(locationFolder, "data*.csv");
			foreach(string file in files)
			{
				// The case-insensitive check stops the Substring arithmetic from running on names
				// where ".csv" is not the true ending.
				if(file.EndsWith(".csv", true, CultureInfo.CurrentCulture))
				{
					string shortFile = Path.GetFileName(file);
					// Removes the "data" prefix and the four-character ".csv" suffix. For example,
					// "data012.csv" has length 11, so Substring(4, 3) gives "012".
					string extension = shortFile.Substring(4, shortFile.Length - 4 - 4);
					int collectionNumber = 0;

					if(int.TryParse(extension, out collectionNumber))
					{
						if(collectionNumber >= maxCollection)
						{
							maxCollection = collectionNumber;
						    found = true;
						}
					}
				}
			}

			// if found is true, increment the max collection number found
			if(found)
			{
				// Only incremented when a file was found. With no files the result stays at 1, not
				// 2.
				maxCollection++;
			}

			// The 000 format pads to three digits, so 6 becomes bin.006; numbers above 999 print
			// in full.
			return string.Format(@"{0}\bin.{1:000}", locationFolder, maxCollection);
		}

		/// <summary>
		/// Uses the same scan as GetBinFile, so bin and csv collections share one sequence. It
		/// returns the next data file name instead, for example data006.csv.
		/// </summary>
		private string GetCsvFile(string locationFolder)
		{
			int maxCollection = 1;
			bool found = false;

			// bin collections only appear in flow locations, which do not have any ultrasonic devices, so we don't need to check for device numbering
			string[] files = Directory.GetFiles(locationFolder, "bin.*");
			foreach(string file in files)
			{
				if(Path.HasExtension(file))
				{
					int collectionNumber = 0;

					if(int.TryParse(Path.GetExtension(file).Substring(1), out collectionNumber))
					{
						if(collectionNumber >= maxCollection)
						{
							maxCollection = collectionNumber;
						    found = true;
						}
					}
				}
			}

			files = Directory.GetFiles(locationFolder, "data*.csv");
			foreach(string file in files)
			{
				if(file.EndsWith(".csv", true, CultureInfo.CurrentCulture))
				{
					string shortFile = Path.GetFileName(file);
					string extension = shortFile.Substring(4, shortFile.Length - 4 - 4);
					int collectionNumber = 0;

					if(int.TryParse(extension, out collectionNumber))
					{
						if(collectionNumber >= maxCollection)
						{
							maxCollection = collectionNumber;
						    found = true;
						}
					}
				}
			}

			// if found is true, increment the max collection number found
			if(found)
			{
				maxCollection++;
			}

			return string.Format(@"{0}\data{1:000}.csv", locationFolder, maxCollection);
		}

		/// <summary>
		/// Creates or overwrites binFile and writes each byte[] in collectedData back to back, in
		/// list order. Any element that is not a byte[] makes the foreach cast throw.
		/// </summary>
		private void WriteBinFile(string binFile, ArrayList collectedData)
		{
			FileStream fs = null;
			BinaryWriter bw = null;
			try
			{
				fs = new FileStream(binFile, FileMode.Create, FileAccess.Write, FileShare.None);
				bw = new BinaryWriter(fs);
				foreach(byte[] buffer in collectedData)
				{
					bw.Write(buffer);
				}
				bw.Close();
				fs.Close();
			}
			catch
			{
				throw;
			}
			finally
			{
				if(bw != null)
				{
					bw.Close();
				}
				if(fs != null)
				{
					fs.Close();
				}
			}
		}

		#region DisplayHistoricalData
		/// <summary>
		/// Asks the user through FormHistorical for a data type and time span, gathers records from
		/// every matching file in the location folder into one collection, and shows them in
		/// FormReport.
		/// </summary>
		private void DisplayHistoricalData()
		{
			try
			{
				Location location = monConfig.SelectedLocation;
				if(location == null)
				{
					MessageBox.Show(resourceManager.GetString("strInvalidLocation"));
					return;
				}

				string locationFolder = Path.GetDirectoryName(location.LifFile);
				if(Directory.Exists(locationFolder))
				{
					FormHistorical formHistorical = new FormHistorical();
					formHistorical.StartPosition = FormStartPosition.CenterParent;
					if(formHistorical.ShowDialog() == DialogResult.OK)
					{
						GARVOVAN.Profile.Utilities.DataProcess.UnitsMap unitsMap = new GARVOVAN.Profile.Utilities.DataProcess.UnitsMap(string.Format(@"{0}\sys\units.txt",
							applicationFolder));

						ArrayList collection = new ArrayList();

						// DataType 0 reads bin.* files, which need the location's .lif definition
						// and the logicals table. Any other value reads data*.csv files.
						if(formHistorical.DataType == 0)
						{			
							GARVOVAN.Profile.Utilities.DataProcess.Logicals logicals = new GARVOVAN.Profile.Utilities.DataProcess.Logicals(string.Format(@"{0}\sys\logicals.dat", applicationFolder));
							GARVOVAN.FileIO.Lif lif = new GARVOVAN.FileIO.Lif();
							lif.Read(location.LifFile);

							string[] files = Directory.GetFiles(locationFolder, "bin.*");
							foreach(string file in files)
							{
								if(Path.HasExtension(file))
								{
									int collectionNumber = 0;

									if(int.TryParse(Path.GetExtension(file).Substring(1), out collectionNumber))
									{
										// Every file appends to the shared collection, so the
										// report holds all collections in the order
										// Directory.GetFiles returns them.
										GARVOVAN.Profile.Utilities.DataProcess.BinDat binDat = new GARVOVAN.Profile.Utilities.DataProcess.BinDat(file);
										binDat.UnitsMap = unitsMap;

										// A Span of 0 takes all data, and any other value filters
										// to the StartTime and EndTime range.
										if(formHistorical.Span == 0)
										{
											binDat.Process(lif, logicals, collection);
										}
										else
										{
											binDat.Process(lif, logicals, collection, 
												formHistorical.StartTime, formHistorical.EndTime);
										}
									}
								}
							}

							// The Lif is released only after every bin file has been processed
							// against it.
							lif.ReleaseLif();
						}
						else
						{
							// get the .csv files (old style)
							string[] files = Directory.GetFiles(locationFolder, "data*.csv");
							GARVOVAN.Profile.Utilities.DataProcess.CSV csv = new GARVOVAN.Profile.Utilities.DataProcess.CSV(settings.CsvDelimiter);
							csv.DecimalSeparator = settings.CsvDecimal;
							csv.UnitsMap = unitsMap;
							foreach(string file in files)
							{
								string fileName = Path.GetFileName(file);
								// Takes the text between "data" and the first dot. For example,
								// "data003.csv" gives Substring(4, 3), which is "003".
								string extension = fileName.Substring(4, fileName.IndexOf('.') - 4);
								int collectionNumber = 0;

								if(int.TryParse(extension, out collectionNumber))
								{
									if(formHistorical.Span == 0)
									{
										csv.Read(file, collection);
									}
									else
									{
										csv.Read(file, collection, formHistorical.StartTime, formHistorical.EndTime);
									}
								}
							}
						}

						FormReport frmReport = new FormReport(location.LocationName, collection, unitsInformation);
						frmReport.StartPosition = FormStartPosition.CenterScreen;
						frmReport.ShowDialog();
					}
				}
				else
				{
					MessageBox.Show(resourceManager.GetString("strNoLocationFolder"));
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}
		#endregion

		#region RetrieveStatus

		/// <summary>
		/// Connects, then fetches and displays full status over whichever protocol is active: Yapp
		/// when YappComm is set, Accu-Yapp otherwise. Errors become message boxes, and the finally
		/// block always restores the cursor and the ready status.
		/// </summary>
		private void RetrieveStatus()
		{
			try
			{
				if(Connect())
				{
					Cursor.Current = Cursors.WaitCursor;
					if(conn.YappComm != null)
					{
						RetrieveYappStatus(true);
					}
					else
					{
						RetrieveAccuYappStatus(true);
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				SetStatus(resourceManager.GetString("strReady"));
			}
		}
		
		/// <summary>
		/// Fills the status bar right after connecting, without opening the full status display.
		/// The signal strength label appears only when the comm interface is CdpdComm.
		/// </summary>
		private void RetrieveInitialStatus()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				SetStatus(resourceManager.GetString("strRetrievingMonitorStatus"));
				
				if(conn.YappComm != null)
				{
					GARVOVAN.Profile.Utilities.Communications.Protocol.InitializationInfo YappInitializationInfo =
						conn.YappComm.GetInitializationInfo(false);
					DateTime localTime = DateTime.Now;
					
					// if the Yapp comm's interface is a CdpdComm object, then there is a wireless modem attached to the Triton
					if(conn.YappComm.CommInterface is GARVOVAN.Profile.Utilities.Communications.Devices.CdpdComm)
					{
						// Shrinking the status label by the signal label's width in one branch and
						// widening it in the other keeps the bar's total width the same.
						toolStripStatus.Width = statusWidth;
						this.toolStripSignalStrength.Visible = true;
						GARVOVAN.Profile.Utilities.Communications.Protocol.CdpdModemStatus cdpdModemStatus = conn.YappComm.GetCdpdStatus();
						
						this.UpdateMonitorStatus(YappInitializationInfo.BatteryVoltage, (int)YappInitializationInfo.SampleRate, cdpdModemStatus.RSSI,
							YappInitializationInfo.CurrentMonitorTime, localTime);
					}
					else
					{
						toolStripStatus.Width = statusWidth + toolStripSignalStrength.Width;
						this.toolStripSignalStrength.Visible = false;
						this.UpdateMonitorStatus(YappInitializationInfo.BatteryVoltage, (int)YappInitializationInfo.SampleRate,
							YappInitializationInfo.CurrentMonitorTime, localTime);
					}
				}
				else
				{
					GARVOVAN.Profile.Utilities.Core.SystemVariables systemVariables = conn.AccuYappComm.GetSystemVariables(false);
					DateTime monitorTime = conn.AccuYappComm.GetMonitorTime(false);

					DateTime localTime = DateTime.Now;

					// if the Accu-Yapp comm's interface is a CdpdComm object, then there is a wireless modem attached to the Triton
					if(conn.AccuYappComm.CommInterface is GARVOVAN.Profile.Utilities.Communications.Devices.CdpdComm)
					{
						toolStripStatus.Width = statusWidth;
						this.toolStripSignalStrength.Visible = true;
						Core.CommSystemParameters commSystemParameters = conn.AccuYappComm.GetAllSystemParametersComm(false);

						// System variable 12 is passed as the voltage. The value at index 24 is
						// multiplied by 60 before being shown as a rate in seconds, so 15 becomes
						// 900.
						this.UpdateMonitorStatus(systemVariables.GetSystemVariable(12), (int)systemVariables.GetSystemVariable(24) * 60,
							(int)commSystemParameters.SignalStrength,
						    monitorTime, localTime);
					}
					else
					{
						toolStripStatus.Width = statusWidth + toolStripSignalStrength.Width;
						this.toolStripSignalStrength.Visible = false;
						this.UpdateMonitorStatus(systemVariables.GetSystemVariable(12), (int)systemVariables.GetSystemVariable(24) * 60, 
							monitorTime, localTime);
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
			finally
			{
				SetStatus(resourceManager.GetString("strReady"));
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Refreshes voltage, sample rate and clock in this order. This overload leaves the signal
		/// strength label untouched.
		/// </summary>
		private void UpdateMonitorStatus(float voltage, int sampleRate, DateTime monitorTime, DateTime localTime)
		{
			SetBatteryVoltage(voltage);
			SetSampleRate(sampleRate);
			SetMonitorTime(monitorTime, localTime);
		}

		/// <summary>
		/// Does the same as the other overload, plus signal strength, for connections that report
		/// RSSI.
		/// </summary>
		private void UpdateMonitorStatus(float voltage, int sampleRate, int rssi, DateTime monitorTime, DateTime localTime)
		{
			SetBatteryVoltage(voltage);
			SetSampleRate(sampleRate);
			SetSignalStrength(rssi);
			SetMonitorTime(monitorTime, localTime);
		}

		/// <summary>
		/// Re-invokes itself on the UI thread when needed. It clears the four value texts but
		/// leaves their colours as they were.
		/// </summary>
		private void ClearMonitorStatus()
		{
			if(this.InvokeRequired)
			{
				MethodInvoker methodInvoker = new MethodInvoker(ClearMonitorStatus);
				this.Invoke(methodInvoker);
			}
			else
			{
				this.toolStripVoltage.Text = null;
				this.toolStripSampleRate.Text = null;
				this.toolStripMonitorTime.Text = null;
				this.toolStripSignalStrength.Text = null;
			}
		}
		#endregion

		#region Yapp Monitor Status
		/// <summary>
		/// Reads initialization info over Yapp, copies it into a MonitorStatus, adds TCP/IP modem
		/// details and updates the status bar. When display is true, it also shows the results and
		/// writes a YappStatus log to the location folder.
		/// </summary>
		private MonitorStatus RetrieveYappStatus(bool display)
		{
			SetStatus(resourceManager.GetString("strRetrievingMonitorStatus"));

			GARVOVAN.Profile.Utilities.Communications.Protocol.InitializationInfo YappInitializationInfo =
				conn.YappComm.GetInitializationInfo(false);

			DateTime localTime = DateTime.Now;

			MonitorStatus monitorStatus = new MonitorStatus();
			MonitorType monitorType = GetMonitorType();
			// The series label stored in the status falls back to the generic Triton text for any
			// type not listed.
			switch(monitorType)
			{
				case MonitorType.FlowHawk:
					monitorStatus.MonitorSeries = "FlowHawk";
					break;
				case MonitorType.TritonIM:
					monitorStatus.MonitorSeries = "FS Triton IM";
					break;
				case MonitorType.TritonPlus:
					monitorStatus.MonitorSeries = "TRITON+";
					break;
				case MonitorType.RainAlertIII:
					monitorStatus.MonitorSeries = "RainAlert III";
					break;
				case MonitorType.Echo:
					monitorStatus.MonitorSeries = "ECHO";
					break;
				default:
					monitorStatus.MonitorSeries = "FS Triton";
					break;
			}

			monitorStatus.CurrentHostTime = Log.DateToString(DateTime.Now);
			monitorStatus.CurrentMonitorTime = Log.DateToString(YappInitializationInfo.CurrentMonitorTime);
			monitorStatus.DataStartTime = Log.DateToString(YappInitializationInfo.OldestEntryTime);
			monitorStatus.DataEndTime = Log.DateToString(YappInitializationInfo.NewestEntryTime);
			monitorStatus.SampleRate = (int)YappInitializationInfo.SampleRate;
			monitorStatus.BatteryVoltage = YappInitializationInfo.BatteryVoltage;
			monitorStatus.MonitorTemperature = YappInitializationInfo.MonitorTemperature;
			monitorStatus.LocalCommunicationsStatus = YappInitializationInfo.LocalCommunicationsStatus;
			monitorStatus.PromVersion = YappInitializationInfo.PromVersion;
			monitorStatus.ModelNumber = YappInitializationInfo.ModelNumber;
			monitorStatus.PressureContainmentStatus = YappInitializationInfo.PressureContainmentStatus;
			monitorStatus.BasicProgramFlag = YappInitializationInfo.BasicProgramFlag;
			monitorStatus.BasicFaultStatus = YappInitializationInfo.BasicFaultStatus;
			monitorStatus.EventsPendingStatus = YappInitializationInfo.EventsPendingStatus;
			monitorStatus.NumberOfAbnormalResets = YappInitializationInfo.NumberOfAbnormalResets;
			monitorStatus.DataStorageCapability = YappInitializationInfo.DataStorageCapability;

			// get specific TCP/IP related customer demographics
			RetrieveYappTcpIpStatus(ref monitorStatus);

			// Signal strength is shown only when RetrieveYappTcpIpStatus found a modem, reusing
			// the RSSI it stored in the status.
			if(monitorStatus.TcpIpModemPresent)
			{
				this.UpdateMonitorStatus(YappInitializationInfo.BatteryVoltage, (int)YappInitializationInfo.SampleRate,
					(int)monitorStatus.TcpIpModemSignalStrength,
					YappInitializationInfo.CurrentMonitorTime, localTime);
			}
			else
			{
				this.UpdateMonitorStatus(YappInitializationInfo.BatteryVoltage, (int)YappInitializationInfo.SampleRate,
					YappInitializationInfo.CurrentMonitorTime, localTime);
			}
			
			if(display)
			{
				Location location = this.GetSelectedLocation();

				DisplayResults displayResults = new DisplayResults(location.LocationName, monitorType, unitsInformation);
				displayResults.DisplayYappStatus(monitorStatus);

				// create the MonitorStatusLog object
				MonitorStatusLog MonitorStatusLog = new MonitorStatusLog(location.LocationName, DateTime.Now, monitorStatus);

				// write the MonitorStatusLog object
				WriteLogs.WriteLogsFile(CommunicationLogs.YappStatus, Path.GetDirectoryName(location.LifFile), MonitorStatusLog);
			}

			return monitorStatus;
		}
		
		/// <summary>
		/// Sets the TCP/IP modem fields on status only when a modem is detected. Otherwise status
		/// keeps whatever values it already had.
		/// </summary>
		private void RetrieveYappTcpIpStatus(ref MonitorStatus status)
		{
			bool hasTcpIpModem = false;
		
			if(conn.YappComm.CommInterface is GARVOVAN.Profile.Utilities.Communications.Devices.CdpdComm)
			{
				hasTcpIpModem = true;
			}
			else if(conn.YappComm.CommInterface is GARVOVAN.Profile.Utilities.Communications.Devices.DataModem)
			{
				GARVOVAN.Profile.Utilities.Communications.Protocol.InitializationInfo initInfo = conn.YappComm.TritonGetSystemInformation();
				if(initInfo.ConnectType == Communications.Protocol.TritonConnectType.LanModem)
				{
					hasTcpIpModem = true;
				}
			}

			if(hasTcpIpModem)
			{
				SetStatus(resourceManager.GetString("strRetrievingTcpIpStatus"));

				GARVOVAN.Profile.Utilities.Communications.Protocol.CdpdModemStatus cdpdModemStatus = conn.YappComm.GetCdpdStatus();
				status.TcpIpModemPresent = true;
				status.TcpIpModemBatteryVoltage = cdpdModemStatus.BatteryVoltage;
				status.TcpIpModemFirmwareVersion = cdpdModemStatus.FirmwareVersion;
				status.TcpIpModemSignalStrength = cdpdModemStatus.RSSI;
			}
		}
		#endregion
	}
}
