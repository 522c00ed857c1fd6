/*
 * Event argument types for status and data notifications; each captures its values once in its
 * constructor and exposes them only through read-only properties, with no setters.
 */
using System;


// These are the EventArgs for the following Comm events
// CommStatus
// CommData

namespace GARVOVAN.Profile.Utilities.Communications.Devices
{
	#region Event Args for the CommStatus Event

	public class CommStatusEventArgs:EventArgs
	{
		/// <summary>
		/// These UNKNOWN and empty defaults are always replaced, because the only constructor
		/// assigns every field.
		/// </summary>
		private CommStatusEventType meType        = CommStatusEventType.UNKNOWN ;
		private CommStatusStatusType meStatus     = CommStatusStatusType.UNKNOWN ;
		private string msInfo                     = "" ;

		public CommStatusEventArgs( CommStatusEventType eType, CommStatusStatusType eStatus, string sInfo )
		{
			meType = eType ;
			meStatus = eStatus ;
			// sInfo is stored as given, so a null argument makes Information return null.
			msInfo = sInfo ;
		}

		public string Information
		{
			get
			{	
				return msInfo ;
			}
		}

		public CommStatusEventType EventType
		{
			get
			{	
				return meType ;
			}
		}

		public CommStatusStatusType StatusType
		{
			get
			{	
				return meStatus ;
			}
		}
	}
	#endregion Event Args for the CommStatus Event

	#region Event Args for the CommData Event

	/// <summary>
	/// Pairs a status with a payload typed as the abstract CommData, so handlers reach concrete
	/// data only by casting to the derived type they expect.
	/// </summary>
	public class CommDataEventArgs:EventArgs
	{
		private CommStatusStatusType meStatus     = CommStatusStatusType.UNKNOWN ;
		private CommData mCommData                = null ;

		public CommDataEventArgs( CommStatusStatusType eStatus, CommData commdata )
		{
			meStatus = eStatus ;
			mCommData = commdata ;
		}

		public CommData CommEventData
		{
			get
			{	
				return mCommData ;
			}
		}

		public CommStatusStatusType CommEventStatus
		{
			get
			{	
				return meStatus ;
			}
		}
	}
	#endregion Event Args for the CommData Event
}
