namespace GARVOVAN.Profile.Utilities.Core
{
	using System;
	using System.Windows.Forms;
	using System.Threading;
	using System.Runtime.InteropServices;
    using System.IO;

	#region Namespace Level Enums

	#region enum InstallationType

	/// <summary>
	/// Types of installations.
	/// </summary>
    public enum InstallationType
	{
		/// <summary>
		/// No installation type yet chosen.
		/// </summary>
		None = 0,

		/// <summary>
		/// Pipe installation
		/// </summary>
		Pipe = 1,

		/// <summary>
		/// Flume installation
		/// </summary>
		Flume = 2,

		/// <summary>
		/// Weir installation
		/// </summary>
		Weir = 3,

		/// <summary>
		/// Stream installation
		/// </summary>
		Stream = 4,

		/// <summary>
		/// Rain installation
		/// </summary>
		Rain = 5,

		/// <summary>
		/// Composite installation
		/// </summary>
		Composite = 6,

		/// <summary>
		/// Pump Installation
		/// </summary>
		Pump = 7,

		/// <summary>
		/// Pseudo Installation
		/// </summary>
		Pseudo = 8,

		/// <summary>
		/// Unsupported
		/// </summary>
		Unsupported = 99,

		// Names the other parts read for the members above.
		IT_PIPE = Pipe,
		IT_FLUME = Flume,
		IT_WEIR = Weir,
		IT_STREAM = Stream,
		IT_RAIN = Rain,
		Primary = Pipe,
		Pipeline = Pipe,
		Detailed = Pipe,
		Circular = Pipe,
		Unknown = None,

		// Channel shapes and lookup table installations.
		Rectangular = 9,
		Area_Velocity = 10,
		Trapezoidal = 11,
		LookupTable = Stream,

		// The names under which the location list accepts the five installation kinds.
		TritonPlus = Pipe,
		Echo = Flume,
		Illuminator = Weir,
		FlowShark = Stream,
		RainAlert = Rain,
	}

	#endregion

	#region enum DeviceType

	/// <summary>
	/// DeviceType enum.
	/// </summary>
    public enum DeviceType
	{	
		/// <summary>
		/// Ultrasonic device type.
		/// </summary>
		Ultra = 1,

		/// <summary>
		/// Pressure device type.
		/// </summary>
		Pressure = 2,

		/// <summary>
		/// Rain gauge device type.
		/// </summary>
		RainGauge = 3,

		/// <summary>
		/// Samper device type.
		/// </summary>
		Sampler = 4,

		/// <summary>
		/// Velocity device type.
		/// </summary>
		Velocity = 5,

		/// <summary>
		/// Pump status device type.
		/// </summary>
		PumpStatus = 6,

		/// <summary>
		/// Alarm device type.
		/// </summary>
		Alarm = 7,

		/// <summary>
		/// Basic code device type.
		/// </summary>
		BasicCode = 8,

		/// <summary>
		/// External temperature device type.
		/// </summary>
		ExternalTemp = 9,

		/// <summary>
		/// Printer station device type.
		/// </summary>
		PrinterStation = 10,

		/// <summary>
		/// Velocity 1.30 device type.
		/// </summary>
		Vel130 = 11,

		/// <summary>
		/// Surcharge device type.
		/// </summary>
		Surcharge = 12,

		/// <summary>
		/// Magmeter device type.
		/// </summary>
		MagMeter = 13,

		/// <summary>
		/// Venturi device type.
		/// </summary>
		Venturi = 14,

		/// <summary>
		/// X5 sampler device type.
		/// </summary>
		X5Sampler = 15,

		/// <summary>
		/// X5 custom alarm device type.
		/// </summary>
		X5Custom = 16,

		/// <summary>
		/// Second ultrasonic sensor.
		/// </summary>
		Ultra2 = 17,

		/// <summary>
		/// Second Velocity 1.30 module.
		/// </summary>
		Vel130_2 = 18,

		/// <summary>
		/// X5 Event 1 alarm.
		/// </summary>
		X5Event1 = 19,

		/// <summary>
		/// X5 Event 2 alarm.
		/// </summary>
		X5Event2 = 20,

		/// <summary>
		/// X5 Event 3 alarm.
		/// </summary>
		X5Event3 = 21,

		/// <summary>
		/// X5 event 4 alarm.
		/// </summary>
		X5Event4 = 22,

		/// <summary>
		/// 2nd Pump Status.
		/// </summary>
		PumpStatus2 = 23,

		/// <summary>
		/// Analog: the Triton analog device, which XmlConfiguration's TritonAnalog sets under this
		/// name and the program reads as TritonAnalog.
		/// </summary>
		Analog = TritonAnalog,

		/// <summary>
		/// Pump.
		/// </summary>
		Pump = 25,

		/// <summary>
		/// X5 Custom 2.
		/// </summary>
		X5Custom2 = 26,

		/// <summary>
		/// X6 Event 1.
		/// </summary>
		X6Event1 = 100,

		/// <summary>
		/// X6 Flow 1.
		/// </summary>
		X6Flow1 = 101,

		/// <summary>
		/// X6 Flow 2.
		/// </summary>
		X6Flow2 = 102,

		/// <summary>
		/// X6 Connection 1.
		/// </summary>
		X6Flow3 = 103,

		/// <summary>
		/// X6 Phones.
		/// </summary>
		X6Phones = 104,

		/// <summary>
		/// X6 ReferenceFlow.
		/// </summary>
		X6Flow4 = 105,

		/// <summary>
		/// X6 Second Dp.
		/// </summary>
		X6Pressure2 = 106,

		/// <summary>
		/// X6 External Temperature.
		/// </summary>
		X6Temperature = 107,

		/// <summary>
		/// X6 Conductivity.
		/// </summary>
		X6Conductivity = 108,

		/// <summary>
		/// X6 Xwake.
		/// </summary>
		X6XWakeup = 109,

		/// <summary>
		/// X6 Remote 1.
		/// </summary>
		X6Remote1 = 110,

		/// <summary>
		/// X6 Diagnostic Mode.
		/// </summary>
		X6Diagnostics = 111,

		/// <summary>
		/// X6 Sampler
		/// </summary>
		X6Sampler = 112,

		/// <summary>
		/// X6 Event 2.
		/// </summary>
		X6Event2 = 129,

		/// <summary>
		/// X6 Event 3.
		/// </summary>
		X6Event3 = 130,

		/// <summary>
		/// X6 Event 4.
		/// </summary>
		X6Event4 = 131,

		/// <summary>
		/// X6 Event 5.
		/// </summary>
		X6Event5 = 132,

		/// <summary>
		/// X6 Event 6.
		/// </summary>
		X6Event6 = 133,

		/// <summary>
		/// X6 Event 7.
		/// </summary>
		X6Event7 = 134,

		/// <summary>
		/// X6 Event 8.
		/// </summary>
		X6Event8 = 135,

		/// <summary>
		/// X6 Event 9.
		/// </summary>
		X6Event9 = 136,

		/// <summary>
		/// X6 Event 10.
		/// </summary>
		X6Event10 = 137,

		/// <summary>
		/// X6 Event 11.
		/// </summary>
		X6Event11 = 138,

		/// <summary>
		/// X6 Event 12.
		/// </summary>
		X6Event12 = 139,

		/// <summary>
		/// X6 Event 13.
		/// </summary>
		X6Event13 = 140,

		/// <summary>
		/// X6 Event 14.
		/// </summary>
		X6Event14 = 141,

		/// <summary>
		/// X6 Event 15.
		/// </summary>
		X6Event15 = 142,

		/// <summary>
		/// X6 Event 16.
		/// </summary>
		X6Event16 = 143,

		/// <summary>
		/// X6 Remote 2.
		/// </summary>
		X6Remote2 = 144,

		/// <summary>
		/// X6 Remote 3.
		/// </summary>
		X6Remote3 = 145,

		/// <summary>
		/// X6 Remote 4.
		/// </summary>
		X6Remote4 = 146,

		/// <summary>
		/// X6 Control Output.
		/// </summary>
		X6AnalogOut1 = 147,

		/// <summary>
		/// X6 Pressure 2.
		/// </summary>
		X6Pressure = 148,

		/// <summary>
		/// X6 LCD.
		/// </summary>
		X6LCD = 149,

		/// <summary>
		/// X6 Velocity 2.
		/// </summary>
		X6Velocity2 = 150,

		/// <summary>
		/// X6 Analog In 1.
		/// </summary>
		X6AnalogIn1 = 151,

		/// <summary>
		/// X6 Digital In 1.
		/// </summary>
		X6Digital1 = 153,

		/// <summary>
		/// X6 Digital In 2.
		/// </summary>
		X6Digital2 = 154,

		/// <summary>
		/// X6 Pumps.
		/// </summary>
		X6Pumps = 155,

		/// <summary>
		/// X6 Ultrasonic.
		/// </summary>
		X6Ultra1 = 156,

		/// <summary>
		/// X6 Surcharge.
		/// </summary>
		X6Surcharge = 157,

		/// <summary>
		/// X6 Second Ultrasonic.
		/// </summary>
		X6Ultra2 = 158,

		/// <summary>
		/// X6 Rain Gauge.
		/// </summary>
		X6RainGauge = 159,

		/// <summary>
		/// X6 Custom 1.
		/// </summary>
		X6Custom1 = 160,

		/// <summary>
		/// X6 Custom 2.
		/// </summary>
		X6Custom2 = 161,

		/// <summary>
		/// X6 Velocity.
		/// </summary>
		X6Velocity1 = 162,

		/// <summary>
		/// X6 Analog Control 2.
		/// </summary>
		X6AnalogOut2 = 163,

		/// <summary>
		/// X6 Analog In 2.
		/// </summary>
		X6AnalogIn2 = 164,

		/// <summary>
		/// X6 Analog In 3.
		/// </summary>
		X6AnalogIn3 = 165,

		/// <summary>
		/// X6 Analog In 4.
		/// </summary>
		X6AnalogIn4 = 166,

		/// <summary>
		/// X6 Analog In 5.
		/// </summary>
		X6AnalogIn5 = 167,

		/// <summary>
		/// X6 Analog In 6.
		/// </summary>
		X6AnalogIn6 = 168,

		/// <summary>
		/// X6 Smart Battery 1.
		/// </summary>
		X6SmartBat = 169,

		/// <summary>
		/// X6 Analog In 7.
		/// </summary>
		X6AnalogIn7 = 170,

		/// <summary>
		/// X6 Analog In 8.
		/// </summary>
		X6AnalogIn8 = 171,

		/// <summary>
		/// X6 Analog In 9.
		/// </summary>
		X6AnalogIn9 = 172,

		/// <summary>
		/// X6 Analog In 10.
		/// </summary>
		X6AnalogIn10 = 173,

		/// <summary>
		/// X6 Analog In 11.
		/// </summary>
		X6AnalogIn11 = 174,

		/// <summary>
		/// X6 Analog In 12.
		/// </summary>
		X6AnalogIn12 = 175,

		/// <summary>
		/// X6 Smart Battery 2.
		/// </summary>
		X6SmartBat2 = 176,

		/// <summary>
		/// X6 Surcharge Smart Battery.
		/// </summary>
		X6SurchargeSmartBat = 177,

		/// <summary>
		/// X6 SCADA Interface.
		/// </summary>
		X6ScadaInterface = 178,

		/// <summary>
		/// X6 Pump LCD.
		/// </summary>
		X6PumpLCD = 179,

		/// <summary>
		/// MLI Pressure.
		/// </summary>
		DeviceMLI = 180,

		/// <summary>
		/// V3 MLI.
		/// </summary>
		MLIv3 = 182,

		/// <summary>
		/// V4 MLI.
		/// </summary>
		MLIv4 = 183,

		/// <summary>
		/// V4 Second MLI.
		/// </summary>
		MLIv4_2 = 184,

        /// <summary>
        /// Peak Combo 1;
        /// </summary>
        PeakCombo1 = 232,

        /// <summary>
        /// AV Gated 1;
        /// </summary>
        AVGated1 = 233,

        /// <summary>
        /// Surface Combo 1;
        /// </summary>
        SurfaceCombo1 = 234,

        /// <summary>
        /// Triton Smart Battery 1;
        /// </summary>
        TritonSmartBat1 = 235,

        /// <summary>
        /// Cellular Modem
        /// </summary>
        Modem = 236,

        /// <summary>
        /// Peak Combo 2;
        /// </summary>
        PeakCombo2 = 237,

        /// <summary>
        /// AV Gated 2;
        /// </summary>
        AVGated2 = 238,

        /// <summary>
        /// Surface Combo 2;
        /// </summary>
        SurfaceCombo2 = 239,

        /// <summary>
        /// Triton Smart Battery 2;
        /// </summary>
        TritonSmartBat2 = 240,

        /// <summary>
        /// Peak SL-I
        /// </summary>
        PeakSL1 = 241,

        /// <summary>
        /// Peak SL-II
        /// </summary>
        PeakSL2 = 242,

        /// <summary>
        /// Data Delivery
        /// </summary>
        DataDelivery = 243,

        /// <summary>
        /// FTP Diagnostics
        /// </summary>
        FtpDiagnostics = 244,

        /// <summary>
        /// Triton Analog
        /// </summary>
        TritonAnalog = 245,

        /// <summary>
        /// Clock
        /// </summary>
        Clock = 246,

        /// <summary>
        /// XIO
        /// </summary>
        XIO = 247,

        /// <summary>
        /// Notification
        /// </summary>
        Notification = 248,

        /// <summary>
        /// Long Range Depth 1
        /// </summary>
        LongRangeDepth1 = 249,

        /// <summary>
        /// Long Range Depth 2
        /// </summary>
        LongRangeDepth2 = 250,

        /// <summary>
        /// Echo Rain
        /// </summary>
        EchoRain = 251,

        /// <summary>
        /// Echo Advanced Control
        /// </summary>
        EchoAdvanced = 252,

        /// <summary>
        /// Echo Data Delivery
        /// </summary>
        EchoDataDelivery = 253,

        /// <summary>
        /// Echo Clock
        /// </summary>
        EchoClock = 254,

        /// <summary>
        /// Echo Alarm
        /// <para>Alarm Channel 1 in some versions of the documentation.</para>
        /// </summary>
        EchoAlarm = 255,

        /// <summary>
        /// Echo Alarm Channel 1
        /// </summary>
        EchoAlarm1 = 255,

        /// <summary>
        /// Echo Alarm
        /// <para>Alarm Channel 2 in some versions of the documentation.</para>
        /// </summary>
        EchoAlarm2 = 256,

        /// <summary>
        /// Inclinometer
        /// </summary>
        Inclinometer = 257,

        /// <summary>
        /// Flow Loss 1
        /// </summary>
        FlowLoss1 = 258,

        /// <summary>
        /// Flow Loss 2
        /// </summary>
        FlowLoss2 = 259,

        /// <summary>
        /// Echo Battery
        /// </summary>
        EchoBattery = 10000,

        /// <summary>
        /// Echo Temperature
        /// </summary>
        EchoTemperature = 10001,

        /// <summary>
        /// Echo Notification
        /// </summary>
        EchoNotification = 10002,

        /// <summary>
        /// Echo Modem
        /// </summary>
        EchoModem = 10003,

        // Names the other parts read for the members above: each one is the same device.
        TritonPeak = PeakCombo1,
        EchoPeak = PeakCombo2,
        TritonAvGated = AVGated1,
        EchoAvGated = AVGated2,
        TritonSurface = SurfaceCombo1,
        EchoSurface = SurfaceCombo2,
        EchoBasic = SurfaceCombo2,
        TritonSmartBat = TritonSmartBat1,
        EchoSmartBat = TritonSmartBat2,
        TritonPeakSlimLine = PeakSL1,
        EchoPeakSlimLine = PeakSL2,
        TritonLongRangeDepth = LongRangeDepth1,
        EchoLongRangeDepth = LongRangeDepth2,
        EchoLongRangeDepth2 = LongRangeDepth2,
        TritonFlowLoss = FlowLoss1,
        EchoFlowLoss = FlowLoss2,
        TritonAlarms = EchoAlarm1,
        EchoAlarms = EchoAlarm2,
        EchoAlarmRainGauge = EchoAlarm2,
        EchoAlarmRev2 = EchoAlarm2,
        EchoLongRangeDepthAlarm = EchoAlarm1,
        TritonDataDelivery = EchoDataDelivery,
        TritonClock = Clock,
        X0271 = EchoClock,
        TritonXIO = XIO,
        TritonExpanderIO = XIO,
        Device8kNativeXIO = XIO,
        TritonInclinometer = Inclinometer,
        TritonModem = EchoModem,
        TritonPlusAnalog = TritonAnalog,
        AnalogIn = TritonAnalog,
        AnalogInput = Analog,
        Battery = EchoBattery,
        EchoBatteryVoltage = EchoBattery,
        Rain = RainGauge,
        SamplerManager = Sampler,
        AutoSampler = Sampler,
        FTPDiag = FtpDiagnostics,
        TRITON_MLI = DeviceMLI,
        DeprecatedMLI = DeviceMLI,
        UltrasonicDepth = Ultra,
        UltrasonicSmall = Ultra,
        UltrasonicDepth2 = Ultra2,
        DPressure = Pressure,
        PressureSmall = Pressure,
        Pressure6k = X6Pressure,
        RainMini = RainGauge,
        VelocityMini = Velocity,

        // The types that the XmlConfiguration devices set (TritonPeak, TritonAvGated, ...).
        DepthVelocityAndPressure = PeakCombo1,
        ReferenceIntegrator = PeakCombo2,
        DT_TRITON_AVG_COMBO = AVGated1,
        DT_TRITON_SB_COMBO = AVGated2,
        DT_TRITON_SURFACE_COMBO = SurfaceCombo1,
        DT_TRITON_SURFACE_SB_COMBO = SurfaceCombo2,
        DT_TRITON_SMART_BAT_COMBO = TritonSmartBat1,
        DT_TRITON_SMART_BAT_SB_COMBO = TritonSmartBat2,
        PeakSlimLine = PeakSL1,
        DepthSensor = LongRangeDepth1,

        // Channel 1 and channel 2 names of the combination sensors.
        PeakCombo = PeakCombo2,
        PeakPlusV4 = PeakCombo1,
        PeakPlusV3 = PeakCombo2,
        TritonPeakAv = PeakCombo2,
        TritonPeak_1 = PeakCombo1,
        TritonPeak_2 = PeakCombo2,
        TritonPlusPortable = PeakCombo1,
        TritonPlusPortableAdvanced = PeakCombo2,
        UltrasonicCombo1 = PeakCombo1,
        UltrasonicCombo2 = PeakCombo2,
        ProfilerCombo = AVGated2,
        ProfilerCombo1 = AVGated1,
        ProfilerCombo2 = AVGated2,
        ProflexSmart = AVGated1,
        ProflexV3 = AVGated2,
        TritonAvGatedAv = AVGated2,
        TritonAvGated_1 = AVGated1,
        TritonAvGated_2 = AVGated2,
        AvFlowStation = AVGated1,
        AvMonitor = AVGated2,
        SurfaceCombo = SurfaceCombo2,
        SurfacePlus = SurfaceCombo1,
        SurfaceV3 = SurfaceCombo2,
        SurfaceVelocityCombo1 = SurfaceCombo1,
        SurfaceVelocityCombo2 = SurfaceCombo2,
        TritonSurfaceAv = SurfaceCombo2,
        TritonAdvancedSurface_1 = SurfaceCombo1,
        TritonAdvancedSurface_2 = SurfaceCombo2,
        TritonPlusSurface = SurfaceCombo1,
        TritonPlusOpenChannel = SurfaceCombo2,
        SmartDepthCombo = TritonSmartBat2,
        SmartDepthCombo1 = TritonSmartBat1,
        SmartDepthCombo2 = TritonSmartBat2,
        SmartDepthV2 = TritonSmartBat1,
        SmartDepthV1 = TritonSmartBat2,
        TritonSmartBatAv = TritonSmartBat2,
        Triton_SmartBat_1 = TritonSmartBat1,
        Triton_SmartBat_2 = TritonSmartBat2,
        Ultrasonic1 = TritonSmartBat1,
        Ultrasonic2 = TritonSmartBat2,
        PeakComboSL = PeakSL2,
        PeakComboSL1 = PeakSL1,
        PeakPlusV4SL = PeakSL1,
        PeakPlusV3SL = PeakSL2,
        TritonPeakSlimLineAv = PeakSL2,
        TritonPeakSlimLine_1 = PeakSL1,
        TritonPeakSlimLine_2 = PeakSL2,
        TritonPlusFlowmeter = PeakSL1,
        TritonPlusFlowmeterOpenCloseChannel = PeakSL2,
        UltrasonicSLCombo1 = PeakSL1,
        UltrasonicSLCombo2 = PeakSL2,
        LongRange = LongRangeDepth1,
        LongRangeDepth = LongRangeDepth1,
        LongRangeDepth_1 = LongRangeDepth1,
        LongRangeDepth_2 = LongRangeDepth2,
        Surcharge8kDepth = LongRangeDepth2,
        Radar = LongRangeDepth1,
        Device8kNativeRadar = LongRangeDepth2,
        SurchargeCombo1 = LongRangeDepth1,
        SurchargeCombo2 = LongRangeDepth2,
        FlowLoss = FlowLoss1,
        Limit = FlowLoss2,
        TritonFlowLossSilt = FlowLoss1,
        TritonFlowLossSiltB = FlowLoss2,
        PROFILER_VELOCITY_PEAK_2 = PeakCombo2,
        PROFILER_VELOCITY_AV_2 = AVGated2,
        PROFILER_VELOCITY_SURFACE_2 = SurfaceCombo2,
        ProfilerFlow = FlowLoss1,
        Average = FlowLoss2,

        // Flow devices: XmlConfiguration's TritonFlow takes Flow and Flow + 1.
        Flow = 260,
        FlowShark = 261,
        TritonFlow = Flow,
        EchoFlow = FlowShark,
        FlowInput1 = Flow,
        FlowInput2 = FlowShark,
        TritonUltrasonicFlow = Flow,
        TritonUltrasonicFlowB = FlowShark,
        TritonFlow3 = 262,
        TritonFlow4 = 263,

        // Types that no member above stands for.
        TRITON_XRF_MLI = 181,
        DeprecatedMLI2 = TRITON_XRF_MLI,
        TritonCombo = 300,
        // The flow devices whose editor ViewDevice hands the point's devices and installation.
        TritonEchoZoom = Flow,
        ComboSensor1 = FlowShark,
        FTPOperations = 303,
        Echo = 306,
        EchoPlus = 307,
        EchoLite = 308,
        MiniTriton = 309,
        DepthInch = 310,
        DepthInchUltrasonic = 311,
        DepthFeet = 312,
        DepthFeetUltrasonic = 313,
        DepthFeet0 = 314,
        DepthFeet0Ultrasonic = 315,
        DepthMm = 316,
        DepthMmUltrasonic = 317,
        Manhole = 318,
        ManholeEz = 319,
        ShortRange = 320,
        ShortRangeUltrasonic = 321,
        doFlash = 322,
        doLatch = 323,
        UpwardsUltrasonic1 = 324,
        UpwardsUltrasonic2 = 325,
        UpwardVelocity1 = 326,
        UpwardVelocity2 = 327,
        UltrasonicMini = 328,
        PressureMini = 329,
        VelocityStandalone = 330,
        PPressure = 331,
        DIntPressure = 332,
        PNRIntPressure = 333,
        PNRPressure = 334,
        P8LIntPressure = 335,
        P8LPressure = 336,
        P10LIntPressure = 337,
        P12LIntPressure = 338,
        P12LPressure = 339,
        ImpeReader = 340,
        ExciterRT = 341,
        HOAImpellerExciter = 342,
        SamplerReader = 343,
        MonProc1 = 344,
        MonProc2 = 345,
        MonProc3 = 346,
        MonProc4 = 347,
        MonProc5 = 348,
        MonProc6 = 349,
        ExcProc1 = 350,
        ExcProc2 = 351,
        ExcProc3 = 352,
        ExcProc4 = 353,
        ExcProc5 = 354,
        ExcProc6 = 355,
        Accumulator = 356,
    }

	#endregion

	#region enum AnalogInputType

	/// <summary>
	/// Types of analog input devices.
	/// </summary>
    public enum AnalogInputType
	{
		/// <summary>
		/// Analog type analog channel
		/// </summary>
		Analog = 0,
		/// <summary>
		/// Depth type analog channel
		/// </summary>
		Depth = 1,
		/// <summary>
		/// Velocity type analog channel
		/// </summary>
		Velocity = 2,
		/// <summary>
		/// Quantity type analog channel
		/// </summary>
		Quantity = 3,
		/// <summary>
		/// Temperature type analog channel
		/// </summary>
		Temperature = 4,
		/// <summary>
		/// pH type analog channel
		/// </summary>
		pH = 5,

		Flow = Quantity,
		TotalizerRelay = 6,
		UnitsPerCount = 7,
	}

	#endregion

	#region enum DepthDeviceType

	/// <summary>
	/// Types of depth devices which may be used for velocity measurements.
	/// </summary>
    public enum DepthDeviceType
	{
		/// <summary>
		/// Monitor type.
		/// </summary>
		UpwardCh1	= 0,
		/// <summary>
		/// Monitor type.
		/// </summary>
		UpwardCh2	= 1,
		/// <summary>
		/// Monitor type.
		/// </summary>
		LongRangeCh1 = 2,
		/// <summary>
		/// Monitor type.
		/// </summary>
		LongRangeCh2 = 3,
		/// <summary>
		/// Monitor type.
		/// </summary>
		UltrasonicCh1 = 4,
		/// <summary>
		/// Monitor type.
		/// </summary>
		UltrasonicCh2 = 5,
		/// <summary>
		/// Monitor type.
		/// </summary>
		PressureCh1= 6,
		/// <summary>
		/// Monitor type.
		/// </summary>
		PressureCh2= 7,
		/// <summary>
		/// Monitor type.
		/// </summary>
		Auto = 100
	}

	#endregion

	#region enum ComboSensor

	/// <summary>
	/// Types of combo sensors - used in the combo services.
	/// </summary>
    public enum ComboSensor
	{
		/// <summary>
		/// UpwardUltrasonic1 type sensor.
		/// </summary>
		UpwardUltrasonic1 = 0,
		/// <summary>
		/// UpwardUltrasonic2 type sensor.
		/// </summary>
		UpwardUltrasonic2 = 1,
		/// <summary>
		/// Ultrasonic3 type sensor.
		/// </summary>
		Ultrasonic3 = 2,
		/// <summary>
		/// PeakVelocity1 type sensor.
		/// </summary>
		PeakVelocity1 = 10 + 6,
		/// <summary>
		/// VelocityProfiler2 type sensor.
		/// </summary>
		VelocityProfiler2 = 10 + 7,
		/// <summary>
		/// PeakVelocity3 type sensor.
		/// </summary>
		PeakVelocity3 = 10 + 8,
		/// <summary>
		/// Pressure1 type sensor.
		/// </summary>
		Pressure1 = 20 + 12,
		/// <summary>
		/// Pressure2 type sensor.
		/// </summary>
		Pressure2 = 20 + 13,
		/// <summary>
		/// Pressure3 type sensor.
		/// </summary>
		Pressure3 = 20 + 14,
		/// <summary>
		/// DownwardVelocity3 type sensor.
		/// </summary>
		DownwardVelocity3 = 33 + 17,
		/// <summary>
		/// Temperature1 type sensor.
		/// </summary>
		Temperature1 = 52 + 12,
		/// <summary>
		/// Temperature2 type sensor.
		/// </summary>
		Temperature2 = 52 + 13,
		/// <summary>
		/// Temperature3 type sensor.
		/// </summary>
		Temperature3 = 52 + 14,
		/// <summary>
		/// LongRangeDepth sensor.
		/// </summary>
		LongRangeDepth = 54 + 16,
		/// <summary>
		/// LongRangeTemperature sensor.
		/// </summary>
		LongRangeTemperature = 54 + 17,
		/// <summary>
		/// LongRangeCapacitance sensor.
		/// </summary>
		LongRangeCapacitance = 54 + 18,

		Upward = UpwardUltrasonic1,
		Ultrasonic = Ultrasonic3,
		Velocity = PeakVelocity1,
		LongRange = LongRangeDepth,

		// Sensor kinds of the combination sensor forms.
		Combo = 100,
		CbShallow = 101,
		DopCombo = 102,
		IQ = 103,
		Surface = 104,
		Combo3SensorCombined = 105,
	}

	#endregion

	#region enum ComboWhichTemperature

	/// <summary>
	/// Types of combo temperatures - used in the combo services.
	/// </summary>
    public enum ComboWhichTemperature
	{
		/// <summary>
		/// Monitor type.
		/// </summary>
		Monitor = 0,
		/// <summary>
		/// Channel1 type sensor.
		/// </summary>
		Channel1 = 1,
		/// <summary>
		/// Channel2 type sensor.
		/// </summary>
		Channel2 = 2,
		/// <summary>
		/// Combo1 type sensor.
		/// </summary>
		Combo1 = 3,
		/// <summary>
		/// Combo2 type sensor.
		/// </summary>
		Combo2 = 4,
		/// <summary>
		/// Combo3 type sensor.
		/// </summary>
		Combo3 = 5,

		ServerTemp = Monitor,
		None = 6,
		BySensorPhysical = 7,
	}

	#endregion

	#region enum LongRangeWhichTemperature

	/// <summary>
	/// Types of combo temperatures - used in the combo services.
	/// </summary>
    public enum LongRangeWhichTemperature
	{
		/// <summary>
		/// Compensated type.
		/// </summary>
		Compensated = 0,
		/// <summary>
		/// Sensor type.
		/// </summary>
		Sensor = 1,
		/// <summary>
		/// Targeted sensor.
		/// </summary>
		Targeted = 2,

		Embedded = Sensor,
		Unknown = 3,
	}

	#endregion

	#region enum FlowDeviceDepthType

	/// <summary>
	/// FlowDeviceDepthType enum.
	/// </summary>
    public enum FlowDeviceDepthType
	{
		/// <summary>
		/// Ultrasonic 1
		/// </summary>
		Ultrasonic1 = 0,

		/// <summary>
		/// Ultrasonic 2
		/// </summary>
		Ultrasonic2,

		/// <summary>
		/// Pressure 1
		/// </summary>
		Pressure1,

		/// <summary>
		/// Pressure 2
		/// </summary>
		Pressure2,

		/// <summary>
		/// Dp A 1
		/// </summary>
		DepthA1,

		/// <summary>
		/// Smart Depth 1
		/// </summary>
		SmartDepth1 = 16,

		/// <summary>
		/// Unidepth 1
		/// </summary>
		Unidepth1 = 18,

		/// <summary>
		/// Unidepth 2
		/// </summary>
		Unidepth2,

		Ultra1 = Ultrasonic1,
		Ultra2 = Ultrasonic2,
		CHANNEL_1_UPWARD_DEPTH = Ultrasonic1,
		CHANNEL_2_UPWARD_DEPTH = Ultrasonic2,
		CHANNEL_1_PRESSURE_DEPTH = Pressure1,
		CHANNEL_2_PRESSURE_DEPTH = Pressure2,
	}

	#endregion

	#region enum FlowDeviceVelocityType

	/// <summary>
	/// FlowDeviceVelocityType enum.
	/// </summary>
    public enum FlowDeviceVelocityType
	{
		/// <summary>
		/// Velocity 1
		/// </summary>
		Velocity1 = 0,

		/// <summary>
		/// Velocity 2
		/// </summary>
		Velocity2,

		/// <summary>
		/// Vel A 1
		/// </summary>
		VelA1,

		/// <summary>
		/// Raw Velocity 1
		/// </summary>
		RawVelocity1 = 14,

		/// <summary>
		/// Raw Velocity 2
		/// </summary>
		RawVelocity2,

		PeakVelocity1 = Velocity1,
		PeakVelocity2 = Velocity2,
		CHANNEL_1_VELOCITY = Velocity1,
		CHANNEL_2_VELOCITY = Velocity2,
	}

	#endregion

	#region enum FlowDeviceFlowType

	/// <summary>
	/// FlowDeviceFlowType enum.
	/// </summary>
    public enum FlowDeviceFlowType
	{
		/// <summary>
		/// Q Continuity
		/// </summary>
		QContinuity = 2,

		/// <summary>
		/// Q PS Fill
		/// </summary>
		QPSFill,

		/// <summary>
		/// Q PS Run
		/// </summary>
		QPSRun,

		/// <summary>
		/// Q Lookup
		/// </summary>
		QLookup = 18,

		Intersection = QContinuity,
	}

	#endregion

	#region enum DeviceEnable

	/// <summary>
	/// DeviceEnable enum.
	/// </summary>
    public enum DeviceEnable
	{
		/// <summary>
		/// Velocity
		/// </summary>
		Velocity = 1,

		/// <summary>
		/// Ultrasonic
		/// </summary>
		Ultrasonic = 1 << 1,

		/// <summary>
		/// Pressure
		/// </summary>
		Pressure = 1 << 2,

		/// <summary>
		/// IS Ultrasonic
		/// </summary>
		ISUltrasonic = 1 << 3,

		/// <summary>
		/// ENS
		/// </summary>
		ENS = 1 << 4,

		/// <summary>
		/// Rain Processing
		/// </summary>
		RainProcessing = 1 << 5,

		/// <summary>
		/// Discrete In
		/// </summary>
		DiscreteIn = 1 << 6,

		/// <summary>
		/// Velocity Pipe Curve
		/// </summary>
		VelocityPipeCurve = 1 << 7,

		/// <summary>
		/// Auto Pressure Calibration
		/// </summary>
		AutoPressureCalibration = 1 << 8,

		/// <summary>
		/// Analog In 1
		/// </summary>
		AnalogIn1 = 1 << 9,

		/// <summary>
		/// Analog In 2
		/// </summary>
		AnalogIn2 = 1 << 10,

		/// <summary>
		/// Analog Out 1
		/// </summary>
		AnalogOut1 = 1 << 11,

		/// <summary>
		/// Analog Out 2
		/// </summary>
		AnalogOut2 = 1 << 12,

		/// <summary>
		/// Low Flow Alarm
		/// </summary>
		LowFlowAlarm = 1 << 13
	}

	#endregion

	#region enum PipeType

	/// <summary>
	/// PipeType enum.
	/// </summary>
    public enum PipeType
	{
		/// <summary>
		/// Circular
		/// </summary>
		Circular = 200,

		/// <summary>
		/// Rectangular
		/// </summary>
		Rectangular,

		/// <summary>
		/// Elliptical
		/// </summary>
		Elliptical,

		/// <summary>
		/// Standard Egg
		/// </summary>
		StandardEgg,

		/// <summary>
		/// One by three fourths oval
		/// </summary>
		OneByThreeFourthsOval,

		/// <summary>
		/// Ovoid
		/// </summary>
		Ovoid,

		/// <summary>
		/// Standard Horseshoe
		/// </summary>
		StandardHorseshoe,

		/// <summary>
		/// Modified Horseshoe 1
		/// </summary>
		ModifiedHorseshoeI,

		/// <summary>
		/// Modified Horseshoe 2 
		/// </summary>
		ModifiedHorseshoeII,

		/// <summary>
		/// Semielliptical
		/// </summary>
		Semielliptical,

		/// <summary>
		/// Basket Handle
		/// </summary>
		BasketHandle,

		/// <summary>
		/// Non-standard
		/// </summary>
		NonStandard,

		/// <summary>
		/// Manual Entry
		/// </summary>
		ManualEntry,

		/// <summary>
		/// Lookup
		/// </summary>
		Lookup,

		// Names the other parts read for the members above.
		Circle = Circular,
		PT_CIRCULAR = Circular,
		Pipe_EggShapedStandard = StandardEgg,
		Pipe_OneByStandard = OneByThreeFourthsOval,
		Pipe_HorseShoeStandard = StandardHorseshoe,
		Pipe_HorseShoeModified_I = ModifiedHorseshoeI,
		Pipe_HorseShoeModified_II = ModifiedHorseshoeII,
		Pipe_BasketHandle = BasketHandle,
		Egg2DW = StandardEgg,

		// Shapes of CreatePipeTable and the pipe editor.
		Pipe_FlatBottom = 214,
		Pipe_GARVOVANFlatBottom,
		Pipe_TriangularSquareUp,
		Pipe_TriangularRoundUp,
		EggHJ,
		Egg1DC55,
		Egg1DC55flow,
		Egg1DC53flow,
		Arch18incline,
		Egg1DC54,
		Egg1DTO,
		BoxCulvert,
		BurnsWells,
		SpecialStructre,
	}

	#endregion

	#region enum InstallationSpecificType

	/// <summary>
	/// InstallationSpecificType enum.
	/// </summary>
    public enum InstallationSpecificType
	{
		/// <summary>
		/// No installation
		/// </summary>
		None = 0,

		/// <summary>
		/// Circular
		/// </summary>
		PipeCircular = PipeType.Circular,

		/// <summary>
		/// Rectangular
		/// </summary>
		PipeRectangular = PipeType.Rectangular,

		/// <summary>
		/// Elliptical
		/// </summary>
		PipeElliptical = PipeType.Elliptical,

		/// <summary>
		/// StandardEgg
		/// </summary>
		PipeStandardEgg = PipeType.StandardEgg,

		/// <summary>
		/// OneByThreeFourthsOval
		/// </summary>
		PipeOneByThreeFourthsOval = PipeType.OneByThreeFourthsOval,

		/// <summary>
		/// Ovoid
		/// </summary>
		PipeOvoid = PipeType.Ovoid,

		/// <summary>
		/// StandardHorseshoe
		/// </summary>
		PipeStandardHorseshoe = PipeType.StandardHorseshoe,

		/// <summary>
		/// ModifiedHorseshoeI
		/// </summary>
		PipeModifiedHorseshoeI = PipeType.ModifiedHorseshoeI,

		/// <summary>
		/// ModifiedHorseshoeII
		/// </summary>
		PipeModifiedHorseshoeII = PipeType.ModifiedHorseshoeII,

		/// <summary>
		/// Semielliptical
		/// </summary>
		PipeSemielliptical = PipeType.Semielliptical,

		/// <summary>
		/// BasketHandle
		/// </summary>
		PipeBasketHandle = PipeType.BasketHandle,

		/// <summary>
		/// NonStandard
		/// </summary>
		PipeNonStandard = PipeType.NonStandard,

		/// <summary>
		/// ManualEntry
		/// </summary>
		PipeManualEntry = PipeType.ManualEntry,

		/// <summary>
		/// Lookup
		/// </summary>
		PipeLookup = PipeType.Lookup,

		/// <summary>
		/// RectangularSuppressed
		/// </summary>
		WeirRectangularSuppressed = 300,

		/// <summary>
		/// RectangularWithEndContractions
		/// </summary>
		WeirRectangularWithEndContractions,

		/// <summary>
		/// Cipolletti
		/// </summary>
		WeirCipolletti,

		/// <summary>
		/// VNotch22pt5Degree
		/// </summary>
		WeirVNotch22pt5Degree,

		/// <summary>
		/// VNotch30Degree
		/// </summary>
		WeirVNotch30Degree,

		/// <summary>
		/// VNotch45Degree
		/// </summary>
		WeirVNotch45Degree,

		/// <summary>
		/// VNotch60Degree
		/// </summary>
		WeirVNotch60Degree,

		/// <summary>
		/// VNotch90Degree
		/// </summary>
		WeirVNotch90Degree,

		/// <summary>
		/// VNotch120Degree
		/// </summary>
		WeirVNotch120Degree,

		/// <summary>
		/// Weir Rectangular Suppressed Constant K
		/// </summary>
		WeirRectangularSuppressedConstantK,

		/// <summary>
		/// Weir Rectangular Contracted Constant K
		/// </summary>
		WeirRectangularContractedConstantK,

		/// <summary>
		/// Weir Trapezoidal Constant K
		/// </summary>
		WeirTrapezoidalConstantK,

		/// <summary>
		/// ParshallFlume1Inch
		/// </summary>
		ParshallFlume1Inch = FlumeType.ParshallFlume1Inch,

		/// <summary>
		/// ParshallFlume2Inch
		/// </summary>
		ParshallFlume2Inch = FlumeType.ParshallFlume2Inch,

		/// <summary>
		/// ParshallFlume3Inch
		/// </summary>
		ParshallFlume3Inch = FlumeType.ParshallFlume3Inch,

		/// <summary>
		/// ParshallFlume6Inch
		/// </summary>
		ParshallFlume6Inch = FlumeType.ParshallFlume6Inch,

		/// <summary>
		/// ParshallFlume9Inch
		/// </summary>
		ParshallFlume9Inch = FlumeType.ParshallFlume9Inch,

		/// <summary>
		/// ParshallFlume1To8Ft
		/// </summary>
		ParshallFlume1To8Ft = FlumeType.ParshallFlume1To8Ft,

		/// <summary>
		/// ParshallFlume10To50Ft
		/// </summary>
		ParshallFlume10To50Ft = FlumeType.ParshallFlume10To50Ft,

		/// <summary>
		/// Rain
		/// </summary>
		Rain = 800,

		// Names the other parts read for the members above.
		NA = None,
		NONE = None,
		ECHO_RAIN = Rain,
		Circular = PipeCircular,
		Pipe_Circular = PipeCircular,
		Pipe_EggShapedStandard = PipeStandardEgg,
		Pipe_OneByStandard = PipeOneByThreeFourthsOval,
		Pipe_HorseShoeStandard = PipeStandardHorseshoe,
		Pipe_HorseShoeModified_I = PipeModifiedHorseshoeI,
		Pipe_HorseShoeModified_II = PipeModifiedHorseshoeII,
		Pipe_BasketHandle = PipeBasketHandle,
		Pipe_FlatBottom = PipeType.Pipe_FlatBottom,
		Pipe_GARVOVANFlatBottom = PipeType.Pipe_GARVOVANFlatBottom,
		Pipe_TriangularSquareUp = PipeType.Pipe_TriangularSquareUp,
		Pipe_TriangularRoundUp = PipeType.Pipe_TriangularRoundUp,
		Pipe_OneBy = PipeType.SpecialStructre + 1,
		Pipe_Egg,

		// The editor's weirs and flumes: the first and last of each block bound its range.
		Weir_FourInchBottomSuppressed = WeirRectangularSuppressed,
		Weir_RPCLongerBottom = WeirRectangularSuppressedConstantK,
		Weir_RPCShorterBottom = WeirRectangularContractedConstantK,
		Weir_TriangularSBV = WeirTrapezoidalConstantK,
		Flume_PPRectanglar = ParshallFlume1Inch,
		Flume_18x2x2ft = ParshallFlume2Inch,
		Flume_18x3x3ft = ParshallFlume3Inch,
		Flume_PPRRectangular6ft = ParshallFlume6Inch,
		Flume_PPRRectangular9ft = ParshallFlume9Inch,
		Flume_Adjustable = ParshallFlume10To50Ft,

		Stream = PipeLookup,
		CreekRiverStreamSite = Stream,
		ECHO_CLOCK = 900,
		Pipeline = 901,
		SingleSite = 902,
	}

	#endregion

	#region enum FlumeType

	/// <summary>
	/// FlumeType enum
	/// </summary>
    public enum FlumeType
	{
		/// <summary>
		/// Parshall Flume 1 Inch
		/// </summary>
		ParshallFlume1Inch = 400,

		/// <summary>
		/// Parshall Flume 2 Inch
		/// </summary>
		ParshallFlume2Inch,

		/// <summary>
		/// Parshall Flume 3 Inch
		/// </summary>
		ParshallFlume3Inch,

		/// <summary>
		/// Parshall Flume 6 Inch
		/// </summary>
		ParshallFlume6Inch,

		/// <summary>
		/// Parshall Flume 9 Inch
		/// </summary>
		ParshallFlume9Inch,

		/// <summary>
		/// Parshall Flume 1 to 8 ft
		/// </summary>
		ParshallFlume1To8Ft,

		/// <summary>
		/// Parshall Flume 10 to 50 ft
		/// </summary>
		ParshallFlume10To50Ft
	}

	#endregion

	#endregion

	#region Communications

	#region enum ConnectionType

	/// <summary>
	/// Low Level Connection Types
	/// </summary>
    public enum ConnectionType
	{
		/// <summary>
		/// Serial connection
		/// </summary>
		Serial = 0,
		/// <summary>
		/// Landline connection
		/// </summary>
		Landline = 1,
		/// <summary>
		/// Wireless connection
		/// </summary>
		Wireless = 2,
		/// <summary>
		/// FTP connection
		/// </summary>
		FTP = 3,
        /// <summary>
        /// Bluetooth connection
        /// </summary>
        Bluetooth = 4,

        // Names the other parts read for the members above.
        Direct = Serial,
        Directly = Serial,
        Modem = Landline,
        MODEM = Landline,
        RAS = Landline,
        RasDialAut = Landline,
        GSM = Wireless,
        Cdpd = Wireless,
        Ftp = FTP,
        Monitor = FTP,
        Monitoring = FTP,

        Ethernet = 5,
        IP = Ethernet,
        TCP = Ethernet,
        TCPIP = Ethernet,
        Modbus = 6,
        USB = 7,
        HTTP = 8,
        RADIO = 9,
        Null = 10,
	}

	#endregion
	#region enum DeliveryMode

	/// <summary>
	/// DeliveryMode enum.
	/// </summary>
    public enum DataDeliveryMode
	{
		/// <summary>
		/// FTP mode.
		/// </summary>
		FTP = 0,
		/// <summary>
		/// IntelliServe mode.
		/// </summary>
		IntelliServe = 1,
		/// <summary>
		/// FTPCore mode.
		/// </summary>
		FTPCore = 2,
		/// <summary>
		/// FTPGeCsv mode.
		/// </summary>
		FTPGeCsv = 101,

		Client = 3,
	}

	#endregion
	#region enum DataLoggingMode

	/// <summary>
	/// Data Logging Mode
	/// </summary>
    public enum DataLoggingMode
	{
		/// <summary>
		/// Synchronous
		/// </summary>
		Synchronous = 0,
		/// <summary>
		/// Asynchronous
		/// </summary>
		Asynchronous = 1

	}

	#endregion
	#region enum NotificationType

	/// <summary>
	/// Notification Types
	/// </summary>
    public enum NotificationType
	{
		/// <summary>
		/// Disabled.
		/// </summary>
		Disabled = 0,

		/// <summary>
		/// SMS type notification.
		/// </summary>
		SMS = 1,

		/// <summary>
		/// Email type notification.
		/// </summary>
		Email = 2,

		NONE = Disabled,
		None = Disabled,
		EMAIL = Email,
		Dialout = 3,
		UseMCFormat = 4,
		Default = 5,
	}

	#endregion
	#region enum ProtocolType

	/// <summary>
	/// Communications protocol to use (YAPP is fastest; Accu–YAPP is the slowest).
	/// </summary>
	public enum ProtocolType
	{
		/// <summary>
		/// YAPP protocol type
		/// </summary>
		Yapp = 2,

		/// <summary>
		/// Accu-YAPP protocol type
		/// </summary>
		AccuYapp = 3,

		Modbus = 4,
	}

	#endregion
	#region enum FtpMode

	/// <summary>
	/// Ftp Mode
	/// </summary>
    public enum FtpMode
	{
		/// <summary>
		/// Active
		/// </summary>
		Active = 0,
		/// <summary>
		/// Passive
		/// </summary>
		Passive = 1,

		SFTP = 2,
	}

	#endregion
	#region enum AccuYappMonitorType

	/// <summary>
	/// AccuYappMonitorType enum.
	/// </summary>
    public enum AccuYappMonitorType
	{
		/// <summary>
		/// Invalid monitor type
		/// </summary>
		Invalid = 0,
		/// <summary>
		/// IntrinsicallySafe monitor type
		/// </summary>
		IntrinsicallySafe = 1,
		/// <summary>
		/// Normal monitor type
		/// </summary>
		Normal = 2,
		/// <summary>
		/// TwoCard monitor type
		/// </summary>
		TwoCard = 3,

		Intrinsic = IntrinsicallySafe,
		Satellite = 4,
		FlowShark = 5,
		InSitu = 6,
		Confined = 7,
		ADSMLI = 8,
	}

	#endregion
	#region enum FlowLossType

	/// <summary>
	/// FlowLossType
	/// </summary>
    public enum FlowLossType
	{
		/// <summary>
		/// Flow type.
		/// </summary>
		Flow = 0,

		/// <summary>
		/// Depth Type.
		/// </summary>
		Depth = 1,

		LowFlow = Flow,
		Average = 2,
	}

	#endregion
    #region enum FlowLossSensitivity

    /// <summary>
	/// FlowLossSensitivity
	/// </summary>
    public enum FlowLossSensitivity
	{
		/// <summary>
		/// LowSensitivity type.
		/// </summary>
		Low = 0,

		/// <summary>
		/// MediumSensitivity Type.
		/// </summary>
		Medium = 1,

        /// <summary>
        /// HighSensitivity type.
        /// </summary>
        High = 2,

        Normal = Medium,
	}

	#endregion
	#region enum ModemType

	/// <summary>
	/// Modem Types
	/// </summary>
    public enum ModemType
	{
		/// <summary>
		/// Serial device.
		/// </summary>
		Serial = -1,

		/// <summary>
		/// Landline modem.
		/// </summary>
		Landline = 0,

		/// <summary>
		/// Cellular gsm/csd modem.
		/// </summary>
		GSMCSD = 85,

		/// <summary>
		/// Cellular gsm network modem.
		/// </summary>
		GSMNetwork = 90,

		/// <summary>
		/// Driveby modem.
		/// </summary>
		Driveby = 165
	}

	#endregion
	#region enum ModemPort

	/// <summary>
	/// Modem ports
	/// </summary>
    public enum ModemPort
	{
		/// <summary>
		/// No modem.
		/// </summary>
		NoModem = 0,

		/// <summary>
		/// Serial Emulation.
		/// </summary>
		EMU = 1,

		/// <summary>
		/// Internal.
		/// </summary>
		Internal = 2,

		/// <summary>
		/// 5 minutes
		/// </summary>
		Legacy5 = 5,

		/// <summary>
		/// 15 minutes
		/// </summary>
		Legacy15 = 15,

		/// <summary>
		/// 30 minutes
		/// </summary>
		Legacy30 = 30,

		/// <summary>
		/// 60 minutes
		/// </summary>
		Legacy60 = 60,

		/// <summary>
		/// 2 hours
		/// </summary>
		Legacy120 = 120,

		/// <summary>
		/// CellModem
		/// </summary>
		Legacy237 = 237,

		/// <summary>
		/// 12 hours
		/// </summary>
		Legacy720 = 720,

		/// <summary>
		/// 24 hours
		/// </summary>
		Legacy1440 = 1440
	}

	#endregion
	#region enum CellularModemAuthentication

	/// <summary>
	/// CellularModemAuthentication enum.
	/// </summary>
    public enum CellularModemAuthentication
	{
		/// <summary>
		/// No authentication.
		/// </summary>
		None = 0,

		/// <summary>
		/// Password Authentication Protocol.
		/// </summary>
		PAP = 1,

		/// <summary>
		/// Challenge Handshake Authentication Protocol.
		/// </summary>
		CHAP = 2,

		NormalModem = None,
		Chap = CHAP,
	}

	#endregion

	#endregion

	#region Message Dispatches

	#region enum DayMode

	/// <summary>
	/// DayMode enum
	/// </summary>
    public enum RadioTimerDayMode
	{
		/// <summary>
		/// always on
		/// </summary>
		AlwaysOn = 0,
		/// <summary>
		/// always off
		/// </summary>
		AlwaysOff = 1,
		/// <summary>
		/// span on
		/// </summary>
		SpanOn = 2,
		/// <summary>
		/// span off
		/// </summary>
		SpanOff = 3,

		RTOff = AlwaysOff,
	}

	#endregion

	#endregion

	#region Collect & Activate

	#region CollectResult

	/// <summary>
	/// CollectResult enum
	/// </summary>
	public enum CollectResult
	{
		/// <summary>
		/// success
		/// </summary>
		Success = 0,

		/// <summary>
		/// no data to collect
		/// </summary>
		NoDataToCollect = 1,

		/// <summary>
		/// partial
		/// </summary>
		Partial = 2,

		/// <summary>
		/// failed
		/// </summary>
		Failed,

		/// <summary>
		/// error retrieving init info
		/// </summary>
		ErrorRetrievingInitializationInfo,

		/// <summary>
		/// invalid com interface
		/// </summary>
		InvalidCommInterface,

		/// <summary>
		/// invalid start date
		/// </summary>
		InvalidStartDate,

		/// <summary>
		/// end date precedes start date
		/// </summary>
		EndDatePrecedesStartDate,

		/// <summary>
		/// bad data sequence
		/// </summary>
		BadDataSequence,

		/// <summary>
		/// end date precedes data
		/// </summary>
		EndDatePrecedesData,

		/// <summary>
		/// error reading lif
		/// </summary>
		ErrorReadingLif,

		/// <summary>
		/// invalid monitor in lif
		/// </summary>
		InvalidMonitorInLif,

		/// <summary>
		/// aborted
		/// </summary>
		Aborted,

		/// <summary>
		/// error determining collect span
		/// </summary>
		ErrorDeterminingCollectSpan,

		/// <summary>
		/// error retrieving data log directory
		/// </summary>
		ErrorRetrievingDataLogDirectory,

		/// <summary>
		/// error retrieving data log parameters
		/// </summary>
		ErrorRetrievingDataLogParameters,

		/// <summary>
		/// invalid number of records to read
		/// </summary>
		InvalidNumberOfRecordsToRead,

		/// <summary>
		/// invalid 1st record number
		/// </summary>
		InvalidFirstRecordNumber,

		/// <summary>
		/// invalid data log directory
		/// </summary>
		InvalidDataLogDirectory,

		/// <summary>
		/// error processing
		/// </summary>
		ErrorProcessing,

		///<summary>
		/// unable to connect
		/// </summary>
		UnableToConnect,

		/// <summary>
		/// incorrect ID
		/// </summary>
		IncorrectID,

		/// <summary>
		/// no monitoring point in lif
		/// </summary>
		NoMonitoringPointInLif,

		// Names the other parts read for the members above.
		Complete = Success,
		NoData = NoDataToCollect,
		PartialCollect = Partial,
		Error = Failed,
		NoConnection = UnableToConnect,
		UserAbort = Aborted,
		Other = 100,
	}

	#endregion

	#region ActivateResult

	/// <summary>
	/// ActivateResult enum
	/// </summary>
	public enum ActivateResult
	{
		/// <summary>
		/// success
		/// </summary>
		Success = 0,

		/// <summary>
		/// error 
		/// </summary>
		Error,

		/// <summary>
		/// error generating basic code 
		/// </summary>
		ErrorGeneratingBasicCode,

		/// <summary>
		/// error reading lif 
		/// </summary>
		ErrorReadingLif,

		/// <summary>
		/// no pipe height for mli 
		/// </summary>
		NoPipeHeightForMLI,

		/// <summary>
		/// unable to connect 
		/// </summary>
		UnableToConnect,

		/// <summary>
		/// user abort 
		/// </summary>
		UserAbort,

		/// <summary>
		/// incorrect id 
		/// </summary>
		IncorrectID,

		/// <summary>
		/// invalid monitor in lif 
		/// </summary>
		InvalidMonitorInLif,

		/// <summary>
		/// no monitoring point in lif 
		/// </summary>
		NoMonitoringPointInLif,

		/// <summary>
		/// device changed 
		/// </summary>
		DeviceConfigChanged,

		/// <summary>
		/// low battery 
		/// </summary>
		LowBattery,

		Successful = Success,
		Failed = Error,
		Failure = Error,
		Unknown = 100,
	}

	#endregion

    #region EchoCsvFormat

    /// <summary>
    /// Echo CSV data format
    /// </summary>
    public enum EchoCsvFormat
    {
        /// <summary>
        /// GARVOVAN Native format
        /// </summary>
        GARVOVAN = 0,

        /// <summary>
        /// GARVOVAN Core format
        /// </summary>
        GARVOVANCore = 1,

        /// <summary>
        /// GE Format
        /// </summary>
        GE = 2,

        Manual = 3,
    }

    #endregion
    #endregion
}
