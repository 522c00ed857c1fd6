/*
 * Static helpers that read values from a Lif object and write its pipe and lookup tables.
 * UpdatePipeTable and UpdateLookupTable size their tables from the series number, build table
 * elements wrapped in DispatchWrapper, and hand them to the Lif through PutPipeTable or
 * PutLookupTable. GetAreaPerimeterChord interpolates area, perimeter and chord from a pipe table
 * through the private GetPipeTableIndex, and corrects the result for silt. The other methods find
 * monitors, monitoring points and devices, report which sensor options a device type offers, and
 * work out a clock device's UTC and daylight offsets. No state is kept between calls.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using GARVOVAN.FileIO;
    using GARVOVAN.Profile.Utilities.Controls;
    using GARVOVAN.Profile.Utilities.Core;

    /// <summary>Provides some basic functionality for handling a LIF.</summary>
    public class LifHelper
    {
        #region Public Constants
        public const string FLOWSHARK = "FlowShark";
        public const string FLOWSHARK_IS = "FlowShark IS";
        public const string FLOWSHARK_RT = "FlowShark RT";
        public const string TRITON = "FS Triton";
        public const string FLOWHAWK = "FlowHawk";
        public const string TRITON_IM = "FS Triton IM";
        public const string TRITON_PLUS = "TRITON+";
        public const string GATEWAY_FLOW = "FlowAlert";
        public const string GATEWAY_RAIN = "RainAlert II";
        public const string GATEWAY_COMM = "Gateway";
        public const string GATEWAY_PUMP = "PumpAlert";
        public const string ECHO_RAIN = "RainAlert III";
        public const string ECHO = "ECHO";


        public const int MaxPairs = 12;

        public const int DefaultNormalRate = 900; // 15 Minutes
        public const int DefaultFastRate = 150; // 2.5 Minutes
        public const int DefaultScanRate = 300; // 5 Minutes
        #endregion

        #region Methods

        /// <summary>Gets the monitor.</summary>

        public static Monitor GetMonitor(Lif lif)
        {
            // Returns null when the Lif exposes no monitor array, and otherwise the first element
            // cast to Monitor. A non-null but empty array makes GetValue(0) throw
            // IndexOutOfRangeException, and lif itself is not checked for null.
            Monitor monitor = null;

            Array monitors = (Array) lif.Monitors;
            if (monitors != null)
            {
                monitor = (Monitor) monitors.GetValue(0);
            }

            return monitor;
        }

        /// <summary>Updates the pipe table for the given monitoring point number.</summary>

        public static void UpdatePipeTable(Lif lif, int series, short monPtNum, PipeType type, string description, float height, float width)
        {
            // CalculatePipe's result is read as a flat array of values in groups of three (area,
            // perimeter, chord). Each group after the first becomes one DispatchWrapper slot, in
            // order. The row count is chosen from the series before the calculation, so one length
            // drives both CalculatePipe and the wrapper array.
            CreatePipeTable pipeGen = new CreatePipeTable();

            // Default pipe table length for all series
            short pipeTableLen = 129;

            // Update pipe table if series is 5000 or 6000 - 257 rows
            if (series == 5000 || series == 6000)
            {
                // Series 5000 and 6000 get 257 rows. Every other series value, including zero or
                // unknown ones, keeps 129.
                pipeTableLen = 257;
            }

            // Create an array with length of the pipe table
            var pipeTable = new DispatchWrapper[pipeTableLen];

            double[] pipeTableArray = pipeGen.CalculatePipe(type, height, width, pipeTableLen);

            // index is the next free slot in pipeTable and advances once per triplet. For example,
            // values at positions 3, 4 and 5 fill slot 0, and positions 6, 7 and 8 fill slot 1.
            // Any slots the loop never reaches stay null.
            int index = 0;

            // Skip the first 3 indexes because the first row doesn't have area, perimeter, or chord values
            for (int i = 3; i < pipeTableArray.Length; i += 3)
            {
                PipeTableElement pipeTableElement = new PipeTableElementClass();
                pipeTableElement.Area = pipeTableArray[i];
                pipeTableElement.Perimeter = pipeTableArray[i + 1];
                pipeTableElement.Chord = pipeTableArray[i + 2];
                pipeTable[index++] = new DispatchWrapper(pipeTableElement);
            }

            // Passes height along with the rows. The elements built above set no Depth of their
            // own.
            lif.PutPipeTable(monPtNum, description, height, pipeTable);
        }

        /// <summary>Updates the lookup table for the given monitoring point number.</summary>
        public static ArrayList UpdateLookupTable(Lif lif, int series, short monPtNum, string description, ArrayList entries)
        {
            // Default lookup table length for all series
            short lookupTableLen = 129;

            // Update lookup table if series is 5000 or 6000 - 257 rows
            if (series == 5000 || series == 6000)
            {
                // Uses the same series rule as UpdatePipeTable: 257 rows for 5000 or 6000, and 129
                // otherwise.
                lookupTableLen = 257;
            }

            // Collects the rows returned to the caller. The table depth below comes from the last
            // entry whatever the order, so an empty entries list throws
            // ArgumentOutOfRangeException before anything is written.
            var arrLookup = new ArrayList(lookupTableLen);

            // Create an array with length of the lookup table
            var lookupTable = new DispatchWrapper[lookupTableLen];

            // Get depth
            float depth = ((LookupTableEntry) entries[entries.Count - 1]).Depth;

            // Ensure the full lookup table is filled.
            if (lookupTableLen == entries.Count)
            {
                // When the caller supplies exactly one entry per row, entries are copied one to
                // one, in the order given, with no resampling.
                for (int i = 0; i < entries.Count; i++)
                {
                    LookupTableEntry entry = (LookupTableEntry) entries[i];
                    LookupTableElement lookupElement = new LookupTableElementClass();
                    lookupElement.Depth = entry.Depth;
                    lookupElement.Quantity = entry.Quantity;
                    lookupTable[i] = new DispatchWrapper(lookupElement);
                }

                // Returns the caller's own ArrayList instance rather than a copy, so later changes
                // to either list affect both. The list allocated above is dropped.
                arrLookup = entries;
            }
            else
            {
                // Otherwise the table is resampled at evenly spaced depths from 0 up to the last
                // entry's depth. For example, depth 12 with 129 rows gives depthStep 12 / 128 =
                // 0.09375, so rows sit at 0, 0.09375, 0.1875 and so on. After float accumulation
                // the last row lands near 12.
                float inc = 0.0f;
                float depthStep = depth / (lookupTableLen - 1);

                // Keys are the entry depths, so SortedList orders the pairs by ascending depth for
                // CalculateQuantity. Two entries with the same depth make Add throw
                // ArgumentException.
                var entry = new SortedList();

                foreach (LookupTableEntry lookupEntry in entries)
                {
                    entry.Add(lookupEntry.Depth, lookupEntry.Quantity);
                }

                for (int i = 0; i < lookupTableLen; i++)
                {
                    LookupTableElement lookupElement = new LookupTableElementClass();
                    lookupElement.Depth = inc;
                    // inc is the running depth for this row. Each row's quantity is computed from
                    // the sorted depth and quantity pairs at that depth.
                    lookupElement.Quantity = Calculations.CalculateQuantity(entry, inc);
                    inc += depthStep;
                    lookupTable[i] = new DispatchWrapper(lookupElement);
                    // Mirrors each written row back into the returned list as a LookupTableEntry,
                    // converting Depth and Quantity to float.
                    arrLookup.Add(new LookupTableEntry((float) lookupElement.Depth, (float) lookupElement.Quantity));
                }
            }

            // Both branches write the table with depth, which is the last input entry's depth.
            lif.PutLookupTable(monPtNum, description, depth, lookupTable);

            return arrLookup;
        }

        /// <summary>Gets the pipe measurement height for the given monitoring point number.</summary>

        public static float GetPipeHeight(Lif lif, short monPtNum)
        {
            // Returns 0 when the Lif has no monitoring points, when monPtNum is not below the
            // array length, or when the installation type is none of the four cases handled. Here
            // monPtNum is used as an array position, unlike GetMonitoringPoint, which matches the
            // monitoringPointNumber field.
            float pipeHeight = 0.0f;

            Array monitoringPoints = (Array) lif.MonitoringPoints;
            if (monitoringPoints != null && monPtNum < monitoringPoints.Length)
            {
                MonitoringPoint mp = (MonitoringPoint) monitoringPoints.GetValue(monPtNum);

                switch (mp.InstallationType)
                {
                    case InstallationTypes.Pipe:
                        // Pipes report their Height, while weirs, flumes and streams report
                        // MaximumRange. Each cast relies on Description matching InstallationType,
                        // and a mismatch throws InvalidCastException.
                        pipeHeight = ((PipeInstallation) mp.Description).Height;
                        break;

                    case InstallationTypes.Weir:
                        pipeHeight = ((WeirInstallation) mp.Description).MaximumRange;
                        break;

                    case InstallationTypes.Flume:
                        pipeHeight = ((FlumeInstallation) mp.Description).MaximumRange;
                        break;

                    case InstallationTypes.Stream:
                        pipeHeight = ((StreamInstallation) mp.Description).MaximumRange;
                        break;
                }
            }
            return pipeHeight;
        }

        /// <summary>Gets the area, the perimeter, and the chord for the given depth and silt.</summary>

        public static void GetAreaPerimeterChord(Array pipeTable, float depth, float silt, ref float area, ref float perim, ref float chord)
        {
            if (pipeTable == null)
            {
                throw new ArgumentNullException("PipeTable", "PipeTable cannot be null");
            }
            else if (pipeTable.Length < 2)
            {
                throw new ArgumentOutOfRangeException("Count", pipeTable.Length, "PipeTable must have at least 2 entries");
            }

            // Outputs are reset first, so the early return below hands back all zeros.
            area = 0.0f;
            perim = 0.0f;
            chord = 0.0f;

            float silt_area = 0.0f;
            float silt_perim = 0.0f;
            float silt_chord = 0.0f;

            // percent receives the fractional position between two rows, as set by
            // GetPipeTableIndex.
            float percent = 0.0f;

            // Lowest Depth
            float lowestDepth = (float) ((PipeTableElement) pipeTable.GetValue(0)).Depth;

            // Results stay zero when silt is at or above depth, or when depth is below the first
            // row's Depth.
            if (silt >= depth || depth < lowestDepth)
            {
                return;
            }

            // Get pipe_table index and percent
            int pipeTablePoint = GetPipeTableIndex(pipeTable, depth, ref percent);

            // return the values based on the value and the index
            area = (float) Math.Abs((((PipeTableElement) pipeTable.GetValue(pipeTablePoint + 1)).Area - ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Area) * percent + ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Area);
            // Each value is a linear interpolation between row pointer and row pointer + 1,
            // computed as current + (next − current) × percent and taken as absolute. For example,
            // pointer 4 with percent 0.25 and areas 2.0 and 2.4 gives 2.0 + 0.4 × 0.25 = 2.1.
            perim = (float) Math.Abs((((PipeTableElement) pipeTable.GetValue(pipeTablePoint + 1)).Perimeter - ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Perimeter) * percent + ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Perimeter);
            chord = (float) Math.Abs((((PipeTableElement) pipeTable.GetValue(pipeTablePoint + 1)).Chord - ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Chord) * percent + ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Chord);

            /*
             * For some reason, ASAP interprets liquid chord as hydraulic perimeter for the perimeter calculated from the pipe table.
             * The code below fixes this issue when there is a silt associated with an installation.
            */
            if (silt > 0)
            {
                // Get pipe_table index and percent
                pipeTablePoint = GetPipeTableIndex(pipeTable, silt, ref percent);

                // return the values based on the value and the index
                silt_area = (float) Math.Abs((((PipeTableElement) pipeTable.GetValue(pipeTablePoint + 1)).Area - ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Area) * percent + ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Area);
                // Repeats the same interpolation at the silt depth to find the area, perimeter and
                // chord taken up by the silt.
                silt_perim = (float) Math.Abs((((PipeTableElement) pipeTable.GetValue(pipeTablePoint + 1)).Perimeter - ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Perimeter) * percent + ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Perimeter);
                silt_chord = (float) Math.Abs((((PipeTableElement) pipeTable.GetValue(pipeTablePoint + 1)).Chord - ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Chord) * percent + ((PipeTableElement) pipeTable.GetValue(pipeTablePoint)).Chord);
            }
            else
            {
                // Without silt, the subtraction below leaves area and perimeter unchanged.
                silt_area = 0.0f;
                silt_perim = 0.0f;
                silt_chord = 0.0f;
            }

            /* 
             * Area = Area - Silt_Area.
             * Liquid Chord = Perimeter - Silt_Perimeter.
             * Hydraulic Perimeter = (Perimeter - Silt_Perimter) + Chord.
             * Chord = Silt_Chord. Not used.
             */
            area = (float) Math.Abs(area - silt_area);
            // Removes the perimeter below the silt and adds the chord at the silt depth. For
            // example, perim 10, silt_perim 3 and silt_chord 2 give 9. chord keeps the value
            // interpolated at the full depth.
            perim = (float) Math.Abs(perim - silt_perim + silt_chord);
        }

        /// <summary>
        /// Finds the pipe table row at or below depth and the fraction toward the next row. Rows
        /// are treated as evenly spaced: only the first and last Depth values are read, and the
        /// spacing is derived from them.
        /// </summary>
        private static int GetPipeTableIndex(Array pipeTable, float depth, ref float percent)
        {
            if (pipeTable == null)
            {
                throw new ArgumentNullException("PipeTable", "PipeTable cannot be null");
            }
            else if (pipeTable.Length < 2)
            {
                throw new ArgumentOutOfRangeException("Length", pipeTable.Length, "PipeTable must have at least 2 entries");
            }

            int pointer = 0;
            float width = 0.0f;
            float lowDepth = (float) ((PipeTableElement) pipeTable.GetValue(0)).Depth;
            float highDepth = (float) ((PipeTableElement) pipeTable.GetValue(pipeTable.Length - 1)).Depth;

            // We have lower depth to interpolate if true.
            if (depth >= highDepth)
            {
                // At or above the last depth, the pointer is pinned to the last pair with percent
                // 1, so callers read exactly the last row and pointer + 1 stays in range.
                pointer = pipeTable.Length - 2;
                percent = 1.0f;
            }
                // Depth is probably a lot lower than the low depth.  Set it to the
            // lowest depth we have.
            else if (depth < lowDepth)
            {
                // Below the first depth the pointer is 0, and percent keeps whatever value the
                // caller passed in.
                pointer = 0;
            }
            else
            {
                // Width between indexes, "line width".
                width = Math.Abs(highDepth - lowDepth) / (pipeTable.Length - 1);

                // Divide the difference (distance from the low value) on the depth over the distance between indexes (width).
                // This gives the pointer to the pipe table array and the double value percent to interpolate
                // the values between the two indexes
                pointer = (int) Math.Abs((depth - lowDepth) / width);
                // For example, depths 0 to 12 over 129 rows give width 0.09375. Depth 3.05 then
                // gives 32.53, so pointer is 32 and percent is about 0.53.
                percent = (float) Math.Abs((depth - lowDepth) / width) - pointer;
            }

            return pointer;
        }

        /// <summary>Gets the monitoring point stream based on the monitoring point number.</summary>

        public static MonitoringPoint GetMonitoringPoint(Lif lif, short monitoringPointNumber)
        {
            // Searches linearly by the monitoringPointNumber field and returns the first match. It
            // returns null when the Lif has no points or none matches, and a null lif throws
            // ArgumentNullException before any lookup.
            MonitoringPoint monitoringPoint = null;

            if (lif == null)
            {
                throw new ArgumentNullException("Lif", "Lif cannot be null");
            }
            else
            {
                Array monitoringPoints = GetMonitoringPoints(lif);
                if (monitoringPoints != null && monitoringPoints.Length > 0)
                {
                    foreach (MonitoringPoint mp in monitoringPoints)
                    {
                        if (mp.monitoringPointNumber == monitoringPointNumber)
                        {
                            monitoringPoint = mp;
                            break;
                        }
                    }
                }
            }

            return monitoringPoint;
        }

        /// <summary>Returns an array of monitoring points.</summary>

        public static Array GetMonitoringPoints(Lif lif)
        {
            if (lif == null)
            {
                throw new ArgumentNullException("Lif", "Lif cannot be null");
            }

            // Casting a null MonitoringPoints value yields null rather than throwing.
            // GetMonitoringPoint checks for that null.
            return (Array) lif.MonitoringPoints;
        }

        /// <summary>Gets the device based on the type and monitoring point number.</summary>

        public static Device GetDevice(Lif lif, DeviceTypes type, short monPt)
        {
            // Returns the first device whose MonitoringPoint and Type both match. It returns null
            // when Devices is null or no device matches, and lif itself is not checked for null.
            Device device = null;

            if (lif.Devices != null)
            {
                foreach (Device d in (Array) lif.Devices)
                {
                    if (d.MonitoringPoint == monPt)
                    {
                        if (d.Type == type)
                        {
                            device = d;
                            break;
                        }
                    }
                }
            }

            return device;
        }

        /// <summary>Determines whether the Ultrasonic option is selected for the velocity configuration based on the device.</summary>

        public static bool IsComboUltrasonicEnabled(Device dev)
        {
            // Both dev and its Description must be non-null. Description is cast to the settings
            // class shared by each pair of types: 1c/1A use Device8kCombo1, Peak 1m/1d use
            // Device8kPeakSF, 3c/3A use Device8kProfiler, and 5c/5A use Device8kCombo3.
            bool enabled = false;

            if (dev == null)
            {
                throw new ArgumentNullException("Device", "Device cannot be null");
            }
            else if (dev.Description == null)
            {
                throw new ArgumentNullException("Device description", "Device description cannot be null");
            }

            switch (dev.Type)
            {
                case DeviceTypes.Device8kAdvanced1c:
                case DeviceTypes.Device8kSmartCombo1A:
                    enabled = ((Device8kCombo1) dev.Description).UltrasonicEnable;
                    break;
                case DeviceTypes.Device8kSfPeak1m:
                case DeviceTypes.Device8kSfPeak1d:
                    enabled = ((Device8kPeakSF) dev.Description).UltrasonicEnable;
                    break;
                case DeviceTypes.Device8kAdvanced3c:
                case DeviceTypes.Device8kSmartCombo3A:
                    enabled = ((Device8kProfiler) dev.Description).UltrasonicEnable;
                    break;
                case DeviceTypes.Device8kAdvanced5c:
                case DeviceTypes.Device8kSmartCombo5A:
                    enabled = ((Device8kCombo3) dev.Description).UltrasonicEnable;
                    break;
                case DeviceTypes.Device8kAdvanced9c:
                case DeviceTypes.Device8kAdvanced9I:
                    // The 9c and 9I types report true without reading Description. Any type not
                    // listed reports false.
                    enabled = true;
                    break;
                default:
                    break;
            }

            return enabled;
        }

        /// <summary>Determines whether the Pressure option is selected for the velocity configuration based on the device.</summary>

        public static bool IsComboPressureEnabled(Device dev)
        {
            // Only the 1c/1A and 3c/3A pairs are read for a pressure flag. Every other type,
            // including the Peak and 5c/5A types, reports false once the null checks pass.
            bool enabled = false;

            if (dev == null)
            {
                throw new ArgumentNullException("Device", "Device cannot be null");
            }
            else if (dev.Description == null)
            {
                throw new ArgumentNullException("Device description", "Device description cannot be null");
            }

            switch (dev.Type)
            {
                case DeviceTypes.Device8kAdvanced1c:
                case DeviceTypes.Device8kSmartCombo1A:
                    enabled = ((Device8kCombo1) dev.Description).PressureEnable;
                    break;
                case DeviceTypes.Device8kAdvanced3c:
                case DeviceTypes.Device8kSmartCombo3A:
                    enabled = ((Device8kProfiler) dev.Description).PressureEnable;
                    break;
                default:
                    break;
            }

            return enabled;
        }

        /// <summary>Determines whether the Velocity option is selected for the velocity configuration based on the device.</summary>

        public static bool IsComboVelocityEnabled(Device dev)
        {
            bool enabled = false;

            if (dev == null)
            {
                throw new ArgumentNullException("Device", "Device cannot be null");
            }
            else if (dev.Description == null)
            {
                throw new ArgumentNullException("Device description", "Device description cannot be null");
            }

            switch (dev.Type)
            {
                case DeviceTypes.Device8kAdvanced1c:
                case DeviceTypes.Device8kSmartCombo1A:
                    enabled = ((Device8kCombo1) dev.Description).VelocityEnable;
                    break;
                case DeviceTypes.Device8kSfPeak1m:
                case DeviceTypes.Device8kSfPeak1d:
                    enabled = ((Device8kPeakSF) dev.Description).VelocityEnable;
                    break;
                case DeviceTypes.Device8kAdvanced3c:
                case DeviceTypes.Device8kSmartCombo3A:
                    enabled = ((Device8kProfiler) dev.Description).VelocityEnable;
                    break;
                case DeviceTypes.Device8kAdvanced5c:
                case DeviceTypes.Device8kSmartCombo5A:
                    // The 5c/5A types report their DownwardVelocityEnable flag as the velocity
                    // setting.
                    enabled = ((Device8kCombo3) dev.Description).DownwardVelocityEnable;
                    break;
                default:
                    break;
            }

            return enabled;
        }

        /// <summary>Determines whether the device has a Velocity option.</summary>

        public static bool HasVelocity(Device dev)
        {
            // dev is not checked for null and must be non-null. Types not listed report false, as
            // do the 9c, Multi 9A and 9I types named explicitly.
            bool hasVelocity = false;

            switch (dev.Type)
            {
                case DeviceTypes.DeviceIsco:
                case DeviceTypes.DeviceUsgs:
                case DeviceTypes.Device8kAdvanced1c:
                case DeviceTypes.Device8kAdvanced3c:
                case DeviceTypes.Device8kAdvanced5c:
                case DeviceTypes.Device8kSmartCombo1A:
                case DeviceTypes.Device8kSmartCombo3A:
                case DeviceTypes.Device8kSmartCombo5A:
                case DeviceTypes.Device8kSfPeak1d:
                case DeviceTypes.Device8kSfPeak1m:
                    hasVelocity = true;
                    break;
                case DeviceTypes.Device8kAdvanced9c:
                case DeviceTypes.Device8kSmartMulti9A:
                case DeviceTypes.Device8kAdvanced9I:
                    hasVelocity = false;
                    break;
            }

            return hasVelocity;
        }

        ///<summary>Determines whether the device has a Depth option.</summary>
        public static bool HasDepth(Device dev)
        {
            // dev must be non-null. The explicit no-depth list below and any unlisted type both
            // give false.
            bool hasDepth = false;

            switch (dev.Type)
            {
                case DeviceTypes.Device5kAnalogInput:
                case DeviceTypes.Device5kOpticalEncoder:
                case DeviceTypes.Device5kDualEncoder:
                case DeviceTypes.Device3kAnalogInput:
                case DeviceTypes.Device3kEncoderPurge:
                case DeviceTypes.Device5kRefractor:
                case DeviceTypes.Device8kAdvanced1c:
                case DeviceTypes.Device8kAdvanced3c:
                case DeviceTypes.Device8kAdvanced5c:
                case DeviceTypes.Device8kAdvanced9c:
                case DeviceTypes.Device8kAdvanced9I:
                case DeviceTypes.Device8kSmartCombo1A:
                case DeviceTypes.Device8kSmartCombo3A:
                case DeviceTypes.Device8kSmartCombo5A:
                case DeviceTypes.Device8kSfPeak1d:
                case DeviceTypes.Device8kSfPeak1m:
                case DeviceTypes.Device8kHorizonSensor:
                case DeviceTypes.Device8kLevelLogger:
                    hasDepth = true;
                    break;
                case DeviceTypes.Device5kRESERVED1:
                    // Each of the four reserved 5k types has depth only when its Description, read
                    // as Device5kAnalogInput, has Entity equal to 1.
                    hasDepth = (((Device5kAnalogInput) dev.Description).Entity == 1);
                    break;
                case DeviceTypes.Device5kRESERVED2:
                    hasDepth = (((Device5kAnalogInput) dev.Description).Entity == 1);
                    break;
                case DeviceTypes.Device5kRESERVED3:
                    hasDepth = (((Device5kAnalogInput) dev.Description).Entity == 1);
                    break;
                case DeviceTypes.Device5kRESERVED4:
                    hasDepth = (((Device5kAnalogInput) dev.Description).Entity == 1);
                    break;
                case DeviceTypes.DeviceIsco:
                case DeviceTypes.DeviceUsgs:
                case DeviceTypes.Device8kSmartMulti9A:
                case DeviceTypes.Device3kDepth:
                case DeviceTypes.DeviceLd:
                case DeviceTypes.DeviceLdo:
                case DeviceTypes.DeviceLtx:
                case DeviceTypes.DeviceUsgsPressure:
                case DeviceTypes.Device3kAlarm:
                case DeviceTypes.Device3kDopplerVelocity:
                case DeviceTypes.Device5kAlarm:
                case DeviceTypes.Device9kClock:
                    break;
                default:
                    break;
            }

            return hasDepth;
        }

        /// <summary>Calculates the UTC offset delta.</summary>
        public static void GetUtcOffsetDelta(Device clock, ref TimeSpan delta, ref TimeSpan utcOffset)
        {
            // A null clock or an empty TimeZone string throws, and an id unknown to the system
            // makes FindSystemTimeZoneById throw TimeZoneNotFoundException. When a zone id is set,
            // utcOffset becomes the zone's base offset. delta is written only when DST is enabled,
            // the zone is in daylight time and an adjustment rule covers the present; otherwise it
            // keeps the caller's value.
            TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;

            if (clock != null)
            {
                var clockDevice = (Device9kClock) clock.Description;

                // Check if the id string is set
                if (clockDevice.TimeZone.Length > 0)
                {
                    timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(clockDevice.TimeZone);

                    utcOffset = timeZoneInfo.BaseUtcOffset;

                    // Adds only the base offset to the UTC time, with no daylight adjustment,
                    // before testing for daylight time.
                    var currentTime = DateTime.UtcNow + timeZoneInfo.BaseUtcOffset;

                    if (clockDevice.EnableDST && timeZoneInfo.IsDaylightSavingTime(currentTime))
                    {
                        // This is what we use in the UI to display the current time.
                        var now = DateTime.Now;

                        // Need to find out what the current daylight savings offset currently is
                        TimeZoneInfo.AdjustmentRule adjustmentRule = null;

                        // We have to loop through these because we don't know which one may apply
                        TimeZoneInfo.AdjustmentRule[] adjustmentRules = timeZoneInfo.GetAdjustmentRules();

                        // The loop has no break, so when several rules cover the present, the last
                        // one in the array wins. The range is compared against the machine's local
                        // time, not the time in the clock's zone.
                        foreach (TimeZoneInfo.AdjustmentRule rule in adjustmentRules)
                        {
                            if (rule.DateStart < now && rule.DateEnd > now)
                            {
                                adjustmentRule = rule;
                            }
                        }

                        if (adjustmentRule != null)
                        {
                            // time is currently daylight savings so we need to use get the time offset
                            delta = adjustmentRule.DaylightDelta;
                            // Returns with delta set to the rule's DaylightDelta. utcOffset stays
                            // the base offset, without the daylight adjustment.
                            return;
                        }
                    }
                }
                else
                {
                    // If time zone is not configured, throw an exception
                    throw new Exception("Time Zone device is not configured");
                }
            }
            else
            {
                // If time zone is not available, throw an exception
                throw new Exception("Time Zone device is not available");
            }
        }
        #endregion
    }
}
