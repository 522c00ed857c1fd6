/*
 * Reads the analog inputs of a Triton analog device by fetching one symbol value per configured
 * input slot over the Yapp link. Read rejects a null device, and ReadAnalog checks the device
 * type. ReadAnalog then walks eight slots and fills an AnalogResults with the Modbus ID and value
 * of each slot that is set up for reading.
 */
using System;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    public class TritonReadAnalog : YappReadDevice
    {
        public override event CommunicationStatusDelegate communicationStatus;

        public TritonReadAnalog(Yapp yappComm, int tzOffset)
            : base(yappComm, tzOffset)
        {
        }

        public override SensorResults Read(Device device)
        {
            mResults = null;

            if (device == null)
            {
                throw new ArgumentNullException("Device", "Device is null");
            }

            mResults = ReadAnalog(device);

            return mResults;
        }

        private SensorResults ReadAnalog(Device device)
        {
            // The type is checked before the device is cast to TritonAnalog.
            if (device.Type != DeviceType.Analog)
            {
                throw new Exception("Device must be an analog");
            }

            DateTime d = System.DateTime.Now.AddHours(timeZoneOffset);

            if (communicationStatus != null)
            {
                communicationStatus("Reading analog device");
            }

            TritonAnalog desc = (TritonAnalog)device;

            AnalogResults results = new AnalogResults(DateTime.Now, device.InstallationNumber);

            // Each of the eight slots is read only when its Modbus ID is nonzero and its ReadWrite
            // flag is 0, so ModbusID and ReadWrite need at least eight entries. Example: slot i =
            // 2 with ID 5 and flag 0 fetches symbol ANV2 and reports "Reading analog input 3".
            for (int i = 0; i < 8; i++)
            {
                short id = desc.ModbusID[i];
                short op = desc.ReadWrite[i];
                if (id != 0 && op == 0)
                {
                    if (communicationStatus != null)
                    {
                        communicationStatus(String.Format("Reading analog input {0}", i + 1));
                    }
                    results.AnalogID[i] = id;
                    results.AnalogValue[i] = mComm.GetSymbolValue(String.Format("ANV{0}", i));                    
                }
            }

            mResults = results;

            return mResults;
        }


    }
}
