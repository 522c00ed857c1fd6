/*
 * Holds velocity settings and moves them to and from a byte block in which each setting, booleans
 * and enums included, is a 4-byte float at a fixed offset. The byte constructor reads offsets 0 to
 * 32, and GetAsByteArray writes the same offsets into a 64-byte array, leaving bytes 12 to 15 and
 * 36 to 63 zero. The other two constructors start from the field defaults. This class neither
 * reads nor writes passCarrier or the spare fields.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	[Serializable()]
	public class VelocityParameters
	{
		#region Members
		internal bool useVelocityDefaults = true;
		internal float maxVelocity = 0f;
		internal float sensitivity = (float)(8.0f);
		internal float passCarrier = 0f;
		internal bool refireEnable = true;
		internal float numberDataGrabs = 16f;
		internal float speedSoundInH2O = 4850f;
		internal VelocityDirection velDirection = VelocityDirection.Positive;
		internal VelocityMinSignal minSignal = VelocityMinSignal.Typical;
		internal float spare2 = 0f;
		internal float spare3 = 0f;
		internal float spare4 = 0f;
		internal float spare5 = 0f;
		internal float spare6 = 0f;
		internal float spare7 = 0f;
		internal float spare8 = 0f;
		#endregion
		
		#region Constructor
		public VelocityParameters()
		{
		}
		
		/// <summary>
		/// Sets every field except passCarrier and the spares, which keep their defaults.
		/// </summary>
		public VelocityParameters( bool UseDefaults, float MaximumVelocity, float Sensitivity, bool RefireEnable, float NumberOfDataSamples, float VelocitySoundInH2O, 
								  VelocityDirection FlowDirection, VelocityMinSignal MinSignal )
		{
			useVelocityDefaults = UseDefaults;
			maxVelocity = MaximumVelocity;
			sensitivity = Sensitivity;
			refireEnable = RefireEnable;
			numberDataGrabs = NumberOfDataSamples;
			speedSoundInH2O = VelocitySoundInH2O;
			velDirection = FlowDirection;
			minSignal = MinSignal;
		}
		
		/// <summary>
		/// Reads nine floats at offsets 0 to 32, skipping 12. A stored 0.0 at offset 0 makes
		/// UseDefaults true, so the flag is inverted in the buffer. Data must reach at least Offset
		/// + 36 bytes, or BitConverter throws.
		/// </summary>
		public VelocityParameters( Byte[] Data, int Offset )
		{
			// Velocity Configuration 16 byte chunk 0, (default config)
			// but it's the only chunk we actually use for Profile I
			useVelocityDefaults = BitConverter.ToSingle( Data, Offset ) == (float)(0.0f);
			maxVelocity = BitConverter.ToSingle( Data, Offset + 4 );
			sensitivity = BitConverter.ToSingle( Data, Offset + 8 );
			// Any value other than exactly 1.0, such as 0.5 or 2.0, gives false.
			refireEnable = BitConverter.ToSingle( Data, Offset + 16 ) == (float)(1.0f);
			numberDataGrabs = BitConverter.ToSingle( Data, Offset + 20 );
			speedSoundInH2O = BitConverter.ToSingle( Data, Offset + 24 );
			// The float is truncated toward zero before conversion, so 1.9 becomes 1.
			// Enum.ToObject accepts a number with no matching member without throwing.
			velDirection = (VelocityDirection)Enum.ToObject( typeof(VelocityDirection), (int)(BitConverter.ToSingle( Data, Offset + 28 )) );
			minSignal = (VelocityMinSignal)Enum.ToObject( typeof(VelocityMinSignal), (int)(BitConverter.ToSingle( Data, Offset + 32 )) );
		}
		#endregion
		
		#region Methods
		public Byte[] GetAsByteArray()
		{
			// The array is fixed at 64 bytes, more than the 36 bytes that are written.
			Byte[] ms = new Byte[64];
			float temp;
			
			// Use Defaults
			temp = (useVelocityDefaults) ? (float)0.0f : (float)1.0f;
			// This is the inverse of the read: true is written as 0.0 and false as 1.0, so a round
			// trip through the byte constructor restores UseDefaults.
			Array.Copy( BitConverter.GetBytes( temp ), 0, ms, 0, 4 );
			
			// Max. Velocity
			Array.Copy( BitConverter.GetBytes( maxVelocity ), 0, ms, 4, 4 );
			
			// Sensitivity
			Array.Copy( BitConverter.GetBytes( sensitivity ), 0, ms, 8, 4 );
			
			// Refire Enable
			temp = (refireEnable) ? (float)1.0f : (float)0.0f;
			// Writes 1.0 or 0.0, the values the byte constructor tests against.
			Array.Copy( BitConverter.GetBytes( temp ), 0, ms, 16, 4 );
			
			// Number Data Grabs
			Array.Copy( BitConverter.GetBytes( numberDataGrabs ), 0, ms, 20, 4 );
			
			// Speed of sound in H2O
			Array.Copy( BitConverter.GetBytes( speedSoundInH2O ), 0, ms, 24, 4 );
			
			// Direction
			Array.Copy( BitConverter.GetBytes( (float)(int)velDirection ), 0, ms, 28, 4 );
			
			// Min Signal
			Array.Copy( BitConverter.GetBytes( (float)(int)minSignal ), 0, ms, 32, 4 );
			
			// Byte order follows BitConverter, which is the platform's order, so it matches what
			// the byte constructor reads on the same machine.
			return ms;
		}
		#endregion
		
		#region Properties
		public bool UseDefaults
		{
			get { return useVelocityDefaults; }
			set { useVelocityDefaults = value; }
		}
		
		public float Sensitivity
		{
			get { return sensitivity; }
			set { sensitivity = value; }
		}
		
		public float MaxVelocity
		{
			get { return maxVelocity; }
			set { maxVelocity = value; }
		}
		
		public bool RefireEnable
		{
			get { return refireEnable; }
			set { refireEnable = value; }
		}
		
		public float NumberOfDataSamples
		{
			get { return numberDataGrabs; }
			set { numberDataGrabs = value; }
		}
		
		public float VelocityOfSoundInH2O
		{
			get { return speedSoundInH2O; }
			set { speedSoundInH2O = value; }
		}
		
		public VelocityDirection Direction
		{
			get { return velDirection; }
			set { velDirection = value; }
		}
		
		public VelocityMinSignal MinSignal
		{
			get { return minSignal; }
			set { minSignal = value; }
		}
		#endregion
	}
}
