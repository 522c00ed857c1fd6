using System;

namespace GARVOVAN.Profile.Utilities.Logs
{
	/// <summary>
	/// This class merges MLI and ENS Site Parameters. It needs to be this way to support both
	/// drivers through the serializer.
	/// </summary>
	/// 
    [Serializable()]
    [System.Xml.Serialization.XmlInclude(typeof(SiteParameters))]
	public class FlowSharkSiteParameters
	{

		#region Private Data 

		/// <summary>
		/// All four strings start empty so getters never return null before the setters run.
		/// </summary>
		private string locationName;
		private string customerName;
		private string connectionString;
		private string serialNumber;

		#endregion Private Data

		#region Constructors

		public FlowSharkSiteParameters()
		{
			locationName = String.Empty;
			customerName = String.Empty;
			serialNumber = String.Empty; // Will be set by meter.
			connectionString = String.Empty;
		}


		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// The name of the monitoring site.
		/// </summary>
		public string LocationName
		{
			// Location name must be non-empty and at most 20 characters; null throws
			// NullReferenceException on Length.
			get
			{
				return locationName;
			}
			set
			{
				if (value != "")
				{
					if (value.Length <= 20)
					{
						locationName = value;
					}
					else
					{
						throw new ArgumentException("Location name length exceeds 20 characters.", "Location Name");
					}
				}
				else
				{
					throw new ArgumentException("Location name may not be empty string.", "Location Name");
				}
			}
		}
		/// <summary>
		/// The name of the monitoring customer.
		/// </summary>
		public string CustomerName
		{
			get
			{
				return customerName;
			}
			set
			{
				// Unlike location name, an empty customer name is silently ignored and the old
				// value kept.
				if (value != "")
				{
					if (value.Length <= 20)
					{
						customerName = value;
					}
					else
					{
						throw new ArgumentException("Customer name length exceeds 20 characters.", "Customer Name");
					}
				}
			}
		}

		/// <summary>
		/// The meter serial number.
		/// </summary>
		/// <remarks>
		/// This is for informational purposes only. The meter fixes this value.
		/// </remarks>
		public string SerialNumber
		{
			get
			{
				return serialNumber;
			}
			// Serial number is limited to 6 characters and may not be empty.
			set
			{
				if (value != "")
				{
					if (value.Length <= 6)
					{
						serialNumber = value;
					}
					else
					{
						throw new ArgumentException("Serial number length exceeds 6 characters.", "Serial Number");
					}
				}
				else
				{
					throw new ArgumentException("Serial number may not be empty string.", "Serial Number");
				}
			}
		}

		/// <summary>
		/// The connection to the recording instrument.
		/// </summary>
		/// <remarks>
		/// This is a string that describes the connection to the recorder. This typically is
		/// a modem command string or other protocol-specific connection point. When a recorder
		/// communicates through this object, it complies with the connection command string in this
		/// value.
		/// </remarks>
		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
			// An empty connection string is ignored; anything over 80 characters throws.
			set
			{
				if (value != "")
				{
					if (value.Length <= 80)
					{
						connectionString = value;
					}
					else
					{
						throw new ArgumentException("Connection string length exceeds 80 characters.", "Connection String");
					}
				}
			}
		}
		#endregion Public Properties
	}
}
