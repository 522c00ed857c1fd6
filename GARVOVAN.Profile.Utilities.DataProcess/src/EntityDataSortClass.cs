/*
 * Orders EntityData case-insensitively by monitoring point and entity name joined into one string;
 * arguments that are not EntityData fail the cast.
 */
using System.Collections.Generic;

namespace GARVOVAN.Profile.Utilities.DataProcess
{
	public class EntityDataSortClass : System.Collections.IComparer
	{
		int System.Collections.IComparer.Compare(object x, object y)
		{
			EntityData ed1 = (EntityData)x;
			EntityData ed2 = (EntityData)y;
			return new System.Collections.CaseInsensitiveComparer().Compare(
                ed1.MonitoringPoint + ed1.Entity, ed2.MonitoringPoint + ed2.Entity);
		}
	}
}
