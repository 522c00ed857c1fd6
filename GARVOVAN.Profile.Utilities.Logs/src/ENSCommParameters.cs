using System;
using GARVOVAN.Profile.Utilities.Core;

namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// The IP and GSM ENS cards collide with old meters when scheduling, so we use different
	/// parameter types for each card type.
	/// </summary>
	public class ENSCommParameters
	{
		#region Private Data

		/// <summary>
		/// Defaults are an empty connect string, 4 retries, interval 1, port 2100 and GSM.
		/// </summary>
		protected string connString = "";
		protected int numRetries = 4;
		protected int retryInterval = 1;
		protected int port = 2100;
		protected ConnectionType connType = ConnectionType.GSM;

		#endregion Private Data

		#region Constructors
		public ENSCommParameters()
		{
		}
		#endregion Constructors

		#region Public Properties

		public string ConnectString{get{return connString;} set{connString = value;}}

		/// <summary>
		/// Accepts 0 to 8; 0 is allowed and means no retries.
		/// </summary>
		public int Retries
		{
			get
			{
				return numRetries;
			}
			set
			{
				if((value >= 0) && (value <= 8))
				{
					numRetries = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("Retries", value, "Number of retries must be in range 0 to 8.");
				}
			}
		}

		/// <summary>
		/// Accepts 0 to 1440 inclusive; an out-of-range value throws and keeps the old one.
		/// </summary>
		public int Interval 
		{
			get
			{
				return retryInterval;
			}
			set
			{
				if((value >= 0) && (value <= 1440))
				{
					retryInterval = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("Interval", value, "Interval must be in range 0 to 1440.");
				}
			}

		}

		#endregion Public Properties

		#region Protected methods.

		protected void ExtractIp(string ConnectString, out string IpAddress, out int Port)
		{
			// IP address can be "aaa.bbb.ccc.ddd:xxxx" or "aaa.bbb:ccc:ddd:xxxx", and we need to extract the parts.

			string[] addr = ConnectString.Split (new char[] {'.', ':'}, 5);
			int[] octet = new int[4];
			
			// Fewer than four parts throws; a null string throws NullReferenceException from
			// Split.
			if (addr.Length >= 4)
			{
				// We have enough structure in the string to try to parse it.  First make sure we have an IP address, then a port
				for (int ipx = 0; ipx < 4; ipx++)
				{
					try
					{
						// Each octet must parse and fall in 0 to 255.
						octet[ipx] = Convert.ToInt32(addr[ipx]);
					}
					catch (Exception fe)
					{
						// Bad conversion. Pass the exception on as an argument exception.
						throw new ArgumentException("Invalid IP address", "Connect String", fe);
					}
					// Good conversion, but may not be in the right range
					if (octet[ipx] < 0 || octet[ipx] > 255)
					{
						// Yep, also bad.
						throw new ArgumentException ("Invalid IP address", "Connect String");
					}
				}
				// Rebuilt from parsed ints, so leading zeros in the input are dropped.
				IpAddress = String.Format("{0:d}.{1:d}.{2:d}.{3:d}", octet[0], octet[1], octet[2], octet[3]);

				if (addr.Length == 5)
				{
					// The fifth part is not range-checked; a non-numeric port throws
					// FormatException here.
					Port = Convert.ToInt32 (addr[4], 10);					
				}
				else
				{
					// Without a port part the default 2100 is used, the same as the field default.
					Port = 2100;
				}
				// If we get this far, we've parsed correctly
			}
			else // Parsed into fewer than four parts.
			{
				throw new ArgumentException("Invalid IP address.", "Connect String");
			}

		}

		#endregion
	}
}
