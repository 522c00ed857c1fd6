using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Read-only snapshot of rain gauge variables: 3 consecutive 32-bit floats, 12 bytes from
	/// Offset. The tip count is a float too; callers round it.
	/// </summary>
	[Serializable()]
	public class RainVariables
	{
		#region Members
		float rainInches = 0f;
		float totalTipCounts = 0f;
		float rainIntensity = 0f;
		#endregion

		#region Constructor
		public RainVariables( Byte[] Data, int Offset )
		{
			rainInches = BitConverter.ToSingle( Data, Offset );
			totalTipCounts = BitConverter.ToSingle( Data, Offset + 4 );
			rainIntensity = BitConverter.ToSingle( Data, Offset + 8 );
		}
		#endregion

		#region Properties
		public float RainInches
		{
			get { return rainInches; }
		}

		public float TotalTipCounts
		{
			get { return totalTipCounts; }
		}

		public float RainIntensity
		{
			get { return rainIntensity; }
		}
		#endregion
	}
}
