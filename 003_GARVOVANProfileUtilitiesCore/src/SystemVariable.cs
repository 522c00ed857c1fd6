namespace GARVOVAN.Profile.Utilities.Core
{
    /// <summary>
    /// Measured and derived quantities; values are explicit and may be stored, so never renumber or
    /// reuse one.
    /// </summary>
    public enum SystemVariable 
    { 
        Flow = 0,
        RawVelocity = 1,
        SystemDepth = 2,
        UltrasonicDepth = 3,
        PressureDepth = 4,
        UltrasonicRange0 = 5,
        UltrasonicRange1 = 6,
        UltrasonicRange2 = 7,
        UltrasonicRange3 = 8,
        RainIntensity = 9,
        ArbitratedUltrasonicRange = 10,
        UltrasonicTemperature = 11,
        BatteryVoltage = 12,
        QThreshold = 13,
        RadioBatteryVoltage = 14,
        CurrentRain = 15,
        QManning = 16,
        QColebrookWhite = 17,
        QFlume = 18,
        QWeir = 19,
        QLookup = 20,
        QContinuity = 21,

        /// <summary>
        /// These two averages sit between the flow methods and the status values; keep their
        /// numbers as they are.
        /// </summary>
        QMLI_AVG = 22,
        DMLI_AVG = 23,

        SampleRate = 24,
        EnsEventStatus = 25,


        UnadjustedPressureDepth = 26,
        Volume = 27,
        DThreshold = 28,
        PressureTemperature = 29,
        Velocity = 30,
        QPumpOut = 31,
        PumpStatus1 = 32,
        PumpStatus2 = 33,
        PumpStatus3 = 34,
        PumpStatus4 = 35,
        QWetWellIn = 36,
        U_PCT = 37,
        Sample = 38,
        MeasureCycleTime = 39,
        UltPrsDiff = 40,
        UltPrsDiffAvgPts = 41,
        RainTips = 42,
        AI1 = 43,
        AI2 = 44,
        AO1 = 45,
        AO2 = 46,
        Surcharge = 47,
        AlarmHighDepth = 48,
        AlarmHighHighDepth = 49,
        AlarmLowDepth = 50,
        AlarmRain = 51,
        AlarmLowFlow = 52,

        /// <summary>
        /// Numbering has gaps (53, 55 to 58 unused); new members must not take a value already in
        /// use elsewhere.
        /// </summary>
        RainIntensityUK = 54,

        FloatSwitch1 = 59,
        FloatSwitch2 = 60,
        SignalStrength = 61
    }
}
