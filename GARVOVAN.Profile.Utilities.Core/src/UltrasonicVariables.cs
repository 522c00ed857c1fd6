/*
 * Converts ultrasonic settings between objects and raw byte buffers of 32-bit floats, in the byte
 * order of BitConverter. UltrasonicParameters reads six settings from fixed offsets in a caller's
 * buffer, or takes them directly, and writes them back into a new 64-byte array. Boolean settings
 * are stored as 0.0f or 1.0f floats. UltrasonicVariables splits one buffer into nine 80-byte
 * blocks that follow a 16-byte lead and builds an UltrasonicPair5k from each block's start offset.
 */
using System;
using System.Text;

// ==== GENERAL DESCRIPTION ==============================================
//
// As of September 2015, there are two similar sets of ultrasonic parameters
// that share a header block.  The header block contains parameters that are
// common to all ultrasonic imaging; these include depth offset, etc. The only 
// difference is that the 5k format has 9 pairs while the 8k format only has 6.
//
// ==== SOURCE INFORMATION ===============================================
//
// Source: Ultrasonic 1.4.8 through 1.5.3
//
namespace GARVOVAN.Profile.Utilities.Core
{
  [Serializable]
  public class UltrasonicParameters
  {
    #region Variables and Properties
    //========================================================
    // Properties
    //========================================================

    public bool UseDefaults
    {
      get { return useUltrasonicDefaults; }
      set { this.useUltrasonicDefaults = value; }
    }

    public float DepthOffset
    {
      get { return depthOffset; }
      set { depthOffset = value; }
    }

    public float TemperatureOffset
    {
      get { return temperatureOffset; }
      set { temperatureOffset = value; }
    }

    public float Blanking
    {
      get { return blanking; }
      set { blanking = value; }
    }

    public float ScrubbingWindow
    {
      get { return scrubbingWindow; }
      set { scrubbingWindow = value; }
    }

    public bool RefireEnable
    {
      get { return refireEnable; }
      set { refireEnable = value; }
    }
    //========================================================
    // Serializable Variables
    //========================================================
    // All ints replaced with floats, because of imprecise conversion to float from
    // an int that will, in many cases, have the least significant bit set
    internal bool useUltrasonicDefaults = true;
    /// <summary>
    /// These initial values are the settings an object made with the parameterless constructor
    /// carries, since field initializers run before any constructor body.
    /// </summary>
    internal float depthOffset = 1.5f;
    internal float pulseCommand = 0.0f;
    internal float temperatureOffset = 10.0f;
    internal float blanking = 0.0f;
    internal float scrubbingWindow = 0.4f;
    internal bool refireEnable = true;
    internal float spare1 = 0.0f;
    internal float useTestValues = 0.0f;
    internal float testNumPulses = 0.0f;
    internal float testXmitFreq = 0.0f;
    internal float testGainBits = 0.0f;
    internal float spare2 = 0.0f;
    internal float spare3 = 0.0f;
    internal float spare4 = 0.0f;
    internal float spare5 = 0.0f;
    //========================================================
    #endregion

    #region Constructors

    public UltrasonicParameters()
    {
      this.useUltrasonicDefaults = true;
    }
    //========================================================
    public UltrasonicParameters(byte[] Data, Int32 Offset)
    {
      // The reads cover Offset through Offset+27, so Data needs at least 28 bytes from Offset. A
      // null or short array makes BitConverter throw, and that error is rethrown as an
      // ApplicationException with the original as its inner exception.
      try
      {
        // The sense is inverted: exactly 0.0f means use the defaults. Any other value, such as
        // 1.0f or 2.0f, gives false.
        useUltrasonicDefaults = (BitConverter.ToSingle(Data, Offset) == 0.0f);
        this.depthOffset = BitConverter.ToSingle(Data, Offset + 4);
        // Bytes Offset+8 to Offset+11 are skipped and never read into any field.
        this.temperatureOffset = BitConverter.ToSingle(Data, Offset + 12);
        this.blanking = BitConverter.ToSingle(Data, Offset + 16);
        this.scrubbingWindow = BitConverter.ToSingle(Data, Offset + 20);
        // Only exactly 1.0f turns refire on, so 0.0f or 2.0f both give false.
        this.refireEnable = (BitConverter.ToSingle(Data, Offset + 24) == 1.0f);
      }
      catch (Exception ex)
      {
        string s = string.Format("UltrasonicParameters constructor error: {0}", ex.Message);
        throw (new ApplicationException(s, ex));
      }
    }
    //========================================================
    public UltrasonicParameters(bool UseDefaults, float DepthOffset, float TemperatureOffset, float Blanking,
                                float ScrubbingWindow, bool RefireEnable)
    {
      this.useUltrasonicDefaults = UseDefaults;
      this.depthOffset = DepthOffset;
      this.temperatureOffset = TemperatureOffset;
      this.blanking = Blanking;
      this.scrubbingWindow = ScrubbingWindow;
      this.refireEnable = RefireEnable;
    }
    //========================================================
    public byte[] GetAsByteArray()
    {
      // Only bytes 0–11 and 12–27 are filled, except 8–11, so bytes 8–11 and 28–63 stay zero.
      byte[] Data = new byte[64];
      // This mirrors the inverted read: defaults on is written as 0.0f, so a buffer built here
      // reads back with the same UseDefaults value.
      float bTemp = this.useUltrasonicDefaults ? 0.0f : 1.0f;

      Array.Copy(BitConverter.GetBytes(bTemp), 0, Data, 0, 4);
      Array.Copy(BitConverter.GetBytes(this.depthOffset), 0, Data, 4, 4);
      Array.Copy(BitConverter.GetBytes(this.temperatureOffset), 0, Data, 12, 4);
      Array.Copy(BitConverter.GetBytes(this.blanking), 0, Data, 16, 4);
      Array.Copy(BitConverter.GetBytes(this.scrubbingWindow), 0, Data, 20, 4);

      // Written as 1.0f or 0.0f to match the exact 1.0f test used when reading.
      bTemp = this.refireEnable ? 1.0f : 0.0f;
      Array.Copy(BitConverter.GetBytes(bTemp), 0, Data, 24, 4);

      return (Data);
    }

    //========================================================
    #endregion
  }
  [Serializable]
  public class UltrasonicVariables
  {
    #region Constructor and Data Members

    public UltrasonicVariables(byte[] Data)
    {
      for (int i = 0; i < NumPairs; i++)
      {
        // Block i starts at 16 + 80*i. For example, block 0 starts at byte 16, block 1 at 96 and
        // block 8 at 656.
        pairs[i] = new UltrasonicPair5k(Data, BlockLength * i + HeaderLength);
      }
    }
    //========================================================
    private const int NumPairs = 9;
    private const int HeaderLength = 16;
    private const int BlockLength = 80;
    /// <summary>
    /// The field initializer creates this fixed nine-slot array before the constructor body fills
    /// it.
    /// </summary>
    private UltrasonicPair5k[] pairs = new UltrasonicPair5k[NumPairs];
    #endregion

    #region Properties

    public UltrasonicPair5k[] Pairs
    {
      // Returns the internal array itself and not a copy, so a caller that replaces an element
      // changes this object.
      get { return pairs; }
    }


    #endregion
  }
}
