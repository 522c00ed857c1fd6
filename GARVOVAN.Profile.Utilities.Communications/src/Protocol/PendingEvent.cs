using System;
using System.Resources ;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
 /// <summary>
 /// This class encapsulates the info associated with PendingEvent t.
 /// </summary>
 [Serializable]
 public class PendingEvent
 {
  // Private Memebers //
  private int attempts;
  private int deadTime;
  private int holdTime;
  private DateTime timeStamp;
  private byte activeDestination;
  /// <summary>
  /// The buffer is 149 bytes: a three-byte prefix, counters and time at 3 to 15, destination bytes
  /// at 16 to 18, two 25-byte phone fields at 19 and 44, and 80 bytes of text at 69.
  /// </summary>
  private byte[] destId; //2 byte array
  private string[] phoneNumber; //25 char array, array of 2
  private string eventText; //80 char array

  // Constructors //
  /// <summary>
  /// Constructs an empty PendingEvent object.
  /// </summary>
  public PendingEvent()
  {
   this.attempts = 0;
   this.deadTime = 0;
   this.holdTime = 0;
   timeStamp = new DateTime(1970,1,1);
   this.activeDestination = 0;
   this.destId = new Byte[2];
   this.phoneNumber = new string[2];
   this.phoneNumber[0] = string.Empty;
   this.phoneNumber[1] = string.Empty;
   this.eventText = string.Empty;
  }

  /// <summary>
  /// Constructs a PendingEvent object from a byte array.
  /// </summary>
  /// <param name="Data">Byte array containing data for this object.</param>
  /// <param name="Offset">The offset into the array where the object data begins.</param>
  /// <returns>PendingEvent object.</returns>
  public PendingEvent(byte[] Data, int Offset)
  {
   this.attempts = 0;
   this.deadTime = 0;
   this.holdTime = 0;
   this.timeStamp = new DateTime(1970,1,1);
   this.activeDestination = 0;
   this.destId = new Byte[2];
   this.phoneNumber = new string[2];
   this.eventText = "";

   ResourceManager rm = new ResourceManager( "GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly );

   if (Data!=null)
   {
    // The 149-byte minimum is checked before the offset, so a short array reports a length error
    // even when the offset is also bad.
    if (Data.GetLength(0) >= 149)
    {
     if (Offset>=0)
     {
      if (Data.GetLength(0) >= Offset+149)
      {
       this.attempts = (int)Data[Offset+3];
       // Multi-byte fields are byte-swapped through ReverseLong, as in the other packets that use
       // it.
       this.deadTime = (int)YappMessenger.ReverseLong(System.BitConverter.ToUInt32(Data,Offset+4));
       this.holdTime = (int)YappMessenger.ReverseLong(System.BitConverter.ToUInt32(Data,Offset+8));

       // The device time counts seconds since 1970; values above int.MaxValue turn negative in
       // this cast.
       this.timeStamp=this.timeStamp.Add(new TimeSpan(0,0,0,(int)YappMessenger.ReverseLong(System.BitConverter.ToUInt32(Data,Offset+12))));

       this.activeDestination = Data[Offset+16];

       this.destId[0] = Data[Offset+17];
       this.destId[1] = Data[Offset+18];

       Encoding enc = new ASCIIEncoding();

       for (int pn = 0; pn<2; pn++)
       {
        this.phoneNumber[pn] = "";
        // Each text field ends at the first zero byte or at its fixed width, whichever comes
        // first.
        for (int char_idx = 0; (char_idx < 25)&&(Data[Offset+19+pn*25+char_idx]!=0); char_idx++)
        {
         this.phoneNumber[pn] = this.phoneNumber[pn]+enc.GetString(Data,Offset+19+pn*25+char_idx,1);
        }
       }

       this.eventText = "";
       for (int char_idx = 0; (char_idx < 80)&&(Data[Offset+69+char_idx]!=0); char_idx++)
       {
        this.eventText = this.eventText+enc.GetString(Data,Offset+69+char_idx,1);
       }
      }
      else
      {
       throw new ArgumentException(rm.GetString("YappInvalidOffset"),"Offset");
      }
     }
     else
     {
      throw new ArgumentException(rm.GetString("YappInvalidOffset"),"Offset");
     }
    }
    else
    {
     throw new ArgumentException(rm.GetString("YappArrayLength"),"Data");
    }
   }
   else
   {
    throw new ArgumentNullException("Data",rm.GetString("YappNullArgument"));
   }
  }

  // Properties //

  /// <summary>
  /// Gets or sets the number of times to attempt to send the event.
  /// </summary>
  public int Attempts
  {
   get
   {
    return this.attempts;
   }
   set
   {
    this.attempts = value;
   }
  }

  /// <summary>
  /// Gets or sets the amount of time between attempts.
  /// </summary>
  public int DeadTime
  {
   get
   {
    return this.deadTime;
   }
   set
   {
    this.deadTime = value;
   }
  }

  /// <summary>
  /// Gets or sets the length of time that the event is to be sent from the first attempt.
  /// </summary>
  public int HoldTime
  {
   get
   {
    return this.holdTime;
   }
   set
   {
    this.holdTime = value;
   }
  }

  /// <summary>
  /// Gets or sets the timestamp when the event should be sent on.
  /// </summary>
  public DateTime TimeStamp
  {
   get
   {
    return this.timeStamp;
   }
   set
   {
    this.timeStamp = value;
   }
  }

  /// <summary>
  /// Gets or sets which destination id to use (0 or 1).
  /// </summary>
  public byte ActiveDestination
  {
   get
   {
    return this.activeDestination;
   }
   set
   {
    this.activeDestination = value;
   }
  }

  /// <summary>
  /// Gets the array of 2 destination ids.
  /// </summary>
  public byte[] DestId
  {
   get
   {
    return this.destId;
   }
  }

  /// <summary>
  /// Gets the arrays of phones numbers to use for the event.
  /// </summary>
  public string[] PhoneNumber
  {
   get
   {
    return this.phoneNumber;
   }
  }

  /// <summary>
  /// Gets or sets the actual event being sent.
  /// </summary>
  public string Text
  {
   get
   {
    return this.eventText;
   }
   set
   {
    this.eventText = value;
   }
  }

  // Public Methods //

  /// <summary>
  /// Returns a byte array containing this PendingEvent object.
  /// </summary>
  /// <returns></returns>
  public byte[] GetAsByteArray()
  {
   byte[] Packet=new byte[149];

   // These three prefix bytes are written as constants, and the parsing constructor skips them.
   Packet[0]=2;
   Packet[1]=0;
   Packet[2]=1;
   // Copying one byte of the little-endian int keeps only the low byte, so Attempts above 255
   // wraps.
   Array.Copy(System.BitConverter.GetBytes(this.attempts),0,Packet,3,1);
   Array.Copy(System.BitConverter.GetBytes(YappMessenger.ReverseLong((uint)this.deadTime)),0,Packet,4,4);
   Array.Copy(System.BitConverter.GetBytes(YappMessenger.ReverseLong((uint)this.holdTime)),0,Packet,8,4);

   DateTime dt = new DateTime(1970,1,1);
   TimeSpan ts = timeStamp - dt;
   uint tsUint = (uint)ts.TotalSeconds;

   Array.Copy(System.BitConverter.GetBytes(YappMessenger.ReverseLong(tsUint)),0,Packet,12,4);
   Array.Copy(System.BitConverter.GetBytes((short)this.activeDestination),0,Packet,16,1);
   Array.Copy(System.BitConverter.GetBytes((short)this.destId[0]),0,Packet,17,1);
   Array.Copy(System.BitConverter.GetBytes((short)this.destId[1]),0,Packet,18,1);

   Encoding enc = new ASCIIEncoding();
   // The copy length is the string length, capped at the field width; unused bytes stay zero.
   Array.Copy(enc.GetBytes(phoneNumber[0]),0,Packet,19,Math.Min(this.phoneNumber[0].Length,25));
   Array.Copy(enc.GetBytes(phoneNumber[1]),0,Packet,44,Math.Min(this.phoneNumber[1].Length,25));

   Array.Copy(enc.GetBytes(eventText), 0, Packet, 69, Math.Min(this.eventText.Length,80));

   return Packet;
  }
 }
}
