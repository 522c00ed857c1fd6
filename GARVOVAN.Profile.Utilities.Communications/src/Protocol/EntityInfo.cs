/*
 * Builds a fixed-layout entity information record from caller-supplied text, a monitoring point id
 * and a scan rate, then writes it through a BinaryWriter. The constructor copies strings into
 * fixed-size byte buffers, and Write emits the header followed by every field in declaration
 * order.
 */
using System;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Entity information record.
	/// </summary>
	public class EntityInfo
	{
		/// <summary>
		/// The length 181 counts the 4 header bytes plus 177 body bytes: 1 + 1 + 32 + 64 + 7 single
		/// bytes + 4 + 4 + 64.
		/// </summary>
		internal RecordHeader header = new RecordHeader( 0x04, 181 );
		internal byte id = 0x01;
		internal byte type = 0x01;
		internal byte[] name = new byte[32];
		internal byte[] description = new byte[64];
		internal byte controllerid = 0x01;
		internal byte primaryid = 0x01;
		internal byte secondaryid = 0x01;
		internal byte mpid = 0x01;
		internal byte dataunits = 0x01;
		internal byte compositeflag = 0x01;
		internal byte calculationtype = 0x00;
		internal uint scanrate = 0;
		internal uint nextscantime = 0;
		internal byte[] logfilename = new byte[64];
		
		/// <summary>
		/// Create an <see cref="EntityInfo"/> record.
		/// </summary>
		public EntityInfo( string Name, string Description, int MpId, uint ScanRate, string LogFileName )
		{
			ASCIIEncoding enc = new ASCIIEncoding();

			// Text is ASCII-encoded and cut to the buffer size, so a 40-character name keeps 32
			// characters; shorter text leaves trailing zero bytes.
			enc.GetBytes( Name, 0, Math.Min( Name.Length, (int)name.Length ), name, 0 );
			enc.GetBytes( Description, 0, Math.Min( Description.Length, (int)description.Length ), description, 0 );
			// The cast keeps only the low 8 bits, so 300 becomes 44.
			mpid = (byte)MpId;
			scanrate = ScanRate;
			enc.GetBytes( LogFileName, 0, Math.Min( LogFileName.Length, (int)logfilename.Length ), logfilename, 0 );
		}

		/// <summary>
		/// Write this record to the given writer.
		/// </summary>
		public void Write( System.IO.BinaryWriter Writer )
		{
			Writer.Write( header.Type ); 
			Writer.Write( header.Length ); 
			Writer.Write( id );
			Writer.Write( type ); 
			// Byte arrays are written raw, without a length prefix, so each always fills its full
			// fixed width.
			Writer.Write( name );
			Writer.Write( description );
			Writer.Write( controllerid ); 
			Writer.Write( primaryid ); 
			Writer.Write( secondaryid ); 
			Writer.Write( mpid ); 
			Writer.Write( dataunits ); 
			Writer.Write( compositeflag ); 
			Writer.Write( calculationtype ); 
			Writer.Write( scanrate );
			Writer.Write( nextscantime );
			Writer.Write( logfilename );
		}
	}
}
