/*
 * Holds one set of accelerometer results as plain properties on top of SensorResults: current X, Y
 * and Z readings, their reference values, a tilt value, and tilt and tamper flags.
 */
namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// Summary description for EchoAccelerometerResults.
	/// </summary>
	public class EchoAccelerometerResults :SensorResults
	{
		#region Private Data

		private float x;
		private float y;
		private float z;
		private float xReference;
		private float yReference;
		private float zReference;
		private float tilt;
		/// <summary>
		/// The flags are set directly, and nothing here derives TiltDetected from Tilt or from the
		/// gap between readings and references.
		/// </summary>
		private bool tiltDetected;
		private bool tamperDetected;

		#endregion Private Data

		#region Constructors
		public EchoAccelerometerResults()
		{
		}
		#endregion Constructors

		#region Public Properties
		public float X{get{return x;} set{x = value;}}
		public float Y{get{return y;} set{y = value;}}
		public float Z{get{return z;} set{z = value;}}
		public float XReference{get{return xReference;} set{xReference = value;}}
		public float YReference{get{return yReference;} set{yReference = value;}}
		public float ZReference{get{return zReference;} set{zReference = value;}}
		public float Tilt{get{return tilt;} set{tilt = value;}}
		public bool TiltDetected{get{return tiltDetected;} set{tiltDetected = value;}}
		public bool TamperDetected{get{return tamperDetected;} set{tamperDetected = value;}}
		#endregion Public Properties
	}
}
