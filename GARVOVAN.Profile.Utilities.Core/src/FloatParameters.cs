using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// The FloatParameters class represents the configuration for float alarms in 
	/// Avior.
	/// </summary>
	[Serializable]
	public class FloatParameters
	{
		internal float alarmTypeA = 0;
		internal float debounceIntervalA = 1;
		internal float floatElevationA = 0;
		internal float alarmTypeB = 0;
		internal float debounceIntervalB = 1;
		internal float floatElevationB = 0;

        public FloatParameters()
        {
        }

        /// <summary>
        /// Both debounce values are checked inclusively against 1..60 before any field is assigned,
        /// so a rejected call leaves nothing half-set. Types and elevations are not checked.
        /// </summary>
        public FloatParameters(float typeA, float debounceA, float elevationA, float typeB, float debounceB, float elevationB)
        {
			if((debounceA < 1) || (debounceA > 60) || (debounceB < 1) || (debounceB > 60))
			{
				throw new ArgumentOutOfRangeException("Debounce interval must be between 1 and 60 seconds.");
			}
            alarmTypeA = typeA;
            debounceIntervalA = debounceA;
            floatElevationA = elevationA;
            alarmTypeB = typeB;
            debounceIntervalB = debounceB;
			floatElevationB = elevationB;
        }

        /// <summary>
        /// No range check here: debounce values from the device are kept as read, and only the
        /// setters enforce 1..60. Needs 24 bytes from Offset.
        /// </summary>
        public FloatParameters(byte[] Data, int Offset)
        {
            alarmTypeA = BitConverter.ToSingle(Data, Offset);
            debounceIntervalA = BitConverter.ToSingle(Data, Offset + 4);
            floatElevationA = BitConverter.ToSingle(Data, Offset + 8);
            alarmTypeB = BitConverter.ToSingle(Data, Offset + 12);
            debounceIntervalB = BitConverter.ToSingle(Data, Offset + 16);
            floatElevationB = BitConverter.ToSingle(Data, Offset + 20);
        }

        /// <summary>
        /// Gets the Avior binary representation of the FloatParameters object.
        /// </summary>
        /// <returns></returns>
        public byte[] GetAsByteArray()
        {
            // Layout: A type, debounce, elevation at 0, 4, 8; B the same at 12, 16, 20.
            byte[] retVal = new byte[24];
            Array.Copy(BitConverter.GetBytes(alarmTypeA), 0, retVal, 0, 4);
            Array.Copy(BitConverter.GetBytes(debounceIntervalA), 0, retVal, 4, 4);
            Array.Copy(BitConverter.GetBytes(floatElevationA), 0, retVal, 8, 4);
            Array.Copy(BitConverter.GetBytes(alarmTypeB), 0, retVal, 12, 4);
            Array.Copy(BitConverter.GetBytes(debounceIntervalB), 0, retVal, 16, 4);
            Array.Copy(BitConverter.GetBytes(floatElevationB), 0, retVal, 20, 4);

            return retVal;
        }

        /// <summary>
        /// Gets or sets the alarmTypeA value.
        /// </summary>
        public float AlarmTypeA
        {
            get{ return alarmTypeA;}
            set{ alarmTypeA = value;}
        }

        /// <summary>
        /// Gets or sets the debounceIntervalA value. Ranges from 1-60 seconds.
        /// </summary>
        public float DebounceIntervalA
        {
			get{ return debounceIntervalA;}
			set
			{ 
				// Inclusive bounds: 1 and 60 are accepted, 0.5 and 61 throw.
				if((value < 1) || (value > 60))
				{
					throw new ArgumentOutOfRangeException("Debounce interval must be between 1 and 60 seconds");
				}
				debounceIntervalA = value;
			}
        }

        /// <summary>
        /// Gets or sets the floatElevationA value.
        /// </summary>
        public float ElevationA
        {
            get{ return floatElevationA;}
            set{ floatElevationA = value;}
        }


        /// <summary>
        /// Gets or sets the alarmTypeB value.
        /// </summary>
        public float AlarmTypeB
        {
            get{ return alarmTypeB;}
            set{ alarmTypeB = value;}
        }

        /// <summary>
        /// Gets or sets the debounceIntervalB value. Ranges from 1-60 seconds.
        /// </summary>
        public float DebounceIntervalB
        {
            get{ return debounceIntervalB;}
            set
			{ 
				if((value < 1) || (value > 60))
				{
					throw new ArgumentOutOfRangeException("Debounce interval must be between 1 and 60 seconds");
				}
				debounceIntervalB = value;
			}
        }

        /// <summary>
        /// Gets or sets the floatElevationB value.
        /// </summary>
        public float ElevationB
        {
            get{ return floatElevationB;}
            set{ floatElevationB = value;}
        }
	}
}
