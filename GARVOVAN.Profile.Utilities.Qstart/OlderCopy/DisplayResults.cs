/*
 * Builds a list of label-and-value lines describing a monitor's status or configuration and shows
 * them in a maximized print preview, from which they can also be printed. Each public Display
 * method fills the shared results list through helper Add methods, which turn dates, versions,
 * voltages and per-unit system variables into DisplayItem entries, and then calls Display. Display
 * creates a PrintDocument wired to PrintPageHandler and opens a PrintPreviewDialog. The handler
 * draws up to 75 lines per page and keeps its place in resultIndex between page events. Most
 * labels come from the QStart localization resources, and values are scaled through the
 * UnitsInformation passed to the constructor.
 */
#region Using

using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;

using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Procedures;
using GARVOVAN.Profile.Utilities.Logs;

#endregion Using

namespace GARVOVAN.Profile.Utilities.Qstart
{
	/// <summary>
	/// Display data from config or yapp in a print preview.
	/// </summary>
	public class DisplayResults
	{
		private MonitorType monType;
		/// <summary>
		/// Shared list of DisplayItem lines. The status methods append to it, while the
		/// configuration methods replace it with a new list before filling it.
		/// </summary>
		private ArrayList results = new ArrayList();
		private UnitsInformation unitsInformation;
		private string locationName;


		/// <summary>
		/// Font height in inches (one eighth), matching GraphicsUnit.Inch in the constructor.
		/// </summary>
		float fontSize = (float)((1.0/8.0));
		/// <summary>
		/// Vertical step in inches between drawn lines. It equals the font height, so the lines
		/// stack directly under one another.
		/// </summary>
		float textOffset = (float)((1.0/8.0));
		/// <summary>
		/// Paging state kept across PrintPage events so each page continues where the last one
		/// stopped. Display resets it to zero, and so does the handler after the final page.
		/// </summary>
		int currentPage = 0;
		int resultIndex = 0;
		/// <summary>
		/// Lines per page: 75 lines at 1/8 inch take about 9.4 inches below the half-inch margin.
		/// </summary>
		const int MaxLines = 75;

		Font font;
		Pen pen;
		SolidBrush black;
		StringFormat format;

		ResourceManager resourceManager;

		public DisplayResults(string locName, MonitorType type, UnitsInformation units)
		{
			locationName = locName;
			monType = type;
			unitsInformation = units;

			font = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Inch);
			pen = new Pen(Color.Black,0);
			black = new SolidBrush(Color.Black);
			format = new StringFormat();
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Near;
			LoadResourceManager();
		}

		void LoadResourceManager()
		{
			// Resources are looked up by base name in this class's assembly.
			resourceManager = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", GetType().Assembly);
		}

		/// <summary>
		/// Display the triton YAPP status.
		/// </summary>
		public void DisplayYappStatus(MonitorStatus status)
		{
			// The location line comes first, then host, monitor, oldest and newest timestamps in
			// that order.
			results.Add(new DisplayItem(resourceManager.GetString("strMonitorStatus"),locationName));
			AddDateTime(resourceManager.GetString("strCurrentHostTime"), status.CurrentHostTime);
			AddDateTime(resourceManager.GetString("strCurrentMonitorTime"), status.CurrentMonitorTime);
			AddDateTime(resourceManager.GetString("strOldestEntryTime"), status.DataStartTime);
			AddDateTime(resourceManager.GetString("strNewestEntryTime"), status.DataEndTime);
						
			// Echo monitors get a literal "Scan Interval" label and every other type gets the
			// localized storage interval label. Both show the sample rate.
			switch (monType)
			{
				case MonitorType.Echo:
					results.Add(new DisplayItem("Scan Interval", status.SampleRate));
					break;
				default:
					results.Add(new DisplayItem(resourceManager.GetString("strDataStorageInterval"), status.SampleRate));
					break;
			}


			float temperature = status.MonitorTemperature;

			// Only model numbers X800 and X900, compared case-insensitively, take the X8nn branch.
			// Any other model, including null, does not.
			bool isX8nn = false;
			if (string.Compare(status.ModelNumber, "X800", true) == 0 || string.Compare(status.ModelNumber, "X900", true) == 0)
			{
				isX8nn = true;
			}

			// For other models the reported temperature is treated as Celsius and converted first,
			// so ApplyFactor always starts from Fahrenheit. X800/X900 values pass through
			// unchanged.
			if (!isX8nn)
			{
				temperature = UnitsInformation.ConvertCtoF(temperature);
			}

			temperature = unitsInformation.ApplyFactor(temperature, Units.F);

			// GetTitle supplies the unit label that matches the factor just applied, and the value
			// gets two decimals, e.g. 72.5 becomes "72.50" followed by that title.
			results.Add(new DisplayItem(resourceManager.GetString("strMonitorTemperature"), string.Format("{0} {1}", temperature.ToString("F2"), unitsInformation.GetTitle(Units.F))));

			if (isX8nn == false)
			{
				results.Add(new DisplayItem(resourceManager.GetString("strEpromVersion"), status.PromVersion));
				// For non-X8nn models a set LocalCommunicationsStatus flag reads as "Error". For
				// X8nn models the same flag feeds the multi-block modem line instead.
				results.Add(new DisplayItem(resourceManager.GetString("strLocalCommunicationsStatus"), status.LocalCommunicationsStatus ? "Error" : "OK"));
			}
			else
			{
				results.Add(new DisplayItem(resourceManager.GetString("strFirmwareVersion"), status.PromVersion));
				// X900 always reports Yes, while X800 reports Yes only when the flag is set.
				bool tempBool = (status.LocalCommunicationsStatus == true) || (String.Compare(status.ModelNumber, "X900", true) == 0);
				results.Add(new DisplayItem(resourceManager.GetString("strMultiBlockModem"), tempBool? "Yes" : "No"));
			}

			results.Add(new DisplayItem(resourceManager.GetString("strModelNumber"), status.ModelNumber));
			results.Add(new DisplayItem(resourceManager.GetString("strBasicCodeProgramStatus"), status.BasicProgramFlag ? "Error" : "OK"));
			results.Add(new DisplayItem(resourceManager.GetString("strBasicCodeFault"), status.BasicFaultStatus));
			results.Add(new DisplayItem(resourceManager.GetString("strEventsPendingStatus"), status.EventsPendingStatus));
			results.Add(new DisplayItem(resourceManager.GetString("strAbnormalResets"), status.NumberOfAbnormalResets));
			// The battery reading is checked against the type-specific threshold from
			// GetLowVoltage.
			results.Add(new DisplayItem(resourceManager.GetString("strBatteryVoltage"),  GetVoltageString(status.BatteryVoltage, GetLowVoltage())));
			// Signal strength is shown with no decimals, and only when a TCP/IP modem is present.
			if (status.TcpIpModemPresent == true)
			{
				results.Add(new DisplayItem(resourceManager.GetString("strTcpIpSignalStrength"), string.Format("{0:F0} dB", status.TcpIpModemSignalStrength)));
			}

			// Display blocks in the modal preview until the dialog is closed.
			Display();
		}

		/// <summary>
		/// Returns the low-battery threshold in volts for the current monitor type. Any type not
		/// listed falls to 7.5 V.
		/// </summary>
		float GetLowVoltage()
		{
			float threshold = 0.0f;
			switch(monType)
			{
				case MonitorType.FlowAlert:
				case MonitorType.RainAlertII:
					threshold = 5.0f;
					break;

				case MonitorType.FlowSharkIS:
					threshold = 6.5f;
					break;

				case MonitorType.Echo:
				case MonitorType.RainAlertIII:
					threshold = 6.0f;
					break;

				case MonitorType.FlowShark:
				case MonitorType.FlowSharkRT:
					threshold = 8.0f;
					break;

				default:
					// Triton, FlowHawk, Triton IM, Triton+, Depth
					threshold = 7.5f;
					break;
			}

			return threshold;
		}

		string GetVoltageString(float voltage, float lowVoltage)
		{
			// The voltage gets one decimal and a "V" suffix. The test is inclusive, so 7.5 against
			// a 7.5 threshold gives "7.5 V" plus the text of CollectWarnings.Low, while 7.6 gives
			// just "7.6 V".
			string returnString = string.Format("{0:F1} V",voltage);

			if (voltage <= lowVoltage)
			{
				returnString += " ";
				returnString += CollectWarnings.Low.ToString();
			}

			return returnString;
		}

		/// <summary>
		/// Display the triton YAPP status.
		/// </summary>
		public void DisplayAccuYappStatus(MonitorStatusLog status)
		{
			results.Add(new DisplayItem(resourceManager.GetString("strMonitorStatus"),locationName));
			AddDateTime(resourceManager.GetString("strHostComputerTime"), status.AccuYappHostTime);
			AddDateTime(resourceManager.GetString("strMonitorTime"),      status.AccuYappMonTime);
			AddDateTime(resourceManager.GetString("strDataStartTime"),    status.AccuYappDataStartTime);
			AddDateTime(resourceManager.GetString("strDataEndTime"),      status.AccuYappDataEndTime);

			// DSP versions are added for every unit, but the communications unit version only for
			// FlowShark and FlowSharkRT monitors.
			AddDspVersion(status.AccuYappUnitParams);
			switch (monType)
			{
				case MonitorType.FlowShark:
				case MonitorType.FlowSharkRT:
					AddCommVersion(status.AccuYappCommUnitParams);
					break;
				default:
					break;
			}

			AddSystemVariables(status.GetAccuYappSysVars());

			// TCP/IP battery voltage uses two decimals and signal strength one. The IP address
			// line also needs comm unit parameters to be present.
			if (status.AccuYappTcpIpModemPresent == true)
			{
				results.Add(new DisplayItem (resourceManager.GetString("strTcpIpBatteryVoltage"), status.AccuYappTcpIpBatteryVoltage.ToString("F2")));
				results.Add(new DisplayItem (resourceManager.GetString("strTcpIpSignalStrength"), status.AccuYappTcpIpSignalStrength.ToString("F1")));
				if (status.AccuYappCommUnitParams != null)
				{
					results.Add(new DisplayItem (resourceManager.GetString("strIpAddress"), status.AccuYappCommUnitParams.SimAddress));
				}
			}
			Display();
		}

		/// <summary>
		/// Display the triton YAPP status.
		/// </summary>
		public void DisplayAccuYappStatus(string[] hostTime, string[] monTime,
			string[] dataStart, string[] dataEnd,
			UnitParameters[] unitParams, SystemVariables[] sysVars,
			bool tcpIPModemPresent, float tcpIPVoltage, float tcpIPSigStrength,
			string simAddress, CommUnitParameters commUnitParams)
		{
			// Same layout as the log-based overload, but each section comes from a separate
			// argument. Each time array may hold one entry per unit, and the IP address line
			// depends on simAddress rather than commUnitParams.
			results.Add(new DisplayItem(resourceManager.GetString("strMonitorStatus"),locationName));
			AddDateTime(resourceManager.GetString("strHostComputerTime"), hostTime);
			AddDateTime(resourceManager.GetString("strMonitorTime"),      monTime);
			AddDateTime(resourceManager.GetString("strDataStartTime"),    dataStart);
			AddDateTime(resourceManager.GetString("strDataEndTime"),      dataEnd);

			AddDspVersion(unitParams);
			switch (monType)
			{
				case MonitorType.FlowShark:
				case MonitorType.FlowSharkRT:
					AddCommVersion(commUnitParams);
					break;
				default:
					break;
			}

			AddSystemVariables(sysVars);

			if (tcpIPModemPresent == true)
			{
				results.Add(new DisplayItem (resourceManager.GetString("strTcpIpBatteryVoltage"), tcpIPVoltage.ToString("F2")));
				results.Add(new DisplayItem (resourceManager.GetString("strTcpIpSignalStrength"), tcpIPSigStrength.ToString("F1")));
				if (simAddress != null)
				{
					results.Add(new DisplayItem (resourceManager.GetString("strIpAddress"), simAddress));
				}
			}
			Display();
		}
		/// <summary>
		/// Format the name of a system variable from the accuApp for display
		/// </summary>
		private string FormatSystemVariableString(SystemVariable type)
		{
			string returnString = string.Empty;

			// EnsemblesPerSecond gets a fixed localized label. Every other name is built from the
			// enum member name by inserting spaces.
			if (type == SystemVariable.EnsemblesPerSecond)
			{
				returnString = resourceManager.GetString("strArbitratedUltraRange");
			}
			else
			{
				string values = type.ToString();
				for (int i = 0; i < values.Length; i++)
				{
					// A space goes before an uppercase letter or digit that is neither first nor
					// last, when the character before it is not uppercase, punctuation, separator
					// or symbol. So "ArrayRange1" becomes "Array Range1", and "XDCR_Sensitivity"
					// stays as is because its capitals follow capitals or the underscore.
					if (char.IsNumber(values,i) || char.IsUpper(values,i))
					{
						if (i != 0 && i != values.Length - 1)
						{
							char temp = values[i - 1];
							if (!char.IsPunctuation(temp) && !char.IsUpper(temp) && !char.IsPunctuation(temp) && !char.IsSeparator(temp) && !char.IsSymbol(temp))
							{
								returnString += " ";
							}
						}
					}
					returnString += values[i];
				}

				// Finally one localized substring is swapped for another throughout the built
				// name.
				returnString = returnString.Replace(resourceManager.GetString("strEnsLowercase"), resourceManager.GetString("strEnsUppercase"));
			}
			return returnString;
		}

		/// <summary>
		/// Add the system variable from the accuApp
		/// </summary>
		private void AddSystemVariable(SystemVariables[] vars, SystemVariable type)
		{
			// Could force error here which obviously fails silently...
			try
			{
				// A null array adds nothing. Any exception while reading or formatting ends this
				// variable's remaining lines, but later variables are still tried.
				if (vars != null)
				{
					string errorString = FormatSystemVariableString(type);

					string description = null;

					float conversionFactor = 1.0f;

					string unit = string.Empty;
					string value =  string.Empty;

					// Looks up this variable's conversion factor and unit label. The defaults 1.0
					// and empty stay in place if the call leaves them unchanged.
					unitsInformation.GetUnitsInformation(type, ref conversionFactor, ref unit);

					int length = vars.Length;
					for (int i =  0; i < length; i++)
					{
						// XmitPeakCurrent and XmitRecAmplitude are shown only for the first unit.
						// Later units are skipped for these two.
						if (i > 0)
						{
							switch (type)
							{
								case SystemVariable.XmitPeakCurrent:
									continue;
								case SystemVariable.XmitRecAmplitude:
									continue;
							}
						}

						float accuValue = vars[i].GetSystemVariable(type);

						// Modifications to the values based on type
						switch (type)
						{
							case SystemVariable.BwSignalStrength:
								accuValue = unitsInformation.ApplyFactor(accuValue, Units.F);
								break;
							case SystemVariable.IntervalLength:
								// IntervalLength is multiplied by 60 before the conversion factor
								// is applied.
								accuValue *= 60;
								break;
							case SystemVariable.EnsembleRange:
								// EnsembleRange is left out for FlowAlert and RainAlertII, and the
								// harvest flags for every type but FlowAlert. Return leaves the
								// whole method, so no unit gets a line.
								if (monType == MonitorType.FlowAlert || monType == MonitorType.RainAlertII)
								{
									return;
								}
								break;
							case SystemVariable.HarvestModeFlag:
							case SystemVariable.HarvestInstructionFlag:
								if (monType != MonitorType.FlowAlert)
								{
									return;
								}
								break;
						}

						// The factor is applied only when it is below 9800. Otherwise the value is
						// shown as read.
						if (conversionFactor < 9800.0f)
						{
							accuValue *= conversionFactor;
						}

						// value is never assigned after its empty start, so the text ends with the
						// unit and a trailing space, e.g. 12.345 with unit "in" gives "12.35 in ".
						description = string.Format("{0} {1} {2}", accuValue.ToString("F2"), unit, value);

						string label = errorString;
						// With more than one unit the label gets a 1-based suffix, e.g. "Interval
						// Length 2" for the second unit.
						if (length != 1)
						{
							label = string.Format("{0} {1}", errorString, i + 1);
						}

						results.Add(new DisplayItem(label, description));
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Add the system variables from the accuApp
		/// </summary>
		private void AddSystemVariables(SystemVariables[] vars)
		{
			if (vars != null)
			{
				// The lines appear in the preview in this fixed call order. Each call also checks
				// vars itself.
				AddSystemVariable(vars, SystemVariable.VerticalBeamRange);
				AddSystemVariable(vars, SystemVariable.IntervalLength);
				AddSystemVariable(vars, SystemVariable.ProgramErrors);
				AddSystemVariable(vars, SystemVariable.SingleSensorRun);
				AddSystemVariable(vars, SystemVariable.SingleSensitivityInstruction);
				AddSystemVariable(vars, SystemVariable.DualSensorRun);
				AddSystemVariable(vars, SystemVariable.DualSensitivityInstruction);
				AddSystemVariable(vars, SystemVariable.SystemValueFromVel);
				AddSystemVariable(vars, SystemVariable.DroppedData);
				AddSystemVariable(vars, SystemVariable.XmitPeakCurrent);
				AddSystemVariable(vars, SystemVariable.XmitRecAmplitude);
				AddSystemVariable(vars, SystemVariable.XmitRecBackground);
				AddSystemVariable(vars, SystemVariable.ArrayRange1);
				AddSystemVariable(vars, SystemVariable.BeamDataPluSNR);
				AddSystemVariable(vars, SystemVariable.BeamDataPluRTM);
				AddSystemVariable(vars, SystemVariable.BeamDataMinusSNR);
				AddSystemVariable(vars, SystemVariable.BeamDataMinusRTM);
				AddSystemVariable(vars, SystemVariable.SensorError);
				AddSystemVariable(vars, SystemVariable.SensorHD);
				AddSystemVariable(vars, SystemVariable.EnsembleRange);
				AddSystemVariable(vars, SystemVariable.SensorARange);
				AddSystemVariable(vars, SystemVariable.EnsemblesPerSecond);
				AddSystemVariable(vars, SystemVariable.MaxEnsembleRange);
				AddSystemVariable(vars, SystemVariable.ArrayRange2);
				AddSystemVariable(vars, SystemVariable.VelocityCheck);
				AddSystemVariable(vars, SystemVariable.BwBatteryVoltage);
				AddSystemVariable(vars, SystemVariable.BwSignalStrength);
				AddSystemVariable(vars, SystemVariable.BwSensorType);
				AddSystemVariable(vars, SystemVariable.AddScalingLevelCheck);
				AddSystemVariable(vars, SystemVariable.BatterySensorCheck);
				AddSystemVariable(vars, SystemVariable.HarvestMode);
				AddSystemVariable(vars, SystemVariable.BasicErrors);
				AddSystemVariable(vars, SystemVariable.LowBatteryCutoff);
				AddSystemVariable(vars, SystemVariable.Sensor1OutOfRange);
				AddSystemVariable(vars, SystemVariable.LandRef);
				AddSystemVariable(vars, SystemVariable.AveSoundSpeed);
				AddSystemVariable(vars, SystemVariable.NumAssumedIntervals);
				AddSystemVariable(vars, SystemVariable.GateOverrideFlags);
				AddSystemVariable(vars, SystemVariable.DidSensorHDFailTest);
				AddSystemVariable(vars, SystemVariable.XDCR_Sensitivity);
				AddSystemVariable(vars, SystemVariable.InactiveLimit);
				AddSystemVariable(vars, SystemVariable.SystemHarvestMode);
				AddSystemVariable(vars, SystemVariable.SystemHarvestInstruction);
			}
		}

		/// <summary>
		/// Add the communications unit parameters from the accuApp
		/// </summary>
		private void AddCommVersion(CommUnitParameters pars)
		{
			if (pars != null)
			{
				string temp = resourceManager.GetString("strCommVersion");
				// Shown as "V" plus version, a dot and revision, e.g. version 3 revision 12 gives
				// "V3.12".
				results.Add(new DisplayItem(temp, string.Format("V{0}.{1}", pars.SoftwareVersion,pars.SoftwareRevision)));
			}
		}

		/// <summary>
		/// Add the unit parameters values for the DSP from the accuApp
		/// </summary>
		private void AddDspVersion(UnitParameters[] pars)
		{
			if (pars != null)
			{
				// One line per DSP unit. A single unit gets the plain label, and several get
				// labels numbered from 1.
				int length = pars.Length;
				for (int i = 0; i < length; i++)
				{
					string temp = null;
					if (length == 1)
					{
						temp = resourceManager.GetString("strDspVersion");
					}
					else
					{
						temp = string.Format("{0} {1}",resourceManager.GetString("strDspVersion"),i+1);
					}

					results.Add(new DisplayItem(temp, string.Format("V{0}.{1}", pars[i].SPSoftwareVersion,pars[i].SPSoftwareRevision)));
				}
			}
		}

		/// <summary>
		/// Adds a date time string
		/// </summary>
		private void AddDateTime(string label, string dateTime)
		{
			if (dateTime != null)
			{
				// Log.StringToDate parses the stored text, and DateTime.ToString formats it in the
				// current culture. A null string adds no line.
				DateTime temp = Log.StringToDate(dateTime);
				results.Add(new DisplayItem(label, temp.ToString()));
			}
		}

		/// <summary>
		/// Adds a date time string for each entry
		/// </summary>
		private void AddDateTime(string label, string[] dateTime)
		{
			if (dateTime != null)
			{
				// Each element gets its own line, numbered from 1 only when the array holds more
				// than one entry.
				int length = dateTime.Length;
				for (int i = 0; i < length; i++)
				{
					DateTime temp = Log.StringToDate(dateTime[i]);

					if (length == 1)
					{
						results.Add(new DisplayItem(label, temp.ToString()));
					}
					else
					{
						results.Add(new DisplayItem(string.Format("{0} {1}",label,(i+1)), temp.ToString()));
					}
				}
			}
		}

		public void DisplayTritonConfiguration(TritonConfiguration config)
		{
			// Unlike the status methods, the configuration methods reject null and start a fresh
			// result list, so lines from an earlier display on this instance are dropped.
			if (config == null)
			{
				throw new ArgumentNullException("Configuration is null");
			}

			results = new ArrayList();

			// The header joins the location name and timestamp with three spaces.
			results.Add (new DisplayItem("Monitor Configuration",string.Format("{0}   {1}", config.LocationName, config.DateTimeValue)));

			results.Add (new DisplayItem("Firmware Version",string.Format("{0}", config.EmbeddedSoftwareVersion)));
			// An empty description makes PrintPageHandler print the value alone, without a
			// "label:" prefix.
			results.Add (new DisplayItem(string.Empty, config.ChannelAInformation));
			results.Add (new DisplayItem(string.Empty, config.ChannelBInformation));

			results.Add (new DisplayItem("Enable Sensor Debug", config.EnableSensorDebug));
			switch (monType)
			{
				// TritonPlus adds IP address, mobile number, cell model and IMEI as value-only
				// lines with a null label.
				case MonitorType.TritonPlus:
					results.Add (new DisplayItem(null,config.IpAddress));
					results.Add (new DisplayItem(null, config.MobileNumber));
					results.Add (new DisplayItem(null, config.CellModel));
					results.Add (new DisplayItem(null, config.IMEI));
					break;
			}
			Display();
		}

		public void DisplayEchoConfiguration(EchoConfiguration config)
		{
			if (config == null)
			{
				throw new ArgumentNullException("Configuration is null");
			}

			results = new ArrayList();

			results.Add (new DisplayItem("Monitor Configuration",string.Format("{0}   {1}", config.LocationName, config.DateTimeValue)));

			// Each configuration entry becomes its own value-only line, in the order the
			// collection yields them.
			foreach (string entry in config.Entries)
			{
				results.Add (new DisplayItem(string.Empty, entry));
			}

			Display();
		}


		void Display()
		{
			// The wait cursor covers the preview setup, and the finally block restores it even
			// when setup throws.
			Cursor.Current = Cursors.WaitCursor;
			// Paging is reset so the preview starts at the first item, since PrintPageHandler
			// reads both fields.
			currentPage=0;
			resultIndex = 0;
			PrintDocument doc = null;

			try
			{
				// This object is used to put anything to the printer page or video display
				doc = new PrintDocument();

				// The event that actually draws on the page for either the printed page or the
				// video display page is triggered by the .Print function
				doc.PrintPage += new PrintPageEventHandler(this.PrintPageHandler);

				// Set the orientation - I typically use portrait (er...) hence the property
				// name
				doc.DefaultPageSettings.Landscape = false;

				// This object is used to display the video preview of the printout
				PrintPreviewDialog ppd = new PrintPreviewDialog();
				// Previewing raises PrintPage once per page, so the drawing happens in
				// PrintPageHandler. Printing from the dialog raises the events again, which is why
				// the handler resets its index after the last page.
				ppd.Document = doc;

				// If you want to maximize the video preview window, you need to do the following...
				ppd.WindowState = FormWindowState.Maximized;

				// Set the video preview zoom
				ppd.PrintPreviewControl.Zoom = 1.5;

				// Display video preview
				ppd.ShowDialog();
			}
			catch (InvalidPrinterException)
			{
				// InvalidPrinterException is caught before the general case and shows the
				// no-printer message. Other failures show their message inside a formatted string.
				MessageBox.Show(resourceManager.GetString("strErrorNoPrinter"));
			}
			catch (Exception exc)
			{
				MessageBox.Show(string.Format(resourceManager.GetString("strErrorDisplayingData"), exc.Message));
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void PrintPageHandler(object sender, PrintPageEventArgs ev)
		{
			// Everything is drawn in inches, shifted half an inch right and down as a margin.
			ev.Graphics.PageUnit = GraphicsUnit.Inch;
			ev.Graphics.TranslateTransform( (float)(1.0/2.0), (float)(1.0/2.0));

			float xText = 0;    // Say what?  This moves horizontally
			float yText = 0;    // And this moves vertically

			// max is the end index for this page. With 180 items the pages draw items 0-74, 75-149
			// and 150-179.
			int max = resultIndex + Math.Min(MaxLines, results.Count - resultIndex);

			while (resultIndex < max)
			{
				DisplayItem displayItem = (DisplayItem)results[resultIndex];
				string displayString = null;

				// Items without a label print the value alone, and the others print "label:
				// value".
				if (displayItem.Description == null || displayItem.Description == string.Empty)
				{
					displayString = string.Format("{0}",displayItem.Object);
				}
				else
				{
					displayString = string.Format("{0}: {1}",displayItem.Description,displayItem.Object);
				}

				// yText advances before each draw, so the first line sits one step (1/8 inch)
				// below the margin and each later line one more step down.
				ev.Graphics.DrawString(displayString,
					font,
					black,
					xText,
					yText = yText + textOffset,
					format
					);

				resultIndex ++;
			}

			// More pages are requested while items remain. After the last page both counters
			// return to zero, so a later print run starts again at the first item.
			if (resultIndex < results.Count)
			{
				currentPage ++;
				ev.HasMorePages = true;
			}
			else
			{
				currentPage = 0;
				resultIndex = 0;
				ev.HasMorePages = false;
			}
		}
	}
}
