using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Snapshot of the signal processor board's special variables. No caller reads a value from it, so
	/// it holds none.
	/// </summary>
	[Serializable()]
	public class SpSpecialVariables
	{
		public SpSpecialVariables( Byte[] Data, int Offset )
		{
		}
	}
}
