/*
 * Decodes 32-bit integers from a byte buffer at Offset into a software version and revision, plus
 * a presence flag and a version for each of three cards. A card is marked present only when its
 * check word equals 10, and only then is its version read; otherwise the version stays 0. The
 * parameterless constructor leaves every value at zero or false, to be filled through the
 * properties.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	public class UnitParameters
	{
		#region Members
		internal int softwareVer = 0;
		internal int softwareRev = 0;
		internal int analogCardVer = 0;
		internal bool analogCardPresent = false;
		internal int ioCardVer = 0;
		internal bool ioCardPresent = false;
		internal int gsmCardVer = 0;
		internal bool gsmCardPresent = false;
		#endregion
		
		#region Constructor
		/// <summary>
		/// Does no null or length checks of its own. BitConverter throws when Data is null or when
		/// Offset + 40 runs past its end.
		/// </summary>
		public UnitParameters( Byte[] Data, int Offset )
		{
			softwareVer = BitConverter.ToInt32( Data, Offset );
			softwareRev = BitConverter.ToInt32( Data, Offset + 4 );
			
			// Check if analog ext card is present through magic code (analog or Ultrasonic card)
			analogCardPresent = BitConverter.ToInt32( Data, Offset + 20 ) == 10;
			
			// 2.04 ECHO Code
			if ( (!analogCardPresent) )
			{
				// Reached when the word at Offset + 20 is not 10. The check word is then taken
				// from +12 and the version from +8.
				analogCardPresent = BitConverter.ToInt32(Data, Offset + 12) == 10;
				analogCardVer = (analogCardPresent) ? BitConverter.ToInt32(Data, Offset + 8) : 0;
			}
			
			// 2.00 Code
			else
			{
				// Here the check at +20 matched, and the version is read from +16 instead.
				analogCardVer = BitConverter.ToInt32(Data, Offset + 16);
			}
			
			// The IO and GSM cards use the same pattern of a version word followed by a check word
			// 4 bytes later: the IO version is at +24 with its check at +28, and the GSM version
			// is at +32 with its check at +36.
			ioCardPresent = BitConverter.ToInt32( Data, Offset + 28 ) == 10;
			ioCardVer = (ioCardPresent) ? BitConverter.ToInt32( Data, Offset + 24 ) : 0;
			int longBoyCheck = BitConverter.ToInt32( Data, Offset + 36);
			gsmCardPresent = (longBoyCheck == 10);
			gsmCardVer = (gsmCardPresent) ? BitConverter.ToInt32( Data, Offset + 32 ) : 0;
		}
		
		public UnitParameters()
		{
		}
		#endregion
		
		#region Properties
		public int SPSoftwareVersion
		{
			get { return softwareVer; }
			set { softwareVer = value; }
		}
		
		public int SPSoftwareRevision
		{
			get { return softwareRev; }
			set { softwareRev = value; }
		}
		
		public int AnalogCardVersion
		{
			get { return analogCardVer; }
			set { analogCardVer = value; }
		}
		
		public bool AnalogCardPresent
		{
			get { return analogCardPresent; }
			set { analogCardPresent = value; }
		}
		
		public int IOCardVersion
		{
			get { return ioCardVer; }
			set { ioCardVer = value; }
		}
		
		public bool IOCardPresent
		{
			get { return ioCardPresent; }
			set { ioCardPresent = value; }
		}
		
		public int GSMCardVersion
		{
			get { return gsmCardVer; }
			set { gsmCardVer = value; }
		}
		
		public bool GSMCardPresent
		{
			get { return gsmCardPresent; }
			set { gsmCardPresent = value; }
		}
		#endregion
	}
}
