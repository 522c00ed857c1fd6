/*
 * Builds a small binary data file record by record and checks three things: BinDat turns it into
 * per-entity series, Trim cuts it to a time range, and CSV reads back what Export writes. Each
 * record is six bytes, two header bytes followed by a 4-byte big-endian payload. A timestamp
 * record starts 0xFF, 0 and carries seconds since the Unix epoch. A data record packs a 12-bit
 * code and a 4-bit quality into its header and carries a float.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.DataProcess;
using Xunit;

namespace GARVOVAN.Tests
{
	public class DataProcessTests
	{
		static readonly string Sys = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sys");
		static readonly DateTime T1 = new DateTime(2024, 5, 1, 10, 0, 0);
		static readonly DateTime T2 = T1.AddMinutes(15);

		static byte[] Record(byte first, byte second, byte[] value)
		{
			// The array is reversed in place. This turns BitConverter's little-endian bytes into
			// big-endian on a little-endian host.
			Array.Reverse(value);	// big-endian
			return new byte[] { first, second }.Concat(value).ToArray();
		}

		static byte[] Stamp(DateTime t) => Record(0xFF, 0, BitConverter.GetBytes((int)(t - new DateTime(1970, 1, 1)).TotalSeconds));

		/// <summary>
		/// The high 8 bits of the code fill the first byte, and the low 4 bits fill the top nibble
		/// of the second byte. For example, code 0x500 with quality 15 gives the header 0x50, 0x0F.
		/// A quality above 15 would spill into the code bits.
		/// </summary>
		static byte[] Data(int type, short quality, float value) =>
			Record((byte)(type >> 4), (byte)(((type & 0xF) << 4) | quality), BitConverter.GetBytes(value));

		/// <summary>bin.001: T1 with DEPTH, RAIN (tips) and a code logicals.dat lacks, then T2 with DEPTH.</summary>
		internal static BinDat MakeBinFile()
		{
			string dir = Path.Combine(Path.GetTempPath(), "garvovan-bindat");
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, "bin.001");
			File.WriteAllBytes(file, Stamp(T1).Concat(Data(0x500, 15, 1.5f)).Concat(Data(0xF50, 12, 4f))
				.Concat(Data(0x123, 15, 7f)).Concat(Stamp(T2)).Concat(Data(0x500, 3, 2.5f)).ToArray());
			return new BinDat(file) { UnitsMap = new UnitsMap(Path.Combine(Sys, "units.txt")) };
		}

		static EntityData Entity(ArrayList entities, string name) => entities.Cast<EntityData>().Single(e => e.Entity == name);

		[Fact]
		public void BinFileGivesTimestampedSeriesWithQualityConvertedRainAndATimeFilter()
		{
			BinDat bindat = MakeBinFile();
			Logicals logicals = new Logicals(Path.Combine(Sys, "logicals.dat"));
			ArrayList entities = bindat.Process(XmlConfigurationTests.MakeMonitor(), logicals);

			// Only two entities come out, because the code missing from logicals.dat is dropped.
			Assert.Equal(2, entities.Count);
			EntityData depth = Entity(entities, "DEPTH");
			Assert.Equal(new[] { T1, T2 }, depth.Data.Select(p => p.Timestamp));
			Assert.Equal(new[] { 1.5f, 2.5f }, depth.Data.Select(p => p.Value));
			Assert.Equal(60f, depth.AverageQuality);
			Assert.Equal(1, depth.MonitoringPoint);
			EntityData rain = Entity(entities, "RAIN");
			// The raw rain value of 4 comes out as 0.04.
			Assert.Equal(0.04f, rain.Data.Single().Value, 5);
			Assert.Equal(2, rain.MonitoringPoint);
			Assert.Equal(T1, bindat.ProcessedStart);
			Assert.Equal(T2, bindat.ProcessedEnd);

			ArrayList filtered = new ArrayList();
			// A window of one minute either side of T2 keeps only T2's depth. RAIN has data only
			// at T1, so it is left out of the list.
			MakeBinFile().Process(XmlConfigurationTests.MakeMonitor(), logicals, filtered, T2.AddMinutes(1), T2.AddMinutes(-1));
			Assert.Equal(T2, Entity(filtered, "DEPTH").Data.Single().Timestamp);
			Assert.DoesNotContain(filtered.Cast<EntityData>(), e => e.Entity == "RAIN");
		}

		[Fact]
		public void TrimKeepsOnlyTheRecordsOfTimestampsInRange()
		{
			BinDat bindat = MakeBinFile();
			// Trim returns 1 and writes bin.fix, which holds only the T2 timestamp and its record.
			Assert.Equal(1, bindat.Trim(T2, T2.AddHours(1)));
			byte[] kept = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(bindat.BinFile), "bin.fix"));
			Assert.Equal(Stamp(T2).Concat(Data(0x500, 3, 2.5f)), kept);
		}

		[Fact]
		public void CsvExportIsReadBackByCsv()
		{
			ArrayList entities = MakeBinFile().Process(XmlConfigurationTests.MakeMonitor(), new Logicals(Path.Combine(Sys, "logicals.dat")));
			string file = Path.Combine(Path.GetTempPath(), "garvovan-data001.csv");
			Export.ToCSV(entities, file, new UnitsInformation(), ',', ".", true, false);

			// Reading the export back restores each entity's location, monitoring point,
			// timestamps and values.
			ArrayList read = new CSV(',').Read(file);
			Assert.Equal(2, read.Count);
			EntityData depth = Entity(read, "DEPTH");
			Assert.Equal("SITE1", depth.Location);
			Assert.Equal(1, depth.MonitoringPoint);
			Assert.Equal(new[] { T1, T2 }, depth.Data.Select(p => p.Timestamp));
			Assert.Equal(new[] { 1.5f, 2.5f }, depth.Data.Select(p => p.Value));
			Assert.Equal(0.04f, Entity(read, "RAIN").Data.Single().Value, 5);
		}
	}
}
