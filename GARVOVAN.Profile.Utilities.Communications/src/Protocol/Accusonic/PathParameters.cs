/*
 * Holds the configuration of ten paths plus a table of forty area values, parsed from one device
 * block. Path i is built from the block at Offset + 4*i, and the area table is read as floats
 * starting 1280 bytes past Offset. GetAsByteArray writes nine per-path values into a 360-byte
 * block. In that block each value occupies a 40-byte band of ten 4-byte slots, one slot per path.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Summary description for PathParameters.
	/// </summary>
	[ Serializable() ]
	public class PathParameters
	{
		/// <summary>
		/// Holds ten entries, which stay null until they are parsed or assigned through Paths.
		/// </summary>
		private Path[] paths = new Path[ 10 ];
		private float[] totalArea = new float[ 40 ];


		public PathParameters()
		{
		}

		public PathParameters( byte[] Data, int Offset )
		{
			if( Data.GetLength( 0 ) < 360 )
				throw new ArgumentException( "Invalid data array length.", "Data" );

			if( Offset < 0 || ( Data.GetLength( 0 ) - Offset ) < 360 )
				throw new ArgumentException( "Invalid offset value", "Offset" );

			for( int dataIndex = Offset, pathIndex = 0; pathIndex < 10; pathIndex++, dataIndex += 4 )
				this.paths[ pathIndex ] = new Path( Data, dataIndex );

			// Reads 40 floats, 160 bytes, starting at Offset + 1280.
			for( int i = 0; i < 40; i++ )
				this.totalArea[ i ] = BitConverter.ToSingle( Data , Offset + 1280 + (i * 4) );
		}

		public byte[] GetAsByteArray()
		{
			byte[] data = new byte[ 360 ];

			for( int i = 0; i < 10; i++ )
			{
				// Path i's value for band k goes to 40*k + 4*i, so path 3's Weight lands at 80 +
				// 12 = 92.
				Array.Copy( BitConverter.GetBytes( this.paths[ i ].Length               ), 0, data, (i*4),       4 );
				Array.Copy( BitConverter.GetBytes( this.paths[ i ].Angle                ), 0, data, (i*4)+40,    4 );
				Array.Copy( BitConverter.GetBytes( this.paths[ i ].Weight               ), 0, data, (i*4)+80,    4 );
				Array.Copy( BitConverter.GetBytes( this.paths[ i ].Elevation            ), 0, data, (i*4)+120,   4 );
				Array.Copy( BitConverter.GetBytes( this.paths[ i ].SignalDelay          ), 0, data, (i*4)+160,   4 );
				Array.Copy( BitConverter.GetBytes( this.paths[ i ].TransducerFrequency  ), 0, data, (i*4)+200,   4 );
				Array.Copy( BitConverter.GetBytes( this.paths[ i ].MaximumVelocityChange), 0, data, (i*4)+240,   4 );
				Array.Copy( BitConverter.GetBytes( this.paths[ i ].MaximumPathVelocity  ), 0, data, (i*4)+280,   4 );
				Array.Copy( BitConverter.GetBytes( this.paths[ i ].MaximumBadMeasures   ), 0, data, (i*4)+320,   4 );
			}

			return data;
		}


		public Path[] Paths
		{
			get
			{
				return( this.paths );
			}

			set
			{
				// The new array must have exactly ten entries. A null value throws from GetLength
				// before the length is compared.
				if( value.GetLength( 0 ) == 10 )
					this.paths = value;
				else
					throw new ArgumentException( "Invalid data array length.", "Paths" );
			}
		}
	}
}
