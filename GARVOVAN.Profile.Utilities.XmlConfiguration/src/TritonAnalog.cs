/*
 * Holds an analog device's settings as ten parallel arrays, where slot i of every array describes
 * the same channel i. Each array starts with eight elements, but the setters store whatever array
 * they are given, so lengths can change. The constructor sets the kind to Analog, and the Type
 * setter throws for any other kind. Equals requires base.Equals and then the same lengths and
 * values in eight of the arrays. ReadWrite and StoreData take no part in that comparison, and
 * GetHashCode reads none of the arrays.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
    public class TritonAnalog : Device
    {
        /// <summary>
        /// Parallel per-channel arrays: index i in each one refers to the same channel, so a
        /// resized array must be resized in step with the others that Equals compares.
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

        public TritonAnalog()
        {
            // Writes the field directly, so the Type setter's check does not run during
            // construction.
            type = DeviceType.Analog;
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
                // Only DeviceType.Analog is stored; any other value throws, and the old type is
                // kept.
                switch (value)
                {
                    case DeviceType.Analog:
                        type = value;
                        break;
                    default:
                        throw new Exception("Type must be an Analog");
                }
            }
        }

        /// <summary>
        /// A subclass instance passes the type test. The result stays false unless base.Equals
        /// holds, all eight compared arrays match in length, and the loop finds no differing slot.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool isEqual = false;

            if (obj != null && obj is TritonAnalog)
            {
                if (base.Equals(obj))
                {
                    TritonAnalog analog = (TritonAnalog)obj;
                    isEqual = MaximumRegister.Length == analog.MaximumRegister.Length &&
                        MinimumRegister.Length == analog.MinimumRegister.Length &&
                        ModbusID.Length == analog.ModbusID.Length &&
                        MaximumVariable.Length == analog.MaximumVariable.Length &&
                        MinimumVariable.Length == analog.MinimumVariable.Length &&
                        ModuleRegister.Length == analog.ModuleRegister.Length &&
                        TritonRegister.Length == analog.TritonRegister.Length &&
                        Style.Length == analog.Style.Length;
                    // Records whose compared arrays differ in length are unequal. The bound is the
                    // other record's MaximumRegister length, so every compared array on both
                    // records must be at least that long. The loop stops once the result is false.
                    for (int i = 0; isEqual && i < analog.MaximumRegister.Length; i++)
                    {
                        // Float slots use !=, so a NaN slot never matches, even against itself,
                        // and such a record is unequal to a copy of itself.
                        if (MaximumRegister[i] != analog.MaximumRegister[i] ||
                            MinimumRegister[i] != analog.MinimumRegister[i] ||
                            ModbusID[i] != analog.ModbusID[i] ||
                            MaximumVariable[i] != analog.MaximumVariable[i] ||
                            MinimumVariable[i] != analog.MinimumVariable[i] ||
                            ModuleRegister[i] != analog.ModuleRegister[i] ||
                            TritonRegister[i] != analog.TritonRegister[i] ||
                            Style[i] != analog.Style[i])
                            isEqual = false;
                    }
                }

            }
            return isEqual;
        }

        public override int GetHashCode()
        {
            // The hash comes from the base alone, so two records that differ only in array
            // contents can share a hash.
            return base.GetHashCode();
        }

        #region properties

        /// <summary>
        /// The setter keeps the caller's array reference instead of a copy, so later writes through
        /// either reference change this record. Equals reads Length on this array, so it must not
        /// be null.
        /// </summary>
        public short[] ModbusID
        {
            get { return modbusID; }
            set { modbusID = value; }
        }
        public short[] ReadWrite
        {
            get { return readWrite; }
            set { readWrite = value; }
        }
        public short[] ModuleRegister
        {
            get { return moduleRegister; }
            set { moduleRegister = value; }
        }
        public short[] Style
        {
            get { return style; }
            set { style = value; }
        }

        public int[] MinimumRegister
        {
            get { return minimumRegister; }
            set { minimumRegister = value; }
        }
        public int[] MaximumRegister
        {
            get { return maximumRegister; }
            set { maximumRegister = value; }
        }

        public short[] TritonRegister
        {
            get { return tritonRegister; }
            set { tritonRegister = value; }
        }
        public float[] MinimumVariable
        {
            get { return minimumVariable; }
            set { minimumVariable = value; }
        }
        public float[] MaximumVariable
        {
            get { return maximumVariable; }
            set { maximumVariable = value; }
        }
        public bool[] StoreData
        {
            get { return storeData; }
            set { storeData = value; }
        }
        #endregion
    }
}
