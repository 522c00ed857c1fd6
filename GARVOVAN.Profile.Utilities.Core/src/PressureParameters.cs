using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// The PressureParameters class represents the configuration for a specific SiteConfiguration
	/// that affect pressure calcuations in Avior.
	/// </summary>
    [Serializable]
    public class PressureParameters
	{
		internal float coeffA1 = 0;
		internal float coeffA2 = 0;
		internal float coeffB1 = 0;
		internal float coeffB2 = 0;
		internal float coeffC1 = 0;
		internal float coeffC2 = 0;
		internal float physicalOffset = 0;
		internal float temperatureOffset = 0;
		internal float electronicOffset = 0;
        internal float spare2 = 0;
        internal float spare3 = 0;
        internal float spare4 = 0;
        internal float spare5 = 0;
        internal float spare6 = 0;
        internal float spare7 = 0;
        internal float spare8 = 0;

        public PressureParameters()
        {
        }

        /// <summary>
        /// Sets only the nine calibration values, so the spares stay zero.
        /// </summary>
        public PressureParameters(float A1, float A2, float B1, float B2, float C1, float C2, float PhysicalOffset, float TemperatureOffset, float ElectronicOffset)
        {
            coeffA1 = A1;
            coeffA2 = A2;
            coeffB1 = B1;
            coeffB2 = B2;
            coeffC1 = C1;
            coeffC2 = C2;
            physicalOffset = PhysicalOffset;
            temperatureOffset = TemperatureOffset;
            electronicOffset = ElectronicOffset;
        }

        /// <summary>
        /// Reads nine floats, 36 bytes from Offset. Any bytes of the 64-byte record past the first
        /// 36 are ignored.
        /// </summary>
        public PressureParameters(byte[] Data, int Offset)
        {
            coeffA1 = BitConverter.ToSingle(Data, Offset);
            coeffA2 = BitConverter.ToSingle(Data, Offset + 4);
            coeffB1 = BitConverter.ToSingle(Data, Offset + 8);
            coeffB2 = BitConverter.ToSingle(Data, Offset + 12);
            coeffC1 = BitConverter.ToSingle(Data, Offset + 16);
            coeffC2 = BitConverter.ToSingle(Data, Offset + 20);
            physicalOffset = BitConverter.ToSingle(Data, Offset + 24);
            temperatureOffset = BitConverter.ToSingle(Data, Offset + 28);
            electronicOffset = BitConverter.ToSingle(Data, Offset + 32);
        }

        /// <summary>
        /// Gets the Avior binary representation of the PressureParameters object.
        /// </summary>
        /// <returns></returns>
        public byte[] GetAsByteArray()
        {
            // The first six values are read through properties that return the same fields.
            // Layout: A1, A2, B1, B2, C1, C2 at 0 to 20, then physical 24, temperature 28,
            // electronic 32. Bytes 36 to 63 stay zero.
            byte[] retVal = new byte[64];
            Array.Copy(BitConverter.GetBytes(A1), 0, retVal, 0, 4);
            Array.Copy(BitConverter.GetBytes(A2), 0, retVal, 4, 4);
            Array.Copy(BitConverter.GetBytes(B1), 0, retVal, 8, 4);
            Array.Copy(BitConverter.GetBytes(B2), 0, retVal, 12, 4);
            Array.Copy(BitConverter.GetBytes(C1), 0, retVal, 16, 4);
            Array.Copy(BitConverter.GetBytes(C2), 0, retVal, 20, 4);
            Array.Copy(BitConverter.GetBytes(physicalOffset), 0, retVal, 24, 4);
            Array.Copy(BitConverter.GetBytes(temperatureOffset), 0, retVal, 28, 4);
            Array.Copy(BitConverter.GetBytes(electronicOffset), 0, retVal, 32, 4);

            return retVal;
        }

        /// <summary>
        /// Gets or sets the pressure conversion coefficient A1 in inH20 per 10000 bits at 0 inHg atmospheric pressure and 40 degrees Celsius.
        /// </summary>
        public float A1
        {
            get{ return coeffA1;}
            // No range or sign check; applies to every coefficient and offset setter below.
            set{ coeffA1 = value;}
        }
        /// <summary>
        /// Gets or sets the pressure conversion coefficient A2 in inH20 per 10000 bits at various atmospheric pressures and 40 degrees Celsius.
        /// </summary>
        public float A2
        {
            get{ return coeffA2;}
            set{ coeffA2 = value;}
        }
        /// <summary>
        /// Gets or sets the pressure conversion coefficient B1 in inH20 per 10000 bits at 0 inHg atmospheric pressure and -20 degrees Celsius.
        /// </summary>
        public float B1
        {
            get{ return coeffB1;}
            set{ coeffB1 = value;}
        }
        /// <summary>
        /// Gets or sets the pressure conversion coefficient B2 in inH20 per 10000 bits at various atmospheric pressures and -20 degrees Celsius.
        /// </summary>
        public float B2
        {
            get{ return coeffB2;}
            set{ coeffB2 = value;}
        }
        /// <summary>
        /// Gets or sets the pressure conversion coefficient C1 in inH20 per 10000 bits at 0 inHg atmospheric pressure and 70 degrees Celsius.
        /// </summary>
        public float C1
        {
            get{ return coeffC1;}
            set{ coeffC1 = value;}
        }
        /// <summary>
        /// Gets or sets the pressure conversion coefficient C2 in inH20 per 10000 bits at various atmospheric pressures and 70 degrees Celsius.
        /// </summary>
        public float C2
        {
            get{ return coeffC2;}
            set{ coeffC2 = value;}
        }
        /// <summary>
        /// Gets or sets the physical device offset in inH20.
        /// </summary>
        public float PhysicalOffset
        {
            get{ return physicalOffset;}
            set{ physicalOffset = value;}
        }
        /// <summary>
        /// Gets or sets the temperature zero offset in inH20.
        /// </summary>
        public float TemperatureOffset
        {
            get{ return temperatureOffset;}
            set{ temperatureOffset = value;}
        }
        /// <summary>
        /// Gets or sets the electronic zero offset in inH20.
        /// </summary>
        public float ElectronicOffset
        {
            get{ return electronicOffset;}
            set{ electronicOffset = value;}
        }
	}
}
