using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Logs;

namespace GARVOVAN.Profile.Utilities.Qstart
{
    /// <summary>
    /// Static queries over Monitor, Installation and Device configurations. Each cast relies on
    /// Device.Type or Installation.Type matching the object's runtime class; otherwise
    /// InvalidCastException is thrown.
    /// </summary>
    public class XmlConfigurationHelper
    {
        #region Constructors
        public XmlConfigurationHelper()
        {
        }
        #endregion

        #region Methods
        private void SetEchoClock(Installation inst, Device lifDev)
        {
        }
        /// <summary>
        /// Returns first device in an installation of the given type
        /// </summary>
        /// <param name="type">the Device type for which to search</param>
        /// <param name="inst">the Installation within which to search</param>
        /// <returns>the first Device of the given installation found, or null</returns>
        public static Device GetDevice(Core.DeviceType type, Installation inst)
        {
            // Stops at the first match, so with two devices of one type the earlier one in Devices
            // wins. Returns null when none match or Devices is empty.
            Device found = null;
            foreach (Device d in inst.Devices)
            {
                if(d.Type == type)
                {
                    found = d;
                    break;
                } 
            }
            return found;
        }

        /// <summary>
        /// Searches every installation in order, so a match in installation 0 beats one in
        /// installation 1. Returns null if none match.
        /// </summary>
        public static Device GetDevice(Core.DeviceType type, Monitor mon)
        {
            List<Device> devices = GetDevices(mon);
            return (from d in devices where d.Type==type select d).FirstOrDefault();
        }

        /// <summary>
        /// Builds a new list on each call. Adding or removing entries does not alter the
        /// installations, but the Device objects are the same instances.
        /// </summary>
        public static List<Device> GetDevices(Monitor mon)
        {
            List<Device> devices = new List<Device>();
            foreach (Installation inst in mon.Installations)
            {
                devices.AddRange(inst.Devices);
            }
            return devices;
        }

        /// <summary>
        /// Returns the Height of the pipe/Range of the Installation
        /// </summary>
        /// <param name="mon">The given Monitor Configuration</param>
        /// <param name="installationNumber">The installation number in the Configuration</param>
        /// <returns>the calibrated Installation is pipe, or Range in terms of weir or flume</returns>
        public static float GetPipeHeight(Monitor mon, int installationNumber)
        {
            // Stays 0 for installation types not listed below.
            float height = 0;
            // installationNumber is a zero-based index into Installations.
            Installation inst = mon.Installations[installationNumber];
            switch (inst.Type)
            {
                // Pipes report Height, while flumes, streams and weirs report Range in its place.
                case Core.InstallationType.Pipe:
                    height = ((PipeInstallation)inst).Height;
                    break;
                case Core.InstallationType.Flume:
                    height = ((FlumeInstallation)inst).Range;
                    break;
                case Core.InstallationType.Stream:
                    height = ((StreamInstallation)inst).Range;
                    break;
                case Core.InstallationType.Weir:
                    height = ((WeirInstallation)inst).Range;
                    break;
            }
            return height;
        }

        public static List<PipeTableEntry> GetPipeTable(Monitor mon, int installationNumber)
        {
            // Only pipe installations carry a table here; every other type returns null, so
            // callers must check.
            List<PipeTableEntry> table = null;
            Installation inst = mon.Installations[installationNumber];
            switch (inst.Type)
            {
                case Core.InstallationType.Pipe:
                    table = ((PipeInstallation)inst).Table;
                    break;
            }
            return table;
        }

        /// <summary>
        /// Checks if the Device has an Ultrasonic sensor, is enabled to process ultrasonic, and has a transducer attached
        /// </summary>
        /// <param name="dev">The Device</param>
        /// <returns> returns true if Ultrasonic is enabled and has a transducer attached</returns>
        public static bool IsComboUltrasonicEnabled(Device dev)
        {
            bool ret = false;
            // Device types not listed, such as the Echo types, return false.
            switch (dev.Type)
            {
                case Core.DeviceType.TritonPlusPortable:
                case Core.DeviceType.TritonPlusPortableAdvanced:
                    ret = ((TritonPeak)dev).UltrasonicEnable;
                    break;
                case Core.DeviceType.TritonPlusFlowmeter:
                case Core.DeviceType.TritonPlusFlowmeterOpenCloseChannel:
                    ret = ((TritonPeakSlimLine)dev).UltrasonicEnable;
                    break;
                case Core.DeviceType.TritonPlusSurface:
                case Core.DeviceType.TritonPlusOpenChannel:
                    ret = ((TritonSurface)dev).UltrasonicEnable;
                    break;
                case Core.DeviceType.AvFlowStation:
                case Core.DeviceType.AvMonitor:
                    ret = ((TritonAvGated)dev).UltrasonicEnable;
                    break;
            }
            return ret;
        }


        /// <summary>
        /// Checks if the Device has a Velocity sensor, is enabled to process velocity, and has a transducer attached
        /// </summary>
        /// <param name="dev">The Device</param>
        /// <returns> returns true if Velocity is enabled and has a transducer attached</returns>
        public static bool IsComboVelocityEnabled(Device dev)
        {
            bool ret = false;
            switch (dev.Type)
            {
                case Core.DeviceType.TritonPlusPortable:
                case Core.DeviceType.TritonPlusPortableAdvanced:
                    ret = ((TritonPeak)dev).VelocityEnable;
                    break;
                case Core.DeviceType.TritonPlusFlowmeter:
                case Core.DeviceType.TritonPlusFlowmeterOpenCloseChannel:
                    ret = ((TritonPeakSlimLine)dev).VelocityEnable;
                    break;
                case Core.DeviceType.TritonPlusSurface:
                case Core.DeviceType.TritonPlusOpenChannel:
                    // Surface types count as enabled when either SurfaceVelocityEnable or
                    // VelocityEnable is set.
                    TritonSurface dev1 = (TritonSurface)dev;
                    ret = (dev1.SurfaceVelocityEnable || dev1.VelocityEnable);
                    break;
                case Core.DeviceType.AvFlowStation:
                case Core.DeviceType.AvMonitor:
                    ret = ((TritonAvGated)dev).VelocityEnable;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Checks if the Device has a Pressure sensor, is enabled to process pressure, and has a transducer attached
        /// </summary>
        /// <param name="dev">The Device</param>
        /// <returns> returns true if Pressure is enabled and has a transducer attached</returns>
        public static bool IsComboPressureEnabled(Device dev)
        {
            // The TritonPlusFlowmeter types have no case here, so they always return false.
            bool ret = false;
            switch (dev.Type)
            {
                case Core.DeviceType.TritonPlusPortable:
                case Core.DeviceType.TritonPlusPortableAdvanced:
                    ret = ((TritonPeak)dev).PressureEnable;
                    break;                
                case Core.DeviceType.TritonPlusSurface:
                case Core.DeviceType.TritonPlusOpenChannel:
                    TritonSurface dev1 = (TritonSurface)dev;
                    ret = dev1.PressureEnable;
                    break;
                case Core.DeviceType.AvFlowStation:
                case Core.DeviceType.AvMonitor:
                    ret = ((TritonAvGated)dev).PressureEnable;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Portable and AV types need ultrasonic or pressure enabled to return true. The
        /// TritonPlusFlowmeter and surface types need ultrasonic alone.
        /// </summary>
        public static bool HasDepth(Device dev)
        {
            bool ret = false;
            switch (dev.Type)
            {
                case Core.DeviceType.TritonPlusPortable:
                case Core.DeviceType.TritonPlusPortableAdvanced:
                    TritonPeak dev1 = (TritonPeak)dev;
                    if(dev1.UltrasonicEnable || dev1.PressureEnable)
                        ret = true;
                    break;

                case Core.DeviceType.TritonPlusFlowmeter:
                case Core.DeviceType.TritonPlusFlowmeterOpenCloseChannel:
                    TritonPeakSlimLine dev2 = (TritonPeakSlimLine)dev;
                    if (dev2.UltrasonicEnable)
                        ret = true;
                    break;
                case Core.DeviceType.TritonPlusSurface:
                case Core.DeviceType.TritonPlusOpenChannel:
                    TritonSurface dev3 = (TritonSurface)dev;
                    if (dev3.UltrasonicEnable)
                        ret = true;
                    break;
                // These types return true whatever their settings.
                case Core.DeviceType.Echo:
                case Core.DeviceType.EchoPlus:
                case Core.DeviceType.EchoLite:
                case Core.DeviceType.MiniTriton:
                    ret = true;
                    break;
                case Core.DeviceType.AvFlowStation:
                case Core.DeviceType.AvMonitor:
                    TritonAvGated dev4 = (TritonAvGated)dev;
                    if (dev4.UltrasonicEnable || dev4.PressureEnable)
                        ret = true;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Uses the same rules as IsComboVelocityEnabled. Unlisted types, including the Echo types
        /// and MiniTriton, return false.
        /// </summary>
        public static bool HasVelocity(Device dev)
        {
            bool ret = false;
            switch (dev.Type)
            {
                case Core.DeviceType.TritonPlusPortable:
                case Core.DeviceType.TritonPlusPortableAdvanced:
                    TritonPeak dev1 = (TritonPeak)dev;
                    if (dev1.VelocityEnable)
                        ret = true;
                    break;

                case Core.DeviceType.TritonPlusFlowmeter:
                case Core.DeviceType.TritonPlusFlowmeterOpenCloseChannel:
                    TritonPeakSlimLine dev2 = (TritonPeakSlimLine)dev;
                    if (dev2.VelocityEnable)
                        ret = true;
                    break;
                case Core.DeviceType.TritonPlusSurface:
                case Core.DeviceType.TritonPlusOpenChannel:
                    TritonSurface dev3 = (TritonSurface)dev;
                    if (dev3.VelocityEnable || dev3.SurfaceVelocityEnable)
                        ret = true;
                    break;

                case Core.DeviceType.AvFlowStation:
                case Core.DeviceType.AvMonitor:
                    TritonAvGated dev4 = (TritonAvGated)dev;
                    if(dev4.VelocityEnable)
                        ret = true;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Calculates how much the passed in clock should be adjusted based upon the current time and date
        /// </summary>
        /// <param name="clock">The Clock within the given LIF to estimate new local time for</param>
        /// <param name="delta">the amonut of time to adjust the localTime for, as a System.TimeSpan</param>
        /// <param name="utcOffset">the amount of time UTC is offset for current time, as a System.TimeSpan</param>
        public static void GetUtcOffsetDelta(EchoClockParameters clock, ref TimeSpan delta, ref TimeSpan utcOffset)
        {
            // delta and utcOffset are written only on the paths below. When clock is null or its
            // TimeZone is empty, both keep the caller's values, so callers must initialise them.
            TimeZoneInfo tzinfo = TimeZoneInfo.Local;
            DateTime now = DateTime.UtcNow;
            if (clock != null)
            {
                // TimeZone must not be null; an empty string skips all adjustment.
                if (clock.TimeZone.Length > 0)
                {
                    // Throws TimeZoneNotFoundException when the id is not a zone known to the
                    // system.
                    tzinfo = TimeZoneInfo.FindSystemTimeZoneById(clock.TimeZone);
                    // The base offset excludes daylight saving, so a zone at UTC-5 gives -05:00
                    // here whatever the season.
                    utcOffset = tzinfo.BaseUtcOffset;
                    now = DateTime.UtcNow + tzinfo.BaseUtcOffset;
                    if (clock.EnableDST)
                    {
                        if (tzinfo.IsDaylightSavingTime(now))
                        {
                            DateTime curr = DateTime.Now;
                            TimeZoneInfo.AdjustmentRule rule = null;
                            TimeZoneInfo.AdjustmentRule[] rules = tzinfo.GetAdjustmentRules();
                            // Takes the rule whose date range spans the current local time. If
                            // several do, the last one in the array wins; if none does, delta is
                            // left unchanged.
                            foreach (TimeZoneInfo.AdjustmentRule r in rules)
                            {
                                if (r.DateStart < curr && r.DateEnd > curr)
                                {
                                    rule = r;
                                }
                            }
                            if (rule != null)
                            {
                                // For example, a one-hour DaylightDelta on a -05:00 zone leaves
                                // delta at 01:00 and utcOffset at -05:00.
                                delta = rule.DaylightDelta;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Calculates how much the passed in clock should be adjusted based upon the current time and date
        /// </summary>
        /// <param name="clock">The Clock within the given LIF to estimate new local time for</param>
        /// <param name="delta">the amonut of time to adjust the localTime for, as a System.TimeSpan</param>
        /// <param name="utcOffset">the amount of time UTC is offset for current time, as a System.TimeSpan</param>
        public static void GetUtcOffsetDelta(EchoClock clock, ref TimeSpan delta, ref TimeSpan utcOffset)
        {
            // This is the same logic as the EchoClockParameters overload, applied to an EchoClock.
            TimeZoneInfo tzinfo = TimeZoneInfo.Local;
            DateTime now = DateTime.UtcNow;
            if (clock != null)
            {
                if (clock.TimeZone.Length > 0)
                {
                    tzinfo = TimeZoneInfo.FindSystemTimeZoneById(clock.TimeZone);
                    utcOffset = tzinfo.BaseUtcOffset;
                    now = DateTime.UtcNow + tzinfo.BaseUtcOffset;
                    if (clock.EnableDST)
                    {
                        if (tzinfo.IsDaylightSavingTime(now))
                        {
                            DateTime curr = DateTime.Now;
                            TimeZoneInfo.AdjustmentRule rule = null;
                            TimeZoneInfo.AdjustmentRule[] rules = tzinfo.GetAdjustmentRules();
                            foreach (TimeZoneInfo.AdjustmentRule r in rules)
                            {
                                if (r.DateStart < curr && r.DateEnd > curr)
                                {
                                    rule = r;
                                }
                            }
                            if (rule != null)
                            {
                                delta = rule.DaylightDelta;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }//end class
}//end namespace
