         // CdpdModemStatus.cs
using System;
using System.Text;
using System.Resources;
using System.Reflection;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
	/// <summary>
	/// Serializable value type decoded from a fixed 29-byte block, with read-only properties.
	/// </summary>
	[Serializable]
    public struct CdpdModemStatus
    {
    #region Private Members

        private float					batteryVoltage;
        private int						receiveSignalStrength;
        private string					outgoingIpPort;
        private CdpdPortType			portType;
        private CdpdPreference			preference;
        private string					firmwareVersion;

	#endregion Private Members
    #region Constructors

		/// <summary>
		/// The block starts at Offset with no tag byte. It holds a voltage byte, a signal byte, 21
		/// ASCII bytes of IP/port text, a port-type byte, a preference byte and 4 ASCII firmware
		/// bytes.
		/// </summary>
		public CdpdModemStatus(byte[] Data, int Offset)
		{
			// Every field must be assigned before this.GetType() is called below, as the struct
			// rules require.
			this.batteryVoltage = 0;
			this.receiveSignalStrength = 0;
			this.outgoingIpPort = "";
			this.portType = CdpdPortType.RS232;
			this.preference = CdpdPreference.Aside;
			this.firmwareVersion = "";
            
            ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);
			if (Data != null)
			{
				if (Data.GetLength(0) >= 29)
				{
					if (Offset >= 0 && Offset + 29 <= Data.GetLength(0))
					{
						// The voltage is sent in tenths, so a byte of 123 gives 12.3.
						this.batteryVoltage = Data[Offset] / 10.0f;
						// The expression works out to the byte value minus 256, so the result
						// always lies between -256 and -1. For example, 0xB0 (176) gives 176^0xFF
						// = 79, plus 1 is 80, so the result is -80.
						this.receiveSignalStrength = -1 * ((Data[Offset+1] ^ 0xFF) + 1); //two's complement
						Encoding asciiEncoding = new ASCIIEncoding();
						for (int i = Offset + 2; i < Offset + 23; i++)
						{
							if (Data[i] != 0)
							{
								// Zero bytes are dropped wherever they appear rather than ending
								// the text, so non-zero characters after a zero are still
								// appended, one byte at a time.
								this.outgoingIpPort += asciiEncoding.GetString(Data,i,1);
							}
						}
						// The byte is cast straight to the enum with no range check, so a value
						// with no named member is kept as it is.
						this.portType = (CdpdPortType)((Data[Offset + 23]));
						this.preference = (CdpdPreference)(Data[Offset + 24]);
						// Applies the same zero-skipping rule to the last four bytes of the block.
						for (int i = Offset + 25; i < Offset + 29; i++)
						{
							if (Data[i] != 0)
							{
								this.firmwareVersion += asciiEncoding.GetString(Data, i, 1);
							}
						}
					}
					else
					{
						throw new ArgumentException(rm.GetString("YappInvalidArgument"), "Offset");
					}
				}
				else
				{
					throw new ArgumentException(rm.GetString("YappArrayLength"), "Data");
				}
			}
			else
			{
				throw new ArgumentNullException("Data",rm.GetString("YappNullArgument"));
			}
        }

	#endregion Constructors
    #region Properties

		public float BatteryVoltage
        {
            get { return this.batteryVoltage; }
        }

		public int RSSI
        {
            get { return this.receiveSignalStrength; }
        }

		public string OutgoingIpPort
        {
            get { return this.outgoingIpPort; }
        }

		public CdpdPortType PortType
        {
            get { return this.portType; }
        }

		public CdpdPreference Preference
        {
            get { return this.preference; }
		}

		public string FirmwareVersion
        {
            get { return this.firmwareVersion; }
		}

	#endregion Properties
    } //struct CdpdModemStatus
} //namespace GARVOVAN.Profile.Utilities.Communications.Protocol
