using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Snapshot of the communications board's special variables. No caller reads a value from it, so
	/// it holds none.
	/// </summary>
	[Serializable()]
	public class CommSpecialVariables
	{
		public CommSpecialVariables( Byte[] Data, int Offset )
		{
		}
	}
}
