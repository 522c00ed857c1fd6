using System;
using System.Collections;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// System variables keyed by SystemVariable member values, each read as a float at Offset +
	/// value * 4.
	/// </summary>
	public class SystemVariables
	{
		#region Members
		// System Variables
		internal SortedList sysVariables = null;
		#endregion
		
		#region Constructor
		public SystemVariables( Byte[] Data, int Offset )
		{
			if ( Data != null )
			{
				if ( Offset >= 0 )
				{
					sysVariables = new SortedList();
					// Each member value becomes its own index into the buffer, so a member with
					// value 10 reads bytes Offset + 40 to 43. A value is read once, however many
					// names it has, and only when Data reaches it.
					foreach ( int itm in Enum.GetValues(typeof(SystemVariable)) )
						if ( !sysVariables.ContainsKey( itm ) && Offset + (itm * 4) + 4 <= Data.Length )
							sysVariables.Add( itm, BitConverter.ToSingle( Data, Offset + (itm * 4) ) );
				}
				
				else
					throw new ArgumentException( "Offset may not be less than 0.", "Offset" );
			}
			
			else
				throw new ArgumentNullException( "Data", "Data array argument may not be null." );
		}
		
		/// <summary>
		/// Leaves the list null, so GetSystemVariable throws until SysVarsList is set.
		/// </summary>
		public SystemVariables()
		{
		}
		#endregion
		
		#region Properties
		public SortedList SysVarsList
		{
			get { return sysVariables; }
			set { sysVariables = value; }
		}
		#endregion
		
		#region Methods
		public float GetSystemVariable( string varName )
		{
			try
			{
				// Name match ignores case; any failure, including an unknown name, is wrapped in
				// ApplicationException.
				return (float)sysVariables[ (int)Enum.Parse( typeof( SystemVariable ), varName, true ) ];
			}
			
			catch ( Exception ex )
			{
				throw new ApplicationException( "Error retrieving variable value.", ex );
			}
		}
		
		public float GetSystemVariable( int Index )
		{
			if ( Enum.IsDefined( typeof( SystemVariable ), Index ) )
				return (float)sysVariables[ Index ];
			
			else
				throw new ArgumentOutOfRangeException( "Index", Index, "Invalid index value." );
		}
		
		public float GetSystemVariable( SystemVariable logVar )
		{
			// No defined-value check; a key that is absent yields null and the unboxing cast
			// throws.
			return (float)sysVariables[ (int)logVar ];
		}
		#endregion
	}
}
