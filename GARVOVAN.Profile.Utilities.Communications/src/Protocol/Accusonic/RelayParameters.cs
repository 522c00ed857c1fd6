/*
 * Holds sixteen relay entries, built from a byte buffer or left null.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol.Accusonic
{
	public class RelayParameters
	{
		internal Relay[] relays	= new Relay[16];

		public RelayParameters()
		{
		}

		/// <summary>
		/// Relay i starts at Offset+i*4, so relay 3 begins at Offset+12.
		/// </summary>
		public RelayParameters(byte[] Data, int Offset)
		{
			for(int i = 0; i < 16; i++)
				relays[i] = new Relay(Data, Offset+i*4);
		}

		public Relay[] Relays
		{
			get { return relays; }
			set
			{
				if (( value.Rank == 1 ) && ( value.Length == 16 ))
					relays = value;
				else
					throw new System.ArgumentException("Argument array must be one dimensional with length of 16.");
			}
		}
	}
}
