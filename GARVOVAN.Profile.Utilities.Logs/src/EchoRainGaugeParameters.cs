/*
 * Collects the Echo rain-gauge settings: tip size, intensity interval and logging options from an
 * EchoRain device, plus the rain alarm settings held on an EchoAlarm. The rain argument is typed
 * EchoRain, so only a null check is needed, without the type test the other Echo parameter
 * constructors perform. The parameterless constructor leaves the tip size at 0.01, the interval at
 * 60, both intensity flags off, the logging mode at 0 and the alarm fields at false and 0.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.Profile.Utilities.XmlConfiguration;

    public class EchoRainGaugeParameters : DeviceParameters
    {
        /// <summary>
        /// Throws on a null rain device; the rain alarm settings come from the alarm device, which
        /// may be null.
        /// </summary>
        public EchoRainGaugeParameters (EchoRain device, EchoAlarm alarm)
        {
			if (device == null) {
				throw new ArgumentNullException ("Rain device is null");
			}

			EchoRain rain = device;

			monitoringPoint = device.InstallationNumber;
			rainPerTip = rain.RainPerTip;
			intensityInterval = rain.IntensityInterval;
			logUKIntensity = rain.LogUKIntensity;

			logIntensity = rain.LogIntensity;
			// If LogAsynchronous is true, DataLoggingMode.Asynchronous is stored, otherwise
			// Synchronous; either is cast to short, so LoggingMode holds the enum's numeric value.
			loggingMode = (short)(rain.LogAsynchronous ? DataLoggingMode.Asynchronous : DataLoggingMode.Synchronous);
			// The rain alarm is kept by the Echo alarm device; without one the alarm stays off.
			if (alarm != null) {
				alarmEnable = alarm.RainEnable;
				alarmThreshold = alarm.RainThreshold;
				alarmReturnToNormal = alarm.RainReturnToNormal;
			}
        }

		public EchoRainGaugeParameters ()
		{}
 
        #region Properties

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
		
		/// <summary>
		/// Stored as a short rather than as DataLoggingMode, so consumers compare it with the enum
		/// member cast to short.
		/// </summary>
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
		
		/// <summary>
		/// The threshold and return-to-normal values start at 0 and keep that value when the
		/// constructor receives a null alarm.
		/// </summary>
		float alarmThreshold;
		public float AlarmThreshold
		{
            get { return alarmThreshold; }
            set { alarmThreshold = value; }
		}
		
		float alarmReturnToNormal;
		public float AlarmReturnToNormal
		{
            get { return alarmReturnToNormal; }
            set { alarmReturnToNormal = value; }
		}
		
        #endregion
    }
}
