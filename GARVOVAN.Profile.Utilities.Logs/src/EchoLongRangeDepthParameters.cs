/*
 * Builds the long-range depth sensor settings from an Echo long-range depth device plus a manhole
 * depth supplied by the caller, since the device is not asked for one. After the null and type
 * checks, the constructor copies the offsets, blanking, power, frequency, gain, storage flags and
 * the two compensation temperatures. ManholeDepth, PhysicalOffset and ElectronicOffset are the
 * quantities EchoLongRangeDepthResults combines with the measured range to derive depth. The
 * parameterless constructor keeps the initialisers, such as a physical offset of 12 and gain
 * control of 840.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
    using Core;
    using GARVOVAN.Profile.Utilities.XmlConfiguration;

    public class EchoLongRangeDepthParameters : DeviceParameters
	{
		public EchoLongRangeDepthParameters (Device device, float manholeDepth)
        {
			if (device == null) {
				throw new ArgumentNullException ("Long Range device is null");
			}

			if (!(device is EchoLongRangeDepth)) {
				throw new ArgumentOutOfRangeException ("Type", device.Type, "Device type must be a Long Range");
			}

			monitoringPoint = device.InstallationNumber;

			EchoLongRangeDepth lrd = (EchoLongRangeDepth)device;

			// "this." is required because the parameter has the same name as the field; without it
			// the field would stay 0.
			this.manholeDepth = manholeDepth;
			physicalOffset = lrd.PhysicalOffset;
			electronicOffset = lrd.ElectronicOffset;
			blanking = lrd.Blanking;
			power = lrd.Power;
			frequency = lrd.Frequency;
			gainControl = lrd.GainControl;
			pressureStore = lrd.PressureStore;
			storeData = lrd.StoreData;
			// The device's CompensatedTemperatureMarch and CompensatedTemperatureSeptember land in
			// the MarchTemperature and SeptemberTemperature fields.
			marchTemperature = lrd.CompensatedTemperatureMarch;
			septemberTemperature = lrd.CompensatedTemperatureSeptember;
			// The cast to int stores the numeric value of the device's TemperatureSensor, not its
			// name.
			temperatureSensor = (int)lrd.TemperatureSensor;
			unidepthHoldLastValue = lrd.HoldLastValue;
        }

		public EchoLongRangeDepthParameters ()
		{}
 
        #region Properties

		float manholeDepth;		
        public float ManholeDepth
        {
            get { return manholeDepth; }
            set { manholeDepth = value; }
        }

		float physicalOffset = 12;		
        public float PhysicalOffset
        {
            get { return physicalOffset; }
            set { physicalOffset = value; }
        }

		float electronicOffset;		
		public float ElectronicOffset
        {
            get { return electronicOffset; }
            set { electronicOffset = value; }
        }

		float blanking;		
		public float Blanking
        {
            get { return blanking; }
            set { blanking = value; }
        }

		short power;		
		public short Power
        {
            get { return power; }
            set { power = value; }
        }

		int gainControl = 840;		
		public int GainControl
        {
            get { return gainControl; }
            set { gainControl = value; }
        }

		float marchTemperature = 55;		
		public float MarchTemperature
        {
            get { return marchTemperature; }
            set { marchTemperature = value; }
        }

		float septemberTemperature = 73;		
		public float SeptemberTemperature
        {
            get { return septemberTemperature; }
            set { septemberTemperature = value; }
        }

		/// <summary>
		/// Only PressureStore is copied from the device; PressureEnable stays false unless set
		/// through its property.
		/// </summary>
		bool pressureEnable;		
		public bool PressureEnable
        {
            get { return pressureEnable; }
            set { pressureEnable = value; }
        }

		bool pressureStore;		
		public bool PressureStore
        {
            get { return pressureStore; }
            set { pressureStore = value; }
        }

		bool storeData = true;		
		public bool StoreData
        {
            get { return storeData; }
            set { storeData = value; }
        }
		
		short frequency;
		public short Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }
		
		int temperatureSensor;
		public int TemperatureSensor
        {
            get { return temperatureSensor; }
            set { temperatureSensor = value; }
        }

		bool unidepthHoldLastValue = true;
		public bool UnidepthHoldLastValue
        {
            get { return unidepthHoldLastValue; }
            set { unidepthHoldLastValue = value; }
        }	
		
        #endregion
    }
}
