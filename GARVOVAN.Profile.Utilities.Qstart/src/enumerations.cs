namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Data Set Types to download
    /// </summary>
    public enum DataType:int
    {
        /// <summary>
        /// Both is the default DataType in Settings.
        /// </summary>
        BinDat = 0,
        CSV = 1,
        Both = 2
    };

    public enum SpanType:int
    {
        All = 0,
        Specified = 1
    };

    /// <summary>
    /// System Measurement types.  US uses Fahrenheit, inches, Gallons, Feet/Second 
    /// </summary>
    public enum UnitsType:int
    {
        US = 0, 
        Metric = 1
    };

    /// <summary>
    /// A depth Measurement type
    /// </summary>
    public enum DepthMeasurementType:int
    {
        DOF=0,

        AirDOFCrown = 1,

        AirDOFBat = 2,

        AirDOFManhole = 3
    }

    public enum TemperatureType:int
    {
        /// <summary>
        /// Values start at 9800, not 0, and code that casts to int receives these numbers.
        /// </summary>
        Fahrenheit = 9800,
        Celsius = 9801
    }

    /// <summary>
    /// Arguments for Collect File Warning event notifications
    /// </summary>
    public enum CollectWarnings:int
    {
        /// <summary>
        /// Low Battery indicated
        /// </summary>
        Low = 0,

        /// <summary>
        /// High Battery indicated
        /// </summary>
        High = 1,

        /// <summary>
        /// Battery has been replaced
        /// </summary>
        Swap = 2
    };
    
    /// <summary>
    /// Data types to activate
    /// </summary>
    public enum ActivateLogParameters:int
    {
        /// <summary>
        /// Ultrasonic Device 1
        /// </summary>
        Ultrasonic1 = 0,

        /// <summary>
        /// Velocity Device 1
        /// </summary>
        Velocity1 = 1,
       
        /// <summary>
        /// Pressure Device one
        /// </summary>
        Pressure1 = 2,
        /// <summary>
        /// The second device set is offset by 4 from the first: Ultrasonic2 = 4 = Ultrasonic1 + 4,
        /// Velocity2 = 5, Pressure2 = 6. Rain has only one entry.
        /// </summary>
        Rain1=3,

        Ultrasonic2 = 4,
        Velocity2 = 5,
        Pressure2 = 6,
        Profiler = 7
    }

    public enum CorrectID:int
    {
        /// <summary>
        /// With no explicit values, Monitor is 0 and LIF is 1, so reordering changes them.
        /// </summary>
        Monitor,
        LIF
    }

    public enum MonitorType:int
    {
        /// <summary>
        /// The series this program configures start at 8; the older ones keep their numbers below.
        /// </summary>
        TritonPlus = 8, RainAlertIII = 9, Echo = 10,
        Triton = 0, FlowShark = 2, FlowSharkIS = 3, FlowSharkRT = 4, FlowAlert = 5, RainAlertII = 6,
        EchoPlus = 11, Hawk = 12, Eagle = 13, MapCON = 14, MapCON_PlusPower = 15, Vector = 16, Insite2P = 17,
        Ultrasonic = 18, Photon = 19
    }

    /// <summary>
    /// A Triton device's channel (TritonDevice.Channel); channels count from 1.
    /// </summary>
    public enum TritonChannel : short
    {
        ChannelOne = 1
    }

    /// <summary>
    /// The depth and velocity sources a flow device offers, numbered as Core's FlowDeviceDepthType
    /// and FlowDeviceVelocityType (A: upward ultrasonic or peak velocity, C: pressure, U: unidepth).
    /// </summary>
    public enum SourceType : int
    {
        OneA = 0, TwoA = 1, OneC = 2, TwoC = 3, OneRaw = 14, TwoRaw = 15, OneU = 18, TwoU = 19
    }

    public enum FlowSharkQuantity: int
    {
        /// <summary>
        /// None sits at -1, outside the 0 to 5 range of the other members.
        /// </summary>
        None=-1,
        Continuity =0,
        Manning=1,
        Colebrook=2,
        Flume=3,
        Lookup=4,
        Weir=5
    };

    public enum GraphViewStyle:int
    {
        All = 0,
        Day = 1,
        Week = 2,
        Month = 3,
        Zoom = 4
    };

    public enum LocationMode:int
    {
        New=0,
        Default=1,
        Existing=2
    }

    public enum LookupMode:int
    {
        ViewLIF=0,
        EditNew=1
    }

    public enum FileType:int
    {
        Variables=0,
        Arrays=1,
        StringArrays=2,
        Extra=3
    }

    public enum LogType:int
    {
        Accelerometer=0,
        Activate=1,
        AnalogInput=2,
        Collect=3,
        Configuration=4,
        Confirmation=5,
        Deactivate=6,
        FirmwareUpgrade=7,
        Flow=8,
        LongRange=9,
        ModemPower=10,
        MonitorStatus=11,
        Pressure=12,
        Rain=13,
        SetTime=14,
        SmartBat=15,
        Ultrasonic=16,
        UpwardUltrasonic=17,
        Velocity=18
    }

}
