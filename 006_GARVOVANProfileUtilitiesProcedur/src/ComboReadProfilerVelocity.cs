using System;
using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public partial class ComboReadProfilerVelocity : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;

        public ComboReadProfilerVelocity(Yapp yappComm, int tzOffset)
            : base(yappComm, tzOffset)
        {
        }

        public override SensorResults Read(Device device)
        {
            // Cleared first so that a throw below leaves no result from an earlier call for
            // ReadValue to return.
            mResults = null;

            if (device == null)
            {
                throw new ArgumentNullException("Device", "Device is null");
            }
            if (device.Description == null)
            {
                throw new ArgumentNullException("Description", "Device description is null");
            }

            mResults = ReadVelocity(device);
            return mResults;
        }

        /// <summary>
        /// Returns 0 when no results were stored, so a zero velocity and a missing reading look the
        /// same to the caller.
        /// </summary>
        public override float ReadValue(Device device)
        {
            float ret = 0;

            Read(device);
            if (mResults != null)
            {
                ret = ((VelocityResults)mResults).Velocity;
            }

            return ret;
        }
    }
}
