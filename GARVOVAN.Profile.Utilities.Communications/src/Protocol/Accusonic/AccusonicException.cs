using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	/// <summary>
	/// Carries an AccusonicCode so callers can tell errors apart without parsing the message.
	/// </summary>
	public class AccusonicException : ApplicationException
	{
		private AccusonicCode accusonicCode;

		public AccusonicException(AccusonicCode code, string message, Exception inner)
			: base(message, inner)
		{
			this.accusonicCode = code;
		}

		public AccusonicCode AccusonicCode
		{
			get { return this.accusonicCode; }
		}
	}
}
