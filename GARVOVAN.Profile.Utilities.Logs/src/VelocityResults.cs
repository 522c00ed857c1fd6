/*
 * A velocity reading whose Velocity is virtual so a subclass can change access. The internal
 * constructor sets only the date and monitoring point, leaving velocity at 0 until assigned.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	using System;
    using System.Xml.Serialization;

	/// <summary>
	/// Summary description for Results.
	/// </summary>
	public class VelocityResults : SensorResults
	{
        #region  *** Public Properties ***

        protected float mVelocity;

        public virtual float Velocity
        {
            get { return mVelocity; }
            set { mVelocity = value; }
        }

		#endregion

		#region  *** Public Methods ***

		internal VelocityResults(DateTime dateTime, int monitoringPoint)
			: base(dateTime, monitoringPoint)
		{
		}

        public VelocityResults()
        {
        }

		#endregion
	}
}
