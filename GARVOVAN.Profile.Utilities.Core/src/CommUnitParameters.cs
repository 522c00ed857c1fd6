using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Communications unit parameters.
	/// </summary>
	public class CommUnitParameters
	{
		#region CommUnitParameters - Constructors

		/// <summary>
		/// Full constructor.
		/// </summary>
		public CommUnitParameters(byte[] Data, int Offset)
		{
			// Version and revision are read as 4-byte integers, unlike the float fields in the
			// other blocks.
			softwareVer = BitConverter.ToInt32(Data, Offset);
			softwareRev = BitConverter.ToInt32(Data, Offset + 4);
			// Stays null when the first character is not a digit.
			simAddress = null;

			//  convert back to string
			try
			{
				for( int n = 0; n < 16; n++ )
				{
					// Each character sits in its own 4-byte slot starting at offset 80, for at
					// most 16 characters. Only the first two bytes of each slot are read as a
					// UTF-16 character.
					char ch = BitConverter.ToChar(Data, Offset + 80 + (n*4));                    

					//  default sim number is one number, the next character in the string is 0x0000;
					//  falling through would add the null character to the string and break comparison
					//  with the previously stored string.
					if ((n == 0) && !char.IsDigit(ch))
						break;

					//  normal end of string, last character in a string is extra 0x0
					if (ch == 0)
						break;

					// Any read error past the end of the data is swallowed, so the number built so
					// far is kept.
					simAddress += ch.ToString();      
				}                
			}
			catch
			{
				//  Do nothing
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CommUnitParameters()
		{
			//  Do nothing
		}


		#endregion

		#region CommUnitParameters - members


		internal	int		softwareVer = 0;
		internal	int		softwareRev = 0;
		internal	string	simAddress = null;

		#endregion

		#region CommUnitParameters - Properties

		/// <summary>
		/// Access software version.
		/// </summary>
		public int SoftwareVersion
		{
			get { return softwareVer; }
			set { softwareVer = value; }
		}

		/// <summary>
		/// Access software revision.
		/// </summary>
		public int SoftwareRevision
		{
			get { return softwareRev; }
			set { softwareRev = value; }
		}

		/// <summary>
		/// Access Sim telephone number
		/// </summary>
		public string SimAddress
		{
			get { return simAddress; }
			set { simAddress = value; }
		}

		#endregion
	}
}
