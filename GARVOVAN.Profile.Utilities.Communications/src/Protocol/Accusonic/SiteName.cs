/*
 * Holds a site name read from a 44-byte block in which each character sits in the first byte of
 * its own 4-byte slot, so the name has at most 11 characters.
 */
using System;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Summary description for SiteName.
	/// </summary>
	[ Serializable() ]
	public class SiteName
	{
		internal string siteName = "";

		public SiteName()
		{
		}

		public SiteName( byte[] Data, int Offset )
		{
			if( Data.Length < 44 )
				throw new ArgumentException("Invalid data array length.", "Data" );

			if( Offset < 0 || ( Data.Length - Offset ) < 44 )
				throw new ArgumentOutOfRangeException( "Offset", Offset, "Invalid offset value." );


			ASCIIEncoding encoder = new ASCIIEncoding();
			// Reading stops at the first slot whose byte is 0 or is 127 or above, so a zero byte
			// ends the name.
			for( int i = 0; i < 44 && ( Data[ Offset + i ] > 0 && Data[ Offset + i ] < 127 ); i += 4 )
				this.siteName += encoder.GetString( Data, Offset + i, 1 );
		}

		public string Sitename
		{
			get
			{
				return( this.siteName );
			}
			set
			{
				this.siteName = value;
			}
		}

	}
}
