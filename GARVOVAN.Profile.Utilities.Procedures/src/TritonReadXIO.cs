/*
 * Reads the inputs of one XIO device over the Yapp connection and packs them into an XIOResults
 * stamped with the local time and the device's installation number. Read checks the argument,
 * clears the cached result and hands off to ReadXIO. ReadXIO checks the device type, casts the
 * device and reads only the inputs whose configured entity is not -1. Before each read it sends a
 * progress message to any communicationStatus handlers, and the result ends up in the inherited
 * mResults field.
 */
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class TritonReadXIO : YappReadDevice
    {
        /// <summary>
        /// Communication status 
        /// </summary>
        public override event CommunicationStatusDelegate communicationStatus;

        /// <summary>
        /// constructor
        /// </summary>
        /// <exception cref="System.ArgumentNullException" />
        public TritonReadXIO(Yapp yappComm, int tzOffset)
            : base(yappComm, tzOffset)
        {
        }

        /// <summary>
        /// read data from device via the default comm connection
        /// </summary>
        /// <param name="device">device to read</param>
        /// <returns>sensor results</returns>
        public override SensorResults Read(Device device)
        {
            // Cleared first so that if the null check, type check, cast or a read throws, mResults
            // does not keep the previous device's results.
            mResults = null;

            if (device == null)
            {
                throw new System.ArgumentNullException("Device", "Device is null");
            }

            mResults = ReadXIO(device);

            return mResults;
        }

        /// <summary>
        /// read values of a XIO device
        /// </summary>
        private SensorResults ReadXIO(Device device)
        {
            // Checked before the cast to TritonXIO, so a wrongly typed device fails with a clear
            // message.
            if (device.Type != DeviceType.XIO)
            {
                throw new System.Exception("Device must be an XIO");
            }

            // An event with no subscribers is null, so invoking it without this check would throw
            // NullReferenceException.
            if (communicationStatus != null)
            {
                communicationStatus.Invoke("Reading XIO device");
            }

            // The cast throws InvalidCastException if the device is not a TritonXIO, even when Type
            // says XIO.
            TritonXIO dev = (TritonXIO)device;
            XIOResults results = new XIOResults(System.DateTime.Now, device.InstallationNumber);

            // An entity of -1 marks an input that is not configured, so it is neither announced
            // nor read and its slots in results are not set here.
            if (dev.AnalogInputEntity[0] != -1)
            {
                if (communicationStatus != null)
                {
                    communicationStatus.Invoke("Reading analog input 1");
                }
                results.AnalogInputType[0] = dev.AnalogInputEntity[0];
                // Each analog input takes its current value and its average from the XC array,
                // elements 0 and 3 for input 1 and elements 4 and 7 for input 2.
                results.AnalogInputValue[0] = mComm.ReadArrayElement("XC", 0);
                results.AnalogInputAverageValue[0] = mComm.ReadArrayElement("XC", 3);
            }

            if (dev.AnalogInputEntity[1] != -1)
            {
                if (communicationStatus != null)
                {
                    communicationStatus.Invoke("Reading analog input 2");
                }
                results.AnalogInputType[1] = dev.AnalogInputEntity[1];
                results.AnalogInputValue[1] = mComm.ReadArrayElement("XC", 4);
                results.AnalogInputAverageValue[1] = mComm.ReadArrayElement("XC", 7);
            }

            if (dev.DigitalInputEntity[0] != -1)
            {
                if (communicationStatus != null)
                {
                    communicationStatus.Invoke("Reading digital input 1");
                }
                results.DigitalInputType[0] = dev.DigitalInputEntity[0];
                // Each digital input has a single value, at XC element 8 for input 1 and element 9
                // for input 2.
                results.DigitalInputValue[0] = mComm.ReadArrayElement("XC", 8);
            }

            if (dev.DigitalInputEntity[1] != -1)
            {
                if (communicationStatus != null)
                {
                    communicationStatus.Invoke("Reading digital input 2");
                }
                results.DigitalInputType[1] = dev.DigitalInputEntity[1];
                results.DigitalInputValue[1] = mComm.ReadArrayElement("XC", 9);
            }

            mResults = results;

            return mResults;
        }
    }
}
