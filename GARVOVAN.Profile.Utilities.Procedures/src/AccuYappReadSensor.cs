using GARVOVAN.FileIO;
using GARVOVAN.Profile.Utilities.Communications.Protocol;
using GARVOVAN.Profile.Utilities.Logs;
using System;

namespace GARVOVAN.Profile.Utilities.Procedures
{
    /// <summary>
    /// Base class for the AccuYapp readers; it holds the connection and the flag that decides
    /// whether stored parameters are loaded before each read.
    /// </summary>
    public class AccuYappReadSensor : ReadDevice
    {
        #region variables
        // variables
        protected AccuYapp mComm;
        protected bool updateParams;
        #endregion

        #region Abstract Classes and Constructors
        /// <summary>
        /// Protected ctor; only derived types can instantiate this class.
        /// </summary>
        /// <param name="accuYappComm">AccuYapp device</param>
        /// <param name="tzOffset">Local timezone offset</param>
        protected AccuYappReadSensor(AccuYapp accuYappComm, int tzOffset, bool updateparams)
            : base(tzOffset)
        {
            // check parameters
            if (accuYappComm == null)
                throw new ArgumentNullException("AccuYapp", "AccuYapp connection is null");

            // A null connection is rejected here, so derived readers can use mComm without
            // checking it.
            mComm = accuYappComm;
            updateParams = updateparams;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The older monitors' devices are described by FileIO, not by the XmlConfiguration
        /// device that ReadDevice reads; the AccuYapp readers override these.
        /// </summary>
        public virtual SensorResults Read(Device device)
        {
            return null;
        }

        public virtual float ReadValue(Device device)
        {
            return 0;
        }
        #endregion
    }
}
