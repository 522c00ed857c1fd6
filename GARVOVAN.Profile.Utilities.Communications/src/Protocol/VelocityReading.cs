/*
 * Decodes one velocity reading from a byte buffer into a serializable struct that exposes its
 * values through read-only properties. The constructor checks the buffer, offset and length, then
 * reads 4-byte floats starting one byte after the offset and passes each through
 * YappMessenger.ReverseFloat. Fields that the given length does not cover stay zero. Bad input
 * throws, with messages taken from the Yapp resource set.
 */
using System;

namespace GARVOVAN.Profile.Utilities.Communications.Protocol {

  [Serializable]
  public struct VelocityReading {
    public int dataLength;
    public float velocity;
    public float processorEpromVersion;
    public float dspEpromVersion;
    public float signalStrength;
    public float variance;
    public float suppressionFactor;
    public float quality;
    public float carrier;
    public float maxSignal;
    public float signal;
    public float threshold;
    public float noiseLevel;
    public float averageEnergy;

    public VelocityReading( byte[] Data, int Offset, int DataLength ) {
      // A struct constructor must assign every field before returning; the zeros also remain as
      // the values of fields that a shorter reading does not carry.
      dataLength = 0;
      velocity = 0;
      processorEpromVersion = 0;
      dspEpromVersion = 0;
      signalStrength = 0;
      variance = 0;
      suppressionFactor = 0;
      quality = 0;
      carrier = 0;
      maxSignal = 0;
      signal = 0;
      threshold = 0;
      noiseLevel = 0;
      averageEnergy = 0;

      // The resource manager is created on every construction but is used only for exception
      // messages.
      System.Resources.ResourceManager resm = new System.Resources.ResourceManager( "GARVOVAN.Profile.Utilities.Communications.Protocol.Yapp", GetType().Assembly );

      if ( Data != null ) {
        // Only these three lengths are accepted; any other value throws
        // ArgumentOutOfRangeException below.
        if ( DataLength == 5 || DataLength == 25 || DataLength == 53 ) {
          if ( Data.GetLength( 0 ) >= DataLength ) {
            if ( Offset >= 0 ) {
              // Checks that the reading fits after the offset, e.g. a 30-byte buffer at offset 6
              // leaves 24 bytes, fewer than 25, so ArgumentException is thrown.
              if ( Data.GetLength( 0 ) - Offset >= DataLength ) {
                dataLength = DataLength;

                // The byte at Offset is not decoded; velocity occupies Offset+1 to Offset+4, so a
                // 5-byte reading holds that byte plus one float.
                velocity = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 1 ) );

                // Length 25 is 1 + 6 floats × 4 bytes, so the last value read here ends at
                // Offset+24.
                if ( DataLength > 5 ) {
                  processorEpromVersion = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 5 ) );
                  dspEpromVersion = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 9 ) );
                  signalStrength = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 13 ) );
                  variance = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 17 ) );
                  suppressionFactor = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 21 ) );

                  // Of the accepted lengths only 53 passes this test; 53 = 1 + 13 floats × 4,
                  // ending with averageEnergy at Offset+49 to Offset+52.
                  if ( DataLength > 29 ) {
                    quality = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 25 ) );
                    carrier = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 29 ) );
                    maxSignal = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 33 ) );
                    signal = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 37 ) );
                    threshold = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 41 ) );
                    noiseLevel = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 45 ) );
                    averageEnergy = YappMessenger.ReverseFloat( BitConverter.ToSingle( Data, Offset + 49 ) );
                  }
                }
              }
              else {
                throw new ArgumentException( resm.GetString( "YappInvalidArgument" ), "Offset+DataLength" );
              }
            }
            else {
              throw new ArgumentOutOfRangeException( "Offset", resm.GetString( "YappInvalidArgument" ) );
            }
          }
          else {
            throw new ArgumentException( resm.GetString( "YappArrayLength" ), "Data" );
          }
        }
        else {
          throw new ArgumentOutOfRangeException( "DataLength", resm.GetString( "YappInvalidArgument" ) );
        }
      }
      else {
        throw new ArgumentNullException( "Data", resm.GetString( "YappNullArgument" ) );
      }
    }

    /// <summary>
    /// After construction this is 5, 25 or 53 and tells which properties hold decoded values; a
    /// default-initialised struct reports 0.
    /// </summary>
    public int DataLength {
      get {
        return dataLength;
      }
    }

    public float Velocity {
      get {
        return velocity;
      }
    }

    public float ProcessorEpromVersion {
      get {
        return processorEpromVersion;
      }
    }

    public float DspEpromVersion {
      get {
        return dspEpromVersion;
      }
    }

    public float SignalStrength {
      get {
        return signalStrength;
      }
    }

    public float Variance {
      get {
        return variance;
      }
    }

    public float SuppressionFactor {
      get {
        return suppressionFactor;
      }
    }

    public float Quality {
      get {
        return quality;
      }
    }

    public float Carrier {
      get {
        return carrier;
      }
    }

    public float MaxSignal {
      get {
        return maxSignal;
      }
    }

    public float Signal {
      get {
        return signal;
      }
    }

    public float Threshold {
      get {
        return threshold;
      }
    }

    public float NoiseLevel {
      get {
        return noiseLevel;
      }
    }

    public float AverageEnergy {
      get {
        return averageEnergy;
      }
    }
  }
}
