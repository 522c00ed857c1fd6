using System;
using System.Resources;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// A single logged variable value.
	/// </summary>
	[Serializable]
	public class LogRecordValue
	{
		/// <summary>
		/// Defaults to the SystemVariable member with value 0.
		/// </summary>
		internal SystemVariable varType = 0;
		internal float varValue = 0.0F;

		/// <summary>
		/// Create an empty <see cref="LogRecordValue"/>.
		/// </summary>
		public LogRecordValue()
		{
		}

		/// <summary>
		/// Create a populated <see cref="LogRecordValue"/>.
		/// </summary>
		public LogRecordValue( SystemVariable Type, float Value )
		{
			varType		= Type;
			varValue	= Value;
		}

		/// <summary>
		/// Create a populated <see cref="LogRecordValue"/>.
		/// </summary>
		public LogRecordValue( uint TypeIndex, float Value )
		{
			// Unknown indices are kept as unnamed enum values rather than rejected.
			varType		= (SystemVariable)( Enum.ToObject( typeof( SystemVariable ), TypeIndex ) );
			varValue	= Value;
		}

		/// <summary>
		/// Get or set the <see cref="SystemVariable"/> type of this variable.
		/// </summary>
		public SystemVariable Type
		{
			get { return varType; }
			set { varType = value; }
		}

		/// <summary>
		/// Get or set the value of this variable.
		/// </summary>
		public float Value
		{
			get { return varValue; }
			set { varValue = value; }
		}
	}

	/// <summary>
	/// A time stamped set of logged variable values.
	/// </summary>
	[Serializable]
	public class LogRecord
	{
		internal DateTime recTime = DateTime.MinValue;
		internal LogRecordValue[] recValues = null;

		/// <summary>
		/// Create a <see cref="LogRecord"/> object.
		/// </summary>
		public LogRecord( DateTime Time, LogRecordValue[] Values )
		{
			// The second clause only adds to the first, so the test reduces to Values being
			// non-null; null throws despite the message text.
			if	( ( Values != null )
				||( ( Values != null ) && ( Values.GetType() == typeof( LogRecordValue[] ) ) ) )
			{
				recTime = Time;
				recValues = Values;
			}
			else
			{
				throw new ArgumentException( "Argument must be an array of LogRecord values or null.", "Values" );
			}
		}

		/// <summary>
		/// Get or set the time of occurance of this record.
		/// </summary>
		public DateTime Time
		{
			get { return recTime; }
			set { recTime = value; }
		}

		/// <summary>
		/// Get or set the <see cref="LogRecordValue"/> members of this record.
		/// </summary>
		public LogRecordValue[] Values
		{
			get { return recValues; }
			set
			{ 
				if	( value == null )
				{
					throw new ArgumentNullException( "Values", "Argument may not be null." );
				}
				// This type check can only fail for an array covariantly typed as a derived
				// element type.
				if	( value.GetType() != typeof( LogRecordValue[] ) )
				{
					throw new ArgumentException( "Argument type is invalid.", "Values" );
				}
				recValues = value;
			}
		}
	}
}
