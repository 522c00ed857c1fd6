using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Logs;
using System;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    /// <summary>
    /// Communication status message
    /// </summary>
    /// <param name="message">description of communication progress</param>
    public delegate void CommunicationStatusDelegate(string message);

    public interface IReadDevice
    {
        /// <summary>
        /// read value of device from logger
        /// </summary>
        /// <param name="device">device to read</param>
        /// <returns>current sensor value</returns>
        float ReadValue(GARVOVAN.FileIO.Device device);

        /// <summary>
        /// read data from device via the default comm connection
        /// </summary>
        /// <param name="device">device to read</param>
        /// <returns>sensor results</returns>
        SensorResults Read(GARVOVAN.FileIO.Device device);
    }

    public class YappReadDevice : ReadDevice
    {
        /// <summary>
        /// Set only in the constructor and never null after construction.
        /// </summary>
        protected Yapp mComm;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="yappComm">yapp communication connection</param>
        protected YappReadDevice(Yapp yappComm, int tzOffset)
            : base(tzOffset)
        {
            // Checked here so every derived reader can use mComm without its own null check.
            if (yappComm == null)
            {
                throw new System.ArgumentNullException("Yapp", "Yapp connection is null");
            }
            mComm = yappComm;
        }
    }
}
