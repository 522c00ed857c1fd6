using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.FileIO;

    /// <summary>
    /// Rain gauge settings (type code 251).
    /// </summary>
    public class EchoRainGaugeParameters : DeviceParameters
    {
        /// <summary>
        /// Throws on a null device, a null description or a type other than 251, before the cast to
        /// Device9kRain.
        /// </summary>
        public EchoRainGaugeParameters (Device device)
        {
			if (device == null) {
				throw new ArgumentNullException ("Rain device is null");
			}

			if (device.Description == null) {
				throw new ArgumentNullException ("Rain device description is null");
			}

			if ((int)device.Type != 251) {
				throw new ArgumentOutOfRangeException ("Type", device.Type, "Device type must be Rain");
			}

			Device9kRain rain = (Device9kRain)device.Description;

			monitoringPoint = device.MonitoringPoint;
			rainPerTip = rain.RainPerTip;
			// Narrowed to short without a check, so a value outside the short range wraps
			// silently.
			intensityInterval = (short)rain.IntensityInterval;
			logUKIntensity = rain.LogUKIntensity;

			logIntensity = rain.LogIntensity;
			loggingMode = rain.LoggingMode;
			alarmEnable = rain.AlarmEnable;
			alarmThreshold = rain.AlarmThreshold;
			alarmReturnToNormal = rain.AlarmReturnToNormal;
        }

		public EchoRainGaugeParameters ()
		{}
 
        #region Properties

		/// <summary>
		/// Defaults: 0.01 per tip and an interval of 60. Alarms are off with zero thresholds.
		/// </summary>
		float rainPerTip = 0.01f;		
		public float RainPerTip
		{
            get { return rainPerTip; }
            set { rainPerTip = value; }
		}
		
		short intensityInterval = 60;		
		public short IntensityInterval
		{
            get { return intensityInterval; }
            set { intensityInterval = value; }
		}

		bool logUKIntensity;		
		public bool LogUKIntensity
		{
            get { return logUKIntensity; }
            set { logUKIntensity = value; }
		}

		bool logIntensity;
		public bool LogIntensity
		{
            get { return logIntensity; }
            set { logIntensity = value; }
		}
		
		short loggingMode;
		public short LoggingMode
		{
            get { return loggingMode; }
            set { loggingMode = value; }
		}

		bool alarmEnable;
		public bool AlarmEnable
		{
            get { return alarmEnable; }
            set { alarmEnable = value; }
		}
		
		float alarmThreshold;
		public float AlarmThreshold
		{
            get { return alarmThreshold; }
            set { alarmThreshold = value; }
		}
		
		/// <summary>
		/// No ordering against AlarmThreshold is enforced.
		/// </summary>
		float alarmReturnToNormal;
		public float AlarmReturnToNormal
		{
            get { return alarmReturnToNormal; }
            set { alarmReturnToNormal = value; }
		}
		
        #endregion
    }
}
