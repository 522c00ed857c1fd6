using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// The GatewayParameters class represents the configuration for the communication gateway included with Avior.
	/// </summary>
	[Serializable]
	public class GatewayParameters
	{
		internal float vendor = 0;
		internal float protocol = 0;
		internal float retries = 0;
		internal float dataRate = 0;
		internal float dataBits = 0;
		internal float parity = 0;
		internal float stopBits = 0;

        public GatewayParameters()
        {
        }

        /// <summary>
        /// Values are stored without validation and pass straight into the binary form.
        /// </summary>
        public GatewayParameters(float Vendor, float Protocol, float Retries, float DataRate, float DataBits, float Parity, float StopBits)
        {
            vendor = Vendor;
            protocol = Protocol;
            retries = Retries;
            dataRate = DataRate;
            dataBits = DataBits;
            parity = Parity;
            stopBits = StopBits;
        }

        /// <summary>
        /// Reads seven floats from Offset in field order, so it needs 28 bytes. BitConverter throws
        /// if fewer remain.
        /// </summary>
        public GatewayParameters(byte[] Data, int Offset)
        {
            vendor = BitConverter.ToSingle(Data, Offset);
            protocol = BitConverter.ToSingle(Data, Offset + 4);
            retries = BitConverter.ToSingle(Data, Offset + 8);
            dataRate = BitConverter.ToSingle(Data, Offset + 12);
            dataBits = BitConverter.ToSingle(Data, Offset + 16);
            parity = BitConverter.ToSingle(Data, Offset + 20);
            stopBits = BitConverter.ToSingle(Data, Offset + 24);
        }

        /// <summary>
        /// Gets the Avior binary representation of the GatewayParameters object.
        /// </summary>
        /// <returns></returns>
        public byte[] GetAsByteArray()
        {
            // Layout: vendor 0, protocol 4, retries 8, data rate 12, data bits 16, parity 20, stop
            // bits 24.
            byte[] retVal = new byte[28];
            Array.Copy(BitConverter.GetBytes(vendor), 0, retVal, 0, 4);
            Array.Copy(BitConverter.GetBytes(protocol), 0, retVal, 4, 4);
            Array.Copy(BitConverter.GetBytes(retries), 0, retVal, 8, 4);
            Array.Copy(BitConverter.GetBytes(dataRate), 0, retVal, 12, 4);
            Array.Copy(BitConverter.GetBytes(dataBits), 0, retVal, 16, 4);
            Array.Copy(BitConverter.GetBytes(parity), 0, retVal, 20, 4);
            Array.Copy(BitConverter.GetBytes(stopBits), 0, retVal, 24, 4);

            return retVal;
        }

        /// <summary>
        /// Sets the communication protocol type for the gateway.
        /// 0 = None, 1 = Accutech, 2 = Campbell Sci
        /// </summary>
        public float Vendor
        {
            get{ return vendor;}
            set{ vendor = value;}
        }

        /// <summary>
        /// Sets the communication protocol for the gateway (0=REPEATER, 1=LOGGER).
        /// </summary>
        public float Protocol
        {
            get{ return protocol;}
            set{ protocol = value;}
        }

        /// <summary>
        /// Sets the number of communication failures before sleeping the gateway.
        /// </summary>
        public float Retries
        {
            get{ return retries;}
            set{ retries = value;}
        }

        /// <summary>
        /// Sets the serial port data rate.
        /// </summary>
        public float DataRate
        {
            get{ return dataRate;}
            set{ dataRate = value;}
        }

        /// <summary>
        /// Sets the number of bits per byte (6, 7, or 8).
        /// </summary>
        public float DataBits
        {
            // The setter doesn't round, so a fractional value is stored and written as is.
            get{ return dataBits;}
            set{ dataBits = value;}
        }

        /// <summary>
        /// Sets the type of parity bit (0=none, 1=odd, 2=even).
        /// </summary>
        public float Parity
        {
            get{ return parity;}
            set{ parity = value;}
        }

        /// <summary>
        /// Sets the number of stop bits (0=none, 1=one, 2=two, 3=one point five).
        /// </summary>
        public float StopBits
        {
            get{ return stopBits;}
            set{ stopBits = value;}
        }
	}
}
