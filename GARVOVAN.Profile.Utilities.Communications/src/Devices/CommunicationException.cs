/*
 * Application exception that carries a CommErr code so callers can branch on the kind of failure;
 * CdpdComm retries on ErrTimedOut and reconnects on ErrConnReset.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	public class CommunicationException:System.ApplicationException
	{
		private CommErr statusCode;

		/// <summary>
		/// The message is left empty.
		/// </summary>
		public CommunicationException(CommErr code):base("")
		{
			statusCode = code;
		}

		public CommunicationException(CommErr code, string message):base(message)
		{
			statusCode = code;
		}                

		public CommunicationException(CommErr code, string message, Exception inner):base(message, inner)
		{
			statusCode = code;
		}

		public CommErr StatusCode
		{
			get { return this.statusCode; }
		}
	}
}
