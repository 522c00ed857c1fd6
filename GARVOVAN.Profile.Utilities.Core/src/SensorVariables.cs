/*
 * Decodes one block of pressure sensor readings from a byte buffer into six read-only floats:
 * PDepthUnadjusted, PDepth, H2OPressure, the temperature in °C and in °F, and PressK. Every value
 * is read once in the constructor and never changes after that. Both temperatures are read as
 * sent, and neither is computed from the other.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Read-only snapshot of pressure sensor variables: 6 consecutive 32-bit floats, 24 bytes from
	/// Offset, read as VelocityVariables reads its own.
	/// </summary>
	[Serializable()]
	public class SensorVariables
	{
		#region Members
		float pDepthUnadjusted = 0f;
		float pDepth = 0f;
		float h2oPressure = 0f;
		float pressureTemperatureC = 0f;
		float pressureTemperatureF = 0f;
		float pressK = 0f;
		#endregion

		#region Constructor
		/// <summary>
		/// Reads bytes Offset to Offset+23 in the machine's byte order, so with Offset 40 PressK
		/// comes from bytes 60 to 63. A null or too short Data throws before the object exists.
		/// </summary>
		public SensorVariables( Byte[] Data, int Offset )
		{
			pDepthUnadjusted = BitConverter.ToSingle( Data, Offset );
			pDepth = BitConverter.ToSingle( Data, Offset + 4 );
			h2oPressure = BitConverter.ToSingle( Data, Offset + 8 );
			pressureTemperatureC = BitConverter.ToSingle( Data, Offset + 12 );
			pressureTemperatureF = BitConverter.ToSingle( Data, Offset + 16 );
			pressK = BitConverter.ToSingle( Data, Offset + 20 );
		}
		#endregion

		#region Properties
		public float PDepthUnadjusted
		{
			get { return pDepthUnadjusted; }
		}

		public float PDepth
		{
			get { return pDepth; }
		}

		public float H2OPressure
		{
			get { return h2oPressure; }
		}

		public float PressureTemperatureC
		{
			get { return pressureTemperatureC; }
		}

		public float PressureTemperatureF
		{
			get { return pressureTemperatureF; }
		}

		public float PressK
		{
			get { return pressK; }
		}
		#endregion
	}
}
