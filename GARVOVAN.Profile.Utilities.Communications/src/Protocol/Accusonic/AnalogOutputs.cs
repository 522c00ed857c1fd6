/*
 * Parses the settings for eight analog current outputs from one device parameter block. Each
 * AnalogOutput reads its values from slots 32 bytes apart, starting at its own offset.
 * AnalogOutputParameters places the eight outputs 4 bytes apart, so each field's values for all
 * eight outputs sit side by side in one 32-byte band. The properties on both classes are plain
 * read/write accessors with no range checks.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Summary description for AnalogOutput.
	/// </summary>
	public class AnalogOutput
	{
		private float output4mA = 0.0f;
		private float output20mA = 0.0f;
		private float manualOutputValue = 0;
		private int variableType = 0;
		private bool overrideOutput = false;
		private int section = 0;
		private bool holdOnError = false;


		public AnalogOutput()
		{
		}

		public AnalogOutput( byte[] Data, int Offset )
		{
			this.output4mA = BitConverter.ToSingle( Data, Offset );
			this.output20mA = BitConverter.ToSingle( Data, Offset + 32 );
			this.manualOutputValue = BitConverter.ToSingle( Data, Offset + 64 );
			this.variableType = BitConverter.ToInt32( Data, Offset + 96 );
			// Both flags are true only when the stored integer is exactly 1; any other value,
			// including other nonzero values, reads as false.
			this.overrideOutput = (BitConverter.ToInt32( Data, Offset + 128 ) == 1);
			this.section = BitConverter.ToInt32( Data, Offset + 192 );
			this.holdOnError = (BitConverter.ToInt32( Data, Offset + 224 ) == 1);
		}

		public float Output4mA
		{
			get
			{
				return( this.output4mA );
			}
			set
			{
				this.output4mA = value;
			}
		}

		public float Output20mA
		{
			get
			{
				return( this.output20mA );
			}
			set
			{
				this.output20mA = value;
			}
		}

		public float ManualOutputValue
		{
			get
			{
				return( this.manualOutputValue );
			}
			set
			{
				this.manualOutputValue = value;
			}
		}

		public int VariableType
		{
			get
			{
				return( this.variableType );
			}
			set
			{
				this.variableType = value;
			}
		}

		public bool OverrideOutput
		{
			get
			{
				return( this.overrideOutput );
			}
			set
			{
				this.overrideOutput = value;
			}
		}

		public int Section
		{
			get
			{
				return( this.section );
			}
			set
			{
				this.section = value;
			}
		}

		public bool HoldOnError
		{
			get
			{
				return( this.holdOnError );
			}
			set
			{
				this.holdOnError = value;
			}
		}


	}


	/// <summary>
	/// Summary description for AnalogOutputParameters.
	/// </summary>
	public class AnalogOutputParameters
	{
		/// <summary>
		/// Holds eight entries, which stay null under the default constructor. The setter stores an
		/// array of any length as given.
		/// </summary>
		AnalogOutput[] analogOutputs = new AnalogOutput[ 8 ];

		public AnalogOutputParameters()
		{
		}

		public AnalogOutputParameters( byte[] Data, int Offset )
		{
			if( Data.Length < 256 )
				throw new ArgumentException("Invalid data array length.", "Data" );

			if( Offset < 0 || ( Data.Length + Offset ) < 256 )
				throw new ArgumentOutOfRangeException( "Offset", Offset, "Invalid offset value." );

			// Output i starts at Offset + 4*i. For example, output 2's 20 mA value is at Offset +
			// 8 + 32 = Offset + 40.
			for( int i = 0; i < 8; i++ )
				this.analogOutputs[ i ] = new AnalogOutput( Data, Offset + (i * 4) );
		}

		public AnalogOutput[] AnalogOutputs
		{
			get
			{
				return( this.analogOutputs );
			}

			set
			{
				this.analogOutputs = value;
			}
		}

	}
}
