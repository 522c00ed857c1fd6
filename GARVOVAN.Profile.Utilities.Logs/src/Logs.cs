namespace GARVOVAN.Profile.Utilities.Logs
{
	using System.Collections;
	using System.Xml.Serialization;

	/// <summary>
	/// Summary description for Logs.
	/// </summary>
	[XmlInclude(typeof(Log))]
	public class Logs : ArrayList
	{
		/// <summary>
		/// ArrayList of log entries; XmlInclude lets the serializer write Log items held as object.
		/// </summary>
		public Logs()
		{
		}
	}
}
