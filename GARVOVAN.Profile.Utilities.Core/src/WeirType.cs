using System; 

namespace GARVOVAN.Profile.Utilities.Core 
{ 
    /// <summary> 
    /// Represents the Type Of Weir To Use For Flow Measurement. 
    /// </summary> 
    public enum WeirType 
    { 
        /// <summary> 
        /// Weir With End Contractions Suppressed
        /// FlowRate = K * L * H^1.5
        /// </summary> 
        RectangularSuppressed=300,
     
        /// <summary> 
        /// Weir With End Contractions.
        /// FlowRate = K * (L-0.2H) * H^1.5
        /// </summary>
        RectangularWithEndContractions = 301,

        /// <summary> 
        /// This weir had end slopes 1:4 sloping outward. 
        /// FlowRate = K * L * H^1.5
        /// </summary> 
        CipollettiWeir = 302,

        /// <summary> 
        /// V-Notch Weir With 22.5 Degree Angle
        /// FlowRate = K * H^2.5
        /// </summary> 
        VNotch22pt5Degree = 303,

        /// <summary> 
        /// V-Notch Weir With 30 Degree Angle 
        /// </summary> 
        VNotch30Degree = 304, 

        /// <summary> 
        /// V-Notch Weir With 45 Degree Angle
        /// </summary> 
        VNotch45Degree = 305, 

        /// <summary> 
        /// V-Notch Weir With 60 Degree Angle 
        /// </summary> 
        VNotch60Degree = 306, 

        /// <summary>
        /// V-Notch Weir With 90 Degree Angle  
        /// </summary> 
        VNotch90Degree = 307, 

        /// <summary> 
        /// V-Notch Weir With 120 Degree Angle 
        /// </summary> 
        VNotch120Degree = 308,

        /// <summary>
        /// Rectangular Suppressed Weir With A Constant C
        /// FlowRate = C * L * H^1.5
        /// </summary>
        RectangularSuppressedConstantK = 309,

        /// <summary>
        /// Rectangular Contracted Weir With A Constant C
        /// FlowRate = C * (L-0.2H) * H^1.5
        /// </summary>
        RectangularContractedConstantK = 310,

        /// <summary>
        /// Trapezoidal Weir with a constant C
        /// FlowRate = (C * L * H^1.5) + 2.5 * H^2.5
        /// </summary>
        TrapezoidalConstantK = 311,
    } 
}
