/*
 * Reads each sensor of a device twice against the MonitorFixture: once through a Procedures
 * reader, and once straight through Yapp with the same sensor and channel. The two results are
 * then compared, with the device's offsets added to the direct reading. The offsets are chosen so
 * that each adjustment comes out as a known sum. A last test checks which device types the
 * ultrasonic reader accepts.
 */
using System;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Procedures;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using Xunit;

namespace GARVOVAN.Tests
{
	/// <summary>
	/// The sensor readers of the Procedures assembly against the monitor stand-in over TCP loopback: each reader's
	/// results hold what the monitor reports for the sensor, with the device's offsets applied.
	/// The stand-in's readings drift slowly with its clock, hence the three-decimal comparisons.
	/// </summary>
	public class ProceduresTests : IClassFixture<MonitorFixture>
	{
		private readonly MonitorFixture monitor;

		public ProceduresTests(MonitorFixture monitor)
		{
			this.monitor = monitor;
		}

		[Fact]
		public void PeakComboReadersReportTheMonitorsReadings()
		{
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			Yapp yapp = conn.YappComm;
			TritonPeak peak = new TritonPeak { InstallationNumber = 3, PhysicalOffset = 1.5f, UltrasonicElectronicOffset = 0.25f, PressureElectronicOffset = 0.5f };

			ComboUpwardUltrasonicResults up = (ComboUpwardUltrasonicResults)new ComboReadUpwardUltrasonic(yapp, 0).Read(peak);
			ComboUpwardUltrasonicReading upReading = yapp.ReadComboUpwardUltrasonic(ComboSensor.UpwardUltrasonic1, peak.TemperatureSensor, 0, 0, 0, 0, peak.Channel);
			// The results carry the device's InstallationNumber as their monitoring point.
			Assert.Equal(3, up.MonitoringPoint);
			Assert.Equal(upReading.Quality, up.Quality);
			Assert.Equal(upReading.Depth, up.AverageDepth, 3);
			// The adjusted depth adds PhysicalOffset and UltrasonicElectronicOffset: 1.5 + 0.25 =
			// 1.75.
			Assert.Equal(upReading.Depth + 1.75f, up.AdjustedDepth, 3);

			ComboPressureResults pressure = (ComboPressureResults)new ComboReadPressure(yapp, 0, 10f).Read(peak);
			// Here the pressure electronic offset is added instead: 1.5 + 0.5 = 2.
			Assert.Equal(yapp.ReadComboPressure(ComboSensor.Pressure1, peak.Channel).Depth + 2f, pressure.AdjustedDepth, 3);

			ComboVelocityResults velocity = (ComboVelocityResults)new ComboReadVelocity(yapp, 0).Read(peak);
			Assert.Equal(yapp.ReadComboVelocity(ComboSensor.PeakVelocity1, peak.TemperatureSensor, 0, 0, 0, 0, 0, 0, 0, peak.Channel).Velocity, velocity.Velocity, 3);

			TemperatureResults temperature = (TemperatureResults)new ComboReadTemperature(yapp, 0).Read(peak);
			Assert.Equal(yapp.ReadComboTemperature(ComboSensor.Temperature1, peak.Channel), temperature.Temperature, 3);
			conn.HangUp();
		}

		[Fact]
		public void LongRangeDepthIsTheManholeDepthLessTheMonitorsRange()
		{
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			Yapp yapp = conn.YappComm;
			TritonLongRangeDepth lrd = new TritonLongRangeDepth { InstallationNumber = 1, PhysicalOffset = 2f, ElectronicOffset = 0.5f };

			LongRangeDepthResults results = (LongRangeDepthResults)new TritonReadLongRangeDepth(yapp, 0, 40f).Read(lrd);
			LongRangeDepthReading reading = yapp.ReadLongRangeDepth(ComboSensor.LongRangeDepth, lrd.TemperatureSensor, 0, 0, 0, 0, 0,
				SurchargeWhichMask.None, new float[5], lrd.Channel);
			Assert.Equal(reading.Quality, results.Quality);
			Assert.Equal(reading.Range, results.Range, 3);
			// The depth is the manhole depth less the range and the physical offset, plus the
			// electronic offset; a range of 10 gives 40 - 10 - 2 + 0.5 = 28.5.
			Assert.Equal(40f - reading.Range - 2f + 0.5f, results.Depth, 3);
			conn.HangUp();
		}

		[Fact]
		public void UltrasonicReaderTakesSurfaceAndSmartBatAndRefusesOtherCombos()
		{
			Connection conn = monitor.Connect(MonitorFixture.SerialNumber);
			ComboReadUltrasonic reader = new ComboReadUltrasonic(conn.YappComm, 0, 30f);

			Assert.NotNull(reader.Read(new TritonSurface()));
			Assert.NotNull(reader.Read(new TritonSmartBat()));
			// Assert.Throws requires exactly Exception, not a subtype, and after the refused read
			// Results is null.
			Assert.Throws<Exception>(() => reader.Read(new TritonPeak()));
			Assert.Null(reader.Results);
			conn.HangUp();
		}
	}
}
