/*
 * Turns fixed-layout binary log records for one named variable into a binary output file. The
 * constructor only stores settings. The first OnLogRecord call opens the file, truncating it, and
 * writes a monitoring-point header and an entity header. Each call then appends one sample: an int
 * count of seconds since 1970, the value, and a ushort status. Close releases the writer but
 * leaves the stream field set, so records passed in after Close are not written.
 */
using System;
using System.IO;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
 public class IfvWriter{

  internal string varName = "";
  /// <summary>
  /// Byte offset of this variable's value inside a record, added to the Offset given to
  /// OnLogRecord.
  /// </summary>
  private int recOffset = 0;

  internal string fileName = "";
  internal string filePath = "";
  internal string file = "";

  internal long logRate = 0;

  internal int monPtId = 1;

  internal bool floatData = true;

  internal bool militaryClock = false;

  internal float scaleFactor = 1.0f;

  internal bool logStatus = false;

  internal FileStream stream = null;
  internal BinaryWriter writer = null;

  public IfvWriter(
   string VariableName,
   int RecordOffset,
   string Filename,
   string Filepath,
   int MonitorPointId,
   long LogRate,
   bool FloatData,
   bool MilitaryMode,
   bool StatusLogged)
  {
   if (VariableName != string.Empty)
   {
    this.varName = VariableName;
    this.recOffset = RecordOffset;

    this.fileName = Filename;
    this.filePath = Filepath;
    // For example, path "C:\logs" and name "a.ifv" give "C:\logs\a.ifv"; a path that already ends
    // in a backslash is used as is.
    if (!this.filePath.EndsWith("\\"))
     this.filePath += "\\";
    this.file = this.filePath + this.fileName;

    this.monPtId = MonitorPointId;

    this.logRate = LogRate;

    this.floatData = FloatData;

    this.militaryClock = MilitaryMode;

    this.logStatus = StatusLogged;
   }
   else
   {
    throw new ArgumentException("Variable name may not be an empty string.", "Variable Name");
   }
  }

  public void OnLogRecord(byte[] Record, int Offset)
  {
   this.CreateFile();

   // Null after Close: CreateFile sees a non-null stream and does not reopen, so the record is
   // skipped.
   if (this.writer != null)
   {
    // The record's first four bytes hold the packed timestamp, which is decoded and then reduced
    // to whole seconds since 1970.
    DateTime dt = AccuDateTimeToDateTime(BitConverter.ToInt32(Record, Offset), this.militaryClock);
    int tmt = DateTimeToTimet(dt);
    this.writer.Write(tmt);
    if (this.floatData)
    {
     float data;
     data = BitConverter.ToSingle(Record, Offset + this.recOffset);
     this.writer.Write(data);
    }
    else
    {
     this.writer.Write(
      BitConverter.ToUInt32(Record, Offset + this.recOffset));
    }
    // Status stays 15 unless status logging is on and the variable's bit field is set, in which
    // case it becomes 32768; names that match none of the prefixes keep 15.
    ushort stat = 15;
    if (this.logStatus)
    {
     if (this.varName.Length == 9 &&
         this.varName.IndexOf("AccuFlow") == 0)
     {
      // The digit after "AccuFlow" selects bit 3 + digit of the int at Offset+8; "AccuFlow2" tests
      // bit 5.
      int bit = 3 + Convert.ToInt32(this.varName.Substring(8, 1));
      stat = (((BitConverter.ToInt32(Record, Offset + 8) >> bit) & 1) == 0) ? (ushort)15 : (ushort)32768;
     }
     else if (this.varName.IndexOf("AccuVelocity") == 0)
     {
      // "AccuVelocity3" gives channel 2, which tests bit 2 of the int at Offset+4.
      int channel = Convert.ToInt32(this.varName.Substring(12, this.varName.Length - 12)) - 1;
      stat = (((BitConverter.ToInt32(Record, Offset + 4) >> channel) & 1) == 0) ? (ushort)15 : (ushort)32768;
     }
     else if (this.varName.IndexOf("AccuDepth") == 0 ||
        this.varName.IndexOf("AccuRawLevel") == 0)
     {
      // Each channel owns a 3-bit field in the int at Offset+12; a trailing digit of 2 gives shift
      // 3, so bits 3 to 5 are tested and any nonzero value sets the status.
      int channel = 3 * (Convert.ToInt32(this.varName.Substring(this.varName.Length - 1, 1)) - 1);
      stat = (((BitConverter.ToInt32(Record, Offset + 12) >> channel) & 7) == 0) ? (ushort)15 : (ushort)32768;
     }
    }

    this.writer.Write(stat);
   }
  }

  public void Close()
  {
   if (this.writer != null)
   {
    this.writer.Close();
    this.writer = null;
   }
  }

  /////////////
  // Support //
  /////////////

  private void CreateFile()
  {
   // This guard ensures the headers are written once per writer, before the first record.
   if (this.stream == null)
   {
    try
    {
     // FileMode.Create overwrites an existing file; any open failure is wrapped in an exception
     // that names the path.
     this.stream = new FileStream(this.file, FileMode.Create);
     this.writer = new BinaryWriter(this.stream);
    }
    catch (Exception exc)
    {
     throw new ApplicationException(
      string.Format("Error opening ouput file {0}", this.file),
      exc);
    }

    // The monitoring-point header is written first and the entity header second, both before any
    // sample reaches the file.
    MonitoringPointInfo monit = new MonitoringPointInfo(
     1,
     "7510 monitor",
     "none",
     this.fileName,
     this.logRate);

    monit.Write(this.writer);

    EntityInfo entit = new EntityInfo(
     this.varName,
     this.varName,
     1,
     (uint)this.logRate,
     this.fileName);

    entit.Write(this.writer);
   }
  }

  private DateTime AccuDateTimeToDateTime(int AccuDateTime, bool MilitaryMode)
  {
   // Bit layout: bit 0 clear means AM, bits 1-4 hold a count that is multiplied by ten and capped
   // at 59, bits 5-10 are capped at 59, bits 11-15 hold the hour, 16-20 the day, 21-24 the month,
   // and 25-31 the years after 2000.
   bool am = ((AccuDateTime & 1) == 0 ? true : false);
   int min = ((AccuDateTime >> 1) & 0xf) * 10;
   min = Math.Min(min, 59);
   int sec = (AccuDateTime >> 5) & 63;
   sec = Math.Min(sec, 59);

   int hour = (AccuDateTime >> 11) & 31;
   // In 12-hour mode a PM hour below 12 gains 12, so 3 PM gives 15, and 12 AM becomes 0.
   if (!MilitaryMode)
   {
    hour = ((hour < 12 && !am) ? (hour + 12) : hour);
    hour = ((hour == 12 && am) ? 0 : hour);
   }
   hour = Math.Min(hour, 23);

   int day = (AccuDateTime >> 16) & 31;
   int mon = (AccuDateTime >> 21) & 0xf;
   int year = ((AccuDateTime >> 25) & 127) + 2000;

   try
   {
    DateTime dt = new DateTime(year, mon, day, hour, sec, min);
    return dt;
   }
   catch
   {
    throw new ArgumentException("Invalid date time value", "AccuDateTime");
   }
  }

  private int DateTimeToTimet(DateTime dt)
  {
   // The epoch has unspecified kind, so the difference is taken without time-zone conversion, and
   // the cast to int drops fractional seconds.
   DateTime epoch = new DateTime(1970, 1, 1);
   TimeSpan t = dt - epoch;
   return (int)t.TotalSeconds;
  }
 }
}
