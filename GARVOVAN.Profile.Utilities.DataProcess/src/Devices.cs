/*
 * Resolves the monitoring point that a data type code belongs to by finding the configured device
 * for that code and reading its InstallationNumber. GetMonitoringPoint splits the code into prefix
 * and number fields, handles a few families by range and the rest by an explicit switch, and calls
 * the Get helpers, which search the devices of the monitor's first two installations through
 * GetDevice. Codes that map to a fixed point, or whose device is missing, yield 0 or 1. BinDat
 * adds one to the result when it builds an EntityData.
 */
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARVOVAN.Profile.Utilities.DataProcess
{
	public class Devices
	{
		private Monitor monitor = null;

		/// <summary>
		/// A null monitor is rejected at once, since every lookup reads its Series and
		/// Installations.
		/// </summary>
		public Devices(Monitor mon)
		{
			monitor = mon;
			if (monitor == null)
				throw new ArgumentNullException("Monitor is null.");
		}

		/// <summary>
		/// Returns the fixed point for codes listed with one, or else the InstallationNumber of the
		/// device found for the code; when that device is not configured the result stays 0.
		/// </summary>
		public int GetMonitoringPoint(int type)
		{
			int ret = 0;
			// Example: type 0x215 gives tprefix 0x2 and tnumber 0x1, so the pressure device with
			// installation number 1 is looked up.
			int tprefix = (type >> 8) & 0xFF;
			int tnumber = (type >> 4) & 0x0F;
			Device dev = null;

			if (tprefix == 0x1)
			{
				// Only series 8000 takes the middle nibble as the point, e.g. 0x130 gives 3; other
				// series get 0.
				if (monitor.Series == 8000)
				{
					ret = tnumber;
				}
			}
			else if (tprefix == 0x2)
			{
				// it's pressure sensor
				dev = GetPressure(tnumber);
			}
			else if (tprefix == 0x3 && !(type >= 0x320 && type <= 0x3A1))
			{
				// Codes 0x320 to 0x3A1 are excluded above and reach the switch, where the listed
				// ones map to the AnalogInput device.
				dev = GetAnalogIn(type);
			}
			else if (tprefix == 0x10)
			{
				dev = GetSampler();
			}
			else if (tprefix == 0xF && tnumber == 0x5)
			{
				// Prefix 0xF with middle nibble 5, e.g. 0xF50, is the accumulator; on series 9000
				// that is the EchoRain device.
				dev = GetAccumulator(0);
			}
			else if (tprefix == 0xF && tnumber == 0xC)
			{
				dev = GetSampler();
			}
			else
			{
				// Remaining codes are matched one by one; any code not listed falls to the default
				// and gives 0.
				switch (type)
				{
					case 0x51E:
						ret = 0;
						break;
					case 0x61E:
						ret = 1;
						break;
					case 0x500: case 0x502: case 0x50C: case 0x50D: case 0x50E: case 0x510:
					case 0x511: case 0x512: case 0x513: case 0x514: case 0x515: case 0x516:
					case 0x517: case 0x518: case 0x519: case 0x51B: case 0x51C: case 0x526:
					case 0x527: case 0x52D: case 0x52E: case 0x52F: case 0x530: case 0x531:
					case 0x532: case 0x533: case 0x534: case 0x570:
					case 0xCC0: case 0xCC1: case 0xCC2: case 0xCC3: case 0xCC4: case 0xCC5:
					case 0xCC6: case 0xCC7: case 0xCC8: case 0xCC9: case 0xCCA: case 0xCCB:
					case 0xCCC: case 0xCCD:
					case 0xDE0: case 0xDE1: case 0xDE5: case 0xDE8: case 0xDE9: case 0xDEA:
					case 0xDF0: case 0xDF1:
					case 0xE80: case 0xE81: case 0xE82:
						ret = 0;
						break;
					case 0x504:
					case 0x51A:
					case 0x528:
					case 0x529:
					case 0xE90:
						dev = GetPressure(0);
						break;
					case 0x509:
					case 0x50F:
					case 0x52A:
					case 0xDE6:
						dev = GetAccumulator(0);
						break;
					case 0x600: case 0x602: case 0x60C: case 0x60D: case 0x60E: case 0x610:
					case 0x611: case 0x612: case 0x613: case 0x614: case 0x615: case 0x616:
					case 0x617: case 0x618: case 0x619: case 0x61B: case 0x61C: case 0x626:
					case 0x627: case 0x62D: case 0x62E: case 0x62F: case 0x630: case 0x631:
					case 0x632: case 0x633: case 0x634:
					case 0xCD0: case 0xCD1: case 0xCD2: case 0xCD3: case 0xCD4: case 0xCD5:
					case 0xCD7: case 0xCD8: case 0xCD9: case 0xCDA: case 0xCDB: case 0xCDC:
					case 0xDF2: case 0xDF3: case 0xDF4: case 0xDF5: case 0xDF7: case 0xDF8:
					case 0xDF9: case 0xDFA:
					case 0xE83: case 0xE84: case 0xE85:
						ret = 1;
						break;
					case 0xE91:
						dev = GetPressure(1);
						// Falls back to installation 0's pressure device when none is numbered 1.
						if (dev == null)
							dev = GetPressure(0);
						break;
					case 0x604:
					case 0x61A:
					case 0x628:
					case 0x629:
						dev = GetPressure(1);
						break;
					case 0x609:
					case 0x60F:
					case 0x62A:
						dev = GetAccumulator(1);
						break;
					case 0xBF0:
					case 0xBF4:
						dev = GetDevice(DeviceType.ImpeReader);
						break;
					case 0xBF1:
					case 0xBF5:
						dev = GetDevice(DeviceType.ExciterRT);
						break;
					case 0xBF2:
						dev = GetDevice(DeviceType.HOAImpellerExciter);
						break;
					case 0xBF3:
						dev = GetDevice(DeviceType.SamplerReader);
						break;
					case 0xEF9:
						dev = GetSamples();
						break;
					case 0x800:
					case 0x810:
					case 0x820:
					case 0x830:
					case 0x840:
						// Tried in order; the first device type present wins.
						dev = GetDevice(DeviceType.DPressure);
						if (dev == null)
							dev = GetDevice(DeviceType.DIntPressure);
						if (dev == null)
							dev = GetDevice(DeviceType.PPressure);
						break;
					case 0x801:
					case 0x811:
					case 0x821:
					case 0x831:
					case 0x841:
						dev = GetDevice(DeviceType.PPressure);
						break;
					case 0x804:
					case 0x814:
					case 0x824:
					case 0x834:
					case 0x844:
						dev = GetDevice(DeviceType.P10LIntPressure);
						break;
					case 0x812:
					case 0x822:
					case 0x832:
						dev = GetDevice(DeviceType.PNRIntPressure);
						break;
					case 0x802:
					case 0x842:
						dev = GetDevice(DeviceType.PNRIntPressure);
						if (dev == null)
							dev = GetDevice(DeviceType.PNRPressure);
						break;
					case 0x803:
					case 0x813:
					case 0x823:
					case 0x843:
						dev = GetDevice(DeviceType.P8LIntPressure);
						if (dev == null)
							dev = GetDevice(DeviceType.P8LPressure);
						if (dev == null)
							dev = GetDevice(DeviceType.P10LIntPressure);
						break;
					case 0x815:
					case 0x825:
					case 0x835:
						dev = GetDevice(DeviceType.P12LIntPressure);
						break;
					case 0x805:
					case 0x845:
						dev = GetDevice(DeviceType.P12LIntPressure);
						if (dev == null)
							dev = GetDevice(DeviceType.P12LPressure);
						break;
					case 0x846: case 0x847: case 0x850: case 0x852: case 0x853: case 0x854:
					case 0xCA0: case 0xCB1: case 0xCB3: case 0xCB5:
						dev = GetDevice(DeviceType.UltrasonicDepth);
						break;
					case 0x848:
					case 0x849:
					case 0x851:
					case 0xCB0:
						dev = GetDevice(DeviceType.UltrasonicDepth2);
						break;
					case 0x320: case 0x321: case 0x330: case 0x331: case 0x340: case 0x341:
					case 0x350: case 0x351: case 0x360: case 0x361: case 0x370: case 0x371:
					case 0x380: case 0x381: case 0x390: case 0x391: case 0x3A0: case 0x3A1:
						dev = GetDevice(DeviceType.AnalogInput);
						break;
					default:
						ret = 0;
						break;
				}
			}

			// A found device's own installation number overrides any fixed value set above.
			if (dev != null)
				ret = dev.InstallationNumber;
			return ret;
		}

		public Device GetDevice(DeviceType type)
		{
			// Only the first two installations are searched, installation 0 before 1, and
			// Installations[0] is read unconditionally, so the monitor needs at least one
			// installation; the first device of the requested type is returned, or null.
			List<Device> devices = new List<Device>();
			devices.AddRange(
				monitor.Installations[0].Devices
				);
			if (monitor.Installations.Count > 1)
			{
				devices.AddRange(
					monitor.Installations[1].Devices
					);
			}
			return devices.Where(x => x.Type == type).FirstOrDefault();
		}

		public Device GetPressure(int number)
		{
			Device ret = null;

			// Other series never match a pressure device, so callers get null and fall back to 0.
			if (monitor.Series == 8000)
			{
				// Checks six pressure types in a fixed order and returns the first whose
				// InstallationNumber equals number; only the first device of each type, as
				// GetDevice returns it, is considered.
				for (int i = 0; i < 6; ++i)
				{
					Device device = null;
					switch (i)
					{
						case 0:
							device = GetDevice(DeviceType.DPressure);
							break;
						case 1:
							device = GetDevice(DeviceType.PPressure);
							break;
						case 2:
							device = GetDevice(DeviceType.PNRIntPressure);
							break;
						case 3:
							device = GetDevice(DeviceType.P8LIntPressure);
							break;
						case 4:
							device = GetDevice(DeviceType.P10LIntPressure);
							break;
						case 5:
							device = GetDevice(DeviceType.P12LIntPressure);
							break;
					}
					if (device != null)
					{
						if (device.InstallationNumber == number)
						{
							ret = device;
							break;
						}
					}
				}
			}

			return ret;
		}

		public Device GetSampler()
		{
			// Same lookup as GetSamples.
			return GetDevice(DeviceType.AutoSampler);
		}

		public Device GetAnalogIn(int number)
		{
			int ain = 0;
			bool isMon = true;
			// 0x300 to 0x305 select MonProc1 to 6 and 0x310 to 0x315 select ExcProc1 to 6, e.g.
			// 0x312 gives ain 2 and ExcProc3; any other code keeps ain 0 and isMon true, so
			// MonProc1 is looked up.
			if (number >= 0x300 && number <= 0x305)
			{
				isMon = true;
				ain = number % 0x300;
			}
			else if (number >= 0x310 && number <= 0x315)
			{
				isMon = false;
				ain = number % 0x310;
			}

			Device ret = null;
			if (ain == 0)
			{
				if (isMon)
					ret = GetDevice(DeviceType.MonProc1);
				else
					ret = GetDevice(DeviceType.ExcProc1);
			}
			else if (ain == 1)
			{
				if (isMon)
					ret = GetDevice(DeviceType.MonProc2);
				else
					ret = GetDevice(DeviceType.ExcProc2);
			}
			else if (ain == 2)
			{
				if (isMon)
					ret = GetDevice(DeviceType.MonProc3);
				else
					ret = GetDevice(DeviceType.ExcProc3);
			}
			else if (ain == 3)
			{
				if (isMon)
					ret = GetDevice(DeviceType.MonProc4);
				else
					ret = GetDevice(DeviceType.ExcProc4);
			}
			else if (ain == 4)
			{
				if (isMon)
					ret = GetDevice(DeviceType.MonProc5);
				else
					ret = GetDevice(DeviceType.ExcProc5);
			}
			else if (ain == 5)
			{
				if (isMon)
					ret = GetDevice(DeviceType.MonProc6);
				else
					ret = GetDevice(DeviceType.ExcProc6);
			}
			return ret;
		}

		public Device GetSamples()
		{
			return GetDevice(DeviceType.AutoSampler);
		}

		public Device GetAccumulator(int number)
		{
			Device ret = null;
			// Series 9000 uses the EchoRain device as its accumulator; every other series looks
			// for an Accumulator device.
			if (monitor.Series == 9000)
			{
				ret = GetDevice(DeviceType.EchoRain);
			}
			else
			{
				ret = GetDevice(DeviceType.Accumulator);
			}
			return ret;
		}
	}
}
