/*
 * Abstract base for payloads carried by CommDataEventArgs.
 */
namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
		public abstract class CommData
		{
			protected CommData() : base ()
			{
			}
		}
}
