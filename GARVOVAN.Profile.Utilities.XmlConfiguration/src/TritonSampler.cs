/*
 * Holds sampler settings: sampling type 0, trigger 0.0, delay 2 and one sample per wakeup by
 * default. The type must be Sampler. Equality adds all four settings to the base comparison.
 */
using GARVOVAN.Profile.Utilities.Core;
using System;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
	public class TritonSampler : Device
	{
		public short SamplingType { get; set; } = 0;
		public float Trigger { get; set; } = 0.0f;
		public short Delay { get; set; } = 2;
		public short SamplesPerWakeup { get; set; } = 1;

		public TritonSampler()
		{
			// Uses the property, so the setter's check runs and passes during construction.
			Type = DeviceType.Sampler;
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
					case DeviceType.Sampler:
						type = value;
						break;
					default:
						throw new Exception("Type must be a Sampler");
				}
			}
		}

		public override bool Equals(object obj)
		{
			bool isEqual = false;

			if (obj != null && obj is TritonSampler)
			{
				if (base.Equals(obj))
				{
					TritonSampler sampler = (TritonSampler)obj;
					// All four must match; Trigger is a float and is compared exactly.
					if (Delay == sampler.Delay && 
						SamplesPerWakeup == sampler.SamplesPerWakeup &&
						SamplingType == sampler.SamplingType &&
						Trigger == sampler.Trigger)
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
