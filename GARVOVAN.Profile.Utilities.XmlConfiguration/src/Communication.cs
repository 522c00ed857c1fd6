using System;
using System.Xml.Serialization;
using GARVOVAN.Profile.Utilities.Core;
using System.Collections.Generic;

namespace GARVOVAN.Profile.Utilities.XmlConfiguration
{
	/// <summary>
	/// Connection settings of a monitor. Equals also records a label in Mismatches for each setting
	/// that differs from the other object.
	/// </summary>
	public class Communication
	{
        #region Instance variables
        private ConnectionType connectionType = ConnectionType.Null;
        private string address = string.Empty;
        private int baudRate = 115200;
        private int modbusID = 0;
        private ProtocolType protocolType = ProtocolType.Modbus;
        private Int16 modbusResponseDelay = 60;
        /// <summary>
        /// Only Equals adds to this list and nothing here clears it, so each failed comparison
        /// appends to the entries left by earlier ones.
        /// </summary>
        private List<string> mismatches = new List<string>();
        #endregion

        #region Constructors
        public Communication()
		{

		}
		#endregion

		#region Public properties

        /// <summary>
        /// Gets or sets ConnectionType.
        /// </summary>
        public ConnectionType ConnectionType
        {
            get { return connectionType; }
            set { connectionType = value; }
        }

        /// <summary>
        /// Gets or sets ProtocolType.
        /// </summary>
        public ProtocolType ProtocolType
        {
            get { return protocolType; }
            set { protocolType = value; }
        }

        /// <summary>
        /// Gets or sets Address.
        /// </summary>
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// Gets or sets BaudRate.
        /// </summary>
        public int BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }

        /// <summary>
        /// Gets or sets ModbusID.
        /// </summary>
        public int ModbusID
        {
            get { return modbusID; }
            set { modbusID = value; }
        }

        /// <summary>
        /// Gets or sets ModbusResponseDelay.
        /// </summary>
        public Int16 ModbusResponseDelay
        {
            get { return modbusResponseDelay; }
            set { modbusResponseDelay = value; }
        }

        /// <summary>
        /// Gets a list of string with mismatch resulting from a comparison.
        /// </summary>
        [XmlIgnoreAttribute]
        public List<string> Mismatches
        {
            // Not written to XML. Returns the live list, so callers see later additions and can
            // clear it themselves.
            get { return mismatches; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Compares the passed object with this object and returns a value indicating 
        /// whether they are equal. This overrides Equals in Object class.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <returns>True if equal; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            bool ret = false;
            // A null or non-Communication argument returns false and records no mismatch.
            if (obj != null && obj is Communication)
            {
                Communication compare = (Communication)obj;
                // Address is compared ignoring case. Every other field must match exactly.
                if ((string.Compare(address, compare.address, true) == 0) &&
                    (baudRate == compare.baudRate) &&
                    (connectionType == compare.connectionType) &&
                    (modbusID == compare.modbusID) &&
                    (modbusResponseDelay == compare.modbusResponseDelay) &&
                    (protocolType == compare.protocolType))
                {
                    ret = true;
                }
                else
                {
                    // Each differing field adds one label. Address is always reported as the IP
                    // address, whatever the connection type.
                    if (string.Compare(address, compare.address, true) != 0)
                        mismatches.Add("Communication IP address");
                    if (baudRate != compare.baudRate)
                        mismatches.Add("Communication baud rate");
                    if (connectionType != compare.connectionType)
                        mismatches.Add("Communication connection type");
                    if (modbusID != compare.modbusID)
                        mismatches.Add("Communication Modbus ID");
                    if (modbusResponseDelay != compare.modbusResponseDelay)
                        mismatches.Add("Communication Modbus response delay");
                    if (protocolType != compare.protocolType)
                        mismatches.Add("Communication protocol type");
                }
            }
            return ret;
        }

        /// <summary>
        /// Hash function.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
