using System;
using System.Resources;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol
{
 /// <summary>
 /// UltrasonicSensorInfo encapsulates all of the configurable parameters for a single ultrasonic sensor channel in
 /// YAPP communications packets.
 /// </summary>
 [Serializable]
 [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
 public struct UltrasonicSensorInfo
 {
  /// <summary>
  /// The layout is sequential with no padding, so fields follow one after another in declaration
  /// order.
  /// </summary>
  public byte sensorNumber; //0-15 value
  public byte pulseCommand; //0-255 value
  public byte spare2Delay; //0-255 value
  public UInt16 ultrasonicPairSelect;
  public byte temperatureSelect;

  /// <summary>
  /// Constructs an UltrasonicSensorInfo object with the given parameters.
  /// </summary>
  /// <param name="SensorNumber">The sensor number (0-15).</param>
  /// <param name="Upairs">An array containing UltrasonicPairs that are to be used.</param>
  /// <param name="Spare2Delay">The 2nd delay (0-255) value.</param>
  /// <param name="PulseCommand">The pulse delay (0-255) value.</param>
  /// <param name="TemperatureSelect">Indicates which sensor is measuring the temperature to use for the
  ///  sound velocity calculation (0-2).</param>
  public UltrasonicSensorInfo(int SensorNumber, UltrasonicPair[] Upairs, int Spare2Delay, int PulseCommand, int TemperatureSelect)
  {
   this.sensorNumber = 0;
   this.spare2Delay = 0;
   this.pulseCommand = 0;
   this.temperatureSelect = 0;
   ultrasonicPairSelect = 0;

   ResourceManager rm = new ResourceManager("GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", this.GetType().Assembly);

   // Arguments are checked in order and the first out-of-range one is reported; the fields keep
   // their zero values only until an exception is thrown.
   if (SensorNumber >= 0 && SensorNumber < 16)
   {
    if (Spare2Delay >= 0 && Spare2Delay < 256)
    {
     if (PulseCommand >= 0 && PulseCommand < 256)
     {
      if (TemperatureSelect >= 0 && TemperatureSelect < 3)
      {
       this.sensorNumber = (byte)SensorNumber;
       this.spare2Delay = (byte)Spare2Delay;
       this.pulseCommand = (byte)PulseCommand;
       this.temperatureSelect = (byte)TemperatureSelect;
       this.ultrasonicPairSelect = 0;

       if (Upairs != null)
       {
        int i = 0;
        foreach (UltrasonicPair up in Upairs)
        {
         // Each pair takes a 4-bit nibble, with receive in bits 0 to 1 and transmit in bits 2 to
         // 3; pair 1 as (2,1) adds 0x90. Values above 3 spill into the next nibble, and a fifth
         // pair is shifted out of the 16 bits.
         this.ultrasonicPairSelect |= (UInt16)((up.Transmit) << ((i) * 4 + 2));
         this.ultrasonicPairSelect |= (UInt16)((up.Receive) << (i) * 4);
         i++;
        }
       }
      }
      else
      {
       throw new System.ArgumentOutOfRangeException("TemperatureSelect", rm.GetString("YappInvalidArgument"));
      }
     }
     else
     {
      throw new System.ArgumentOutOfRangeException("PulseCommand", rm.GetString("YappInvalidArgument"));
     }
    }
    else
    {
     throw new System.ArgumentOutOfRangeException("Spare2Delay", rm.GetString("YappInvalidArgument"));
    }
   }
   else
   {
    throw new System.ArgumentOutOfRangeException("SensorNumber", rm.GetString("YappInvalidSensorNumber"));
   }
  }

  public byte[] ToByteArray()
  {
   byte[] retval = new byte[6];
   retval[0] = this.sensorNumber;
   retval[1] = this.pulseCommand;
   retval[2] = this.spare2Delay;
   // The pair word is sent high byte first, unlike the host order used in memory.
   retval[3] = (byte)((this.ultrasonicPairSelect & 0xFF00) >> 8);
   retval[4] = (byte)(this.ultrasonicPairSelect & 0xFF);
   retval[5] = this.temperatureSelect;

   return retval;
  }
 }
}
