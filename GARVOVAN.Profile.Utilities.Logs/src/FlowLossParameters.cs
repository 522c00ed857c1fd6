/*
 * Copies a flow loss device's settings into a DeviceParameters object. The device constructor
 * checks the device first, then copies its installation number and four flow loss settings. The
 * empty constructor keeps the defaults.
 */
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class FlowLossParameters : DeviceParameters 
    {
        public int Percent { get; set; } = 25;
        public FlowLossSensitivity Sensitivity { get; set; } = FlowLossSensitivity.Medium;
        public FlowLossType FlowLossType { get; set; } = FlowLossType.Average;
        public bool ClearPatternHistory { get; set; } = false;

        public FlowLossParameters(Device device)
        {
            if (device == null)
                throw new ArgumentNullException($"Flow Loss device is null");

            if (device.Type != DeviceType.ProfilerFlow && device.Type != DeviceType.Average)
                throw new ArgumentOutOfRangeException("Type", device.Type, "Device type must be flow loss");

            // Only the type check comes before this cast, so a device of another runtime class
            // throws InvalidCastException here.
            TritonFlowLoss flowLoss = (TritonFlowLoss)device;

            this.monitoringPoint = device.InstallationNumber;
            this.Percent = flowLoss.Percent;
            this.Sensitivity = flowLoss.Sensitivity;
            this.FlowLossType = flowLoss.FlowLossType;
            this.ClearPatternHistory = flowLoss.ClearPatternHistory;
        }

        /// <summary>
        /// Leaves Percent at 25, Medium sensitivity, Average type and no history clearing.
        /// </summary>
        public FlowLossParameters() { }
    }
}
