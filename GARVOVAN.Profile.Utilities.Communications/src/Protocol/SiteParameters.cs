using System;
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
    /// <summary>
    /// Class that describes parameters used to transport site dependent configuration data.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(SiteParameters))]
    public class FlowSharkSiteParameters
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public FlowSharkSiteParameters()
        {
            // Fields start empty so an instance that never had its setters run still serializes,
            // because the setters refuse empty values.
            locationName = String.Empty;
            customerName = String.Empty;
            serialNumber = String.Empty;
            connectionString = String.Empty;
        }

        #region Private members

        private string locationName;
        private string customerName;
        private string connectionString;
        private string serialNumber;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the location name.
        /// </summary>
        /// <exception cref="System.ArgumentException">The assigned name length is 0.</exception>
        /// <exception cref="System.ArgumentException">The assigned name length exceeds 20 characters.</exception>
        public string LocationName
        {
            get { return this.locationName; }
            set
            {
                // A null value passes this test and then fails on Length with a
                // NullReferenceException.
                if (value != "")
                {
                    if (value.Length <= 20)
                        this.locationName = value;
                    else
                        throw new ArgumentException("Location name length exceeds 20 characters.", "Location Name");
                }
                else
                    throw new ArgumentException("Location name may not be empty string.", "Location Name");
            }
        }

        /// <summary>
        /// Gets or sets the customer name.
        /// </summary>
        /// <exception cref="System.ArgumentException">The assigned name length exceeds 20 chraracters.</exception>
        public string CustomerName
        {
            get { return this.customerName; }
            set
            {
                // An empty customer name is silently ignored and leaves the previous value, unlike
                // the location name, which throws.
                if (value != "")
                {
                    if (value.Length <= 20)
                        this.customerName = value;
                    else
                        throw new ArgumentException("Customer name length exceeds 20 characters.", "Customer Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <exception cref="System.ArgumentException">Serial number length is 0.</exception>
        /// <exception cref="System.ArgumentException">Serial number length exceeds 6 characters.</exception>
        public string SerialNumber
        {
            get { return this.serialNumber; }
            set
            {
                if (value != "")
                {
                    if (value.Length <= 6)
                        this.serialNumber = value;
                    else
                        throw new ArgumentException("Serial number length exceeds 6 characters.", "Serial Number");
                }
                else
                    throw new ArgumentException("Serial number may not be empty string.", "Serial Number");
            }
        }

        /// <summary>
        /// Gets or sets the connection string.
        /// </summary>
        /// <exception cref="System.ArgumentException">The assigned connection string length exceeds 80 characters.</exception>
        public string ConnectionString
        {
            get { return this.connectionString; }
            set
            {
                // An empty connection string is silently ignored and leaves the previous value.
                if (value != "")
                {
                    if (value.Length <= 80)
                        this.connectionString = value;
                    else
                        throw new ArgumentException("Connection string length exceeds 80 characters.", "Connection String");
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Class that describes parameters used to transport site dependent configuration data.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(FlowSharkSiteParameters))]
    public class SiteParameters : FlowSharkSiteParameters
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SiteParameters() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="LocName">The location name.</param>
        /// <param name="SerialNum">The serial number.</param>
        /// <param name="Customer">The customer name.</param>
        /// <param name="ConnString">The connection string.</param>
        /// <exception cref="System.ArgumentException">The location name is empty string.</exception>
        /// <exception cref="System.ArgumentException">The serial number is empty string.</exception>
        /// <exception cref="System.ArgumentException">The location name length exceeds 20 characters.</exception>
        /// <exception cref="System.ArgumentException">The customer name length exceeds 20 characters.</exception>
        /// <exception cref="System.ArgumentException">The connection string length exceeds 80 chracters.</exception>
        public SiteParameters(string LocName, string SerialNum, string Customer, string ConnString)
        {
            // Assigning through the properties applies their length and emptiness rules. An empty
            // location or serial number throws.
            this.LocationName = LocName;
            this.CustomerName = Customer;
            this.SerialNumber = SerialNum;
            this.ConnectionString = ConnString;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="DataArray">Source bytearray.</param>
        /// <param name="Offset">The offset of the source data.</param>
        public SiteParameters(byte[] DataArray, int Offset)
        {
            MemoryStream ms = null;

            // With a null array or a negative offset, no exception is raised and the instance
            // keeps the empty defaults.
            if (DataArray != null)
            {
                if (Offset >= 0)
                {
                    try
                    {
                        // Exactly 1024 bytes are read from Offset, so the array must hold at least
                        // Offset + 1024 bytes or the stream constructor throws.
                        ms = new MemoryStream(DataArray, Offset, 1024);
                        XmlSerializer xs = new XmlSerializer(typeof(FlowSharkSiteParameters));
                        System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
                        string s = enc.GetString(DataArray, Offset, 1024);
                        // Deserializing as the base type means the XML root must match the
                        // FlowSharkSiteParameters form written by GetAsByteArray.
                        FlowSharkSiteParameters sp = (FlowSharkSiteParameters)xs.Deserialize(ms);
                        // Copying through the setters re-applies the length limits, so oversized
                        // values in the XML raise ArgumentException here.
                        this.LocationName = sp.LocationName;
                        this.SerialNumber = sp.SerialNumber;
                        this.CustomerName = sp.CustomerName;
                        this.ConnectionString = sp.ConnectionString;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        if (ms != null)
                            ms.Close();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets the array representation of the value.
        /// </summary>
        /// <exception cref="System.Exception">There was a problem serializing the SiteParameters to XML.</exception>
        /// <returns>The equivalent array representation of the SiteParameters.</returns>
        public byte[] GetAsByteArray()
        {
            byte[] bvr = null;
            MemoryStream ms = null;
            XmlSerializer xs = null;

            try
            {
                ms = new MemoryStream();
                // Serializing a derived instance with the base-type serializer relies on the
                // XmlInclude attributes so the subtype is accepted.
                xs = new XmlSerializer(typeof(FlowSharkSiteParameters));
                xs.Serialize(ms, this);
                bvr = ms.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ms != null)
                    ms.Close();
            }
            return bvr;
        }
    }
}
