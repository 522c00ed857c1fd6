using System;
using System.Reflection;
using System.Resources;
using System.Collections.Generic;
using System.Collections;
using System.IO.Compression;
using System.Data;
using System.Xml.Serialization;
using System.Linq;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Qstart
{
	public class Calculations
    {
        private static int[,] n4 = { { 1, 2 }, { 3, 4 }, { 5, 6 } };
        /// <summary>
        /// Converts cubic feet per second to million gallons per day, so 10 cfs gives about 6.46
        /// MGD. The other methods repeat this factor as the literal 0.646317.
        /// </summary>
        private static double CFS_TO_MGD = 0.64631688311;
        private static float MANNING_CONSTANT = 1.486F;
        /// <summary>
        /// Exponent on the hydraulic radius in the Manning term, so a radius of 0.5 ft contributes
        /// 0.5^(2/3), about 0.63.
        /// </summary>
        private static double MANNING_RATIO = 2.0 / 3.0;

        /// <summary>
        /// Weir crest coefficients for GetWeirCoeff. Row 0 holds breadths in feet from column 1 on
        /// (0 to 15), and column 0 holds heads in feet from row 1 on (0 to 5.5). Both header
        /// sequences must keep rising, because the lookup walks them with &gt;= until it finds the
        /// first larger value.
        /// </summary>
        private static double[,] CrestCoeffs = { { 0.0, 0.0, 0.5, 0.75, 1.0, 1.5, 2.0, 2.5, 3.0, 4.0, 5.0, 10.0, 15.0 },
            { 0.0, 3.33, 2.69, 2.77, 2.69, 2.51, 2.45, 2.45, 2.47, 2.38, 2.34, 2.49, 2.70 },
            { 0.20, 3.33, 2.8, 2.75, 2.69, 2.62, 2.54, 2.48, 2.44, 2.38, 2.34, 2.49, 2.68 },
            { 0.40, 3.33, 2.92, 2.8, 2.72, 2.64, 2.61, 2.6, 2.58, 2.54, 2.50, 2.56, 2.70 },
            { 0.60, 3.33, 3.08, 2.89, 2.75, 2.64, 2.61, 2.6, 2.68, 2.69, 2.70, 2.70, 2.70 },
            { 0.80, 3.33, 3.30, 3.04, 2.85, 2.68, 2.60, 2.6, 2.67, 2.68, 2.68, 2.69, 2.64 },
            { 1.00, 3.33, 3.32, 3.14, 2.98, 2.75, 2.66, 2.64, 2.65, 2.67, 2.68, 2.68, 2.63 },
            { 1.20, 3.33, 3.32, 3.20, 3.08, 2.86, 2.7, 2.65, 2.64, 2.67, 2.66, 2.69, 2.64 },
            { 1.40, 3.33, 3.32, 3.26, 3.20, 2.92, 2.77, 2.68, 2.64, 2.65, 2.65, 2.67, 2.64 },
            { 1.60, 3.33, 3.32, 3.29, 3.28, 3.07, 2.89, 2.75, 2.68, 2.66, 2.65, 2.64, 2.63 },
            { 1.80, 3.33, 3.32, 3.32, 3.31, 3.07, 2.88, 2.74, 2.68, 2.66, 2.65, 2.64, 2.63 },
            { 2.0, 3.33, 3.32, 3.31, 3.30, 3.03, 2.85, 2.76, 2.72, 2.68, 2.65, 2.64, 2.63 },
            { 2.50, 3.33, 3.32, 3.32, 3.31, 3.28, 3.07, 2.89, 2.81, 2.72, 2.67, 2.64, 2.63 },
            { 3.0, 3.33, 3.32, 3.32, 3.32, 3.32, 3.2, 3.05, 2.92, 2.73, 2.66, 2.64, 2.63 },
            { 3.50, 3.33, 3.32, 3.32, 3.32, 3.32, 3.32, 3.19, 2.97, 2.76, 2.68, 2.64, 2.63 },
            { 4.0, 3.33, 3.32, 3.32, 3.32, 3.32, 3.32, 3.19, 3.07, 2.79, 2.7, 2.64, 2.63 },
            { 4.50, 3.33, 3.32, 3.32, 3.32, 3.32, 3.32, 3.32, 3.32, 2.88, 2.74, 2.64, 2.63 },
            { 5.0, 3.33, 3.32, 3.32, 3.32, 3.32, 3.32, 3.32, 3.32, 3.07, 2.79, 2.64, 2.63 },
            { 5.50, 3.33, 3.32, 3.32, 3.32, 3.32, 3.32, 3.32, 3.32, 3.32, 2.88, 2.64, 2.63 }};

        // Constructor

        public Calculations()
        {
            
        }

        /// <summary>
        /// Manning flow in MGD for a pipe with a silt layer. pipeTable must be sorted by ascending
        /// Depth, and its last entry sets the full-pipe depth. Depths above that are clamped for
        /// the area and perimeter, but not for the friction ratio on the next lines.
        /// </summary>
        public static float CalculateManning(List<DetailedPipeTableEntry> pipeTable, float depth, float HC, float silt)
        {
            float WETTED_AREA = 0;
            float WETTED_PERIMETER = 0;
            float silt_corrected_depth = 1;
            float max_depth = pipeTable.Last().Depth;
            CampsCurve cc = new CampsCurve();
            // The friction factor is read at the unclamped ratio, so a surcharged depth passes a
            // ratio above 1 to the curve. The flow is later divided by this factor.
            silt_corrected_depth = cc.GetFrictionFactor(depth / max_depth);
            if (depth > max_depth)
            {
                WETTED_AREA = GetWettedArea(pipeTable, max_depth, silt);
                WETTED_PERIMETER = GetWettedPerimeter(pipeTable, max_depth, silt);
            }
            else
            {
                WETTED_AREA = GetWettedArea(pipeTable, depth, silt);
                WETTED_PERIMETER = GetWettedPerimeter(pipeTable, depth, silt);
            }

            float Quantity = 0;
            // An empty section, or silt at or above the water depth, makes area or perimeter zero.
            // This guard returns 0 instead of dividing by zero.
            if (WETTED_AREA != 0 && WETTED_PERIMETER != 0)
            {
                // HC multiplies the Manning constant times R^(2/3). The result is scaled by the
                // area and converted to MGD on the following line.
                Quantity = (float)(HC * MANNING_CONSTANT * Math.Pow(WETTED_AREA / WETTED_PERIMETER, MANNING_RATIO));
                Quantity = (float)(Quantity * WETTED_AREA * CFS_TO_MGD / silt_corrected_depth);
            }
            return Quantity;
        }

        /// <summary>
        /// Single-entry Manning flow from one precomputed table row, with no silt and no clamping.
        /// pipeHeight only feeds the friction ratio.
        /// </summary>
        public static float CalculateManning(DetailedPipeTableEntry entry, float pipeHeight, float HC)
        {
            float silt_corrected_depth = 1;
            CampsCurve cc = new CampsCurve();
            silt_corrected_depth = cc.GetFrictionFactor(entry.Depth / pipeHeight);

            float Quantity = 0;
            if (entry.Area != 0 && entry.Perimeter != 0)
            {
                //VFlow=(1.486/n)*A*Hydrad^2/3*SQRT(H/12)
                Quantity = (float)(HC * MANNING_CONSTANT * Math.Pow(entry.Area / entry.Perimeter, MANNING_RATIO));
                Quantity = (float)(Quantity * entry.Area * CFS_TO_MGD / silt_corrected_depth);
            }
            return Quantity;
        }

        /// <summary>
        /// Reads the column chosen by f at a given depth. Depths outside the table return the first
        /// or last row's value. An exact match returns that row. Anything else is interpolated
        /// linearly between the bracketing rows. The table must be sorted by ascending Depth for
        /// the bracketing to hold.
        /// </summary>
        private static float GetSection(List<DetailedPipeTableEntry> pipeTable, float depth, Func<DetailedPipeTableEntry, float> f)
        {
            if (depth < pipeTable.First().Depth) return pipeTable.Select(f).FirstOrDefault();
            else if (depth > pipeTable.Last().Depth) return pipeTable.Select(f).LastOrDefault();
            else
            {
                // Exact float equality is used, so a depth that only nearly matches a row falls
                // through to interpolation.
                bool success = pipeTable.Where(x => x.Depth == depth).Select(f).Count() > 0;
                float output = 0;

                if (success)
                {
                    output = pipeTable.Where(x => x.Depth == depth).Select(f).First();
                    return output;
                }
                else
                {
                    for (int i = 0; i < pipeTable.Count; i++)
                    {
                        if (depth > pipeTable[i].Depth && depth < pipeTable[i+1].Depth)
                        {
                            // Example: rows at 2.0 and 3.0 with areas 1.0 and 2.0, read at depth
                            // 2.4, give 1.4.
                            output = (float)Calculations.Interpolate(pipeTable[i].Depth, pipeTable.Select(f).ElementAt(i), pipeTable[i+1].Depth, pipeTable.Select(f).ElementAt(i+1), (double)depth);
                            return output;
                        }
                    }
                    // NaN is returned when no pair of rows brackets the depth.
                    return float.NaN;
                }
            }
        }

        /// <summary>
        /// Flow area above the silt line: the area up to the water depth minus the area up to the
        /// silt depth. It is 0 when depth is not positive or the silt reaches the water.
        /// </summary>
        private static float GetWettedArea(List<DetailedPipeTableEntry> pipeTable, float depth, float silt)
        {
            float WETTED_AREA = 0.0F;

            if (depth > 0 && (silt < depth))
            {
                float total_area = GetSection(pipeTable, depth, x => x.Area);
                float space_covered_by_silt = GetSection(pipeTable, silt, x => x.Area);
                WETTED_AREA = total_area - space_covered_by_silt;
            }
            return WETTED_AREA;
        }

        /// <summary>
        /// Wetted boundary above the silt. The pipe wall under the silt is removed, and the silt
        /// surface, taken as the chord at silt depth, is added because the water is in contact with
        /// it.
        /// </summary>
        private static float GetWettedPerimeter(List<DetailedPipeTableEntry> pipeTable, float depth, float silt)
        {
            float WETTED_PERIMETER = 0.0F;
            if (silt < depth)
            {
                // With no silt, the full perimeter up to the water depth is used and no chord is
                // added.
                if (silt > 0)
                {
                    WETTED_PERIMETER = GetSection(pipeTable, depth, x => x.Perimeter)
                        - GetSection(pipeTable, silt, x => x.Perimeter)
                        + GetSection(pipeTable, silt, x => x.Chord);
                }
                else
                {
                    WETTED_PERIMETER = GetSection(pipeTable, depth, x => x.Perimeter);
                }
            }
            return WETTED_PERIMETER;
        }

        //Continuity Formula
        public static float CalculateContinuity(List<DetailedPipeTableEntry> pipeTable, float depth, float silt, float averageVelocity)
        {
            float quantity = 0;
            float d = 0;
            float s = 0;
            float max = pipeTable.Last().Depth;

            d = depth;
            s = silt;

            if (depth > max) d = max;
            if (depth < 0) d = 0;
            if (silt > max) s = max;
            if (silt < 0) s = 0;

            float wettedArea = GetWettedArea(pipeTable, d, s);
            // Example: 2 sq ft of wetted area at 1.5 ft/s is 3 cfs, about 1.94 MGD.
            quantity = wettedArea * 0.646317F * averageVelocity;

            return quantity;
        }

        //Convenience Method to get the quantity for one depth, given a sorted list.
        public static float CalculateQuantity(SortedList quantities, float depth)
        {
            float result = 0;
            ArrayList arrlst = new ArrayList(quantities.GetKeyList());
            int index = arrlst.BinarySearch(depth);
            if (index < 0)
            {
                // The bitwise complement gives the insertion point, which is the index of the
                // first key above depth.
                int tempIndex = ~index;
                // Depths below the first key or above the last key are not extrapolated and return
                // 0.
                if (tempIndex > 0 && tempIndex < quantities.Count)
                {
                    float x2 =  (float)quantities.GetKey(tempIndex);
                    float y2 = (float)quantities.GetByIndex(tempIndex);
                    float x1 = (float)quantities.GetKey(tempIndex - 1);
                    float y1 = (float)quantities.GetByIndex(tempIndex - 1);
                    result = (float)Interpolate(x1, y1, x2, y2, (double)depth);
                }
            }
            else
            {
                result = (float)quantities.GetByIndex(index);
            }
            return result;
        }

        /// <summary>
        /// Linear interpolation through (x1,y1) and (x2,y2). Example: (0,10) and (4,30) at target 1
        /// gives lambda 0.25 and a result of 15. Equal x values return NaN rather than dividing by
        /// zero. Targets outside x1..x2 extrapolate.
        /// </summary>
        public static double Interpolate(double x1, double y1, double x2, double y2, double target)
        {
            if (x2 - x1 == 0)
            {
                return Double.NaN;
            }
            else
            {
                double lambda = (target - x1) / (x2 - x1);
                double oneMinusLambda = 1 - lambda;
                return (oneMinusLambda * y1 + lambda * y2);
            }
        }

        /// <summary>
        /// Friction factor from a 21-point curve sampled every 5% of pipe height. Full or
        /// surcharged depth uses the last point.
        /// </summary>
        private static float GetVaryingFriction(float pipeHeight, float depth, short frictionFactor)
        {
            float returnValue = 1F;
            float[] frictionTable = GetFrictionTable(frictionFactor);

            //This reads the depth against the height of the pipe to create a %
            //example D/DMax = 0.25
            //Those %'s are then reestimated to detect the correct position in Camp's Curve
            //D/Dm * 20 = the correct value.
            if (depth >= pipeHeight)
            {
                returnValue = frictionTable[20];
            }
            else if (depth < pipeHeight)
            {
                // Example: a depth/height ratio of 0.33 gives 6.6, so the result is table[6] + 0.6
                // * (table[7] - table[6]). The ratio must not be negative, or the index falls
                // below 0.
                int ForIndex = (int)(((depth / pipeHeight) * 20.0));
                returnValue = frictionTable[ForIndex] + (frictionTable[ForIndex + 1] - frictionTable[ForIndex]) * ((float)(((depth / pipeHeight) * 20.0)) - ForIndex);
            }
            return returnValue;
        }

        public static float CalculateHCWithAverageVelocity(Monitor mon, short monitoringPoint, float depth, float silt, float averageVelocity)
        {
            throw new Exception("Not implemented");
        }

        /// <summary>
        /// Returns the 21-point curve for the factor. Factor 2 is constant 1.0, meaning no
        /// correction. Factor 3 and any other value get the curve that peaks at 1.28 near 25 to 30%
        /// depth and returns to 1.0 at both ends.
        /// </summary>
        private static float[] GetFrictionTable(short frictionFactor)
        {
            float[] frictionTable = new float[21];
            switch (frictionFactor)
            {
                case 2:
                    frictionTable[0] = 1.0F;
                    frictionTable[1] = 1.0F;
                    frictionTable[2] = 1.0F;
                    frictionTable[3] = 1.0F;
                    frictionTable[4] = 1.0F;
                    frictionTable[5] = 1.0F;
                    frictionTable[6] = 1.0F;
                    frictionTable[7] = 1.0F;
                    frictionTable[8] = 1.0F;
                    frictionTable[9] = 1.0F;
                    frictionTable[10] = 1.0F;
                    frictionTable[11] = 1.0F;
                    frictionTable[12] = 1.0F;
                    frictionTable[13] = 1.0F;
                    frictionTable[14] = 1.0F;
                    frictionTable[15] = 1.0F;
                    frictionTable[16] = 1.0F;
                    frictionTable[17] = 1.0F;
                    frictionTable[18] = 1.0F;
                    frictionTable[19] = 1.0F;
                    frictionTable[20] = 1.0F;

                    break;
                case 3:
                default:
                    frictionTable[0] = 1.0F;
                    frictionTable[1] = 1.175F;
                    frictionTable[2] = 1.225F;
                    frictionTable[3] = 1.25F;
                    frictionTable[4] = 1.275F;
                    frictionTable[5] = 1.28F;
                    frictionTable[6] = 1.28F;
                    frictionTable[7] = 1.275F;
                    frictionTable[8] = 1.266F;
                    frictionTable[9] = 1.258F;
                    frictionTable[10] = 1.25F;
                    frictionTable[11] = 1.235F;
                    frictionTable[12] = 1.22F;
                    frictionTable[13] = 1.195F;
                    frictionTable[14] = 1.175F;
                    frictionTable[15] = 1.150F;
                    frictionTable[16] = 1.13F;
                    frictionTable[17] = 1.1F;
                    frictionTable[18] = 1.075F;
                    frictionTable[19] = 1.05F;
                    frictionTable[20] = 1.0F;
                        break;
            }
            return frictionTable;
        }

        /// <summary>
        /// Builds 256 evenly spaced flow values in MGD for a flume installation, from zero up to
        /// its Range, with Range and Width in inches. Element i corresponds to a level of i * Range
        /// / 255.
        /// </summary>
        public static float[] CalculateFlumeQuantities(Monitor mon, short monitoringPointNumber)
        {
            int ArraySize = 256;
            float[] Quantities = new float[ArraySize];

            Calculations Calcs = new Calculations();
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", Calcs.GetType().Assembly);

            // The installation at this index is cast to FlumeInstallation, so any other
            // installation type throws InvalidCastException.
            FlumeInstallation flu = (FlumeInstallation)(mon.Installations[monitoringPointNumber]);
            
            double FlowRate;
            double Head;
            double Width;
            double CoeffQ;
            // Example: a Range of 25.5 inches gives steps of 0.1 inch, and element 255 is 25.5
            // inches.
            double Increment = flu.Range / (ArraySize - 1);
            // Conversion to Feet
            Width = (float)flu.Width / 12;
            // Calculates the Flow rates for specified width, height and range
            short FlumeType = (short)flu.Type;
            for (short i = 0; i < ArraySize; i++)
            {
                FlowRate = 0.0;
                CoeffQ = i * Increment;
                Head = CoeffQ / 12;
                // This is an error checker. It makes sure that the head level is not equal to zero.
                if (Head > 0)
                {
                    switch (FlumeType)
                    {
                        // This calculates the Flow rate using the H-Type
                        // formula from Tyley's Book
                        case 1:
                            FlowRate = 0.338 * Math.Pow(Head, 1.550);
                            break;
                        // this calculates the Flow rate using the HS-Type
                        // Formula from Tyley's Book
                        case 2:
                            FlowRate = 0.676 * Math.Pow(Head, 1.550);
                            break;
                        // This calculates the Flow rate using the HL-Type
                        // formula from Tyley's Book
                        case 3:
                            FlowRate = 0.992 * Math.Pow(Head, 1.547);
                            break;
                        // This calculates the Flow rate using the G-Type
                        // formula from Tyley's Book
                        case 4:
                            FlowRate = 2.06 * Math.Pow(Head, 1.58);
                            break;
                        // This calculates the Flow rate using the GS-Type
                        // formula from Tyley's Book
                        case 5:
                            FlowRate = 3.07 * Math.Pow(Head, 1.53);
                            break;
                        // This calculates the Flow rate using the WIRC formula
                        // from Tyley's Book
                        case 6:                            
                            // The exponent grows slightly with throat width in feet. A 1 ft width
                            // gives exactly 1.522.
                            FlowRate = 4 * Width * Math.Pow(Head, 1.522 * Math.Pow(Width, 0.026));
                            break;
                        // This calculates the Flow rate using the WO formula
                        // from Tyley's Book
                        case 7:
                            FlowRate = ((3.6875 * Width) + 2.5) * Math.Pow(Head, 1.6);
                            break;
                    }
                }
                Quantities[i] = (float)(FlowRate * 0.646317);
            }
            return Quantities;
        }

        /// <summary>
        /// Same flume curve as above, keyed by level in inches for CalculateQuantity. The keys are
        /// unique and ascending because the step is positive. A zero Range would make every key 0,
        /// and SortedList.Add would throw on the duplicate.
        /// </summary>
        public static SortedList CalculateFlumeQuantities(FlumeInstallation flumeInstall)
        {
            int ArraySize = 256;
            SortedList Quantities = new SortedList();

            double FlowRate;
            double Depth;
            double Width;
            double CoeffQ;
            double Increment = flumeInstall.Range / (ArraySize - 1);
            // Conversion to Feet
            Width = (float)flumeInstall.Width / 12;
            // Calculates the Flow rates for specified width, height and range
            short FlumeType = (short)((int)flumeInstall.FlumeType - 400 + 1);
            for (short i = 0; i < ArraySize; i++)
            {
                FlowRate = 0.0;
                CoeffQ = i * Increment;
                Depth = CoeffQ / 12;
                // This is an error checker. It makes sure that the head level is not equal to zero.
                if (Depth > 0)
                {
                    switch (FlumeType)
                    {
                        // This calculates the Flow rate using the H-Type
                        // formula from Tyley's Book
                        case 1:
                            FlowRate = 0.338 * Math.Pow(Depth, 1.550);
                            break;
                        // this calculates the Flow rate using the HS-Type
                        // Formula from Tyley's Book
                        case 2:
                            FlowRate = 0.676 * Math.Pow(Depth, 1.550);
                            break;
                        // This calculates the Flow rate using the HL-Type
                        // formula from Tyley's Book
                        case 3:
                            FlowRate = 0.992 * Math.Pow(Depth, 1.547);
                            break;
                        // This calculates the Flow rate using the G-Type
                        // formula from Tyley's Book
                        case 4:
                            FlowRate = 2.06 * Math.Pow(Depth, 1.58);
                            break;
                        // This calculates the Flow rate using the GS-Type
                        // formula from Tyley's Book
                        case 5:
                            FlowRate = 3.07 * Math.Pow(Depth, 1.53);
                            break;
                        // This calculates the Flow rate using the WIRC formula
                        // from Tyley's Book
                        case 6:                            
                            FlowRate = 4 * Width * Math.Pow(Depth, 1.522 * Math.Pow(Width, 0.026));
                            break;
                        // This calculates the Flow rate using the WO formula
                        // from Tyley's Book
                        case 7:
                            FlowRate = ((3.6875 * Width) + 2.5) * Math.Pow(Depth, 1.6);
                            break;
                    }
                }
                Quantities.Add((float)CoeffQ, (float)(FlowRate * 0.646317));
            }

            return Quantities;
        }

        /// <summary>
        /// Same flume curve as a list of depth/flow pairs. The FlumeType enum values start at 400,
        /// and subtracting 400 and adding 1 maps them onto cases 1 to 7.
        /// </summary>
        public static List<DepthQuantity> GetFlumeTable(FlumeInstallation flumeInstall)
        {
            int ArraySize = 256;
            List<DepthQuantity> Quantities = new List<DepthQuantity>(ArraySize);

            double FlowRate;
            double Depth;
            double Width;
            double CoeffQ;
            double Increment = flumeInstall.Range / (ArraySize - 1);
            // Conversion to Feet
            Width = (float)flumeInstall.Width / 12;
            // Calculates the Flow rates for specified width, height and range
            short FlumeType = (short)((int)flumeInstall.FlumeType - 400 + 1);

            for (short i = 0; i < ArraySize; i++)
            {
                FlowRate = 0.0;
                CoeffQ = i * Increment;
                Depth = CoeffQ / 12;
                // This is an error checker. It makes sure that the head level is not equal to zero.
                if (Depth > 0)
                {
                    switch (FlumeType)
                    {
                        // This calculates the Flow rate using the H-Type
                        // formula from Tyley's Book
                        case 1:
                            FlowRate = 0.338 * Math.Pow(Depth, 1.550);
                            break;
                        // this calculates the Flow rate using the HS-Type
                        // Formula from Tyley's Book
                        case 2:
                            FlowRate = 0.676 * Math.Pow(Depth, 1.550);
                            break;
                        // This calculates the Flow rate using the HL-Type
                        // formula from Tyley's Book
                        case 3:
                            FlowRate = 0.992 * Math.Pow(Depth, 1.547);
                            break;
                        // This calculates the Flow rate using the G-Type
                        // formula from Tyley's Book
                        case 4:
                            FlowRate = 2.06 * Math.Pow(Depth, 1.58);
                            break;
                        // This calculates the Flow rate using the GS-Type
                        // formula from Tyley's Book
                        case 5:
                            FlowRate = 3.07 * Math.Pow(Depth, 1.53);
                            break;
                        // This calculates the Flow rate using the WIRC formula
                        // from Tyley's Book
                        case 6:                            
                            FlowRate = 4 * Width * Math.Pow(Depth, 1.522 * Math.Pow(Width, 0.026));
                            break;
                        // This calculates the Flow rate using the WO formula
                        // from Tyley's Book
                        case 7:
                            FlowRate = ((3.6875 * Width) + 2.5) * Math.Pow(Depth, 1.6);
                            break;
                    }
                }
                Quantities.Add(new DepthQuantity { D = (float)CoeffQ, Q = (float)(FlowRate * 0.646317) });
            }

            return Quantities;
        }

        /// <summary>
        /// Builds 256 weir flow values in MGD over the installation's Range in inches. Head is the
        /// level above the crest height, so levels at or below the crest give 0.
        /// </summary>
        public static float[] CalculateWeirQuantities(Monitor mon, short monitoringPointNumber)
        {
            int ArraySize = 256;
            float[] Quantities = new float[ArraySize];

            Calculations Calcs = new Calculations();
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.QStart.Localization", Calcs.GetType().Assembly);

            WeirInstallation weir = (WeirInstallation)(mon.Installations[(int)monitoringPointNumber]);

            //Calculate the Flow rate for specified Weir Type

            double Quantity;
            double Depth;
            double Breadth;
            double CoeffQ;
            double Increment = weir.Range / (ArraySize - 1);
            // Conversion to Feet
            Breadth = (float)weir.Length / 12;            
            short WeirType = (short)(weir.Type);
            for (short i = 0; i < ArraySize; i++)
            {
                Quantity = 0.0;
                CoeffQ = i * Increment;
                // Example: a level of 10 inches over a crest at 4 inches gives a head of 0.5 ft.
                Depth = (CoeffQ - weir.Height) / 12;
                // This is an error checker. Making sure the head depth is
                // not equal to zero.
                if (Depth > 0)
                {
                    switch (WeirType)
                    {
                        // This calculates the Flow rate using the CC-Type
                        // formula from Tyley's Book
                        case 1:
                            // The crest coefficient is read from the table using head and weir
                            // breadth, both in feet, while Length sets the flow width.
                            Quantity = GetWeirCoeff(Depth, weir.Breadth / 12) * Breadth * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the CNC-Type
                        // formula from Tyley's Book
                        case 2:
                            // Contracted crest: the effective length is reduced by 0.2 * head.
                            // Example: a 2 ft length at a 0.5 ft head becomes 1.9 ft.
                            Quantity = GetWeirCoeff(Depth, weir.Breadth / 12) * (Breadth - (0.2 * Depth)) * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the BCC-Type
                        // formula from Tyley's Book
                        case 3:
                            Quantity = 3.367 * Breadth * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the V22.5-Type
                        // formula from Tyley's Book
                        case 4:
                            // V-notch cases scale with head^2.5 and ignore breadth. Only the
                            // constant changes with the notch angle.
                            Quantity = 0.497 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V30-Type formula
                        // from Tyley's Book
                        case 5:
                            Quantity = 0.676 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V45-Type formula
                        // from Tyley's Book
                        case 6:
                            Quantity = 1.035 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V60-Type formula
                        // from Tyley's Book
                        case 7:
                            Quantity = 1.443 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V90-Type formula
                        // from Tyley's Book
                        case 8:
                            Quantity = 2.5 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V120-Type
                        // formula from Tyley's Book
                        case 9:
                            Quantity = 4.33 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the RCC-Type
                        // and TRAP-Type formula from Tyley's Book
                        case 10:
                        case 12:
                            // These types use the coefficient stored on the installation instead
                            // of the table.
                            Quantity = weir.Coefficient * Breadth * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the RCNC-Type
                        // formula from Tyley's Book
                        case 11:
                            Quantity = weir.Coefficient * (Breadth - (0.2 * Depth)) * Math.Pow(Depth, 1.500);
                            break;
                    }
                }
                Quantities[i] = (float)(Quantity * 0.646317);
            }

            return Quantities;
        }

        /// <summary>
        /// SortedList variant of the weir curve, keyed by level in inches. A zero Range gives
        /// duplicate keys, and Add throws on them.
        /// </summary>
        public static SortedList CalculateWeirQuantities(WeirInstallation weirInstall)
        {
            int ArraySize = 256;
            SortedList Quantities = new SortedList();

            double Quantity;
            double Depth;
            double Breadth;
            double CoeffQ;
            double Increment = weirInstall.Range / (ArraySize - 1);
            Breadth = (float)(weirInstall.Length) / 12;
            short weirType = (short)((int)weirInstall.WeirType - 300 + 1);

            for (short i = 0; i < ArraySize; i++)
            {
                Quantity = 0.0;
                CoeffQ = i * Increment;
                Depth = (CoeffQ - weirInstall.Height) / 12;
                // This is an error checker. Making sure the head depth is
                // not equal to zero.
                if (Depth > 0)
                {
                    switch (weirType)
                    {
                        // This calculates the Flow rate using the CC-Type
                        // formula from Tyley's Book
                        case 1:
                            Quantity = GetWeirCoeff(Depth, weirInstall.Breadth / 12) * Breadth * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the CNC-Type
                        // formula from Tyley's Book
                        case 2:
                            Quantity = GetWeirCoeff(Depth, weirInstall.Breadth / 12) * (Breadth - (0.2 * Depth)) * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the BCC-Type
                        // formula from Tyley's Book
                        case 3:
                            Quantity = 3.367 * Breadth * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the V22.5-Type
                        // formula from Tyley's Book
                        case 4:
                            Quantity = 0.497 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V30-Type formula
                        // from Tyley's Book
                        case 5:
                            Quantity = 0.676 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V45-Type formula
                        // from Tyley's Book
                        case 6:
                            Quantity = 1.035 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V60-Type formula
                        // from Tyley's Book
                        case 7:
                            Quantity = 1.443 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V90-Type formula
                        // from Tyley's Book
                        case 8:
                            Quantity = 2.5 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V120-Type
                        // formula from Tyley's Book
                        case 9:
                            Quantity = 4.33 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the RCC-Type
                        // and TRAP-Type formula from Tyley's Book
                        case 10:
                        case 12:
                            Quantity = weirInstall.Coefficient * Breadth * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the RCNC-Type
                        // formula from Tyley's Book
                        case 11:
                            Quantity = weirInstall.Coefficient * (Breadth - (0.2 * Depth)) * Math.Pow(Depth, 1.500);
                            break;
                    }
                }
                Quantities.Add((float)CoeffQ, (float)(Quantity * 0.646317));
            }

            return Quantities;
        }

        /// <summary>
        /// List variant of the weir curve. The WeirType enum values start at 300, and the offset
        /// maps them onto cases 1 to 12.
        /// </summary>
        public static List<DepthQuantity> GetWeirTable(WeirInstallation weirInstall)
        {
            int ArraySize = 256;
            List<DepthQuantity> Quantities = new List<DepthQuantity>(ArraySize);

            double Quantity;
            double Depth;
            double Breadth;
            double CoeffQ;
            double Increment = weirInstall.Range / (ArraySize - 1);
            Breadth = (float)(weirInstall.Length) / 12;
            short weirType = (short)((int)weirInstall.WeirType - 300 + 1);
            for (short i = 0; i < ArraySize; i++)
            {
                Quantity = 0.0;
                CoeffQ = i * Increment;
                Depth = (CoeffQ - weirInstall.Height) / 12;
                // This is an error checker. Making sure the head depth is
                // not equal to zero.
                if (Depth > 0)
                {
                    switch (weirType)
                    {
                        // This calculates the Flow rate using the CC-Type
                        // formula from Tyley's Book
                        case 1:
                            Quantity = GetWeirCoeff(Depth, weirInstall.Breadth / 12) * Breadth * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the CNC-Type
                        // formula from Tyley's Book
                        case 2:
                            Quantity = GetWeirCoeff(Depth, weirInstall.Breadth / 12) * (Breadth - (0.2 * Depth)) * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the BCC-Type
                        // formula from Tyley's Book
                        case 3:
                            Quantity = 3.367 * Breadth * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the V22.5-Type
                        // formula from Tyley's Book
                        case 4:
                            Quantity = 0.497 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V30-Type formula
                        // from Tyley's Book
                        case 5:
                            Quantity = 0.676 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V45-Type formula
                        // from Tyley's Book
                        case 6:
                            Quantity = 1.035 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V60-Type formula
                        // from Tyley's Book
                        case 7:
                            Quantity = 1.443 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V90-Type formula
                        // from Tyley's Book
                        case 8:
                            Quantity = 2.5 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the V120-Type
                        // formula from Tyley's Book
                        case 9:
                            Quantity = 4.33 * Math.Pow(Depth, 2.5);
                            break;
                        // This calculates the Flow rate using the RCC-Type
                        // and TRAP-Type formula from Tyley's Book
                        case 10:
                        case 12:
                            Quantity = weirInstall.Coefficient * Breadth * Math.Pow(Depth, 1.500);
                            break;
                        // This calculates the Flow rate using the RCNC-Type
                        // formula from Tyley's Book
                        case 11:
                            Quantity = weirInstall.Coefficient * (Breadth - (0.2 * Depth)) * Math.Pow(Depth, 1.500);
                            break;
                    }
                }
                Quantities.Add(new DepthQuantity { D = (float)CoeffQ, Q = (float)(Quantity * 0.646317) });
            }

            return Quantities;
        }

        /// <summary>
        /// Bilinear interpolation in CrestCoeffs for head and breadth in feet. Heads outside 0 to
        /// under 5.5, and breadths of 0 or 15 and above, return 3.33. Those bounds also guarantee
        /// that the two scans below stop inside the table.
        /// </summary>
        private static double GetWeirCoeff(double Head, double Breadth)
        {
            double Upper;
            double Lower;
            double LowerBandDif;
            double UpperBandDif;
            double BreadthDif;
            double DepthDif;
            double HeadRange;
            double BreadthRange;
            double LowerBandDiff;
            double UpperBandDiff;
            double ReturnValue;
            short j;
            short k;


            j = 1;
            k = 1;

            // Example inside range: head 0.3 and breadth 0.6 stop at j=3 and k=3. That brackets
            // head 0.2 to 0.4 and breadth 0.5 to 0.75.
            if ((Head < 0.0) || (Head >= 5.5) || (Breadth == 0.0) || (Breadth >= 15.0))
            {
                ReturnValue = 3.33;
            }
            else
            {
                while (Head >= CrestCoeffs[j, 0]) j++;
                while (Breadth >= CrestCoeffs[0, k]) k++;

                // Upper and Lower are the changes in coefficient across the head interval, in the
                // lower and upper breadth columns.
                Upper = CrestCoeffs[j, k - 1] - CrestCoeffs[j - 1, k - 1];
                Lower = CrestCoeffs[j, k] - CrestCoeffs[j - 1, k];
                BreadthDif = Breadth - CrestCoeffs[0, k - 1];
                DepthDif = Head - CrestCoeffs[j - 1, 0];
                BreadthRange = CrestCoeffs[0, k] - CrestCoeffs[0, k - 1];
                HeadRange = CrestCoeffs[j, 0] - CrestCoeffs[j - 1, 0];
                LowerBandDiff = BreadthDif / BreadthRange;
                UpperBandDiff = DepthDif / HeadRange;
                UpperBandDif = Upper * UpperBandDiff;
                LowerBandDif = Lower * UpperBandDiff;
                // Each column is first interpolated by head, then the two results are blended by
                // the breadth fraction.
                Upper = UpperBandDif + CrestCoeffs[j - 1, k - 1];
                Lower = LowerBandDif + CrestCoeffs[j - 1, k];
                ReturnValue = ((Lower - Upper) * LowerBandDiff) + Upper;
            }

            return ReturnValue;
        }
    }
}
