using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// The RainParameters class represents the configuration for the scale and period of the 
	/// rain gauge tip emulation input.
	/// </summary>
    [Serializable]
    public class RainParameters
	{
		/// <summary>
		/// Defaults: scale 1.0, period 60 seconds, intensity 1.0, UK logging off.
		/// </summary>
		private float scale = 1.0F;
		private float period = 60.0F;
		private bool logUK = false;
		private float intensityFactor = 1.0F;

        public RainParameters()
        {
        }

        /// <summary>
        /// Reads four floats, 16 bytes from Offset. LogUK is true only when its float is exactly
        /// 1.0.
        /// </summary>
        public RainParameters(byte[] Data, int Offset)
        {
			scale = BitConverter.ToSingle(Data, Offset);
            period = BitConverter.ToSingle(Data, Offset + 4);
			logUK = (BitConverter.ToSingle(Data, Offset + 8) == 1 ? true : false);
			intensityFactor = BitConverter.ToSingle(Data, Offset + 12);
        }	

        /// <summary>
        /// Stores values unchecked; the ranges documented on the properties are not enforced here
        /// or in the setters.
        /// </summary>
        public RainParameters(float RainScale, float RainPeriod, bool RainLogUK, float RainIntensityFactor)
        {
			scale = RainScale;
            period = RainPeriod;
			logUK = RainLogUK;
			intensityFactor = RainIntensityFactor;
        }

        /// <summary>
        /// Gets the Avior binary representation of the RainParameters object.
        /// </summary>
        /// <returns></returns>
        public byte[] GetAsByteArray()
        {
			// Layout: scale 0, period 4, UK flag 8 as 1.0 or 0.0, intensity 12.
			byte[] retVal = new byte[16];
            Array.Copy(BitConverter.GetBytes(scale), 0, retVal, 0, 4);
            Array.Copy(BitConverter.GetBytes(period), 0, retVal, 4, 4);
			float viewLogUK = logUK ? 1 : 0;
			Array.Copy(BitConverter.GetBytes(viewLogUK), 0, retVal, 8, 4);
            Array.Copy(BitConverter.GetBytes(intensityFactor), 0, retVal, 12, 4);

            return retVal;
        }
	
        /// <summary>
        /// Gets or sets the scale factor used to emulate a rain gauge tip. Range: 0.1 to 10.0.
        /// </summary>
        public float Scale
        {
            get{ return scale;}
            set{ scale = value;}
        }

        /// <summary>
        /// Gets or sets the solution period in seconds used to emulate a rain gauge tip. Range: 1 to 250 seconds.
        /// </summary>
        public float Period
        {
            get{ return period;}
            set{ period = value;}
        }

		/// <summary>
        /// Gets or sets the intensity factor used to emulate a rain gauge tip. Range is an integer value between 1 and 20.
		/// </summary>
		public float IntensityFactor
		{
			// Documented as an integer but kept as a float, so a fractional value is stored
			// unrounded.
			get{ return intensityFactor; }
			set{ intensityFactor = value; }
		}

		/// <summary>
		/// Log rainfall using the UK rain logging method
		/// </summary>
		public bool LogUK
		{
			get{ return logUK; }
			set{ logUK = value; }
		}
	}
}
