using System;
namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// The DataLogParameters class represents the configuration for a specific SiteConfiguration
	/// that affect data logging in an Avior instrument.
	/// </summary>
	[Serializable]
	public class DataLogParameters
	{
        /// <summary>
        /// Stored as whole 4-byte words on the device even though the value is a bool; any nonzero
        /// word reads back as true.
        /// </summary>
        internal bool newAppend = true;				// Default : true
        internal bool circStop = false;				// Default : false
		/// <summary>
		/// Minutes between log entries. It has no public setter, so it changes only through the
		/// binary constructor and otherwise stays at 15.
		/// </summary>
		internal int logInterval = 15;
		internal uint dataVars = 0;
		internal uint diagVars = 0;

        public DataLogParameters()
        {
        }

        /// <summary>
        /// Reads five 4-byte words in machine byte order: append at Offset, stop at +4, interval at
        /// +8, data mask at +12, diagnostic mask at +16. Needs 20 bytes from Offset.
        /// </summary>
        public DataLogParameters(byte[]Data, int Offset)
        {
            newAppend = (BitConverter.ToInt32(Data, Offset) == 0 ? false : true);
            circStop = (BitConverter.ToInt32(Data, Offset + 4) == 0 ? false : true);
            logInterval = BitConverter.ToInt32(Data, Offset + 8);
            dataVars = BitConverter.ToUInt32(Data, Offset + 12);
            diagVars = BitConverter.ToUInt32(Data, Offset + 16);
        }

        /// <summary>
        /// Gets the Avior binary representation of the DataLogParameters object.
        /// </summary>
        /// <returns></returns>
        public byte[] GetAsByteArray()
        {
            // The record is 120 bytes. Only the first 20 carry fields and the rest stays zero.
            // Each bool fills one byte with 1 or 0 at the start of its 4-byte slot, and the other
            // three bytes stay zero.
            byte[] retVal = new byte[120];
            Array.Copy(BitConverter.GetBytes(newAppend), 0, retVal, 0, 1);
            Array.Copy(BitConverter.GetBytes(circStop), 0, retVal, 4, 1);
            Array.Copy(BitConverter.GetBytes(logInterval), 0, retVal, 8, 4);
            Array.Copy(BitConverter.GetBytes(dataVars), 0, retVal, 12, 4);
            Array.Copy(BitConverter.GetBytes(diagVars), 0, retVal, 16, 4);

            return retVal;
        }

		/// <summary>
		/// Do we append (true) or overwrite (false) the data log?
		/// </summary>
		public bool Append
		{
			get { return newAppend; }
			set { newAppend = value; }
		}

		/// <summary>
		/// Do we circular stop? Used to prevent over-writing a SAPLOG from being overwritten.
		/// NOTE: This parameter is not implemented and must always be false.
		/// </summary>
		public bool Stop
		{
			get { return circStop; }
			set { circStop = value; }
		}

		/// <summary>
		/// How often (in minutes) do we add data to the SAPLOG?
		/// </summary>
		public int LogInterval
		{
			get {
                return logInterval;
            }
		}

		/// <summary>
		/// What data variables are going to be logged to the SAPLOG?
		/// Use the Variable enum found in Variables.cs to set the bits that represent 
		/// SAP-V2.00 data variables you want logged.  Refer to the binary requirements
		/// for the Avior version of VariableStack.
		/// </summary>
		public uint DataVariables
		{
			get { return dataVars; }
			set { dataVars = value; }
		}

		/// <summary>
		/// What diagnostic variables are going to be logged to the SAPLOG?
		/// Use the Variable enum found in Variables.cs to set the bits that represent 
		/// SAP-V2.00 diagnostic variables you want logged.  Refer to the binary requirements
		/// for the Avior version of VariableStack.
		/// </summary>
		public uint DiagnosticVariables
		{
			get { return diagVars; }
			set { diagVars = value; }
		}
	}
}
