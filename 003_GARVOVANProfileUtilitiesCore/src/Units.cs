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

    } 
}
