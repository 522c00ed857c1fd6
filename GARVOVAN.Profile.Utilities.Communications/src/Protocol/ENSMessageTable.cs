using System;
using System.Collections;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// 'Event and Notification System' table entry.
	/// </summary>
	[Serializable]
	public class ENSMessageTable
	{
		/// <summary>
		/// Holds ENSMessage objects in buffer order; empty when the first slot's timestamp is zero.
		/// </summary>
		ArrayList		messages		= new ArrayList();

		/// <summary>
		/// Create a <see cref="ENSMessageTable"/> structure populated from an array of byte data.
		/// </summary>
		/// <param name="Data">An array from which to pull the values.</param>
		/// <param name="Offset">The starting point within the array.</param>
		/// <exception cref="ArgumentNullException">The provided <paramref name="Data"/> array is null.</exception>
		/// <exception cref="ArgumentException">The provided <paramref name="Data"/> array is of an insufficient length.</exception>
		/// <exception cref="ArgumentException">The provided <paramref name="Offset"/> value is invalid.</exception>
		public ENSMessageTable( byte[] Data, int Offset )
		{
			try
			{
				if	( Data != null )
				{
					if( Data.Length >= 32 )
					{
						if	( ( Offset >= 0 )&&( ( Data.Length - Offset ) >= 32 ) )
						{
							// Slots are 32 bytes, and at most 256 bytes (8 slots) are scanned; a
							// zero timestamp ends the table early. The loop does not check the
							// buffer end, so a table shorter than 256 bytes without a zero
							// terminator fails inside ENSMessage.
							for ( int i = Offset; ( i < Offset + 256 )&&( BitConverter.ToInt32( Data, i ) != 0 ); i += 32 )
							{
								messages.Add( new ENSMessage( Data, i ) );
							}
						}
						else
						{
							throw new ArgumentException( "Invalid offset value.", "Offset" );
						}
					}
					else
					{
						throw new ArgumentException( "Data array of insufficient length.", "Data" );
					}
				}
				else
				{
					throw new ArgumentNullException( "Data", "Data argument may not be null." );
				}
			}
			catch( Exception e )
			{
				// Any failure, including in one message, discards the whole table.
				string message = String.Format( "Error creating ENSMessage object: {0}.", e.Message );
				throw new ApplicationException( message, e );
			}
		}

		/// <summary>
		/// Returns the set of <see cref="ENSMessage"/> objects.
		/// </summary>
		public ArrayList Messages
		{
			get { return messages; }
		}
	}
}
