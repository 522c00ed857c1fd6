/*
 * Copies the alarm thresholds and enable flags of an Echo alarm device into a parameter object
 * derived from DeviceParameters. The device constructor first rejects null. It then rejects any
 * device that fails the "is EchoAlarm" test, which subclasses pass, and only then casts the device
 * and copies every field. It also sets the inherited monitoringPoint from the installation number.
 * The rain alarm settings of the same EchoAlarm are not copied here; EchoRainGaugeParameters reads
 * them. The parameterless constructor leaves the initialiser defaults.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.Profile.Utilities.XmlConfiguration;

    public class EchoAlarmParameters : DeviceParameters
    {
        public EchoAlarmParameters(Device device)
        {
			if (device == null) {
				throw new ArgumentNullException ("Alarm device is null");
			}

			if (!(device is EchoAlarm)) {
				// The exception carries "Type" as the parameter name and the device's own Type as
				// the actual value, so the message shows what was passed instead.
				throw new ArgumentOutOfRangeException ("Type", device.Type, "Device type must be Alarm");
			}

			EchoAlarm alarm = (EchoAlarm)device;

			monitoringPoint = device.InstallationNumber;
			lowLevelEnable = alarm.LowLevelEnable;
			lowLevelThreshold = alarm.LowLevelThreshold;
			highLevelEnable = alarm.HighLevelEnable;

			highLevelThreshold = alarm.HighLevelThreshold;
			highHighEnable = alarm.HighHighEnable;
			highHighThreshold = alarm.HighHighThreshold;
			fullPipeEnable = alarm.FullPipeEnable;
			fullPipeThreshold = alarm.FullPipeThreshold;
			overflowEnable = alarm.OverflowEnable;
			unidepthsToAverage = alarm.UnidepthsToAverage;
			tiltEnable = alarm.TiltEnable;
			tiltThreshold = alarm.TiltThreshold;
			batteryLowEnable = alarm.BatteryLowEnable;
			batteryLowThreshold = alarm.BatteryLowThreshold;
        }

		public EchoAlarmParameters()
		{}

        #region Properties

		/// <summary>
		/// The defaults in this region (battery low 5.5, unidepths 1, tilt 5, others 0 or false)
		/// apply only with the parameterless constructor, because the device constructor overwrites
		/// every field.
		/// </summary>
		bool batteryLowEnable;
		public bool BatteryLowEnable
		{
            get { return batteryLowEnable; }
            set { batteryLowEnable = value; }
		}
		
		float batteryLowThreshold = 5.5f;
		public float BatteryLowThreshold
		{
            get { return batteryLowThreshold; }
            set { batteryLowThreshold = value; }
		}
		
		bool lowLevelEnable;		
		public bool LowLevelEnable
        {
            get { return lowLevelEnable; }
            set { lowLevelEnable = value; }
        }

		float lowLevelThreshold;		
		public float LowLevelThreshold
        {
            get { return lowLevelThreshold; }
            set { lowLevelThreshold = value; }
        }

		bool highLevelEnable;		
		public bool HighLevelEnable
        {
            get { return highLevelEnable; }
            set { highLevelEnable = value; }
        }

		float highLevelThreshold;
		public float HighLevelThreshold
        {
            get { return highLevelThreshold; }
            set { highLevelThreshold = value; }
        }

		bool highHighEnable;
		public bool HighHighEnable
        {
            get { return highHighEnable; }
            set { highHighEnable = value; }
        }

		float highHighThreshold;
		public float HighHighThreshold
        {
            get { return highHighThreshold; }
            set { highHighThreshold = value; }
        }

		bool fullPipeEnable;
		public bool FullPipeEnable
        {
            get { return fullPipeEnable; }
            set { fullPipeEnable = value; }
        }

		float fullPipeThreshold;
		public float FullPipeThreshold
        {
            get { return fullPipeThreshold; }
            set { fullPipeThreshold = value; }
        }

		bool overflowEnable;
		public bool OverflowEnable
        {
            get { return overflowEnable; }
            set { overflowEnable = value; }
        }

		/// <summary>
		/// The constructor copies the alarm's value unchecked, so 0 or a negative count passes
		/// through as is.
		/// </summary>
		short unidepthsToAverage = 1;
		public short UnidepthsToAverage
        {
            get { return unidepthsToAverage; }
            set { unidepthsToAverage = value; }
        }

		bool tiltEnable;
		public bool TiltEnable
        {
            get { return tiltEnable; }
            set { tiltEnable = value; }
        }

		float tiltThreshold = 5f;
		public float TiltThreshold
        {
            get { return tiltThreshold; }
            set { tiltThreshold = value; }
        }

        #endregion
    }
}
