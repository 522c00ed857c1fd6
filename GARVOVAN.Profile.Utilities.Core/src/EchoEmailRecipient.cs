using System;
namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Holds the address of an e-mail recipient.
	/// </summary>
	public class EchoEmailRecipient
	{
        /// <summary>
        /// Starts empty rather than null; the setter stores any value unchecked.
        /// </summary>
        private String recipient = String.Empty;

        public EchoEmailRecipient()
        {
        }

        public string Recipient
        {
            get { return recipient;}
            set { recipient = value; }
        }
	}
}
