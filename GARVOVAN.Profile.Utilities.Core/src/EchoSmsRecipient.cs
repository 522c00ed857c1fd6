/*
 * Holds a recipient string together with a start and end hour. The values are stored exactly as
 * given, with no range check and no check that StartHour comes before EndHour.
 */
namespace GARVOVAN.Profile.Utilities.Core
{
	public class EchoSmsRecipient
	{
		#region Members
		string recipient = string.Empty;
		/// <summary>
		/// Without the three-argument constructor, the hours default to the full span 0 to 23.
		/// </summary>
		short startHour = 0;
		short endHour = 23;
		#endregion
		
		#region Constructor(s)
		public EchoSmsRecipient( string recip, short start, short end )
		{
			recipient = recip;
			startHour = start;
			endHour = end;
		}
		
		public EchoSmsRecipient()
		{
		}
		#endregion
		
		#region Properties
		public string Recipient
		{
			get { return recipient; }
			set { recipient = value; }
		}
		
		public short StartHour
		{
			get { return startHour; }
			set { startHour = value; }
		}
		
		public short EndHour
		{
			get { return endHour; }
			set { endHour = value; }
		}
		#endregion
	}
}
