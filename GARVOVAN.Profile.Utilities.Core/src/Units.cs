namespace GARVOVAN.Profile.Utilities.Core 
{ 
    /// <summary> 
    /// Represents all of the possible units used throughout vFlo© 
    /// </summary> 
    public enum Units 
    { 
        /// <summary> 
        /// Corresponds to the ft and m units. 
        /// </summary> 
        Depth = 0, 

        /// <summary> 
        /// Corresponds to the no units. 
        /// </summary> 
        RainIntensity = 2, 

        /// <summary> 
        /// Corresponds to the ft2 and m2 units. 
        /// </summary> 
        Area = 3, 

        /// <summary> 
        /// Corresponds to the gal unit. 
        /// </summary> 
        VolumeGallons = 6, 

        /// <summary> 
        /// Corresponds to the MG unit. 
        /// </summary> 
        VolumeMillionGallons = 7, 

        /// <summary> 
        /// Corresponds to the ft/s and m/s units. 
        /// </summary> 
        Velocity = 9, 

        /// <summary> 
        /// Corresponds to the no units. 
        /// </summary> 
        Quantity = 12, 

        /// <summary> 
        /// Corresponds to the gpm unit. 
        /// </summary> 
        GallonsPerMinute = 13, 

        /// <summary> 
        /// Corresponds to the Second to Hours units. 
        /// Data values are saved in seconds. 
        /// </summary> 
        Time = 15, 

        /// <summary> 
        /// Corresponds to the Deg C and Deg F unit. 
        /// </summary> 
        Temperature = 18, 

        /// <summary> 
        /// Corresponds to the no units. 
        /// </summary> 
        Counts = 19, 

        /// <summary> 
        /// Corresponds to the kGal unit. 
        /// </summary> 
        VolumeThousandGallons = 24, 

        /// <summary> 
        /// Corresponds to the V unit. 
        /// </summary> 
        Voltage = 26, 

        /// <summary> 
        /// Corresponds to the V unit. 
        /// </summary> 
        BatteryVoltage = 27, 

        /// <summary> 
        /// The selected units type have no unit type. 
        /// </summary> 
        None = 28, 

        /// <summary> 
        /// Corresponds to the gpd unit. 
        /// </summary> 
        QuantityGallonsPerDay = 29, 

        /// <summary> 
        /// Corresponds to the in and mmunit. 
        /// </summary> 
        Rain = 32, 

        /// <summary> 
        /// Corresponds to the Event units. 
        /// </summary> 
        Event = 35, 

        /// <summary> 
        /// Corresponds to the ft and m units. 
        /// </summary> 
        PressureDepth = 37, 

        /// <summary> 
        /// Corresponds to % units. 
        /// </summary> 
        Percent = 38, 

        /// <summary> 
        /// Corresponds to dB / File Quality units. 
        /// </summary> 
        Decibels = 39, 

        /// <summary> 
        /// Corresponds to On or Off. Records using this unit will be converted to a 1 for On 
        /// and 0 for Off. 
        /// </summary> 
        OnOff = 42,

        // The 43 slots by the names UnitsInformation.LoadDefaults gives them, in order. Slot 28 is None.
        In = 0,
        Ft = 1,
        InH = 2,
        FtSq = 3,
        Na = 4,
        Na2 = 5,
        Gal = 6,
        Mmg = 7,
        Na3 = 8,
        Fps = 9,
        Na4 = 10,
        Na5 = 11,
        Mgd = 12,
        Gpm = 13,
        Mg = 14,
        Sec = 15,
        Na6 = 16,
        Na7 = 17,
        C = 18,
        Cnt = 19,
        Na8 = 20,
        In3 = 21,
        Ft3 = 22,
        Gal2 = 23,
        TG = 24,
        InM = 25,
        Mmb = 26,
        V = 27,
        Gpd = 29,
        InPrs = 30,
        Psi = 31,
        InH2o = 32,
        V2 = 33,
        NumberSign = 34,
        Star = 35,
        Mmgd = 36,
        In2 = 37,
        Pct = 38,
        Db = 39,
        Uv = 40,
        Cnt2 = 41,
        Na10 = 42,

        // Names the other parts give the same slots.
        Feet = In,
        FEET = In,
        Inch = In,
        INCHES = In,
        unitInches = In,
        ENG_INCH = In,
        FeetInch = In,
        Length = In,
        LengthPerCount = In,
        Level = In,
        Number = In,
        DepthUnits = In,
        DepthChange = In,
        Small_Distance = In,
        Meters = In,
        eFeet = In,
        feet = In,
        English = In,
        EnglishMetricSmall = In,
        Imperial = In,
        Metric = In,
        Standard = In,
        Distance = Ft,
        LargeDistance = Ft,
        InchesPerHour = InH,
        AreaUnits = FtSq,
        SqIn = FtSq,
        NA = Na,
        BlankNa = Na,
        Dimensionless = Na,
        Ratio = Na5,
        Current = Na4,
        Volume = Gal,
        CubicFeet = Gal,
        VolumeUnits = Gal,
        Liters = Gal,
        FeetPerSecond = Fps,
        FPS = Fps,
        FlowVelocity = Fps,
        TinyVelocity = Fps,
        VelocityUnits = Fps,
        VelocityLPS = Fps,
        CentimetersPerSecond = Fps,
        MetersPerSecond = Fps,
        eMetersPerSecond = Fps,
        feet_per_second = Fps,
        Flow = Mgd,
        Flow_Mgd = Mgd,
        FlowQuantity = Mgd,
        QuantityUnits = Mgd,
        QFlow = Mgd,
        MGD = Mgd,
        ENG_MGD = Mgd,
        CFS = Mgd,
        FeetCubedPerSecond = Mgd,
        eCubicFeetPerSecond = Mgd,
        LitersPerSecond = Mgd,
        TimeUnits = Sec,
        PerSecond = Sec,
        Celsius = C,
        unitCelcius = C,
        Fahrenheit = C,
        TemperatureUnits = C,
        uMonitorTemp = C,
        eDegreesCelsius = C,
        degrees_fahrenheit = C,
        RainPulses = Cnt,
        eCounts = Cnt,
        QCUnits = TG,
        in_sec = InM,
        Battery = V,
        Volts = V,
        VoltageUnits = V,
        unitVoltage = V,
        volts = V,
        BatteryVolts = V,
        Unknown = None,
        Unlabeled = None,
        UNDEFINED = None,
        Other = None,
        uUnknown = None,
        eUnknown = None,
        nounits = None,
        Ultrasonic = InPrs,
        Pressure = Psi,
        PressGradient = Psi,
        InchesPrev = InH2o,
        Rainfall = InH2o,
        RainUnits = InH2o,
        RainInch = InH2o,
        Precipitation = InH2o,
        Precipitation_Total = InH2o,
        MillimetersCubic = InH2o,
        inches = InH2o,
        Inches = In2,
        Percentage = Pct,
        Humidity = Pct,
        DataQuality = Pct,
        DB = Db,
        dB = Db,
        Decibel = Db,
        GAIN = Db,
        Gain = Db,
        LogUnits = Db,
        Rate = Uv,
        pF = Uv,
        StateFlag = Na10,
        Nothing = Na10,
    } 
}
