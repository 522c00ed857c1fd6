using System;

namespace GARVOVAN.Profile.Utilities.Core
{
	/// <summary>
	/// Communications parameter class.
	/// </summary>
	public class CommSystemParameters
	{
		#region CommSystemParameter constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CommSystemParameters()
		{
			//  Do nothing
		}

		/// <summary>
		/// Full constructor.
		/// </summary>
		/// <param name="Port">Modem port.</param>
		/// <param name="Type">Reported modem type.</param>
		/// <param name="SignalStrength">Strength of signal.</param>
		public CommSystemParameters(ModemPort Port, ModemType Type, float SignalStrength)
		{
			modemPort = Port;
			modemType = Type;
			signalStrength = SignalStrength;
		}	

		/// <summary>
		/// Byte array constructor.
		/// </summary>
		public CommSystemParameters(byte[] Data, int Offset)
		{
			// Order of checks: a null array throws ArgumentNullException, an array shorter than 8
			// bytes throws ArgumentException, and an offset out of range throws
			// ArgumentOutOfRangeException.
			if(Data != null)
			{
				if(Data.Length >= 8)
				{
					if( Offset >= 0 && Offset <= Data.Length-8 )
					{
						try
						{
							// Every field, including the enums and ints, is stored as a 4-byte
							// float. Conversion errors are rewrapped as ApplicationException.
							modemPort = (ModemPort)Enum.ToObject(typeof(ModemPort), (int)BitConverter.ToSingle(Data, Offset));
							modemType = (ModemType)Enum.ToObject(typeof(ModemType), (int)BitConverter.ToSingle(Data, Offset + 4));
							signalStrength = BitConverter.ToSingle(Data, Offset + 8);
							rawSignalStrength = BitConverter.ToSingle(Data, Offset + 12);
							modbusResponseDelay = (int)BitConverter.ToSingle(Data, Offset + 16);
							gsmModemModel = (int)BitConverter.ToSingle(Data, Offset + 20);
							modbusSlaveAddress = (int)BitConverter.ToSingle(Data, Offset + 24);
							scanRate = (int)BitConverter.ToSingle(Data, Offset + 28);
						}
						catch(Exception e)
						{
							throw new ApplicationException("Error converting parameter values.", e);
						}

					}
					else
						throw new ArgumentOutOfRangeException("Offset", Offset, "Invalid offset value.");
				}
				else
					throw new ArgumentException("Invalid data array size.", "Data");
			}
			else
				throw new ArgumentNullException("Data", "Data argument may not be null.");
		}

		/// <summary>
		/// Copy the data to a byte array.
		/// </summary>
		public byte[] GetAsByteArray()
		{
			// The block is a fixed 32 bytes: eight float slots in the same order the constructor
			// reads them.
			byte[] Data = new byte[32];

			Array.Copy(BitConverter.GetBytes((float)modemPort), 0, Data, 0, 4);
			Array.Copy(BitConverter.GetBytes((float)modemType), 0, Data, 4, 4);
			Array.Copy(BitConverter.GetBytes(signalStrength), 0, Data, 8, 4);
			Array.Copy(BitConverter.GetBytes(rawSignalStrength), 0, Data, 12, 4);
			Array.Copy(BitConverter.GetBytes((float)modbusResponseDelay), 0, Data, 16, 4);
			Array.Copy(BitConverter.GetBytes((float)gsmModemModel), 0, Data, 20, 4);
			Array.Copy(BitConverter.GetBytes((float)modbusSlaveAddress), 0, Data, 24, 4);
			Array.Copy(BitConverter.GetBytes((float)scanRate), 0, Data, 28, 4);

			return Data;
		}

		#endregion

		#region CommSystemParameter - Members

		internal ModemPort	modemPort = ModemPort.Internal;
		internal ModemType	modemType = ModemType.Landline;
		internal float		signalStrength = 0.0f;
		internal float		rawSignalStrength = 0.0f;

		/// <summary>
		/// Data communucation parameters.
		/// </summary>
		internal int		modbusSlaveAddress = 1;

		internal int		gsmModemModel = 0;

		internal int		scanRate = 0;

		/// <summary>
		/// The new spread spectrum modems need a bit more time to respond and the Modbus spec
		/// says that we need a min of 3.5 char times between request and response.  
		/// </summary>
		internal int		modbusResponseDelay = 10;

		#endregion

		#region CommSystemParameter - Properties
	
		/// <summary>
		/// Access port value.
		/// </summary>
		public ModemPort Port
		{
			get {return modemPort;}
			set {modemPort = value;}
		}

		public int ScanRate
		{
			get {return scanRate;}
			set
			{
				// The accepted range is -1 to 1440 inclusive. Values outside it throw and leave
				// the current value unchanged.
				if( value >= -1 && value <= 1440 )
				{
					scanRate = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("Scan Rate", value, "Retry interval must be in range -1 to 1440.");
				}
			}
		}

		/// <summary>
		/// Access Modem value.
		/// </summary>
		public ModemType Modem
		{
			get {return modemType;}
			set {modemType = value;}
		}

		/// <summary>
		/// Get Telephone Signal Strength.
		/// </summary>
		public float SignalStrength
		{
			get {return signalStrength;}
			set {signalStrength = value;}
		}

		/// <summary>
		/// Get Raw Signal value.
		/// </summary>
		public float RawSignalStrength
		{
			get {return rawSignalStrength;}
			set {rawSignalStrength = value;}
		}

		/// <summary>
		/// Access ModbusSlave address.
		/// </summary>
		public int ModbusSlaveAddress
		{
			get {return modbusSlaveAddress;}
			set 
			{
				// The accepted range is 0 to 247 inclusive. Values outside it throw and leave the
				// current value unchanged.
				if(value >= 0 && value <= 247)
				{
					modbusSlaveAddress = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("Modbus Slave Address", value, "Invalid Modbus slave address value, must be in range 0 to 247.");
				}
			}
		}

		/// <summary>
		/// Access modbus response delay.
		/// </summary>
		public int ModbusResponseDelay
		{
			get {return modbusResponseDelay;}
			set 
			{
				// The accepted range is 0 to 10000 inclusive. Values outside it throw and leave
				// the current value unchanged.
				if(value >= 0 && value <= 10000)
				{
					modbusResponseDelay = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("Modbus Response Delay", value, "Invalid Modbus response delay value, must be in range 0 to 10000.");
				}
			}
		}

		#endregion
	}
}
