/*
 * Holds a combination device's settings in four groups: ultrasonic, velocity, pressure and
 * temperature. Each group is a set of plain get/set properties over private fields that have
 * defaults. The constructor starts the type as DepthVelocityAndPressure, and the Type setter also
 * accepts ReferenceIntegrator. Equals requires base.Equals and then compares all 24 properties,
 * floats exactly. GetHashCode uses only the base, so none of these settings affect the hash.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class TritonPeak : TritonComboDevice
    {
        /// <summary>
        /// Has no initializer, so it starts at 0; the same holds for the deadband, flow type and
        /// ping amplitude below.
        /// </summary>
        private float ultrasonicElectronicOffset;

        public float UltrasonicElectronicOffset
        {
            get { return ultrasonicElectronicOffset; }
            set { ultrasonicElectronicOffset = value; }
        }

        private short ultrasonicDeadband;

        public short UltrasonicDeadband
        {
            get { return ultrasonicDeadband; }
            set { ultrasonicDeadband = value; }
        }

        private short ultrasonicFlowType;

        public short UltrasonicFlowType
        {
            get { return ultrasonicFlowType; }
            set { ultrasonicFlowType = value; }
        }

        private float ultrasonicPingAmplitude;

        public float UltrasonicPingAmplitude
        {
            get { return ultrasonicPingAmplitude; }
            set { ultrasonicPingAmplitude = value; }
        }

        /// <summary>
        /// Starts at 0. It is the only offset in the pressure group and is compared first in
        /// Equals.
        /// </summary>
        private float pressureElectronicOffset;

        public float PressureElectronicOffset
        {
            get { return pressureElectronicOffset; }
            set { pressureElectronicOffset = value; }
        }

        /// <summary>
        /// Starts at 840.0, the same default as VelocityDacGain.
        /// </summary>
        private float ultrasonicDacGain = 840.0f;

        public float UltrasonicDacGain
        {
            get { return ultrasonicDacGain; }
            set { ultrasonicDacGain = value; }
        }

        private bool ultrasonicStoreData = true;

        public bool UltrasonicStoreData
        {
            get { return ultrasonicStoreData; }
            set { ultrasonicStoreData = value; }
        }

        private bool ultrasonicEnable = true;

        public bool UltrasonicEnable
        {
            get { return ultrasonicEnable; }
            set { ultrasonicEnable = value; }
        }

        /// <summary>
        /// Defaults to 10; the setter checks no range.
        /// </summary>
        private int velocitySensitivity = 10;

        public int VelocitySensitivity
        {
            get { return velocitySensitivity; }
            set { velocitySensitivity = value; }
        }

        /// <summary>
        /// Defaults to 1, while the other velocity shorts start at 0.
        /// </summary>
        private short velocityDirection = 1;

        public short VelocityDirection
        {
            get { return velocityDirection; }
            set { velocityDirection = value; }
        }

        private float velocityMaximum = 0;

        public float VelocityMaximum
        {
            get { return velocityMaximum; }
            set { velocityMaximum = value; }
        }

        private short velocityFlowType = 0;

        public short VelocityFlowType
        {
            get { return velocityFlowType; }
            set { velocityFlowType = value; }
        }

        private float velocityDacGain = 840.0f;

        public float VelocityDacGain
        {
            get { return velocityDacGain; }
            set { velocityDacGain = value; }
        }

        private float velocityPingAmplitude = 0;

        public float VelocityPingAmplitude
        {
            get { return velocityPingAmplitude; }
            set { velocityPingAmplitude = value; }
        }

        /// <summary>
        /// Starts at 1, a float, unlike the short flow-type fields.
        /// </summary>
        private float velocityFrequency = 1;

        public float VelocityFrequency
        {
            get { return velocityFrequency; }
            set { velocityFrequency = value; }
        }

        private bool velocityStoreData = true;

        public bool VelocityStoreData
        {
            get { return velocityStoreData; }
            set { velocityStoreData = value; }
        }

        private bool velocityEnable = true;

        public bool VelocityEnable
        {
            get { return velocityEnable; }
            set { velocityEnable = value; }
        }

        /// <summary>
        /// Defaults to 0.9. Equals compares it exactly, so rounding through text can change
        /// equality.
        /// </summary>
        private float velocityGain = 0.9f;

        public float VelocityGain
        {
            get { return velocityGain; }
            set { velocityGain = value; }
        }

        private bool velocityScrubbing = true;

        public bool VelocityScrubbing
        {
            get { return velocityScrubbing; }
            set { velocityScrubbing = value; }
        }

        private bool pressureStoreData = true;

        public bool PressureStoreData
        {
            get { return pressureStoreData; }
            set { pressureStoreData = value; }
        }

        private bool pressureEnable = true;

        public bool PressureEnable
        {
            get { return pressureEnable; }
            set { pressureEnable = value; }
        }

        /// <summary>
        /// Defaults to true, as do all the flags in this class.
        /// </summary>
        private bool pressureCalibration = true;

        public bool PressureCalibration
        {
            get { return pressureCalibration; }
            set { pressureCalibration = value; }
        }

        private bool temperatureStoreData = true;

        public bool TemperatureStoreData
        {
            get { return temperatureStoreData; }
            set { temperatureStoreData = value; }
        }

        private bool temperatureEnable = true;

        public bool TemperatureEnable
        {
            get { return temperatureEnable; }
            set { temperatureEnable = value; }
        }

        public TritonPeak()
        {
            // The field is written directly; the setter's check runs only when Type is assigned
            // later.
            type = DeviceType.DepthVelocityAndPressure;
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public override DeviceType Type
        {
            get { return type; }
            set
            {
                switch (value)
                {
                    case DeviceType.DepthVelocityAndPressure:
                    // A second accepted kind: after construction, Type may be switched to
                    // ReferenceIntegrator without an exception.
                    case DeviceType.ReferenceIntegrator:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be Peak Combo");
                }
            }
        }

        public override bool Equals(object obj)
        {
            bool isEqual = false;

            if (obj != null && obj is TritonPeak)
            {
                if (base.Equals(obj))
                {
                    TritonPeak peak = (TritonPeak)obj;
                    // Short-circuit && stops at the first mismatch; for example, PressureEnable
                    // true against false fails before any velocity value is read.
                    if (PressureElectronicOffset == peak.PressureElectronicOffset &&
                        PressureEnable == peak.PressureEnable &&
                        PressureStoreData == peak.PressureStoreData &&
                        PressureCalibration == peak.PressureCalibration &&
                        VelocityScrubbing == peak.VelocityScrubbing &&
                        TemperatureEnable == peak.TemperatureEnable &&
                        TemperatureStoreData == peak.TemperatureStoreData &&
                        UltrasonicDacGain == peak.UltrasonicDacGain &&
                        UltrasonicDeadband == peak.UltrasonicDeadband &&
                        UltrasonicElectronicOffset == peak.UltrasonicElectronicOffset &&
                        UltrasonicEnable == peak.UltrasonicEnable &&
                        UltrasonicFlowType == peak.UltrasonicFlowType &&
                        UltrasonicPingAmplitude == peak.UltrasonicPingAmplitude &&
                        UltrasonicStoreData == peak.UltrasonicStoreData &&
                        VelocityDacGain == peak.VelocityDacGain &&
                        VelocityDirection == peak.VelocityDirection &&
                        VelocityEnable == peak.VelocityEnable &&
                        VelocityFlowType == peak.VelocityFlowType &&
                        VelocityFrequency == peak.VelocityFrequency &&
                        VelocityMaximum == peak.VelocityMaximum &&
                        VelocityPingAmplitude == peak.VelocityPingAmplitude &&
                        VelocitySensitivity == peak.VelocitySensitivity &&
                        VelocityStoreData == peak.VelocityStoreData &&
                        VelocityGain == peak.VelocityGain)
                        isEqual = true;
                }
            }
            return isEqual;
        }

        public override int GetHashCode()
        {
            // None of the 24 settings feed the hash, only base state.
            return base.GetHashCode();
        }
    }
}
