using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Logs;
using GARVOVAN.Profile.Utilities.XmlConfiguration;
using System;

namespace GARVOVAN.Profile.Utilities.Procedures
{
	/// <summary>
	/// The base ReadDevice
	/// </summary>
	public class ReadDevice : IReadDevice
	{
		#region Member Variables

		protected int timeZoneOffset = 0;
		protected SensorResults mResults;
		#endregion

		#region Events

		/// <summary>
		/// Virtual so subclasses can redeclare it; a subclass's override is a separate event, so
		/// handlers must be attached to the concrete reader.
		/// </summary>
		public virtual event CommunicationStatusDelegate communicationStatus;

        #endregion

        #region Constructors

        /// <summary>
        /// tzOffset is a whole number of hours added to the clock for result timestamps: the local
        /// clock, or UTC for the Echo long range depth and rain gauge readers.
        /// </summary>
        protected ReadDevice(int tzOffset)
        {
            timeZoneOffset = tzOffset;
        }
		#endregion

		#region Properties

		/// <summary>
		/// This is the results from the sensor reading.
		/// </summary>
		public SensorResults Results
		{
			get { return mResults; }
			// Overwritten by each Read call in the derived readers.
			set { mResults = value; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// This method reads the specified device.
		/// </summary>
		/// <param name="device">An Device object that is used to take the reading.  This must have a Yapp supported sensor.</param>
		/// <returns>Results from sensor reading</returns>
		public virtual SensorResults Read(Device device)
		{
			// The base class reads nothing; derived readers supply the device-specific exchange.
			return null;
		}
        public virtual float ReadValue(Device device)
		{
			return 0;
		}
        #endregion

    }   // end of the class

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
        float ReadValue(Device device);

        /// <summary>
        /// read data from device via the default comm connection
        /// </summary>
        /// <param name="device">device to read</param>
        /// <returns>sensor results</returns>
        SensorResults Read(Device device);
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
}   // end of the namespace
