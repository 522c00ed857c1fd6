/*
 * Compares two Lif configurations and records a short text label for each setting that differs,
 * collected in one ArrayList. Compare takes either two Lif objects or two file paths, which it
 * reads through LifClass. It first checks the location name, then runs CompareMonitorInfo,
 * CompareMonitoringPointInfo and CompareDevices in that order. That order matters because
 * CompareMonitorInfo stores the monitor series, and CompareDevices reads it later to choose how
 * some devices are compared. All checks append to the shared mismatches list, and the device
 * helpers return a bool that CompareDevices turns into one label per device. The monitor name, the
 * second Lif's monitoring point count and the per-point gain flags are side results read back
 * through the properties.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.IO;

using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	/// <summary>
	/// Holds the state of one or more comparison runs. Nothing resets the fields between calls, so
	/// a second Compare on the same instance starts with the earlier labels and gain flags still in
	/// place.
	/// </summary>
	public class LifCompare
	{
		#region Attribues
		/// <summary>
		/// Set from the second Lif's LocationName near the start of each Compare. The path overload
		/// sets it only after both files are read, and it keeps its previous value (null at first)
		/// when a file is missing.
		/// </summary>
		private string				monitorName;
		/// <summary>
		/// One string label per detected difference, in the order the checks run. The same label
		/// can appear several times, for example "Elevation" once per differing monitoring point.
		/// Compare returns true only when this list is empty afterward.
		/// </summary>
		private ArrayList			mismatches		= new ArrayList();
		/// <summary>
		/// Monitoring point count of the second Lif, written in CompareMonitoringPointInfo even
		/// when the two counts differ. It reads 1 until a comparison reaches that point.
		/// </summary>
		private int					numMonitorMonPts= 1;
		/// <summary>
		/// Series of the first Lif's monitor, captured in CompareMonitorInfo. CompareDevices reads
		/// it to decide how long range depth and profiler devices are compared. The 8000 default
		/// applies only if CompareMonitorInfo has not reached that assignment.
		/// </summary>
		private int					monitorSeries	= 8000;
		/// <summary>
		/// One flag for each of monitoring point indexes 0 and 1. A flag becomes true when a
		/// velocity-capable peak, peak SL or surface combo device matches on both sides. This class
		/// only sets these flags and never clears them.
		/// </summary>
		private bool[]				checkGain		= new bool[2];
		#endregion

		#region Constructor
		/// <summary>
		/// Both gain flags start false, which is also the default value of a new bool array.
		/// </summary>
		public LifCompare()
		{
			checkGain[0] = false;
			checkGain[1] = false;
		}
		#endregion

		#region Properties
		public string MonitorName
		{
			get
			{
				return monitorName;
			}
		}

		/// <summary>
		/// Returns the same list the checks append to, so callers see every label added so far,
		/// including labels from earlier calls.
		/// </summary>
		public ArrayList Mismatches
		{
			get
			{
				return mismatches;
			}
		}

		public int NumMonitorMonPts
		{
			get
			{
				return numMonitorMonPts;
			}
		}

		/// <summary>
		/// Returns the live array rather than a copy, so a caller that writes into it changes the
		/// flags held here.
		/// </summary>
		public bool[] CheckGain
		{
			get
			{
				return checkGain;
			}
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Runs every check on two loaded Lif objects and returns true only if the mismatch list is
		/// empty at the end. Any exception, such as a failed Description cast inside a helper, is
		/// shown in a message box and yields false. Labels added before the failure stay in
		/// Mismatches.
		/// </summary>
		public bool Compare(Lif localLif, Lif monitorLif)
		{
			bool valid = false;
			try
			{
				// Captured before any check runs, so MonitorName is available even if a later step
				// throws.
				monitorName = monitorLif.LocationName;
				if (localLif.LocationName != monitorLif.LocationName)
				{
					this.mismatches.Add(string.Format("Location name: {0}", monitorLif.LocationName));
				}
				
				// CompareMonitorInfo must come before CompareDevices because it sets
				// monitorSeries. The helpers' bool results are ignored here, since the count check
				// below already reflects them.
				this.CompareMonitorInfo(localLif, monitorLif);
				this.CompareMonitoringPointInfo(localLif, monitorLif);
				this.CompareDevices(localLif, monitorLif);

				// This counts every entry in the list, including entries left by earlier calls on
				// the same instance.
				if (this.mismatches.Count == 0)
				{
					valid = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return valid;
		}

		/// <summary>
		/// Runs the same checks as the other overload, but first loads both Lif objects from file
		/// paths. If either path does not exist, nothing is compared, no label is added and false
		/// is returned. A missing file and a real mismatch therefore give the same result.
		/// </summary>
		public bool Compare(string localLif, string monitorLif)
		{
			bool valid = false;
			try
			{
				if (File.Exists(localLif) && File.Exists(monitorLif))
				{
					// Each file is read into its own new LifClass instance. A read failure throws
					// into the catch below.
					Lif ll = new LifClass();
					ll.Read(localLif);
					
					Lif ml = new LifClass();
					ml.Read(monitorLif);
					// Set only after both reads have succeeded.
					monitorName = ml.LocationName;

					if (ll.LocationName != ml.LocationName)
					{
						this.mismatches.Add(string.Format("Location name: {0}", ml.LocationName));
					}

					this.CompareMonitorInfo(ll, ml);
					this.CompareMonitoringPointInfo(ll, ml);
					this.CompareDevices(ll, ml);

					if (this.mismatches.Count == 0)
					{
						valid = true;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return valid;
		}

		/// <summary>
		/// Compares the time zone offset, the monitor record's link and identity fields, and its
		/// x600Description rate settings, adding one label per differing field. Returns true when
		/// this call added nothing, measured by comparing the list count before and after.
		/// </summary>
		private bool CompareMonitorInfo(Lif lif1, Lif lif2)
		{
			int before = this.mismatches.Count;
			#region Monitor Info

			if (lif1.TimeZoneOffset != lif2.TimeZoneOffset)
			{
				this.mismatches.Add("Time Zone Offsets");
			}

			Monitor m1 = LifHelper.GetMonitor(lif1);
			Monitor m2 = LifHelper.GetMonitor(lif2);

			// The series is taken from the first Lif, not the second. Device handling therefore
			// follows the first configuration's series even when the two series differ, which this
			// method also reports as a "Series" label.
			monitorSeries = m1.Series;

			if (m1.BaudRate != m2.BaudRate)
			{
				this.mismatches.Add("Baud rate");
			}

			if (m1.LinkPath != m2.LinkPath)
			{
				this.mismatches.Add("Link path");
			}
			
			if (m1.ModbusID != m2.ModbusID)
			{
				this.mismatches.Add("Modbus ID");
			}

			if (m1.SerialNumber != m2.SerialNumber)
			{
				this.mismatches.Add("Serial number");
			}

			if (m1.Series != m2.Series)
			{
				this.mismatches.Add("Series");
			}

			// Both descriptions are cast to x600Description. A Description of any other type
			// throws InvalidCastException, which propagates to Compare's catch.
			x600Description d1 = (x600Description)m1.Description;
			x600Description d2 = (x600Description)m2.Description;
			
			if (d1.FastRate != d2.FastRate)
			{
				this.mismatches.Add("Fast rate");
			}
			
			// Variable rate check is only done for series 9000.
			if (m1.Series == 9000)
			{
			    // For series 9000, a VariableRate difference is added here as "Scan Rate" and
			    // added again below as "Variable rate", so one difference yields two labels.
			    if (d1.VariableRate != d2.VariableRate)
				{
					this.mismatches.Add("Scan Rate");
				}
			}
			
			if (d1.Limited != d2.Limited)
			{
				this.mismatches.Add("Limited flag");
			}

			if (d1.ModbusResponseDelay != d2.ModbusResponseDelay)
			{
				this.mismatches.Add("Modbus response delay");
			}

			if (d1.NormalRate != d2.NormalRate)
			{
				this.mismatches.Add("Sample rate");
			}

			if (d1.SamplerRate != d2.SamplerRate)
			{
				this.mismatches.Add("Sampler rate");
			}

			// This check runs for every series, whatever the outcome of the 9000-only check above.
			if (d1.VariableRate != d2.VariableRate)
			{
				this.mismatches.Add("Variable rate");
			}
			#endregion

			return (before == this.mismatches.Count);
		}

		/// <summary>
		/// Pairs monitoring points by array position. When the counts agree, it compares site
		/// fields and then the hydraulic description chosen by installation type. When the counts
		/// differ, it adds a single "Number of monitoring points" label and examines no point. Each
		/// point can add several labels, so a label may repeat once per point.
		/// </summary>
		private bool CompareMonitoringPointInfo(Lif lif1, Lif lif2)
		{
			int before = this.mismatches.Count;
			#region MonitoringPoints
			Array mp1 = LifHelper.GetMonitoringPoints(lif1);
			Array mp2 = LifHelper.GetMonitoringPoints(lif2);
			// Records the second Lif's count before the count check, so NumMonitorMonPts is
			// updated even when the counts differ.
			numMonitorMonPts = mp2.Length;

			if (mp1.Length == mp2.Length)
			{
				for (int index = 0; index < mp1.Length; index++)
				{
					MonitoringPoint monPt1 = (MonitoringPoint)mp1.GetValue(index);
					MonitoringPoint monPt2 = (MonitoringPoint)mp2.GetValue(index);

					if (monPt1.ClosestRainGauge != monPt2.ClosestRainGauge)
					{
						this.mismatches.Add("Rain gauge");
					}

					if (monPt1.DrainageBasinNumber != monPt2.DrainageBasinNumber)
					{
						this.mismatches.Add("Drainage basin number");
					}

					if (monPt1.Elevation != monPt2.Elevation)
					{
						this.mismatches.Add("Elevation");
					}

					if (monPt1.NumOfGeneralDesc != monPt2.NumOfGeneralDesc)
					{
						this.mismatches.Add("Number of description fields");
					}

					// The five description fields are checked together, and any difference yields
					// the single label "Description fields".
					if (monPt1.GeneralDesc1 != monPt2.GeneralDesc1 ||
						monPt1.GeneralDesc2 != monPt2.GeneralDesc2 ||
						monPt1.GeneralDesc3 != monPt2.GeneralDesc3 ||
						monPt1.GeneralDesc4 != monPt2.GeneralDesc4 ||
						monPt1.GeneralDesc5 != monPt2.GeneralDesc5)
					{
						this.mismatches.Add("Description fields");
					}

					if (monPt1.Latitude != monPt2.Latitude)
					{
						this.mismatches.Add("Latitude");
					}
					
					if (monPt1.Longitude != monPt2.Longitude)
					{
						this.mismatches.Add("Longitude");
					}

					if (monPt1.monitoringPointNumber != monPt2.monitoringPointNumber)
					{
						this.mismatches.Add("Monitoring point number");
					}

					// Type-specific details are compared only when both points share an
					// installation type, because each case below casts both Descriptions to the
					// same class.
					if (monPt1.InstallationType != monPt2.InstallationType)
					{
						this.mismatches.Add("Installation type");
					}
					else
					{
						// Absolute tolerance used through CheckTolerance for float dimensions and
						// table values. For example, heights 1.0 and 1.00005 differ by about
						// 0.00005 and pass, while 1.0 and 1.0002 fail.
						float tolerance = 0.0001f;
						switch (monPt1.InstallationType)
						{
							#region Pipe
							case InstallationTypes.PIPE:
								string pipeTableName1, pipeTableName2;
								short pipeTableNumber1, pipeTableNumber2;
								short pipeTableValue1, pipeTableValue2;

								PipeInstallation pipe1 = (PipeInstallation)monPt1.Description;
								PipeInstallation pipe2 = (PipeInstallation)monPt2.Description;

								// A computation difference is reported only when the second Lif's
								// value is 200 or more. For example, 5 against 210 adds
								// "Computation", but 5 against 150 adds nothing.
								if (pipe1.Computation != pipe2.Computation && pipe2.Computation >= 200)
								{
									this.mismatches.Add("Computation");
								}

								if (!CheckTolerance(pipe1.Height, pipe2.Height, tolerance))
								{
									this.mismatches.Add("Pipe height");
								}

								if (!CheckTolerance(pipe1.Width, pipe2.Width, tolerance))
								{
									this.mismatches.Add("Pipe width");
								}

								// The out arguments are reset before the calls. Only the table
								// number and the returned element arrays feed the comparison,
								// while the table names and values are not compared.
								pipeTableNumber1 = 0;
								pipeTableNumber2 = 0;
								pipeTableName1 = null;
								pipeTableName2 = null;
								pipeTableValue1 = 0;
								pipeTableValue2 = 0;
							
								Array pipeTable1 = (Array)lif1.GetPipeTableInfo(monPt1.monitoringPointNumber, out pipeTableNumber1, out pipeTableName1, out pipeTableValue1);
								Array pipeTable2 = (Array)lif2.GetPipeTableInfo(monPt2.monitoringPointNumber, out pipeTableNumber2, out pipeTableName2, out pipeTableValue2);

								bool match = true;
								// Table numbers and lengths must agree before elements are
								// compared pairwise. The first element whose area, chord, depth or
								// perimeter is outside the tolerance stops the loop, so at most
								// one "Pipe table information" label is added per point.
								if (pipeTableNumber1 == pipeTableNumber2 && pipeTable1.Length == pipeTable2.Length)
								{
									for (int pipeIndex = 0; pipeIndex < pipeTable1.Length; pipeIndex++)
									{
										PipeTableElement pte1 = (PipeTableElement)pipeTable1.GetValue(pipeIndex);
										PipeTableElement pte2 = (PipeTableElement)pipeTable2.GetValue(pipeIndex);

										if (!CheckTolerance(pte1.Area, pte2.Area, tolerance) ||
											!CheckTolerance(pte1.Chord, pte2.Chord, tolerance) ||
											!CheckTolerance(pte1.Depth, pte2.Depth, tolerance) ||
											!CheckTolerance(pte1.Perimeter, pte2.Perimeter, tolerance))
										{
											match = false;
											break;
										}
									}
								}
								else
								{
									match = false;
								}

								if (!match)
								{
									this.mismatches.Add("Pipe table information");
								}

								break;
							#endregion

							#region Weir
							// Weir fields are compared with exact equality, without the tolerance,
							// adding one label per differing field.
							case InstallationTypes.WEIR:
								WeirInstallation weir1 = (WeirInstallation)monPt1.Description;
								WeirInstallation weir2 = (WeirInstallation)monPt2.Description;

								if (weir1.Type != weir2.Type)
								{
									match = false;
									this.mismatches.Add("Weir types");
								}

								if (weir1.BreadthOfCrest != weir2.BreadthOfCrest)
								{
									match = false;
									this.mismatches.Add("Weir breadth");
								}
								if (weir1.Coefficient != weir2.Coefficient)
								{
									match = false;
									this.mismatches.Add("Weir coefficient");
								}
								if (weir1.HeightOfCrest != weir2.HeightOfCrest)
								{
									match = false;
									this.mismatches.Add("Weir height");
								}
								if (weir1.LengthOfWeir != weir2.LengthOfWeir)
								{
									match = false;
									this.mismatches.Add("Weir length");
								}
								if (weir1.MaximumCapacity != weir2.MaximumCapacity)
								{
									match = false;
									this.mismatches.Add("Weir capacity");
								}
								if (weir1.MaximumRange != weir2.MaximumRange)
								{
									match = false;
									this.mismatches.Add("Weir range");
								}
								break;
							#endregion

							#region Flume
							// Flume fields are compared exactly, the same way as weir fields:
							// type, capacity, range and width each add their own label.
							case InstallationTypes.FLUME:
								FlumeInstallation flume1 = (FlumeInstallation)monPt1.Description;
								FlumeInstallation flume2 = (FlumeInstallation)monPt2.Description;

								if (flume1.Type != flume2.Type)
								{
									match = false;
									this.mismatches.Add("Flume type");
								}

								if (flume1.MaximumCapacity != flume2.MaximumCapacity)
								{
									match = false;
									this.mismatches.Add("Flume capacity");
								}
								if (flume1.MaximumRange != flume2.MaximumRange)
								{
									match = false;
									this.mismatches.Add("Flume range");
								}
								if (flume1.Width != flume2.Width)
								{
									match = false;
									this.mismatches.Add("Flume width");
								}
								break;
							#endregion

							#region Stream
							// USER installations are read as StreamInstallation. A computation
							// difference here is labelled "Installation type", the same text used
							// when the installation types themselves differ.
							case InstallationTypes.USER:
								StreamInstallation stream1 = (StreamInstallation)monPt1.Description;
								StreamInstallation stream2 = (StreamInstallation)monPt2.Description;

								if (stream1.Computation != stream2.Computation)
								{
									match = false;
									this.mismatches.Add("Installation type");
								}

								if (stream1.MaximumCapacity != stream2.MaximumCapacity)
								{
									match = false;
									this.mismatches.Add("Maximum capacity");
								}

								if (stream1.MaximumRange != stream2.MaximumRange)
								{
									match = false;
									this.mismatches.Add("Maximum range");
								}

								// Each lookup table is fetched by its own point's number. A length
								// difference adds one label. Otherwise, the first entry whose
								// depth or quantity is outside the tolerance adds one label and
								// ends the scan.
								Array lut1 = (Array)lif1.GetLookupTable(monPt1.monitoringPointNumber);
								Array lut2 = (Array)lif2.GetLookupTable(monPt2.monitoringPointNumber);

								if (lut1.Length == lut2.Length)
								{
									for (int lutIndex = 0; lutIndex < lut1.Length; lutIndex++)
									{
										LookupTableElement lte1 = (LookupTableElement)lut1.GetValue(lutIndex);
										LookupTableElement lte2 = (LookupTableElement)lut2.GetValue(lutIndex);

										if (!CheckTolerance(lte1.Depth, lte2.Depth, tolerance) ||
											!CheckTolerance(lte1.Quantity, lte2.Quantity, tolerance))
										{
											match = false;
											this.mismatches.Add("Lookup table entries");
											break;
										}
									}
								}
								else
								{
									match = false;
									this.mismatches.Add("Lookup table length");
								}

								break;
							#endregion
						}

					}
				}
			}
			else
			{
				this.mismatches.Add("Number of monitoring points");
			}
			#endregion
			return (before == this.mismatches.Count);
		}

		/// <summary>
		/// Returns true when the absolute difference is at most the tolerance, with the bound
		/// included, and float arguments are widened to double. For example, 2.5 and 2.50008 differ
		/// by 0.00008 and pass a tolerance of 0.0001.
		/// </summary>
		private bool CheckTolerance(double f1, double f2, double tolerance)
		{
			bool match = false;

			if (Math.Abs((f1 - f2)) <= tolerance)
			{
				match = true;
			}
			return match;
		}

		#region Device
		/// <summary>
		/// Pairs devices by array position. For each pair, Active, MonitoringPoint, Name and Type
		/// must all agree. If they don't, "Device information" is added and the scan stops at that
		/// device, so later pairs are not examined. Matching pairs are dispatched on Type to a
		/// method that compares that type's description fields, and a false result adds one label
		/// for the device. Types without a case add nothing.
		/// </summary>
		private bool CompareDevices(Lif lif1, Lif lif2)
		{
			int before = this.mismatches.Count;
			#region Devices
			// A length difference adds only "Number of devices" and skips every per-device check.
			Array dev1 = (Array)lif1.Devices;
			Array dev2 = (Array)lif2.Devices;
			if (dev1.Length == dev2.Length)
			{
				for (int index = 0; index < dev1.Length; index++)
				{
					Device d1 = (Device)dev1.GetValue(index);
					Device d2 = (Device)dev2.GetValue(index);

					// The switch below reads only d1.Type, which works because both types were
					// just checked to be equal.
					if (d1.Active == d2.Active && d1.MonitoringPoint == d2.MonitoringPoint && d1.Name == d2.Name && d1.Type == d2.Type)
					{
						switch (d1.Type)
						{
							case DeviceTypes.DEVICE_8k_FLOW:
							case DeviceTypes.DEVICE_8k_FIXED_FLOW:
								if (!this.CompareFlow((DeviceX6Flow)d1.Description, (DeviceX6Flow)d2.Description))
								{
									this.mismatches.Add("Flow parameters");
								}
								break;
							case DeviceTypes.DEVICE_8k_COMBO1:
							case DeviceTypes.DEVICE_8k_OCM_PEAK:
								if (!this.ComparePeakCombo((Device8kCombo1)d1.Description, (Device8kCombo1)d2.Description))
								{
									this.mismatches.Add("Peak combo parameters");
								}
								else if (LifHelper.HasVelocity(d1))
								{
									// Set only when the combo parameters match and the first
									// device reports velocity. MonitoringPoint indexes the
									// two-element checkGain array, so it has to be 0 or 1. Any
									// other value raises IndexOutOfRangeException, which Compare
									// catches.
									checkGain[d1.MonitoringPoint] = true;
								}
								break;
							case DeviceTypes.DEVICE_8k_PEAK_SL:
							case DeviceTypes.DEVICE_8k_OCM_PEAK_SL:
								if (!this.ComparePeakComboSL((Device8kPeakSF)d1.Description, (Device8kPeakSF)d2.Description))
								{
									this.mismatches.Add("Peak Combo SL parameters");
								}
								else if (LifHelper.HasVelocity(d1))
								{
									checkGain[d1.MonitoringPoint] = true;
								}
								break;
							case DeviceTypes.DEVICE_8k_COMBO3:
							case DeviceTypes.DEVICE_8k_OCM_RADAR:
								if (!this.CompareSurfaceCombo((Device8kCombo3)d1.Description, (Device8kCombo3)d2.Description))
								{
									this.mismatches.Add("Surface Combo parameters");
								}
								else if (LifHelper.HasVelocity(d1))
								{
									checkGain[d1.MonitoringPoint] = true;
								}
								break;
							case DeviceTypes.DEVICE_8k_ULTRASONIC:
							case DeviceTypes.DEVICE_8k_OCM_PING:
								if (!this.CompareSmartDepth((Device8kUltra)d1.Description, (Device8kUltra)d2.Description))
								{
									this.mismatches.Add("Smart Depth parameters");
								}
								break;
							case DeviceTypes.DEVICE_8k_MLI:
							case DeviceTypes.DEVICE_8k_MLI_V4:
								if (!this.CompareMLIv4((DeviceMLI)d1.Description, (DeviceMLI)d2.Description))
								{
									this.mismatches.Add("MLI parameters");
								}
								break;
							case DeviceTypes.DEVICE_8k_DATADELIVERY:
								if (!this.CompareDataDelivery((Device8kPush)d1.Description, (Device8kPush)d2.Description))
								{
									this.mismatches.Add("Data Delivery parameters");
								}
								break;
							case DeviceTypes.DEVICE_8k_FTP_DIAG:
								if (!this.CompareFtpDiagnostic((Device8kFtpDiag)d1.Description, (Device8kFtpDiag)d2.Description))
								{
									this.mismatches.Add("FTP Diagnostic parameters");
								}
								break;
							case DeviceTypes.DEVICE_8k_MODEM:
								if (!this.CompareModemSetup((Device8kModem)d1.Description, (Device8kModem)d2.Description))
								{
									this.mismatches.Add("Modem setup parameters");
								}
								break;
							case DeviceTypes.DEVICE_8k_ANALOG:
								if (!this.CompareAnalog((Device8kAnalog)d1.Description, (Device8kAnalog)d2.Description))
								{
									this.mismatches.Add("Analog parameters");
								}
								break;
							case DeviceTypes.DEVICE_8k_CLOCK:
								if (!this.CompareClock((Device8kClock)d1.Description, (Device8kClock)d2.Description))
								{
									this.mismatches.Add("Clock parameters");
								}
								break;
							case DeviceTypes.DEVICE_8k_EMAIL_NOTIFY:
								if (!this.CompareNotification((Device8kNotification)d1.Description, (Device8kNotification)d2.Description))
								{
									this.mismatches.Add("Notification parameters");
								}
								break;
							case DeviceTypes.DEVICE_8k_SURCHARGE_LONG_RANGE_DEPTH:
							case DeviceTypes.DEVICE_8k_OCM_LONG_RANGE_DEPTH:
								// When monitorSeries is 8000 and CompareSurcharge finds a
								// difference, one label is added. In every other case (another
								// series, or an 8000 pair that passes CompareSurcharge),
								// CompareEchoLongRangeDepth runs. It checks the same fields plus
								// PressureStore and adds the same label on failure.
								if (monitorSeries == 8000 && !this.CompareSurcharge((Device8kSurcharge)d1.Description, (Device8kSurcharge)d2.Description))
								{
									this.mismatches.Add("Long Range Depth parameters");
								}
								else if (!this.CompareEchoLongRangeDepth((Device8kSurcharge)d1.Description, (Device8kSurcharge)d2.Description))
								{
									this.mismatches.Add("Long Range Depth parameters");
								}
								break;
							case DeviceTypes.DEVICE_8k_PROFILER:
							case DeviceTypes.DEVICE_8k_VELOCITY_PROFILE:
								// Profiler parameters are compared only for series 8000. For any
								// other series these devices are checked only through the shared
								// header fields above.
								if (monitorSeries == 8000)
								{
									if (!this.CompareProfilerCombo((Device8kProfiler)d1.Description, (Device8kProfiler)d2.Description))
									{
										this.mismatches.Add("Profiler parameters");
									}
								}
								break;
							case DeviceTypes.DEVICE_8k_XIO:
								if (!this.CompareXIO((Device8kXIO)d1.Description, (Device8kXIO)d2.Description))
								{
									this.mismatches.Add("XIO parameters");
								}
								break;
							case DeviceTypes.DEVICE_9k_RAIN:
								if (!this.CompareEchoRain((Device9kRain)d1.Description, (Device9kRain)d2.Description))
								{
									this.mismatches.Add("Rain parameters");
								}
								break;
							case DeviceTypes.DEVICE_9k_ADVANCED:
								if (!this.CompareEchoAdvanced((Device9kAdvanced)d1.Description, (Device9kAdvanced)d2.Description))
								{
									this.mismatches.Add("Advanced parameters");
								}
								break;
							case DeviceTypes.DEVICE_9k_PUSH:
								if (!this.CompareEchoDataDelivery((Device9kDataDelivery)d1.Description, (Device9kDataDelivery)d2.Description))
								{
									this.mismatches.Add("Data Delivery parameters");
								}
								break;
							case DeviceTypes.DEVICE_9k_CLOCK:
								if (!this.CompareEchoClock((Device9kClock)d1.Description, (Device9kClock)d2.Description))
								{
									this.mismatches.Add("Clock parameters");
								}
								break;
							case DeviceTypes.DEVICE_9k_ALARM:
								if (!this.CompareEchoAlarm((Device9kAlarm)d1.Description, (Device9kAlarm)d2.Description))
								{
									this.mismatches.Add("Alarm parameters");
								}
								break;
						}
					}
					else
					{
						this.mismatches.Add("Device information");
						// This break leaves the for loop, not a switch, so no device after the
						// first differing header is checked.
						break;
					}
				}
			}
			else
			{
				this.mismatches.Add("Number of devices");
			}
			#endregion
			return (before == this.mismatches.Count);
		}

		/// <summary>
		/// Checks the scalar battery, notification, temperature and modem settings first. Only if
		/// all of them agree does it scan the indexed email recipients, then the SMS windows and
		/// recipients, then the temperature sensor settings, each scan stopping at the first
		/// difference. Strings are compared case-sensitively, except the APN provider, which
		/// ignores case.
		/// </summary>
		private bool CompareEchoAdvanced(Device9kAdvanced dev1, Device9kAdvanced dev2)
		{
			bool match = false;

			if (dev1.BatteryStoreAverage == dev2.BatteryStoreAverage &&
				dev1.BatteryStore == dev2.BatteryStore &&
				dev1.NotificationCheckInEnable == dev2.NotificationCheckInEnable &&
				dev1.NotificationCheckInHour == dev2.NotificationCheckInHour &&
				string.Compare(dev1.NotificationSmtpSenderAddress, dev2.NotificationSmtpSenderAddress, false) == 0 &&
				string.Compare(dev1.NotificationSmtpPassword, dev2.NotificationSmtpPassword, false) == 0 &&
				string.Compare(dev1.NotificationSmtpServer, dev2.NotificationSmtpServer, false) == 0 &&
				string.Compare(dev1.NotificationSmtpUsername, dev2.NotificationSmtpUsername, false) == 0 &&
				dev1.NotificationEmailNormalInterval == dev2.NotificationEmailNormalInterval &&
				dev1.NotificationEmailFastInterval == dev2.NotificationEmailFastInterval &&
				dev1.TemperatureCompensatedHigh == dev2.TemperatureCompensatedHigh &&
				dev1.TemperatureCompensatedLow == dev2.TemperatureCompensatedLow &&
				dev1.TemperatureExternalPhysicalOffset == dev2.TemperatureExternalPhysicalOffset &&
				dev1.TemperaturePseudoType == dev2.TemperaturePseudoType &&
				dev1.TemperatureTargetedDistance == dev2.TemperatureTargetedDistance &&
				string.Compare(dev1.ModemApnProvider, dev2.ModemApnProvider, true) == 0 &&
				dev1.ModemAuthenticationType == dev2.ModemAuthenticationType &&
				string.Compare(dev1.ModemUsername, dev2.ModemUsername, false) == 0 &&
				string.Compare(dev1.ModemPassword, dev2.ModemPassword, false) == 0)
			{
				match = true;

				// Check recipients
				for (short i = 0; i < Device9kAdvanced.MAX_SMS_RECIPIENTS; i++)
				{
					// The email recipient scan uses MAX_SMS_RECIPIENTS as its bound, so it covers
					// the same indices as the SMS loop below.
					if (string.Compare(dev1.get_NotificationEmailRecipients(i), dev2.get_NotificationEmailRecipients(i), false) != 0)
					{
						match = false;
						break;
					}
				}

				// Check SMS
				if (match)
				{
					// Runs only if every email recipient matched. For each index, the start and
					// end hours are checked before the recipient text.
					for (short i = 0; i < Device9kAdvanced.MAX_SMS_RECIPIENTS; i++)
					{
						if (dev1.get_NotificationSmsStartHour(i) != dev2.get_NotificationSmsStartHour(i) ||
						dev1.get_NotificationSmsEndHour(i) != dev2.get_NotificationSmsEndHour(i))
						{
							match = false;
							break;
						}
						if (string.Compare(dev1.get_NotificationSmsRecipients(i), dev2.get_NotificationSmsRecipients(i), false) != 0)
						{
							match = false;
							break;
						}
					}
				}

				// Check temperature stores
				if (match)
				{
					// Runs only if the SMS settings matched. It covers NUM_TEMP_SENSORS indices,
					// and each sensor's enable and three store flags must agree.
					for (short i = 0; i < Device9kAdvanced.NUM_TEMP_SENSORS; i++)
					{
						if (
							dev1.get_TemperatureEnable(i) != dev2.get_TemperatureEnable(i) ||
							dev1.get_TemperatureStore(i) != dev2.get_TemperatureStore(i) ||
							dev1.get_TemperatureStoreAverage(i) != dev2.get_TemperatureStoreAverage(i) ||
							dev1.get_TemperatureStoreUsingSecondary(i) != dev2.get_TemperatureStoreUsingSecondary(i)
							)
						{
							match = false;
							break;
						}
					}
				}
			}
			return match;
		}

		/// <summary>
		/// Matches when the DST flag agrees and the time zone strings are equal with case
		/// considered. With string.Compare, two null strings count as equal.
		/// </summary>
		private bool CompareEchoClock(Device9kClock dev1, Device9kClock dev2)
		{
			bool match = false;

			if (dev1.EnableDST == dev2.EnableDST &&
				string.Compare(dev1.TimeZone, dev2.TimeZone, false) == 0)
			{
				match = true;
			}
			return match;
		}

		/// <summary>
		/// Every listed enable flag and threshold must be exactly equal, along with
		/// UnidepthsToAverage. A single difference gives false.
		/// </summary>
		private bool CompareEchoAlarm(Device9kAlarm dev1, Device9kAlarm dev2)
		{
			bool match = false;

			if (dev1.LowLevelEnable == dev2.LowLevelEnable &&
				dev1.LowLevelThreshold == dev2.LowLevelThreshold &&
				dev1.HighLevelEnable == dev2.HighLevelEnable &&
				dev1.HighLevelThreshold == dev2.HighLevelThreshold &&
				dev1.HighHighEnable == dev2.HighHighEnable &&
				dev1.HighHighThreshold == dev2.HighHighThreshold &&
				dev1.FullPipeEnable == dev2.FullPipeEnable &&
				dev1.FullPipeThreshold == dev2.FullPipeThreshold &&
				dev1.BatteryLowEnable == dev2.BatteryLowEnable &&
				dev1.BatteryLowThreshold == dev2.BatteryLowThreshold &&
				dev1.OverflowEnable == dev2.OverflowEnable &&
				dev1.UnidepthsToAverage == dev2.UnidepthsToAverage &&
				dev1.TiltEnable == dev2.TiltEnable &&
				dev1.TiltThreshold == dev2.TiltThreshold)
			{
				match = true;
			}
			return match;
		}

		/// <summary>
		/// FTP enable operations are compared for index 0 only, before the per-account loop. After
		/// that, each account index up to MAX_FTP_ACCOUNTS must agree in format, intervals, folder,
		/// mode, server and credentials. The loop stops at the first differing account.
		/// </summary>
		private bool CompareEchoDataDelivery(Device9kDataDelivery dev1, Device9kDataDelivery dev2)
		{
			bool match = false;

			if (dev1.FlowViewNormalInterval == dev2.FlowViewNormalInterval &&
				dev1.FlowViewFastInterval == dev2.FlowViewFastInterval &&
				dev1.FlowViewServer == dev2.FlowViewServer &&
				dev1.get_FtpEnableOperations(0) == dev2.get_FtpEnableOperations(0))
			{
				match = true;
				for (short i = 0; i < Device9kDataDelivery.MAX_FTP_ACCOUNTS; i++)
				{
					if (dev1.get_FtpCsvFormat(i) != dev2.get_FtpCsvFormat(i) ||
						dev1.get_FtpFastInterval(i) != dev2.get_FtpFastInterval(i) ||
						dev1.get_FtpFolder(i) != dev2.get_FtpFolder(i) ||
						dev1.get_FtpMode(i) != dev2.get_FtpMode(i) ||
						dev1.get_FtpNormalInterval(i) != dev2.get_FtpNormalInterval(i) ||
						dev1.get_FtpPassword(i) != dev2.get_FtpPassword(i) ||
						dev1.get_FtpServer(i) != dev2.get_FtpServer(i) ||
						dev1.get_FtpUsername(i) != dev2.get_FtpUsername(i))
					{
						match = false;
						break;
					}
				}
			}
			return match;
		}

		/// <summary>
		/// Every listed rain logging and alarm setting must be exactly equal, and a single
		/// difference gives false.
		/// </summary>
		private bool CompareEchoRain(Device9kRain dev1, Device9kRain dev2)
		{
			bool match = false;

			if (dev1.LogIntensity == dev2.LogIntensity &&
				dev1.IntensityInterval == dev2.IntensityInterval &&
				dev1.LoggingMode == dev2.LoggingMode &&
				dev1.LogUKIntensity == dev2.LogUKIntensity &&
				dev1.RainPerTip == dev2.RainPerTip &&
				dev1.AlarmEnable == dev2.AlarmEnable &&
				dev1.AlarmThreshold == dev2.AlarmThreshold &&
				dev1.AlarmReturnToNormal == dev2.AlarmReturnToNormal)
			{
				match = true;
			}
			return match;
		}

		/// <summary>
		/// Starts from true and turns false if any listed field differs, including the two spare
		/// fields. PressureStore is not part of this set.
		/// </summary>
		private bool CompareSurcharge(Device8kSurcharge dev1, Device8kSurcharge dev2)
		{
			bool match = true;
			if (dev1.Blanking != dev2.Blanking ||
				dev1.Frequency != dev2.Frequency ||
				dev1.ManholeDepth != dev2.ManholeDepth ||
				dev1.PhysicalOffset != dev2.PhysicalOffset ||
				dev1.Power != dev2.Power ||
				dev1.SensorChannel != dev2.SensorChannel ||
				dev1.DisableCapacitance != dev2.DisableCapacitance ||
				dev1.ElectronicOffset != dev2.ElectronicOffset ||
				dev1.GainControl != dev2.GainControl ||
				dev1.TemperatureSensor != dev2.TemperatureSensor ||
				dev1.MarchTemperature != dev2.MarchTemperature ||
				dev1.SeptemberTemperature != dev2.SeptemberTemperature ||
				dev1.SurchargeThreshold != dev2.SurchargeThreshold ||
				dev1.Spare4 != dev2.Spare4 ||
				dev1.Spare5 != dev2.Spare5)
			{
				match = false;
			}
			return match;
		}

		/// <summary>
		/// Checks the same fields as CompareSurcharge plus PressureStore. CompareDevices uses it
		/// whenever the series is not 8000, and also after an 8000 pair passes CompareSurcharge.
		/// </summary>
		private bool CompareEchoLongRangeDepth(Device8kSurcharge dev1, Device8kSurcharge dev2)
		{
			bool match = true;
			if (dev1.Blanking != dev2.Blanking ||
				dev1.Frequency != dev2.Frequency ||
				dev1.ManholeDepth != dev2.ManholeDepth ||
				dev1.PhysicalOffset != dev2.PhysicalOffset ||
				dev1.Power != dev2.Power ||
				dev1.SensorChannel != dev2.SensorChannel ||
				dev1.DisableCapacitance != dev2.DisableCapacitance ||
				dev1.ElectronicOffset != dev2.ElectronicOffset ||
				dev1.GainControl != dev2.GainControl ||
				dev1.TemperatureSensor != dev2.TemperatureSensor ||
				dev1.MarchTemperature != dev2.MarchTemperature ||
				dev1.SeptemberTemperature != dev2.SeptemberTemperature ||
				dev1.SurchargeThreshold != dev2.SurchargeThreshold ||
				dev1.Spare4 != dev2.Spare4 ||
				dev1.Spare5 != dev2.Spare5 ||
				dev1.PressureStore != dev2.PressureStore
				)
			{
				match = false;
			}
			return match;
		}

		/// <summary>
		/// Only the depth, flow and velocity type selections and the store flag are compared.
		/// </summary>
		private bool CompareFlow(DeviceX6Flow dev1, DeviceX6Flow dev2)
		{
			bool match = true;

			if (dev1.DepthType != dev2.DepthType ||
				dev1.FlowType != dev2.FlowType ||
				dev1.StoreData != dev2.StoreData ||
				dev1.VelocityType != dev2.VelocityType)
			{
				match = false;
			}
			return match;
		}

		/// <summary>
		/// Compares channels 0 and 1 across analog input, analog output and digital settings. The
		/// first channel with any difference ends the loop with false.
		/// </summary>
		private bool CompareXIO(Device8kXIO dev1, Device8kXIO dev2)
		{
			bool match = true;

			// Do for each channel
			for (short i = 0; i < 2; i++)
			{
				if (dev1.get_AnalogInputEntity(i) != dev2.get_AnalogInputEntity(i) ||
					dev1.get_AnalogInputMinimum(i) != dev2.get_AnalogInputMinimum(i) ||
					dev1.get_AnalogInputMaximum(i) != dev2.get_AnalogInputMaximum(i) ||
					dev1.get_AnalogInputAverage(i) != dev2.get_AnalogInputAverage(i) ||
					dev1.get_AnalogInputStoreData(i) != dev2.get_AnalogInputStoreData(i) ||
					dev1.get_AnalogInputStoreMin(i) != dev2.get_AnalogInputStoreMin(i) ||
					dev1.get_AnalogInputStoreMax(i) != dev2.get_AnalogInputStoreMax(i) ||
					dev1.get_AnalogInputStoreAvg(i) != dev2.get_AnalogInputStoreAvg(i) ||
					dev1.get_AnalogOutputEntity(i) != dev2.get_AnalogOutputEntity(i) ||
					dev1.get_AnalogOutputMinimum(i) != dev2.get_AnalogOutputMinimum(i) ||
					dev1.get_AnalogOutputMaximum(i) != dev2.get_AnalogOutputMaximum(i) ||
					dev1.get_AnalogOutputManual(i) != dev2.get_AnalogOutputManual(i) ||
					dev1.get_AnalogOutputEnableManual(i) != dev2.get_AnalogOutputEnableManual(i) ||
					dev1.get_DigitalInputEntity(i) != dev2.get_DigitalInputEntity(i) ||
					dev1.get_DigitalInputStoreData(i) != dev2.get_DigitalInputStoreData(i) ||
					dev1.get_DigitalOutputEntity(i) != dev2.get_DigitalOutputEntity(i))
				{
					match = false;
					break;
				}
			}
			return match;
		}

		/// <summary>
		/// Every text, recipient, recipient type and SMTP field must be equal. The five recipient
		/// slots are compared position by position, so the same recipients in a different order
		/// count as a difference.
		/// </summary>
		private bool CompareNotification(Device8kNotification device8kNote1, Device8kNotification device8kNote2)
		{
			bool match = true;

			if (device8kNote1.CheckInEnable != device8kNote2.CheckInEnable ||
				device8kNote1.CheckInHour != device8kNote2.CheckInHour ||
				device8kNote1.EmailAddress != device8kNote2.EmailAddress ||
				device8kNote1.HighHighRtnText != device8kNote2.HighHighRtnText ||
				device8kNote1.HighHighText != device8kNote2.HighHighText ||
				device8kNote1.HighLevelRtnText != device8kNote2.HighLevelRtnText ||
				device8kNote1.HighLevelText != device8kNote2.HighLevelText ||
				device8kNote1.LowBatteryText != device8kNote2.LowBatteryText ||
				device8kNote1.LowFlowRtnText != device8kNote2.LowFlowRtnText ||
				device8kNote1.LowFlowText != device8kNote2.LowFlowText ||
				device8kNote1.LowLevelRtnText != device8kNote2.LowLevelRtnText ||
				device8kNote1.LowLevelText != device8kNote2.LowLevelText ||
				device8kNote1.Recipient1 != device8kNote2.Recipient1 ||
				device8kNote1.Recipient2 != device8kNote2.Recipient2 ||
				device8kNote1.Recipient3 != device8kNote2.Recipient3 ||
				device8kNote1.Recipient4 != device8kNote2.Recipient4 ||
				device8kNote1.Recipient5 != device8kNote2.Recipient5 ||
				device8kNote1.RecipientType1 != device8kNote2.RecipientType1 ||
				device8kNote1.RecipientType2 != device8kNote2.RecipientType2 ||
				device8kNote1.RecipientType3 != device8kNote2.RecipientType3 ||
				device8kNote1.RecipientType4 != device8kNote2.RecipientType4 ||
				device8kNote1.RecipientType5 != device8kNote2.RecipientType5 ||
				device8kNote1.SmtpPassword != device8kNote2.SmtpPassword ||
				device8kNote1.SmtpServer != device8kNote2.SmtpServer ||
				device8kNote1.SmtpUsername != device8kNote2.SmtpUsername)

			{
				match = false;
			}
			return match;
		}

		/// <summary>
		/// Both the DST start and the standard time start must agree in day, hour and month.
		/// </summary>
		private bool CompareClock(Device8kClock device8kClock1, Device8kClock device8kClock2)
		{
			bool match = true;

			if (device8kClock1.DSTDay != device8kClock2.DSTDay ||
				device8kClock1.DSTHour != device8kClock2.DSTHour ||
				device8kClock1.DSTMonth != device8kClock2.DSTMonth ||
				device8kClock1.StandardDay != device8kClock2.StandardDay ||
				device8kClock1.StandardHour != device8kClock2.StandardHour ||
				device8kClock1.StandardMonth != device8kClock2.StandardMonth)
			{
				match = false;
			}
			return match;
		}

		/// <summary>
		/// The debug flag must agree before the ten parameters, indices 0 to 9, are compared. The
		/// string.Compare used there is case-sensitive and culture-aware, and the first differing
		/// parameter gives false.
		/// </summary>
		private bool CompareModemSetup(Device8kModem device8kModem1, Device8kModem device8kModem2)
		{
			bool match = false;

			if (device8kModem1.EnableDebug == device8kModem2.EnableDebug)
			{
				match = true;
				for (int i = 0; i < 10; i++)
				{
					string s1 = device8kModem1.get_Parameter(i);
					string s2 = device8kModem2.get_Parameter(i);
					if (string.Compare(s1, s2) != 0)
					{
						match = false;
						break;
					}
				}
			}
			return match;
		}

		/// <summary>
		/// Compares eight channels, indices 0 to 7, each with Modbus ID, register, range, style and
		/// store settings. The first channel that differs ends the loop with false.
		/// </summary>
		private bool CompareAnalog(Device8kAnalog device8kAnalog1, Device8kAnalog device8kAnalog2)
		{
			bool match = true;
			// Do for each channel
			for (int i = 0; i < 8; i++)
			{
				if (device8kAnalog1.get_ModbusID(i) != device8kAnalog2.get_ModbusID(i) ||
					device8kAnalog1.get_ReadWrite(i) != device8kAnalog2.get_ReadWrite(i) ||
					device8kAnalog1.get_Style(i) != device8kAnalog2.get_Style(i) ||
					device8kAnalog1.get_ModuleRegister(i) != device8kAnalog2.get_ModuleRegister(i) ||
					device8kAnalog1.get_MinimumRegister(i) != device8kAnalog2.get_MinimumRegister(i) ||
					device8kAnalog1.get_MaximumRegister(i) != device8kAnalog2.get_MaximumRegister(i) ||
					device8kAnalog1.get_TritonRegister(i) != device8kAnalog2.get_TritonRegister(i) ||
					device8kAnalog1.get_MinimumVariable(i) != device8kAnalog2.get_MinimumVariable(i) ||
					device8kAnalog1.get_MaximumVariable(i) != device8kAnalog2.get_MaximumVariable(i) ||
					device8kAnalog1.get_StoreData(i) != device8kAnalog2.get_StoreData(i))
				{
					match = false;
					break;
				}
			}
			return match;
		}

		/// <summary>
		/// The FTP strings are compared ignoring case, so folder "Data" matches "DATA". Interval
		/// and mode must be exactly equal.
		/// </summary>
		private bool CompareDataDelivery(Device8kPush d1, Device8kPush d2)
		{
			bool match = false;

			if (String.Compare(d1.FtpFolder, d2.FtpFolder, true) == 0 &&
				String.Compare(d1.FtpPassword, d2.FtpPassword, true) == 0 &&
				String.Compare(d1.FtpSite, d2.FtpSite, true) == 0 &&
				String.Compare(d1.FtpUsername, d2.FtpUsername, true) == 0 &&
				d1.Interval == d2.Interval &&
				d1.Mode == d2.Mode)
			{
				match = true;
			}

			return match;
		}

		/// <summary>
		/// Folder, password, address and username are compared ignoring case, while the interval
		/// must match exactly.
		/// </summary>
		private bool CompareFtpDiagnostic(Device8kFtpDiag d1, Device8kFtpDiag d2)
		{
			bool match = false;

			if (String.Compare(d1.Folder, d2.Folder, true) == 0 &&
				String.Compare(d1.Password, d2.Password, true) == 0 &&
				String.Compare(d1.Address, d2.Address, true) == 0 &&
				String.Compare(d1.Username, d2.Username, true) == 0 &&
				d1.Interval == d2.Interval)
			{
				match = true;
			}

			return match;
		}

		/// <summary>
		/// All listed ultrasonic, velocity, pressure and temperature fields must be exactly equal.
		/// Unlike CompareProfilerCombo, it uses VelocitySensitivity and VelocityFrequency instead
		/// of the transducer and minimum velocity.
		/// </summary>
		private bool ComparePeakCombo(Device8kCombo1 d1, Device8kCombo1 d2)
		{
			bool match = false;

			if (d1.SensorChannel == d2.SensorChannel &&
				d1.SensorPhysicalOffset == d2.SensorPhysicalOffset &&
				d1.TemperatureSensor == d2.TemperatureSensor &&
				d1.TemperatureStoreData == d2.TemperatureStoreData &&
				d1.UltrasonicElectronicOffset == d2.UltrasonicElectronicOffset &&
				d1.UltrasonicDacGain == d2.UltrasonicDacGain &&
				d1.UltrasonicDeadband == d2.UltrasonicDeadband &&
				d1.UltrasonicEnable == d2.UltrasonicEnable &&
				d1.UltrasonicPingAmplitude == d2.UltrasonicPingAmplitude &&
				d1.UltrasonicStoreData == d2.UltrasonicStoreData &&
				d1.VelocityEnable == d2.VelocityEnable &&
				d1.VelocityStoreData == d2.VelocityStoreData &&
				d1.VelocitySensitivity == d2.VelocitySensitivity &&
				d1.VelocityCrossCheckGain == d2.VelocityCrossCheckGain &&
				d1.VelocityDirection == d2.VelocityDirection &&
				d1.VelocityFlowType == d2.VelocityFlowType &&
				d1.VelocityFrequency == d2.VelocityFrequency &&
				d1.VelocityMaximum == d2.VelocityMaximum &&
				d1.VelocityDacGain == d2.VelocityDacGain &&
				d1.VelocityPingAmplitude == d2.VelocityPingAmplitude &&
				d1.PressureEnable == d2.PressureEnable &&
				d1.PressureElectronicOffset == d2.PressureElectronicOffset &&
				d1.PressureStoreData == d2.PressureStoreData)
			{
				match = true;
			}

			return match;
		}

		/// <summary>
		/// Checks the same groups as ComparePeakCombo, but with VelocityTransducer and
		/// VelocityMinimum in place of sensitivity and frequency.
		/// </summary>
		private bool CompareProfilerCombo(Device8kProfiler d1, Device8kProfiler d2)
		{
			bool match = false;

			if (d1.SensorChannel == d2.SensorChannel &&
				d1.SensorPhysicalOffset == d2.SensorPhysicalOffset &&
				d1.TemperatureSensor == d2.TemperatureSensor &&
				d1.TemperatureStoreData == d2.TemperatureStoreData &&
				d1.UltrasonicElectronicOffset == d2.UltrasonicElectronicOffset &&
				d1.UltrasonicDacGain == d2.UltrasonicDacGain &&
				d1.UltrasonicDeadband == d2.UltrasonicDeadband &&
				d1.UltrasonicEnable == d2.UltrasonicEnable &&
				d1.UltrasonicPingAmplitude == d2.UltrasonicPingAmplitude &&
				d1.UltrasonicStoreData == d2.UltrasonicStoreData &&
				d1.VelocityEnable == d2.VelocityEnable &&
				d1.VelocityStoreData == d2.VelocityStoreData &&
				d1.VelocityTransducer == d2.VelocityTransducer &&
				d1.VelocityCrossCheckGain == d2.VelocityCrossCheckGain &&
				d1.VelocityDirection == d2.VelocityDirection &&
				d1.VelocityFlowType == d2.VelocityFlowType &&
				d1.VelocityMinimum == d2.VelocityMinimum &&
				d1.VelocityMaximum == d2.VelocityMaximum &&
				d1.VelocityDacGain == d2.VelocityDacGain &&
				d1.VelocityPingAmplitude == d2.VelocityPingAmplitude &&
				d1.PressureEnable == d2.PressureEnable &&
				d1.PressureElectronicOffset == d2.PressureElectronicOffset &&
				d1.PressureStoreData == d2.PressureStoreData)
			{
				match = true;
			}

			return match;
		}

		/// <summary>
		/// Checks the same fields as ComparePeakCombo without the three pressure fields.
		/// </summary>
		private bool ComparePeakComboSL(Device8kPeakSF d1, Device8kPeakSF d2)
		{
			bool match = false;

			if (d1.SensorChannel == d2.SensorChannel &&
				d1.SensorPhysicalOffset == d2.SensorPhysicalOffset &&
				d1.TemperatureSensor == d2.TemperatureSensor &&
				d1.TemperatureStoreData == d2.TemperatureStoreData &&
				d1.UltrasonicElectronicOffset == d2.UltrasonicElectronicOffset &&
				d1.UltrasonicDacGain == d2.UltrasonicDacGain &&
				d1.UltrasonicDeadband == d2.UltrasonicDeadband &&
				d1.UltrasonicEnable == d2.UltrasonicEnable &&
				d1.UltrasonicPingAmplitude == d2.UltrasonicPingAmplitude &&
				d1.UltrasonicStoreData == d2.UltrasonicStoreData &&
				d1.VelocityEnable == d2.VelocityEnable &&
				d1.VelocityStoreData == d2.VelocityStoreData &&
				d1.VelocitySensitivity == d2.VelocitySensitivity &&
				d1.VelocityCrossCheckGain == d2.VelocityCrossCheckGain &&
				d1.VelocityDirection == d2.VelocityDirection &&
				d1.VelocityFlowType == d2.VelocityFlowType &&
				d1.VelocityFrequency == d2.VelocityFrequency &&
				d1.VelocityMaximum == d2.VelocityMaximum &&
				d1.VelocityDacGain == d2.VelocityDacGain &&
				d1.VelocityPingAmplitude == d2.VelocityPingAmplitude)
			{
				match = true;
			}

			return match;
		}

		/// <summary>
		/// Checks both ultrasonic offset slots 0 and 1, the upward velocity and pressure settings,
		/// and the full set of downward velocity settings.
		/// </summary>
		private bool CompareSurfaceCombo(Device8kCombo3 d1, Device8kCombo3 d2)
		{
			bool match = false;

			if (d1.SensorChannel == d2.SensorChannel &&
				d1.SensorPhysicalOffset == d2.SensorPhysicalOffset &&
				d1.TemperatureSensor == d2.TemperatureSensor &&
				d1.TemperatureStoreData == d2.TemperatureStoreData &&
				d1.UltrasonicDisableSurchargeDetection == d2.UltrasonicDisableSurchargeDetection &&
				d1.UltrasonicDacGain == d2.UltrasonicDacGain &&
				d1.UltrasonicEnable == d2.UltrasonicEnable &&
				d1.get_UltrasonicOffsets(0) == d2.get_UltrasonicOffsets(0) &&
				d1.get_UltrasonicOffsets(1) == d2.get_UltrasonicOffsets(1) &&
				d1.UltrasonicMode == d2.UltrasonicMode &&
				d1.UltrasonicStoreData == d2.UltrasonicStoreData &&
				d1.VelocityEnable == d2.VelocityEnable &&
				d1.VelocityStoreData == d2.VelocityStoreData &&
				d1.VelocitySensitivity == d2.VelocitySensitivity &&
				d1.VelocityDirection == d2.VelocityDirection &&
				d1.VelocityFlowType == d2.VelocityFlowType &&
				d1.VelocityFrequency == d2.VelocityFrequency &&
				d1.VelocityMaximum == d2.VelocityMaximum &&
				d1.VelocityDacGain == d2.VelocityDacGain &&
				d1.VelocityPingAmplitude == d2.VelocityPingAmplitude &&
				d1.PressureEnable == d2.PressureEnable &&
				d1.PressureElectronicOffset == d2.PressureElectronicOffset &&
				d1.PressureStoreData == d2.PressureStoreData &&
				d1.DownwardVelocityCoefficientA == d2.DownwardVelocityCoefficientA &&
				d1.DownwardVelocityCoefficientB == d2.DownwardVelocityCoefficientB &&
				d1.DownwardVelocityCrossCheckGain == d2.DownwardVelocityCrossCheckGain &&
				d1.DownwardVelocityDacGain == d2.DownwardVelocityDacGain &&
				d1.DownwardVelocityDirection == d2.DownwardVelocityDirection &&
				d1.DownwardVelocityDuration == d2.DownwardVelocityDuration &&
				d1.DownwardVelocityEnable == d2.DownwardVelocityEnable &&
				d1.DownwardVelocityFrequency == d2.DownwardVelocityFrequency &&
				d1.DownwardVelocityMaximum == d2.DownwardVelocityMaximum &&
				d1.DownwardVelocityPingAmplitude == d2.DownwardVelocityPingAmplitude &&
				d1.DownwardVelocitySensitivity == d2.DownwardVelocitySensitivity &&
				d1.DownwardVelocityStoreData == d2.DownwardVelocityStoreData)
			{
				match = true;
			}

			return match;
		}

		/// <summary>
		/// Compares the sensor, temperature and ultrasonic fields that CompareSurfaceCombo also
		/// checks, without any velocity or pressure fields.
		/// </summary>
		private bool CompareSmartDepth(Device8kUltra d1, Device8kUltra d2)
		{
			bool match = false;

			if (d1.SensorChannel == d2.SensorChannel &&
				d1.SensorPhysicalOffset == d2.SensorPhysicalOffset &&
				d1.TemperatureSensor == d2.TemperatureSensor &&
				d1.TemperatureStoreData == d2.TemperatureStoreData &&
				d1.UltrasonicDisableSurchargeDetection == d2.UltrasonicDisableSurchargeDetection &&
				d1.UltrasonicDacGain == d2.UltrasonicDacGain &&
				d1.UltrasonicEnable == d2.UltrasonicEnable &&
				d1.get_UltrasonicOffsets(0) == d2.get_UltrasonicOffsets(0) &&
				d1.get_UltrasonicOffsets(1) == d2.get_UltrasonicOffsets(1) &&
				d1.UltrasonicMode == d2.UltrasonicMode &&
				d1.UltrasonicStoreData == d2.UltrasonicStoreData)
			{
				match = true;
			}
			return match;
		}

		/// <summary>
		/// Once every scalar setting matches, compares 24 typical-day entries for both the true and
		/// false values of the flag argument. The first differing hour ends the loop with false, so
		/// true means all 48 values agree.
		/// </summary>
		private bool CompareMLIv4(DeviceMLI d1, DeviceMLI d2)
		{
			bool match = false;

			if (d1.PhoneNumber == d2.PhoneNumber &&
				d1.AutoPressureCal == d2.AutoPressureCal &&
				d1.DdrThreshold == d2.DdrThreshold &&
				d1.Delay == d2.Delay &&
				d1.DepthThreshold1 == d2.DepthThreshold1 &&
				d1.DepthThreshold2 == d2.DepthThreshold2 &&
				d1.DualDataRate == d2.DualDataRate &&
				d1.Holidays == d2.Holidays &&
				d1.LowFlowAlarm == d2.LowFlowAlarm &&
				d1.PercentLoss == d2.PercentLoss &&
				d1.RainTotal == d2.RainTotal &&
				d1.ReadingsToAverage == d2.ReadingsToAverage &&
				d1.SamplesPerWakeup == d2.SamplesPerWakeup &&
				d1.Sampling == d2.Sampling &&
				d1.Trigger == d2.Trigger &&
				d1.Scada == d2.Scada &&
				d1.StoreAverageUnidepth == d2.StoreAverageUnidepth &&
				d1.UnidepthsToAverage == d2.UnidepthsToAverage &&
				d1.UnitOfTime == d2.UnitOfTime &&
				d1.VelocityEditing == d2.VelocityEditing &&
				d1.WetRecovery == d2.WetRecovery &&
				d1.DepthComboSensor == d2.DepthComboSensor &&
				d1.VelocityComboSensor == d2.VelocityComboSensor &&
				d1.CrossCheckDepth == d2.CrossCheckDepth &&
				d1.CrossCheckDepthTolerance == d2.CrossCheckDepthTolerance &&
				d1.CrossCheckVelocity == d2.CrossCheckVelocity &&
				d1.CrossCheckVelocityTolerance == d2.CrossCheckVelocityTolerance)
			{
				match = true;

				for (short i = 0; i < 24; i++)
				{
					if (
						d1.get_TypicalDay(true, i) == d2.get_TypicalDay(true, i) &&
						d1.get_TypicalDay(false, i) == d2.get_TypicalDay(false, i)
						)
					{
						match = true;
					}
					else
					{
						match = false;
						break;
					}
				}
			}
			return match;
		}
		#endregion

		#endregion
	}
}
