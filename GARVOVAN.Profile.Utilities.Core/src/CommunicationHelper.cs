/*
 * Holds a single shared constant; the class has no state or behaviour.
 */
namespace GARVOVAN.Profile.Utilities.Core
{
	public class CommunicationHelper
	{
        /// <summary>
        /// Public const, so its value is copied into any assembly that reads it, and changing it
        /// means rebuilding those assemblies too.
        /// </summary>
        public const int LongRangeNumMasks = 5;

        public CommunicationHelper()
        {
        }
	}
}
