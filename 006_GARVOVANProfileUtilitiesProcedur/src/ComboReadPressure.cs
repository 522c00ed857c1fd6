using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Logs;
using System;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public partial class ComboReadPressure : YappReadDevice
    {
        /// <summary>
        /// Pipe height is supplied at construction and kept for the reading logic in the other
        /// parts of this partial class.
        /// </summary>
        private Single pipeHeight;

        #region Events

        /// <summary>
        /// Communications status notifications.
        /// </summary>
        public override event CommunicationStatusDelegate communicationStatus;

        #endregion Events

        #region Constructors

        public ComboReadPressure(Yapp yappComm, int tzOffset, Single pipeheight)
            : base(yappComm, tzOffset)
        {
            pipeHeight = pipeheight;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Reads the pressure sensor.
        /// </summary>
        /// <param name="device">FlowPressure device to read.</param>
        /// <returns>Measured depth of the sensor.</returns>
        public override Single ReadValue(Device device)
        {
            // Returns 0 when no result was produced; otherwise returns the adjusted depth rather
            // than the raw one.
            Single result = 0;
            Read(device);
            if (mResults != null)
                // cast needed due to compiler confusion
                result = ((PressureResults)mResults).AdjustedDepth;

            return result;
        }

        #endregion Public Methods
    }
}
