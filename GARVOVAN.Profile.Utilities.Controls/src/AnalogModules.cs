/*
 * Holds AnalogModule items in an ArrayList, hiding its indexer with a typed one that casts on read
 * and refuses null on write.
 */
using System;
using System.Collections;

namespace GARVOVAN.Profile.Utilities.Controls
{
	public class AnalogModules : ArrayList
	{
		/// <summary>
		/// Indexer for accessing items within this array.
		/// </summary>
		public new AnalogModule this[int index]
		{
			get
			{
				// A negative index passes this check, so the base list's own range check handles
				// it.
				if(index <= (Count - 1))
				{
					return (AnalogModule)base[index];
				}
				else
				{
					throw new ArgumentOutOfRangeException("The index is out of range.");
				}
			}
			set
			{
				if(value != null)
				{
					if(index <= (Count - 1))
					{
						base[index] = value;
					}
					else
					{
						throw new ArgumentOutOfRangeException("The index is out of range.");
					}
				}
				else
				{
					throw new ArgumentException("Attempting to add an object that is not an Analog Module.");
				}
			}
		}
	}
}
