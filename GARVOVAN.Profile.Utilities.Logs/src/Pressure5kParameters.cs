/*
 * Builds the calibration and offset settings of a pressure device from a Device record, copying
 * six coefficients, three offsets and a serial number out of its description. The constructor
 * picks the description type from the device's type code: Device5kPressure for the small and mini
 * codes, and Device6kPressure for the 6k code. Any other type is rejected. The parameterless
 * constructor leaves every number at zero and the serial number empty. All values are then exposed
 * through plain read-write properties that do no checking.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
    #region Using Directives

    using System;
    using GARVOVAN.FileIO;
    using GARVOVAN.Profile.Utilities.Core;

    #endregion //Using Directives

    /// <summary>
    /// This class contains all the parameters needed for the pressure device
    /// </summary>
    public class Pressure5kParameters : DeviceParameters
    {
        #region Protected Variables

        /// <summary>
        /// Protected, which lets derived parameter classes read and write the copied calibration
        /// values directly instead of through the properties.
        /// </summary>
        protected float mCoeffA1;
        protected float mCoeffA2;
        protected float mCoeffB1;
        protected float mCoeffB2;
        protected float mCoeffC1;
        protected float mCoeffC2;
        protected float mDepthOffset;
        protected float mTemperatureOffset;
        protected float mPipeHeight;
        protected float mElectronicOffset;
        protected string mSerialNumber = string.Empty;
        #endregion //Protected Variables

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the Pressure5kParameters
        /// </summary>
        /// <param name="device">Device contains all the parameters</param>
        /// <param name="pipeHeight">Height of the monitoring pipe</param>
        public Pressure5kParameters(Device device, float pipeHeight)
        {
            // A null device throws NullReferenceException on this dereference, before any
            // ArgumentNullException can be raised. Only a null description reaches the
            // ArgumentNullException below.
            if (device.Description == null)
                throw new ArgumentNullException("Device description is null");

            // Pipe height and monitoring point are stored before the type is checked. An
            // unsupported type still throws afterwards, so no half-filled object reaches the
            // caller.
            mPipeHeight = pipeHeight;
            monitoringPoint = device.MonitoringPoint;

            // Both enums are cast to int, so the match depends only on the numeric codes of
            // Device.Type and DeviceType, not on the enum types themselves.
            if ((int)device.Type == (int)DeviceType.PressureSmall || (int)device.Type == (int)DeviceType.PressureMini)
            {
                // The cast throws InvalidCastException when the description is not a
                // Device5kPressure, even if the type code matched.
                Device5kPressure mDesc = (Device5kPressure)device.Description;

                // Replaces the empty-string default, so SerialNumber is whatever the description
                // holds, including null.
                mSerialNumber = mDesc.SerialNumber;

                mCoeffA1 = mDesc.CoeffA1;
                mCoeffA2 = mDesc.CoeffA2;
                mCoeffB1 = mDesc.CoeffB1;
                mCoeffB2 = mDesc.CoeffB2;
                mCoeffC1 = mDesc.CoeffC1;
                mCoeffC2 = mDesc.CoeffC2;

                // The description's physical offset is what DepthOffset later returns. The
                // property names differ but the value is the same.
                mDepthOffset = mDesc.PhysicalOffset;

                mElectronicOffset = mDesc.ElectronicOffset;

                mTemperatureOffset = mDesc.TemperatureOffset;
            }
            else if ((int)device.Type == (int)DeviceType.Pressure6k)
            {
                // The 6k branch copies exactly the same members as the small and mini branch, only
                // from a Device6kPressure description.
                Device6kPressure mDesc = (Device6kPressure)device.Description;

                mSerialNumber = mDesc.SerialNumber;

                mCoeffA1 = mDesc.CoeffA1;
                mCoeffA2 = mDesc.CoeffA2;
                mCoeffB1 = mDesc.CoeffB1;
                mCoeffB2 = mDesc.CoeffB2;
                mCoeffC1 = mDesc.CoeffC1;
                mCoeffC2 = mDesc.CoeffC2;

                mDepthOffset = mDesc.PhysicalOffset;

                mElectronicOffset = mDesc.ElectronicOffset;

                mTemperatureOffset = mDesc.TemperatureOffset;
            }
            else
                throw new Exception("Device must be a pressure sensor");
        }

        /// <summary>
        /// Initializes a new instance of the Pressure5kParameters
        /// </summary>
        public Pressure5kParameters()
            : base()
        {
        }
        #endregion //Constructor(s)

        #region Public Properties

        /// <summary>
        /// Height of the pipe
        /// </summary>
        public float PipeHeight
        {
            get { return mPipeHeight; }
            set { mPipeHeight = value; }
        }

        /// <summary>
        /// serial number
        /// </summary>
        public string SerialNumber
        {
            get { return mSerialNumber; }
            set { mSerialNumber = value; }
        }

        public float CoeffA1
        {
            get { return mCoeffA1; }
            set { mCoeffA1 = value; }
        }

        public float CoeffA2
        {
            get { return mCoeffA2; }
            set { mCoeffA2 = value; }
        }

        public float CoeffB1
        {
            get { return mCoeffB1; }
            set { mCoeffB1 = value; }
        }

        public float CoeffB2
        {
            get { return mCoeffB2; }
            set { mCoeffB2 = value; }
        }

        public float CoeffC1
        {
            get { return mCoeffC1; }
            set { mCoeffC1 = value; }
        }

        public float CoeffC2
        {
            get { return mCoeffC2; }
            set { mCoeffC2 = value; }
        }

        public float DepthOffset
        {
            get { return mDepthOffset; }
            set { mDepthOffset = value; }
        }

        public float TemperatureOffset
        {
            get { return mTemperatureOffset; }
            set { mTemperatureOffset = value; }
        }

        public float ElectronicOffset
        {
            get { return mElectronicOffset; }
            set { mElectronicOffset = value; }
        }

        #endregion //Public Properties
    }
}
