/*
 * Plain record of one calibration: a protocol record header, a time, an id byte, float
 * measurements with their tolerances, and fixed-size character fields, all public and mutable.
 */
namespace GARVOVAN.Profile.Utilities.Qstart
{
	public class ProfileCalibration 
	{
		public GARVOVAN.Profile.Utilities.Communications.Protocol.RecordHeader Header = new GARVOVAN.Profile.Utilities.Communications.Protocol.RecordHeader(25 , 139);
		public double Time = 0;
		public byte   MPID;
		public float  Roughness = 0;
		public float  HC = 0;
		public float  CalcQuan = 0;
		public float  AverageVel = 0;
		public float  Slope = 0;
		public float  Depth = 0;
		public float  DepthTol = 0;
		public float  Silt = 0;
		public float  SiltTol = 0;
		public float  Vel1 = 0;
		public float  Vel1Tol = 0;
		public float  Quantity = 0;
		public float  QuantityTol = 0;
		/// <summary>
		/// Character buffers are allocated at 16, 50 and 6 chars, each starting filled with '\0'.
		/// </summary>
		public char[] Operator = new char[16];
		public char[] Comments = new char[50];
		public char[] Use = new char[6]; 
		public short  Method = 86;
	}
}
