using System;
using System.Resources ;
using System.Text;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
 /// <summary>
 /// This class encapsulates the info associated with AuthenticationInfo t.
 /// </summary>
 [Serializable]
 public class AuthenticationInfo
 {
  // Private Memebers //
  private AuthenticationType authType = AuthenticationType.None;
  private string authUsername = string.Empty;
  private string authPassword = string.Empty;

  //
  //Constructors
  //

  /// <summary>
  /// Constructs an AuthenciationInfo object from user info.
  /// </summary>
  /// <param name="type">Authentication type.</param>
  /// <param name="username">Supplied username.</param>
  /// <param name="password">Supplied password</param>
  public AuthenticationInfo(AuthenticationType type,string username,string password)
  {
   this.authType=type;
   this.authUsername=username;
   this.authPassword=password;
  }

  /// <summary>
  /// Constructs an AuthenticationInfo object from a byte array.
  /// </summary>
  /// <param name="Data">Byte array containing data for this object.</param>
  /// <param name="Offset">The offset into the array where the object data begins.</param>
  public AuthenticationInfo(byte[] Data, int Offset)
  {
   ResourceManager rm = new ResourceManager( "GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);

   if (Data!=null)
   {
    // The array must be exactly 48 bytes, so any Offset other than 0 then fails the bounds check
    // below.
    if (Data.GetLength(0)==48)
    {
     if (Offset>=0)
     {
      if (Data.GetLength(0) >= Offset+48)
      {
       // The type is read in machine byte order, without the swap the other packets use.
       this.authType=(AuthenticationType) System.BitConverter.ToUInt32(Data,Offset);

       Encoding enc = new ASCIIEncoding();

       // The username field is 40 bytes and the password field is 4 bytes, and trailing zero bytes
       // are kept in the strings.
       this.authUsername=enc.GetString(Data,Offset+4,40);
       this.authPassword=enc.GetString(Data,Offset+44,4);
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

  /// <summary>
  /// Constructs an empty AuthenticationInfo object.
  /// </summary>
  public AuthenticationInfo()
  {
  }

  //
  //Properties
  //

  /// <summary>
  /// Gets the authentication type.
  /// </summary>
  public AuthenticationType Type
  {
   get
   {
    return this.authType;
   }
  }

  /// <summary>
  /// Gets the supplied username.
  /// </summary>
  public string Username
  {
   get
   {
    return this.authUsername;
   }
  }

  /// <summary>
  /// Gets the supplied password.
  /// </summary>
  public string Password
  {
   get
   {
    return this.authPassword;
   }
  }

  // Public Methods //

  /// <summary>
  /// Returns a byte array containing this AuthenticationInfo object.
  /// </summary>
  /// <returns></returns>
  public byte[] GetAsByteArray()
  {
   byte[] Packet=new byte[48];

   Array.Copy(System.BitConverter.GetBytes((uint) this.authType),0,Packet,0,4);

   Encoding enc = new ASCIIEncoding();
   // Strings longer than their fields overrun the next field or the buffer, and shorter ones are
   // zero-padded.
   Array.Copy(
    enc.GetBytes(this.authUsername),0,Packet,4,
    this.authUsername.Length);
   Array.Copy(
    enc.GetBytes(this.authPassword),0,Packet,44,
    this.authPassword.Length);

   return Packet;
  }
 }
}
