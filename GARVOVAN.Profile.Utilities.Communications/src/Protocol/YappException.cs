/*
 * An application exception that carries a YappErr code next to its message; the code is set at
 * construction and read through YappCode.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
 public class YappException : ApplicationException
 {
  private YappErr yappCode;

  /// <summary>
  /// With only a code given, the message is an empty string.
  /// </summary>
  public YappException(YappErr code)
      : base("")
  {
   this.yappCode=code;
  }

  public YappException(YappErr code, string message)
      : base(message)
  {
   this.yappCode=code;
  }

  public YappException(YappErr code, string message, System.Exception inner)
      : base(message,inner)
  {
   this.yappCode=code;
  }

  public YappErr YappCode
  {
   get
   {
    return this.yappCode;
   }
  }

 }
}
