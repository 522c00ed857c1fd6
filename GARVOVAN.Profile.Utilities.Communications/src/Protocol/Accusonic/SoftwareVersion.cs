/*
 * Holds a software version number and an options word, read as two 32-bit integers from the 8
 * bytes that start at Offset.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Summary description for SoftwareVersion.
	/// </summary>
	[ Serializable() ]
	public class SoftwareVersion
	{
		internal int softwareVersion = 0;
		internal int softwareOptions = 0;

		public SoftwareVersion()
		{
		}

		public SoftwareVersion( byte[] Data, int Offset )
		{
			if( Data.Length < 8 )
				throw new ArgumentException("Invalid data array length.", "Data" );

			if( Offset < 0 || ( Data.Length + Offset ) < ( Offset + 8 ) )
				throw new ArgumentOutOfRangeException( "Offset", Offset, "Invalid offset value." );

			this.softwareVersion = BitConverter.ToInt32( Data, Offset );

			this.softwareOptions = BitConverter.ToInt32( Data, Offset + 4 );
		}

		public int Version
		{
			get
			{
				return( this.softwareVersion );
			}

			set
			{
				this.softwareVersion = value;
			}
		}

		/// <summary>
		/// Options has no public setter, so it changes only through the parsing constructor or the
		/// internal field.
		/// </summary>
		public int Options
		{
			get
			{
				return( this.softwareOptions );
			}
		}


	}
}
