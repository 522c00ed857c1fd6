using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class ComboReadUpwardUltrasonic : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;

        public ComboReadUpwardUltrasonic(Yapp yappComm, int tzOffset)
            : base(yappComm, tzOffset)
        {
        }

        /// <summary>
        /// Returns the adjusted depth from the results stored by Read, or 0 when Read stored none.
        /// The cast expects ComboUpwardUltrasonicResults.
        /// </summary>
        public override float ReadValue(Device device)
        {
            float ret = 0;

            Read(device);
            if (mResults != null)
            {
                ret = ((ComboUpwardUltrasonicResults)mResults).AdjustedDepth;
            }

            return ret;
        }

    }
}
