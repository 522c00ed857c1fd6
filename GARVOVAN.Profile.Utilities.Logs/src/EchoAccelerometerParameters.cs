/*
 * Holds one flag, true by default, telling whether the accelerometer is read; the empty
 * constructor leaves it at that default.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.FileIO;

    public class EchoAccelerometerParameters : DeviceParameters
    {
		public EchoAccelerometerParameters()
        {
    	}

		bool readAccelerometer = true;
		public bool ReadAccelerometer
		{
			get
			{
				return readAccelerometer;
			}

			set
			{
				readAccelerometer = value;
			}
		}
    }
}
