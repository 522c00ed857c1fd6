namespace GARVOVAN.Profile.Utilities.Logs
{
    /// <summary>
    /// DOF method
    /// </summary>
    public enum DofTypeToUse
    {
        DOF = 0,
        AirDOF = 1
    }

    /// <summary>
    /// Quantity method
    /// </summary>
    public enum QuantityType
    {
        QContinuity =  0,
        QManning = 1
    }

    /// <summary>
    /// Closest weir reading
    /// </summary>
    public enum ClosestWeirReading
    {
        Left = 0, Middle = 1, Right = 2
    }

    /// <summary>
    /// Flow direction
    /// </summary>
    public enum FlowDirection
    {
        /// <summary>
        /// Forward flow
        /// </summary>
        Forward = 0,
        /// <summary>
        /// Backward flow
        /// </summary>
        Backward = 1
    }   

    /// <summary>
    /// Modem port
    /// </summary>
    public enum ModemPort
    {
        /// <summary>
        /// Values are set explicitly and are not contiguous; the Legacy members carry their number
        /// as their stored value, so values like 237 must not be renumbered.
        /// </summary>
        NoModem = 0,
        EMU = 1,
        Internal = 2,
        Legacy5 = 5,
        Legacy15 = 15,
        Legacy30 = 30,
        Legacy60 = 60,
        Legacy120 = 120,
        Legacy237 = 237,
        Legacy720 = 720,
        Legacy1440 = 1440
    }


    /// <summary>
    /// Alarm type
    /// </summary>
    public enum AlarmFunctionType
    {
        /// <summary>
        /// The explicit values 0 and 1 must stay fixed if alarm settings are stored as numbers.
        /// </summary>
        More = 0,
        Less = 1,
    }

    /// <summary>
    /// Communication log types
    /// </summary>
    public enum CommunicationLogs
    {
        /// <summary>
        /// Members take implicit values from 0 upward in the order listed; inserting or reordering
        /// members changes the stored value of every later member, so new members belong at the
        /// end.
        /// </summary>
        DepthConfirmation,
        Calibration,        
        DiagnosticReading,
        Collect,
        Activate,
        Comment,
        Checklist,
        VelocityProfile,
        WeirConfirmation,
        SiteVisit,
        SetTime,     
        FirmwareDownload,
        FlowSharkConfiguration,
        Deactivate,
        PowerSaving,
        MonitorStatus, 
        TcpIpStatus,        
        TritonConfiguration,            
        EchoConfiguration,
        /// <summary>
        /// No log kind; the names below it are the program's other names for the kinds above.
        /// </summary>
        Unknown,
        DIAGNOSTIC = DiagnosticReading,
        Diagnostic = DiagnosticReading,
        DiagnosticModeCollect = DiagnosticReading,
        ActivateMonitor = Activate,
        DeactivateMon = Deactivate,
        CollectData = Collect,
        EchoConfigurations = EchoConfiguration,
        TritonConfigurations = TritonConfiguration,
        SetTimeLog = SetTime,
        PowerSavingLog = PowerSaving,
        ModemPowerSaving = PowerSaving,
        Monitor = MonitorStatus
    }

    /// <summary>
    /// Monitor type
    /// </summary>
    public enum AccuYappMonitorType
    {
        /// <summary>
        /// Invalid is 0, so a zero or unset value reads as Invalid; the rest follow as 1 to 3.
        /// </summary>
        Invalid = 0,
        IntrinsicallySafe,
        Normal,
        TwoCard
    }


    /// <summary>
    /// Combo type option
    /// </summary>
    public enum SamplerMode
    {
        /// <summary>
        /// Off is 0, so an unset sampler mode reads as Off.
        /// </summary>
        Off = 0,
        TimeBased = 1,
        FlowProportional = 2,
    }

    /// <summary>
    /// Off is 0, so an unset value reads as Off; DailyDepth is 3 and the bits of Depth and
    /// DailyQuantity are never combined by this code.
    /// </summary>
    public enum DualDataRate { Off = 0, Depth = 1, DailyQuantity = 2, DailyDepth = 3 }
}
