using System;

namespace GARVOVAN.Profile.Utilities.Core
{
    /// <summary>
    /// The PipeCurvewParameters class represents the configuration for a specific SiteConfiguration
    /// that affect pipe curve calculations with a surcharged measurement location in Avior.
    /// </summary>
    [Serializable]
    public class PipeCurveParameters
	{
        private float picuMaxDelta = 1.0F;

        public PipeCurveParameters()
        {
        }

        /// <summary>
        /// Validates the same way as FlowLossParameters but needs 16 bytes. Only the first float is
        /// read and the other 12 bytes are ignored.
        /// </summary>
        public PipeCurveParameters(byte[] Data, int Offset)
        {
            try
            {
                if (Data != null)
                {
                    if (Data.Length >= 16)
                    {
                        if (Offset >= 0 && (Data.Length - Offset) >= 16)
                        {
                            picuMaxDelta = BitConverter.ToSingle(Data, Offset);
                        }
                        else
                        {
                            throw new ArgumentException("Invalid offset value.", "Offset");
                        }
                    }
                    else
                    {
                        throw new ArgumentException("Data array of insufficient length.", "Data");
                    }
                }
                else
                {
                    throw new ArgumentNullException("Data", "Data argument may not be null.");
                }
            }
            catch (Exception ex)
            {
                string msg = string.Format("Error creating PipeCurveParameters object: {0}.", ex.Message);
                throw new ApplicationException(msg, ex);
            }
        }
        /// <summary>
        /// Gets the Avior binary representation of the PipeCurveParameters object.
        /// </summary>
        /// <returns></returns>
        public byte[] GetAsByteArray()
        {
            // The record is 16 bytes: max delta, then three explicit 0.0 floats. The trailing
            // slots therefore always go out as zero, whatever the device sent.
            byte[] retVal = new byte[16];
            Array.Copy(BitConverter.GetBytes(picuMaxDelta), 0, retVal, 0, 4);
            Array.Copy(BitConverter.GetBytes((float)0), 0, retVal, 4, 4);
            Array.Copy(BitConverter.GetBytes((float)0), 0, retVal, 8, 4);
            Array.Copy(BitConverter.GetBytes((float)0), 0, retVal, 12, 4);
            return retVal;
        }
        /// <summary>
        /// Value larger than the difference between the area at full-pipe and area at 95% of full-pipe in percent. Value between 0.001 and 9.999.
        /// </summary>
        public float MaxDelta
        {
            get{ return picuMaxDelta;}
            // The documented 0.001 to 9.999 range is not enforced here.
            set{ picuMaxDelta = value; }
        }
	}
}
