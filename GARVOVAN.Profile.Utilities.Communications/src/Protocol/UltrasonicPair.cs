using System;


namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
 /// <summary>
 /// UltrasonicPair allows the specification of a transmit channel and a receive channel.
 /// </summary>
 [Serializable]
 public struct UltrasonicPair
 {
  public int Transmit;
  public int Receive;

  /// <summary>
  /// Channels are stored as given; UltrasonicSensorInfo packs them into two bits each.
  /// </summary>
  public UltrasonicPair(int transmit, int receive)
  {
   this.Transmit = transmit;
   this.Receive = receive;
  }
 }
}
