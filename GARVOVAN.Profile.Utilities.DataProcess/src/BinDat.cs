using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.DataProcess
{
	/// <summary>
	/// BinDat knows how to read a bin.dat binary baler file
	/// </summary>
	public class BinDat
	{
		private string binFile = null;
		private UnitsMap unitsMap = null;
		private DateTime processedStart = DateTime.MaxValue;
		private DateTime processedEnd = DateTime.MinValue;

		public BinDat(string binfile)
		{
			binFile = binfile;
		}

		public string BinFile
		{
			get { return binFile; }
			set { binFile = value; }
		}

		public UnitsMap UnitsMap
		{
			set { unitsMap = value; }
		}

		/// <summary>
		/// The DateTime of the earliest data point processed
		/// </summary>
		public DateTime ProcessedStart
		{
			get { return processedStart; }
		}

		/// <summary>
		/// The DateTime of the latest data point processed
		/// </summary>
		public DateTime ProcessedEnd
		{
			get { return processedEnd; }
		}

		#region Private Methods

		private static DateTime GetDateTime(byte[] buf)
		{
			byte[] tstamp = new byte[4];
			tstamp[0] = buf[5];
			tstamp[1] = buf[4];
			tstamp[2] = buf[3];
			tstamp[3] = buf[2];
			// The four timestamp bytes are stored most significant first, so they are reversed
			// into little-endian order before BitConverter reads them as whole seconds since 1970.
			long bintime = (long)BitConverter.ToInt32(tstamp, 0);
			DateTime dt = (new DateTime(1970, 1, 1)) + TimeSpan.FromSeconds((double)bintime);
			return dt;
		}

		private void GetDataInfo(Monitor mon, byte[] buf, out int type, out float v, out short q)
		{
			// byte 0 starting with bit 0 is the least significant byte
			// 8 bits in byte 0, followed by 8 bits in the first 4 bits in byte 1, ignore bits 4 to 7 in byte 1
			type = ((buf[0] << 4) & 0xFF0) | ((buf[1] >> 4) & 0x0F);

			// byte 2 starting with bit 0 is the least signification byte containing base 0 to 7,
			// 8 bits in byte 2, followed by 8 bits in byte 3, 8 bits in byte 4, followed by 8 bits in byte 5
			byte[] ieee = new byte[4];
			// The float is stored most significant byte first in bytes 2 to 5 and is reversed the
			// same way as a timestamp before BitConverter reads it.
			ieee[0] = buf[5];
			ieee[1] = buf[4];
			ieee[2] = buf[3];
			ieee[3] = buf[2];
			v = BitConverter.ToSingle(ieee, 0);
			v = ConvertData(mon, type, v);

			// first 4 bits in byte 1 represent the quality
			q = (short)(buf[1] & 0x0F);
		}

		private float ConvertData(Monitor mon, int type, float rawval)
		{
			float ret = rawval;
			// A new Devices is built for every reading, and its constructor throws when the
			// monitor is null.
			Devices devices = new Devices(mon);
			
			switch (type)
			{
				// echo rain
				case 0xF50:
					Device device = devices.GetDevice(DeviceType.EchoRain);
					if (device != null)
					{
						EchoRain er = (EchoRain)device;
						// tip count multipled by inches per tip
						ret = rawval * er.RainPerTip;
					}
					break;
				default:
					break;
			}

			return ret;
		}

		private float GetPipeHeight(Monitor mon, short monPtNum)
		{
			float ret = 0;
			// A monitoring point number past the end of the installation list gives a height of 0
			// instead of an index error.
			if (mon.Installations != null && monPtNum < mon.Installations.Count) {
				Installation inst = mon.Installations[monPtNum];
				if (inst.Type == InstallationType.Pipe)
				{
					PipeInstallation pi = (PipeInstallation)inst;
					ret = pi.Height;
				}
			}
			return ret;
		}

		#endregion

		#region Public Methods

		public List<string> View(Monitor mon, Logicals logicals)
		{
			List<string> slist = new List<string>();
			if (File.Exists(binFile))
			{
				FileStream fs = null;
				BinaryReader br = null;
				try
				{
					fs = new FileStream(binFile, FileMode.Open, FileAccess.Read, FileShare.None);
					br = new BinaryReader(fs);
					// flag 0xFF, timestamp 4 bytes, type 12 bits, value 4 bytes, status 4 bits
					byte[] buf = new byte[6];

					DateTime tstamp = new DateTime(1970, 1, 1);
					// This starts at the current time, so the first timestamp record read from the
					// file is always printed.
					DateTime lastTstampProcessed = DateTime.Now;
					// The loop ends only when Read returns 0; a short final read leaves stale
					// bytes from the previous record in the tail of the buffer.
					while (br.Read(buf, 0, 6) != 0)
					{
						if (buf[0] == 0xFF)
						{
							// it's a timestamp
							tstamp = GetDateTime(buf);
							// Repeated identical timestamp records are collapsed into one output
							// line.
							if (tstamp != lastTstampProcessed)
							{
								slist.Add(string.Format("Timestamp,{0}", tstamp.ToString()));
								lastTstampProcessed = tstamp;
							}
						}
						else
						{
							// it's data; parse data
							int type = 0;
							float val = 0;
							short stat = 0;
							GetDataInfo(mon, buf, out type, out val, out stat);
							string entityName = logicals.GetEntityName(type);
							slist.Add(string.Format("{0},{1},{2}", entityName, val, stat));
						}
					}
				}
				catch (Exception e)
				{
					// The rethrow keeps only the message and drops the inner exception and its
					// stack.
					throw new Exception("Exception reading bin file: " + e.Message);
				}
				finally
				{
					if (br != null)
						br.Close();		// closes the file stream
					if (fs != null)
						fs.Close();
				}
			}
			else
			{
				throw new Exception(string.Format("{0} does not exist", binFile));
			}
			return slist;
		}

		/// <summary>
		/// Process a bin file and returns an ArrayList of EntityData objects
		/// </summary>
		public ArrayList Process(Monitor mon, Logicals logicals)
		{
			ArrayList entities = new ArrayList();
			this.Process(mon, logicals, entities);
			return entities;
		}

		public void Process(Monitor mon, Logicals logicals, ArrayList ents)
		{
			// by default, take all the data points
			DateTime start = DateTime.MaxValue;
			DateTime end = DateTime.MinValue;
			this.Process(mon, logicals, ents, start, end);
		}

		/// <summary>
		/// Process a bin file and adds the EntityData objects to the list
		/// </summary>
		public void Process(Monitor mon, Logicals logicals, ArrayList ents, DateTime start, DateTime end)
		{
			if (File.Exists(binFile))
			{
				// Only the start decides whether a filter applies, so a real start with an unset
				// end swaps into a range from MinValue to that start.
				bool hasFilter = (start != DateTime.MaxValue);
				if (hasFilter)
				{
					if (start > end)
					{
						// swap vars in this case
						DateTime temp = start;
						start = end;
						end = temp;
					}
				}
				FileStream fs = null;
				BinaryReader br = null;
				try
				{
					fs = new FileStream(binFile, FileMode.Open, FileAccess.Read, FileShare.None);
					br = new BinaryReader(fs);
					// flag 0xFF, timestamp 4 bytes, type 12 bits, value 4 bytes, status 4 bits
					byte[] buf = new byte[6];

					// Data records read before any timestamp record are dated 1970-01-01, which a
					// filter range will normally exclude.
					DateTime tstamp = new DateTime(1970, 1, 1);
					Devices devs = new Devices(mon);
					while (br.Read(buf, 0, 6) != 0)
					{
						if (buf[0] == 0xFF)
						{
							// it's a time-stamp
							tstamp = GetDateTime(buf);
						}
						else
						{
							// it's data; parse data
							if ((hasFilter == false) || (hasFilter && (tstamp >= start && tstamp <= end)))
							{
								int type = 0;
								float val = 0;
								short stat = 0;
								GetDataInfo(mon, buf, out type, out val, out stat);
								DataPoint dp = new DataPoint(tstamp, val, stat);

								// does it exist
								bool alreadyExists = false;
								// A linear search by type over the list, which may already hold
								// entities from an earlier call, so repeated calls append to the
								// same series.
								foreach (EntityData ed in ents)
								{
									if (ed.Type == type)
									{
										ed.Data.Add(dp);
										alreadyExists = true;
										break;
									}
								}

								// if not
								if (alreadyExists == false)
								{
									EntityData ed = null;

									// get entity name next
									System.Diagnostics.Debug.WriteLine(string.Format("Type is {0}", type));
									string name = GetEntityName(type, devs, logicals);

									// Types with no logical name are dropped, and every later
									// record of that type is looked up and dropped again.
									if (name != null)
									{
										System.Diagnostics.Debug.WriteLine(string.Format("Name is {0}", name));
										if (unitsMap != null)
										{
											// Monitoring points are stored one-based here, while
											// Devices returns them zero-based.
											ed = new EntityData(mon.Name, name, type, devs.GetMonitoringPoint(type) + 1, unitsMap.GetUnits(name));
										}
										else
										{
											ed = new EntityData(mon.Name, name, type, devs.GetMonitoringPoint(type) + 1);
										}
										if (ed != null)
										{
											ed.Data.Add(dp);
											ents.Add(ed);
										}
									}
								}

								// collect info
								if (dp.Timestamp > processedEnd)
									processedEnd = dp.Timestamp;
								if (dp.Timestamp < processedStart)
									processedStart = dp.Timestamp;
							}
						}
					}
					// Points are appended in file order and then sorted by timestamp through
					// DataPoint.CompareTo.
					foreach (EntityData ed in ents)
						ed.Data.Sort();
				}
				catch (Exception e)
				{
					throw new Exception("Exception reading bin file: " + e.Message);
				}
				finally
				{
					if (br != null)
						br.Close();		// closes the file stream
					if (fs != null)
						fs.Close();
				}
			}
			else
			{
				throw new Exception(string.Format("{0} does not exist", binFile));
			}
		}

		private string GetEntityName(int type, Devices devs, Logicals logicals)
		{
			return logicals.GetEntityName(type);
		}

		private string GetAnalogName(int type)
		{
			string ret = "A1";
			switch (type)
			{
				case 0x52B:
					ret = "A1";
					break;
				case 0x52C:
					ret = "A2";
					break;
				case 0x62B:
					ret = "A3";
					break;
				case 0x62C:
					ret = "A4";
					break;
				default:
					ret = "A1";
					break;
			}
			return ret;
		}

		public int Trim(DateTime start, DateTime end)
		{
			int trimmed = 0;
			if (File.Exists(binFile))
			{
				FileStream fs = null;
				FileStream fs2 = null;
				BinaryReader br = null;
				BinaryWriter bw = null;
				try
				{
					fs = new FileStream(binFile, FileMode.Open, FileAccess.Read, FileShare.None);
					br = new BinaryReader(fs);
					string dir = System.IO.Path.GetDirectoryName(binFile);
					// The output always goes to bin.fix beside the source file and replaces any
					// existing file of that name.
					dir += "\\bin.fix";
					fs2 = new FileStream(dir, FileMode.Create, FileAccess.Write, FileShare.None);
					bw = new BinaryWriter(fs2);
					// flag 0xFF, timestamp 4 bytes, type 12 bits, value 4 bytes, status 4 bits
					byte[] buf = new byte[6];

					DateTime tstamp = new DateTime(1970, 1, 1);
					bool writeTo = false;
					while (br.Read(buf, 0, 6) != 0)
					{
						if (buf[0] == 0xFF)
						{
							// it's a time-stamp
							tstamp = GetDateTime(buf);
							// Both ends of the range are inclusive; a timestamp outside it drops
							// every data record that follows, until the next timestamp in range.
							if (tstamp >= start && tstamp <= end)
							{
								writeTo = true;
								bw.Write(buf);
							}
							else
							{
								writeTo = false;
								// The count is of rejected timestamp records, not of data records
								// dropped.
								trimmed++;
								// show oddball date
								System.Diagnostics.Debug.WriteLine("Bad time is " + tstamp.ToString());
							}
						}
						else if (writeTo)
							bw.Write(buf);
					}
				}
				catch (Exception e)
				{
					throw new Exception("Exception trimming bin file: " + e.Message);
				}
				finally
				{
					if (br != null)
						br.Close();		// closes the file stream
					if (fs != null)
						fs.Close();
					// The writer is flushed before closing so the buffered records reach bin.fix.
					if (bw != null)
					{
						bw.Flush();
						bw.Close();
					}
					if (fs2 != null)
						fs2.Close();
				}
			}
			else
			{
				throw new Exception(string.Format("{0} does not exist", binFile));
			}
			return trimmed;
		}

		#endregion
	}
}
