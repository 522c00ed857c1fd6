using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// The FlowLossParameters class represents the configuration for a specific SiteConfiguration
	/// that affect flow calculation with a surcharged measurement location in Avior.
	/// </summary>
    [Serializable]
	public class FlowLossParameters
	{
        /// <summary>
        /// Defaults to 0.25. The setter does not enforce the documented 0.01 to 1.99 range.
        /// </summary>
        private float flwPctLoss = 0.25F;
        private WetRecoveryMode flwWetRecovery = WetRecoveryMode.Typical;
        private bool flwHolidayEnable = false;

        public FlowLossParameters()
        {
        }

        /// <summary>
        /// Checks run in order: null data, then fewer than 20 bytes in total, then a negative
        /// Offset or fewer than 20 bytes left. Every failure, including BitConverter errors, is
        /// rethrown as ApplicationException with the cause as the inner exception.
        /// </summary>
        public FlowLossParameters(byte[] Data, int Offset)
        {
            try
            {
                if (Data != null)
                {
                    if (Data.Length >= 20)
                    {
                        if (Offset >= 0 && (Data.Length - Offset) >= 20)
                        {
                            flwPctLoss = BitConverter.ToSingle(Data, Offset);
                            // The mode is stored as a float and truncated toward zero, so 2.9
                            // becomes 2. Enum.ToObject also accepts numbers the enum does not
                            // define.
                            flwWetRecovery = (WetRecoveryMode)Enum.ToObject(typeof(WetRecoveryMode), (int)BitConverter.ToSingle(Data, Offset + 4));
                            // True only when the float is exactly 1.0; 0.5 or 2.0 read as false.
                            flwHolidayEnable = (BitConverter.ToSingle(Data, Offset + 8) == 1 ? true : false);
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
                string msg = string.Format("Error creating FlowLossParameters object: {0}.", ex.Message);
                throw new ApplicationException(msg, ex);
            }
        }

        /// <summary>
        /// Gets the Avior binary representation of the FlowLossParameters object.
        /// </summary>
        /// <returns></returns>
        public byte[] GetAsByteArray()
        {
            // The record is 24 bytes. Fields fill bytes 0 to 11 and bytes 12 to 23 stay zero.
            byte[] retVal = new byte[24];
            Array.Copy(BitConverter.GetBytes(flwPctLoss), 0, retVal, 0, 4);
            Array.Copy(BitConverter.GetBytes((float)flwWetRecovery), 0, retVal, 4, 4);
            // Written as 1.0 or 0.0 so the reader's exact-1 test round-trips.
            float hVal = flwHolidayEnable ? 1 : 0;
            Array.Copy(BitConverter.GetBytes(hVal), 0, retVal, 8, 4);
            return retVal;
        }

        /// <summary>
        /// The percent flow dectrement used to flow is surharged. Value between 0.01 and 1.99
        /// </summary>
        public float PercentageLoss
        {
            get{ return flwPctLoss;}
            set{ flwPctLoss = value;}
        }

        /// <summary>
        /// Type of missing data replacement for post-wetwell or null intervals.
        /// </summary>
        public WetRecoveryMode WetRecovery
        {
            get{ return flwWetRecovery;}
            set{ flwWetRecovery = value;}
        }

        /// <summary>
        /// Tell the system to put holidays in during a sleep period and to account for holidays
        /// in the reading of the Day-of-week when using seasonal baseline and flow estimate methods.
        /// </summary>
        public bool HolidayEnable
        {
            get{ return flwHolidayEnable;}
            set{ flwHolidayEnable = value;}
        }
	}
}
