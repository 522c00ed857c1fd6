/*
 * Holds the configuration of an analog device with eight channels, taken from a device description
 * for one monitoring point. The device constructor checks that the device is not null and is of
 * analog type. It then copies ten parallel per-channel arrays into arrays owned by this object and
 * records the device's installation number as the monitoring point. The parameterless constructor
 * leaves every array at eight default entries, and the properties then replace or expose them.
 */
using System;
using GARVOVAN.Profile.Utilities.Core;
using GARVOVAN.Profile.Utilities.XmlConfiguration;

namespace GARVOVAN.Profile.Utilities.Logs
{
    public class AnalogParameters : DeviceParameters
    {
        /// <summary>
        /// All ten arrays hold eight entries, one per channel, so index i across every array
        /// describes the same channel.
        /// </summary>
        private short[] modbusID = new short[8];
        private short[] readWrite = new short[8];
        private short[] moduleRegister = new short[8];
        private short[] style = new short[8];
        private int[] minimumRegister = new int[8];
        private int[] maximumRegister = new int[8];
        private short[] tritonRegister = new short[8];
        private float[] minimumVariable = new float[8];
        private float[] maximumVariable = new float[8];
        private bool[] storeData = new bool[8];

        /// <summary>
        /// Throws ArgumentNullException for a null device and ArgumentOutOfRangeException when its
        /// Type is not DeviceType.Analog, before any field is touched.
        /// </summary>
        public AnalogParameters(Device device)
        {
            if (device == null)
            {
                throw new System.ArgumentNullException("Analog device is null");
            }

            if (device.Type != DeviceType.Analog)
            {
                throw new System.ArgumentOutOfRangeException("Type", device.Type, "Device type must be analog");
            }

            // The cast assumes that a device reporting DeviceType.Analog is a TritonAnalog; any
            // other class throws InvalidCastException here.
            TritonAnalog deviceDescription = (TritonAnalog)device;
            // Copies element by element into this object's own arrays, so later writes to the
            // device's arrays are not seen here. Each device array needs at least eight entries or
            // IndexOutOfRangeException is thrown partway through the copy.
            for (int i = 0; i < 8; i++)
            {
                this.modbusID[i] = deviceDescription.ModbusID[i];
                this.readWrite[i] = deviceDescription.ReadWrite[i];
                this.moduleRegister[i] = deviceDescription.ModuleRegister[i];
                this.style[i] = deviceDescription.Style[i];
                this.minimumRegister[i] = deviceDescription.MinimumRegister[i];
                this.maximumRegister[i] = deviceDescription.MaximumRegister[i];
                this.tritonRegister[i] = deviceDescription.TritonRegister[i];
                this.minimumVariable[i] = deviceDescription.MinimumVariable[i];
                this.maximumVariable[i] = deviceDescription.MaximumVariable[i];
                this.storeData[i] = deviceDescription.StoreData[i];
            }

            // monitoringPoint is inherited from DeviceParameters and ties these parameters to the
            // device's installation number.
            this.monitoringPoint = device.InstallationNumber;
        }

        public AnalogParameters()
        {
        }

        /// <summary>
        /// These setters replace a whole array with no length check, so an array shorter than eight
        /// can be stored. The getters hand out the stored array itself, so callers can change
        /// entries in place.
        /// </summary>
        public short[] ModbusID
        {
            set { modbusID = value; }
            get { return modbusID; }
        }

        public short[] ReadWrite
        {
            set { readWrite = value; }
            get { return readWrite; }
        }

        public short[] ModuleRegister
        {
            set { moduleRegister = value; }
            get { return moduleRegister; }
        }

        public short[] Style
        {
            set { style = value; }
            get { return style; }
        }

        public int[] MinimumRegister
        {
            set { minimumRegister = value; }
            get { return minimumRegister; }
        }

        public int[] MaximumRegister
        {
            set { maximumRegister = value; }
            get { return maximumRegister; }
        }

        public short[] TritonRegister
        {
            set { tritonRegister = value; }
            get { return tritonRegister; }
        }

        public float[] MinimumVariable
        {
            set { minimumVariable = value; }
            get { return minimumVariable; }
        }

        public float[] MaximumVariable
        {
            set { maximumVariable = value; }
            get { return maximumVariable; }
        }

        public bool[] StoreData
        {
            set { storeData = value; }
            get { return storeData; }
        }
    }
}
