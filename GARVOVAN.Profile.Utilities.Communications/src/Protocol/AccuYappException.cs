using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Carries an AccuYappCode so callers can tell protocol errors apart without parsing the message.
	/// </summary>
	public class AccuYappException : ApplicationException
	{
		private AccuYappCode accuYappCode;

		public AccuYappException(AccuYappCode code, string message)
			: base(message)
		{
			this.accuYappCode = code;
		}

		public AccuYappException(AccuYappCode code, string message, Exception inner)
			: base(message, inner)
		{
			this.accuYappCode = code;
		}

		public AccuYappCode AccuYappCode
		{
			get { return this.accuYappCode; }
		}
	}
}
