/*
 * Exercises core helpers: a hex round trip of a file, unit titles and factor conversions,
 * combo-box pair strings, which device types each series device accepts, how the weir and flume
 * enums line up with the installation type enum, and lookup of system variables.
 */
using System;
using System.IO;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Xunit;

namespace GARVOVAN.Tests
{
	public class CoreTests
	{
		[Fact]
		public void EncodedFileDecodesToTheSameBytes()
		{
			// The fixed temp folder is reused across runs, and the files in it are overwritten.
			string dir = Path.Combine(Path.GetTempPath(), "garvovan-encode");
			Directory.CreateDirectory(dir);
			string source = Path.Combine(dir, "source.bin");
			byte[] bytes = { 0x00, 0x3C, 0x7F, 0xA5, 0xFF };
			File.WriteAllBytes(source, bytes);

			string encoded;
			// Each byte becomes two uppercase hex digits, for example 0x3C becomes "3C". The
			// encoded file's path comes back through the out parameter.
			Assert.True(new ASCIIEncodeDecode().EncodeFile(source, out encoded));
			Assert.Equal("003C7FA5FF", File.ReadAllText(encoded));

			string decoded = Path.Combine(dir, "decoded.bin");
			Assert.True(new ASCIIEncodeDecode().DecodeFile(encoded, decoded));
			Assert.Equal(bytes, File.ReadAllBytes(decoded));
		}

		[Fact]
		public void DefaultUnitsGiveEachSlotItsTitle()
		{
			var units = new UnitsInformation();
			Assert.Equal("in", units.GetTitle(Units.In));
			Assert.Equal("MGD", units.GetTitle(Units.Quantity));
			Assert.Equal("F", units.GetTitle(Units.Temperature));
			// The value is formatted with two decimals after the label, followed by the title: 1.5
			// becomes "1.50 gpm".
			Assert.Equal("Flow: 1.50 gpm", units.GetValueString(Units.Gpm, "Flow", 1.5f));
			// "gpm" maps to the Quantity slot, not to Gpm, and an unknown title such as "psi"
			// gives None.
			Assert.Equal(Units.Quantity, UnitsInformation.GetUnits("gpm"));
			Assert.Equal(Units.None, UnitsInformation.GetUnits("psi"));
		}

		[Fact]
		public void FactorsConvertValuesAndBack()
		{
			var units = new UnitsInformation();
			units.Factors[(int)Units.Depth] = UnitsInformation.GetFactor("ft");
			// ApplyFactor converts stored inches to feet, so 24 becomes 2, and RemoveFactor
			// reverses the conversion.
			Assert.Equal(2f, units.ApplyFactor(24f, Units.Depth), 2);
			Assert.Equal(24f, units.RemoveFactor(2f, Units.Depth), 2);
			units.Factors[(int)Units.Temperature] = UnitsInformation.GetFactor("C");
			// The temperature conversion is not a pure factor: 212 F becomes 100 C, which needs an
			// offset as well as a scale.
			Assert.Equal(100f, units.ApplyFactor(212f, Units.Temperature), 3);
			Assert.Equal(212f, units.RemoveFactor(100f, Units.Temperature), 3);
			units.Factors[(int)Units.Time] = 60f;
			// With a factor of 60, ApplyFactor divides, so 120 becomes 2.
			Assert.Equal(2f, units.ApplyFactor(120f, Units.Time));
			Assert.Equal(5f, units.ApplyFactor(5f, Units.None));
			// A units number past the defined slots throws instead of returning a value.
			Assert.Throws<ArgumentOutOfRangeException>(() => units.ApplyFactor(1f, (Units)44));
		}

		[Fact]
		public void ComboBoxPairsFindDescriptionsAndValues()
		{
			// Pairs are separated by ';', and the value may follow a ',' or a '|'. Asking for
			// value 2, which no pair has, gives null.
			Assert.Equal("High", ComboBoxHelper.GetComboBoxPairsString("Low,0;High|1", 1));
			Assert.Null(ComboBoxHelper.GetComboBoxPairsString("Low,0;High,1", 2));
			// The description lookup ignores case, and a missing description gives -1. A value
			// that is not a number throws ApplicationException.
			Assert.Equal(1, ComboBoxHelper.GetComboBoxPairsValue("Low,0;High,1", "high"));
			Assert.Equal(-1, ComboBoxHelper.GetComboBoxPairsValue("Low,0;High,1", "Medium"));
			Assert.Throws<ApplicationException>(() => ComboBoxHelper.GetComboBoxPairsString("Low,x", 0));
			Assert.Equal("Flow Loss", ComboBoxHelper.FormatEnumType("FlowLoss"));
		}

		/// <summary>
		/// Each type is assigned in turn. The Type setter throws for a type the device does not
		/// accept, as the last assertion of the test below shows.
		/// </summary>
		static void Takes(Device device, params DeviceType[] types)
		{
			foreach (DeviceType type in types)
			{
				device.Type = type;
			}
		}

		[Fact]
		public void SeriesDeviceNamesAreTypesTheConfigurationDevicesTake()
		{
			// FormConfiguration.AddSeriesDevice sets these names on the devices it creates.
			Takes(new TritonPeak(), DeviceType.TritonPeak, DeviceType.EchoPeak);
			Takes(new TritonAvGated(), DeviceType.TritonAvGated, DeviceType.EchoAvGated);
			Takes(new TritonSurface(), DeviceType.TritonSurface, DeviceType.EchoSurface);
			Takes(new TritonSmartBat(), DeviceType.TritonSmartBat, DeviceType.EchoSmartBat);
			Takes(new TritonPeakSlimLine(), DeviceType.TritonPeakSlimLine, DeviceType.EchoPeakSlimLine);
			Takes(new TritonLongRangeDepth(), DeviceType.TritonLongRangeDepth, DeviceType.EchoLongRangeDepth);
			Takes(new TritonFlow(), DeviceType.TritonFlow, DeviceType.EchoFlow);
			Takes(new TritonFlowLoss(), DeviceType.TritonFlowLoss, DeviceType.EchoFlowLoss);
			Takes(new EchoAlarm(), DeviceType.TritonAlarms, DeviceType.EchoAlarms);
			Takes(new EchoDataDelivery(), DeviceType.TritonDataDelivery);
			Takes(new TritonAnalog(), DeviceType.TritonAnalog);
			Takes(new TritonClock(), DeviceType.TritonClock);
			Takes(new TritonXIO(), DeviceType.TritonXIO);
			Takes(new TritonInclinometer(), DeviceType.TritonInclinometer);
			Takes(new TritonSampler(), DeviceType.SamplerManager);
			Assert.NotEqual(DeviceType.TritonPeak, DeviceType.EchoPeak);
			Assert.ThrowsAny<Exception>(() => Takes(new TritonPeak(), DeviceType.TritonSurface));
		}

		[Fact]
		public void EveryWeirAndFlumeLiesInTheRangeTheInstallationEditorKeeps()
		{
			// Every WeirType and FlumeType value, cast to InstallationSpecificType, must fall
			// within that enum's weir or flume span, so the numbering of these enums must stay
			// aligned.
			foreach (WeirType weir in Enum.GetValues(typeof(WeirType)))
				Assert.InRange((InstallationSpecificType)weir, InstallationSpecificType.Weir_FourInchBottomSuppressed, InstallationSpecificType.Weir_TriangularSBV);
			foreach (FlumeType flume in Enum.GetValues(typeof(FlumeType)))
				Assert.InRange((InstallationSpecificType)flume, InstallationSpecificType.Flume_PPRectanglar, InstallationSpecificType.Flume_Adjustable);
		}

		[Fact]
		public void SystemVariablesReadEachValueByItsNumber()
		{
			// The buffer is a 4-byte offset followed by 62 floats. Variable n is read from 4 + 4n.
			byte[] data = new byte[4 + 62 * 4];
			BitConverter.GetBytes(2.5f).CopyTo(data, 4 + (int)SystemVariable.BatteryVoltage * 4);
			var variables = new SystemVariables(data, 4);
			Assert.Equal(2.5f, variables.GetSystemVariable(SystemVariable.BattVoltage));
			// BattVoltage and the case-insensitive name "batteryvoltage" both resolve to the
			// BatteryVoltage slot. Number 53 is refused even though the buffer holds 62 floats.
			Assert.Equal(2.5f, variables.GetSystemVariable("batteryvoltage"));
			Assert.Throws<ArgumentOutOfRangeException>(() => variables.GetSystemVariable(53));
		}
	}
}
