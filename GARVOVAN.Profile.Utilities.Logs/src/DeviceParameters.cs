/*
 * Root of the device parameter classes, holding only the monitoring point. Subclasses write the
 * protected field directly, and the setter stores any value, negatives included, without a check.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    using System;
    using System.Xml.Serialization;
    using GARVOVAN.Profile.Utilities.Core;

    /// <summary>
    /// Summary description for DeviceParameters.
    /// </summary>
    [Serializable]
    public abstract class DeviceParameters
    {
        #region  *** Public Properties ***

        protected int monitoringPoint;

        public int MonitoringPoint
        {
            get { return monitoringPoint; }
            set { monitoringPoint = value; }
        }

        #endregion

        #region  *** Public Methods ***

        protected DeviceParameters()
        {
        }

        #endregion
    }
}
