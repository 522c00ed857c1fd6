/*
 * Represents the settings of four analog level inputs: the 4 mA and 20 mA input values, an input
 * resistor in ohms, a minimum current in mA and a filter setting. A LevelInput can be parsed from
 * a device block or built from values. The value constructor and each of the five setters reject
 * out-of-range numbers with ArgumentOutOfRangeException, and every range is inclusive at both
 * ends. The byte-parsing constructor applies no range checks. LevelInputParameters parses four
 * inputs from one block, each starting 4 bytes after the last.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Summary description for LevelInputParameters.
	/// </summary>
	[ Serializable() ]
	public class LevelInput
	{
		internal float inp4mA = 0.0f;
		internal float inp20mA = 0.0f;
		/// <summary>
		/// The default of 50 is the lowest resistor value that the range checks accept.
		/// </summary>
		internal int resistor = 50;
		internal float minInput = 0.0f;
		internal int levelFilter = 0;

		public LevelInput()
		{
		}

		/// <summary>
		/// The fields are 16 bytes apart, at Offset, +16, +32, +48 and +64, so four inputs at
		/// 4-byte steps fill 80 bytes. The resistor is stored as a float and truncated to an int,
		/// so 120.7 becomes 120.
		/// </summary>
		public LevelInput( byte[] Data, int Offset )
		{
			this.inp4mA =  BitConverter.ToSingle( Data, Offset );
			this.inp20mA =  BitConverter.ToSingle( Data, Offset + 16 );
			this.resistor = (int) BitConverter.ToSingle( Data, Offset + 32 );
			this.minInput =  BitConverter.ToSingle( Data, Offset + 48 );
			this.levelFilter = BitConverter.ToInt32( Data, Offset + 64 );
		}

		/// <summary>
		/// Checks all five arguments before assigning any of them. The bounds are inclusive, so a
		/// Resistor of 250 passes and 251 throws.
		/// </summary>
		public LevelInput( float Input4mA, float Input20mA, int Resistor, float MinimumInput, int LevelFilter )
		{
			if( Input4mA < -50.0f || Input4mA > +50.0f )
				throw new ArgumentOutOfRangeException( "Input4mA", this.inp4mA, "4mA input value must be in range -50.0 to +50.0." );

			if( Input20mA < -50.0f || Input20mA > +50.0f )
				throw new ArgumentOutOfRangeException( "Input20mA", this.inp20mA, "20mA input value must be in range -50.0 to +50.0." );

			if( Resistor < 50 || Resistor > 250 )
				throw new ArgumentOutOfRangeException( "Resistor", Resistor, "Minimum input resistor value must be in range 50 ohms to 250 ohms." );

			if( MinimumInput < 0.0f || MinimumInput > 10.0f )
				throw new ArgumentOutOfRangeException( "MinimumInput", MinimumInput, "Minimum input value must be in range 0.0mA to 10.0mA." );

			if( LevelFilter < 0 || LevelFilter > 4 )
				throw new ArgumentOutOfRangeException( "LevelFilter", LevelFilter, "Level filter value must be in range 0 to 4." );


			this.inp4mA = Input4mA;
			this.inp20mA = Input20mA;
			this.resistor = Resistor;
			this.minInput = MinimumInput;
			this.levelFilter = LevelFilter;
		}



		public float Input4mA
		{
			get
			{
				return( this.inp4mA );
			}
			set
			{
				if( value < -50.0f || value > 50.0 )
					throw new ArgumentOutOfRangeException( "Input4mA", value, "4mA input value must be in range -50.0 to +50.0." );

				this.inp4mA = value;
			}
		}

		public float Input20mA
		{
			get
			{
				return( this.inp20mA );
			}
			set
			{
				if( value < -50.0f || value > 50.0 )
					throw new ArgumentOutOfRangeException( "Input20mA", value, "20mA input value must be in range -50.0 to +50.0." );

				this.inp20mA = value;
			}
		}

		public int LevelResistor 
		{
			get
			{
				return( this.resistor );
			}
			set
			{
				// The check accepts 50 and 250 themselves; 49 or 251 throws.
				if( value < 50 || value > 250 )
					throw new ArgumentOutOfRangeException( "Resistor", value, "Resistor value must be in range 50 ohms to 250 ohms." );

				this.resistor = value;
			}
		}

		public float MinimumInput
		{
			get
			{
				return( this.minInput );
			}
			set
			{
				if( value < 0.0f || value > 10.0f )
					throw new ArgumentOutOfRangeException( "MinimumInput", value, "Minimum mA input level must be in range 0.0mA to 10.0mA." );

				this.minInput = value;
			}
		}

		public int LevelFilter
		{
			get
			{
				return( this.levelFilter );
			}
			set
			{
				if( value < 0 || value > 4 )
					throw new ArgumentOutOfRangeException( "LevelFilter", LevelFilter, "Level filter value must be in range 0 to 4." );

				this.levelFilter = value;
			}
		}

	}

	/// <summary>
	/// Summary description for LevelInputParameters.
	/// </summary>
	[ Serializable() ]
	public class LevelInputParameters
	{
		/// <summary>
		/// Holds four entries, which stay null until the parsing constructor fills them. The setter
		/// stores any array as given.
		/// </summary>
		private LevelInput[] levelInputs = new LevelInput[4];

		public LevelInputParameters()
		{
		}

		public LevelInputParameters( byte[] Data, int Offset )
		{
			// Requires at least 80 bytes in the array and at least 80 bytes from Offset onward.
			// Either failure throws an ApplicationException, not an argument exception.
			if( Data.Length > 79 )
				if( Data.Length - Offset > 79 )
				{
					// Input i reads from Offset + 4*i, so input 3's resistor is at Offset + 12 +
					// 32 = Offset + 44.
					for( int i = 0; i < 4; i++ )
						this.levelInputs[ i ] = new LevelInput( Data, Offset + (i * 4) );
				}
				else
					throw new ApplicationException( "Invalid Offset value." );
			else
				throw new ApplicationException( "Invalid data array length." );
		}

		public LevelInput[] LevelInputs
		{
			get
			{
				return( this.levelInputs );
			}

			set
			{
				this.levelInputs = value;
			}
		}



	}
}
