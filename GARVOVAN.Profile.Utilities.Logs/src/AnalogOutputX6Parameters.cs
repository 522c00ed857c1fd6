/*
 * Holds the settings of an analog output with two channels, keeping enable flags, triggers and
 * scale limits in parallel two-element arrays. Number accepts only 1 or 2, and each array setter
 * accepts only a non-null array of length 2, throwing otherwise, so the arrays keep their length.
 * Setters keep the caller's array reference and getters return the stored array, so element
 * changes made through either one change these settings directly.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// Analog Output Parameters
	/// </summary>
	public class AnalogOutputX6Parameters : DeviceParameters
	{
		private int mNumber = 1;
		/// <summary>
		/// Each array starts with default elements (false, 0 or 0.0) in both slots.
		/// </summary>
		private bool[] mChannelEnabled = new bool[2];
		private int[] mGeneralTrigger = new int[2];
		private int[] mSpecificTrigger = new int[2];
		private float[] mMinimumScale = new float[2];
		private float[] mMaximumScale = new float[2];
		

		#region Constructors and Destructors

		public AnalogOutputX6Parameters() : base()
		{
		}

		#endregion

		#region Properties

		public int Number
		{
			get { return mNumber; }
			set
			{
				// Any other value, such as 0 or 3, throws and leaves the previous number in place.
				if (value == 1 || value == 2)
				{
					mNumber = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("Analog output number must be 1 or 2.");
				}
			}
		}

		public bool[] ChannelEnabled
		{
			get { return mChannelEnabled; }
			set
			{
				if (value != null && value.Length == 2)
				{
					mChannelEnabled = value;
				}
				else
				{
					throw new Exception("Invalid channel enabled settings.");
				}
			}
		}

		public int[] GeneralTrigger
		{
			get { return mGeneralTrigger; }
			set
			{
				if (value != null && value.Length == 2)
				{
					mGeneralTrigger = value;
				}
				else
				{
					throw new Exception("Invalid general trigger settings.");
				}
			}
		}

		public int[] SpecificTrigger
		{
			get { return mSpecificTrigger; }
			set
			{
				if (value != null && value.Length == 2)
				{
					mSpecificTrigger = value;
				}
				else
				{
					throw new Exception("Invalid specific trigger settings.");
				}
			}
		}

		public float[] MinimumScale
		{
			get { return mMinimumScale; }
			set
			{
				if (value != null && value.Length == 2)
				{
					mMinimumScale = value;
				}
				else
				{
					throw new Exception("Invalid min scale settings.");
				}
			}
		}

		public float[] MaximumScale
		{
			get { return mMaximumScale; }
			set
			{
				if (value != null && value.Length == 2)
				{
					mMaximumScale = value;
				}
				else
				{
					throw new Exception("Invalid max scale settings.");
				}
			}
		}

		#endregion
	}
}
