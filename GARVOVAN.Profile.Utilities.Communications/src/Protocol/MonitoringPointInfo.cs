using System;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Type and length header of a record.
	/// </summary>
	public class RecordHeader
	{
		/// <summary>
		/// Both fields are written as 2-byte little-endian shorts ahead of every record.
		/// </summary>
		internal short type = 0;
		internal short length = 0;
		
		/// <summary>
		/// Create a <see cref="RecordHeader"/>.
		/// </summary>
		public RecordHeader( short RecType, short RecLength )
		{
			type = RecType;
			length = RecLength;
		}

		/// <summary>
		/// Gets the record type.
		/// </summary>
		public short Type
		{
			get { return type; }
		}

		/// <summary>
		/// Gets the record length.
		/// </summary>
		public short Length
		{
			get { return length; }
		}
	}

	/// <summary>
	/// Monitoring point information record.
	/// </summary>
	public class MonitoringPointInfo
	{
		/// <summary>
		/// Record type 2 declares 468 bytes of body after the 4-byte header.
		/// </summary>
		internal RecordHeader header = new RecordHeader( 0x02, 468 );
		internal byte id = 0x01;
		/// <summary>
		/// Text fields are fixed-width ASCII, zero-padded; longer strings are cut to the field
		/// size.
		/// </summary>
		internal byte[] description = new byte[128];
		internal byte linearunits = 0x01;
		internal byte[] pipedescription = new byte[128];
		internal byte pipeshapecode = 0x01;
		internal float height = 1.0F;
		internal float width = 1.0F;
		internal float[] kfactors = new float[30];
		internal byte[] pipefilename = new byte[64];
		internal float silt = 1.0F;
		/// <summary>
		/// The longs are written as 4-byte unsigned values, so anything above uint range is
		/// truncated.
		/// </summary>
		internal long lograte = 0;
		internal long nextlogtime = 0;
		internal byte velocityalgorithm = 0x01;

		/// <summary>
		/// Create a <see cref="MonitoringPointInfo"/> record.
		/// </summary>
		public MonitoringPointInfo( int MpId, string Description, string PipeDescription, string PipeTableFile, long LogRate )
		{
			// Null strings throw NullReferenceException on Length. Characters outside ASCII are
			// encoded as '?'.
			ASCIIEncoding enc = new ASCIIEncoding();

			// Only the low byte of MpId is kept; 257 becomes 1.
			id = (byte)MpId;
			enc.GetBytes( Description, 0, Math.Min( Description.Length, (int)description.Length ), description, 0 );
			enc.GetBytes( PipeDescription, 0, Math.Min( PipeDescription.Length, (int)pipedescription.Length ), pipedescription, 0 );
			enc.GetBytes( PipeTableFile, 0, Math.Min( PipeTableFile.Length, (int)pipefilename.Length ), pipefilename, 0 );
			lograte = LogRate;
		}

		/// <summary>
		/// Write this record to the given writer.
		/// </summary>
		public void Write( System.IO.BinaryWriter Writer )
		{
			Writer.Write( header.Type ); 
			Writer.Write( header.Length );
			Writer.Write( id );                     
			Writer.Write( description ); 
			Writer.Write( linearunits ); 
			Writer.Write( pipedescription ); 
			Writer.Write( pipeshapecode ); 
			Writer.Write( height ); 
			Writer.Write( width );                  

			// 30 Floating point K factors
			foreach( float kfactor in kfactors ) Writer.Write( kfactor ); 
			Writer.Write( pipefilename );                         
			Writer.Write( silt );                    
			// Truncated to 32 bits to fit the record's 4-byte field.
			Writer.Write( (uint)lograte ); 
			Writer.Write( (uint)nextlogtime );           // Long in monitoring point info
			Writer.Write( velocityalgorithm );            	
		}
	}
}
