using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.Communications;
using GARVOVAN.Profile.Utilities.Communications.Protocol;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class ComboReadTemperature : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;
              
        public ComboReadTemperature(Yapp yappComm, int tzOffset)  : base(yappComm, tzOffset)
        {


        }
       
		public override float ReadValue(FileIO.Device device)
		{
			// Zero is also the no-reading result, so callers cannot tell it from a real zero
			// reading.
			float value = 0;
			Read(device);
			if (mResults != null)
			{
				// This cast throws unless mResults holds a TemperatureResults.
				TemperatureResults tempData = (TemperatureResults) mResults;
				value = tempData.Temperature;
			}

			return value;
		}
    }
  }
