using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Read-only snapshot of the two analog input channels: 2 consecutive 32-bit floats, 8 bytes
	/// from Offset.
	/// </summary>
	[Serializable()]
	public class AnalogInputVariables
	{
		#region Members
		float analogValue1 = 0f;
		float analogValue2 = 0f;
		#endregion

		#region Constructor
		public AnalogInputVariables( Byte[] Data, int Offset )
		{
			analogValue1 = BitConverter.ToSingle( Data, Offset );
			analogValue2 = BitConverter.ToSingle( Data, Offset + 4 );
		}
		#endregion

		#region Properties
		public float AnalogValue1
		{
			get { return analogValue1; }
		}

		public float AnalogValue2
		{
			get { return analogValue2; }
		}
		#endregion
	}
}
