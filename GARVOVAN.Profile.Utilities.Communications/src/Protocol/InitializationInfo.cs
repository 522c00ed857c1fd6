/*
 * Holds the monitor state carried in a 42-byte YAPP packet and converts it in both directions. The
 * byte-array constructor checks the array and offset, then decodes fields at fixed positions,
 * passing multi-byte numbers through YappMessenger's Reverse helpers. GetAsByteArray lays out the
 * same fields at the same positions using the same helpers. Times are kept as seconds counted from
 * midnight on 1 January 1970. The parameterless constructor gives an object with default values
 * and Clone gives a field-for-field copy; either can then be changed through the settable
 * properties.
 */
using System;
using System.Resources ;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{

 /// <summary>
 /// This class encapsulates the info associated with InitializationInfo t.
 /// </summary>
 [Serializable]
 public class InitializationInfo
 {
  /// <summary>
  /// Constructs an InitializationInfo object from a byte array.
  /// </summary>
  /// <param name="Data">Byte array containing data for this object.</param>
  /// <param name="Offset">The offset into the array where the object data begins.</param>
  public InitializationInfo(byte[] Data, int Offset)
  {
   // These defaults match the parameterless constructor; the decoding branch below overwrites each
   // of them.
   m_dtCurrentMonitorTime = new DateTime(1970, 1, 1, 0, 0, 0);
   m_dtOldestEntryTime = new DateTime(1970, 1, 1, 0, 0, 0);
   m_dtNewestEntryTime = new DateTime(1970, 1, 1, 0, 0, 0);
   m_usSampleRate = 0;
   m_fBatteryVoltage = 0;
   m_fMonitorTemperature = 0;
   m_bLocalCommunicationsStatus = false;
   m_strPromVersion = "";
   m_strModelNumber = "";
   m_bPressureContainmentStatus = false;
   m_bBasicProgramFlag = false;
   m_byBasicFaultStatus = 0;
   m_byEventsPendingStatus = 0;
   m_byNumberOfAbnormalResets = 0;
   m_byPowerStatus = 0;

   m_unDataStorageCapability = 0;

   ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);

   // The checks run in this order: null array, array shorter than 42 bytes, negative offset, then
   // an offset that leaves fewer than 42 bytes. For example, a 50-byte array accepts Offset 8 but
   // rejects Offset 9.
   if (Data != null)
   {
    if (Data.GetLength(0) >= 42)
    {
     if (Offset >= 0)
     {
      if (Data.GetLength(0) >= Offset + 42)
      {
       m_dtCurrentMonitorTime = new DateTime(1970, 1, 1, 0, 0, 0);
       // Each timestamp is a 4-byte count of seconds added to the 1970 base; a count of 86400
       // yields 2 January 1970.
       uint tmpcurtime = YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset));
       m_dtCurrentMonitorTime = m_dtCurrentMonitorTime.AddSeconds((double)tmpcurtime);

       m_dtOldestEntryTime = new DateTime(1970, 1, 1, 0, 0, 0);
       uint tmpoldtime = YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset + 4));
       m_dtOldestEntryTime = m_dtOldestEntryTime.AddSeconds((double)tmpoldtime);

       m_dtNewestEntryTime = new DateTime(1970, 1, 1, 0, 0, 0);
       uint tmpnewtime = YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset + 8));
       m_dtNewestEntryTime = m_dtNewestEntryTime.AddSeconds((double)tmpnewtime);

       // The sample rate is two bytes at offset 12, followed by two 4-byte floats at offsets 14
       // and 18.
       m_usSampleRate = YappMessenger.ReverseShort(BitConverter.ToUInt16(Data, Offset + 12));

       m_fBatteryVoltage = (float)YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 14));
       m_fMonitorTemperature = (float)YappMessenger.ReverseFloat(BitConverter.ToSingle(Data, Offset + 18));

       // Any nonzero flag byte reads as true.
       m_bLocalCommunicationsStatus = (Data[Offset + 22] == 0) ? false : true;

       Encoding enc = new ASCIIEncoding();

       // These are fixed-width ASCII fields, five bytes at offset 23 and four at offset 28. Zero
       // padding bytes stay in the string as '\0' characters, so a round trip writes the same
       // bytes back.
       m_strPromVersion = enc.GetString(Data, Offset + 23, 5);
       m_strModelNumber = enc.GetString(Data, Offset + 28, 4);

       m_bPressureContainmentStatus = (Data[Offset + 32] == 0) ? false : true;
       m_bBasicProgramFlag = (Data[Offset + 33] == 0) ? false : true;

       // The four single-byte status fields at offsets 34 to 37 are kept as raw values.
       m_byBasicFaultStatus = Data[Offset + 34];
       m_byEventsPendingStatus = Data[Offset + 35];
       m_byNumberOfAbnormalResets = Data[Offset + 36];
       m_byPowerStatus = Data[Offset + 37];

       // This last field occupies bytes 38 to 41, which is why the packet needs 42 bytes.
       m_unDataStorageCapability = YappMessenger.ReverseLong(BitConverter.ToUInt32(Data, Offset + 38));
      }
      else
      {
       throw new ArgumentException(rm.GetString("YappInvalidOffset"), "Offset");
      }
     }
     else
     {
      throw new ArgumentException(rm.GetString("YappInvalidOffset"), "Offset");
     }
    }
    else
    {
     throw new ArgumentException(rm.GetString("YappArrayLength"), "Data");
    }
   }
   else
   {
    throw new ArgumentNullException("Data", rm.GetString("YappNullArgument"));
   }
  }

  /// <summary>
  /// Returns a byte array containing this InitializationInfo object.
  /// </summary>
  /// <returns></returns>
  public byte[] GetAsByteArray()
  {
   // A new array starts as all zeros, so short strings and false flags need no explicit padding.
   byte[] retPack = new byte[42];

   DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
   TimeSpan ts = m_dtCurrentMonitorTime - dt;
   // The cast to uint truncates, so any sub-second part of each time is lost.
   uint tmt = (uint)ts.TotalSeconds;
   Array.Copy(BitConverter.GetBytes(YappMessenger.ReverseLong(tmt)), 0, retPack, 0, 4);
   ts = m_dtOldestEntryTime - dt;
   tmt = (uint)ts.TotalSeconds;
   Array.Copy(BitConverter.GetBytes(YappMessenger.ReverseLong(tmt)), 0, retPack, 4, 4);
   ts = m_dtNewestEntryTime - dt;
   tmt = (uint)ts.TotalSeconds;
   Array.Copy(BitConverter.GetBytes(YappMessenger.ReverseLong(tmt)), 0, retPack, 8, 4);

   Array.Copy(BitConverter.GetBytes(YappMessenger.ReverseShort(m_usSampleRate)), 0, retPack, 12, 2);

   Array.Copy(BitConverter.GetBytes(YappMessenger.ReverseFloat(m_fBatteryVoltage)), 0, retPack, 14, 4);
   Array.Copy(BitConverter.GetBytes(YappMessenger.ReverseFloat(m_fMonitorTemperature)), 0, retPack, 18, 4);

   // BitConverter.GetBytes(bool) yields one byte: 1 for true, 0 for false.
   Array.Copy(BitConverter.GetBytes(m_bLocalCommunicationsStatus), 0, retPack, 22, 1);

   Encoding enc = new ASCIIEncoding();
   // At most five and four bytes are copied; PromVersion and ModelNumber shorter than that leave
   // the remaining bytes zero.
   Array.Copy(enc.GetBytes(m_strPromVersion), 0, retPack, 23, Math.Min(enc.GetByteCount(m_strPromVersion), 5));
   Array.Copy(enc.GetBytes(m_strModelNumber), 0, retPack, 28, Math.Min(enc.GetByteCount(m_strModelNumber), 4));

   Array.Copy(BitConverter.GetBytes(m_bPressureContainmentStatus), 0, retPack, 32, 1);

   Array.Copy(BitConverter.GetBytes(m_bBasicProgramFlag), 0, retPack, 33, 1);

   // GetBytes on a short returns two bytes in machine order. Copying only index 0 takes the low
   // byte, which holds the whole byte value on a little-endian machine.
   Array.Copy(BitConverter.GetBytes((short)m_byBasicFaultStatus), 0, retPack, 34, 1);
   Array.Copy(BitConverter.GetBytes((short)m_byEventsPendingStatus), 0, retPack, 35, 1);
   Array.Copy(BitConverter.GetBytes((short)m_byNumberOfAbnormalResets), 0, retPack, 36, 1);
   Array.Copy(BitConverter.GetBytes((short)m_byPowerStatus), 0, retPack, 37, 1);

   Array.Copy(BitConverter.GetBytes(YappMessenger.ReverseLong(m_unDataStorageCapability)), 0, retPack, 38, 4);

   return retPack;
  }

  /// <summary>
  /// Sets every field to the same defaults the byte-array constructor starts from.
  /// </summary>
  public InitializationInfo()
  {
   m_dtCurrentMonitorTime = new DateTime(1970, 1, 1, 0, 0, 0);
   m_dtOldestEntryTime = new DateTime(1970, 1, 1, 0, 0, 0);
   m_dtNewestEntryTime = new DateTime(1970, 1, 1, 0, 0, 0);
   m_usSampleRate = 0;
   m_fBatteryVoltage = 0;
   m_fMonitorTemperature = 0;
   m_bLocalCommunicationsStatus = false;
   m_strPromVersion = "";
   m_strModelNumber = "";
   m_bPressureContainmentStatus = false;
   m_bBasicProgramFlag = false;
   m_byBasicFaultStatus = 0;
   m_byEventsPendingStatus = 0;
   m_byNumberOfAbnormalResets = 0;
   m_byPowerStatus = 0;

   m_unDataStorageCapability = 0;
  }

  //
  //Properties
  //

  public bool PressureContainmentStatus { get => m_bPressureContainmentStatus; set => m_bPressureContainmentStatus = value; }

  public DateTime CurrentMonitorTime { get => m_dtCurrentMonitorTime; set => m_dtCurrentMonitorTime = value; }

  public DateTime OldestEntryTime { get => m_dtOldestEntryTime; set => m_dtOldestEntryTime = value; }

  public DateTime NewestEntryTime { get => m_dtNewestEntryTime; set => m_dtNewestEntryTime = value; }

  public ushort SampleRate { get => m_usSampleRate; set => m_usSampleRate = value; }

  public float BatteryVoltage { get => m_fBatteryVoltage; set => m_fBatteryVoltage = value; }

  public float MonitorTemperature { get => m_fMonitorTemperature; set => m_fMonitorTemperature = value; }

  public bool LocalCommunicationsStatus { get => m_bLocalCommunicationsStatus; set => m_bLocalCommunicationsStatus = value; }

  /// <summary>
  /// The setter does not check length; GetAsByteArray writes at most 5 bytes of PromVersion and 4
  /// of ModelNumber and drops the rest.
  /// </summary>
  public string PromVersion { get => m_strPromVersion; set => m_strPromVersion = value; }

  public string ModelNumber { get => m_strModelNumber; set => m_strModelNumber = value; }

  public bool BasicProgramFlag { get => m_bBasicProgramFlag; set => m_bBasicProgramFlag = value; }

  public byte BasicFaultStatus { get => m_byBasicFaultStatus; set => m_byBasicFaultStatus = value; }

  public byte EventsPendingStatus { get => m_byEventsPendingStatus; set => m_byEventsPendingStatus = value; }

  public byte NumberOfAbnormalResets { get => m_byNumberOfAbnormalResets; set => m_byNumberOfAbnormalResets = value; }

  public byte PowerStatus { get => m_byPowerStatus; set => m_byPowerStatus = value; }

  public uint DataStorageCapability { get => m_unDataStorageCapability; set => m_unDataStorageCapability = value; }

  /// <summary>
  /// Copies all sixteen values through the properties; the two strings are shared references, not
  /// duplicated.
  /// </summary>
  public InitializationInfo Clone()
  {
   InitializationInfo retinfo = new InitializationInfo();

   retinfo.CurrentMonitorTime = this.CurrentMonitorTime;
   retinfo.OldestEntryTime = this.OldestEntryTime;
   retinfo.NewestEntryTime = this.NewestEntryTime;
   retinfo.SampleRate = this.SampleRate;
   retinfo.BatteryVoltage = this.BatteryVoltage;
   retinfo.MonitorTemperature = this.MonitorTemperature;
   retinfo.LocalCommunicationsStatus = this.LocalCommunicationsStatus;
   retinfo.PromVersion = this.PromVersion;
   retinfo.ModelNumber = this.ModelNumber;
   retinfo.PressureContainmentStatus = this.PressureContainmentStatus;
   retinfo.BasicProgramFlag = this.BasicProgramFlag;
   retinfo.BasicFaultStatus = this.BasicFaultStatus;
   retinfo.EventsPendingStatus = this.EventsPendingStatus;
   retinfo.NumberOfAbnormalResets = this.NumberOfAbnormalResets;
   retinfo.PowerStatus = this.PowerStatus;
   retinfo.DataStorageCapability = this.DataStorageCapability;

   return retinfo;
  }

  /// <summary>
  /// These are the backing fields, one per property. Their order here does not affect packet
  /// positions, which are fixed by the offsets in the constructor and GetAsByteArray.
  /// </summary>
  private DateTime m_dtCurrentMonitorTime,
   m_dtOldestEntryTime,
   m_dtNewestEntryTime;
  private ushort m_usSampleRate;
  private float m_fBatteryVoltage,
   m_fMonitorTemperature;
  private bool m_bLocalCommunicationsStatus;
  private string m_strPromVersion,
   m_strModelNumber;
  private bool m_bPressureContainmentStatus;
  private bool m_bBasicProgramFlag;
  private byte m_byBasicFaultStatus,
   m_byEventsPendingStatus,
   m_byNumberOfAbnormalResets,
   m_byPowerStatus;
  private UInt32 m_unDataStorageCapability;
 }
}
