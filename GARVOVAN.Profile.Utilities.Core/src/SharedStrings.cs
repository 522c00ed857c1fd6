/*
 * Exposes one constant string, AVGated. The constructor does nothing.
 */
namespace GARVOVAN.Profile.Utilities.Core
{
	public class SharedStrings
	{
		public SharedStrings()
		{
		}
		
		public const string AVGated = @"AV|Gated";
	}
}
