/*
 * Static lookups over a Lif configuration and its Device entries. Two of them find a monitoring
 * point by its number and find the first active device of a given type, optionally limited to one
 * monitoring point. Lookups return null when nothing matches and throw ArgumentNullException for a
 * null Lif. GetAllElectronicOffsets collects per-pair ultrasonic offsets from the older device
 * descriptions into a MaxPairs-long array. The GetElectronicOffset overloads read the single
 * offset held by XmlConfiguration devices.
 */
using System;
using GARVOVAN.FileIO;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    internal class LifHelper
    {
        /// <summary>
        /// Number of pairs copied by GetAllElectronicOffsets, so indices run 0 to 11.
        /// </summary>
        public const int MaxPairs = 12;

        public static Array GetMonitoringPoints(Lif lif)
        {
            if (lif == null)
                throw new ArgumentNullException("Lif", "Lif cannot be null");

            return lif.MonitoringPoints;
        }

        /// <summary>
        /// Linear scan in array order; the first point with a matching number wins, and null comes
        /// back when the array is null, empty or has no match.
        /// </summary>
        public static MonitoringPoint GetMonitoringPoint(Lif lif, short monitoringPointNumber)
        {
            MonitoringPoint result = null;

            // check parameters
            if (lif == null)
                throw new ArgumentNullException("Lif", "Lif cannot be null");

            Array points = GetMonitoringPoints(lif);
            if ((points != null) && (points.Length > 0))
            {
                // foreach casts each element to MonitoringPoint, so an element of another type
                // throws InvalidCastException.
                foreach (MonitoringPoint point in points)
                {
                    if (point.monitoringPointNumber == monitoringPointNumber)
                    {
                        result = point;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The switch has no default, so any device type other than the four listed returns null
        /// rather than throwing.
        /// </summary>
        public static float[] GetAllElectronicOffsets(Device device)
        {
            float[] result = null;

            if (device == null)
                throw new ArgumentNullException("Device", "Device is null");

            if (device.Description == null)
                throw new ArgumentNullException("Description", "Device description is null");

            switch (device.Type)
            {
                case DeviceTypes.profile_x6_liquid_flow:
                case DeviceTypes.profile_x6_ultra_sonic:
                    {
                        // profile_x6_liquid_flow and profile_x6_ultra_sonic both expect a
                        // DeviceX6Ultra description; any other description type throws
                        // InvalidCastException.
                        DeviceX6Ultra x6 = (DeviceX6Ultra)device.Description;
                        result = new float[MaxPairs];
                        // Pair indexes are passed as short to the description's indexed getter,
                        // one call per pair.
                        for (short paircount = 0; paircount < MaxPairs; paircount++)
                            result[paircount] = x6.get_Offsets(paircount);
                        break;
                    }

                case DeviceTypes.profile_8k_combo3:
                    {
                        var cmb3 = (Device8kCombo3)device.Description;
                        result = new float[MaxPairs];
                        for (short paircount = 0; paircount < MaxPairs; paircount++)
                            result[paircount] = cmb3.get_UltrasonicOffsets(paircount);
                        break;
                    }

                case DeviceTypes.profile_8k_ultra:
                    {
                        var u8k = (Device8kUltra)device.Description;
                        result = new float[MaxPairs];
                        for (short paircount = 0; paircount < MaxPairs; paircount++)
                            result[paircount] = u8k.get_UltrasonicOffsets(paircount);
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// The XmlConfiguration device holds one ultrasonic electronic offset (the first pair's,
        /// index 0 of the older description's offsets), so every pair number gets it.
        /// </summary>
        public static float GetElectronicOffset(XmlConfiguration.TritonSurface cmb, short pairNumber)
        {
            // pairNumber is not used; the same value is returned for every pair.
            return cmb.UltrasonicElectronicOffset;
        }

        /// <summary>
        /// Same as the Surface overload, for a Smart Bat.
        /// </summary>
        public static float GetElectronicOffset(XmlConfiguration.TritonSmartBat u, short pairNumber)
        {
            return u.UltrasonicElectronicOffset;
        }

        /// <summary>
        /// Returns the first device in array order that has the type and is active; inactive
        /// devices of that type are skipped, and null comes back if none qualifies.
        /// </summary>
        public static Device GetDevice(DeviceTypes deviceType, Lif lif)
        {
            Device result = null;

            // check parameters
            if (lif == null)
                throw new ArgumentNullException("Lif", "Lif cannot be null");

            Array devices = lif.Devices;
            if (devices != null)
            {
                foreach (Device device in devices)
                {
                    if (device.Type == deviceType && device.Active)
                    {
                        result = device;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same scan as the overload above, with the added condition that MonitoringPoint equals
        /// monitoringPointNumber.
        /// </summary>
        public static Device GetDevice(DeviceTypes deviceType, Lif lif, short monitoringPointNumber)
        {
            Device result = null;

            // check parameters
            if (lif == null)
                throw new ArgumentNullException("Lif", "Lif cannot be null");

            Array devices = lif.Devices;
            if (devices != null)
            {
                foreach (Device device in devices)
                {
                    if (device.Type == deviceType && device.Active && device.MonitoringPoint == monitoringPointNumber)
                    {
                        result = device;
                        break;
                    }
                }
            }

            return result;
        }
    }

}
