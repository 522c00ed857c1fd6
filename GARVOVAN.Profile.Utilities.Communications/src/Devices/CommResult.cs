using System;

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	/// <summary>
	/// An immutable record of one request's outcome: its status, the method it came from, any
	/// exception kept for a retry, the data, and the interface that produced it.
	/// </summary>
	public class CommResult
	{
		/// <summary>
		/// The default value is always replaced, because the only constructor assigns every field.
		/// </summary>
		private CommErr statusVal = CommErr.ErrSuccess;		// If command succeeded or failed (true=success), default to success
		private CommRequestMethod methodVal = CommRequestMethod.Connect;
		private Exception exceptionVal = null;				// Exception. May store exceptions for retry.
		private byte[] dataVal = null;						// Any data from the command;
		private IComm commInterface = null;					// Comm interface that the result was encapsulated from.
		
		public CommResult(CommErr Status, CommRequestMethod Method, Exception CommExcept, byte[] Data,IComm CommInf)
		{
			statusVal = Status;
			methodVal = Method;
			exceptionVal = CommExcept;
			dataVal = Data;
			commInterface = CommInf;
		}

		#region Public Methods
		public CommErr Status
		{
			get { return statusVal; }				// Read the status
		}

		public CommRequestMethod Method
		{
			get { return(methodVal); }
		}

		public Exception CommException
		{
			get { return(exceptionVal); }							// Get the exception, if any.
		}

		public byte[] Data
		{
			get { return(dataVal); }						// Get the data, if any.
		}

		public IComm CommInterface
		{
			get { return(commInterface); }
		}
		#endregion Public Methods
	}
}
