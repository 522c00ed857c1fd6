/*
 * Holds inclinometer settings: a StoreData flag (default true) and a float Threshold (default
 * 5.0). The type is fixed to Inclinometer, and equality adds both settings to the base comparison.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
	public class TritonInclinometer : Device
	{
		public bool StoreData { get; set; } = true;
		public float Threshold { get; set; } = 5.0f;

		public TritonInclinometer()
		{
			// Goes through the Type property, so the setter's check runs; it passes because the
			// value is the one allowed kind.
			Type = DeviceType.Inclinometer;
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
					case DeviceType.Inclinometer:
						type = value;
						break;
					default:
						throw new Exception("Type must be an Inclinometer");
				}
			}
		}

		public override bool Equals(object obj)
		{
			bool isEqual = false;

			if (obj != null && obj is TritonInclinometer)
			{
				if (base.Equals(obj))
				{
					TritonInclinometer incl = (TritonInclinometer)obj;
					// Threshold is compared exactly, so 5.0f and 5.0000005f are unequal.
					if (StoreData == incl.StoreData &&
						Threshold == incl.Threshold)
						isEqual = true;
				}
			}
			return isEqual;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
