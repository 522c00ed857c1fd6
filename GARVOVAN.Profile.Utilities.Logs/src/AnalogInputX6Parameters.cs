/*
 * Holds the settings of one analog input channel and turns its numeric codes into an entity name,
 * a unit and a current-range label. The same DataType code drives both GetAnalogInputEntity and
 * GetAnalogInputUnits, so a new code has to be added to both switches for them to stay consistent.
 * The setters accept any value without checking it.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// Analog Input device parameters
	/// </summary>
	public class AnalogInputX6Parameters : DeviceParameters
	{
		/// <summary>
		/// Channel number appended to the entity name. It starts at 1 and is not range-checked.
		/// </summary>
		private int mNumber = 1;
		/// <summary>
		/// Code from 0 to 5 that selects the measurement kind. It is 0 (analog) by default.
		/// </summary>
		private int mDataType = 0;
		private int mInputType = 0;
		private float mMinimumScale = 0.0f;
		private float mMaximumScale = 0.0f;
		private bool mStoreData = true;

		public AnalogInputX6Parameters()
		{
		}

		public int Number
		{
			get { return mNumber; }
			set { mNumber = value; }
		}

		public int DataType
		{
			get { return mDataType; }
			set { mDataType = value; }
		}

		public int InputType
		{
			get { return mInputType; }
			set { mInputType = value; }
		}

		public float MinimumScale
		{
			get { return mMinimumScale; }
			set { mMinimumScale = value; }
		}

		public float MaximumScale
		{
			get { return mMaximumScale; }
			set { mMaximumScale = value; }
		}

		public bool StoreData
		{
			get { return mStoreData; }
			set { mStoreData = value; }
		}

		/// <summary>
		/// Builds the name from a prefix for each data type plus the channel number. For example,
		/// DataType 3 with Number 2 gives "Q_A2". Any DataType outside 0 to 5 returns null.
		/// </summary>
		public string GetAnalogInputEntity()
		{
			string result = null;

			switch (mDataType)
			{
				case 0:		// Analog
					result = string.Format("ANALOG{0}", mNumber);
					break;
				case 1:		// Depth
				{
					result = string.Format("DEPTH_A{0}", mNumber);
					break;
				}
				case 2:		// Velocity
				{
					result = string.Format("VEL_A{0}", mNumber);
					break;
				}
				case 3:		// Flow
				{
					result = string.Format("Q_A{0}", mNumber);
					break;
				}
				case 4:		// Temperature
				{
					result = string.Format("TMP_A{0}", mNumber);
					break;
				}
				case 5:		// PH
				{
					result = string.Format("PH_A{0}", mNumber);
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Maps DataType to a unit. PH (5), and any code outside 0 to 5, leave the result at
		/// eUnknown.
		/// </summary>
		public Core.Units GetAnalogInputUnits()
		{
			Core.Units result = Core.Units.eUnknown;

			switch (mDataType)
			{
				case 0:		// Analog
				{
					result = Core.Units.eCounts;
					break;
				}
				case 1:		// Depth
				{
					result = Core.Units.eFeet;
					break;
				}
				case 2:		// Velocity
				{
					result = Core.Units.eMetersPerSecond;
					break;
				}
				case 3:		// Flow
				{
					result = Core.Units.eCubicFeetPerSecond;
					break;
				}
				case 4:		// Temperature
				{
					result = Core.Units.eDegreesCelsius;;
					break;
				}
				case 5:		// PH
				{
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Only InputType 1 selects 0 to 20 mA. Every other value, including the default 0, gives 4
		/// to 20 mA.
		/// </summary>
		public string GetAnalogInputType()
		{
			string type = "4 to 20 mA";
			if (mInputType == 1)
			{
				type = "0 to 20 mA";
			}

			return type;
		}
	}
}
