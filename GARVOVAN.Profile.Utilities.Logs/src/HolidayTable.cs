/*
 * Keeps a list of holidays in an untyped ArrayList, capped at 32 entries when the list is assigned
 * through Holidays.
 */
using System;
using System.Collections;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// Summary description for HolidayTable.
	/// </summary>
	public class HolidayTable
	{
		#region Private Data

        internal ArrayList holidays = new ArrayList();
		#endregion Private Data
		#region Constructors

		public HolidayTable()
		{
		}

		#endregion Constructors

		#region Public Properties

		public ArrayList Holidays
		{
			get
			{
				return holidays;
			}
			set
			{
				// A list of exactly 32 is accepted and 33 throws, while a null value fails on
				// value.Count. Items added to the returned list are not counted against the cap.
				if(value.Count <= 32)
				{
					holidays = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("Holidays", value.Count, string.Format("Holidays list is limited to a maximum of 32 dates."));
				}
			}
		}
		#endregion Public Properties
	}
}
